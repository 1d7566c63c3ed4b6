/*
 * Slide-level panel that only stores its TagSet for the IPanel contract and implements LoadData as
 * a no-op.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GeneralLib;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;

namespace SolveNor
{
    public class PanelSlide : UserControl, IPanel
    {
        /// <summary>
        /// 设定面板参数
        /// </summary>
        private TagSet mTagSet = null;
        public TagSet TagSet
        {
            get
            {
                return mTagSet;
            }
            set
            {
                mTagSet = value;
            }
        }

        private void btnChartSet_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so this returns only after the chart settings form closes.
            new FrmChartSet().ShowDialog();
        }

        public PanelSlide()
        {
            InitializeComponent();
            // Height is forced to 0 after the designer sets 160, so the panel takes no vertical
            // space in its host.
            this.Height = 0;
        }

        /// <summary>
        /// 加载界面参数
        /// </summary>
        public void LoadData()
        {
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelSlide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "PanelSlide";
            this.Size = new System.Drawing.Size(210, 160);
            this.ResumeLayout(false);
        }
    }
}
