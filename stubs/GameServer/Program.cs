// Stand-in for the game's web server (not the real one). Usage: GameServer <port> [version]
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
			string version = args.Length > 1 ? args[1] : "1.00";
			Server server = Server.Start(port, version);
			Console.WriteLine("GameServer stand-in listening on " + server.BaseUrl + " (version " + version + ")");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
