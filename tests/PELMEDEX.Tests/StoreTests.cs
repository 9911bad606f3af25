/*
 * Checks the system configuration round trip on a server only this class uses. A read before any
 * write must be a 404 carrying an error, the update must answer with the id "system", and a second
 * read must return the notes just written.
 */
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
using Xunit;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// A session's configuration call through the server's store: never written is a 404 with the
	/// error parsed; what is written is read back.
	/// </summary>
	public class StoreTests : IClassFixture<StandInFixture>
	{
		readonly StandInFixture _Server;

		public StoreTests(StandInFixture server)
		{
			_Server									= server;
		}

		[Fact]
		public void SystemConfigurationIsWrittenAndReadBack()
		{
			var system								= new SystemResource(_Server.LogIn());

			// Each .Result blocks, so the three calls reach the server in the order written.
			var before								= system.GetSystem(new SystemResource.GetSystemRequestParameters()).Result;
			var update								= system.UpdateSystem(new SystemResource.UpdateSystemRequestParameters(), new SystemDataContract { Notes = "night shift" }).Result;
			var after								= system.GetSystem(new SystemResource.GetSystemRequestParameters()).Result;

			ErrorDataContract missing				= null;
			before.PerformIfResponseIs404(e => missing = e);
			Assert.NotNull(missing.ErrorId);
			UpdateOperationResultDataContract result = null;
			update.PerformIfResponseIs200(r => result = r);
			Assert.Equal("system", result.Id);
			SystemDataContract read					= null;
			after.PerformIfResponseIs200(s => read = s);
			Assert.Equal("night shift", read.Notes);
			// The update sent only Notes, so the default language must still report no value.
			Assert.False(read.DefaultLanguageHasValue);
		}
	}
}
