/*
 * Wraps one OLE DB connection to an Access file, one optional pending transaction, and one current
 * adapter/DataSet pair. Callers open the connection first. BeginTrans stores a transaction that
 * ExecuteNonQuery(string), OpenDataSet and GetDataSet attach to, until CommitTrans or
 * RollbackTrans disposes it. OpenDataSet replaces the current pair, UpdateDataSet writes that pair
 * back, and the schema helpers reuse it. Errors are logged and reported as -1, false or an
 * empty/null result instead of being thrown.
 */
using System;
using System.Collections;

using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;


using SolveNor;

namespace GeneralLib
{
    public class DBOper
    {
        /// <summary>
        /// Shared by every command. It is null until OpenConn succeeds and null again after
        /// CloseConn.
        /// </summary>
        private OleDbConnection conn = null;
        /// <summary>
        /// Non-null only between BeginTrans and Commit/RollbackTrans. Commands and adapters on this
        /// connection must carry it while it is pending.
        /// </summary>
        private OleDbTransaction trans;
        /// <summary>
        /// The adapter of the last OpenDataSet. UpdateDataSet needs it to write changes back to the
        /// table that query read.
        /// </summary>
        private OleDbDataAdapter da = null;
        private DataSet ds = null;

        private static string GetConnStrAccess(string dbFile, string pwd)
        {
            string connStr = "";
            try
            {
                connStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + dbFile;
                // The password clause is added only for a non-empty password.
                if (pwd != null && pwd.Length > 0)
                    connStr += ";Jet OLEDB:Database Password=" + pwd;
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
            return connStr;
        }

        public OleDbConnection DBConnection
        {
            get
            {
                return conn;
            }
        }
        //打开Access数据库
        public OleDbConnection OpenConn(string dbFile, string pwd)
        {
            // Any earlier connection is closed first. If opening fails for an existing file, the
            // user is shown a message about the Access OLE DB component; otherwise the error is
            // only logged. The returned connection may then be null or not open.
            try
            {
                CloseConn();
                string connStr = GetConnStrAccess(dbFile, pwd);
                conn = new OleDbConnection(connStr);
                conn.Open();
            }
            catch (Exception exp)
            {
                if (File.Exists(dbFile))
                {
                    string msg = GlobalInfo.SysLanguage.LPT.ReadString("Other", "AccessDBErr", "检测到您的office access OLEDB组件不完整，请重新安装access后再尝试");
                    MessageBox.Show(msg);
                }
                else
                    SystemLog.WriterLog(exp);
            }
            return conn;
        }
        /// <summary>
        ///关闭Access数据库
        /// </summary>        
        public void CloseConn()
        {
            // The connection is closed only if it is still open, then disposed and nulled, so
            // calling this again does nothing.
            try
            {
                if (conn != null)
                {
                    if (conn.State != ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                    conn.Dispose();
                    conn = null;
                }
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
        }

        public bool BeginTrans()
        {
            bool allOk = false;
            try
            {
                // A second call while a transaction is pending reuses it and still returns true.
                // Without an open connection the call fails, is logged, and returns false.
                if (trans == null)
                    trans = conn.BeginTransaction();
                allOk = true;
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
            return allOk;
        }
        public bool CommitTrans()
        {
            bool allOk = false;
            try
            {
                // Returns true when no transaction is pending. The finally always disposes and
                // clears trans, so after a failed commit a following RollbackTrans finds nothing
                // to roll back.
                if (trans != null)
                    trans.Commit();
                allOk = true;
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                    trans = null;
                }
            }
            return allOk;
        }
        public bool RollbackTrans()
        {
            bool allOk = false;
            try
            {
                // Like CommitTrans, it succeeds with nothing pending and always clears trans
                // afterwards.
                if (trans != null)
                    trans.Rollback();
                allOk = true;
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
            finally
            {
                if (trans != null)
                {
                    trans.Dispose();
                    trans = null;
                }
            }
            return allOk;
        }

        /********用于增删改等*********/

        public int ExecuteNonQuery(string commText)
        {
            // Returns the affected row count, or -1 after logging the exception together with the
            // SQL text. The pending transaction must be attached, because OLE DB rejects commands
            // on a connection whose transaction they do not carry.
            int neffect = 0;
            OleDbCommand cmd = null;
            try
            {
                cmd = new OleDbCommand();
                if (trans != null)
                {
                    cmd.Transaction = trans;
                }
                cmd.Connection = conn;
                cmd.CommandText = commText;
                neffect = cmd.ExecuteNonQuery();

            }
            catch (Exception exp)
            {
                string sErrText = "\r\n SQL:" + commText;
                SystemLog.WriterLog(exp, sErrText);

                neffect = -1;
            }
            finally
            {
                cmd.Dispose();
                cmd = null;
            }
            return neffect;
        }

        /// <summary>
        /// Runs all statements in a local transaction: either all commit or the first failure rolls
        /// every one back and returns false. OLE DB does not support parallel transactions, so this
        /// fails while BeginTrans's transaction is pending.
        /// </summary>
        public bool ExecuteNonQuery(ArrayList commTextList)
        {
            bool allOk = false;
            OleDbCommand cmd = null;
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                cmd = new OleDbCommand();
                cmd.Transaction = tran;
                cmd.Connection = conn;
                for (int i = 0; i <= commTextList.Count - 1; i++)
                {
                    cmd.CommandText = commTextList[i].ToString();
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
                allOk = true;
            }
            catch (Exception exp)
            {
                if (tran != null)
                    tran.Rollback();
                string sErrText = "\r\n SQL:" + String.Join("\r\n", commTextList.ToArray());
                SystemLog.WriterLog(exp, sErrText);
            }
            finally
            {
                if (tran != null)
                    tran.Dispose();
                tran = null;
                if (cmd != null)
                    cmd.Dispose();
                cmd = null;
            }
            return allOk;
        }

        public DataSet DataSet
        {
            get
            {
                return ds;
            }
        }
        /// <summary>
        /// 用于查询
        /// </summary>    
        /// <param name="commText"></param>
        /// <returns></returns>     
        public DataSet OpenDataSet(string commText)
        {
            // The previous DataSet and adapter are disposed first, so a DataSet reference a caller
            // got earlier is no longer usable. A failed query returns the new, empty DataSet,
            // which has no tables.
            try
            {
                CloseDataSet();
               
                da = new OleDbDataAdapter(commText, conn);
                ds = new DataSet();
                if (trans != null)
                {
                    da.SelectCommand.Transaction = trans;
                }
                da.Fill(ds);
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
            return ds;
        }
        

        /// <summary>
        /// Disposes and nulls both members. It runs even when nothing is open, and leaves
        /// UpdateDataSet without an adapter.
        /// </summary>
        public void CloseDataSet()
        {
            if (ds != null)
            {
                ds.Dispose();
                ds = null;
            }
            if (da != null)
            {
                da.Dispose();
                da = null;
            }
        }
        //保存修改
        public bool UpdateDataSet()
        {
            // OleDbCommandBuilder derives INSERT, UPDATE and DELETE from the last OpenDataSet's
            // SELECT. That needs a single-table query returning a key column, and it fails, logged
            // as false, if OpenDataSet was not called first.
            bool allOk = false;
            try
            {
                OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
                da.Update(ds);
                allOk = true;
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
            return allOk;
        }
        /*================Other==============*/
        public bool RecordIsExist(string sSql)
        {
            // Runs through OpenDataSet, so the current DataSet is replaced. A failed query has no
            // Tables[0], so the exception is logged and the result is false.
            bool isExist = false;
            try
            {
                DataSet tempDs = null;
                tempDs = OpenDataSet(sSql);
                if (tempDs.Tables[0].Rows.Count > 0)
                    isExist = true;
                CloseDataSet();
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
            return isExist;
        }


        public void AddTableColumn(string tableName, string colName, string colType, object defaultValue)
        {
            try
            {
                // Loads the whole table just to read its column list. The ALTER is issued only
                // when the column is missing, so repeated calls are harmless.
                string sCmd = "Select * From " + tableName;
                OpenDataSet(sCmd);
                DataTable dt = DataSet.Tables[0];
                bool isExist = dt.Columns.Contains(colName);
                CloseDataSet();
                if (!isExist)
                {
                    // defaultValue is written with ToString, so a text default must already
                    // include quotes. Example: ("T", "Qty", "Int", 0) gives Alter Table T Add
                    // Column [Qty] Int Default 0.
                    sCmd = "Alter Table " + tableName + " Add Column [" + colName + "] " + colType + " Default " + defaultValue;
                    ExecuteNonQuery(sCmd);
                }
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
        }

        public void AddTableColumnInt(string tableName, string colName, int defaultValue)
        {
            try
            {
                string sCmd = "Select * From " + tableName;
                OpenDataSet(sCmd);
                DataTable dt = DataSet.Tables[0];
                bool isExist = dt.Columns.Contains(colName);
                CloseDataSet();
                if (!isExist)
                {
                    // The same check as AddTableColumn, with the type fixed to Int. Example: ("T",
                    // "N", 5) gives Alter Table T Add Column [N] Int Default 5.
                    sCmd = "Alter Table " + tableName + " Add Column [" + colName + "] " + "Int" + " Default " + defaultValue;
                    ExecuteNonQuery(sCmd);
                }
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
        }

        public void SetTableColumnType(string tableName, string colName, string colType)
        {
            try
            {
                string sCmd = "Select * From " + tableName;
                OpenDataSet(sCmd);
                bool needUpdate = false;
                if (DataSet.Tables.Count > 0)
                {
                    DataTable dt = DataSet.Tables[0];
                    if (dt.Columns.Contains(colName))
                    {
                        // Only an existing column whose .NET type is not String is altered. A
                        // missing column, or one already read as text, is left alone.
                        if (dt.Columns[colName].DataType.Name != "String")
                        {
                            needUpdate = true;
                        }
                    }
                }
                CloseDataSet();
                if (needUpdate)
                {
                    sCmd = "Alter Table " + tableName + " Alter Column [" + colName + "] " + colType;
                    // The ALTER is run through the adapter's Fill, which executes the statement
                    // and yields no tables.
                    OpenDataSet(sCmd);
                    CloseDataSet();
                }
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
        }

        /// <summary>
        /// Uses its own adapter and DataSet that are not stored, so the current DataSet is
        /// untouched and the caller owns disposal. On failure the result is empty, or null if
        /// creating the adapter itself threw.
        /// </summary>
        public DataSet GetDataSet(string commText)
        {
            OleDbDataAdapter tda = null;
            DataSet tds = null;
            try
            {
                tda = new OleDbDataAdapter(commText, conn);
                tds = new DataSet();
                if (trans != null)
                {
                    tda.SelectCommand.Transaction = trans;
                }
                tda.Fill(tds);
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp, false);
            }

            return tds;
        }
    }
}
