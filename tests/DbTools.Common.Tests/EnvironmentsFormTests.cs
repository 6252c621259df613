/*
 * Drives EnvironmentsForm through its private controls, reached with TestSettings.Field. Edits
 * must mark the form dirty, and each save path must write the environment list to the user
 * settings file and clear the flag.
 */
using System.IO;
using System.Windows.Forms;
using LibSolteria.Windows;
using Xunit;

namespace DbTools.Common.Tests
{
	public class EnvironmentsFormTests
	{
		[Fact]
		public void EditThenSaveFromToolbarAndMenuWritesTheSettingsFile()
		{
			TestSettings.Clear();
			TestSettings.Add("Dev", "db1", "Sales", false, true);
			// The settings folder is removed first, so the file read back below can only be the
			// one this save wrote.
			string file = Helper.UserConfigFile();
			if (Directory.Exists(TestSettings.Folder))
				Directory.Delete(TestSettings.Folder, true);

			using (EnvironmentsForm form = new EnvironmentsForm())
			{
				DataGridView grid = TestSettings.Field<DataGridView>(form, "uxDataGridView");
				grid.CurrentCell = grid.Rows[0].Cells[0];
				grid.BeginEdit(true);
				grid.EditingControl.Text = "Test";
				grid.EndEdit();
				Assert.True(form.IsDirty);

				TestSettings.Click(TestSettings.Field<ToolStripButton>(form, "uxSaveButton"));
				Assert.False(form.IsDirty);
				MainDataSet saved = new MainDataSet();
				saved.ReadXml(file);
				Assert.Equal("Test", saved.Environment.Rows[0]["Name"]);
				Assert.Equal(true, saved.Environment.Rows[0]["Active"]);

				// The user deletes the row: it is selected and the Delete key pressed.
				grid.Rows[0].Selected = true;
				// ProcessDeleteKey and OnUserDeletedRow are protected grid members, so they are
				// called through TestSettings.Call rather than directly.
				TestSettings.Call(grid, "ProcessDeleteKey", Keys.Delete);
				// Mono's grid deletes the row without raising UserDeletedRow, which .NET's raises.
				TestSettings.Call(grid, "OnUserDeletedRow", new DataGridViewRowEventArgs(grid.Rows[0]));
				Assert.True(form.IsDirty);
				TestSettings.Click(TestSettings.Field<ToolStripMenuItem>(form, "uxSaveMenuItem"));
				saved = new MainDataSet();
				saved.ReadXml(file);
				Assert.Empty(saved.Environment.Rows);
			}
		}

		[Fact]
		public void FrameworkSaveKeepsTheWindowsFileName()
		{
			TestSettings.Clear();
			using (EnvironmentsForm form = new EnvironmentsForm())
			{
				form.SetFileName("kept");
				form.IsDirty = true;
				// The framework's save entry must report OK, write the settings file and clear the
				// dirty flag, yet leave the window's file name as set.
				Assert.Equal(DialogResult.OK, form.Save(SaveAsMode.Save));
				Assert.Equal("kept", form.FileName);
				Assert.False(form.IsDirty);
				Assert.True(File.Exists(Helper.UserConfigFile()));
			}
		}
	}
}
