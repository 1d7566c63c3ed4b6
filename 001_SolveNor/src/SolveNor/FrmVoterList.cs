/*
 * Shows the saved roster in a grid and lets the user edit, insert, delete, import from Excel and
 * export to Excel, keeping several GlobalInfo.response settings (sign-in code column, vote-rate
 * column, name, UID and report columns) in step with the grid. Data flows from Roster.LoadRoster
 * through LoadList into dgvVoterList and the one-row checkbox grid dgvSelectShowCol. Edits flow
 * back through btnSave_Click into Roster.SaveRoster, and an Excel import validates the keypad
 * column, saves, then reloads both Roster and the grids. ShowImportListFile, cellOldValue and
 * ReSave are shared form state: ShowImportList must set the file before the form loads, and
 * CellEnter must record cellOldValue before CellEndEdit or FormClosing compares against it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GeneralLib;

namespace  SolveNor
{
    public partial class FrmVoterList : Form
    {
        public FrmVoterList()
        {
            InitializeComponent();
        }

        //列表信息类
        RosterList Roster = new RosterList();

        /// <summary>
        /// Applies the language texts, fills the grids from the saved roster unless an import is
        /// pending, then builds the field combo lists from the grid headers.
        /// </summary>
        private void FrmVoterList_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // A non-empty ShowImportListFile means FrmVoterList_Shown will import that file and
            // rebuild the grid, so the saved roster is not loaded here.
            if (ShowImportListFile.Length < 1)
            {
                TimerCount Timer = new TimerCount();
                Timer.StartCount();
                Roster.LoadRoster();
                LoadList();
                lblInfo.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "LoadSuccess", "加载数据完成");
                lblInfo.Visible = false;
            }
            LoadVoterField();
            LoadShowNameField();
            // Both branches hide the vote-rate label and combo box, so they stay hidden whatever
            // OEMLogo holds.
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.TorteNix:
                case OEMLogos.ZX:
                    lblFieldVoteRate.Visible = false;
                    cboFieldVoteRate.Visible = false;
                    break;
                default:
                    lblFieldVoteRate.Visible = false;
                    cboFieldVoteRate.Visible = false;
                    break;
            }
        }

        private void FrmVoterList_Shown(object sender, EventArgs e)
        {
            lblFieldShowName.Visible = false;
            cboFiledShowName.Visible = false;

            // Runs the pending import once the form is displayed, then clears the file name so the
            // import happens once per ShowImportList call.
            if (ShowImportListFile.Length > 0)
            {
                ImportList(ShowImportListFile);
                ShowImportListFile = "";
                LoadVoterField();
                LoadShowNameField();
                // Index 1 is the first real column, because LoadShowNameField replaces item 0 with
                // an empty entry.
                if (cboFiledShowName.Items.Count >= 2)
                    cboFiledShowName.SelectedIndex = 1;
            }
        }

        //退出
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //导入数据
        private void btnImport_Click(object sender, EventArgs e)
        {
            // ImportList returns true only after a successful save. SignInCodeIndex 0 means no
            // sign-in column, which makes CheckVoterData skip the sign-in code checks for the new
            // columns.
            bool imported = ImportList();

            if (imported)
                GlobalInfo.response.SignInCodeIndex = 0;
            // The combo lists are rebuilt even when the import fails or is cancelled; a failed
            // import has already reloaded the grid from the saved roster.
            LoadVoterField();
            LoadShowNameField();
            if (cboFiledShowName.Items.Count >= 2)
                cboFiledShowName.SelectedIndex = 1;
        }
        //导出数据
        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportList();
        }

        private void cboFieldSignInCode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds both grids from Roster. Each roster column becomes a text column in
        /// dgvVoterList, named by its ColumnID, and a checkbox column in dgvSelectShowCol, named
        /// "_" plus the ColumnID, both with the same header text.
        /// </summary>
        private void LoadList()
        {
            dgvVoterList.Rows.Clear();
            dgvVoterList.Columns.Clear();
            dgvSelectShowCol.Rows.Clear();
            dgvSelectShowCol.Columns.Clear();
            for (int i = 0; i < Roster.Columns.Count; i++)
            {
                dgvVoterList.Columns.Add(Roster.Columns[i].ColumnID.ToString(), Roster.Columns[i].ColumnName);

                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                chk.Name = "_" + Roster.Columns[i].ColumnID.ToString();
                chk.HeaderText = Roster.Columns[i].ColumnName;
                // The first column is the keypad column. Its checkbox is read-only and set to 1
                // below, so it is always ticked.
                if (i == 0)
                    chk.ReadOnly = true;
                this.dgvSelectShowCol.Columns.Add(chk);
            }
            // dgvSelectShowCol_CellContentClick returns early while the grid is disabled, so
            // ShowReportCol cannot be rewritten while the row is being filled.
            dgvSelectShowCol.Enabled = false;
            dgvSelectShowCol.Rows.Add();
            dgvSelectShowCol.Rows[0].Cells[0].Value = 1;

            if (GlobalInfo.response.ShowReportCol.Length > 0)
            {
                // ShowReportCol is a "||"-joined list of header texts, e.g. "Name||Group" gives
                // {"Name","Group"}. Only columns whose header text matches a part exactly get
                // ticked, so a renamed column loses its setting.
                string[] ary = GlobalInfo.response.ShowReportCol.Split(new string[1] { "||" }, StringSplitOptions.None);
                for (int i = 1; i < dgvSelectShowCol.Columns.Count; i++)
                {
                    string value = dgvSelectShowCol.Columns[i].HeaderText;
                    if(ary.Contains(value))
                        dgvSelectShowCol.Rows[0].Cells[i].Value = 1;
                }
            }
            dgvSelectShowCol.Enabled = true;

            // With a header height of 20, the row becomes 30 and the grid 30 + 40 = 70, leaving
            // room for the header and the single row.
            dgvSelectShowCol.Rows[0].Height = (int)((dgvSelectShowCol.ColumnHeadersHeight) * 1.5);
            dgvSelectShowCol.Height = dgvSelectShowCol.Rows[0].Height + dgvSelectShowCol.ColumnHeadersHeight * 2;
 
            for (int i = 0; i < Roster.Rows.Count; i++)
            {
                dgvVoterList.Rows.Add();
                for (int j = 0; j < Roster.Columns.Count; j++)
                {
                    // Null or empty keypad cells are stored as "" so the cell value is never null;
                    // other columns are copied as they are.
                    if (j == KeypadCol)
                        if (!string.IsNullOrEmpty(Roster.Rows[i].Cells[j]))
                           dgvVoterList.Rows[i].Cells[j].Value = Roster.Rows[i].Cells[j];
                        else
                            dgvVoterList.Rows[i].Cells[j].Value ="";
                    else
                        dgvVoterList.Rows[i].Cells[j].Value = Roster.Rows[i].Cells[j];
                }
            }

            ControlOper.SetGridRowH(dgvVoterList, false);
            dgvVoterList.RefreshEdit();
            try
            {
                // Seeds the baseline for change detection with the first cell's text. An empty
                // grid throws here, and the exception is ignored, leaving the previous value.
                cellOldValue = dgvVoterList.Rows[0].Cells[0].Value.ToString();
            }
            catch { }
        }

        //导出数据-无弹出框
        public static void ExportListNoVisible()
        {
           
            // Static: it loads its own RosterList, so it exports the saved roster without needing
            // an open form, and unsaved grid edits are not included.
            RosterList Roster = new RosterList();
            Roster.LoadRoster();
            string[,] aryTable=Roster.GetArrayTable();
            ExcelOper.ExportArrayToExcel(aryTable, GlobalInfo.SysLanguage.LPT.ReadString("FrmVoterList", "ExcelTitle", "人员名单"));
        }

        //导出数据
        public void ExportList()
        {
            this.Cursor = Cursors.WaitCursor;
            // Exports what the grid currently shows, including edits not yet saved.
            string[,] aryTable = ControlOper.AryFromDataGrid(dgvVoterList);
            ExcelOper.ExportArrayToExcel(aryTable, GlobalInfo.SysLanguage.LPT.ReadString("FrmVoterList", "ExcelTitle", "人员名单"));
            this.Cursor = Cursors.Default;
        }

        //导入数据
        public bool ImportList()
        {
            bool result = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                OpenFileDialog InFile = new OpenFileDialog();
                string FilePath = Properties.Settings.Default.VoterListPath;

                //此文件夹在ClickEdit中需要向上级目录定位
                FilePath = new System.IO.DirectoryInfo(GlobalInfo.GetAppWorkDir()).Parent.FullName + "\\Resources\\RosterList\\";
                // The path ends in a separator, so GetDirectoryName returns the RosterList folder
                // itself.
                if (!string.IsNullOrEmpty(FilePath))
                {
                    InFile.InitialDirectory = System.IO.Path.GetDirectoryName(FilePath);
                }
                InFile.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";
                if (InFile.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file is stored in the application settings before the import
                    // runs, so it is kept even if the import fails.
                    Properties.Settings.Default.VoterListPath = InFile.FileName;
                    Properties.Settings.Default.Save();
                    // result stays false if the dialog is cancelled or an exception is logged
                    // below.
                    result = ImportList(InFile.FileName);
                }
            }
            catch (Exception err)
            {
                SystemLog.WriterLog(err, "");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
             
            return result;
        }

        /// <summary>
        /// Holds a file waiting to be imported. ShowImportList sets it, FrmVoterList_Load reads it
        /// and FrmVoterList_Shown consumes and clears it.
        /// </summary>
        private string ShowImportListFile = "";

        public void ShowImportList(string fileName)
        {
            // Must be set before ShowDialog, because Load and Shown run inside that call.
            ShowImportListFile = fileName;
            this.ShowDialog();
        }

        /// <summary>
        /// Gives every header cell in row 0 a name by replacing empty headers with the localized
        /// "unset" text. For example, headers {"No","","Code"} become {"No",&lt;unset&gt;,"Code"}.
        /// The array is changed in place and returned. A null array makes GetUpperBound throw, so
        /// null is returned unchanged and caught by the null check in ImportList.
        /// </summary>
        public string[,] ReEditRosterList(string[,] ary)
        {
            try
            {
                for (int i = 0; i <= ary.GetUpperBound(1); i++)
                {
                    if (ary[0, i] == "")
                        ary[0, i] = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Unsetting", "未设置");
                }
                return ary;
            }
            catch
            {
                return ary;
            }
        }

        //导入数据
        public bool ImportList(string fileName)
        {
            bool result = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                lblInfo.Visible = true;
                TimerCount Timer = new TimerCount();
                Timer.StartCount();
                lblInfo.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "ImportStart", "开始导入数据...");
                // The grid is emptied before the file is read. Both outcomes below reload it,
                // either from the new or from the previous saved roster.
                dgvVoterList.Rows.Clear();
                dgvVoterList.Columns.Clear();

                ExcelOper ExcelOper = new ExcelOper();
                ExcelOper.OpenExcel(fileName);

                string[,] ImportMap;
                try
                {
                    ImportMap = ExcelOper.ImportToSheetBySheetNum(1);
                    ImportMap = ReEditRosterList(ImportMap);//整理数组补丁
                }
                finally
                {
                    // Closed in finally so the workbook is released even when reading or
                    // ReEditRosterList throws.
                    ExcelOper.CloseExcel();
                }

                //校验数据
                bool ImportOK = true;
                string keypadFormatmsg = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "KeypadFormat", "键盘编号必须为1-9999之间的数字");
                if (ImportMap == null)
                {
                    ImportOK = false;
                    System.Windows.Forms.MessageBox.Show(keypadFormatmsg);
                }
                else
                {
                    System.Collections.Generic.List<String> kpList = new List<string>();
                    // Row 0 holds the headers, so checking starts at row 1 and looks only at
                    // column 0, the keypad number.
                    for (int i = 1; i <= ImportMap.GetUpperBound(0); i++)
                    {
                        string keypadNo = ImportMap[i, 0];
                        int keypadNo2 = 0;
                        // A 12-character value is taken as a UID and is only checked for
                        // duplicates, not for being a number.
                        if (keypadNo.Length == 12)//uid处理
                        {
                            //判断是否已存在，
                            if (kpList.Contains(keypadNo))
                            {
                                ImportOK = false;
                                System.Windows.Forms.MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "KeypadRepeat", "键盘编号重复"));
                            }
                            else
                            {
                                kpList.Add(keypadNo);
                            }

                        }
                        else if (keypadNo.Length > 0)
                        {
                            if (int.TryParse(keypadNo, out keypadNo2))
                            {
                                //控制键盘编号为0-9999之间，其他提示错误
                                if (keypadNo2 < 0 || keypadNo2 > HardwareManageARS.maxKeyID)
                                {
                                    ImportOK = false;
                                    System.Windows.Forms.MessageBox.Show(keypadFormatmsg);
                                }
                                else
                                {
                                    //判断是否已存在，
                                    if (kpList.Contains(keypadNo))
                                    {
                                        ImportOK = false;
                                        System.Windows.Forms.MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "KeypadRepeat", "键盘编号重复"));
                                    }
                                    else
                                    {
                                        kpList.Add(keypadNo);
                                    }
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(keypadFormatmsg);
                                ImportOK = false;
                            }
                        }

                        // The first failing row shows one message and stops the scan; ImportOK
                        // then blocks the save.
                        if (ImportOK == false)
                        {
                            break;
                        }
                    }
                }
                lblInfo.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "GetExcelData", "获取Excel数据完成");
                this.Cursor = Cursors.WaitCursor;

                // The later steps run only when validation passed and SaveRoster reports success.
                if (ImportOK && Roster.SaveRoster(ImportMap, true, GlobalInfo.DBOperation))
                    {
                        lblInfo.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "SaveSuccess", "保存数据完成");
                        //导入后，重新设置报告的显示姓名字段为Excel中名单
                        if (Roster.Columns.Count > 1)
                            GlobalInfo.response.ShowNameCol = Roster.Columns[1].ColumnName;
                        else
                            GlobalInfo.response.ShowNameCol = "";

                        // The same array is also written through a separate connection opened by
                        // SaveRosterToTempDB; its result is not checked here.
                        SaveRosterToTempDB(ImportMap);

                        //重新加载数据到缓存
                        Roster.LoadRoster();

                        LoadList();
                    // RosterList.RosterLoad is a shared instance elsewhere in the program and is
                    // reloaded only when it exists.
                    if (RosterList.RosterLoad != null)
                        RosterList.RosterLoad.LoadRoster();
                //通知验证码页面，当键盘站人员名单后台重新加载时
                if (GlobalInfo.OEMLogo != OEMLogos.oem3eAnalyzer)
                    GlobalInfo.response.EnableList = true;
                //清除签到页面中的PPT字段缓存
                PPTOper.ClearPersonAuthor();
                //更新签到页面数据
                ((IPanel)Globals.TorteNixARSAddIn.PPTEdit.Panel.PanelShow).LoadData();
                // result becomes true only when SaveRoster reported success; the sign-in panel is
                // refreshed only in that case.
                result = true;
                }
                else
                { 
                // The grid was cleared before the import, so the previously saved roster is
                // reloaded to refill it.
                Roster.LoadRoster();
                LoadList();
                lblInfo.Text = GlobalInfo.SysLanguage.LPT.ReadString("FrmPollList", "ImportFail", "导入失败");                  
                }
            }
            catch (Exception err)
            {
                SystemLog.WriterLog(err, "");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            return result;
        }

        /// <summary>
        /// Opens its own connection in ACCESS_DATASOUREMODE, runs GlobalInfo.UpdateDB on it before
        /// saving, and closes it in finally. The result is true whenever no exception is raised.
        /// </summary>
        private bool SaveRosterToTempDB(string[,] aryTable)
        {
            bool result=false;
            try
            {
                DBOper DBTemp = new DBOper();
                DBTemp.OpenConn(GlobalInfo.ACCESS_DATASOUREMODE, "");
                try
                {
                    GlobalInfo.UpdateDB(DBTemp);
                    Roster.SaveRoster(aryTable, true, DBTemp);
                }
                finally
                {
                    DBTemp.CloseConn();
                }
                result = true;
            }
            catch (Exception err)
            {
                SystemLog.WriterLog(err, "");
            }
            return result;
        }

        /// <summary>
        /// Text of a cell when it was entered. CellEndEdit and FormClosing compare against it to
        /// see whether an edit changed anything.
        /// </summary>
        string cellOldValue = "";

        //删除数据
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Marks the data as changed. The removal is only persisted when btnSave_Click runs,
            // either directly or from CellEndEdit or FormClosing.
            ReSave = true;
            try
            {
                if (dgvVoterList.CurrentRow != null)
                    dgvVoterList.Rows.Remove(dgvVoterList.CurrentRow);
            }
            catch (Exception err)
            {
                SystemLog.WriterLog(err, "");
            }            
        }
        //插入数据
        private void btnInsert_Click(object sender, EventArgs e)
        {
            ReSave = true;
            try
            {
                // The new row goes right after the current row, or at the end when no row is
                // current. Row heights are then re-applied so the new row matches the others.
                if (dgvVoterList.CurrentRow != null)
                    dgvVoterList.Rows.Insert(dgvVoterList.CurrentRow.Index + 1, 1);
                else
                    dgvVoterList.Rows.Add();
                ControlOper.SetGridRowH(dgvVoterList, false);
            }
            catch (Exception err)
            {
                SystemLog.WriterLog(err, "");
            }
        }
        //检查编辑数据的有效性
        private bool CheckVoterData(out string msg)
        {
            List<string> kpList = new List<string>();
            List<string> codeList = new List<string>();
            msg = "";
            for (int i = 0; i < dgvVoterList.Rows.Count; i++)
            {
                string keypad = "";
                string code ="";
                try
                {
                    // EditedFormattedValue includes a value still being typed, so an uncommitted
                    // edit is validated too. A failing read leaves keypad empty.
                    keypad = dgvVoterList.Rows[i].Cells[0].EditedFormattedValue.ToString();
                }
                catch { }
                if (keypad.Length>0)
                {
                        if ( keypad=="")
                        {
                            msg= GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "KeyIDNull", "键盘编号不允许为空");
                            return false;
                        }
                    

                    if (kpList.Contains(keypad))
                    {
                        msg = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "KeyIDRep", "键盘编号不允许重复");
                        return false;
                    }
                    kpList.Add(keypad);
                }

                if (GlobalInfo.response.SignInCodeIndex != 0)
                {
                    try
                    {
                         code=dgvVoterList.Rows[i].Cells[GlobalInfo.response.SignInCodeIndex].EditedFormattedValue.ToString();
                    }
                    catch { }
                    // The pattern needs at least one digit, so an empty code already fails here
                    // with the format message.
                    if (!PublicFunction.IsMatchWith  (code, "^[0-9]+$"))
                    {
                        msg = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "SignCodeFormat", "签到码只允许输入数字");
                        return false;
 
                    }
                    if (code == "")
                    {
                        msg = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "SignCodeNull", "签到码字段不允许为空");
                        return false;
                    }
                    if (codeList.Contains(code))
                    {
                        msg = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "SignCodeRep", "签到码字段不允许重复");
                        return false;
                    }
                    codeList.Add(code);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the string's UTF-8 byte count exceeds its character count, i.e. it
        /// contains a non-ASCII character. "ab" gives 2 bytes for 2 characters (false), and "é"
        /// gives 2 bytes for 1 character (true).
        /// </summary>
        private bool CheckEncode(string srcString)
        {
            int len = srcString.Length;
            int enlen = System.Text.Encoding.UTF8.GetBytes(srcString).Length;
            bool flg = false;
            if (len < enlen)
            {
                flg = true;
            }
            return flg;
        }

        //载入选择的姓名字段
        private void LoadVoterField()
        {
            try
            {
                // Item i matches grid column i, and item 0 is blanked, so a combo index equals a
                // grid column index and 0 means no column.
                cboFieldSignInCode.Items.Clear();
                for (int i = 0; i < dgvVoterList.ColumnCount; i++)
                {
                    cboFieldSignInCode.Items.Add(dgvVoterList.Columns[i].HeaderText);

                }
                cboFieldSignInCode.Items[0] = "";
                cboFieldSignInCode.SelectedIndex = GlobalInfo.response.SignInCodeIndex;

                // Starting with "" and then adding columns from index 1 keeps the same index
                // mapping as the sign-in combo.
                cboFieldVoteRate.Items.Clear();
                cboFieldVoteRate.Items.Add("");
                for (int i = 1; i < dgvVoterList.ColumnCount; i++)
                {
                    cboFieldVoteRate.Items.Add(dgvVoterList.Columns[i].HeaderText);

                }
                // A stored index beyond the item count throws, and the exception is swallowed. A
                // failure at the sign-in combo also skips the whole vote-rate setup, and a grid
                // with no columns fails at Items[0].
                cboFieldVoteRate.SelectedIndex = GlobalInfo.response.VoteRateIndex ;
            }
            catch (Exception )
            {
            }

        }
        //载入姓名显示字段（键盘身份，唯一码）选择项
        private void LoadShowNameField()
        {
            try
            {
                // Same blank-at-0 list as the sign-in combo. Here the choice is restored by text,
                // because ShowNameCol stores a column name, not an index.
                cboFiledShowName.Items.Clear();
                for (int i = 0; i < dgvVoterList.ColumnCount; i++)
                {
                    cboFiledShowName.Items.Add(dgvVoterList.Columns[i].HeaderText);

                }
                cboFiledShowName.Items[0] = "";//编号作为显示的字段
                if (cboFiledShowName.Items.Contains(GlobalInfo.response.ShowNameCol))
                    cboFiledShowName.Text = GlobalInfo.response.ShowNameCol;
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, false,"");
            }
            try
            {
                cboFieldUID.Items.Clear();
                for (int i = 0; i < dgvVoterList.ColumnCount; i++)
                {
                    cboFieldUID.Items.Add(dgvVoterList.Columns[i].HeaderText);
                }
                cboFieldUID.Items[0] = "";//编号作为显示的字段
                // Disabled while Text is set so cboFieldUID_SelectedIndexChanged returns early and
                // does not write UIDCol back during loading. Both the normal and the exception
                // path re-enable it.
                cboFieldUID.Enabled = false;
                if (cboFieldUID.Items.Contains(GlobalInfo.response.UIDCol))
                    cboFieldUID.Text = GlobalInfo.response.UIDCol;
                cboFieldUID.Enabled = true;
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e,false, "");
                cboFieldUID.Enabled = true;
            }
        }

        //显示姓名字段切换
        private void cboFiledShowName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //保存人员名单
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves the grid when validation passes; otherwise it shows the message and leaves
            // ReSave as it was.
            string msg = "";
            if (!CheckVoterData(out msg))
            {
                System.Windows.Forms.MessageBox.Show(msg);
                return;
            }

            // Row 0 of the array holds the headers and grid row i goes to array row i + 1,
            // matching the layout ImportList passes to SaveRoster. A cell that cannot be read is
            // stored as "".
            string[,] aryTable = new string[dgvVoterList.Rows.Count + 1, dgvVoterList.Columns.Count];
            for (int j = 0; j < dgvVoterList.ColumnCount; j++)
            {
                try
                { 
                    aryTable[0, j] = dgvVoterList.Columns[j].HeaderText;
                }
                catch { }
            }
            for (int i = 0; i < dgvVoterList.Rows.Count; i++)
            {  
                for (int j = 0; j < dgvVoterList.Columns.Count; j++)
                {
                    try
                    {  
                        aryTable[i + 1, j] = dgvVoterList.Rows[i].Cells[j].EditedFormattedValue.ToString();
                    }
                    catch
                    {
                        aryTable[i + 1, j] = "";
                    }
                }
            }
            // Saved before the keypad conversion below, so the roster keeps the text form of each
            // value.
            Roster.SaveRoster(aryTable, false);
            ReSave = false;
            //删除后重新排列
            for (int i = 0; i < dgvVoterList.Rows.Count; i++)
            {
                if(dgvVoterList.Rows[i].Cells[KeypadCol].Value!=null)
                    if (dgvVoterList.Rows[i].Cells[KeypadCol].Value.ToString().Length > 0)
                    {
                        int kd = 0;
                        // Parseable keypad texts become ints so Sort orders them by number: as
                        // text "10" sorts before "9", as ints 9 comes first.
                        if (int.TryParse(dgvVoterList.Rows[i].Cells[KeypadCol].Value.ToString(), out kd))
                            dgvVoterList.Rows[i].Cells[KeypadCol].Value = kd;
                    }
            }

            try
            {
                // Any exception from Sort is ignored and the rows keep their current order.
                dgvVoterList.Sort(dgvVoterList.Columns[KeypadCol], System.ComponentModel.ListSortDirection.Ascending);
            }
            catch
            { }
        }

        //签到码字段切换
        private void cboFieldSignInCode_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The combo index equals the grid column index, so 0 turns off the sign-in checks in
            // CheckVoterData.
            GlobalInfo.response.SignInCodeIndex = cboFieldSignInCode.SelectedIndex;
        }

        //投票权重字段切换
        private void cboFieldVoteRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalInfo.response.VoteRateIndex = cboFieldVoteRate.SelectedIndex;
            GlobalInfo.response.EnableList = GlobalInfo.response.EnableList;
        }

        /// <summary>
        /// Rebuilds the sign-in code cache after InitRosterInfo. Each row adds its keypad text as
        /// the key and the text of the SignInCodeIndex column as the value; with index 0 that is
        /// the keypad text itself. Rows whose read or Add throws, such as those with a null cell
        /// value, are skipped.
        /// </summary>
        private void FrmVoterList_FormClosed(object sender, FormClosedEventArgs e)
        {
            //加载验证码
            GlobalInfo.response.InitRosterInfo();
            //缓存起来第一列和需要加载的验证码列数据
            GlobalInfo.response.SignInCode.Clear();
            for (int i = 0; i < dgvVoterList.Rows.Count; i++)
            {
                try
                {
                    GlobalInfo.response.SignInCode.Add(dgvVoterList.Rows[i].Cells[0].EditedFormattedValue.ToString(), dgvVoterList.Rows[i].Cells[GlobalInfo.response.SignInCodeIndex].Value.ToString());
                }
                catch { }
            }
        }

        private void dgvVoterList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Records the cell's text on entry as the baseline for CellEndEdit; an unreadable
                // cell counts as "".
                cellOldValue = dgvVoterList.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
            }
            catch
            {
                cellOldValue = "";
            }
        }

        private void dgvVoterList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string objCell = "";
            try
            {
                objCell = dgvVoterList.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString();
            }
            catch
            {
                objCell = "";
            }
            // Only a real change saves. Changing "3" to "4" saves at once, while typing "3" again
            // over "3" does nothing.
            if (cellOldValue != objCell)
            {
                ReSave = true;
                btnSave_Click(null, null);
            }
            cellOldValue = objCell;
        }
        /// <summary>
        /// Set by insert, delete and changed edits, and cleared only after btnSave_Click passes
        /// validation.
        /// </summary>
        private bool ReSave = false;

        /// <summary>
        /// Column index of keypad numbers for LoadList and btnSave_Click; CheckVoterData and
        /// FormClosed read column 0 directly.
        /// </summary>
        private int KeypadCol = 0;


        /// <summary>
        /// An edit still open in the current cell is compared with cellOldValue first, so a change
        /// not yet committed also sets ReSave.
        /// </summary>
        private void FrmVoterList_FormClosing(object sender, FormClosingEventArgs e)
        {
            string objCell = "";
            try
            {
                objCell = dgvVoterList.CurrentCell.EditedFormattedValue.ToString();
            }
            catch
            {
                objCell = "";
            }
            if (cellOldValue != objCell)
                ReSave = true;
            cellOldValue = objCell;
            if (ReSave)
            {
                // When ReSave is set, the data is saved here before the question is asked.
                // Answering Yes saves again, and Cancel ends false, so the form closes whichever
                // button is chosen.
                btnSave_Click(null, null);

                if (MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "IsSave", "当前数据已修改，是否保存"), GlobalInfo.GetAppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    e.Cancel = true;
                    btnSave_Click(null, null);
                    e.Cancel = false;
                }
            }
            else
                e.Cancel = false;
        }

        //切换UID字段
        private void cboFieldUID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // UIDCol is written only for a user change. LoadShowNameField disables the combo while
            // it sets the text, and the blank item 0 stores "".
            if(!cboFieldUID.Visible)
                return;
            if (!cboFieldUID.Enabled)
                return;
            GlobalInfo.response.UIDCol = cboFieldUID.Text;
        }

        private void lblFieldUID_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Places the roster grid 3 pixels below the checkbox grid, or back at its top when that
        /// grid is hidden, and fills the rest of pnlFill. For example, Top 34 and height 70 give
        /// Bottom 104, so the grid starts at 107 and gets 530 - 107 = 423 pixels.
        /// </summary>
        private void chkSelectShowCol_CheckedChanged(object sender, EventArgs e)
        {
            dgvSelectShowCol.Visible = chkSelectShowCol.Checked;
            if (dgvSelectShowCol.Visible)
                dgvVoterList.Top = dgvSelectShowCol.Bottom + 3;
            else
                dgvVoterList.Top = dgvSelectShowCol.Top;
            dgvVoterList.Height = pnlFill.Height - dgvVoterList.Top;
        }

        private void dgvSelectShowCol_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!dgvSelectShowCol.Enabled)
                return;

            int rowNum = e.RowIndex;
            int colNum = e.ColumnIndex;
            //从1开始
            if (rowNum < 0)
                return;

            // Column 0 is the read-only keypad checkbox, so clicks on it and on the header row
            // change nothing.
            if (colNum < 1)
                return;
            List<string> lst = new List<string>();
            for (int i = 1; i < this.dgvSelectShowCol.ColumnCount; i++)
            {

                var cell = dgvSelectShowCol.Rows[rowNum].Cells[i];
                bool isChecked = (bool)cell.FormattedValue;
                // EditedFormattedValue is read because the clicked checkbox's new state is not yet
                // committed when CellContentClick fires.
                bool val = (bool)cell.EditedFormattedValue;
                if (val == true)
                    lst.Add(dgvSelectShowCol.Columns[i].HeaderText);
            }
            // Ticked Name and Group give "Name||Group", which LoadList splits back by header text.
            string res = string.Join("||", lst);
            GlobalInfo.response.ShowReportCol = res;
        }
 
  

    }
}
