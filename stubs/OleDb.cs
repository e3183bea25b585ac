// Stand-in for Microsoft's Jet OLE DB provider (System.Data.OleDb), which Mono does not implement
// and which does not exist off Windows. It holds only the members that DataBase calls and does the
// real work in SQLite through Mono.Data.Sqlite: here an .mdb file is a SQLite database file. The
// build compiles it in only where the real provider is missing.
using System.Collections;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal SqliteConnection Inner;

		/// <summary>
		/// Takes the Data Source of a Jet connection string. Like Jet, it fails on a missing
		/// file instead of making an empty database.
		/// </summary>
		public OleDbConnection(string connectionString)
		{
			string path = "";
			foreach(string part in connectionString.Split(';'))
			{
				if(part.StartsWith("Data Source="))
				{
					path = part.Substring("Data Source=".Length);
				}
			}
			this.Inner = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
		}

		public void Open()
		{
			this.Inner.Open();
		}

		public void Close()
		{
			this.Inner.Close();
		}
	}

	public class OleDbParameter
	{
		internal object Value;

		public OleDbParameter(string name, object value)
		{
			this.Value = value;
		}
	}

	public class OleDbParameterCollection
	{
		internal ArrayList Items = new ArrayList();

		public OleDbParameter Add(OleDbParameter value)
		{
			this.Items.Add(value);
			return value;
		}
	}

	public class OleDbCommand
	{
		private string commandText;
		private OleDbConnection connection;
		private OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			this.commandText = cmdText;
			this.connection = connection;
		}

		public OleDbConnection Connection
		{
			get { return this.connection; }
		}

		public OleDbParameterCollection Parameters
		{
			get { return this.parameters; }
		}

		/// <summary>
		/// The same command in SQLite, its parameters bound in order to the ? marks as in Jet.
		/// </summary>
		internal SqliteCommand ToSqlite()
		{
			SqliteCommand cmd = new SqliteCommand(this.commandText, this.connection.Inner);
			foreach(OleDbParameter p in this.parameters.Items)
			{
				SqliteParameter sp = new SqliteParameter();
				sp.Value = p.Value;
				cmd.Parameters.Add(sp);
			}
			return cmd;
		}

		public int ExecuteNonQuery()
		{
			return this.ToSqlite().ExecuteNonQuery();
		}
	}

	public class OleDbDataAdapter
	{
		private OleDbCommand selectCommand;

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			this.selectCommand = selectCommand;
		}

		public int Fill(DataSet dataSet)
		{
			return new SqliteDataAdapter(this.selectCommand.ToSqlite()).Fill(dataSet);
		}
	}
}
