/*
 * Holds one interaction history record as a set of optional fields, each paired with a flag
 * recording whether it was ever assigned. The protected constructor reads each field from a parsed
 * JSON dictionary through SetValue. It passes a setter lambda that goes through the public
 * property, so the flag is raised by the same path as ordinary assignment. AddMembers writes the
 * fields back out with JsonBuilder, handing each one its flag, and ToString prints '<not set>' for
 * fields whose flag is false. ConvertFromJson picks a registered subtype factory by the type name
 * found in the dictionary, or falls back to this class.
 */
#pragma warning disable 1591

using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Derives from DataContractBase, whose constructor and AddMembers run before this class's own
	/// steps. Subclasses registered with RegisterSubtype are built in place of this class when a
	/// dictionary carries their type name.
	/// </summary>
	public class HistoryItemDataContract
		: global::PELMEDEX.WebServices.Core.DataContractBase
	{
		// Constructors

		public HistoryItemDataContract()
		{
		}
		
		/// <summary>
		/// Reachable only through ConvertFromJson or a subclass constructor. base(json) runs first,
		/// then thirteen SetValue calls, one per key constant. Each call passes the key, a setter,
		/// a converter from the raw JSON value to the field type, IgnoreNull, and this class's
		/// name.
		/// </summary>
		protected HistoryItemDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{

			// Both time fields use JsonConverters.ToDateTime, the two enum fields use converters
			// from JsonSerializedEnumConverters, and the other nine fields are read as strings
			// with JsonConverters.ToString.
			json.SetValue(
				_InitiationTimePropertyName,
				v => InitiationTime = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToDateTime,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			// Direction is an InteractionDirectionDataContract, so it is read with its own enum
			// converter rather than a string conversion.
			json.SetValue(
				_DirectionPropertyName,
				v => Direction = v,
				global::PELMEDEX.ICWS.Interactions.JsonSerializedEnumConverters.ToInteractionDirectionDataContract,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_TerminationTimePropertyName,
				v => TerminationTime = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToDateTime,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_InteractionIdPropertyName,
				v => InteractionId = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_LogPropertyName,
				v => Log = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			// The status uses the converter for InteractionHistoryStatusTypeDataContract; each
			// enum type has its own read converter here, although writing uses one shared
			// Serialize.
			json.SetValue(
				_InteractionHistoryStatusPropertyName,
				v => InteractionHistoryStatus = v,
				global::PELMEDEX.ICWS.Interactions.JsonSerializedEnumConverters.ToInteractionHistoryStatusTypeDataContract,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_LocalAddressPropertyName,
				v => LocalAddress = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_LocalIdPropertyName,
				v => LocalId = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_LocalNamePropertyName,
				v => LocalName = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_NotesPropertyName,
				v => Notes = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_RemoteAddressPropertyName,
				v => RemoteAddress = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_RemoteIdPropertyName,
				v => RemoteId = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
			json.SetValue(
				_RemoteNamePropertyName,
				v => RemoteName = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryItemDataContract");
		}

		// Instance Properties

		public global::System.DateTime InitiationTime
		{
			get
			{
				return _InitiationTime;
			}
			// Any assignment sets the flag, including DateTime.MinValue. This lets a default date
			// that was actually sent be told apart from one never set. Nothing in this class
			// clears a flag once it is raised.
			set
			{
				_InitiationTime = value;
				_InitiationTimeHasValue = true;
			}
		}

		/// <summary>
		/// False on an instance made with new; InitiationTime then returns default(DateTime), which
		/// is DateTime.MinValue.
		/// </summary>
		public bool InitiationTimeHasValue
		{
			get
			{
				return _InitiationTimeHasValue;
			}
		}

		public global::PELMEDEX.ICWS.Interactions.InteractionDirectionDataContract Direction
		{
			get
			{
				return _Direction;
			}
			set
			{
				_Direction = value;
				_DirectionHasValue = true;
			}
		}

		public bool DirectionHasValue
		{
			get
			{
				return _DirectionHasValue;
			}
		}

		public global::System.DateTime TerminationTime
		{
			get
			{
				return _TerminationTime;
			}
			// Same pattern as InitiationTime: the stored date and its flag change together, and
			// only through this setter.
			set
			{
				_TerminationTime = value;
				_TerminationTimeHasValue = true;
			}
		}

		public bool TerminationTimeHasValue
		{
			get
			{
				return _TerminationTimeHasValue;
			}
		}

		public string InteractionId
		{
			get
			{
				return _InteractionId;
			}
			// A null string still counts as set. After InteractionId = null, InteractionIdHasValue
			// is true, and ToString prints InteractionId='' instead of '<not set>'.
			set
			{
				_InteractionId = value;
				_InteractionIdHasValue = true;
			}
		}

		public bool InteractionIdHasValue
		{
			get
			{
				return _InteractionIdHasValue;
			}
		}

		public string Log
		{
			get
			{
				return _Log;
			}
			set
			{
				_Log = value;
				_LogHasValue = true;
			}
		}

		public bool LogHasValue
		{
			get
			{
				return _LogHasValue;
			}
		}

		/// <summary>
		/// An enum field that was never assigned still returns the enum's default value; check
		/// InteractionHistoryStatusHasValue to know whether it was set.
		/// </summary>
		public global::PELMEDEX.ICWS.Interactions.InteractionHistoryStatusTypeDataContract InteractionHistoryStatus
		{
			get
			{
				return _InteractionHistoryStatus;
			}
			set
			{
				_InteractionHistoryStatus = value;
				_InteractionHistoryStatusHasValue = true;
			}
		}

		public bool InteractionHistoryStatusHasValue
		{
			get
			{
				return _InteractionHistoryStatusHasValue;
			}
		}

		public string LocalAddress
		{
			get
			{
				return _LocalAddress;
			}
			set
			{
				_LocalAddress = value;
				_LocalAddressHasValue = true;
			}
		}

		public bool LocalAddressHasValue
		{
			get
			{
				return _LocalAddressHasValue;
			}
		}

		public string LocalId
		{
			get
			{
				return _LocalId;
			}
			set
			{
				_LocalId = value;
				_LocalIdHasValue = true;
			}
		}

		public bool LocalIdHasValue
		{
			get
			{
				return _LocalIdHasValue;
			}
		}

		public string LocalName
		{
			get
			{
				return _LocalName;
			}
			// Each string property in this class follows the same rule: the setter stores the
			// reference as given and raises its flag. The flag is raised whether the value is
			// null, empty or unchanged.
			set
			{
				_LocalName = value;
				_LocalNameHasValue = true;
			}
		}

		public bool LocalNameHasValue
		{
			get
			{
				return _LocalNameHasValue;
			}
		}

		public string Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				_Notes = value;
				_NotesHasValue = true;
			}
		}

		public bool NotesHasValue
		{
			get
			{
				return _NotesHasValue;
			}
		}

		public string RemoteAddress
		{
			get
			{
				return _RemoteAddress;
			}
			set
			{
				_RemoteAddress = value;
				_RemoteAddressHasValue = true;
			}
		}

		public bool RemoteAddressHasValue
		{
			get
			{
				return _RemoteAddressHasValue;
			}
		}

		public string RemoteId
		{
			get
			{
				return _RemoteId;
			}
			set
			{
				_RemoteId = value;
				_RemoteIdHasValue = true;
			}
		}

		public bool RemoteIdHasValue
		{
			get
			{
				return _RemoteIdHasValue;
			}
		}

		public string RemoteName
		{
			get
			{
				return _RemoteName;
			}
			set
			{
				_RemoteName = value;
				_RemoteNameHasValue = true;
			}
		}

		public bool RemoteNameHasValue
		{
			get
			{
				return _RemoteNameHasValue;
			}
		}

		// Instance Methods

		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Base members are added first, then this type's members in the same order the
			// constructor reads them. Each AddMember receives the field, its HasValue flag,
			// IgnoreNull and a serializer, so the builder sees whether the field was ever
			// assigned.
			base.AddMembers(builder);
			builder.AddMember(
				_InitiationTimePropertyName,
				_InitiationTime,
				_InitiationTimeHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			// Both enum fields are written with JsonSerializedEnumConverters.Serialize; dates use
			// SerializeDateTime and strings use SerializeString.
			builder.AddMember(
				_DirectionPropertyName,
				_Direction,
				_DirectionHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.ICWS.Interactions.JsonSerializedEnumConverters.Serialize);
			builder.AddMember(
				_TerminationTimePropertyName,
				_TerminationTime,
				_TerminationTimeHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			builder.AddMember(
				_InteractionIdPropertyName,
				_InteractionId,
				_InteractionIdHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(
				_LogPropertyName,
				_Log,
				_LogHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(
				_InteractionHistoryStatusPropertyName,
				_InteractionHistoryStatus,
				_InteractionHistoryStatusHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.ICWS.Interactions.JsonSerializedEnumConverters.Serialize);
			builder.AddMember(
				_LocalAddressPropertyName,
				_LocalAddress,
				_LocalAddressHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(
				_LocalIdPropertyName,
				_LocalId,
				_LocalIdHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(
				_LocalNamePropertyName,
				_LocalName,
				_LocalNameHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(
				_NotesPropertyName,
				_Notes,
				_NotesHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(
				_RemoteAddressPropertyName,
				_RemoteAddress,
				_RemoteAddressHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(
				_RemoteIdPropertyName,
				_RemoteId,
				_RemoteIdHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			// RemoteName is the last member written. The read list in the constructor and this
			// write list use the same key constants, so a new field needs an entry in both.
			builder.AddMember(
				_RemoteNamePropertyName,
				_RemoteName,
				_RemoteNameHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		}

		// Static Methods

		public static HistoryItemDataContract CreateFromJson(global::System.String json)
		{
			// ParseObject throws ArgumentException if the JSON text is not an object, for example
			// an array.
			return ConvertFromJson(
				global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// When the dictionary's type name is non-null and has a registered factory, that factory
		/// builds the result, which may be a subclass. Otherwise, including for an unknown name, a
		/// plain HistoryItemDataContract is built. For example, after RegisterSubtype("x", f), a
		/// dictionary whose type name is "x" returns f(json).
		/// </summary>
		public static HistoryItemDataContract ConvertFromJson(
			global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// A null result skips the table lookup and goes straight to the fallback below.
			string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>,
				HistoryItemDataContract> factory;
			// The null check matters because Dictionary.TryGetValue throws ArgumentNullException
			// for a null key.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			// The fallback passes the same dictionary to the protected constructor, so the base
			// fields and all thirteen keys are read for it.
			return new HistoryItemDataContract(json);
		}

		/// <summary>
		/// Adds or replaces the factory for typeName in the static table used by every call to
		/// ConvertFromJson. Registering the same name twice keeps the later factory.
		/// </summary>
		public static void RegisterSubtype(
			string typeName,
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>,
				HistoryItemDataContract> factory)
		{
			// The Dictionary indexer overwrites an existing entry instead of throwing; a null
			// typeName throws ArgumentNullException.
			_SubtypeFactories[typeName] = factory;
		}

		// Overrides

		public override string ToString()
		{
			// Each flagged field is shown with Convert.ToString, so dates follow the current
			// culture and enums show their member name, or their number when the value is
			// undefined. An instance made with new that has only Log = "abc" prints Log='abc' and
			// '<not set>' for the other twelve fields.
			return string.Format("[HistoryItemDataContract: " +
				"InitiationTime='{0}', Direction='{1}', TerminationTime='{2}', InteractionId='{3}', Log='{4}', InteractionHistoryStatus='{5}', LocalAddress='{6}', LocalId='{7}', LocalName='{8}', Notes='{9}', RemoteAddress='{10}', RemoteId='{11}', RemoteName='{12}']",
				_InitiationTimeHasValue ? Convert.ToString(_InitiationTime) : "<not set>",
				_DirectionHasValue ? Convert.ToString(_Direction) : "<not set>",
				_TerminationTimeHasValue ? Convert.ToString(_TerminationTime) : "<not set>",
				_InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>",
				_LogHasValue ? Convert.ToString(_Log) : "<not set>",
				_InteractionHistoryStatusHasValue ? Convert.ToString(_InteractionHistoryStatus) : "<not set>",
				_LocalAddressHasValue ? Convert.ToString(_LocalAddress) : "<not set>",
				_LocalIdHasValue ? Convert.ToString(_LocalId) : "<not set>",
				_LocalNameHasValue ? Convert.ToString(_LocalName) : "<not set>",
				_NotesHasValue ? Convert.ToString(_Notes) : "<not set>",
				_RemoteAddressHasValue ? Convert.ToString(_RemoteAddress) : "<not set>",
				_RemoteIdHasValue ? Convert.ToString(_RemoteId) : "<not set>",
				_RemoteNameHasValue ? Convert.ToString(_RemoteName) : "<not set>");
		}

		// Members

		private const string _InitiationTimePropertyName = "initiationTime";
		/// <summary>
		/// These keys are used both when reading in the constructor and when writing in AddMembers,
		/// so renaming one changes the JSON name in both directions.
		/// </summary>
		private const string _DirectionPropertyName = "direction";
		private const string _TerminationTimePropertyName = "terminationTime";
		private const string _InteractionIdPropertyName = "interactionId";
		private const string _LogPropertyName = "log";
		private const string _InteractionHistoryStatusPropertyName = "interactionHistoryStatus";
		private const string _LocalAddressPropertyName = "localAddress";
		private const string _LocalIdPropertyName = "localId";
		private const string _LocalNamePropertyName = "localName";
		private const string _NotesPropertyName = "notes";
		private const string _RemoteAddressPropertyName = "remoteAddress";
		private const string _RemoteIdPropertyName = "remoteId";
		private const string _RemoteNamePropertyName = "remoteName";

		/// <summary>
		/// Each backing field is assigned only through its property setter; the bool after it is
		/// that field's HasValue flag.
		/// </summary>
		private global::System.DateTime _InitiationTime;
		private bool _InitiationTimeHasValue;
		private global::PELMEDEX.ICWS.Interactions.InteractionDirectionDataContract _Direction;
		private bool _DirectionHasValue;
		private global::System.DateTime _TerminationTime;
		private bool _TerminationTimeHasValue;
		private string _InteractionId;
		private bool _InteractionIdHasValue;
		private string _Log;
		private bool _LogHasValue;
		private global::PELMEDEX.ICWS.Interactions.InteractionHistoryStatusTypeDataContract _InteractionHistoryStatus;
		private bool _InteractionHistoryStatusHasValue;
		private string _LocalAddress;
		private bool _LocalAddressHasValue;
		private string _LocalId;
		private bool _LocalIdHasValue;
		private string _LocalName;
		private bool _LocalNameHasValue;
		private string _Notes;
		private bool _NotesHasValue;
		private string _RemoteAddress;
		private bool _RemoteAddressHasValue;
		private string _RemoteId;
		private bool _RemoteIdHasValue;
		private string _RemoteName;
		private bool _RemoteNameHasValue;

		/// <summary>
		/// One static table for this class, shared by all callers. It holds only
		/// HistoryItemDataContract factories, so registrations made on other data contract classes
		/// do not appear here.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string,
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoryItemDataContract>>
			_SubtypeFactories = new global::System.Collections.Generic.Dictionary<string,
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoryItemDataContract>>();
	}
}
