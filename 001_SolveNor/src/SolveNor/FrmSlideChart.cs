/*
 * A borderless, topmost window shows a result chart over the slide show without taking focus from
 * it. ShowCenter positions it first, then shows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 放映时在放映画面上方单独显示结果图表的窗口（幻灯片设置为“图表在窗口中显示”时使用）
    /// </summary>
    public partial class FrmSlideChart : Form
    {
        public FrmSlideChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示时不激活，放映窗口保持焦点
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// 在放映屏幕中央显示
        /// </summary>
        public void ShowCenter()
        {
            // The window is positioned before Show, so it appears already in place.
            ControlOper.CenterForm(this, false);
            this.Show();
        }
    }
}
