// Stand-in for SQL Server's client (System.Data.SqlClient): SQL Server can't be had here. It holds
// only what the pages call and hands on to SQLite through Mono.Data.Sqlite. "Database=NAME" in a
// connection string opens App_Data/NAME.db under the application's root; server, user and password
// are ignored. The pages' T-SQL is rewritten, by rule, where SQLite lacks its forms.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        internal readonly SqliteConnection Inner;

        public SqlConnection(string connectionString)
        {
            string name = Regex.Match(connectionString, @"Database\s*=\s*([^;]+)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            string file = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", name + ".db");
            // Pages leave connections and readers open: WAL keeps readers from locking writers out,
            // and a busy writer is waited for up to 30 seconds.
            Inner = new SqliteConnection("Data Source=" + file + ";Version=3;Journal Mode=WAL;Default Timeout=30");
        }

        public void Open()
        {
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
    }

    public class SqlParameter
    {
        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class SqlParameterCollection : List<SqlParameter>
    {
        public SqlParameter this[string parameterName]
        {
            get { return Find(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            SqlParameter parameter = new SqlParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }

    public class SqlCommand
    {
        public SqlCommand(string commandText, SqlConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            Parameters = new SqlParameterCollection();
        }

        public string CommandText { get; set; }
        public SqlConnection Connection { get; set; }
        public SqlParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteScalar();
            }
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(ToSqlite().ExecuteReader());
        }

        /// <summary>The command in SQLite's words, with the parameters that its text names.</summary>
        internal SqliteCommand ToSqlite()
        {
            string sql = Translate(CommandText);
            SqliteCommand command = new SqliteCommand(sql, Connection.Inner);
            foreach (SqlParameter p in Parameters)
            {
                if (Regex.IsMatch(sql, Regex.Escape(p.ParameterName) + @"(?!\w)", RegexOptions.IgnoreCase))
                {
                    command.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
                }
            }
            return command;
        }

        /// <summary>Rewrites the T-SQL forms that SQLite lacks.</summary>
        internal static string Translate(string sql)
        {
            // "delete T where ..." needs its FROM
            sql = Regex.Replace(sql, @"^\s*delete\s+(?!from\s)", "delete from ", RegexOptions.IgnoreCase);
            // '+' beside a string literal joins strings: '%' + @keyword + '%'
            sql = Regex.Replace(sql, @"'\s*\+|\+\s*'", m => m.Value.Replace("+", "||"));
            // statements of one batch that follow each other with no ';': "values (...) select @@Identity"
            sql = Regex.Replace(sql, @"\)\s*(?=select\b)", ");", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"@@Identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"CONVERT\s*\(\s*datetime\s*,\s*(@\w+)\s*,\s*\d+\s*\)", "$1", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
        }
    }

    public class SqlDataReader
    {
        private readonly SqliteDataReader inner;

        internal SqlDataReader(SqliteDataReader reader)
        {
            inner = reader;
        }

        public object this[string name]
        {
            get { return inner[name]; }
        }

        public object this[int i]
        {
            get { return inner[i]; }
        }

        public bool Read()
        {
            return inner.Read();
        }

        public object GetValue(int i)
        {
            return inner.GetValue(i);
        }

        public void Close()
        {
            inner.Close();
        }
    }

    public class SqlDataAdapter
    {
        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public SqlCommand SelectCommand { get; private set; }

        /// <summary>Opens and closes a closed connection itself, as SQL Server's adapter does.</summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            SqlConnection connection = SelectCommand.Connection;
            bool closed = connection.Inner.State == ConnectionState.Closed;
            if (closed)
            {
                connection.Open();
            }
            try
            {
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(SelectCommand.ToSqlite()))
                {
                    return adapter.Fill(dataSet, srcTable);
                }
            }
            finally
            {
                if (closed)
                {
                    connection.Close();
                }
            }
        }
    }
}
