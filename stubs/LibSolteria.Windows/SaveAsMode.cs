// Stand-in for the outside window framework's SaveAsMode.
namespace LibSolteria.Windows
{
	/// <summary>
	/// Whether a save keeps the window's file or asks for a new one.
	/// </summary>
	public enum SaveAsMode
	{
		Save,
		SaveAs
	}
}
