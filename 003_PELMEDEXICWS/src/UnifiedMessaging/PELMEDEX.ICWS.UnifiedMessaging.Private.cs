/*
 * Maps unified-messaging JSON objects to typed contracts and back, with enums carried as plain
 * integers through JsonSerializedEnumConverters. For each property, a contract keeps a value and a
 * flag recording whether it was ever set. It fills both from a parsed dictionary in its JSON
 * constructor and hands both to the builder in AddMembers. ConvertFromJson reads the object's type
 * name and passes the dictionary to a factory registered under that name, falling back to the
 * class itself, so a parent's parser can return a subclass. A subclass's RegisterSubtype adds the
 * factory to its own table and to its parent's.
 */
namespace PELMEDEX.ICWS.UnifiedMessaging
{
	using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using PELMEDEX.WebServices.Core;

	///<summary>
	/// Provides conversions for all enumerations to and from json responses.
	///</summary>
	public static class JsonSerializedEnumConverters
	{
        /// <summary>
        /// Serializes a 'MessageStateDataContract' to json.
        /// </summary>
        public static string Serialize(MessageStateDataContract value)
        {
            // The enum is written as its underlying integer, not its name, so renumbering members
            // changes the JSON produced.
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Serializes a 'MessageStateDataContract' to json.
        /// </summary>
        public static string Serialize(MessageStateDataContract? value)
        {
            // A null nullable is written as JSON null.
            return value == null ? JsonBuilder.SerializeNull() : JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Converts to a 'MessageStateDataContract' from a json response.
        /// </summary>
        public static MessageStateDataContract ToMessageStateDataContract(object input)
        {
	            // Convert.ToInt32 accepts numeric types and numeric strings and turns null into 0.
	            // The cast that follows does not check for a defined member, so an integer with no
	            // matching member is kept as a raw number.
	            int enumVal = Convert.ToInt32(input);
		return (MessageStateDataContract)enumVal;
        }


        /// <summary>
        /// Serializes a 'VoicemailPlayStatusDataContract' to json.
        /// </summary>
        public static string Serialize(VoicemailPlayStatusDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Serializes a 'VoicemailPlayStatusDataContract' to json.
        /// </summary>
        public static string Serialize(VoicemailPlayStatusDataContract? value)
        {
            return value == null ? JsonBuilder.SerializeNull() : JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Converts to a 'VoicemailPlayStatusDataContract' from a json response.
        /// </summary>
        public static VoicemailPlayStatusDataContract ToVoicemailPlayStatusDataContract(object input)
        {
	            // Same conversion as ToMessageStateDataContract, for the play-status enum.
	            int enumVal = Convert.ToInt32(input);
		return (VoicemailPlayStatusDataContract)enumVal;
        }

	}

	/// <summary>
	/// Has a public parameterless constructor, so callers can create one and set only the
	/// properties they need. Properties that are never set keep their HasValue flag false.
	/// </summary>
	public class AttachmentDataContract : DataContractBase
	{
		public AttachmentDataContract() { }

		protected AttachmentDataContract(IDictionary<string, object> json) : base(json) {
			// Each lambda assigns through the property setter, so any value SetValue supplies,
			// null included, marks that property as present.
			json.SetValue(_FileUriPropertyName, v => FileUri = v, JsonConverters.ToUri, JsonBuilderOptions.None, "AttachmentDataContract");
			json.SetValue(_FileNamePropertyName, v => FileName = v, JsonConverters.ToString, JsonBuilderOptions.None, "AttachmentDataContract");
			json.SetValue(_MimeTypePropertyName, v => MimeType = v, JsonConverters.ToString, JsonBuilderOptions.AllowUnknownEnumValues, "AttachmentDataContract");
		}

		#region Properties

		private const string _FileUriPropertyName = "fileUri";
		private Uri _FileUri;
		/// <summary>
		/// Kept separate from the value so that a property explicitly set to null can be told apart
		/// from one that was never set.
		/// </summary>
		private bool _FileUriHasValue;

		public Uri FileUri
		{
			get { return _FileUri;}
			set
			{
				_FileUri = value;
				_FileUriHasValue = true;
			}
		}

		public bool FileUriHasValue
		{
			get { return _FileUriHasValue; }
		}

		private const string _FileNamePropertyName = "fileName";
		private string _FileName;
		private bool _FileNameHasValue;

		public string FileName
		{
			get { return _FileName;}
			set
			{
				_FileName = value;
				_FileNameHasValue = true;
			}
		}

		public bool FileNameHasValue
		{
			get { return _FileNameHasValue; }
		}

		private const string _MimeTypePropertyName = "mimeType";
		private string _MimeType;
		private bool _MimeTypeHasValue;

		public string MimeType
		{
			get { return _MimeType;}
			set
			{
				_MimeType = value;
				_MimeTypeHasValue = true;
			}
		}

		public bool MimeTypeHasValue
		{
			get { return _MimeTypeHasValue; }
		}

		#endregion Properties

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// Each value is passed together with its HasValue flag. The base members are added
			// first, before these three.
			builder.AddMember(_FileUriPropertyName, _FileUri, _FileUriHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeUri);
			builder.AddMember(_FileNamePropertyName, _FileName, _FileNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_MimeTypePropertyName, _MimeType, _MimeTypeHasValue, JsonBuilderOptions.AllowUnknownEnumValues, JsonBuilder.SerializeString);
		}

		#region Parsing / Factory Methods

		public static AttachmentDataContract CreateFromJson(string json) {
			// ParseObject throws ArgumentException when the JSON top level is not an object, for
			// example an array.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// If the type name matches a registered factory, that factory builds the object. With no
		/// type name, or an unregistered one, a plain AttachmentDataContract is built from the same
		/// dictionary.
		/// </summary>
		public static AttachmentDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AttachmentDataContract> constructor;
			if (type != null && _SubtypeFactories.TryGetValue(type, out constructor))
			{
				return constructor(json);
			}
			return new AttachmentDataContract(json);
		}

		/// <summary>
		/// Starts empty and is static, so a registration made anywhere applies to every later
		/// ConvertFromJson call on this class.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AttachmentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AttachmentDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttachmentDataContract> factory)
		{
			// The indexer replaces any factory already registered under the same name instead of
			// throwing.
			_SubtypeFactories[typeName] = factory;
		}

		#endregion Parsing / Factory Methods

		public override string ToString()
		{
			// An unset member prints as <not set>, while one set to null prints as empty quotes,
			// for example FileName=''.
			return string.Format("[AttachmentDataContract: "
                 + "FileUri='{0}', "
                 + "FileName='{1}', "
                 + "MimeType='{2}']", _FileUriHasValue ? Convert.ToString(_FileUri) : "<not set>", _FileNameHasValue ? Convert.ToString(_FileName) : "<not set>", _MimeTypeHasValue ? Convert.ToString(_MimeType) : "<not set>");
		}
	}

	/// <summary>
	/// Has only protected constructors and no properties of its own. Instances come from
	/// subclasses, or from ConvertFromJson when no type name matches.
	/// </summary>
	public class VoicemailPlayOperationDataContract : DataContractBase
	{
		protected VoicemailPlayOperationDataContract() { }

		protected VoicemailPlayOperationDataContract(IDictionary<string, object> json) : base(json) {

		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

		}
		#region Parsing / Factory Methods

		public static VoicemailPlayOperationDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static VoicemailPlayOperationDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, VoicemailPlayOperationDataContract> constructor;
			if (type != null && _SubtypeFactories.TryGetValue(type, out constructor))
			{
				return constructor(json);
			}
			return new VoicemailPlayOperationDataContract(json);
		}

		/// <summary>
		/// Preloaded with the current-station type name, so parsing an object that carries it
		/// returns a CurrentStationDataContract typed as this parent class.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, VoicemailPlayOperationDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, VoicemailPlayOperationDataContract>>{
			    {
					"urn:pelmedex.com:unifiedMessaging:currentStation",
					json => CurrentStationDataContract.ConvertFromJson(json)
                }
			};

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, VoicemailPlayOperationDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		#endregion Parsing / Factory Methods

		public override string ToString()
		{
			return "[VoicemailPlayOperationDataContract]";
		}

	}

