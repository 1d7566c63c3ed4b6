/*
 * Shows a topmost progress window with no control box. The constructor applies language text only
 * when a language set is loaded.
 */
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 进度窗口：调用者设置 proBar 的最大值和当前值，lblMsg 显示提示
    /// </summary>
    public partial class FrmProgress : Form
    {
        public FrmProgress()
        {
            InitializeComponent();
            if (GlobalInfo.SysLanguage != null)
                GlobalInfo.SysLanguage.SetLanguage(Name, this);
        }
    }
}
