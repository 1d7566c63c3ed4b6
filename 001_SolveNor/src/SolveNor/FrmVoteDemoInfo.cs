/*
 * Small borderless topmost label window that marks demo mode. It is placed at the top right of the
 * primary screen and shown without taking focus.
 */
using System;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 演示模式提示窗：演示模式（模拟遥控器作答）开启时在放映画面右上角显示，不抢焦点
    /// </summary>
    public partial class FrmVoteDemoInfo : Form
    {
        public FrmVoteDemoInfo()
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // screenWidth is set in GlobalInfo.InitMain, which therefore has to run before this
            // form is created.
            this.Left = GlobalInfo.screenWidth - this.Width;
            this.Top = 0;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
