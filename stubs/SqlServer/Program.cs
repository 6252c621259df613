// Stand-in for SQL Server: the console program that starts the listener.
using System;
using System.Threading;

namespace SqlServer
{
	static class Program
	{
		/// <summary>
		/// SqlServer.exe PORT FOLDER: listens on 127.0.0.1:PORT (0 takes a free port) and answers
		/// from FOLDER/&lt;database&gt;.tsv.
		/// </summary>
		static void Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: SqlServer.exe PORT FOLDER");
				Environment.Exit(2);
			}
			int port = new Server(args[1]).Start(int.Parse(args[0]));
			Console.WriteLine("Listening on 127.0.0.1," + port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
