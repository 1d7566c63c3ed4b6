namespace SolveNor
{
    partial class rbTorteNixARS : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabTorteNixARS = this.Factory.CreateRibbonTab();
            this.grpHardware = this.Factory.CreateRibbonGroup();
            this.spbHardwareSet = this.Factory.CreateRibbonSplitButton();
            this.btnKeypadType = this.Factory.CreateRibbonButton();
            this.btnKeypadCountSet = this.Factory.CreateRibbonButton();
            this.btnChannelSet = this.Factory.CreateRibbonButton();
            this.separatorHardwareSet1 = this.Factory.CreateRibbonSeparator();
            this.btnKeypadTest = this.Factory.CreateRibbonButton();
            this.btnKeypadReplace = this.Factory.CreateRibbonButton();
            this.separatorHardwareSet2 = this.Factory.CreateRibbonSeparator();
            this.btnDeviceSet = this.Factory.CreateRibbonButton();
            this.chkKeypadOffNever = this.Factory.CreateRibbonCheckBox();
            this.chkKeypadBeep = this.Factory.CreateRibbonCheckBox();
            this.separatorHardwareSet3 = this.Factory.CreateRibbonSeparator();
            this.btnKeypadShutdown = this.Factory.CreateRibbonButton();
            this.grpPPTEdit = this.Factory.CreateRibbonGroup();
            this.menuNewPPT = this.Factory.CreateRibbonMenu();
            this.btnSignIn = this.Factory.CreateRibbonButton();
            this.menuGroup = this.Factory.CreateRibbonMenu();
            this.btnGroupSex = this.Factory.CreateRibbonButton();
            this.btnGroupCustom = this.Factory.CreateRibbonButton();
            this.btnGroup1 = this.Factory.CreateRibbonButton();
            this.btnGroup2 = this.Factory.CreateRibbonButton();
            this.btnGroup3 = this.Factory.CreateRibbonButton();
            this.btnGroup4 = this.Factory.CreateRibbonButton();
            this.btnGroup5 = this.Factory.CreateRibbonButton();
            this.btnGroup6 = this.Factory.CreateRibbonButton();
            this.btnGroup7 = this.Factory.CreateRibbonButton();
            this.btnGroup8 = this.Factory.CreateRibbonButton();
            this.btnGroup9 = this.Factory.CreateRibbonButton();
            this.btnGroup10 = this.Factory.CreateRibbonButton();
            this.separatorNewPPT1 = this.Factory.CreateRibbonSeparator();
            this.menuChoiseSingle = this.Factory.CreateRibbonMenu();
            this.btnChoiceS1 = this.Factory.CreateRibbonButton();
            this.btnChoiceS2 = this.Factory.CreateRibbonButton();
            this.btnChoiceS3 = this.Factory.CreateRibbonButton();
            this.btnChoiceS4 = this.Factory.CreateRibbonButton();
            this.btnChoiceS5 = this.Factory.CreateRibbonButton();
            this.btnChoiceS6 = this.Factory.CreateRibbonButton();
            this.btnChoiceS7 = this.Factory.CreateRibbonButton();
            this.btnChoiceS8 = this.Factory.CreateRibbonButton();
            this.btnChoiceS9 = this.Factory.CreateRibbonButton();
            this.btnChoiceS10 = this.Factory.CreateRibbonButton();
            this.menuChoiseMulti = this.Factory.CreateRibbonMenu();
            this.btnChoiceM2 = this.Factory.CreateRibbonButton();
            this.btnChoiceM3 = this.Factory.CreateRibbonButton();
            this.btnChoiceM4 = this.Factory.CreateRibbonButton();
            this.btnChoiceM5 = this.Factory.CreateRibbonButton();
            this.btnChoiceM6 = this.Factory.CreateRibbonButton();
            this.btnChoiceM7 = this.Factory.CreateRibbonButton();
            this.btnChoiceM8 = this.Factory.CreateRibbonButton();
            this.btnChoiceM9 = this.Factory.CreateRibbonButton();
            this.btnChoiceM10 = this.Factory.CreateRibbonButton();
            this.menuJudge = this.Factory.CreateRibbonMenu();
            this.btnJudgeYesNo = this.Factory.CreateRibbonButton();
            this.btnJudgeTrueFalse = this.Factory.CreateRibbonButton();
            this.btnJudgeRightWrong = this.Factory.CreateRibbonButton();
            this.menuOrder = this.Factory.CreateRibbonMenu();
            this.btnOrder2 = this.Factory.CreateRibbonButton();
            this.btnOrder3 = this.Factory.CreateRibbonButton();
            this.btnOrder4 = this.Factory.CreateRibbonButton();
            this.btnOrder5 = this.Factory.CreateRibbonButton();
            this.btnOrder6 = this.Factory.CreateRibbonButton();
            this.btnOrder7 = this.Factory.CreateRibbonButton();
            this.btnOrder8 = this.Factory.CreateRibbonButton();
            this.btnOrder9 = this.Factory.CreateRibbonButton();
            this.btnOrder10 = this.Factory.CreateRibbonButton();
            this.menuNumber = this.Factory.CreateRibbonMenu();
            this.btnNumber = this.Factory.CreateRibbonButton();
            this.btnText = this.Factory.CreateRibbonButton();
            this.btnVote = this.Factory.CreateRibbonButton();
            this.menuGrade = this.Factory.CreateRibbonMenu();
            this.btnGradeAgree2 = this.Factory.CreateRibbonButton();
            this.btnGradeAgree31 = this.Factory.CreateRibbonButton();
            this.btnGradeAgree32 = this.Factory.CreateRibbonButton();
            this.btnGradeLevel3 = this.Factory.CreateRibbonButton();
            this.btnGradeNo3 = this.Factory.CreateRibbonButton();
            this.btnGradeNo5 = this.Factory.CreateRibbonButton();
            this.btnGradeGood4 = this.Factory.CreateRibbonButton();
            this.btnGradeSatisfy4 = this.Factory.CreateRibbonButton();
            this.btnGradeCustom = this.Factory.CreateRibbonButton();
            this.btnScore = this.Factory.CreateRibbonButton();
            this.btnPoll = this.Factory.CreateRibbonButton();
            this.separatorNewPPT2 = this.Factory.CreateRibbonSeparator();
            this.btnRankChartVoter = this.Factory.CreateRibbonButton();
            this.btnRankChartGroup = this.Factory.CreateRibbonButton();
            this.btnRankChartGroupMVP = this.Factory.CreateRibbonButton();
            this.btnSlideCompChart = this.Factory.CreateRibbonButton();
            this.separatorOperatorSlide = this.Factory.CreateRibbonSeparator();
            this.btnOperatorSlide = this.Factory.CreateRibbonButton();
            this.separatorNewPPT3 = this.Factory.CreateRibbonSeparator();
            this.btnAutoTest = this.Factory.CreateRibbonButton();
            this.separatorInport = this.Factory.CreateRibbonSeparator();
            this.btnInport = this.Factory.CreateRibbonButton();
            this.btnInport2 = this.Factory.CreateRibbonButton();
            this.menuInsertObject = this.Factory.CreateRibbonMenu();
            this.menuChart = this.Factory.CreateRibbonMenu();
            this.btnChartColumn = this.Factory.CreateRibbonButton();
            this.btnChartBar = this.Factory.CreateRibbonButton();
            this.btnChartColumnBox = this.Factory.CreateRibbonButton();
            this.btnChartBarBox = this.Factory.CreateRibbonButton();
            this.btnChartPie = this.Factory.CreateRibbonButton();
            this.btnChartColumn3D = this.Factory.CreateRibbonButton();
            this.btnChartBar3D = this.Factory.CreateRibbonButton();
            this.btnChartColumnBox3D = this.Factory.CreateRibbonButton();
            this.btnChartBarBox3D = this.Factory.CreateRibbonButton();
            this.btnChartPie3D = this.Factory.CreateRibbonButton();
            this.btnTime = this.Factory.CreateRibbonButton();
            this.separatorInsertObject1 = this.Factory.CreateRibbonSeparator();
            this.btnDueCount = this.Factory.CreateRibbonButton();
            this.btnVoterCount = this.Factory.CreateRibbonButton();
            this.menuVotedCount = this.Factory.CreateRibbonMenu();
            this.btnVotedCountNum = this.Factory.CreateRibbonButton();
            this.btnVotedCountRate = this.Factory.CreateRibbonButton();
            this.btnVotedCountNumRate = this.Factory.CreateRibbonButton();
            this.menuNoVoteCount = this.Factory.CreateRibbonMenu();
            this.btnNoVoteCountNum = this.Factory.CreateRibbonButton();
            this.btnNoVoteCountRate = this.Factory.CreateRibbonButton();
            this.btnNoVoteCountNumRate = this.Factory.CreateRibbonButton();
            this.separatorInsertObject2 = this.Factory.CreateRibbonSeparator();
            this.menuCorrectAnswer = this.Factory.CreateRibbonMenu();
            this.btnCorrectAnswer = this.Factory.CreateRibbonButton();
            this.btnCorrectShape = this.Factory.CreateRibbonButton();
            this.btnCorrectShapeFile = this.Factory.CreateRibbonButton();
            this.menuRigntCount = this.Factory.CreateRibbonMenu();
            this.btnRightCountNum = this.Factory.CreateRibbonButton();
            this.btnRightCountRate = this.Factory.CreateRibbonButton();
            this.btnRightCountNumRate = this.Factory.CreateRibbonButton();
            this.separatorInsertObject3 = this.Factory.CreateRibbonSeparator();
            this.btnScoreJudge = this.Factory.CreateRibbonButton();
            this.btnScoreAvg = this.Factory.CreateRibbonButton();
            this.btnScoreSum = this.Factory.CreateRibbonButton();
            this.btnMean = this.Factory.CreateRibbonButton();
            this.separatorPV = this.Factory.CreateRibbonSeparator();
            this.btnMedian = this.Factory.CreateRibbonButton();
            this.btnRange = this.Factory.CreateRibbonButton();
            this.btnPollRank = this.Factory.CreateRibbonButton();
            this.tgbShowPanel = this.Factory.CreateRibbonToggleButton();
            this.grpVoter = this.Factory.CreateRibbonGroup();
            this.menuVoter = this.Factory.CreateRibbonMenu();
            this.btnVoterImport = this.Factory.CreateRibbonButton();
            this.btnVoterExport = this.Factory.CreateRibbonButton();
            this.btnVoterView = this.Factory.CreateRibbonButton();
            this.separatorVoter1 = this.Factory.CreateRibbonSeparator();
            this.chkVoterEnabled = this.Factory.CreateRibbonCheckBox();
            this.btnSetVoterCount = this.Factory.CreateRibbonButton();
            this.grpReport = this.Factory.CreateRibbonGroup();
            this.menuAnalyze = this.Factory.CreateRibbonMenu();
            this.btnRateCorrect = this.Factory.CreateRibbonButton();
            this.btnRateOption = this.Factory.CreateRibbonButton();
            this.separatorAnalyze1 = this.Factory.CreateRibbonSeparator();
            this.btnAnalyzeSlideOption = this.Factory.CreateRibbonButton();
            this.btnAnalyzeSlideCross = this.Factory.CreateRibbonButton();
            this.btnAnalyzeSlideGroup = this.Factory.CreateRibbonButton();
            this.separatorAnalyze2 = this.Factory.CreateRibbonSeparator();
            this.btnRankVoter = this.Factory.CreateRibbonButton();
            this.btnRankGroup = this.Factory.CreateRibbonButton();
            this.btnRankScore = this.Factory.CreateRibbonButton();
            this.btnRankPoll = this.Factory.CreateRibbonButton();
            this.separatorAnalyze3 = this.Factory.CreateRibbonSeparator();
            this.btnAnalyzeDynamicCurve = this.Factory.CreateRibbonButton();
            this.separatorAnalyzeSlide = this.Factory.CreateRibbonSeparator();
            this.btnAnalyzeSlide = this.Factory.CreateRibbonButton();
            this.menuReport = this.Factory.CreateRibbonMenu();
            this.btnVoterDetail = this.Factory.CreateRibbonButton();
            this.btnSlideResult = this.Factory.CreateRibbonButton();
            this.btnReportCorrectRate = this.Factory.CreateRibbonButton();
            this.separatorReport = this.Factory.CreateRibbonSeparator();
            this.btnReportQuestion = this.Factory.CreateRibbonButton();
            this.btnReportVoter = this.Factory.CreateRibbonButton();
            this.btnReportVoterDetail = this.Factory.CreateRibbonButton();
            this.btnReportScore = this.Factory.CreateRibbonButton();
            this.btnReportScore2 = this.Factory.CreateRibbonButton();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.btnReportQuestionPDF = this.Factory.CreateRibbonButton();
            this.btnReportVoterPDF = this.Factory.CreateRibbonButton();
            this.btnReportScorePDF = this.Factory.CreateRibbonButton();
            this.separatorSelectCount = this.Factory.CreateRibbonSeparator();
            this.btnSelectCountDetail = this.Factory.CreateRibbonButton();
            this.btnSelectCountVoter = this.Factory.CreateRibbonButton();
            this.separator2 = this.Factory.CreateRibbonSeparator();
            this.btnVoterDetailPV = this.Factory.CreateRibbonButton();
            this.btnSynthesis = this.Factory.CreateRibbonButton();
            this.grpData = this.Factory.CreateRibbonGroup();
            this.spbtnClearData = this.Factory.CreateRibbonSplitButton();
            this.btnClearCurrent = this.Factory.CreateRibbonButton();
            this.btnClearAll = this.Factory.CreateRibbonButton();
            this.btnDataExport = this.Factory.CreateRibbonButton();
            this.btnDataImport = this.Factory.CreateRibbonButton();
            this.btnUpload = this.Factory.CreateRibbonButton();
            this.grpSystem = this.Factory.CreateRibbonGroup();
            this.btnSystemSet = this.Factory.CreateRibbonButton();
            this.btnHelp = this.Factory.CreateRibbonButton();
            this.btnAbout = this.Factory.CreateRibbonButton();
            this.btnDBSet = this.Factory.CreateRibbonButton();
            this.tmrRefreshRibbon = new System.Windows.Forms.Timer(this.components);
            this.tmrCheckActivePres = new System.Windows.Forms.Timer(this.components);
            this.tabTorteNixARS.SuspendLayout();
            this.grpHardware.SuspendLayout();
            this.grpPPTEdit.SuspendLayout();
            this.grpVoter.SuspendLayout();
            this.grpReport.SuspendLayout();
            this.grpData.SuspendLayout();
            this.grpSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabTorteNixARS
            // 
            this.tabTorteNixARS.Groups.Add(this.grpHardware);
            this.tabTorteNixARS.Groups.Add(this.grpPPTEdit);
            this.tabTorteNixARS.Groups.Add(this.grpVoter);
            this.tabTorteNixARS.Groups.Add(this.grpReport);
            this.tabTorteNixARS.Groups.Add(this.grpData);
            this.tabTorteNixARS.Groups.Add(this.grpSystem);
            this.tabTorteNixARS.Label = "SolveNor";
            this.tabTorteNixARS.Name = "tabTorteNixARS";
            // 
            // grpHardware
            // 
            this.grpHardware.Items.Add(this.spbHardwareSet);
            this.grpHardware.Label = "硬件管理";
            this.grpHardware.Name = "grpHardware";
            // 
            // spbHardwareSet
            // 
            this.spbHardwareSet.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.spbHardwareSet.Items.Add(this.btnKeypadType);
            this.spbHardwareSet.Items.Add(this.btnKeypadCountSet);
            this.spbHardwareSet.Items.Add(this.btnChannelSet);
            this.spbHardwareSet.Items.Add(this.separatorHardwareSet1);
            this.spbHardwareSet.Items.Add(this.btnKeypadTest);
            this.spbHardwareSet.Items.Add(this.btnKeypadReplace);
            this.spbHardwareSet.Items.Add(this.separatorHardwareSet2);
            this.spbHardwareSet.Items.Add(this.btnDeviceSet);
            this.spbHardwareSet.Items.Add(this.chkKeypadOffNever);
            this.spbHardwareSet.Items.Add(this.chkKeypadBeep);
            this.spbHardwareSet.Items.Add(this.separatorHardwareSet3);
            this.spbHardwareSet.Items.Add(this.btnKeypadShutdown);
            this.spbHardwareSet.Image = global::SolveNor.Properties.Resources.BaseOffLine;
            this.spbHardwareSet.Label = "硬件设置         ";
            this.spbHardwareSet.Name = "spbHardwareSet";
            this.spbHardwareSet.ScreenTip = "硬件设置";
            this.spbHardwareSet.ShowImage = true;
            this.spbHardwareSet.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.spbHardwareSet_Click);
            // 
            // btnKeypadType
            // 
            this.btnKeypadType.Image = global::SolveNor.Properties.Resources.KeypadType;
            this.btnKeypadType.Label = "键盘型号";
            this.btnKeypadType.Name = "btnKeypadType";
            this.btnKeypadType.ShowImage = true;
            this.btnKeypadType.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnKeypadType_Click);
            // 
            // btnKeypadCountSet
            // 
            this.btnKeypadCountSet.Image = global::SolveNor.Properties.Resources.VoterCount;
            this.btnKeypadCountSet.Label = "键盘个数设置";
            this.btnKeypadCountSet.Name = "btnKeypadCountSet";
            this.btnKeypadCountSet.ShowImage = true;
            this.btnKeypadCountSet.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnKeypadCountSet_Click);
            // 
            // btnChannelSet
            // 
            this.btnChannelSet.Image = global::SolveNor.Properties.Resources.ChannelSet;
            this.btnChannelSet.Label = "基站频点更换";
            this.btnChannelSet.Name = "btnChannelSet";
            this.btnChannelSet.ShowImage = true;
            this.btnChannelSet.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChannelSet_Click);
            // 
            // separatorHardwareSet1
            // 
            this.separatorHardwareSet1.Name = "separatorHardwareSet1";
            // 
            // btnKeypadTest
            // 
            this.btnKeypadTest.Image = global::SolveNor.Properties.Resources.KeypadTest;
            this.btnKeypadTest.Label = "键盘测试";
            this.btnKeypadTest.Name = "btnKeypadTest";
            this.btnKeypadTest.ShowImage = true;
            this.btnKeypadTest.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnKeypadTest_Click);
            // 
            // btnKeypadReplace
            // 
            this.btnKeypadReplace.Image = global::SolveNor.Properties.Resources.KeypadReplace;
            this.btnKeypadReplace.Label = "键盘替换";
            this.btnKeypadReplace.Name = "btnKeypadReplace";
            this.btnKeypadReplace.ShowImage = true;
            this.btnKeypadReplace.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnKeypadReplace_Click);
            // 
            // separatorHardwareSet2
            // 
            this.separatorHardwareSet2.Name = "separatorHardwareSet2";
            // 
            // btnDeviceSet
            // 
            this.btnDeviceSet.Image = global::SolveNor.Properties.Resources.HardwareSet;
            this.btnDeviceSet.Label = "硬件设置";
            this.btnDeviceSet.Name = "btnDeviceSet";
            this.btnDeviceSet.ShowImage = true;
            this.btnDeviceSet.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnDeviceSet_Click);
            // 
            // chkKeypadOffNever
            // 
            this.chkKeypadOffNever.Label = "禁止键盘关机";
            this.chkKeypadOffNever.Name = "chkKeypadOffNever";
            this.chkKeypadOffNever.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.chkKeypadOffNever_Click);
            // 
            // chkKeypadBeep
            // 
            this.chkKeypadBeep.Label = "键盘蜂鸣";
            this.chkKeypadBeep.Name = "chkKeypadBeep";
            this.chkKeypadBeep.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.chkKeypadBeep_Click);
            // 
            // separatorHardwareSet3
            // 
            this.separatorHardwareSet3.Name = "separatorHardwareSet3";
            // 
            // btnKeypadShutdown
            // 
            this.btnKeypadShutdown.Image = global::SolveNor.Properties.Resources.KeypadShutDown;
            this.btnKeypadShutdown.Label = "遥控关机";
            this.btnKeypadShutdown.Name = "btnKeypadShutdown";
            this.btnKeypadShutdown.ShowImage = true;
            this.btnKeypadShutdown.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnKeypadShutdown_Click);
            // 
            // grpPPTEdit
            // 
            this.grpPPTEdit.Items.Add(this.menuNewPPT);
            this.grpPPTEdit.Items.Add(this.menuInsertObject);
            this.grpPPTEdit.Items.Add(this.tgbShowPanel);
            this.grpPPTEdit.Label = "幻灯片编辑";
            this.grpPPTEdit.Name = "grpPPTEdit";
            // 
            // menuNewPPT
            // 
            this.menuNewPPT.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuNewPPT.Items.Add(this.btnSignIn);
            this.menuNewPPT.Items.Add(this.menuGroup);
            this.menuNewPPT.Items.Add(this.separatorNewPPT1);
            this.menuNewPPT.Items.Add(this.menuChoiseSingle);
            this.menuNewPPT.Items.Add(this.menuChoiseMulti);
            this.menuNewPPT.Items.Add(this.menuJudge);
            this.menuNewPPT.Items.Add(this.menuOrder);
            this.menuNewPPT.Items.Add(this.menuNumber);
            this.menuNewPPT.Items.Add(this.btnVote);
            this.menuNewPPT.Items.Add(this.menuGrade);
            this.menuNewPPT.Items.Add(this.btnScore);
            this.menuNewPPT.Items.Add(this.btnPoll);
            this.menuNewPPT.Items.Add(this.separatorNewPPT2);
            this.menuNewPPT.Items.Add(this.btnRankChartVoter);
            this.menuNewPPT.Items.Add(this.btnRankChartGroup);
            this.menuNewPPT.Items.Add(this.btnRankChartGroupMVP);
            this.menuNewPPT.Items.Add(this.btnSlideCompChart);
            this.menuNewPPT.Items.Add(this.separatorOperatorSlide);
            this.menuNewPPT.Items.Add(this.btnOperatorSlide);
            this.menuNewPPT.Items.Add(this.separatorNewPPT3);
            this.menuNewPPT.Items.Add(this.btnAutoTest);
            this.menuNewPPT.Items.Add(this.separatorInport);
            this.menuNewPPT.Items.Add(this.btnInport);
            this.menuNewPPT.Items.Add(this.btnInport2);
            this.menuNewPPT.Image = global::SolveNor.Properties.Resources.NewSlide;
            this.menuNewPPT.Label = " 新建\r\n幻灯片";
            this.menuNewPPT.Name = "menuNewPPT";
            this.menuNewPPT.ScreenTip = "插入各种反馈类型的幻灯片模板";
            this.menuNewPPT.ShowImage = true;
            // 
            // btnSignIn
            // 
            this.btnSignIn.Image = global::SolveNor.Properties.Resources.SlideSign;
            this.btnSignIn.Label = "签到";
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.ShowImage = true;
            this.btnSignIn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSignIn_Click);
            // 
            // menuGroup
            // 
            this.menuGroup.Items.Add(this.btnGroupSex);
            this.menuGroup.Items.Add(this.btnGroupCustom);
            this.menuGroup.Items.Add(this.btnGroup1);
            this.menuGroup.Items.Add(this.btnGroup2);
            this.menuGroup.Items.Add(this.btnGroup3);
            this.menuGroup.Items.Add(this.btnGroup4);
            this.menuGroup.Items.Add(this.btnGroup5);
            this.menuGroup.Items.Add(this.btnGroup6);
            this.menuGroup.Items.Add(this.btnGroup7);
            this.menuGroup.Items.Add(this.btnGroup8);
            this.menuGroup.Items.Add(this.btnGroup9);
            this.menuGroup.Items.Add(this.btnGroup10);
            this.menuGroup.Image = global::SolveNor.Properties.Resources.SlideGroup;
            this.menuGroup.Label = "分组";
            this.menuGroup.Name = "menuGroup";
            this.menuGroup.ShowImage = true;
            // 
            // btnGroupSex
            // 
            this.btnGroupSex.Image = global::SolveNor.Properties.Resources.GroupSex;
            this.btnGroupSex.Label = "性别";
            this.btnGroupSex.Name = "btnGroupSex";
            this.btnGroupSex.ShowImage = true;
            this.btnGroupSex.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroupCustom
            // 
            this.btnGroupCustom.Image = global::SolveNor.Properties.Resources.Custom;
            this.btnGroupCustom.Label = "自定义...";
            this.btnGroupCustom.Name = "btnGroupCustom";
            this.btnGroupCustom.ShowImage = true;
            this.btnGroupCustom.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup1
            // 
            this.btnGroup1.Image = global::SolveNor.Properties.Resources.Option1;
            this.btnGroup1.Label = "1个组";
            this.btnGroup1.Name = "btnGroup1";
            this.btnGroup1.ShowImage = true;
            this.btnGroup1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup2
            // 
            this.btnGroup2.Image = global::SolveNor.Properties.Resources.Option2;
            this.btnGroup2.Label = "2个组";
            this.btnGroup2.Name = "btnGroup2";
            this.btnGroup2.ShowImage = true;
            this.btnGroup2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup3
            // 
            this.btnGroup3.Image = global::SolveNor.Properties.Resources.Option3;
            this.btnGroup3.Label = "3个组";
            this.btnGroup3.Name = "btnGroup3";
            this.btnGroup3.ShowImage = true;
            this.btnGroup3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup4
            // 
            this.btnGroup4.Image = global::SolveNor.Properties.Resources.Option4;
            this.btnGroup4.Label = "4个组";
            this.btnGroup4.Name = "btnGroup4";
            this.btnGroup4.ShowImage = true;
            this.btnGroup4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup5
            // 
            this.btnGroup5.Image = global::SolveNor.Properties.Resources.Option5;
            this.btnGroup5.Label = "5个组";
            this.btnGroup5.Name = "btnGroup5";
            this.btnGroup5.ShowImage = true;
            this.btnGroup5.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup6
            // 
            this.btnGroup6.Image = global::SolveNor.Properties.Resources.Option6;
            this.btnGroup6.Label = "6个组";
            this.btnGroup6.Name = "btnGroup6";
            this.btnGroup6.ShowImage = true;
            this.btnGroup6.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup7
            // 
            this.btnGroup7.Image = global::SolveNor.Properties.Resources.Option7;
            this.btnGroup7.Label = "7个组";
            this.btnGroup7.Name = "btnGroup7";
            this.btnGroup7.ShowImage = true;
            this.btnGroup7.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup8
            // 
            this.btnGroup8.Image = global::SolveNor.Properties.Resources.Option8;
            this.btnGroup8.Label = "8个组";
            this.btnGroup8.Name = "btnGroup8";
            this.btnGroup8.ShowImage = true;
            this.btnGroup8.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup9
            // 
            this.btnGroup9.Image = global::SolveNor.Properties.Resources.Option9;
            this.btnGroup9.Label = "9个组";
            this.btnGroup9.Name = "btnGroup9";
            this.btnGroup9.ShowImage = true;
            this.btnGroup9.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // btnGroup10
            // 
            this.btnGroup10.Image = global::SolveNor.Properties.Resources.Option10;
            this.btnGroup10.Label = "10个组";
            this.btnGroup10.Name = "btnGroup10";
            this.btnGroup10.ShowImage = true;
            this.btnGroup10.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGroup_Click);
            // 
            // separatorNewPPT1
            // 
            this.separatorNewPPT1.Name = "separatorNewPPT1";
            // 
            // menuChoiseSingle
            // 
            this.menuChoiseSingle.Items.Add(this.btnChoiceS1);
            this.menuChoiseSingle.Items.Add(this.btnChoiceS2);
            this.menuChoiseSingle.Items.Add(this.btnChoiceS3);
            this.menuChoiseSingle.Items.Add(this.btnChoiceS4);
            this.menuChoiseSingle.Items.Add(this.btnChoiceS5);
            this.menuChoiseSingle.Items.Add(this.btnChoiceS6);
            this.menuChoiseSingle.Items.Add(this.btnChoiceS7);
            this.menuChoiseSingle.Items.Add(this.btnChoiceS8);
            this.menuChoiseSingle.Items.Add(this.btnChoiceS9);
            this.menuChoiseSingle.Items.Add(this.btnChoiceS10);
            this.menuChoiseSingle.Image = global::SolveNor.Properties.Resources.SlideChoiseSingle;
            this.menuChoiseSingle.Label = "单选";
            this.menuChoiseSingle.Name = "menuChoiseSingle";
            this.menuChoiseSingle.ShowImage = true;
            // 
            // btnChoiceS1
            // 
            this.btnChoiceS1.Image = global::SolveNor.Properties.Resources.Option1;
            this.btnChoiceS1.Label = "1个选项";
            this.btnChoiceS1.Name = "btnChoiceS1";
            this.btnChoiceS1.ShowImage = true;
            this.btnChoiceS1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // btnChoiceS2
            // 
            this.btnChoiceS2.Image = global::SolveNor.Properties.Resources.Option2;
            this.btnChoiceS2.Label = "2个选项";
            this.btnChoiceS2.Name = "btnChoiceS2";
            this.btnChoiceS2.ShowImage = true;
            this.btnChoiceS2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // btnChoiceS3
            // 
            this.btnChoiceS3.Image = global::SolveNor.Properties.Resources.Option3;
            this.btnChoiceS3.Label = "3个选项";
            this.btnChoiceS3.Name = "btnChoiceS3";
            this.btnChoiceS3.ShowImage = true;
            this.btnChoiceS3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // btnChoiceS4
            // 
            this.btnChoiceS4.Image = global::SolveNor.Properties.Resources.Option4;
            this.btnChoiceS4.Label = "4个选项";
            this.btnChoiceS4.Name = "btnChoiceS4";
            this.btnChoiceS4.ShowImage = true;
            this.btnChoiceS4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // btnChoiceS5
            // 
            this.btnChoiceS5.Image = global::SolveNor.Properties.Resources.Option5;
            this.btnChoiceS5.Label = "5个选项";
            this.btnChoiceS5.Name = "btnChoiceS5";
            this.btnChoiceS5.ShowImage = true;
            this.btnChoiceS5.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // btnChoiceS6
            // 
            this.btnChoiceS6.Image = global::SolveNor.Properties.Resources.Option6;
            this.btnChoiceS6.Label = "6个选项";
            this.btnChoiceS6.Name = "btnChoiceS6";
            this.btnChoiceS6.ShowImage = true;
            this.btnChoiceS6.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // btnChoiceS7
            // 
            this.btnChoiceS7.Image = global::SolveNor.Properties.Resources.Option7;
            this.btnChoiceS7.Label = "7个选项";
            this.btnChoiceS7.Name = "btnChoiceS7";
            this.btnChoiceS7.ShowImage = true;
            this.btnChoiceS7.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // btnChoiceS8
            // 
            this.btnChoiceS8.Image = global::SolveNor.Properties.Resources.Option8;
            this.btnChoiceS8.Label = "8个选项";
            this.btnChoiceS8.Name = "btnChoiceS8";
            this.btnChoiceS8.ShowImage = true;
            this.btnChoiceS8.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // btnChoiceS9
            // 
            this.btnChoiceS9.Image = global::SolveNor.Properties.Resources.Option9;
            this.btnChoiceS9.Label = "9个选项";
            this.btnChoiceS9.Name = "btnChoiceS9";
            this.btnChoiceS9.ShowImage = true;
            this.btnChoiceS9.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // btnChoiceS10
            // 
            this.btnChoiceS10.Image = global::SolveNor.Properties.Resources.Option10;
            this.btnChoiceS10.Label = "10个选项";
            this.btnChoiceS10.Name = "btnChoiceS10";
            this.btnChoiceS10.ShowImage = true;
            this.btnChoiceS10.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceS_Click);
            // 
            // menuChoiseMulti
            // 
            this.menuChoiseMulti.Items.Add(this.btnChoiceM2);
            this.menuChoiseMulti.Items.Add(this.btnChoiceM3);
            this.menuChoiseMulti.Items.Add(this.btnChoiceM4);
            this.menuChoiseMulti.Items.Add(this.btnChoiceM5);
            this.menuChoiseMulti.Items.Add(this.btnChoiceM6);
            this.menuChoiseMulti.Items.Add(this.btnChoiceM7);
            this.menuChoiseMulti.Items.Add(this.btnChoiceM8);
            this.menuChoiseMulti.Items.Add(this.btnChoiceM9);
            this.menuChoiseMulti.Items.Add(this.btnChoiceM10);
            this.menuChoiseMulti.Image = global::SolveNor.Properties.Resources.SlideChoiseMulti;
            this.menuChoiseMulti.Label = "多选";
            this.menuChoiseMulti.Name = "menuChoiseMulti";
            this.menuChoiseMulti.ShowImage = true;
            // 
            // btnChoiceM2
            // 
            this.btnChoiceM2.Image = global::SolveNor.Properties.Resources.Option2;
            this.btnChoiceM2.Label = "2个选项";
            this.btnChoiceM2.Name = "btnChoiceM2";
            this.btnChoiceM2.ShowImage = true;
            this.btnChoiceM2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceM_Click);
            // 
            // btnChoiceM3
            // 
            this.btnChoiceM3.Image = global::SolveNor.Properties.Resources.Option3;
            this.btnChoiceM3.Label = "3个选项";
            this.btnChoiceM3.Name = "btnChoiceM3";
            this.btnChoiceM3.ShowImage = true;
            this.btnChoiceM3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceM_Click);
            // 
            // btnChoiceM4
            // 
            this.btnChoiceM4.Image = global::SolveNor.Properties.Resources.Option4;
            this.btnChoiceM4.Label = "4个选项";
            this.btnChoiceM4.Name = "btnChoiceM4";
            this.btnChoiceM4.ShowImage = true;
            this.btnChoiceM4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceM_Click);
            // 
            // btnChoiceM5
            // 
            this.btnChoiceM5.Image = global::SolveNor.Properties.Resources.Option5;
            this.btnChoiceM5.Label = "5个选项";
            this.btnChoiceM5.Name = "btnChoiceM5";
            this.btnChoiceM5.ShowImage = true;
            this.btnChoiceM5.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceM_Click);
            // 
            // btnChoiceM6
            // 
            this.btnChoiceM6.Image = global::SolveNor.Properties.Resources.Option6;
            this.btnChoiceM6.Label = "6个选项";
            this.btnChoiceM6.Name = "btnChoiceM6";
            this.btnChoiceM6.ShowImage = true;
            this.btnChoiceM6.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceM_Click);
            // 
            // btnChoiceM7
            // 
            this.btnChoiceM7.Image = global::SolveNor.Properties.Resources.Option7;
            this.btnChoiceM7.Label = "7个选项";
            this.btnChoiceM7.Name = "btnChoiceM7";
            this.btnChoiceM7.ShowImage = true;
            this.btnChoiceM7.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceM_Click);
            // 
            // btnChoiceM8
            // 
            this.btnChoiceM8.Image = global::SolveNor.Properties.Resources.Option8;
            this.btnChoiceM8.Label = "8个选项";
            this.btnChoiceM8.Name = "btnChoiceM8";
            this.btnChoiceM8.ShowImage = true;
            this.btnChoiceM8.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceM_Click);
            // 
            // btnChoiceM9
            // 
            this.btnChoiceM9.Image = global::SolveNor.Properties.Resources.Option9;
            this.btnChoiceM9.Label = "9个选项";
            this.btnChoiceM9.Name = "btnChoiceM9";
            this.btnChoiceM9.ShowImage = true;
            this.btnChoiceM9.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceM_Click);
            // 
            // btnChoiceM10
            // 
            this.btnChoiceM10.Image = global::SolveNor.Properties.Resources.Option10;
            this.btnChoiceM10.Label = "10个选项";
            this.btnChoiceM10.Name = "btnChoiceM10";
            this.btnChoiceM10.ShowImage = true;
            this.btnChoiceM10.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChoiceM_Click);
            // 
            // menuJudge
            // 
            this.menuJudge.Items.Add(this.btnJudgeYesNo);
            this.menuJudge.Items.Add(this.btnJudgeTrueFalse);
            this.menuJudge.Items.Add(this.btnJudgeRightWrong);
            this.menuJudge.Image = global::SolveNor.Properties.Resources.SlideJudge;
            this.menuJudge.Label = "判断";
            this.menuJudge.Name = "menuJudge";
            this.menuJudge.ShowImage = true;
            // 
            // btnJudgeYesNo
            // 
            this.btnJudgeYesNo.Image = global::SolveNor.Properties.Resources.JudgeYesNo;
            this.btnJudgeYesNo.Label = "是/否";
            this.btnJudgeYesNo.Name = "btnJudgeYesNo";
            this.btnJudgeYesNo.ShowImage = true;
            this.btnJudgeYesNo.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnJudge_Click);
            // 
            // btnJudgeTrueFalse
            // 
            this.btnJudgeTrueFalse.Image = global::SolveNor.Properties.Resources.JudgeTrueFalse;
            this.btnJudgeTrueFalse.Label = "真/假";
            this.btnJudgeTrueFalse.Name = "btnJudgeTrueFalse";
            this.btnJudgeTrueFalse.ShowImage = true;
            this.btnJudgeTrueFalse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnJudge_Click);
            // 
            // btnJudgeRightWrong
            // 
            this.btnJudgeRightWrong.Image = global::SolveNor.Properties.Resources.JudgeRightWrong;
            this.btnJudgeRightWrong.Label = "对/错";
            this.btnJudgeRightWrong.Name = "btnJudgeRightWrong";
            this.btnJudgeRightWrong.ShowImage = true;
            this.btnJudgeRightWrong.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnJudge_Click);
            // 
            // menuOrder
            // 
            this.menuOrder.Items.Add(this.btnOrder2);
            this.menuOrder.Items.Add(this.btnOrder3);
            this.menuOrder.Items.Add(this.btnOrder4);
            this.menuOrder.Items.Add(this.btnOrder5);
            this.menuOrder.Items.Add(this.btnOrder6);
            this.menuOrder.Items.Add(this.btnOrder7);
            this.menuOrder.Items.Add(this.btnOrder8);
            this.menuOrder.Items.Add(this.btnOrder9);
            this.menuOrder.Items.Add(this.btnOrder10);
            this.menuOrder.Image = global::SolveNor.Properties.Resources.SlideOrder;
            this.menuOrder.Label = "排序";
            this.menuOrder.Name = "menuOrder";
            this.menuOrder.ShowImage = true;
            // 
            // btnOrder2
            // 
            this.btnOrder2.Image = global::SolveNor.Properties.Resources.Option2;
            this.btnOrder2.Label = "2个选项";
            this.btnOrder2.Name = "btnOrder2";
            this.btnOrder2.ShowImage = true;
            this.btnOrder2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOrder_Click);
            // 
            // btnOrder3
            // 
            this.btnOrder3.Image = global::SolveNor.Properties.Resources.Option3;
            this.btnOrder3.Label = "3个选项";
            this.btnOrder3.Name = "btnOrder3";
            this.btnOrder3.ShowImage = true;
            this.btnOrder3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOrder_Click);
            // 
            // btnOrder4
            // 
            this.btnOrder4.Image = global::SolveNor.Properties.Resources.Option4;
            this.btnOrder4.Label = "4个选项";
            this.btnOrder4.Name = "btnOrder4";
            this.btnOrder4.ShowImage = true;
            this.btnOrder4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOrder_Click);
            // 
            // btnOrder5
            // 
            this.btnOrder5.Image = global::SolveNor.Properties.Resources.Option5;
            this.btnOrder5.Label = "5个选项";
            this.btnOrder5.Name = "btnOrder5";
            this.btnOrder5.ShowImage = true;
            this.btnOrder5.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOrder_Click);
            // 
            // btnOrder6
            // 
            this.btnOrder6.Image = global::SolveNor.Properties.Resources.Option6;
            this.btnOrder6.Label = "6个选项";
            this.btnOrder6.Name = "btnOrder6";
            this.btnOrder6.ShowImage = true;
            this.btnOrder6.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOrder_Click);
            // 
            // btnOrder7
            // 
            this.btnOrder7.Image = global::SolveNor.Properties.Resources.Option7;
            this.btnOrder7.Label = "7个选项";
            this.btnOrder7.Name = "btnOrder7";
            this.btnOrder7.ShowImage = true;
            this.btnOrder7.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOrder_Click);
            // 
            // btnOrder8
            // 
            this.btnOrder8.Image = global::SolveNor.Properties.Resources.Option8;
            this.btnOrder8.Label = "8个选项";
            this.btnOrder8.Name = "btnOrder8";
            this.btnOrder8.ShowImage = true;
            this.btnOrder8.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOrder_Click);
            // 
            // btnOrder9
            // 
            this.btnOrder9.Image = global::SolveNor.Properties.Resources.Option9;
            this.btnOrder9.Label = "9个选项";
            this.btnOrder9.Name = "btnOrder9";
            this.btnOrder9.ShowImage = true;
            this.btnOrder9.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOrder_Click);
            // 
            // btnOrder10
            // 
            this.btnOrder10.Image = global::SolveNor.Properties.Resources.Option10;
            this.btnOrder10.Label = "10个选项";
            this.btnOrder10.Name = "btnOrder10";
            this.btnOrder10.ShowImage = true;
            this.btnOrder10.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOrder_Click);
            // 
            // menuNumber
            // 
            this.menuNumber.Items.Add(this.btnNumber);
            this.menuNumber.Items.Add(this.btnText);
            this.menuNumber.Image = global::SolveNor.Properties.Resources.SlideNumber;
            this.menuNumber.Label = "数字";
            this.menuNumber.Name = "menuNumber";
            this.menuNumber.ShowImage = true;
            // 
            // btnNumber
            // 
            this.btnNumber.Image = global::SolveNor.Properties.Resources.SlideNumber;
            this.btnNumber.Label = "数字";
            this.btnNumber.Name = "btnNumber";
            this.btnNumber.ShowImage = true;
            this.btnNumber.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnNumber_Click);
            // 
            // btnText
            // 
            this.btnText.Label = "文本";
            this.btnText.Name = "btnText";
            this.btnText.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnText_Click);
            // 
            // btnVote
            // 
            this.btnVote.Image = global::SolveNor.Properties.Resources.SlideVote;
            this.btnVote.Label = "表决";
            this.btnVote.Name = "btnVote";
            this.btnVote.ShowImage = true;
            this.btnVote.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVote_Click);
            // 
            // menuGrade
            // 
            this.menuGrade.Items.Add(this.btnGradeAgree2);
            this.menuGrade.Items.Add(this.btnGradeAgree31);
            this.menuGrade.Items.Add(this.btnGradeAgree32);
            this.menuGrade.Items.Add(this.btnGradeLevel3);
            this.menuGrade.Items.Add(this.btnGradeNo3);
            this.menuGrade.Items.Add(this.btnGradeNo5);
            this.menuGrade.Items.Add(this.btnGradeGood4);
            this.menuGrade.Items.Add(this.btnGradeSatisfy4);
            this.menuGrade.Items.Add(this.btnGradeCustom);
            this.menuGrade.Image = global::SolveNor.Properties.Resources.SlideGrade;
            this.menuGrade.Label = "评议";
            this.menuGrade.Name = "menuGrade";
            this.menuGrade.ShowImage = true;
            // 
            // btnGradeAgree2
            // 
            this.btnGradeAgree2.Label = "同意/不同意";
            this.btnGradeAgree2.Name = "btnGradeAgree2";
            this.btnGradeAgree2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrade_Click);
            // 
            // btnGradeAgree31
            // 
            this.btnGradeAgree31.Label = "同意/中立/不同意";
            this.btnGradeAgree31.Name = "btnGradeAgree31";
            this.btnGradeAgree31.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrade_Click);
            // 
            // btnGradeAgree32
            // 
            this.btnGradeAgree32.Label = "同意/基本同意/不同意";
            this.btnGradeAgree32.Name = "btnGradeAgree32";
            this.btnGradeAgree32.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrade_Click);
            // 
            // btnGradeLevel3
            // 
            this.btnGradeLevel3.Label = "高/中/低";
            this.btnGradeLevel3.Name = "btnGradeLevel3";
            this.btnGradeLevel3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrade_Click);
            // 
            // btnGradeNo3
            // 
            this.btnGradeNo3.Label = "+/0/-";
            this.btnGradeNo3.Name = "btnGradeNo3";
            this.btnGradeNo3.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrade_Click);
            // 
            // btnGradeNo5
            // 
            this.btnGradeNo5.Label = "++/+/0/-/--";
            this.btnGradeNo5.Name = "btnGradeNo5";
            this.btnGradeNo5.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrade_Click);
            // 
            // btnGradeGood4
            // 
            this.btnGradeGood4.Label = "优/良/中/差";
            this.btnGradeGood4.Name = "btnGradeGood4";
            this.btnGradeGood4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrade_Click);
            // 
            // btnGradeSatisfy4
            // 
            this.btnGradeSatisfy4.Label = "满意/基本满意/不满意/弃权";
            this.btnGradeSatisfy4.Name = "btnGradeSatisfy4";
            this.btnGradeSatisfy4.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrade_Click);
            // 
            // btnGradeCustom
            // 
            this.btnGradeCustom.Image = global::SolveNor.Properties.Resources.Custom;
            this.btnGradeCustom.Label = "自定义...";
            this.btnGradeCustom.Name = "btnGradeCustom";
            this.btnGradeCustom.ShowImage = true;
            this.btnGradeCustom.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrade_Click);
            // 
            // btnScore
            // 
            this.btnScore.Image = global::SolveNor.Properties.Resources.SlideScore;
            this.btnScore.Label = "评分";
            this.btnScore.Name = "btnScore";
            this.btnScore.ShowImage = true;
            this.btnScore.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnScore_Click);
            // 
            // btnPoll
            // 
            this.btnPoll.Image = global::SolveNor.Properties.Resources.SlidePoll;
            this.btnPoll.Label = "选举";
            this.btnPoll.Name = "btnPoll";
            this.btnPoll.ShowImage = true;
            this.btnPoll.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnPoll_Click);
            // 
            // separatorNewPPT2
            // 
            this.separatorNewPPT2.Name = "separatorNewPPT2";
            // 
            // btnRankChartVoter
            // 
            this.btnRankChartVoter.Image = global::SolveNor.Properties.Resources.AnalyzeRankVoter;
            this.btnRankChartVoter.Label = "人员排行";
            this.btnRankChartVoter.Name = "btnRankChartVoter";
            this.btnRankChartVoter.ShowImage = true;
            this.btnRankChartVoter.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRankChartVoter_Click);
            // 
            // btnRankChartGroup
            // 
            this.btnRankChartGroup.Image = global::SolveNor.Properties.Resources.AnalyzeRankGroup;
            this.btnRankChartGroup.Label = "分组排行";
            this.btnRankChartGroup.Name = "btnRankChartGroup";
            this.btnRankChartGroup.ShowImage = true;
            this.btnRankChartGroup.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRankChartGroup_Click);
            // 
            // btnRankChartGroupMVP
            // 
            this.btnRankChartGroupMVP.Image = global::SolveNor.Properties.Resources.AnalyzeRank;
            this.btnRankChartGroupMVP.Label = "团队最佳个人排行";
            this.btnRankChartGroupMVP.Name = "btnRankChartGroupMVP";
            this.btnRankChartGroupMVP.ShowImage = true;
            this.btnRankChartGroupMVP.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRankChartGroupMVP_Click);
            // 
            // btnSlideCompChart
            // 
            this.btnSlideCompChart.Image = global::SolveNor.Properties.Resources.AnalyzeSlide;
            this.btnSlideCompChart.Label = "对比分析";
            this.btnSlideCompChart.Name = "btnSlideCompChart";
            this.btnSlideCompChart.ShowImage = true;
            this.btnSlideCompChart.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSlideCompChart_Click);
            // 
            // separatorOperatorSlide
            // 
            this.separatorOperatorSlide.Name = "separatorOperatorSlide";
            // 
            // btnOperatorSlide
            // 
            this.btnOperatorSlide.Label = "操作员幻灯片";
            this.btnOperatorSlide.Name = "btnOperatorSlide";
            this.btnOperatorSlide.Visible = false;
            this.btnOperatorSlide.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOperatorSlide_Click);
            // 
            // separatorNewPPT3
            // 
            this.separatorNewPPT3.Name = "separatorNewPPT3";
            // 
            // btnAutoTest
            // 
            this.btnAutoTest.Image = global::SolveNor.Properties.Resources.SlideAutoTest;
            this.btnAutoTest.Label = "自动测试";
            this.btnAutoTest.Name = "btnAutoTest";
            this.btnAutoTest.ShowImage = true;
            this.btnAutoTest.Visible = false;
            // 
            // separatorInport
            // 
            this.separatorInport.Name = "separatorInport";
            // 
            // btnInport
            // 
            this.btnInport.Image = global::SolveNor.Properties.Resources.InsertPPT;
            this.btnInport.Label = "导入题库..";
            this.btnInport.Name = "btnInport";
            this.btnInport.ShowImage = true;
            this.btnInport.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnInport_Click);
            // 
            // btnInport2
            // 
            this.btnInport2.Image = global::SolveNor.Properties.Resources.InsertPPT;
            this.btnInport2.Label = "导入题库(EasyTest)..";
            this.btnInport2.Name = "btnInport2";
            this.btnInport2.ShowImage = true;
            this.btnInport2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnInport2_Click);
            // 
            // menuInsertObject
            // 
            this.menuInsertObject.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuInsertObject.Items.Add(this.menuChart);
            this.menuInsertObject.Items.Add(this.btnTime);
            this.menuInsertObject.Items.Add(this.separatorInsertObject1);
            this.menuInsertObject.Items.Add(this.btnDueCount);
            this.menuInsertObject.Items.Add(this.btnVoterCount);
            this.menuInsertObject.Items.Add(this.menuVotedCount);
            this.menuInsertObject.Items.Add(this.menuNoVoteCount);
            this.menuInsertObject.Items.Add(this.separatorInsertObject2);
            this.menuInsertObject.Items.Add(this.menuCorrectAnswer);
            this.menuInsertObject.Items.Add(this.menuRigntCount);
            this.menuInsertObject.Items.Add(this.separatorInsertObject3);
            this.menuInsertObject.Items.Add(this.btnScoreJudge);
            this.menuInsertObject.Items.Add(this.btnScoreAvg);
            this.menuInsertObject.Items.Add(this.btnScoreSum);
            this.menuInsertObject.Items.Add(this.btnMean);
            this.menuInsertObject.Items.Add(this.separatorPV);
            this.menuInsertObject.Items.Add(this.btnMedian);
            this.menuInsertObject.Items.Add(this.btnRange);
            this.menuInsertObject.Items.Add(this.btnPollRank);
            this.menuInsertObject.Image = global::SolveNor.Properties.Resources.InsertObject;
            this.menuInsertObject.Label = "插入对象         ";
            this.menuInsertObject.Name = "menuInsertObject";
            this.menuInsertObject.ScreenTip = "插入反馈对象";
            this.menuInsertObject.ShowImage = true;
            // 
            // menuChart
            // 
            this.menuChart.Items.Add(this.btnChartColumn);
            this.menuChart.Items.Add(this.btnChartBar);
            this.menuChart.Items.Add(this.btnChartColumnBox);
            this.menuChart.Items.Add(this.btnChartBarBox);
            this.menuChart.Items.Add(this.btnChartPie);
            this.menuChart.Items.Add(this.btnChartColumn3D);
            this.menuChart.Items.Add(this.btnChartBar3D);
            this.menuChart.Items.Add(this.btnChartColumnBox3D);
            this.menuChart.Items.Add(this.btnChartBarBox3D);
            this.menuChart.Items.Add(this.btnChartPie3D);
            this.menuChart.Image = global::SolveNor.Properties.Resources.ObjectChart;
            this.menuChart.Label = "图表";
            this.menuChart.Name = "menuChart";
            this.menuChart.ShowImage = true;
            // 
            // btnChartColumn
            // 
            this.btnChartColumn.Image = global::SolveNor.Properties.Resources.ChartColumn;
            this.btnChartColumn.Label = "垂直柱状图";
            this.btnChartColumn.Name = "btnChartColumn";
            this.btnChartColumn.ShowImage = true;
            this.btnChartColumn.Tag = "0";
            this.btnChartColumn.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnChartBar
            // 
            this.btnChartBar.Image = global::SolveNor.Properties.Resources.ChartBar;
            this.btnChartBar.Label = "水平柱状图";
            this.btnChartBar.Name = "btnChartBar";
            this.btnChartBar.ShowImage = true;
            this.btnChartBar.Tag = "1";
            this.btnChartBar.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnChartColumnBox
            // 
            this.btnChartColumnBox.Label = "垂直方块图";
            this.btnChartColumnBox.Name = "btnChartColumnBox";
            this.btnChartColumnBox.Tag = "2";
            this.btnChartColumnBox.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnChartBarBox
            // 
            this.btnChartBarBox.Label = "水平方块图";
            this.btnChartBarBox.Name = "btnChartBarBox";
            this.btnChartBarBox.Tag = "3";
            this.btnChartBarBox.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnChartPie
            // 
            this.btnChartPie.Image = global::SolveNor.Properties.Resources.ChartPie;
            this.btnChartPie.Label = "饼图";
            this.btnChartPie.Name = "btnChartPie";
            this.btnChartPie.ShowImage = true;
            this.btnChartPie.Tag = "4";
            this.btnChartPie.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnChartColumn3D
            // 
            this.btnChartColumn3D.Image = global::SolveNor.Properties.Resources.ChartColumn3D;
            this.btnChartColumn3D.Label = "3D 垂直柱状图";
            this.btnChartColumn3D.Name = "btnChartColumn3D";
            this.btnChartColumn3D.ShowImage = true;
            this.btnChartColumn3D.Tag = "5";
            this.btnChartColumn3D.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnChartBar3D
            // 
            this.btnChartBar3D.Image = global::SolveNor.Properties.Resources.ChartBar3D;
            this.btnChartBar3D.Label = "3D 水平柱状图";
            this.btnChartBar3D.Name = "btnChartBar3D";
            this.btnChartBar3D.ShowImage = true;
            this.btnChartBar3D.Tag = "6";
            this.btnChartBar3D.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnChartColumnBox3D
            // 
            this.btnChartColumnBox3D.Label = "3D 垂直方块图";
            this.btnChartColumnBox3D.Name = "btnChartColumnBox3D";
            this.btnChartColumnBox3D.Tag = "7";
            this.btnChartColumnBox3D.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnChartBarBox3D
            // 
            this.btnChartBarBox3D.Label = "3D 水平方块图";
            this.btnChartBarBox3D.Name = "btnChartBarBox3D";
            this.btnChartBarBox3D.Tag = "8";
            this.btnChartBarBox3D.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnChartPie3D
            // 
            this.btnChartPie3D.Image = global::SolveNor.Properties.Resources.ChartPie3D;
            this.btnChartPie3D.Label = "3D 饼图";
            this.btnChartPie3D.Name = "btnChartPie3D";
            this.btnChartPie3D.ShowImage = true;
            this.btnChartPie3D.Tag = "9";
            this.btnChartPie3D.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnChart_Click);
            // 
            // btnTime
            // 
            this.btnTime.Image = global::SolveNor.Properties.Resources.ObjectTimer;
            this.btnTime.Label = "计时器";
            this.btnTime.Name = "btnTime";
            this.btnTime.ShowImage = true;
            this.btnTime.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnTime_Click);
            // 
            // separatorInsertObject1
            // 
            this.separatorInsertObject1.Name = "separatorInsertObject1";
            // 
            // btnDueCount
            // 
            this.btnDueCount.Image = global::SolveNor.Properties.Resources.ObjectDueCount;
            this.btnDueCount.Label = "应到人数";
            this.btnDueCount.Name = "btnDueCount";
            this.btnDueCount.ShowImage = true;
            this.btnDueCount.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnDueCount_Click);
            // 
            // btnVoterCount
            // 
            this.btnVoterCount.Image = global::SolveNor.Properties.Resources.VoterCount;
            this.btnVoterCount.Label = "参与人数";
            this.btnVoterCount.Name = "btnVoterCount";
            this.btnVoterCount.ShowImage = true;
            this.btnVoterCount.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVoterCount_Click);
            // 
            // menuVotedCount
            // 
            this.menuVotedCount.Items.Add(this.btnVotedCountNum);
            this.menuVotedCount.Items.Add(this.btnVotedCountRate);
            this.menuVotedCount.Items.Add(this.btnVotedCountNumRate);
            this.menuVotedCount.Image = global::SolveNor.Properties.Resources.ObjectVoteCount;
            this.menuVotedCount.Label = "反馈人数";
            this.menuVotedCount.Name = "menuVotedCount";
            this.menuVotedCount.ShowImage = true;
            // 
            // btnVotedCountNum
            // 
            this.btnVotedCountNum.Image = global::SolveNor.Properties.Resources.ShowNum;
            this.btnVotedCountNum.Label = "数字";
            this.btnVotedCountNum.Name = "btnVotedCountNum";
            this.btnVotedCountNum.ShowImage = true;
            this.btnVotedCountNum.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVotedCount_Click);
            // 
            // btnVotedCountRate
            // 
            this.btnVotedCountRate.Image = global::SolveNor.Properties.Resources.ShowRate;
            this.btnVotedCountRate.Label = "百分比";
            this.btnVotedCountRate.Name = "btnVotedCountRate";
            this.btnVotedCountRate.ShowImage = true;
            this.btnVotedCountRate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVotedCount_Click);
            // 
            // btnVotedCountNumRate
            // 
            this.btnVotedCountNumRate.Image = global::SolveNor.Properties.Resources.ShowNumRate;
            this.btnVotedCountNumRate.Label = "数字+百分比";
            this.btnVotedCountNumRate.Name = "btnVotedCountNumRate";
            this.btnVotedCountNumRate.ShowImage = true;
            this.btnVotedCountNumRate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVotedCount_Click);
            // 
            // menuNoVoteCount
            // 
            this.menuNoVoteCount.Items.Add(this.btnNoVoteCountNum);
            this.menuNoVoteCount.Items.Add(this.btnNoVoteCountRate);
            this.menuNoVoteCount.Items.Add(this.btnNoVoteCountNumRate);
            this.menuNoVoteCount.Image = global::SolveNor.Properties.Resources.ObjectVoteCount;
            this.menuNoVoteCount.Label = "未按人数";
            this.menuNoVoteCount.Name = "menuNoVoteCount";
            this.menuNoVoteCount.ShowImage = true;
            // 
            // btnNoVoteCountNum
            // 
            this.btnNoVoteCountNum.Image = global::SolveNor.Properties.Resources.ShowNum;
            this.btnNoVoteCountNum.Label = "数字";
            this.btnNoVoteCountNum.Name = "btnNoVoteCountNum";
            this.btnNoVoteCountNum.ShowImage = true;
            this.btnNoVoteCountNum.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnNoVoteCount_Click);
            // 
            // btnNoVoteCountRate
            // 
            this.btnNoVoteCountRate.Image = global::SolveNor.Properties.Resources.ShowRate;
            this.btnNoVoteCountRate.Label = "百分比";
            this.btnNoVoteCountRate.Name = "btnNoVoteCountRate";
            this.btnNoVoteCountRate.ShowImage = true;
            this.btnNoVoteCountRate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnNoVoteCount_Click);
            // 
            // btnNoVoteCountNumRate
            // 
            this.btnNoVoteCountNumRate.Image = global::SolveNor.Properties.Resources.ShowNumRate;
            this.btnNoVoteCountNumRate.Label = "数字+百分比";
            this.btnNoVoteCountNumRate.Name = "btnNoVoteCountNumRate";
            this.btnNoVoteCountNumRate.ShowImage = true;
            this.btnNoVoteCountNumRate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnNoVoteCount_Click);
            // 
            // separatorInsertObject2
            // 
            this.separatorInsertObject2.Name = "separatorInsertObject2";
            // 
            // menuCorrectAnswer
            // 
            this.menuCorrectAnswer.Items.Add(this.btnCorrectAnswer);
            this.menuCorrectAnswer.Items.Add(this.btnCorrectShape);
            this.menuCorrectAnswer.Items.Add(this.btnCorrectShapeFile);
            this.menuCorrectAnswer.Image = global::SolveNor.Properties.Resources.ObjectCorrectAnswer;
            this.menuCorrectAnswer.Label = "正确答案";
            this.menuCorrectAnswer.Name = "menuCorrectAnswer";
            this.menuCorrectAnswer.ShowImage = true;
            // 
            // btnCorrectAnswer
            // 
            this.btnCorrectAnswer.Image = global::SolveNor.Properties.Resources.ObjectCorrectAnswer;
            this.btnCorrectAnswer.Label = "正确答案";
            this.btnCorrectAnswer.Name = "btnCorrectAnswer";
            this.btnCorrectAnswer.ShowImage = true;
            this.btnCorrectAnswer.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnCorrectAnswer_Click);
            // 
            // btnCorrectShape
            // 
            this.btnCorrectShape.Image = global::SolveNor.Properties.Resources.AnswerShow;
            this.btnCorrectShape.Label = "正确标记";
            this.btnCorrectShape.Name = "btnCorrectShape";
            this.btnCorrectShape.ShowImage = true;
            this.btnCorrectShape.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnCorrectShape_Click);
            // 
            // btnCorrectShapeFile
            // 
            this.btnCorrectShapeFile.Label = "正确标记图片...";
            this.btnCorrectShapeFile.Name = "btnCorrectShapeFile";
            this.btnCorrectShapeFile.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnCorrectShapeFile_Click);
            // 
            // menuRigntCount
            // 
            this.menuRigntCount.Items.Add(this.btnRightCountNum);
            this.menuRigntCount.Items.Add(this.btnRightCountRate);
            this.menuRigntCount.Items.Add(this.btnRightCountNumRate);
            this.menuRigntCount.Image = global::SolveNor.Properties.Resources.ObjectCorrectCount;
            this.menuRigntCount.Label = "答对人数";
            this.menuRigntCount.Name = "menuRigntCount";
            this.menuRigntCount.ShowImage = true;
            // 
            // btnRightCountNum
            // 
            this.btnRightCountNum.Image = global::SolveNor.Properties.Resources.ShowNum;
            this.btnRightCountNum.Label = "数字";
            this.btnRightCountNum.Name = "btnRightCountNum";
            this.btnRightCountNum.ShowImage = true;
            this.btnRightCountNum.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRightCount_Click);
            // 
            // btnRightCountRate
            // 
            this.btnRightCountRate.Image = global::SolveNor.Properties.Resources.ShowRate;
            this.btnRightCountRate.Label = "百分比";
            this.btnRightCountRate.Name = "btnRightCountRate";
            this.btnRightCountRate.ShowImage = true;
            this.btnRightCountRate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRightCount_Click);
            // 
            // btnRightCountNumRate
            // 
            this.btnRightCountNumRate.Image = global::SolveNor.Properties.Resources.ShowNumRate;
            this.btnRightCountNumRate.Label = "数字+百分比";
            this.btnRightCountNumRate.Name = "btnRightCountNumRate";
            this.btnRightCountNumRate.ShowImage = true;
            this.btnRightCountNumRate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRightCount_Click);
            // 
            // separatorInsertObject3
            // 
            this.separatorInsertObject3.Name = "separatorInsertObject3";
            // 
            // btnScoreJudge
            // 
            this.btnScoreJudge.Image = global::SolveNor.Properties.Resources.ObjectScoreJudge;
            this.btnScoreJudge.Label = "评委分";
            this.btnScoreJudge.Name = "btnScoreJudge";
            this.btnScoreJudge.ShowImage = true;
            this.btnScoreJudge.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnScoreJudge_Click);
            // 
            // btnScoreAvg
            // 
            this.btnScoreAvg.Image = global::SolveNor.Properties.Resources.ObjectScoreAvg;
            this.btnScoreAvg.Label = "评分平均分";
            this.btnScoreAvg.Name = "btnScoreAvg";
            this.btnScoreAvg.ShowImage = true;
            this.btnScoreAvg.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnScoreAvg_Click);
            // 
            // btnScoreSum
            // 
            this.btnScoreSum.Image = global::SolveNor.Properties.Resources.ObjectScoreSum;
            this.btnScoreSum.Label = "评分总分";
            this.btnScoreSum.Name = "btnScoreSum";
            this.btnScoreSum.ShowImage = true;
            this.btnScoreSum.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnScoreSum_Click);
            // 
            // btnMean
            // 
            this.btnMean.Label = "平均值";
            this.btnMean.Name = "btnMean";
            this.btnMean.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnMean_Click);
            // 
            // separatorPV
            // 
            this.separatorPV.Name = "separatorPV";
            // 
            // btnMedian
            // 
            this.btnMedian.Label = "中间值";
            this.btnMedian.Name = "btnMedian";
            this.btnMedian.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnMedian_Click);
            // 
            // btnRange
            // 
            this.btnRange.Label = "选择范围";
            this.btnRange.Name = "btnRange";
            this.btnRange.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRange_Click);
            // 
            // btnPollRank
            // 
            this.btnPollRank.Label = "选举排名";
            this.btnPollRank.Name = "btnPollRank";
            this.btnPollRank.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnPollRank_Click);
            // 
            // tgbShowPanel
            // 
            this.tgbShowPanel.Checked = true;
            this.tgbShowPanel.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.tgbShowPanel.Image = global::SolveNor.Properties.Resources.ParamPanel;
            this.tgbShowPanel.Label = " 隐藏\r\n设置面板";
            this.tgbShowPanel.Name = "tgbShowPanel";
            this.tgbShowPanel.ScreenTip = "隐藏参数面板";
            this.tgbShowPanel.ShowImage = true;
            this.tgbShowPanel.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.tgbShowPanel_Click);
            // 
            // grpVoter
            // 
            this.grpVoter.Items.Add(this.menuVoter);
            this.grpVoter.Items.Add(this.btnSetVoterCount);
            this.grpVoter.Label = "参与者管理";
            this.grpVoter.Name = "grpVoter";
            // 
            // menuVoter
            // 
            this.menuVoter.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuVoter.Items.Add(this.btnVoterImport);
            this.menuVoter.Items.Add(this.btnVoterExport);
            this.menuVoter.Items.Add(this.btnVoterView);
            this.menuVoter.Items.Add(this.separatorVoter1);
            this.menuVoter.Items.Add(this.chkVoterEnabled);
            this.menuVoter.Image = global::SolveNor.Properties.Resources.VoterList;
            this.menuVoter.Label = "人员名单       ";
            this.menuVoter.Name = "menuVoter";
            this.menuVoter.ScreenTip = "参与者相关设置";
            this.menuVoter.ShowImage = true;
            // 
            // btnVoterImport
            // 
            this.btnVoterImport.Image = global::SolveNor.Properties.Resources.VoterImport;
            this.btnVoterImport.Label = "导入名单";
            this.btnVoterImport.Name = "btnVoterImport";
            this.btnVoterImport.ShowImage = true;
            this.btnVoterImport.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVoterImport_Click);
            // 
            // btnVoterExport
            // 
            this.btnVoterExport.Image = global::SolveNor.Properties.Resources.VoterExport;
            this.btnVoterExport.Label = "导出名单";
            this.btnVoterExport.Name = "btnVoterExport";
            this.btnVoterExport.ShowImage = true;
            this.btnVoterExport.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVoterExport_Click);
            // 
            // btnVoterView
            // 
            this.btnVoterView.Image = global::SolveNor.Properties.Resources.VoterView;
            this.btnVoterView.Label = "查看名单";
            this.btnVoterView.Name = "btnVoterView";
            this.btnVoterView.ShowImage = true;
            this.btnVoterView.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVoterView_Click);
            // 
            // separatorVoter1
            // 
            this.separatorVoter1.Name = "separatorVoter1";
            // 
            // chkVoterEnabled
            // 
            this.chkVoterEnabled.Label = "启用名单";
            this.chkVoterEnabled.Name = "chkVoterEnabled";
            this.chkVoterEnabled.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.chkVoterEnabled_Click);
            // 
            // btnSetVoterCount
            // 
            this.btnSetVoterCount.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSetVoterCount.Image = global::SolveNor.Properties.Resources.VoterCount;
            this.btnSetVoterCount.Label = "键盘个数-硬件";
            this.btnSetVoterCount.Name = "btnSetVoterCount";
            this.btnSetVoterCount.ShowImage = true;
            this.btnSetVoterCount.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSetVoterCount_Click);
            // 
            // grpReport
            // 
            this.grpReport.Items.Add(this.menuAnalyze);
            this.grpReport.Items.Add(this.menuReport);
            this.grpReport.Label = "数据分析和报表";
            this.grpReport.Name = "grpReport";
            // 
            // menuAnalyze
            // 
            this.menuAnalyze.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuAnalyze.Items.Add(this.btnRateCorrect);
            this.menuAnalyze.Items.Add(this.btnRateOption);
            this.menuAnalyze.Items.Add(this.separatorAnalyze1);
            this.menuAnalyze.Items.Add(this.btnAnalyzeSlideOption);
            this.menuAnalyze.Items.Add(this.btnAnalyzeSlideCross);
            this.menuAnalyze.Items.Add(this.btnAnalyzeSlideGroup);
            this.menuAnalyze.Items.Add(this.separatorAnalyze2);
            this.menuAnalyze.Items.Add(this.btnRankVoter);
            this.menuAnalyze.Items.Add(this.btnRankGroup);
            this.menuAnalyze.Items.Add(this.btnRankScore);
            this.menuAnalyze.Items.Add(this.btnRankPoll);
            this.menuAnalyze.Items.Add(this.separatorAnalyze3);
            this.menuAnalyze.Items.Add(this.btnAnalyzeDynamicCurve);
            this.menuAnalyze.Items.Add(this.separatorAnalyzeSlide);
            this.menuAnalyze.Items.Add(this.btnAnalyzeSlide);
            this.menuAnalyze.Image = global::SolveNor.Properties.Resources.DataAnalyze;
            this.menuAnalyze.Label = "数据分析       ";
            this.menuAnalyze.Name = "menuAnalyze";
            this.menuAnalyze.ScreenTip = "导出Excel报表";
            this.menuAnalyze.ShowImage = true;
            // 
            // btnRateCorrect
            // 
            this.btnRateCorrect.Image = global::SolveNor.Properties.Resources.AnalyzeRateCorrect;
            this.btnRateCorrect.Label = "答题正确率";
            this.btnRateCorrect.Name = "btnRateCorrect";
            this.btnRateCorrect.ShowImage = true;
            this.btnRateCorrect.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRateCorrect_Click);
            // 
            // btnRateOption
            // 
            this.btnRateOption.Image = global::SolveNor.Properties.Resources.AnalyzeRateOption;
            this.btnRateOption.Label = "选项选择率";
            this.btnRateOption.Name = "btnRateOption";
            this.btnRateOption.ShowImage = true;
            this.btnRateOption.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRateOption_Click);
            // 
            // separatorAnalyze1
            // 
            this.separatorAnalyze1.Name = "separatorAnalyze1";
            // 
            // btnAnalyzeSlideOption
            // 
            this.btnAnalyzeSlideOption.Image = global::SolveNor.Properties.Resources.AnalyzeTopicOption;
            this.btnAnalyzeSlideOption.Label = "多题分项对比";
            this.btnAnalyzeSlideOption.Name = "btnAnalyzeSlideOption";
            this.btnAnalyzeSlideOption.ShowImage = true;
            this.btnAnalyzeSlideOption.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAnalyzeSlideOption_Click);
            // 
            // btnAnalyzeSlideCross
            // 
            this.btnAnalyzeSlideCross.Image = global::SolveNor.Properties.Resources.AnalyzeTopicCross;
            this.btnAnalyzeSlideCross.Label = "二题交叉对比";
            this.btnAnalyzeSlideCross.Name = "btnAnalyzeSlideCross";
            this.btnAnalyzeSlideCross.ShowImage = true;
            this.btnAnalyzeSlideCross.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAnalyzeSlideCross_Click);
            // 
            // btnAnalyzeSlideGroup
            // 
            this.btnAnalyzeSlideGroup.Image = global::SolveNor.Properties.Resources.AnalyzeSlide;
            this.btnAnalyzeSlideGroup.Label = "答题分组对比";
            this.btnAnalyzeSlideGroup.Name = "btnAnalyzeSlideGroup";
            this.btnAnalyzeSlideGroup.ShowImage = true;
            this.btnAnalyzeSlideGroup.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAnalyzeSlideGroup_Click);
            // 
            // separatorAnalyze2
            // 
            this.separatorAnalyze2.Name = "separatorAnalyze2";
            // 
            // btnRankVoter
            // 
            this.btnRankVoter.Image = global::SolveNor.Properties.Resources.AnalyzeRankVoter;
            this.btnRankVoter.Label = "人员排行";
            this.btnRankVoter.Name = "btnRankVoter";
            this.btnRankVoter.ShowImage = true;
            this.btnRankVoter.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRankVoter_Click);
            // 
            // btnRankGroup
            // 
            this.btnRankGroup.Image = global::SolveNor.Properties.Resources.AnalyzeRankGroup;
            this.btnRankGroup.Label = "分组排行";
            this.btnRankGroup.Name = "btnRankGroup";
            this.btnRankGroup.ShowImage = true;
            this.btnRankGroup.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRankGroup_Click);
            // 
            // btnRankScore
            // 
            this.btnRankScore.Image = global::SolveNor.Properties.Resources.AnalyzeRankScore;
            this.btnRankScore.Label = "评分排行";
            this.btnRankScore.Name = "btnRankScore";
            this.btnRankScore.ShowImage = true;
            this.btnRankScore.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRankScore_Click);
            // 
            // btnRankPoll
            // 
            this.btnRankPoll.Image = global::SolveNor.Properties.Resources.AnalyzeRank;
            this.btnRankPoll.Label = "选举排行";
            this.btnRankPoll.Name = "btnRankPoll";
            this.btnRankPoll.ShowImage = true;
            this.btnRankPoll.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRankPoll_Click);
            // 
            // separatorAnalyze3
            // 
            this.separatorAnalyze3.Name = "separatorAnalyze3";
            // 
            // btnAnalyzeDynamicCurve
            // 
            this.btnAnalyzeDynamicCurve.Image = global::SolveNor.Properties.Resources.DynamicCurve;
            this.btnAnalyzeDynamicCurve.Label = "曲线分析图";
            this.btnAnalyzeDynamicCurve.Name = "btnAnalyzeDynamicCurve";
            this.btnAnalyzeDynamicCurve.ShowImage = true;
            this.btnAnalyzeDynamicCurve.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAnalyzeDynamicCurve_Click);
            // 
            // separatorAnalyzeSlide
            // 
            this.separatorAnalyzeSlide.Name = "separatorAnalyzeSlide";
            // 
            // btnAnalyzeSlide
            // 
            this.btnAnalyzeSlide.Image = global::SolveNor.Properties.Resources.AnalyzeSlide;
            this.btnAnalyzeSlide.Label = "幻灯片分析";
            this.btnAnalyzeSlide.Name = "btnAnalyzeSlide";
            this.btnAnalyzeSlide.ShowImage = true;
            this.btnAnalyzeSlide.Visible = false;
            // 
            // menuReport
            // 
            this.menuReport.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menuReport.Items.Add(this.btnVoterDetail);
            this.menuReport.Items.Add(this.btnSlideResult);
            this.menuReport.Items.Add(this.btnReportCorrectRate);
            this.menuReport.Items.Add(this.separatorReport);
            this.menuReport.Items.Add(this.btnReportQuestion);
            this.menuReport.Items.Add(this.btnReportVoter);
            this.menuReport.Items.Add(this.btnReportVoterDetail);
            this.menuReport.Items.Add(this.btnReportScore);
            this.menuReport.Items.Add(this.btnReportScore2);
            this.menuReport.Items.Add(this.separator1);
            this.menuReport.Items.Add(this.btnReportQuestionPDF);
            this.menuReport.Items.Add(this.btnReportVoterPDF);
            this.menuReport.Items.Add(this.btnReportScorePDF);
            this.menuReport.Items.Add(this.separatorSelectCount);
            this.menuReport.Items.Add(this.btnSelectCountDetail);
            this.menuReport.Items.Add(this.btnSelectCountVoter);
            this.menuReport.Items.Add(this.separator2);
            this.menuReport.Items.Add(this.btnVoterDetailPV);
            this.menuReport.Items.Add(this.btnSynthesis);
            this.menuReport.Image = global::SolveNor.Properties.Resources.Report;
            this.menuReport.Label = "报表      ";
            this.menuReport.Name = "menuReport";
            this.menuReport.ScreenTip = "导出Excel报表";
            this.menuReport.ShowImage = true;
            // 
            // btnVoterDetail
            // 
            this.btnVoterDetail.Image = global::SolveNor.Properties.Resources.ReportVoterDetail;
            this.btnVoterDetail.Label = "人员按键明细";
            this.btnVoterDetail.Name = "btnVoterDetail";
            this.btnVoterDetail.ShowImage = true;
            this.btnVoterDetail.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVoterDetail_Click);
            // 
            // btnSlideResult
            // 
            this.btnSlideResult.Image = global::SolveNor.Properties.Resources.ReportSlideResult;
            this.btnSlideResult.Label = "反馈题目结果";
            this.btnSlideResult.Name = "btnSlideResult";
            this.btnSlideResult.ShowImage = true;
            this.btnSlideResult.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSlideResult_Click);
            // 
            // btnReportCorrectRate
            // 
            this.btnReportCorrectRate.Image = global::SolveNor.Properties.Resources.AnalyzeCorrect;
            this.btnReportCorrectRate.Label = "答题正确率";
            this.btnReportCorrectRate.Name = "btnReportCorrectRate";
            this.btnReportCorrectRate.ShowImage = true;
            this.btnReportCorrectRate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReportCorrectRate_Click);
            // 
            // separatorReport
            // 
            this.separatorReport.Name = "separatorReport";
            // 
            // btnReportQuestion
            // 
            this.btnReportQuestion.Image = global::SolveNor.Properties.Resources.Report;
            this.btnReportQuestion.Label = "按题目分析";
            this.btnReportQuestion.Name = "btnReportQuestion";
            this.btnReportQuestion.ShowImage = true;
            this.btnReportQuestion.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReportQuestion_Click);
            // 
            // btnReportVoter
            // 
            this.btnReportVoter.Image = global::SolveNor.Properties.Resources.Report;
            this.btnReportVoter.Label = "按人员分析";
            this.btnReportVoter.Name = "btnReportVoter";
            this.btnReportVoter.ShowImage = true;
            this.btnReportVoter.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReportVoter_Click);
            // 
            // btnReportVoterDetail
            // 
            this.btnReportVoterDetail.Image = global::SolveNor.Properties.Resources.ReportVoterDetail;
            this.btnReportVoterDetail.Label = "按人员详细分析";
            this.btnReportVoterDetail.Name = "btnReportVoterDetail";
            this.btnReportVoterDetail.ShowImage = true;
            this.btnReportVoterDetail.Visible = false;
            this.btnReportVoterDetail.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReportVoterDetail_Click);
            // 
            // btnReportScore
            // 
            this.btnReportScore.Image = global::SolveNor.Properties.Resources.Report;
            this.btnReportScore.Label = "个人成绩与答题明细";
            this.btnReportScore.Name = "btnReportScore";
            this.btnReportScore.ShowImage = true;
            this.btnReportScore.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReportScore_Click);
            // 
            // btnReportScore2
            // 
            this.btnReportScore2.Image = global::SolveNor.Properties.Resources.Report;
            this.btnReportScore2.Label = "个人成绩与答题明细2";
            this.btnReportScore2.Name = "btnReportScore2";
            this.btnReportScore2.ShowImage = true;
            this.btnReportScore2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReportScore2_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // btnReportQuestionPDF
            // 
            this.btnReportQuestionPDF.Label = "按题目分析(PDF)";
            this.btnReportQuestionPDF.Name = "btnReportQuestionPDF";
            this.btnReportQuestionPDF.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReportQuestionPDF_Click);
            // 
            // btnReportVoterPDF
            // 
            this.btnReportVoterPDF.Label = "按人员分析(PDF)";
            this.btnReportVoterPDF.Name = "btnReportVoterPDF";
            this.btnReportVoterPDF.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReportVoterPDF_Click);
            // 
            // btnReportScorePDF
            // 
            this.btnReportScorePDF.Label = "个人成绩与答题明细(PDF)";
            this.btnReportScorePDF.Name = "btnReportScorePDF";
            this.btnReportScorePDF.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReportScorePDF_Click);
            // 
            // separatorSelectCount
            // 
            this.separatorSelectCount.Name = "separatorSelectCount";
            // 
            // btnSelectCountDetail
            // 
            this.btnSelectCountDetail.Label = "总得分（按选项次数）";
            this.btnSelectCountDetail.Name = "btnSelectCountDetail";
            this.btnSelectCountDetail.Visible = false;
            this.btnSelectCountDetail.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSelectCountDetail_Click);
            // 
            // btnSelectCountVoter
            // 
            this.btnSelectCountVoter.Label = "个人成绩（按选项次数）";
            this.btnSelectCountVoter.Name = "btnSelectCountVoter";
            this.btnSelectCountVoter.Visible = false;
            this.btnSelectCountVoter.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSelectCountVoter_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // btnVoterDetailPV
            // 
            this.btnVoterDetailPV.Label = "个人反馈明细";
            this.btnVoterDetailPV.Name = "btnVoterDetailPV";
            this.btnVoterDetailPV.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnVoterDetailPV_Click);
            // 
            // btnSynthesis
            // 
            this.btnSynthesis.Label = "综合报表";
            this.btnSynthesis.Name = "btnSynthesis";
            this.btnSynthesis.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSynthesis_Click);
            // 
            // grpData
            // 
            this.grpData.Items.Add(this.spbtnClearData);
            this.grpData.Items.Add(this.btnDataExport);
            this.grpData.Items.Add(this.btnDataImport);
            this.grpData.Items.Add(this.btnUpload);
            this.grpData.Label = "反馈数据";
            this.grpData.Name = "grpData";
            // 
            // spbtnClearData
            // 
            this.spbtnClearData.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.spbtnClearData.Items.Add(this.btnClearCurrent);
            this.spbtnClearData.Items.Add(this.btnClearAll);
            this.spbtnClearData.Image = global::SolveNor.Properties.Resources.ClearData;
            this.spbtnClearData.Label = "清除数据         ";
            this.spbtnClearData.Name = "spbtnClearData";
            this.spbtnClearData.ScreenTip = "清除反馈数据，单击清除当前幻灯片数据";
            this.spbtnClearData.ShowImage = true;
            this.spbtnClearData.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.spbtnClearData_Click);
            // 
            // btnClearCurrent
            // 
            this.btnClearCurrent.Image = global::SolveNor.Properties.Resources.ClearCurrent;
            this.btnClearCurrent.Label = "当前幻灯片";
            this.btnClearCurrent.Name = "btnClearCurrent";
            this.btnClearCurrent.ShowImage = true;
            this.btnClearCurrent.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnClearCurrent_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Image = global::SolveNor.Properties.Resources.ClearAll;
            this.btnClearAll.Label = "所有幻灯片";
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.ShowImage = true;
            this.btnClearAll.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnClearAll_Click);
            // 
            // btnDataExport
            // 
            this.btnDataExport.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnDataExport.Image = global::SolveNor.Properties.Resources.DataExport;
            this.btnDataExport.Label = "备 份      ";
            this.btnDataExport.Name = "btnDataExport";
            this.btnDataExport.ShowImage = true;
            this.btnDataExport.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnDataExport_Click);
            // 
            // btnDataImport
            // 
            this.btnDataImport.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnDataImport.Image = global::SolveNor.Properties.Resources.DataImport;
            this.btnDataImport.Label = "还 原      ";
            this.btnDataImport.Name = "btnDataImport";
            this.btnDataImport.ShowImage = true;
            this.btnDataImport.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnDataImport_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnUpload.Label = "数据上传         ";
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnUpload_Click);
            // 
            // grpSystem
            // 
            this.grpSystem.Items.Add(this.btnSystemSet);
            this.grpSystem.Items.Add(this.btnHelp);
            this.grpSystem.Items.Add(this.btnAbout);
            this.grpSystem.Items.Add(this.btnDBSet);
            this.grpSystem.Label = "系统设置与帮助";
            this.grpSystem.Name = "grpSystem";
            // 
            // btnSystemSet
            // 
            this.btnSystemSet.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSystemSet.Image = global::SolveNor.Properties.Resources.SystemSet;
            this.btnSystemSet.Label = "系统设置         ";
            this.btnSystemSet.Name = "btnSystemSet";
            this.btnSystemSet.ScreenTip = "系统设置";
            this.btnSystemSet.ShowImage = true;
            this.btnSystemSet.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSystemSet_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnHelp.Image = global::SolveNor.Properties.Resources.Help;
            this.btnHelp.Label = "帮助      ";
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ScreenTip = "打开帮助文档";
            this.btnHelp.ShowImage = true;
            this.btnHelp.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnHelp_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnAbout.Image = global::SolveNor.Properties.Resources.About;
            this.btnAbout.Label = "关于    ";
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.ScreenTip = "关于";
            this.btnAbout.ShowImage = true;
            this.btnAbout.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAbout_Click);
            // 
            // btnDBSet
            // 
            this.btnDBSet.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnDBSet.Label = "设置数据库\r\n";
            this.btnDBSet.Name = "btnDBSet";
            this.btnDBSet.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnDBSet_Click);
            // 
            // tmrRefreshRibbon
            // 
            this.tmrRefreshRibbon.Interval = 1000;
            this.tmrRefreshRibbon.Tick += new System.EventHandler(this.tmrRefreshRibbon_Tick);
            // 
            // rbTorteNixARS
            // 
            this.Name = "rbTorteNixARS";
            this.RibbonType = "Microsoft.PowerPoint.Presentation";
            this.Tabs.Add(this.tabTorteNixARS);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.rbTorteNixARS_Load);
            this.tabTorteNixARS.ResumeLayout(false);
            this.tabTorteNixARS.PerformLayout();
            this.grpHardware.ResumeLayout(false);
            this.grpHardware.PerformLayout();
            this.grpPPTEdit.ResumeLayout(false);
            this.grpPPTEdit.PerformLayout();
            this.grpVoter.ResumeLayout(false);
            this.grpVoter.PerformLayout();
            this.grpReport.ResumeLayout(false);
            this.grpReport.PerformLayout();
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.grpSystem.ResumeLayout(false);
            this.grpSystem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tabTorteNixARS;
    }
}
