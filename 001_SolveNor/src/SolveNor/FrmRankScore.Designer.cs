namespace SolveNor
{
    partial class FrmRankScore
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("2");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("3");
            this.btnShowFull = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lvwSlide = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.dgvRank = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRankItem = new System.Windows.Forms.Label();
            this.clbSortField = new System.Windows.Forms.CheckedListBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.chkSelectAllSlide = new System.Windows.Forms.CheckBox();
            this.gbxOrderBy = new System.Windows.Forms.GroupBox();
            this.rbtByScoreSum = new System.Windows.Forms.RadioButton();
            this.rbtByScoreAvg = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRank)).BeginInit();
            this.gbxOrderBy.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnShowFull
            // 
            this.btnShowFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowFull.AutoSize = true;
            this.btnShowFull.Location = new System.Drawing.Point(469, 538);
            this.btnShowFull.Name = "btnShowFull";
            this.btnShowFull.Size = new System.Drawing.Size(112, 23);
            this.btnShowFull.TabIndex = 34;
            this.btnShowFull.Text = "全屏显示";
            this.btnShowFull.UseVisualStyleBackColor = true;
            this.btnShowFull.Click += new System.EventHandler(this.btnShowFull_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(705, 538);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 33;
            this.btnClose.Text = "退出";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lvwSlide
            // 
            this.lvwSlide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwSlide.CheckBoxes = true;
            this.lvwSlide.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.lvwSlide.FullRowSelect = true;
            this.lvwSlide.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.lvwSlide.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lvwSlide.Location = new System.Drawing.Point(587, 12);
            this.lvwSlide.MultiSelect = false;
            this.lvwSlide.Name = "lvwSlide";
            this.lvwSlide.Size = new System.Drawing.Size(193, 448);
            this.lvwSlide.TabIndex = 39;
            this.lvwSlide.UseCompatibleStateImageBehavior = false;
            this.lvwSlide.View = System.Windows.Forms.View.Details;
            this.lvwSlide.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwSlide_ItemChecked);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 44;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "反馈内容";
            this.columnHeader3.Width = 123;
            // 
            // dgvRank
            // 
            this.dgvRank.AllowUserToAddRows = false;
            this.dgvRank.AllowUserToDeleteRows = false;
            this.dgvRank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dgvRank.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRank.Location = new System.Drawing.Point(12, 12);
            this.dgvRank.Name = "dgvRank";
            this.dgvRank.RowHeadersVisible = false;
            this.dgvRank.RowTemplate.Height = 23;
            this.dgvRank.Size = new System.Drawing.Size(569, 518);
            this.dgvRank.TabIndex = 43;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "名次";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "被评对象";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "平均分";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "总分";
            this.Column4.Name = "Column4";
            // 
            // lblRankItem
            // 
            this.lblRankItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRankItem.AutoSize = true;
            this.lblRankItem.Location = new System.Drawing.Point(585, 463);
            this.lblRankItem.Name = "lblRankItem";
            this.lblRankItem.Size = new System.Drawing.Size(53, 12);
            this.lblRankItem.TabIndex = 40;
            this.lblRankItem.Text = "排序项目";
            // 
            // clbSortField
            // 
            this.clbSortField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clbSortField.CheckOnClick = true;
            this.clbSortField.FormattingEnabled = true;
            this.clbSortField.Items.AddRange(new object[] {
            "平均分",
            "总分"});
            this.clbSortField.Location = new System.Drawing.Point(587, 478);
            this.clbSortField.Name = "clbSortField";
            this.clbSortField.Size = new System.Drawing.Size(193, 52);
            this.clbSortField.TabIndex = 42;
            this.clbSortField.Visible = false;
            this.clbSortField.SelectedValueChanged += new System.EventHandler(this.clbSortField_SelectedValueChanged);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.AutoSize = true;
            this.btnExport.Location = new System.Drawing.Point(587, 538);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(112, 23);
            this.btnExport.TabIndex = 45;
            this.btnExport.Text = "生成报表";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // chkSelectAllSlide
            // 
            this.chkSelectAllSlide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllSlide.AutoSize = true;
            this.chkSelectAllSlide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSelectAllSlide.Location = new System.Drawing.Point(596, 16);
            this.chkSelectAllSlide.Name = "chkSelectAllSlide";
            this.chkSelectAllSlide.Size = new System.Drawing.Size(12, 11);
            this.chkSelectAllSlide.TabIndex = 46;
            this.chkSelectAllSlide.UseVisualStyleBackColor = true;
            this.chkSelectAllSlide.CheckedChanged += new System.EventHandler(this.chkSelectAllSlide_CheckedChanged);
            // 
            // gbxOrderBy
            // 
            this.gbxOrderBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOrderBy.Controls.Add(this.rbtByScoreSum);
            this.gbxOrderBy.Controls.Add(this.rbtByScoreAvg);
            this.gbxOrderBy.Location = new System.Drawing.Point(587, 463);
            this.gbxOrderBy.Name = "gbxOrderBy";
            this.gbxOrderBy.Size = new System.Drawing.Size(193, 67);
            this.gbxOrderBy.TabIndex = 49;
            this.gbxOrderBy.TabStop = false;
            this.gbxOrderBy.Text = "统计信息";
            // 
            // rbtByScoreSum
            // 
            this.rbtByScoreSum.AutoSize = true;
            this.rbtByScoreSum.Location = new System.Drawing.Point(11, 41);
            this.rbtByScoreSum.Name = "rbtByScoreSum";
            this.rbtByScoreSum.Size = new System.Drawing.Size(47, 16);
            this.rbtByScoreSum.TabIndex = 3;
            this.rbtByScoreSum.Text = "总分";
            this.rbtByScoreSum.UseVisualStyleBackColor = true;
            this.rbtByScoreSum.CheckedChanged += new System.EventHandler(this.rbtBy_CheckedChanged);
            // 
            // rbtByScoreAvg
            // 
            this.rbtByScoreAvg.AutoSize = true;
            this.rbtByScoreAvg.Checked = true;
            this.rbtByScoreAvg.Location = new System.Drawing.Point(11, 19);
            this.rbtByScoreAvg.Name = "rbtByScoreAvg";
            this.rbtByScoreAvg.Size = new System.Drawing.Size(59, 16);
            this.rbtByScoreAvg.TabIndex = 2;
            this.rbtByScoreAvg.TabStop = true;
            this.rbtByScoreAvg.Text = "平均分";
            this.rbtByScoreAvg.UseVisualStyleBackColor = true;
            this.rbtByScoreAvg.CheckedChanged += new System.EventHandler(this.rbtBy_CheckedChanged);
            // 
            // FrmRankScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.gbxOrderBy);
            this.Controls.Add(this.chkSelectAllSlide);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dgvRank);
            this.Controls.Add(this.clbSortField);
            this.Controls.Add(this.lvwSlide);
            this.Controls.Add(this.btnShowFull);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblRankItem);
            this.Name = "FrmRankScore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "评分排行";
            this.Load += new System.EventHandler(this.FrmRankScore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRank)).EndInit();
            this.gbxOrderBy.ResumeLayout(false);
            this.gbxOrderBy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnShowFull;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListView lvwSlide;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.DataGridView dgvRank;
        private System.Windows.Forms.Label lblRankItem;
        private System.Windows.Forms.CheckedListBox clbSortField;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.CheckBox chkSelectAllSlide;
        private System.Windows.Forms.GroupBox gbxOrderBy;
        private System.Windows.Forms.RadioButton rbtByScoreSum;
        private System.Windows.Forms.RadioButton rbtByScoreAvg;
    }
}
