using System;
using System.Windows.Forms;
using DbTools.Common;

namespace Example
{
	/// <summary>
	/// The host program: an MDI main window whose Window menu opens the library's Search and
	/// Environments windows.
	/// </summary>
	public class MainForm : Form
	{
		private MenuStrip uxMainMenuStrip;

		#region constructor(s)
		/// <summary>
		/// Builds the main window and its menu bar. The empty Action menu is replaced by an open
		/// child's own Action menu when the menus merge.
		/// </summary>
		public MainForm()
		{
			IsMdiContainer = true;
			Text = "DbTools";
			Size = new System.Drawing.Size(900, 600);
			ToolStripMenuItem window = new ToolStripMenuItem("&Window");
			window.DropDownItems.Add("&Search", null, (sender, e) => Open(new SearchForm()));
			window.DropDownItems.Add("&Environments", null, (sender, e) => Open(new EnvironmentsForm()));
			uxMainMenuStrip = new MenuStrip();
			uxMainMenuStrip.Items.Add(new ToolStripMenuItem("&Action"));
			uxMainMenuStrip.Items.Add(window);
			MainMenuStrip = uxMainMenuStrip;
			Controls.Add(uxMainMenuStrip);
		}
		#endregion

		/// <summary>
		/// Shows a document window inside the main window.
		/// </summary>
		private void Open(Form child)
		{
			child.MdiParent = this;
			child.Show();
		}

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
