/*
 * Error dialog filled once in the constructor with a message, the exception's full text and a log
 * file path; its OK button only closes it.
 */
using System;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 错误提示：显示提示文字、异常详情和日志文件
    /// </summary>
    public partial class FrmErrorMsg : Form
    {
        public FrmErrorMsg(Exception ex, string fileName, string msg)
        {
            InitializeComponent();
            // 写日志出错时也会用到本窗口，语言对象可能尚未建立
            if (GlobalInfo.SysLanguage != null)
                GlobalInfo.SysLanguage.SetLanguage(Name, this);
            // A null or empty msg falls back to ex.Message, or to empty text when ex is null too.
            lblMsg.Text = string.IsNullOrEmpty(msg) ? (ex == null ? "" : ex.Message) : msg;
            txtDetail.Text = ex == null ? "" : ex.ToString();
            txtLogFile.Text = fileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
