// Stand-in for the vendor's web servers (see Server.cs): starts the server and, when asked, points the
// editor's address settings at it.
//   VendorServer.exe [--port 8765] [--data FOLDER] [--settings KEY]
// --settings KEY writes, under HKEY_CURRENT_USER\KEY, one value per host it serves, named after the host,
// holding this server's address for it (http://127.0.0.1:PORT/HOST).

using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace VendorServer
{
	static class Program
	{
		static readonly string[] hosts = { "reports.example", "www.wiki-site.example", "www.player-downloads.example", Server.LibraryHost, "www.vendor.example" };

		static void Main(string[] args)
		{
			int port = 8765;
			string data = Path.Combine(Directory.GetCurrentDirectory(), "vendor-data");
			string settings = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port")
					port = int.Parse(args[i + 1]);
				else if (args[i] == "--data")
					data = Path.GetFullPath(args[i + 1]);
				else if (args[i] == "--settings")
					settings = args[i + 1];
			}

			Server server = new Server(port, data);
			server.Start();
			if (settings != null)
			{
				using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(settings))
				{
					foreach (string host in hosts)
						rk.SetValue(host, server.Address + host);
				}
			}
			Console.WriteLine("Serving " + server.Address + " from " + data);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
