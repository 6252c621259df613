// Stand-in for the outside window framework's ISaveableFile.
using System.Windows.Forms;

namespace LibSolteria.Windows
{
	/// <summary>
	/// A window whose contents DocumentWindow.Save writes to a file.
	/// </summary>
	public interface ISaveableFile
	{
		/// <summary>
		/// Asks for the file to save to.
		/// </summary>
		DialogResult GetFileForSave(out string fileName);

		/// <summary>
		/// Writes the contents to fileName; true when written.
		/// </summary>
		bool DoSave(string fileName);
	}
}
