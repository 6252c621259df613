// Stand-in for the outside window framework's ExceptionHandler.
using System;
using System.Windows.Forms;

namespace LibSolteria.Windows
{
	/// <summary>
	/// Reports exceptions to the user.
	/// </summary>
	public static class ExceptionHandler
	{
		/// <summary>
		/// Writes the message to standard error and, while a window of the program is open,
		/// shows it in a message box.
		/// </summary>
		public static void Handle(Exception ex)
		{
			Console.Error.WriteLine(ex.Message);
			if (Application.OpenForms.Count > 0)
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
