namespace SolveNor
{
    partial class APanel
    {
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
            this.cboVoteType = new System.Windows.Forms.ComboBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.ucChartPara = new UcChartPara();
            this.SuspendLayout();
            // 
            // cboVoteType
            // 
            this.cboVoteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoteType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboVoteType.FormattingEnabled = true;
            this.cboVoteType.Items.AddRange(new object[] {
            "普通幻灯片 Slide",
            "签到 Sign-In",
            "分组 Group",
            "单选 Single Choise",
            "多选 Multi Choise",
            "判断 Judge",
            "排序 Order",
            "数字 Number",
            "表决 Vote",
            "评议 Grade",
            "评分 Score",
            "投票 Poll",
            "自动测试 Auto Test"});
            this.cboVoteType.Location = new System.Drawing.Point(3, 10);
            this.cboVoteType.Name = "cboVoteType";
            this.cboVoteType.Size = new System.Drawing.Size(210, 20);
            this.cboVoteType.TabIndex = 11;
            this.cboVoteType.SelectedIndexChanged += new System.EventHandler(this.cboVoteType_SelectedIndexChanged);
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Location = new System.Drawing.Point(3, 379);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(161, 108);
            this.lblNotice.TabIndex = 13;
            this.lblNotice.Text = "普通幻灯片也有图表\r\n图表默认关联本题\r\n若不是反馈则默认上一题\r\n选中图表后自动滚动到最下面\r\n未选中图表设置变灰\r\n就算没有图表\r\n也可用独立窗体显示\r\n默认最近一道题\r\n图表窗体可做对比分析";
            this.lblNotice.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(1, 47);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(212, 69);
            this.lblInfo.TabIndex = 13;
            this.lblInfo.Text = "未选中任何幻灯片";
            // 
            // ucChartPara
            // 
            this.ucChartPara.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.ucChartPara.Location = new System.Drawing.Point(5, 75);
            this.ucChartPara.Margin = new System.Windows.Forms.Padding(2);
            this.ucChartPara.Name = "ucChartPara";
            this.ucChartPara.Size = new System.Drawing.Size(210, 278);
            this.ucChartPara.TabIndex = 15;
            this.ucChartPara.TagSet = null;
            this.ucChartPara.Visible = false;
            // 
            // APanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cboVoteType);
            this.Controls.Add(this.ucChartPara);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.lblInfo);
            this.MinimumSize = new System.Drawing.Size(200, 0);
            this.Name = "APanel";
            this.Size = new System.Drawing.Size(300, 498);
            this.Load += new System.EventHandler(this.UcEditPanel_Load);
            this.Resize += new System.EventHandler(this.UcEditPanel_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ComboBox cboVoteType;
        public UcChartPara ucChartPara;
    }
}
