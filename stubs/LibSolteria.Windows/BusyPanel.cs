// Stand-in for the outside window framework's BusyPanel.
using System.Windows.Forms;

namespace LibSolteria.Windows
{
	/// <summary>
	/// Shows that the program is busy.
	/// </summary>
	public static class BusyPanel
	{
		/// <summary>
		/// Sets what the program is doing and shows the wait cursor.
		/// </summary>
		public static string Status
		{
			set { Cursor.Current = Cursors.WaitCursor; }
		}

		/// <summary>
		/// Shows the normal cursor again.
		/// </summary>
		public static void Hide()
		{
			Cursor.Current = Cursors.Default;
		}
	}
}
