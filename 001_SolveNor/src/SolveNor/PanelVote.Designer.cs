using System.Windows.Forms;

namespace SolveNor
{
    partial class PanelVote
    {
        System.ComponentModel.IContainer components = null;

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
            this.gbxVote = new System.Windows.Forms.GroupBox();
            this.rbtItem2 = new System.Windows.Forms.RadioButton();
            this.rbtItem3 = new System.Windows.Forms.RadioButton();
            this.ucResponsePara = new SolveNor.UcResponsePara();
            this.ucKeypadPara = new SolveNor.UcKeypadPara();
            this.gbxVote.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxVote
            // 
            this.gbxVote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxVote.BackColor = System.Drawing.Color.White;
            this.gbxVote.Controls.Add(this.rbtItem2);
            this.gbxVote.Controls.Add(this.rbtItem3);
            this.gbxVote.Location = new System.Drawing.Point(0, 0);
            this.gbxVote.Name = "gbxVote";
            this.gbxVote.Size = new System.Drawing.Size(210, 76);
            this.gbxVote.TabIndex = 13;
            this.gbxVote.TabStop = false;
            this.gbxVote.Text = "表决模式";
            // 
            // rbtItem2
            // 
            this.rbtItem2.AutoSize = true;
            this.rbtItem2.Location = new System.Drawing.Point(3, 48);
            this.rbtItem2.Name = "rbtItem2";
            this.rbtItem2.Size = new System.Drawing.Size(77, 16);
            this.rbtItem2.TabIndex = 34;
            this.rbtItem2.Text = "赞成/反对";
            this.rbtItem2.UseVisualStyleBackColor = true;
            this.rbtItem2.CheckedChanged += new System.EventHandler(this.rbtItem2_CheckedChanged);
            // 
            // rbtItem3
            // 
            this.rbtItem3.AutoSize = true;
            this.rbtItem3.Checked = true;
            this.rbtItem3.Location = new System.Drawing.Point(3, 23);
            this.rbtItem3.Name = "rbtItem3";
            this.rbtItem3.Size = new System.Drawing.Size(107, 16);
            this.rbtItem3.TabIndex = 34;
            this.rbtItem3.TabStop = true;
            this.rbtItem3.Text = "赞成/反对/弃权";
            this.rbtItem3.UseVisualStyleBackColor = true;
            this.rbtItem3.CheckedChanged += new System.EventHandler(this.rbtItem3_CheckedChanged);
            // 
            // ucResponsePara
            // 
            this.ucResponsePara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucResponsePara.BackColor = System.Drawing.Color.White;
            this.ucResponsePara.Location = new System.Drawing.Point(0, 82);
            this.ucResponsePara.Name = "ucResponsePara";
            this.ucResponsePara.Size = new System.Drawing.Size(210, 178);
            this.ucResponsePara.TabIndex = 12;            
            this.ucResponsePara.TagSet = null;
            // 
            // ucKeypadPara
            // 
            this.ucKeypadPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucKeypadPara.BackColor = System.Drawing.Color.White;
            this.ucKeypadPara.Location = new System.Drawing.Point(0, 266);
            this.ucKeypadPara.Name = "ucKeypadPara";
            this.ucKeypadPara.Size = new System.Drawing.Size(210, 116);
            this.ucKeypadPara.TabIndex = 11;            
            this.ucKeypadPara.TagSet = null;
            // 
            // PanelVote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxVote);
            this.Controls.Add(this.ucResponsePara);
            this.Controls.Add(this.ucKeypadPara);
            this.Name = "PanelVote";
            this.Size = new System.Drawing.Size(210, 389);
            this.Load += new System.EventHandler(this.PanelVote_Load);
            this.gbxVote.ResumeLayout(false);
            this.gbxVote.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion       

        public System.Windows.Forms.GroupBox gbxVote;

        public UcKeypadPara ucKeypadPara;
        private UcResponsePara ucResponsePara;
        private System.Windows.Forms.RadioButton rbtItem2;
        private System.Windows.Forms.RadioButton rbtItem3;
    }
}
