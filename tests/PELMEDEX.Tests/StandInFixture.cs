using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IcwsServer;
using Microsoft.AspNetCore.Builder;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Connection;
using PELMEDEX.WebServices.Core;
using Xunit;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// Runs the server stand-in in-process on a free loopback port for the tests of a class.
	/// </summary>
	public sealed class StandInFixture : IAsyncLifetime
	{
		WebApplication _App;

		public int Port { get; private set; }

		public async Task InitializeAsync()
		{
			_App									= StandIn.Build(0);
			await _App.StartAsync();
			Port									= new Uri(_App.Urls.First()).Port;
		}

		public Task DisposeAsync()
		{
			return _App.DisposeAsync().AsTask();
		}

		public WebServiceUtility CreateUtility()
		{
			return new WebServiceUtility { IsHttps = false, Server = "127.0.0.1", Port = Port };
		}

		/// <summary>
		/// Logs in as the program does and puts the answer into the utility's SessionParameters.
		/// </summary>
		public WebServiceUtility LogIn(string userId = "agent1", string password = "secret")
		{
			WebServiceUtility utility				= CreateUtility();
			var login								= new IcAuthConnectionRequestSettingsDataContract { ApplicationName = "tests", UserID = userId, Password = password };
			var created								= new ConnectionResource(utility).CreateConnection(new ConnectionResource.CreateConnectionRequestParameters(), login).Result;
			Assert.Equal(201, (int)created.StatusCode);
			utility.SessionParameters				= new AuthenticationParameters
			{
				SessionId							= created.PELMEDEX_ICWS_Session_ID,
				PELMEDEX_ICWS_CSRF_Token			= created.PELMEDEX_ICWS_CSRF_Token,
				Cookie								= created.Set_Cookie
			};
			return utility;
		}

		/// <summary>
		/// Gives the server an object as its own tools would, for the resources that only read: a PUT
		/// of the JSON at path under the session (route root and CSRF header name as that route's
		/// resources send them).
		/// </summary>
		public static void Put(IWebServiceUtility utility, string path, string json, string root = "icws", string csrfHeader = "PELMEDEX-ICWS-CSRF-Token")
		{
			var headers								= new Dictionary<string, object>
			{
				[csrfHeader]						= utility.GetSessionParameter(csrfHeader),
				["Cookie"]							= utility.GetSessionParameter("Cookie")
			};
			Uri uri									= utility.CreateUri("/" + root + "/" + utility.GetSessionParameter("sessionId") + "/" + path, null);
			using(IWebServiceResponse response		= utility.CallAsync(uri, "PUT", json, headers).Result)
			{
				Assert.Equal(200, (int)response.StatusCode);
			}
		}
	}
}
