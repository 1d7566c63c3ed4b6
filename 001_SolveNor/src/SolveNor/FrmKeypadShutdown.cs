/*
 * Notice dialog localized in its constructor through the shared language object, which must exist
 * before construction; its OK button only closes the window.
 */
using System;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 遥控器关机提示：关闭后向遥控器发送关机命令
    /// </summary>
    public partial class FrmKeypadShutdown : Form
    {
        public FrmKeypadShutdown()
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
