namespace SolveNor
{
    partial class FrmChartSet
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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1/A",
            "255,0,0"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Red, null);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "2/B",
            "0,255,0"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Lime, null);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "3/C"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255))))), null);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "4/D"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0))))), null);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "5/E"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Fuchsia, null);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "6/F"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Yellow, null);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "7/G"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Cyan, null);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "8/H"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Green, null);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "9/I"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Purple, null);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "10/J"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))), null);
            this.lvwColorSet = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblColorSet = new System.Windows.Forms.Label();
            this.picFocus = new System.Windows.Forms.PictureBox();
            this.cboFontObject = new System.Windows.Forms.ComboBox();
            this.gbxFontSet = new System.Windows.Forms.GroupBox();
            this.picFontColor = new System.Windows.Forms.PictureBox();
            this.cboFontSize = new System.Windows.Forms.ComboBox();
            this.cboFontName = new System.Windows.Forms.ComboBox();
            this.chkFontItalic = new System.Windows.Forms.CheckBox();
            this.chkFontBold = new System.Windows.Forms.CheckBox();
            this.lblFontColor = new System.Windows.Forms.Label();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.lblFontName = new System.Windows.Forms.Label();
            this.lblFontObject = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picFocus)).BeginInit();
            this.gbxFontSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFontColor)).BeginInit();
            this.SuspendLayout();
            // 
            // lvwColorSet
            // 
            this.lvwColorSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwColorSet.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvwColorSet.FullRowSelect = true;
            this.lvwColorSet.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10});
            this.lvwColorSet.Location = new System.Drawing.Point(13, 24);
            this.lvwColorSet.MultiSelect = false;
            this.lvwColorSet.Name = "lvwColorSet";
            this.lvwColorSet.Size = new System.Drawing.Size(332, 249);
            this.lvwColorSet.TabIndex = 0;
            this.lvwColorSet.UseCompatibleStateImageBehavior = false;
            this.lvwColorSet.View = System.Windows.Forms.View.Details;
            this.lvwColorSet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvwColor_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            this.columnHeader1.Width = 328;
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(380, 284);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(461, 284);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblColorSet
            // 
            this.lblColorSet.AutoSize = true;
            this.lblColorSet.Location = new System.Drawing.Point(10, 9);
            this.lblColorSet.Name = "lblColorSet";
            this.lblColorSet.Size = new System.Drawing.Size(101, 12);
            this.lblColorSet.TabIndex = 4;
            this.lblColorSet.Text = "点击列表修改颜色";
            // 
            // picFocus
            // 
            this.picFocus.Location = new System.Drawing.Point(13, 284);
            this.picFocus.Name = "picFocus";
            this.picFocus.Size = new System.Drawing.Size(167, 23);
            this.picFocus.TabIndex = 6;
            this.picFocus.TabStop = false;
            // 
            // cboFontObject
            // 
            this.cboFontObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFontObject.FormattingEnabled = true;
            this.cboFontObject.Items.AddRange(new object[] {
            "选项文本",
            "数据文本"});
            this.cboFontObject.Location = new System.Drawing.Point(18, 38);
            this.cboFontObject.Name = "cboFontObject";
            this.cboFontObject.Size = new System.Drawing.Size(146, 20);
            this.cboFontObject.TabIndex = 8;
            this.cboFontObject.SelectedIndexChanged += new System.EventHandler(this.cboFontObject_SelectedIndexChanged);
            // 
            // gbxFontSet
            // 
            this.gbxFontSet.Controls.Add(this.picFontColor);
            this.gbxFontSet.Controls.Add(this.cboFontSize);
            this.gbxFontSet.Controls.Add(this.cboFontName);
            this.gbxFontSet.Controls.Add(this.cboFontObject);
            this.gbxFontSet.Controls.Add(this.chkFontItalic);
            this.gbxFontSet.Controls.Add(this.chkFontBold);
            this.gbxFontSet.Controls.Add(this.lblFontColor);
            this.gbxFontSet.Controls.Add(this.lblFontSize);
            this.gbxFontSet.Controls.Add(this.lblFontName);
            this.gbxFontSet.Controls.Add(this.lblFontObject);
            this.gbxFontSet.Location = new System.Drawing.Point(351, 9);
            this.gbxFontSet.Name = "gbxFontSet";
            this.gbxFontSet.Size = new System.Drawing.Size(185, 264);
            this.gbxFontSet.TabIndex = 9;
            this.gbxFontSet.TabStop = false;
            this.gbxFontSet.Text = "字体设置";
            // 
            // picFontColor
            // 
            this.picFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picFontColor.Location = new System.Drawing.Point(18, 180);
            this.picFontColor.Name = "picFontColor";
            this.picFontColor.Size = new System.Drawing.Size(146, 20);
            this.picFontColor.TabIndex = 10;
            this.picFontColor.TabStop = false;
            this.picFontColor.Click += new System.EventHandler(this.picFontColor_Click);
            // 
            // cboFontSize
            // 
            this.cboFontSize.Location = new System.Drawing.Point(18, 142);
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.Size = new System.Drawing.Size(146, 20);
            this.cboFontSize.TabIndex = 8;
            this.cboFontSize.SelectedIndexChanged += new System.EventHandler(this.Font_Changed);
            this.cboFontSize.TextChanged += new System.EventHandler(this.Font_Changed);
            // 
            // cboFontName
            // 
            this.cboFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFontName.FormattingEnabled = true;
            this.cboFontName.Location = new System.Drawing.Point(18, 104);
            this.cboFontName.Name = "cboFontName";
            this.cboFontName.Size = new System.Drawing.Size(146, 20);
            this.cboFontName.TabIndex = 8;
            this.cboFontName.SelectedIndexChanged += new System.EventHandler(this.Font_Changed);
            // 
            // chkFontItalic
            // 
            this.chkFontItalic.AutoSize = true;
            this.chkFontItalic.Location = new System.Drawing.Point(18, 228);
            this.chkFontItalic.Name = "chkFontItalic";
            this.chkFontItalic.Size = new System.Drawing.Size(48, 16);
            this.chkFontItalic.TabIndex = 11;
            this.chkFontItalic.Text = "斜体";
            this.chkFontItalic.UseVisualStyleBackColor = true;
            this.chkFontItalic.CheckedChanged += new System.EventHandler(this.Font_Changed);
            // 
            // chkFontBold
            // 
            this.chkFontBold.AutoSize = true;
            this.chkFontBold.Location = new System.Drawing.Point(18, 206);
            this.chkFontBold.Name = "chkFontBold";
            this.chkFontBold.Size = new System.Drawing.Size(48, 16);
            this.chkFontBold.TabIndex = 11;
            this.chkFontBold.Text = "粗体";
            this.chkFontBold.UseVisualStyleBackColor = true;
            this.chkFontBold.CheckedChanged += new System.EventHandler(this.Font_Changed);
            // 
            // lblFontColor
            // 
            this.lblFontColor.AutoSize = true;
            this.lblFontColor.Location = new System.Drawing.Point(16, 165);
            this.lblFontColor.Name = "lblFontColor";
            this.lblFontColor.Size = new System.Drawing.Size(29, 12);
            this.lblFontColor.TabIndex = 9;
            this.lblFontColor.Text = "颜色";
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(16, 127);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(29, 12);
            this.lblFontSize.TabIndex = 9;
            this.lblFontSize.Text = "大小";
            // 
            // lblFontName
            // 
            this.lblFontName.AutoSize = true;
            this.lblFontName.Location = new System.Drawing.Point(16, 89);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(29, 12);
            this.lblFontName.TabIndex = 9;
            this.lblFontName.Text = "字体";
            // 
            // lblFontObject
            // 
            this.lblFontObject.AutoSize = true;
            this.lblFontObject.Location = new System.Drawing.Point(16, 23);
            this.lblFontObject.Name = "lblFontObject";
            this.lblFontObject.Size = new System.Drawing.Size(53, 12);
            this.lblFontObject.TabIndex = 9;
            this.lblFontObject.Text = "设置对象";
            // 
            // FrmChartSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(548, 319);
            this.Controls.Add(this.gbxFontSet);
            this.Controls.Add(this.picFocus);
            this.Controls.Add(this.lvwColorSet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblColorSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChartSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图表设置";
            this.Load += new System.EventHandler(this.FrmChartSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picFocus)).EndInit();
            this.gbxFontSet.ResumeLayout(false);
            this.gbxFontSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFontColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvwColorSet;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblColorSet;
        private System.Windows.Forms.PictureBox picFocus;
        private System.Windows.Forms.ComboBox cboFontObject;
        private System.Windows.Forms.GroupBox gbxFontSet;
        private System.Windows.Forms.Label lblFontObject;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.Label lblFontName;
        private System.Windows.Forms.ComboBox cboFontSize;
        private System.Windows.Forms.ComboBox cboFontName;
        private System.Windows.Forms.PictureBox picFontColor;
        private System.Windows.Forms.CheckBox chkFontItalic;
        private System.Windows.Forms.CheckBox chkFontBold;
        private System.Windows.Forms.Label lblFontColor;
    }
}
