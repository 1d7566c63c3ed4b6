/*
 * Helpers for a PowerPoint add-in that work on slides through the interop API: reading titles and
 * option lines, writing prompts and bulleted option boxes, building rank and statistics tables,
 * placing report labels and correct-answer markers, resetting response state, and packing or
 * unpacking a presentation with its database file as a zip archive. Slide and shape tags, read and
 * written through TagSet, carry the shared state, and fixed shape names such as "pic",
 * "CorrectShape", "optionText" and the DataTab styles let later calls find shapes again. The
 * option box is linked by storing its shape Id in the slide tag Slide_OptionText_ShapeID, so
 * AddShapeOptionText or SetShapeOptionText must run before GetOptionTextLinkShape,
 * GetOptionTextBySlide or SetCorrectShape can find it. Exportmdb writes the archive layout that
 * Importmdb expects. Many methods log exceptions through SystemLog and return a partial or default
 * result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Office = Microsoft.Office.Core;
using PPT = Microsoft.Office.Interop.PowerPoint;
using GeneralLib;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace SolveNor
{
    /// <summary>
    /// Only static members; the class holds no instance state, and every method works on the
    /// slides, shapes and tags passed in or on the add-in's global editing objects.
    /// </summary>
    public class PPTOper
    {
        private const string PPT_DataBase = "ARS_PPTDB";
        /// <summary>
        /// Name of the presentation tag that holds the database file name; Exportmdb appends its
        /// value to GlobalInfo.DB_PATH to find the file to pack, and Importmdb checks that the tag
        /// is set before it copies a database back.
        /// </summary>
        private const string PPT_DataBaseID = "ARS_PPT_DBName";

        public static string GetSlideTitle(PPT.Slide slide)
        {
            // The result starts empty so that, if reading the shapes throws, the caller gets
            // whatever text was built before the failure rather than an exception.
            string sTitle = "";

            try
            {
                //开启Slide的标题开关中有没有标题
                if (slide.Shapes.HasTitle == Office.MsoTriState.msoTrue)
                {
                    // When a title placeholder exists it alone decides the result, and the loop
                    // over the other shapes below is skipped by the early return.
                    sTitle = slide.Shapes.Title.TextFrame.TextRange.Text;
                    // PowerPoint uses a vertical tab for a soft line break inside a paragraph;
                    // turning it into CRLF lets the title show as separate lines in WinForms
                    // controls.
                    sTitle = sTitle.Replace("\v", "\r\n");
                    // An empty title placeholder still counts as a title, so the result falls back
                    // to the slide's position, e.g. "Slide 4" for the fourth slide.
                    if (sTitle == "") sTitle = "Slide " + slide.SlideIndex;
                    return sTitle;
                }

                // With no title placeholder, the text of every placeholder and text box is joined
                // in shape order, one block per line; for instance text boxes "Q1" and "Pick one"
                // give "Q1\r\nPick one".
                foreach (PPT.Shape shape in slide.Shapes)
                {
                    switch (shape.Type)
                    {
                        case Office.MsoShapeType.msoPlaceholder:
                        case Office.MsoShapeType.msoTextBox:
                            // The separator is added before the text-frame check, so the line
                            // break goes in ahead of each later placeholder or text box in turn.
                            if (sTitle.Length > 0) sTitle += "\r\n";
                            if (shape.HasTextFrame == Office.MsoTriState.msoTrue) sTitle += shape.TextFrame.TextRange.Text;
                            break;
                    }
                }

                // The slide-number fallback applies only when no text at all was gathered from the
                // shapes.
                if (sTitle.Length < 1) sTitle = "Slide " + slide.SlideIndex;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return sTitle;

        }


        /// <summary>
        /// 得到slide的标题名和投票选项
        /// </summary>
        /// <param name="slide"></param>
        /// <returns></returns>
        public static string GetSlideInfo(PPT.Slide slide)
        {
            // Unlike GetSlideTitle, this keeps going after the title and appends every other
            // placeholder or text box, separated by a blank line, so the question and its options
            // come back together; e.g. title "Vote" plus a box "Yes\rNo" gives
            // "Vote\r\n\r\nYes\rNo".
            string sTitle = "";

            try
            {
                //开启Slide的标题开关中有没有标题
                PPT.Shape shapeTitle = null;
                int idTitle = 0;
                if (slide.Shapes.HasTitle == Office.MsoTriState.msoTrue)
                {
                    shapeTitle = slide.Shapes.Title;
                    // The title's Id is remembered so the loop below can skip that shape and its
                    // text does not appear twice.
                    idTitle = shapeTitle.Id;
                    sTitle = shapeTitle.TextFrame.TextRange.Text;
                    sTitle = sTitle.Replace("\v", "\r\n");
                    if (sTitle == "") sTitle = "Slide " + slide.SlideIndex;
                }

                foreach (PPT.Shape shape in slide.Shapes)
                {
                    // When the slide has no title placeholder, idTitle keeps its initial 0 and
                    // this check compares against that value.
                    if (shape.Id == idTitle) continue;

                    // 查找 PlaceHolder 或 TextBox 型态的文字
                    switch (shape.Type)
                    {
                        case Office.MsoShapeType.msoPlaceholder:
                        case Office.MsoShapeType.msoTextBox:
                            // Blocks are joined with an empty line between them, while
                            // GetSlideTitle joins with a single line break.
                            if (sTitle.Length > 0) sTitle += "\r\n\r\n";
                            if (shape.HasTextFrame == Office.MsoTriState.msoTrue) sTitle += shape.TextFrame.TextRange.Text;
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return sTitle;
        }

        /// <summary>
        /// 移除标签
        /// </summary>
        /// <param name="tagSet"></param>
        /// <param name="key"></param>
        public static void RemoveTags(TagSet tagSet, string key)
        {
            // Two passes: the first collects the names of matching tags, the second deletes them,
            // because deleting while walking the 1-based Tags collection would shift the indices
            // of the tags not yet visited.
            try
            {
                int[] positions = new int[tagSet.Tags.Count];
                string[] sValue = new string[tagSet.Tags.Count];
                int num = 0;
                for (int i = 1; i <= tagSet.Tags.Count; i++)
                {
                    // The key is upper-cased before the search; the match must start after the
                    // first character of the tag name, since IndexOf must return more than 0.
                    if (tagSet.Tags.Name(i).IndexOf(key.ToUpper()) > 0)
                    {
                        positions[num] = i;
                        // Matches are packed at the front of the array; the remaining slots stay
                        // null and are skipped in the delete pass.
                        sValue[num] = tagSet.Tags.Name(i).ToString();
                        num++;
                    }
                }
                if (positions == null)
                {
                    return;
                }

                num = 0;
                // Each delete has its own try, so a tag that cannot be removed does not stop the
                // rest from being deleted.
                for (int i = 0; i < sValue.Length; i++)
                {
                    try
                    {
                        if (sValue[i] != null) tagSet.Tags.Delete(sValue[i]);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 清除所有页面的Person分组号
        /// </summary>
        public static void ClearPersonAuthor()
        {
            try
            {
                // Walks every slide of the active presentation and strips the group tags keyed by
                // "ResponsePara_CanVoteGroup" from each one.
                foreach (PPT.Slide sld in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
                {
                    TagSet tagSet = new TagSet();
                    tagSet.Tags = sld.Tags;
                    for (int i = 1; i <= tagSet.Tags.Count; i++)
                    {
                        RemoveTags(tagSet, "ResponsePara_CanVoteGroup");
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// 获取选项的顺序正确答案
        /// </summary>
        /// <param name="tagSet"></param>
        /// <returns></returns>
        public static string GetOrderCorrectAnwser(TagSet tagSet)
        {
            // Reads the stored order answer as a comma list and packs it into one string of single
            // characters: empty items are dropped and "10" becomes "0"; e.g. "3,1,10,2," becomes
            // "3102".
            string Order_CorrectAnswer = tagSet.LoadValue(TagKey.Order_CorrectAnswer, "").Value;
            try
            {
                // If the Split or the loop throws, the catch keeps whatever Order_CorrectAnswer
                // holds at that moment, which may already be the cleared empty string.
                string[] arraystr = Order_CorrectAnswer.Split(',');
                Order_CorrectAnswer = "";
                for (int i = 0; i < arraystr.Length; i++)
                {
                    if (arraystr[i] != "")
                    {
                        if (arraystr[i] == "10") arraystr[i] = "0";
                        Order_CorrectAnswer += arraystr[i];
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return Order_CorrectAnswer;
        }

        /// <summary>
        /// 转换数字为ABCD形式，不添加数字
        /// </summary>
        /// <param name="num"></param>
        /// <param name="addNum">是否添加数字</param>
        /// <returns></returns>
        public static string FormatNumABC(int num, bool addNum)
        {
            // The plain number is the fallback if the character conversion below throws, for
            // example when 64 + num is negative.
            string sReturn = num.ToString();
            try
            {
                // Adds the number to the code of the character before 'A', so 1 gives "A", 2 gives
                // "B" and 26 gives "Z"; with addNum set, 3 becomes "3/C".
                sReturn = Convert.ToChar(64 + num).ToString();
                if (addNum) sReturn = num + "/" + sReturn;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

            return sReturn;
        }

        /// <summary>
        /// 转换数字为ABCD
        /// </summary>
        /// <param name="numberList"></param>
        public static string FormatNumABC(string numberList)
        {
            // Maps each comma-separated item whose value is 1 to 26 to its letter and leaves every
            // other item as written, e.g. "1,3,27" becomes "A,C,27".
            string sReturn = numberList;
            try
            {
                string[] ary = numberList.Split(',');
                for (int i = 0; i < ary.Length; i++)
                {
                    int num = ConvertOper.Convert(ary[i]).ToInt;
                    if (num >= 1 && num <= 26)
                        ary[i] = FormatNumABC(num, false);
                }
                sReturn = string.Join(",", ary);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return sReturn;
        }

        /// <summary>
        /// Accepts a list written in digits or letters and returns the distinct option numbers 1 to
        /// 10 as a comma list, in the order first found; e.g. "2,5" gives "2,5". The digit pass
        /// runs first, so numeric items come before those found from letters.
        /// </summary>
        public static string FormartABCNum(string abcList)
        {
            string sReturn = abcList;
            try
            {
                // 允許字串是 AABCDEF 英文，OR 數字 124578

                // 處理數字項目
                List<string> aryBuff = new List<string>();
                string[] ary = abcList.Split(',');
                for (int i = 0; i < ary.Length; i++)
                {
                    // First pass: comma-separated items whose converted value is 1 to 10 are kept
                    // as numbers, and duplicates are ignored.
                    int num = ConvertOper.Convert(ary[i]).ToInt;
                    if (num >= 1 && num <= 10)
                    {
                        string numText = num.ToString();
                        if (!aryBuff.Contains(numText)) aryBuff.Add(numText);
                    }
                }

                // 處理英文項目
                abcList = abcList.ToUpper();
                for (int i = 0; i < abcList.Length; i++)
                {
                    int num = Convert.ToInt32(abcList[i]) - 64;
                    if (num >= 1 && num <= 10)
                    {
                        string numText = num.ToString();
                        if (!aryBuff.Contains(numText)) aryBuff.Add(numText);
                    }
                }

                // 回傳結果
                sReturn = string.Join(",", aryBuff.ToArray());
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return sReturn;
        }
        /// <summary>
        /// 转换数字为ABCD
        /// </summary>
        /// <param name="numberList"></param>
        public static string FormatNumABCEx(string numberList)
        {
            string sReturn = "";
            try
            {
                for (int i = 0; i < numberList.Length; i++)
                {
                    string ch = numberList.Substring(i, 1);
                    string chRet = ch;
                    switch (ch)
                    {
                        case "1":
                            chRet = "A";
                            break;
                        case "2":
                            chRet = "B";
                            break;
                        case "3":
                            chRet = "C";
                            break;
                        case "4":
                            chRet = "D";
                            break;
                        case "5":
                            chRet = "E";
                            break;
                        case "6":
                            chRet = "F";
                            break;
                        case "7":
                            chRet = "G";
                            break;
                        case "8":
                            chRet = "H";
                            break;
                        case "9":
                            chRet = "I";
                            break;
                        case "0":
                            chRet = "J";
                            break;
                    }
                    sReturn = sReturn + chRet;
                }
            }
            catch (Exception ex)
            {
                // On any exception the original string is returned unchanged instead of a partly
                // converted one.
                sReturn = numberList;
                SystemLog.WriterLog(ex, "");
            }

            return sReturn;
        }

        /// <summary>
        /// 根据幻灯片的标签判断选项是否是ABC格式
        /// </summary>
        /// <param name="slideId">要判定的幻灯片ID</param>
        /// <returns>是否是ABC</returns>
        public static bool IsABCDItemBySlideId(int slideId)
        {
            // Returns true only when the active presentation has a slide with this SlideID and
            // that slide's KeypadPara_OptionMode tag converts to 1; a missing presentation, a
            // missing slide or any exception gives false.
            bool bReturn = false;
            PPT.Presentation ppt = Globals.TorteNixARSAddIn.Application.ActivePresentation;
            if (ppt != null)
            {
                try
                {
                    PPT.Slide slide = ppt.Slides.FindBySlideID(slideId);
                    if (slide != null)
                    {
                        TagSet tagSet = new TagSet(slide.Tags);
                        bReturn = (tagSet.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1);
                    }
                }
                catch { }
            }
            return bReturn;
        }
        /// <summary>
        /// Writes txt into the title placeholder of the slide held by the add-in's
        /// PPTShow.SlideShow and sets it to 20 point; a slide without a title placeholder is left
        /// unchanged.
        /// </summary>
        public static void SetSlideShowTitle(string txt)
        {
            try
            {
                PPT.Slide slide = null;
                PPT.Shape shape = null;
                // If reading the show slide throws, shape stays null, so the assignment below
                // throws too and the outer catch ends the call with no change and no log entry.
                try
                {
                    slide = Globals.TorteNixARSAddIn.PPTShow.SlideShow;
                    if (slide.Shapes.HasTitle == Office.MsoTriState.msoTrue) shape = slide.Shapes.Title;
                    if (shape == null) return;
                }
                catch { }

                shape.TextFrame.TextRange.Text = txt;
                shape.TextFrame.TextRange.Font.Size = 20;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="title"></param>
        public static void SetSlideTitle(PPT.Slide slide, string title)
        {
            // Fills the slide's title placeholder, adding one if missing, but replaces existing
            // text only when it was written by this method before, so titles typed by the user are
            // kept.
            if (slide == null) return;
            try
            {
                PPT.Shape shape = null;
                if (slide.Shapes.HasTitle == Office.MsoTriState.msoTrue)
                {
                    shape = slide.Shapes.Title;
                }
                else
                {
                    try
                    {
                        // AddTitle can throw; the failure is swallowed, shape stays null and the
                        // method does nothing else.
                        shape = slide.Shapes.AddTitle();
                    }
                    catch { }
                }

                if (shape != null)
                {
                    TagSet tagSet = new TagSet(shape.Tags);
                    bool bSetTitle = false;
                    // An empty title may always be filled; a non-empty one only when the shape tag
                    // SlideTitle_AutoSet is 1, which this method sets below after writing a title.
                    if (shape.TextFrame.TextRange.Text.Length > 0)
                        bSetTitle = tagSet.GetValue(TagKey.SlideTitle_AutoSet).ToInt == 1;
                    else
                        bSetTitle = true;

                    if (bSetTitle)
                    {
                        // 要求「標題位於正中間一行」
                        if (shape.TextFrame.TextRange.Text != title)
                        {
                            shape.TextFrame.TextRange.Text = title;
                            // Marks the title as auto-set and records the text written, so a later
                            // call knows it may overwrite it.
                            tagSet.SetValue(TagKey.SlideTitle_AutoSet, 1);
                            tagSet.SetValue(TagKey.SlideTitle_AutoSetText, title);
                        }
                    }

                    // 为统一移动呈现题目的位置，将标题固定位置在[10,10]
                    shape.Top = 10;
                }
            }
            catch (Exception ex)
            {
                // Errors here go to a message box rather than to SystemLog like most of the other
                // methods.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 删除幻灯片显示页面出现的空名单
        /// </summary>
        public static void DeleteSlideNullText(PPT.Slide slide)
        {
            // Removes placeholders whose text is empty; other shape types, and placeholders
            // without a text frame, are left in place.
            try
            {
                if (slide == null) return;
                // Runs from the last shape down to 1 because Delete renumbers the shapes after the
                // removed one; going downward, the indices still to be visited do not move.
                for (int i = slide.Shapes.Count; i >= 1; i--)
                {
                    PPT.Shape shape = slide.Shapes[i];
                    Office.MsoShapeType type = shape.Type;
                    if (type != Office.MsoShapeType.msoPlaceholder) continue;
                    if (shape.HasTextFrame == Office.MsoTriState.msoTrue)
                    {
                        if (shape.TextFrame != null && shape.TextFrame.TextRange != null)
                        {
                            if (shape.TextFrame.TextRange.Text == null || shape.TextFrame.TextRange.Text.Length < 1)
                                shape.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }

        /// <summary>
        /// Maps a response type, and for Choice and Judge a style, to the prompt shown as a slide
        /// title, read from the language file by section and key. A type not listed, or a style
        /// other than 0 or 1 for Choice or 0 to 2 for Judge, returns "Title".
        /// </summary>
        public static string GetTitleSlide(ResponseType type, int style)
        {
            string sTitle = "Title";

            try
            {
                switch (type)
                {
                    case ResponseType.SignIn:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleSignIn", "请签到");
                        break;
                    case ResponseType.Group:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleGroup", "请选择分组");
                        break;
                    case ResponseType.Choice:
                        switch (style)
                        {
                            // Style 1 of Choice reads a separate key (TitleChoice_M) from style 0,
                            // so the two can have different texts in the language file.
                            case 0:
                                sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleChoice", "请选择...");
                                break;
                            case 1:
                                sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleChoice_M", "请选择...");
                                break;
                        }
                        break;
                    case ResponseType.Judge:
                        switch (style)
                        {
                            case 0:
                                sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleJudgeYesNo", "您的判断是？");
                                break;
                            case 1:
                                sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleJudgeTrueFalse", "您的判断是？");
                                break;
                            case 2:
                                sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleJudgeRightWrong", "您的判断是？");
                                break;
                        }
                        break;
                    case ResponseType.Order:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleOrder", "请排列顺序");
                        break;
                    case ResponseType.Number:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleNumber", "请给出数值");
                        break;
                    case ResponseType.Text:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleText", "请输入文本");
                        break;
                    case ResponseType.Vote:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleVote", "请表决");
                        break;
                    case ResponseType.Grade:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleGrade", "您的意见是？");
                        break;
                    case ResponseType.Score:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitleScore", "请给出您的分数");
                        break;
                    case ResponseType.Poll:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "TitlePoll", "请投出您的选票号码");
                        break;
                    case ResponseType.ScoreRankChart:
                        // The ranking, comparison and curve types read their text from the ribbon
                        // section "rbTorteNixARS", so the title matches the label of the matching
                        // ribbon button.
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankVoter", "人员排行");
                        break;
                    case ResponseType.ScoreRankGroupChart:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankGroup", "分组排行");
                        break;
                    case ResponseType.ScoreRankGroupMVP:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankChartGroupMVP", "团队最佳个人排行");
                        break;
                    case ResponseType.SlideCompChart://对比分析题
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSlideCompChart", "对比分析");
                        break;
                    case ResponseType.DynamicCurve://动态曲线题
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnCurve", "动态曲线");
                        break;
                    case ResponseType.OperatorSlide:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "OperatorSlide", "To start the presentation please enter your name:");
                        break;
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return sTitle;
        }
        /// <summary>
        /// Same as GetTitleSlide with style 0, so Choice and Judge slides get their first variant.
        /// </summary>
        public static string GetTitleSlide(ResponseType type)
        {
            return GetTitleSlide(type, 0);
        }

        /// <summary>
        /// Passes straight through to GetTitleSlide, keeping the style argument.
        /// </summary>
        public static string GetChoiseTitle(ResponseType type, int style)
        {
            return GetTitleSlide(type, style);
        }
        /// <summary>
        /// Returns the short name of a response type from the language file; types not listed here,
        /// such as Text and DynamicCurve, give an empty string.
        /// </summary>
        public static string GetTitle(ResponseType type)
        {
            string sTitle = "";
            try
            {
                switch (type)
                {
                    case ResponseType.SignIn:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "SignIn", "签到");
                        break;
                    case ResponseType.Group:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Group", "分组");
                        break;
                    case ResponseType.Choice:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Choice", "选择");
                        break;
                    case ResponseType.Judge:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Judge", "判断");
                        break;
                    case ResponseType.Order:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Order", "排序");
                        break;
                    case ResponseType.Number:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Number", "数字");
                        break;
                    case ResponseType.Vote:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Vote", "表决");
                        break;
                    case ResponseType.Grade:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Grade", "评议");
                        break;
                    case ResponseType.Score:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Score", "评分");
                        break;
                    case ResponseType.Poll:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Poll", "选举");
                        break;
                    case ResponseType.ScoreRankChart:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankVoter", "人员排行");
                        break;
                    case ResponseType.ScoreRankGroupChart:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankGroup", "分组排行");
                        break;
                    case ResponseType.ScoreRankGroupMVP:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnRankChartGroupMVP", "团队最佳个人排行");
                        break;
                    case ResponseType.SlideCompChart://对比分析题
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "btnSlideCompChart", "对比分析");
                        break;
                    case ResponseType.OperatorSlide:
                        sTitle = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "OperatorSlide", "To start the presentation please enter your name:");
                        break;
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

            return sTitle;
        }
        /// <summary>
        /// Builds default option labels for a new slide of the given type. A count below 1 returns
        /// null and a count above 10 is cut to 10.
        /// </summary>
        public static string[] GetOptionText(ResponseType type, int count)
        {
            if (count < 1) return null;
            if (count > 10) count = 10;
            string[] ret = new string[count];
            try
            {
                switch (type)
                {
                    case ResponseType.SignIn:
                        // Fixed-label types fill only as many of their three labels as count
                        // allows; with count 5 the last two entries stay null.
                        if (count >= 1) ret[0] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Signed", "已签到");
                        if (count >= 2) ret[1] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "UnSignIn", "未签到");
                        if (count >= 3) ret[2] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "SignFail", "签到失败");
                        break;
                    case ResponseType.Group:
                        // Numbered types join the localized word with the 1-based index, so count
                        // 3 gives the word followed by 1, 2 and 3.
                        for (int i = 0; i < count; i++) ret[i] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "GroupOption", "分组") + (i + 1);
                        break;
                    case ResponseType.Choice:
                        for (int i = 0; i < count; i++) ret[i] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "ChoiceOption", "选项") + (i + 1);
                        break;
                    case ResponseType.Judge:
                        ret[0] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "JudgeYes", "是");
                        ret[1] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "JudgeNo", "否");
                        break;
                    case ResponseType.Order:
                        for (int i = 0; i < count; i++) ret[i] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "OrderOption", "选项") + (i + 1);
                        break;
                    case ResponseType.Number://数字题
                        // Types answered with a free value rather than options get null instead of
                        // the sized array.
                        ret = null;
                        break;
                    case ResponseType.Vote:
                        if (count >= 1) ret[0] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VoteAgree", "赞成");
                        if (count >= 2) ret[1] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VoteAgainst", "反对");
                        if (count >= 3) ret[2] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VoteAbstain", "弃权");
                        break;
                    case ResponseType.Grade:
                        for (int i = 0; i < count; i++) ret[i] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "GradeOption", "选项") + (i + 1);
                        break;
                    case ResponseType.Score://评分题
                        ret = null;
                        break;
                    case ResponseType.Poll://选举题
                        ret = null;
                        break;
                    case ResponseType.DynamicCurve://动态曲线题
                        // Dynamic curve slides use plain zero-based numbers, "0" to count minus 1.
                        for (int i = 0; i < count; i++) ret[i] = i.ToString(); ;
                        break;
                    default:
                        ret = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// 根据问卷式题的选项算出选项的名称
        /// </summary>
        /// <param name="slide"></param>
        /// <returns></returns>
        public static string[] GetOptionTextBySlide(PPT.Slide slide)
        {
            // Returns the option lines of the slide's linked option box, or null when no box is
            // linked or it has no text frame.
            string[] aryStr = null;
            try
            {
                PPT.Shape shapeOption = GetOptionTextLinkShape(slide);
                if (shapeOption != null)
                {
                    aryStr = GetShapeOptionText(shapeOption);
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
            return aryStr;
        }
        /// <summary>
        /// 通过图形得到选项
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public static string[] GetShapeOptionText(PPT.Shape shape)
        {
            // Splits a shape's text into one entry per paragraph. Any CRLF or LF is first turned
            // into CR, PowerPoint's paragraph mark, so text set from .NET strings splits the same
            // way.
            string[] parms = new string[1];
            if (shape == null) return null;
            if (shape.HasTextFrame != Office.MsoTriState.msoTrue) return null;

            string[] aryStr = null;
            try
            {
                string optionText = shape.TextFrame.TextRange.Text;
                optionText = optionText.Replace("\r\n", "\r");
                optionText = optionText.Replace("\n", "\r");
                parms[0] = "\r";
                // StringSplitOptions.None keeps empty pieces here; they are removed below only
                // when there is more than one piece.
                aryStr = optionText.Split(parms, StringSplitOptions.None);

                //去除为空的
                if (aryStr.Length > 1)
                {
                    string[] strTemp = null;
                    List<String> olist = new List<string>();
                    for (int i = 0; i < aryStr.Length; i++)
                    {
                        if (aryStr[i].Length > 0) olist.Add(aryStr[i]);
                    }
                    strTemp = new string[olist.Count];
                    olist.CopyTo(strTemp);
                    aryStr = strTemp;
                }

                // Soft line breaks inside an option become CRLF, so "B\vC" comes back as "B\r\nC";
                // FormatShapeOptionText reverses this step.
                for (int i = 0; i < aryStr.Length; i++)
                    aryStr[i] = aryStr[i].Replace("\v", "\r\n");
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

            return aryStr;
        }
        /// <summary>
        /// 计算本页的选项文字
        /// </summary>
        /// <param name="sld">要计算的幻灯片</param>
        /// <param name="optionCount">选择类型的选项个数</param>
        /// <returns>字符串数组</returns>
        public static string[] GetOptionTextBySlide(PPT.Slide sld, int optionCount)
        {
            // Returns exactly optionCount entries: options read from the linked box replace the
            // default numbers "1", "2", ..., and missing lines keep them; e.g. count 4 with a box
            // of "Yes" and "No" gives ["Yes","No","3","4"].
            if (optionCount < 1) return null;

            string[] aryStr = new string[optionCount];
            for (int i = 0; i < aryStr.Length; i++) aryStr[i] = (i + 1).ToString();

            try
            {
                if (sld != null)
                {
                    if (sld.Tags != null)
                    {
                        TagSet tagSet = new TagSet(sld.Tags);

                        //取选项文字
                        PPT.Shape shapeOption = GetOptionTextLinkShape(sld);
                        if (shapeOption != null)
                        {
                            string[] tempAry = GetShapeOptionText(shapeOption);
                            // Lines beyond optionCount are ignored, so a box with more paragraphs
                            // than options does not grow the result.
                            for (int i = 0; i < optionCount; i++)
                            {
                                if (i < tempAry.Length) aryStr[i] = tempAry[i];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }

            return aryStr;
        }

        /// <summary>
        /// 将选项框中的文字格式化以便保存在Tag中
        /// </summary>
        /// <param name="aryOptionText"></param>
        /// <returns></returns>
        public static string FormatShapeOptionText(string[] aryOptionText)
        {
            // Inverse of GetShapeOptionText: line breaks inside each option become vertical tabs
            // and options are joined by CRLF, so ["A","B\r\nC"] becomes "A\r\nB\vC" and reads back
            // as the same array.
            if (aryOptionText == null) return "";

            string sReturn = "";
            try
            {
                for (int i = 0; i < aryOptionText.Length; i++)
                {
                    // The caller's array is changed in place; after the call its entries hold the
                    // vertical-tab form.
                    aryOptionText[i] = aryOptionText[i].Replace("\r\n", "\r");
                    aryOptionText[i] = aryOptionText[i].Replace("\n", "\r");
                    aryOptionText[i] = aryOptionText[i].Replace("\r", "\v");
                }
                sReturn = string.Join("\r\n", aryOptionText);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return sReturn;
        }

        /// <summary>
        /// 设置数字题的初始化字符串
        /// </summary>
        /// <param name="shape"></param>
        public static void SetNumberTempText(PPT.Shape shape)
        {
            // Puts a sample arithmetic expression into a new number-question box as placeholder
            // text.
            try
            {
                shape.TextFrame.TextRange.Text = "9*3+(5-2)=？";
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// 设置选项文字的项目符号格式
        /// </summary>
        /// <param name="shape">文字图形</param>
        /// <param name="bABCD">是否是ABCD</param>
        public static void SetShapeOptionFormat(PPT.Shape shape, bool bABCD)
        {
            if (shape == null) return;
            try
            {
                if (shape.HasTextFrame == Office.MsoTriState.msoFalse) return;
                // Paragraphs(-1, -1) addresses the whole range of paragraphs, so alignment and
                // bullets apply to every option line.
                shape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Alignment = PPT.PpParagraphAlignment.ppAlignLeft;
                if (shape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Bullet.Type != PPT.PpBulletType.ppBulletNumbered)
                    shape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Bullet.Type = PPT.PpBulletType.ppBulletNumbered;
                // The style picks "A." style lettering when bABCD is true and "1." numbering
                // otherwise, so the bullets match how options are named.
                shape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Bullet.Style = bABCD ? PPT.PpNumberedBulletStyle.ppBulletAlphaUCPeriod : PPT.PpNumberedBulletStyle.ppBulletArabicPeriod;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        public static bool SetSlideOptionText(PPT.Slide slide, bool bABCD)
        {
            return false;
        }

        /// <summary>
        /// 添加一个自定义的文字图形
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="cp"></param>
        /// <param name="text"></param>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        public static PPT.Shape AddShapeText(PPT.Slide slide, ChartPositon cp, string text, float fontSize)
        {
            // Returns null when slide is null and the partly set up shape when a later step throws
            // after AddTextbox succeeded.
            PPT.Shape shape = null;
            if (slide == null) return shape;

            try
            {
                shape = slide.Shapes.AddTextbox(Office.MsoTextOrientation.msoTextOrientationHorizontal,
                    cp.Left, cp.Top, cp.Width, cp.Height);
                shape.TextFrame.TextRange.Text = text;
                shape.TextFrame.TextRange.Font.Size = fontSize;
                // The text shrinks to fit the box, so the height set next limits how much room the
                // text gets.
                shape.TextFrame2.AutoSize = Office.MsoAutoSize.msoAutoSizeTextToFitShape;
                // Stretches the box down to a fixed bottom margin of a twentieth of the slide
                // height plus 28 points; on a 540-point slide with Top 100 the height becomes 540
                // - 100 - 27 - 28 = 385.
                shape.Height = slide.Master.Height - shape.Top - slide.Master.Height / 20 - 28;
                shape.TextFrame.VerticalAnchor = Office.MsoVerticalAnchor.msoAnchorMiddle;
                shape.TextFrame.HorizontalAnchor = Office.MsoHorizontalAnchor.msoAnchorCenter;
                // Sent to the back so charts and labels placed later stay on top of the text.
                shape.ZOrder(Office.MsoZOrderCmd.msoSendToBack);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return shape;
        }
        /// <summary>
        /// 增加选项的图形
        /// </summary>
        /// <param name="slide">当前编辑的幻灯片</param>
        /// <param name="optionText">选项文字</param>
        /// <param name="bABCD">是否是ABCD格式</param>
        /// <returns></returns>
        public static PPT.Shape AddShapeOptionText(PPT.Slide slide, string optionText, bool bABCD)
        {
            // Adds the option box for a question slide, fills it with bulleted options, and
            // records it as the slide's linked option box. Null or empty option text adds nothing
            // and returns null.
            PPT.Shape shape = null;
            if (slide == null) return shape;
            if (optionText == null) return shape;
            if (optionText.Length < 1) return shape;

            try
            {
                // The box starts a twentieth of the width from the left and at Height/4.5 - 28
                // from the top; on a 720 x 540 slide that is Left 36, Top 92, width 360.
                shape = slide.Shapes.AddTextbox(Office.MsoTextOrientation.msoTextOrientationHorizontal,
                    slide.Master.Width / 20, slide.Master.Height / 4.5f - 28,
                    slide.Master.Width / 2, slide.Master.Height / 3 - 28);
                SetShapeOptionText(shape, optionText, bABCD);
                shape.TextFrame.TextRange.Font.Size = 22;
                shape.TextFrame2.AutoSize = Office.MsoAutoSize.msoAutoSizeTextToFitShape;
                shape.TextFrame.TextRange.ParagraphFormat.LineRuleWithin = Office.MsoTriState.msoTrue;
                shape.TextFrame.TextRange.ParagraphFormat.SpaceWithin = 2;
                // Replaces the initial height given to AddTextbox so the box reaches the common
                // bottom margin: 540 - 92 - 27 - 28 = 393 on a 540-point slide.
                shape.Height = slide.Master.Height - shape.Top - slide.Master.Height / 20 - 28;

                // 绑定选项图形控件与文字图形控件
                SetOptionTextLinkShape(slide, shape);
                // The fixed name lets other code recognise the box by name as well as by the Id
                // link.
                shape.Name = "optionText";
                shape.ZOrder(Office.MsoZOrderCmd.msoSendToBack);

                // 设定字型
                try
                {
                    string sSysFontName = GlobalInfo.SysLanguage.GetSysFontName();
                }
                catch { }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

            return shape;
        }

        /// <summary>
        /// 设置选项图形的文字
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="optionText"></param>
        /// <param name="bABCD"></param>
        public static void SetShapeOptionText(PPT.Shape shape, string optionText, bool bABCD)
        {
            // Null or empty text leaves the shape untouched.
            if (shape == null) return;
            if (optionText == null) return;
            if (optionText.Length < 1) return;

            try
            {
                shape.TextFrame.TextRange.Text = optionText;
                // Bullet type and style are written only when they differ from the wanted values,
                // so an already formatted box is not reformatted.
                if (shape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Bullet.Type != PPT.PpBulletType.ppBulletNumbered)
                    shape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Bullet.Type = PPT.PpBulletType.ppBulletNumbered;
                PPT.PpNumberedBulletStyle style = bABCD ? PPT.PpNumberedBulletStyle.ppBulletAlphaUCPeriod : PPT.PpNumberedBulletStyle.ppBulletArabicPeriod;
                if (shape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Bullet.Style != style)
                    shape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Bullet.Style = style;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Adopts an existing shape as the slide's option box: its lines are saved in the slide tag
        /// Slide_OptionText in FormatShapeOptionText form, it gets the same font, autosize, line
        /// spacing and bottom margin as a box made by AddShapeOptionText, and it is linked to the
        /// slide by Id.
        /// </summary>
        public static void SetShapeOptionText(PPT.Shape shape, bool bABCD)
        {
            if (shape == null) return;
            // The shape's Parent is cast to a slide outside the try, so this step runs before the
            // logged section below.
            PPT.Slide slide = (PPT.Slide)shape.Parent;
            string[] aryOptionText = null;
            string sFormat = "";
            try
            {
                //取得选项内容
                aryOptionText = GetShapeOptionText(shape);
                sFormat = FormatShapeOptionText(aryOptionText);

                //保存到Tag中
                TagSet tagSet = new TagSet(slide.Tags);
                // The option text is stored in the tag in the CRLF/vertical-tab form, so it can be
                // split again into the same options.
                tagSet.SetValue(TagKey.Slide_OptionText, sFormat);

                //改变对应位置的字体和字号
                shape.TextFrame.TextRange.Font.Size = 22;
                shape.TextFrame2.AutoSize = Office.MsoAutoSize.msoAutoSizeTextToFitShape;
                shape.TextFrame.TextRange.ParagraphFormat.LineRuleWithin = Office.MsoTriState.msoTrue;
                shape.TextFrame.TextRange.ParagraphFormat.SpaceWithin = 2;
                shape.Height = slide.Master.Height - shape.Top - slide.Master.Height / 20 - 28;

                // 绑定选项图形控件与文字图形控件
                SetOptionTextLinkShape(slide, shape);
                shape.ZOrder(Office.MsoZOrderCmd.msoSendToBack);

                // 设定字型
                try
                {
                    string sSysFontName = GlobalInfo.SysLanguage.GetSysFontName();
                }
                catch { }

            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 添加搜索参与排行的表格，固定5列，每列固定10行
        /// </summary>
        public static void AddRankTable(PPT.Slide slide, int iCount)
        {
            // Lays out up to 50 entries as side-by-side tables of ten rows each, plus a header
            // row; a count of 0 adds nothing and larger counts are cut to 50.
            if (iCount == 0) return;
            if (iCount > 50) iCount = 50;
            // The number of tables is the count divided by ten, rounded up: 23 entries give 2 + 1
            // = 3 tables.
            int iTable = Convert.ToInt32(iCount / 10) + (iCount % 10 > 0 ? 1 : 0);
            // The tables share the slide width less 20 points; with three tables on a 720-point
            // slide each is 233.3 wide and they start at x 10, 243.3 and 476.7.
            float fw = (slide.Master.Width - 20) / iTable;
            // Tables from an earlier call are removed first, by the names PollRank0 to PollRank4,
            // before new ones are built.
            for (int i = 0; i < 5; i++)
            {
                foreach (PPT.Shape shp in slide.Shapes)
                {
                    if (shp.Name == ("PollRank" + i.ToString()))
                        shp.Delete();
                }
            }
            for (int i = 0; i < iTable; i++)
            {
                // Each table has 11 rows and 2 columns and starts 80 points from the top with
                // height 380.
                PPT.Shape shape = slide.Shapes.AddTable(11, 2, i * fw + 10, 80, fw, 380);
                shape.Name = "PollRank" + i.ToString();
                shape.Table.Cell(1, 1).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankPoll", "dgvRank_1", "候选人编号");
                shape.Table.Cell(1, 2).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankPoll", "dgvRank_2", "候选人名称"); ;
                shape.ZOrder(Office.MsoZOrderCmd.msoSendToBack);
            }
        }
        /// <summary>
        /// 增加数字题的图形
        /// </summary>
        /// <param name="slide">当前编辑的幻灯片</param>
        /// <returns></returns>
        public static PPT.Shape AddShapeNumberTemp(PPT.Slide slide)
        {
            // Adds the number question box once; when a shape named "NumberTemp" already exists
            // the method returns null rather than that shape.
            PPT.Shape shape = null;
            if (slide == null) return shape;
            foreach (PPT.Shape shp in slide.Shapes)
            {
                if (shp.Name == "NumberTemp")
                {
                    return shape;
                }
            }
            shape = slide.Shapes.AddTextbox(Office.MsoTextOrientation.msoTextOrientationHorizontal,
                slide.Master.Width / 20, slide.Master.Height / 4.5f,
                slide.Master.Width / 2, slide.Master.Height / 3);
            SetNumberTempText(shape);
            shape.TextFrame.TextRange.Font.Size = 40;
            shape.TextFrame2.AutoSize = Office.MsoAutoSize.msoAutoSizeTextToFitShape;
            shape.TextFrame.TextRange.ParagraphFormat.LineRuleWithin = Office.MsoTriState.msoTrue;
            shape.TextFrame.TextRange.ParagraphFormat.SpaceWithin = 2;
            // The bottom margin here is 100 points beyond the twentieth of slide height, larger
            // than for the option box.
            shape.Height = slide.Master.Height - shape.Top - slide.Master.Height / 20 - 100;
            shape.Name = "NumberTemp";
            shape.ZOrder(Office.MsoZOrderCmd.msoSendToBack);
            return shape;
        }

        /// <summary>
        /// 设置选项文字图形与放置选项的承载图形之间的链接关系，如果shape为null，表示移除关系
        /// </summary>
        /// <param name="slide">放置选项的幻灯片</param>
        /// <param name="shape">选项文本放置的文字图形，如果为null，表示移除关系</param>
        public static void SetOptionTextLinkShape(PPT.Slide slide, PPT.Shape shape)
        {
            // The link is the shape Id written as text, since an Id stays fixed for a shape on its
            // slide; passing null stores an empty string, which removes the link.
            if (slide == null) return;
            try
            {
                TagSet tagSet = new TagSet(slide.Tags);
                if (shape != null)
                    tagSet.SetValue(TagKey.Slide_OptionText_ShapeID, shape.Id.ToString());
                else
                    tagSet.SetValue(TagKey.Slide_OptionText_ShapeID, "");
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }
        /// <summary>
        /// 得到选项文字图形与放置选项的承载图形之间的链接关系
        /// </summary>
        /// <param name="slide">放置选项的幻灯片</param>
        /// <returns>选项文本放置的文字图形</returns>
        public static PPT.Shape GetOptionTextLinkShape(PPT.Slide slide)
        {
            // Returns the shape whose Id is stored in the slide tag Slide_OptionText_ShapeID, or
            // null when the slide is null, the tags cannot be read, no positive Id is stored or no
            // shape has it.
            if (slide == null) return null;

            PPT.Shape shape = null, tempShape = null;
            try
            {
                TagSet tagSet = null;
                try
                {
                    tagSet = new TagSet(slide.Tags);
                }
                catch (Exception exsub1)
                {
                    SystemLog.WriterLog(exsub1, false, "");
                }

                if (tagSet == null) return shape;

                int iShapeID = tagSet.GetValue(TagKey.Slide_OptionText_ShapeID).ToInt;
                if (iShapeID > 0)
                {
                    // A linear search over the 1-based Shapes collection; each Id read has its own
                    // try so one failing shape does not end the search.
                    for (int i = 1; i <= slide.Shapes.Count; i++)
                    {
                        tempShape = slide.Shapes[i];
                        if (tempShape != null)
                        {
                            try
                            {
                                if (tempShape.Id == iShapeID)
                                {
                                    shape = tempShape;
                                    break;
                                }
                            }
                            catch (Exception exsub2)
                            {
                                SystemLog.WriterLog(exsub2, false, "");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return shape;
        }
        /// <summary>
        /// 应用表格用于站位统计
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="SlideEdit"></param>
        /// <returns></returns>
        public static PPT.Shape InsertDataTable(DataTabAttributes dt, PPT.Slide SlideEdit)
        {
            // Builds one of two statistics tables, chosen by dt.Style, and names it after the
            // style so SetLableVisible can find it later. Any other style returns null.
            PPT.Shape ret = null;
            try
            {
                if (dt.Style == "AVGScoreTableGroup")  //评分组统计
                {
                    string sugType = "";
                    // Group names come from FrmScoreGroupRate; only the dictionary keys are
                    // written here, and the count and average cells start as "0". With no groups
                    // no table is made and null is returned.
                    Dictionary<string, double> dic = FrmScoreGroupRate.GetDicScoreGroupRate(SlideEdit, out sugType);
                    PPT.Shape shape = null;
                    if (dic.Count > 0)
                    {
                        // One header row plus one row per group by four columns; three groups give
                        // a 4 x 4 table.
                        shape = SlideEdit.Shapes.AddTable(dic.Count + 1, 4, dt.Left, dt.Top, dt.Width, dt.Height);

                        int i = 1;
                        shape.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "ScoreGroupTitle", "组别");
                        shape.Table.Cell(i, 2).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "participate", "参与人数");
                        shape.Table.Cell(i, 3).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingnumber", "反馈人数");
                        shape.Table.Cell(i, 4).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "ScoreGroupAVG", "平均分");

                        foreach (KeyValuePair<string, double> sd in dic)
                        {
                            i++;
                            shape.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = sd.Key;
                            shape.Table.Cell(i, 2).Shape.TextFrame.TextRange.Text = "0";
                            shape.Table.Cell(i, 3).Shape.TextFrame.TextRange.Text = "0";
                            shape.Table.Cell(i, 4).Shape.TextFrame.TextRange.Text = "0";

                            for (int j = 1; j <= shape.Table.Columns.Count; j++)
                            {
                                // Header cells are set to black, non-bold text; this sits inside
                                // the group loop, so it runs once per group row.
                                shape.Table.Cell(1, j).Shape.TextFrame.TextRange.Font.Color.RGB = Color.Black.ToArgb();
                                shape.Table.Cell(1, j).Shape.TextFrame.TextRange.Font.Bold = 0;
                            }

                            // Fill and contour are switched off so the table shows only text over
                            // the slide background.
                            shape.Fill.Visible = Office.MsoTriState.msoFalse;
                            shape.ThreeD.ContourWidth = 0f;
                        }

                        // Every cell gets 15-point text after the rows are filled.
                        for (int r = 1; r <= shape.Table.Rows.Count; r++)
                        {
                            for (int c = 1; c <= shape.Table.Columns.Count; c++)
                            {
                                shape.Table.Cell(r, c).Shape.TextFrame.TextRange.Font.Size = 15;
                            }
                        }
                    }
                    if (shape != null)
                    {
                        shape.Name = dt.Style;
                        ret = shape;
                    }
                }

                if (dt.Style == "AVGScoreTableGroupDetail")  //评分组统计
                {
                    PPT.Shape shape = null;
                    // The detail table always has a header plus ten empty rows and three columns,
                    // regardless of data.
                    shape = SlideEdit.Shapes.AddTable(11, 3, dt.Left, dt.Top, dt.Width, dt.Height);
                    int i = 1;
                    shape.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "ScoreGroupDetailNo", "键盘编号");
                    shape.Table.Cell(i, 2).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "ScoreGroupDetailName", "姓名");
                    shape.Table.Cell(i, 3).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "ScoreGroupDetailScore", "分数");
                    shape.Fill.Visible = Office.MsoTriState.msoFalse;
                    shape.ThreeD.ContourWidth = 0f;

                    for (int r = 1; r <= shape.Table.Rows.Count; r++)
                    {
                        for (int c = 1; c <= shape.Table.Columns.Count; c++)
                        {
                            // Each cell, header included, gets 13-point black non-bold text.
                            shape.Table.Cell(r, c).Shape.TextFrame.TextRange.Font.Size = 13;
                            shape.Table.Cell(r, c).Shape.TextFrame.TextRange.Font.Color.RGB = Color.Black.ToArgb();
                            shape.Table.Cell(r, c).Shape.TextFrame.TextRange.Font.Bold = 0;
                        }
                    }
                    if (shape != null)
                    {
                        shape.Name = dt.Style;
                        ret = shape;
                    }
                }
            } // Try
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
                return ret;
            }
         
            return ret;
        }
        /// <summary>
        /// Adds the label shape described by dt and names it with dt.Style; when a shape with that
        /// name already exists nothing is added and null is returned.
        /// </summary>
        public static PPT.Shape InsertDataTab(DataTabAttributes dt, PPT.Slide SlideEdit)
        {
            PPT.Shape ret = null;

            // 如果已经有同名的图形则不重复新增
            // 修改為要得到現在的 Shapes 內容，不可以用暫存的
            foreach (PPT.Shape shapeSub in SlideEdit.Shapes)
            {
                // The current Shapes collection is read here, not a cached list, so a label added
                // moments earlier is found.
                if (shapeSub.Name == dt.Style) return ret;
            }

            try
            {
                PPT.Shape shape = SlideEdit.Shapes.AddShape(dt.ShapeType, dt.Left, dt.Top, dt.Width, dt.Height);
                ret = shape;                
                shape.Name = dt.Style;
                shape.TextFrame.TextRange.Font.Bold = dt.FontBold;
                // Bold is set before the text, then the size after it.
                shape.TextFrame.TextRange.Text = dt.Text;
                shape.TextFrame.TextRange.Font.Size = dt.FontSize;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Reports whether the slide already has the label for this type, matched by the style name
        /// that DataTabAttributes gives the type; a null slide gives false.
        /// </summary>
        public static bool HasDataTab(int type, PPT.Slide SlideEdit)
        {
            bool bReturn = false;
            try
            {
                // 判定是否已經有此標籤資料了，若是有則不重複新增，避免有自動新增又新增的問題

                DataTabAttributes dt = new DataTabAttributes(type, false);
                //窗体展现期间，SlideEdit的外观会改变
                if (SlideEdit != null)
                {
                    foreach (PPT.Shape shp in SlideEdit.Shapes)
                    {
                        if (shp.Name == dt.Style)
                        {
                            bReturn = true;  //有报告项目的预设标签
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return bReturn;
        }
        /// <summary>
        /// 调整报告项目的标签位置
        /// </summary>
        /// <param name="slide">要调整的幻灯片</param>
        public static void SetDataTabPosition(PPT.Slide slide)
        {
            // Centers all report labels on one row: the dictionary lists the label names that take
            // part, shapes with those names are collected and their widths summed.
            Dictionary<string, PPT.Shape> dic = new Dictionary<string, PPT.Shape>();
            dic.Add("DUENO", null);
            dic.Add("PARTICIPATE", null);
            dic.Add("VOTENO", null);
            dic.Add("VOTENOP", null);
            dic.Add("VOTENOPV", null);
            dic.Add("VOTEMiss", null);
            dic.Add("VOTEMissP", null);
            dic.Add("VOTEMissPV", null);
            dic.Add("VOTEMEAN", null);
            dic.Add("VoteMedian", null);
            dic.Add("VoteRange", null);
            dic.Add("ANSWER", null);
            dic.Add("CRRECTNO", null);
            dic.Add("CRRECTNOP", null);
            dic.Add("CRRECTNOPV", null);


            int count = 0;
            float fWidth = 0;
            foreach (PPT.Shape shp in slide.Shapes)
            {
                if (dic.ContainsKey(shp.Name))
                {
                    dic[shp.Name] = shp;
                    fWidth += shp.Width;
                    count++;
                }
            }

            // With no label on the slide there is nothing to place.
            if (count < 1) return;

            float space = 5;
            // Left edge of the row so it is centered with 5-point gaps; three labels 100, 120 and
            // 80 wide on a 720-point slide start at (720 - 300 - 10) / 2 = 205.
            float fLeft = (slide.Master.Width - fWidth - (count - 1) * space) / 2;
            PPT.Shape[] ary = new PPT.Shape[dic.Count];
            dic.Values.CopyTo(ary, 0);
            // Labels are laid out left to right in the order of the dictionary's values, each
            // starting 5 points after the previous one; the example above gives Left 205, 310 and
            // 435.
            for (int i = 0; i < ary.Length; i++)
            {
                PPT.Shape shape = null;
                shape = ary[i];
                if (shape != null)
                {
                    shape.Left = fLeft;
                    fLeft = shape.Left + shape.Width + space;
                }
            }

        }
        /// <summary>
        /// 更新数字类题数字的排名的表格
        /// </summary>
        public static void SetTableNumberRankCorrect(PPT.Slide SlideEdit)
        {
            // Refreshes the first column of the number rank table made by InsertTableNumberRank:
            // the optional correct-answer row, then ranks numbered from 1.
            try
            {
                if (SlideEdit == null) return;
                PPT.Shape shape = null;
                try
                {
                    // Looking up a missing name throws, which the empty catch turns into shape
                    // staying null.
                    shape = SlideEdit.Shapes["ARS_TableNumberRank"];
                }
                catch { }
                // 若沒有表格則不處理
                if (shape == null) return;
                if (shape.HasTable != Office.MsoTriState.msoTrue) return;

                TagSet tagSet = new TagSet(SlideEdit.Tags);
                string sCorrect = tagSet.GetValue(TagKey.Number_CorrectAnswer).Value;
                // The correct value is shown only once responses exist; ClearCurrentSlide and
                // ClearAllSlide set Slide_IsResponsed to 0 before calling this, so the value cell
                // is blanked.
                bool bExistResponse = tagSet.GetValue(TagKey.Slide_IsResponsed).ToInt == 1;

                // 從那一行開始顯示投票資料
                int iStart = 2;
                
                // 若有正確答案才秀出第二行的正確答案
                if (sCorrect.Length > 0)
                {
                    shape.Table.Cell(iStart, 1).Shape.TextFrame.TextRange.Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "answer", "正确答案");
                    shape.Table.Cell(iStart, 2).Shape.TextFrame.TextRange.Text = bExistResponse ? sCorrect : "";
                    iStart++;
                }
                else
                {
                    // 清除數字題正確答案時一併清除該值
                    shape.Table.Cell(iStart, 2).Shape.TextFrame.TextRange.Text = "";
                }

                // 順序列號
                int iNum = 1;
                // Stops one row short of the end because the last row is the "Others" row; in an
                // 8-row table with an answer, rows 3 to 7 get 1 to 5.
                for (int i = iStart; i <= shape.Table.Rows.Count - 1; i++)
                {
                    shape.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = iNum.ToString();
                    iNum++;
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 投票排名数字题用的表格
        /// </summary>
        /// <param name="SlideEdit"></param>
        /// <returns></returns>
        public static PPT.Shape InsertTableNumberRank(PPT.Slide SlideEdit)
        {
            // Builds a three-column table of header, optional correct-answer row, five rank rows
            // and a final "Others" row, placed at 300,150 and sized 350 x 270.
            PPT.Shape shape = null;
            try
            {
                TagSet tagSet = new TagSet(SlideEdit.Tags);
                string sCorrect = tagSet.GetValue(TagKey.Number_CorrectAnswer).Value;
                bool bHaveCorrect = sCorrect.Length > 0;
                string[,] aryTable = null;
                int iRow = 7;
                // Seven rows without a correct answer and eight with one, so the number of rank
                // rows stays five in both cases.
                if (bHaveCorrect) iRow++;

                aryTable = new string[iRow, 3];
                aryTable[0, 0] = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "dgvRank_0", "名次");
                aryTable[0, 1] = GlobalInfo.SysLanguage.LPT.ReadString("FrmReport", "dgvVoteDetail_R_Result", "按键值");
                aryTable[0, 2] = GlobalInfo.SysLanguage.LPT.ReadString("ReportExcel", "Votes", "票数");

                // 若有正確答案才秀出第二行的正確答案
                int iStart = 1;
                if (bHaveCorrect)
                {
                    aryTable[iStart, 0] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "answer", "正确答案");
                    iStart++;
                }

                int iNum = 0;
                // Fills rank numbers from the row after the header or answer row up to the row
                // before "Others": rows 2 to 6 with an answer, rows 1 to 5 without.
                for (int i = iStart; i <= iRow - 2; i++)
                {
                    iNum++;
                    aryTable[i, 0] = iNum.ToString();
                }
                aryTable[iRow - 1, 0] = GlobalInfo.SysLanguage.LPT.ReadString("ReportExcel", "Others", "其他");

                shape = InsertTable(aryTable, SlideEdit, 300, 150, 350, 270);
                shape.Name = "ARS_TableNumberRank";
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

            return shape;
        }

        /// <summary>
        /// 投票选举题用的表格
        /// </summary>
        /// <param name="SlideEdit"></param>
        /// <returns></returns>
        public static PPT.Shape InsertTablePollRank(PPT.Slide SlideEdit)
        {
            // Builds an 11 x 4 table: header, ranks 1 to 9 and an "Others" row, with rank numbers
            // in the first column only.
            PPT.Shape shape = null;
            try
            {
                string[,] aryTable = null;
                int iRow = 11;

                aryTable = new string[iRow, 4];
                aryTable[0, 0] = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "dgvRank_0", "名次");
                aryTable[0, 1] = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankPoll", "dgvRank_1", "候选编号");
                aryTable[0, 2] = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "dgvRank_2", "姓名");
                aryTable[0, 3] = GlobalInfo.SysLanguage.LPT.ReadString("ReportExcel", "Votes", "票数");

                int iNum = 0;
                for (int i = 1; i <= 9; i++)
                {
                    iNum++;
                    aryTable[i, 0] = iNum.ToString();
                }
                aryTable[iRow - 1, 0] = GlobalInfo.SysLanguage.LPT.ReadString("ReportExcel", "Others", "其他");

                float fw = SlideEdit.Design.SlideMaster.Width;
                float fh = SlideEdit.Design.SlideMaster.Height;
                // Fills the slide less margins: 50 on each side, 90 above and 80 below; on a 720 x
                // 540 slide the table is 620 x 370.
                shape = InsertTable(aryTable, SlideEdit, 50, 90, fw - 100, fh - 170);
                shape.Name = "ARS_TablePollRank";
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

            return shape;
        }


        /// <summary>
        /// 應用表格用於團隊最佳個人排行結果呈現
        /// </summary>
        /// <param name="SlideEdit">要發出的幻燈片</param>
        /// <param name="beInit">是否是剛建立，建立時為無資料的表格</param>
        /// <returns></returns>
        public static PPT.Shape ShowTableMVP(PPT.Slide SlideEdit, bool beInit = true)
        {

            // Creates or refreshes the "ARS_TableGroupMVP" table. With beInit it writes only
            // headers; otherwise it fills rows from the editing object's group MVP data.
            PPT.Shape shape = null;
            string sShapeName = "ARS_TableGroupMVP";

            TagSet tagSet = new TagSet(SlideEdit.Tags);
            string sShowNameCol = tagSet.GetValue(TagKey.RankChartColShow).Value;
            // The name column heading comes from the slide tag RankChartColShow, or from the
            // global response setting when the tag is empty.
            if (sShowNameCol.Length < 1) sShowNameCol = GlobalInfo.response.ShowNameCol;

            try
            {
                string[,] mTable = new string[11, 4];
                RosterList rosterList = new RosterList();
                rosterList.LoadCloumn(GlobalInfo.DBOperation);
                // The third column heading is the roster's first column name, or its second when
                // the roster is enabled.
                string sRosterCol = rosterList.Columns[0].ColumnName;
                if (rosterList.RosterEnabled)
                {
                    sRosterCol = rosterList.Columns[1].ColumnName;
                }

                foreach (PPT.Shape shp in SlideEdit.Shapes)
                {
                    if (shp.Name == sShapeName)
                    {
                        shape = shp;
                        break;
                    }
                }

                // 若存在表格則清除資料
                if (shape != null)
                {
                    if (shape.HasTable == Office.MsoTriState.msoTrue)
                    {
                        // An existing table keeps its header row; rows 2 and below are blanked
                        // before new data is written.
                        for (int r = 2; r <= shape.Table.Rows.Count; r++)
                        {
                            for (int c = 1; c <= shape.Table.Columns.Count; c++)
                                shape.Table.Cell(r, c).Shape.TextFrame.TextRange.Text = "";
                        }
                    }
                }

                if (beInit)
                {
                    mTable[0, 0] = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "dgvRank_0", "名次");
                    mTable[0, 1] = sShowNameCol;
                    mTable[0, 2] = sRosterCol;
                    mTable[0, 3] = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "dgvRank_3", "得分");                    
                }
                else
                {
                    List<RankGroupMVPData> dtRG = Globals.TorteNixARSAddIn.PPTEdit.GetRankGroupMVPData(SlideEdit);
                    for (int i = 0; i < dtRG.Count; i++)
                    {
                        int iRow = i + 1;
                        // Data rows start at array row 0; for an existing table FillTableData
                        // starts at table row 2, so the first rank lands under the header.
                        mTable[i, 0] = dtRG[i].rank.ToString();
                        mTable[i, 1] = dtRG[i].group.ToString();
                        mTable[i, 2] = dtRG[i].name.ToString();
                        mTable[i, 3] = dtRG[i].score.ToString();
                    }
                }


                // 若不存在表格則建立表格
                if (shape == null)
                {
                    float fw = SlideEdit.Design.SlideMaster.Width;
                    float fh = SlideEdit.Design.SlideMaster.Height;
                    shape = InsertTable(mTable, SlideEdit, 50, 90, fw - 100, fh - 170);
                    shape.Name = sShapeName;
                }
                else
                {
                    // 若存在表格則填入資料
                    if (shape.HasTable == Office.MsoTriState.msoTrue)
                    {
                        // The name column heading is always refreshed; the roster column heading
                        // only when data rows are written.
                        shape.Table.Cell(1, 2).Shape.TextFrame.TextRange.Text = sShowNameCol;
                        if (!beInit)
                        {
                            shape.Table.Cell(1, 3).Shape.TextFrame.TextRange.Text = sRosterCol;
                        }
                    }
                    FillTableData(shape, mTable, 2, 1);
                }    
                        
                // 加一個空白物件在最後，不會有這個物件就會當掉，不知道為什麼
                SlideEdit.Shapes.AddTextbox(Office.MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 1, 1).Delete();
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

            return shape;
        }

        /// <summary>
        /// 应用表格存储答题结果
        /// </summary>
        /// <param name="aryTable">按表格要求的行列进行设置，表格的Rows和Culms大小实际表格不同时以实际表格为准</param>
        /// <param name="SlideEdit"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static PPT.Shape InsertTable(string[,] aryTable, PPT.Slide SlideEdit,
           float x, float y, float w, float h)
        {
            PPT.Shape shape = null;
            try
            {
                // Table rows and columns follow the array's two dimensions; if AddTable throws,
                // null is returned and the error is logged.
                shape = SlideEdit.Shapes.AddTable(aryTable.GetLength(0),
                    aryTable.GetLength(1), x, y, w, h);

                FillTableData(shape, aryTable);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

            return shape;
        }

        /// <summary>
        /// 向表格中填充数据，不会改变表格的行数和列数，只填充实际行列数中存在的数据
        /// </summary>
        /// <param name="shaTable">已经存在的表格</param>
        /// <param name="aryTable">要向表格中填充的数据</param>
        public static void FillTableData(PPT.Shape shaTable, string[,] aryTable)
        {
            // Fills from the top-left cell, so array element [0,0] goes to cell (1,1).
            FillTableData(shaTable, aryTable, 1, 1);
        }
        /// <summary>
        /// 向表格中填充数据，不会改变表格的行数和列数，只填充实际行列数中存在的数据
        /// </summary>
        /// <param name="shaTable">已经存在的表格</param>
        /// <param name="aryTable">要向表格中填充的数据</param>
        /// <param name="startRow">起始行，从1开始</param>
        /// <param name="startCol">起始列，从1开始</param>
        public static void FillTableData(PPT.Shape shaTable, string[,] aryTable, int startRow, int startCol)
        {
            // Copies array element [r-1, c-1] into cell (r + startRow - 1, c + startCol - 1);
            // cells past the table's last row or column are skipped, so the table never grows. A 3
            // x 2 array with startRow 2 in a 3-row table fills rows 2 and 3 and drops its third
            // row.
            try
            {
                // 若沒有表格則不處理
                if (shaTable.HasTable != Office.MsoTriState.msoTrue) return;
                // Start positions below 1 are raised to 1, since table cells are 1-based.
                if (startRow < 1) startRow = 1;
                if (startCol < 1) startCol = 1;
                for (int r = 1; r <= aryTable.GetLength(0); r++)
                {
                    if ((r + startRow - 1) > shaTable.Table.Rows.Count) continue;
                    for (int c = 1; c <= aryTable.GetLength(1); c++)
                    {
                        if ((c + startCol - 1) > shaTable.Table.Columns.Count) continue;
                        shaTable.Table.Cell(r + startRow - 1, c + startCol - 1).Shape.TextFrame.TextRange.Text = aryTable[r - 1, c - 1];
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

        }

        /// <summary>
        /// Adds the report label for a type, replacing an existing label in the same place. beAvg
        /// is set when the slide has a VoteRateField tag and is passed to DataTabAttributes.
        /// </summary>
        public static PPT.Shape MenuInsertDataTab(int type, PPT.Slide SlideEdit)
        {

            PPT.Shape ret = null;
            try
            {
                TagSet tagSet = new TagSet(SlideEdit.Tags);
                string sRateField = tagSet.GetValue(TagKey.ResponsePara_VoteRateField).Value;
                bool beAvg = (sRateField.Length > 0);
                DataTabAttributes dt = new DataTabAttributes(type, beAvg);

                //窗体展现期间，SlideEdit的外观会改变
                if (SlideEdit != null)
                {
                    // Walks shapes from the last down because matches are deleted during the walk.
                    for (int i = SlideEdit.Shapes.Count; i > 0; i--)
                    {
                        PPT.Shape shp = SlideEdit.Shapes[i];

                        switch (type)
                        {
                            // Types 2, 7 and 8 share one slot: any of the labels VOTENO, VOTENOP
                            // or VOTENOPV is removed and its position and size copied into dt, so
                            // switching between these variants keeps the label where it was.
                            case 2:
                            case 7:
                            case 8:
                                switch (shp.Name)
                                {
                                    case "VOTENO":
                                    case "VOTENOP":
                                    case "VOTENOPV":
                                        dt.Left = shp.Left;
                                        dt.Top = shp.Top;
                                        dt.Width = shp.Width;
                                        dt.Height = shp.Height;
                                        shp.Delete();
                                        break;
                                }
                                break;
                            // Types 13, 14 and 15 likewise share the slot of VOTEMiss, VOTEMissP
                            // and VOTEMissPV.
                            case 13:
                            case 14:
                            case 15:
                                switch (shp.Name)
                                {
                                    case "VOTEMiss":
                                    case "VOTEMissP":
                                    case "VOTEMissPV":
                                        dt.Left = shp.Left;
                                        dt.Top = shp.Top;
                                        dt.Width = shp.Width;
                                        dt.Height = shp.Height;
                                        shp.Delete();
                                        break;
                                }
                                break;
                            // Types 4, 9 and 10 share the slot of CRRECTNO, CRRECTNOP and
                            // CRRECTNOPV.
                            case 4:
                            case 9:
                            case 10:
                                switch (shp.Name)
                                {
                                    case "CRRECTNO":
                                    case "CRRECTNOP":
                                    case "CRRECTNOPV":
                                        dt.Left = shp.Left;
                                        dt.Top = shp.Top;
                                        dt.Width = shp.Width;
                                        dt.Height = shp.Height;
                                        shp.Delete();
                                        break;
                                }
                                break;
                            default:
                                // Any other type replaces only a label with its own style name.
                                if (shp.Name == dt.Style)
                                {
                                    dt.Left = shp.Left;
                                    dt.Top = shp.Top;
                                    dt.Width = shp.Width;
                                    dt.Height = shp.Height;
                                    shp.Delete();
                                }
                                break;
                        }
                    }

                    // Type 17 only removes the old label; no new shape is added and null is
                    // returned.
                    if (type != 17)
                    {
                        ret = InsertDataTab(dt, SlideEdit);
                    }

                    if (ret != null) ret.ZOrder(Office.MsoZOrderCmd.msoBringForward);

                    // For type 0 the new label's text is stored as the timer setting by
                    // SaveShapeTimer, which acts only if the label carries the TIMER name.
                    if ((type == 0) && (ret != null))
                    {
                        SaveShapeTimer(ret);
                    }
                }
                // After any change the remaining labels are centered again as a row.
                SetDataTabPosition(SlideEdit);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// 清除本页的作答结果
        /// </summary>
        public static void ClearCurrentSlide()
        {
            // 清除答题窗体的结果
            GlobalInfo.response.CurrentSlide = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;

            // 还原图标
            TagSet tagSet = new TagSet();
            // Resets the editing slide: chart position saved first, the two response tags cleared,
            // timer and show flag reset, in-memory and database results removed, and number or
            // text rank tables refreshed.
            tagSet.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;
            // Runs before the tags are reset so the chart's current geometry is kept in the slide
            // tags under its chart type.
            SaveChartPosition(GlobalInfo.response.CurrentSlide, tagSet);

            tagSet.SetValue(TagKey.Responsed, 0);
            tagSet.SetValue(TagKey.Slide_IsResponsed, 0);

            // 重置倒数计时器
            ReSetTimer(GlobalInfo.response.CurrentSlide);
            // 重置显示时间 
            ReSetShowTime(GlobalInfo.response.CurrentSlide);

            // 清除结果
            GlobalInfo.response.ClearResponse();

            GlobalInfo.response.SetOrderOptionText(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            GlobalInfo.response.RefreshLable();

            // 清除数据库中的结果
            string slideID = GlobalInfo.response.CurrentSlide.SlideID.ToString();
            ResponseDB.DeleteResponseInfo(slideID);
            ResponseDB.DeleteResponseTopic(slideID);
            if (Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit == ResponseType.Number ||
                Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit == ResponseType.Text)
                ResponseDB.ShowTableNumberRank(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, true);
            // Called after Slide_IsResponsed was set to 0, so the rank table's correct-answer
            // value is blanked.
            SetTableNumberRankCorrect(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
        }
        /// <summary>
        /// Applies the steps of ClearCurrentSlide to every slide. GlobalInfo.response.CurrentSlide
        /// is set to each slide in turn and refers to the last slide when the loop ends.
        /// </summary>
        public static void ClearAllSlide()
        {
            // One TagSet is reused, pointed at each slide's Tags in turn.
            TagSet tagSet = new TagSet();
            foreach (PPT.Slide sld in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                GlobalInfo.response.CurrentSlide = sld;
                // 还原图标
                tagSet.Tags = sld.Tags;
                SaveChartPosition(sld, tagSet);

                tagSet.SetValue(TagKey.Responsed, 0);
                tagSet.SetValue(TagKey.Slide_IsResponsed, 0);
                // 清除结果
                GlobalInfo.response.ClearResponse();

                // 重置倒数计时器
                ReSetTimer(sld);
                // 重置显示时间 
                ReSetShowTime(sld);

                GlobalInfo.response.SetOrderOptionText(sld, false);
                GlobalInfo.response.RefreshLable();

                // 清除数据库中的结果
                string slideID = sld.SlideID.ToString();
                ResponseDB.DeleteResponseInfo(slideID);
                ResponseDB.DeleteResponseTopic(slideID);
                // Here the response type comes from the slide's own tag, since the loop also
                // visits slides other than the one being edited.
                ResponseType ResponseTypeSlideEdit = GeneralLib.EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                if (ResponseTypeSlideEdit == ResponseType.Number ||
                    ResponseTypeSlideEdit == ResponseType.Text)
                    ResponseDB.ShowTableNumberRank(sld, true);
                SetTableNumberRankCorrect(sld);
            }
        }
        /// <summary>
        /// Shows or hides every shape with this name on the editing slide; when showing and none
        /// exists, three named styles are created on demand, and any other name changes nothing
        /// more.
        /// </summary>
        public static void SetLableVisible(string shapeName, Office.MsoTriState msoTS)
        {
            try
            {
                bool isExistShape = false;
                PPT.Slide SlideEdit = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
                //窗体展现期间，SlideEdit的外观会改变
                if (SlideEdit != null)
                {
                    foreach (PPT.Shape shp in SlideEdit.Shapes)
                    {
                        if (shp.Name == shapeName)
                        {
                            shp.Visible = msoTS;
                            isExistShape = true;
                        }
                    }
                }

                //报告项目不存在则增加标签图形
                if (msoTS == Office.MsoTriState.msoTrue && !isExistShape)
                {
                    // The numbers 16, 17 and 18 pick the DataTabAttributes for these styles; the
                    // two table styles go through InsertDataTable and the other through
                    // InsertDataTab.
                    DataTabAttributes dt;
                    switch (shapeName)
                    {
                        case "AVGScoreGroup":
                            dt = new DataTabAttributes(16, false);
                            InsertDataTab(dt, SlideEdit);
                            break;
                        case "AVGScoreTableGroup":
                            dt = new DataTabAttributes(17, false);
                            InsertDataTable(dt, SlideEdit);
                            break;
                        case "AVGScoreTableGroupDetail":
                            dt = new DataTabAttributes(18, false);
                            InsertDataTable(dt, SlideEdit);
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 从某位置处导入.mdb数据
        /// </summary>
        /// <param name="zipPath">mdb文件物理路径全名（mdb文件名与pptx文件名相同）</param>

        public static bool Importmdb(string zipPath, PPT.Presentation pres)
        {
            // Restores a package made by Exportmdb: it is unpacked into the backup temp folder,
            // the first .mdb found is copied into the database folder, and the presentation is
            // reopened or linked to the database. Any exception returns false without logging.
            try
            {
                String filepath = GlobalInfo.SYSTEM_BACKUP + "BackupTemp";

                //解压文件到指定目录

                if (Directory.Exists(filepath))
                {
                    // Old files in the temp folder are deleted before unpacking; errors are
                    // ignored.
                    try
                    {
                        DeleteFile(filepath);
                    }
                    catch { }
                }

                if (!Directory.Exists(filepath))
                    Directory.CreateDirectory(filepath);


                UnZipFile(zipPath, filepath);

                String[] strs = Directory.GetFiles(filepath);
                String getpath = "";
                String getName = "";
                foreach (String str in strs)
                {
                    // Picks the first file whose name ends in "mdb"; its base name is used for the
                    // matching .ini, .pptx and .ppt in the same folder.
                    if (str.Substring(str.Length - 3, 3) == "mdb")
                    {
                        getpath = Path.GetFileName(str);
                        getName = getpath.Substring(0, getpath.LastIndexOf("."));
                        break;
                    }
                }

                String newzhen = filepath + "\\" + getName + ".mdb";

                // ppt和mdb分別一對一 (一組一個mdb)
                if (pres.Tags[PPT_DataBaseID].Length > 0 && pres.Tags[PPT_DataBaseID] != null)
                {
                    String getIni = filepath + "\\" + getName + ".ini";
                    String dbName = "";
                    //if 存在getIni
                    if (File.Exists(getIni))
                    {
                        // The target name comes from the packaged .ini (section Backup, key
                        // DBName), keeping only its file-name part; without an .ini the .mdb's own
                        // file name is used.
                        dbName = Path.GetFileName(GeneralLib.INIControl.GetInstances(getIni).ReadString("Backup", "DBName", GlobalInfo.DBName));
                    }
                    else
                    {
                        dbName = newzhen;
                        int dirPos = dbName.LastIndexOf(@"\");
                        if (dirPos >= 0)
                        {
                            dbName = dbName.Substring(dirPos + 1);
                        }
                    }

                    //將mdb放到DB_PATH
                    try
                    {
                        // An existing database with the same name in DB_PATH is overwritten; a
                        // failed copy is logged and the method continues.
                        File.Copy(newzhen, GlobalInfo.DB_PATH + dbName, true);
                    }
                    catch (Exception ex)
                    {
                        SystemLog.WriterLog(ex, "");
                    }

                    //記錄ini及關閉檔案
                    List<String> listOpenFile = new List<String>();
                    listOpenFile.Add(filepath + "\\" + getName + ".pptx"); listOpenFile.Add(filepath + "\\" + getName + ".ppt");
                    foreach (String str in listOpenFile)
                    {
                        // When the package has both an .ini and the presentation file, the open
                        // presentation is closed and the unpacked copy opened in its place;
                        // otherwise the add-in opens the database for the current one.
                        if (File.Exists(getIni) && File.Exists(str))
                        {
                            pres.Close();
                            pres = Globals.TorteNixARSAddIn.PPTEdit.PPT.Presentations.Open(str, Office.MsoTriState.msoFalse, Office.MsoTriState.msoFalse, Office.MsoTriState.msoTrue);
                        }
                        else
                        {
                            Globals.TorteNixARSAddIn.PPTEdit.OpenPresDB(pres);
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }

        }

        /// <summary>
        /// Treats each character as one raw byte, dropping any high byte, and decodes the bytes
        /// with the system's default ANSI code page.
        /// </summary>
        public static String ParseName(String source)
        {
            byte[] bytes = new byte[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                bytes[i] = (byte)source[i];
            }
            return Encoding.Default.GetString(bytes);
        }

        /// <summary>
        /// 將資料夾中的檔案壓縮成一個 zip 檔。 
        /// </summary>
        /// <param name="filesDir">要壓縮的資料夾</param>
        /// <param name="zipFilePath">Zip檔案</param>
        private static void CreateZipFile(String filesDir, String zipFilePath)
        {
            // A missing folder only writes a console message and returns, so no zip file is
            // created.
            if (!Directory.Exists(filesDir))
            {
                Console.WriteLine("Cannot find directory '{0}'", filesDir);
                return;
            }

            try
            {
                // Only files directly in the folder are packed, and each entry is named by file
                // name alone.
                string[] filenames = Directory.GetFiles(filesDir);

                using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFilePath)))
                {
                    s.SetLevel(9); // 0 - store only to 9 - means best compression               

                    byte[] buffer = new byte[4096];

                    foreach (string file in filenames)
                    {
                        ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);
                        using (FileStream fs = File.OpenRead(file))
                        {
                            int sourceBytes;
                            // Copies in 4096-byte chunks; the last read returns 0 and writes
                            // nothing, which ends the loop.
                            do
                            {
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }

                    s.Finish();
                    s.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception during processing {0}", ex);
                // After writing to the console the exception is rethrown, so Exportmdb logs it and
                // passes it on.
                throw;
            }
        }

        /// <summary>
        /// Extracts every entry of the zip into filesDir; a missing zip only writes a console
        /// message, leaving the folder as it was.
        /// </summary>
        private static void UnZipFile(String zipFilePath, String filesDir)
        {
            if (!File.Exists(zipFilePath))
            {
                Console.WriteLine("Cannot find file '{0}'", zipFilePath);
                return;
            }

            // The base path ends in a separator so the prefix test below cannot match a sibling
            // folder such as "Temp2" against "Temp".
            string baseDir = Path.GetFullPath(filesDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    Console.WriteLine(theEntry.Name);
                    string targetPath = Path.GetFullPath(Path.Combine(baseDir, theEntry.Name));
                    // Entries whose resolved path falls outside the target folder, for example one
                    // named "../x.mdb", are skipped and not written.
                    if (!targetPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        Console.WriteLine("Skipping entry outside target directory '{0}'", theEntry.Name);
                        continue;
                    }

                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);
                    // Subfolders named in an entry are created first; entries without a file name,
                    // which stand for folders, write nothing more.
                    if (directoryName.Length > 0)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                    }

                    if (fileName != String.Empty)
                    {
                        try
                        {
                            using (FileStream streamWriter = File.Create(targetPath))
                            {
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    // Read returns bytes of the current entry only and 0 at its
                                    // end, which ends this copy.
                                    size = s.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { throw; }
                    }
                }
            }
        }

        /// <summary> 
        /// 把mdb和演示文稿一起打包导出到指定的目录
        /// </summary> 
        /// <param name="mdbPath">选择的mdb文件的绝对路径</param> 
        public static void Exportmdb(string mdbPath, PPT.Presentation pres)
        {
            // Packs the presentation with its database into a .arsz zip next to mdbPath: database
            // as name.mdb, settings as name.ini, a copy of the slides as name.pptx, all named
            // after mdbPath; this is the layout Importmdb reads. Errors are logged and rethrown.
            try
            {
                string ppt = pres.FullName;
                String filepath = Path.GetDirectoryName(mdbPath);
                String bizName = Path.GetFileName(mdbPath);

                //檔案名稱
                String getName = bizName.Substring(0, bizName.LastIndexOf("."));
                //暫存的资料夾
                String srcDir = GlobalInfo.SYSTEM_BACKUP + "BackupTemp";

                if (Directory.Exists(srcDir))
                {
                    try
                    {
                        DeleteFile(srcDir);
                    }
                    catch { }
                }

                //if 不存在 srcDir
                if (!Directory.Exists(srcDir))
                    Directory.CreateDirectory(srcDir);
                // The database to pack is the file named by the presentation tag in DB_PATH, not
                // the file at mdbPath; only its name is taken from mdbPath.
                File.Copy(GlobalInfo.DB_PATH + pres.Tags[PPT_DataBaseID], srcDir + "\\" + getName + ".mdb", true);

                string iniFile = srcDir + "\\" + getName + ".ini";
                string tempFile = srcDir + "\\temp.ini";
                // Backup.ini is copied to a temp name, updated with the current DBName and then
                // moved to its final name; MoveTo fails if that file exists, which relies on the
                // folder having been emptied above.
                File.Copy(GlobalInfo.SYSTEM_BACKUP + "Backup.ini", tempFile, true);
                GeneralLib.INIControl.GetInstances(tempFile).WriteValue("Backup", "DBName", GlobalInfo.DBName);
                FileInfo info = new FileInfo(tempFile);
                info.MoveTo(iniFile);

                // SaveCopyAs writes a copy without changing the open presentation's own path or
                // saved state.
                pres.SaveCopyAs(srcDir + "\\" + getName + ".pptx", PPT.PpSaveAsFileType.ppSaveAsDefault, Office.MsoTriState.msoTriStateMixed);

                string zipName = filepath + "\\" + getName + ".arsz";

                CreateZipFile(srcDir, zipName);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
                throw;
            }
        }

        /// <summary>
        /// Deletes only files directly in the folder, not subfolders; one try surrounds the loop,
        /// so the first failure silently stops the rest.
        /// </summary>
        private static void DeleteFile(String dirPath)
        {
            try
            {
                string[] filenames = Directory.GetFiles(dirPath);
                foreach (string file in filenames)
                {
                    File.Delete(file);
                }
            }
            catch { }
        }

        /// <summary>
        /// 在指定的标签图形后显示数据
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="data"></param>
        public static void ShowLabelData(PPT.Shape shape, string data)
        {
            // Keeps the label's caption before the first colon and replaces anything after it;
            // "Votes: 12" with data "15" becomes "Votes:15", and a caption with no colon simply
            // gets ":15" appended.
            if (shape == null) return;
            try
            {
                string sTemp = shape.TextFrame.TextRange.Text.Trim();
                string[] sArray = sTemp.Split(':');
                sTemp = sArray[0] + ":" + data;
                shape.TextFrame.TextRange.Text = sTemp;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }
        /// <summary>
        /// 得到指定类型的显示标签的图形
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="labelType"></param>
        /// <returns></returns>
        public static List<PPT.Shape> GetDataLabelShape(PPT.Slide slide, DataLabelType labelType)
        {
            // Label shapes are recognised by name: the enum value's name must equal the shape name
            // exactly, and all matches are returned.
            List<PPT.Shape> list = new List<PPT.Shape>();
            try
            {
                string sType = GeneralLib.EnumName<DataLabelType>.GetName(labelType);
                foreach (PPT.Shape shape in slide.Shapes)
                {
                    if (shape.Name == sType)
                    {
                        list.Add(shape);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
            return list;
        }

        /// <summary>
        /// 显示表格
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="findName"></param>
        /// <param name="isShow"></param>
        public static void ShowShapeTable(PPT.Slide slide, string findName, bool isShow)
        {
            // Only shapes that both carry the name and hold a table are shown or hidden.
            try
            {
                if (slide == null) return;
                foreach (PPT.Shape shape in slide.Shapes)
                {
                    if (shape.Name == findName && shape.HasTable == Office.MsoTriState.msoTrue)
                    {
                        if (isShow) shape.Visible = Office.MsoTriState.msoTrue;
                        else shape.Visible = Office.MsoTriState.msoFalse;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }

        /// <summary>
        /// 显示或隐藏指定类型的标签
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="labelType"></param>
        /// <param name="isShow"></param>
        public static void ShowDataLabel(PPT.Slide slide, DataLabelType labelType, bool isShow)
        {
            // Besides the labels named after labelType, the ANSWER type also shows or hides the
            // "CorrectShape" markers added by SetCorrectShape.
            try
            {
                if (slide == null) return;
                string sType = GeneralLib.EnumName<DataLabelType>.GetName(labelType);
                foreach (PPT.Shape shape in slide.Shapes)
                {
                    //当显示为图形或动态图时的正确答案检核
                    if (labelType == DataLabelType.ANSWER)
                    {
                        if (shape.Name == "CorrectShape")
                        {
                            if (isShow)
                            {
                                shape.Visible = Office.MsoTriState.msoTrue;
                            }
                            else
                            {
                                shape.Visible = Office.MsoTriState.msoFalse;
                            }
                        }
                    }

                    if (shape.Name == sType)
                    {
                        // 先清空文字再切换显示状态，然后还原文字，使图形方位不变
                        string sValue = shape.TextFrame.TextRange.Text;
                        shape.TextFrame.TextRange.Text = "";
                        if (isShow) shape.Visible = Office.MsoTriState.msoTrue;
                        else shape.Visible = Office.MsoTriState.msoFalse;
                        shape.TextFrame.TextRange.Text = sValue;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }

        /// <summary>
        /// 显示或隐藏正确答案的标签
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="isShow"></param>
        public static void ShowCorrectAnswer(PPT.Slide slide, bool isShow)
        {
            if (slide == null) return;
            // A null slide returns before ShowDataLabel is called.
            ShowDataLabel(slide, DataLabelType.ANSWER, isShow);
        }
        /// <summary>
        /// 切换正确答案的标签，有显示的变成隐藏，有隐藏的变成显示
        /// </summary>
        /// <param name="slide"></param>
        public static void ShowCorrectAnswerChange(PPT.Slide slide)
        {
            // The first ANSWER label found flips its visibility and every later one copies it, so
            // mixed states end up uniform; a visible first and a hidden second both end hidden.
            // "CorrectShape" markers are not touched here.
            PPT.Shape shape1 = null;
            try
            {
                if (slide == null) return;
                string sType = GeneralLib.EnumName<DataLabelType>.GetName(DataLabelType.ANSWER);
                foreach (PPT.Shape shape in slide.Shapes)
                {
                    if (shape.Name == sType)
                    {
                        string sValue = shape.TextFrame.TextRange.Text;
                        shape.TextFrame.TextRange.Text = "";
                        if (shape1 == null)
                        {
                            shape1 = shape;
                            if (shape.Visible == Office.MsoTriState.msoTrue) shape1.Visible = Office.MsoTriState.msoFalse;
                            else shape1.Visible = Office.MsoTriState.msoTrue;
                        }
                        else
                        {
                            shape.Visible = shape1.Visible;
                        }
                        shape.TextFrame.TextRange.Text = sValue;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }
        /// <summary>
        /// 得到是隐藏还是显示的结果
        /// </summary>
        /// <returns></returns>
        public static bool GetShowCorrectAnswer(PPT.Slide slide)
        {
            // The first shape, in collection order, named ANSWER or "CorrectShape" decides the
            // result; a slide with neither returns false.
            bool ret = false;
            try
            {
                if (slide != null)
                {
                    string sType = GeneralLib.EnumName<DataLabelType>.GetName(DataLabelType.ANSWER);
                    foreach (PPT.Shape shape in slide.Shapes)
                    {
                        if (shape.Name == sType || shape.Name == "CorrectShape")
                        {
                            ret = shape.Visible == Office.MsoTriState.msoTrue;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
            return ret;
        }
        /// <summary>
        /// 重置一个幻灯片的所有的倒数计数器
        /// </summary>
        /// <param name="slide">要重置的幻灯片</param>
        public static void ReSetTimer(PPT.Slide slide)
        {
            // The first call for a slide saves the timer label's text in the ResponseTimer tag;
            // later calls write that saved text back, undoing the countdown shown on the label.
            try
            {
                List<PPT.Shape> aryShape = PPTOper.GetDataLabelShape(slide, DataLabelType.TIMER);
                TagSet tagSet = new TagSet(slide.Tags);
                foreach (PPT.Shape shape in aryShape)
                {
                    // The tag is read again for each label, so once the first label has stored its
                    // text every further label is set to that same value.
                    string tempText = tagSet.GetValue(TagKey.ResponseTimer).Value;
                    if (string.IsNullOrEmpty(tempText))
                        tagSet.SetValue(TagKey.ResponseTimer, shape.TextFrame.TextRange.Text);
                    else
                        shape.TextFrame.TextRange.Text = tagSet.GetValue(TagKey.ResponseTimer).Value;

                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// 将按键设置设为0用于重置历史图表
        /// </summary>
        /// <param name="slide"></param>
        public static void ReSetShowTime(PPT.Slide slide)
        {
            try
            {
                TagSet tagSet = new TagSet(slide.Tags);
                tagSet.SetValue(TagKey.Pictrue_ShowByHand, 0);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 保存倒数计时器的设定
        /// </summary>
        /// <param name="shape"></param>
        public static void SaveShapeTimer(PPT.Shape shape)
        {
            // Stores the timer label's text only for a shape named after the TIMER type whose text
            // converts to more than 0 seconds; other shapes and zero times are ignored.
            if (shape == null) return;
            try
            {
                if (shape.Name == GeneralLib.EnumName<DataLabelType>.GetName(DataLabelType.TIMER))
                {
                    string tempText = shape.TextFrame.TextRange.Text;
                    int iTime = GeneralLib.ConvertOper.TimeToSecond(tempText);
                    if (iTime > 0)
                    {
                        PPT.Slide sld = (PPT.Slide)shape.Parent;
                        TagSet tagSet = new TagSet(sld.Tags);
                        tagSet.SetValue(TagKey.ResponseTimer, tempText);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }

        /// <summary>
        /// 重新获取幻灯片执行时是否存在统计图表，不确定倒退时会不会改这值，因为本功能另用快捷键执行的
        /// </summary>
        public static void RefreshAllIsExistChart()
        {
            // For every slide IsExistChart is set to false and then to true if any shape is named
            // "pic". There is no catch here, so an error stops the loop and reaches the caller.
            TagSet tagSet = new TagSet();
            foreach (PPT.Slide sld in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = sld.Tags;
                tagSet.SetValue(TagKey.IsExistChart, false);

                foreach (PPT.Shape shp in sld.Shapes)
                {
                    if (shp.Name == "pic") tagSet.SetValue(TagKey.IsExistChart, true);
                }
            }
        }

        /// <summary>
        /// 重新获取幻灯片执行时是否存在统计图表
        /// </summary>
        public static void RefreshOneIsExistChart(PPT.Slide slide)
        {
            // Same check as RefreshAllIsExistChart for a single slide.
            TagSet tagSet = new TagSet();
            tagSet.Tags = slide.Tags;
            tagSet.SetValue(TagKey.IsExistChart, false);

            foreach (PPT.Shape shp in slide.Shapes)
            {
                if (shp.Name == "pic") tagSet.SetValue(TagKey.IsExistChart, true);
            }
        }
        /// <summary>
        /// 保存统计图的在当前幻灯片的位置和大小
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="tagSet"></param>
        public static void SaveChartPosition(PPT.Slide slide, TagSet tagSet)
        {
            // Stores the "pic" shape's position and size in the tags kept for the slide's chart
            // type; chart types other than bar, column and pie store nothing.
            try
            {
                foreach (PPT.Shape shp in slide.Shapes)
                {
                    if (shp.Name == "pic")
                    {
                        switch (GeneralLib.EnumName<GeneralLib.ChartTypes>.GetEnum(tagSet.GetValue(TagKey.ChartPara_Type).Value))
                        {
                            // Box variants share the tags of their base type, so bar and bar-box
                            // charts keep one saved geometry.
                            case GeneralLib.ChartTypes.ctBar:
                            case GeneralLib.ChartTypes.ctBarBox:
                                tagSet.SetValue(TagKey.Picture_Left_Bar, shp.Left);
                                tagSet.SetValue(TagKey.Picture_Top_Bar, shp.Top);
                                tagSet.SetValue(TagKey.Picture_Height_Bar, shp.Height);
                                tagSet.SetValue(TagKey.Picture_Width_Bar, shp.Width);
                                break;
                            case GeneralLib.ChartTypes.ctColumn:
                            case GeneralLib.ChartTypes.ctColumnBox:
                                tagSet.SetValue(TagKey.Picture_Left_Column, shp.Left);
                                tagSet.SetValue(TagKey.Picture_Top_Column, shp.Top);
                                tagSet.SetValue(TagKey.Picture_Height_Column, shp.Height);
                                tagSet.SetValue(TagKey.Picture_Width_Column, shp.Width);
                                break;
                            case GeneralLib.ChartTypes.ctPie:
                                tagSet.SetValue(TagKey.Picture_Left_Pie, shp.Left);
                                tagSet.SetValue(TagKey.Picture_Top_Pie, shp.Top);
                                tagSet.SetValue(TagKey.Picture_Height_Pie, shp.Height);
                                tagSet.SetValue(TagKey.Picture_Width_Pie, shp.Width);
                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }

        /// <summary>
        /// Chooses the chart's data-label font size from the option count; for Choice, Group and
        /// Grade, judged by the type of the slide being edited, the count comes from that type's
        /// tag instead of the argument.
        /// </summary>
        public static void SetFontSize(int optionCount, TagSet tagSet)
        {
            if (tagSet == null) return;
            string sChartType = tagSet.GetValue(TagKey.ChartPara_Type).Value;
            switch (Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit)
            {
                case ResponseType.Choice:
                    optionCount = tagSet.GetValue(TagKey.Choice_OptionCount).ToInt;
                    break;
                case ResponseType.Group:
                    optionCount = tagSet.GetValue(TagKey.Group_OptionCount).ToInt;
                    break;
                case ResponseType.Grade:
                    optionCount = tagSet.GetValue(TagKey.Grade_OptionCount).ToInt;
                    break;
            }
            // Bar charts always get 14; other charts get 14 for up to 5 options, 12 for 6 or 7 and
            // 8 for 8 or more, so 7 options give 12.
            if (sChartType == "ctBar")
            {
                tagSet.SetValue(TagKey.ChartPara_DataLabelFontSize, 14);
            }
            else
            {
                if (optionCount <= 5) tagSet.SetValue(TagKey.ChartPara_DataLabelFontSize, 14);
                if (optionCount > 5 && optionCount < 8) tagSet.SetValue(TagKey.ChartPara_DataLabelFontSize, 12);
                if (optionCount >= 8) tagSet.SetValue(TagKey.ChartPara_DataLabelFontSize, 8);
            }
        }

        /// <summary>
        /// The type is parsed from the slide's ResponseType tag by enum name.
        /// </summary>
        public static ResponseType GetSlideType(PPT.Slide sld)
        {
            TagSet tagSet = new TagSet(sld.Tags);
            return GeneralLib.EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
        }

        /// <summary>
        /// 删除幻灯片上的图片
        /// </summary>
        /// <param name="sld">统计图的幻灯片</param>
        public static void DeleteChartShow(PPT.Slide sld)
        {
            // Runs backwards so deleting a chart does not shift the shapes still to be checked;
            // every shape named "pic" is removed.
            for (int i = sld.Shapes.Count; i >= 1; i--)
            {
                PPT.Shape shp = sld.Shapes[i];
                if (shp.Name == "pic") shp.Delete();
            }
        }

        /// <summary>
        /// 在图标上设定标绿结果
        /// </summary>
        /// <param name="img"></param>
        /// <param name="beAdd"></param>
        public static void SetCorrectShape(PPT.Slide sld, bool beAdd, System.Drawing.Image img)
        {
            // Draws the marker image beside each correct option of the linked option box. Answers
            // come as a comma list of 1-based option numbers; values not above 0 are dropped.
            try
            {
                string sCorrect = Globals.TorteNixARSAddIn.PPTEdit.GetSlideCorrectAnswer(sld, Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit);

                string[] ss = sCorrect.Split(',');
                List<int> list = new List<int>();
                foreach (string s in ss)
                {
                    int ix = GeneralLib.ConvertOper.Convert(s).ToInt;
                    if (ix > 0) list.Add(ix);
                }

                List<PPT.Shape> rmshp = new List<PPT.Shape>();
                PPT.Shape picsld = null;
                foreach (PPT.Shape shp in sld.Shapes)
                {
                    if (shp.Name == "CorrectShape") rmshp.Add(shp);
                }
                // Defaults when no option box is linked: 50 points between rows, a 42-point
                // marker, and rows starting at 42,42.
                float wid = 50, h = 42;
                System.Drawing.PointF cshape = new System.Drawing.PointF(h, h);

                //确定正确选项在选项文本框中的位置
                PPT.Shape shapeTemp = null;
                shapeTemp = PPTOper.GetOptionTextLinkShape(sld);
                if (shapeTemp != null)
                {
                    string[] aryOptionText;
                    aryOptionText = GetShapeOptionText(shapeTemp);
                    int num = 1;
                    if (aryOptionText.Length > 0) num = aryOptionText.Length;
                    // The row pitch is the text's bound height divided by the number of option
                    // lines; 200 points over 4 lines gives 50.
                    wid = shapeTemp.TextFrame.TextRange.Paragraphs().BoundHeight / num;
                    cshape.X = shapeTemp.Left;
                    cshape.Y = shapeTemp.Top;
                }

                string path = GlobalInfo.PICTURETEMP_PATH + "temp.png";
                // AddPicture needs a file, so the image is written to a temp PNG and deleted after
                // the markers are added.
                img.Save(path);

                // When beAdd is false markers are redrawn only if some already exist; a slide
                // without markers is left without them.
                if (!beAdd)
                {
                    if (rmshp.Count < 1) return;
                }
                foreach (PPT.Shape shp in rmshp)
                {
                    picsld = shp;
                    picsld.Delete();
                }

                // Each marker sits 36 points left of the box, 18 points below the top of its row;
                // with the box top at 100 and pitch 50, answer "2,4" puts markers at y 168 and
                // 268.
                for (int i = 0; i < list.Count; i++)
                {
                    picsld = sld.Shapes.AddPicture(path, Microsoft.Office.Core.MsoTriState.msoFalse,
                        Microsoft.Office.Core.MsoTriState.msoTrue, cshape.X - 36, cshape.Y + wid * (list[i] - 1) + 18, h, h);
                    picsld.Name = "CorrectShape";
                    picsld.ZOrder(Microsoft.Office.Core.MsoZOrderCmd.msoBringToFront);
                }
                System.IO.File.Delete(path);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }
    }
}
