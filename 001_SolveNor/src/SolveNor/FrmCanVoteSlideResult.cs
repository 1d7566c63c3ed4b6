/*
 * Lets the user link the PowerPoint slide being edited to another response slide and tick options
 * of that slide, then stores the link, per-option flags, a comma list of ticked option numbers and
 * a match mode as tags on the slide being edited. On load, LoadSlideInfo lists candidate slides
 * and selects the saved one or the first. LoadOptionList then builds rows for that slide by its
 * response type and settles which match mode applies, and LoadAuthorInfo restores saved ticks.
 * SaveAuthorInfo writes the tags, either from the OK button or from FormClosed after FormClosing
 * has asked about unsaved changes; the SaveOK flag tracks whether tick changes are pending. The
 * tagSet field is shared and repointed at different slides' tags along the way.
 */
namespace SolveNor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class FrmCanVoteSlideResult : Form
    {
        private Button btnOK;
        private Button btnCancel;
        private IContainer components = null;
        /// <summary>
        /// True when nothing is pending: set after loading, after a save and on Cancel, and cleared
        /// by any tick change, the header box or the correct-answer button. FormClosing and
        /// FormClosed read it to decide whether to prompt and save.
        /// </summary>
        private bool SaveOK = false;
        /// <summary>
        /// Shared wrapper whose Tags are repointed by each method, sometimes at a listed slide and
        /// sometimes at the slide being edited, so every use must first assign Tags to the slide it
        /// means.
        /// </summary>
        private TagSet tagSet = null;
        /// <summary>
        /// Candidate slides: Text is the slide index, the first sub-item the title, and a further
        /// sub-item the slide ID, which has no column of its own.
        /// </summary>
        private ListView lvwSlide;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader5;
        private Label lblOption;
        private Label lblSlide;
        /// <summary>
        /// Option rows with check boxes; row i stands for option number i + 1 in the saved tag keys
        /// and the comma list, and a Tag of "1" marks a row as a correct answer.
        /// </summary>
        private ListView lvwOption;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button btnSelectCorrect;
        private Button btnSelectAll;
        /// <summary>
        /// Check box laid over the option list's header; clicking it ticks or unticks every option
        /// row at once.
        /// </summary>
        private CheckBox chkSelectAllSlide;
        /// <summary>
        /// Match mode: rbtOr maps to stored mode 0 and rbtAnd to mode 1 in
        /// ResponsePara_AuthorSlideOptionMode.
        /// </summary>
        private RadioButton rbtOr;
        private RadioButton rbtAnd;

        public FrmCanVoteSlideResult()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Saves only when IsChecked allows; either way Close then runs FormClosing and FormClosed,
        /// which may prompt and save if SaveOK is still false.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.IsChecked())
            {
                this.SaveAuthorInfo();
            }
            base.Close();
        }

        /// <summary>
        /// Setting SaveOK before Close keeps FormClosing from prompting and FormClosed from saving,
        /// so Cancel, or Esc through the form's CancelButton, leaves the tags untouched.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            this.SaveOK = true;
            base.Close();
        }

        /// <summary>
        /// Ticks exactly the rows tagged "1" by LoadOptionList and unticks the rest, including rows
        /// with no Tag, then switches to the rbtAnd mode; the result counts as an unsaved change.
        /// </summary>
        private void btnSelectCorrect_Click(object sender, EventArgs e)
        {
            for (int num = 0; num < this.lvwOption.Items.Count; num++)
            {
                if (this.lvwOption.Items[num].Tag != null)
                {
                    if (this.lvwOption.Items[num].Tag.ToString() == "1")
                    {
                        this.lvwOption.Items[num].Checked = true;
                    }
                    else
                    {
                        this.lvwOption.Items[num].Checked = false;
                    }
                }
                else
                {
                    this.lvwOption.Items[num].Checked = false;
                }
            }
            rbtAnd.Checked = true;
            this.SaveOK = false;
        }

        /// <summary>
        /// Order matters: tagSet must exist before LoadSlideInfo uses it, and SaveOK is set only
        /// afterwards because restoring ticks fires ItemCheck, which would otherwise mark the
        /// dialog as changed.
        /// </summary>
        private void FrmCanVoteSet_Load(object sender, EventArgs e)
        {
            ResponseDB.UpdateSlideIndexToDB();
            chkSelectAllSlide.Top = this.lvwOption.Top + 5;
            chkSelectAllSlide.Left = this.lvwOption.Left + 3;
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            this.tagSet = new TagSet();
            GeneralLib.ControlOper.SetPosCheckBoxToListViewHead(lvwOption, chkSelectAllSlide);
            this.LoadSlideInfo();
            this.SaveOK = true;
            // Pads the first header's text with two spaces, leaving room for the check box placed
            // over that header.
            this.lvwOption.Columns[0].Text = "  " + this.lvwOption.Columns[0].Text;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lists every slide other than the one being edited whose ResponseType tag is one of the
        /// eight listed types, then selects the slide saved in ResponsePara_CanVoteSlideID, or the
        /// first row when none is saved, and loads its options. Exceptions are swallowed, leaving
        /// the list as far as it got.
        /// </summary>
        private void LoadSlideInfo()//载入幻灯片的信息
        {
            try
            {
                Microsoft.Office.Interop.PowerPoint.Slide slide = null;
                int slideIndex = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.SlideIndex;
                int count = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides.Count;
                // num3 holds a slide index; num4 counts rows added and, because the list is
                // cleared first, is also the index of the row being filled.
                int num3 = 0;
                int num4 = 0;
                this.lvwSlide.Items.Clear();
                for (int i = 1; i <= count; i++)
                {
                    slide = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides[i];
                    // Repoints the shared tag wrapper at this slide so its type is read from it.
                    this.tagSet.Tags = slide.Tags;
                    num3 = slide.SlideIndex;
                    ResponseType type = GeneralLib.EnumName<ResponseType>.GetEnum(this.tagSet.GetValue(TagKey.ResponseType).Value);
                    if (num3 != slideIndex)//判断是否是当前的幻灯片
                    {
                        switch (type)
                        {
                            case ResponseType.SignIn:
                            case ResponseType.Group:
                            case ResponseType.Choice:
                            case ResponseType.Judge:
                            case ResponseType.Order:
                            case ResponseType.Number:
                            case ResponseType.Vote:
                            case ResponseType.Grade:
                                // For example, slide 4 of type Choice yields a row "4" followed by
                                // its title and its slide ID.
                                this.lvwSlide.Items.Add(num3.ToString());
                                this.lvwSlide.Items[num4].SubItems.Add(PPTOper.GetSlideTitle(slide));
                                this.lvwSlide.Items[num4].SubItems.Add(slide.SlideID.ToString());
                                num4++;
                                break;
                        }
                    }
                }
                this.tagSet.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;
                // The link is stored as a slide ID rather than an index, so it survives slides
                // being moved; FindBySlideID turns it back into the current index.
                int num5 = this.tagSet.GetValue(TagKey.ResponsePara_CanVoteSlideID).ToInt;
                num3 = 0;
                if (num5 != 0)
                {
                    try
                    {
                        // If the saved slide no longer exists the lookup throws, num3 stays 0, and
                        // the first row is used instead.
                        num3 = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides.FindBySlideID(num5).SlideIndex;
                    }
                    catch
                    {
                    }
                }
                // With no candidate rows nothing is selected and the option list stays empty.
                if (num4 > 0)
                {
                    if (num3 != 0)
                    {
                        // Matches on the index text; if the saved slide is not among the rows, no
                        // row is selected but its options are still loaded.
                        for (int k = 0; k < this.lvwSlide.Items.Count; k++)
                        {
                            if (this.lvwSlide.Items[k].Text == num3.ToString())
                            {
                                this.lvwSlide.Items[k].Selected = true;
                                break;
                            }
                        }
                        this.LoadOptionList(num3);
                    }
                    else
                    {
                        this.lvwSlide.Items[0].Selected = true;//默认选中slide列表中的第一个元素
                        if (this.lvwSlide.Items[0].Text !="")
                            this.LoadOptionList(GeneralLib.ConvertOper.Convert(this.lvwSlide.Items[0].Text).ToInt);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the option rows for the slide at SlideIndex in three passes by ResponseType:
        /// choose the option texts, add one numbered row per option or a single answer row, then
        /// attach option texts as sub-items. It then fixes which match modes are allowed,
        /// reconciles the stored mode on the slide being edited, and calls LoadAuthorInfo to
        /// restore ticks. Exceptions are logged.
        /// </summary>
        private void LoadOptionList(int SlideIndex)//载入选项的列表
        {
            Microsoft.Office.Interop.PowerPoint.Slide slide = null;
            Microsoft.Office.Interop.PowerPoint.Shape selectShape;
            ResponseType type;
            ListViewItem item = null;
            int num;
            try
            {
                this.lvwOption.Items.Clear();
                string[] optionContents= null;
                string str2 = "";
                string[] strArray3 = null;
                slide = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides[SlideIndex];
                this.tagSet.Tags = slide.Tags;
                string text = this.tagSet.GetValue(TagKey.Slide_OptionText).Value;
                // Normalises line breaks so CRLF, LF and CR all split alike; with
                // RemoveEmptyEntries, "A\r\n\r\nB" gives two entries.
                text = text.Replace("\r\n", "\r");
                text = text.Replace("\n", "\r");
                char[] separator = new char[] { '\r' };

                optionContents = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);//分离出文本

                selectShape = PPTOper.GetOptionTextLinkShape(slide);//获取选项文本关联的形状
                type = GeneralLib.EnumName<ResponseType>.GetEnum(this.tagSet.GetValue(TagKey.ResponseType).Value);
                this.btnSelectCorrect.Enabled = false;
                // SignIn and Vote keep the lines of the option text tag; every other type takes
                // its texts from the shape linked to the options.
                switch (type)
                {
                    case ResponseType.SignIn:
                    case ResponseType.Vote:
                        {
                            char[] chArray2 = new char[] { '\r' };//用于分割的字符数组
                            optionContents = text.Split(chArray2, StringSplitOptions.RemoveEmptyEntries);//这里是以换行符分割
                            break;
                        }
                    default:    //其他都可以这样直接读取
                        optionContents = PPTOper.GetShapeOptionText(selectShape);
                        break;
                }
                switch (type)//接下来是根据不同的答题类型进行不同的处理,问答题是不需要处理的
                {
                    case ResponseType.SignIn:
                        // Only the first option text becomes a row; a slide with no option lines
                        // throws here and the exception is logged.
                        for (num = 0; num < 1; num++)
                        {
                            item = this.lvwOption.Items.Add(optionContents[num]);//向listview中添加
                        }
                        break;

                    case ResponseType.Group:
                        for (num = 0; num < optionContents.Length; num++)
                        {
                            // Row labels come from FormatNumABC with the 1-based option number.
                            item = this.lvwOption.Items.Add(PPTOper.FormatNumABC(num + 1,true));//在这里将编号加上：
                        }
                        break;

                    case ResponseType.Choice:
                    case ResponseType.Judge:
                        {
                            TagKey key = TagKey.UnknownKey;
                            TagKey key2 = TagKey.UnknownKey;
                            if (type == ResponseType.Choice)
                            {
                                key = TagKey.Choice_ScoreMode;
                                key2 = TagKey.Choice_CorrectAnswer;
                            }
                            if (type == ResponseType.Judge)
                            {
                                key = TagKey.Judge_ScoreMode;
                                key2 = TagKey.Judge_CorrectAnswer;
                            }
                            // num2 is the score mode; correct answers are flagged only when it is
                            // 0.
                            int num2 = this.tagSet.GetValue(key).ToInt;
                            str2 = "";
                            str2 = this.tagSet.GetValue(key2).Value;
                            // The correct answer is a comma list of 1-based option numbers: with
                            // "1,3" and four options, rows 1 and 3 get the correct label and Tag
                            // "1".
                            strArray3 = str2.Split(new char[] { ',' });

                            for (num = 0; num < optionContents.Length; num++)//正确答案中包含这个选项时标注为正确
                            {
                                if ((num2 == 0) && (Array.IndexOf<string>(strArray3, (num + 1).ToString()) != -1))//用索引的办法
                                {
                                    item = this.lvwOption.Items.Add(PPTOper.FormatNumABC(num + 1,true) + " " + GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Correct", "正确"));
                                    item.Tag = "1";
                                }
                                else
                                {
                                    item = this.lvwOption.Items.Add(PPTOper.FormatNumABC(num + 1,true));
                                }
                            }
                            // The correct-answer button is usable only when flagged rows can
                            // exist, that is score mode 0 and a non-empty answer.
                            this.btnSelectCorrect.Enabled = (num2 == 0) && (str2 != null) && (str2.Length > 0);
                            break;
                        }
                    case ResponseType.Vote:
                    case ResponseType.Grade:
                        for (num = 0; num < optionContents.Length; num++)
                        {
                            item = this.lvwOption.Items.Add(PPTOper.FormatNumABC(num + 1,true));
                        }
                        break;

                    case ResponseType.Order:
                        // Order and Number get one row showing the correct answer, tagged "1" and
                        // enabling the button only when an answer exists.
                        str2 = PPTOper.GetOrderCorrectAnwser(this.tagSet);
                        item = this.lvwOption.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, " CorrectAnswer", "正确答案：") + str2);
                        if (str2.Length > 0)
                        {
                            this.btnSelectCorrect.Enabled = true;
                            item.Tag = "1";
                        }
                        break;

                    case ResponseType.Number:
                        str2 = this.tagSet.GetValue(TagKey.Number_CorrectAnswer).Value;
                        item = this.lvwOption.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, " CorrectAnswer", "正确答案：") + str2);
                        if (str2.Length > 0)
                        {
                            this.btnSelectCorrect.Enabled = true;
                            item.Tag = "1";
                        }
                        break;
                }
                switch (type)
                {
                    case ResponseType.Group:
                    case ResponseType.Choice:
                    case ResponseType.Judge:
                    case ResponseType.Vote:
                    case ResponseType.Grade:
                        // Relies on the second switch having added exactly one row per option text
                        // for these types, so row num lines up with optionContents[num].
                        for (num = 0; num < optionContents.Length; num++)//向列表中加入选项内容
                        {
                            this.lvwOption.Items[num].SubItems.Add(optionContents[num]);
                        }
                        break;
                }
                
                // The match mode lives on the slide being edited, not on the listed slide, so a
                // fresh wrapper is built over its tags.
                TagSet set = new TagSet(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags);   //再次读取
                // Mode 0, shown as rbtOr, is the default when the tag is absent.
                int num4 = set.LoadValue(TagKey.ResponsePara_AuthorSlideOptionMode, 0).ToInt;
                // Enables the match modes that suit the listed slide's type: SignIn, Group, Vote
                // and Grade allow rbtOr alone, Order and Number rbtAnd alone, and Choice, Judge
                // and other types both.
                switch (type)
                {
                    case ResponseType.SignIn:
                    case ResponseType.Group:
                    case ResponseType.Vote:
                    case ResponseType.Grade:
                        this.rbtOr.Enabled = true;
                        this.rbtAnd.Enabled = false;
                        break;

                    case ResponseType.Choice:
                    case ResponseType.Judge:
                        {
                            int num5 = set.GetValue(TagKey.Choice_OptionLimit).ToInt;
                            this.rbtOr.Enabled = true;
                            this.rbtAnd.Enabled = true;
                            break;
                        }
                    case ResponseType.Order:
                    case ResponseType.Number:
                        this.rbtOr.Enabled = false;
                        this.rbtAnd.Enabled = true;
                        break;

                    default:
                        this.rbtOr.Enabled = true;
                        this.rbtAnd.Enabled = true;
                        break;
                }
                // A stored mode the type does not allow is overwritten on the slide: a Number
                // slide with stored mode 0 becomes 1 and shows rbtAnd checked.
                if (!this.rbtAnd.Enabled && (num4 != 0))
                {
                    num4 = 0;
                    set.SetValue(TagKey.ResponsePara_AuthorSlideOptionMode, num4);
                }
                if (!this.rbtOr.Enabled && (num4 != 1))
                {
                    num4 = 1;
                    set.SetValue(TagKey.ResponsePara_AuthorSlideOptionMode, num4);
                }
                if (num4 == 1)
                {
                    this.rbtAnd.Checked = true;
                }
                else
                {
                    this.rbtOr.Checked = true;
                }
                // Must come after the rows are built, since ticks are restored by row position.
                this.LoadAuthorInfo(SlideIndex);
            }
            catch (Exception exception)
            {
                GeneralLib.SystemLog.WriterLog(exception, "");
            }
        }

        /// <summary>
        /// Ticks each row whose stored flag is 1. Flags are read only when
        /// ResponsePara_CanVoteCurrentID on the slide being edited equals that slide's own ID;
        /// otherwise every row stays as built. Errors are swallowed.
        /// </summary>
        private void LoadAuthorInfo(int SlideIndex)//读取键盘授权的信息，已授权的选项打勾
        {
            try
            {
                // Slide indexes start at 1, so 0 means no slide was chosen.
                if (SlideIndex == 0)
                {
                    return;
                }
                int sourceSlideID = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides[SlideIndex].SlideID;
                int id = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.SlideID;
                this.tagSet.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;
                if (id == this.tagSet.LoadValue(TagKey.ResponsePara_CanVoteCurrentID, 0).ToInt)
                {
                    for (int i = 0; i < this.lvwOption.Items.Count; i++)
                    {
                        ListViewItem item = this.lvwOption.Items[i];
                        // Key suffix is editedID_sourceID_optionNumber, e.g. "260_257_2" for the
                        // second option; a different source slide shares no keys, so its rows load
                        // unticked.
                        item.Checked = this.tagSet.LoadValue(TagKey.ResponsePara_CanVoteOption_, id.ToString() + "_" + sourceSlideID.ToString() + "_" + (i + 1).ToString(), 0).ToInt == 1;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Requires at least one ticked row only when GlobalInfo.OEMLogo is oemsytaNex; for any
        /// other value it returns true, so saving goes ahead with nothing ticked.
        /// </summary>
        private bool IsChecked()//判断是否选择了至少一个选项
        {
            if (GlobalInfo.OEMLogo != OEMLogos.oemsytaNex)
            {
                return true;
            }
            bool flag = false;
            for (int i = 0; i < this.lvwOption.Items.Count; i++)
            {
                if (this.lvwOption.Items[i].Checked)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Writes the current ticks and mode onto the slide being edited. If response records exist
        /// for that slide, the user must confirm, and those records are cleared first; declining
        /// sets DialogResult to No and writes nothing. Does nothing without a selected slide row.
        /// </summary>
        private void SaveAuthorInfo()//保存键盘授权的信息
        {
            if (this.lvwSlide.SelectedItems.Count == 0)
            {
                return;
            }
            string str = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.SlideID.ToString();
            // Records are looked up by the edited slide's ID as text.
            string sQL = "select * from ST_Response where T_ID='" + str + "'";
            if (GlobalInfo.DBOperation.RecordIsExist(sQL))
            {
                if (MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "UpdatePrompt", "更改键盘授权信息，将清空该题目所有反馈信息，是否继续?"), GlobalInfo.GetAppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    base.DialogResult = DialogResult.No;
                    return;
                }
                GlobalInfo.response.ClearResponseDB(str);
            }
            try
            {
                string hCCanVoteOption = "";
                // A slide row is known to be selected here; on any failure the catch logs it and
                // DialogResult is not set to OK.
                int num = GeneralLib.ConvertOper.Convert(this.lvwSlide.SelectedItems[0].Text).ToInt;
                int sourceSlideID = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides[num].SlideID;
                int id = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.SlideID;
                this.tagSet.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;
                // PPTOper.RemoveTags is given the list and option names built from this edited
                // slide's ID before the new values are written below.
                PPTOper.RemoveTags(this.tagSet, "ResponsePara_CanVoteList_" + id.ToString());
                PPTOper.RemoveTags(this.tagSet, "ResponsePara_CanVoteOption_" + id.ToString());
                this.tagSet.SetValue(TagKey.ResponsePara_CanVoteCurrentID, id);
                this.tagSet.SetValue(TagKey.ResponsePara_CanVoteSlideID, sourceSlideID);
                // Every row is written, ticked or not, as 1 or 0, under the same key
                // LoadAuthorInfo reads.
                for (int i = 0; i < this.lvwOption.Items.Count; i++)
                {
                    this.tagSet.SetValue(TagKey.ResponsePara_CanVoteOption_, id.ToString() + "_" + sourceSlideID.ToString() + "_" + (i + 1).ToString(), this.lvwOption.Items[i].Checked ? 1 : 0);
                    if (this.lvwOption.Items[i].Checked)
                    {
                        if (hCCanVoteOption != "")
                        {
                            hCCanVoteOption = hCCanVoteOption + ",";
                        }
                        hCCanVoteOption = hCCanVoteOption + (i + 1).ToString();
                    }
                }
                // AuthorValue is the comma list of ticked option numbers: ticks on rows 1 and 3 of
                // four give "1,3"; none ticked gives an empty string.
                this.tagSet.SetValue(TagKey.ResponsePara_AuthorValue, hCCanVoteOption);
                // rbtAnd maps to mode 1 and anything else to 0, matching how LoadOptionList reads
                // it back.
                if (this.rbtAnd.Checked)
                {
                    this.tagSet.SetValue(TagKey.ResponsePara_AuthorSlideOptionMode, 1);
                }
                else
                {
                    this.tagSet.SetValue(TagKey.ResponsePara_AuthorSlideOptionMode, 0);
                }
                this.SaveOK = true;
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                GeneralLib.SystemLog.WriterLog(exception, "");
            }
        }

        /// <summary>
        /// Reloads options for the focused row, replacing any unsaved ticks of the slide shown
        /// before. SaveOK is reset afterwards because restoring ticks fires ItemCheck.
        /// </summary>
        private void lvwSlide_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.lvwSlide.FocusedItem == null)
                {
                    return;
                }
                int pI = 0;
                this.chkSelectAllSlide.Checked = false;
                // The row text is the slide index, converted back to a number.
                pI = GeneralLib.ConvertOper.Convert(this.lvwSlide.FocusedItem.Text).ToInt;//获取当前选择的slide的index
                this.LoadOptionList(pI);//选择到我们指定的slide后，加载slide上的选项
                this.SaveOK = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any tick change, including those made in code by LoadAuthorInfo or the select buttons,
        /// marks the dialog as changed.
        /// </summary>
        private void lvwOption_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            this.SaveOK = false;
        }

        /// <summary>
        /// Runs after FormClosing: saves when changes are still pending and IsChecked allows, which
        /// is the path taken after a Yes at the closing prompt.
        /// </summary>
        private void FrmCanVoteSlideResult_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!this.SaveOK && this.IsChecked())
            {
                this.SaveAuthorInfo();
                this.SaveOK = true;
            }
        }

        /// <summary>
        /// Asks whether to save pending changes; Yes leaves SaveOK false so FormClosed saves, No
        /// sets it true so nothing is saved. The close itself is never cancelled here.
        /// </summary>
        private void FrmCanVoteSlideResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.SaveOK)
            {
                if (MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "UpdateSave", "键盘授权已修改,是否保存?"), GlobalInfo.GetAppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.SaveOK = false;
                }
                else
                {
                    this.SaveOK = true;
                }
            }
        }

        /// <summary>
        /// Because this runs on Click, not CheckedChanged, setting Checked in code, as
        /// lvwSlide_SelectedIndexChanged does, leaves the rows alone.
        /// </summary>
        private void chkSelectAllSlide_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvwOption.Items.Count; i++)
            {
                this.lvwOption.Items[i].Checked = chkSelectAllSlide.Checked;
            }
            this.SaveOK = false;
        }

        private void chkSelectAllSlide_CheckedChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring; the three placeholder rows put in lvwSlide here are
        /// removed by the Clear in LoadSlideInfo before real slides are listed.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem("1");
            System.Windows.Forms.ListViewItem item2 = new System.Windows.Forms.ListViewItem("2");
            System.Windows.Forms.ListViewItem item3 = new System.Windows.Forms.ListViewItem("3");
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lvwSlide = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblOption = new System.Windows.Forms.Label();
            this.lblSlide = new System.Windows.Forms.Label();
            this.lvwOption = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnSelectCorrect = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.chkSelectAllSlide = new System.Windows.Forms.CheckBox();
            this.rbtOr = new System.Windows.Forms.RadioButton();
            this.rbtAnd = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(426, 305);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(507, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lvwSlide
            // 
            this.lvwSlide.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader5});
            this.lvwSlide.FullRowSelect = true;
            this.lvwSlide.HideSelection = false;
            item.StateImageIndex = 0;
            item2.StateImageIndex = 0;
            item3.StateImageIndex = 0;
            this.lvwSlide.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            item,
            item2,
            item3});
            this.lvwSlide.Name = "lvwSlide";
            this.lvwSlide.Location = new System.Drawing.Point(12, 27);
            this.lvwSlide.MultiSelect = false;
            this.lvwSlide.Size = new System.Drawing.Size(255, 244);
            this.lvwSlide.TabIndex = 14;
            this.lvwSlide.UseCompatibleStateImageBehavior = false;
            this.lvwSlide.View = System.Windows.Forms.View.Details;
            this.lvwSlide.SelectedIndexChanged += new System.EventHandler(this.lvwSlide_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            this.columnHeader1.Width = 45;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "幻灯片标题";
            this.columnHeader5.Width = 191;
            // 
            // lblOption
            // 
            this.lblOption.AutoSize = true;
            this.lblOption.Location = new System.Drawing.Point(280, 10);
            this.lblOption.Name = "lblOption";
            this.lblOption.Size = new System.Drawing.Size(161, 12);
            this.lblOption.TabIndex = 13;
            this.lblOption.Text = "只允许选中打勾选项的人提交";
            // 
            // lblSlide
            // 
            this.lblSlide.AutoSize = true;
            this.lblSlide.Location = new System.Drawing.Point(10, 10);
            this.lblSlide.Name = "lblSlide";
            this.lblSlide.Size = new System.Drawing.Size(65, 12);
            this.lblSlide.TabIndex = 12;
            this.lblSlide.Text = "反馈幻灯片";
            // 
            // lvwOption
            // 
            this.lvwOption.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.lvwOption.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.lvwOption.FullRowSelect = true;
            this.lvwOption.Name = "lvwOption";
            this.lvwOption.Location = new System.Drawing.Point(282, 27);
            this.lvwOption.MultiSelect = false;
            this.lvwOption.Size = new System.Drawing.Size(300, 244);
            this.lvwOption.TabIndex = 14;
            this.lvwOption.CheckBoxes = true;
            this.lvwOption.UseCompatibleStateImageBehavior = false;
            this.lvwOption.View = System.Windows.Forms.View.Details;
            this.lvwOption.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwOption_ItemCheck);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "编号";
            this.columnHeader2.Width = 96;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "选项内容";
            this.columnHeader3.Width = 181;
            // 
            // btnSelectCorrect
            // 
            this.btnSelectCorrect.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnSelectCorrect.AutoSize = true;
            this.btnSelectCorrect.Location = new System.Drawing.Point(255, 305);
            this.btnSelectCorrect.Name = "btnSelectCorrect";
            this.btnSelectCorrect.Size = new System.Drawing.Size(165, 23);
            this.btnSelectCorrect.TabIndex = 2;
            this.btnSelectCorrect.Text = "选中正确答案";
            this.btnSelectCorrect.UseVisualStyleBackColor = true;
            this.btnSelectCorrect.Click += new System.EventHandler(this.btnSelectCorrect_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnSelectAll.AutoSize = true;
            this.btnSelectAll.Location = new System.Drawing.Point(174, 305);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 2;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Visible = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // chkSelectAllSlide
            // 
            this.chkSelectAllSlide.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.chkSelectAllSlide.AutoSize = true;
            this.chkSelectAllSlide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSelectAllSlide.Location = new System.Drawing.Point(288, 31);
            this.chkSelectAllSlide.Name = "chkSelectAllSlide";
            this.chkSelectAllSlide.Size = new System.Drawing.Size(12, 11);
            this.chkSelectAllSlide.TabIndex = 47;
            this.chkSelectAllSlide.UseVisualStyleBackColor = true;
            this.chkSelectAllSlide.CheckedChanged += new System.EventHandler(this.chkSelectAllSlide_CheckedChanged);
            this.chkSelectAllSlide.Click += new System.EventHandler(this.chkSelectAllSlide_Click);
            // 
            // rbtOr
            // 
            this.rbtOr.AutoSize = true;
            this.rbtOr.Location = new System.Drawing.Point(283, 279);
            this.rbtOr.Name = "rbtOr";
            this.rbtOr.Size = new System.Drawing.Size(71, 16);
            this.rbtOr.TabIndex = 48;
            this.rbtOr.TabStop = true;
            this.rbtOr.Text = "包含选项";
            this.rbtOr.UseVisualStyleBackColor = true;
            // 
            // rbtAnd
            // 
            this.rbtAnd.AutoSize = true;
            this.rbtAnd.Location = new System.Drawing.Point(427, 279);
            this.rbtAnd.Name = "rbtAnd";
            this.rbtAnd.Size = new System.Drawing.Size(71, 16);
            this.rbtAnd.TabIndex = 48;
            this.rbtAnd.TabStop = true;
            this.rbtAnd.Text = "等于选项";
            this.rbtAnd.UseVisualStyleBackColor = true;
            // 
            // FrmCanVoteSlideResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F,96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(594, 340);
            this.Controls.Add(this.rbtAnd);
            this.Controls.Add(this.rbtOr);
            this.Controls.Add(this.chkSelectAllSlide);
            this.Controls.Add(this.lvwOption);
            this.Controls.Add(this.lvwSlide);
            this.Controls.Add(this.lblOption);
            this.Controls.Add(this.lblSlide);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelectCorrect);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmCanVoteSlideResult";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCanVoteSlideResult_FormClosing);
            base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCanVoteSlideResult_FormClosed);
            base.Load += new System.EventHandler(this.FrmCanVoteSet_Load);
            this.Text = "键盘授权-指定题目选项";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
