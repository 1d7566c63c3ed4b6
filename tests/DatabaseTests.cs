/*
 * Runs the project's Access-style SQL against a fresh presentation database. Each test instance
 * creates the template schema in its own temp file and opens a DBOper on it, and Dispose closes
 * the connection and deletes the file. The Insert helper adds rows the way the project does: fill
 * a DataSet, add rows, then write them back. SaveAnswers seeds two topics, two voters and two
 * responses inside a transaction. The facts then read the data back through joins, Access
 * functions, DDL and a rollback.
 */
using System;
using System.Data;
using System.IO;
using GeneralLib;
using Xunit;

namespace Tests
{
    /// <summary>The presentation database (template schema over SQLite) through DBOper, with the project's SQL.</summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance (xUnit builds one
        /// per test) gets its own file.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "ars" + Guid.NewGuid().ToString("N") + ".mdb");
        readonly DBOper db = new DBOper();

        public DatabaseTests()
        {
            DBTemplate.CreateDatabase(file);
            db.OpenConn(file, "");
        }

        public void Dispose()
        {
            // The connection is closed before the file is deleted.
            db.CloseConn();
            File.Delete(file);
        }

        // Fill + Update as the project does it: OpenDataSet, new rows, UpdateDataSet.
        void Insert(string table, params object[][] rows)
        {
            // Each row is a flat name/value array, so it needs an even length; for example {
            // "T_ID", "256", "T_Index", 1 } sets dr["T_ID"]="256" and dr["T_Index"]=1. Columns
            // that are not named keep the defaults NewRow gives them.
            DataTable dt = db.OpenDataSet("Select * From " + table).Tables[0];
            foreach (object[] row in rows)
            {
                DataRow dr = dt.NewRow();
                for (int i = 0; i < row.Length; i += 2)
                    dr[(string)row[i]] = row[i + 1];
                dt.Rows.Add(dr);
            }
            // UpdateDataSet must report success, and CloseDataSet ends this fill before the next
            // Insert opens another one.
            Assert.True(db.UpdateDataSet());
            db.CloseDataSet();
        }

        void SaveAnswers()
        {
            // The second topic's T_ID is 17 characters long, so every Len(T_ID)<12 filter below
            // drops it. Keypad IDs are text, so "10" sorts before "2" unless CDbl or CInt converts
            // them.
            Insert("ST_Topic", new object[] { "T_ID", "256", "T_Index", 1, "TT_ID", "Choice", "T_Title", "Q1" },
                new object[] { "T_ID", "25720240101000000", "T_Index", 2, "TT_ID", "Choice", "T_Title", "old" });
            Insert("ST_Voter", new object[] { "V_KeypadID", "10" }, new object[] { "V_KeypadID", "2" });
            // ResponseDB.SaveResponseData
            db.BeginTrans();
            // No responses exist yet, so the delete affects 0 rows.
            Assert.Equal(0, db.ExecuteNonQuery("Delete * From ST_Response Where T_ID='256'"));
            // Both response tables get the same rows: keypad "10" with V_ID 1 and keypad "2" with
            // V_ID 2, sharing one R_Time.
            foreach (string table in new[] { "ST_Response", "ST_Response2" })
                Insert(table, new object[] { "T_ID", "256", "V_ID", 1, "R_KeypadID", "10", "R_Result", "1,3,", "R_Speed", 1.25, "R_Time", new DateTime(2024, 1, 2, 3, 4, 5, 678), "R_Correct", 1, "R_Score", 2.5 },
                    new object[] { "T_ID", "256", "V_ID", 2, "R_KeypadID", "2", "R_Result", "2,", "R_Speed", 3.0, "R_Time", new DateTime(2024, 1, 2, 3, 4, 5, 678), "R_Correct", 0, "R_Score", 0.0 });
            Assert.True(db.CommitTrans());
        }

