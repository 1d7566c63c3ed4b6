using System;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace GeneralLib
{
    /// <summary>
    /// 新建演示文稿数据库：按 Data\Template.sql（与本程序集同目录）建表。
    /// </summary>
    public static class DBTemplate
    {
        /// <summary>
        /// Creates the database file (an existing file is replaced) and runs the template schema in
        /// one transaction. Errors are thrown to the caller.
        /// </summary>
        public static void CreateDatabase(string file)
        {
            // CodeBase, not Location: a shadow-copied assembly still names its own folder.
            string dir = Path.GetDirectoryName(new Uri(typeof(DBTemplate).Assembly.CodeBase).LocalPath);
            string[] lines = File.ReadAllLines(Path.Combine(dir, "Data", "Template.sql"));
            // An empty file is an empty database.
            File.Create(file).Dispose();
            using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file))
            {
                conn.Open();
                using (OleDbTransaction trans = conn.BeginTransaction())
                {
                    StringBuilder stmt = new StringBuilder();
                    foreach (string line in lines)
                    {
                        if (line.Trim().StartsWith("--"))
                            continue;
                        stmt.AppendLine(line);
                        string text = stmt.ToString().Trim();
                        // A statement ends with ";" at a line end; a trigger only with "END;".
                        if (!text.EndsWith(";"))
                            continue;
                        if (text.StartsWith("CREATE TRIGGER", StringComparison.OrdinalIgnoreCase) && !text.EndsWith("END;", StringComparison.OrdinalIgnoreCase))
                            continue;
                        using (OleDbCommand cmd = new OleDbCommand())
                        {
                            cmd.Connection = conn;
                            cmd.Transaction = trans;
                            cmd.CommandText = text;
                            cmd.ExecuteNonQuery();
                        }
                        stmt.Length = 0;
                    }
                    trans.Commit();
                }
            }
        }
    }
}
