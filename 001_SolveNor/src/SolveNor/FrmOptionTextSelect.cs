/*
 * Lists the text shapes of the slide being edited in a grid so that one can be picked as option
 * text. The constructor adds a row for each qualifying shape and stores the shape's Id in the row
 * header. Load localizes the form, puts the checkbox in place of the message label, and shows the
 * grid only while the checkbox is checked. OK looks up the chosen shape by that Id, applies option
 * text to it, and reports the resulting option count through OptionCount.
 */
using GeneralLib;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolveNor
{
	public class FrmOptionTextSelect : Form
	{
		public int OptionCount;

		private IContainer components;

		private Button btnOK;

		private Button btnCancel;

		private DataGridViewTextBoxColumn ColText;

		public Label lblMsg;

		public DataGridView dgvOptionText;

		private CheckBox chkAutoSet;

		public FrmOptionTextSelect()
		{
			this.OptionCount = 0;
			this.components = null;
			this.InitializeComponent();
			Shape shape = null;
			Slide sldCur = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;

			int intShapeID = 0;
			this.dgvOptionText.Rows.Clear();
			if (sldCur.Shapes.HasTitle == MsoTriState.msoTrue)
			{
				intShapeID = sldCur.Shapes.Title.Id;
			}
			for (int i = 1; i <= sldCur.Shapes.Count; i++)
			{
				shape = sldCur.Shapes[i];
				if (shape.HasTextFrame == MsoTriState.msoTrue)
				{
					DataTabAttributes da = new DataTabAttributes(0, false);
					int num = da.GetLableType(shape.Name);
					// A row is added only for a shape whose name GetLableType maps to -1, that is
					// not the slide title, and that holds some text.
					if (num == -1 && shape.Id != intShapeID && shape.TextFrame.TextRange.Text.Length > 0)
					{
						this.dgvOptionText.Rows.Add(new object[]
						{
							shape.TextFrame.TextRange.Text
						});
						// The shape Id in the header cell is the only link that btnOK_Click uses
						// to find the shape again.
						this.dgvOptionText.Rows[this.dgvOptionText.Rows.Count - 1].HeaderCell.Value = shape.Id;
					}
				}
			}
			ControlOper.SetGridRowH(this.dgvOptionText, false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.dgvOptionText.SelectedRows.Count >= 1)
			{
				if (this.chkAutoSet.Checked)
				{
					Shape shape = null;
					Slide slideEdit = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
					int optionId = ConvertOper.Convert(this.dgvOptionText.SelectedRows[0].HeaderCell.Value.ToString()).ToInt;
					for (int i = 1; i <= slideEdit.Shapes.Count; i++)
					{
						shape = slideEdit.Shapes[i];
						if (shape.Id == optionId)
						{
							PPTOper.SetShapeOptionText(shape, false);
							string[] texts = PPTOper.GetShapeOptionText(shape);
							// OptionCount becomes the number of texts read back after setting, so
							// three texts give 3, and the Yes result tells the caller to use it.
							this.OptionCount = texts.Length;
							shape.Select(MsoTriState.msoFalse);
							shape.Select(MsoTriState.msoTrue);
							shape.ZOrder(MsoZOrderCmd.msoSendToBack);
							this.DialogResult = DialogResult.Yes;
							break;
						}
					}
					base.Close();
				}
				else
				{
					// When the checkbox is unchecked and a row is selected, the result is Ignore
					// and the shape is not touched.
					this.DialogResult = DialogResult.Ignore;
					base.Close();
				}
			}
			else
			{
				base.Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void FrmOptionTextSelect_Load(object sender, EventArgs e)
		{
			// The language is applied first so that lblMsg's translated text is what gets copied
			// onto chkAutoSet below.
			GlobalInfo.SysLanguage.SetLanguage(base.Name, this);
			this.OptionCount = 0;
			this.dgvOptionText.AutoResizeRows();
			this.dgvOptionText.RowHeadersVisible = false;
			this.chkAutoSet_CheckedChanged(null, null);
			this.chkAutoSet.Location = this.lblMsg.Location;
			this.chkAutoSet.Text = this.lblMsg.Text;
			this.chkAutoSet.Visible = true;
			this.lblMsg.Visible = false;
		}

		/// <summary>
		/// When unchecked, the grid is disabled and every row is hidden. Checking the box restores
		/// them.
		/// </summary>
		private void chkAutoSet_CheckedChanged(object sender, EventArgs e)
		{
			this.dgvOptionText.Enabled = this.chkAutoSet.Checked;
			foreach (DataGridViewRow dataGridViewRow in this.dgvOptionText.Rows)
			{
				dataGridViewRow.Visible = this.chkAutoSet.Checked;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.dgvOptionText = new DataGridView();
			this.ColText = new DataGridViewTextBoxColumn();
			this.lblMsg = new Label();
			this.chkAutoSet = new CheckBox();
			((ISupportInitialize)this.dgvOptionText).BeginInit();
			base.SuspendLayout();
			this.btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnOK.AutoSize = true;
			this.btnOK.Location = new System.Drawing.Point(273, 327);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.AutoSize = true;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(354, 327);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.dgvOptionText.AllowUserToAddRows = false;
			this.dgvOptionText.AllowUserToDeleteRows = false;
			this.dgvOptionText.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dgvOptionText.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvOptionText.Columns.AddRange(new DataGridViewColumn[]
			{
				this.ColText
			});
			this.dgvOptionText.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dgvOptionText.Location = new System.Drawing.Point(12, 33);
			this.dgvOptionText.MultiSelect = false;
			this.dgvOptionText.Name = "dgvOptionText";
			this.dgvOptionText.RowTemplate.Height = 23;
			this.dgvOptionText.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvOptionText.Size = new System.Drawing.Size(418, 283);
			this.dgvOptionText.TabIndex = 19;
			this.ColText.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.ColText.DefaultCellStyle = dataGridViewCellStyle;
			this.ColText.HeaderText = "选项内容";
			this.ColText.Name = "ColText";
			this.ColText.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.lblMsg.AutoSize = true;
			this.lblMsg.Location = new System.Drawing.Point(12, 13);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(137, 12);
			this.lblMsg.TabIndex = 35;
			this.lblMsg.Text = "请选择要关联的选项文本";
			this.chkAutoSet.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.chkAutoSet.AutoSize = true;
			this.chkAutoSet.Location = new System.Drawing.Point(12, 331);
			this.chkAutoSet.Name = "chkAutoSet";
			this.chkAutoSet.Size = new System.Drawing.Size(168, 16);
			this.chkAutoSet.TabIndex = 36;
			this.chkAutoSet.Text = "自动调整选项文本对齐图表";
			this.chkAutoSet.UseVisualStyleBackColor = true;
			this.chkAutoSet.CheckedChanged += new System.EventHandler(this.chkAutoSet_CheckedChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new System.Drawing.Size(442, 362);
			base.Controls.Add(this.dgvOptionText);
			base.Controls.Add(this.chkAutoSet);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.lblMsg);
			base.MaximizeBox = false;
			base.MinimumSize = new System.Drawing.Size(450, 400);
			base.Name = "FrmOptionTextSelect";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选项文本设置";
			base.Load += new System.EventHandler(this.FrmOptionTextSelect_Load);
			((ISupportInitialize)this.dgvOptionText).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
