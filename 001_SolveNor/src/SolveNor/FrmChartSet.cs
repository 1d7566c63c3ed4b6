/*
 * Lets the user edit the current slide's ten chart series colors and two label fonts (item labels
 * and data labels), then writes them into the slide's tags. On load, the tag set is bound to the
 * slide's tags, each list row's back color comes from GetTagSetColor, and copies of the chart's
 * two fonts and colors go into fields. The font controls show one of those copies at a time,
 * chosen by cboFontObject, and edits flow back into that copy while IsLoad blocks echo during
 * filling from code. OK writes every field to the tags and asks the editor to rebuild the chart.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace SolveNor
{
    public partial class FrmChartSet : Form
    {
        /// <summary>
        /// Created in FrmChartSet_Load over the active slide's tags, so btnOK_Click relies on the
        /// form having loaded first.
        /// </summary>
        TagSet TagSet = null;

        public FrmChartSet()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                // Row i's color is stored as an ARGB int under the indexed key, the form
                // GetTagSetColor reads back with Color.FromArgb.
                TagSet.SetValue(TagKey.ChartColor_, i, lvwColorSet.Items[i].BackColor.ToArgb());
            }

            TagSet.SetValue(TagKey.ChartPara_ItemLabelFontName, ItemLabelFont.Name);
            TagSet.SetValue(TagKey.ChartPara_ItemLabelFontSize, ItemLabelFont.Size);
            TagSet.SetValue(TagKey.ChartPara_ItemLabelFontBold, ItemLabelFont.Bold);
            TagSet.SetValue(TagKey.ChartPara_ItemLabelFontItalic, ItemLabelFont.Italic);
            TagSet.SetValue(TagKey.ChartPara_ItemLabelFontColor, ItemLabelColor.ToArgb());

            TagSet.SetValue(TagKey.ChartPara_DataLabelFontName, DataLabelFont.Name);
            TagSet.SetValue(TagKey.ChartPara_DataLabelFontSize, DataLabelFont.Size);
            TagSet.SetValue(TagKey.ChartPara_DataLabelFontBold, DataLabelFont.Bold);
            TagSet.SetValue(TagKey.ChartPara_DataLabelFontItalic, DataLabelFont.Italic);
            TagSet.SetValue(TagKey.ChartPara_DataLabelFontColor, DataLabelColor.ToArgb());

            // The tags are written before the rebuild so that InitChart sees the new colors and
            // fonts.
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns the color for series itemNo, first clamped to the bounds of
        /// GlobalInfo.ChartColors; with bounds 0..9, itemNo 12 becomes 9 and -1 becomes 0.
        /// </summary>
        public static Color GetTagSetColor(TagSet tagSet, int itemNo)
        {
            Color FResult = new Color();
            try
            {
                int l = GlobalInfo.ChartColors.GetLowerBound(0);
                int u = GlobalInfo.ChartColors.GetUpperBound(0);
                if (itemNo < l)
                    itemNo = l;
                if (itemNo > u)
                    itemNo = u;
                // An empty string means no color has been stored for this index yet.
                string vStr = tagSet.LoadValue(TagKey.ChartColor_, itemNo, "").Value;
                if (vStr.Length > 0)
                {
                    FResult = Color.FromArgb(GeneralLib.ConvertOper.Convert(vStr).ToInt);
                }
                else
                {
                    // Default path: take the global palette entry, and for vote slides replace
                    // indices 0, 1 and 2 with fixed green, red and blue.
                    FResult = GlobalInfo.ChartColors[itemNo];
                    ResponseType vResponseType = GeneralLib.EnumName<ResponseType>.GetEnum(tagSet.LoadValue(TagKey.ResponseType, ResponseType.Slide).Value);
                    if (vResponseType == ResponseType.Vote)
                    {
                        switch (itemNo)
                        {
                            case 0:
                                FResult = Color.FromArgb(0X00, 0XB0, 0X50);
                                break;
                            case 1:
                                FResult = Color.FromArgb(0XFF, 0X00, 0X00);
                                break;
                            case 2:
                                FResult = Color.FromArgb(0X00, 0X00, 0XFF);
                                break;
                        }
                    }
                    // The chosen default is stored back, so later calls take the stored-string
                    // branch.
                    tagSet.SetValue(TagKey.ChartColor_, itemNo, FResult.ToArgb());
                }
            }
            catch (Exception err)
            {
                // On any failure the error is logged and the color built at the start is returned.
                GeneralLib.SystemLog.WriterLog(err);
            }
            return FResult;
        }

        /// <summary>
        /// True while controls are filled from code; Font_Changed returns early so those
        /// assignments do not rebuild the fonts.
        /// </summary>
        private bool IsLoad = false;
        private void FrmChartSet_Load(object sender, EventArgs e)
        {
            IsLoad = true;
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            TagSet = new TagSet();
            TagSet.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;
            lvwColorSet.HeaderStyle = ColumnHeaderStyle.None;
            for (int i = 0; i < 10; i++)
            {
                lvwColorSet.Items[i].BackColor = GetTagSetColor(TagSet, i);
            }
            // Only the size changes; the family is kept from the designer font.
            lvwColorSet.Font = new Font(lvwColorSet.Font.Name, 17.0f);

            cboFontName.Items.Clear();
            foreach (FontFamily f in FontFamily.Families)
            {
                cboFontName.Items.Add(f.Name);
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

            // Chart and the four font fields must be set before SelectedIndex below, since the
            // selection handler returns at once while Chart is null and would leave the controls
            // empty.
            Chart = Globals.TorteNixARSAddIn.PPTEdit.SlideChart;

            // Clones are edited, so the chart's own fonts stay as they were until OK writes the
            // tags and rebuilds.
            ItemLabelFont = Chart.ItemLabelFont.Clone() as Font;
            ItemLabelColor = Chart.ItemLabelColor;
            DataLabelFont = Chart.DataLabelFont.Clone() as Font;
            DataLabelColor = Chart.DataLabelColor;
            cboFontObject.SelectedIndex = 0;
            IsLoad = false;
        }
        private void lvwColor_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Focus is moved to the picture box before the dialog opens.
                picFocus.Select();
                ColorDialog vColorDialog = new System.Windows.Forms.ColorDialog();
                // With no row selected the indexer throws and the empty catch ends the handler
                // before any dialog is shown.
                vColorDialog.Color = lvwColorSet.SelectedItems[0].BackColor;
                if (GlobalInfo.MyCustomColors != null)
                    vColorDialog.CustomColors = GlobalInfo.MyCustomColors;
                vColorDialog.ShowDialog();
                // Custom colors are kept in GlobalInfo so every color dialog opened here starts
                // with the same set.
                GlobalInfo.MyCustomColors = vColorDialog.CustomColors;
                // The ShowDialog result is not checked; the dialog's Color is written to the row
                // either way.
                lvwColorSet.SelectedItems[0].BackColor = vColorDialog.Color;
            }
            catch
            {
            }
        }

        private GeneralLib.ManageChart Chart;
        private Font ItemLabelFont;
        private Color ItemLabelColor;
        private Font DataLabelFont;
        private Color DataLabelColor;

        /// <summary>
        /// Copies the font and color of the chosen object into the controls, with IsLoad set so
        /// that Font_Changed ignores each assignment.
        /// </summary>
        private void cboFontObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Chart == null)
                return;
            IsLoad = true;
            Font vFont = null;
            Color vColor = Color.Black;
            switch (cboFontObject.SelectedIndex)
            {
                case 0:
                    vFont = ItemLabelFont;
                    vColor = ItemLabelColor;
                    break;
                case 1:
                    vFont = DataLabelFont;
                    vColor = DataLabelColor;
                    break;
                default:
                    return;
            }
            string vStr = vFont.Name;
            // A name missing from the installed families is added so the drop-down list can select
            // it.
            if (!cboFontName.Items.Contains(vStr))
                cboFontName.Items.Add(vStr);
            cboFontName.Text = vStr;
            cboFontSize.Text = vFont.Size.ToString();
            chkFontBold.Checked = vFont.Bold;
            chkFontItalic.Checked = vFont.Italic;
            picFontColor.BackColor = vColor;

            IsLoad = false;
        }

        /// <summary>
        /// Rebuilds the selected object's font from the current control values; an index other than
        /// 0 or 1 changes nothing.
        /// </summary>
        private void Font_Changed(object sender, EventArgs e)
        {
            if (IsLoad)
                return;

            float vSize = 0;
            // A failed parse leaves vSize at 0, which is replaced below by the current size;
            // typing "abc" over 10.5 keeps 10.5.
            float.TryParse(cboFontSize.Text, out vSize);
            FontStyle vStyle = FontStyle.Regular;
            if (chkFontBold.Checked)
                vStyle |= FontStyle.Bold;
            if (chkFontItalic.Checked)
                vStyle |= FontStyle.Italic;
            string vStr = cboFontName.Text;
            try
            {
                switch (cboFontObject.SelectedIndex)
                {
                    case 0:
                        if (vSize == 0)
                            vSize = ItemLabelFont.Size;
                        ItemLabelFont = new Font(vStr, vSize, vStyle);
                        break;
                    case 1:
                        if (vSize == 0)
                            vSize = DataLabelFont.Size;
                        DataLabelFont = new Font(vStr, vSize, vStyle);
                        break;
                }
            }
            catch (ArgumentException err)
            {
                // The family does not support the requested style; the previous font is kept.
                GeneralLib.SystemLog.WriterLog(err);
            }
        }

        /// <summary>
        /// Writes the picked color to the swatch and to the color field of the selected object.
        /// </summary>
        private void picFontColor_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog vColorDialog = new System.Windows.Forms.ColorDialog();
                vColorDialog.Color = picFontColor.BackColor;
                vColorDialog.ShowDialog();
                picFontColor.BackColor = vColorDialog.Color;
                switch (cboFontObject.SelectedIndex)
                {
                    case 0:
                        ItemLabelColor = picFontColor.BackColor;
                        break;
                    case 1:
                        DataLabelColor = picFontColor.BackColor;
                        break;
                    default:
                        return;
                }
            }
            catch
            {
            }
        }
    }
}
