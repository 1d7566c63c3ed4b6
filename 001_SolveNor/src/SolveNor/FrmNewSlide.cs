/*
 * Lets the presenter add a choice question during a slide show. Title and option lines start as
 * defaults, and the selection limit is kept at or below the option count. On OK, a title-only
 * slide is inserted right after the current one, tagged and prepared through the add-in's editing
 * object, and the show jumps to it.
 */
using System;
using System.Windows.Forms;
using GeneralLib;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    /// <summary>
    /// 放映中新建自定义选择题：在当前放映页之后插入，并转到新页
    /// </summary>
    public partial class FrmNewSlide : Form
    {
        public FrmNewSlide()
        {
            InitializeComponent();
        }

        private void FrmNewSlide_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // The text box is still empty at this point, so every option line comes from the
            // defaults.
            txtTitle.Text = PPTOper.GetChoiseTitle(ResponseType.Choice, 0);
            txtOptionText.Lines = GetOptionText();
        }

        /// <summary>
        /// 按选项个数取选项文字：已输入的行保留，空行用默认文字
        /// </summary>
        private string[] GetOptionText()
        {
            // Lines beyond count are dropped. For a count of 4 and lines "A", " ", "C", the result
            // is "A", default 1, "C", default 3.
            int count = (int)nudOptionCount.Value;
            string[] defaults = PPTOper.GetOptionText(ResponseType.Choice, count);
            string[] lines = txtOptionText.Lines;
            string[] options = new string[count];
            for (int i = 0; i < count; i++)
                options[i] = (i < lines.Length && lines[i].Trim().Length > 0) ? lines[i].Trim() : defaults[i];
            return options;
        }

        private void nudOptionCount_ValueChanged(object sender, EventArgs e)
        {
            // Lowering Maximum below the current limit pulls the limit down with it, so the limit
            // never exceeds the option count.
            nudOptionLimit.Maximum = nudOptionCount.Value;
            txtOptionText.Lines = GetOptionText();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string[] options = GetOptionText();
                InsertSlideInfo.TitleText = txtTitle.Text;
                Globals.TorteNixARSAddIn.PPTEdit.InitInsertSlideInfo(ResponseType.Choice, options.Length, (int)nudOptionLimit.Value);
                InsertSlideInfo.OptionText = options;

                PowerPoint.Presentation pres = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation;
                // This is one past the slide now shown, so the new slide lands directly after it
                // and later slides move back by one.
                int index = Globals.TorteNixARSAddIn.PPTShow.SlideShow.SlideIndex + 1;
                PowerPoint.Slide slide = pres.Slides.Add(index, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                PPTOper.SetSlideTitle(slide, InsertSlideInfo.TitleText);
                TagSet ts = new TagSet(slide.Tags);
                ts.SetValue(TagKey.KeypadPara_OptionMode, 1);
                PPTOper.AddShapeOptionText(slide, PPTOper.FormatShapeOptionText(options), true);
                Globals.TorteNixARSAddIn.PPTEdit.InitSlideEdit(slide);
                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, slide, false);

                pres.SlideShowWindow.View.GotoSlide(index);
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the error is logged, and the dialog stays open without a result.
                SystemLog.WriterLog(ex, true);
            }
        }
    }
}
