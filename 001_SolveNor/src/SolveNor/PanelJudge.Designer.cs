namespace SolveNor
{
	partial class PanelJudge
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.gbxScoreType = new System.Windows.Forms.GroupBox();
			this.btnOptionText = new System.Windows.Forms.Button();
			this.nudOptionCount = new System.Windows.Forms.NumericUpDown();
			this.lblChoiseOption = new System.Windows.Forms.Label();
			this.pnlScoreAnswer = new System.Windows.Forms.Panel();
			this.nudScoreWrong = new System.Windows.Forms.NumericUpDown();
			this.nudScoreRight = new System.Windows.Forms.NumericUpDown();
			this.lblScoreWrong = new System.Windows.Forms.Label();
			this.lblScoreRight = new System.Windows.Forms.Label();
			this.clstAnswer = new System.Windows.Forms.CheckedListBox();
			this.rbtScoreAnswer = new System.Windows.Forms.RadioButton();
			this.rbtScoreItem = new System.Windows.Forms.RadioButton();
			this.pnlScoreItem = new System.Windows.Forms.Panel();
			this.txtCorrectAnwser = new System.Windows.Forms.TextBox();
			this.lblCorrectAnswer = new System.Windows.Forms.Label();
			this.chkZeroScore = new System.Windows.Forms.CheckBox();
			this.dgvScore = new System.Windows.Forms.DataGridView();
			this.colOddNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOddScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ucResponsePara = new SolveNor.UcResponsePara();
			this.ucKeypadPara = new SolveNor.UcKeypadPara();
			this.gbxScoreType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).BeginInit();
			this.pnlScoreAnswer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudScoreWrong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudScoreRight)).BeginInit();
			this.pnlScoreItem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvScore)).BeginInit();
			this.SuspendLayout();
			// 
			// gbxScoreType
			// 
			this.gbxScoreType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gbxScoreType.BackColor = System.Drawing.Color.White;
			this.gbxScoreType.Controls.Add(this.btnOptionText);
			this.gbxScoreType.Controls.Add(this.nudOptionCount);
			this.gbxScoreType.Controls.Add(this.lblChoiseOption);
			this.gbxScoreType.Controls.Add(this.pnlScoreAnswer);
			this.gbxScoreType.Controls.Add(this.rbtScoreAnswer);
			this.gbxScoreType.Controls.Add(this.rbtScoreItem);
			this.gbxScoreType.Controls.Add(this.pnlScoreItem);
			this.gbxScoreType.Location = new System.Drawing.Point(0, 3);
			this.gbxScoreType.Name = "gbxScoreType";
			this.gbxScoreType.Size = new System.Drawing.Size(210, 199);
			this.gbxScoreType.TabIndex = 12;
			this.gbxScoreType.TabStop = false;
			this.gbxScoreType.Text = "记分参数设置";
			// 
			// btnOptionText
			// 
			this.btnOptionText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnOptionText.ForeColor = System.Drawing.Color.Blue;
			this.btnOptionText.Location = new System.Drawing.Point(6, 17);
			this.btnOptionText.Name = "btnOptionText";
			this.btnOptionText.Size = new System.Drawing.Size(23, 20);
			this.btnOptionText.TabIndex = 38;
			this.btnOptionText.Text = "T";
			this.btnOptionText.UseVisualStyleBackColor = true;
			this.btnOptionText.Visible = false;
			this.btnOptionText.Click += new System.EventHandler(this.btnOptionText_Click);
			// 
			// nudOptionCount
			// 
			this.nudOptionCount.Enabled = false;
			this.nudOptionCount.Location = new System.Drawing.Point(145, 18);
			this.nudOptionCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudOptionCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudOptionCount.Name = "nudOptionCount";
			this.nudOptionCount.Size = new System.Drawing.Size(60, 21);
			this.nudOptionCount.TabIndex = 36;
			this.nudOptionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudOptionCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.nudOptionCount.Visible = false;
			// 
			// lblChoiseOption
			// 
			this.lblChoiseOption.AutoSize = true;
			this.lblChoiseOption.Location = new System.Drawing.Point(30, 21);
			this.lblChoiseOption.Name = "lblChoiseOption";
			this.lblChoiseOption.Size = new System.Drawing.Size(53, 12);
			this.lblChoiseOption.TabIndex = 37;
			this.lblChoiseOption.Text = "选项个数";
			this.lblChoiseOption.Visible = false;
			// 
			// pnlScoreAnswer
			// 
			this.pnlScoreAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlScoreAnswer.Controls.Add(this.nudScoreWrong);
			this.pnlScoreAnswer.Controls.Add(this.nudScoreRight);
			this.pnlScoreAnswer.Controls.Add(this.lblScoreWrong);
			this.pnlScoreAnswer.Controls.Add(this.lblScoreRight);
			this.pnlScoreAnswer.Controls.Add(this.clstAnswer);
			this.pnlScoreAnswer.Location = new System.Drawing.Point(3, 57);
			this.pnlScoreAnswer.Name = "pnlScoreAnswer";
			this.pnlScoreAnswer.Size = new System.Drawing.Size(204, 100);
			this.pnlScoreAnswer.TabIndex = 7;
			// 
			// nudScoreWrong
			// 
			this.nudScoreWrong.Location = new System.Drawing.Point(105, 68);
			this.nudScoreWrong.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nudScoreWrong.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.nudScoreWrong.Name = "nudScoreWrong";
			this.nudScoreWrong.Size = new System.Drawing.Size(60, 21);
			this.nudScoreWrong.TabIndex = 31;
			this.nudScoreWrong.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudScoreWrong.ValueChanged += new System.EventHandler(this.nudScoreWrong_ValueChanged);
			// 
			// nudScoreRight
			// 
			this.nudScoreRight.Location = new System.Drawing.Point(3, 68);
			this.nudScoreRight.Name = "nudScoreRight";
			this.nudScoreRight.Size = new System.Drawing.Size(60, 21);
			this.nudScoreRight.TabIndex = 30;
			this.nudScoreRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudScoreRight.ValueChanged += new System.EventHandler(this.nudScoreRight_ValueChanged);
			// 
			// lblScoreWrong
			// 
			this.lblScoreWrong.AutoSize = true;
			this.lblScoreWrong.Location = new System.Drawing.Point(103, 53);
			this.lblScoreWrong.Name = "lblScoreWrong";
			this.lblScoreWrong.Size = new System.Drawing.Size(29, 12);
			this.lblScoreWrong.TabIndex = 33;
			this.lblScoreWrong.Text = "答错";
			// 
			// lblScoreRight
			// 
			this.lblScoreRight.AutoSize = true;
			this.lblScoreRight.Location = new System.Drawing.Point(3, 53);
			this.lblScoreRight.Name = "lblScoreRight";
			this.lblScoreRight.Size = new System.Drawing.Size(29, 12);
			this.lblScoreRight.TabIndex = 32;
			this.lblScoreRight.Text = "答对";
			// 
			// clstAnswer
			// 
			this.clstAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.clstAnswer.CheckOnClick = true;
			this.clstAnswer.ColumnWidth = 40;
			this.clstAnswer.FormattingEnabled = true;
			this.clstAnswer.Items.AddRange(new object[] {
            "1是",
            "2否"});
			this.clstAnswer.Location = new System.Drawing.Point(3, 4);
			this.clstAnswer.MultiColumn = true;
			this.clstAnswer.Name = "clstAnswer";
			this.clstAnswer.Size = new System.Drawing.Size(198, 36);
			this.clstAnswer.TabIndex = 17;
			this.clstAnswer.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clstAnswer_ItemCheck);
			// 
			// rbtScoreAnswer
			// 
			this.rbtScoreAnswer.AutoSize = true;
			this.rbtScoreAnswer.Checked = true;
			this.rbtScoreAnswer.Location = new System.Drawing.Point(3, 18);
			this.rbtScoreAnswer.Name = "rbtScoreAnswer";
			this.rbtScoreAnswer.Size = new System.Drawing.Size(107, 16);
			this.rbtScoreAnswer.TabIndex = 7;
			this.rbtScoreAnswer.TabStop = true;
			this.rbtScoreAnswer.Text = "按正确答案计分";
			this.rbtScoreAnswer.UseVisualStyleBackColor = true;
			this.rbtScoreAnswer.CheckedChanged += new System.EventHandler(this.ScoreMode_CheckedChanged);
			// 
			// rbtScoreItem
			// 
			this.rbtScoreItem.AutoSize = true;
			this.rbtScoreItem.Location = new System.Drawing.Point(3, 39);
			this.rbtScoreItem.Name = "rbtScoreItem";
			this.rbtScoreItem.Size = new System.Drawing.Size(107, 16);
			this.rbtScoreItem.TabIndex = 8;
			this.rbtScoreItem.Text = "按选项分值计分";
			this.rbtScoreItem.UseVisualStyleBackColor = true;
			this.rbtScoreItem.CheckedChanged += new System.EventHandler(this.ScoreMode_CheckedChanged);
			// 
			// pnlScoreItem
			// 
			this.pnlScoreItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlScoreItem.Controls.Add(this.txtCorrectAnwser);
			this.pnlScoreItem.Controls.Add(this.lblCorrectAnswer);
			this.pnlScoreItem.Controls.Add(this.chkZeroScore);
			this.pnlScoreItem.Controls.Add(this.dgvScore);
			this.pnlScoreItem.Location = new System.Drawing.Point(3, 61);
			this.pnlScoreItem.Name = "pnlScoreItem";
			this.pnlScoreItem.Size = new System.Drawing.Size(204, 132);
			this.pnlScoreItem.TabIndex = 9;
			this.pnlScoreItem.Visible = false;
			// 
			// txtCorrectAnwser
			// 
			this.txtCorrectAnwser.Location = new System.Drawing.Point(101, 75);
			this.txtCorrectAnwser.Name = "txtCorrectAnwser";
			this.txtCorrectAnwser.Size = new System.Drawing.Size(100, 21);
			this.txtCorrectAnwser.TabIndex = 11;
			this.txtCorrectAnwser.TextChanged += new System.EventHandler(this.txtCorrectAnwser_TextChanged);
			// 
			// lblCorrectAnswer
			// 
			this.lblCorrectAnswer.AutoSize = true;
			this.lblCorrectAnswer.Location = new System.Drawing.Point(3, 78);
			this.lblCorrectAnswer.Name = "lblCorrectAnswer";
			this.lblCorrectAnswer.Size = new System.Drawing.Size(53, 12);
			this.lblCorrectAnswer.TabIndex = 10;
			this.lblCorrectAnswer.Text = "正确答案";
			// 
			// chkZeroScore
			// 
			this.chkZeroScore.AutoSize = true;
			this.chkZeroScore.Location = new System.Drawing.Point(3, 102);
			this.chkZeroScore.Name = "chkZeroScore";
			this.chkZeroScore.Size = new System.Drawing.Size(120, 16);
			this.chkZeroScore.TabIndex = 7;
			this.chkZeroScore.Text = "选项总分为负清零";
			this.chkZeroScore.UseVisualStyleBackColor = true;
			this.chkZeroScore.CheckedChanged += new System.EventHandler(this.chkZeroScore_CheckedChanged);
			// 
			// dgvScore
			// 
			this.dgvScore.AllowUserToAddRows = false;
			this.dgvScore.AllowUserToDeleteRows = false;
			this.dgvScore.AllowUserToResizeColumns = false;
			this.dgvScore.AllowUserToResizeRows = false;
			this.dgvScore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvScore.BackgroundColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvScore.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvScore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvScore.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOddNo,
            this.colOddScore});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvScore.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvScore.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvScore.Location = new System.Drawing.Point(3, 6);
			this.dgvScore.MultiSelect = false;
			this.dgvScore.Name = "dgvScore";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvScore.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvScore.RowHeadersVisible = false;
			this.dgvScore.RowTemplate.Height = 20;
			this.dgvScore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvScore.Size = new System.Drawing.Size(198, 63);
			this.dgvScore.TabIndex = 6;
			this.dgvScore.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScore_CellClick);
			this.dgvScore.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScore_CellEndEdit);
			this.dgvScore.MouseLeave += new System.EventHandler(this.dgvScore_MouseLeave);
			// 
			// colOddNo
			// 
			this.colOddNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colOddNo.HeaderText = "选项";
			this.colOddNo.MaxInputLength = 2;
			this.colOddNo.Name = "colOddNo";
			this.colOddNo.ReadOnly = true;
			this.colOddNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// colOddScore
			// 
			this.colOddScore.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colOddScore.HeaderText = "分数";
			this.colOddScore.MaxInputLength = 5;
			this.colOddScore.Name = "colOddScore";
			this.colOddScore.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colOddScore.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ucResponsePara
			// 
			this.ucResponsePara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ucResponsePara.BackColor = System.Drawing.Color.White;
			this.ucResponsePara.Location = new System.Drawing.Point(0, 208);
			this.ucResponsePara.Name = "ucResponsePara";
			this.ucResponsePara.Size = new System.Drawing.Size(210, 178);
			this.ucResponsePara.TabIndex = 15;
			this.ucResponsePara.TagSet = null;
			// 
			// ucKeypadPara
			// 
			this.ucKeypadPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ucKeypadPara.BackColor = System.Drawing.Color.White;
			this.ucKeypadPara.Location = new System.Drawing.Point(0, 392);
			this.ucKeypadPara.Name = "ucKeypadPara";
			this.ucKeypadPara.Size = new System.Drawing.Size(210, 115);
			this.ucKeypadPara.TabIndex = 14;
			this.ucKeypadPara.TagSet = null;
			// 
			// PanelJudge
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.ucResponsePara);
			this.Controls.Add(this.ucKeypadPara);
			this.Controls.Add(this.gbxScoreType);
			this.Name = "PanelJudge";
			this.Size = new System.Drawing.Size(210, 515);
			this.Load += new System.EventHandler(this.PanelJudge_Load);
			this.gbxScoreType.ResumeLayout(false);
			this.gbxScoreType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).EndInit();
			this.pnlScoreAnswer.ResumeLayout(false);
			this.pnlScoreAnswer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudScoreWrong)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudScoreRight)).EndInit();
			this.pnlScoreItem.ResumeLayout(false);
			this.pnlScoreItem.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvScore)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.GroupBox gbxScoreType;
		private System.Windows.Forms.Panel pnlScoreItem;
		private System.Windows.Forms.CheckBox chkZeroScore;
		public System.Windows.Forms.DataGridView dgvScore;
		private System.Windows.Forms.Panel pnlScoreAnswer;
		private System.Windows.Forms.CheckedListBox clstAnswer;
		public System.Windows.Forms.RadioButton rbtScoreAnswer;
		public System.Windows.Forms.RadioButton rbtScoreItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn colOddNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn colOddScore;
		public System.Windows.Forms.NumericUpDown nudScoreWrong;
		public System.Windows.Forms.NumericUpDown nudScoreRight;
		public System.Windows.Forms.Label lblScoreWrong;
		public System.Windows.Forms.Label lblScoreRight;
		public UcKeypadPara ucKeypadPara;
		private UcResponsePara ucResponsePara;
		public System.Windows.Forms.NumericUpDown nudOptionCount;
		public System.Windows.Forms.Label lblChoiseOption;
		private System.Windows.Forms.Button btnOptionText;
		private System.Windows.Forms.TextBox txtCorrectAnwser;
		private System.Windows.Forms.Label lblCorrectAnswer;
	}
}
