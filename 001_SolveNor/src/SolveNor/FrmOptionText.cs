/*
 * Builds an option-text dialog with three radio buttons and a list in a group, a one-column grid,
 * and a spinner for the option count. The spinner runs from 1 to 10, starts at 4, and is public
 * together with its label so that callers can use them.
 */
using System;
using System.Windows.Forms;

namespace SolveNor
{
	public class FrmOptionText : Form
	{
		private Button btnOK;

		private Button btnCancel;

		private RadioButton rbtOptionTextNone;

		private RadioButton rbtOptionTextHave;

		private RadioButton rbtOptionTextAdd;

		private ListBox lstShapeText;

		private DataGridView dgvVoteDetail;

		private DataGridViewTextBoxColumn ColText;

		private GroupBox gbxTextLink;

		public NumericUpDown nudOptionCount;

		public Label lblOptionCount;

		private System.ComponentModel.IContainer components = null;

		public FrmOptionText()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// OK has to set DialogResult itself, while Cancel gets its result from the
			// DialogResult set on its button.
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FrmOptionText_Load(object sender, EventArgs e)
		{
		}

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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			btnOK = new System.Windows.Forms.Button();
			btnCancel = new System.Windows.Forms.Button();
			rbtOptionTextNone = new System.Windows.Forms.RadioButton();
			rbtOptionTextHave = new System.Windows.Forms.RadioButton();
			rbtOptionTextAdd = new System.Windows.Forms.RadioButton();
			lstShapeText = new System.Windows.Forms.ListBox();
			dgvVoteDetail = new System.Windows.Forms.DataGridView();
			ColText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			gbxTextLink = new System.Windows.Forms.GroupBox();
			nudOptionCount = new System.Windows.Forms.NumericUpDown();
			lblOptionCount = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)dgvVoteDetail).BeginInit();
			gbxTextLink.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudOptionCount).BeginInit();
			SuspendLayout();
			btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnOK.AutoSize = true;
			btnOK.Location = new System.Drawing.Point(428, 436);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 2;
			btnOK.Text = "确定";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnCancel.AutoSize = true;
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(509, 436);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "取消";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			rbtOptionTextNone.AutoSize = true;
			rbtOptionTextNone.Checked = true;
			rbtOptionTextNone.Location = new System.Drawing.Point(6, 32);
			rbtOptionTextNone.Name = "rbtOptionTextNone";
			rbtOptionTextNone.Size = new System.Drawing.Size(95, 16);
			rbtOptionTextNone.TabIndex = 17;
			rbtOptionTextNone.TabStop = true;
			rbtOptionTextNone.Text = "未关联文本框";
			rbtOptionTextNone.UseVisualStyleBackColor = true;
			rbtOptionTextHave.AutoSize = true;
			rbtOptionTextHave.Location = new System.Drawing.Point(6, 69);
			rbtOptionTextHave.Name = "rbtOptionTextHave";
			rbtOptionTextHave.Size = new System.Drawing.Size(119, 16);
			rbtOptionTextHave.TabIndex = 17;
			rbtOptionTextHave.Text = "关联幻灯片文本框";
			rbtOptionTextHave.UseVisualStyleBackColor = true;
			rbtOptionTextAdd.AutoSize = true;
			rbtOptionTextAdd.Location = new System.Drawing.Point(6, 278);
			rbtOptionTextAdd.Name = "rbtOptionTextAdd";
			rbtOptionTextAdd.Size = new System.Drawing.Size(107, 16);
			rbtOptionTextAdd.TabIndex = 17;
			rbtOptionTextAdd.Text = "插入新的文本框";
			rbtOptionTextAdd.UseVisualStyleBackColor = true;
			lstShapeText.FormattingEnabled = true;
			lstShapeText.HorizontalScrollbar = true;
			lstShapeText.ItemHeight = 12;
			lstShapeText.Location = new System.Drawing.Point(6, 91);
			lstShapeText.Name = "lstShapeText";
			lstShapeText.Size = new System.Drawing.Size(168, 160);
			lstShapeText.TabIndex = 18;
			dgvVoteDetail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dgvVoteDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvVoteDetail.Columns.AddRange(ColText);
			dgvVoteDetail.Location = new System.Drawing.Point(203, 37);
			dgvVoteDetail.Name = "dgvVoteDetail";
			dgvVoteDetail.RowTemplate.Height = 23;
			dgvVoteDetail.Size = new System.Drawing.Size(382, 388);
			dgvVoteDetail.TabIndex = 19;
			ColText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			ColText.DefaultCellStyle = dataGridViewCellStyle;
			ColText.HeaderText = "选项内容";
			ColText.Name = "ColText";
			ColText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			gbxTextLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			gbxTextLink.Controls.Add(lstShapeText);
			gbxTextLink.Controls.Add(rbtOptionTextAdd);
			gbxTextLink.Controls.Add(rbtOptionTextHave);
			gbxTextLink.Controls.Add(rbtOptionTextNone);
			gbxTextLink.Location = new System.Drawing.Point(11, 12);
			gbxTextLink.Name = "gbxTextLink";
			gbxTextLink.Size = new System.Drawing.Size(180, 413);
			gbxTextLink.TabIndex = 20;
			gbxTextLink.TabStop = false;
			gbxTextLink.Text = "文本框关联";
			nudOptionCount.AutoSize = true;
			nudOptionCount.Location = new System.Drawing.Point(316, 10);
			nudOptionCount.Maximum = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			nudOptionCount.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			nudOptionCount.Name = "nudOptionCount";
			nudOptionCount.Size = new System.Drawing.Size(60, 21);
			nudOptionCount.TabIndex = 34;
			nudOptionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			nudOptionCount.Value = new decimal(new int[]
			{
				4,
				0,
				0,
				0
			});
			lblOptionCount.AutoSize = true;
			lblOptionCount.Location = new System.Drawing.Point(201, 12);
			lblOptionCount.Name = "lblOptionCount";
			lblOptionCount.Size = new System.Drawing.Size(53, 12);
			lblOptionCount.TabIndex = 35;
			lblOptionCount.Text = "选项个数";
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.CancelButton = btnCancel;
			base.ClientSize = new System.Drawing.Size(597, 471);
			Controls.Add(nudOptionCount);
			Controls.Add(lblOptionCount);
			Controls.Add(gbxTextLink);
			Controls.Add(dgvVoteDetail);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			MaximizeBox = false;
			base.MinimumSize = new System.Drawing.Size(450, 400);
			base.Name = "FrmOptionText";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "选项文本设置";
			base.Load += new System.EventHandler(FrmOptionText_Load);
			((System.ComponentModel.ISupportInitialize)dgvVoteDetail).EndInit();
			gbxTextLink.ResumeLayout(false);
			gbxTextLink.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nudOptionCount).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
