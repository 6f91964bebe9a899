/*
 * Mirrors MySQL tables into one DataSet and writes edited rows back, keeping one MySqlDataAdapter
 * per DataTable. The ReadTable and ReadTables overloads build a SELECT per table, append its
 * adapter and call Read, which fills the tables. Read(DataTable), ReadTable(DataTable, ...) and
 * both Write overloads later find the adapter by the table's index in the DataSet. Connection
 * settings come from the setters or from ReadConnectionFile and are joined into one connection
 * string, and each call opens its own connection. A table must have been read once before it can
 * be refilled or written.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Tools;

namespace Coms
{
    public class SQL : IDisposable
    {
        /// <summary>
        /// Adapters[i] serves DS.Tables[i]. Every lookup below relies on this pairing, so tables
        /// must enter DS only through Read.
        /// </summary>
        private DataSet DS = new DataSet();
        private List<MySqlDataAdapter> Adapters = new List<MySqlDataAdapter>();

        private String _Server, _Database, _User, _Password;
        private String ConnectionFile;

        public DataTableCollection Tables { get { return DS.Tables; } }

        /// <summary>
        /// Each getter returns a key=value; fragment for ConnectionString to join. Server "db",
        /// database "app", user "u" and password "p" yield
        /// "Server=db;Database=app;Uid=u;Pwd=p;Convert Zero Datetime=true".
        /// </summary>
        public String Server { private get { return "Server=" + _Server + ";"; } set { _Server = value; } }
        public String Database { private get { return "Database=" + _Database + ";"; } set { _Database = value; } }
        public String User { private get { return "Uid=" + _User + ";"; } set { _User = value; } }
        public String Password { private get { return "Pwd=" + _Password + ";"; } set { _Password = value; } }
        private String ConnectionString { get { return Server + Database + User + Password + "Convert Zero Datetime=true"; } }

        /// <summary>
        /// Doubling each backtick lets a name sit inside backtick quoting, so "a`b" becomes `a``b`;
        /// null passes through unchanged.
        /// </summary>
        private static String Identifier(String Name)
        {
            return Name == null ? null : Name.Replace("`", "``");
        }

        /// <summary>
        /// Asks the server for its current Unix time and returns it as a span since the epoch, so
        /// 86400 becomes one day. It uses its own DataSet and connection and leaves DS and Adapters
        /// untouched.
        /// </summary>
        public TimeSpan Now
        {
            get
            {
                using (DataSet DS = new DataSet())
                using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
                using (MySqlDataAdapter Adapter = new MySqlDataAdapter("SELECT UNIX_TIMESTAMP() AS NOW", Connection))
                {
                    Connection.Open();
                    Adapter.Fill(DS);
                    return TimeSpan.FromSeconds(DS.Tables[0].AsEnumerable().First().Field<Int64>("NOW"));
                }
            }
        }

        public void ReadConnectionFile(String ConnectionFile)
        {
            // Online, the four settings come from the first four non-empty lines of the named file
            // on the FTP server, in the order server, database, user, password. This also
            // overwrites the static FTP credentials and address for every other FTP caller.
            // Offline, only the file name is kept and the connection settings stay as they were.
            if (Methods.IsOnline)
            {
                FTP.Username = "<FTP_USERNAME>";
                FTP.Password = "<FTP_PASSWORD>";
                FTP.FtpUrl = "ftp.files.example/DatabaseConnections";

                String[] FileContents = FTP.ReadFile(ConnectionFile);

                Server = FileContents[0];
                Database = FileContents[1];
                User = FileContents[2];
                Password = FileContents[3];
            }
            else
                this.ConnectionFile = ConnectionFile;
        }

        /// <summary>
        /// Each single-table overload wraps its arguments in one-element arrays and defers to the
        /// matching ReadTables.
        /// </summary>
        public void ReadTable(String Table) { ReadTables(new string[] { Table }); }
        public void ReadTable(String Table, String OrderBy) { ReadTables(new String[] { Table }, new String[] { OrderBy }); }
        public void ReadTable(String Table, String Filter, Object[] Parameters) { ReadTables(new String[] { Table }, new String[] { Filter }, new Object[][] { Parameters }); }
        public void ReadTable(String Table, String Filter, Object[] Parameters, String OrderBy) { ReadTables(new String[] { Table }, new String[] { Filter }, new Object[][] { Parameters }, new String[] { OrderBy }); }

        public void ReadTable(DataTable Table, String Filter, Object[] Params, String OrderBy = null)
        {
            MySqlDataAdapter Adapter = new MySqlDataAdapter();
            String SQLStatement = String.Format("SELECT * FROM `{0}` AS `{0}` WHERE {1}", Identifier(Table.TableName), Filter);
            SQLStatement += String.IsNullOrEmpty(OrderBy) ? ";" : String.Format(" ORDER BY `{0}` ASC;", Identifier(OrderBy));

            Adapter.SelectCommand = new MySqlCommand(SQLStatement) { CommandType = CommandType.Text };
            for (Int32 i = 0; i < Params.Length; i++)
                Adapter.SelectCommand.Parameters.AddWithValue("@param_val_" + i, Params[i]);

            // The old adapter is disposed before its slot is reused, so the pairing with DS.Tables
            // stays one to one.
            Adapters[DS.Tables.IndexOf(Table)].Dispose();
            Adapters[DS.Tables.IndexOf(Table)] = Adapter;
            Read(Table);
        }

        public void ReadTables(String[] Tables)
        {
            String SQLStatement = "";
            foreach (String TableName in Tables)
            {
                MySqlDataAdapter Adapter = new MySqlDataAdapter();
                SQLStatement = String.Format("SELECT * FROM `{0}` AS `{0}`;", Identifier(TableName));
                Adapter.SelectCommand = new MySqlCommand(SQLStatement) { CommandType = CommandType.Text };
                // Appended in Tables order; Read(String[]) finds each one from the end of the list
                // by that same order.
                Adapters.Add(Adapter);
            }
            Read(Tables);
        }

        public void ReadTables(String[] Tables, String[] OrderBy)
        {
            String SQLStatement = "";
            String Order = String.Empty;
            foreach (String TableName in Tables)
            {
                MySqlDataAdapter Adapter = new MySqlDataAdapter();
                // Position comes from the first match of the name, so with a repeated table name
                // every occurrence uses the first one's OrderBy. OrderBy needs at least as many
                // entries as Tables.
                Int32 Index = Tables.ToList().IndexOf(TableName);
                SQLStatement = String.Format("SELECT * FROM `{0}` AS `{0}`", Identifier(TableName));
                Order = OrderBy[Index];

                if (String.IsNullOrEmpty(Order))
                    SQLStatement += ";";
                else
                    SQLStatement += String.Format(" ORDER BY `{0}` ASC;", Identifier(Order));

                Adapter.SelectCommand = new MySqlCommand(SQLStatement) { CommandType = CommandType.Text };
                Adapters.Add(Adapter);
            }
            Read(Tables);
        }

        public void ReadTables(String[] Tables, String[] Filters, Object[][] Parameters)
        {
            String SQLStatement = "";
            String Filter = null;
            Object[] Parameter = null;

            foreach (String TableName in Tables)
            {
                MySqlDataAdapter Adapter = new MySqlDataAdapter();
                Int32 Index = Tables.ToList().IndexOf(TableName);
                Filter = Filters[Index];
                Parameter = Parameters[Index];

                SQLStatement = String.Format("SELECT * FROM `{0}` AS `{0}` WHERE ", Identifier(TableName));
                // An empty filter becomes WHERE 1, which selects every row.
                if (String.IsNullOrEmpty(Filter))
                    SQLStatement += "1;";
                else
                    SQLStatement += Filter + ";";

                Adapter.SelectCommand = new MySqlCommand(SQLStatement) { CommandType = CommandType.Text };
                // A null entry in Parameters means the filter has no placeholders. The Parameters
                // array itself must still hold one entry per table.
                if (Parameter != null)
                {
                    for (Int32 i = 0; i < Parameter.Length; i++)
                        Adapter.SelectCommand.Parameters.AddWithValue("@param_val_" + i, Parameter[i]);
                }

                Adapters.Add(Adapter);
            }

            Read(Tables);
        }

        public void ReadTables(String[] Tables, String[] Filters, Object[][] Parameters, String[] OrderBys)
        {
            String SQLStatement = String.Empty;
            String Filter = String.Empty;
            String OrderBy = String.Empty;
            Object[] Parameter = null;

            foreach (String TableName in Tables)
            {
                MySqlDataAdapter Adapter = new MySqlDataAdapter();
                Int32 Index = Tables.ToList().IndexOf(TableName);
                Filter = Filters[Index];
                OrderBy = OrderBys[Index];
                Parameter = Parameters[Index];

                SQLStatement = String.Format("SELECT * FROM `{0}` AS `{0}` WHERE ", Identifier(TableName));
                if (String.IsNullOrEmpty(Filter))
                    SQLStatement += "1";
                else
                    SQLStatement += Filter;

                // Filter and order are joined as, for example, WHERE `Id` > @param_val_0 ORDER BY
                // `Name` ASC.
                if (String.IsNullOrEmpty(OrderBy))
                    SQLStatement += ";";
                else
                    SQLStatement += String.Format(" ORDER BY `{0}` ASC;", Identifier(OrderBy));

                Adapter.SelectCommand = new MySqlCommand(SQLStatement) { CommandType = CommandType.Text };
                if (Parameter != null)
                {
                    for (Int32 i = 0; i < Parameter.Length; i++)
                        Adapter.SelectCommand.Parameters.AddWithValue("@param_val_" + i, Parameter[i]);
                }

                Adapters.Add(Adapter);
            }

            Read(Tables);
        }

        /// <summary>
        /// Refills one table from its stored adapter. A fresh connection is attached to the select
        /// command each time because the previous one was disposed. Rows are cleared first so Fill
        /// does not add to the old rows.
        /// </summary>
        public void Read(DataTable Table)
        {
            var Adapter = Adapters[Tables.IndexOf(Table)];
            using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
            {
                Connection.Open();
                Adapter.SelectCommand.Connection = Connection;
                try
                {
                    Table.Clear();
                    Adapter.Fill(Table);
                }
                finally
                {
                    Connection.Close();
                }
            }
        }

        /// <summary>
        /// A null argument refills every table in DS, and a DataTable[] refills only the given
        /// tables. A String[] pairs the adapters just appended by ReadTables with tables by name.
        /// Any other array type opens the connection and reads nothing.
        /// </summary>
        public void Read(Object[] Tables = null)
        {
            MySqlDataAdapter Adapter;

            using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
            {
                Connection.Open();
                if (Tables == null)
                {
                    foreach (DataTable Table in DS.Tables)
                    {
                        Adapter = Adapters[this.Tables.IndexOf(Table)];
                        Adapter.SelectCommand.Connection = Connection;
                        Table.Clear();
                        Adapter.Fill(Table);
                    }
                }
                else if (Tables is String[])
                {
                    foreach (String Table in Tables)
                    {
                        // New adapters were just appended in Tables order, so the last
                        // Tables.Length entries belong to this call. Fill(DS, name) adds or fills
                        // the DataTable named after each table; a table already in DS takes its
                        // new adapter at its own slot and is emptied first, and the appended copy
                        // is dropped below, so the index pairing holds.
                        Adapter = Adapters[Adapters.Count - Tables.Length + Tables.ToList().IndexOf(Table)];
                        Adapter.SelectCommand.Connection = Connection;
                        if (DS.Tables.Contains(Table))
                        {
                            Adapters[DS.Tables.IndexOf(Table)].Dispose();
                            Adapters[DS.Tables.IndexOf(Table)] = Adapter;
                            DS.Tables[Table].Clear();
                        }
                        Adapter.Fill(DS, Table);
                    }
                    // Distinct keeps the first occurrence of each adapter, which drops the
                    // appended copy of a reused one. With [A0, A1], rereading table 0 with new
                    // adapter N gives [A0, A1, N], then [N, A1, N] after the swap, and [N, A1]
                    // here.
                    Adapters = Adapters.Distinct().ToList();
                }
                else if (Tables is DataTable[])
                {
                    foreach (DataTable Table in Tables)
                    {
                        Adapter = Adapters[this.Tables.IndexOf(Table)];
                        Adapter.SelectCommand.Connection = Connection;
                        Table.Clear();
                        Adapter.Fill(Table);
                    }
                }
                Connection.Close();
            }
        }

        /// <summary>
        /// MySqlCommandBuilder derives the UPDATE from the adapter's SELECT, so each table needs a
        /// primary or unique key among its columns. Tables are written one after another, and the
        /// first exception stops the rest.
        /// </summary>
        public void Write()
        {
            MySqlDataAdapter Adapter;

            using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
            {
                foreach (DataTable Table in DS.Tables)
                {
                    Adapter = Adapters[Tables.IndexOf(Table)];
                    MySqlCommandBuilder Builder = new MySqlCommandBuilder(Adapter);
                    Adapter.UpdateCommand = Builder.GetUpdateCommand();
                    Adapter.UpdateCommand.Connection = Connection;
                    Adapter.Update(Table);
                }
                Connection.Close();
            }
        }

        public void Write(DataTable Table)
        {
            var Adapter = Adapters[Tables.IndexOf(Table)];
            using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
            {
                Connection.Open();
                MySqlCommandBuilder Builder = new MySqlCommandBuilder(Adapter);
                Adapter.UpdateCommand = Builder.GetUpdateCommand();
                Adapter.UpdateCommand.Connection = Connection;
                try
                {
                    Adapter.Update(Table);
                }
                finally
                {
                    Connection.Close();
                }
            }
        }

        /// <summary>
        /// After this, DS and Adapters are null, so any later read, write or Tables access throws.
        /// </summary>
        public void Dispose()
        {
            DS.Dispose();
            Adapters.ForEach(A => A.Dispose());
            Adapters.Clear();
            Adapters = null;

            _Database = null;
            _Password = null;
            _Server = null;
            _User = null;

            DS = null;
        }
    }
}
