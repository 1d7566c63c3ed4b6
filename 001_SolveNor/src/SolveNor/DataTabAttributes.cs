/*
 * Builds the position, size, text and font settings for one statistics label on a PowerPoint
 * slide, chosen by an integer type code, and maps a label's Style string back to that code. The
 * constructor reads the active presentation's slide-master size, so it needs an open presentation.
 * It lays most labels out in a row near the bottom edge, places the score boxes around 40% of the
 * slide height and puts the timer at the top right. GetLableType inverts the Style names the
 * constructor assigns: passing a constructed instance's Style to it returns the code it was built
 * with, for every code from 0 to 20.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace SolveNor
{
    /// <summary>
    /// Plain settings holder: every property writes straight to its backing field with no checks,
    /// so callers can overwrite any value the constructor chose.
    /// </summary>
    public class DataTabAttributes
    {
        /// <summary>
        /// Assigned only inside the constructor's switch, so an unknown type code leaves it at the
        /// enum's default value.
        /// </summary>
        MsoAutoShapeType shapeType;
        public Microsoft.Office.Core.MsoAutoShapeType ShapeType
        {
            get { return shapeType; }
            set { shapeType = value; }
        }
        float left = 0f;
        public float Left
        {
            get { return left; }
            set { left = value; }
        }
        float top = 0f;
        public float Top
        {
            get { return top; }
            set { top = value; }
        }
        float width = 0f;
        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        float height = 0f;
        public float Height
        {
            get { return height; }
            set { height = value; }
        }
        string text;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        string style;
        public string Style
        {
            get { return style; }
            set { style = value; }
        }
        /// <summary>
        /// 16 for every bottom-row and score label, 32 for the timer, and 9 for the two table
        /// boxes, types 17 and 18.
        /// </summary>
        float fontSize;
        public float FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }
        /// <summary>
        /// Types 17 and 18 set msoFalse and every other known type sets msoTrue; an unknown code
        /// leaves the enum's zero value.
        /// </summary>
        MsoTriState fontBold;
        public MsoTriState FontBold
        {
            get { return fontBold; }
            set { fontBold = value; }
        }

        /// <param name="type">
        ///   0=TIMER          //计时
        ///   1=DUENO          //应到人数 
        ///   2=VOTENO         //反馈人数
        ///   3=ANSWER.        //正确答案
        ///   4=CORRECTNO      //答对人数 
        ///   5=SUMSCORE,      //总分 
        ///   6=AVGSCORE       //平均分
        ///   11=PARTICIPATE;   //参与人数
        ///   12=MEAN;       //均数
        ///   13=UnVOTENO;   //未按人数
        /// </param>
        public DataTabAttributes(int type,bool useRate=false)
        {
            // Bottom-row labels are 40 high and their top sits 60 above the master's bottom edge,
            // leaving 20 beneath them; on a 540-high slide they span 480 to 520.
            int tabHeight = 60;
            // Sizes are read from the active presentation's slide master before the switch, so
            // even an unknown type code needs an open presentation.
            float slideWidth = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Width;
            // The bottom row is five columns, each 95% of a fifth of the slide width, with six
            // equal gaps. For a 720-wide slide, labWidth is 136.8 and hSpac is (720 - 684) / 6 =
            // 6. The column pitch columnPitch is 142.8, so columns start at 6, 148.8, 291.6, 434.4 and
            // 577.2, and the last one ends 6 from the right edge.
            float labWidth = slideWidth / 5f * 0.95f;
            float hSpac = (slideWidth - labWidth * 5f) / 6f;
            float columnPitch = hSpac + labWidth;
            // A code with no case sets nothing, leaving zero geometry, null Text and Style, and
            // FontSize 0. The bottom row has five slots, and the cases shift and widen them so
            // neighbouring labels keep a 6-unit gap, traced below on the 720-wide example.
            switch (type)
            {
                case 0:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRoundedRectangle;
                    // The timer is 125 wide and starts 135 from the master's right edge, so it
                    // ends 10 short of that edge; on a 720-wide slide it spans 585 to 710.
                    Left = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Width - 135;
                    Top = 20;
                    Width = 125;
                    Height = 50;
                    // The starting countdown depends on GlobalInfo.OEMLogo: 00:15 for oemsytaNex
                    // and 00:30 for any other value.
                    if (GlobalInfo.OEMLogo == OEMLogos.oemsytaNex)
                        Text = "00:15";
                    else
                        Text = "00:30";
                    Style = "TIMER";
                    FontSize = 32f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 1:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    // First slot: it starts at hSpac and is 12 narrower than a column. On a
                    // 720-wide slide it spans 6 to 130.8, which is 6 before type 11's slot begins.
                    Width = labWidth-12f;
                    Height = 40;
                    // The label is the string read through GlobalInfo.SysLanguage.LPT under
                    // section PPTOper, followed by a starting value; the other labels follow the
                    // same pattern with their own keys and suffixes.
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "Shouldnumber", "应到人数") + ":0";
                    Style = "DUENO";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 2:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    // Third slot, moved 24 left of the grid: 6 + 285.6 − 24 = 267.6, ending at
                    // 404.4 on a 720-wide slide, 6 after type 11 ends. Types 7, 8, 13, 14 and 15
                    // use this same rectangle.
                    Left = hSpac + columnPitch * 2f-24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    // useRate selects the key ending in 2. Types 7, 8, 11, 13, 14 and 15 make the
                    // same choice, and all other types ignore useRate.
                    if (useRate)
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingnumber2", "反馈票数") + ":0";
                    else
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingnumber", "反馈人数") + ":0";
                    Style = "VOTENO";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                // Same rectangle and keys as type 2; only the :0% suffix and the Style VOTENOP
                // differ, while type 8 below uses :0 0% and VOTENOPV.
                case 7:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 2f-24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    if (useRate)
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingnumber2", "反馈票数") + ":0%";
                    else
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingnumber", "反馈人数") + ":0%";
                    Style = "VOTENOP";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 8:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 2f-24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    if (useRate)
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingnumber2", "反馈票数") + ":0 0%";
                    else
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingnumber", "反馈人数") + ":0 0%";
                    Style = "VOTENOPV";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                // Fourth slot: 6 + 428.4 − 24 = 410.4 to 547.2 on a 720-wide slide. Types 19 and
                // 20 share it at the same width, and types 4, 9 and 10 start at the same point.
                case 12:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 3f-24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingmean", "Mean") + ":0";
                    Style = "VOTEMEAN";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 3:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    // The fifth slot keeps its grid position unshifted, 577.2 to 714 on a 720-wide
                    // slide. Its text ends with a bare colon and no starting number.
                    Left = hSpac + columnPitch * 4f ;
                  
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "answer", "正确答案") + ":";
                    Style = "ANSWER";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 4:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 3f-24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    // This label is 24 wider than a column: on a 720-wide slide it spans 410.4 to
                    // 571.2, leaving the 6 gap before type 3 begins at 577.2.
                    Width = labWidth+24f;
                    Height = 40;
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "correctno", "答对人数") + ":0";
                    // The Style text must match the string in GetLableType character for
                    // character, including this spelling; the same holds for every Style assigned
                    // here.
                    Style = "CRRECTNO";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                // Types 9 and 10 repeat type 4's wider box, with :0% and :0 0% as starting values.
                case 9:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 3f-24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth+24f;
                    Height = 40;
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "correctno", "答对人数") + ":0%";
                    Style = "CRRECTNOP";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 10:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 3f-24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth+24f;
                    Height = 40;
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "correctno", "答对人数") + ":0 0%";
                    Style = "CRRECTNOPV";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 5:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    // Types 5, 6 and 16 form a column of 150 by 70 boxes starting 30 left of the
                    // horizontal centre. Their tops sit at 40% of the master height minus 100,
                    // plus 0 and plus 100; on a 540-high slide that gives 116, 216 and 316, with
                    // 30 between boxes.
                    Left = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Width / 2f - 30f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height * 0.4f-100f;
                    Width = 150f;
                    Height = 70f;
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "sumscore", "总分") + ":0";
                    Style = "SUMSCORE";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 6:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Width / 2f-30f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height * 0.4f;
                    Width = 150f;
                    Height = 70f;
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "avgscore", "平均分") + ":0";
                    Style = "AVGSCORE";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 11:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    // Second slot, pulled 12 left of the grid and made 12 narrower: 6 + 142.8 − 12
                    // = 136.8 to 261.6 on a 720-wide slide, so it starts 6 after type 1 ends.
                    Left = hSpac + columnPitch-12f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth-12f;
                    Height = 40;
                    if (useRate)
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "participate2", "参与票数") + ":0";
                    else
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "participate", "参与人数") + ":0";
                    Style = "PARTICIPATE";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                // Types 13 to 15 reuse type 2's rectangle with their own keys and differ only by
                // the :0, :0% and :0 0% suffixes and their Style.
                case 13:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 2f - 24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    if (useRate)
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VotingMiss2", "未按票数") + ":0";
                    else
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VotingMiss", "未按人数") + ":0";
                    Style = "VOTEMiss";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 14:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 2f - 24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    if (useRate)
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VotingMiss2", "未按票数") + ":0%";
                    else
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VotingMiss", "未按人数") + ":0%";
                    Style = "VOTEMissP";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 15:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 2f - 24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    if (useRate)
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VotingMiss2", "未按票数") + ":0 0%";
                    else
                        Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VotingMiss", "未按人数") + ":0 0%";
                    Style = "VOTEMissPV";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 16:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Width / 2f -30f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height * 0.4f+100f;
                    Width = 150f;
                    Height = 70f;
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "groupAvgScore", "分组平均分")+":0";
                    Style = "AVGScoreGroup";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 17:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    // A 300 by 200 box whose left edge is 340 left of centre, level with type 5's
                    // top. On a 720-wide slide it spans 20 to 320, 10 before type 5 starts at 330.
                    // Its text starts empty.
                    Left = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Width / 2f -340f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height * 0.4f-100f;
                    Width = 300f;
                    Height = 200f;
                    Text = "";
                    Style = "AVGScoreTableGroup";
                    FontSize = 9f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoFalse;
                    break;
                case 18:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    // A 200 by 200 box ending 20 from the right edge (500 to 700 on a 720-wide
                    // slide), with the same top as types 5 and 17 and empty text.
                    Left = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Width - 220f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height * 0.4f-100f;
                    Width = 200f;
                    Height = 200f;
                    Text = "";
                    Style = "AVGScoreTableGroupDetail";
                    FontSize = 9f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoFalse;
                    break;
                case 19:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 3f - 24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VoteMedian", "Median") + ":0";
                    Style = "VoteMedian";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
                case 20:
                    shapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    Left = hSpac + columnPitch * 3f - 24f;
                    Top = Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Height - tabHeight;
                    Width = labWidth;
                    Height = 40;
                    // Starts with a dash instead of 0 as its value.
                    Text = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "VoteRange", "Range") + ":-";
                    Style = "VoteRange";
                    FontSize = 16f;
                    FontBold = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
            }
        }

        /// <summary>
        /// Compares the string exactly and case-sensitively, so null, different casing or any
        /// unlisted name gives -1. It reads no instance state.
        /// </summary>
        public int GetLableType(string typeName)
        {
            // -1 stays the result when no case matches, and it lies outside every code the
            // constructor handles.
            int rlt = -1;
            switch (typeName)
            {
                case "TIMER":
                    rlt=0;
                    break;
                case "DUENO":
                    rlt = 1;
                    break;
                case "VOTENO":
                    rlt = 2;
                    break;
                case "VOTENOP":
                    rlt = 7;
                    break;
                case "VOTENOPV":
                    rlt = 8;
                    break;
                case "ANSWER":
                    rlt = 3;
                    break;
                case "CRRECTNO":
                    rlt = 4;
                    break;
                case "CRRECTNOP":
                    rlt = 9;
                    break;
                case "CRRECTNOPV":
                    rlt = 10;
                    break;
                case "SUMSCORE":
                    rlt = 5;
                    break;
                case "AVGSCORE":
                    rlt = 6;
                    break;
                case "PARTICIPATE":
                    rlt = 11;
                    break;
                case "VOTEMEAN":
                    rlt = 12;
                    break;
                case "VOTEMiss":
                    rlt = 13;
                    break;
                case "VOTEMissP":
                    rlt = 14;
                    break;
                case "VOTEMissPV":
                    rlt = 15;
                    break;
                case "AVGScoreGroup":
                    rlt = 16;
                    break;
                case "AVGScoreTableGroup":
                    rlt = 17;
                    break;
                case "AVGScoreTableGroupDetail":
                    rlt = 18;
                    break;
                case "VoteMedian":
                    rlt = 19;
                    break;
                case "VoteRange":
                    rlt = 20;
                    break;
                default:
                    break;
            }
            return rlt;
        }


        
    }
}
