namespace SolveNor
{
    partial class PanelChoise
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbxChoise = new System.Windows.Forms.GroupBox();
            this.chkIisN = new System.Windows.Forms.CheckBox();
            this.btnOptionText = new System.Windows.Forms.Button();
            this.chkAABB = new System.Windows.Forms.CheckBox();
            this.chkCDBA = new System.Windows.Forms.CheckBox();
            this.nudOptionLimit = new System.Windows.Forms.NumericUpDown();
            this.nudOptionCount = new System.Windows.Forms.NumericUpDown();
            this.lblChoiseOption = new System.Windows.Forms.Label();
            this.lblChoiseLimit = new System.Windows.Forms.Label();
            this.gbxScoreType = new System.Windows.Forms.GroupBox();
            this.rbtScoreAnswer = new System.Windows.Forms.RadioButton();
            this.rbtScoreItem = new System.Windows.Forms.RadioButton();
            this.pnlScoreAnswer = new System.Windows.Forms.Panel();
            this.clstAnswer = new System.Windows.Forms.CheckedListBox();
            this.nudScoreWrong = new System.Windows.Forms.NumericUpDown();
            this.nudScoreRight = new System.Windows.Forms.NumericUpDown();
            this.lblScoreWrong = new System.Windows.Forms.Label();
            this.lblScoreRight = new System.Windows.Forms.Label();
            this.pnlScoreItem = new System.Windows.Forms.Panel();
            this.txtCorrectAnwser = new System.Windows.Forms.TextBox();
            this.lblCorrectAnswer = new System.Windows.Forms.Label();
            this.chkZeroScore = new System.Windows.Forms.CheckBox();
            this.dgvScore = new System.Windows.Forms.DataGridView();
            this.colOddNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOddScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvenNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvenScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucResponsePara = new UcResponsePara();
            this.ucKeypadPara = new UcKeypadPara();
            this.gbxChoise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).BeginInit();
            this.gbxScoreType.SuspendLayout();
            this.pnlScoreAnswer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreWrong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScoreRight)).BeginInit();
            this.pnlScoreItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScore)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxChoise
            // 
            this.gbxChoise.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxChoise.BackColor = System.Drawing.Color.White;
            this.gbxChoise.Controls.Add(this.chkIisN);
            this.gbxChoise.Controls.Add(this.btnOptionText);
            this.gbxChoise.Controls.Add(this.chkAABB);
            this.gbxChoise.Controls.Add(this.chkCDBA);
            this.gbxChoise.Controls.Add(this.nudOptionLimit);
            this.gbxChoise.Controls.Add(this.nudOptionCount);
            this.gbxChoise.Controls.Add(this.lblChoiseOption);
            this.gbxChoise.Controls.Add(this.lblChoiseLimit);
            this.gbxChoise.Location = new System.Drawing.Point(0, 3);
            this.gbxChoise.Name = "gbxChoise";
            this.gbxChoise.Size = new System.Drawing.Size(210, 122);
            this.gbxChoise.TabIndex = 7;
            this.gbxChoise.TabStop = false;
            this.gbxChoise.Text = "选项参数设置";
            // 
            // chkIisN
            // 
            this.chkIisN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIisN.Location = new System.Drawing.Point(3, 72);
            this.chkIisN.Name = "chkIisN";
            this.chkIisN.Size = new System.Drawing.Size(202, 46);
            this.chkIisN.TabIndex = 34;
            this.chkIisN.Text = "必须输满可选个数方能提交";
            this.chkIisN.UseVisualStyleBackColor = true;
            this.chkIisN.CheckedChanged += new System.EventHandler(this.chkIisN_CheckedChanged);
            // 
            // btnOptionText
            // 
            this.btnOptionText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOptionText.ForeColor = System.Drawing.Color.Blue;
            this.btnOptionText.Location = new System.Drawing.Point(6, 19);
            this.btnOptionText.Name = "btnOptionText";
            this.btnOptionText.Size = new System.Drawing.Size(23, 20);
            this.btnOptionText.TabIndex = 36;
            this.btnOptionText.Text = "T";
            this.btnOptionText.UseVisualStyleBackColor = true;
            this.btnOptionText.Visible = false;
            this.btnOptionText.Click += new System.EventHandler(this.btnOptionText_Click);
            // 
            // chkAABB
            // 
            this.chkAABB.AutoSize = true;
            this.chkAABB.Enabled = false;
            this.chkAABB.Location = new System.Drawing.Point(145, 82);
            this.chkAABB.Name = "chkAABB";
            this.chkAABB.Size = new System.Drawing.Size(48, 16);
            this.chkAABB.TabIndex = 34;
            this.chkAABB.Text = "AABB";
            this.chkAABB.UseVisualStyleBackColor = true;
            this.chkAABB.Visible = false;
            this.chkAABB.CheckedChanged += new System.EventHandler(this.chkAABB_CheckedChanged);
            // 
            // chkCDBA
            // 
            this.chkCDBA.AutoSize = true;
            this.chkCDBA.Enabled = false;
            this.chkCDBA.Location = new System.Drawing.Point(80, 82);
            this.chkCDBA.Name = "chkCDBA";
            this.chkCDBA.Size = new System.Drawing.Size(48, 16);
            this.chkCDBA.TabIndex = 34;
            this.chkCDBA.Text = "CDBA";
            this.chkCDBA.UseVisualStyleBackColor = true;
            this.chkCDBA.Visible = false;
            this.chkCDBA.CheckedChanged += new System.EventHandler(this.chkCDBA_CheckedChanged);
            // 
            // nudOptionLimit
            // 
            this.nudOptionLimit.AutoSize = true;
            this.nudOptionLimit.Location = new System.Drawing.Point(145, 48);
            this.nudOptionLimit.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudOptionLimit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudOptionLimit.Name = "nudOptionLimit";
            this.nudOptionLimit.Size = new System.Drawing.Size(60, 21);
            this.nudOptionLimit.TabIndex = 1;
            this.nudOptionLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudOptionLimit.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudOptionLimit.ValueChanged += new System.EventHandler(this.nudChoiseLimit_ValueChanged);
            // 
            // nudOptionCount
            // 
            this.nudOptionCount.AutoSize = true;
            this.nudOptionCount.Location = new System.Drawing.Point(145, 20);
            this.nudOptionCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudOptionCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudOptionCount.Name = "nudOptionCount";
            this.nudOptionCount.Size = new System.Drawing.Size(60, 21);
            this.nudOptionCount.TabIndex = 0;
            this.nudOptionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudOptionCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudOptionCount.ValueChanged += new System.EventHandler(this.nudOptionCount_ValueChanged);
            // 
            // lblChoiseOption
            // 
            this.lblChoiseOption.AutoSize = true;
            this.lblChoiseOption.Location = new System.Drawing.Point(3, 23);
            this.lblChoiseOption.Name = "lblChoiseOption";
            this.lblChoiseOption.Size = new System.Drawing.Size(53, 12);
            this.lblChoiseOption.TabIndex = 33;
            this.lblChoiseOption.Text = "选项个数";
            // 
            // lblChoiseLimit
            // 
            this.lblChoiseLimit.AutoSize = true;
            this.lblChoiseLimit.Location = new System.Drawing.Point(3, 50);
            this.lblChoiseLimit.Name = "lblChoiseLimit";
            this.lblChoiseLimit.Size = new System.Drawing.Size(53, 12);
            this.lblChoiseLimit.TabIndex = 28;
            this.lblChoiseLimit.Text = "可选个数";
            // 
            // gbxScoreType
            // 
            this.gbxScoreType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxScoreType.BackColor = System.Drawing.Color.White;
            this.gbxScoreType.Controls.Add(this.rbtScoreAnswer);
            this.gbxScoreType.Controls.Add(this.rbtScoreItem);
            this.gbxScoreType.Controls.Add(this.pnlScoreAnswer);
            this.gbxScoreType.Controls.Add(this.pnlScoreItem);
            this.gbxScoreType.Location = new System.Drawing.Point(0, 131);
            this.gbxScoreType.Name = "gbxScoreType";
            this.gbxScoreType.Size = new System.Drawing.Size(210, 287);
            this.gbxScoreType.TabIndex = 30;
            this.gbxScoreType.TabStop = false;
            this.gbxScoreType.Text = "记分参数设置";
            // 
            // rbtScoreAnswer
            // 
            this.rbtScoreAnswer.AutoSize = true;
            this.rbtScoreAnswer.Checked = true;
            this.rbtScoreAnswer.Location = new System.Drawing.Point(3, 20);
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
            this.rbtScoreItem.Location = new System.Drawing.Point(3, 44);
            this.rbtScoreItem.Name = "rbtScoreItem";
            this.rbtScoreItem.Size = new System.Drawing.Size(107, 16);
            this.rbtScoreItem.TabIndex = 8;
            this.rbtScoreItem.Text = "按选项分值计分";
            this.rbtScoreItem.UseVisualStyleBackColor = true;
            this.rbtScoreItem.CheckedChanged += new System.EventHandler(this.ScoreMode_CheckedChanged);
            // 
            // pnlScoreAnswer
            // 
            this.pnlScoreAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlScoreAnswer.BackColor = System.Drawing.Color.White;
            this.pnlScoreAnswer.Controls.Add(this.clstAnswer);
            this.pnlScoreAnswer.Controls.Add(this.nudScoreWrong);
            this.pnlScoreAnswer.Controls.Add(this.nudScoreRight);
            this.pnlScoreAnswer.Controls.Add(this.lblScoreWrong);
            this.pnlScoreAnswer.Controls.Add(this.lblScoreRight);
            this.pnlScoreAnswer.Location = new System.Drawing.Point(2, 66);
            this.pnlScoreAnswer.Name = "pnlScoreAnswer";
            this.pnlScoreAnswer.Size = new System.Drawing.Size(203, 137);
            this.pnlScoreAnswer.TabIndex = 11;
            // 
            // clstAnswer
            // 
            this.clstAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clstAnswer.CheckOnClick = true;
            this.clstAnswer.ColumnWidth = 80;
            this.clstAnswer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.clstAnswer.FormattingEnabled = true;
            this.clstAnswer.Items.AddRange(new object[] {
            "1/A",
            "2/B",
            "3/C",
            "4/D",
            "5/E",
            "6/F",
            "7/G",
            "8/H",
            "9/I",
            "10/J"});
            this.clstAnswer.Location = new System.Drawing.Point(7, 4);
            this.clstAnswer.MultiColumn = true;
            this.clstAnswer.Name = "clstAnswer";
            this.clstAnswer.Size = new System.Drawing.Size(191, 68);
            this.clstAnswer.TabIndex = 17;
            this.clstAnswer.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clstAnswer_ItemCheck);
            // 
            // nudScoreWrong
            // 
            this.nudScoreWrong.AutoSize = true;
            this.nudScoreWrong.Location = new System.Drawing.Point(101, 105);
            this.nudScoreWrong.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudScoreWrong.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.nudScoreWrong.Name = "nudScoreWrong";
            this.nudScoreWrong.Size = new System.Drawing.Size(60, 21);
            this.nudScoreWrong.TabIndex = 27;
            this.nudScoreWrong.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudScoreWrong.ValueChanged += new System.EventHandler(this.nudScoreWrong_ValueChanged);
            // 
            // nudScoreRight
            // 
            this.nudScoreRight.AutoSize = true;
            this.nudScoreRight.Location = new System.Drawing.Point(5, 105);
            this.nudScoreRight.Name = "nudScoreRight";
            this.nudScoreRight.Size = new System.Drawing.Size(60, 21);
            this.nudScoreRight.TabIndex = 26;
            this.nudScoreRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudScoreRight.ValueChanged += new System.EventHandler(this.nudScoreRight_ValueChanged);
            // 
            // lblScoreWrong
            // 
            this.lblScoreWrong.AutoSize = true;
            this.lblScoreWrong.Location = new System.Drawing.Point(99, 86);
            this.lblScoreWrong.Name = "lblScoreWrong";
            this.lblScoreWrong.Size = new System.Drawing.Size(29, 12);
            this.lblScoreWrong.TabIndex = 29;
            this.lblScoreWrong.Text = "答错";
            // 
            // lblScoreRight
            // 
            this.lblScoreRight.AutoSize = true;
            this.lblScoreRight.Location = new System.Drawing.Point(3, 86);
            this.lblScoreRight.Name = "lblScoreRight";
            this.lblScoreRight.Size = new System.Drawing.Size(29, 12);
            this.lblScoreRight.TabIndex = 28;
            this.lblScoreRight.Text = "答对";
            // 
            // pnlScoreItem
            // 
            this.pnlScoreItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlScoreItem.Controls.Add(this.txtCorrectAnwser);
            this.pnlScoreItem.Controls.Add(this.lblCorrectAnswer);
            this.pnlScoreItem.Controls.Add(this.chkZeroScore);
            this.pnlScoreItem.Controls.Add(this.dgvScore);
            this.pnlScoreItem.Location = new System.Drawing.Point(1, 66);
            this.pnlScoreItem.Name = "pnlScoreItem";
            this.pnlScoreItem.Size = new System.Drawing.Size(207, 215);
            this.pnlScoreItem.TabIndex = 9;
            this.pnlScoreItem.Visible = false;
            // 
            // txtCorrectAnwser
            // 
            this.txtCorrectAnwser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorrectAnwser.Location = new System.Drawing.Point(7, 157);
            this.txtCorrectAnwser.Name = "txtCorrectAnwser";
            this.txtCorrectAnwser.Size = new System.Drawing.Size(196, 21);
            this.txtCorrectAnwser.TabIndex = 9;
            this.txtCorrectAnwser.TextChanged += new System.EventHandler(this.txtCorrectAnwser_TextChanged);
            this.txtCorrectAnwser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCorrectAnwser_KeyPress);
            // 
            // lblCorrectAnswer
            // 
            this.lblCorrectAnswer.AutoSize = true;
            this.lblCorrectAnswer.Location = new System.Drawing.Point(6, 140);
            this.lblCorrectAnswer.Name = "lblCorrectAnswer";
            this.lblCorrectAnswer.Size = new System.Drawing.Size(143, 12);
            this.lblCorrectAnswer.TabIndex = 8;
            this.lblCorrectAnswer.Text = "正确答案(0表示10号选项)";
            // 
            // chkZeroScore
            // 
            this.chkZeroScore.AutoSize = true;
            this.chkZeroScore.Location = new System.Drawing.Point(8, 189);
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
            this.dgvScore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.colOddScore,
            this.colEvenNo,
            this.colEvenScore});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvScore.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvScore.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvScore.Location = new System.Drawing.Point(7, 4);
            this.dgvScore.MultiSelect = false;
            this.dgvScore.Name = "dgvScore";
            this.dgvScore.RowHeadersVisible = false;
            this.dgvScore.RowTemplate.Height = 20;
            this.dgvScore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvScore.Size = new System.Drawing.Size(195, 127);
            this.dgvScore.TabIndex = 6;
            this.dgvScore.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScore_CellClick);
            this.dgvScore.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScore_CellEndEdit);
            this.dgvScore.MouseLeave += new System.EventHandler(this.dgvScore_MouseLeave);
            // 
            // colOddNo
            // 
            this.colOddNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOddNo.HeaderText = "序号";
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
            // colEvenNo
            // 
            this.colEvenNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEvenNo.HeaderText = "序号";
            this.colEvenNo.MaxInputLength = 2;
            this.colEvenNo.Name = "colEvenNo";
            this.colEvenNo.ReadOnly = true;
            this.colEvenNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colEvenScore
            // 
            this.colEvenScore.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEvenScore.HeaderText = "分数";
            this.colEvenScore.MaxInputLength = 5;
            this.colEvenScore.Name = "colEvenScore";
            this.colEvenScore.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colEvenScore.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ucResponsePara
            // 
            this.ucResponsePara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucResponsePara.BackColor = System.Drawing.Color.White;
            this.ucResponsePara.Location = new System.Drawing.Point(0, 423);
            this.ucResponsePara.Margin = new System.Windows.Forms.Padding(2);
            this.ucResponsePara.Name = "ucResponsePara";
            this.ucResponsePara.Size = new System.Drawing.Size(210, 142);
            this.ucResponsePara.TabIndex = 29;
            this.ucResponsePara.TagSet = null;
            // 
            // ucKeypadPara
            // 
            this.ucKeypadPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucKeypadPara.BackColor = System.Drawing.Color.White;
            this.ucKeypadPara.Location = new System.Drawing.Point(0, 569);
            this.ucKeypadPara.Margin = new System.Windows.Forms.Padding(2);
            this.ucKeypadPara.Name = "ucKeypadPara";
            this.ucKeypadPara.Size = new System.Drawing.Size(210, 117);
            this.ucKeypadPara.TabIndex = 28;
            this.ucKeypadPara.TagSet = null;
            // 
            // PanelChoise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxScoreType);
            this.Controls.Add(this.ucResponsePara);
            this.Controls.Add(this.ucKeypadPara);
            this.Controls.Add(this.gbxChoise);
            this.Name = "PanelChoise";
            this.Size = new System.Drawing.Size(210, 722);
            this.Load += new System.EventHandler(this.PanelChoise_Load);
            this.gbxChoise.ResumeLayout(false);
            this.gbxChoise.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).EndInit();
            this.gbxScoreType.ResumeLayout(false);
            this.gbxScoreType.PerformLayout();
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

        public System.Windows.Forms.GroupBox gbxChoise;
        private System.Windows.Forms.CheckBox chkAABB;
        public System.Windows.Forms.NumericUpDown nudOptionLimit;
        public System.Windows.Forms.NumericUpDown nudOptionCount;
        public System.Windows.Forms.Label lblChoiseOption;
        public System.Windows.Forms.Label lblChoiseLimit;
        public System.Windows.Forms.CheckBox chkIisN;
        public System.Windows.Forms.CheckBox chkCDBA;
        private System.Windows.Forms.Button btnOptionText;
        public UcResponsePara ucResponsePara;
        public UcKeypadPara ucKeypadPara;
        public System.Windows.Forms.GroupBox gbxScoreType;
        public System.Windows.Forms.RadioButton rbtScoreAnswer;
        public System.Windows.Forms.RadioButton rbtScoreItem;
        private System.Windows.Forms.Panel pnlScoreItem;
        private System.Windows.Forms.CheckBox chkZeroScore;
        public System.Windows.Forms.DataGridView dgvScore;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOddNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOddScore;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvenNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvenScore;
        private System.Windows.Forms.TextBox txtCorrectAnwser;
        private System.Windows.Forms.Label lblCorrectAnswer;
        private System.Windows.Forms.Panel pnlScoreAnswer;
        public System.Windows.Forms.NumericUpDown nudScoreWrong;
        public System.Windows.Forms.NumericUpDown nudScoreRight;
        public System.Windows.Forms.Label lblScoreWrong;
        public System.Windows.Forms.Label lblScoreRight;
        private System.Windows.Forms.CheckedListBox clstAnswer;
    }
}