	public class CurrentStationDataContract : VoicemailPlayOperationDataContract
	{
		/// <summary>
		/// Stamps the instance with the same type name that the parent's table maps to this class.
		/// </summary>
		public CurrentStationDataContract()
		{
			__TypeValue = "urn:pelmedex.com:unifiedMessaging:currentStation";
		}

		protected CurrentStationDataContract(IDictionary<string, object> json) : base(json) {

		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

		}

		#region Parsing / Factory Methods

		public static new CurrentStationDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Hides the parent's static method with 'new' and checks only this class's own table,
		/// which starts empty. Dispatch from the parent therefore ends in the JSON constructor here
		/// instead of looping back.
		/// </summary>
		public static new CurrentStationDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CurrentStationDataContract> constructor;
			if (type != null && _SubtypeFactories.TryGetValue(type, out constructor))
			{
				return constructor(json);
			}
			return new CurrentStationDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrentStationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrentStationDataContract>>();

		/// <summary>
		/// Adds the factory to this table and to the parent's, so the parent's ConvertFromJson also
		/// resolves the new type name.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CurrentStationDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			VoicemailPlayOperationDataContract.RegisterSubtype(typeName, factory);
		}

		#endregion Parsing / Factory Methods

		public override string ToString()
		{
			return "[CurrentStationDataContract]";
		}
	}

	/// <summary>
	/// Its constructors are protected, so instances come only from subclasses or from
	/// ConvertFromJson.
	/// </summary>
	public class UnifiedMessageDataContract : DataContractBase
	{
		protected UnifiedMessageDataContract() { }

