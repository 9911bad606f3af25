using System;
using System.Linq;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.ICWS.Configuration.People;
using PELMEDEX.WebServices.Core;
using Xunit;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// People configuration through the server's store: users, workgroups and roles created, read,
	/// listed (users changed and deleted), the default user changed in part and read with and
	/// without select, account codes listed a range at a time, and a call without a session id
	/// refused before anything is sent.
	/// </summary>
	public class PeopleTests : IClassFixture<StandInFixture>
	{
		/// <summary>
		/// Instance that xUnit passes to the constructor and shares across every test in this
		/// class.
		/// </summary>
		readonly StandInFixture _Server;

		public PeopleTests(StandInFixture server)
		{
			_Server									= server;
		}

		/// <summary>
		/// Makes the display name equal to the id, so a later read can tell a display name changed
		/// by an update from the one set at creation.
		/// </summary>
		static ConfigurationIdDataContract Id(string id)
		{
			return new ConfigurationIdDataContract { Id = id, DisplayName = id };
		}

		[Fact]
		public void UserIsCreatedReadListedChangedAndDeleted()
		{
			var users								= new UsersResource(_Server.LogIn());

			// Result keeps this reply for the 201 check below; the second create only has to
			// finish, so Wait is enough.
			var created								= users.CreateUser(new UsersResource.CreateUserRequestParameters(), new UserDataContract { ConfigurationId = Id("ann"), Extension = "1001" }).Result;
			users.CreateUser(new UsersResource.CreateUserRequestParameters(), new UserDataContract { ConfigurationId = Id("bob"), Extension = "1002" }).Wait();
			var read								= users.GetUser(new UsersResource.GetUserRequestParameters { Id = "ann", Select = "notes" }).Result;
			// The filter matches only the second user's extension, so the list is expected to hold
			// that one id and not the first user (extension 1001).
			var listed								= users.GetUsers(new UsersResource.GetUsersRequestParameters { Where = "extension eq 1002" }).Result;
			var changed								= users.UpdateUser(new UsersResource.UpdateUserRequestParameters { Id = "ann" }, new UserDataContract { ConfigurationId = new ConfigurationIdDataContract { Id = "ann", DisplayName = "Ann Lee" } }).Result;
			var reread								= users.GetUser(new UsersResource.GetUserRequestParameters { Id = "ann" }).Result;
			users.DeleteUser(new UsersResource.DeleteUserRequestParameters { Id = "ann" }).Wait();
			// A read after the delete is expected to give 404 with the not-found error id.
			var gone								= users.GetUser(new UsersResource.GetUserRequestParameters { Id = "ann" }).Result;

			UpdateOperationResultDataContract result = null;
			created.PerformIfResponseIs201(r => result = r);
			Assert.Equal("ann", result.Id);
			UserDataContract selected				= null;
			read.PerformIfResponseIs200(u => selected = u);
			Assert.Equal("ann", selected.ConfigurationId.Id);
			Assert.False(selected.ExtensionHasValue);
			UsersDataContract list					= null;
			listed.PerformIfResponseIs200(l => list = l);
			Assert.Equal(new[] { "bob" }, list.Items.Select(u => u.ConfigurationId.Id));
			UserDataContract after					= null;
			reread.PerformIfResponseIs200(u => after = u);
			Assert.Equal("Ann Lee", after.ConfigurationId.DisplayName);
			Assert.Equal("1001", after.Extension);
			ErrorDataContract missing				= null;
			gone.PerformIfResponseIs404(e => missing = e);
			Assert.Equal("error.request.notFound", missing.ErrorId);
		}

		[Fact]
		public void WorkgroupAndRoleAreCreatedReadAndListed()
		{
			var utility								= _Server.LogIn();
			var workgroups							= new WorkgroupsResource(utility);
			var roles								= new RolesResource(utility);

			workgroups.CreateWorkgroup(new WorkgroupsResource.CreateWorkgroupRequestParameters(), new WorkgroupDataContract { ConfigurationId = Id("sales") }).Wait();
			roles.CreateRole(new RolesResource.CreateRoleRequestParameters(), new RoleDataContract { ConfigurationId = Id("lead") }).Wait();
			var workgroup							= workgroups.GetWorkgroup(new WorkgroupsResource.GetWorkgroupRequestParameters { Id = "sales" }).Result;
			var workgroupList						= workgroups.GetWorkgroups(new WorkgroupsResource.GetWorkgroupsRequestParameters()).Result;
			var role								= roles.GetRole(new RolesResource.GetRoleRequestParameters { Id = "lead" }).Result;
			var roleList							= roles.GetRoles(new RolesResource.GetRolesRequestParameters()).Result;

			WorkgroupDataContract readWorkgroup		= null;
			workgroup.PerformIfResponseIs200(w => readWorkgroup = w);
			Assert.Equal("sales", readWorkgroup.ConfigurationId.Id);
			WorkgroupsDataContract workgroupItems	= null;
			workgroupList.PerformIfResponseIs200(l => workgroupItems = l);
			Assert.Equal(new[] { "sales" }, workgroupItems.Items.Select(w => w.ConfigurationId.Id));
			RoleDataContract readRole				= null;
			role.PerformIfResponseIs200(r => readRole = r);
			Assert.Equal("lead", readRole.ConfigurationId.Id);
			RolesDataContract roleItems				= null;
			roleList.PerformIfResponseIs200(l => roleItems = l);
			Assert.Equal(new[] { "lead" }, roleItems.Items.Select(r => r.ConfigurationId.Id));
		}

		[Fact]
		public void DefaultUserIsChangedInPartAndReadWithAndWithoutSelect()
		{
			var defaultUser							= new DefaultUserResource(_Server.LogIn());

			// The first update sets both notes and the parked-call extension. The second sends
			// notes only, so the later full read shows whether "700" survived.
			defaultUser.UpdateDefaultUser(new DefaultUserResource.UpdateDefaultUserRequestParameters(), new DefaultUserDataContract { Notes = "first", ParkedCallExtension = new InheritableStringPropertyDataContract { ActualValue = "700" } }).Wait();
			var changed								= defaultUser.UpdateDefaultUser(new DefaultUserResource.UpdateDefaultUserRequestParameters(), new DefaultUserDataContract { Notes = "second" }).Result;
			var selected							= defaultUser.GetDefaultUser(new DefaultUserResource.GetDefaultUserRequestParameters { Select = "notes" }).Result;
			var read								= defaultUser.GetDefaultUser(new DefaultUserResource.GetDefaultUserRequestParameters()).Result;

			UpdateOperationResultDataContract result = null;
			changed.PerformIfResponseIs200(r => result = r);
			// A partial update of the default user replies 200, not 201, and reports the fixed id
			// "default-user".
			Assert.Equal("default-user", result.Id);
			DefaultUserDataContract notesOnly		= null;
			selected.PerformIfResponseIs200(u => notesOnly = u);
			Assert.Equal("second", notesOnly.Notes);
			// With Select = "notes", the parked-call extension is left out even though it holds a
			// value.
			Assert.False(notesOnly.ParkedCallExtensionHasValue);
			DefaultUserDataContract whole			= null;
			read.PerformIfResponseIs200(u => whole = u);
			Assert.Equal("700", whole.ParkedCallExtension.ActualValue);
			// Even a read with no Select does not fill CreatedDate for the default user.
			Assert.False(whole.CreatedDateHasValue);
		}

		[Fact]
		public void AccountCodesAreListedARangeAtATime()
		{
			var accountCodes						= new AccountCodesResource(_Server.LogIn());
			foreach(string code in new[] { "a1", "a2", "a3" })
			{
				accountCodes.CreateAccountCode(new AccountCodesResource.CreateAccountCodeRequestParameters(), new AccountCodeDataContract { ConfigurationId = Id(code) }).Wait();
			}

			// The range "items" 1 to 2 counts from zero and includes both ends: of a1, a2 and a3
			// it returns indexes 1 and 2, that is a2 and a3.
			var listed								= accountCodes.GetAccountCodes(new AccountCodesResource.GetAccountCodesRequestParameters { Range = new RangeParameter("items", 1, 2) }).Result;

			AccountCodesDataContract list			= null;
			listed.PerformIfResponseIs200(l => list = l);
			Assert.Equal(new[] { "a2", "a3" }, list.Items.Select(a => a.ConfigurationId.Id));
			// Content_Range echoes the range and adds the total after the slash: "items 1-2/3"
			// means items 1 to 2 of 3.
			Assert.Equal("items 1-2/3", listed.Content_Range);
		}

		[Fact]
		public void CallWithoutSessionIdThrowsAndSendsNothing()
		{
			var utility								= _Server.LogIn();
			var users								= new UsersResource(utility);
			users.CreateUser(new UsersResource.CreateUserRequestParameters(), new UserDataContract { ConfigurationId = Id("kept") }).Wait();
			// The cast reaches the token and cookie of the logged-in session so they can be copied
			// to a second utility.
			var session								= (AuthenticationParameters)utility.SessionParameters;
			var withoutId							= _Server.CreateUtility();
			// The new parameters copy only the CSRF token and the cookie, so this utility has no
			// session id.
			withoutId.SessionParameters				= new AuthenticationParameters { PELMEDEX_ICWS_CSRF_Token = session.PELMEDEX_ICWS_CSRF_Token, Cookie = session.Cookie };

			// DeleteUser is not awaited, so Record.Exception catches only a throw that happens
			// while the call builds the request, before any task is returned.
			Exception error							= Record.Exception(() => { new UsersResource(withoutId).DeleteUser(new UsersResource.DeleteUserRequestParameters { Id = "kept" }); });

			Assert.IsType<ArgumentException>(error);

			UserDataContract kept					= null;
			// The user created at the start can still be read, which shows the refused delete
			// never reached the store.
			users.GetUser(new UsersResource.GetUserRequestParameters { Id = "kept" }).Result.PerformIfResponseIs200(u => kept = u);
			Assert.NotNull(kept);
		}
	}
}
