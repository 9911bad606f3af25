/*
 * Holds a callback message's fields as values paired with HasValue flags, and moves them between a
 * parsed JSON dictionary and a JsonBuilder. Reading goes from CreateFromJson to ConvertFromJson.
 * That method picks a registered subtype factory by the JSON type name, or else falls back to the
 * protected constructor, which lets the base read its members before reading the eight here.
 * Writing goes through AddMembers, again base first. The static factory table is shared by every
 * instance and is filled only by RegisterSubtype.
 */
using PELMEDEX.WebServices.Core;
using System.Collections.Generic;
using System;
using System.Runtime.Versioning;

namespace PELMEDEX.ICWS.Interactions.Callback
{
	public class CallbackMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		/// <summary>
		/// Stamps a fresh instance with this type's urn in __TypeValue; the JSON constructor below
		/// does not assign it.
		/// </summary>
		public CallbackMessageDataContract() : base()
		{
			__TypeValue = "urn:pelmedex.com:interactions.callback:callbackMessage";
		}

		/// <summary>
		/// base(json) runs first, so base members are read before these. Each SetValue gets a key,
		/// a setter lambda that goes through the property (so its HasValue flag is raised when
		/// called), a converter, an option and this class name.
		/// </summary>
		protected CallbackMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_InteractionIdPropertyName,
				v => InteractionId = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"CallbackMessageDataContract");
			json.SetValue(_TargetPropertyName,
				v => Target = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"CallbackMessageDataContract");
			json.SetValue(_NamePropertyName,
				v => Name = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"CallbackMessageDataContract");
			json.SetValue(_SubjectPropertyName,
				v => Subject = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"CallbackMessageDataContract");
			// The two counts are converted with JsonConverters.ToInt32. They are marked Required,
			// like Name, AssociatedCallId and Snoozed, while InteractionId, Target and Subject use
			// None.
			json.SetValue(_AttemptsPropertyName,
				v => Attempts = v,
				JsonConverters.ToInt32,
				JsonBuilderOptions.Required,
				"CallbackMessageDataContract");
			json.SetValue(_MaxAttemptsPropertyName,
				v => MaxAttempts = v,
				JsonConverters.ToInt32,
				JsonBuilderOptions.Required,
				"CallbackMessageDataContract");
			json.SetValue(_AssociatedCallIdPropertyName,
				v => AssociatedCallId = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"CallbackMessageDataContract");
			json.SetValue(_SnoozedPropertyName,
				v => Snoozed = v,
				JsonConverters.ToBoolean,
				JsonBuilderOptions.Required,
				"CallbackMessageDataContract");
		}

		/// <summary>
		/// Each setter also raises its HasValue flag, and no shown code lowers it again, so
		/// assigning null or 0 still counts as set. For example, after Attempts = 0 both that
		/// instance and an untouched one read 0, but only the first has AttemptsHasValue true.
		/// </summary>
		public String InteractionId
		{
			get
			{
				return _InteractionId;
			}
		
			set
			{
				_InteractionId = value;
				_InteractionIdHasValue = true;
			}
		}

		public Boolean InteractionIdHasValue
		{
			get
			{
				return _InteractionIdHasValue;
			}
		}

		public String Target
		{
			get
			{
				return _Target;
			}
		
			set
			{
				_Target = value;
				_TargetHasValue = true;
			}
		}

		public Boolean TargetHasValue
		{
			get
			{
				return _TargetHasValue;
			}
		}

		public String Name
		{
			get
			{
				return _Name;
			}
		
			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}

		public Boolean NameHasValue
		{
			get
			{
				return _NameHasValue;
			}
		}

		public String Subject
		{
			get
			{
				return _Subject;
			}
		
			set
			{
				_Subject = value;
				_SubjectHasValue = true;
			}
		}

		public Boolean SubjectHasValue
		{
			get
			{
				return _SubjectHasValue;
			}
		}

		public Int32 Attempts
		{
			get
			{
				return _Attempts;
			}
		
			set
			{
				_Attempts = value;
				_AttemptsHasValue = true;
			}
		}

		public Boolean AttemptsHasValue
		{
			get
			{
				return _AttemptsHasValue;
			}
		}

		public Int32 MaxAttempts
		{
			get
			{
				return _MaxAttempts;
			}
		
			set
			{
				_MaxAttempts = value;
				_MaxAttemptsHasValue = true;
			}
		}

		public Boolean MaxAttemptsHasValue
		{
			get
			{
				return _MaxAttemptsHasValue;
			}
		}

		public String AssociatedCallId
		{
			get
			{
				return _AssociatedCallId;
			}
		
			set
			{
				_AssociatedCallId = value;
				_AssociatedCallIdHasValue = true;
			}
		}

		public Boolean AssociatedCallIdHasValue
		{
			get
			{
				return _AssociatedCallIdHasValue;
			}
		}

		public Boolean Snoozed
		{
			get
			{
				return _Snoozed;
			}
		
			set
			{
				_Snoozed = value;
				_SnoozedHasValue = true;
			}
		}

		public Boolean SnoozedHasValue
		{
			get
			{
				return _SnoozedHasValue;
			}
		}

		/// <summary>
		/// base.AddMembers runs first so base members come before these. Each member is handed its
		/// raw field, its HasValue flag and the same option used when reading.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_InteractionIdPropertyName,
				_InteractionId,
				_InteractionIdHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			builder.AddMember(_TargetPropertyName,
				_Target,
				_TargetHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			builder.AddMember(_NamePropertyName,
				_Name,
				_NameHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);
			builder.AddMember(_SubjectPropertyName,
				_Subject,
				_SubjectHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			builder.AddMember(_AttemptsPropertyName,
				_Attempts,
				_AttemptsHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeInt);
			builder.AddMember(_MaxAttemptsPropertyName,
				_MaxAttempts,
				_MaxAttemptsHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeInt);
			builder.AddMember(_AssociatedCallIdPropertyName,
				_AssociatedCallId,
				_AssociatedCallIdHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);
			builder.AddMember(_SnoozedPropertyName,
				_Snoozed,
				_SnoozedHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeBoolean);
		}

		/// <summary>
		/// Parses the text with JsonParser.ParseObject and hands the dictionary to ConvertFromJson.
		/// </summary>
		public static CallbackMessageDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A type name found in _SubtypeFactories yields that subtype. With no type name, or an
		/// unregistered one, a plain CallbackMessageDataContract is built from the same dictionary.
		/// </summary>
		public static CallbackMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			String typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CallbackMessageDataContract> subtypeFactory;
			if (typeName != null
				&& _SubtypeFactories.TryGetValue(
					typeName,
					out subtypeFactory))
			{
				return subtypeFactory(json);
			}

			return new CallbackMessageDataContract(json);
		}

		/// <summary>
		/// Overwrites any earlier factory for the name and also registers it with
		/// MessageDataContract, so parsing through the base type can return this subtype. A null
		/// name throws from the Dictionary indexer before the base is reached.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, CallbackMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Unset fields print as &lt;not set&gt;. A string set to null prints empty, because
		/// Convert.ToString returns null for it and String.Format shows a null argument as empty,
		/// e.g. Target=''.
		/// </summary>
		public override String ToString()
		{
			return String.Format(
				"[CallbackMessageDataContract: " +
					"InteractionId='{0}', " +
					"Target='{1}', " +
					"Name='{2}', " +
					"Subject='{3}', " +
					"Attempts='{4}', " +
					"MaxAttempts='{5}', " +
					"AssociatedCallId='{6}', " +
					"Snoozed='{7}']",
					(_InteractionIdHasValue
						? Convert.ToString(_InteractionId) 
						: "<not set>"),
					(_TargetHasValue
						? Convert.ToString(_Target) 
						: "<not set>"),
					(_NameHasValue
						? Convert.ToString(_Name) 
						: "<not set>"),
					(_SubjectHasValue
						? Convert.ToString(_Subject) 
						: "<not set>"),
					(_AttemptsHasValue
						? Convert.ToString(_Attempts) 
						: "<not set>"),
					(_MaxAttemptsHasValue
						? Convert.ToString(_MaxAttempts) 
						: "<not set>"),
					(_AssociatedCallIdHasValue
						? Convert.ToString(_AssociatedCallId) 
						: "<not set>"),
					(_SnoozedHasValue
						? Convert.ToString(_Snoozed) 
						: "<not set>"));
		}

		/// <summary>
		/// Static, so a registration made once applies to every later ConvertFromJson call.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CallbackMessageDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, CallbackMessageDataContract>>();

		/// <summary>
		/// Each key is used both for reading and writing, so renaming one changes the JSON field in
		/// both directions.
		/// </summary>
		private const String _InteractionIdPropertyName = "interactionId";
		private const String _TargetPropertyName = "target";
		private const String _NamePropertyName = "name";
		private const String _SubjectPropertyName = "subject";
		private const String _AttemptsPropertyName = "attempts";
		private const String _MaxAttemptsPropertyName = "maxAttempts";
		private const String _AssociatedCallIdPropertyName = "associatedCallId";
		private const String _SnoozedPropertyName = "snoozed";

		private String _InteractionId;
		private Boolean _InteractionIdHasValue;
		private String _Target;
		private Boolean _TargetHasValue;
		private String _Name;
		private Boolean _NameHasValue;
		private String _Subject;
		private Boolean _SubjectHasValue;
		private Int32 _Attempts;
		private Boolean _AttemptsHasValue;
		private Int32 _MaxAttempts;
		private Boolean _MaxAttemptsHasValue;
		private String _AssociatedCallId;
		private Boolean _AssociatedCallIdHasValue;
		private Boolean _Snoozed;
		private Boolean _SnoozedHasValue;
	}
}
