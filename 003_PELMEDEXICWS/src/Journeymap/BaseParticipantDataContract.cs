/*
 * Maps a JSON object to a participant data contract holding an id, a display name and a role, and
 * back, with a has-value flag beside each field. ConvertFromJson reads the object's type name and
 * either hands the object to a registered subtype factory or builds this class. This class's
 * protected constructor copies each member through its setter. AddMembers writes the base members
 * and then these three with their flags. The static factory registry is shared across callers, and
 * RegisterSubtype can add or replace entries.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap {
	public class BaseParticipantDataContract:DataContractBase {					
		
		#region Constants ---------------
		
		// Property name constants:
		private const string _IndivIdPropertyName = "indivId";
		private const string _DisplayNamePropertyName = "displayName";
		private const string _RolePropertyName = "role";

		#endregion

		#region Private Data --------------
		
		// Private data members (and has-value if applicable):
		private string _IndivId;
		private bool _IndivIdHasValue;

		private string _DisplayName;
		private bool _DisplayNameHasValue;

		/// <summary>
		/// The role is converted with JsonSerializedEnumConverters in both directions:
		/// ToRoleTypeDataContract when reading and Serialize when writing.
		/// </summary>
		private RoleTypeDataContract _Role;
		private bool _RoleHasValue;

		#endregion

		#region Constructors and static subtype registry ---------------
		
		/// <summary>
		/// Filled with the participant and participantInfo factories by the static constructor,
		/// which runs before RegisterSubtype can touch any entry.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseParticipantDataContract>> 
			_SubtypeFactories = new Dictionary<string, Func<IDictionary<string,object>,BaseParticipantDataContract>>();

		static BaseParticipantDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:journeymap:participant"] = (json) => ParticipantDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:journeymap:participantInfo"] = (json) => ParticipantInfoDataContract.ConvertFromJson(json);
		}

		protected BaseParticipantDataContract()
		{
		}

		/// <summary>
		/// The option for each member matches AddMembers: IndivId and Role use AddMemberIfHasValue,
		/// while DisplayName uses AllowDefault. Keep each pair in step.
		/// </summary>
		protected BaseParticipantDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_IndivIdPropertyName, v => IndivId = v, JsonConverters.ToString, JsonBuilderOptions.AddMemberIfHasValue, "BaseParticipantDataContract");
			json.SetValue(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, JsonBuilderOptions.AllowDefault, "BaseParticipantDataContract");
			json.SetValue(_RolePropertyName, v => Role = v, JsonSerializedEnumConverters.ToRoleTypeDataContract, JsonBuilderOptions.AddMemberIfHasValue, "BaseParticipantDataContract");
		}

		#endregion

		#region Public Properties --------

		public string IndivId
		{
			get { return _IndivId; }
			// The flag is raised even for null, so a null id assigned here still counts as set.
			set { _IndivId = value; _IndivIdHasValue = true; }
		}

		public bool IndivIdHasValue { get { return _IndivIdHasValue; } }

		public string DisplayName
		{
			get { return _DisplayName; }
			set { _DisplayName = value; _DisplayNameHasValue = true; }
		}

		public bool DisplayNameHasValue { get { return _DisplayNameHasValue; } }

		public RoleTypeDataContract Role
		{
			get { return _Role; }
			set { _Role = value; _RoleHasValue = true; }
		}

		public bool RoleHasValue { get { return _RoleHasValue; } }


		#endregion


        #region Serialization --------------

        protected override void AddMembers(JsonBuilder builder)
        {
			base.AddMembers(builder);
			builder.AddMember(_IndivIdPropertyName, _IndivId, _IndivIdHasValue, JsonBuilderOptions.AddMemberIfHasValue, JsonBuilder.SerializeString);
			builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.AllowDefault, JsonBuilder.SerializeString);
			builder.AddMember(_RolePropertyName, _Role, _RoleHasValue, JsonBuilderOptions.AddMemberIfHasValue, v => JsonSerializedEnumConverters.Serialize(v));
        }

        public static BaseParticipantDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(
				JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A missing or unregistered type name yields a plain instance of this class. Otherwise the
		/// factory's result is returned; for example, the participantInfo URN goes to
		/// ParticipantInfoDataContract.ConvertFromJson.
		/// </summary>
		public static BaseParticipantDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();

			Func<IDictionary<string, object>, BaseParticipantDataContract> factory;

			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			else
				return new BaseParticipantDataContract(json);
		}

		/// <summary>
		/// Overwrites any entry with the same name, including the two built-in ones.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseParticipantDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		#endregion

		#region Equality and ToString -----

		/// <summary>
		/// Unassigned members print as &lt;not set&gt;. Role prints as whatever Convert.ToString
		/// gives for that type.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[BaseParticipantDataContract: IndivId='{0}', DisplayName='{1}', Role='{2}']",
				(_IndivIdHasValue ? Convert.ToString(_IndivId) : "<not set>"),
				(_DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>"),
				(_RoleHasValue ? Convert.ToString(_Role) : "<not set>"));
		}
	#endregion
	}
}
