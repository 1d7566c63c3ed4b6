using System;
using System.Windows.Forms;
namespace SolveNor
{
    partial class PanelScore
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxScore = new System.Windows.Forms.GroupBox();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.cboMin = new System.Windows.Forms.ComboBox();
            this.cboMax = new System.Windows.Forms.ComboBox();
            this.cboDec = new System.Windows.Forms.ComboBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.gbxScoreCount = new System.Windows.Forms.GroupBox();
            this.cboShowScoreGroup = new System.Windows.Forms.ComboBox();
            this.btnJudgeGroupRate = new System.Windows.Forms.Button();
            this.chkShowAvgTableGroup = new System.Windows.Forms.CheckBox();
            this.chkShowAvgGroup = new System.Windows.Forms.CheckBox();
            this.chkShowTotal = new System.Windows.Forms.CheckBox();
            this.chkShowAvg = new System.Windows.Forms.CheckBox();
            this.nudScoreCountDec = new System.Windows.Forms.NumericUpDown();
            this.cboJudgeGroup = new System.Windows.Forms.ComboBox();
            this.cboJudgeRate = new System.Windows.Forms.ComboBox();
            this.lblScoreCountDec = new System.Windows.Forms.Label();
            this.nudScoreRemoveMin = new System.Windows.Forms.NumericUpDown();
            this.nudScoreRemoveMax = new System.Windows.Forms.NumericUpDown();
            this.lblScoreRemoveMin = new System.Windows.Forms.Label();
            this.lblJudgeGroup = new System.Windows.Forms.Label();
            this.lblScoreRemoveMax = new System.Windows.Forms.Label();
            this.lblJudgeRate = new System.Windows.Forms.Label();
            this.lblShowScoreGroup = new System.Windows.Forms.Label();
            this.ucResponsePara = new SolveNor.UcResponsePara();
            this.ucKeypadPara = new SolveNor.UcKeypadPara();
            this.chkRunTimeShowScore = new System.Windows.Forms.CheckBox();
            this.gbxScore.SuspendLayout();
            this.gbxScoreCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreCountDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreRemoveMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreRemoveMax)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxScore
            // 
            this.gbxScore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxScore.BackColor = System.Drawing.Color.White;
            this.gbxScore.Controls.Add(this.lblDecimal);
            this.gbxScore.Controls.Add(this.cboMin);
            this.gbxScore.Controls.Add(this.cboMax);
            this.gbxScore.Controls.Add(this.cboDec);
            this.gbxScore.Controls.Add(this.lblMin);
            this.gbxScore.Controls.Add(this.lblMax);
            this.gbxScore.Location = new System.Drawing.Point(0, 3);
            this.gbxScore.Name = "gbxScore";
            this.gbxScore.Size = new System.Drawing.Size(210, 99);
            this.gbxScore.TabIndex = 24;
            this.gbxScore.TabStop = false;
            this.gbxScore.Text = "评分参数设置";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(3, 72);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(53, 12);
            this.lblDecimal.TabIndex = 11;
            this.lblDecimal.Text = "小数位数";
            // 
            // cboMin
            // 
            this.cboMin.FormattingEnabled = true;
            this.cboMin.Items.AddRange(new object[] {
            "不限",
            "0"});
            this.cboMin.Location = new System.Drawing.Point(110, 45);
            this.cboMin.Name = "cboMin";
            this.cboMin.Size = new System.Drawing.Size(95, 20);
            this.cboMin.TabIndex = 6;
            this.cboMin.SelectedIndexChanged += new System.EventHandler(this.cboMin_SelectedIndexChanged);
            this.cboMin.TextChanged += new System.EventHandler(this.cboMin_TextChanged);
            this.cboMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboMax_KeyPress);
            // 
            // cboMax
            // 
            this.cboMax.FormattingEnabled = true;
            this.cboMax.Items.AddRange(new object[] {
            "不限",
            "10",
            "100"});
            this.cboMax.Location = new System.Drawing.Point(110, 21);
            this.cboMax.Name = "cboMax";
            this.cboMax.Size = new System.Drawing.Size(95, 20);
            this.cboMax.TabIndex = 6;
            this.cboMax.SelectedIndexChanged += new System.EventHandler(this.cboMax_SelectedIndexChanged);
            this.cboMax.TextChanged += new System.EventHandler(this.cboMax_TextChanged);
            this.cboMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboMax_KeyPress);
            // 
            // cboDec
            // 
            this.cboDec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDec.FormattingEnabled = true;
            this.cboDec.Items.AddRange(new object[] {
            "不限",
            "0",
            "1",
            "2",
            "3"});
            this.cboDec.Location = new System.Drawing.Point(110, 69);
            this.cboDec.Name = "cboDec";
            this.cboDec.Size = new System.Drawing.Size(95, 20);
            this.cboDec.TabIndex = 6;
            this.cboDec.SelectedIndexChanged += new System.EventHandler(this.cboDec_SelectedIndexChanged);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(3, 48);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(53, 12);
            this.lblMin.TabIndex = 6;
            this.lblMin.Text = "分数下限";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(3, 24);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(53, 12);
            this.lblMax.TabIndex = 7;
            this.lblMax.Text = "分数上限";
            // 
            // gbxScoreCount
            // 
            this.gbxScoreCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxScoreCount.Controls.Add(this.chkRunTimeShowScore);
            this.gbxScoreCount.Controls.Add(this.cboShowScoreGroup);
            this.gbxScoreCount.Controls.Add(this.btnJudgeGroupRate);
            this.gbxScoreCount.Controls.Add(this.chkShowAvgTableGroup);
            this.gbxScoreCount.Controls.Add(this.chkShowAvgGroup);
            this.gbxScoreCount.Controls.Add(this.chkShowTotal);
            this.gbxScoreCount.Controls.Add(this.chkShowAvg);
            this.gbxScoreCount.Controls.Add(this.nudScoreCountDec);
            this.gbxScoreCount.Controls.Add(this.cboJudgeGroup);
            this.gbxScoreCount.Controls.Add(this.cboJudgeRate);
            this.gbxScoreCount.Controls.Add(this.lblScoreCountDec);
            this.gbxScoreCount.Controls.Add(this.nudScoreRemoveMin);
            this.gbxScoreCount.Controls.Add(this.nudScoreRemoveMax);
            this.gbxScoreCount.Controls.Add(this.lblScoreRemoveMin);
            this.gbxScoreCount.Controls.Add(this.lblJudgeGroup);
            this.gbxScoreCount.Controls.Add(this.lblScoreRemoveMax);
            this.gbxScoreCount.Controls.Add(this.lblJudgeRate);
            this.gbxScoreCount.Controls.Add(this.lblShowScoreGroup);
            this.gbxScoreCount.Location = new System.Drawing.Point(0, 108);
            this.gbxScoreCount.Name = "gbxScoreCount";
            this.gbxScoreCount.Size = new System.Drawing.Size(210, 333);
            this.gbxScoreCount.TabIndex = 25;
            this.gbxScoreCount.TabStop = false;
            this.gbxScoreCount.Text = "统分参数设置";
            // 
            // cboShowScoreGroup
            // 
            this.cboShowScoreGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShowScoreGroup.FormattingEnabled = true;
            this.cboShowScoreGroup.Location = new System.Drawing.Point(118, 300);
            this.cboShowScoreGroup.Name = "cboShowScoreGroup";
            this.cboShowScoreGroup.Size = new System.Drawing.Size(87, 20);
            this.cboShowScoreGroup.TabIndex = 22;
            this.cboShowScoreGroup.SelectedIndexChanged += new System.EventHandler(this.cboShowScoreGroup_SelectedIndexChanged);
            // 
            // btnJudgeGroupRate
            // 
            this.btnJudgeGroupRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJudgeGroupRate.Location = new System.Drawing.Point(3, 157);
            this.btnJudgeGroupRate.Name = "btnJudgeGroupRate";
            this.btnJudgeGroupRate.Size = new System.Drawing.Size(204, 23);
            this.btnJudgeGroupRate.TabIndex = 21;
            this.btnJudgeGroupRate.Text = "评委分组权重设置";
            this.btnJudgeGroupRate.UseVisualStyleBackColor = true;
            this.btnJudgeGroupRate.Click += new System.EventHandler(this.btnJudgeGroupRate_Click);
            // 
            // chkShowAvgTableGroup
            // 
            this.chkShowAvgTableGroup.AutoSize = true;
            this.chkShowAvgTableGroup.Location = new System.Drawing.Point(3, 278);
            this.chkShowAvgTableGroup.Name = "chkShowAvgTableGroup";
            this.chkShowAvgTableGroup.Size = new System.Drawing.Size(144, 16);
            this.chkShowAvgTableGroup.TabIndex = 19;
            this.chkShowAvgTableGroup.Text = "显示分组平均分评分表";
            this.chkShowAvgTableGroup.UseVisualStyleBackColor = true;
            this.chkShowAvgTableGroup.CheckedChanged += new System.EventHandler(this.chkShowAvgTableGroup_CheckedChanged);
            // 
            // chkShowAvgGroup
            // 
            this.chkShowAvgGroup.AutoSize = true;
            this.chkShowAvgGroup.Location = new System.Drawing.Point(3, 255);
            this.chkShowAvgGroup.Name = "chkShowAvgGroup";
            this.chkShowAvgGroup.Size = new System.Drawing.Size(108, 16);
            this.chkShowAvgGroup.TabIndex = 20;
            this.chkShowAvgGroup.Text = "显示分组平均分";
            this.chkShowAvgGroup.UseVisualStyleBackColor = true;
            // 
            // chkShowTotal
            // 
            this.chkShowTotal.AutoSize = true;
            this.chkShowTotal.Location = new System.Drawing.Point(3, 208);
            this.chkShowTotal.Name = "chkShowTotal";
            this.chkShowTotal.Size = new System.Drawing.Size(72, 16);
            this.chkShowTotal.TabIndex = 18;
            this.chkShowTotal.Text = "显示总分";
            this.chkShowTotal.UseVisualStyleBackColor = true;
            this.chkShowTotal.CheckedChanged += new System.EventHandler(this.chkShowTotal_CheckedChanged);
            // 
            // chkShowAvg
            // 
            this.chkShowAvg.AutoSize = true;
            this.chkShowAvg.Location = new System.Drawing.Point(3, 186);
            this.chkShowAvg.Name = "chkShowAvg";
            this.chkShowAvg.Size = new System.Drawing.Size(84, 16);
            this.chkShowAvg.TabIndex = 18;
            this.chkShowAvg.Text = "显示平均分";
            this.chkShowAvg.UseVisualStyleBackColor = true;
            this.chkShowAvg.CheckedChanged += new System.EventHandler(this.chkShowAvg_CheckedChanged);
            // 
            // nudScoreCountDec
            // 
            this.nudScoreCountDec.Location = new System.Drawing.Point(158, 75);
            this.nudScoreCountDec.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudScoreCountDec.Name = "nudScoreCountDec";
            this.nudScoreCountDec.Size = new System.Drawing.Size(47, 21);
            this.nudScoreCountDec.TabIndex = 14;
            this.nudScoreCountDec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudScoreCountDec.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudScoreCountDec.ValueChanged += new System.EventHandler(this.nudScoreCountDec_ValueChanged);
            // 
            // cboJudgeGroup
            // 
            this.cboJudgeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboJudgeGroup.FormattingEnabled = true;
            this.cboJudgeGroup.Location = new System.Drawing.Point(118, 131);
            this.cboJudgeGroup.Name = "cboJudgeGroup";
            this.cboJudgeGroup.Size = new System.Drawing.Size(87, 20);
            this.cboJudgeGroup.TabIndex = 6;
            this.cboJudgeGroup.SelectedIndexChanged += new System.EventHandler(this.cboJudgeGroup_SelectedIndexChanged);
            // 
            // cboJudgeRate
            // 
            this.cboJudgeRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboJudgeRate.FormattingEnabled = true;
            this.cboJudgeRate.Location = new System.Drawing.Point(118, 105);
            this.cboJudgeRate.Name = "cboJudgeRate";
            this.cboJudgeRate.Size = new System.Drawing.Size(87, 20);
            this.cboJudgeRate.TabIndex = 6;
            this.cboJudgeRate.SelectedIndexChanged += new System.EventHandler(this.cboJudgeRate_SelectedIndexChanged);
            // 
            // lblScoreCountDec
            // 
            this.lblScoreCountDec.AutoSize = true;
            this.lblScoreCountDec.Location = new System.Drawing.Point(3, 80);
            this.lblScoreCountDec.Name = "lblScoreCountDec";
            this.lblScoreCountDec.Size = new System.Drawing.Size(89, 12);
            this.lblScoreCountDec.TabIndex = 17;
            this.lblScoreCountDec.Text = "评分结果小数位";
            // 
            // nudScoreRemoveMin
            // 
            this.nudScoreRemoveMin.Location = new System.Drawing.Point(158, 48);
            this.nudScoreRemoveMin.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudScoreRemoveMin.Name = "nudScoreRemoveMin";
            this.nudScoreRemoveMin.Size = new System.Drawing.Size(47, 21);
            this.nudScoreRemoveMin.TabIndex = 13;
            this.nudScoreRemoveMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudScoreRemoveMin.ValueChanged += new System.EventHandler(this.nudScoreRemoveMin_ValueChanged);
            // 
            // nudScoreRemoveMax
            // 
            this.nudScoreRemoveMax.Location = new System.Drawing.Point(158, 21);
            this.nudScoreRemoveMax.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudScoreRemoveMax.Name = "nudScoreRemoveMax";
            this.nudScoreRemoveMax.Size = new System.Drawing.Size(47, 21);
            this.nudScoreRemoveMax.TabIndex = 12;
            this.nudScoreRemoveMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudScoreRemoveMax.ValueChanged += new System.EventHandler(this.nudScoreRemoveMax_ValueChanged);
            // 
            // lblScoreRemoveMin
            // 
            this.lblScoreRemoveMin.AutoSize = true;
            this.lblScoreRemoveMin.Location = new System.Drawing.Point(3, 53);
            this.lblScoreRemoveMin.Name = "lblScoreRemoveMin";
            this.lblScoreRemoveMin.Size = new System.Drawing.Size(89, 12);
            this.lblScoreRemoveMin.TabIndex = 16;
            this.lblScoreRemoveMin.Text = "去掉最低分个数";
            // 
            // lblJudgeGroup
            // 
            this.lblJudgeGroup.AutoSize = true;
            this.lblJudgeGroup.Location = new System.Drawing.Point(3, 134);
            this.lblJudgeGroup.Name = "lblJudgeGroup";
            this.lblJudgeGroup.Size = new System.Drawing.Size(77, 12);
            this.lblJudgeGroup.TabIndex = 11;
            this.lblJudgeGroup.Text = "评委分组字段";
            // 
            // lblScoreRemoveMax
            // 
            this.lblScoreRemoveMax.AutoSize = true;
            this.lblScoreRemoveMax.Location = new System.Drawing.Point(3, 25);
            this.lblScoreRemoveMax.Name = "lblScoreRemoveMax";
            this.lblScoreRemoveMax.Size = new System.Drawing.Size(89, 12);
            this.lblScoreRemoveMax.TabIndex = 15;
            this.lblScoreRemoveMax.Text = "去掉最高分个数";
            // 
            // lblJudgeRate
            // 
            this.lblJudgeRate.AutoSize = true;
            this.lblJudgeRate.Location = new System.Drawing.Point(3, 108);
            this.lblJudgeRate.Name = "lblJudgeRate";
            this.lblJudgeRate.Size = new System.Drawing.Size(77, 12);
            this.lblJudgeRate.TabIndex = 11;
            this.lblJudgeRate.Text = "评委权重字段";
            // 
            // lblShowScoreGroup
            // 
            this.lblShowScoreGroup.AutoSize = true;
            this.lblShowScoreGroup.Location = new System.Drawing.Point(3, 303);
            this.lblShowScoreGroup.Name = "lblShowScoreGroup";
            this.lblShowScoreGroup.Size = new System.Drawing.Size(113, 12);
            this.lblShowScoreGroup.TabIndex = 23;
            this.lblShowScoreGroup.Text = "显示评分明细评委组";
            // 
            // ucResponsePara
            // 
            this.ucResponsePara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucResponsePara.BackColor = System.Drawing.Color.White;
            this.ucResponsePara.Location = new System.Drawing.Point(0, 447);
            this.ucResponsePara.Name = "ucResponsePara";
            this.ucResponsePara.Size = new System.Drawing.Size(210, 151);
            this.ucResponsePara.TabIndex = 29;
            this.ucResponsePara.TagSet = null;
            // 
            // ucKeypadPara
            // 
            this.ucKeypadPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucKeypadPara.BackColor = System.Drawing.Color.White;
            this.ucKeypadPara.Location = new System.Drawing.Point(0, 604);
            this.ucKeypadPara.Name = "ucKeypadPara";
            this.ucKeypadPara.Size = new System.Drawing.Size(210, 115);
            this.ucKeypadPara.TabIndex = 30;
            this.ucKeypadPara.TagSet = null;
            // 
            // chkRunTimeShowScore
            // 
            this.chkRunTimeShowScore.AutoSize = true;
            this.chkRunTimeShowScore.Location = new System.Drawing.Point(3, 231);
            this.chkRunTimeShowScore.Name = "chkRunTimeShowScore";
            this.chkRunTimeShowScore.Size = new System.Drawing.Size(132, 16);
            this.chkRunTimeShowScore.TabIndex = 24;
            this.chkRunTimeShowScore.Text = "评分时实时显示分数";
            this.chkRunTimeShowScore.UseVisualStyleBackColor = true;
            this.chkRunTimeShowScore.CheckedChanged += new System.EventHandler(this.chkRunTimeShowScore_CheckedChanged);
            // 
            // PanelScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ucKeypadPara);
            this.Controls.Add(this.ucResponsePara);
            this.Controls.Add(this.gbxScoreCount);
            this.Controls.Add(this.gbxScore);
            this.Name = "PanelScore";
            this.Size = new System.Drawing.Size(210, 725);
            this.Load += new System.EventHandler(this.PanelScore_Load);
            this.gbxScore.ResumeLayout(false);
            this.gbxScore.PerformLayout();
            this.gbxScoreCount.ResumeLayout(false);
            this.gbxScoreCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreCountDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreRemoveMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreRemoveMax)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public GroupBox gbxScore;
        public Label lblDecimal;
        public ComboBox cboMin;
        public ComboBox cboMax;
        public ComboBox cboDec;
        public Label lblMin;
        public Label lblMax;
        private GroupBox gbxScoreCount;
        public NumericUpDown nudScoreCountDec;
        public Label lblScoreCountDec;
        public NumericUpDown nudScoreRemoveMin;
        public NumericUpDown nudScoreRemoveMax;
        public Label lblScoreRemoveMin;
        public Label lblScoreRemoveMax;
        private CheckBox chkShowTotal;
        private CheckBox chkShowAvg;
        public UcResponsePara ucResponsePara;
        public UcKeypadPara ucKeypadPara;
        public Label lblJudgeRate;
        public ComboBox cboJudgeRate;
        private CheckBox chkShowAvgTableGroup;
        private CheckBox chkShowAvgGroup;
        public ComboBox cboJudgeGroup;
        public Label lblJudgeGroup;
        private Button btnJudgeGroupRate;
        public ComboBox cboShowScoreGroup;
        public Label lblShowScoreGroup;
        private CheckBox chkRunTimeShowScore;

    }
}
