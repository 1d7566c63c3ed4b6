namespace SolveNor
{
    partial class FrmKeypadType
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblKeypadType = new System.Windows.Forms.Label();
            this.cboKeypadType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKeypadType
            // 
            this.lblKeypadType.AutoSize = true;
            this.lblKeypadType.Location = new System.Drawing.Point(12, 18);
            this.lblKeypadType.Name = "lblKeypadType";
            this.lblKeypadType.Size = new System.Drawing.Size(65, 12);
            this.lblKeypadType.TabIndex = 0;
            this.lblKeypadType.Text = "键盘型号：";
            // 
            // cboKeypadType
            // 
            this.cboKeypadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKeypadType.Items.AddRange(new object[] {
            "M52Plus",
            "S50",
            "W00",
            "W40",
            "W52"});
            this.cboKeypadType.Location = new System.Drawing.Point(90, 14);
            this.cboKeypadType.Name = "cboKeypadType";
            this.cboKeypadType.Size = new System.Drawing.Size(140, 20);
            this.cboKeypadType.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(74, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // FrmKeypadType
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 85);
            this.Controls.Add(this.lblKeypadType);
            this.Controls.Add(this.cboKeypadType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKeypadType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "键盘型号";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblKeypadType;
        private System.Windows.Forms.ComboBox cboKeypadType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
