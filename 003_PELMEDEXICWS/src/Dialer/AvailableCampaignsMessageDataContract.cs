/*
 * Carries a dialer message that lists the campaigns added, changed and removed for the agent, plus
 * whether the agent holds the campaign logon right, and converts it to and from JSON dictionaries.
 * Parsing starts at CreateFromJson or ConvertFromJson. These either hand the dictionary to a
 * registered subtype factory or run the protected constructor, which feeds each JSON member
 * through SetValue into the public setters. AddMembers writes the same four members back after the
 * base members. Every value is paired with a HasValue flag, so an unset member can be told apart
 * from an empty list or false.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	/// <summary>
	/// A data structure which contains information about campaigns which are available to the current Agent depending on their rights.
	/// </summary>
	public class AvailableCampaignsMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		/// <summary>
		/// The JSON member names are shared by the constructor and AddMembers, so renaming one
		/// changes both reading and writing.
		/// </summary>
		private const string _CampaignsAddedPropertyName = "campaignsAdded";
		private const string _CampaignsChangedPropertyName = "campaignsChanged";
		private const string _CampaignsRemovedPropertyName = "campaignsRemoved";
		private const string _AgentHasLogonCampaignRightPropertyName = "agentHasLogonCampaignRight";

		/// <summary>
		/// Each backing field has a HasValue flag that only its public setter raises; assigning
		/// null through the setter still counts as set, while writing the field directly would not.
		/// </summary>
		private List<AvailableCampaignDataContract> _CampaignsAdded;
		private bool _CampaignsAddedHasValue;
		private List<ChangedCampaignDataContract> _CampaignsChanged;
		private bool _CampaignsChangedHasValue;
		private List<RemovedCampaignDataContract> _CampaignsRemoved;
		private bool _CampaignsRemovedHasValue;
		/// <summary>
		/// Unset, this reads as false; only the companion flag separates that from an explicit
		/// false.
		/// </summary>
		private bool _AgentHasLogonCampaignRight;
		private bool _AgentHasLogonCampaignRightHasValue;

		public AvailableCampaignsMessageDataContract()
		{
			// Only this constructor assigns the type URN; instances built by the JSON constructor
			// do not run this line.
			__TypeValue = "urn:pelmedex.com:dialer:availableCampaignsMessage";
		}

		/// <summary>
		/// Protected, so outside code goes through ConvertFromJson, which may pick a registered
		/// subtype instead.
		/// </summary>
		protected AvailableCampaignsMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each SetValue names the member, a setter callback, a converter and options; the list
			// converter turns every array element into an AvailableCampaignDataContract through
			// that type's ConvertFromJson. Values reach the fields through the public setters, so
			// the HasValue flags are raised as well.
			json.SetValue(
				_CampaignsAddedPropertyName,
				(v) =>
				{
					CampaignsAdded = v;
				},
				o => o.ToList(
					o2 => o2.ToObject(AvailableCampaignDataContract.ConvertFromJson)),
				JsonBuilderOptions.OmitReadOnlyResourceUri,
				"AvailableCampaignsMessageDataContract");

			json.SetValue(
				_CampaignsChangedPropertyName,
				(v) =>
				{
					CampaignsChanged = v;
				},
				o => o.ToList(
					o2 => o2.ToObject(ChangedCampaignDataContract.ConvertFromJson)),
				JsonBuilderOptions.OmitReadOnlyResourceUri,
				"AvailableCampaignsMessageDataContract");

			json.SetValue(
				_CampaignsRemovedPropertyName,
				(v) =>
				{
					CampaignsRemoved = v;
				},
				o => o.ToList(
					o2 => o2.ToObject(RemovedCampaignDataContract.ConvertFromJson)),
				JsonBuilderOptions.OmitReadOnlyResourceUri,
				"AvailableCampaignsMessageDataContract");

			// Unlike the three lists, this member is read with the Optional option and converted
			// with ToBoolean.
			json.SetValue(
				_AgentHasLogonCampaignRightPropertyName, 
				(v) => AgentHasLogonCampaignRight = v, 
				JsonConverters.ToBoolean,
				JsonBuilderOptions.Optional,
				"AvailableCampaignsMessageDataContract");
		}

		/// <summary>
		/// The campaigns which have been added to the DialerService for processing.
		/// </summary>
		public List<AvailableCampaignDataContract> CampaignsAdded
		{
			get
			{
				return _CampaignsAdded;
			}
			set
			{
				_CampaignsAdded = value;
				_CampaignsAddedHasValue = true;
			}
		}

		public bool CampaignsAddedHasValue
		{
			get
			{
				return _CampaignsAddedHasValue;
			}
		}

		/// <summary>
		/// The campaigns whose properties have been changed since the last campaign data was sent to the client.
		/// </summary>
		public List<ChangedCampaignDataContract> CampaignsChanged
		{
			get
			{
				return _CampaignsChanged;
			}
			set
			{
				_CampaignsChanged = value;
				_CampaignsChangedHasValue = true;
			}
		}

		public bool CampaignsChangedHasValue
		{
			get
			{
				return _CampaignsChangedHasValue;
			}
		}

		/// <summary>
		/// The campaigns which have been removed from processing since the last campaign data was sent to the client.
		/// </summary>
		public List<RemovedCampaignDataContract> CampaignsRemoved
		{
			get
			{
				return _CampaignsRemoved;
			}
			set
			{
				_CampaignsRemoved = value;
				_CampaignsRemovedHasValue = true;
			}
		}

		public bool CampaignsRemovedHasValue
		{
			get
			{
				return _CampaignsRemovedHasValue;
			}
		}

		/// <summary>
		/// Whether or not the agent has the right to log on to each campaign. This should only ever be false if the client connection associated with this messaging session is not logged on.
		/// </summary>
		public bool AgentHasLogonCampaignRight
		{
			get
			{
				return _AgentHasLogonCampaignRight;
			}
			set
			{
				_AgentHasLogonCampaignRight = value;
				_AgentHasLogonCampaignRightHasValue = true;
			}
		}

		public bool AgentHasLogonCampaignRightHasValue
		{
			get
			{
				return _AgentHasLogonCampaignRightHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written first, then these four in the same order the constructor
			// reads them.
			base.AddMembers(builder);
			
			// The HasValue flag goes to the builder together with the value; the list is written
			// by serializing every element as a data contract.
			builder.AddMember(
				_CampaignsAddedPropertyName, 
				_CampaignsAdded, 
				_CampaignsAddedHasValue,
				JsonBuilderOptions.OmitReadOnlyResourceUri, 
				list0 => JsonBuilder.SerializeList(
					list0, 
					JsonBuilder.SerializeDataContract));

			builder.AddMember(
				_CampaignsChangedPropertyName, 
				_CampaignsChanged, 
				_CampaignsChangedHasValue,
				JsonBuilderOptions.OmitReadOnlyResourceUri, 
				list0 => JsonBuilder.SerializeList(
					list0, 
					JsonBuilder.SerializeDataContract));

			builder.AddMember(
				_CampaignsRemovedPropertyName, 
				_CampaignsRemoved, 
				_CampaignsRemovedHasValue,
				JsonBuilderOptions.OmitReadOnlyResourceUri, 
				list0 => JsonBuilder.SerializeList(
					list0, 
					JsonBuilder.SerializeDataContract));

			builder.AddMember(
				_AgentHasLogonCampaignRightPropertyName,
				_AgentHasLogonCampaignRight,
				_AgentHasLogonCampaignRightHasValue,
				JsonBuilderOptions.Optional,
				JsonBuilder.SerializeBoolean);
		}

		/// <summary>
		/// Parses the text into a dictionary, then follows the same dispatch as ConvertFromJson.
		/// </summary>
		public static AvailableCampaignsMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static AvailableCampaignsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A missing type name, or one with no registered factory, falls through to building
			// this class; for example, a message typed with an unregistered URN still parses as
			// AvailableCampaignsMessageDataContract.
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AvailableCampaignsMessageDataContract> factory;
			if (typeName != null)
			{
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new AvailableCampaignsMessageDataContract(json);
		}

		/// <summary>
		/// Registering a name twice replaces the earlier factory here, and the same name and
		/// factory are also passed on to MessageDataContract.RegisterSubtype.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AvailableCampaignsMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Starts empty, since this class has no static constructor; until RegisterSubtype is
		/// called, ConvertFromJson always builds this class itself.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AvailableCampaignsMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AvailableCampaignsMessageDataContract>>();

		public override string ToString()
		{
			// Unset members print as <not set>; a set list prints through Convert.ToString, which
			// yields the list's type name rather than its items.
			return string.Format(
				"[AvailableCampaignsMessageDataContract: "
				+"CampaignsAdded='{0}'"
				+", CampaignsChanged='{1}'"
				+", CampaignsRemoved='{2}'"
				+", AgentHasLogonCampaignRight='{3}']"
			,
				_CampaignsAddedHasValue ? Convert.ToString(_CampaignsAdded) : "<not set>"
				, _CampaignsChangedHasValue ? Convert.ToString(_CampaignsChanged) : "<not set>"
				, _CampaignsRemovedHasValue ? Convert.ToString(_CampaignsRemoved) : "<not set>"
				, _AgentHasLogonCampaignRightHasValue ? Convert.ToString(_AgentHasLogonCampaignRight) : "<not set>"
			)
			;
		}
	}
}
