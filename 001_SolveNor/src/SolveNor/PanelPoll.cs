/*
 * Edits the poll settings for one slide: the candidate count and, for one OEM and keypad
 * combination, how many votes each voter may cast. The TagSet property hands one tag store to this
 * panel and its two child parameter controls, so all three read and write the same slide tags.
 * LoadData must run after TagSet is set, because it reads every value from that store. The static
 * AddPollRankList copies candidate IDs and names from the current slide's tags into its PollRank
 * tables, ten rows per table. Static language and enable events are hooked in the constructor and
 * unhooked in Dispose.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Excel;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 设置投票问题和正确答案，启用的非启用的选项
    /// </summary>
    public class PanelPoll : UserControl,IPanel
    {
        public System.Windows.Forms.GroupBox gbxChoise;
        private System.Windows.Forms.CheckBox chkCanRepeat;
        public System.Windows.Forms.NumericUpDown nudOptionCount;
        public System.Windows.Forms.Label lblChoiseOption;
        public System.Windows.Forms.Label lblChoiseLimit;
        private System.Windows.Forms.Button btnPollList;
        public UcKeypadPara ucKeypadPara;
        public System.Windows.Forms.NumericUpDown nudOptionLimit;
        public UcResponsePara ucResponsePara;
        public System.Windows.Forms.Label lblOptionCount;

        /// <summary>
        /// Subscribes to static events; Dispose unsubscribes from them again.
        /// </summary>
        public PanelPoll()
        {
            // The panel's height is fitted to its content: the keypad control is placed 6 pixels
            // below the response control, and the panel ends at the keypad control's bottom.
            InitializeComponent();
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            gbxChoise.Resize += new EventHandler(gbxChoise_Resize);
            
            this.ucResponsePara.ShowSet(true, false);
            this.ucKeypadPara.Top = this.ucResponsePara.Bottom + 6;
            
            this.Height = this.ucKeypadPara.Bottom;

            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            //个性化 设置
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oemsytaNex:
                    break;
                case OEMLogos.TorteNix:
                    break;
                case OEMLogos.ZX:
                    break;
            }

            // The option mode combo is cleared and disabled, so the user cannot pick an option
            // mode on this panel.
            this.ucKeypadPara.cboOptionMode.SelectedIndex = -1;
            this.ucKeypadPara.cboOptionMode.Enabled = false;

        }
       #region Dispose

       private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The handlers are removed because the events are static. A handler left subscribed would
        /// keep this panel alive and would still be called after it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmVoteBar.PanelEnabledEvent -= new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Keeps the candidate count label at the middle of the group box. For example, a client
        /// width of 204 puts its left edge at 102.
        /// </summary>
        private void gbxChoise_Resize(object sender, EventArgs e)
        {
            int lblWidth;

            lblWidth=gbxChoise.ClientSize.Width / 2;
            lblOptionCount.Left = lblWidth;
        }
        //按钮有效性
        private void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }
        /// <summary>
        /// 显示语言函数
        /// </summary>
        private void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }
        private void btnChartSet_Click(object sender, EventArgs e)
        {
            using (FrmChartSet frmChartSet = new FrmChartSet())
                frmChartSet.ShowDialog();
        }
        /// <summary>
        /// After the list dialog closes, the candidate count is read again from the tags. The
        /// spinner falls back to its current value and the label falls back to 0. The slide's poll
        /// table is then shown and the slide show window is activated again.
        /// </summary>
        private void btnPollList_Click(object sender, EventArgs e)
        {
            using (FrmPollList frmPollList = new FrmPollList(this.TagSet))
                frmPollList.ShowDialog();

            ControlOper.TrySetNumericUpDownValue(this.nudOptionCount,
                this.TagSet.LoadValue(TagKey.Poll_CandidatesCount, this.nudOptionCount.Value).ToInt);

            this.lblOptionCount.Text = this.TagSet.LoadValue(TagKey.Poll_CandidatesCount,0).ToInt.ToString();

            ResponseDB.ShowTablePollList(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
            FrmVoteBar.ActivateSlideShowWindow();
        }
        /// <summary>
        /// 修改 PollRank
        /// </summary>
        /// <param name="iCount"></param>
        public static void AddPollRankList(Int32 iCount)
        {
            // Nothing happens for zero candidates or when the slide's ResponseType tag is not
            // Poll.
            if (iCount==0)
                return;
            TagSet spTags = new TagSet();
            spTags.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;
            ResponseType resType;
            resType = GeneralLib.EnumName<ResponseType>.GetEnum(spTags.GetValue(TagKey.ResponseType).Value.ToString());
            if (resType != ResponseType.Poll)
                return;
            if (iCount > 50) iCount = 50;
            //每页显示10行　
            int icount2 = Convert.ToInt32(iCount / 10) + (iCount % 10 > 0 ? 1 : 0);
            try
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Shapes)
                {
                    string sShapeName = "";
                    try
                    {
                        // A shape name shorter than 8 characters makes Substring throw, so that
                        // shape is skipped.
                        sShapeName = shp.Name.Substring(0, 8);
                    }
                    catch
                    {
                        continue;
                    }
                    if (shp.Name.Substring(0, 8) == "PollRank")
                    {
                        try
                        {
                            // The text after the 8-character prefix is the zero-based table index.
                            // A suffix that is not a number throws, and the catch below skips that
                            // shape.
                            Int32 iTable = Convert.ToInt32(shp.Name.Substring(8, shp.Name.Length - 8));
                            int i = 10;
                            // Only the last page gets a partial row count. With 23 candidates,
                            // table 2 fills 23 - 20 = 3 rows from tag indexes 20 to 22, while
                            // tables 0 and 1 fill ten rows each.
                            if (iTable + 1 == icount2)
                                i = iCount - iTable*10;
                            // Data goes in from table row 2 onward, so row 1 is left as it is.
                            // Column 1 gets the ID and column 2 gets the name.
                            for (int ii = 1; ii <= i; ii++)
                            {
                                //能有时会出错
                                shp.Table.Cell(ii + 1, 1).Shape.TextFrame.TextRange.Text =
                                    spTags.LoadValue(TagKey.Poll_CandidatesID_, iTable*10 + (ii - 1), "").Value.ToString();
                                shp.Table.Cell(ii + 1, 2).Shape.TextFrame.TextRange.Text =
                                    spTags.LoadValue(TagKey.Poll_CandidatesName_, iTable*10 + (ii - 1), "").Value.ToString();
                            }
                        }
                        catch
                        { }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // A failure while going through the shape collection is logged. A failure inside
                // one table only ends that table, and the loop moves on to the next shape.
                SystemLog.WriterLog(ex, "");
            }
        }
        public void LoadData()
        {
            // The vote limit spinner is shown and enabled only in this combination. Otherwise it
            // stays hidden and disabled as set in InitializeComponent.
            if (GlobalInfo.OEMLogo2 == OEMLogos2.oemTorteNixMultiPoll
                && SystemConfig.KeypadType == "M52Plus")
            {
                this.nudOptionLimit.Minimum = 1;
                this.nudOptionLimit.Maximum = GlobalInfo.maxNumberPollSelect;
                this.lblChoiseLimit.Visible = true;
                this.nudOptionLimit.Visible = true;
                this.nudOptionLimit.Enabled = true;
            }
            this.ucResponsePara.LoadData();
            this.ucKeypadPara.LoadData();

            
            // If no tags are stored, the defaults are 0 candidates and 1 effective vote. Setting
            // nudOptionLimit can raise its ValueChanged handler, which writes the value back to
            // TagSet.
            ControlOper.TrySetNumericUpDownValue(this.nudOptionCount, this.TagSet.LoadValue(TagKey.Poll_CandidatesCount, 0).ToInt);
            this.lblOptionCount.Text = this.TagSet.LoadValue(TagKey.Poll_CandidatesCount,0).ToInt.ToString();
            ControlOper.TrySetNumericUpDownValue(this.nudOptionLimit, this.TagSet.LoadValue(TagKey.Poll_EffectiveVotes,1).ToInt);
        }

        private TagSet mTagSet = null;
        /// <summary>
        /// 设置　每页TAGSET
        /// </summary>
        public TagSet TagSet
        {
            get { return mTagSet; }
            // The same TagSet is passed on to both child controls, so this panel and the children
            // never hold different stores.
            set
            {
                mTagSet = value;
                this.ucResponsePara.TagSet = value;
                this.ucKeypadPara.TagSet = value;
            }
        }
        private void PanelPoll_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        /// <summary>
        /// The spinner value is a decimal and is stored as an int under Poll_EffectiveVotes. TagSet
        /// must not be null when this runs.
        /// </summary>
        private void nudOptionLimit_ValueChanged(object sender, EventArgs e)
        {
            this.TagSet.SetValue(TagKey.Poll_EffectiveVotes, (int)this.nudOptionLimit.Value);
        }

        /// <summary>
        /// Designer layout: the response control is placed at 140 and the keypad control at 322.
        /// The constructor then moves the keypad control and sets the panel height again.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxChoise = new System.Windows.Forms.GroupBox();
            this.lblOptionCount = new System.Windows.Forms.Label();
            this.btnPollList = new System.Windows.Forms.Button();
            this.chkCanRepeat = new System.Windows.Forms.CheckBox();
            this.nudOptionLimit = new System.Windows.Forms.NumericUpDown();
            this.nudOptionCount = new System.Windows.Forms.NumericUpDown();
            this.lblChoiseOption = new System.Windows.Forms.Label();
            this.lblChoiseLimit = new System.Windows.Forms.Label();
            this.ucResponsePara = new UcResponsePara();
            this.ucKeypadPara = new UcKeypadPara();
            this.gbxChoise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxChoise
            // 
            this.gbxChoise.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxChoise.BackColor = System.Drawing.Color.White;
            this.gbxChoise.Controls.Add(this.lblOptionCount);
            this.gbxChoise.Controls.Add(this.btnPollList);
            this.gbxChoise.Controls.Add(this.chkCanRepeat);
            this.gbxChoise.Controls.Add(this.nudOptionLimit);
            this.gbxChoise.Controls.Add(this.nudOptionCount);
            this.gbxChoise.Controls.Add(this.lblChoiseOption);
            this.gbxChoise.Controls.Add(this.lblChoiseLimit);
            this.gbxChoise.Location = new System.Drawing.Point(0, 3);
            this.gbxChoise.Name = "gbxChoise";
            this.gbxChoise.Size = new System.Drawing.Size(210, 131);
            this.gbxChoise.TabIndex = 24;
            this.gbxChoise.TabStop = false;
            this.gbxChoise.Text = "选举参数设置";
            // 
            // lblOptionCount
            // 
            this.lblOptionCount.Location = new System.Drawing.Point(71, 24);
            this.lblOptionCount.Name = "lblOptionCount";
            this.lblOptionCount.Size = new System.Drawing.Size(61, 12);
            this.lblOptionCount.TabIndex = 33;
            this.lblOptionCount.Text = "候选个数";
            this.lblOptionCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPollList
            // 
            this.btnPollList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPollList.Location = new System.Drawing.Point(5, 97);
            this.btnPollList.Name = "btnPollList";
            this.btnPollList.Size = new System.Drawing.Size(201, 23);
            this.btnPollList.TabIndex = 35;
            this.btnPollList.Text = "候选对象名单";
            this.btnPollList.UseVisualStyleBackColor = true;
            this.btnPollList.Click += new System.EventHandler(this.btnPollList_Click);
            // 
            // chkCanRepeat
            // 
            this.chkCanRepeat.AutoSize = true;
            this.chkCanRepeat.Enabled = false;
            this.chkCanRepeat.Location = new System.Drawing.Point(7, 73);
            this.chkCanRepeat.Name = "chkCanRepeat";
            this.chkCanRepeat.Size = new System.Drawing.Size(72, 16);
            this.chkCanRepeat.TabIndex = 34;
            this.chkCanRepeat.Text = "允许复选";
            this.chkCanRepeat.UseVisualStyleBackColor = true;
            this.chkCanRepeat.Visible = false;
            // 
            // nudOptionLimit
            // 
            this.nudOptionLimit.AutoSize = true;
            this.nudOptionLimit.BackColor = System.Drawing.Color.White;
            this.nudOptionLimit.Enabled = false;
            this.nudOptionLimit.Location = new System.Drawing.Point(138, 45);
            this.nudOptionLimit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudOptionLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOptionLimit.Name = "nudOptionLimit";
            this.nudOptionLimit.Size = new System.Drawing.Size(69, 21);
            this.nudOptionLimit.TabIndex = 1;
            this.nudOptionLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudOptionLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudOptionLimit.Visible = false;
            this.nudOptionLimit.ValueChanged += new System.EventHandler(this.nudOptionLimit_ValueChanged);
            // 
            // nudOptionCount
            // 
            this.nudOptionCount.AutoSize = true;
            this.nudOptionCount.BackColor = System.Drawing.Color.White;
            this.nudOptionCount.Location = new System.Drawing.Point(138, 18);
            this.nudOptionCount.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudOptionCount.Name = "nudOptionCount";
            this.nudOptionCount.ReadOnly = true;
            this.nudOptionCount.Size = new System.Drawing.Size(69, 21);
            this.nudOptionCount.TabIndex = 0;
            this.nudOptionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudOptionCount.Visible = false;
            // 
            // lblChoiseOption
            // 
            this.lblChoiseOption.AutoSize = true;
            this.lblChoiseOption.Location = new System.Drawing.Point(3, 24);
            this.lblChoiseOption.Name = "lblChoiseOption";
            this.lblChoiseOption.Size = new System.Drawing.Size(53, 12);
            this.lblChoiseOption.TabIndex = 33;
            this.lblChoiseOption.Text = "候选个数";
            // 
            // lblChoiseLimit
            // 
            this.lblChoiseLimit.AutoSize = true;
            this.lblChoiseLimit.Location = new System.Drawing.Point(5, 48);
            this.lblChoiseLimit.Name = "lblChoiseLimit";
            this.lblChoiseLimit.Size = new System.Drawing.Size(53, 12);
            this.lblChoiseLimit.TabIndex = 28;
            this.lblChoiseLimit.Text = "有效票数";
            this.lblChoiseLimit.Visible = false;
            // 
            // ucResponsePara
            // 
            this.ucResponsePara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucResponsePara.BackColor = System.Drawing.Color.White;
            this.ucResponsePara.Location = new System.Drawing.Point(0, 140);
            this.ucResponsePara.Name = "ucResponsePara";
            this.ucResponsePara.Size = new System.Drawing.Size(210, 176);
            this.ucResponsePara.TabIndex = 27;
            this.ucResponsePara.TagSet = null;
            // 
            // ucKeypadPara
            // 
            this.ucKeypadPara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucKeypadPara.BackColor = System.Drawing.Color.White;
            this.ucKeypadPara.Location = new System.Drawing.Point(0, 322);
            this.ucKeypadPara.Name = "ucKeypadPara";
            this.ucKeypadPara.Size = new System.Drawing.Size(210, 114);
            this.ucKeypadPara.TabIndex = 26;
            this.ucKeypadPara.TagSet = null;
            // 
            // PanelPoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ucResponsePara);
            this.Controls.Add(this.ucKeypadPara);
            this.Controls.Add(this.gbxChoise);
            this.Name = "PanelPoll";
            this.Size = new System.Drawing.Size(210, 439);
            this.Load += new System.EventHandler(this.PanelPoll_Load);
            this.gbxChoise.ResumeLayout(false);
            this.gbxChoise.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOptionCount)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
