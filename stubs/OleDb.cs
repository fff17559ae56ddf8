// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono does not implement.
// It keeps only the members that main.cs calls and hands the work on to SQLite through
// Mono.Data.Sqlite: elist.mdb is an SQLite database file here.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbConnection
    {
        private string connectionString;
        internal readonly SqliteConnection Sqlite = new SqliteConnection();

        // Only Data Source is taken over; |DataDirectory| is expanded as ADO.NET does, and
        // like Jet the connection does not create a file that does not exist.
        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                DbConnectionStringBuilder given = new DbConnectionStringBuilder();
                given.ConnectionString = value;
                string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string
                    ?? AppDomain.CurrentDomain.BaseDirectory;
                string path = given["Data Source"].ToString()
                    .Replace("|DataDirectory|", dir.TrimEnd('\\', '/') + "\\")
                    .Replace('\\', Path.DirectorySeparatorChar);
                SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
                sqlite.DataSource = path;
                sqlite.FailIfMissing = true;
                Sqlite.ConnectionString = sqlite.ConnectionString;
            }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    internal class OleDbDataAdapter
    {
        internal readonly SqliteDataAdapter Sqlite;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            Sqlite = new SqliteDataAdapter(selectCommandText, selectConnection.Sqlite);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Sqlite.Fill(dataSet, srcTable);
        }

        public int Update(DataTable dataTable)
        {
            return Sqlite.Update(dataTable);
        }
    }

    internal class OleDbCommandBuilder
    {
        // The SQLite builder registers itself with the adapter, which then derives its INSERT,
        // UPDATE and DELETE commands from it; nothing here needs to keep it.
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            new SqliteCommandBuilder(adapter.Sqlite);
        }
    }
}
