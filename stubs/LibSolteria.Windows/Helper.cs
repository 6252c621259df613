// Stand-in for the outside window framework's Helper: only UserConfigFile.
using System;
using System.IO;
using System.Windows.Forms;

namespace LibSolteria.Windows
{
	/// <summary>
	/// Paths the framework keeps for the program.
	/// </summary>
	public static class Helper
	{
		/// <summary>
		/// The per-user settings file under the user's application-data folder; the folder may
		/// not exist yet.
		/// </summary>
		public static string UserConfigFile()
		{
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			return Path.Combine(folder, Application.ProductName, "user.config");
		}
	}
}
