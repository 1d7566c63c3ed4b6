/*
 * Keeps an in-memory copy of the roster stored in ST_RosterColumn, ST_RosterRow and
 * ST_RosterValue, and writes an edited grid back to those tables. Loading must run in the order
 * LoadCloumn, LoadRow, LoadValue, as LoadRoster does: rows size their cell arrays from the column
 * count, and values are placed by looking up their column and row by ID. SaveRoster rewrites the
 * tables inside one transaction, reloads them to learn the new IDs, then links ST_Voter records to
 * rows by the text in the first column. Meeting-wide settings are read and written live against
 * the ST_Meet row whose M_ID is '0', and a static cached instance serves column-name lookups.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 网络表列属性
    /// </summary>
    public class RosterCloumn
    {
        /// <summary>
        /// 名称ID
        /// </summary>
        public int ColumnID { get; set; }
        /// <summary>
        /// 索引
        /// </summary>
        public int ColumnIndex { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string ColumnName { get; set; }
        /// <summary>
        /// 创建网络表的内存结构
        /// </summary>
        public RosterCloumn()
        {
        }
    }

    /// <summary>
    /// 网络表行属性
    /// </summary>
    public class RosterRow
    {
        /// <summary>
        /// 名称ID
        /// </summary>
        public int RowID { get; set; }
        /// <summary>
        /// 索引
        /// </summary>
        public int RowIndex { get; set; }
        /// <summary>
        /// 文本行
        /// </summary>
        public string[] Cells { get; set; }
        /// <summary>
        /// 创建网络表的内存结构
        /// </summary>
        public RosterRow()
        {
        }
    }

    /// <summary>
    /// 网络表管理，包括修改表头、表格数据等
    /// </summary>
    public class RosterList
    {
        /// <summary>
        /// 投票率所在的列名
        /// </summary>
        public const string RateIndexColName = "M_VoteRateColumn";
        /// <summary>
        /// 表头数组
        /// </summary>
        public TDictionary<string, RosterCloumn> Columns { get; set; }
        /// <summary>
        /// 表格数组
        /// </summary>
        public TDictionary<string, RosterRow> Rows { get; set; }

        /// <summary>
        /// 会议号
        /// </summary>
        public string MeetID { get; set; }

        /// <summary>
        /// 遥控器ID的列号，默认为0
        /// </summary>
        public int KeypadIdColumnIndex { get; set; }
        /// <summary>
        /// 签到码的列号，默认为-1
        /// </summary>
        public int SingnInCodeColumnIndex { get; set; }
        /// <summary>
        /// 创建网络表的内存结构
        /// </summary>
        public RosterList()
        {
            // Both collections are keyed by the database ID as a string. Elsewhere in this class
            // they are also read by integer position (Columns[c], Rows[i]), and the load methods
            // add entries in RC_Index and RR_Index order.
            Columns = new TDictionary<string, RosterCloumn>();
            Rows = new TDictionary<string, RosterRow>();
            // In a fresh instance MeetID is still null at this point, so it always starts as an
            // empty string. The keypad ID column defaults to 0 and the sign-in code column to -1.
            if (MeetID == null)
                MeetID = "";
            KeypadIdColumnIndex = 0;
            SingnInCodeColumnIndex = -1;
        }

        /// <summary>
        /// 签到号在第几列
        /// </summary>
        public int SignInCodeIndex
        {
            get
            {
                // The value is read from ST_Meet on every access and is not cached. The result
                // stays 0 when the query fails, the row is missing, or the stored field cannot be
                // cast directly to int; a null field throws on the cast and is caught below.
                int result = 0;
                try
                {
                    string strSQL = "Select M_SignInCodeColumn From ST_Meet Where M_ID='0'";
                    DataSet ds = GlobalInfo.DBOperation.GetDataSet(strSQL);
                    DataTable dt = ds.Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        try
                        {
                            result = (int)dt.Rows[0]["M_SignInCodeColumn"];
                        }
                        catch
                        {
                            result = 0;
                        }
                    }
                }
                catch (Exception e)
                {
                    SystemLog.WriterLog(e, "");
                }
                return result;
            }
            set
            {
                try
                {
                    // The value goes into the SQL as a plain integer literal. A failure is only
                    // logged, so the caller gets no signal that the update did not happen.
                    string strSQL = "Update ST_Meet Set M_SignInCodeColumn=" + value.ToString() + " Where M_ID='0'";
                    GlobalInfo.DBOperation.ExecuteNonQuery(strSQL);
                }
                catch (Exception e)
                {
                    SystemLog.WriterLog(e, "");
                }
            }
        }

        /// <summary>
        /// 投票率所在的列号
        /// </summary>
        public int VoteRateIndex
        {
            get
            {
                // Adds the M_VoteRateColumn integer field, default 0, so that both the getter and
                // the setter can run against a database that lacks it. This call sits outside the
                // try block, so an error here reaches the caller.
                GlobalInfo.DBOperation.AddTableColumnInt("ST_Meet", RateIndexColName, 0);//确保字段存在
                int result = 0;
                try
                {
                    string strSQL = "Select M_VoteRateColumn From ST_Meet Where M_ID='0'";
                    DataSet ds = GlobalInfo.DBOperation.GetDataSet(strSQL);
                    DataTable dt = ds.Tables[0];
                    // The field's text goes through the string conversion helper's ToInt, not
                    // through the direct cast that SignInCodeIndex uses.
                    if (dt.Rows.Count > 0)
                        result = dt.Rows[0][RateIndexColName].ToString().Convert().ToInt;
                }
                catch (Exception e)
                {
                    SystemLog.WriterLog(e, "");
                }
                return result;
            }
            set
            {
                GlobalInfo.DBOperation.AddTableColumnInt("ST_Meet", RateIndexColName, 0);//确保字段存在
                try
                {
                    string strSQL = "Update ST_Meet Set M_VoteRateColumn=" + value.ToString() + " Where M_ID='0'";
                    GlobalInfo.DBOperation.ExecuteNonQuery(strSQL);
                }
                catch (Exception e)
                {
                    SystemLog.WriterLog(e, "");
                }
            }
        }

        /// <summary>
        /// 网络表状态，默认为false
        /// </summary>
        public bool RosterEnabled
        {
            get
            {
                // Returns false when the query fails, no table or row comes back, or the stored
                // field is not a boolean. The database is queried on every read, and LoadValue
                // reads this property each time it runs.
                bool result = false;
                try
                {
                    string strSQL = "Select M_RosterEnabled From ST_Meet Where M_ID='0'";
                    DataSet ds = GlobalInfo.DBOperation.GetDataSet(strSQL);
                    if (ds.Tables.Count > 0)
                    {
                        DataTable dt = ds.Tables[0];
                        if (dt.Rows.Count > 0)
                            result = (bool)dt.Rows[0]["M_RosterEnabled"];
                    }
                }
                catch (Exception e)
                {
                    SystemLog.WriterLog(e, "");
                }
                return result;
            }
            set
            {
                try
                {
                    // bool.ToString yields "True" or "False", and that text is spliced into the
                    // SQL as the literal. A database error is only logged.
                    string strSQL = "Update ST_Meet Set M_RosterEnabled=" + value.ToString() + " Where M_ID='0'";
                    GlobalInfo.DBOperation.ExecuteNonQuery(strSQL);
                }
                catch (Exception e)
                {
                    SystemLog.WriterLog(e, "");
                }
            }
        }

        /// <summary>
        /// 读取网络表表头，生成内存结构
        /// </summary>
        /// <param name="dbOperation"></param>
        /// <returns></returns>
        public bool LoadCloumn(DBOper dbOperation)
        {
            // Columns is cleared first, so a failure part-way through leaves only the columns read
            // so far, and the method returns false.
            bool result = false;
            try
            {
                Columns.Clear();
                string strSQL = "Select * From ST_RosterColumn Order By RC_Index Asc";
                DataSet ds = dbOperation.GetDataSet(strSQL);
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        RosterCloumn info = new RosterCloumn();
                        info.ColumnID = dt.Rows[i]["RC_ID"].ToString().Convert().ToInt;
                        // ColumnIndex is the 1-based position in RC_Index order, not the stored
                        // RC_Index value; for example, three columns with RC_Index 1, 5 and 9 get
                        // 1, 2 and 3. LoadValue subtracts 1 to index Cells, and SaveRoster treats
                        // ColumnIndex 1 as the column whose text is matched against V_KeypadID.
                        info.ColumnIndex = i + 1;
                        info.ColumnName = dt.Rows[i]["RC_Name"].ToString();
                        // The column is keyed by its ID string so that LoadValue can find it from
                        // the RC_ID stored in ST_RosterValue.
                        Columns.Add(info.ColumnID.ToString(), info);
                    }
                }
                result = true;
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
            return result;
        }

        /// <summary>
        /// 保存VID和RID的对应关系
        /// </summary>
        private Dictionary<string, string> VIDToRIDs = null;
        /// <summary>
        /// 生成VID和RID的对应表
        /// </summary>
        /// <param name="dbOperation">数据库</param>
        public void LoadVIDToRID(DBOper dbOperation)
        {
            // The map is reused across calls and emptied, so voters removed from ST_Voter drop out
            // on reload. Only the first RR_ID seen for a given V_ID is kept. There is no try block
            // here, so a query error propagates; when this is called from LoadRow, such an error
            // makes LoadRow return false. GetRowByVoterID needs this map to have been built first,
            // since it starts as null.
            if (VIDToRIDs == null)
                VIDToRIDs = new Dictionary<string, string>();
            VIDToRIDs.Clear();
            string strSQL = "Select * From ST_Voter";
            dbOperation.OpenDataSet(strSQL);
            if (dbOperation.DataSet.Tables.Count < 1)
                return;
            DataTable dtVoter = dbOperation.DataSet.Tables[0];
            for (int i = 0; i < dtVoter.Rows.Count; i++)
            {
                string vid = dtVoter.Rows[i]["V_ID"].ToString().Convert().Value;
                string rid = dtVoter.Rows[i]["RR_ID"].ToString().Convert().Value;
                if (!VIDToRIDs.ContainsKey(vid))
                    VIDToRIDs.Add(vid, rid);
            }
            dbOperation.CloseDataSet();
        }

        /// <summary>
        /// 根据VoterID获取网络表的行ID
        /// </summary>
        /// <param name="vid">VoterID</param>
        /// <returns></returns>
        public RosterRow GetRowByVoterID(string vid)
        {
            RosterRow result = null;
            // The lookup takes two steps: V_ID to RR_ID through the voter map, then RR_ID to the
            // loaded row. It returns null when either step misses, for example for a voter not
            // linked to any loaded row.
            if (VIDToRIDs.ContainsKey(vid))
            {
                string rid = VIDToRIDs[vid];
                if (Rows.Contains(rid))
                    result = Rows[rid];
            }
            return result;
        }

        /// <summary>
        /// 读取网络表行表头，生成基本内存结构
        /// </summary>
        /// <param name="dbOperation"></param>
        /// <returns></returns>
        public bool LoadRow(DBOper dbOperation)
        {
            bool result = false;
            try
            {
                Rows.Clear();
                string strSQL = "Select * From ST_RosterRow Order By RR_Index ASC";
                DataSet ds = dbOperation.GetDataSet(strSQL);
                DataTable dt = ds.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RosterRow info = new RosterRow();
                    info.RowID = dt.Rows[i]["RR_ID"].ToString().Convert().ToInt;
                    // RowIndex is the 1-based position in RR_Index order; the stored RR_Index
                    // value only decides the order.
                    info.RowIndex = i + 1;
                    // Cells is sized from the current Columns.Count, so LoadCloumn must already
                    // have run. With no columns loaded, each row gets an empty array.
                    info.Cells = new string[Columns.Count];
                    Rows.Add(info.RowID.ToString(), info);
                }
                LoadVIDToRID(dbOperation);
                result = true;
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
            return result;
        }

        /// <summary>
        /// 索引表，键值对关系为keyid-RosterRow
        /// 此索引必须在LoadValue()之后有效
        /// </summary>
        private Dictionary<string, RosterRow> DicKeyToRow = new Dictionary<string, RosterRow>();
        /// <summary>
        /// 按列索引遍历行
        /// </summary>
        /// <param name="keyId"></param>
        /// <returns></returns>
        public RosterRow GetRowByKeyId(string keyId)
        {
            // Finds a row by the text of its first cell, using the index LoadValue builds. It
            // returns null before LoadValue has run, or when no row carries that text.
            RosterRow result = null;
            if (DicKeyToRow.ContainsKey(keyId))
                result = DicKeyToRow[keyId];
            return result;
        }

        /// <summary>
        /// 写入网络表数据到内存结构
        /// </summary>
        /// <param name="dbOperation"></param>
        /// <returns></returns>
        public bool LoadValue(DBOper dbOperation)
        {
            bool result = false;
            try
            {
                string strSQL = "SELECT ST_RosterValue.RR_ID, ST_RosterValue.RC_ID, ST_RosterRow.RR_Index, ST_RosterColumn.RC_Index, ST_RosterValue.RV_Text FROM ST_RosterColumn INNER JOIN (ST_RosterRow INNER JOIN ST_RosterValue ON ST_RosterRow.RR_ID = ST_RosterValue.RR_ID) ON ST_RosterColumn.RC_ID = ST_RosterValue.RC_ID";
                DataSet ds = dbOperation.GetDataSet(strSQL);
                DataTable dt = ds.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string rrID = dt.Rows[i]["RR_ID"].ToString();
                    string rcID = dt.Rows[i]["RC_ID"].ToString();
                    // The cell position comes from the column's 1-based ColumnIndex; for example,
                    // a value for the third loaded column lands in Cells[2]. Columns and Rows must
                    // therefore already be loaded from the same database state as these values.
                    int cellIndex = Columns[rcID].ColumnIndex - 1;
                    Rows[rrID].Cells[cellIndex] = dt.Rows[i]["RV_Text"].ToString();
                }
                // When the roster is enabled, the name of the second column (position 1) becomes
                // the displayed name column. It falls back to the first column when there is only
                // one, and with no columns the setting is left unchanged.
                if (RosterEnabled)
                {
                    if (Columns.Count > 1)
                        GlobalInfo.response.ShowNameCol = Columns[1].ColumnName;
                    else if (Columns.Count > 0)
                        GlobalInfo.response.ShowNameCol = Columns[0].ColumnName;
                }

                // The key index is rebuilt on each load from Cells[0], the first column's text.
                // Rows whose first cell is null or empty are left out, and when several rows share
                // the same text, the earliest row in RR_Index order wins.
                DicKeyToRow.Clear();
                for (int i = 0; i < Rows.Count; i++)
                {
                    string key = Rows[i].Cells[0];
                    if (!string.IsNullOrEmpty(key))
                    {
                        if (key.Length > 0)
                        {
                            if (!DicKeyToRow.ContainsKey(key))
                                DicKeyToRow.Add(key, Rows[i]);
                        }
                    }
                }
                result = true;
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
            return result;
        }

        /// <summary>
        /// 读取整个网络表
        /// </summary>
        /// <returns></returns>
        public bool LoadRoster()
        {
            // Each step runs only if the previous one returned true, because each depends on the
            // structures the previous one built. The first false stops the chain and is returned.
            // All steps use the global database connection.
            bool result = false;
            result = LoadCloumn(GlobalInfo.DBOperation);
            result = result && LoadRow(GlobalInfo.DBOperation);
            result = result && LoadValue(GlobalInfo.DBOperation);
            return result;
        }

        /// <summary>
        /// 获得二维数组形式的网络表
        /// </summary>
        /// <returns></returns>
        public string[,] GetArrayTable()
        {
            string[,] result = null;
            // Row 0 holds the column names and data starts at row 1, so the array has one more row
            // than Rows; for example, 3 columns and 2 roster rows give string[3, 3]. Because rows
            // is at least 1, null is returned only when no columns are loaded.
            int rows = 1 + Rows.Count;
            int cols = Columns.Count;
            if (rows > 0 && cols > 0)
            {
                result = new string[rows, cols];
                for (int c = 0; c < cols; c++)
                {
                    result[0, c] = Columns[c].ColumnName;
                }

                for (int r = 1; r < rows; r++)
                {
                    for (int c = 0; c < cols; c++)
                    {
                        result[r, c] = Rows[r - 1].Cells[c];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 保存网络表，没有网络表时先创建
        /// </summary>
        /// <param name="aryTable"></param>
        public bool SaveRoster(string[,] aryTable)
        {
            // Saves both the header and the data through the global database connection, and
            // reloads values afterwards by way of the overloads below.
            return SaveRoster(aryTable, true);
        }

        /// <summary>
        /// 保存网络表，没有网络表时先创建
        /// </summary>
        /// <param name="aryTable"></param>
        public bool SaveRoster(string[,] aryTable, bool beSaveColumns, DBOper dbOperation, bool beLoadData = true)
        {
            // aryTable uses the GetArrayTable layout: row 0 is the header, rows 1..n are data, and
            // there is one array column per roster column. All database changes run in one
            // transaction. On any exception the error is logged, the transaction is rolled back
            // and false is returned, though Columns and Rows may already have been reloaded in
            // memory by then.
            bool result = false;
            try
            {
                dbOperation.BeginTrans();

                TDictionary<string, int> voteIDs = new TDictionary<string, int>();

                string strSQL = "";
                // When beSaveColumns is false, the stored columns are kept and only the rows are
                // replaced. aryTable must then have at least as many columns as are stored, in the
                // same order, because values are paired with columns by position.
                if (beSaveColumns)
                {
                    strSQL = "Delete * From ST_RosterColumn";
                    dbOperation.ExecuteNonQuery(strSQL);
                }
                strSQL = "Delete * From ST_RosterRow";
                dbOperation.ExecuteNonQuery(strSQL);

                if (beSaveColumns)
                {
                    strSQL = "Select * From ST_RosterColumn";
                    dbOperation.OpenDataSet(strSQL);
                    for (int c = 0; c < aryTable.GetLength(1); c++)
                    {
                        DataRow dr = dbOperation.DataSet.Tables[0].NewRow();
                        dr["RC_Index"] = c + 1;
                        dr["RC_Name"] = aryTable[0, c];
                        dbOperation.DataSet.Tables[0].Rows.Add(dr);
                    }
                    dbOperation.UpdateDataSet();
                    dbOperation.CloseDataSet();
                }

                strSQL = "Select * From ST_RosterRow";
                dbOperation.OpenDataSet(strSQL);
                for (int r = 1; r < aryTable.GetLength(0); r++)
                {
                    DataRow dr = dbOperation.DataSet.Tables[0].NewRow();
                    // The stored RR_Index is r + 1 with r starting at 1, so the first data row
                    // gets 2. LoadRow uses these values only for ordering, so the rows keep the
                    // array's order.
                    dr["RR_Index"] = r + 1;
                    dbOperation.DataSet.Tables[0].Rows.Add(dr);
                }
                dbOperation.UpdateDataSet();
                dbOperation.CloseDataSet();

                // Reloading is how the RC_ID and RR_ID values newly assigned by the database
                // become known. The loop below pairs Rows[r] with array row r + 1, and Columns[c]
                // with array column c, by position.
                if (!LoadCloumn(dbOperation) || !LoadRow(dbOperation))
                    throw new InvalidOperationException("Roster reload failed");

                strSQL = "Select * From ST_RosterValue";
                dbOperation.OpenDataSet(strSQL);
                for (int r = 0; r < Rows.Count; r++)
                {
                    for (int c = 0; c < Columns.Count; c++)
                    {
                        DataRow dr = dbOperation.DataSet.Tables[0].NewRow();
                        dr["RR_ID"] = Rows[r].RowID;
                        dr["RC_ID"] = Columns[c].ColumnID;
                        dr["RV_Text"] = aryTable[r + 1, c];
                        dbOperation.DataSet.Tables[0].Rows.Add(dr);

                        // Text in the first roster column is collected together with its row's
                        // RR_ID. Text whose converted integer is not above 0, such as "0", is
                        // skipped, and the first row carrying a given keypad ID wins.
                        if (Columns[c].ColumnIndex == 1)
                        {
                            string vKeypadID = dr["RV_Text"].ToString();
                            int rrID = dr["RR_ID"].ToString().Convert().ToInt;
                            if (vKeypadID.Convert().ToInt > 0)
                            {
                                if (!voteIDs.Contains(vKeypadID))
                                    voteIDs.Add(vKeypadID, rrID);
                            }
                        }
                    }
                }
                dbOperation.UpdateDataSet();
                dbOperation.CloseDataSet();


                // Links existing voter records to the new rows: each ST_Voter row whose V_KeypadID
                // text matches a collected keypad ID gets that row's RR_ID. Voters with no match
                // keep their current RR_ID.
                strSQL = "Select * From ST_Voter";
                dbOperation.OpenDataSet(strSQL);
                for (int r = 0; r < dbOperation.DataSet.Tables[0].Rows.Count; r++)
                {
                    DataRow dr = dbOperation.DataSet.Tables[0].Rows[r];
                    string vKeypadID = dr["V_KeypadID"].ToString();
                    if (voteIDs.Contains(vKeypadID))
                    {
                        dr["RR_ID"] = voteIDs[vKeypadID];
                    }
                }
                dbOperation.UpdateDataSet();
                dbOperation.CloseDataSet();

                dbOperation.CommitTrans();
                // Values are loaded only after the commit. With the default beLoadData the cells,
                // the key index and the display column are refreshed. Callers passing false get
                // rows with empty cells until they call LoadValue themselves.
                if (beLoadData)
                {
                    LoadValue(dbOperation);
                }
                result = true;
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, "");
                dbOperation.RollbackTrans();
            }
            return result;
        }

        /// <summary>
        /// 保存网络表，没有网络表时先创建
        /// </summary>
        /// <param name="aryTable"></param>
        public bool SaveRoster(string[,] aryTable, bool beSaveColumns)
        {
            return SaveRoster(aryTable, beSaveColumns, GlobalInfo.DBOperation);
        }

        /// <summary>
        /// 根据遥控器ID获取指定列显示的文本
        /// </summary>
        public static string GetRushAnswerShow(string columnName, string keyID)
        {
            string resultName = "";
            // Returns an empty string when no column is requested, or when the roster list is not
            // enabled in the global response settings.
            if (string.IsNullOrEmpty(columnName))
                return resultName;
            if (!GlobalInfo.response.EnableList)
                return resultName;
            try
            {
                string keyColumnName = "";
                DataSet dsRoster = new DataSet();
                // The column at RC_Index 1 names the key field of the V_VoterList2 view. With no
                // such column, the method returns an empty string.
                string strSQL2 = "SELECT ST_RosterColumn.RC_Name FROM ST_RosterColumn WHERE (((ST_RosterColumn.RC_Index)=1))";
                dsRoster = GlobalInfo.DBOperation.GetDataSet(strSQL2);
                if (null != dsRoster && dsRoster.Tables.Count > 0)
                {
                    DataTable dt = dsRoster.Tables[0];
                    if (dt.Rows.Count > 0)
                        keyColumnName = dt.Rows[0][0].ToString();
                }
                if (0 < keyColumnName.Length)
                {
                    // Single quotes in keyID are doubled so that the text fits inside the quoted
                    // SQL literal; a null keyID is treated as empty.
                    string safeKeyID = (keyID ?? "").Replace("'", "''");
                    strSQL2 = "SELECT V_VoterList2." + columnName + " FROM V_VoterList2 WHERE (((V_VoterList2." + keyColumnName + ")='" + safeKeyID + "'))";
                    dsRoster = GlobalInfo.DBOperation.GetDataSet(strSQL2);
                    if (null != dsRoster && dsRoster.Tables.Count > 0)
                    {
                        // If several view rows match, the loop leaves the value from the last one.
                        foreach (DataRow dr in dsRoster.Tables[0].Rows)
                        {
                            resultName = dr[0].ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, true, "");
            }

            return resultName;
        }

        //缓存网络表
        public static RosterList RosterLoad = null;

        /// <summary>
        /// 根据列名获取列的索引
        /// </summary>
        /// <returns></returns>
        public static int GetRosterColumIndex(string colName)
        {
            // Searches the shared RosterLoad cache, not the database. It returns the zero-based
            // position of the first column whose name matches exactly, or -1 when the cache is
            // null or no name matches; for example, with columns "ID" and "Name", asking for
            // "Name" gives 1.
            int result = -1;
            try
            {
                // The static reference is copied into a local, so the null check and the loop use
                // the same instance even if RosterLoad is reassigned in the meantime.
                RosterList list = RosterLoad;
                if (list != null)
                {
                    for (int i = 0; i < list.Columns.Count; i++)
                    {
                        if (list.Columns[i].ColumnName == colName)
                        {
                            result = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, true, "");
            }
            return result;
        }
    }
}
