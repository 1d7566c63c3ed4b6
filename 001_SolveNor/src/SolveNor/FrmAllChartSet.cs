/*
 * Lets the user choose chart colours and label fonts once and write them into the tags of every
 * slide in the active presentation. On load the form fills its lists and copies the current slide
 * chart's two label fonts and colours into private fields. The font controls then edit whichever
 * copy cboFontObject selects: Font_Changed rebuilds that copy, and
 * cboFontObject_SelectedIndexChanged shows it. Each option checkbox adds one to or subtracts one
 * from chkNum, and the apply button is enabled only while that count is above zero. btnOK_Click
 * writes only the checked groups for each slide and then passes that slide to InitChart.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 设置所有答题页相同图表的通用属性窗口
    /// </summary>
    public partial class FrmAllChartSet : Form
    {
        /// <summary>
        /// 给出调用本窗口进行修改设置的幻灯片上的图表的接口实例
        /// </summary>
        private GeneralLib.ManageChart Chart = null;

        /// <summary>
        /// 这四个是选择完图表后字体设置的中间变量。
        /// </summary>
        private Font ItemLabelFont;
        private Color ItemLabelColor;
        private Font DataLabelFont;
        private Color DataLabelColor;

        /// <summary>
        /// Number of option checkboxes currently ticked; each CheckedChanged handler adds 1 on
        /// check and subtracts 1 on uncheck, so btnOK stays disabled until at least one option is
        /// on.
        /// </summary>
        int chkNum = 0;

        public FrmAllChartSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// While true, Font_Changed returns at once, so controls set from code do not rebuild the
        /// working fonts.
        /// </summary>
        private bool IsLoad = false;
        private void FrmAllChartSet_Load(object sender, EventArgs e)
        {
            IsLoad = true;
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            lvwColorSet.HeaderStyle = ColumnHeaderStyle.None;
            // Expects GlobalInfo.ChartColors to hold at least ten entries, one per row of
            // lvwColorSet.
            for (int i = 0; i < 10; i++)
            {
                lvwColorSet.Items[i].BackColor = GlobalInfo.ChartColors[i];
            }
            lvwColorSet.Font = new Font(lvwColorSet.Font.Name, 17F);

            //字体初始化
            cboFontName.Items.Clear();
            foreach (FontFamily ff in FontFamily.Families)
            {
                this.cboFontName.Items.Add(ff.Name);
            }
            cboFontSize.Items.Clear();
            cboFontSize.Items.Add(8);
            cboFontSize.Items.Add(9);
            cboFontSize.Items.Add(10);
            cboFontSize.Items.Add(10.5);
            cboFontSize.Items.Add(11);
            cboFontSize.Items.Add(12);
            cboFontSize.Items.Add(14);
            cboFontSize.Items.Add(16);
            cboFontSize.Items.Add(18);
            cboFontSize.Items.Add(20);
            cboFontSize.Items.Add(24);
            cboFontSize.Items.Add(28);
            cboFontSize.Items.Add(32);
            cboFontSize.Items.Add(36);
            cboFontSize.Items.Add(40);
            cboFontSize.Items.Add(44);
            cboFontSize.Items.Add(48);
            cboFontSize.Items.Add(54);
            cboFontSize.Items.Add(60);
            cboFontSize.Items.Add(66);
            cboFontSize.Items.Add(72);
            cboFontSize.Items.Add(80);
            cboFontSize.Items.Add(88);
            cboFontSize.Items.Add(96);

            // The chart of the slide currently being edited supplies the starting fonts and
            // colours.
            Chart = Globals.TorteNixARSAddIn.PPTEdit.SlideChart;

            // Cloned so that Font_Changed can dispose the replaced Font without disposing the
            // chart's own instance.
            ItemLabelFont = Chart.ItemLabelFont.Clone() as Font;
            ItemLabelColor = Chart.ItemLabelColor;
            DataLabelFont = Chart.DataLabelFont.Clone() as Font;
            DataLabelColor = Chart.DataLabelColor;

            // Selecting index 0 raises cboFontObject_SelectedIndexChanged. Chart is already
            // assigned, so that handler runs and restores IsLoad when it finishes.
            cboFontObject.SelectedIndex = 0;
            picFontColor.BackColor = Color.Black;

            // This raises Font_Changed, but IsLoad is still true so no font is rebuilt; the call
            // below then overwrites the name and size shown with ItemLabelFont's values.
            cboFontName.SelectedIndex = 2;
            cboFontSize.Text = "16";
            cboFontObject_SelectedIndexChanged(null, null);

            IsLoad = false;
        }

        /// <summary>
        /// 列表视图,点击显示颜色对话框
        /// </summary>
        private void lvwColorSet_MouseUp(object sender, MouseEventArgs e)
        {
            if (chkChartColor.Checked)
            {
                try
                {
                    ColorDialog cd = new ColorDialog();
                    // If no row is selected, SelectedItems[0] throws and the empty catch leaves
                    // the colours unchanged.
                    cd.Color = lvwColorSet.SelectedItems[0].BackColor;
                    if (GlobalInfo.MyCustomColors != null)
                        cd.CustomColors = GlobalInfo.MyCustomColors;
                    // The dialog result is not checked; after a cancel cd.Color still holds the
                    // starting colour, so the row keeps its colour. Custom colours are kept in
                    // GlobalInfo so later dialogs show them again.
                    cd.ShowDialog();
                    GlobalInfo.MyCustomColors = cd.CustomColors;
                    lvwColorSet.SelectedItems[0].BackColor = cd.Color;
                }
                catch { }
            }
        }

        private void picFontColor_Click(object sender, EventArgs e)
        {
            if (!chkFontColor.Checked) return;
            try
            {
                ColorDialog cd = new ColorDialog();
                cd.Color = picFontColor.BackColor;
                cd.ShowDialog();
                picFontColor.BackColor = cd.Color;

                // Index 0 edits the item (option) label colour and index 1 the data label colour;
                // the choice only reaches slides when btnOK is clicked with chkFontColor ticked.
                switch (cboFontObject.SelectedIndex)
                {
                    case 0: ItemLabelColor = picFontColor.BackColor; break;
                    case 1: DataLabelColor = picFontColor.BackColor; break;
                    default: break;
                }
            }
            catch { }
        }

        private void chkFontName_CheckedChanged(object sender, EventArgs e)
        {
            cboFontName.Enabled = chkFontName.Checked;
            // Moves the shared count by one so that the enabled state of btnOK reflects all
            // checkboxes together.
            chkNum += chkFontName.Checked ? 1 : -1;
            btnOK.Enabled = chkNum > 0;
        }

        private void chkFontSize_CheckedChanged(object sender, EventArgs e)
        {
            cboFontSize.Enabled = chkFontSize.Checked;
            chkNum += chkFontSize.Checked ? 1 : -1;
            btnOK.Enabled = chkNum > 0;
        }

        private void chkFontType_CheckedChanged(object sender, EventArgs e)
        {
            chkFontBold.Enabled = chkFontType.Checked;
            chkFontItalic.Enabled = chkFontType.Checked;
            chkNum += chkFontType.Checked ? 1 : -1;
            btnOK.Enabled = chkNum > 0;
        }

        private void chkChartColor_CheckedChanged(object sender, EventArgs e)
        {
            chkNum += chkChartColor.Checked ? 1 : -1;
            btnOK.Enabled = chkNum > 0;
        }

        private void chkFontColor_CheckedChanged(object sender, EventArgs e)
        {
            chkNum += chkFontColor.Checked ? 1 : -1;
            btnOK.Enabled = chkNum > 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            TagSet tag = new TagSet();
            foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                // One TagSet is reused, pointed at each slide's tag collection in turn, so every
                // SetValue below writes to the current slide.
                tag.Tags = slide.Tags;
                ResponseType rt = GeneralLib.EnumName<ResponseType>.GetEnum(tag.GetValue(TagKey.ResponseType).Value);

                // The uniform colour takes precedence: when it is ticked the per-row colours are
                // ignored, and all ten chart colour slots get the same ARGB value.
                if (chkChartColorAll.Checked)
                {
                    for (int i = 0; i < 10; i++)
                        tag.SetValue(TagKey.ChartColor_, i, picChartColorAll.BackColor.ToArgb());
                }
                else if (chkChartColor.Checked)
                {
                    for (int i = 0; i < 10; i++)
                        tag.SetValue(TagKey.ChartColor_, i, lvwColorSet.Items[i].BackColor.ToArgb());
                }

                // Both the item and data label values are written together, so one checkbox
                // applies to both label kinds.
                if (chkFontName.Checked)
                {
                    tag.SetValue(TagKey.ChartPara_ItemLabelFontName, ItemLabelFont.Name);
                    tag.SetValue(TagKey.ChartPara_DataLabelFontName, DataLabelFont.Name);
                }
                if (chkFontSize.Checked)
                {
                    tag.SetValue(TagKey.ChartPara_ItemLabelFontSize, ItemLabelFont.Size);
                    tag.SetValue(TagKey.ChartPara_DataLabelFontSize, DataLabelFont.Size);
                }
                if (chkFontType.Checked)
                {
                    tag.SetValue(TagKey.ChartPara_ItemLabelFontBold, ItemLabelFont.Bold);
                    tag.SetValue(TagKey.ChartPara_DataLabelFontBold, DataLabelFont.Bold);
                    tag.SetValue(TagKey.ChartPara_ItemLabelFontItalic, ItemLabelFont.Italic);
                    tag.SetValue(TagKey.ChartPara_DataLabelFontItalic, DataLabelFont.Italic);
                }
                if (chkFontColor.Checked)
                {
                    tag.SetValue(TagKey.ChartPara_ItemLabelFontColor, ItemLabelColor.ToArgb());
                    tag.SetValue(TagKey.ChartPara_DataLabelFontColor, DataLabelColor.ToArgb());
                }
                // Runs after all tags for this slide are set, so InitChart sees the new values.
                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, slide, false);
            }
            MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "GlobalSetSucceed", "设置成功"), GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Prompt", "提示"));
        }

        private void Font_Changed(object sender, EventArgs e)
        {
            if (IsLoad) return;
            float fFontSize = 0;
            // A blank or unparsable size leaves fFontSize at 0, which the cases below replace with
            // the current size; for example "abc" keeps a 16pt font at 16pt.
            float.TryParse(cboFontSize.Text, out fFontSize);
            FontStyle fs = FontStyle.Regular;
            if (chkFontBold.Checked) fs |= FontStyle.Bold;
            if (chkFontItalic.Checked) fs |= FontStyle.Italic;
            string fname = cboFontName.Text;
            try
            {
                switch (cboFontObject.SelectedIndex)
                {
                    case 0:
                        // A new Font is built from the controls' combined name, size and style.
                        // The old one is disposed only after construction succeeds, so a failing
                        // constructor leaves the field valid.
                        if (fFontSize == 0) fFontSize = ItemLabelFont.Size;
                        Font oldItemFont = ItemLabelFont;
                        ItemLabelFont = new Font(fname, fFontSize, fs);
                        oldItemFont.Dispose();
                        break;
                    case 1:
                        if (fFontSize == 0) fFontSize = DataLabelFont.Size;
                        Font oldDataFont = DataLabelFont;
                        DataLabelFont = new Font(fname, fFontSize, fs);
                        oldDataFont.Dispose();
                        break;
                }
            }
            catch (ArgumentException err)
            {
                // The family does not support the requested style; the previous font is kept.
                GeneralLib.SystemLog.WriterLog(err);
            }
        }

        private void cboFontObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Chart == null) return;
            // IsLoad is saved and restored rather than cleared, so a call made during load does
            // not end the load guard early.
            bool wasLoad = IsLoad;
            // Suppresses Font_Changed while the name and size boxes are set below, so the selected
            // font is not rebuilt from a half-updated mix of controls.
            IsLoad = true;
            Font f = null;
            Color col = Color.Black;
            switch (cboFontObject.SelectedIndex)
            {
                case 0: f = ItemLabelFont; col = ItemLabelColor; break;
                case 1: f = DataLabelFont; col = DataLabelColor; break;
                default: return;
            }
            string fname = f.Name;
            // cboFontName is a drop-down list, so a name must be among its items before setting
            // Text can select it.
            if (!cboFontName.Items.Contains(fname)) cboFontName.Items.Add(fname);
            cboFontName.Text = fname;
            cboFontSize.Text = f.Size.ToString();

            picFontColor.BackColor = col;
            IsLoad = wasLoad;
        }

        private void chkChartColorAll_CheckedChanged(object sender, EventArgs e)
        {
            chkChartColor.Enabled = !chkChartColorAll.Checked;
            // Unchecking chkChartColor runs its handler and subtracts one, so the count stays
            // correct. For example, with chkChartColor ticked chkNum is 1; ticking this box makes
            // it 0, then 1.
            if (chkChartColorAll.Checked && chkChartColor.Checked)
                chkChartColor.Checked = false;
            chkNum += chkChartColorAll.Checked ? 1 : -1;
            btnOK.Enabled = chkNum > 0;
        }

        private void picChartColorAll_MouseUp(object sender, MouseEventArgs e)
        {
            if (chkChartColorAll.Checked)
            {
                try
                {
                    ColorDialog cd = new ColorDialog();
                    cd.Color = picChartColorAll.BackColor;
                    if (GlobalInfo.MyCustomColors != null)
                        cd.CustomColors = GlobalInfo.MyCustomColors;
                    // As with the row colours, a cancelled dialog returns the starting colour, so
                    // picChartColorAll keeps its colour. This colour is written to the slides only
                    // while chkChartColorAll is ticked.
                    cd.ShowDialog();
                    GlobalInfo.MyCustomColors = cd.CustomColors;
                    picChartColorAll.BackColor = cd.Color;
                }
                catch { }
            }
        }
    }
}
