/*
 * Holds the fields shared by an added unified message (received time, sender, subject and
 * attachments) and converts them to and from JSON on top of UnifiedMessageDataContract. The static
 * constructor seeds the factory table with the fax and voicemail added types. ConvertFromJson
 * therefore hands JSON carrying either type name to that class's own converter, and builds this
 * class for any other name. Reading goes through the property setters, which raise per-field
 * HasValue flags; AddMembers and ToString use those flags to tell unset fields from set ones.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.UnifiedMessaging
{
	public class UnifiedMessageAddedDataContract 
		: UnifiedMessageDataContract
	{
		#region Members and Constructors
		/// <summary>
		/// Besides the two entries from the static constructor, RegisterSubtype adds to this table,
		/// and a repeated name overwrites the earlier entry.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UnifiedMessageAddedDataContract>> _SubtypeFactories 
			= new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, UnifiedMessageAddedDataContract>>();

		private const string _DateReceivedPropertyName = "dateReceived";
		private const string _FromPropertyName = "from";
		private const string _SubjectPropertyName = "subject";
		private const string _AttachmentsPropertyName = "attachments";

		/// <summary>
		/// DateTime is a value type, so without _DateReceivedHasValue a date that was never read
		/// would look the same as the default DateTime value.
		/// </summary>
		private global::System.DateTime _DateReceived;
		private bool _DateReceivedHasValue;
		private string _From;
		private bool _FromHasValue;
		private string _Subject;
		private bool _SubjectHasValue;
		private global::System.Collections.Generic.List<AttachmentDataContract> _Attachments;
		private bool _AttachmentsHasValue;

		/// <summary>
		/// C# runs this before the first instance is created or any static member is used, so
		/// ConvertFromJson always sees both entries. They are written straight into the table, not
		/// through RegisterSubtype, so nothing is forwarded to UnifiedMessageDataContract's table
		/// here.
		/// </summary>
		static UnifiedMessageAddedDataContract ()
		{
			// Worked case: JSON typed faxMessageAdded reaches
			// FaxMessageAddedDataContract.ConvertFromJson. Unless something was registered there
			// for that name, its own table has no entry for it, so it builds a
			// FaxMessageAddedDataContract and the lookup does not loop back here.
			_SubtypeFactories["urn:pelmedex.com:unifiedMessaging:faxMessageAdded"] = json => FaxMessageAddedDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:unifiedMessaging:voicemailMessageAdded"] = json => VoicemailMessageAddedDataContract.ConvertFromJson(json);
		}

		/// <summary>
		/// Creates an instance of UnifiedMessageAddedDataContract.
		/// </summary>
		public UnifiedMessageAddedDataContract ()
		{
			__TypeValue = "urn:pelmedex.com:unifiedMessaging:unifiedMessageAdded";
		}

		/// <summary>
		/// Converts from a json object to UnifiedMessageAddedDataContract.
		/// </summary>
		protected UnifiedMessageAddedDataContract (global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			// All four fields are read with JsonBuilderOptions.None, the same option AddMembers
			// writes them with. Each assignment goes through the property and so raises the
			// matching flag.
			json.SetValue(_DateReceivedPropertyName, v => DateReceived = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "UnifiedMessageAddedDataContract");
			json.SetValue(_FromPropertyName, v => From = v, JsonConverters.ToString, JsonBuilderOptions.None, "UnifiedMessageAddedDataContract");
			json.SetValue(_SubjectPropertyName, v => Subject = v, JsonConverters.ToString, JsonBuilderOptions.None, "UnifiedMessageAddedDataContract");
			// JsonConverters.ToList converts the attachment entries one at a time, each through
			// AttachmentDataContract.ConvertFromJson.
			json.SetValue(_AttachmentsPropertyName, v => Attachments = v, (o0) => JsonConverters.ToList(o0, (o1) => JsonConverters.ToObject(o1, AttachmentDataContract.ConvertFromJson)), JsonBuilderOptions.None, "UnifiedMessageAddedDataContract");
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets DateReceived.
		/// </summary>
		public global::System.DateTime DateReceived
		{
			get
			{
				return _DateReceived;
			}
			set
			{
				_DateReceived = value;
				// Raised on every assignment, including one that stores the default DateTime
				// value.
				_DateReceivedHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether DateReceived has been set.
		/// </summary>
		public bool DateReceivedHasValue
		{
			get
			{
				return _DateReceivedHasValue;
			}
		}

		/// <summary>
		/// Gets or sets From.
		/// </summary>
		public string From
		{
			get
			{
				return _From;
			}
			set
			{
				_From = value;
				_FromHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether From has been set.
		/// </summary>
		public bool FromHasValue
		{
			get
			{
				return _FromHasValue;
			}
		}

		/// <summary>
		/// Gets or sets Subject.
		/// </summary>
		public string Subject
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
		/// <summary>
		/// Gets whether Subject has been set.
		/// </summary>
		public bool SubjectHasValue
		{
			get
			{
				return _SubjectHasValue;
			}
		}
		/// <summary>
		/// Gets or sets Attachments.
		/// </summary>
		public global::System.Collections.Generic.List<AttachmentDataContract> Attachments
		{
			get
			{
				return _Attachments;
			}
			set
			{
				_Attachments = value;
				_AttachmentsHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether Attachments has been set.
		/// </summary>
		public bool AttachmentsHasValue
		{
			get
			{
				return _AttachmentsHasValue;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Serializes UnifiedMessageAddedDataContract to JSON.
		/// </summary>
		protected override void AddMembers (PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Base fields are written before this class's four members, which follow in
			// declaration order. Each AddMember call receives the field together with its HasValue
			// flag.
			base.AddMembers(builder);

			builder.AddMember(_DateReceivedPropertyName, _DateReceived, _DateReceivedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
			builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_SubjectPropertyName, _Subject, _SubjectHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_AttachmentsPropertyName, _Attachments, _AttachmentsHasValue, JsonBuilderOptions.None, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Creates an instance of UnifiedMessageAddedDataContract from a json string.
		/// </summary>
		public static UnifiedMessageAddedDataContract CreateFromJson(string json)
		{
			var jsonObject = JsonParser.ParseObject(json);
			return ConvertFromJson(jsonObject);
		}
		/// <summary>
		/// Converts from a json object to UnifiedMessageAddedDataContract.
		/// </summary>
		public static new UnifiedMessageAddedDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// A missing type name, or one not in the table (such as unifiedMessageAdded itself),
			// falls through to constructing UnifiedMessageAddedDataContract directly.
			var type = json.GetTypeNameOrNull();
			Func<global::System.Collections.Generic.IDictionary<string, object>, UnifiedMessageAddedDataContract> factory;
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				return factory(json);
			}

			return new UnifiedMessageAddedDataContract(json);
		}
		/// <summary>
		/// Registers a subtype factory of UnifiedMessageAddedDataContract.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, UnifiedMessageAddedDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registered with UnifiedMessageDataContract, so the parent's table holds the
			// same factory under the same name.
			UnifiedMessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of UnifiedMessageAddedDataContract.
		/// </summary>
		public override string ToString ()
		{
			// Each field prints "<not set>" until it is assigned. A set Attachments list prints
			// through Convert.ToString, which gives the List's type name rather than its items.
			return string.Format(@"[UnifiedMessageAddedDataContract: DateReceived='{0}', From='{1}', Subject='{2}', Attachments='{3}']",
				_DateReceivedHasValue ? global::System.Convert.ToString(_DateReceived) : "<not set>",
				_FromHasValue ? global::System.Convert.ToString(_From) : "<not set>",
				_SubjectHasValue ? global::System.Convert.ToString(_Subject) : "<not set>",
				_AttachmentsHasValue ? global::System.Convert.ToString(_Attachments) : "<not set>"
			);
		}
		#endregion
	}
}
