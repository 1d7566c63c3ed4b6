namespace SolveNor
{
    partial class FrmAboutOEM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.lblSite = new System.Windows.Forms.Label();
            this.lblSysSoftName = new System.Windows.Forms.Label();
            this.lblSysVer = new System.Windows.Forms.Label();
            this.lblEmailInfo = new System.Windows.Forms.Label();
            this.lblSiteInfo = new System.Windows.Forms.Label();
            this.lblTelInfo = new System.Windows.Forms.Label();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblVerNo = new System.Windows.Forms.Label();
            this.lblVerNoInfo = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // lblEmail
            this.lblEmail.Location = new System.Drawing.Point(10, 198);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(105, 14);
            this.lblEmail.TabIndex = 18;
            this.lblEmail.Text = "email:";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // lblTel
            this.lblTel.Location = new System.Drawing.Point(10, 223);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(105, 14);
            this.lblTel.TabIndex = 22;
            this.lblTel.Text = "tel.";
            this.lblTel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // lblSite
            this.lblSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSite.Location = new System.Drawing.Point(-27, 255);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(105, 14);
            this.lblSite.TabIndex = 28;
            this.lblSite.Text = "网站：";
            this.lblSite.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblSite.Visible = false;
            // lblSysSoftName
            this.lblSysSoftName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSysSoftName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSysSoftName.Location = new System.Drawing.Point(3, 108);
            this.lblSysSoftName.Name = "lblSysSoftName";
            this.lblSysSoftName.Size = new System.Drawing.Size(397, 14);
            this.lblSysSoftName.TabIndex = 31;
            this.lblSysSoftName.Text = "Audience Response System";
            this.lblSysSoftName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // lblSysVer
            this.lblSysVer.AutoSize = true;
            this.lblSysVer.Location = new System.Drawing.Point(115, 135);
            this.lblSysVer.Name = "lblSysVer";
            this.lblSysVer.Size = new System.Drawing.Size(84, 14);
            this.lblSysVer.TabIndex = 32;
            this.lblSysVer.Text = "2012(Alpha)";
            // lblEmailInfo
            this.lblEmailInfo.AutoSize = true;
            this.lblEmailInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmailInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblEmailInfo.Location = new System.Drawing.Point(115, 198);
            this.lblEmailInfo.Name = "lblEmailInfo";
            this.lblEmailInfo.Size = new System.Drawing.Size(105, 14);
            this.lblEmailInfo.TabIndex = 33;
            this.lblEmailInfo.Text = "info@reseller.example";
            this.lblEmailInfo.Click += new System.EventHandler(this.lblEmailInfo_Click);
            // lblSiteInfo
            this.lblSiteInfo.AutoSize = true;
            this.lblSiteInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSiteInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblSiteInfo.Location = new System.Drawing.Point(115, 255);
            this.lblSiteInfo.Name = "lblSiteInfo";
            this.lblSiteInfo.Size = new System.Drawing.Size(189, 14);
            this.lblSiteInfo.TabIndex = 37;
            this.lblSiteInfo.Text = "http://www.vendor.example/";
            this.lblSiteInfo.Visible = false;
            this.lblSiteInfo.Click += new System.EventHandler(this.lblSiteInfo_Click);
            // lblTelInfo
            this.lblTelInfo.AutoSize = true;
            this.lblTelInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTelInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTelInfo.Location = new System.Drawing.Point(115, 223);
            this.lblTelInfo.Name = "lblTelInfo";
            this.lblTelInfo.Size = new System.Drawing.Size(105, 14);
            this.lblTelInfo.TabIndex = 39;
            this.lblTelInfo.Text = "(00)0000000000";
            // lblCopyRight
            this.lblCopyRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCopyRight.Location = new System.Drawing.Point(-27, 280);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(105, 14);
            this.lblCopyRight.TabIndex = 46;
            this.lblCopyRight.Text = "版权所有：";
            this.lblCopyRight.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCopyRight.Visible = false;
            // lblVer
            this.lblVer.Location = new System.Drawing.Point(10, 135);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(105, 14);
            this.lblVer.TabIndex = 16;
            this.lblVer.Text = "Version:";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // lblVerNo
            this.lblVerNo.Location = new System.Drawing.Point(10, 160);
            this.lblVerNo.Name = "lblVerNo";
            this.lblVerNo.Size = new System.Drawing.Size(105, 14);
            this.lblVerNo.TabIndex = 49;
            this.lblVerNo.Text = "Revision:";
            this.lblVerNo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // lblVerNoInfo
            this.lblVerNoInfo.AutoSize = true;
            this.lblVerNoInfo.Location = new System.Drawing.Point(115, 160);
            this.lblVerNoInfo.Name = "lblVerNoInfo";
            this.lblVerNoInfo.Size = new System.Drawing.Size(56, 14);
            this.lblVerNoInfo.TabIndex = 50;
            this.lblVerNoInfo.Text = "1.0.0.1";
            // pbLogo
            this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLogo.Location = new System.Drawing.Point(6, 6);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(392, 89);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 13;
            this.pbLogo.TabStop = false;
            // FrmAboutOEM
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(402, 250);
            this.Controls.Add(this.lblTelInfo);
            this.Controls.Add(this.lblEmailInfo);
            this.Controls.Add(this.lblVerNoInfo);
            this.Controls.Add(this.lblVerNo);
            this.Controls.Add(this.lblCopyRight);
            this.Controls.Add(this.lblSiteInfo);
            this.Controls.Add(this.lblSysVer);
            this.Controls.Add(this.lblSysSoftName);
            this.Controls.Add(this.lblSite);
            this.Controls.Add(this.lblTel);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.pbLogo);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAboutOEM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAboutOEM_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.Label lblSysSoftName;
        private System.Windows.Forms.Label lblSysVer;
        private System.Windows.Forms.Label lblEmailInfo;
        private System.Windows.Forms.Label lblSiteInfo;
        private System.Windows.Forms.Label lblTelInfo;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblVerNo;
        private System.Windows.Forms.Label lblVerNoInfo;
    }
}
