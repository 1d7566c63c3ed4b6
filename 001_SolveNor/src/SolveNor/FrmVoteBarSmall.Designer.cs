namespace SolveNor
{
    partial class FrmVoteBarSmall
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
            this.picVoteState = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picVoteState)).BeginInit();
            this.SuspendLayout();
            // 
            // picVoteState
            // 
            this.picVoteState.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.picVoteState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picVoteState.Location = new System.Drawing.Point(0, 0);
            this.picVoteState.Name = "picVoteState";
            this.picVoteState.Size = new System.Drawing.Size(64, 64);
            this.picVoteState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picVoteState.TabIndex = 0;
            this.picVoteState.TabStop = false;
            this.picVoteState.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picVoteState_MouseDown);
            this.picVoteState.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picVoteState_MouseMove);
            this.picVoteState.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picVoteState_MouseUp);
            // 
            // FrmVoteBarSmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(64, 64);
            this.Controls.Add(this.picVoteState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmVoteBarSmall";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmVoteBarSmall";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picVoteState)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picVoteState;
    }
}
