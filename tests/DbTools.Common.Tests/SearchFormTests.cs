/*
 * Checks the choices SearchForm opens with and what its reset button restores. Also checks that
 * the search button fills the result grid from the chosen environment's database.
 */
using System.Windows.Forms;
using Xunit;

namespace DbTools.Common.Tests
{
	public class SearchFormTests
	{
		[Fact]
		public void OpensWithAllTypesAndResetKeepsTheEnvironmentAndPutsTheOperatorsBack()
		{
			TestSettings.Clear();
			TestSettings.Add("Dev", "db1", "Sales", false, true);
			TestSettings.Add("Test", "db2", "Sales", false, true);
			using (SearchForm form = new SearchForm())
			{
				ComboBox types = TestSettings.Field<ComboBox>(form, "uxTypeComboBox");
				ComboBox table = TestSettings.Field<ComboBox>(form, "uxTableNameOperatorComboBox");
				ComboBox column = TestSettings.Field<ComboBox>(form, "uxColumnNameOperatorComboBox");
				ComboBox environment = TestSettings.Field<ComboBox>(form, "uxEnvironmentComboBox");
				Assert.Equal("(all)", types.Items[0]);
				Assert.Equal("(all)", types.Text);
				Assert.Equal("is", table.Text);
				Assert.Equal("contains", column.Text);
				// One entry for each environment added above.
				Assert.Equal(2, environment.Items.Count);

				// This selects "Test" and moves both operators off their defaults. The checks
				// after reset then show that only the operators go back while the environment
				// stays.
				environment.SelectedIndex = 1;
				table.SelectedIndex = 1;
				column.SelectedIndex = 0;
				TestSettings.Click(TestSettings.Field<Button>(form, "uxResetButton"));
				Assert.Equal("is", table.Text);
				Assert.Equal("contains", column.Text);
				Assert.Equal("Test", environment.Text);
			}
		}

		[Fact]
		public void SearchButtonFillsTheGridFromTheChosenEnvironment()
		{
			TestSettings.Clear();
			TestSettings.Add("Sample", TestServer.Address, "Sample", false, true);
			using (SearchForm form = new SearchForm())
			{
				TestSettings.Field<ComboBox>(form, "uxEnvironmentComboBox").SelectedIndex = 0;
				TestSettings.Field<TextBox>(form, "uxTableTextBox").Text = "Customer";
				TestSettings.Click(TestSettings.Field<Button>(form, "uxSearchButton"));

				DataGridView grid = TestSettings.Field<DataGridView>(form, "uxDataGridView");
				// The five Customer columns come back. Cell 2 holds the column name and cell 6 the
				// key marker, the same order as the ItemArray checked in DbEngineTests.
				Assert.Equal(5, grid.Rows.Count);
				Assert.Equal("CustomerId", grid.Rows[0].Cells[2].Value);
				Assert.Equal("PK", grid.Rows[0].Cells[6].Value);
			}
		}
	}
}
