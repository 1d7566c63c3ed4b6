/*
 * Edits the scoring settings of a judge question and writes each change straight into the shared
 * TagSet under TagKey.Judge_* keys. LoadData reads those keys back into the controls, and each
 * control's change handler writes its new value back out. There are two scoring modes: by correct
 * answer, using the single-choice checked list and the right/wrong points, or by per-option scores
 * in the grid. ShowScorePanel shows the active mode's panel, restacks the child panels and raises
 * SetPanelChartEvent. TagSet has to be assigned before LoadData or any change handler runs,
 * because the handlers call it directly.
 */
using System;
using System.Collections.Generic;
using GeneralLib;
using System.Data.Odbc;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using oleppt = Microsoft.Office.Interop.PowerPoint;
using System.IO.Ports;
using System.Linq;

namespace SolveNor
{
	public partial class PanelJudge : UserControl, IPanel
	{
		// 声明事件控制器
		static public event SetPanelChartEventHander SetPanelChartEvent;

		private TagSet mTagSet = null;

		/// <summary>
		/// The setter hands the same TagSet to both child parameter controls, so all three read and
		/// write one settings set.
		/// </summary>
		public TagSet TagSet
		{
			get
			{
				return mTagSet;
			}
			set
			{
				mTagSet = value;
				ucResponsePara.TagSet = value;
				ucKeypadPara.TagSet = value;
			}
		}

		public PanelJudge()
		{
			InitializeComponent();

			FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
			FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
			// Static events: released when the control is destroyed.
			Disposed += delegate
			{
				// A new delegate for the same target and method is equal to the subscribed one, so
				// these removals detach the original handlers.
				FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
				FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
			};

			gbxScoreType.Resize += new EventHandler(gbxScoreType_Resize);
			pnlScoreAnswer.Resize += new EventHandler(pnlScoreAnswer_Resize);
			pnlScoreItem.Resize += new EventHandler(pnlScoreItem_Resize);

			this.ucResponsePara.ShowSet(true, true);

			// This is only the starting stack; ShowScorePanel redoes it with a 5-pixel gap once a
			// mode is shown.
			this.ucKeypadPara.Top = ucResponsePara.Bottom + 6;
			this.Height = ucKeypadPara.Bottom;

			switch (GlobalInfo.OEMLogo)
			{
				case OEMLogos.oemsytaNex:
					break;
				case OEMLogos.TorteNix:
					break;
				case OEMLogos.ZX:
					break;
			}
		}

		/// <summary>
		/// Puts nudOptionCount on the right half of the group box, e.g. a client width of 204 gives
		/// Left 102 and Width 99.
		/// </summary>
		private void gbxScoreType_Resize(object sender, EventArgs e)
		{
			int middle = gbxScoreType.ClientSize.Width / 2;
			int width = middle - 3;

			nudOptionCount.Left = middle;
			nudOptionCount.Width = width;
		}

		private void pnlScoreAnswer_Resize(object sender, EventArgs e)
		{
			// 控件中间线及宽度
			int middle = pnlScoreAnswer.ClientSize.Width / 2;
			int width = middle - 3;			// 留3像素边距

			// Only the label is widened; nudScoreWrong keeps its designer width of 60.
			lblScoreWrong.Left = middle;
			lblScoreWrong.Width = width;
			nudScoreWrong.Left = middle;
		}

		private void pnlScoreItem_Resize(object sender, EventArgs e)
		{
			// 控件中间线及宽度
			int middle = pnlScoreItem.ClientSize.Width / 2;
			int width = middle - 3;			// 留3像素边距

			txtCorrectAnwser.Left = middle;
			txtCorrectAnwser.Width = width;
		}

		private void FrmVoteBar_PanelEnabledEvent(bool enabled)
		{
			this.Enabled = enabled;
		}

		private void FrmSystemSet_LanguageSetEvent()
		{
			GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
		}

		private void PanelJudge_Load(object sender, EventArgs e)
		{
			GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

			// 初始化记分参数
			InitItemScore();
		}

