/*
 * Shows a ranking settings panel with four combo boxes. Each combo box is aligned to the right
 * half of the group box. InitType fills the combo boxes in one of two modes chosen by IsGroupRank.
 * In group mode it lists roster columns and the group name of every slide whose ResponseType tag
 * is Group. In voter mode it lists the roster columns, or a single keypad ID entry when no roster
 * is enabled. TagSet is only stored here and is not passed to any child control. LoadData,
 * ChangeData, ShowRankChart and the selection handlers have empty bodies. As in PanelPoll, static
 * language and enable events are hooked in the constructor and released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Excel;
using GeneralLib;
using System.Text.RegularExpressions;

namespace SolveNor
{
    public class PanelRankMVP : UserControl, IPanel, IPanelChange
    {
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.ComboBox cboColShow;
        public System.Windows.Forms.Label lblColShow;
        public System.Windows.Forms.ComboBox cboRankMode;
        public System.Windows.Forms.Label lblRankMode;
        public System.Windows.Forms.ComboBox cboRankCount;
        public System.Windows.Forms.Label lblRankCount;
        public System.Windows.Forms.GroupBox gbxRankSet;
        public System.Windows.Forms.ComboBox cboGroupType;
        public System.Windows.Forms.Label lblGroupType;

        private TagSet mTagSet = null;
        /// <summary>
        /// The value is only stored, with nothing passed on to other controls.
        /// </summary>
        public TagSet TagSet
        {
            get { return mTagSet; }
            set { mTagSet = value; }
        }
        /// <summary>
        /// Selects the group listing or the voter listing in InitType. It starts out false.
        /// </summary>
        private bool IsGroupRank = false;
        private bool IsLoad = false;
        private System.ComponentModel.IContainer components = null;

        public PanelRankMVP()
        {
            InitializeComponent();
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);
            gbxRankSet.Resize += new EventHandler(gbxRankSet_Resize);
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        /// <summary>
        /// Every combo box starts at half the client width and is 3 pixels narrower than that half.
        /// For example, a width of 206 gives a left of 103 and a width of 100.
        /// </summary>
        private void gbxRankSet_Resize(object sender, EventArgs e)
        {
            int left;
            int width;

            left = gbxRankSet.ClientSize.Width / 2;
            width = left - 3;
            cboGroupType.Left=left;
            cboGroupType.Width = width;
            cboColShow.Left = left;
            cboColShow.Width = width;
            cboRankCount.Left = left;
            cboRankCount.Width = width;
            cboRankMode.Left = left;
            cboRankMode.Width = width;
        }

        private void InitType()
        {
            cboColShow.Items.Clear();

            // Columns are loaded only when the roster is enabled, and both branches below check
            // that flag again before reading them.
            RosterList roster = new RosterList();
            if (roster.RosterEnabled)
                roster.LoadCloumn(GlobalInfo.DBOperation);
            //从左侧第二个开始
            if (IsGroupRank)
            {
                this.gbxRankSet.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "RankSetGroup", "分组排行设置");
                if (roster.RosterEnabled)
                {
                    // In voter mode the loop starts at 0 and includes the first column.
                    for (int ii = 1; ii < roster.Columns.Count; ii++)
                    {
                        cboColShow.Items.Add(roster.Columns[ii].ColumnName);
                    }
                }

                Microsoft.Office.Interop.PowerPoint.Slide s = null;
                Microsoft.Office.Interop.PowerPoint.Presentation p = Globals.TorteNixARSAddIn.Application.ActivePresentation;
                // Returning here with no active presentation also skips refilling the rank count
                // and rank mode combos, so they keep their earlier items.
                if (p == null)
                    return;
                foreach (Object aSlide in p.Slides)
                {
                    s = (Microsoft.Office.Interop.PowerPoint.Slide)aSlide;

                    TagSet spTags = new TagSet(s.Tags);
                    // The response type is read from each slide's own tags, so only slides tagged
                    // Group add an entry.
                    ResponseType resType = GeneralLib.EnumName<ResponseType>.GetEnum(spTags.GetValue(TagKey.ResponseType).Value);
                    if (resType == ResponseType.Group)
                    {
                        string groupName = spTags.GetValue(TagKey.Slide_GroupName).Value;
                        // A group name is added once for each slide that has it, so two slides
                        // with the same name give two entries.
                        cboColShow.Items.Add(groupName);
                    }
                }
            }
            else
            {
                this.gbxRankSet.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "RankSetVoter", "人员排行设置");
                if (roster.RosterEnabled)
                {
                    for (int ii = 0; ii < roster.Columns.Count; ii++)
                    {
                        cboColShow.Items.Add(roster.Columns[ii].ColumnName);
                    }
                }
                else
                {
                    cboColShow.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "KeypadID", "键盘编号"));
                }
            }

            // The rank count is rebuilt as 1 to 10, the same list the designer sets.
            cboRankCount.Items.Clear();
            for (int ii = 1; ii <= 10; ii++)
            {
                cboRankCount.Items.Add(ii.ToString());
            }

            // Three localized modes replace the two items set by the designer, so the selected
            // indexes 0 to 2 refer to this order.
            cboRankMode.Items.Clear();
            cboRankMode.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "RankSetMode1", "向前累计"));
            cboRankMode.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "RankSetMode2", "上一张"));
            cboRankMode.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "RankSetMode3", "自定义选择"));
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
        #region "设置面板颜色"
        /// <summary>
        /// Maps straight to BackColor, so setting it recolors the whole panel.
        /// </summary>
        public Color PanelColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        #endregion
        public void LoadData()
        {
        }
        public void ChangeData(TagKey tagKey, object value)
        {
        }
        private void PanelRankMVP_Load(object sender, EventArgs e)
        {
        }

        private void cboGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboColShow_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboRankCount_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboRankMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        public void ShowRankChart(Microsoft.Office.Interop.PowerPoint.Slide sld, bool beInit)
        {
        }

        /// <summary>
        /// Removing the static handlers stops the events from keeping this panel alive or calling
        /// it after disposal.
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

        /// <summary>
        /// contextMenuStrip1 is created with the components container, so Dispose releases it
        /// through components. The item lists set here for cboColShow, cboRankCount and cboRankMode
        /// are cleared and refilled by InitType. cboGroupType keeps its designer items.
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
            this.cboGroupType = new System.Windows.Forms.ComboBox();
            this.lblGroupType = new System.Windows.Forms.Label();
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
            this.cboColShow.Location = new System.Drawing.Point(110, 51);
            this.cboColShow.Name = "cboColShow";
            this.cboColShow.Size = new System.Drawing.Size(94, 20);
            this.cboColShow.TabIndex = 8;
            this.cboColShow.SelectedIndexChanged += new System.EventHandler(this.cboColShow_SelectedIndexChanged);
            // 
            // lblColShow
            // 
            this.lblColShow.AutoSize = true;
            this.lblColShow.Location = new System.Drawing.Point(3, 54);
            this.lblColShow.Name = "lblColShow";
            this.lblColShow.Size = new System.Drawing.Size(53, 12);
            this.lblColShow.TabIndex = 9;
            this.lblColShow.Text = "显示内容";
            // 
            // gbxRankSet
            // 
            this.gbxRankSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxRankSet.Controls.Add(this.cboRankMode);
            this.gbxRankSet.Controls.Add(this.lblRankMode);
            this.gbxRankSet.Controls.Add(this.cboRankCount);
            this.gbxRankSet.Controls.Add(this.lblRankCount);
            this.gbxRankSet.Controls.Add(this.cboGroupType);
            this.gbxRankSet.Controls.Add(this.lblGroupType);
            this.gbxRankSet.Controls.Add(this.cboColShow);
            this.gbxRankSet.Controls.Add(this.lblColShow);
            this.gbxRankSet.Location = new System.Drawing.Point(0, 0);
            this.gbxRankSet.Name = "gbxRankSet";
            this.gbxRankSet.Size = new System.Drawing.Size(210, 133);
            this.gbxRankSet.TabIndex = 10;
            this.gbxRankSet.TabStop = false;
            this.gbxRankSet.Text = "团队最佳个人排行设置";
            // 
            // cboRankMode
            // 
            this.cboRankMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRankMode.FormattingEnabled = true;
            this.cboRankMode.Items.AddRange(new object[] {
            "当前累计",
            "上一张"});
            this.cboRankMode.Location = new System.Drawing.Point(110, 103);
            this.cboRankMode.Name = "cboRankMode";
            this.cboRankMode.Size = new System.Drawing.Size(94, 20);
            this.cboRankMode.TabIndex = 8;
            this.cboRankMode.SelectedIndexChanged += new System.EventHandler(this.cboRankMode_SelectedIndexChanged);
            // 
            // lblRankMode
            // 
            this.lblRankMode.AutoSize = true;
            this.lblRankMode.Location = new System.Drawing.Point(3, 106);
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
            this.cboRankCount.Location = new System.Drawing.Point(110, 77);
            this.cboRankCount.Name = "cboRankCount";
            this.cboRankCount.Size = new System.Drawing.Size(94, 20);
            this.cboRankCount.TabIndex = 8;
            this.cboRankCount.SelectedIndexChanged += new System.EventHandler(this.cboRankCount_SelectedIndexChanged);
            // 
            // lblRankCount
            // 
            this.lblRankCount.AutoSize = true;
            this.lblRankCount.Location = new System.Drawing.Point(3, 80);
            this.lblRankCount.Name = "lblRankCount";
            this.lblRankCount.Size = new System.Drawing.Size(65, 12);
            this.lblRankCount.TabIndex = 9;
            this.lblRankCount.Text = "显示前xx名";
            // 
            // cboGroupType
            // 
            this.cboGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.FormattingEnabled = true;
            this.cboGroupType.Items.AddRange(new object[] {
            "按OK提交",
            "自动提交"});
            this.cboGroupType.Location = new System.Drawing.Point(110, 25);
            this.cboGroupType.Name = "cboGroupType";
            this.cboGroupType.Size = new System.Drawing.Size(94, 20);
            this.cboGroupType.TabIndex = 8;
            this.cboGroupType.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
            // 
            // lblGroupType
            // 
            this.lblGroupType.AutoSize = true;
            this.lblGroupType.Location = new System.Drawing.Point(3, 28);
            this.lblGroupType.Name = "lblGroupType";
            this.lblGroupType.Size = new System.Drawing.Size(53, 12);
            this.lblGroupType.TabIndex = 9;
            this.lblGroupType.Text = "分组方式";
            // 
            // PanelRankMVP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxRankSet);
            this.Name = "PanelRankMVP";
            this.Size = new System.Drawing.Size(210, 141);
            this.Load += new System.EventHandler(this.PanelRankMVP_Load);
            this.gbxRankSet.ResumeLayout(false);
            this.gbxRankSet.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