        [Fact]
        public void AnswerIsStoredAndReadBack()
        {
            SaveAnswers();
            // The two R_Time values tie, so R_KeypadID decides the order, and as text "10" < "2",
            // so row 0 is keypad 10.
            DataTable dt = db.OpenDataSet("Select * From ST_Response Where T_ID='256' Order by R_Time Desc, R_KeypadID Asc").Tables[0];
            Assert.Equal(2, dt.Rows.Count);
            DataRow dr = dt.Rows[0];
            Assert.Equal("10", dr["R_KeypadID"]);
            // The double, the time (milliseconds included) and the integer must come back with
            // their values and types unchanged.
            Assert.Equal(1.25, dr["R_Speed"]);
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5, 678), dr["R_Time"]);
            Assert.Equal(1, dr["R_Correct"]);

            // FrmReport.LoadVoteDetail reads the duplicated column by Jet's name; TT_ID compares without case.
            dt = db.OpenDataSet("SELECT ST_Voter.V_KeypadID, ST_Voter.V_ID, ST_Voter.RR_ID, ST_Topic.*, ST_Response.* FROM ST_Voter INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID Where (Len(ST_Topic.T_ID)<12) And ST_Topic.TT_ID='choice' ORDER BY ST_Topic.T_Index, ST_Topic.T_ID, ST_Voter.V_KeypadID;").Tables[0];
            Assert.Equal(2, dt.Rows.Count);
            // T_ID appears in both ST_Topic.* and ST_Response.*, so the result names it by its
            // table.
            Assert.Equal("256", dt.Rows[0]["ST_Topic.T_ID"]);
            Assert.Equal("10", dt.Rows[0]["V_KeypadID"]);
            Assert.Equal("Q1", dt.Rows[0]["T_Title"]);
        }

        [Fact]
        public void RosterIsSavedAndLoadedWithItsJoin()
        {
            // RosterList.SaveRoster
            db.BeginTrans();
            // Both roster tables are emptied first, inside the same transaction as the inserts.
            db.ExecuteNonQuery("Delete * From ST_RosterColumn");
            db.ExecuteNonQuery("Delete * From ST_RosterRow");
            Insert("ST_RosterColumn", new object[] { "RC_Index", 1, "RC_Name", "Keypad" }, new object[] { "RC_Index", 2, "RC_Name", "Name" });
            Insert("ST_RosterRow", new object[] { "RR_Index", 2 }, new object[] { "RR_Index", 3 });
            // The counters go on after the delete: the IDs are read back.
            DataRowCollection c = db.GetDataSet("Select RC_ID From ST_RosterColumn Order By RC_Index").Tables[0].Rows, r = db.GetDataSet("Select RR_ID From ST_RosterRow Order By RR_Index").Tables[0].Rows;
            // The values link row 1 to keypad "1" and name "bob", and row 2 to keypad "2" and name
            // "Ann", using the IDs read back above.
            Insert("ST_RosterValue", new object[] { "RR_ID", r[0][0], "RC_ID", c[0][0], "RV_Text", "1" }, new object[] { "RR_ID", r[0][0], "RC_ID", c[1][0], "RV_Text", "bob" },
                new object[] { "RR_ID", r[1][0], "RC_ID", c[0][0], "RV_Text", "2" }, new object[] { "RR_ID", r[1][0], "RC_ID", c[1][0], "RV_Text", "Ann" });
            Assert.True(db.CommitTrans());

            // RosterList.LoadValue
            DataTable dt = db.GetDataSet("SELECT ST_RosterValue.RR_ID, ST_RosterValue.RC_ID, ST_RosterRow.RR_Index, ST_RosterColumn.RC_Index, ST_RosterValue.RV_Text FROM ST_RosterColumn INNER JOIN (ST_RosterRow INNER JOIN ST_RosterValue ON ST_RosterRow.RR_ID = ST_RosterValue.RR_ID) ON ST_RosterColumn.RC_ID = ST_RosterValue.RC_ID").Tables[0];
            // Each of the four values matches one roster row and one roster column.
            Assert.Equal(4, dt.Rows.Count);
            // The column order follows the select list.
            Assert.Equal("RR_ID,RC_ID,RR_Index,RC_Index,RV_Text", ColumnNames(dt));

            // FrmRankGroup: text sorts without case
            dt = db.OpenDataSet("SELECT Distinct ST_RosterValue.RV_Text FROM ST_RosterValue WHERE (((ST_RosterValue.RC_ID)=" + c[1][0] + ")) ORDER BY ST_RosterValue.RV_Text Asc").Tables[0];
            // c[1][0] is the ID of the "Name" column and is concatenated into the SQL, so only
            // "Ann" and "bob" are sorted here.
            Assert.Equal("Ann", dt.Rows[0][0]);

            // FrmKeypadReplace: TOP 1 in a subquery
            Assert.Equal(1, db.ExecuteNonQuery("update ST_RosterValue set RV_Text='9' where RV_Text='2' and RC_ID=(select top 1 RC_ID from ST_RosterColumn where RC_Index=1)"));
        }

        /// <summary>
        /// Joins the column names in table order, comma-separated.
        /// </summary>
        static string ColumnNames(DataTable dt)
        {
            string[] names = new string[dt.Columns.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = dt.Columns[i].ColumnName;
            return string.Join(",", names);
        }

        [Fact]
        public void AccessStatementsAreTranslated()
        {
            SaveAnswers();
            // PPTEdit.UpdatePresPathToDB: qualified SET target and a double-quoted literal
            Assert.Equal(1, db.ExecuteNonQuery("Update ST_Meet Set ST_Meet.M_Memo=\"C:\\p \"\"q\"\".pptx\""));
            Assert.Equal("C:\\p \"q\".pptx", db.GetDataSet("Select M_Memo From ST_Meet").Tables[0].Rows[0][0]);
            // RosterList.RosterEnabled / SignInCodeIndex hard-cast the values
            db.ExecuteNonQuery("Update ST_Meet Set M_RosterEnabled=" + true + " Where M_ID='0'");
            Assert.True((bool)db.GetDataSet("Select M_RosterEnabled From ST_Meet Where M_ID='0'").Tables[0].Rows[0][0]);
            // The template's M_SignInCodeColumn must come back as an int equal to 0.
            Assert.Equal(0, (int)db.GetDataSet("Select M_SignInCodeColumn From ST_Meet Where M_ID='0'").Tables[0].Rows[0][0]);

            // Len: renamed topics are left out
            Assert.Single(db.OpenDataSet("Select * From ST_Topic where len(T_ID)<12").Tables[0].Rows);
            // ReportEx.GetVoterScorePar: First and CDbl (keypad "2" before "10")
            DataTable dt = db.OpenDataSet("SELECT ST_Response.V_ID, First(ST_Voter.V_KeypadID) AS V_KeypadID_First, First(ST_Voter.RR_ID) AS RR_ID_First, Sum(ST_Response.R_Score) AS R_Score_Sum, Sum(ST_Response.R_Correct) AS R_Correct_Sum FROM ST_Voter INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID WHERE (((ST_Topic.TT_ID) In ('Choice')) AND ((Len([ST_Topic].[T_ID]))<12)) GROUP BY ST_Response.V_ID ORDER BY First(CDbl(ST_Voter.V_KeypadID));").Tables[0];
            // Grouping is by V_ID, and the CDbl ordering puts keypad 2 before keypad 10.
            Assert.Equal("2", dt.Rows[0]["V_KeypadID_First"]);
            // ReportEx.ExportSelectCountVoter: CInt
            dt = db.OpenDataSet("SELECT ST_Response2.* FROM ST_Response2 INNER JOIN ST_Topic ON ST_Response2.T_ID = ST_Topic.T_ID WHERE (((ST_Topic.TT_ID)='Choice')) ORDER BY CInt(ST_Response2.R_KeypadID), ST_Response2.R_KeypadID, ST_Response2.R_Time").Tables[0];
            // CInt orders the keypads as numbers, so "2" comes before "10".
            Assert.Equal("2", dt.Rows[0]["R_KeypadID"]);

            // DDL with Access types, and ALTER COLUMN (the table is rebuilt, values kept)
            db.AddTableColumn("ST_Meet", "M_Flag", "YesNo", 0);
            db.AddTableColumnInt("ST_Meet", "M_Count", 5);
            dt = db.GetDataSet("Select * From ST_Meet").Tables[0];
            Assert.Equal(typeof(bool), dt.Columns["M_Flag"].DataType);
            Assert.Equal(5, dt.Rows[0]["M_Count"]);
            // After the type change, RR_ID must hold text. Rows ordered by V_ID keep keypad "10"
            // first and keypad "2" second, so Rows[1] carries the new "A7".
            db.SetTableColumnType("ST_Voter", "RR_ID", "Text(50)");
            db.ExecuteNonQuery("update ST_Voter set RR_ID='A7' where V_KeypadID='2'");
            dt = db.GetDataSet("Select * From ST_Voter Order By V_ID").Tables[0];
            Assert.Equal(typeof(string), dt.Columns["RR_ID"].DataType);
            Assert.Equal("A7", dt.Rows[1]["RR_ID"]);
            Assert.Equal("10", dt.Rows[0]["V_KeypadID"]);
        }

        [Fact]
        public void RolledBackTransactionLeavesNoChange()
        {
            // The delete removes the single ST_Meet row, and the topic goes in through Insert's
            // UpdateDataSet within the same transaction. The rollback must undo both, since the
            // new database holds no topics.
            db.BeginTrans();
            Assert.Equal(1, db.ExecuteNonQuery("Delete * From ST_Meet"));
            Insert("ST_Topic", new object[] { "T_ID", "300", "T_Index", 1 });
            Assert.True(db.RollbackTrans());
            Assert.True(db.RecordIsExist("Select * From ST_Meet Where M_ID='0'"));
            Assert.False(db.RecordIsExist("Select * From ST_Topic"));
        }
    }
}
