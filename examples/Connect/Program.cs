/*
 * Signs in with the user and password given, then uses that session to read the session's settings
 * and the server version, and signs out, printing each reply's status code. The session id, CSRF
 * token and cookie from the login reply go onto the one WebServiceUtility that every resource here
 * is built on, so the later calls carry the session and must follow a successful login.
 */
using System;
using System.Globalization;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Connection;
using PELMEDEX.WebServices.Core;

namespace Connect
{
	/// <summary>
	/// Logs in to the server, reads the session back and the server version, logs out, and prints
	/// each answer. Usage: Connect SERVER PORT USER PASSWORD
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if(args.Length != 4)
			{
				Console.Error.WriteLine("Usage: Connect SERVER PORT USER PASSWORD");
				return 2;
			}

			// IsHttps false means plain HTTP; a port that is not a number makes int.Parse throw.
			var utility								= new WebServiceUtility
			{
				IsHttps								= false,
				Server								= args[0],
				Port								= int.Parse(args[1], CultureInfo.InvariantCulture)
			};

			var connection							= new ConnectionResource(utility);
			var login								= new IcAuthConnectionRequestSettingsDataContract
			{
				ApplicationName						= "Connect example",
				UserID								= args[2],
				Password							= args[3]
			};
			// Result blocks until the request's task completes.
			var created								= connection.CreateConnection(new ConnectionResource.CreateConnectionRequestParameters(), login).Result;
			Console.WriteLine("Login: " + (int)created.StatusCode);
			created.PerformIfResponseIs400(error => Console.WriteLine("  refused: " + error.Message));
			// Only the 201 callback sets this, so any other login status (e.g. 400) ends with exit
			// code 1.
			bool loggedIn							= false;
			created.PerformIfResponseIs201(response =>
			{
				Console.WriteLine("  " + response);
				// Set on the shared utility before GetConnection, VersionResource and
				// DeleteConnection use it.
				utility.SessionParameters			= new AuthenticationParameters
				{
					SessionId						= created.PELMEDEX_ICWS_Session_ID,
					PELMEDEX_ICWS_CSRF_Token		= created.PELMEDEX_ICWS_CSRF_Token,
					Cookie							= created.Set_Cookie
				};
				loggedIn							= true;
			});
			if(!loggedIn)
			{
				return 1;
			}

			var session								= connection.GetConnection(new ConnectionResource.GetConnectionRequestParameters()).Result;
			Console.WriteLine("Session: " + (int)session.StatusCode);
			session.PerformIfResponseIs200(settings => Console.WriteLine("  " + settings));

			var version								= new VersionResource(utility).GetVersion(new VersionResource.GetVersionRequestParameters()).Result;
			Console.WriteLine("Version: " + (int)version.StatusCode);
			version.PerformIfResponseIs200(info => Console.WriteLine("  " + info));

			// The statuses of the session, version and logout calls never change the exit code: 0
			// once logged in.
			var logout								= connection.DeleteConnection(new ConnectionResource.DeleteConnectionRequestParameters()).Result;
			Console.WriteLine("Logout: " + (int)logout.StatusCode);
			return 0;
		}
	}
}
