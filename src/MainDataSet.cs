using System;
using System.Collections;
using System.Data;

namespace DbTools.Common
{
	/// <summary>
	/// The typed data set of the library: the environments the user keeps (Environment) and the
	/// column definitions a search returns (ColumnDef).
	/// </summary>
	public class MainDataSet : DataSet
	{
		private EnvironmentDataTable _environment;

		/// <summary>
		/// Creates the data set with its two tables.
		/// </summary>
		public MainDataSet()
		{
			DataSetName = "MainDataSet";
			_environment = new EnvironmentDataTable();
			Tables.Add(_environment);
			Tables.Add(new ColumnDefDataTable());
		}

		/// <summary>
		/// The environments table.
		/// </summary>
		public EnvironmentDataTable Environment
		{
			get { return _environment; }
		}

		/// <summary>
		/// The database connections the user can choose from.
		/// </summary>
		public class EnvironmentDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// Creates the table with its columns.
			/// </summary>
			public EnvironmentDataTable() : base("Environment")
			{
				Columns.Add("Name", typeof(string));
				Columns.Add("Server", typeof(string));
				Columns.Add("Database", typeof(string));
				Columns.Add("Trusted", typeof(bool)).DefaultValue = false;
				Columns.Add("Username", typeof(string));
				Columns.Add("Password", typeof(string));
				Columns.Add("Active", typeof(bool)).DefaultValue = false;
			}

			/// <summary>
			/// Enumerates the rows as EnvironmentRow.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override Type GetRowType()
			{
				return typeof(EnvironmentRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new EnvironmentRow(builder);
			}
		}

		/// <summary>
		/// One database connection.
		/// </summary>
		public class EnvironmentRow : DataRow
		{
			internal EnvironmentRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Name { get { return (string)this["Name"]; } }
			public string Server { get { return (string)this["Server"]; } }
			public string Database { get { return (string)this["Database"]; } }
			public bool Trusted { get { return (bool)this["Trusted"]; } }
			public string Username { get { return (string)this["Username"]; } }
			public string Password { get { return (string)this["Password"]; } }
		}

		/// <summary>
		/// The column definitions that DbEngine.Search returns.
		/// </summary>
		public class ColumnDefDataTable : DataTable
		{
			/// <summary>
			/// Creates the table with its columns.
			/// </summary>
			public ColumnDefDataTable() : base("ColumnDef")
			{
				foreach (string name in new string[] { "SchemaName", "TableName", "ColumnName",
					"DataType", "IsNullable", "IsIdentity", "IsPkey" })
					Columns.Add(name, typeof(string));
				Columns.Add("ColumnOrder", typeof(int));
				Columns.Add("DefaultValue", typeof(string));
				Columns.Add("ColumnDesc", typeof(string));
			}
		}
	}
}
