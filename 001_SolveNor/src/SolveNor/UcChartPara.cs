/*
 * Shows a WinForms panel that edits chart settings kept in a TagSet and pushes each change into
 * the slide being edited in PowerPoint. LoadData copies TagSet values into the combo boxes and
 * checkboxes, filling gaps with defaults chosen by response type. The change handlers write the
 * chosen ComboItem EnumValue back to the TagSet, some also to the system config, and then rebuild
 * the chart through PPTEdit.InitChart, usually after PPTOper.SaveChartPosition has stored the
 * current placement. Language and global-setting events from FrmSystemSet repopulate the controls
 * from the TagSet, and InitPanelPar hides rows and restacks the rest. TagSet must be assigned
 * before LoadData or any handler that reads it runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using PPT = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using GeneralLib;


namespace SolveNor
{
    ///<summary>
    ///图表参数控件。
    /// </summary>
    public class UcChartPara : System.Windows.Forms.UserControl,
                               IPanel
    {
        public System.Windows.Forms.GroupBox gbxChartSet;
        private System.Windows.Forms.ComboBox cboChartLabel;
        public System.Windows.Forms.ComboBox cboChartType;
        private System.Windows.Forms.Button btnChartSet;
        private System.Windows.Forms.Label lblChartRate;
        private System.Windows.Forms.ComboBox cboChartRate;
        private System.Windows.Forms.ComboBox cboChartShow;
        private System.Windows.Forms.Label lblChartShow;
        private System.Windows.Forms.Label lblChartType;
        private System.Windows.Forms.Label lblChartLabel;
        private System.Windows.Forms.ComboBox cobNumberDec;
        private System.Windows.Forms.Label lblDec;
        private System.Windows.Forms.ComboBox cobPercentDec;
        private System.Windows.Forms.Label lblChartPointWidth;
        private System.Windows.Forms.ComboBox cboChartPointWidth;
        public System.Windows.Forms.CheckBox chk3D;
        public System.Windows.Forms.CheckBox chkShowItemText;
        private System.Windows.Forms.Button btnChartRefresh;
        public System.Windows.Forms.CheckBox chkShowWindow;

        /// <summary>
        /// Static, so it is shared by every instance. While true, chk3D_CheckedChanged and
        /// chkShowWindow_CheckedChanged return at once, so their Checked state can be set without
        /// writing to the TagSet or rebuilding the chart.
        /// </summary>
        public static bool IsGlobalSet = false;

        //************;
        //属性;
        //**************;
        private TagSet tagSet = null;
        /// <summary>
        /// 业务对象。
        /// </summary>
        public TagSet TagSet
        {
            get { return tagSet; }
            set { tagSet = value; }
        }

        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public UcChartPara()
        {
            //创建可视化控件树，加载资源文件，初始化语言支持。
            InitializeComponent();
            //定制语言改变事件挂接事件处理函数。
            FrmSystemSet.LanguageSetEvent +=
                new FrmSystemSet.LanguageSetEventHander(
                    FrmSystemSet_LanguageSetEvent);
            // Global-setting changes are pushed from FrmSystemSet and handled by re-reading the
            // TagSet into the controls.
            FrmSystemSet.GlobalSetChangeEvent +=
                new FrmSystemSet.GlobalSetChangeEventHander(
                    FrmSystemSet_GlobalSetChangeEvent);
            // Static events: released when the control is destroyed.
            Disposed += delegate
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the earlier subscription. Without it, the static events would keep the disposed
                // control reachable and keep calling into it.
                FrmSystemSet.LanguageSetEvent -= new FrmSystemSet.LanguageSetEventHander(FrmSystemSet_LanguageSetEvent);
                FrmSystemSet.GlobalSetChangeEvent -= new FrmSystemSet.GlobalSetChangeEventHander(FrmSystemSet_GlobalSetChangeEvent);
            };
            //定制大小改变挂接事件处理函数。
            this.gbxChartSet.Resize +=
                new System.EventHandler(this.gbxChartSet_Resize);
            // Sizes the user control to the group box so no empty band is left below it;
            // InitPanelPar recomputes this after rows are hidden.
            this.Height = gbxChartSet.Bottom;
            //初始化ComBox。
            IniComBoBox();
        }

        /// <summary>
        /// Places every combo box in the right half of the group box. For a client width of 237, lf
        /// is 118 and cw is 115. The two decimal boxes split cw minus a 2 px gap: each is (115-2)/2
        /// = 56 wide, and cobPercentDec starts at 118+56+2 = 176.
        /// </summary>
        private void gbxChartSet_Resize(object sender, EventArgs e)
        {
            int lf = gbxChartSet.ClientSize.Width / 2; //ComboBox左坐标。
            int cw = lf - 3; //ComboBox宽度。

            cboChartType.Left = lf;
            cboChartType.Width = cw;
            cboChartLabel.Left = lf;
            cboChartLabel.Width = cw;

            cobNumberDec.Left = lf;
            cobNumberDec.Width = (cw - 2) / 2;
            cobPercentDec.Left = cobNumberDec.Right + 2;
            cobPercentDec.Width = cobNumberDec.Width;

            cboChartShow.Left = lf;
            cboChartShow.Width = cw;
            cboChartRate.Left = lf;
            cboChartRate.Width = cw;
            cboChartPointWidth.Left = lf;
            cboChartPointWidth.Width = cw;
        }

        /// <summary>
        /// Re-reads type, decimals, label format, show time, percent base and 3D from the TagSet
        /// with GetValue, without defaults. Setting SelectedIndex or Checked raises the matching
        /// handlers, which save and rebuild the chart; chk3D is skipped only while IsGlobalSet is
        /// true. Any exception ends the refresh silently and leaves the remaining controls as they
        /// were.
        /// </summary>
        private void FrmSystemSet_GlobalSetChangeEvent()
        {
            try
            {
                int index = ComboBoxOper.GetIndexByValue(this.cboChartType,
                    this.TagSet.GetValue(TagKey.ChartPara_Type).Value);
                this.cboChartType.SelectedIndex = index;
                this.cobNumberDec.Text =
                    this.TagSet.GetValue(TagKey.ChartPara_NumberDec).Value;
                this.cobPercentDec.Text =
                    this.TagSet.GetValue(TagKey.ChartPara_PercentDec).Value;

                index = ComboBoxOper.GetIndexByValue(this.cboChartLabel,
                    this.TagSet.GetValue(TagKey.ChartPara_DataFormat).Value);
                this.cboChartLabel.SelectedIndex = index;
                index = ComboBoxOper.GetIndexByValue(this.cboChartShow,
                    this.TagSet.GetValue(TagKey.ChartPara_ShowTime).Value);
                this.cboChartShow.SelectedIndex = index;

                index = ComboBoxOper.GetIndexByValue(this.cboChartRate,
                    this.TagSet.GetValue(TagKey.ChartPara_DataPercentBase).Value);
                this.cboChartRate.SelectedIndex = index;
                this.chk3D.Checked = Convert.ToInt32(this.TagSet.GetValue(TagKey.ChartPara_Show3D).Value) == 1;
            }
            catch { }
        }

        /// <summary>
        /// Stores the chart position before the modal colour dialog opens, then reactivates the
        /// slide show window through FrmVoteBar after the dialog closes.
        /// </summary>
        private void btnChartSet_Click(object sender, EventArgs e)
        {
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);
            using (FrmChartSet frmChartSet = new FrmChartSet())
                frmChartSet.ShowDialog();
            FrmVoteBar.ActivateSlideShowWindow();


        }
        /// <summary>
        /// 初始化面板参数。
        /// </summary>
        /// <param name="showLabel">是否显示标签样式。</param>
        /// <param name="showDec">是否显示小数位数。</param>
        /// <param name="showShow">是否显示图表显示。</param>
        /// <param name="showRate">是否显示比率统计。</param>
        /// <param name="showPointWidth">是否显示柱状宽度。</param>
        /// <param name="showItemText">是否显示选项文本。</param>
        public void InitPanelPar(bool showLabel, bool showDec, bool showShow,
            bool showRate, bool showPointWidth, bool showItemText)
        {
            // Each chained assignment gives a label and its combo box the same visibility.
            lblChartLabel.Visible = cboChartLabel.Visible = showLabel;
            lblDec.Visible =
                cobNumberDec.Visible = cobPercentDec.Visible = showDec;


            lblChartShow.Visible = cboChartShow.Visible = showShow;
            lblChartRate.Visible = cboChartRate.Visible = showRate;
            lblChartPointWidth.Visible = cboChartPointWidth.Visible =
                showPointWidth;
            chkShowItemText.Visible = showItemText;

            List<Control> lct = new List<Control>();
            // ct tracks the lowest visible control, and each visible row is placed 5 px below it
            // with its label 3 px lower to line up with the combo text. For example, cboChartType
            // at Top 22 with height 20 has Bottom 42, so cboChartLabel goes to 47 and
            // lblChartLabel to 50.
            Control ct = cboChartType; //最后一个可见的控件。
            if (cboChartLabel.Visible)
            {
                cboChartLabel.Top = ct.Bottom + 5;
                ct = cboChartLabel;
                lblChartLabel.Top = ct.Top + 3;
            }
            // The two decimal boxes share showDec, so checking one covers both. They get the same
            // Top, and cobNumberDec becomes the reference for the next row.
            if (cobPercentDec.Visible)
            {
                cobNumberDec.Top = cobPercentDec.Top = ct.Bottom + 5;
                ct = cobNumberDec;
                lblDec.Top = ct.Top + 3;
            }
            if (cboChartShow.Visible)
            {
                cboChartShow.Top = ct.Bottom + 5;
                ct = cboChartShow;
                lblChartShow.Top = ct.Top + 3;
            }
            if (cboChartRate.Visible)
            {
                cboChartRate.Top = ct.Bottom + 5;
                ct = cboChartRate;
                lblChartRate.Top = ct.Top + 3;
            }
            if (cboChartPointWidth.Visible)
            {
                cboChartPointWidth.Top = ct.Bottom + 5;
                ct = cboChartPointWidth;
                lblChartPointWidth.Top = ct.Top + 3;
            }
            if (chkShowItemText.Visible)
            {
                chkShowItemText.Top = ct.Bottom + 5;
                ct = chkShowItemText;
            }


            // The 3D and pop-up checkboxes and both buttons are never hidden, so they are always
            // stacked below the last visible row.
            chk3D.Top = ct.Bottom + 5;
            chkShowWindow.Top = chk3D.Bottom + 5;
            btnChartSet.Top = chkShowWindow.Bottom + 5;
            btnChartRefresh.Top = btnChartSet.Bottom + 5;

            // Leaves 10 px below the refresh button and matches the control height to the group
            // box.
            gbxChartSet.Height = btnChartRefresh.Bottom + 10;
            this.Height = gbxChartSet.Height;
        }
        /// <summary>
        /// 将图表参数赋值至控件。
        /// </summary>
        public void LoadData()
        {
            //1.图表类型保存先，为了不执行两次cboChartType_SelectedIndexChanged
            //两次刷新会导致Chart绑定出现异常;
            int oldChartType = cboChartType.SelectedIndex;
            // The default is None, so when the TagSet lacks ResponseType the later switches fall
            // to their default branches.
            ResponseType responseType = ResponseType.None;
            int index = 0;
            string beValue = this.TagSet.LoadValue(TagKey.ChartPara_Type, "").Value;
            responseType = EnumName<ResponseType>.GetEnum(this.TagSet.LoadValue(TagKey.ResponseType, ResponseType.None).Value);
            string chartType = "";
            // An empty stored chart type is replaced by a default for the response type: pie for
            // SignIn, horizontal bar for the listed question types, and vertical column otherwise.
            if (beValue == "")
            {
                switch (responseType)
                {
                    case ResponseType.SignIn:
                        chartType = "ctPie";
                        break;
                    case ResponseType.Group:
                    case ResponseType.Choice:
                    case ResponseType.Judge:
                    case ResponseType.Order:
                    case ResponseType.Vote:
                    case ResponseType.Grade:
                    case ResponseType.SlideCompChart:
                        chartType = "ctBar";
                        break;
                    case ResponseType.ScoreRankChart://按题成绩统计。
                    case ResponseType.ScoreRankGroupChart://分组比较。
                        chartType = "ctColumn";
                        break;
                    default:
                        chartType = "ctColumn";
                        break;
                }
            }
            else
            {
                chartType = beValue;
            }
            index = ComboBoxOper.GetIndexByValue(cboChartType, chartType);
            cboChartType.SelectedIndex = index;

            // A ComboBox raises SelectedIndexChanged only when the index actually changes. When
            // the new index equals the old one, the handler is called directly so the chart is
            // still rebuilt exactly once.
            if (index == oldChartType)
                cboChartType_SelectedIndexChanged(null, null);

            index = ComboBoxOper.GetIndexByValue(cboChartLabel,
                this.TagSet.LoadValue(TagKey.ChartPara_DataFormat, "ltNumberValue").Value);
            cboChartLabel.SelectedIndex = index;


            // ReadOnlyPPT is remembered so it can be cleared only around the NumberDec writes
            // below and then restored; the ShowTime writes run under the current setting.
            bool currentReadOnly = this.TagSet.ReadOnlyPPT;

            switch (responseType)
            {
                case ResponseType.ScoreRankChart://按题成绩统计。
                    this.TagSet.SetValue(TagKey.ChartPara_ShowTime, "csStart");
                    // Index 1 is the csStart item in the cboChartShow list built by IniComBoBox,
                    // where csStop is 0.
                    index = 1;
                    this.TagSet.ReadOnlyPPT = false;
                    this.TagSet.SetValue(TagKey.ChartPara_NumberDec, 0);
                    this.TagSet.ReadOnlyPPT = currentReadOnly;
                    break;
                case ResponseType.ScoreRankGroupChart://分组比较。
                    this.TagSet.SetValue(TagKey.ChartPara_ShowTime, "csStart");
                    index = 1;
                    this.TagSet.ReadOnlyPPT = false;
                    this.TagSet.SetValue(TagKey.ChartPara_NumberDec, 2);
                    this.TagSet.ReadOnlyPPT = currentReadOnly;
                    break;
                case ResponseType.SlideCompChart:
                    this.TagSet.SetValue(TagKey.ChartPara_ShowTime, "csStart");
                    index = 1;
                    this.TagSet.ReadOnlyPPT = false;
                    this.TagSet.SetValue(TagKey.ChartPara_NumberDec, 0);
                    this.TagSet.ReadOnlyPPT = currentReadOnly;
                    break;
                default:
                    // The other response types use the stored show time, defaulting to csStop.
                    index = ComboBoxOper.GetIndexByValue(cboChartShow,
                    this.TagSet.LoadValue(TagKey.ChartPara_ShowTime, "csStop").Value);
                    cobNumberDec.Text =
                       this.TagSet.LoadValue(TagKey.ChartPara_NumberDec, 0).Value;
                    break;
            }
            // Items are added to or removed from slot 2 of cboChartRate before the stored percent
            // base is looked up, so a stored crVoteYesNo or crChoiceCount value can be matched at
            // index 2.
            InitChartRateVote(responseType);
            InitChartRateChoiceCount(responseType);
            cboChartShow.SelectedIndex = index;

            index = ComboBoxOper.GetIndexByValue(cboChartRate,
                this.TagSet.LoadValue(TagKey.ChartPara_DataPercentBase, "crParticipant").Value);
            cboChartRate.SelectedIndex = index;

            // Reloaded after the switch, so score and comparison charts show the 0 or 2 just
            // written. The defaults are 0 number decimals and 1 percent decimal.
            cobNumberDec.Text =
                this.TagSet.LoadValue(TagKey.ChartPara_NumberDec, 0).Value;
            cobPercentDec.Text =
                this.TagSet.LoadValue(TagKey.ChartPara_PercentDec, 1).Value;


            // Only a stored value of exactly 1 checks the box; 0, the default, or any other value
            // leaves it clear.
            chk3D.Checked = this.TagSet.LoadValue(TagKey.ChartPara_Show3D, 0).ToInt == 1;
            chkShowWindow.Checked = this.TagSet.LoadValue(TagKey.ChartPara_ShowWindow, 0).ToInt == 1;


            // A failure while loading the bar width is ignored and leaves the previous selection
            // in place.
            try
            { cboChartPointWidth.Text = this.TagSet.LoadValue(TagKey.ChartPointWidth, "0.5").Value; }
            catch { }

            chkShowItemText.Checked = this.TagSet.LoadValue(TagKey.ChartShowItemText, 0).ToInt == 1;

            // The panel is reused from slide to slide, so everything is enabled again before the
            // switch below disables fields for certain chart types.
            cboChartLabel.Enabled = true;
            cobNumberDec.Enabled = true;
            cobPercentDec.Enabled = true;
            cboChartShow.Enabled = true;
            cboChartRate.Enabled = true;


            // Sets panel visibility by response type. Order questions show it only when
            // Order_ScoreMode is 1, and unlisted types hide it. Handlers guarded by Visible do
            // nothing while it is hidden.
            switch (responseType)
            {
                case ResponseType.SignIn:
                case ResponseType.Group:
                case ResponseType.Choice:
                case ResponseType.Judge:
                case ResponseType.Vote:
                case ResponseType.Grade:
                    this.Visible = true;
                    break;
                case ResponseType.Order://排序题。
                    int mode = this.TagSet.GetValue(TagKey.Order_ScoreMode).ToInt;
                    this.Visible = mode == 1; //是打分排名;
                    break;
                case ResponseType.ScoreRankChart://按题成绩统计。
                case ResponseType.ScoreRankGroupChart://分组比较。
                    cboChartLabel.Enabled = false;
                    cobNumberDec.Enabled = false;
                    cobPercentDec.Enabled = false;
                    cboChartShow.Enabled = false;
                    cboChartRate.Enabled = false;
                    this.Visible = true;
                    break;
                case ResponseType.SlideCompChart:
                    cboChartShow.Enabled = false;
                    this.Visible = true;
                    break;
                default:
                    this.Visible = false;
                    break;
            }
            // Sign-in charts are forced to index 0 (crParticipant) and locked. Setting the index
            // raises cboChartRate_SelectedIndexChanged when the index changes, and that handler
            // stores the value.
            switch (responseType)
            {
                case ResponseType.SignIn:
                    cboChartRate.SelectedIndex = 0;
                    cboChartRate.Enabled = false;
                    break;
            }
        }


        /// <summary>
        /// Adds the crVoteYesNo item as slot 2 only for a Vote slide with Vote_OptionCount 3, and
        /// only when slot 2 is free. Otherwise it removes slot 2, but only if slot 2 holds
        /// crVoteYesNo. Before removal, a selection on slot 2 is moved to 1 so the selection never
        /// refers to the removed item. InitChartRateChoiceCount shares the same slot.
        /// </summary>
        public void InitChartRateVote(ResponseType responseType)
        {
            if (responseType == ResponseType.Vote && this.TagSet.GetValue(TagKey.Vote_OptionCount).ToInt == 3)
            {
                if (cboChartRate.Items.Count < 3)
                {
                    string text = GlobalInfo.SysLanguage.LPT.ReadString("ucChartPara", "cboChartRate_Text_2", "按赞成/反对数");
                    cboChartRate.Items.Add(new ComboItem(2, text, "crVoteYesNo"));
                }
            }
            else
            {
                if (cboChartRate.Items.Count > 2
                    && ((ComboItem)cboChartRate.Items[2]).EnumValue == "crVoteYesNo")
                {
                    if (cboChartRate.SelectedIndex == 2)
                        cboChartRate.SelectedIndex = 1;
                    cboChartRate.Items.RemoveAt(2);
                }
            }
        }
        /// <summary>
        /// Handles the crChoiceCount item in slot 2 the same way, but only for Choice slides under
        /// one OEMLogos setting. It removes slot 2 only when slot 2 holds its own item, and it adds
        /// nothing while the vote item fills that slot.
        /// </summary>
        public void InitChartRateChoiceCount(ResponseType responseType)
        {
            if (GlobalInfo.OEMLogo == OEMLogos.oemEasyTest && responseType == ResponseType.Choice)
            {
                if (cboChartRate.Items.Count < 3)
                {
                    string text = GlobalInfo.SysLanguage.LPT.ReadString("ucChartPara", "cboChartRate_Text_ChoiceCount", "按反馈次数");
                    cboChartRate.Items.Add(new ComboItem(2, text, "crChoiceCount"));
                }
            }
            else
            {
                if (cboChartRate.Items.Count > 2
                    && ((ComboItem)cboChartRate.Items[2]).EnumValue == "crChoiceCount")
                {
                    if (cboChartRate.SelectedIndex == 2)
                        cboChartRate.SelectedIndex = 1;
                    cboChartRate.Items.RemoveAt(2);
                }
            }
        }
        private void FrmSystemSet_LanguageSetEvent()
        {
            // cboChartPointWidth stays disabled during the reload. Its own handler and
            // chkShowItemText_CheckedChanged both test its Enabled flag, so the selections made
            // below are not written back and do not rebuild the chart.
            cboChartPointWidth.Enabled = false;
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            int index = 0;
            string beValue = this.TagSet.GetValue(TagKey.ChartPara_Type).Value;

            index = ComboBoxOper.GetIndexByValue(cboChartType, beValue);
            cboChartType.SelectedIndex = index;

            index = ComboBoxOper.GetIndexByValue(cboChartLabel,
                this.TagSet.GetValue(TagKey.ChartPara_DataFormat).Value);
            cboChartLabel.SelectedIndex = index;
            index = ComboBoxOper.GetIndexByValue(cboChartShow,
                this.TagSet.GetValue(TagKey.ChartPara_ShowTime).Value);
            cboChartShow.SelectedIndex = index;

            index = ComboBoxOper.GetIndexByValue(cboChartRate,
                this.TagSet.GetValue(TagKey.ChartPara_DataPercentBase).Value);
            cboChartRate.SelectedIndex = index;

            // The decimal lists are rebuilt with 0 to 6. Clearing them drops the selection, which
            // is then restored from the TagSet text.
            cobNumberDec.Items.Clear();
            cobPercentDec.Items.Clear();
            for (int i = 0; i <= 6; i++)
            {
                cobNumberDec.Items.Add(i.ToString());
                cobPercentDec.Items.Add(i.ToString());
            }
            cobNumberDec.Text = this.TagSet.GetValue(TagKey.ChartPara_NumberDec).Value;
            cobPercentDec.Text = this.TagSet.GetValue(TagKey.ChartPara_PercentDec).Value;

            ResponseType responseType = ResponseType.None;
            responseType = EnumName<ResponseType>.GetEnum(this.TagSet.LoadValue(TagKey.ResponseType, ResponseType.None).Value);
            InitChartRateVote(responseType);
            InitChartRateChoiceCount(responseType);
            LoadCboChartPointWidth(true);
            cboChartPointWidth.Enabled = true;
        }

        /// <summary>
        /// 加载 柱状宽度 下拉菜单;
        /// </summary>
        private void LoadCboChartPointWidth(bool beSetVal)
        {
            // Index 0 is 0.5 as the default, followed by 1.0 down to 0.1. i/10.0 formatted with F1
            // yields one digit after the separator, for example 7 becomes 0.7.
            cboChartPointWidth.Items.Clear();
            cboChartPointWidth.Items.Add("0.5");
            for (int i = 10; i >= 1; i--)
                cboChartPointWidth.Items.Add((i / 10.0).ToString("F1"));

            if (beSetVal)
            {
                string s=this.TagSet.GetValue(TagKey.ChartPointWidth).Value;
                // An empty stored width selects index 0, which is 0.5; any other stored value is
                // assigned as text.
                if (s.Length > 0)
                    cboChartPointWidth.Text = s;
                else
                    cboChartPointWidth.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 选项图表类型后初始化图表大小比例.
        /// </summary>
        public void cboChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the position, stores the selected EnumValue as the chart type, calls
            // PPTOper.SetFontSize with 0, and rebuilds the chart. LoadData relies on this running
            // exactly once per load.
            int index = cboChartType.SelectedIndex;
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);
            this.TagSet.SetValue(TagKey.ChartPara_Type, ((ComboItem)cboChartType.Items[index]).EnumValue);
            PPTOper.SetFontSize(0, TagSet);
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        /// <summary>
        /// 把"标签样式"的改变保存到相应的图表。
        /// </summary>
        private void cboChartLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cboChartLabel.SelectedIndex;
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);
            // Pictrue_ShowByHand is reset to 0 before the new label format is stored and the chart
            // is rebuilt.
            this.TagSet.SetValue(TagKey.Pictrue_ShowByHand, 0);
            this.TagSet.SetValue(TagKey.ChartPara_DataFormat,
                ((ComboItem)cboChartLabel.Items[index]).EnumValue);
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);

        }

        /// <summary>
        /// 改变图表显示状态。
        /// </summary>
        private void cboChartShow_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cboChartShow.SelectedIndex;
            // Pictrue_ShowByHand is reset only when the selection differs from the stored show
            // time, so reselecting the same value keeps it.
            string show = this.TagSet.GetValue(TagKey.ChartPara_ShowTime).Value;
            if (show != ((ComboItem)cboChartShow.Items[index]).EnumValue)
                this.TagSet.SetValue(TagKey.Pictrue_ShowByHand, 0);
            if (this.Visible)
            {
                // While the panel is hidden nothing is stored. Otherwise the value is written to
                // both the system config and the TagSet.
                GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartShow",
                    ((ComboItem)cboChartShow.Items[index]).EnumValue);
                this.TagSet.SetValue(TagKey.ChartPara_ShowTime,
                    ((ComboItem)cboChartShow.Items[index]).EnumValue);

                string showTime = ((ComboItem)cboChartShow.Items[index]).EnumValue;


                PPT.Shape shape = null;
                // Every shape named pic on the slide is hidden for csHide and shown for any other
                // value.
                foreach (PPT.Shape sp in Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Shapes)
                {
                    if (sp.Name == "pic")
                    {
                        if (showTime == "csHide")
                            sp.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                        else
                            sp.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                        shape = sp;
                    }
                }

                // When no pic shape exists yet, InitChart with false as its first argument is
                // called, and the same visibility pass is repeated over the new shapes.
                if (shape == null)
                {
                    Globals.TorteNixARSAddIn.PPTEdit.InitChart(false, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
                    foreach (PPT.Shape sp in Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Shapes)
                    {
                        if (sp.Name == "pic")
                        {
                            if (showTime == "csHide")
                                sp.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                            else
                                sp.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                            shape = sp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 手动保存 从"按参与人数"变成为"按提交人数"以及相反情况;
        /// </summary>
        private void cboChartRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the new percent base and rebuilds the chart. It then refreshes the five
            // data-label kinds listed below so their text follows the new base.
            int index = cboChartRate.SelectedIndex;
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);
            this.TagSet.SetValue(TagKey.ChartPara_DataPercentBase,
                ((ComboItem)cboChartRate.Items[index]).EnumValue);
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.CRRECTNOP);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.CRRECTNOPV);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTENO);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTENOP);
            Globals.TorteNixARSAddIn.PPTEdit.RefreshLabelEdit(DataLabelType.VOTENOPV);
        }

        /// <summary>
        /// 初始化下拉菜单。
        /// </summary>
        private void IniComBoBox()
        {
            // Replaces the designer string items with ComboItem objects. The EnumValue strings are
            // what the TagSet stores and what GetIndexByValue matches.
            cboChartType.Items.Clear();
            cboChartType.Items.Add(new ComboItem(0, "垂直柱状图", "ctColumn"));
            cboChartType.Items.Add(new ComboItem(1, "水平柱状图", "ctBar"));
            cboChartType.Items.Add(new ComboItem(2, "垂直方块图", "ctColumnBox"));
            cboChartType.Items.Add(new ComboItem(3, "水平方块图", "ctBarBox"));
            cboChartType.Items.Add(new ComboItem(4, "饼图", "ctPie"));
            cboChartType.Items.Add(new ComboItem(5, "文本", "ctText"));
            cboChartType.DisplayMember = "Name";
            cboChartType.ValueMember = "EnumValue";

            cboChartLabel.Items.Clear();
            cboChartLabel.Items.Add(new ComboItem(0, "#", "ltNumberValue"));
            cboChartLabel.Items.Add(new ComboItem(1, "0.0%", "ltPercent"));
            cboChartLabel.Items.Add(new ComboItem(2, "#+0.0%", "ltNumberValueAndPercent"));
            cboChartLabel.Items.Add(new ComboItem(3, "不显示", "ltNone"));
            cboChartLabel.DisplayMember = "Name";
            cboChartLabel.ValueMember = "EnumValue";

            cboChartShow.Items.Clear();
            cboChartShow.Items.Add(new ComboItem(0, "停止时显示", "csStop"));
            cboChartShow.Items.Add(new ComboItem(1, "开始时显示", "csStart"));
            cboChartShow.Items.Add(new ComboItem(2, "手动显示", "csHandle"));
            // The csHide item exists only under one OEMLogos setting; without it, a stored csHide
            // value has no matching item.
            if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker)
                cboChartShow.Items.Add(new ComboItem(3, "隐藏图表", "csHide"));
            cboChartShow.DisplayMember = "Name";
            cboChartShow.ValueMember = "EnumValue";

            // Only two base items are added here. Slot 2 is managed by InitChartRateVote and
            // InitChartRateChoiceCount.
            cboChartRate.Items.Clear();
            cboChartRate.Items.Add(new ComboItem(0, "按参与人数", "crParticipant"));
            cboChartRate.Items.Add(new ComboItem(1, "按反馈人数", "crResponse"));;
            cboChartRate.DisplayMember = "Name";
            cboChartRate.ValueMember = "EnumValue";

            cobNumberDec.Items.Clear();
            cobPercentDec.Items.Clear();
            for (int i = 0; i <= 6; i++)
            {
                cobNumberDec.Items.Add(i.ToString());
                cobPercentDec.Items.Add(i.ToString());
            }

            // Passes false because TagSet is still null while the constructor runs, so no stored
            // width can be read yet.
            LoadCboChartPointWidth(false);
        }

        /// <summary>
        /// 改变了"显示选项文本"选项。
        /// </summary>
        private void chkShowItemText_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The Enabled test on cboChartPointWidth suppresses writes while
                // FrmSystemSet_LanguageSetEvent is repopulating the controls.
                if (cboChartPointWidth.Enabled)
                {
                    int isShowItemText = chkShowItemText.Checked ? 1 : 0;
                    this.TagSet.SetValue(TagKey.ChartShowItemText, isShowItemText);
                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartShowItemText", isShowItemText);

                    Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
                }
            }
        }

        /// <summary>
        /// 改变"3D显示"标记时执行。
        /// </summary>
        public void chk3D_CheckedChanged(object sender, EventArgs e)
        {
            if (IsGlobalSet) return;
            // CountChange is cleared before the 3D flag is stored and the chart is rebuilt.
            Globals.TorteNixARSAddIn.PPTEdit.CountChange = false;
            this.TagSet.SetValue(TagKey.ChartPara_Show3D, chk3D.Checked ? 1 : 0);
            PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);

            float Left = this.TagSet.GetValue(TagKey.Picture_Left_Bar).ToFloat;
            float Top = this.TagSet.GetValue(TagKey.Picture_Top_Bar).ToFloat;

            // Turning 3D on moves the stored bar picture up and left by 15 and 10, but only when
            // it has that much room. Turning it off moves the picture back for any positive
            // coordinate. For example, Left 40 and Top 30 become 25 and 20, then return to 40 and
            // 30. With Left 10, turning 3D on leaves it at 10, and turning 3D off then moves it to
            // 25.
            if (chk3D.Checked)
            {
                if (Left >= 15)
                    this.TagSet.SetValue(TagKey.Picture_Left_Bar, Left >= 15 ? Left - 15f : 0f);
                if (Top >= 10)
                    this.TagSet.SetValue(TagKey.Picture_Top_Bar, Top >= 10 ? Top - 10f : 0f);
            }
            else
            {
                if (Left > 0)
                    this.TagSet.SetValue(TagKey.Picture_Left_Bar, Left + 15);
                if (Top > 0)
                    this.TagSet.SetValue(TagKey.Picture_Top_Bar, Top + 10);
            }

            // When the presentation is not read-only, the shared response object is pointed at
            // this slide's tags and its topic results are reloaded by slide ID before the rebuild.
            if (this.TagSet.ReadOnlyPPT == false)
            {
                ResponseType responseType = Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit;
                GlobalInfo.response.TagSet.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;

                GlobalInfo.response.LoadTopicResult(
                    Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.SlideID.ToString(),
                    responseType);
            }

            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
        }

        /// <summary>
        /// 保存单画弹窗参数。
        /// </summary>
        private void chkShowWindow_CheckedChanged(object sender, EventArgs e)
        {
            // Stores only the flag and does not rebuild the chart.
            if (IsGlobalSet) return;
            this.TagSet.SetValue(TagKey.ChartPara_ShowWindow, chkShowWindow.Checked ? 1 : 0);
        }

        private void UcChartPara_Load(object sender, EventArgs e)
        {
            // Skips localisation when no language object exists yet.
            if (GlobalInfo.SysLanguage == null) return;
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
        }

        private void cobNumberDec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The items are 0 to 6 in order, so the selected index equals the number of
                // decimals; for example, index 2 is "2".
                this.TagSet.SetValue(TagKey.ChartPara_NumberDec, cobNumberDec.SelectedIndex);
                GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartNumberDec", cobNumberDec.SelectedIndex);

                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            }
        }

        private void cobPercentDec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The index-to-digit mapping is the same as for number decimals. The value is
                // saved to the TagSet and the system config, then the chart is rebuilt.
                this.TagSet.SetValue(TagKey.ChartPara_PercentDec, cobPercentDec.SelectedIndex);
                GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartPercentDec", cobPercentDec.SelectedIndex);

                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            }
        }

        private void cboChartPointWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (cboChartPointWidth.Enabled)
                {
                    // Stores the text rather than the index, because 0.5 appears twice in the list
                    // and the stored text is what LoadData and LoadCboChartPointWidth assign back.
                    this.TagSet.SetValue(TagKey.ChartPointWidth,cboChartPointWidth.Text );
                    GlobalInfo.sysConfig.WriteSysConfig("ChartSet", "ChartPointWidth",cboChartPointWidth.Text);

                    Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
                }
            }
        }

        private void btnChartRefresh_Click(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Saves the current position first, so a manual refresh rebuilds the chart without
                // losing where it was placed.
                PPTOper.SaveChartPosition(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, TagSet);
                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit Dispose, then lets the base
            // class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. IniComBoBox replaces its item lists, and gbxChartSet_Resize
        /// and InitPanelPar override its positions and sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxChartSet = new System.Windows.Forms.GroupBox();
            this.cobPercentDec = new System.Windows.Forms.ComboBox();
            this.cobNumberDec = new System.Windows.Forms.ComboBox();
            this.btnChartRefresh = new System.Windows.Forms.Button();
            this.btnChartSet = new System.Windows.Forms.Button();
            this.chkShowItemText = new System.Windows.Forms.CheckBox();
            this.chk3D = new System.Windows.Forms.CheckBox();
            this.cboChartPointWidth = new System.Windows.Forms.ComboBox();
            this.cboChartRate = new System.Windows.Forms.ComboBox();
            this.cboChartShow = new System.Windows.Forms.ComboBox();
            this.cboChartLabel = new System.Windows.Forms.ComboBox();
            this.cboChartType = new System.Windows.Forms.ComboBox();
            this.lblDec = new System.Windows.Forms.Label();
            this.lblChartPointWidth = new System.Windows.Forms.Label();
            this.lblChartRate = new System.Windows.Forms.Label();
            this.lblChartShow = new System.Windows.Forms.Label();
            this.lblChartType = new System.Windows.Forms.Label();
            this.lblChartLabel = new System.Windows.Forms.Label();
            this.chkShowWindow = new System.Windows.Forms.CheckBox();
            this.gbxChartSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxChartSet
            // 
            this.gbxChartSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxChartSet.BackColor = System.Drawing.Color.White;
            this.gbxChartSet.Controls.Add(this.cobPercentDec);
            this.gbxChartSet.Controls.Add(this.cobNumberDec);
            this.gbxChartSet.Controls.Add(this.btnChartRefresh);
            this.gbxChartSet.Controls.Add(this.btnChartSet);
            this.gbxChartSet.Controls.Add(this.chkShowItemText);
            this.gbxChartSet.Controls.Add(this.chkShowWindow);
            this.gbxChartSet.Controls.Add(this.chk3D);
            this.gbxChartSet.Controls.Add(this.cboChartPointWidth);
            this.gbxChartSet.Controls.Add(this.cboChartRate);
            this.gbxChartSet.Controls.Add(this.cboChartShow);
            this.gbxChartSet.Controls.Add(this.cboChartLabel);
            this.gbxChartSet.Controls.Add(this.cboChartType);
            this.gbxChartSet.Controls.Add(this.lblDec);
            this.gbxChartSet.Controls.Add(this.lblChartPointWidth);
            this.gbxChartSet.Controls.Add(this.lblChartRate);
            this.gbxChartSet.Controls.Add(this.lblChartShow);
            this.gbxChartSet.Controls.Add(this.lblChartType);
            this.gbxChartSet.Controls.Add(this.lblChartLabel);
            this.gbxChartSet.Location = new System.Drawing.Point(0, 0);
            this.gbxChartSet.Margin = new System.Windows.Forms.Padding(2);
            this.gbxChartSet.Name = "gbxChartSet";
            this.gbxChartSet.Padding = new System.Windows.Forms.Padding(2);
            this.gbxChartSet.Size = new System.Drawing.Size(237, 304);
            this.gbxChartSet.TabIndex = 27;
            this.gbxChartSet.TabStop = false;
            this.gbxChartSet.Text = "图表参数设置";
            this.gbxChartSet.Resize += new System.EventHandler(this.gbxChartSet_Resize);
            // 
            // cobPercentDec
            // 
            this.cobPercentDec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobPercentDec.FormattingEnabled = true;
            this.cobPercentDec.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cobPercentDec.Location = new System.Drawing.Point(175, 72);
            this.cobPercentDec.Margin = new System.Windows.Forms.Padding(2);
            this.cobPercentDec.Name = "cobPercentDec";
            this.cobPercentDec.Size = new System.Drawing.Size(55, 20);
            this.cobPercentDec.TabIndex = 16;
            this.cobPercentDec.SelectedIndexChanged += new System.EventHandler(this.cobPercentDec_SelectedIndexChanged);
            // 
            // cobNumberDec
            // 
            this.cobNumberDec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobNumberDec.FormattingEnabled = true;
            this.cobNumberDec.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.cobNumberDec.Location = new System.Drawing.Point(118, 72);
            this.cobNumberDec.Margin = new System.Windows.Forms.Padding(2);
            this.cobNumberDec.Name = "cobNumberDec";
            this.cobNumberDec.Size = new System.Drawing.Size(55, 20);
            this.cobNumberDec.TabIndex = 15;
            this.cobNumberDec.SelectedIndexChanged += new System.EventHandler(this.cobNumberDec_SelectedIndexChanged);
            // 
            // btnChartRefresh
            // 
            this.btnChartRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChartRefresh.Location = new System.Drawing.Point(6, 273);
            this.btnChartRefresh.Name = "btnChartRefresh";
            this.btnChartRefresh.Size = new System.Drawing.Size(225, 23);
            this.btnChartRefresh.TabIndex = 12;
            this.btnChartRefresh.Text = "刷新图表";
            this.btnChartRefresh.UseVisualStyleBackColor = true;
            this.btnChartRefresh.Click += new System.EventHandler(this.btnChartRefresh_Click);
            // 
            // btnChartSet
            // 
            this.btnChartSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChartSet.Location = new System.Drawing.Point(6, 245);
            this.btnChartSet.Name = "btnChartSet";
            this.btnChartSet.Size = new System.Drawing.Size(225, 23);
            this.btnChartSet.TabIndex = 12;
            this.btnChartSet.Text = "图表选项颜色...";
            this.btnChartSet.UseVisualStyleBackColor = true;
            this.btnChartSet.Click += new System.EventHandler(this.btnChartSet_Click);
            // 
            // chkShowItemText
            // 
            this.chkShowItemText.AutoSize = true;
            this.chkShowItemText.Location = new System.Drawing.Point(6, 177);
            this.chkShowItemText.Margin = new System.Windows.Forms.Padding(2);
            this.chkShowItemText.Name = "chkShowItemText";
            this.chkShowItemText.Size = new System.Drawing.Size(120, 16);
            this.chkShowItemText.TabIndex = 13;
            this.chkShowItemText.Text = "图表显示选项文本";
            this.chkShowItemText.UseVisualStyleBackColor = true;
            this.chkShowItemText.CheckedChanged += new System.EventHandler(this.chkShowItemText_CheckedChanged);
            // 
            // chk3D
            // 
            this.chk3D.AutoSize = true;
            this.chk3D.Location = new System.Drawing.Point(6, 199);
            this.chk3D.Margin = new System.Windows.Forms.Padding(2);
            this.chk3D.Name = "chk3D";
            this.chk3D.Size = new System.Drawing.Size(60, 16);
            this.chk3D.TabIndex = 13;
            this.chk3D.Text = "3D显示";
            this.chk3D.UseVisualStyleBackColor = true;
            this.chk3D.CheckedChanged += new System.EventHandler(this.chk3D_CheckedChanged);
            // 
            // cboChartPointWidth
            // 
            this.cboChartPointWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChartPointWidth.FormattingEnabled = true;
            this.cboChartPointWidth.Items.AddRange(new object[] {
            "0.5",
            "1.0",
            "0.9",
            "0.8",
            "0.7",
            "0.6",
            "0.5",
            "0.4",
            "0.3",
            "0.2",
            "0.1"});
            this.cboChartPointWidth.Location = new System.Drawing.Point(118, 148);
            this.cboChartPointWidth.Margin = new System.Windows.Forms.Padding(2);
            this.cboChartPointWidth.Name = "cboChartPointWidth";
            this.cboChartPointWidth.Size = new System.Drawing.Size(112, 20);
            this.cboChartPointWidth.TabIndex = 10;
            this.cboChartPointWidth.SelectedIndexChanged += new System.EventHandler(this.cboChartPointWidth_SelectedIndexChanged);
            // 
            // cboChartRate
            // 
            this.cboChartRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChartRate.FormattingEnabled = true;
            this.cboChartRate.Items.AddRange(new object[] {
            "按参与人数",
            "按提交人数"});
            this.cboChartRate.Location = new System.Drawing.Point(118, 123);
            this.cboChartRate.Margin = new System.Windows.Forms.Padding(2);
            this.cboChartRate.Name = "cboChartRate";
            this.cboChartRate.Size = new System.Drawing.Size(112, 20);
            this.cboChartRate.TabIndex = 10;
            this.cboChartRate.SelectedIndexChanged += new System.EventHandler(this.cboChartRate_SelectedIndexChanged);
            // 
            // cboChartShow
            // 
            this.cboChartShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChartShow.FormattingEnabled = true;
            this.cboChartShow.Items.AddRange(new object[] {
            "停止时显示",
            "开始时显示",
            "手动显示"});
            this.cboChartShow.Location = new System.Drawing.Point(118, 97);
            this.cboChartShow.Margin = new System.Windows.Forms.Padding(2);
            this.cboChartShow.Name = "cboChartShow";
            this.cboChartShow.Size = new System.Drawing.Size(112, 20);
            this.cboChartShow.TabIndex = 8;
            this.cboChartShow.SelectedIndexChanged += new System.EventHandler(this.cboChartShow_SelectedIndexChanged);
            // 
            // cboChartLabel
            // 
            this.cboChartLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChartLabel.FormattingEnabled = true;
            this.cboChartLabel.Items.AddRange(new object[] {
            "#",
            "0.0%",
            "# + 0.0%",
            "不显示"});
            this.cboChartLabel.Location = new System.Drawing.Point(118, 47);
            this.cboChartLabel.Margin = new System.Windows.Forms.Padding(2);
            this.cboChartLabel.Name = "cboChartLabel";
            this.cboChartLabel.Size = new System.Drawing.Size(112, 20);
            this.cboChartLabel.TabIndex = 1;
            this.cboChartLabel.SelectedIndexChanged += new System.EventHandler(this.cboChartLabel_SelectedIndexChanged);
            // 
            // cboChartType
            // 
            this.cboChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChartType.FormattingEnabled = true;
            this.cboChartType.Items.AddRange(new object[] {
            "垂直柱状图",
            "水平柱状图",
            "饼图"});
            this.cboChartType.Location = new System.Drawing.Point(118, 22);
            this.cboChartType.Margin = new System.Windows.Forms.Padding(2);
            this.cboChartType.Name = "cboChartType";
            this.cboChartType.Size = new System.Drawing.Size(112, 20);
            this.cboChartType.TabIndex = 0;
            this.cboChartType.SelectedIndexChanged += new System.EventHandler(this.cboChartType_SelectedIndexChanged);
            // 
            // lblDec
            // 
            this.lblDec.AutoSize = true;
            this.lblDec.Location = new System.Drawing.Point(3, 75);
            this.lblDec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDec.Name = "lblDec";
            this.lblDec.Size = new System.Drawing.Size(53, 12);
            this.lblDec.TabIndex = 14;
            this.lblDec.Text = "小数位数";
            // 
            // lblChartPointWidth
            // 
            this.lblChartPointWidth.AutoSize = true;
            this.lblChartPointWidth.Location = new System.Drawing.Point(4, 150);
            this.lblChartPointWidth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChartPointWidth.Name = "lblChartPointWidth";
            this.lblChartPointWidth.Size = new System.Drawing.Size(53, 12);
            this.lblChartPointWidth.TabIndex = 11;
            this.lblChartPointWidth.Text = "柱状宽度";
            // 
            // lblChartRate
            // 
            this.lblChartRate.AutoSize = true;
            this.lblChartRate.Location = new System.Drawing.Point(4, 126);
            this.lblChartRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChartRate.Name = "lblChartRate";
            this.lblChartRate.Size = new System.Drawing.Size(53, 12);
            this.lblChartRate.TabIndex = 11;
            this.lblChartRate.Text = "比率统计";
            // 
            // lblChartShow
            // 
            this.lblChartShow.AutoSize = true;
            this.lblChartShow.Location = new System.Drawing.Point(4, 99);
            this.lblChartShow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChartShow.Name = "lblChartShow";
            this.lblChartShow.Size = new System.Drawing.Size(53, 12);
            this.lblChartShow.TabIndex = 9;
            this.lblChartShow.Text = "图表显示";
            // 
            // lblChartType
            // 
            this.lblChartType.AutoSize = true;
            this.lblChartType.Location = new System.Drawing.Point(4, 24);
            this.lblChartType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChartType.Name = "lblChartType";
            this.lblChartType.Size = new System.Drawing.Size(53, 12);
            this.lblChartType.TabIndex = 6;
            this.lblChartType.Text = "图表样式";
            // 
            // lblChartLabel
            // 
            this.lblChartLabel.AutoSize = true;
            this.lblChartLabel.Location = new System.Drawing.Point(4, 49);
            this.lblChartLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblChartLabel.Name = "lblChartLabel";
            this.lblChartLabel.Size = new System.Drawing.Size(53, 12);
            this.lblChartLabel.TabIndex = 7;
            this.lblChartLabel.Text = "标签样式";
            // 
            // chkShowWindow
            // 
            this.chkShowWindow.AutoSize = true;
            this.chkShowWindow.Location = new System.Drawing.Point(6, 221);
            this.chkShowWindow.Margin = new System.Windows.Forms.Padding(2);
            this.chkShowWindow.Name = "chkShowWindow";
            this.chkShowWindow.Size = new System.Drawing.Size(72, 16);
            this.chkShowWindow.TabIndex = 13;
            this.chkShowWindow.Text = "弹窗显示";
            this.chkShowWindow.UseVisualStyleBackColor = true;
            this.chkShowWindow.CheckedChanged += new System.EventHandler(this.chkShowWindow_CheckedChanged);
            // 
            // UcChartPara
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxChartSet);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UcChartPara";
            this.Size = new System.Drawing.Size(237, 312);
            this.Load += new System.EventHandler(this.UcChartPara_Load);
            this.gbxChartSet.ResumeLayout(false);
            this.gbxChartSet.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
