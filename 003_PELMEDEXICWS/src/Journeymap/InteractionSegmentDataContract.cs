/*
 * Holds one interaction segment as a JSON-backed data contract with twenty-two wire members, each
 * kept as a value field plus a flag that records whether it was ever assigned. The protected
 * constructor reads members out of a parsed JSON dictionary through the public setters, so a
 * member that gets read also has its flag raised. AddMembers writes the members back to a
 * JsonBuilder, passing each value together with its flag. CreateFromJson parses text and hands the
 * dictionary to ConvertFromJson, which picks a factory registered under the dictionary's type name
 * or falls back to this class. RegisterSubtype fills that static factory table, so a subtype must
 * be registered before JSON naming it is converted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	/// <summary>
	/// Defines an ICWS data contract for the .NET and other client frameworks.
	/// </summary>
	public class InteractionSegmentDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InteractionSegmentDataContract"/> class.
		/// </summary>
		public InteractionSegmentDataContract()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="InteractionSegmentDataContract"/> class.
		/// </summary>
		/// <param name="json">The json.</param>
		protected InteractionSegmentDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			// base(json) has already run at this point, so the base contract's members are read
			// before any of this class's members. Each SetValue call gets the wire name, a setter
			// lambda, a converter and options. The lambda assigns through the public property
			// rather than the field, so whenever SetValue invokes it the matching HasValue flag
			// also becomes true. SegmentId is read with JsonBuilderOptions.None, and AddMembers
			// writes it with None as well; keep the two sides paired if the option changes.
			json.SetValue<string>(_SegmentIdPropertyName, v => SegmentId = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, WebServices.Core.JsonBuilderOptions.None, "InteractionSegmentDataContract");
			// Every remaining string member follows this pattern, with the JsonConverters.ToString
			// converter and the Nullable option. The same option is used for the member when it is
			// written out in AddMembers.
			json.SetValue<string>(_InteractionTypePropertyName, v => InteractionType = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_PrevSegmentIdPropertyName, v => PrevSegmentId = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_NextSegmentIdPropertyName, v => NextSegmentId = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_ConferenceIdPropertyName, v => ConferenceId = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			// IsPrivate is the only bool member. ToBoolean must produce a bool here, because the
			// lambda's parameter is typed by SetValue<bool>.
			json.SetValue<bool>(_IsPrivatePropertyName, v => IsPrivate = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_SegmentLogPropertyName, v => SegmentLog = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_SegmentTypePropertyName, v => SegmentType = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_InteractionInitiatedDateTimePropertyName, v => InteractionInitiatedDateTime = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_StartDateTimePropertyName, v => StartDateTime = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			// The int members (Duration, EmailPriority, DateOffset, SiteId, Version) all go
			// through ToInt32. Their fields default to 0, so only the flag tells an explicit 0
			// apart from a member that was never read.
			json.SetValue<int>(_DurationPropertyName, v => Duration = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			// Direction uses its own converter from JsonSerializedEnumConverters instead of
			// JsonConverters. Like SegmentId, it uses None rather than Nullable, and AddMembers
			// does the same when writing it.
			json.SetValue<global::PELMEDEX.ICWS.Journeymap.DirectionTypeDataContract>(_DirectionPropertyName, v => Direction = v, global::PELMEDEX.ICWS.Journeymap.JsonSerializedEnumConverters.ToDirectionTypeDataContract, WebServices.Core.JsonBuilderOptions.None, "InteractionSegmentDataContract");
			json.SetValue<string>(_WorkgroupPropertyName, v => Workgroup = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_EmailSubjectPropertyName, v => EmailSubject = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<int>(_EmailPriorityPropertyName, v => EmailPriority = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_EmailCCPropertyName, v => EmailCC = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_AccountCodePropertyName, v => AccountCode = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<int>(_DateOffsetPropertyName, v => DateOffset = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<int>(_SiteIdPropertyName, v => SiteId = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_AppIncidentIdPropertyName, v => AppIncidentId = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			json.SetValue<string>(_ModifyDateTimePropertyName, v => ModifyDateTime = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			// Version is the last member read. Adding a member means adding a line here, a line in
			// AddMembers, an argument and placeholder in ToString, a name constant, and a value
			// field with its flag field.
			json.SetValue<int>(_VersionPropertyName, v => Version = v, global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "InteractionSegmentDataContract");
			
		}

		/// <summary>
		/// Gets the segment unique identifier.
		/// </summary>
		public string SegmentId { 
			// The getter returns the raw field whether or not it was ever set. A never-set
			// SegmentId reads as null, so callers should check SegmentIdHasValue to tell "absent"
			// from "assigned null".
			get { return _SegmentId;  } 
			// Assigning null still sets the flag to true. A null assigned here is passed to
			// AddMembers with hasValue true, unlike a member that was never assigned.
			set { _SegmentId = value; _SegmentIdHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the SegmentId value.
		/// </summary>
		public bool SegmentIdHasValue { 
			// No code here ever resets a flag to false. Once a member is assigned, its HasValue
			// stays true for the life of the instance.
			get { return _SegmentIdHasValue; } 
		}
				
		/// <summary>
		/// Gets the Interaction type of the interaction of which the current segment belong.
		/// </summary>
		public string InteractionType { 
			get { return _InteractionType;  } 
			set { _InteractionType = value; _InteractionTypeHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the InteractionType value.
		/// </summary>
		public bool InteractionTypeHasValue { 
			get { return _InteractionTypeHasValue; } 
		}
				
		/// <summary>
		/// Gets the previous segment unique identifier.
		/// </summary>
		public string PrevSegmentId { 
			get { return _PrevSegmentId;  } 
			set { _PrevSegmentId = value; _PrevSegmentIdHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the PrevSegmentId value.
		/// </summary>
		public bool PrevSegmentIdHasValue { 
			get { return _PrevSegmentIdHasValue; } 
		}
				
		/// <summary>
		/// Gets the next segment unique identifier.
		/// </summary>
		public string NextSegmentId { 
			get { return _NextSegmentId;  } 
			set { _NextSegmentId = value; _NextSegmentIdHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the NextSegmentId value.
		/// </summary>
		public bool NextSegmentIdHasValue { 
			get { return _NextSegmentIdHasValue; } 
		}
				
		/// <summary>
		/// Gets the conference unique identifier.
		/// </summary>
		public string ConferenceId { 
			get { return _ConferenceId;  } 
			set { _ConferenceId = value; _ConferenceIdHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the ConferenceId value.
		/// </summary>
		public bool ConferenceIdHasValue { 
			get { return _ConferenceIdHasValue; } 
		}
				
		/// <summary>
		/// Gets a value indicating whether the segment if private.
		/// </summary>
		public bool IsPrivate { 
			// Reads false both when the member is unset and when it was set to false;
			// IsPrivateHasValue separates the two cases.
			get { return _IsPrivate;  } 
			set { _IsPrivate = value; _IsPrivateHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the IsPrivate value.
		/// </summary>
		public bool IsPrivateHasValue { 
			get { return _IsPrivateHasValue; } 
		}
				
		/// <summary>
		/// Gets the segmenl log of the current segment.
		/// </summary>
		public string SegmentLog { 
			get { return _SegmentLog;  } 
			set { _SegmentLog = value; _SegmentLogHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the SegmentLog value.
		/// </summary>
		public bool SegmentLogHasValue { 
			get { return _SegmentLogHasValue; } 
		}
				
		/// <summary>
		/// Gets the segment type.
		/// </summary>
		public string SegmentType { 
			get { return _SegmentType;  } 
			set { _SegmentType = value; _SegmentTypeHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the SegmentType value.
		/// </summary>
		public bool SegmentTypeHasValue { 
			get { return _SegmentTypeHasValue; } 
		}
				
		/// <summary>
		/// Gets the datetime when the interaction was intiliated
		/// </summary>
		public string InteractionInitiatedDateTime { 
			get { return _InteractionInitiatedDateTime;  } 
			set { _InteractionInitiatedDateTime = value; _InteractionInitiatedDateTimeHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the InteractionInitiatedDateTime value.
		/// </summary>
		public bool InteractionInitiatedDateTimeHasValue { 
			get { return _InteractionInitiatedDateTimeHasValue; } 
		}
				
		/// <summary>
		/// Gets the datetime when the segment startet
		/// </summary>
		public string StartDateTime { 
			get { return _StartDateTime;  } 
			set { _StartDateTime = value; _StartDateTimeHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the StartDateTime value.
		/// </summary>
		public bool StartDateTimeHasValue { 
			get { return _StartDateTimeHasValue; } 
		}
				
		/// <summary>
		/// Gets the segment duration
		/// </summary>
		public int Duration { 
			// Duration has no unit or range check in this code, and any int, negative values
			// included, is stored as given.
			get { return _Duration;  } 
			set { _Duration = value; _DurationHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the Duration value.
		/// </summary>
		public bool DurationHasValue { 
			get { return _DurationHasValue; } 
		}
				
		/// <summary>
		/// Gets the segment direction
		/// </summary>
		public PELMEDEX.ICWS.Journeymap.DirectionTypeDataContract Direction { 
			// A never-set Direction returns default(DirectionTypeDataContract), the field's
			// zero-initialised value.
			get { return _Direction;  } 
			set { _Direction = value; _DirectionHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the Direction value.
		/// </summary>
		public bool DirectionHasValue { 
			get { return _DirectionHasValue; } 
		}
				
		/// <summary>
		/// Gets the segment workgroup-name
		/// </summary>
		public string Workgroup { 
			get { return _Workgroup;  } 
			set { _Workgroup = value; _WorkgroupHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the Workgroup value.
		/// </summary>
		public bool WorkgroupHasValue { 
			get { return _WorkgroupHasValue; } 
		}
				
		/// <summary>
		/// Gets a subject of email, if a email interaction.
		/// </summary>
		public string EmailSubject { 
			get { return _EmailSubject;  } 
			set { _EmailSubject = value; _EmailSubjectHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the EmailSubject value.
		/// </summary>
		public bool EmailSubjectHasValue { 
			get { return _EmailSubjectHasValue; } 
		}
				
		/// <summary>
		/// Gets a priority of email (1,2,3 where 1 is highest priority)
		/// </summary>
		public int EmailPriority { 
			// The setter accepts any int. Nothing here limits EmailPriority to the values named in
			// the summary, so 0 or 7 would be stored and serialized unchanged.
			get { return _EmailPriority;  } 
			set { _EmailPriority = value; _EmailPriorityHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the EmailPriority value.
		/// </summary>
		public bool EmailPriorityHasValue { 
			get { return _EmailPriorityHasValue; } 
		}
				
		/// <summary>
		/// Gets email cc addresses.
		/// </summary>
		public string EmailCC { 
			get { return _EmailCC;  } 
			set { _EmailCC = value; _EmailCCHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the EmailCC value.
		/// </summary>
		public bool EmailCCHasValue { 
			get { return _EmailCCHasValue; } 
		}
				
		/// <summary>
		/// Gets Account code named for segment.
		/// </summary>
		public string AccountCode { 
			get { return _AccountCode;  } 
			set { _AccountCode = value; _AccountCodeHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the AccountCode value.
		/// </summary>
		public bool AccountCodeHasValue { 
			get { return _AccountCodeHasValue; } 
		}
				
		/// <summary>
		/// Gets Date difference between segment date fields and date fields at the MediaServer that it was recorded on (in seconds).
		/// </summary>
		public int DateOffset { 
			// Stored as a plain int with no conversion. This class never applies the offset to
			// InteractionInitiatedDateTime, StartDateTime or ModifyDateTime.
			get { return _DateOffset;  } 
			set { _DateOffset = value; _DateOffsetHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the DateOffset value.
		/// </summary>
		public bool DateOffsetHasValue { 
			get { return _DateOffsetHasValue; } 
		}
				
		/// <summary>
		/// Gets Id of Site in case of Multi-site CIC system
		/// </summary>
		public int SiteId { 
			get { return _SiteId;  } 
			set { _SiteId = value; _SiteIdHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the SiteId value.
		/// </summary>
		public bool SiteIdHasValue { 
			get { return _SiteIdHasValue; } 
		}
				
		/// <summary>
		/// Gets Used in DVP system to keep record with media applications.
		/// </summary>
		public string AppIncidentId { 
			get { return _AppIncidentId;  } 
			set { _AppIncidentId = value; _AppIncidentIdHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the AppIncidentId value.
		/// </summary>
		public bool AppIncidentIdHasValue { 
			get { return _AppIncidentIdHasValue; } 
		}
				
		/// <summary>
		/// Gets Used in DVP system to keep record last modified date of the segment.
		/// </summary>
		public string ModifyDateTime { 
			get { return _ModifyDateTime;  } 
			set { _ModifyDateTime = value; _ModifyDateTimeHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the ModifyDateTime value.
		/// </summary>
		public bool ModifyDateTimeHasValue { 
			get { return _ModifyDateTimeHasValue; } 
		}
				
		/// <summary>
		/// Gets Common Object Versionning
		/// </summary>
		public int Version { 
			// Version is the last of the paired properties. Every property follows the same
			// pattern: the setter writes the field and raises the flag, and the getter returns the
			// field.
			get { return _Version;  } 
			set { _Version = value; _VersionHasValue = true; } 
		}
		
		/// <summary>
		/// Gets the Version value.
		/// </summary>
		public bool VersionHasValue { 
			get { return _VersionHasValue; } 
		}
		
		/// <summary>
		/// Adds the members of the data contract to the JSON builder.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// The base class's members are added first, so in the builder's order they come before
			// this class's members.
			base.AddMembers(builder);
			// Each AddMember call passes the wire name constant, the raw field, its HasValue flag,
			// an option and a serializer. The fields are read directly, so no property getter runs
			// here. The option for each member matches the one used when reading it in the
			// constructor.
			builder.AddMember<string>(_SegmentIdPropertyName, _SegmentId, _SegmentIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<string>(_InteractionTypePropertyName, _InteractionType, _InteractionTypeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_PrevSegmentIdPropertyName, _PrevSegmentId, _PrevSegmentIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_NextSegmentIdPropertyName, _NextSegmentId, _NextSegmentIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ConferenceIdPropertyName, _ConferenceId, _ConferenceIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			// The bool and int members use the SerializeBoolean and SerializeInt delegates
			// matching their field types. The string members all use SerializeString.
			builder.AddMember<bool>(_IsPrivatePropertyName, _IsPrivate, _IsPrivateHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeBoolean);
			builder.AddMember<string>(_SegmentLogPropertyName, _SegmentLog, _SegmentLogHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_SegmentTypePropertyName, _SegmentType, _SegmentTypeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_InteractionInitiatedDateTimePropertyName, _InteractionInitiatedDateTime, _InteractionInitiatedDateTimeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_StartDateTimePropertyName, _StartDateTime, _StartDateTimeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<int>(_DurationPropertyName, _Duration, _DurationHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeInt);
			// Direction is written through JsonSerializedEnumConverters.Serialize, the counterpart
			// of the converter used to read it.
			builder.AddMember<global::PELMEDEX.ICWS.Journeymap.DirectionTypeDataContract>(_DirectionPropertyName, _Direction, _DirectionHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<string>(_WorkgroupPropertyName, _Workgroup, _WorkgroupHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_EmailSubjectPropertyName, _EmailSubject, _EmailSubjectHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<int>(_EmailPriorityPropertyName, _EmailPriority, _EmailPriorityHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeInt);
			builder.AddMember<string>(_EmailCCPropertyName, _EmailCC, _EmailCCHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_AccountCodePropertyName, _AccountCode, _AccountCodeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<int>(_DateOffsetPropertyName, _DateOffset, _DateOffsetHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeInt);
			builder.AddMember<int>(_SiteIdPropertyName, _SiteId, _SiteIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeInt);
			builder.AddMember<string>(_AppIncidentIdPropertyName, _AppIncidentId, _AppIncidentIdHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ModifyDateTimePropertyName, _ModifyDateTime, _ModifyDateTimeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			// The order of these calls matches the constructor's read order and the ToString
			// argument order, which keeps the three lists easy to compare.
			builder.AddMember<int>(_VersionPropertyName, _Version, _VersionHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonBuilder.SerializeInt);
			
		}
		
		/// <summary>
		/// Parses JSON text to create the data contract.
		/// </summary>
		public static InteractionSegmentDataContract CreateFromJson(string json)
		{
			// ParseObject assumes the JSON text has an object at its top level. Text whose root is
			// an array or a scalar makes ParseObject throw ArgumentException before any member is
			// read.
			return InteractionSegmentDataContract.ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts from JSON to create the data contract.
		/// </summary>
		public static InteractionSegmentDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// GetTypeNameOrNull reads a type name from the parsed dictionary. A null result skips
			// the factory lookup entirely.
			var typeName = json.GetTypeNameOrNull();
			// With no type name, the dictionary always builds this base class, even if factories
			// have been registered.
			if (typeName != null)
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Journeymap.InteractionSegmentDataContract> subtypeFactory;
				// TryGetValue matches names with the dictionary's default string comparer, which
				// is case-sensitive. A name that differs only in case from a registered one finds
				// no factory.
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					// The registered factory receives the whole dictionary and is responsible for
					// building the subtype, typically through its own protected constructor.
					return subtypeFactory(json);
				}
			}
			// Fallback for both a missing type name and an unregistered one. An unknown type name
			// therefore yields a plain InteractionSegmentDataContract instead of an error.
			return new InteractionSegmentDataContract(json);
		}
		
		/// <summary>
		/// A process-wide table shared by every call to ConvertFromJson. It starts empty and is
		/// only filled through RegisterSubtype.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Journeymap.InteractionSegmentDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Journeymap.InteractionSegmentDataContract>>();
		
		/// <summary>
		/// Registration has to happen before any JSON naming the subtype is converted. Dictionaries
		/// converted earlier have already produced base-class instances.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Journeymap.InteractionSegmentDataContract> factory)
		{
			// The indexer overwrites an existing entry, so registering the same name twice keeps
			// only the last factory. A null typeName makes the Dictionary indexer throw
			// ArgumentNullException.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Builds a one-line debug string from the fields directly rather than through the
		/// properties.
		/// </summary>
		public override string ToString ()
		{
			// Each of the 22 placeholders pairs with the flag-checked argument at the same
			// position, and a member whose flag is false prints as <not set>. For example, with
			// only SegmentId set to "a1" the output starts "[InteractionSegmentDataContract:
			// SegmentId='a1', InteractionType='<not set>', …". A string assigned null prints as ''
			// because Convert.ToString returns null and string.Format renders null as empty. Bools
			// print as True or False.
			return string.Format("[InteractionSegmentDataContract: SegmentId='{0}', InteractionType='{1}', PrevSegmentId='{2}', NextSegmentId='{3}', ConferenceId='{4}', IsPrivate='{5}', SegmentLog='{6}', SegmentType='{7}', InteractionInitiatedDateTime='{8}', StartDateTime='{9}', Duration='{10}', Direction='{11}', Workgroup='{12}', EmailSubject='{13}', EmailPriority='{14}', EmailCC='{15}', AccountCode='{16}', DateOffset='{17}', SiteId='{18}', AppIncidentId='{19}', ModifyDateTime='{20}', Version='{21}']", 
				_SegmentIdHasValue ? global::System.Convert.ToString(_SegmentId) : "<not set>",
				_InteractionTypeHasValue ? global::System.Convert.ToString(_InteractionType) : "<not set>",
				_PrevSegmentIdHasValue ? global::System.Convert.ToString(_PrevSegmentId) : "<not set>",
				_NextSegmentIdHasValue ? global::System.Convert.ToString(_NextSegmentId) : "<not set>",
				_ConferenceIdHasValue ? global::System.Convert.ToString(_ConferenceId) : "<not set>",
				_IsPrivateHasValue ? global::System.Convert.ToString(_IsPrivate) : "<not set>",
				_SegmentLogHasValue ? global::System.Convert.ToString(_SegmentLog) : "<not set>",
				_SegmentTypeHasValue ? global::System.Convert.ToString(_SegmentType) : "<not set>",
				_InteractionInitiatedDateTimeHasValue ? global::System.Convert.ToString(_InteractionInitiatedDateTime) : "<not set>",
				_StartDateTimeHasValue ? global::System.Convert.ToString(_StartDateTime) : "<not set>",
				_DurationHasValue ? global::System.Convert.ToString(_Duration) : "<not set>",
				_DirectionHasValue ? global::System.Convert.ToString(_Direction) : "<not set>",
				_WorkgroupHasValue ? global::System.Convert.ToString(_Workgroup) : "<not set>",
				_EmailSubjectHasValue ? global::System.Convert.ToString(_EmailSubject) : "<not set>",
				_EmailPriorityHasValue ? global::System.Convert.ToString(_EmailPriority) : "<not set>",
				_EmailCCHasValue ? global::System.Convert.ToString(_EmailCC) : "<not set>",
				_AccountCodeHasValue ? global::System.Convert.ToString(_AccountCode) : "<not set>",
				_DateOffsetHasValue ? global::System.Convert.ToString(_DateOffset) : "<not set>",
				_SiteIdHasValue ? global::System.Convert.ToString(_SiteId) : "<not set>",
				_AppIncidentIdHasValue ? global::System.Convert.ToString(_AppIncidentId) : "<not set>",
				_ModifyDateTimeHasValue ? global::System.Convert.ToString(_ModifyDateTime) : "<not set>",
				_VersionHasValue ? global::System.Convert.ToString(_Version) : "<not set>");
		}
		
		/// <summary>
		/// These wire names are the JSON keys for both reading in the constructor and writing in
		/// AddMembers. Changing one renames the key on both paths.
		/// </summary>
		private const string _SegmentIdPropertyName = "segmentId";
		private const string _InteractionTypePropertyName = "interactionType";
		private const string _PrevSegmentIdPropertyName = "prevSegmentId";
		private const string _NextSegmentIdPropertyName = "nextSegmentId";
		private const string _ConferenceIdPropertyName = "conferenceId";
		private const string _IsPrivatePropertyName = "isPrivate";
		private const string _SegmentLogPropertyName = "segmentLog";
		private const string _SegmentTypePropertyName = "segmentType";
		private const string _InteractionInitiatedDateTimePropertyName = "interactionInitiatedDateTime";
		private const string _StartDateTimePropertyName = "startDateTime";
		private const string _DurationPropertyName = "duration";
		private const string _DirectionPropertyName = "direction";
		private const string _WorkgroupPropertyName = "workgroup";
		private const string _EmailSubjectPropertyName = "emailSubject";
		private const string _EmailPriorityPropertyName = "emailPriority";
		private const string _EmailCCPropertyName = "emailCC";
		private const string _AccountCodePropertyName = "accountCode";
		private const string _DateOffsetPropertyName = "dateOffset";
		private const string _SiteIdPropertyName = "siteId";
		private const string _AppIncidentIdPropertyName = "appIncidentId";
		private const string _ModifyDateTimePropertyName = "modifyDateTime";
		private const string _VersionPropertyName = "version";
		
		/// <summary>
		/// Each value field sits next to a flag that only its property setter raises. The flags are
		/// what let AddMembers and ToString tell a default value from an assigned one.
		/// </summary>
		private string _SegmentId;
		private bool _SegmentIdHasValue;
		private string _InteractionType;
		private bool _InteractionTypeHasValue;
		private string _PrevSegmentId;
		private bool _PrevSegmentIdHasValue;
		private string _NextSegmentId;
		private bool _NextSegmentIdHasValue;
		private string _ConferenceId;
		private bool _ConferenceIdHasValue;
		/// <summary>
		/// For the bool and int fields the flag matters most, because false and 0 are both the
		/// default value and a valid assigned value.
		/// </summary>
		private bool _IsPrivate;
		private bool _IsPrivateHasValue;
		private string _SegmentLog;
		private bool _SegmentLogHasValue;
		private string _SegmentType;
		private bool _SegmentTypeHasValue;
		private string _InteractionInitiatedDateTime;
		private bool _InteractionInitiatedDateTimeHasValue;
		private string _StartDateTime;
		private bool _StartDateTimeHasValue;
		private int _Duration;
		private bool _DurationHasValue;
		/// <summary>
		/// Zero-initialised like the other value fields until Direction is assigned through its
		/// setter.
		/// </summary>
		private global::PELMEDEX.ICWS.Journeymap.DirectionTypeDataContract _Direction;
		private bool _DirectionHasValue;
		private string _Workgroup;
		private bool _WorkgroupHasValue;
		private string _EmailSubject;
		private bool _EmailSubjectHasValue;
		private int _EmailPriority;
		private bool _EmailPriorityHasValue;
		private string _EmailCC;
		private bool _EmailCCHasValue;
		private string _AccountCode;
		private bool _AccountCodeHasValue;
		private int _DateOffset;
		private bool _DateOffsetHasValue;
		private int _SiteId;
		private bool _SiteIdHasValue;
		private string _AppIncidentId;
		private bool _AppIncidentIdHasValue;
		private string _ModifyDateTime;
		private bool _ModifyDateTimeHasValue;
		private int _Version;
		private bool _VersionHasValue;
	}
}
