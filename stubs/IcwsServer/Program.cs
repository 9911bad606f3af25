// Stand-in for the contact-center server (the real host can't be had here): starts the plain
// server of StandIn.cs on 127.0.0.1 at the port given on the command line.
using System;
using System.Globalization;

namespace IcwsServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port							= args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 8018;
			var app								= StandIn.Build(port);
			Console.WriteLine("Stand-in server listening on http://127.0.0.1:" + port);
			app.Run();
		}
	}
}
