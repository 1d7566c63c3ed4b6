namespace SolveNor
{
    partial class FrmNewSlide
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblOptionCount = new System.Windows.Forms.Label();
            this.nudOptionCount = new System.Windows.Forms.NumericUpDown();
            this.lblOptionLimit = new System.Windows.Forms.Label();
            this.nudOptionLimit = new System.Windows.Forms.NumericUpDown();
            this.lblOptionText = new System.Windows.Forms.Label();
            this.txtOptionText = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标题：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(90, 12);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(280, 21);
            this.txtTitle.TabIndex = 1;
            // 
            // lblOptionCount
            // 
            this.lblOptionCount.AutoSize = true;
            this.lblOptionCount.Location = new System.Drawing.Point(12, 45);
            this.lblOptionCount.Name = "lblOptionCount";
            this.lblOptionCount.Size = new System.Drawing.Size(65, 12);
            this.lblOptionCount.TabIndex = 2;
            this.lblOptionCount.Text = "选项个数：";
            // 
            // nudOptionCount
            // 
            this.nudOptionCount.Location = new System.Drawing.Point(90, 42);
            this.nudOptionCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudOptionCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudOptionCount.Name = "nudOptionCount";
            this.nudOptionCount.Size = new System.Drawing.Size(60, 21);
            this.nudOptionCount.TabIndex = 3;
            this.nudOptionCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudOptionCount.ValueChanged += new System.EventHandler(this.nudOptionCount_ValueChanged);
            // 
            // lblOptionLimit
            // 
            this.lblOptionLimit.AutoSize = true;
            this.lblOptionLimit.Location = new System.Drawing.Point(190, 45);
            this.lblOptionLimit.Name = "lblOptionLimit";
            this.lblOptionLimit.Size = new System.Drawing.Size(65, 12);
            this.lblOptionLimit.TabIndex = 4;
            this.lblOptionLimit.Text = "可选个数：";
            // 
            // nudOptionLimit
            // 
            this.nudOptionLimit.Location = new System.Drawing.Point(270, 42);
            this.nudOptionLimit.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudOptionLimit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudOptionLimit.Name = "nudOptionLimit";
            this.nudOptionLimit.Size = new System.Drawing.Size(60, 21);
            this.nudOptionLimit.TabIndex = 5;
            this.nudOptionLimit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblOptionText
            // 
            this.lblOptionText.AutoSize = true;
            this.lblOptionText.Location = new System.Drawing.Point(12, 75);
            this.lblOptionText.Name = "lblOptionText";
            this.lblOptionText.Size = new System.Drawing.Size(113, 12);
            this.lblOptionText.TabIndex = 6;
            this.lblOptionText.Text = "选项（每行一个）：";
            // 
            // txtOptionText
            // 
            this.txtOptionText.Location = new System.Drawing.Point(90, 72);
            this.txtOptionText.Multiline = true;
            this.txtOptionText.Name = "txtOptionText";
            this.txtOptionText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOptionText.Size = new System.Drawing.Size(280, 160);
            this.txtOptionText.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(196, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(290, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmNewSlide
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 283);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtOptionText);
            this.Controls.Add(this.lblOptionText);
            this.Controls.Add(this.nudOptionLimit);
            this.Controls.Add(this.lblOptionLimit);
            this.Controls.Add(this.nudOptionCount);
            this.Controls.Add(this.lblOptionCount);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewSlide";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建选择题";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmNewSlide_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblOptionCount;
        private System.Windows.Forms.NumericUpDown nudOptionCount;
        private System.Windows.Forms.Label lblOptionLimit;
        private System.Windows.Forms.NumericUpDown nudOptionLimit;
        private System.Windows.Forms.Label lblOptionText;
        private System.Windows.Forms.TextBox txtOptionText;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