		/// <summary>
		/// Both radio buttons share this handler, so switching modes runs it twice, once per
		/// button, and both runs store the same value: 1 for option scoring, 0 for answer scoring.
		/// </summary>
		private void ScoreMode_CheckedChanged(object sender, EventArgs e)
		{
			this.TagSet.SetValue(TagKey.Judge_ScoreMode, rbtScoreItem.Checked ? 1 : 0);

			ShowScorePanel();
		}

		private void ShowScorePanel()
		{
			pnlScoreAnswer.Visible = rbtScoreAnswer.Checked;
			pnlScoreItem.Visible = rbtScoreItem.Checked;

			if (rbtScoreAnswer.Checked)
			{
				// For example, the answer panel at Y 57 with height 100 has Bottom 157, so the
				// group box becomes 162 high.
				gbxScoreType.Height = pnlScoreAnswer.Bottom + 5;
			}

			if (rbtScoreItem.Checked)
			{
				gbxScoreType.Height = pnlScoreItem.Bottom + 5;
			}

			ucResponsePara.Top = gbxScoreType.Bottom + 5;
			ucKeypadPara.Top = ucResponsePara.Bottom + 5;
			this.Height = ucKeypadPara.Bottom;

			if (SetPanelChartEvent != null)
				SetPanelChartEvent(this);
		}

		#region 记分设置

		/// <summary>
		/// Fills both the checked list and the grid with two options labelled by
		/// PPTOper.FormatNumABC, with every grid score starting at "0". Options are counted down
		/// each column in turn, so m gives the 1-based option number. With two columns the outer
		/// loop runs once.
		/// </summary>
		private void InitItemScore()
		{
			int scoreCount = 2;
			clstAnswer.Items.Clear();
			clstAnswer.MultiColumn = false;
			clstAnswer.ColumnWidth = clstAnswer.Width - 2;
			for (int j = 1; j <= scoreCount; j++)
				clstAnswer.Items.Add(PPTOper.FormatNumABC(j, true));

			dgvScore.Columns[0].HeaderText = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvScore_0", "选项");
			dgvScore.Columns[1].HeaderText = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvScore_1", "分数");

			dgvScore.ColumnCount = 2;
			dgvScore.RowCount = scoreCount;

			ControlOper.SetGridRowH(this.dgvScore, false);
			for (int i = 0; i < dgvScore.Columns.Count; i++)
				dgvScore.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			int m = 0;
			for (int i = 0; i < dgvScore.Columns.Count; i += 2)
			{
				for (int j = 0; j < dgvScore.Rows.Count; j++)
				{
					m++;
					dgvScore.Rows[j].Cells[0].Value = PPTOper.FormatNumABC(m, true);
					dgvScore.Rows[j].Cells[1].Value = "0";
				}
			}
		}

		// 从系统读取选项分参数
		private void LoadOptionScore()
		{
			string optionScore = this.TagSet.LoadValue(TagKey.Judge_ScoreOption, "").Value;
			int optionCount = (int)nudOptionCount.Value;

			// Parses the stored text into a map from option number to score. Options missing from
			// the map show "0".
			Dictionary<int, double> itemScore = PublicFunction.GetItemScore(optionScore);

			//加载配置保存的选项分值
			int m = 0;
			for (int i = 0; i < dgvScore.Columns.Count; i += 2)
			{
				for (int j = 0; j < dgvScore.Rows.Count; j++)
				{
					m++;
					// This break only leaves the inner row loop, so rows past the option count
					// keep their current values.
					if (m > optionCount)
						break;
					if (itemScore.ContainsKey(m))
						dgvScore.Rows[j].Cells[(i + 1)].Value = itemScore[m].ToString();
					else
						dgvScore.Rows[j].Cells[(i + 1)].Value = "0";
				}
			}
		}

