// Starts the stand-in Insights server (Server.cs) at the base URL given, by default the one Insights uses.
using System;
using System.Threading;

namespace InsightsServer
{
	static class Program
	{
		static void Main (string[] args)
		{
			string url = args.Length > 0 ? args [0] : Server.DefaultUrl;
			using var server = new Server (url);
			server.RecordReceived += Console.WriteLine;
			Console.WriteLine ("Insights stand-in server listening on " + url);
			Thread.Sleep (Timeout.Infinite);
		}
	}
}
