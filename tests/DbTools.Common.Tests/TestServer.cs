using System;
using System.IO;

namespace DbTools.Common.Tests
{
	/// <summary>
	/// The SQL Server stand-in, started in-process on a free port over the sample database and a
	/// second one.
	/// </summary>
	static class TestServer
	{
		public static readonly int Port;

		static TestServer()
		{
			string folder = Path.Combine(Path.GetTempPath(), "DbToolsDatabases" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", "Sample.tsv"),
				Path.Combine(folder, "Sample.tsv"));
			File.WriteAllText(Path.Combine(folder, "Second.tsv"),
				"Schema\tTable\tColumn\tType\tMaxLength\tPrecision\tScale\tNullable\tIdentity\tPrimaryKey\tDefault\tDescription\n" +
				"hr\tEmployee\tBadge\tnchar\t20\t0\t0\t0\t0\t1\t\t\n");
			Port = new SqlServer.Server(folder).Start(0);
		}

		/// <summary>
		/// The stand-in's address as an environment's Server.
		/// </summary>
		public static string Address
		{
			get { return "127.0.0.1," + Port; }
		}

		/// <summary>
		/// A SQL login connection string to database on the stand-in.
		/// </summary>
		public static string Conn(string database)
		{
			return "Data Source=" + Address + ";Initial Catalog=" + database + ";User ID=sa;Password=pw";
		}
	}
}
