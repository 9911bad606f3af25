/*
 * Checks the core library without the fixture: the JSON round trip of data contracts, required
 * members, ToString output, and the JsonParser on bad and nested input. Over a real loopback
 * HttpListener it also checks which headers WebServiceUtility.CallAsync writes onto a request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Configuration.People;
using PELMEDEX.ICWS.Configuration.System;
using PELMEDEX.ICWS.Connection;
using PELMEDEX.ICWS.Journeymap;
using PELMEDEX.ICWS.Security;
using PELMEDEX.WebServices.Core;
using Xunit;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// The core's rules: set and unset members, passwords kept out of printed contracts, bad JSON,
	/// and the headers a call sends.
	/// </summary>
	public class CoreTests
	{
		[Fact]
		public void DataContractKeepsSetAndUnsetMembersApart()
		{
			var settings							= new ConnectionSettingsDataContract { ConnectionState = ConnectionStateDataContract.Up, Reason = null };

			string json								= settings.SerializeToJson();
			var read								= ConnectionSettingsDataContract.CreateFromJson(json);

			// Reason was set explicitly to null, so it is written as null, while ShouldReconnect
			// was never set and is left out entirely. The enum value Up is written as its number,
			// 1.
			Assert.Equal("{\"connectionState\":1,\"reason\":null}", json);
			Assert.Equal(ConnectionStateDataContract.Up, read.ConnectionState);
			// After reading, ReasonHasValue tells an explicit null apart from a member that was
			// absent.
			Assert.True(read.ReasonHasValue);
			Assert.Null(read.Reason);
			Assert.False(read.ShouldReconnectHasValue);
		}

		[Fact]
		public void RequiredMemberMustBeThere()
		{
			// A contract missing connectionState is refused both ways: reading it throws, and so
			// does serializing it, which fails at SerializeToJson and not when the object is
			// constructed.
			Assert.Throws<ArgumentException>(() => ConnectionSettingsDataContract.CreateFromJson("{\"reason\":\"x\"}"));
			Assert.Throws<ArgumentException>(() => new ConnectionSettingsDataContract { Reason = "x" }.SerializeToJson());
		}

		[Fact]
		public void PasswordSetOnAContractNeverShowsWhenItIsPrinted()
		{
			// The five contracts each carry the same secret in a different password member, and
			// each ToString result is checked on its own.
			var printed								= new object[]
			{
				new UserPasswordDataContract { Password = "s3cret" },
				new PasswordDataContract { OldPassword = "s3cret", NewPassword = "s3cret" },
				new WebDetailsDataContract { WebPassword = "s3cret" },
				new StationInformationDataContract { SipPassword = "s3cret" },
				new IcDataSourceDataContract { Password = "s3cret" }
			}.Select(contract => contract.ToString());

			Assert.All(printed, text => Assert.DoesNotContain("s3cret", text));
		}

		/// <summary>
		/// Each input breaks the grammar in one way: a value missing after the colon, a missing
		/// colon, an unclosed array, a misspelled literal, and text after a complete value.
		/// </summary>
		[Theory]
		[InlineData("{\"a\":")]
		[InlineData("{\"a\" 1}")]
		[InlineData("[1,2")]
		[InlineData("{\"a\":tru}")]
		[InlineData("{} x")]
		public void BadJsonFails(string json)
		{
			Assert.Throws<ArgumentException>(() => JsonParser.Parse(json));
		}

		[Fact]
		public void ParserReadsNestedValues()
		{
			var json								= JsonParser.ParseObject("{\"s\":\"a\\\"\\u0041\",\"n\":[1,2.5,-3],\"b\":true,\"z\":null,\"o\":{}}");

			Assert.Equal("a\"A", json["s"]);
			// Whole numbers come back as long and fractional ones as double. The list comparison
			// uses each element's Equals, so an int 1 would not match 1L.
			Assert.Equal(new List<object> { 1L, 2.5, -3L }, json["n"]);
			Assert.Equal(true, json["b"]);
			Assert.Null(json["z"]);
			Assert.Empty((IDictionary<string, object>)json["o"]);
		}

		[Fact]
		public async Task RangeCsrfAndCookieHeadersGoOut()
		{
			int port								= FreePort();
			using var listener						= new HttpListener();
			// HttpListener requires its prefixes to end with a slash.
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			var utility								= new WebServiceUtility { IsHttps = false, Server = "127.0.0.1", Port = port };
			var headers								= new Dictionary<string, object>
			{
				["PELMEDEX-ICWS-CSRF-Token"]		= "token1",
				["Cookie"]							= "icws_1=abc",
				["Range"]							= new RangeParameter("items", 0, 9)
			};

			// The call starts before the test waits on the listener, so the request is in flight
			// when GetContextAsync returns. It is awaited only after the listener has answered.
			Task<IWebServiceResponse> call			= utility.CallAsync(utility.CreateUri("/icws/1/x", null), HttpConstants.GetMethod, null, headers);
			HttpListenerContext context				= await listener.GetContextAsync();
			var received							= context.Request.Headers;
			context.Response.StatusCode				= 204;
			// Closing the response sends the 204, which is what lets the pending call complete.
			context.Response.Close();
			using var response						= await call;

			Assert.Equal("token1", received["PELMEDEX-ICWS-CSRF-Token"]);
			Assert.Equal("icws_1=abc", received["Cookie"]);
			// RangeParameter("items", 0, 9) goes out in the form unit=first-last.
			Assert.Equal("items=0-9", received["Range"]);
			Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
		}

		/// <summary>
		/// Binds a TcpListener to port 0 so the system picks an unused loopback port, then reads
		/// that port and stops the listener so the HttpListener can take it.
		/// </summary>
		static int FreePort()
		{
			var socket								= new TcpListener(IPAddress.Loopback, 0);
			socket.Start();
			int port								= ((IPEndPoint)socket.LocalEndpoint).Port;
			socket.Stop();
			return port;
		}
	}
}
