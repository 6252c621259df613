/*
 * Checks DbEngine.Search against live sample databases, where a failed search returns null and
 * writes to standard error. The constructor resets the environment list before each test. Columns
 * reduces a result to "Table.Column" strings in row order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace DbTools.Common.Tests
{
	public class DbEngineTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so every test starts with exactly these
		/// three environments. "Closed" keeps the Sample catalog but points at a server address
		/// where connecting is expected to fail.
		/// </summary>
		public DbEngineTests()
		{
			TestSettings.Clear();
			TestSettings.Add("Sample", TestServer.Address, "Sample", false, true);
			TestSettings.Add("Second", TestServer.Address, "Second", false, true);
			TestSettings.Add("Closed", "127.0.0.1,1", "Sample", false, true);
		}

		/// <summary>
		/// Joins TableName and ColumnName with a dot so a whole result compares in one assertion. A
		/// null result from a failed search would throw here.
		/// </summary>
		private static string[] Columns(string environment, string table, string tableOperator,
			string column, string columnOperator, string type)
		{
			return DbEngine.Search(environment, table, tableOperator, column, columnOperator, type)
				.Rows.Cast<DataRow>().Select(r => r["TableName"] + "." + r["ColumnName"]).ToArray();
		}

		[Fact]
		public void SearchFiltersByNameOperatorAndType()
		{
			// An empty name with "is" or "contains", plus type "(all)", applies no filter, so all
			// 12 sample columns return.
			MainDataSet.ColumnDefDataTable all = DbEngine.Search("Sample", "", "is", "", "contains", "(all)");
			Assert.Equal(12, all.Rows.Count);
			Assert.Equal(new object[] { "dbo", "Customer", "CustomerId", "int", "", "ID", "PK", 1, "", "Customer number" },
				all.Rows[0].ItemArray);
			Assert.Equal(new object[] { "dbo", "Customer", "Balance", "decimal(10,2)", "", "", "", 5, "((0))", "Amount owed" },
				all.Rows[4].ItemArray);
			Assert.Equal("varchar(100)", all.Rows[2]["DataType"]);
			// nvarchar's length in characters, not bytes, and max; the sysname column left out.
			Assert.Equal("nvarchar(100)", all.Rows[1]["DataType"]);
			Assert.Equal("nvarchar(max)", all.Rows[8]["DataType"]);
			Assert.Equal(new[] { "Customer.Name", "Orders.Notes" }, Columns("Sample", "", "is", "", "contains", "nvarchar"));
			Assert.Equal("NULL", all.Rows[2]["IsNullable"]);

			Assert.Equal(new[] { "Orders.OrderId", "Orders.CustomerId", "Orders.OrderDate", "Orders.Notes" },
				Columns("Sample", "orders", "is", "", "contains", "(all)"));
			// "is" matches whole table names regardless of case, so "orders" finds Orders but
			// "order" finds nothing, while "contains" accepts the partial "ORD".
			Assert.Empty(Columns("Sample", "order", "is", "", "contains", "(all)"));
			Assert.Equal(4, Columns("Sample", "ORD", "contains", "", "contains", "(all)").Length);
			Assert.Equal(new[] { "Customer.CustomerId", "Orders.CustomerId" },
				Columns("Sample", "", "is", "customerid", "is", "(all)"));
			Assert.Equal(new[] { "Customer.CustomerId", "Orders.OrderId", "Orders.CustomerId" },
				Columns("Sample", "", "is", "Id", "contains", "(all)"));
			// An operator outside the known ones leaves the names unfiltered, so all 12 columns
			// still return.
			Assert.Equal(12, Columns("Sample", "Nothing", "neither", "Nothing", "neither", "(all)").Length);
			Assert.Equal(new[] { "Customer.CustomerId", "Orders.OrderId", "Orders.CustomerId" },
				Columns("Sample", "", "is", "", "contains", "int"));
		}

		[Fact]
		public void EachEnvironmentSearchesItsOwnDatabase()
		{
			Assert.Equal(new[] { "Employee.Badge" }, Columns("Second", "", "is", "", "contains", "(all)"));
			Assert.Equal(12, Columns("Sample", "", "is", "", "contains", "(all)").Length);
		}

		[Fact]
		public void ErrorsGoToTheHandlerAndSearchGivesNull()
		{
			TextWriter stderr = Console.Error;
			StringWriter reported = new StringWriter();
			Console.SetError(reported);
			try
			{
				// Both an empty environment name and an unreachable server give null and write to
				// the redirected error stream. The buffer is cleared in between so the second
				// check needs its own message.
				Assert.Null(DbEngine.Search("", "", "is", "", "contains", "(all)"));
				Assert.NotEqual("", reported.ToString());
				reported.GetStringBuilder().Clear();
				Assert.Null(DbEngine.Search("Closed", "", "is", "", "contains", "(all)"));
				Assert.NotEqual("", reported.ToString());
			}
			finally
			{
				Console.SetError(stderr);
			}
		}
	}
}
