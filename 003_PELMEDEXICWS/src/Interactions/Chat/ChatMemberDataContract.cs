/*
 * Models one chat participant with four optional members: member type, display name, interaction
 * id and user id. Each setter stores its value and raises a matching has-value flag. The JSON
 * constructor assigns through those setters, and AddMembers writes each value with its flag in the
 * same order. ConvertFromJson picks a factory by the JSON's type name from a registry that starts
 * with one entry, for the full chat member subtype, and otherwise builds this class directly.
 * ToString shows unset members as "<not set>".
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Interactions.Chat
{
	public class ChatMemberDataContract : DataContractBase
	{
		const string _ChatMemberTypePropertyName = "chatMemberType";
		const string _DisplayNamePropertyName = "displayName";
		const string _InteractionIdPropertyName = "interactionId";
		const string _UserIdPropertyName = "userId";

		ChatMemberTypeDataContract _ChatMemberType;
		/// <summary>
		/// Lets the code tell a member type that was never set from the enum's zero value.
		/// </summary>
		bool _ChatMemberTypeHasValue;
		string _DisplayName;
		bool _DisplayNameHasValue;
		string _InteractionId;
		bool _InteractionIdHasValue;
		string _UserId;
		bool _UserIdHasValue;

		public ChatMemberDataContract()
		{
		}

		protected ChatMemberDataContract(IDictionary<string, object> json)
			: base(json)
		{

			// Each read goes through the property setter, so every member taken from JSON has its
			// flag raised.
			json.SetValue<ChatMemberTypeDataContract>(_ChatMemberTypePropertyName, v => ChatMemberType = v, JsonSerializedEnumConverters.ToChatMemberTypeDataContract, JsonBuilderOptions.None, "ChatMemberDataContract");

			json.SetValue<string>(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, JsonBuilderOptions.None, "ChatMemberDataContract");

			json.SetValue<string>(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ChatMemberDataContract");

			json.SetValue<string>(_UserIdPropertyName, v => UserId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ChatMemberDataContract");
		}
		
		public ChatMemberTypeDataContract ChatMemberType
		{
			get { return _ChatMemberType; }
			set { _ChatMemberType = value; _ChatMemberTypeHasValue = true; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ChatMemberTypeHasValue
		{
			get { return _ChatMemberTypeHasValue; }
		}		
		
		public string DisplayName
		{
			get { return _DisplayName; }
			set { _DisplayName = value; _DisplayNameHasValue = true; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool DisplayNameHasValue
		{
			get { return _DisplayNameHasValue; }
		}		
		
		public string InteractionId
		{
			get { return _InteractionId; }
			set { _InteractionId = value; _InteractionIdHasValue = true; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool InteractionIdHasValue
		{
			get { return _InteractionIdHasValue; }
		}		
		
		public string UserId
		{
			get { return _UserId; }
			set { _UserId = value; _UserIdHasValue = true; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool UserIdHasValue
		{
			get { return _UserIdHasValue; }
		}		

		/// <summary>
		/// Base members are written first, then these four in declaration order, each paired with
		/// its flag.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember<ChatMemberTypeDataContract>(_ChatMemberTypePropertyName, _ChatMemberType, _ChatMemberTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);

			builder.AddMember<string>(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);

			builder.AddMember<string>(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);

			builder.AddMember<string>(_UserIdPropertyName, _UserId, _UserIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);

		}

		public static ChatMemberDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static ChatMemberDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ChatMemberDataContract> factory;
			
			// Example: a type name equal to the fullChatMember URN sends the dictionary to
			// FullChatMemberDataContract.ConvertFromJson. Any other type name, or none, gives a
			// plain ChatMemberDataContract.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new ChatMemberDataContract(json);
			}
		}
		
		/// <summary>
		/// Filled with the fullChatMember entry when the type is initialized. RegisterSubtype
		/// assigns by key, so it can add more entries or replace this one.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, ChatMemberDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChatMemberDataContract>> ()
		{
			{"urn:pelmedex.com:interactions.chat:fullChatMember", json => FullChatMemberDataContract.ConvertFromJson(json)}			
		};

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChatMemberDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override string ToString()
		{
			// Uses each has-value flag rather than the stored value to decide whether to print
			// "<not set>".
			return string.Format("[ChatMemberDataContract: ChatMemberType='{0}', DisplayName='{1}', InteractionId='{2}', UserId='{3}']", _ChatMemberTypeHasValue ? Convert.ToString(_ChatMemberType) : "<not set>", _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>", _InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>", _UserIdHasValue ? Convert.ToString(_UserId) : "<not set>");
		}
	}
}
