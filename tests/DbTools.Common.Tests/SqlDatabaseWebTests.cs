/*
 * Exercises the SqlDatabaseWeb helpers and Parser<T>. Covers printing a stored-procedure call,
 * creating parameters and looking up connection strings from configuration. The fill and scalar
 * helpers, and connection release after a failed call, run against a live test server. Those live
 * tests share CatalogQuery and read named columns from its result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace DbTools.Common.Tests
{
	public class SqlDatabaseWebTests
	{
		[Fact]
		public void GetCommandTextOfStoredProcedureQuotesStringsAndDates()
		{
			// Parameters print in order after the procedure name. Strings are quoted with
			// apostrophes doubled, DBNull and a value-less output parameter print NULL, date and
			// time values are quoted, and numbers appear bare.
			SqlCommand cmd = new SqlCommand("dbo.Find");
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.AddWithValue("@name", "it's");
			cmd.Parameters.AddWithValue("@missing", DBNull.Value);
			cmd.Parameters.AddWithValue("@when", new DateTime(2024, 3, 5, 14, 7, 9));
			cmd.Parameters.AddWithValue("@count", 42);
			cmd.Parameters.AddWithValue("@at", new TimeSpan(14, 7, 9));
			cmd.Parameters.AddWithValue("@stamp", new DateTimeOffset(2024, 3, 5, 14, 7, 9, TimeSpan.FromHours(1)));
			cmd.Parameters.Add(SqlDatabaseWeb.CreateParameter("@out", SqlDbType.Int));

			Assert.Equal("exec dbo.Find 'it''s', NULL, '03/05/2024 02:07:09 PM', 42, '14:07:09', '03/05/2024 02:07:09 PM +01:00', NULL",
				SqlDatabaseWeb.GetCommandText(cmd));
			// A plain text command comes back exactly as its command text.
			cmd.CommandType = CommandType.Text;
			Assert.Equal("dbo.Find", SqlDatabaseWeb.GetCommandText(cmd));
		}

		[Fact]
		public void CreateParameterDefaultsToOutputAndSetsOnlyPositiveSizes()
		{
			// A parameter created without a value is Output and keeps Size 0 unless one is given.
			// Passing a value makes it Input, and DbNullable turns a null int? into DBNull.Value.
			SqlParameter unsized = SqlDatabaseWeb.CreateParameter("@a", SqlDbType.Int);
			SqlParameter sized = SqlDatabaseWeb.CreateParameter("@b", SqlDbType.NVarChar, 20);
			SqlParameter valued = SqlDatabaseWeb.CreateParameter("@c", SqlDatabaseWeb.DbNullable<int>(null));

			Assert.Equal(ParameterDirection.Output, unsized.Direction);
			Assert.Equal(0, unsized.Size);
			Assert.Equal(20, sized.Size);
			Assert.Equal(ParameterDirection.Input, valued.Direction);
			Assert.Equal(DBNull.Value, valued.Value);
		}

		[Fact]
		public void GetConnStringFollowsThePerMachineSetting()
		{
			string connection = "<connectionStrings><add name='Sales.DEV' connectionString='Data Source=db1' /></connectionStrings>";
			// Without the appSettings entry under GetEnvironmentKey the lookup gives an empty
			// string. With value DEV, "Sales" plus ".DEV" selects the matching connection string.
			string setting = "<appSettings><add key='" + SqlDatabaseWeb.GetEnvironmentKey() + "' value='DEV' /></appSettings>";

			Assert.Equal("", GetConnStringWith(connection));
			Assert.Equal("Data Source=db1", GetConnStringWith(connection + setting));
		}

		/// <summary>
		/// GetConnString("Sales") in an application domain whose configuration file holds sections.
		/// </summary>
		private static string GetConnStringWith(string sections)
		{
			// Configuration is loaded per application domain, so a new domain uses this temporary
			// file. The lookup runs inside it, and the result returns through the domain's data
			// slot.
			string file = System.IO.Path.GetTempFileName();
			System.IO.File.WriteAllText(file, "<configuration>" + sections + "</configuration>");
			AppDomainSetup setup = new AppDomainSetup();
			setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
			setup.ConfigurationFile = file;
			AppDomain domain = AppDomain.CreateDomain("config", null, setup);
			try
			{
				domain.DoCallBack(ReadConnString);
				return (string)domain.GetData("connString");
			}
			finally
			{
				AppDomain.Unload(domain);
				System.IO.File.Delete(file);
			}
		}

		private static void ReadConnString()
		{
			AppDomain.CurrentDomain.SetData("connString", SqlDatabaseWeb.GetConnString("Sales"));
		}

		private const string CatalogQuery = "select * from sys.objects o inner join sys.columns c on o.object_id = c.object_id";

		[Fact]
		public void FillsTableRowAndDataSetFromTheServer()
		{
			string conn = TestServer.Conn("Second");
			DataTable table = SqlDatabaseWeb.FillTable(conn, CatalogQuery, 30, CommandType.Text);
			Assert.Equal("Badge", table.Rows[0]["ColumnName"]);
			Assert.Equal("nchar(20)", SqlDatabaseWeb.GetFirstRow(conn, CatalogQuery, 30, CommandType.Text)["DataType"]);

			SqlConnection dbConn = SqlDatabaseWeb.OpenConnection(conn);
			SqlCommand dbCmd = SqlDatabaseWeb.PrepCommand(dbConn, CatalogQuery, 30, CommandType.Text);
			DataSet ds = SqlDatabaseWeb.FillDataSet(dbCmd);
			// CleanUp takes both by ref and nulls dbConn, which the last assertion checks.
			SqlDatabaseWeb.CleanUp(ref dbConn, ref dbCmd);
			Assert.Equal("Employee", ds.Tables[0].Rows[0]["TableName"]);
			Assert.Null(dbConn);
		}

		[Fact]
		public void ExecuteScalarGivesTheFirstValueAsTheWantedType()
		{
			string conn = TestServer.Conn("Second");
			Assert.Equal("hr", SqlDatabaseWeb.ExecuteScalar(conn, CatalogQuery, 30, CommandType.Text));
			Assert.Equal(0, SqlDatabaseWeb.ExecuteScalar<int>(conn, CatalogQuery, 30, CommandType.Text));

			// No row: default(T).
			SqlConnection dbConn = SqlDatabaseWeb.OpenConnection(conn);
			SqlCommand dbCmd = SqlDatabaseWeb.PrepCommand(dbConn, CatalogQuery + " where 1=1 and o.name = @tableMatch", 30, CommandType.Text);
			dbCmd.Parameters.AddWithValue("@tableMatch", "None");
			Assert.Null(SqlDatabaseWeb.ExecuteScalar<string>(dbCmd));
			Assert.Equal(0, SqlDatabaseWeb.ExecuteScalar<int>(dbCmd));
			SqlDatabaseWeb.CleanUp(ref dbConn, ref dbCmd);
		}

		[Fact]
		public void StoredProcedureCallThrowsAndReleasesItsConnection()
		{
			// With a pool of one, a connection left open would make the next call time out.
			string conn = TestServer.Conn("Sample") + ";Max Pool Size=1;Connect Timeout=3";
			// Two failures in a row, then a successful query, show that each failing call handed
			// its only pooled connection back.
			for (int i = 0; i < 2; i++)
			{
				SqlException ex = Assert.Throws<SqlException>(() => SqlDatabaseWeb.FillTable(conn, "dbo.Missing"));
				Assert.Equal(2812, ex.Number);
			}
			Assert.Equal(12, SqlDatabaseWeb.FillTable(conn, CatalogQuery, 30, CommandType.Text).Rows.Count);
		}
	}

	public class ParserTests
	{
		[Fact]
		public void TryParseAndParseEnum()
		{
			int number;
			// TryParse leaves 0 in the out value when parsing fails. ParseEnum matches names
			// case-sensitively and throws ArgumentException for "friday".
			Assert.True(Parser<int>.TryParse("12", out number));
			Assert.Equal(12, number);
			Assert.False(Parser<int>.TryParse("twelve", out number));
			Assert.Equal(0, number);
			Assert.Equal(DayOfWeek.Friday, Parser<DayOfWeek>.ParseEnum("Friday"));
			Assert.Throws<ArgumentException>(() => Parser<DayOfWeek>.ParseEnum("friday"));
		}
	}
}
