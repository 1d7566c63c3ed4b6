/*
 * Small topmost prompt whose text is set through ShowMsg; on load it applies the shared language
 * table, then sets the title from the rbTorteNixARS/prompt entry, falling back to the built-in
 * default.
 */
using System;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 放映时的提示框，投票条的任意快捷键都可关闭
    /// </summary>
    public partial class FrmMsg : Form
    {
        public FrmMsg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置提示文字
        /// </summary>
        public void ShowMsg(string msg)
        {
            lblMsg.Text = msg;
        }

        private void FrmMsg_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // Runs after SetLanguage, so this title overrides whatever that call set.
            this.Text = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "prompt", "提示");
        }
    }
}
