namespace SolveNor
{
    partial class FrmLuckyShow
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
            this.components = new System.ComponentModel.Container();
            this.tmrRoll = new RollTimer(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblWinner = new System.Windows.Forms.Label();
            this.lstWinner = new System.Windows.Forms.ListBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.pnlWinner = new System.Windows.Forms.Panel();
            this.pnlWinner.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrRoll
            // 
            this.tmrRoll.Interval = 50;
            this.tmrRoll.Tick += new System.EventHandler(this.tmrRoll_Tick);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("SimHei", 36F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Gold;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 100);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "幸运抽奖";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Font = new System.Drawing.Font("SimHei", 72F, System.Drawing.FontStyle.Bold);
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(0, 100);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(560, 460);
            this.lblName.TabIndex = 1;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWinner
            // 
            this.lblWinner.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWinner.Font = new System.Drawing.Font("SimHei", 16F);
            this.lblWinner.ForeColor = System.Drawing.Color.Gold;
            this.lblWinner.Location = new System.Drawing.Point(0, 0);
            this.lblWinner.Name = "lblWinner";
            this.lblWinner.Size = new System.Drawing.Size(240, 40);
            this.lblWinner.TabIndex = 2;
            this.lblWinner.Text = "中奖名单";
            this.lblWinner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstWinner
            // 
            this.lstWinner.BackColor = System.Drawing.Color.DarkRed;
            this.lstWinner.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstWinner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstWinner.Font = new System.Drawing.Font("SimHei", 16F);
            this.lstWinner.ForeColor = System.Drawing.Color.White;
            this.lstWinner.Location = new System.Drawing.Point(0, 40);
            this.lstWinner.Name = "lstWinner";
            this.lstWinner.Size = new System.Drawing.Size(240, 420);
            this.lstWinner.TabIndex = 3;
            this.lstWinner.TabStop = false;
            // 
            // pnlWinner
            // 
            this.pnlWinner.Controls.Add(this.lstWinner);
            this.pnlWinner.Controls.Add(this.lblWinner);
            this.pnlWinner.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlWinner.Location = new System.Drawing.Point(560, 100);
            this.pnlWinner.Name = "pnlWinner";
            this.pnlWinner.Size = new System.Drawing.Size(240, 460);
            this.pnlWinner.TabIndex = 5;
            // 
            // lblHelp
            // 
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHelp.ForeColor = System.Drawing.Color.LightGray;
            this.lblHelp.Location = new System.Drawing.Point(0, 560);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(800, 40);
            this.lblHelp.TabIndex = 4;
            this.lblHelp.Text = "按空格键开始/停止，Esc退出";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmLuckyShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkRed;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pnlWinner);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmLuckyShow";
            this.ShowInTaskbar = false;
            this.Text = "抽奖";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLuckyShow_FormClosing);
            this.Load += new System.EventHandler(this.FrmLuckyShow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmLuckyShow_KeyDown);
            this.pnlWinner.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Timer tmrRoll;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblWinner;
        private System.Windows.Forms.ListBox lstWinner;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Panel pnlWinner;
    }
}