		// 保存选项分至系统
		private void SaveOptionScore()
		{
			// 保存选项分值参数
			int optionCount = (int)nudOptionCount.Value;		// 选项个数
			string optionScore = "";			// 选项-分值参数
			Dictionary<int, double> itemScore = new Dictionary<int, double>();

			//一排多列保存时要按列对应存储
			int m = 0;
			for (int i = 0; i < dgvScore.Columns.Count; i += 2)
			{
				for (int j = 0; j < dgvScore.Rows.Count; j++)
				{
					m++;
					if (m > optionCount)
						break;
					double value = 0;
					try
					{
						// A null cell makes ToString throw, and a failed conversion also lands in
						// the catch, so either case scores 0.
						value = new ConvertOper(dgvScore.Rows[j].Cells[(i + 1)].Value.ToString()).ToDouble;
					}
					catch
					{
						value = 0;
					}
					itemScore.Add(m, value);
				}
			}

			//保存时转换成行进行存储
			int[] itemKeys = new int[itemScore.Count];
			double[] itemValues = new double[itemScore.Count];
			itemScore.Keys.CopyTo(itemKeys, 0);
			itemScore.Values.CopyTo(itemValues, 0);
			for (int i = 0; i < itemScore.Count; i++)
			{
				// Zero scores are left out of the stored text, e.g. scores 5 and 0 for options 1
				// and 2 are saved as "1=5". The Keys and Values collections list entries in the
				// same order, so each index pairs a key with its own value.
				if (itemValues[i] != 0)
				{
					if (optionScore.Length > 0)
						optionScore += ",";		// 分割选项项
					optionScore += itemKeys[i].ToString() + "=" + itemValues[i].ToString();
				}
			}

			this.TagSet.SetValue(TagKey.Judge_ScoreOption, optionScore);
		}

		#endregion

		private void btnChartSet_Click(object sender, EventArgs e)
		{
			FrmChartSet dlg = new FrmChartSet();
			dlg.ShowDialog();
		}

		private void btnOptionText_Click(object sender, EventArgs e)
		{
			using (FrmOptionTextSelect dlg = new FrmOptionTextSelect())
				dlg.ShowDialog();
		}

		#region IPanel 接口成员

