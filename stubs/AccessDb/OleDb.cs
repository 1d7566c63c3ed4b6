// Stand-in for System.Data.OleDb over an Access database: Mono's OleDb is not implemented, so
// these types (the members DBOper uses) open the same file as an SQLite database through
// Mono.Data.Sqlite and hand the Access SQL to AccessSql for translation.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;

        /// <summary>"Provider=...;Data Source=file[;...]": only Data Source is used.</summary>
        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
            cs.ConnectionString = connectionString;
            SqliteConnectionStringBuilder sb = new SqliteConnectionStringBuilder();
            sb.DataSource = cs["Data Source"].ToString();
            // a missing file fails at Open, as with Access, instead of becoming an empty database
            sb.FailIfMissing = true;
            Inner = new SqliteConnection(sb.ToString());
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            AccessSql.RegisterFunctions();
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        internal OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Inner.BeginTransaction());
        }
    }

    internal class OleDbTransaction : IDisposable
    {
        internal SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    internal class OleDbCommand : IDisposable
    {
        internal SqliteCommand Inner = new SqliteCommand();
        string text;

        public OleDbConnection Connection
        {
            set { Inner.Connection = value == null ? null : value.Inner; }
        }

        public OleDbTransaction Transaction
        {
            set { Inner.Transaction = value == null ? null : value.Inner; }
        }

        public string CommandText
        {
            get { return text; }
            set
            {
                text = value;
                Inner.CommandText = AccessSql.Translate(value);
            }
        }

        public int ExecuteNonQuery()
        {
            // When AccessSql.AlterColumn carries out the statement itself, the translated command
            // is never sent to SQLite and the count is 0 rather than a provider result.
            if (AccessSql.AlterColumn(text, Inner.Connection, Inner.Transaction))
                return 0;
            return Inner.ExecuteNonQuery();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    internal class OleDbDataAdapter : IDisposable
    {
        internal SqliteDataAdapter Inner;
        public OleDbCommand SelectCommand { get; private set; }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand();
            SelectCommand.Connection = selectConnection;
            SelectCommand.CommandText = selectCommandText;
            Inner = new SqliteDataAdapter(SelectCommand.Inner);
        }

        /// <summary>Fills table "Table" with Jet's column names; a statement returning no rows set adds no table.</summary>
        public int Fill(DataSet dataSet)
        {
            SqliteCommand cmd = SelectCommand.Inner;
            // A statement that AccessSql.AlterColumn carries out itself adds no table to the
            // DataSet and reports 0 rows.
            if (AccessSql.AlterColumn(SelectCommand.CommandText, cmd.Connection, cmd.Transaction))
                return 0;
            AccessSql.VoterView(SelectCommand.CommandText, cmd.Connection, cmd.Transaction);
            int count = Inner.Fill(dataSet);
            if (dataSet.Tables.Contains("Table"))
                using (SqliteDataReader r = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                    AccessSql.JetNames(dataSet.Tables["Table"], r.GetSchemaTable());
            return count;
        }

        /// <summary>Writes the changed rows with the commands of the OleDbCommandBuilder.</summary>
        public int Update(DataSet dataSet)
        {
            return Inner.Update(dataSet);
        }

        public void Dispose()
        {
            Inner.Dispose();
            SelectCommand.Dispose();
        }
    }

    internal class OleDbCommandBuilder
    {
        SqliteCommandBuilder inner;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            inner = new SqliteCommandBuilder(adapter.Inner);
        }
    }
}
