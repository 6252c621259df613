using System;
using System.IO;
using System.Reflection;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DbTools.Common.Tests
{
	/// <summary>
	/// Points the per-user settings folder at a temporary one before Environments first loads,
	/// so that no test touches the real user's settings file.
	/// </summary>
	static class TestSettings
	{
		public static readonly string Folder =
			Path.Combine(Path.GetTempPath(), "DbToolsTests" + Guid.NewGuid().ToString("N"));

		static TestSettings()
		{
			System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
		}

		/// <summary>
		/// Empties the shared environments and returns their table.
		/// </summary>
		public static MainDataSet.EnvironmentDataTable Clear()
		{
			Environments.DataSource.Environment.Clear();
			return Environments.DataSource.Environment;
		}

		/// <summary>
		/// Adds an environment row: Name, Server, Database, Trusted, Username, Password, Active.
		/// </summary>
		public static void Add(string name, string server, string database, bool trusted, bool active)
		{
			Environments.DataSource.Environment.Rows.Add(name, server, database, trusted, "sa", "pw", active);
		}

		/// <summary>
		/// A private field of a window, such as one of its controls.
		/// </summary>
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Raises a control's Click event through its own OnClick, as a user's click does.
		/// </summary>
		public static void Click(object control)
		{
			Call(control, "OnClick", EventArgs.Empty);
		}

		/// <summary>
		/// Calls a protected method of a control, such as the one that raises an event.
		/// </summary>
		public static void Call(object control, string method, params object[] args)
		{
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(control, args);
		}
	}
}
