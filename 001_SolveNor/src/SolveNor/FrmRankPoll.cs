/*
 * Ranks the poll results of one slide in the active PowerPoint presentation. On load it syncs
 * slide indexes to the database, lists the poll topics from ST_Topic, selects the first one and
 * fills the grid for it. Changing the selection rebuilds the grid. Candidate names come from the
 * slide's tags and vote counts from ResponseDB. The grid can be exported to Excel or shown
 * maximized in FrmRank.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GeneralLib;
using Microsoft.Office.Interop.PowerPoint;
using ConvertOper = GeneralLib.ConvertOper;

namespace SolveNor
{

    public class FrmRankPoll : Form
    {

        /// <summary>
        /// A quoted SQL literal, spliced directly into the IN clause of the topic query.
        /// </summary>
        private const string cResponseType = "'Poll'";

        private Button btnShowFull;
        private Button btnClose;
        private ListView lvwSlide;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private DataGridView dgvRank;
        private Button btnExport;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;

        /// <summary>
        /// True only during Form Load, so the selection change fired by LoadSlide does not rebuild
        /// the grid; Load then calls ShowRankPoll once itself.
        /// </summary>
        private bool IsLoading = false;

        private IContainer components = null;

        public FrmRankPoll()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmRankPoll_Load(object sender, EventArgs e)
        {
            IsLoading = true;
            ResponseDB.UpdateSlideIndexToDB();
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            LoadSlide();
            ShowRankPoll();
            IsLoading = false;
        }

        private void LoadSlide()
        {
            try
            {
                lvwSlide.Items.Clear();
                // Keeps only poll topics whose T_ID is shorter than 12 characters, in slide order.
                string sqlCondition = "Select * From ST_Topic WHERE (((ST_Topic.TT_ID) IN(" + cResponseType + ")) And (len(T_ID)<12)) Order By T_Index Asc";
                GlobalInfo.DBOperation.OpenDataSet(sqlCondition);
                DataTable table = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    ListViewItem item = lvwSlide.Items.Add(row["T_Index"].ToString());
                    item.SubItems.Add(row["T_Title"].ToString());
                    // The ID is stored wrapped in single quotes; ShowRankPoll strips them before
                    // using it as a slide ID.
                    item.Tag = "'" + row["T_ID"].ToString() + "'";
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // Selecting the first item raises SelectedIndexChanged, which is ignored while
                // IsLoading is set.
                if (lvwSlide.Items.Count > 0)
                    lvwSlide.Items[0].Selected = true;
            }
            catch (Exception exc)
            {
                SystemLog.WriterLog(exc, "");
            }
        }

        private void ShowRankPoll()
        {
            try
            {
                dgvRank.Rows.Clear();
                ListViewItem item = null;
                if (lvwSlide.SelectedItems.Count > 0)
                    item = lvwSlide.SelectedItems[0];

                // Columns are sized even when nothing is selected, so an empty grid still lays
                // out.
                ControlOper.AutoSizeDataGridViewColumn(dgvRank);
                if (item == null)
                    return;
                // The grid stays hidden while it is rebuilt and is shown again at the end of the
                // method, also after a logged exception.
                dgvRank.Visible = false;
                string tag = item.Tag.ToString();
                string slideID = tag.Replace("'", "");

                Slide slide = null;
                try
                {
                    // A slide ID that does not parse, or that no slide matches, is swallowed here
                    // and leaves the grid empty.
                    slide = Globals.TorteNixARSAddIn.Application.ActivePresentation.Slides.FindBySlideID(ConvertOper.Convert(slideID).ToInt);
                }
                catch
                {
                }
                if (slide == null)
                {
                    dgvRank.Visible = true;
                    return;
                }

                TagSet tagSet = new TagSet(slide.Tags);
                int count = tagSet.LoadValue(TagKey.Poll_CandidatesCount, 0).ToInt;
                TDictionary<string, string> answerDic = new TDictionary<string, string>();
                for (int i = 0; i < count; i++)
                {
                    string id = tagSet.LoadValue(TagKey.Poll_CandidatesID_, i, "").Value;
                    string content = tagSet.LoadValue(TagKey.Poll_CandidatesName_, i, "").Value;
                    // If a candidate ID repeats in the tags, the first name is kept.
                    if (!answerDic.Contains(id))
                        answerDic.Add(id, content);
                }

                // Ranks follow the dictionary's enumeration order, so the counts need to arrive
                // sorted from most to fewest votes.
                Dictionary<string, int> dic = ResponseDB.GetPollResultData(slideID);

                if (dic.Count > 0)
                {
                    int lastValue = 0;
                    int rank = 1;
                    int rowIndex = 0;
                    foreach (KeyValuePair<string, int> kvp in dic)
                    {
                        rowIndex++;
                        string responseID = kvp.Key;
                        int responseCount = kvp.Value;
                        string content = "";
                        if (answerDic.Contains(responseID))
                            content = answerDic[responseID];

                        // Gives competition ranking. For counts 5, 5, 3, rows 1, 2 and 3 get ranks
                        // 1, 1 and 3. Because lastValue starts at 0, a first row with 0 votes
                        // keeps rank 1.
                        if (responseCount != lastValue) rank = rowIndex;
                        lastValue = responseCount;

                        dgvRank.Rows.Add(new object[] {
                            rank, responseID, content, responseCount
                        });
                    }
                }

                ControlOper.SetGridRowH(dgvRank, false);
                ControlOper.AutoSizeDataGridViewColumn(dgvRank);
            }
            catch (Exception exc)
            {
                SystemLog.WriterLog(exc, "");
            }
            dgvRank.Visible = true;
        }

        public void ExportRank()
        {
            Cursor = Cursors.WaitCursor;
            // Exports the grid's current contents and uses the form caption as the report title.
            string[,] dataArray = ControlOper.AryFromDataGrid(dgvRank);

            ExcelOper.ExportArrayToExcel(dataArray, Text);
            Cursor = Cursors.Default;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportRank();
        }

        private void btnShowFull_Click(object sender, EventArgs e)
        {
            FrmRank frmFull = new FrmRank(dgvRank);

            FrmVoteBar bar = Globals.TorteNixARSAddIn.frmVoteBar;
            // While the full-screen view is open, it replaces the vote bar's dialog. The previous
            // dialog is restored once ShowDialog returns.
            Form oldDialog = bar != null ? bar.FDialog : null;
            if (bar != null) bar.FDialog = frmFull;

            frmFull.WindowState = FormWindowState.Maximized;
            frmFull.ShowDialog();
            if (bar != null) bar.FDialog = oldDialog;
            frmFull.Dispose();
        }

        private void lvwSlide_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the rebuild triggered during LoadSlide. ShowRankPoll also returns early when
            // the selection is empty, as happens between deselect and select.
            if (IsLoading)
                return;
            ShowRankPoll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three placeholder list items added here are removed when LoadSlide clears the list.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem listViewItem1 = new ListViewItem(new string[] { "1", "" }, -1);
            ListViewItem listViewItem2 = new ListViewItem("2");
            ListViewItem listViewItem3 = new ListViewItem("3");
            this.btnShowFull = new Button();
            this.btnClose = new Button();
            this.lvwSlide = new ListView();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.dgvRank = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.btnExport = new Button();
            ((ISupportInitialize)(this.dgvRank)).BeginInit();
            this.SuspendLayout();
            // 
            // btnShowFull
            // 
            this.btnShowFull.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnShowFull.AutoSize = true;
            this.btnShowFull.Location = new System.Drawing.Point(469, 538);
            this.btnShowFull.Name = "btnShowFull";
            this.btnShowFull.Size = new System.Drawing.Size(112, 23);
            this.btnShowFull.TabIndex = 34;
            this.btnShowFull.Text = "全屏显示";
            this.btnShowFull.UseVisualStyleBackColor = true;
            this.btnShowFull.Click += new EventHandler(this.btnShowFull_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(705, 538);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 33;
            this.btnClose.Text = "退出";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lvwSlide
            // 
            this.lvwSlide.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.lvwSlide.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader2,
                this.columnHeader3});
            this.lvwSlide.FullRowSelect = true;
            this.lvwSlide.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.lvwSlide.Items.AddRange(new ListViewItem[] {
                listViewItem1,
                listViewItem2,
                listViewItem3});
            this.lvwSlide.Location = new System.Drawing.Point(587, 12);
            this.lvwSlide.MultiSelect = false;
            this.lvwSlide.Name = "lvwSlide";
            this.lvwSlide.Size = new System.Drawing.Size(193, 518);
            this.lvwSlide.TabIndex = 39;
            this.lvwSlide.UseCompatibleStateImageBehavior = false;
            this.lvwSlide.View = System.Windows.Forms.View.Details;
            this.lvwSlide.SelectedIndexChanged += new EventHandler(this.lvwSlide_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "编号";
            this.columnHeader2.Width = 44;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "反馈内容";
            this.columnHeader3.Width = 123;
            // 
            // dgvRank
            // 
            this.dgvRank.AllowUserToAddRows = false;
            this.dgvRank.AllowUserToDeleteRows = false;
            this.dgvRank.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvRank.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRank.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column4});
            this.dgvRank.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgvRank.Location = new System.Drawing.Point(12, 12);
            this.dgvRank.Name = "dgvRank";
            this.dgvRank.RowHeadersVisible = false;
            this.dgvRank.RowTemplate.Height = 23;
            this.dgvRank.Size = new System.Drawing.Size(569, 518);
            this.dgvRank.TabIndex = 43;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "名次";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "候选编号";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "候选对象";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "票数";
            this.Column4.Name = "Column4";
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExport.AutoSize = true;
            this.btnExport.Location = new System.Drawing.Point(587, 538);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(112, 23);
            this.btnExport.TabIndex = 45;
            this.btnExport.Text = "生成报表";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // FrmRankPoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dgvRank);
            this.Controls.Add(this.lvwSlide);
            this.Controls.Add(this.btnShowFull);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "FrmRankPoll";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选举排行";
            this.Load += new EventHandler(this.FrmRankPoll_Load);
            ((ISupportInitialize)(this.dgvRank)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
