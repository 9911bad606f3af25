/*
 * Models one participant record that converts between a JSON object dictionary and typed
 * properties. The protected constructor reads each member from the dictionary through property
 * setters. AddMembers writes the same members back through a JsonBuilder in the same order, with
 * the same keys. Each property pairs a backing field with a has-value flag, so a value that was
 * never assigned can be told apart from null, 0 or false. ConvertFromJson uses a static registry
 * to pick a registered subtype factory by the JSON type name, and otherwise builds this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	public class ParticipantInfoDataContract : BaseParticipantDataContract
	{
		/// <summary>
		/// These constants are the JSON member keys for both reading (constructor) and writing
		/// (AddMembers), so changing one changes the key on both sides.
		/// </summary>
		private const string _LastNamePropertyName = "lastName";
		private const string _FirstNamePropertyName = "firstName";
		private const string _MiddleNamePropertyName = "middleName";
		private const string _OrgNamePropertyName = "orgName";
		private const string _OrgIdPropertyName = "orgId";
		private const string _InteractionParticipantIdPropertyName = "interactionParticipantId";
		private const string _StartDateTimePropertyName = "startDateTime";
		private const string _DurationPropertyName = "duration";
		private const string _CallIdKeyPropertyName = "callIdKey";
		private const string _IsRecordedPropertyName = "isRecorded";
		private const string _RecordingStartOffsetPropertyName = "recordingStartOffset";
		private const string _RecordingStopOffsetPropertyName = "recordingStopOffset";
		private const string _InteractionAddressPropertyName = "interactionAddress";
		private const string _StationNamePropertyName = "stationName";
		private const string _DateOffsetPropertyName = "dateOffset";
		private const string _HowEndedPropertyName = "howEnded";
		private const string _WrapUpCodePropertyName = "wrapUpCode";

		#region Class members

		/// <summary>
		/// Each value field below is paired with a HasValue flag that starts false and is only set
		/// by the matching property setter; nothing here resets a flag.
		/// </summary>
		private string _LastName;
		private bool _LastNameHasValue = false;
		
		private string _FirstName;
		private bool _FirstNameHasValue = false;
		
		private string _MiddleName;
		private bool _MiddleNameHasValue = false;
		
		private string _OrgName;
		private bool _OrgNameHasValue = false;
		
		private string _OrgId;
		private bool _OrgIdHasValue = false;
		
		private string _InteractionParticipantId;
		private bool _InteractionParticipantIdHasValue = false;
		
		private string _StartDateTime;
		private bool _StartDateTimeHasValue = false;
		
		/// <summary>
		/// An int defaults to 0, so only _DurationHasValue separates "duration 0 was assigned" from
		/// "duration never assigned"; the same holds for both recording offsets.
		/// </summary>
		private Int32 _Duration;
		private bool _DurationHasValue = false;
		
		private string _CallIdKey;
		private bool _CallIdKeyHasValue = false;
		
		/// <summary>
		/// A false _IsRecorded is ambiguous on its own; _IsRecordedHasValue says whether false was
		/// actually assigned.
		/// </summary>
		private bool _IsRecorded;
		private bool _IsRecordedHasValue = false;
		
		private Int32 _RecordingStartOffset;
		private bool _RecordingStartOffsetHasValue = false;
		
		private Int32 _RecordingStopOffset;
		private bool _RecordingStopOffsetHasValue = false;
		
		private string _InteractionAddress;
		private bool _InteractionAddressHasValue = false;
		
		private string _StationName;
		private bool _StationNameHasValue = false;
		
		private string _DateOffset;
		private bool _DateOffsetHasValue = false;
		
		private SegmentHowEndedTypeDataContract _HowEnded;
		private bool _HowEndedHasValue = false;
		
		private string _WrapUpCode;
		private bool _WrapUpCodeHasValue = false;
		
		#endregion

		#region Constructor(s)
		
		/// <summary>
		/// Sets the inherited __TypeValue to this contract's type URN. All HasValue flags stay
		/// false, including the one for LastName, which AddMembers passes as Required.
		/// </summary>
		public ParticipantInfoDataContract()
		{
			__TypeValue = "urn:pelmedex.com:journeymap:participantInfo";
		}
		
		/// <summary>
		/// The base constructor reads the inherited members first, then this class reads its own.
		/// Every value goes through a property setter lambda, so whenever SetValue invokes the
		/// lambda, the matching HasValue flag becomes true. Each call passes this class name as its
		/// last argument. The constructor is protected, so callers reach it through CreateFromJson
		/// or ConvertFromJson, and subtypes can chain to it.
		/// </summary>
		protected ParticipantInfoDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// LastName is the only member this class reads with JsonBuilderOptions.Required;
			// AddMembers writes it with the same option.
			json.SetValue<string>(_LastNamePropertyName, v => LastName = v, JsonConverters.ToString, JsonBuilderOptions.Required, "ParticipantInfoDataContract");
			json.SetValue<string>(_FirstNamePropertyName, v => FirstName = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_MiddleNamePropertyName, v => MiddleName = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_OrgNamePropertyName, v => OrgName = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_OrgIdPropertyName, v => OrgId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_InteractionParticipantIdPropertyName, v => InteractionParticipantId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_StartDateTimePropertyName, v => StartDateTime = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			// Duration and the two recording offsets are converted with JsonConverters.ToInt32
			// into Int32 properties.
			json.SetValue<Int32>(_DurationPropertyName, v => Duration = v, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_CallIdKeyPropertyName, v => CallIdKey = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<bool>(_IsRecordedPropertyName, v => IsRecorded = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<Int32>(_RecordingStartOffsetPropertyName, v => RecordingStartOffset = v, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<Int32>(_RecordingStopOffsetPropertyName, v => RecordingStopOffset = v, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_InteractionAddressPropertyName, v => InteractionAddress = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_StationNamePropertyName, v => StationName = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_DateOffsetPropertyName, v => DateOffset = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			// HowEnded is the one member converted by JsonSerializedEnumConverters instead of
			// JsonConverters; AddMembers writes it with JsonSerializedEnumConverters.Serialize.
			json.SetValue<SegmentHowEndedTypeDataContract>(_HowEndedPropertyName, v => HowEnded = v, JsonSerializedEnumConverters.ToSegmentHowEndedTypeDataContract, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
			json.SetValue<string>(_WrapUpCodePropertyName, v => WrapUpCode = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ParticipantInfoDataContract");
		}

		#endregion

		#region Public Properties
				
		public string LastName
		{
			get { return _LastName; }
			// The flag is set even when null is assigned, so LastNameHasValue is true after
			// LastName = null. Every other setter in this class follows the same pattern.
			set { 
				_LastName = value;
				_LastNameHasValue = true;
			}
		}
		
		/// <summary>
		/// Read-only: callers can test whether a value was assigned but cannot clear the flag.
		/// </summary>
		public bool LastNameHasValue
		{
			get { return _LastNameHasValue; }
		}
				
		public string FirstName
		{
			get { return _FirstName; }
			set { 
				_FirstName = value;
				_FirstNameHasValue = true;
			}
		}
		
		public bool FirstNameHasValue
		{
			get { return _FirstNameHasValue; }
		}
				
		public string MiddleName
		{
			get { return _MiddleName; }
			set { 
				_MiddleName = value;
				_MiddleNameHasValue = true;
			}
		}
		
		public bool MiddleNameHasValue
		{
			get { return _MiddleNameHasValue; }
		}
				
		public string OrgName
		{
			get { return _OrgName; }
			set { 
				_OrgName = value;
				_OrgNameHasValue = true;
			}
		}
		
		public bool OrgNameHasValue
		{
			get { return _OrgNameHasValue; }
		}
				
		public string OrgId
		{
			get { return _OrgId; }
			set { 
				_OrgId = value;
				_OrgIdHasValue = true;
			}
		}
		
		public bool OrgIdHasValue
		{
			get { return _OrgIdHasValue; }
		}
				
		public string InteractionParticipantId
		{
			get { return _InteractionParticipantId; }
			set { 
				_InteractionParticipantId = value;
				_InteractionParticipantIdHasValue = true;
			}
		}
		
		public bool InteractionParticipantIdHasValue
		{
			get { return _InteractionParticipantIdHasValue; }
		}
				
		public string StartDateTime
		{
			get { return _StartDateTime; }
			set { 
				_StartDateTime = value;
				_StartDateTimeHasValue = true;
			}
		}
		
		public bool StartDateTimeHasValue
		{
			get { return _StartDateTimeHasValue; }
		}
				
		/// <summary>
		/// Int32 value read by the constructor with JsonConverters.ToInt32 and written by
		/// AddMembers with JsonBuilder.SerializeInt.
		/// </summary>
		public Int32 Duration
		{
			get { return _Duration; }
			set { 
				_Duration = value;
				_DurationHasValue = true;
			}
		}
		
		public bool DurationHasValue
		{
			get { return _DurationHasValue; }
		}
				
		public string CallIdKey
		{
			get { return _CallIdKey; }
			set { 
				_CallIdKey = value;
				_CallIdKeyHasValue = true;
			}
		}
		
		public bool CallIdKeyHasValue
		{
			get { return _CallIdKeyHasValue; }
		}
				
		public bool IsRecorded
		{
			get { return _IsRecorded; }
			set { 
				_IsRecorded = value;
				_IsRecordedHasValue = true;
			}
		}
		
		public bool IsRecordedHasValue
		{
			get { return _IsRecordedHasValue; }
		}
				
		public Int32 RecordingStartOffset
		{
			get { return _RecordingStartOffset; }
			set { 
				_RecordingStartOffset = value;
				_RecordingStartOffsetHasValue = true;
			}
		}
		
		public bool RecordingStartOffsetHasValue
		{
			get { return _RecordingStartOffsetHasValue; }
		}
				
		public Int32 RecordingStopOffset
		{
			get { return _RecordingStopOffset; }
			set { 
				_RecordingStopOffset = value;
				_RecordingStopOffsetHasValue = true;
			}
		}
		
		public bool RecordingStopOffsetHasValue
		{
			get { return _RecordingStopOffsetHasValue; }
		}
				
		public string InteractionAddress
		{
			get { return _InteractionAddress; }
			set { 
				_InteractionAddress = value;
				_InteractionAddressHasValue = true;
			}
		}
		
		public bool InteractionAddressHasValue
		{
			get { return _InteractionAddressHasValue; }
		}
				
		public string StationName
		{
			get { return _StationName; }
			set { 
				_StationName = value;
				_StationNameHasValue = true;
			}
		}
		
		public bool StationNameHasValue
		{
			get { return _StationNameHasValue; }
		}
				
		public string DateOffset
		{
			get { return _DateOffset; }
			set { 
				_DateOffset = value;
				_DateOffsetHasValue = true;
			}
		}
		
		public bool DateOffsetHasValue
		{
			get { return _DateOffsetHasValue; }
		}
				
		/// <summary>
		/// Holds a SegmentHowEndedTypeDataContract, the only property here whose type is neither
		/// string, Int32 nor bool.
		/// </summary>
		public SegmentHowEndedTypeDataContract HowEnded
		{
			get { return _HowEnded; }
			set { 
				_HowEnded = value;
				_HowEndedHasValue = true;
			}
		}
		
		public bool HowEndedHasValue
		{
			get { return _HowEndedHasValue; }
		}
				
		public string WrapUpCode
		{
			get { return _WrapUpCode; }
			set { 
				_WrapUpCode = value;
				_WrapUpCodeHasValue = true;
			}
		}
		
		public bool WrapUpCodeHasValue
		{
			get { return _WrapUpCodeHasValue; }
		}
				
		#endregion

		#region Protected Methods

		/// <summary>
		/// Calls base.AddMembers first so the inherited members are added before this class's
		/// members. Each member is then passed as its raw field together with its HasValue flag and
		/// its Required or Optional option, in the same order as the constructor reads them. A
		/// subclass that overrides this must call it to keep these members in the output.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The Required option here mirrors the Required read in the constructor, and
			// LastNameHasValue is false on a new instance until LastName is set.
			builder.AddMember<string>(_LastNamePropertyName, _LastName, _LastNameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember<string>(_FirstNamePropertyName, _FirstName, _FirstNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_MiddleNamePropertyName, _MiddleName, _MiddleNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_OrgNamePropertyName, _OrgName, _OrgNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_OrgIdPropertyName, _OrgId, _OrgIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_InteractionParticipantIdPropertyName, _InteractionParticipantId, _InteractionParticipantIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_StartDateTimePropertyName, _StartDateTime, _StartDateTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<Int32>(_DurationPropertyName, _Duration, _DurationHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<string>(_CallIdKeyPropertyName, _CallIdKey, _CallIdKeyHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<bool>(_IsRecordedPropertyName, _IsRecorded, _IsRecordedHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
			builder.AddMember<Int32>(_RecordingStartOffsetPropertyName, _RecordingStartOffset, _RecordingStartOffsetHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<Int32>(_RecordingStopOffsetPropertyName, _RecordingStopOffset, _RecordingStopOffsetHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<string>(_InteractionAddressPropertyName, _InteractionAddress, _InteractionAddressHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_StationNamePropertyName, _StationName, _StationNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_DateOffsetPropertyName, _DateOffset, _DateOffsetHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			// Uses the enum serializer that pairs with ToSegmentHowEndedTypeDataContract in the
			// constructor.
			builder.AddMember<SegmentHowEndedTypeDataContract>(_HowEndedPropertyName, _HowEnded, _HowEndedHasValue, JsonBuilderOptions.Optional, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<string>(_WrapUpCodePropertyName, _WrapUpCode, _WrapUpCodeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
		}

		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// Parses the text with JsonParser.ParseObject and passes the resulting dictionary to
		/// ConvertFromJson, so subtype dispatch also applies to string input.
		/// </summary>
		public static ParticipantInfoDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Returns a registered subtype when the dictionary's type name matches a key in
		/// _SubtypeFactories, and otherwise returns a plain ParticipantInfoDataContract.
		/// </summary>
		public static ParticipantInfoDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// determine the concrete type based on the underlying JSON. Handles subtypes (if any) and returns a 
			// reference to the underlying concrete type.
			
			string typeName = json.GetTypeNameOrNull();
			// A dictionary without a type name skips the registry lookup and goes straight to the
			// plain constructor.
			if (typeName != null)
			{
				Func<IDictionary<string, object>, ParticipantInfoDataContract> factory;
				// Lookup uses the Dictionary's default case-sensitive string comparer. For
				// example, a factory registered under "urn:x" is not found for "URN:X", so that
				// input falls through to the plain constructor.
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			// Reached when there is no type name or no factory is registered for it. The same
			// dictionary is read here, so its members are still loaded.
			return new ParticipantInfoDataContract(json);
		}
		
		/// <summary>
		/// Registering a name that is already present replaces the earlier factory, because the
		/// indexer overwrites. The same factory is also passed to
		/// BaseParticipantDataContract.RegisterSubtype. A null typeName makes the Dictionary
		/// indexer throw ArgumentNullException before the base registration runs.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParticipantInfoDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;			
			BaseParticipantDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Shows every member of this class, but none inherited from the base class. A member whose
		/// flag is false prints as &lt;not set&gt;. A member set to null prints as empty quotes,
		/// because Convert.ToString returns null for a null string and String.Format renders null
		/// as an empty string.
		/// </summary>
		public override string ToString()
		{
			return String.Format("[ParticipantInfoDataContract: LastName='{0}', FirstName='{1}', MiddleName='{2}', OrgName='{3}', OrgId='{4}', InteractionParticipantId='{5}', StartDateTime='{6}', Duration='{7}', CallIdKey='{8}', IsRecorded='{9}', RecordingStartOffset='{10}', RecordingStopOffset='{11}', InteractionAddress='{12}', StationName='{13}', DateOffset='{14}', HowEnded='{15}', WrapUpCode='{16}']",
									_LastNameHasValue ? Convert.ToString(_LastName) : "<not set>",
									_FirstNameHasValue ? Convert.ToString(_FirstName) : "<not set>",
									_MiddleNameHasValue ? Convert.ToString(_MiddleName) : "<not set>",
									_OrgNameHasValue ? Convert.ToString(_OrgName) : "<not set>",
									_OrgIdHasValue ? Convert.ToString(_OrgId) : "<not set>",
									_InteractionParticipantIdHasValue ? Convert.ToString(_InteractionParticipantId) : "<not set>",
									_StartDateTimeHasValue ? Convert.ToString(_StartDateTime) : "<not set>",
									_DurationHasValue ? Convert.ToString(_Duration) : "<not set>",
									_CallIdKeyHasValue ? Convert.ToString(_CallIdKey) : "<not set>",
									_IsRecordedHasValue ? Convert.ToString(_IsRecorded) : "<not set>",
									_RecordingStartOffsetHasValue ? Convert.ToString(_RecordingStartOffset) : "<not set>",
									_RecordingStopOffsetHasValue ? Convert.ToString(_RecordingStopOffset) : "<not set>",
									_InteractionAddressHasValue ? Convert.ToString(_InteractionAddress) : "<not set>",
									_StationNameHasValue ? Convert.ToString(_StationName) : "<not set>",
									_DateOffsetHasValue ? Convert.ToString(_DateOffset) : "<not set>",
									_HowEndedHasValue ? Convert.ToString(_HowEnded) : "<not set>",
									_WrapUpCodeHasValue ? Convert.ToString(_WrapUpCode) : "<not set>"
			);
		}
		
		#endregion

		#region Private Fields Class Members
		
		/// <summary>
		/// A static registry shared by every instance and every call to ConvertFromJson, keyed by
		/// type name. It is filled only through RegisterSubtype, and it lives for the life of the
		/// process.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ParticipantInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ParticipantInfoDataContract>>();
		
		#endregion
	}
}
