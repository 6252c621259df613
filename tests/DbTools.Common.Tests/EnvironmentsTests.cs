/*
 * Checks how Environments reads the stored list: lookups by name, and the connection strings built
 * from a row.
 */
using Xunit;

namespace DbTools.Common.Tests
{
	public class EnvironmentsTests
	{
		[Fact]
		public void GetEnvironmentFindsOnlyOneActiveRowOfThatName()
		{
			TestSettings.Clear();
			TestSettings.Add("Dev", "db1", "Sales", false, true);
			TestSettings.Add("Off", "db2", "Sales", false, false);
			TestSettings.Add("Twice", "db3", "Sales", false, true);
			TestSettings.Add("Twice", "db4", "Sales", false, true);
			TestSettings.Add("Bob's", "db5", "Sales", false, true);

			// A row is returned only when exactly one active row has the name. The inactive "Off"
			// and the doubled "Twice" give null, while a name containing an apostrophe is still
			// found.
			Assert.Equal("db1", Environments.GetEnvironment("Dev").Server);
			Assert.Equal("db5", Environments.GetEnvironment("Bob's").Server);
			Assert.Null(Environments.GetEnvironment("Off"));
			Assert.Null(Environments.GetEnvironment("Twice"));
			Assert.Null(Environments.GetEnvironment("Missing"));
			// GetNameList returns every row in stored order, including inactive and duplicate
			// ones.
			Assert.Equal(new[] { "Dev", "Off", "Twice", "Twice", "Bob's" }, Environments.GetNameList());
		}

		[Fact]
		public void GetConnUsesSqlLoginOrIntegratedSecurity()
		{
			TestSettings.Clear();
			TestSettings.Add("Login", "db1", "Sales", false, true);
			TestSettings.Add("Trusted", "db2", "Stock", true, true);

			Assert.Equal("Data Source=db1;Initial Catalog=Sales;User ID=sa;Password=pw",
				Environments.GetEnvironment("Login").GetConn());
			Assert.Equal("Data Source=db2;Initial Catalog=Stock;Integrated Security=True",
				Environments.GetEnvironment("Trusted").GetConn());
		}
	}
}
