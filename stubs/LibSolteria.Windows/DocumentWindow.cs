// Stand-in for the outside window framework's DocumentWindow: only the members the library calls.
using System.Windows.Forms;

namespace LibSolteria.Windows
{
	/// <summary>
	/// A document window of an MDI host program, with a dirty flag and the file it is saved to.
	/// </summary>
	public class DocumentWindow : Form
	{
		private string _fileName = "";

		/// <summary>
		/// Whether the window holds changes that are not saved yet.
		/// </summary>
		public bool IsDirty { get; set; }

		/// <summary>
		/// The file the window was last saved to, or an empty string.
		/// </summary>
		public string FileName
		{
			get { return _fileName; }
		}

		/// <summary>
		/// Sets the file the window is saved to.
		/// </summary>
		public void SetFileName(string fileName)
		{
			_fileName = fileName ?? "";
		}

		/// <summary>
		/// Saves the window through file: a file name is asked for when the window has none yet
		/// or the mode asks for a new one; on OK the file is written and its name kept.
		/// </summary>
		public DialogResult Save(SaveAsMode mode, ISaveableFile file)
		{
			string fileName = _fileName;
			DialogResult result = DialogResult.OK;
			if (fileName.Length == 0 || mode == SaveAsMode.SaveAs)
				result = file.GetFileForSave(out fileName);
			if (result != DialogResult.OK)
				return result;
			if (!file.DoSave(fileName))
				return DialogResult.Abort;
			SetFileName(fileName);
			return DialogResult.OK;
		}
	}
}
