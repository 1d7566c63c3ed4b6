namespace SolveNor
{
    partial class UcResponsePara
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FrmSystemSet.LanguageSetEvent -= FrmSystemSet_LanguageSetEvent;
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.gbxResponseSet = new System.Windows.Forms.GroupBox();
            this.lblNameMode = new System.Windows.Forms.Label();
            this.rbtNameModeOn = new System.Windows.Forms.RadioButton();
            this.rbtNameModeOff = new System.Windows.Forms.RadioButton();
            this.lblSlideBackMusic = new System.Windows.Forms.Label();
            this.cboSlideBackMusic = new System.Windows.Forms.ComboBox();
            this.btnSlideBackMusic = new System.Windows.Forms.Button();
            this.lblCanVote = new System.Windows.Forms.Label();
            this.cboCanVote = new System.Windows.Forms.ComboBox();
            this.lblVoteRateField = new System.Windows.Forms.Label();
            this.cboVoteRateField = new System.Windows.Forms.ComboBox();
            this.gbxResponseSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxResponseSet
            // 
            this.gbxResponseSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxResponseSet.Controls.Add(this.lblNameMode);
            this.gbxResponseSet.Controls.Add(this.rbtNameModeOn);
            this.gbxResponseSet.Controls.Add(this.rbtNameModeOff);
            this.gbxResponseSet.Controls.Add(this.lblSlideBackMusic);
            this.gbxResponseSet.Controls.Add(this.cboSlideBackMusic);
            this.gbxResponseSet.Controls.Add(this.btnSlideBackMusic);
            this.gbxResponseSet.Controls.Add(this.lblCanVote);
            this.gbxResponseSet.Controls.Add(this.cboCanVote);
            this.gbxResponseSet.Controls.Add(this.lblVoteRateField);
            this.gbxResponseSet.Controls.Add(this.cboVoteRateField);
            this.gbxResponseSet.Location = new System.Drawing.Point(0, 0);
            this.gbxResponseSet.Name = "gbxResponseSet";
            this.gbxResponseSet.Size = new System.Drawing.Size(210, 130);
            this.gbxResponseSet.TabIndex = 0;
            this.gbxResponseSet.TabStop = false;
            this.gbxResponseSet.Text = "应答参数";
            // 
            // lblNameMode
            // 
            this.lblNameMode.AutoSize = true;
            this.lblNameMode.Location = new System.Drawing.Point(6, 24);
            this.lblNameMode.Name = "lblNameMode";
            this.lblNameMode.Size = new System.Drawing.Size(53, 12);
            this.lblNameMode.TabIndex = 0;
            this.lblNameMode.Text = "记名方式";
            // 
            // rbtNameModeOn
            // 
            this.rbtNameModeOn.AutoSize = true;
            this.rbtNameModeOn.Checked = true;
            this.rbtNameModeOn.Location = new System.Drawing.Point(80, 22);
            this.rbtNameModeOn.Name = "rbtNameModeOn";
            this.rbtNameModeOn.Size = new System.Drawing.Size(47, 16);
            this.rbtNameModeOn.TabIndex = 1;
            this.rbtNameModeOn.TabStop = true;
            this.rbtNameModeOn.Text = "记名";
            this.rbtNameModeOn.CheckedChanged += new System.EventHandler(this.rbtNameMode_CheckedChanged);
            // 
            // rbtNameModeOff
            // 
            this.rbtNameModeOff.AutoSize = true;
            this.rbtNameModeOff.Location = new System.Drawing.Point(135, 22);
            this.rbtNameModeOff.Name = "rbtNameModeOff";
            this.rbtNameModeOff.Size = new System.Drawing.Size(59, 16);
            this.rbtNameModeOff.TabIndex = 2;
            this.rbtNameModeOff.Text = "不记名";
            this.rbtNameModeOff.CheckedChanged += new System.EventHandler(this.rbtNameMode_CheckedChanged);
            // 
            // lblSlideBackMusic
            // 
            this.lblSlideBackMusic.AutoSize = true;
            this.lblSlideBackMusic.Location = new System.Drawing.Point(6, 50);
            this.lblSlideBackMusic.Name = "lblSlideBackMusic";
            this.lblSlideBackMusic.Size = new System.Drawing.Size(53, 12);
            this.lblSlideBackMusic.TabIndex = 3;
            this.lblSlideBackMusic.Text = "背景音乐";
            // 
            // cboSlideBackMusic
            // 
            this.cboSlideBackMusic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSlideBackMusic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlideBackMusic.Location = new System.Drawing.Point(80, 46);
            this.cboSlideBackMusic.Name = "cboSlideBackMusic";
            this.cboSlideBackMusic.Size = new System.Drawing.Size(96, 20);
            this.cboSlideBackMusic.TabIndex = 4;
            this.cboSlideBackMusic.SelectedIndexChanged += new System.EventHandler(this.cboSlideBackMusic_SelectedIndexChanged);
            // 
            // btnSlideBackMusic
            // 
            this.btnSlideBackMusic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSlideBackMusic.Location = new System.Drawing.Point(179, 45);
            this.btnSlideBackMusic.Name = "btnSlideBackMusic";
            this.btnSlideBackMusic.Size = new System.Drawing.Size(25, 22);
            this.btnSlideBackMusic.TabIndex = 5;
            this.btnSlideBackMusic.Text = "...";
            this.btnSlideBackMusic.Click += new System.EventHandler(this.btnSlideBackMusic_Click);
            // 
            // lblCanVote
            // 
            this.lblCanVote.AutoSize = true;
            this.lblCanVote.Location = new System.Drawing.Point(6, 76);
            this.lblCanVote.Name = "lblCanVote";
            this.lblCanVote.Size = new System.Drawing.Size(53, 12);
            this.lblCanVote.TabIndex = 6;
            this.lblCanVote.Text = "投票资格";
            // 
            // cboCanVote
            // 
            this.cboCanVote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCanVote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCanVote.Items.AddRange(new object[] {
            "全部人员",
            "指定人员",
            "按题目结果"});
            this.cboCanVote.Location = new System.Drawing.Point(80, 72);
            this.cboCanVote.Name = "cboCanVote";
            this.cboCanVote.Size = new System.Drawing.Size(124, 20);
            this.cboCanVote.TabIndex = 7;
            this.cboCanVote.SelectedIndexChanged += new System.EventHandler(this.cboCanVote_SelectedIndexChanged);
            // 
            // lblVoteRateField
            // 
            this.lblVoteRateField.AutoSize = true;
            this.lblVoteRateField.Location = new System.Drawing.Point(6, 102);
            this.lblVoteRateField.Name = "lblVoteRateField";
            this.lblVoteRateField.Size = new System.Drawing.Size(53, 12);
            this.lblVoteRateField.TabIndex = 8;
            this.lblVoteRateField.Text = "权重字段";
            // 
            // cboVoteRateField
            // 
            this.cboVoteRateField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboVoteRateField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoteRateField.Location = new System.Drawing.Point(80, 98);
            this.cboVoteRateField.Name = "cboVoteRateField";
            this.cboVoteRateField.Size = new System.Drawing.Size(124, 20);
            this.cboVoteRateField.TabIndex = 9;
            this.cboVoteRateField.SelectedIndexChanged += new System.EventHandler(this.cboVoteRateField_SelectedIndexChanged);
            // 
            // UcResponsePara
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxResponseSet);
            this.Name = "UcResponsePara";
            this.Size = new System.Drawing.Size(210, 130);
            this.Load += new System.EventHandler(this.UcResponsePara_Load);
            this.gbxResponseSet.ResumeLayout(false);
            this.gbxResponseSet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxResponseSet;
        private System.Windows.Forms.Label lblNameMode;
        private System.Windows.Forms.RadioButton rbtNameModeOn;
        private System.Windows.Forms.RadioButton rbtNameModeOff;
        private System.Windows.Forms.Label lblSlideBackMusic;
        private System.Windows.Forms.ComboBox cboSlideBackMusic;
        private System.Windows.Forms.Button btnSlideBackMusic;
        private System.Windows.Forms.Label lblCanVote;
        private System.Windows.Forms.ComboBox cboCanVote;
        private System.Windows.Forms.Label lblVoteRateField;
        private System.Windows.Forms.ComboBox cboVoteRateField;
    }
}
