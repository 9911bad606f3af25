/*
 * Models a chat message that reports text added to one chat interaction, carrying the interaction
 * id and a list of chat texts. The JSON constructor lets the MessageDataContract base read its
 * members first, then reads interactionId and messagesAdded. Each list element becomes a
 * ChatTextDataContract through that type's ConvertFromJson. AddMembers writes the base members and
 * then these two, each with its has-value flag. The static parsing and registration methods hide
 * the base's versions so they return this type, and registration also feeds the base registry.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Interactions.Chat
{
	public class ChatContentsMessageDataContract : MessageDataContract
	{
		const string _InteractionIdPropertyName = "interactionId";
		const string _MessagesAddedPropertyName = "messagesAdded";

		string _InteractionId;
		bool _InteractionIdHasValue;
		List<ChatTextDataContract> _MessagesAdded;
		bool _MessagesAddedHasValue;

		public ChatContentsMessageDataContract()
		{
			// Only the parameterless constructor sets this URN; the JSON constructor does not set
			// __TypeValue itself.
			__TypeValue = "urn:pelmedex.com:interactions.chat:chatContentsMessage";
		}

		protected ChatContentsMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{

			json.SetValue<string>(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ChatContentsMessageDataContract");

			// Two nested conversions: the outer lambda converts the list, and the inner one
			// converts each element through ChatTextDataContract.ConvertFromJson.
			json.SetValue<List<ChatTextDataContract>>(_MessagesAddedPropertyName, v => MessagesAdded = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ChatTextDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ChatContentsMessageDataContract");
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
		
		public List<ChatTextDataContract> MessagesAdded
		{
			get { return _MessagesAdded; }
			// Assigning null still marks the list as set, so it counts as present when the members
			// are written.
			set { _MessagesAdded = value; _MessagesAddedHasValue = true; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool MessagesAddedHasValue
		{
			get { return _MessagesAddedHasValue; }
		}		

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember<string>(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);

			// Each element is written with SerializeDataContract inside SerializeList, mirroring
			// the per-element conversion used when parsing.
			builder.AddMember<List<ChatTextDataContract>>(_MessagesAddedPropertyName, _MessagesAdded, _MessagesAddedHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));

		}

		public static new ChatContentsMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new ChatContentsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ChatContentsMessageDataContract> factory;
			
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new ChatContentsMessageDataContract(json);
			}
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, ChatContentsMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChatContentsMessageDataContract>> ();

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChatContentsMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering with MessageDataContract as well lets parsing through the base type
			// reach the same factory. Func's covariant return type lets this factory pass as one
			// that returns the base type.
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override string ToString()
		{
			// Convert.ToString on a List gives its type name, not its elements.
			return string.Format("[ChatContentsMessageDataContract: InteractionId='{0}', MessagesAdded='{1}']", _InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>", _MessagesAddedHasValue ? Convert.ToString(_MessagesAdded) : "<not set>");
		}
	}
}
