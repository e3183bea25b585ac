using System;
using System.Data;
using System.Data.OleDb;

namespace RegexTester
{
	/// <summary>
	/// DataBase 的摘要说明。
	/// Reads and writes the saved patterns of one Access database (*.mdb), table RegexTable.
	/// </summary>
	public class DataBase
	{
		private string connString;

		public DataBase(string path)
		{
			ChangeDB(path);
		}

		/// <summary>
		/// Points every later call at another database file.
		/// </summary>
		public void ChangeDB(string path)
		{
			this.connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
		}

		/// <summary>
		/// Every record; null when the database can't be read.
		/// </summary>
		public DataSet ReadRecords()
		{
			try
			{
				return Fill("SELECT * FROM RegexTable", new object[0]);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// The record with this Name.
		/// </summary>
		public DataSet ReadRecord(string name)
		{
			return Fill("SELECT * FROM RegexTable WHERE [Name] = ?", new object[] {name});
		}

		public void AddRecord(string name, string regexString, string description, string sampleText)
		{
			Execute("INSERT INTO RegexTable ([Name], [RegexString], [Description], [SampleText]) VALUES (?, ?, ?, ?)",
				new object[] {name, regexString, description, sampleText});
		}

		/// <summary>
		/// Rewrites the record found by the Name it had before.
		/// </summary>
		public void UpdateRecord(string oldName, string name, string regexString, string description, string sampleText)
		{
			Execute("UPDATE RegexTable SET [Name] = ?, [RegexString] = ?, [Description] = ?, [SampleText] = ? WHERE [Name] = ?",
				new object[] {name, regexString, description, sampleText, oldName});
		}

		public void DeleteRecord(string name)
		{
			Execute("DELETE FROM RegexTable WHERE [Name] = ?", new object[] {name});
		}

		private OleDbCommand CreateCommand(string sql, object[] values)
		{
			OleDbCommand cmd = new OleDbCommand(sql, new OleDbConnection(this.connString));
			for(int i = 0; i < values.Length; i++)
			{
				cmd.Parameters.Add(new OleDbParameter("p" + i.ToString(), values[i]));
			}
			return cmd;
		}

		private DataSet Fill(string sql, object[] values)
		{
			// Fill opens the closed connection and closes it again.
			DataSet ds = new DataSet();
			new OleDbDataAdapter(CreateCommand(sql, values)).Fill(ds);
			return ds;
		}

		private void Execute(string sql, object[] values)
		{
			OleDbCommand cmd = CreateCommand(sql, values);
			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
			}
			finally
			{
				cmd.Connection.Close();
			}
		}
	}
}