		/// <summary>
		/// Child panels load first and ShowScorePanel runs last so the layout fits the loaded mode.
		/// Setting the radio buttons, the check box and the text box fires their change handlers,
		/// which write the loaded values back into the TagSet. Any exception is shown in a message
		/// box instead of being passed on.
		/// </summary>
		public void LoadData()
		{
			try
			{
				ucResponsePara.LoadData();
				ucKeypadPara.LoadData();

				//记分参数加载
				if (this.TagSet.LoadValue(TagKey.Judge_ScoreMode, rbtScoreItem.Checked ? 1 : 0).ToInt == 1)
					rbtScoreItem.Checked = true;
				else
					rbtScoreAnswer.Checked = true;

				ControlOper.TrySetNumericUpDownValue(nudScoreRight, this.TagSet.LoadValue(TagKey.Judge_ScoreRight, nudScoreRight.Value).ToInt);
				ControlOper.TrySetNumericUpDownValue(nudScoreWrong, this.TagSet.LoadValue(TagKey.Judge_ScoreWrong, nudScoreWrong.Value).ToInt);

				chkZeroScore.Checked = this.TagSet.LoadValue(TagKey.Judge_ScoreOptionZero, chkZeroScore.Checked ? 1 : 0).ToBoolean;

				this.txtCorrectAnwser.Text = this.TagSet.LoadValue(TagKey.Judge_CorrectAnswer2, "").Value;
				LoadCorrectAnswer();

				//加载选项分值项
				LoadOptionScore();

				ShowScorePanel();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// Judge_CorrectAnswer holds comma-separated 1-based option numbers. An item is checked
		/// only if it is listed, is within the option count, and no earlier item is checked yet.
		/// With "2,1", option 1 is checked and option 2 is not.
		/// </summary>
		private void LoadCorrectAnswer()
		{
			try
			{
				string[] stra = { "," };
				string corrAnswer = this.TagSet.LoadValue(TagKey.Judge_CorrectAnswer, "").Value;
				string[] aryAnswer = corrAnswer.Split(stra, StringSplitOptions.None);

				int correctCount = 0;
				for (int i = 0; i < clstAnswer.Items.Count; i++)
				{
					bool blnChec = aryAnswer.Contains((i + 1).ToString());
					blnChec = blnChec && i < nudOptionCount.Value;
					blnChec = blnChec && correctCount < 1;
					// A change of check state raises clstAnswer_ItemCheck, which rewrites
					// Judge_CorrectAnswer from the list; the "2,1" example is stored back as "1".
					clstAnswer.SetItemChecked(i, blnChec);
					if (blnChec) correctCount += 1;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}

		#endregion

		#region 更改设置

		/// <summary>
		/// ItemCheck fires before the state changes, so the clicked item's new state comes from
		/// e.NewValue and not from the list. Unchecking the other items inside the loop raises this
		/// handler again for each of them.
		/// </summary>
		private void clstAnswer_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// 只能选一个
			if (e.NewValue == CheckState.Checked)
			{
				foreach (object strState in clstAnswer.CheckedIndices)
				{
					int i = (int)strState;
					if (i != e.Index && clstAnswer.GetItemCheckState(i) != CheckState.Unchecked)
						clstAnswer.SetItemCheckState(i, CheckState.Unchecked);
				}
			}

			//选中的选项序号
			string correctAns = "";
			for (int i = 0; i < clstAnswer.Items.Count; i++)
			{
				bool blnChecked = false;
				if (i == e.Index)
					blnChecked = (CheckState.Checked == e.NewValue);
				else
					blnChecked = (CheckState.Checked == clstAnswer.GetItemCheckState(i));
				if (blnChecked)
				{
					if (correctAns.Length > 0)
						correctAns += ",";		// 分割选项项
					correctAns += (i + 1).ToString();

				}
			}
			TagSet.SetValue(TagKey.Judge_CorrectAnswer, correctAns);

			// 刷新柱状图标签
			Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.ANSWER);

		}

		private void nudScoreRight_ValueChanged(object sender, EventArgs e)
		{
			this.TagSet.SetValue(TagKey.Judge_ScoreRight, this.nudScoreRight.Value);
		}

		private void nudScoreWrong_ValueChanged(object sender, EventArgs e)
		{
			this.TagSet.SetValue(TagKey.Judge_ScoreWrong, this.nudScoreWrong.Value);
		}

		private void chkZeroScore_CheckedChanged(object sender, EventArgs e)
		{
			this.TagSet.SetValue(TagKey.Judge_ScoreOptionZero, chkZeroScore.Checked ? 1 : 0);
		}

		/// <summary>
		/// Even columns hold option labels. The option number is row + 1 + (column - 1) / 2 × row
		/// count, e.g. column 1, row 1 with 2 rows gives option 2. Because EditMode is
		/// EditProgrammatically, cells can be edited only through this BeginEdit call.
		/// </summary>
		private void dgvScore_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			//排除表头列
			if (e.ColumnIndex % 2 == 0) return;

			//大于当前列的选项个数的禁用
			if ((e.RowIndex + 1 + (e.ColumnIndex - 1) / 2 * dgvScore.Rows.Count) > nudOptionCount.Value) return;

			dgvScore.BeginEdit(true);
		}

		private void dgvScore_MouseLeave(object sender, EventArgs e)
		{
			// Ending the edit raises CellEndEdit, which saves the whole option-score string again.
			dgvScore.EndEdit();
		}

		private void dgvScore_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			SaveOptionScore();
		}

		#endregion

		private void txtCorrectAnwser_TextChanged(object sender, EventArgs e)
		{
			// The trimmed free-text answer is kept under its own key, separate from the
			// checked-list answer in Judge_CorrectAnswer.
			this.TagSet.SetValue(TagKey.Judge_CorrectAnswer2, txtCorrectAnwser.Text.Trim());
		}
	}
}
