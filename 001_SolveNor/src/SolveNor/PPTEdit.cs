/*
 * Handles the PowerPoint editing side of a response add-in. It reacts to presentation open, save,
 * close, window activation and selection events, ties each presentation to a database file named
 * in its tags, and opens that file through GlobalInfo.DBOperation. On PowerPoint 14 and later it
 * keeps one custom task pane per presentation; below 14 it shares a single pane. Slide state lives
 * in PowerPoint tags, read through the shared TagSet field, which several members repoint at the
 * current slide, so later writes through TagSet land on whatever slide it last pointed at. Slide
 * selection drives the ribbon buttons, the panel contents and result loading, and chart methods
 * compute a rectangle, render a picture and insert it as the shape named "pic".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using GeneralLib;
using System.Drawing;
using System.Collections.Specialized;
using Microsoft.Office.Core;

namespace SolveNor
{
    public partial class PPTEdit
    {
        private bool IsNeedSave = false;
        /// <summary>
        /// Chart builder shared by ChartPosition and DrawChart. DrawChart sizes it, renders it,
        /// saves it as a temporary picture and later deletes that file.
        /// </summary>
        public ManageChart SlideChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        /// <summary>
        /// Shared tag accessor. ResponseTypeSlideEdit, InitSlideEdit and ModifyOptionText point its
        /// Tags at a slide. ChartPosition, DrawChart and the option-count update in
        /// PPT_WindowSelectionChange then write through it to whichever slide it last pointed at.
        /// </summary>
        public TagSet TagSet;
        /// <summary>
        /// When true, ChartPosition keeps the computed bar height instead of the stored one.
        /// ChartPosition resets it to false before returning.
        /// </summary>
        public bool CountChange = false;
        public bool Change3D = false;
        /// <summary>
        /// When true, ChartPosition ignores the stored chart rectangle and starts from fixed
        /// per-type defaults. It clears the flag once it has used it.
        /// </summary>
        public bool ChangeType = false;
        /// <summary>
        /// Presentations that have no file on disk, mapped to their database name. New
        /// presentations are added with an empty name, window activation fills in the name, and
        /// saving removes the entry.
        /// </summary>
        public Dictionary<PowerPoint.Presentation, string> DicNPres = new System.Collections.Generic.Dictionary<PowerPoint.Presentation, string>();
        /// <summary>
        /// Maps each presentation to its CustomTaskPane on PowerPoint 14 and later. AddEditPanel
        /// copies its keys to an array so that entries can be removed while it scans.
        /// </summary>
        private OrderedDictionary DicPresPanel = new OrderedDictionary();
        /// <summary>
        /// Set to true at the end of each PPT_SlideSelectionChanged call that passes the edit
        /// check.
        /// </summary>
        public bool EditSelOK = false;
        /// <summary>
        /// Held true while this class pushes data into the panel through ShowData or ChangeData,
        /// and reset to false right after. It is public so that other code can test it.
        /// </summary>
        public bool LockOptionTextChange = false;

        /// <summary>
        /// Decimal places passed to ConvertOper.GetPercent for every percentage label that
        /// RefreshLabelEdit writes.
        /// </summary>
        public static int DefPercentDecCount = 1;

        #region 属性

        /// <summary>
        /// Last shape or text selection seen by PPT_WindowSelectionChange, and its identity string
        /// from GetSelectionID. Slide selections and empty selections do not replace them.
        /// </summary>
        private PowerPoint.Selection SelOld = null;
        private string SelIDOld = "";

        private Microsoft.Office.Interop.PowerPoint.Application pptApplication;
        /// <summary>
        /// The PowerPoint application. AddEditPanel and SetActiveEditPanel read its Version, and
        /// AddSlide works on its ActivePresentation.
        /// </summary>
        public Microsoft.Office.Interop.PowerPoint.Application PPT
        {
            get { return pptApplication; }
            private set { pptApplication = value; }
        }

        private Microsoft.Office.Interop.PowerPoint.Slide slideEdit;
        /// <summary>
        /// Slide being edited. It is set from the first slide of the selection in
        /// PPT_SlideSelectionChanged, and is null when no slide is selected.
        /// </summary>
        public PowerPoint.Slide SlideEdit
        {
            get { return slideEdit; }
            private set { slideEdit = value; }
        }

        private PowerPoint.Shape shapeEdit;
        /// <summary>
        /// First shape of the current shape or text selection. It is null when the selection holds
        /// no shapes.
        /// </summary>
        public PowerPoint.Shape ShapeEdit
        {
            get { return shapeEdit; }
            private set { shapeEdit = value; }
        }

        private APanel panel;
        /// <summary>
        /// APanel inside the active task pane, resolved by SetActiveEditPanel. JudgePresEdit
        /// enables or disables it on every event that checks editability.
        /// </summary>
        public APanel Panel
        {
            get { return panel; }
            set { panel = value; }
        }

        /// <summary>
        /// Each read repoints the shared TagSet at SlideEdit's tags, so a later TagSet write goes
        /// to the current slide. It returns None when no slide is selected; otherwise it parses the
        /// stored ResponseType tag name into the enum.
        /// </summary>
        public GeneralLib.ResponseType ResponseTypeSlideEdit
        {
            get
            {
                if (SlideEdit == null)
                    return GeneralLib.ResponseType.None;
                TagSet.Tags = SlideEdit.Tags;
                return GeneralLib.EnumName<GeneralLib.ResponseType>.GetEnum(TagSet.GetValue(TagKey.ResponseType).Value);
            }
        }

        #endregion

        #region PPT事件

        private void PPT_PresentationSave(PowerPoint.Presentation Pres)
        {
            // After a save the presentation has a file on disk, so it no longer belongs in the
            // list of unsaved presentations.
            if (DicNPres.ContainsKey(Pres)) DicNPres.Remove(Pres);
            UpdatePresPathToDB(Pres);
        }

        /// <summary>
        /// Stores the active presentation's full path in ST_Meet.M_Memo. It does nothing without an
        /// open connection, and logs errors instead of throwing. CheckPresDB later compares this
        /// stored path with the presentation's own path to tell whether a database belongs to
        /// another file.
        /// </summary>
        public static void UpdatePresPathToDB(PowerPoint.Presentation Pres)
        {
            try
            {
                if (GlobalInfo.DBOperation.DBConnection == null) return;
                if (GlobalInfo.DBOperation.DBConnection.State != System.Data.ConnectionState.Open) return;
                // The path is taken from the application's active presentation.
                string sPath = Globals.TorteNixARSAddIn.Application.ActivePresentation.FullName;
                // The path sits inside a double-quoted SQL literal, so each double quote in it is
                // doubled to stay part of the string. The statement has no WHERE clause, so every
                // ST_Meet row receives the path.
                string SQLCommand = "Update ST_Meet Set ST_Meet.M_Memo=\"" + sPath.Replace("\"", "\"\"") + "\"";
                int iCount = GlobalInfo.DBOperation.ExecuteNonQuery(SQLCommand);
            }
            catch (Exception e1)
            {
                SystemLog.WriterLog(e1, false, "");
            }  
        }

        private void UpdateOldDBName(PowerPoint.Presentation Pres)
        {
        }

        /// <summary>
        /// For a saved presentation whose database file exists, it compares the path recorded in
        /// that database with the presentation's own path. If they differ, the database is copied
        /// under a new name from GlobalInfo.GetNewDBName, the presentation's tag is pointed at the
        /// copy, and the copy is opened and stamped with the current path. Missing files leave
        /// everything unchanged, and errors are logged.
        /// </summary>
        private bool CheckPresDB(PowerPoint.Presentation Pres)
        {
            bool Flag = false;
            try
            {
                if (File.Exists(Pres.FullName))
                {
                    TagSet tagPPT = new TagSet();

                    tagPPT.Tags = Pres.Tags;
                    string sDBName = tagPPT.GetValue(TagKey.PPT_DBName).Value.ToString();
                    string sPath = GlobalInfo.DB_PATH + sDBName;
                    string sNewName = "";
                    string sNewPath = "";

                    if (File.Exists(sPath))
                    {
                        // The query runs on the connection that is currently open. Both callers
                        // run OpenPresDB first, so it reads this presentation's database.
                        string SqlCode = "Select M_Memo From ST_Meet";
                        GlobalInfo.DBOperation.OpenDataSet(SqlCode);
                        if (GlobalInfo.DBOperation.DataSet.Tables.Count > 0)
                        {
                            DataTable dataTable = GlobalInfo.DBOperation.DataSet.Tables[0];
                            if (dataTable.Rows.Count > 0)
                            {
                                DataRow ParaRow = dataTable.Rows[0];
                                string sOldPPT = ParaRow["M_Memo"].ToString();
                                // Only the first ST_Meet row is compared. An empty table causes no
                                // copy.
                                if (sOldPPT != Pres.FullName)
                                {
                                    sNewName = GlobalInfo.GetNewDBName(Pres, "");
                                    sNewPath = GlobalInfo.DB_PATH + sNewName;
                                    // The copy overwrites any file already at the new path.
                                    File.Copy(sPath, sNewPath, true);
                                    tagPPT.SetValue(TagKey.PPT_DBName, sNewName);
                                }
                            }
                        }
                        // The data set is closed before OpenPresDB switches the connection over to
                        // the copy.
                        GlobalInfo.DBOperation.CloseDataSet();
                        if (sNewName.Length > 0)
                        {
                            // The global name is switched to the copy, so OpenPresDB opens it and
                            // UpdatePresPathToDB writes the path into it.
                            GlobalInfo.DBName = sNewName;
                            OpenPresDB(Pres);
                            UpdatePresPathToDB(Pres);
                        }
                    }

                }
            }
            catch (Exception e1)
            {
                SystemLog.WriterLog(e1, "");
            }
            return Flag;
        }

        /// <summary>
        /// 演示文稿关闭
        /// </summary>
        private void PPT_PresentationClose(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
            TagSet tagPPT = new TagSet();
            tagPPT.Tags = Pres.Tags;
            // On close the presentation is handed to SendEmail, which may export reports from the
            // currently open database and mail them.
            SendEmail(Pres);
        }

        private void PPT_PresentationBeforeSave(Microsoft.Office.Interop.PowerPoint.Presentation Pres, ref bool Cancel)
        {
        }

        private void PPT_AfterNewPresentation(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
            // A new presentation has no file yet. It is tracked with an empty database name until
            // PPT_WindowActivate records the name.
            if (!DicNPres.ContainsKey(Pres)) 
                DicNPres.Add(Pres, "");
            UpdatePresPathToDB(Pres);
        }

        private void PPT_AfterPresentationOpen(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
            // The default is 30 keypads, or 100 for oemsytaNex. A stored count of 0 means unset
            // and takes that default.
            int PersonNum = 30;
            if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex) PersonNum = 100;
            TagSet tagPPT = new TagSet();
            tagPPT.Tags = Pres.Tags;

            // The tag's database name becomes the global current name before OpenPresDB runs.
            // OpenPresDB copies the system database if no file by that name exists under DB_PATH.
            GlobalInfo.DBName = tagPPT.GetValue(TagKey.PPT_DBName).Value.ToString();
            int iPersonNum = tagPPT.GetValue(TagKey.Response_PersonNum).ToInt;
            string sRangeOfKey = tagPPT.GetValue(TagKey.Response_KeyRange).Value;
            // Example: a stored count of 0 under oemsytaNex gives 100 keypads; a stored 45 gives
            // 45 under any OEM.
            GlobalInfo.hardwareManage.PersonNum = (iPersonNum == 0 ? PersonNum : iPersonNum);
            GlobalInfo.hardwareManage.RangeOfKey = sRangeOfKey;
            // The order matters. CheckPresDB queries ST_Meet on the connection that OpenPresDB
            // opens, and the panel and ribbon refresh come after the database is settled.
            OpenPresDB(Pres);
            CheckPresDB(Pres);
            AddEditPanel(Pres);
            RefreshParament();
        }

        private void RefreshParament()
        {
            // Enables the ribbon vote-list control from RosterEnabled on a new RosterList. It is
            // called after each database switch.
            Globals.Ribbons.rbTorteNixARS.VoteListEnabled = (new RosterList().RosterEnabled);
        }

        /// <summary>
        /// Opens the database named by GlobalInfo.DBName, which callers set beforehand. If that
        /// file is missing, a name containing a colon is cleared and CopySystemDB supplies a
        /// database. The resulting name is saved into the presentation's tag. UpdateDB then runs
        /// against the newly opened connection.
        /// </summary>
        public void OpenPresDB(PowerPoint.Presentation Pres)
        {
            TagSet tagPPT = new TagSet();
            tagPPT.Tags = Pres.Tags;
            //判断数据库不存在则复制
            if ((!File.Exists(GlobalInfo.DB_PATH + GlobalInfo.DBName)))//不存在赋默认数据库
            {
                // A name holding a colon, such as a drive-qualified path, is cleared before
                // CopySystemDB runs, since names are always joined onto DB_PATH.
                if (GlobalInfo.DBName.IndexOf(":") >= 0) 
                    GlobalInfo.DBName = "";

                GlobalInfo.CopySystemDB(Pres);
                tagPPT.SetValue(TagKey.PPT_DBName, GlobalInfo.DBName);
                // The presentation is saved so that the new tag persists. Any exception from Save
                // is ignored.
                try
                {
                    if (Pres.Path != null)
                        Pres.Save();
                }
                catch
                {
                }
            }
            GlobalInfo.DBOperation.OpenConn(GlobalInfo.DB_PATH + GlobalInfo.DBName, "");
            GlobalInfo.UpdateDB();
        }

        /// <summary>
        /// 判断能否编辑
        /// </summary>
        private bool JudgePresEdit(Microsoft.Office.Interop.PowerPoint.Presentation pres)
        {
            // Returns true only when the active pane is not a master view (slide, handout, notes
            // or title master, or master thumbnails) and PublicFunction.CheckPath accepts the
            // application folder. Any exception yields false. The result also sets Panel.Enabled,
            // so every handler that starts with this check greys out the panel in master views.
            bool Flag = false;
            try
            {
                if (pres != null)
                {
                    switch (pres.Application.ActiveWindow.ActivePane.ViewType)
                    {
                        case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewSlideMaster:
                        case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewHandoutMaster:
                        case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewNotesMaster:
                        case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewTitleMaster:
                        case Microsoft.Office.Interop.PowerPoint.PpViewType.ppViewMasterThumbnails:
                            {
                                break;
                            }
                        default:
                            {
                                Flag = true;
                                break;
                            }
                    }
                    // The folder check runs only for a normal view, so master views never reach
                    // it.
                    if(Flag)
                        Flag = PublicFunction.CheckPath(GlobalInfo.APP_DIR);
                }             
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            if (Panel != null) Panel.Enabled = Flag;
            return Flag;
        }

        private void PPT_WindowActivate(PowerPoint.Presentation Pres, PowerPoint.DocumentWindow Wn)
        {
            // The check uses the application's active presentation.
            if (!JudgePresEdit(Wn.Application.ActivePresentation)) 
                return; 

            try
            {
                TagSet tagPPT = new TagSet();

                tagPPT.Tags = Pres.Tags;
                // Ensures a task pane exists for this presentation, and makes it current, before
                // the database handling below.
                AddEditPanel(Pres);

                string sDBName = tagPPT.GetValue(TagKey.PPT_DBName).Value.ToString();
                // A presentation with no database tag gets a fresh copy of the system database.
                // Its keypad count and key range are read with LoadValue, using the
                // FrmKeypadCountSet values as fallbacks. The chart colours are reset to the global
                // defaults.
                if (sDBName == "")
                {
                    GlobalInfo.DBName = "";
                    GlobalInfo.CopySystemDB(Pres);
                    tagPPT.SetValue(TagKey.PPT_DBName, GlobalInfo.DBName);
                    try
                    {
                        // An unsaved presentation has an empty Path, so the save is skipped for
                        // it. Save errors are ignored.
                        if (Pres.Path != "")
                            Pres.Save();
                    }
                    catch
                    {
                    }
                    GlobalInfo.hardwareManage.PersonNum = tagPPT.LoadValue(TagKey.Response_PersonNum, FrmKeypadCountSet.PersonNum).ToInt;
                    GlobalInfo.hardwareManage.RangeOfKey = tagPPT.LoadValue(TagKey.Response_KeyRange, FrmKeypadCountSet.RangeOfKey).Value;
                    Globals.TorteNixARSAddIn.PPTEdit.SlideChart.SeriesColors = GlobalInfo.ChartColors;
                    RefreshParament();
                }
                else
                {
                    int iPersonNum = tagPPT.GetValue(TagKey.Response_PersonNum).ToInt;
                    string sRangeOfKey = tagPPT.GetValue(TagKey.Response_KeyRange).Value;

                    // Here a stored count of 0 becomes 100 regardless of the OEM setting.
                    GlobalInfo.hardwareManage.PersonNum = (iPersonNum == 0 ? 100 : iPersonNum);
                    GlobalInfo.hardwareManage.RangeOfKey = sRangeOfKey;

                    // The database is switched only when the tag names a different file from the
                    // one already open, so reactivating the same window does not reopen it.
                    if (sDBName != GlobalInfo.DBName && sDBName != "")
                    {
                        GlobalInfo.DBName = tagPPT.GetValue(TagKey.PPT_DBName).Value.ToString();
                        OpenPresDB(Pres);
                        CheckPresDB(Pres);
                        RefreshParament();
                    }
                }

                // A presentation with no file on disk is recorded in DicNPres with its database
                // name, replacing any earlier entry.
                if (!File.Exists(Pres.FullName))
                {
                    string sName = tagPPT.GetValue(TagKey.PPT_DBName).Value;
                    if (DicNPres.ContainsKey(Pres))
                        DicNPres[Pres] = sName;
                    else
                        DicNPres.Add(Pres, sName);
                }
                // The roster is rebuilt and reloaded on every activation that passes the edit
                // check, even when the database did not change.
                RosterList.RosterLoad = new RosterList();
                RosterList.RosterLoad.LoadRoster();
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 显示编辑面板
        /// </summary>
        /// <param name="Pres"></param>
        private void AddEditPanel(PowerPoint.Presentation Pres)
        {
            try
            {
                TimerCount TC = new TimerCount();
                TC.StartCount();
                // ConvertOper.DoNumberString turns PPT.Version into a numeric string, which is
                // then parsed. A failed parse leaves 0 and takes the branch for versions below 14.
                double PPTVer = 0;
                
                string sPPTVersion = ConvertOper.DoNumberString(PPT.Version);
                double.TryParse(sPPTVersion, out PPTVer);

                // From version 14 on, each presentation has its own pane in DicPresPanel. Below
                // 14, one pane is shared, and it is reused as soon as any pane exists.
                if (PPTVer >= 14)
                {
                    // If this presentation already has a pane, that pane is only made current.
                    if (this.DicPresPanel.Contains(Pres))
                    {
                        SetActiveEditPanel(Pres);
                        return;
                    }
                    //删除PPT中已经关闭但仍然保留的面板
                    Dictionary<PowerPoint.Presentation, PowerPoint.Presentation> DicPPTPres = new Dictionary<PowerPoint.Presentation, PowerPoint.Presentation>();
                    // PowerPoint collections are 1-based. The loop gathers the presentations still
                    // open into a lookup set.
                    for (int i = 1; i <= PPT.Presentations.Count; i++)
                    {
                        PowerPoint.Presentation pptPres = PPT.Presentations[i];
                        DicPPTPres.Add(pptPres, pptPres);
                    }
                    // Keys are copied to an array first because entries are removed from
                    // DicPresPanel inside the loop.
                    PowerPoint.Presentation[] PPTKeys = new PowerPoint.Presentation[DicPresPanel.Keys.Count];
                    DicPresPanel.Keys.CopyTo(PPTKeys, 0);
                    for (int i = PPTKeys.Length - 1; i >= 0; i--)
                    {
                        PowerPoint.Presentation pptPres = PPTKeys[i];
                        if (!DicPPTPres.ContainsKey(pptPres))
                        {
                            // A pane whose presentation is no longer open is removed from the
                            // add-in and dropped from the map.
                            Microsoft.Office.Tools.CustomTaskPane cstPane = (Microsoft.Office.Tools.CustomTaskPane)DicPresPanel[pptPres];
                            Globals.TorteNixARSAddIn.CustomTaskPanes.Remove(cstPane);
                            DicPresPanel.Remove(pptPres);
                        }
                    }
                }
                else
                {
                    if (Globals.TorteNixARSAddIn.CustomTaskPanes.Count >= 1)
                    {
                        SetActiveEditPanel(Pres); 
                        return;
                    }
                }
                // Reached when this presentation has no pane (version 14 and later) or when no
                // pane exists at all (below 14).
                APanel editPanel = new APanel();
                string sTitle = GlobalInfo.GetAppTitle();
                Microsoft.Office.Tools.CustomTaskPane objCustomTaskPane = Globals.TorteNixARSAddIn.CustomTaskPanes.Add(editPanel, sTitle);
                if (Pres != null)
                {
                    // OrderedDictionary.Add throws on a duplicate key, so any leftover entry for
                    // this presentation is removed first.
                    if (this.DicPresPanel.Contains(Pres))
                        this.DicPresPanel.Remove(Pres);
                    this.DicPresPanel.Add(Pres, objCustomTaskPane);
                    SetActiveEditPanel(Pres);
                }
                // The handler mirrors show and hide changes back to the ribbon. The pane starts
                // with the ribbon's show-panel state and the panel's own width, and its docking
                // position is locked.
                objCustomTaskPane.VisibleChanged += new EventHandler(ParamPanel_VisibleChanged);
                objCustomTaskPane.Visible = Globals.Ribbons.rbTorteNixARS.ShowPanelChecked;
                objCustomTaskPane.Width = editPanel.EditPanelWidth;
                objCustomTaskPane.DockPositionRestrict = Microsoft.Office.Core.MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoChange;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 激活当前编辑面板
        /// </summary>
        /// <param name="Pres"></param>
        private void SetActiveEditPanel(PowerPoint.Presentation Pres)
        {
            // Uses the same version split as AddEditPanel. From 14 on, the pane mapped to Pres is
            // used. Below 14, the first pane in the collection is used. Panel becomes null when
            // nothing is found.
            double PPTVer = 0;
            string sPPTVersion = ConvertOper.DoNumberString(PPT.Version);
            double.TryParse(sPPTVersion, out PPTVer);

            if (PPTVer >= 14)
            {
                if (this.DicPresPanel.Contains(Pres))
                {
                    Microsoft.Office.Tools.CustomTaskPane customTaskPane =
                        (Microsoft.Office.Tools.CustomTaskPane)this.DicPresPanel[Pres];
                    this.Panel = (APanel)customTaskPane.Control;
                }
                else
                {
                    this.Panel = null;
                }
            }
            else
            {
                if (Globals.TorteNixARSAddIn.CustomTaskPanes.Count > 0)
                {
                    Microsoft.Office.Tools.CustomTaskPane customTaskPane =
                        Globals.TorteNixARSAddIn.CustomTaskPanes[0];
                    this.Panel = (APanel)customTaskPane.Control;
                }
                else
                {
                    this.Panel = null;
                }
            }
        }

        public void ShowEditPanel()
        {
            // Applies the ribbon's show-panel state to every pane. Visible is written only when it
            // differs, and a pane that throws is skipped.
            bool Flag = Globals.Ribbons.rbTorteNixARS.ShowPanelChecked;
            for (int i = 0; i < Globals.TorteNixARSAddIn.CustomTaskPanes.Count; i++)
            {
                try
                {
                    if (Globals.TorteNixARSAddIn.CustomTaskPanes[i].Visible != Flag)
                        Globals.TorteNixARSAddIn.CustomTaskPanes[i].Visible = Flag;
                }
                catch
                {
                }
            }
        }

        private void ParamPanel_VisibleChanged(object sender, System.EventArgs e)
        {
            // When a pane's visibility changes, the ribbon toggle takes that value and its click
            // handler runs again.
            Globals.Ribbons.rbTorteNixARS.ShowPanelChecked = ((Microsoft.Office.Tools.CustomTaskPane)sender).Visible;
            Globals.Ribbons.rbTorteNixARS.ShowPanelClick();
        }

        private void TryReloadChart(PowerPoint.Slide sld)
        {
            // Nothing is done for a null slide or when the panel's chart settings control is
            // hidden.
            if (sld == null)
                return;
            if (!Globals.TorteNixARSAddIn.PPTEdit.Panel.ucChartPara.Visible)
                return;
            // The chart is rebuilt only when the slide has no shape named "pic". InitChart is
            // called with SlideEdit.
            bool existFlag = false;
            foreach (PowerPoint.Shape shape in sld.Shapes)
            {
                if (shape.Name == "pic")
                {
                    existFlag = true;
                    break;
                }
            }
            if (!existFlag)
                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, true);
        }

        /// <summary>
        /// 当前第几页发生改变
        /// </summary>
        private void PPT_SlideSelectionChanged(PowerPoint.SlideRange SldRange)
        {
            if (!JudgePresEdit(SldRange.Application.ActivePresentation)) 
                return; 

            try
            {
                // Only the first slide of a multi-slide selection becomes SlideEdit.
                if (SldRange.Count > 0)
                {
                    SlideEdit = SldRange[1];
                }
                else
                {
                    SlideEdit = null;
                }
                // AddSlide sets AddSlideIndex before inserting. The selection change that follows
                // is where the new slide receives its tags from InsertSlideInfo. The index is
                // zeroed first, so this happens once per insert.
                if (InsertSlideInfo.AddSlideIndex != 0 && SlideEdit != null)
                {
                    InsertSlideInfo.AddSlideIndex = 0;
                    InitSlideEdit(SlideEdit); 
                }
                // Reading ResponseTypeSlideEdit also points TagSet at this slide. Slide analysis
                // is offered only for untyped or plain slides.
                ResponseType ResType = Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit;
                Globals.Ribbons.rbTorteNixARS.btnAnalyzeSlide.Enabled = (ResType == ResponseType.None || ResType == ResponseType.Slide);
                Globals.Ribbons.rbTorteNixARS.EnabledEditTools(SlideEdit != null);
                EnabledInsertObjectMenus();
                // Outside a running show, the slide's stored results are loaded into the shared
                // response object. Its ResponseDataList then decides below whether the vote bar
                // panel is enabled.
                if (!Globals.TorteNixARSAddIn.PPTShow.IsShowSlide)
                {
                    if (SlideEdit != null)
                    {
                        GlobalInfo.response.CurrentSlide = this.SlideEdit;
                        GlobalInfo.response.TagSet.Tags = this.SlideEdit.Tags;
                        GlobalInfo.response.LoadTopicResult(this.SlideEdit.SlideID.ToString(), ResType);
                    }
                }
                // The vote bar panel is enabled only for a selected slide that has no response
                // data yet.
                bool Visible = true;
                if (SlideEdit != null) Visible = (GlobalInfo.response.ResponseDataList.Count <= 0);
                else Visible = false;
                FrmVoteBar.PanelEnabled = Visible;
                // ShowData runs with the lock raised so that panel updates made here can be told
                // apart from user edits.
                LockOptionTextChange = true;
                Panel.ShowData(SlideEdit);
                LockOptionTextChange = false;

                if (InsertSlideInfo.SlideMode == 0)
                    InsertSlideInfo.SlideMode = 2;
                InsertSlideInfo.SlideMode = 0;
                TryReloadChart(SlideEdit);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            // This runs even after a logged exception, so the panel layout is refreshed either
            // way.
            if (Panel != null) Panel.SetPannelControlLocation();
            EditSelOK = true;
        }

        /// <summary>
        /// Builds an identity string for a shape or text selection from the presentation path,
        /// slide index, and the range's Id and Name, for example "&lt;full
        /// path&gt;_SlideIndex=3_ShapeId=5_ShapeName=Title 1". Slide selections, empty selections
        /// and selections with no shapes give an empty string.
        /// </summary>
        public string GetSelectionID(PowerPoint.Selection Sel)
        {
            string sID = "";
            switch (Sel.Type)
            {
                case PowerPoint.PpSelectionType.ppSelectionSlides:
                    break;
                case PowerPoint.PpSelectionType.ppSelectionShapes:
                case PowerPoint.PpSelectionType.ppSelectionText:
                    if (Sel.ShapeRange.Count > 0)
                    {
                        // The first shape's parent is taken as the slide, and that slide's parent
                        // as the presentation.
                        PowerPoint.Slide sld = (PowerPoint.Slide)Sel.ShapeRange[1].Parent;
                        PowerPoint.Presentation pres = (PowerPoint.Presentation)sld.Parent;
                        sID = pres.FullName + "_SlideIndex="
                        + sld.SlideIndex + "_ShapeId="
                        + Sel.ShapeRange.Id + "_ShapeName="
                        + Sel.ShapeRange.Name;
                    }
                    break;
                case PowerPoint.PpSelectionType.ppSelectionNone:
                    break;
            }
            return sID;
        }

        /// <summary>
        /// 编辑窗口发生更改
        /// </summary>
        private void PPT_WindowSelectionChange(PowerPoint.Selection Sel)
        {
            if (!JudgePresEdit(Sel.Application.ActivePresentation)) 
                return; 

            try
            {
                bool SelChange = false;
                // Comparing sSelID with SelIDOld tells whether the user moved to another shape or
                // stayed in the same text.
                string sSelID = GetSelectionID(Sel);
                if (SelOld != null)
                {
                    switch (Sel.Type)
                    {
                        case PowerPoint.PpSelectionType.ppSelectionShapes:
                            if (sSelID != SelIDOld)
                                SelChange = true;
                            break;
                        case PowerPoint.PpSelectionType.ppSelectionText:
                            if (sSelID != SelIDOld)
                            {
                                SelChange = true;
                            }
                            else
                            {
                                PowerPoint.Shape sh = Sel.ShapeRange[1];
                                string sTxt = sh.TextFrame.TextRange.Text;
                            }
                            break;
                        default:
                            SelChange = true;
                            SelOld = null;
                            break;
                    }
                    if (SelChange)
                    {
                        SelChange = false;
                    }
                }
                // Shape and text selections become the new baseline for the next comparison. Text
                // selections also pass their first shape to PPTOper.SaveShapeTimer.
                switch (Sel.Type)
                {
                    case PowerPoint.PpSelectionType.ppSelectionNone:
                        break;
                    case PowerPoint.PpSelectionType.ppSelectionShapes:
                        SelIDOld = GetSelectionID(Sel);
                        SelOld = Sel;
                        break;
                    case PowerPoint.PpSelectionType.ppSelectionText:
                        SelIDOld = GetSelectionID(Sel);
                        SelOld = Sel;
                        if (Sel.ShapeRange.Count > 0)
                        {
                            PPTOper.SaveShapeTimer(Sel.ShapeRange[1]);
                        }
                        break;
                    case PowerPoint.PpSelectionType.ppSelectionSlides:
                        break;
                    default:
                        break;
                }
                EnabledInsertObjectMenus();
                // The title and option-count logic below needs at least one selected shape, so
                // empty and slide-only selections stop here.
                if (Sel.Type == PowerPoint.PpSelectionType.ppSelectionNone) return;
                if (Sel.Type == PowerPoint.PpSelectionType.ppSelectionSlides) return;
                if (Sel.ShapeRange.Count > 0)
                {
                    ShapeEdit = Sel.ShapeRange[1];
                    // HasTitle and HasTextFrame are MsoTriState values, compared with msoTrue.
                    if (SlideEdit.Shapes.HasTitle == MsoTriState.msoTrue)
                    {
                        // When the title is edited as text and its text no longer equals the text
                        // saved in SlideTitle_AutoSetText, SlideTitle_AutoSet is set to 0.
                        if (SlideEdit.Shapes.Title.Id == ShapeEdit.Id)
                        {
                            if (Sel.Type == PowerPoint.PpSelectionType.ppSelectionText)
                            {
                                if (ShapeEdit.HasTextFrame == MsoTriState.msoTrue)
                                {
                                    TagSet tag = new TagSet(ShapeEdit.Tags);
                                    string sTxt = ShapeEdit.TextFrame.TextRange.Text;
                                    string sOld = tag.GetValue(TagKey.SlideTitle_AutoSetText).Value;
                                    if (sTxt != sOld)
                                        tag.SetValue(TagKey.SlideTitle_AutoSet, 0);
                                }
                            }
                        }
                        else
                        {
                            // Any other shape on a slide that has a title is checked against the
                            // option text shape recorded in Slide_OptionText_ShapeID. This is done
                            // only for Group, Choice, Order, Vote and Grade slides, each with its
                            // own count tag.
                            TagSet tag = new TagSet(SlideEdit.Tags);
                            bool TypeOK = true;
                            TagKey tagK = TagKey.UnknownKey;
                            switch (ResponseTypeSlideEdit)
                            {
                                case ResponseType.Group:
                                    tagK = TagKey.Group_OptionCount;
                                    break;
                                case ResponseType.Choice:
                                    tagK = TagKey.Choice_OptionCount;
                                    break;
                                case ResponseType.Order:
                                    tagK = TagKey.Order_OptionCount;
                                    break;
                                case ResponseType.Vote:
                                    tagK = TagKey.Vote_OptionCount;
                                    break;
                                case ResponseType.Grade:
                                    tagK = TagKey.Grade_OptionCount;
                                    break;
                                default:
                                    TypeOK = false;
                                    break;
                            }
                            if (TypeOK)
                            {
                                if (tag.GetValue(TagKey.Slide_OptionText_ShapeID).ToInt == ShapeEdit.Id)
                                {
                                    string[] stlOption = PPTOper.GetShapeOptionText(ShapeEdit);
                                    int OptionCount = stlOption.Length;
                                    // The count is capped at 10. For example, a shape with 12
                                    // option lines counts as 10.
                                    if (OptionCount > 10)
                                        OptionCount = 10;
                                    int pptOptionCount = tag.GetValue(tagK).ToInt;
                                    // When the capped count differs from the stored count, the
                                    // option text and the count are written through the shared
                                    // TagSet, which ResponseTypeSlideEdit pointed at SlideEdit
                                    // above. The panel is then told through IPanelChange. A count
                                    // of 0 still updates the text but leaves the stored count
                                    // unchanged.
                                    if (OptionCount != pptOptionCount)
                                    {
                                        TagSet.SetValue(TagKey.Slide_OptionText, PPTOper.FormatShapeOptionText(stlOption));
                                        if (OptionCount > 0)
                                            TagSet.SetValue(tagK, OptionCount);
                                        LockOptionTextChange = true;
                                        IPanelChange panelChange = (IPanelChange)Panel.PanelShow;
                                        panelChange.ChangeData(tagK, OptionCount);
                                        LockOptionTextChange = false;
                                    }
                                }
                            }
                        }
                    }
                    // Keeps the chart, option text and CorrectShape shapes above the shape just
                    // selected.
                    CheckOptionChartZOrder(SlideEdit, ShapeEdit);
                }
                else
                {
                    ShapeEdit = null;
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }
        #endregion

        #region 编辑题目
        /// <summary>
        /// 增加题目
        /// </summary>
        public void AddSlide(Microsoft.Office.Interop.PowerPoint.Slide slideCurrent)
        {
            // AddSlideIndex records the insert plan: 1 for an empty deck, -1 when no slide is
            // given but the deck has slides, otherwise the index after slideCurrent, so slide 4
            // gives 5.
            if (PPT.ActivePresentation == null) return;
            PowerPoint.Slide sltAdd = null;
            InsertSlideInfo.AddSlideIndex = 0;
            if (slideCurrent == null)
            {
                if (PPT.ActivePresentation.Slides.Count > 0)
                    InsertSlideInfo.AddSlideIndex = -1;
                else
                    InsertSlideInfo.AddSlideIndex = 1;
            }
            else
            {
                InsertSlideInfo.AddSlideIndex = slideCurrent.SlideIndex + 1;
            }
            InsertSlideInfo.SlideMode = 1;//添加模式
            if (InsertSlideInfo.AddSlideIndex > 0)
            {
                // New slides use the title-only layout. Selecting the slide raises the slide
                // selection change, and the nonzero AddSlideIndex there makes
                // PPT_SlideSelectionChanged call InitSlideEdit.
                sltAdd = PPT.ActivePresentation.Slides.Add(InsertSlideInfo.AddSlideIndex, Microsoft.Office.Interop.PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
                string sTopicID = sltAdd.SlideID.ToString();
                // If ST_Response already holds rows under the new slide's ID,
                // ResponseDB.UpdateTopicID is called with that ID before the slide is selected.
                string sBefore = "select * from ST_Response where T_ID='" + sTopicID + "'";
                if (GlobalInfo.DBOperation.RecordIsExist(sBefore))
                {
                    ResponseDB.UpdateTopicID(sTopicID);
                }
                sltAdd.Select();
            }
            else if (InsertSlideInfo.AddSlideIndex == -1)
            {
                // For -1 an Enter keystroke goes to PowerPoint instead of an object-model insert.
                // AddSlideIndex stays -1, so the selection handler initializes whichever slide
                // becomes selected next.
                SendKeys.Send("{ENTER}");
            }
        }
        #endregion
        #region 编辑图表

        /// <summary>
        /// Copies chart defaults from the ChartSet section of the system ini into the slide's tags:
        /// type, data format, show time, number and percent decimals, percent base and 3D flag.
        /// SignIn slides are forced to a pie chart. The method returns quietly if the ini cannot be
        /// opened, and logs any other error.
        /// </summary>
        public void InitChartLoad(Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            try
            {
                INIControl ini = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH);
                if (ini == null) return;
                TagSet ts = new TagSet(slide.Tags);
                ResponseType responseType = EnumName<ResponseType>.GetEnum(ts.GetValue(TagKey.ResponseType).Value);
                string IniSection = "ChartSet";
                string sChartType = "";
                if (responseType == ResponseType.SignIn)
                    sChartType = "ctPie";
                else
                    sChartType = ini.ReadString(IniSection, "ChartType", "ctBar");
                string sChartDataFormat = ini.ReadString(IniSection, "ChartDataFormat", "ltNumberValue");
                string sChartShowTime = ini.ReadString(IniSection, "ChartShow", "csStop");
                int iChartNumberDec = ini.ReadInt(IniSection, "ChartNumberDec", 0);
                int iChartPercentDec = ini.ReadInt(IniSection, "ChartPercentDec", 1);
                string sChartRate = "";
                // oemsytaNex always uses the response count as the percentage base.
                if (GlobalInfo.OEMLogo == OEMLogos.oemsytaNex)
                    sChartRate = GlobalInfo.crResponse;
                else
                    sChartRate = ini.ReadString(IniSection, "ChartRate", GlobalInfo.crParticipant);
                bool bChartIs3D = ini.ReadBool(IniSection, "ChartIs3D", false);

                ts.SetValue(TagKey.ChartPara_Type, sChartType);
                ts.SetValue(TagKey.ChartPara_DataFormat, sChartDataFormat);
                ts.SetValue(TagKey.ChartPara_ShowTime, sChartShowTime);
                ts.SetValue(TagKey.ChartPara_NumberDec, iChartNumberDec);
                ts.SetValue(TagKey.ChartPara_PercentDec, iChartPercentDec);
                // Order, Number and Text slides always use the participant count as percent base.
                // Other types use the configured or OEM-forced base.
                switch (responseType)
                {
                    case ResponseType.Order:
                    case ResponseType.Number:
                    case ResponseType.Text:
                        ts.SetValue(TagKey.ChartPara_DataPercentBase, GlobalInfo.crParticipant);
                        break;
                    default:
                        ts.SetValue(TagKey.ChartPara_DataPercentBase, sChartRate);
                        break;
                }
                ts.SetValue(TagKey.ChartPara_Show3D, bChartIs3D ? 1 : 0);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// The reverse of InitChartLoad. It writes the slide's chart tags back to the ini as
        /// defaults for new slides. SignIn slides leave ChartType untouched because their pie type
        /// is forced, and Order and Number slides leave ChartRate untouched.
        /// </summary>
        private void InitChartSave(Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            try
            {
                INIControl ini = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH);
                if (ini == null) return;
                TagSet ts = new TagSet(slide.Tags);
                ResponseType responseType = EnumName<ResponseType>.GetEnum(ts.GetValue(TagKey.ResponseType).Value);
                string IniSection = "ChartSet";
                string sChartType = "";
                if (responseType == ResponseType.SignIn)
                    sChartType = "ctPie";
                else
                    sChartType = ts.GetValue(TagKey.ChartPara_Type).Value;
                string sChartDataFormat = ts.GetValue(TagKey.ChartPara_DataFormat).Value;
                string sChartShowTime = ts.GetValue(TagKey.ChartPara_ShowTime).Value;
                string sChartDataBase = ts.GetValue(TagKey.ChartPara_DataPercentBase).Value;
                bool bChartIs3D = ts.GetValue(TagKey.ChartPara_Show3D).ToBoolean;
                if (responseType != ResponseType.SignIn)
                    ini.WriteValue(IniSection, "ChartType", sChartType);
                ini.WriteValue(IniSection, "ChartDataFormat", sChartDataFormat);
                ini.WriteValue(IniSection, "ChartShow", sChartShowTime);
                switch (responseType)
                {
                    case ResponseType.Order:
                    case ResponseType.Number:
                        break;
                    default:
                        ini.WriteValue(IniSection, "ChartRate", sChartDataBase);
                        break;
                }
                ini.WriteValue(IniSection, "ChartIs3D", bChartIs3D);
                // Ten series colours are written as "R,G,B" under ChartColor1 to ChartColor10. For
                // example, pure red is stored as "255,0,0".
                for (int i = 0; i < 10; i++)
                {
                    Color color = FrmChartSet.GetTagSetColor(ts, i);
                    ini.WriteValue(IniSection, "ChartColor" + (i + 1).ToString(), (color.R).ToString() + "," + (color.G).ToString() + "," + (color.B).ToString());
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 获取排名分类统计MVP数据
        /// </summary>
        public List<RankGroupMVPData> GetRankGroupMVPData(Microsoft.Office.Interop.PowerPoint.Slide sld)
        {
            // Only ScoreRankGroupMVP slides produce data; other slides return an empty list. A
            // missing ResponseType tag is read as Slide.
            List<RankGroupMVPData> lstData = new List<RankGroupMVPData>();
            TagSet ts = new TagSet(sld.Tags);
            ResponseType responseType = EnumName<ResponseType>.GetEnum(ts.LoadValue(TagKey.ResponseType, ResponseType.Slide).Value);
            if (responseType == ResponseType.ScoreRankGroupMVP)
            {
                string sShowColExcept = ts.GetValue(TagKey.RankChartColShow).Value;
                int iPersonCount = ts.GetValue(TagKey.RankChartRankCount).ToInt;
                int iRankMode = ts.GetValue(TagKey.RankChartRankMode).ToInt;
                // The data comes from a FrmRankGroup that is created, shown outside the taskbar,
                // read and then closed, all within this call.
                FrmRankGroup frmRankGroup = new FrmRankGroup(iRankMode, sShowColExcept, iPersonCount, true, sld);
                frmRankGroup.ShowInTaskbar = false;
                frmRankGroup.Show();
                lstData = frmRankGroup.GetRankGroupMVData();
                frmRankGroup.Close();
            }
            return lstData;
        }

        /// <summary>
        /// Returns the scores for a rank chart slide. As a side effect, it writes the rank names
        /// into the slide's option text shape, adding that shape if it is missing. If an exception
        /// occurs before the arrays are built, it returns null.
        /// </summary>
        private double[] GetRankChartData(Microsoft.Office.Interop.PowerPoint.Slide sld)
        {
            string[] arrOptionItem = null;
            double[] arrScore = null;
            try
            {
                TagSet ts = new TagSet(sld.Tags);
                ResponseType responseType = EnumName<ResponseType>.GetEnum(ts.LoadValue(TagKey.ResponseType, ResponseType.Slide).Value);
                string sShowColExcept = ts.GetValue(TagKey.RankChartColShow).Value;
                int iPersonCount = ts.GetValue(TagKey.RankChartRankCount).ToInt;
                int iRankMode = ts.GetValue(TagKey.RankChartRankMode).ToInt;
                List<RankChartData> lstData = new List<RankChartData>();
                switch (responseType)
                {
                    case ResponseType.ScoreRankChart:
                        FrmRankVoter frmRankVoter = new FrmRankVoter(iRankMode, sShowColExcept, iPersonCount, sld);
                        // Set before Show: set in Load it recreates the window, and the closed form then fails on its queued messages.
                        frmRankVoter.ShowInTaskbar = false;
                        frmRankVoter.Show();
                        lstData = frmRankVoter.GetRankChartData();
                        frmRankVoter.Close();
                        break;
                    case ResponseType.ScoreRankGroupChart:
                        FrmRankGroup frmRankGroup = new FrmRankGroup(iRankMode, sShowColExcept, iPersonCount, sld);
                        frmRankGroup.ShowInTaskbar = false;
                        frmRankGroup.Show();
                        lstData = frmRankGroup.GetRankChartData();
                        frmRankGroup.Close();
                        break;
                }
                // With no data, iPersonCount placeholder entries named 1 to n are used: score 0
                // during a slide show, 1 otherwise. For example, a count of 3 outside a show gives
                // names 1, 2, 3 with scores 1, 1, 1.
                if (lstData.Count < 1)
                {
                    if (Globals.TorteNixARSAddIn.PPTShow.IsShowSlide)
                    {
                        for (int i = 0; i < iPersonCount; i++)
                        {
                            lstData.Add(new RankChartData()
                            {
                                name = (i + 1).ToString(),
                                score = 0
                            });
                        }
                    }
                    else
                    {
                        for (int i = 0; i < iPersonCount; i++)
                        {
                            lstData.Add(new RankChartData()
                            {
                                name = (i + 1).ToString(),
                                score = 1//图表增长距离
                            });
                        }
                    }
                }
                // The array size follows the data actually returned, not the configured count.
                iPersonCount = lstData.Count;
                arrOptionItem = new string[iPersonCount];
                arrScore = new double[iPersonCount];
                for (int i = 0; i < iPersonCount; i++)
                {
                    arrOptionItem[i] = lstData[i].name;
                    arrScore[i] = lstData[i].score;
                }
                string sOptionTextItem = PPTOper.FormatShapeOptionText(arrOptionItem);
                PowerPoint.Shape shOptionTextItem = PPTOper.GetOptionTextLinkShape(sld);
                if (shOptionTextItem == null)
                    PPTOper.AddShapeOptionText(sld, sOptionTextItem, false);
                else
                    PPTOper.SetShapeOptionText(shOptionTextItem, sOptionTextItem, false);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            return arrScore;
        }


        /// <summary>
        /// Chart rectangle in slide points. ChartPosition fills it, and DrawChart may replace it
        /// with the rectangle of an existing chart picture.
        /// </summary>
        public struct ChartPositon
        {
            public float Left;
            public float Width;
            public float Top;
            public float Height;
        }
        /// <summary>
        /// 根据保存的位置计算图表区域
        /// </summary>
        private ChartPositon ChartPosition(PowerPoint.Shape shape,int optionCount)
        {
            // Reads and writes through the shared TagSet, so a caller must have pointed it at the
            // chart's slide. The chart builder's width is set from the anchor shape.
            PowerPoint.Slide sld = (shape.Parent) as PowerPoint.Slide;
            bool Is3D = TagSet.GetValue(TagKey.ChartPara_Show3D).ToBoolean;
            SlideChart.Width = System.Convert.ToInt32(shape.Width);
            ChartPositon cp = new ChartPositon();
            float OldHeight = shape.Height;
            float needHeight = shape.Height;
            // needHeight is the bound height of all the shape's text, since Paragraphs(-1,-1)
            // spans the whole range. Without a text frame it stays the shape height.
            if(shape.HasTextFrame == MsoTriState.msoTrue)
                needHeight = shape.TextFrame.TextRange.Paragraphs(-1,-1).BoundHeight;
            // Bar layouts get a computed default. In 3D with more than 6 options the height comes
            // from a table (7:470, 8:480, 9:460, 10:450). With 6 or fewer options it is the text
            // height plus 105, so a height of 200 gives 305. Counts over 10 leave the height at 0.
            if (SlideChart.ChartType == GeneralLib.ChartTypes.ctBar || SlideChart.ChartType == GeneralLib.ChartTypes.ctBarBox)
            {
                TagSet.SetValue(TagKey.Picture_Height_Bar, 0);
                if (Is3D)
                {
                    if (optionCount > 6)
                    {
                        if (optionCount == 7) cp.Height = 470;
                        if (optionCount == 8) cp.Height = 480;
                        if (optionCount == 9) cp.Height = 460;
                        if (optionCount == 10) cp.Height = 450;
                        cp.Top = shape.Top - 15;
                    }
                    else
                    {
                        cp.Height = System.Convert.ToInt32(needHeight) + 105;
                        cp.Top = shape.Top - 15;
                    }
                    cp.Left = shape.Left - 20;
                }
                else
                {
                    // The flat bar table is 7:450, 8:460, 9:435, 10:430. With 6 or fewer options
                    // the height is the text height plus 80, so 200 gives 280. The chart sits 5
                    // points above the shape in the first case and 3 points above it in the
                    // second.
                    if (optionCount > 6)
                    {
                        if (optionCount == 7) cp.Height = 450;
                        if (optionCount == 8) cp.Height = 460;
                        if (optionCount == 9) cp.Height = 435;
                        if (optionCount == 10) cp.Height = 430;
                        
                        cp.Top = shape.Top - 5;
                    }
                    else
                    {
                        cp.Height = System.Convert.ToInt32(needHeight) + 80;
                        cp.Top = shape.Top - 3;
                    }
                    cp.Left = shape.Left - 10;
                }
                // Bar charts start 650 points wide, offset 10 points left of the shape (20 points
                // in 3D).
                cp.Width = 650;
            }

            // ReadOnlyPPT is cleared for the tag writes below and put back to its saved value
            // before returning.
            bool IsRO = TagSet.ReadOnlyPPT;
            TagSet.ReadOnlyPPT = false;
            float OldLeft = 0;
            float OldTop = 0;
            float OldHeight1 = 0;
            float OldWidth1 = 0;
            // Stored rectangles are kept per chart family. Bar, column and pie each have their own
            // tags, and ctText shares the bar tags.
            switch (SlideChart.ChartType)
            {
                case GeneralLib.ChartTypes.ctBar:
                case GeneralLib.ChartTypes.ctBarBox:
                    {
                        OldLeft = TagSet.GetValue(TagKey.Picture_Left_Bar).ToFloat;
                        OldTop = TagSet.GetValue(TagKey.Picture_Top_Bar).ToFloat;
                        OldHeight1 = TagSet.GetValue(TagKey.Picture_Height_Bar).ToFloat;
                        OldWidth1 = TagSet.GetValue(TagKey.Picture_Width_Bar).ToFloat;
                        break;
                    }
                case GeneralLib.ChartTypes.ctColumn:
                case GeneralLib.ChartTypes.ctColumnBox:
                    {
                        OldLeft = TagSet.GetValue(TagKey.Picture_Left_Column).ToFloat;
                        OldTop = TagSet.GetValue(TagKey.Picture_Top_Column).ToFloat;
                        OldHeight1 = TagSet.GetValue(TagKey.Picture_Height_Column).ToFloat;
                        OldWidth1 = TagSet.GetValue(TagKey.Picture_Width_Column).ToFloat;
                        break;
                    }
                case GeneralLib.ChartTypes.ctPie:
                    {
                        OldLeft = TagSet.GetValue(TagKey.Picture_Left_Pie).ToFloat;
                        OldTop = TagSet.GetValue(TagKey.Picture_Top_Pie).ToFloat;
                        OldHeight1 = TagSet.GetValue(TagKey.Picture_Height_Pie).ToFloat;
                        OldWidth1 = TagSet.GetValue(TagKey.Picture_Width_Pie).ToFloat;
                        break;
                    }

                case GeneralLib.ChartTypes.ctText:
                    {
                        OldLeft = TagSet.GetValue(TagKey.Picture_Left_Bar).ToFloat;
                        OldTop = TagSet.GetValue(TagKey.Picture_Top_Bar).ToFloat;
                        OldHeight1 = TagSet.GetValue(TagKey.Picture_Height_Bar).ToFloat;
                        OldWidth1 = TagSet.GetValue(TagKey.Picture_Width_Bar).ToFloat;
                        break;
                    }
            }
            // After a type change the stored rectangle is ignored. Bar and text start from zeros,
            // which fall back to the computed default below. Column and pie start at 200,100 with
            // 400x400. SignIn slides use 120,100 with a width of 500 and a height of 350.
            if (ChangeType)
            {
                switch (SlideChart.ChartType)
                {
                    case GeneralLib.ChartTypes.ctBar:
                    case GeneralLib.ChartTypes.ctBarBox:
                    case GeneralLib.ChartTypes.ctText:
                        {
                            OldLeft = 0;
                            OldTop = 0;
                            OldHeight1 = 0;
                            OldWidth1 = 0;
                            break;
                        }
                    case GeneralLib.ChartTypes.ctColumn:
                    case GeneralLib.ChartTypes.ctColumnBox:
                    case GeneralLib.ChartTypes.ctPie:
                        {
                            OldLeft = 200;
                            OldTop = 100;
                            OldHeight1 = 400;
                            OldWidth1 = 400;
                            break;
                        }
                }
                if (ResponseTypeSlideEdit == ResponseType.SignIn)
                {
                    OldLeft = 120;
                    OldTop = 100;
                    OldHeight1 = 350;
                    OldWidth1 = 500;
                }
                ChangeType = false;
            }
            // For bar and text, each stored value above 0 wins over the computed one; the height
            // wins only when CountChange is false. Values written back swap non-positive numbers
            // for defaults, so a Left of 0 is stored as 200 while the returned Left stays 0.
            switch (SlideChart.ChartType)
            {
                case GeneralLib.ChartTypes.ctBar:
                case GeneralLib.ChartTypes.ctBarBox:
                case GeneralLib.ChartTypes.ctText:
                    {
                        cp.Left = OldLeft <= 0 ? cp.Left : OldLeft;
                        cp.Top = OldTop <= 0 ? cp.Top : OldTop;
                        if (!CountChange)
                            cp.Height = OldHeight1 <= 0 ? cp.Height : OldHeight1;
                        cp.Width = OldWidth1 <= 0 ? cp.Width : OldWidth1;
                        TagSet.SetValue(TagKey.Picture_Height_Bar, cp.Height <= 0 ? 400 : cp.Height);
                        TagSet.SetValue(TagKey.Picture_Left_Bar, cp.Left <= 0 ? 200 : cp.Left);
                        TagSet.SetValue(TagKey.Picture_Width_Bar, cp.Width <= 0 ? 400 : cp.Width);
                        TagSet.SetValue(TagKey.Picture_Top_Bar, cp.Top <= 0 ? 100 : cp.Top);
                        break;
                    }
                // Column and pie return the stored rectangle unchanged. Only height and width get
                // the 400 fallback when written back.
                case GeneralLib.ChartTypes.ctColumn:
                case GeneralLib.ChartTypes.ctColumnBox:
                    {
                        cp.Height = OldHeight1;
                        cp.Width = OldWidth1;
                        cp.Top = OldTop;
                        cp.Left = OldLeft;
                        TagSet.SetValue(TagKey.Picture_Height_Column, cp.Height <= 0 ? 400 : cp.Height);
                        TagSet.SetValue(TagKey.Picture_Left_Column, OldLeft);
                        TagSet.SetValue(TagKey.Picture_Width_Column, cp.Width <= 0 ? 400 : cp.Width);
                        TagSet.SetValue(TagKey.Picture_Top_Column, OldTop);
                        break;
                    }
                case GeneralLib.ChartTypes.ctPie:
                    {
                        cp.Height = OldHeight1;
                        cp.Width = OldWidth1;
                        cp.Top = OldTop;
                        cp.Left = OldLeft;
                        TagSet.SetValue(TagKey.Picture_Height_Pie, cp.Height <= 0 ? 400 : cp.Height);
                        TagSet.SetValue(TagKey.Picture_Left_Pie, OldLeft);
                        TagSet.SetValue(TagKey.Picture_Width_Pie, cp.Width <= 0 ? 400 : cp.Width);
                        TagSet.SetValue(TagKey.Picture_Top_Pie, OldTop);
                        // InsertSlideInfo.ResponseType, not the slide's own tag, selects the
                        // SignIn fallback of 550 wide by 350 high.
                        if (InsertSlideInfo.ResponseType == GeneralLib.ResponseType.SignIn)
                        {
                            TagSet.SetValue(TagKey.Picture_Height_Pie, cp.Height <= 0 ? 350 : cp.Height);
                            TagSet.SetValue(TagKey.Picture_Width_Pie, cp.Width <= 0 ? 550 : cp.Width);
                        }
                        break;
                    }
           
            }
            TagSet.ReadOnlyPPT = IsRO;
            CountChange = false;
            return cp;
        }

        /// <summary>
        /// 重新绘制图表
        /// </summary>
        /// <param name="IsInitChart">判断是否初始化创建</param>
        /// <param name="cp">图表区域</param>
        /// <param name="slide">当前页面</param>
        public void DrawChart(bool IsInitChart,
            ChartPositon cp, PowerPoint.Slide slide)
        {
            // On a redraw, the rectangle of the existing "pic" shape replaces cp, so a chart the
            // user moved or resized keeps its place. If several shapes are named "pic", the last
            // one wins.
            TagSet ts = new TagSet(slide.Tags);
            if (!IsInitChart)
            {
                foreach (PowerPoint.Shape shp in slide.Shapes)
                {
                    if (shp.Name == "pic")
                    {
                        cp.Left = (shp.Left);
                        cp.Top = (shp.Top);
                        cp.Width = (shp.Width);
                        cp.Height = (shp.Height);
                    }
                }
            }
            string sDataShowType = ts.GetValue(TagKey.ChartPara_ShowTime).Value;
            bool BuildFromResponse = false;
            bool IsForm = false;

            // IsForm is true only while a show is running, PPTShow reports a chart-window show,
            // and the active presentation has a slide show window. Errors from that lookup are
            // ignored.
            if (Globals.TorteNixARSAddIn.PPTShow.SlideShow != null)
            {
                if (Globals.TorteNixARSAddIn.PPTShow.IsChartShowWindow(Globals.TorteNixARSAddIn.PPTShow.SlideShow))
                {
                    try
                    {
                        IsForm = (Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.SlideShowWindow != null);
                    }
                    catch
                    {
                    }
                }
            }

           
            // In chart-window mode the chart is drawn into FrmChart's MSChart at the form's size,
            // and the form may be shown centred. No picture shape is inserted, because
            // BuildFromResponse is set.
            if (IsForm && Globals.TorteNixARSAddIn.PPTShow.FrmChart != null && !Globals.TorteNixARSAddIn.PPTShow.FrmChart.IsDisposed)
            {
                if (Globals.TorteNixARSAddIn.PPTShow.FrmChart != null)
                {
                    SlideChart.Height = (Globals.TorteNixARSAddIn.PPTShow.FrmChart.Height);
                    SlideChart.Width = (Globals.TorteNixARSAddIn.PPTShow.FrmChart.Width);
                    SlideChart.UpdateChart(Globals.TorteNixARSAddIn.PPTShow.FrmChart.MSChart, false);
                    if (GlobalInfo.response.ShowPicture && Globals.TorteNixARSAddIn.PPTShow.FrmChart != null && !Globals.TorteNixARSAddIn.PPTShow.FrmChart.Visible)
                        Globals.TorteNixARSAddIn.PPTShow.FrmChart.ShowCenter();
                    BuildFromResponse = true;
                }
            }
            else
            {
                // Otherwise the chart is rendered at cp's size, and a zero width or height becomes
                // 400.
                SlideChart.Height = System.Convert.ToInt32(cp.Height == 0 ? 400 : cp.Height);
                SlideChart.Width = System.Convert.ToInt32(cp.Width == 0 ? 400 : cp.Width);
                SlideChart.UpdateChart(false);
            }
            // A GUID file name keeps temporary pictures apart. The name is recorded in
            // ChartPara_PictureName through the shared TagSet, and the file is deleted at the end.
            string sFileName = System.Guid.NewGuid() + ".jpg";
            string sFilePath = GlobalInfo.PICTURETEMP_PATH + sFileName;
            TagSet.SetValue(TagKey.ChartPara_PictureName, sFileName);
            SlideChart.SaveAsPicture(GlobalInfo.PICTURETEMP_PATH, sFileName);
            Microsoft.Office.Core.MsoTriState visible = new MsoTriState();
            ChartViewType viewType = EnumName<ChartViewType>.GetEnum(TagSet.GetValue(TagKey.ChartPara_ShowTime).Value);
            // A first-time chart is visible. On a redraw, GlobalInfo.response.ShowPicture decides
            // the final visibility, since it is assigned last.
            if (!IsInitChart)
            {
                switch (viewType)
                {
                    case ChartViewType.csStop:
                        if (GlobalInfo.response.BusinessStatus == ResponseStatus.bsStop)
                            visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                        break;
                    case ChartViewType.csStart:
                        if (GlobalInfo.response.BusinessStatus == ResponseStatus.bsStart)
                            visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                        break;
                    default:
                        visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                        break;
                }
                if(Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.SignIn)
                    visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                if (GlobalInfo.response.ShowPicture)
                    visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                else
                    visible = Microsoft.Office.Core.MsoTriState.msoFalse;
            }
            else
            {
                visible = Microsoft.Office.Core.MsoTriState.msoTrue;
            }
            // Rank charts and slide comparison charts are made visible whatever was decided above.
            switch (EnumName<ResponseType>.GetEnum(ts.GetValue(TagKey.ResponseType).Value))
            {
                case ResponseType.ScoreRankChart:
                case ResponseType.ScoreRankGroupChart:
                case ResponseType.SlideCompChart:
                    visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                    break;
            }

            PowerPoint.Shape shape = null;
            // The old chart is deleted before the show-type check, so a csHide setting removes the
            // chart and adds none.
            PPTOper.DeleteChartShow(slide);
            if (sDataShowType == "csHide") return;
            if (!BuildFromResponse)
                shape = slide.Shapes.AddPicture(sFilePath, MsoTriState.msoTrue, MsoTriState.msoTrue, cp.Left, cp.Top, cp.Width, cp.Height);
            #region 区域表
            if (shape != null)
            {
                // The rectangle is applied again after insertion. Naming the shape "pic" lets
                // TryReloadChart, DrawChart and CheckOptionChartZOrder find it. The option text
                // shape of SlideEdit is then brought above the chart.
                shape.Left = cp.Left;
                shape.Top = cp.Top;
                shape.Width = cp.Width;
                shape.Height = cp.Height;
                shape.Visible = visible;
                shape.ZOrder(Microsoft.Office.Core.MsoZOrderCmd.msoBringToFront);
                shape.Name = "pic";
                shape = PPTOper.GetOptionTextLinkShape(SlideEdit);
                if(shape != null)
                    shape.ZOrder(Microsoft.Office.Core.MsoZOrderCmd.msoBringToFront);
            }
            #endregion

            SlideChart.DeletePicture(sFilePath);
        }

        public static void CheckOptionChartZOrder(PowerPoint.Slide sld,PowerPoint.Shape addShape)
        {
            // Collects, in order, every "pic" shape, the option text shape and every
            // "CorrectShape" shape. If the given shape lies above at least one of them, all of
            // them are brought to the front in that order, leaving CorrectShape on top. Otherwise
            // nothing moves.
            List<PowerPoint.Shape> lstShape = new List<PowerPoint.Shape>();
            PowerPoint.Shape shp;
            foreach (PowerPoint.Shape shp1 in sld.Shapes)
            {
                shp = shp1;
                if (shp.Name == "pic")
                {
                    lstShape.Add(shp);
                }   
            }
            shp = PPTOper.GetOptionTextLinkShape(sld);
            if (shp != null)
                lstShape.Add(shp);

            foreach (PowerPoint.Shape shp1 in sld.Shapes)
            {
                shp = shp1;
                 if (shp.Name == "CorrectShape")
                {
                    lstShape.Add(shp);
                }  
            }

            bool havePic = false;
            foreach (PowerPoint.Shape shp1 in lstShape)
            {
                shp = shp1;
                // Example: addShape at z-position 5 and a "pic" at 3 sets havePic, so the chart
                // group is raised above addShape.
                if (addShape.ZOrderPosition > shp.ZOrderPosition)
                    havePic = true;
            }
            if (!havePic)
                return;
            foreach (PowerPoint.Shape shp1 in lstShape)
            {
                shp = shp1;
                shp.ZOrder(Microsoft.Office.Core.MsoZOrderCmd.msoBringToFront);
            }
        }
        #endregion

        #region 编辑题目/选择题目

        /// <summary>
        /// 转换题目类型
        /// </summary>
        public void ChangeSlideType(ResponseType responseType)
        {
        }

        /// <summary>
        /// 插入题目信息
        /// </summary>
        public void InitInsertSlideInfo(ResponseType responseType,int optionCount,int limitCout)
        {
            // Fills InsertSlideInfo, which InitSlideEdit later turns into slide tags. SignIn
            // writes two labels, so it needs optionCount of at least 2. Judge is fixed at Yes/No
            // and Vote at 3 options. Poll, Score, Number, Text and OperatorSlide leave the option
            // fields from the previous call.
            InsertSlideInfo.ResponseType = responseType;
            switch (responseType)
            {
                case ResponseType.SignIn:
                    InsertSlideInfo.OptionCount = optionCount;
                    InsertSlideInfo.OptionText = new string[InsertSlideInfo.OptionCount];
                    // The SignIn labels come from the language file, with the Chinese texts as
                    // fallbacks.
                    InsertSlideInfo.OptionText[0] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "SignIn", "已签到");
                    InsertSlideInfo.OptionText[1] = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "UnSignIn", "未签到");
                    break;
                case ResponseType.Choice:
                    InsertSlideInfo.OptionCount = optionCount;
                    // Only Choice and Order store an option limit.
                    InsertSlideInfo.OptionLimit = limitCout;
                    InsertSlideInfo.OptionText = PPTOper.GetOptionText(InsertSlideInfo.ResponseType,InsertSlideInfo.OptionCount);
                    break;
                case ResponseType.Group:
                    InsertSlideInfo.OptionCount = optionCount;
                    InsertSlideInfo.OptionText = PPTOper.GetOptionText(InsertSlideInfo.ResponseType,InsertSlideInfo.OptionCount);
                    break;
                case ResponseType.Judge:
                    InsertSlideInfo.OptionCount = 2;
                    InsertSlideInfo.OptionText = new string[InsertSlideInfo.OptionCount];
                    InsertSlideInfo.OptionText[0] = "Yes";
                    InsertSlideInfo.OptionText[1] = "No";
                    break;
                case ResponseType.Vote:
                    InsertSlideInfo.OptionCount = 3;
                    InsertSlideInfo.OptionText = PPTOper.GetOptionText(InsertSlideInfo.ResponseType,InsertSlideInfo.OptionCount);
                    break;
                case ResponseType.Grade:
                    InsertSlideInfo.OptionCount = optionCount;
                    InsertSlideInfo.OptionText = PPTOper.GetOptionText(InsertSlideInfo.ResponseType,InsertSlideInfo.OptionCount);
                    break;
                case ResponseType.Order:
                    InsertSlideInfo.OptionCount = optionCount;
                    InsertSlideInfo.OptionLimit = limitCout;
                    InsertSlideInfo.OptionText = PPTOper.GetOptionText(InsertSlideInfo.ResponseType,InsertSlideInfo.OptionCount);
                    break;
                case ResponseType.Poll:
                    break;
                case ResponseType.Score:
                    break;
                case ResponseType.Number:
                    break;
                case ResponseType.Text:
                    break;
                case ResponseType.DynamicCurve:
                    InsertSlideInfo.OptionCount = optionCount;
                    InsertSlideInfo.OptionText = PPTOper.GetOptionText(InsertSlideInfo.ResponseType, InsertSlideInfo.OptionCount);
                    break;
                case ResponseType.OperatorSlide:
                    break;
            }
        }

        #region 菜单
        /// <summary>
        /// 设置插入菜单可用
        /// </summary>
        private void EnabledInsertObjectMenus()
        {
            try
            {
                // With no slide, or on untyped or plain slides, the insert menu is disabled and
                // the other ribbon controls are left as they are.
                if (SlideEdit == null)
                {
                    Globals.Ribbons.rbTorteNixARS.menuInsertObject.Enabled = false;
                    return;
                }
                switch (ResponseTypeSlideEdit)
                {
                    case ResponseType.None:
                        Globals.Ribbons.rbTorteNixARS.menuInsertObject.Enabled = false;
                        return;
                    case ResponseType.Slide:
                        Globals.Ribbons.rbTorteNixARS.menuInsertObject.Enabled = false;
                        return;
                    default:
                        Globals.Ribbons.rbTorteNixARS.menuInsertObject.Enabled = true;
                        // menuChart is set here and again further down together with its
                        // visibility. The later switch gives its final state.
                        switch (ResponseTypeSlideEdit)
                        {
                            case ResponseType.SignIn:
                            case ResponseType.Group:
                            case ResponseType.Choice:
                            case ResponseType.Judge:
                            case ResponseType.Vote:
                            case ResponseType.Grade:
                                Globals.Ribbons.rbTorteNixARS.menuChart.Enabled = true;
                                break;
                            case ResponseType.Order:
                            case ResponseType.Text:
                            default:
                                Globals.Ribbons.rbTorteNixARS.menuChart.Enabled = false;
                                break;
                        }

                        Globals.Ribbons.rbTorteNixARS.btnTime.Enabled = true;
                        Globals.Ribbons.rbTorteNixARS.btnDueCount.Enabled = true;
                        // The due-count button is hidden for oemsytaNex.
                        if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex)
                            Globals.Ribbons.rbTorteNixARS.btnDueCount.Visible = false;
                        else
                            Globals.Ribbons.rbTorteNixARS.btnDueCount.Visible = true;
                        // SignIn slides hide the voter count button.
                        switch (ResponseTypeSlideEdit)
                        {
                            case ResponseType.SignIn:
                                Globals.Ribbons.rbTorteNixARS.btnVoterCount.Enabled = false;
                                Globals.Ribbons.rbTorteNixARS.btnVoterCount.Visible = false;
                                break;
                            default:
                                Globals.Ribbons.rbTorteNixARS.btnVoterCount.Enabled = true;
                                Globals.Ribbons.rbTorteNixARS.btnVoterCount.Visible = true;
                                break;
                        }
                        Globals.Ribbons.rbTorteNixARS.btnTime.Enabled = true;
                        // Correct-answer controls are shown only for Choice, Judge, Order and
                        // Number slides.
                        switch (ResponseTypeSlideEdit)
                        {
                            case ResponseType.Choice:
                            case ResponseType.Judge:
                            case ResponseType.Order:
                            case ResponseType.Number:
                                Globals.Ribbons.rbTorteNixARS.btnCorrectAnswer.Enabled = true;
                                Globals.Ribbons.rbTorteNixARS.menuRigntCount.Enabled = true;
                                Globals.Ribbons.rbTorteNixARS.menuCorrectAnswer.Visible = true;
                                Globals.Ribbons.rbTorteNixARS.menuRigntCount.Visible = true;
                                break;
                            default:
                                Globals.Ribbons.rbTorteNixARS.btnCorrectAnswer.Enabled = false;
                                Globals.Ribbons.rbTorteNixARS.menuRigntCount.Enabled = false;
                                Globals.Ribbons.rbTorteNixARS.menuCorrectAnswer.Visible = false;
                                Globals.Ribbons.rbTorteNixARS.menuRigntCount.Visible = false;
                                break;
                        }
                        // Score slides show the average and sum buttons. The judge button is
                        // enabled there but stays hidden.
                        switch (ResponseTypeSlideEdit)
                        {
                            case ResponseType.Score:
                                Globals.Ribbons.rbTorteNixARS.btnScoreJudge.Enabled = true;
                                Globals.Ribbons.rbTorteNixARS.btnScoreAvg.Enabled = true;
                                Globals.Ribbons.rbTorteNixARS.btnScoreSum.Enabled = true;
                                Globals.Ribbons.rbTorteNixARS.btnScoreJudge.Visible = false;
                                Globals.Ribbons.rbTorteNixARS.btnScoreAvg.Visible = true;
                                Globals.Ribbons.rbTorteNixARS.btnScoreSum.Visible = true;
                                break;
                            default:
                                Globals.Ribbons.rbTorteNixARS.btnScoreJudge.Enabled = false;
                                Globals.Ribbons.rbTorteNixARS.btnScoreAvg.Enabled = false;
                                Globals.Ribbons.rbTorteNixARS.btnScoreSum.Enabled = false;
                                Globals.Ribbons.rbTorteNixARS.btnScoreJudge.Visible = false;
                                Globals.Ribbons.rbTorteNixARS.btnScoreAvg.Visible = false;
                                Globals.Ribbons.rbTorteNixARS.btnScoreSum.Visible = false;
                                break;
                        }
                        switch (ResponseTypeSlideEdit)
                        {
                            case ResponseType.Poll:
                                Globals.Ribbons.rbTorteNixARS.btnPollRank.Enabled = true;
                                break;
                            default:
                                Globals.Ribbons.rbTorteNixARS.btnPollRank.Enabled = false;
                                break;
                        }
                        switch (ResponseTypeSlideEdit)
                        {
                            case ResponseType.SignIn:
                            case ResponseType.Group:
                            case ResponseType.Choice:
                            case ResponseType.Judge:
                            case ResponseType.Vote:
                            case ResponseType.Grade:
                                Globals.Ribbons.rbTorteNixARS.menuChart.Enabled = true;
                                Globals.Ribbons.rbTorteNixARS.menuChart.Visible = true;
                                break;
                            case ResponseType.Order:
                            case ResponseType.Text:
                            default:
                                Globals.Ribbons.rbTorteNixARS.menuChart.Enabled = false;
                                Globals.Ribbons.rbTorteNixARS.menuChart.Visible = false;
                                break;
                        }
                        // The mean button is shown only for Choice, Judge, Order, Vote and Grade
                        // slides.
                        switch (ResponseTypeSlideEdit)
                        {
                            case ResponseType.Choice:
                            case ResponseType.Judge:
                            case ResponseType.Order:
                            case ResponseType.Vote:
                            case ResponseType.Grade:
                                Globals.Ribbons.rbTorteNixARS.btnMean.Enabled = true;
                                Globals.Ribbons.rbTorteNixARS.btnMean.Visible = true;
                                break;
                            case ResponseType.Number:
                            case ResponseType.Text:
                                Globals.Ribbons.rbTorteNixARS.btnMean.Enabled = false;
                                Globals.Ribbons.rbTorteNixARS.btnMean.Visible = false;
                                break;
                            default:
                                Globals.Ribbons.rbTorteNixARS.btnMean.Enabled = false;
                                Globals.Ribbons.rbTorteNixARS.btnMean.Visible = false;
                                break;
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// 初始化编辑页
        /// </summary>
        public void InitSlideEdit(PowerPoint.Slide slide)
        {
            // Turns InsertSlideInfo into the slide's tags. It points the shared TagSet at the
            // slide and clears ReadOnlyPPT, which this method does not restore.
            TagSet.Tags = slide.Tags;
            TagSet.ReadOnlyPPT = false;
            TagSet.SetValue(TagKey.ResponseType, EnumName<ResponseType>.GetName(InsertSlideInfo.ResponseType));
            TagSet.SetValue(TagKey.Slide_IsResponsed, 0);
            TagSet.SetValue(TagKey.Responsed, 0);
            // Bar rectangles start at 0 so that ChartPosition computes them from the option shape.
            // Column and pie get a fixed 200,100 rectangle of 400x400.
            TagSet.SetValue(TagKey.Picture_Left_Bar, 0);
            TagSet.SetValue(TagKey.Picture_Top_Bar, 0);
            TagSet.SetValue(TagKey.Picture_Height_Bar, 0);
            TagSet.SetValue(TagKey.Picture_Width_Bar, 0);
            TagSet.SetValue(TagKey.Picture_Left_Column, 200);
            TagSet.SetValue(TagKey.Picture_Top_Column, 100);
            TagSet.SetValue(TagKey.Picture_Height_Column, 400);
            TagSet.SetValue(TagKey.Picture_Width_Column, 400);
            // Slide comparison columns span the master width less 80 points on each side. On a
            // 720-point slide that gives Left 80 and width 560.
            if (InsertSlideInfo.ResponseType == GeneralLib.ResponseType.SlideCompChart)
            {
                int DealWidth = 80;
                TagSet.SetValue(TagKey.Picture_Left_Column, DealWidth);
                TagSet.SetValue(TagKey.Picture_Width_Column, slide.Master.Width - DealWidth*2);
            }
            TagSet.SetValue(TagKey.Picture_Left_Pie, 200);
            TagSet.SetValue(TagKey.Picture_Top_Pie, 100);
            TagSet.SetValue(TagKey.Picture_Height_Pie, 400);
            TagSet.SetValue(TagKey.Picture_Width_Pie, 400);
            // SignIn pies get a wider default of 550 by 350 at 120,100.
            if (InsertSlideInfo.ResponseType == GeneralLib.ResponseType.SignIn)
            {
                TagSet.SetValue(TagKey.Picture_Left_Pie, 120);
                TagSet.SetValue(TagKey.Picture_Top_Pie, 100);
                TagSet.SetValue(TagKey.Picture_Height_Pie, 350);
                TagSet.SetValue(TagKey.Picture_Width_Pie, 550);
            }
            // Vote columns are centred for a width of 400. On a 720-point master, Left is (720 -
            // 400) / 2 = 160.
            if (InsertSlideInfo.ResponseType == GeneralLib.ResponseType.Vote)
            {
                float fLeft = (Globals.TorteNixARSAddIn.Application.ActivePresentation.SlideMaster.Width - 400) / 2;
                TagSet.SetValue(TagKey.Picture_Left_Column, fLeft);
            }

            TagSet.SetValue(TagKey.IsExistChart, true);
            // InitChartLoad writes the ini chart defaults first. The type-specific settings below,
            // such as ctText for TorteNix SignIn, override them.
            InitChartLoad(slide);
            switch (InsertSlideInfo.ResponseType)
            {
                case GeneralLib.ResponseType.SignIn:
                    // SignIn slides get due-count and voted-count labels. Under TorteNix they also
                    // switch to a text chart.
                    PPTOper.MenuInsertDataTab((int)DataLabelType.DUENO, slide);
                    PPTOper.MenuInsertDataTab((int)DataLabelType.VOTENO, slide);
                    if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.TorteNix)
                        TagSet.SetValue(TagKey.ChartPara_Type, "ctText");
                    break;
                case GeneralLib.ResponseType.Group:
                    TagSet.SetValue(TagKey.Group_OptionCount, InsertSlideInfo.OptionCount);
                    if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex) 
                        PPTOper.MenuInsertDataTab((int)DataLabelType.TIMER, slide);
                    PPTOper.SetFontSize(InsertSlideInfo.OptionCount, TagSet);
                    break;
                case GeneralLib.ResponseType.Choice:
                    if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex) 
                        PPTOper.MenuInsertDataTab((int)DataLabelType.TIMER, slide);
                    TagSet.SetValue(TagKey.Choice_OptionCount, InsertSlideInfo.OptionCount);
                    TagSet.SetValue(TagKey.Choice_OptionLimit, InsertSlideInfo.OptionLimit);
                    PPTOper.SetFontSize(InsertSlideInfo.OptionCount, TagSet);
                    break;
                case GeneralLib.ResponseType.Order:
                    if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex) 
                        PPTOper.MenuInsertDataTab((int)DataLabelType.TIMER, slide);
                    TagSet.SetValue(TagKey.Order_OptionCount, InsertSlideInfo.OptionCount);
                    TagSet.SetValue(TagKey.Order_OptionLimit, InsertSlideInfo.OptionLimit);
                    // An Order slide's default correct answer is the identity order, so 4 options
                    // give "1,2,3,4".
                    string sCorrectAnswer = "";
                    for (int i = 1; i <= InsertSlideInfo.OptionCount; i++)
                    {
                        if (i > 1) sCorrectAnswer += "," + i.ToString();
                        else sCorrectAnswer += i.ToString();
                    }
                    TagSet.SetValue(TagKey.Order_CorrectAnswer, sCorrectAnswer);
                    break;
                case GeneralLib.ResponseType.Number:
                case GeneralLib.ResponseType.Text:
                    if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex)
                        PPTOper.MenuInsertDataTab((int)DataLabelType.TIMER, slide);
                    PPTOper.InsertTableNumberRank(slide);
                    break;
                case GeneralLib.ResponseType.Poll:
                    PPTOper.InsertTablePollRank(slide);
                    break;
                case GeneralLib.ResponseType.Score:
                    if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex)
                        PPTOper.MenuInsertDataTab((int)DataLabelType.TIMER, slide);
                    PPTOper.MenuInsertDataTab((int)DataLabelType.SUMSCORE, slide);
                    PPTOper.MenuInsertDataTab((int)DataLabelType.AVGSCORE, slide);
                    TagSet.SetValue(TagKey.Score_ShowTotal, 1);
                    TagSet.SetValue(TagKey.Score_ShowAvg, 1);
                    TagSet.SetValue(TagKey.Score_ShowAvgGroup, 0);
                    TagSet.SetValue(TagKey.Score_ShowAvgTableGroup, 0);
                    break;
                case GeneralLib.ResponseType.Judge:
                    if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex)
                        PPTOper.MenuInsertDataTab((int)DataLabelType.TIMER, slide);
                    break;
                case GeneralLib.ResponseType.Vote:
                    if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex) 
                        PPTOper.MenuInsertDataTab((int)DataLabelType.TIMER, slide);
                    TagSet.SetValue(TagKey.Vote_OptionCount, InsertSlideInfo.OptionCount);
                    break;
                case GeneralLib.ResponseType.Grade:
                    if (GlobalInfo.OEMLogo == GeneralLib.OEMLogos.oemsytaNex)
                        PPTOper.MenuInsertDataTab((int)DataLabelType.TIMER, slide);
                    PPTOper.MenuInsertDataTab((int)DataLabelType.VOTEMEAN, slide);
                    TagSet.SetValue(TagKey.Grade_OptionCount, InsertSlideInfo.OptionCount);
                    PPTOper.SetFontSize(InsertSlideInfo.OptionCount,TagSet);
                    break;
                case GeneralLib.ResponseType.ScoreRankChart:
                case GeneralLib.ResponseType.ScoreRankGroupChart:
                    break;
                case GeneralLib.ResponseType.ScoreRankGroupMVP:
                    PPTOper.ShowTableMVP(slide, true);
                    break;
                case GeneralLib.ResponseType.SlideCompChart:
                    TagSet.SetValue(TagKey.ChartPara_ItemLabelFontSize, "11");
                    TagSet.SetValue(TagKey.ChartPointWidth, "0.7");
                    break;
                case GeneralLib.ResponseType.OperatorSlide:
                    break;
            }
            // For these types, the participant, voted and missing-count labels are added according
            // to the system config flags.
            switch (InsertSlideInfo.ResponseType)
            {
                case ResponseType.Group:
                case ResponseType.Choice:
                case ResponseType.Judge:
                case ResponseType.Order:
                case ResponseType.Number:
                case ResponseType.Text:
                case ResponseType.Vote:
                case ResponseType.Grade:
                case ResponseType.Score:
                case ResponseType.Poll:
                    if (GlobalInfo.sysConfig.InsertVoterCount)
                        PPTOper.MenuInsertDataTab((int)DataLabelType.PARTICIPATE, slide);
                    if (GlobalInfo.sysConfig.InsertVotedCount)
                        PPTOper.MenuInsertDataTab((int)DataLabelType.VOTENO, slide);
                    if (GlobalInfo.sysConfig.InsertNoVoteCount)
                        PPTOper.MenuInsertDataTab((int)DataLabelType.VOTEMiss, slide);
                    break;
            }
            // The option text is stored last. For types without option setup it is whatever
            // InsertSlideInfo.OptionText held from an earlier call.
            string sOptTxt = PPTOper.FormatShapeOptionText(InsertSlideInfo.OptionText);
            TagSet.SetValue(TagKey.Slide_OptionText, sOptTxt);
        }

        /// <summary>
        /// 修改题目选项个数
        /// </summary>
        /// <param name="iCount"></param>
        public void ModifyOptionText(int iCount)
        {
            string answer = "";
            string[] arrAnswerNew=null;
            
            // Rebuilds the option text of SlideEdit for iCount options. The defaults come from
            // PPTOper.GetOptionText, and each position that had text on the slide keeps that text.
            TagSet.Tags = SlideEdit.Tags;
            switch (ResponseTypeSlideEdit)
            {
                case ResponseType.Group:
                case ResponseType.Choice:
                case ResponseType.Judge:
                case ResponseType.Order:
                case ResponseType.Vote:
                case ResponseType.Grade:
                    string[] arrOldOptionText = PPTOper.GetOptionText(ResponseTypeSlideEdit, iCount);
                    answer = TagSet.LoadValue(TagKey.Slide_OptionText, answer).Value;
                    answer = answer.Replace("\r\n", "\r");
                    answer = answer.Replace("\n", "\r");
                    arrAnswerNew = answer.Split(new string[] { "\r" }, StringSplitOptions.RemoveEmptyEntries);

                    // The slide's current option texts are saved by position in
                    // Slide_OptionTextOld. Positions beyond the new count keep their old tags, so
                    // shrinking from 4 to 2 and growing back to 4 restores options 3 and 4.
                    string[] sltTxt = PPTOper.GetOptionTextBySlide(SlideEdit);
                    if (sltTxt != null)
                    {
                        for (int i = 0; i < sltTxt.Length; i++)
                        {
                            this.TagSet.SetValue(TagKey.Slide_OptionTextOld, (i + 1), sltTxt[i]);
                        }
                    }

                    for (int i = 0; i < arrOldOptionText.Length; i++)
                    {
                        arrOldOptionText[i] = this.TagSet.LoadValue(TagKey.Slide_OptionTextOld, (i + 1),arrOldOptionText[i]).Value;
                    }
                    // Options are joined with CRLF. The option shape is created only when absent,
                    // and it is numbered when KeypadPara_OptionMode is 1.
                    answer = String.Join("\r\n", arrOldOptionText);

                    bool numOption = this.TagSet.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1;
                    if (PPTOper.GetOptionTextLinkShape(SlideEdit) == null)
                        PPTOper.AddShapeOptionText(SlideEdit, answer, numOption);
                    break;
            }
            // For other slide types the answer is still empty here, so the option text tag is
            // cleared.
            TagSet.SetValue(TagKey.Slide_OptionText, answer);

            PowerPoint.Shape sh = PPTOper.GetOptionTextLinkShape(SlideEdit);
            if (sh != null)
            {
                if (sh.HasTextFrame == MsoTriState.msoTrue)
                {
                    // The shape's text is written only when it differs from the new text.
                    if (sh.TextFrame.TextRange.Text != answer)
                        sh.TextFrame.TextRange.Text = answer;
                }
            }
        }

        public void AddSlide()
        {
            // Inserts after the slide being edited. With no slide selected, AddSlide takes the
            // path for a missing current slide.
            AddSlide(SlideEdit);
        }

        /// <summary>
        /// 获取指定题目正确答案
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetSlideCorrectAnswer(Microsoft.Office.Interop.PowerPoint.Slide slide, ResponseType type)
        {
            // Returns the correct-answer tag that matches the score mode: mode 0 reads the first
            // answer tag, mode 1 the second. Other modes and types give an empty string, and
            // Number and Text share Number_CorrectAnswer.
            string sCorrectAnswer = "";
            if (slide == null) return sCorrectAnswer;
            TagSet ts = new TagSet(slide.Tags);
            int iMode = 0;
            try
            {
                switch (type)
                {
                    case ResponseType.Choice:
                        iMode = ts.GetValue(TagKey.Choice_ScoreMode).ToInt;
                        if (iMode == 0)
                            sCorrectAnswer = ts.GetValue(TagKey.Choice_CorrectAnswer).Value;
                        if (iMode == 1)
                            sCorrectAnswer = ts.GetValue(TagKey.Choice_CorrectAnswer2).Value;
                        break;
                    case ResponseType.Judge:
                        iMode = ts.GetValue(TagKey.Judge_ScoreMode).ToInt;
                        if (iMode == 0)
                            sCorrectAnswer = ts.GetValue(TagKey.Judge_CorrectAnswer).Value;
                        if (iMode == 1)
                            sCorrectAnswer = ts.GetValue(TagKey.Judge_CorrectAnswer2).Value;
                        break;
                    case ResponseType.Order:
                        sCorrectAnswer = ts.GetValue(TagKey.Order_CorrectAnswer).Value;
                        break;
                    case ResponseType.Number:
                    case ResponseType.Text:
                        sCorrectAnswer = ts.GetValue(TagKey.Number_CorrectAnswer).Value;
                        break;
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex,false, "");
            }
            return sCorrectAnswer;
        }


        /// <summary>
        /// 获取指定题目错误计分分值
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetSlideWrongScore(Microsoft.Office.Interop.PowerPoint.Slide slide, ResponseType type)
        {
            // Returns the wrong-answer score only when a correct answer is set, and for Choice and
            // Judge only in score mode 0. For example, a Choice slide in mode 1 returns an empty
            // string.
            string sWrongScore = "";
            string sCorrectAnswer = "";
            if (slide == null) return sWrongScore;
            TagSet ts = new TagSet(slide.Tags);
            int iMode = 0;
            try
            {
                switch (type)
                {
                    case ResponseType.Choice:
                        iMode = ts.GetValue(TagKey.Choice_ScoreMode).ToInt;
                        if (iMode == 0)
                        {
                            sCorrectAnswer = ts.GetValue(TagKey.Choice_CorrectAnswer).Value;
                            if (sCorrectAnswer.Length > 0)
                                sWrongScore = ts.GetValue(TagKey.Choice_ScoreWrong).Value;
                        }
                        break;
                    case ResponseType.Judge:
                        iMode = ts.GetValue(TagKey.Judge_ScoreMode).ToInt;
                        if (iMode == 0)
                        {
                            sCorrectAnswer = ts.GetValue(TagKey.Judge_CorrectAnswer).Value;
                            if (sCorrectAnswer.Length > 0)
                                sWrongScore = ts.GetValue(TagKey.Judge_ScoreWrong).Value;
                        }
                        break;
                    case ResponseType.Order:
                        sCorrectAnswer = ts.GetValue(TagKey.Order_CorrectAnswer).Value;
                        if (sCorrectAnswer.Length > 0)
                            sWrongScore = ts.GetValue(TagKey.Order_ScoreWrong).Value;
                        break;
                    case ResponseType.Number:
                    case ResponseType.Text:
                        sCorrectAnswer = ts.GetValue(TagKey.Number_CorrectAnswer).Value;
                        if (sCorrectAnswer.Length > 0)
                            sWrongScore = ts.GetValue(TagKey.Number_ScoreWrong).Value;
                        break;
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex,false, "");
            }
            return sWrongScore;
        }


        /// <summary>
        /// 获取指定题目正确计分分值
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetSlideRightScore(Microsoft.Office.Interop.PowerPoint.Slide slide, ResponseType type)
        {
            // Mirrors GetSlideWrongScore for the right-answer score. Without a correct answer, or
            // in a mode other than 0 for Choice and Judge, it returns an empty string.
            string sRightScore = "";
            string sCorrectAnswer = "";
            if (slide == null) return sRightScore;
            TagSet ts = new TagSet(slide.Tags);
            int iMode = 0;
            try
            {
                switch (type)
                {
                    case ResponseType.Choice:
                        iMode = ts.GetValue(TagKey.Choice_ScoreMode).ToInt;
                        if (iMode == 0)
                        {
                            sCorrectAnswer = ts.GetValue(TagKey.Choice_CorrectAnswer).Value;
                            if (sCorrectAnswer.Length > 0)
                                sRightScore = ts.GetValue(TagKey.Choice_ScoreRight).Value;
                        }
                        break;
                    case ResponseType.Judge:
                        iMode = ts.GetValue(TagKey.Judge_ScoreMode).ToInt;
                        if (iMode== 0)
                        {
                            sCorrectAnswer = ts.GetValue(TagKey.Judge_CorrectAnswer).Value;
                            if (sCorrectAnswer.Length > 0)
                                sRightScore = ts.GetValue(TagKey.Judge_ScoreRight).Value;
                        }
                        break;
                    case ResponseType.Order:
                        sCorrectAnswer = ts.GetValue(TagKey.Order_CorrectAnswer).Value;
                        if (sCorrectAnswer.Length > 0)
                            sRightScore = ts.GetValue(TagKey.Order_ScoreRight).Value;
                        break;
                    case ResponseType.Number:
                    case ResponseType.Text:
                        sCorrectAnswer = ts.GetValue(TagKey.Number_CorrectAnswer).Value;
                        if (sCorrectAnswer.Length > 0)
                            sRightScore = ts.GetValue(TagKey.Number_ScoreRight).Value;
                        break;

                }

            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
            return sRightScore;
        }

        /// <summary>
        /// 刷新数据标签
        /// </summary>
        /// <param name="labelType"></param>
        public void RefreshLabelEdit(DataLabelType labelType)
        {
            // Updates every shape on SlideEdit whose name equals the enum name of labelType, so
            // the case strings below must match DataLabelType names. Nothing happens without a
            // slide.
            PowerPoint.Slide slide = this.SlideEdit;
            if (slide == null)
            {
            }
            else
            {
                try
                {

                    string sLabelName = EnumName<DataLabelType>.GetName(labelType);
                    TagSet tag = null;
                    try
                    {
                        tag = new TagSet(slide.Tags);
                    } 
                    catch(Exception ex)
                    {
                        SystemLog.WriterLog(ex, false, "");
                    }
                    if (tag == null)
                        return;
                    // Counts come from the slide's tags, as stored there by earlier response
                    // handling.
                    int iDueNo = tag.GetValue(TagKey.Slide_Dueno).ToInt;
                    double iParticipateNo = tag.GetValue(TagKey.Slide_ParticipantNum).ToInt;
                    double iVoteNo = tag.GetValue(TagKey.Slide_SubmitNum).ToInt;
                    int iCorrectNo = tag.GetValue(TagKey.Slide_CorrectNum).ToInt;
                    string sVoteMean = tag.GetValue(TagKey.Slide_VoteMean).Value;
                    string sVoteRate = tag.GetValue(TagKey.ResponsePara_VoteRateField).Value;
                    bool haveRate = sVoteRate.Length > 0;
                    // When a vote-rate field is configured, the participant and response counts
                    // come live from GlobalInfo.response instead of the tags.
                    if (haveRate)
                    {
                        iParticipateNo = GlobalInfo.response.GetParticipantNum(Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit, slide);
                        iVoteNo = GlobalInfo.response.GetResponseNum();
                    }
                    string sDataRaw = "";
                    string sPercentBase = tag.GetValue(TagKey.ChartPara_DataPercentBase).Value;
                    double fPB = iParticipateNo;
                    switch (sPercentBase)
                    {
                        case GlobalInfo.crResponse:
                            fPB = iVoteNo;
                            break;
                        case GlobalInfo.crParticipant:
                            break;
                    }
                    // fPB, the base for correct-answer percentages, ends as
                    // GetParticipantNumNoRate when a rate field is set and as the participant
                    // count otherwise.
                    if (haveRate)
                        fPB = GlobalInfo.response.GetParticipantNumNoRate(Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit, slide);
                    else
                        fPB = iParticipateNo;
                    // Missing count is participants minus votes. For example, 30 participants and
                    // 24 votes give 6.
                    double iLostNumber = (iParticipateNo - iVoteNo);
                    foreach (PowerPoint.Shape shpLabel in slide.Shapes)
                    {
                        if (shpLabel.Name == sLabelName)
                        {
                            switch (shpLabel.Name)
                            {
                                case "DUENO":
                                    PPTOper.ShowLabelData(shpLabel, iDueNo.ToString());
                                    break;
                                case "PARTICIPATE":
                                    PPTOper.ShowLabelData(shpLabel, iParticipateNo.ToString());
                                    break;
                                case "VOTENO":
                                    PPTOper.ShowLabelData(shpLabel, iVoteNo.ToString());
                                    break;
                                case "VOTENOP":
                                    // Vote percentages use the participant count as the base: 24
                                    // of 30 with DefPercentDecCount 1 is GetPercent(24, 30, 1).
                                    sDataRaw = ConvertOper.GetPercent(iVoteNo, iParticipateNo, DefPercentDecCount);
                                    PPTOper.ShowLabelData(shpLabel, sDataRaw);
                                    break;
                                case "VOTENOPV":
                                    sDataRaw = ConvertOper.GetPercent(iVoteNo, iParticipateNo, DefPercentDecCount);
                                    PPTOper.ShowLabelData(shpLabel, iVoteNo.ToString() + " (" + sDataRaw + ")");
                                    break;
                                case "VOTEMiss":
                                    PPTOper.ShowLabelData(shpLabel, iLostNumber.ToString());
                                    break;
                                case "VOTEMissP":
                                    sDataRaw = ConvertOper.GetPercent(iLostNumber, iParticipateNo, DefPercentDecCount);
                                    PPTOper.ShowLabelData(shpLabel, sDataRaw);
                                    break;
                                case "VOTEMissPV":
                                    sDataRaw = ConvertOper.GetPercent(iLostNumber, iParticipateNo, DefPercentDecCount);
                                    PPTOper.ShowLabelData(shpLabel, iLostNumber.ToString() + " (" + sDataRaw + ")");
                                    break;
                                case "VOTEMEAN":
                                    PPTOper.ShowLabelData(shpLabel, sVoteMean);
                                    break;
                                case "ANSWER":
                                    string sAnswerData = GetSlideCorrectAnswer(slide, Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit);
                                    // When KeypadPara_OptionMode is 1, the answer goes through
                                    // FormatNumABC before display.
                                    bool numOption = tag.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1;
                                    if (numOption)
                                        sAnswerData = PPTOper.FormatNumABC(sAnswerData);
                                    PPTOper.ShowLabelData(shpLabel, sAnswerData);
                                    break;
                                case "CRRECTNO":
                                    PPTOper.ShowLabelData(shpLabel, iCorrectNo.ToString());
                                    break;
                                case "CRRECTNOP":
                                    sDataRaw = ConvertOper.GetPercent(iCorrectNo, fPB, DefPercentDecCount);
                                    PPTOper.ShowLabelData(shpLabel, sDataRaw);
                                    break;
                                case "CRRECTNOPV":
                                    sDataRaw = ConvertOper.GetPercent(iCorrectNo, fPB, DefPercentDecCount);
                                    PPTOper.ShowLabelData(shpLabel, iCorrectNo.ToString() + " (" + sDataRaw + ")");
                                    break;
                                case "SUMSCORE":
                                    string sSUMScore = tag.GetValue(TagKey.Slide_ScoreSUM).Value;
                                    PPTOper.ShowLabelData(shpLabel, sSUMScore);
                                    break;
                                case "AVGSCORE":
                                    string sAVGScore = tag.GetValue(TagKey.Slide_ScoreAVG).Value;
                                    PPTOper.ShowLabelData(shpLabel, sAVGScore);
                                    break;
                                case "AVGScoreGroup":
                                    string sAVGScoreGroup = tag.GetValue(TagKey.Slide_ScoreAVGGroup).Value;
                                    PPTOper.ShowLabelData(shpLabel, sAVGScoreGroup);
                                    break;
                                case "AVGScoreTableGroup":
                                    string sAVGScoreTableGroup = tag.GetValue(TagKey.Slide_ScoreAVGGroupTable).Value;
                                    break;
                                case "VoteMedian":
                                    string sMedian = tag.GetValue(TagKey.Slide_VoteMedian).Value;
                                    PPTOper.ShowLabelData(shpLabel, sMedian);
                                    break;
                                case "VoteRange":
                                    string sRange = tag.GetValue(TagKey.Slide_VoteRange).Value;
                                    PPTOper.ShowLabelData(shpLabel, sRange);
                                    break;
                            }
                        }
                    }
                    // An answer refresh also redraws the correct-answer marker using the image
                    // from the ribbon's correct-shape button.
                    if (labelType == DataLabelType.ANSWER)
                    {
                        PPTOper.SetCorrectShape(slide, false, Globals.Ribbons.rbTorteNixARS.btnCorrectShape.Image);
                    }

                }
                catch (Exception ex)
                {
                    SystemLog.WriterLog(ex,"");
                }
            }
        }
        #endregion

        public event GeneralLib.DebugEvent DebugEventHandle;

        #region 演示文稿邮件报表

        public void SendEmail(Microsoft.Office.Interop.PowerPoint.Presentation Pres)
        {
            // Reports are emailed only for oemDradeTor, and only when a sender, recipients and
            // report kinds are configured. The database must also hold at least one response, and
            // the user must confirm.
            if (GlobalInfo.OEMLogo != GeneralLib.OEMLogos.oemDradeTor) return;

            //判断设置是否打开了邮箱
            if (string.IsNullOrEmpty(GlobalInfo.sysConfig.EmailSet.MailFromAddress)) return;
            if (GlobalInfo.sysConfig.EmailSet.MailToAddressList.Count < 1) return;
            if (GlobalInfo.sysConfig.ReportEmailList.Count < 1) return;
            //判断答题记录数
            int Count = 0;
            // Counts ST_Response rows on the connection currently open. With no rows, nothing is
            // asked or sent.
            string sSQLCode = "SELECT Count(ST_Response.R_ID) AS RecordCount FROM ST_Response;";

            DataSet dsCount = GlobalInfo.DBOperation.GetDataSet(sSQLCode);
            if (dsCount.Tables.Count > 0)
                Count = ConvertOper.Convert(dsCount.Tables[0].Rows[0][0].ToString()).ToInt;

            dsCount.Dispose();
            if (Count < 1) return;
            // The user confirms before any report is built. The texts come from the language file,
            // with Chinese fallbacks.
            if (MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString("FrmSystemSet", "SendMsgAsk", "是否发送报表邮件？"),
                GlobalInfo.SysLanguage.LPT.ReadString("FrmSystemSet", "SendMsgAskTitle", "报表邮件"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            //发送报表
            string sPresName = "";
            // The subject holds the file name, or "Response" for a null presentation, plus the
            // current time. It is also written to the ReportEmail section of the system ini.
            GlobalInfo.sysConfig.EmailSet.Subject = "Response Report " + DateTime.Now.ToString();
            if (Pres != null)
            {
                sPresName = Path.GetFileName(Pres.FullName);
                GlobalInfo.sysConfig.EmailSet.Subject = Path.GetFileName(Pres.FullName) + " Report " + DateTime.Now.ToString();
                sPresName = "(" + sPresName + ")";
            }
            GlobalInfo.sysConfig.EmailSet.Body = "";
            INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH ).WriteValue("ReportEmail", "MailSubject", GlobalInfo.sysConfig.EmailSet.Subject);
            FrmProgress FrmP = new FrmProgress();
            FrmP.Show();
            // The progress bar has one step per configured report kind, plus one for the send.
            FrmP.proBar.Maximum = GlobalInfo.sysConfig.ReportEmailList.Count + 1;
            FrmP.proBar.Value = 0;
            string sReportTpFolder = GlobalInfo.APP_DIR + "\\Resources\\ReportTemp\\";
            if (!Directory.Exists(sReportTpFolder)) Directory.CreateDirectory(sReportTpFolder);
            GlobalInfo.sysConfig.EmailSet.AttachmentsFileList.Clear();
            ResponseDB.UpdateSlideIndexToDB();
            string sResult = "";
            string sAttachments = "";
            // Each known kind exports an .xlsx into ReportTemp, named from the ribbon button label
            // and the presentation name, for example label + "(Deck.pptx)" + ".xlsx". An unknown
            // kind leaves sResult empty and is skipped by the File.Exists check.
            foreach (string sFunc in GlobalInfo.sysConfig.ReportEmailList)
            {
                sResult = "";
                if (sFunc == "ReportByQuestion")
                {
                    sResult = sReportTpFolder + Globals.Ribbons.rbTorteNixARS.btnReportQuestion.Label + sPresName + ".xlsx";
                    ReportEx.ExportReportQuestion(sResult);
                }
                if (sFunc == "ReportByVoter")
                {
                    sResult = sReportTpFolder + Globals.Ribbons.rbTorteNixARS.btnReportVoter.Label + sPresName + ".xlsx";
                    ReportEx.ExportReportVoter(sResult);
                }
                if (sFunc == "ReportByScore")
                {
                    sResult = sReportTpFolder + Globals.Ribbons.rbTorteNixARS.btnReportScore.Label + sPresName + ".xlsx";
                    ReportEx.ExportReportScore(GlobalInfo.response.ShowNameCol,sResult);
                }
                if (File.Exists(sResult))
                {
                    // Attachments are joined with semicolons for the ini and also added one by one
                    // to AttachmentsFileList.
                    if (sAttachments.Length > 0)
                        sAttachments += ";";
                    sAttachments += sResult;
                    GlobalInfo.sysConfig.EmailSet.AttachmentsFileList.Add(sResult);
                }
                FrmP.proBar.Value += 1;
            }
            INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH ).WriteValue("ReportEmail", "Attachment", sAttachments);
            // A non-empty result from SendExe is shown as the failure message. An empty result
            // counts as success.
            string sExeResult = GlobalInfo.sysConfig.EmailSet.SendExe();
            if (sExeResult.Length > 0)
            {
                MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString("FrmSystemSet", "SendMsgFail", "发送失败！错误信息：") + "\r\n\r\n" + sExeResult);
            }
            else
            {
                FrmP.proBar.Value += 1;
                FrmP.lblMsg.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmSystemSet", "SendMsgSuccess", "发送成功！");
            }
            FrmP.Close();
        }


        #endregion
    }
}
