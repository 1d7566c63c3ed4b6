/*
 * Shows one shared About dialog for every brand. Each subclass only passes its language section
 * name. The constructor then loads the logo, sets a default product title, applies that section's
 * texts, and finally puts the running assembly's version in the revision label. Escape closes the
 * dialog, and clicking the site or email label hands that label's text to the shell.
 */
using System;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 各品牌共用的“关于”窗体：布局同 FrmAboutUsDrabeLor，文字按各自的语言段落读取，
    /// 标志图片为资源 About
    /// </summary>
    public partial class FrmAboutOEM : Form
    {
        public FrmAboutOEM() : this("FrmAboutUs")
        {
        }

        protected FrmAboutOEM(string formName)
        {
            InitializeComponent();
            // The designer sets Name to FrmAboutOEM; replacing it gives the form the section name
            // that was passed in.
            this.Name = formName;
            this.pbLogo.Image = Properties.Resources.About;
            // 在 SetLanguage 之前设置，语言文件可替换
            this.lblSysSoftName.Text = GlobalInfo.GetAppTitle() + " Audience Response System";
            GlobalInfo.SysLanguage.SetLanguage(formName, this);
            // Runs after SetLanguage, so any revision text that the language file supplies is
            // overwritten by the assembly version.
            lblVerNoInfo.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void FrmAboutOEM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void lblSiteInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The label's current text, which the language file may have replaced, is what
                // gets opened; any launch failure is swallowed, so the dialog stays open without
                // an error.
                System.Diagnostics.Process.Start(((Label)sender).Text);
            }
            catch { }
        }

        private void lblEmailInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The mailto: prefix makes the shell open a mail client addressed to the label
                // text.
                System.Diagnostics.Process.Start("mailto:" + ((Label)sender).Text);
            }
            catch { }
        }
    }

    /// <summary>
    /// 默认品牌
    /// </summary>
    public class FrmAboutUs : FrmAboutOEM
    {
        public FrmAboutUs() : base("FrmAboutUs") { }
    }

    public class FrmAboutEasyTest : FrmAboutOEM
    {
        public FrmAboutEasyTest() : base("FrmAboutEasyTest") { }
    }

    public class FrmAboutUsJalbeVia : FrmAboutOEM
    {
        public FrmAboutUsJalbeVia() : base("FrmAboutUsJalbeVia") { }
    }

    public class FrmAboutFenvaRen : FrmAboutOEM
    {
        public FrmAboutFenvaRen() : base("FrmAboutFenvaRen") { }
    }

    public class FrmAboutLorlaZo : FrmAboutOEM
    {
        public FrmAboutLorlaZo() : base("FrmAboutLorlaZo") { }
    }

    public class FrmAboutBelriNex : FrmAboutOEM
    {
        public FrmAboutBelriNex() : base("FrmAboutBelriNex") { }
    }

    public class FrmAboutBrariZa : FrmAboutOEM
    {
        public FrmAboutBrariZa() : base("FrmAboutBrariZa") { }
    }

    public class FrmAboutMelveria : FrmAboutOEM
    {
        public FrmAboutMelveria() : base("FrmAboutMelveria") { }
    }

    public class FrmAboutPowerVote : FrmAboutOEM
    {
        public FrmAboutPowerVote() : base("FrmAboutPowerVote") { }

        /// <summary>
        /// 窗口标题中的软件名称
        /// </summary>
        public static string GetAppTitleName()
        {
            return GlobalInfo.SysLanguage.LPT.ReadString("FrmAboutPowerVote", "AppTitleName", GlobalInfo.GetAppTitle());
        }

        /// <summary>
        /// 版本号，如 V1.0.0
        /// </summary>
        public static string GetVersionInfo()
        {
            Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            return "V" + ver.Major + "." + ver.Minor + "." + ver.Build;
        }
    }
}
