/*
 * Drives the connection resource through the class's shared StandInFixture. A logged-in utility
 * reads its session and the server version, deletes the connection and then has its session
 * refused. Utilities made with CreateUtility show a login with an empty password being rejected
 * and a call without a session failing before any request goes out. Each result is copied out of
 * its response by a PerformIfResponseIsNNN callback into a local, so a callback that doesn't run
 * leaves the local null and the assertion after it fails.
 */
using System;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Connection;
using PELMEDEX.WebServices.Core;
using Xunit;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// Log in, read the session and the server version, log out; a bad login is refused.
	/// </summary>
	public class ConnectionTests : IClassFixture<StandInFixture>
	{
		readonly StandInFixture _Server;

		/// <summary>
		/// xUnit builds one StandInFixture for this class and passes that same instance to the
		/// constructor of every test in it.
		/// </summary>
		public ConnectionTests(StandInFixture server)
		{
			_Server									= server;
		}

		[Fact]
		public void LogInReadSessionAndVersionThenLogOut()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var connection							= new ConnectionResource(utility);

			// All four calls finish before any assertion. The second GetConnection has to come
			// after DeleteConnection, because it checks that the deleted session now gets a 401.
			var session								= connection.GetConnection(new ConnectionResource.GetConnectionRequestParameters()).Result;
			var version								= new VersionResource(utility).GetVersion(new VersionResource.GetVersionRequestParameters()).Result;
			var logout								= connection.DeleteConnection(new ConnectionResource.DeleteConnectionRequestParameters()).Result;
			var afterLogout							= connection.GetConnection(new ConnectionResource.GetConnectionRequestParameters()).Result;

			ConnectionSettingsDataContract settings	= null;
			session.PerformIfResponseIs200(s => settings = s);
			Assert.Equal(ConnectionStateDataContract.Up, settings.ConnectionState);
			VersionInfoDataContract info			= null;
			version.PerformIfResponseIs200(v => info = v);
			Assert.True(info.MajorVersionHasValue);
			bool loggedOut							= false;
			logout.PerformIfResponseIs200(() => loggedOut = true);
			Assert.True(loggedOut);
			ErrorDataContract error					= null;
			afterLogout.PerformIfResponseIs401(e => error = e);
			Assert.NotNull(error.Message);
		}

		[Fact]
		public void EmptyPasswordIsRefusedWithTheServersMessage()
		{
			var login								= new IcAuthConnectionRequestSettingsDataContract { ApplicationName = "tests", UserID = "agent1", Password = "" };
			// CreateUtility gives a utility with no session, which is what a login request is sent
			// from.
			var created								= new ConnectionResource(_Server.CreateUtility()).CreateConnection(new ConnectionResource.CreateConnectionRequestParameters(), login).Result;

			ErrorDataContract error					= null;
			created.PerformIfResponseIs400(e => error = e);
			Assert.Equal(HttpStatusCode.BadRequest, created.StatusCode);
			Assert.Contains("password", error.Message);
			// A refused login must leave no session id on the response.
			Assert.Null(created.PELMEDEX_ICWS_Session_ID);
		}

		[Fact]
		public void CallWithoutSessionThrowsBeforeSending()
		{
			var connection							= new ConnectionResource(_Server.CreateUtility());
			// Assert.Throws with an Action only sees an exception that GetConnection throws
			// synchronously. An ArgumentException stored in the returned task would go unseen,
			// because the task is never awaited.
			Action call								= () => connection.GetConnection(new ConnectionResource.GetConnectionRequestParameters());

			Assert.Throws<ArgumentException>(call);
		}
	}
}
