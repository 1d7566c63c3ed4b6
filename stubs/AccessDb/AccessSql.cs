// Stand-in for the Access (Jet/ACE) SQL engine behind System.Data.OleDb: rewrites the Access SQL
// that DBOper's callers send into SQLite SQL, provides Len/First/CDbl/CInt, gives result columns
// the names Jet gives, and emulates ALTER COLUMN by rebuilding the table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        const RegexOptions IC = RegexOptions.IgnoreCase;
        static bool registered;

        /// <summary>Registers the Access functions; they are bound to each connection at Open.</summary>
        internal static void RegisterFunctions()
        {
            lock (typeof(AccessSql))
            {
                if (registered) return;
                SqliteFunction.RegisterFunction(typeof(LenFunction));
                SqliteFunction.RegisterFunction(typeof(FirstFunction));
                SqliteFunction.RegisterFunction(typeof(CDblFunction));
                SqliteFunction.RegisterFunction(typeof(CIntFunction));
                registered = true;
            }
        }

        /// <summary>Access SQL to SQLite SQL (string literals are left alone).</summary>
        internal static string Translate(string sql)
        {
            if (sql == null) return null;
            List<string> lits = new List<string>();
            string s = Mask(sql, lits);
            // DELETE * FROM t
            s = Regex.Replace(s, @"^(\s*DELETE)\s*\*\s*(FROM\b)", "$1 $2", IC);
            // UPDATE t SET t.col = ...: the table qualifier is dropped
            Match u = Regex.Match(s, @"^\s*UPDATE\s+\[?(\w+)\]?\s+SET\s", IC);
            if (u.Success)
                s = Regex.Replace(s, @"(?<![\w\]])\[?" + Regex.Escape(u.Groups[1].Value) + @"\]?\.(?=[\[\w])", "", IC);
            // SELECT TOP n ... -> SELECT ... LIMIT n, at the end of the enclosing parentheses
            Match m;
            // Unlike Access, whose TOP n also returns rows tied with the last one on the ORDER BY
            // value, LIMIT n returns exactly n rows.
            while ((m = Regex.Match(s, @"\bSELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s+", IC)).Success)
            {
                int start = m.Index + m.Length, end = s.Length, depth = 0;
                for (int k = start; k < s.Length; k++)
                {
                    if (s[k] == '(') depth++;
                    else if (s[k] == ')' && depth-- == 0) { end = k; break; }
                }
                string rest = s.Substring(start, end - start).TrimEnd();
                if (end == s.Length) rest = rest.TrimEnd(';').TrimEnd();
                s = s.Substring(0, m.Index) + "SELECT " + m.Groups[1].Value + rest + " LIMIT " + m.Groups[2].Value + s.Substring(end);
            }
            // Access type names in DDL
            if (Regex.IsMatch(s, @"^\s*(CREATE\s+TABLE|ALTER\s+TABLE\s+\S+\s+ADD)\b", IC))
                s = Regex.Replace(s, @"(?<=(\(|,|\bADD\s+COLUMN|\bADD)\s*)(?!COLUMN\b)(\[[^\]]+\]|\w+)\s+(\w+)(\s*\(\s*\d+(\s*,\s*\d+)?\s*\))?(\s+PRIMARY\s+KEY(\s+AUTOINCREMENT)?)?", MapColumn, IC);
            return Regex.Replace(s, "\u0001(\\d+)\u0002", x => lits[int.Parse(x.Groups[1].Value)]);
        }

        /// <summary>Replaces each '...' and "..." literal by a numbered mark; both come back as '...'.</summary>
        static string Mask(string sql, List<string> lits)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    StringBuilder v = new StringBuilder();
                    int j = i + 1;
                    for (; j < sql.Length; j++)
                    {
                        if (sql[j] == c)
                        {
                            if (j + 1 < sql.Length && sql[j + 1] == c) { v.Append(c); j++; continue; }
                            break;
                        }
                        v.Append(sql[j]);
                    }
                    lits.Add("'" + v.ToString().Replace("'", "''") + "'");
                    sb.Append('\u0001').Append(lits.Count - 1).Append('\u0002');
                    i = j + 1;
                }
                else if (c == '[')
                {
                    int j = sql.IndexOf(']', i);
                    if (j < 0) j = sql.Length - 1;
                    sb.Append(sql, i, j - i + 1);
                    i = j + 1;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        static string MapColumn(Match m)
        {
            string name = m.Groups[2].Value, type = m.Groups[3].Value.ToUpperInvariant();
            if (type == "COUNTER" || type == "AUTOINCREMENT" || type == "IDENTITY" || m.Groups[7].Success)
                return name + " INTEGER PRIMARY KEY AUTOINCREMENT";
            string mapped = MapType(type);
            return mapped == null ? m.Value : name + " " + mapped + m.Groups[6].Value;
        }

        /// <summary>Declared SQLite type giving the affinity and DataTable type of the Access type, or null.</summary>
        internal static string MapType(string accessType)
        {
            switch (accessType.ToUpperInvariant())
            {
                // SQLite stores these as 64-bit integers with no range check, unlike the Access
                // Long, Integer and Byte types, which reject values outside 32, 16 and 8 bits.
                case "LONG": case "INT": case "INTEGER": case "INTEGER4": return "INT";
                case "SHORT": case "SMALLINT": case "INTEGER2": return "SMALLINT";
                case "BYTE": case "TINYINT": case "INTEGER1": return "TINYINT";
                case "TEXT": case "VARCHAR": case "CHAR": case "CHARACTER": case "STRING": case "NVARCHAR": case "NCHAR":
                case "ALPHANUMERIC": case "MEMO": case "LONGTEXT": case "LONGCHAR": case "NOTE": case "NTEXT":
                    // NOCASE folds only ASCII letters, whereas Access compares text
                    // case-insensitively for other letters as well.
                    return "TEXT COLLATE NOCASE";
                case "YESNO": case "BIT": case "LOGICAL": case "LOGICAL1": case "BOOLEAN": return "BOOLEAN";
                case "DATETIME": case "DATE": case "TIME": case "TIMESTAMP": return "DATETIME";
                case "DOUBLE": case "FLOAT": case "FLOAT8": case "NUMBER": case "IEEEDOUBLE": return "DOUBLE";
                case "SINGLE": case "REAL": case "FLOAT4": case "IEEESINGLE": return "REAL";
                case "CURRENCY": case "MONEY": return "CURRENCY";
                case "DECIMAL": case "NUMERIC": case "DEC": return "DECIMAL";
                case "GUID": case "UNIQUEIDENTIFIER": return "GUID";
                case "OLEOBJECT": case "LONGBINARY": case "BINARY": case "VARBINARY": case "IMAGE": case "GENERAL": return "BLOB";
            }
            return null;
        }

        /// <summary>The template's saved query V_VoterList2 (one row per roster row, one column per roster
        /// column named RC_Name) is rebuilt as a temp view before a statement that names it.</summary>
        internal static void VoterView(string sql, SqliteConnection conn, SqliteTransaction trans)
        {
            if (sql == null || sql.IndexOf("V_VoterList2", StringComparison.OrdinalIgnoreCase) < 0) return;
            StringBuilder cols = new StringBuilder();
            using (SqliteCommand cmd = new SqliteCommand("SELECT RC_ID, RC_Name FROM ST_RosterColumn ORDER BY RC_Index", conn, trans))
            using (SqliteDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    cols.Append(", MAX(CASE WHEN v.RC_ID=" + Convert.ToInt64(r[0]) + " THEN v.RV_Text END) AS \"" + r[1].ToString().Replace("\"", "\"\"") + "\"");
            using (SqliteCommand cmd = new SqliteCommand("DROP VIEW IF EXISTS temp.V_VoterList2; CREATE TEMP VIEW V_VoterList2 AS SELECT r.RR_ID" + cols
                + " FROM ST_RosterRow r LEFT JOIN ST_RosterValue v ON v.RR_ID=r.RR_ID GROUP BY r.RR_ID", conn, trans))
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// ALTER TABLE t ALTER COLUMN [c] type: SQLite has none, so the table is rebuilt with the new
        /// declared type (values converted by the new affinity), keeping its indexes, triggers and
        /// autonumber counter. Returns false when the statement is something else.
        /// </summary>
        internal static bool AlterColumn(string sql, SqliteConnection conn, SqliteTransaction trans)
        {
            Match m = Regex.Match(sql ?? "", @"^\s*ALTER\s+TABLE\s+\[?(\w+)\]?\s+ALTER\s+COLUMN\s+\[?(\w+)\]?\s+(\w+)", IC);
            if (!m.Success) return false;
            string t = m.Groups[1].Value, col = m.Groups[2].Value, type = MapType(m.Groups[3].Value) ?? m.Groups[3].Value;
            string create = Scalar(conn, trans, "SELECT sql FROM sqlite_master WHERE type='table' AND name=@p", t) as string;
            if (create == null) throw new InvalidOperationException("no such table: " + t);
            Regex def = new Regex(@"(?<=[(,]\s*)(\[?" + Regex.Escape(col) + @"\]?)\s+\w+(\s*\(\s*\d+(\s*,\s*\d+)?\s*\))?(\s+COLLATE\s+\w+)?", IC);
            if (!def.IsMatch(create)) throw new InvalidOperationException("no such column: " + col);
            string body = def.Replace(create, "$1 " + type, 1);
            body = body.Substring(body.IndexOf('('));
            List<string> extras = new List<string>();
            using (SqliteCommand cmd = new SqliteCommand("SELECT sql FROM sqlite_master WHERE type IN ('index','trigger') AND tbl_name=@p AND sql IS NOT NULL", conn, trans))
            {
                cmd.Parameters.AddWithValue("@p", t);
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read()) extras.Add(r.GetString(0));
            }
            bool counter = create.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0;
            object seq = counter ? Scalar(conn, trans, "SELECT seq FROM sqlite_sequence WHERE name=@p", t) : null;
            List<string> steps = new List<string>();
            steps.Add("CREATE TABLE [" + t + "__new] " + body);
            steps.Add("INSERT INTO [" + t + "__new] SELECT * FROM [" + t + "]");
            steps.Add("DROP TABLE [" + t + "]");
            // legacy mode: the rename neither checks nor rewrites other tables' triggers naming t
            steps.Add("PRAGMA legacy_alter_table=ON");
            steps.Add("ALTER TABLE [" + t + "__new] RENAME TO [" + t + "]");
            steps.Add("PRAGMA legacy_alter_table=OFF");
            steps.AddRange(extras);
            foreach (string step in steps)
                using (SqliteCommand cmd = new SqliteCommand(step, conn, trans))
                    cmd.ExecuteNonQuery();
            if (seq != null)
                using (SqliteCommand cmd = new SqliteCommand("UPDATE sqlite_sequence SET seq=@s WHERE name=@p", conn, trans))
                {
                    cmd.Parameters.AddWithValue("@s", seq);
                    cmd.Parameters.AddWithValue("@p", t);
                    cmd.ExecuteNonQuery();
                }
            return true;
        }

        static object Scalar(SqliteConnection conn, SqliteTransaction trans, string sql, string p)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn, trans))
            {
                cmd.Parameters.AddWithValue("@p", p);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Jet's result column names: a plain column keeps its own name (SQLite says "RR_ID:1" for
        /// one inside a parenthesised join), and a name that occurs twice becomes "Table.Column".
        /// </summary>
        internal static void JetNames(DataTable dt, DataTable schema)
        {
            int n = dt.Columns.Count;
            if (schema == null || schema.Rows.Count != n) return;
            string[] names = new string[n], origin = new string[n], table = new string[n];
            for (int i = 0; i < n; i++)
            {
                DataRow r = schema.Rows[i];
                names[i] = r["ColumnName"] as string ?? dt.Columns[i].ColumnName;
                string bc = r["BaseColumnName"] as string;
                if (!string.IsNullOrEmpty(bc) && (names[i] == bc || Regex.IsMatch(names[i], "^" + Regex.Escape(bc) + @":\d+$")))
                {
                    origin[i] = bc;
                    table[i] = r["BaseTableName"] as string;
                }
            }
            for (int i = 0; i < n; i++)
            {
                if (origin[i] == null) continue;
                int same = 0;
                for (int k = 0; k < n; k++)
                    if (string.Equals(origin[k], origin[i], StringComparison.OrdinalIgnoreCase)) same++;
                names[i] = same > 1 && !string.IsNullOrEmpty(table[i]) ? table[i] + "." + origin[i] : origin[i];
            }
            string[] old = new string[n];
            for (int i = 0; i < n; i++)
            {
                old[i] = dt.Columns[i].ColumnName;
                dt.Columns[i].ColumnName = "\u0001" + i;
            }
            for (int i = 0; i < n; i++)
                dt.Columns[i].ColumnName = dt.Columns.Contains(names[i]) ? old[i] : names[i];
        }

        static bool IsNull(object v)
        {
            return v == null || v is DBNull;
        }

        static object ToDouble(object v)
        {
            if (IsNull(v)) return DBNull.Value;
            if (v is long || v is double || v is int) return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            double d;
            if (double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return DBNull.Value;
        }

        // An exception must not leave a callback from SQLite, so non-numbers give NULL.
        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        class LenFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return IsNull(args[0]) ? (object)DBNull.Value : Convert.ToString(args[0], CultureInfo.InvariantCulture).Length;
            }
        }

        [SqliteFunction(Name = "FIRST", Arguments = 1, FuncType = FunctionType.Aggregate)]
        class FirstFunction : SqliteFunction
        {
            public override void Step(object[] args, int stepNumber, ref object contextData)
            {
                if (contextData == null) contextData = new object[] { args[0] };
            }

            public override object Final(object contextData)
            {
                return contextData == null ? DBNull.Value : ((object[])contextData)[0];
            }
        }

        [SqliteFunction(Name = "CDBL", Arguments = 1, FuncType = FunctionType.Scalar)]
        class CDblFunction : SqliteFunction
        {
            /// <summary>
            /// Non-numeric text gives NULL and numbers are parsed with the invariant culture,
            /// whereas Access CDbl raises a type-mismatch error and follows the system locale.
            /// </summary>
            public override object Invoke(object[] args)
            {
                return ToDouble(args[0]);
            }
        }

        [SqliteFunction(Name = "CINT", Arguments = 1, FuncType = FunctionType.Scalar)]
        class CIntFunction : SqliteFunction
        {
            /// <summary>
            /// Rounds half to even as Access does, but returns a 64-bit value. Access CInt instead
            /// raises an overflow error outside -32768 to 32767.
            /// </summary>
            public override object Invoke(object[] args)
            {
                object d = ToDouble(args[0]);
                return d is double ? (object)(long)Math.Round((double)d, MidpointRounding.ToEven) : d;
            }
        }
    }
}
