using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
	///<summary>
	/// Details of a media service.
	///</summary>
	public class MediaDetailsDataContract
		: DataContractBase
	{
		private const string _RecordingIdPropertyName = "recordingId";
		private const string _RelatedRecordingIdPropertyName = "relatedRecordingId";
		private const string _ExpirationDatePropertyName = "expirationDate";
		private const string _RecordingDatePropertyName = "recordingDate";
		private const string _InteractionIdPropertyName = "interactionId";
		private const string _InitiationPolicyNamePropertyName = "initiationPolicyName";
		private const string _LineNamePropertyName = "lineName";
		private const string _SnippetInitiatorPropertyName = "snippetInitiator";
		private const string _CallTypePropertyName = "callType";
		private const string _IsArchivedPropertyName = "isArchived";
		private const string _DurationPropertyName = "duration";
		private const string _DirectionPropertyName = "direction";
		private const string _RecordingTypePropertyName = "recordingType";
		private const string _NumAttachmentsPropertyName = "numAttachments";
		private const string _MediaTypePropertyName = "mediaType";
		private const string _IsEncryptedPropertyName = "isEncrypted";
		private const string _InitiatorInteractionAddressPropertyName = "initiatorInteractionAddress";
		private const string _InteractionAddressPropertyName = "interactionAddress";
		private const string _ScreenRecordedHostNamePropertyName = "screenRecordedHostName";
		private const string _FileSizePropertyName = "fileSize";
		private const string _CustomerKeywordScorePositivePropertyName = "customerKeywordScorePositive";
		private const string _CustomerKeywordScoreNegativePropertyName = "customerKeywordScoreNegative";
		private const string _AgentKeywordScorePositivePropertyName = "agentKeywordScorePositive";
		private const string _AgentKeywordScoreNegativePropertyName = "agentKeywordScoreNegative";
		/// <summary>
		/// Creates a new instance of the MediaDetailsDataContract class.
		/// </summary>
		public MediaDetailsDataContract()
		{
		}
		/// <summary>
		/// Creates a new instance of the MediaDetailsDataContract class from JSON.
		/// </summary>
		/// <param name="json">The JSON representation of the data contract.</param>
		protected MediaDetailsDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<string>(_RecordingIdPropertyName, v => RecordingId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<string>(_RelatedRecordingIdPropertyName, v => RelatedRecordingId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<DateTime?>(_ExpirationDatePropertyName, v => ExpirationDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<DateTime>(_RecordingDatePropertyName, v => RecordingDate = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "MediaDetailsDataContract");
			json.SetValue<string>(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "MediaDetailsDataContract");
			json.SetValue<string>(_InitiationPolicyNamePropertyName, v => InitiationPolicyName = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<string>(_LineNamePropertyName, v => LineName = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<string>(_SnippetInitiatorPropertyName, v => SnippetInitiator = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<CallTypeDataContract>(_CallTypePropertyName, v => CallType = v, JsonSerializedEnumConverters.ToCallTypeDataContract, JsonBuilderOptions.Required, "MediaDetailsDataContract");
			json.SetValue<double?>(_IsArchivedPropertyName, v => IsArchived = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<double?>(_DurationPropertyName, v => Duration = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<DirectionDataContract>(_DirectionPropertyName, v => Direction = v, JsonSerializedEnumConverters.ToDirectionDataContract, JsonBuilderOptions.Required, "MediaDetailsDataContract");
			json.SetValue<RecordingTypeDataContract>(_RecordingTypePropertyName, v => RecordingType = v, JsonSerializedEnumConverters.ToRecordingTypeDataContract, JsonBuilderOptions.Required, "MediaDetailsDataContract");
			json.SetValue<double?>(_NumAttachmentsPropertyName, v => NumAttachments = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<MediaTypeDataContract>(_MediaTypePropertyName, v => MediaType = v, JsonSerializedEnumConverters.ToMediaTypeDataContract, JsonBuilderOptions.Required, "MediaDetailsDataContract");
			json.SetValue<bool?>(_IsEncryptedPropertyName, v => IsEncrypted = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<string>(_InitiatorInteractionAddressPropertyName, v => InitiatorInteractionAddress = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<string>(_InteractionAddressPropertyName, v => InteractionAddress = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<string>(_ScreenRecordedHostNamePropertyName, v => ScreenRecordedHostName = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<double?>(_FileSizePropertyName, v => FileSize = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<double?>(_CustomerKeywordScorePositivePropertyName, v => CustomerKeywordScorePositive = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<double?>(_CustomerKeywordScoreNegativePropertyName, v => CustomerKeywordScoreNegative = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<double?>(_AgentKeywordScorePositivePropertyName, v => AgentKeywordScorePositive = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
			json.SetValue<double?>(_AgentKeywordScoreNegativePropertyName, v => AgentKeywordScoreNegative = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "MediaDetailsDataContract");
		}
		/// <summary>
		/// ID of the recording. There might be multiple recordings within an interaction.
		/// </summary>
		public string RecordingId
		{
			get
			{
				return _RecordingId;
			}
			set
			{
				_RecordingId = value;
				_RecordingIdHasValue = true;
			}
		}
		private string _RecordingId;
		private bool _RecordingIdHasValue;
		/// <summary>
		/// Whether the RecordingId property has been set on this data contract.
		/// </summary>
		public bool RecordingIdHasValue
		{
			get
			{
				return _RecordingIdHasValue;
			}
		}
		/// <summary>
		/// ID of a related recording if this recording was just backup of part of the screen data. The type determines if it is normal or consolidated and associated with an interaction.
		/// </summary>
		public string RelatedRecordingId
		{
			get
			{
				return _RelatedRecordingId;
			}
			set
			{
				_RelatedRecordingId = value;
				_RelatedRecordingIdHasValue = true;
			}
		}
		private string _RelatedRecordingId;
		private bool _RelatedRecordingIdHasValue;
		/// <summary>
		/// Whether the RelatedRecordingId property has been set on this data contract.
		/// </summary>
		public bool RelatedRecordingIdHasValue
		{
			get
			{
				return _RelatedRecordingIdHasValue;
			}
		}
		/// <summary>
		/// Identifies when the recording will automatically be deleted from the system. Can be null.
		/// </summary>
		public DateTime? ExpirationDate
		{
			get
			{
				return _ExpirationDate;
			}
			set
			{
				_ExpirationDate = value;
				_ExpirationDateHasValue = true;
			}
		}
		private DateTime? _ExpirationDate;
		private bool _ExpirationDateHasValue;
		/// <summary>
		/// Whether the ExpirationDate property has been set on this data contract.
		/// </summary>
		public bool ExpirationDateHasValue
		{
			get
			{
				return _ExpirationDateHasValue;
			}
		}
		/// <summary>
		/// Identifies when the recording was made.
		/// </summary>
		public DateTime RecordingDate
		{
			get
			{
				return _RecordingDate;
			}
			set
			{
				_RecordingDate = value;
				_RecordingDateHasValue = true;
			}
		}
		private DateTime _RecordingDate;
		private bool _RecordingDateHasValue;
		/// <summary>
		/// Whether the RecordingDate property has been set on this data contract.
		/// </summary>
		public bool RecordingDateHasValue
		{
			get
			{
				return _RecordingDateHasValue;
			}
		}
		/// <summary>
		/// Identifies the interaction associated with this recording.
		/// </summary>
		public string InteractionId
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
		private string _InteractionId;
		private bool _InteractionIdHasValue;
		/// <summary>
		/// Whether the InteractionId property has been set on this data contract.
		/// </summary>
		public bool InteractionIdHasValue
		{
			get
			{
				return _InteractionIdHasValue;
			}
		}
		/// <summary>
		/// (deprecated) Just for technical support.
		/// </summary>
		public string InitiationPolicyName
		{
			get
			{
				return _InitiationPolicyName;
			}
			set
			{
				_InitiationPolicyName = value;
				_InitiationPolicyNameHasValue = true;
			}
		}
		private string _InitiationPolicyName;
		private bool _InitiationPolicyNameHasValue;
		/// <summary>
		/// Whether the InitiationPolicyName property has been set on this data contract.
		/// </summary>
		public bool InitiationPolicyNameHasValue
		{
			get
			{
				return _InitiationPolicyNameHasValue;
			}
		}
		/// <summary>
		/// Ignored.
		/// </summary>
		public string LineName
		{
			get
			{
				return _LineName;
			}
			set
			{
				_LineName = value;
				_LineNameHasValue = true;
			}
		}
		private string _LineName;
		private bool _LineNameHasValue;
		/// <summary>
		/// Whether the LineName property has been set on this data contract.
		/// </summary>
		public bool LineNameHasValue
		{
			get
			{
				return _LineNameHasValue;
			}
		}
		/// <summary>
		/// Ignored.
		/// </summary>
		public string SnippetInitiator
		{
			get
			{
				return _SnippetInitiator;
			}
			set
			{
				_SnippetInitiator = value;
				_SnippetInitiatorHasValue = true;
			}
		}
		private string _SnippetInitiator;
		private bool _SnippetInitiatorHasValue;
		/// <summary>
		/// Whether the SnippetInitiator property has been set on this data contract.
		/// </summary>
		public bool SnippetInitiatorHasValue
		{
			get
			{
				return _SnippetInitiatorHasValue;
			}
		}
		/// <summary>
		/// For a call, why the interaction was started. Starting call types are ContactFromCC, DialBlend, and DialInnoPhone. If the InteractionManager starts the interaction, the CallType is ContactFromCC. DialBlend results when someone dials a number that does not take all available ports. If someone calls from a line appearance, workgroup extension, or extension, the type is DialInnoPhone
		/// </summary>
		public CallTypeDataContract CallType
		{
			get
			{
				return _CallType;
			}
			set
			{
				_CallType = value;
				_CallTypeHasValue = true;
			}
		}
		private CallTypeDataContract _CallType;
		private bool _CallTypeHasValue;
		/// <summary>
		/// Whether the CallType property has been set on this data contract.
		/// </summary>
		public bool CallTypeHasValue
		{
			get
			{
				return _CallTypeHasValue;
			}
		}
		/// <summary>
		/// Whether the recording is archived. Values are NULL or the ID in the archive or backup table.
		/// </summary>
		public double? IsArchived
		{
			get
			{
				return _IsArchived;
			}
			set
			{
				_IsArchived = value;
				_IsArchivedHasValue = true;
			}
		}
		private double? _IsArchived;
		private bool _IsArchivedHasValue;
		/// <summary>
		/// Whether the IsArchived property has been set on this data contract.
		/// </summary>
		public bool IsArchivedHasValue
		{
			get
			{
				return _IsArchivedHasValue;
			}
		}
		/// <summary>
		/// length of recording in milliseconds
		/// </summary>
		public double? Duration
		{
			get
			{
				return _Duration;
			}
			set
			{
				_Duration = value;
				_DurationHasValue = true;
			}
		}
		private double? _Duration;
		private bool _DurationHasValue;
		/// <summary>
		/// Whether the Duration property has been set on this data contract.
		/// </summary>
		public bool DurationHasValue
		{
			get
			{
				return _DurationHasValue;
			}
		}
		/// <summary>
		/// Whether the call was internal, outbound, or inbound.
		/// </summary>
		public DirectionDataContract Direction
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
		private DirectionDataContract _Direction;
		private bool _DirectionHasValue;
		/// <summary>
		/// Whether the Direction property has been set on this data contract.
		/// </summary>
		public bool DirectionHasValue
		{
			get
			{
				return _DirectionHasValue;
			}
		}
		/// <summary>
		/// Why the recording was made
		/// </summary>
		public RecordingTypeDataContract RecordingType
		{
			get
			{
				return _RecordingType;
			}
			set
			{
				_RecordingType = value;
				_RecordingTypeHasValue = true;
			}
		}
		private RecordingTypeDataContract _RecordingType;
		private bool _RecordingTypeHasValue;
		/// <summary>
		/// Whether the RecordingType property has been set on this data contract.
		/// </summary>
		public bool RecordingTypeHasValue
		{
			get
			{
				return _RecordingTypeHasValue;
			}
		}
		/// <summary>
		/// number of attachments to the recording
		/// </summary>
		public double? NumAttachments
		{
			get
			{
				return _NumAttachments;
			}
			set
			{
				_NumAttachments = value;
				_NumAttachmentsHasValue = true;
			}
		}
		private double? _NumAttachments;
		private bool _NumAttachmentsHasValue;
		/// <summary>
		/// Whether the NumAttachments property has been set on this data contract.
		/// </summary>
		public bool NumAttachmentsHasValue
		{
			get
			{
				return _NumAttachmentsHasValue;
			}
		}
		/// <summary>
		/// The media type is either Audio, Desktop, or Email. If type Audio, the adapter is Interaction-Recorder. If type Desktop, the adapter is Interaction-Recorder-Screen. If type Email, the adapter is Email-Recorder.
		/// </summary>
		public MediaTypeDataContract MediaType
		{
			get
			{
				return _MediaType;
			}
			set
			{
				_MediaType = value;
				_MediaTypeHasValue = true;
			}
		}
		private MediaTypeDataContract _MediaType;
		private bool _MediaTypeHasValue;
		/// <summary>
		/// Whether the MediaType property has been set on this data contract.
		/// </summary>
		public bool MediaTypeHasValue
		{
			get
			{
				return _MediaTypeHasValue;
			}
		}
		/// <summary>
		/// Whether the recording was encrypted
		/// </summary>
		public bool? IsEncrypted
		{
			get
			{
				return _IsEncrypted;
			}
			set
			{
				_IsEncrypted = value;
				_IsEncryptedHasValue = true;
			}
		}
		private bool? _IsEncrypted;
		private bool _IsEncryptedHasValue;
		/// <summary>
		/// Whether the IsEncrypted property has been set on this data contract.
		/// </summary>
		public bool IsEncryptedHasValue
		{
			get
			{
				return _IsEncryptedHasValue;
			}
		}
		/// <summary>
		/// Originator of the recording (DN).
		/// </summary>
		public string InitiatorInteractionAddress
		{
			get
			{
				return _InitiatorInteractionAddress;
			}
			set
			{
				_InitiatorInteractionAddress = value;
				_InitiatorInteractionAddressHasValue = true;
			}
		}
		private string _InitiatorInteractionAddress;
		private bool _InitiatorInteractionAddressHasValue;
		/// <summary>
		/// Whether the InitiatorInteractionAddress property has been set on this data contract.
		/// </summary>
		public bool InitiatorInteractionAddressHasValue
		{
			get
			{
				return _InitiatorInteractionAddressHasValue;
			}
		}
		/// <summary>
		/// End of the recording (DN).
		/// </summary>
		public string InteractionAddress
		{
			get
			{
				return _InteractionAddress;
			}
			set
			{
				_InteractionAddress = value;
				_InteractionAddressHasValue = true;
			}
		}
		private string _InteractionAddress;
		private bool _InteractionAddressHasValue;
		/// <summary>
		/// Whether the InteractionAddress property has been set on this data contract.
		/// </summary>
		public bool InteractionAddressHasValue
		{
			get
			{
				return _InteractionAddressHasValue;
			}
		}
		/// <summary>
		/// Host name of the agent's computer.
		/// </summary>
		public string ScreenRecordedHostName
		{
			get
			{
				return _ScreenRecordedHostName;
			}
			set
			{
				_ScreenRecordedHostName = value;
				_ScreenRecordedHostNameHasValue = true;
			}
		}
		private string _ScreenRecordedHostName;
		private bool _ScreenRecordedHostNameHasValue;
		/// <summary>
		/// Whether the ScreenRecordedHostName property has been set on this data contract.
		/// </summary>
		public bool ScreenRecordedHostNameHasValue
		{
			get
			{
				return _ScreenRecordedHostNameHasValue;
			}
		}
		/// <summary>
		/// Bytes used by recording.
		/// </summary>
		public double? FileSize
		{
			get
			{
				return _FileSize;
			}
			set
			{
				_FileSize = value;
				_FileSizeHasValue = true;
			}
		}
		private double? _FileSize;
		private bool _FileSizeHasValue;
		/// <summary>
		/// Whether the FileSize property has been set on this data contract.
		/// </summary>
		public bool FileSizeHasValue
		{
			get
			{
				return _FileSizeHasValue;
			}
		}
		/// <summary>
		/// Sum of positive interaction keyword matches for recording customer.
		/// </summary>
		public double? CustomerKeywordScorePositive
		{
			get
			{
				return _CustomerKeywordScorePositive;
			}
			set
			{
				_CustomerKeywordScorePositive = value;
				_CustomerKeywordScorePositiveHasValue = true;
			}
		}
		private double? _CustomerKeywordScorePositive;
		private bool _CustomerKeywordScorePositiveHasValue;
		/// <summary>
		/// Whether the CustomerKeywordScorePositive property has been set on this data contract.
		/// </summary>
		public bool CustomerKeywordScorePositiveHasValue
		{
			get
			{
				return _CustomerKeywordScorePositiveHasValue;
			}
		}
		/// <summary>
		/// Sum of negative interaction keyword matches for recording customer.
		/// </summary>
		public double? CustomerKeywordScoreNegative
		{
			get
			{
				return _CustomerKeywordScoreNegative;
			}
			set
			{
				_CustomerKeywordScoreNegative = value;
				_CustomerKeywordScoreNegativeHasValue = true;
			}
		}
		private double? _CustomerKeywordScoreNegative;
		private bool _CustomerKeywordScoreNegativeHasValue;
		/// <summary>
		/// Whether the CustomerKeywordScoreNegative property has been set on this data contract.
		/// </summary>
		public bool CustomerKeywordScoreNegativeHasValue
		{
			get
			{
				return _CustomerKeywordScoreNegativeHasValue;
			}
		}
		/// <summary>
		/// Sum of positive interaction keyword matches for recording agent.
		/// </summary>
		public double? AgentKeywordScorePositive
		{
			get
			{
				return _AgentKeywordScorePositive;
			}
			set
			{
				_AgentKeywordScorePositive = value;
				_AgentKeywordScorePositiveHasValue = true;
			}
		}
		private double? _AgentKeywordScorePositive;
		private bool _AgentKeywordScorePositiveHasValue;
		/// <summary>
		/// Whether the AgentKeywordScorePositive property has been set on this data contract.
		/// </summary>
		public bool AgentKeywordScorePositiveHasValue
		{
			get
			{
				return _AgentKeywordScorePositiveHasValue;
			}
		}
		/// <summary>
		/// Sum of negative interaction keyword matches for recording agent.
		/// </summary>
		public double? AgentKeywordScoreNegative
		{
			get
			{
				return _AgentKeywordScoreNegative;
			}
			set
			{
				_AgentKeywordScoreNegative = value;
				_AgentKeywordScoreNegativeHasValue = true;
			}
		}
		private double? _AgentKeywordScoreNegative;
		private bool _AgentKeywordScoreNegativeHasValue;
		/// <summary>
		/// Whether the AgentKeywordScoreNegative property has been set on this data contract.
		/// </summary>
		public bool AgentKeywordScoreNegativeHasValue
		{
			get
			{
				return _AgentKeywordScoreNegativeHasValue;
			}
		}
		/// <summary>
		/// Adds the members of the structure to a JSON serializer for this object.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_RecordingIdPropertyName, _RecordingId, _RecordingIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_RelatedRecordingIdPropertyName, _RelatedRecordingId, _RelatedRecordingIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<DateTime?>(_ExpirationDatePropertyName, _ExpirationDate, _ExpirationDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember<DateTime>(_RecordingDatePropertyName, _RecordingDate, _RecordingDateHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
			builder.AddMember<string>(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember<string>(_InitiationPolicyNamePropertyName, _InitiationPolicyName, _InitiationPolicyNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_LineNamePropertyName, _LineName, _LineNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_SnippetInitiatorPropertyName, _SnippetInitiator, _SnippetInitiatorHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<CallTypeDataContract>(_CallTypePropertyName, _CallType, _CallTypeHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<double?>(_IsArchivedPropertyName, _IsArchived, _IsArchivedHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
			builder.AddMember<double?>(_DurationPropertyName, _Duration, _DurationHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
			builder.AddMember<DirectionDataContract>(_DirectionPropertyName, _Direction, _DirectionHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<RecordingTypeDataContract>(_RecordingTypePropertyName, _RecordingType, _RecordingTypeHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<double?>(_NumAttachmentsPropertyName, _NumAttachments, _NumAttachmentsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
			builder.AddMember<MediaTypeDataContract>(_MediaTypePropertyName, _MediaType, _MediaTypeHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<bool?>(_IsEncryptedPropertyName, _IsEncrypted, _IsEncryptedHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
			builder.AddMember<string>(_InitiatorInteractionAddressPropertyName, _InitiatorInteractionAddress, _InitiatorInteractionAddressHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_InteractionAddressPropertyName, _InteractionAddress, _InteractionAddressHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ScreenRecordedHostNamePropertyName, _ScreenRecordedHostName, _ScreenRecordedHostNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<double?>(_FileSizePropertyName, _FileSize, _FileSizeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
			builder.AddMember<double?>(_CustomerKeywordScorePositivePropertyName, _CustomerKeywordScorePositive, _CustomerKeywordScorePositiveHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
			builder.AddMember<double?>(_CustomerKeywordScoreNegativePropertyName, _CustomerKeywordScoreNegative, _CustomerKeywordScoreNegativeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
			builder.AddMember<double?>(_AgentKeywordScorePositivePropertyName, _AgentKeywordScorePositive, _AgentKeywordScorePositiveHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
			builder.AddMember<double?>(_AgentKeywordScoreNegativePropertyName, _AgentKeywordScoreNegative, _AgentKeywordScoreNegativeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
		}
		/// <summary>
		/// Creates a new instance of the MediaDetailsDataContract class from a JSON string.
		/// </summary>
		/// <param name="json">The JSON string representation of the data contract.</param>
		/// <returns>The best subclass to represent the data contract.</returns>
		public static MediaDetailsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Creates a new instance of the MediaDetailsDataContract class from a dictionary.
		/// </summary>
		/// <param name="json">A dictionary containing the members for the data contract.</param>
		/// <returns>The best subclass to represent the data contract.</returns>
		public static MediaDetailsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, MediaDetailsDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new MediaDetailsDataContract(json);
		}
		/// <summary>
		/// Registers the subtype for json deserialization
		/// </summary>
		/// <param name="typeName">The type name of the json subtype</param>
		/// <param name="factory">The factory method used for create the subtype</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MediaDetailsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		/// <summary>
		/// Returns a pretty string of the object.</summary>
		/// <returns>A debug string.</returns>
		public override string ToString()
		{
			return string.Format("[MediaDetailsDataContract: RecordingId='{0}', RelatedRecordingId='{1}', ExpirationDate='{2}', RecordingDate='{3}', InteractionId='{4}', InitiationPolicyName='{5}', LineName='{6}', SnippetInitiator='{7}', CallType='{8}', IsArchived='{9}', Duration='{10}', Direction='{11}', RecordingType='{12}', NumAttachments='{13}', MediaType='{14}', IsEncrypted='{15}', InitiatorInteractionAddress='{16}', InteractionAddress='{17}', ScreenRecordedHostName='{18}', FileSize='{19}', CustomerKeywordScorePositive='{20}', CustomerKeywordScoreNegative='{21}', AgentKeywordScorePositive='{22}', AgentKeywordScoreNegative='{23}']",
			_RecordingIdHasValue ? Convert.ToString(_RecordingId) : "<not set>",
			_RelatedRecordingIdHasValue ? Convert.ToString(_RelatedRecordingId) : "<not set>",
			_ExpirationDateHasValue ? Convert.ToString(_ExpirationDate) : "<not set>",
			_RecordingDateHasValue ? Convert.ToString(_RecordingDate) : "<not set>",
			_InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>",
			_InitiationPolicyNameHasValue ? Convert.ToString(_InitiationPolicyName) : "<not set>",
			_LineNameHasValue ? Convert.ToString(_LineName) : "<not set>",
			_SnippetInitiatorHasValue ? Convert.ToString(_SnippetInitiator) : "<not set>",
			_CallTypeHasValue ? Convert.ToString(_CallType) : "<not set>",
			_IsArchivedHasValue ? Convert.ToString(_IsArchived) : "<not set>",
			_DurationHasValue ? Convert.ToString(_Duration) : "<not set>",
			_DirectionHasValue ? Convert.ToString(_Direction) : "<not set>",
			_RecordingTypeHasValue ? Convert.ToString(_RecordingType) : "<not set>",
			_NumAttachmentsHasValue ? Convert.ToString(_NumAttachments) : "<not set>",
			_MediaTypeHasValue ? Convert.ToString(_MediaType) : "<not set>",
			_IsEncryptedHasValue ? Convert.ToString(_IsEncrypted) : "<not set>",
			_InitiatorInteractionAddressHasValue ? Convert.ToString(_InitiatorInteractionAddress) : "<not set>",
			_InteractionAddressHasValue ? Convert.ToString(_InteractionAddress) : "<not set>",
			_ScreenRecordedHostNameHasValue ? Convert.ToString(_ScreenRecordedHostName) : "<not set>",
			_FileSizeHasValue ? Convert.ToString(_FileSize) : "<not set>",
			_CustomerKeywordScorePositiveHasValue ? Convert.ToString(_CustomerKeywordScorePositive) : "<not set>",
			_CustomerKeywordScoreNegativeHasValue ? Convert.ToString(_CustomerKeywordScoreNegative) : "<not set>",
			_AgentKeywordScorePositiveHasValue ? Convert.ToString(_AgentKeywordScorePositive) : "<not set>",
			_AgentKeywordScoreNegativeHasValue ? Convert.ToString(_AgentKeywordScoreNegative) : "<not set>");
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, MediaDetailsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MediaDetailsDataContract>>();
	}
}
