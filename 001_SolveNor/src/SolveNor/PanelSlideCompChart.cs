/*
 * Lets the user pick two question slides of the active presentation to compare in a chart.
 * LoadData lists Group, Choice, Judge, Vote and Grade slides in both combo boxes, keeping a
 * parallel list of their SlideIDs. It then preselects from the comma-separated IDs stored in the
 * edited slide's tags and rebuilds the chart. Later selection changes write the chosen IDs back to
 * the TagSet and rebuild the chart again. The IsLoad flag keeps LoadData's own preselection from
 * rewriting the stored IDs.
 */
using Microsoft.Office.Interop.PowerPoint;
using GeneralLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SolveNor
{
    public class PanelSlideCompChart : UserControl, IPanel, IPanelChange
    {
        public PanelSlideCompChart()
        {
            InitializeComponent();
            FrmSystemSet.LanguageSetEvent += new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
            FrmVoteBar.PanelEnabledEvent += new FrmVoteBar.PanelEnabledEventHander(FrmVoteBar_PanelEnabledEvent);

            // The panel is trimmed to the bottom of its single group box, 112 px at design size.
            this.Height = gbxSet.Bottom;
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // The caption comes from the btnSlideCompChart entry and is set again on each language
            // change, after the generic SetLanguage call.
            gbxSet.Text = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSlideCompChart", "对比分析");
        }

        private void FrmVoteBar_PanelEnabledEvent(bool enabled)
        {
            this.Enabled = enabled;
        }

        private void FrmSystemSet_LanguageSetEvent()
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            gbxSet.Text = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSlideCompChart", "对比分析");
        }

        public System.Drawing.Color PanelColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        /// <summary>
        /// 设定面板参数
        /// </summary>
        private TagSet mTagSet = null;
        public TagSet TagSet
        {
            get
            {
                return mTagSet;
            }
            set
            {
                mTagSet = value;
            }
        }

        private bool IsLoad = false;

        /// <summary>
        /// LstSlideIds[i] is the SlideID of item i in both cboSlide1 and cboSlide2. The three lists
        /// are filled together and must stay aligned.
        /// </summary>
        private List<int> LstSlideIds = new List<int>();

        /// <summary>
        /// 加载界面参数
        /// </summary>
        public void LoadData()
        {
            IsLoad = true;

            // IsLoad is already true, so any SelectedIndexChanged raised while the items are
            // cleared or preselected is ignored by cboSlide_SelectedIndexChanged.
            LstSlideIds.Clear();
            cboSlide1.Items.Clear();
            cboSlide2.Items.Clear();

            Microsoft.Office.Interop.PowerPoint._Presentation pptPresentation = Globals.TorteNixARSAddIn.Application.ActivePresentation;
            // The Slides collection is 1-based, so i runs from 1 to Count and also numbers the
            // item text, such as "3. " plus the title for the third slide.
            for (int i = 1; i <= pptPresentation.Slides.Count; i++)
            {
                Slide sld = pptPresentation.Slides[i];
                switch (PPTOper.GetSlideType(sld))
                {
                    case ResponseType.Group:
                    case ResponseType.Choice:
                    case ResponseType.Judge:
                    case ResponseType.Vote:
                    case ResponseType.Grade:
                        string str = i + ". " + PPTOper.GetSlideTitle(sld);
                        cboSlide1.Items.Add(str);
                        cboSlide2.Items.Add(str);
                        LstSlideIds.Add(sld.SlideID);
                        break;
                }
            }

            List<int> lst = GetSlideCompIds(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
            int index;
            // Only the first two stored IDs are used. An ID that is not in the list, such as one
            // for a slide of another type, leaves that combo unselected.
            if (lst.Count >= 1)
            {
                index = LstSlideIds.IndexOf(lst[0]);
                if (index >= 0) cboSlide1.SelectedIndex = index;
            }
            if (lst.Count >= 2)
            {
                index = LstSlideIds.IndexOf(lst[1]);
                if (index >= 0) cboSlide2.SelectedIndex = index;
            }

            IsLoad = false;

            // The chart is rebuilt after IsLoad is cleared, reflecting the preselection just made.
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(false, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        /// <summary>
        /// Splits a slide's SlideCompChartIds tag, for example "256,260", into integer IDs. It
        /// keeps only the IDs that FindBySlideID resolves in the active presentation; an ID whose
        /// lookup throws or returns null is dropped. Any other exception is logged, and the IDs
        /// gathered so far are returned.
        /// </summary>
        public static List<int> GetSlideCompIds(Slide sld)
        {
            List<int> lst = new List<int>();
            try
            {
                TagSet tagSetS = new TagSet(sld.Tags);
                string str = tagSetS.GetValue(TagKey.SlideCompChartIds).Value;
                string[] sts = str.Split(',');
                foreach (string s in sts)
                {
                    int sid = ConvertOper.Convert(s).ToInt;
                    Slide slide = null;
                    try
                    {
                        slide = Globals.TorteNixARSAddIn.Application.ActivePresentation.Slides.FindBySlideID(sid);
                    }
                    catch { }
                    if (slide == null) continue;
                    lst.Add(sid);
                }
            }
            catch (System.Exception err)
            {
                SystemLog.WriterLog(err, "");
            }
            return lst;
        }

        /// <summary>
        /// 改变部分参数
        /// </summary>
        public void ChangeData(TagKey tagKey, object value)
        {

        }

        private void PanelSlideCompChart_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the string that GetSlideCompIds parses, as "id1,id2". If only one combo has a
        /// selection it holds that one ID, and with neither it is "". For example, cboSlide1 on an
        /// item with ID 256 and cboSlide2 unselected give "256". On an exception, the string built
        /// so far is returned.
        /// </summary>
        private string GetSlideIdsSet()
        {
            string str = "";
            try
            {
                if (cboSlide1.SelectedIndex >= 0)
                {
                    str += LstSlideIds[cboSlide1.SelectedIndex].ToString();
                }
                if (cboSlide2.SelectedIndex >= 0)
                {
                    if (str.Length > 0) str += ",";
                    str += LstSlideIds[cboSlide2.SelectedIndex].ToString();
                }
            }
            catch { }
            return str;
        }

        /// <summary>
        /// Both combo boxes share this handler. It returns at once during LoadData; otherwise it
        /// saves the pair and rebuilds the chart.
        /// </summary>
        private void cboSlide_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoad) return;
            this.TagSet.SetValue(TagKey.SlideCompChartIds, GetSlideIdsSet());
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(false, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        public System.Windows.Forms.ComboBox cboSlide1;
        public System.Windows.Forms.Label lblSlide1;
        public System.Windows.Forms.ComboBox cboSlide2;
        public System.Windows.Forms.Label lblSlide2;
        public System.Windows.Forms.GroupBox gbxSet;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Detaches the two static handlers added in the constructor, so a disposed panel no longer
        /// receives broadcasts.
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
        /// The items added here to both combo boxes are discarded by LoadData, which refills them
        /// from the presentation.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboSlide1 = new System.Windows.Forms.ComboBox();
            this.lblSlide1 = new System.Windows.Forms.Label();
            this.gbxSet = new System.Windows.Forms.GroupBox();
            this.cboSlide2 = new System.Windows.Forms.ComboBox();
            this.lblSlide2 = new System.Windows.Forms.Label();
            this.gbxSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboSlide1
            // 
            this.cboSlide1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSlide1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlide1.FormattingEnabled = true;
            this.cboSlide1.Items.AddRange(new object[] {
            "按OK提交",
            "自动提交"});
            this.cboSlide1.Location = new System.Drawing.Point(3, 38);
            this.cboSlide1.Name = "cboSlide1";
            this.cboSlide1.Size = new System.Drawing.Size(205, 20);
            this.cboSlide1.TabIndex = 8;
            this.cboSlide1.SelectedIndexChanged += new System.EventHandler(this.cboSlide_SelectedIndexChanged);
            // 
            // lblSlide1
            // 
            this.lblSlide1.AutoSize = true;
            this.lblSlide1.Location = new System.Drawing.Point(3, 23);
            this.lblSlide1.Name = "lblSlide1";
            this.lblSlide1.Size = new System.Drawing.Size(71, 12);
            this.lblSlide1.TabIndex = 9;
            this.lblSlide1.Text = "对比幻灯片1";
            // 
            // gbxSet
            // 
            this.gbxSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSet.Controls.Add(this.cboSlide2);
            this.gbxSet.Controls.Add(this.lblSlide2);
            this.gbxSet.Controls.Add(this.cboSlide1);
            this.gbxSet.Controls.Add(this.lblSlide1);
            this.gbxSet.Location = new System.Drawing.Point(0, 0);
            this.gbxSet.Name = "gbxSet";
            this.gbxSet.Size = new System.Drawing.Size(210, 112);
            this.gbxSet.TabIndex = 10;
            this.gbxSet.TabStop = false;
            this.gbxSet.Text = "对比分析";
            // 
            // cboSlide2
            // 
            this.cboSlide2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSlide2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlide2.FormattingEnabled = true;
            this.cboSlide2.Items.AddRange(new object[] {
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
            this.cboSlide2.Location = new System.Drawing.Point(3, 82);
            this.cboSlide2.Name = "cboSlide2";
            this.cboSlide2.Size = new System.Drawing.Size(205, 20);
            this.cboSlide2.TabIndex = 8;
            this.cboSlide2.SelectedIndexChanged += new System.EventHandler(this.cboSlide_SelectedIndexChanged);
            // 
            // lblSlide2
            // 
            this.lblSlide2.AutoSize = true;
            this.lblSlide2.Location = new System.Drawing.Point(3, 67);
            this.lblSlide2.Name = "lblSlide2";
            this.lblSlide2.Size = new System.Drawing.Size(71, 12);
            this.lblSlide2.TabIndex = 9;
            this.lblSlide2.Text = "对比幻灯片2";
            // 
            // PanelSlideCompChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxSet);
            this.Name = "PanelSlideCompChart";
            this.Size = new System.Drawing.Size(210, 116);
            this.Load += new System.EventHandler(this.PanelSlideCompChart_Load);
            this.gbxSet.ResumeLayout(false);
            this.gbxSet.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
