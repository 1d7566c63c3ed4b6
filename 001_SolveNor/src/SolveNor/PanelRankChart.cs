/*
 * A WinForms panel that edits a slide's rank-chart settings and keeps them in that slide's TagSet.
 * The settings are which roster column or group to show, how many places to show (1 to 10), and
 * how scores are counted. LoadData refills the three combo boxes, restores the saved choices,
 * writes back the resolved display column and then redraws the chart once. While it runs, IsLoad
 * makes the SelectedIndexChanged handlers return early. After loading, each user change is stored
 * in the TagSet and then redrawn, either as the MVP table or through ShowRankChart. The
 * constructor subscribes to two static events, and Dispose removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using GeneralLib;
using Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    /// <summary>
    /// 排行图的控制面板
    /// </summary>
    public class PanelRankChart : UserControl, IPanel, IPanelChange
    {
        #region IPanel 成员
        /// <summary>
        /// Must be assigned before LoadData or any selection handler runs, because they all read
        /// and write it without a null check.
        /// </summary>
        public TagSet TagSet { get { return mTagSet; } set { mTagSet = value; } }
        private TagSet mTagSet = null;
        #endregion
        /// <summary>
        /// Chooses how InitType fills cboColShow: group ranking lists roster columns plus group
        /// names taken from slides, and voter ranking lists every roster column or a keypad-ID
        /// entry.
        /// </summary>
        private bool IsGroupRank = false;
        private bool IsGroupTop = false;
        #region 构造函数
        /// <summary>
        /// InitializeComponent runs first so the language pass at the end can find the child
        /// controls. The static event subscriptions keep this control referenced until Dispose
        /// removes them.
        /// </summary>
        public PanelRankChart(bool isGroup,bool isGroupTop = false)
        {
            InitializeComponent();
            IsGroupRank = isGroup;
            IsGroupTop = isGroupTop;
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            this.gbxRankSet.Resize += new EventHandler(gbxRankSet_Resize);
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }
        #endregion
        /// <summary>
        /// Puts all three combo boxes in the right half of the group box. For example, a client
        /// width of 210 gives Left 105 and Width 102, leaving a 3-pixel right margin.
        /// </summary>
        private void gbxRankSet_Resize(object sender, EventArgs e)
        {
            int leftTemp = this.gbxRankSet.ClientSize.Width / 2;
            int widthTemp = leftTemp - 3;
            this.cboColShow.Left = leftTemp;
            this.cboColShow.Width = widthTemp;
            this.cboRankCount.Left = leftTemp;
            this.cboRankCount.Width = widthTemp;
            this.cboRankMode.Left = leftTemp;
            this.cboRankMode.Width = widthTemp;
        }
        #region 初始化各个ComboBox
        /// <summary>
        /// Clears every list before refilling it, so calling LoadData again does not duplicate
        /// items. It replaces the placeholder items set by the designer. Roster columns are loaded
        /// only when the roster is enabled.
        /// </summary>
        private void InitType()
        {
            RosterList ros = new RosterList();
            if (ros.RosterEnabled) ros.LoadCloumn(GlobalInfo.DBOperation);
            //显示内容
            cboColShow.Items.Clear();
            int i;
            if (IsGroupRank)
            {
                gbxRankSet.Text = GlobalInfo.SysLanguage.LPT.ReadString("PanelRankChart", "RankSetGroup", "分组排行设置");
                if (ros.RosterEnabled)
                {
                    // Starts at 1, so the first roster column is left out in group mode, unlike
                    // the voter branch below, which starts at 0.
                    for (i = 1; i < ros.Columns.Count; i++)
                    {
                        this.cboColShow.Items.Add(ros.Columns[i].ColumnName);
                    }
                }
                // Adds the group name of every slide whose ResponseType tag is Group. Names are
                // added in slide order and repeated names are not filtered.
                Microsoft.Office.Interop.PowerPoint.Presentation presen = Globals.TorteNixARSAddIn.Application.ActivePresentation;
                if (presen != null)
                {
                    //枚举所有幻灯片
                    foreach (Microsoft.Office.Interop.PowerPoint.Slide sld in presen.Slides)
                    {
                        TagSet tagSldInfo = new TagSet(sld.Tags);
                        //读Tag
                        ResponseType beResType = EnumName<ResponseType>.GetEnum(tagSldInfo.GetValue(TagKey.ResponseType).Value);
                        if (beResType == ResponseType.Group)
                        {
                            string strGroup = tagSldInfo.GetValue(TagKey.Slide_GroupName).Value;
                            this.cboColShow.Items.Add(strGroup);
                        }
                    }
                }
            }
            else
            {
                gbxRankSet.Text = GlobalInfo.SysLanguage.LPT.ReadString("PanelRankChart", "RankSetVoter", "人员排行设置");
                if (ros.RosterEnabled)
                {
                    for (i = 0; i < ros.Columns.Count; i++)
                    {
                        this.cboColShow.Items.Add(ros.Columns[i].ColumnName);
                    }
                }
                else
                {
                    this.cboColShow.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "KeypadID", "键盘编号"));
                }
            }
            //显示名数
            this.cboRankCount.Items.Clear();
            // Counts are added as strings so that SetComboText can match the saved string value,
            // which defaults to "3".
            for (i = 1; i <= 10; i++)
            {
                this.cboRankCount.Items.Add(i.ToString());
            }
            //统计方式
            this.cboRankMode.Items.Clear();
            // The item order defines the stored RankChartRankMode values 0, 1 and 2. The change
            // handler treats index 2 as the custom mode that opens a dialog.
            this.cboRankMode.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString("PanelRankChart", "RankSetMode1", "向前累计"));
            this.cboRankMode.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString("PanelRankChart", "RankSetMode2", "上一张"));
            this.cboRankMode.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString("PanelRankChart", "RankSetMode3", "自定义选择"));
        }

        void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }
        #endregion

        #region FrmSystemSet_LanguageSetEvent 改变语言设置
        /// <summary>
        /// Reapplies translated texts when the language changes. InitType texts stay as they are
        /// until LoadData runs again.
        /// </summary>
        void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }
        #endregion

        private void btnChartSet_Click(object sender, EventArgs e)
        {
            using (FrmChartSet frm = new FrmChartSet())
            {
                frm.ShowDialog();
            }
        }
        #region IPanel 成员
        public Color PanelColor { get { return this.BackColor; } set { this.BackColor = value; } }

        private bool IsLoad = false;
        /// <summary>
        /// Holds IsLoad true while it sets the combo selections, so the change handlers do not save
        /// or redraw partial state. It redraws once at the end with beInit false.
        /// </summary>
        public void LoadData()
        {
            IsLoad = true;
            //初始化
            InitType();
            //统计方式
            try { cboRankMode.SelectedIndex = TagSet.LoadValue(TagKey.RankChartRankMode, 0).ToInt; }
            catch { cboRankMode.SelectedIndex = 0; }
            //显示内容
            string cur = this.TagSet.LoadValue(TagKey.RankChartColShow, "").Value;
            // With no saved column, ShowNameCol is preferred only in mode 0 and only if it is in
            // the list; otherwise the first item is used.
            if (cur.Length < 1 && this.cboColShow.Items.Count > 0)
            {
                if (GlobalInfo.response.ShowNameCol.Length > 0 && this.cboRankMode.SelectedIndex == 0)
                {
                    if (this.cboColShow.Items.Contains(GlobalInfo.response.ShowNameCol))
                        cur = GlobalInfo.response.ShowNameCol;
                    else cur = this.cboColShow.Items[0].ToString();
                }
                else cur = this.cboColShow.Items[0].ToString();
            }
            ComboBoxOper.SetComboText(cboColShow, cur);
            // Runs when the saved text matches no item. With EnableList and at least two items it
            // picks the second item; with EnableList and a single item, cur keeps the unmatched
            // text.
            if (this.cboColShow.SelectedIndex < 0)
            {
                if (this.cboColShow.Items.Count > 0)
                {
                    if (GlobalInfo.response.EnableList)
                    {
                        if (this.cboColShow.Items.Count >= 2)
                            cur = this.cboColShow.Items[1].ToString();
                    }
                    else cur = this.cboColShow.Items[0].ToString();
                    ComboBoxOper.SetComboText(cboColShow, cur);
                }
            }
            // Writes the resolved column back only when it differs from the stored tag, with
            // ReadOnlyPPT turned off for this one write and restored afterwards.
            string o = this.TagSet.GetValue(TagKey.RankChartColShow).Value;
            if (o != cur)
            {
                bool isReadOnlyPPT = TagSet.ReadOnlyPPT;
                this.TagSet.ReadOnlyPPT = false;
                this.TagSet.SetValue(TagKey.RankChartColShow, cur);
                this.TagSet.ReadOnlyPPT = isReadOnlyPPT;
            }
            //显示前几名
            ComboBoxOper.SetComboText(cboRankCount, this.TagSet.LoadValue(TagKey.RankChartRankCount, "3").Value);

            // Cleared before the redraw, so later user selections are saved again.
            IsLoad = false;

            ShowRankChart(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit,false);
        }

        /// <summary>
        /// Tag changes pushed from outside are ignored by this panel.
        /// </summary>
        public void ChangeData(TagKey tagKey, object value)
        {
            //无效
        }
        #endregion

        private void PanelRankChart_Load(object sender, EventArgs e)
        {

        }

        #region 界面脱离PPT操作
        #region 显示列
        /// <summary>
        /// Stores the chosen text and then redraws. MVP group slides are redrawn as a table instead
        /// of through ShowRankChart.
        /// </summary>
        private void cboColShow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoad) return;
            this.TagSet.SetValue(TagKey.RankChartColShow, this.cboColShow.Text);

            if (Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit == ResponseType.ScoreRankGroupMVP 
                )
                PPTOper.ShowTableMVP(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            else
            {
                ShowRankChart(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, true);
            }
           
        }
        #endregion

        #region 排名数量
        /// <summary>
        /// Stores the count as its combo text ("1" to "10"), which is the form LoadData reads back.
        /// </summary>
        private void cboRankCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoad) return;
            this.TagSet.SetValue(TagKey.RankChartRankCount, this.cboRankCount.Text);

            if (Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit == ResponseType.ScoreRankGroupMVP)
                PPTOper.ShowTableMVP(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            else
            {
                ShowRankChart(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, true);
            }
            
           
        }
        #endregion

        #region 统计方式
        /// <summary>
        /// Choosing index 2 opens the custom-selection dialog. If the dialog is not confirmed, the
        /// saved mode is restored. A changed index raises this handler again, and that second pass
        /// stores and redraws the restored mode.
        /// </summary>
        private void cboRankMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoad) return;
            if (cboRankMode.SelectedIndex == 2)
            {
                using (FrmChartRankSet frm = new FrmChartRankSet())
                {
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        try { cboRankMode.SelectedIndex = TagSet.LoadValue(TagKey.RankChartRankMode, 0).ToInt; }
                        catch { cboRankMode.SelectedIndex = 0; }
                        return;
                    }
                }
            }
            // The mode is stored before the redraw below.
            this.TagSet.SetValue(TagKey.RankChartRankMode, cboRankMode.SelectedIndex);
            if (Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit == ResponseType.ScoreRankGroupMVP)
                PPTOper.ShowTableMVP(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            else
            {
                ShowRankChart(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, true);
            }
            
        }
        #endregion
        #endregion

        #region 产生排行图
        /// <summary>
        /// Returns without drawing while FrmSystemSet reports a language change. Otherwise the
        /// drawing is done by PPTEdit.InitChart, which receives beInit as false from LoadData and
        /// true from the change handlers.
        /// </summary>
        public void ShowRankChart(Microsoft.Office.Interop.PowerPoint.Slide sld, bool beInit)
        {
            if (FrmSystemSet.IsChangingLanguage) return;

            //产生排行图
            Microsoft.Office.Interop.PowerPoint.Shape shp = null;
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shpOne in sld.Shapes)
            {
                if (shpOne.Name == "pic")
                {
                    shp = shpOne;
                    break;
                }
            }

            //以前生成排行图的方法
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(beInit, sld, false);
            

        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Removes the static subscriptions. Without this, the disposed panel would stay
            // reachable and would still receive language and enable events.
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cboColShow = new System.Windows.Forms.ComboBox();
            this.lblColShow = new System.Windows.Forms.Label();
            this.gbxRankSet = new System.Windows.Forms.GroupBox();
            this.cboRankMode = new System.Windows.Forms.ComboBox();
            this.lblRankMode = new System.Windows.Forms.Label();
            this.cboRankCount = new System.Windows.Forms.ComboBox();
            this.lblRankCount = new System.Windows.Forms.Label();
            this.gbxRankSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // cboColShow
            // 
            this.cboColShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColShow.FormattingEnabled = true;
            this.cboColShow.Items.AddRange(new object[] {
            "按OK提交",
            "自动提交"});
            this.cboColShow.Location = new System.Drawing.Point(110, 23);
            this.cboColShow.Name = "cboColShow";
            this.cboColShow.Size = new System.Drawing.Size(94, 20);
            this.cboColShow.TabIndex = 8;
            this.cboColShow.SelectedIndexChanged += new System.EventHandler(this.cboColShow_SelectedIndexChanged);
            // 
            // lblColShow
            // 
            this.lblColShow.AutoSize = true;
            this.lblColShow.Location = new System.Drawing.Point(3, 26);
            this.lblColShow.Name = "lblColShow";
            this.lblColShow.Size = new System.Drawing.Size(53, 12);
            this.lblColShow.TabIndex = 9;
            this.lblColShow.Text = "显示内容";
            // 
            // gbxRankSet
            // 
            this.gbxRankSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.gbxRankSet.Controls.Add(this.cboRankMode);
            this.gbxRankSet.Controls.Add(this.lblRankMode);
            this.gbxRankSet.Controls.Add(this.cboRankCount);
            this.gbxRankSet.Controls.Add(this.lblRankCount);
            this.gbxRankSet.Controls.Add(this.cboColShow);
            this.gbxRankSet.Controls.Add(this.lblColShow);
            this.gbxRankSet.Location = new System.Drawing.Point(0, 0);
            this.gbxRankSet.Name = "gbxRankSet";
            this.gbxRankSet.Size = new System.Drawing.Size(210, 109);
            this.gbxRankSet.TabIndex = 10;
            this.gbxRankSet.TabStop = false;
            this.gbxRankSet.Text = "人员排行/分组排行设置";
            // 
            // cboRankMode
            // 
            this.cboRankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRankMode.FormattingEnabled = true;
            this.cboRankMode.Items.AddRange(new object[] {
            "当前累计",
            "上一张"});
            this.cboRankMode.Location = new System.Drawing.Point(110, 75);
            this.cboRankMode.Name = "cboRankMode";
            this.cboRankMode.Size = new System.Drawing.Size(94, 20);
            this.cboRankMode.TabIndex = 8;
            this.cboRankMode.SelectedIndexChanged += new System.EventHandler(this.cboRankMode_SelectedIndexChanged);
            // 
            // lblRankMode
            // 
            this.lblRankMode.AutoSize = true;
            this.lblRankMode.Location = new System.Drawing.Point(3, 78);
            this.lblRankMode.Name = "lblRankMode";
            this.lblRankMode.Size = new System.Drawing.Size(53, 12);
            this.lblRankMode.TabIndex = 9;
            this.lblRankMode.Text = "分数统计";
            // 
            // cboRankCount
            // 
            this.cboRankCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRankCount.FormattingEnabled = true;
            this.cboRankCount.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cboRankCount.Location = new System.Drawing.Point(110, 49);
            this.cboRankCount.Name = "cboRankCount";
            this.cboRankCount.Size = new System.Drawing.Size(94, 20);
            this.cboRankCount.TabIndex = 8;
            this.cboRankCount.SelectedIndexChanged += new System.EventHandler(this.cboRankCount_SelectedIndexChanged);
            // 
            // lblRankCount
            // 
            this.lblRankCount.AutoSize = true;
            this.lblRankCount.Location = new System.Drawing.Point(3, 52);
            this.lblRankCount.Name = "lblRankCount";
            this.lblRankCount.Size = new System.Drawing.Size(65, 12);
            this.lblRankCount.TabIndex = 9;
            this.lblRankCount.Text = "显示前xx名";
            // 
            // PanelRankChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxRankSet);
            this.Name = "PanelRankChart";
            this.Size = new System.Drawing.Size(210, 116);
            this.Load += new System.EventHandler(this.PanelRankChart_Load);
            this.gbxRankSet.ResumeLayout(false);
            this.gbxRankSet.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public ComboBox cboColShow;
        public System.Windows.Forms.Label lblColShow;
        public ComboBox cboRankMode;
        public System.Windows.Forms.Label lblRankMode;
        public ComboBox cboRankCount;
        public System.Windows.Forms.Label lblRankCount;
        /// <summary>
        /// Its Resize handler, attached in the constructor, keeps the three combo boxes in the
        /// right half as the group box is anchored and stretched.
        /// </summary>
        public GroupBox gbxRankSet;
        private IContainer components = null;
        #endregion
    }
}