		protected UnifiedMessageDataContract(IDictionary<string, object> json) : base(json) {
			json.SetValue(_UnifiedMessageIdPropertyName, v => UnifiedMessageId = v, JsonConverters.ToString, JsonBuilderOptions.None, "UnifiedMessageDataContract");
			// State arrives as a number and is cast by the enum converter. The setter then marks
			// StateHasValue, as it does for the other property.
			json.SetValue(_StatePropertyName, v => State = v, JsonSerializedEnumConverters.ToMessageStateDataContract, JsonBuilderOptions.None, "UnifiedMessageDataContract");
		}

		#region Properties

		private const string _UnifiedMessageIdPropertyName = "unifiedMessageId";
		private string _UnifiedMessageId;
		private bool _UnifiedMessageIdHasValue;

		public string UnifiedMessageId
		{
			get { return _UnifiedMessageId;}
			set
			{
				_UnifiedMessageId = value;
				_UnifiedMessageIdHasValue = true;
			}
		}

		public bool UnifiedMessageIdHasValue
		{
			get { return _UnifiedMessageIdHasValue; }
		}

		private const string _StatePropertyName = "state";
		private MessageStateDataContract _State;
		private bool _StateHasValue;

		public MessageStateDataContract State
		{
			get { return _State;}
			set
			{
				_State = value;
				_StateHasValue = true;
			}
		}

		public bool StateHasValue
		{
			get { return _StateHasValue; }
		}

		#endregion Properties

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_UnifiedMessageIdPropertyName, _UnifiedMessageId, _UnifiedMessageIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// The method group resolves to the non-nullable Serialize overload because _State is
			// not nullable, so State is always written as an integer.
			builder.AddMember(_StatePropertyName, _State, _StateHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
		}

		#region Parsing / Factory Methods

		public static UnifiedMessageDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static UnifiedMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UnifiedMessageDataContract> constructor;
			if (type != null && _SubtypeFactories.TryGetValue(type, out constructor))
			{
				return constructor(json);
			}
			return new UnifiedMessageDataContract(json);
		}

		/// <summary>
		/// Maps five type names to their subclasses' ConvertFromJson. An object with any other type
		/// name becomes a plain UnifiedMessageDataContract that holds only UnifiedMessageId and
		/// State.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UnifiedMessageDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, UnifiedMessageDataContract>>{
			    {
					"urn:pelmedex.com:unifiedMessaging:unifiedMessageAdded",
					json => UnifiedMessageAddedDataContract.ConvertFromJson(json)
                },
			    {
					"urn:pelmedex.com:unifiedMessaging:faxMessageAdded",
					json => FaxMessageAddedDataContract.ConvertFromJson(json)
                },
			    {
					"urn:pelmedex.com:unifiedMessaging:voicemailMessageAdded",
					json => VoicemailMessageAddedDataContract.ConvertFromJson(json)
                },
			    {
					"urn:pelmedex.com:unifiedMessaging:faxMessage",
					json => FaxMessageDataContract.ConvertFromJson(json)
                },
			    {
					"urn:pelmedex.com:unifiedMessaging:voicemailMessage",
					json => VoicemailMessageDataContract.ConvertFromJson(json)
                }
			};

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UnifiedMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		#endregion Parsing / Factory Methods

		public override string ToString()
		{
			return string.Format("[UnifiedMessageDataContract: "
                 + "UnifiedMessageId='{0}', "
                 + "State='{1}']", _UnifiedMessageIdHasValue ? Convert.ToString(_UnifiedMessageId) : "<not set>", _StateHasValue ? Convert.ToString(_State) : "<not set>");
		}
	}

	/// <summary>
	/// Adds no properties. It differs from its parent only in the type name it stamps and in its
	/// own subtype table.
	/// </summary>
	public class FaxMessageDataContract : UnifiedMessageDataContract
	{
		public FaxMessageDataContract()
		{
			__TypeValue = "urn:pelmedex.com:unifiedMessaging:faxMessage";
		}

		protected FaxMessageDataContract(IDictionary<string, object> json) : base(json) {

		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

		}

		#region Parsing / Factory Methods

		public static new FaxMessageDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new FaxMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, FaxMessageDataContract> constructor;
			if (type != null && _SubtypeFactories.TryGetValue(type, out constructor))
			{
				return constructor(json);
			}
			return new FaxMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, FaxMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, FaxMessageDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, FaxMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering here also updates UnifiedMessageDataContract's table, so the new type
			// name is found when parsing at the general message level too. An existing entry under
			// that name in either table is replaced.
			UnifiedMessageDataContract.RegisterSubtype(typeName, factory);
		}

		#endregion Parsing / Factory Methods

		/// <summary>
		/// Prints only the class name, not the inherited UnifiedMessageId or State.
		/// </summary>
		public override string ToString()
		{
			return "[FaxMessageDataContract]";
		}
	}
}
