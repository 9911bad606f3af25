/*
 * Holds per-user client configuration settings as a JSON-backed data contract, where each setting
 * is a value paired with a flag recording whether it was ever assigned. Data comes in through the
 * public setters or through the protected dictionary constructor, which gives SetValue a JSON
 * member name, a property setter and a converter for each setting. Data goes out through
 * AddMembers, which passes each name, value and flag to a JsonBuilder. CreateFromJson parses text
 * and hands the dictionary to ConvertFromJson, which picks a registered subtype factory by type
 * name or falls back to this class. The member-name constants are what keep reading and writing
 * aligned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	/// <remarks>
	/// Ignore the following comment header.  It was auto-generated.<br />
	/// <br />
	/// Object Model<br />
	/// Base Data Contract(s):  DataContractBase
	/// </remarks>
	[DebuggerDisplay("{ToString()}")]
	public class UserClientConfigurationPropertiesDataContract : DataContractBase
	{
		/// <summary>
		/// JSON member names shared by the dictionary constructor and AddMembers. Each one is used
		/// once when reading and once when writing, so renaming a constant changes both directions
		/// together. Editing only one of the two call sites for a member would make the class write
		/// a name it no longer reads back, or the reverse. These names are not used by ToString,
		/// which spells out its own labels in its format string.
		/// </summary>
		private const string _AccountCodeSortByNumberPropertyName = "accountCodeSortByNumber";
		private const string _ActivateOutOfOfficeMessagePropertyName = "activateOutOfOfficeMessage";
		private const string _AlertOnSecurityBelowRequestedLevelPropertyName = "alertOnSecurityBelowRequestedLevel";
		private const string _AnalyzeOutgoingExternalCallsPropertyName = "analyzeOutgoingExternalCalls";
		private const string _AutoPlayVoicemailPropertyName = "autoPlayVoicemail";
		private const string _AutoSelectInteractionOnDisconnectPropertyName = "autoSelectInteractionOnDisconnect";
		private const string _CallForwardAllPropertyName = "callForwardAll";
		private const string _CallForwardAllModePropertyName = "callForwardAllMode";
		private const string _CallForwardAllowChangePropertyName = "callForwardAllowChange";
		private const string _ChangeAlertingPropertiesPropertyName = "changeAlertingProperties";
		private const string _ChangeEfaqPropertiesPropertyName = "changeEfaqProperties";
		private const string _ChangeFollowMePropertiesPropertyName = "changeFollowMeProperties";
		private const string _ChangeQueuePropertiesPropertyName = "changeQueueProperties";
		private const string _ConfirmDragAndDropPropertyName = "confirmDragAndDrop";
		private const string _ConfirmSingleClickDialingPropertyName = "confirmSingleClickDialing";
		private const string _EFaqSearchOptionPropertyName = "eFaqSearchOption";
		private const string _EmailDownloadHTMLPicturesPropertyName = "emailDownloadHTMLPictures";
		private const string _EnableAdvancedDialingPropertyName = "enableAdvancedDialing";
		/// <summary>
		/// The member name for the one integer-valued setting. It is read with
		/// InheritableIntPropertyDataContract.ConvertFromJson rather than the boolean converter
		/// used by most neighbours, so adding a similar member means choosing the converter that
		/// matches its field type.
		/// </summary>
		private const string _ExternalCallTimeoutPropertyName = "externalCallTimeout";
		private const string _FollowMePropertyName = "followMe";
		private const string _MuteOnTransferPropertyName = "muteOnTransfer";
		private const string _OpenNewCallWindowForIncomingCallsPropertyName = "openNewCallWindowForIncomingCalls";
		private const string _RingWhenOnPhonePropertyName = "ringWhenOnPhone";
		private const string _ScreenCallsPropertyName = "screenCalls";
		private const string _ShowStatusInSystemTrayPropertyName = "showStatusInSystemTray";

		/// <summary>
		/// Each setting is stored as a pair: the value field and a bool that only the matching
		/// property setter turns true. Nothing in this class resets a flag to false. Once a setting
		/// has been assigned, even to null, it stays marked as set for the life of the instance.
		/// The flag, not a null check on the value, is what ToString and AddMembers consult to tell
		/// "assigned" from "never assigned".
		/// </summary>
		private InheritableBooleanPropertyDataContract _AccountCodeSortByNumber;
		private bool _AccountCodeSortByNumberHasValue;
		private InheritableBooleanPropertyDataContract _ActivateOutOfOfficeMessage;
		private bool _ActivateOutOfOfficeMessageHasValue;
		private InheritableBooleanPropertyDataContract _AlertOnSecurityBelowRequestedLevel;
		private bool _AlertOnSecurityBelowRequestedLevelHasValue;
		private InheritableBooleanPropertyDataContract _AnalyzeOutgoingExternalCalls;
		private bool _AnalyzeOutgoingExternalCallsHasValue;
		private InheritableBooleanPropertyDataContract _AutoPlayVoicemail;
		private bool _AutoPlayVoicemailHasValue;
		private InheritableBooleanPropertyDataContract _AutoSelectInteractionOnDisconnect;
		private bool _AutoSelectInteractionOnDisconnectHasValue;
		private InheritableBooleanPropertyDataContract _CallForwardAll;
		private bool _CallForwardAllHasValue;
		/// <summary>
		/// The only setting typed as an inheritable string wrapper. Its constructor and AddMembers
		/// lines use InheritableStringPropertyDataContract rather than the boolean type, and the
		/// two must be kept in step if its type ever changes.
		/// </summary>
		private InheritableStringPropertyDataContract _CallForwardAllMode;
		private bool _CallForwardAllModeHasValue;
		private InheritableBooleanPropertyDataContract _CallForwardAllowChange;
		private bool _CallForwardAllowChangeHasValue;
		private InheritableBooleanPropertyDataContract _ChangeAlertingProperties;
		private bool _ChangeAlertingPropertiesHasValue;
		private InheritableBooleanPropertyDataContract _ChangeEfaqProperties;
		private bool _ChangeEfaqPropertiesHasValue;
		private InheritableBooleanPropertyDataContract _ChangeFollowMeProperties;
		private bool _ChangeFollowMePropertiesHasValue;
		private InheritableBooleanPropertyDataContract _ChangeQueueProperties;
		private bool _ChangeQueuePropertiesHasValue;
		private InheritableBooleanPropertyDataContract _ConfirmDragAndDrop;
		private bool _ConfirmDragAndDropHasValue;
		private InheritableBooleanPropertyDataContract _ConfirmSingleClickDialing;
		private bool _ConfirmSingleClickDialingHasValue;
		/// <summary>
		/// A nullable enum rather than a data contract object. This gives three states: flag false
		/// means never assigned; flag true with null means assigned to null; flag true with a value
		/// means a real option. Its conversion and serialization use enum converters instead of the
		/// data-contract ones used by most fields.
		/// </summary>
		private EFaqSearchOptionsDataContract? _EFaqSearchOption;
		private bool _EFaqSearchOptionHasValue;
		private InheritableBooleanPropertyDataContract _EmailDownloadHTMLPictures;
		private bool _EmailDownloadHTMLPicturesHasValue;
		private InheritableBooleanPropertyDataContract _EnableAdvancedDialing;
		private bool _EnableAdvancedDialingHasValue;
		/// <summary>
		/// Integer wrapper. It is paired with its flag like every other setting and is converted
		/// with the int-specific ConvertFromJson on the way in.
		/// </summary>
		private InheritableIntPropertyDataContract _ExternalCallTimeout;
		private bool _ExternalCallTimeoutHasValue;
		/// <summary>
		/// A list of FollowMe entries, held by reference. The setter stores the list it is given
		/// without copying it, so a caller that later adds to or removes from that list changes
		/// what this instance serializes, and its flag stays true the whole time.
		/// </summary>
		private List<FollowMeDataContract> _FollowMe;
		private bool _FollowMeHasValue;
		private InheritableBooleanPropertyDataContract _MuteOnTransfer;
		private bool _MuteOnTransferHasValue;
		private InheritableBooleanPropertyDataContract _OpenNewCallWindowForIncomingCalls;
		private bool _OpenNewCallWindowForIncomingCallsHasValue;
		private InheritableBooleanPropertyDataContract _RingWhenOnPhone;
		private bool _RingWhenOnPhoneHasValue;
		private InheritableBooleanPropertyDataContract _ScreenCalls;
		private bool _ScreenCallsHasValue;
		private InheritableBooleanPropertyDataContract _ShowStatusInSystemTray;
		private bool _ShowStatusInSystemTrayHasValue;

		/// <summary>
		/// Builds an empty instance with every HasValue flag false. ToString on a fresh instance
		/// therefore shows "&lt;not set&gt;" for all 25 settings, and AddMembers passes false for
		/// every flag to the builder. Values are filled in afterwards through the property setters,
		/// each of which also marks its own setting as assigned.
		/// </summary>
		public UserClientConfigurationPropertiesDataContract()
		{			
		}

		/// <summary>
		/// Creates a new <see cref="UserClientConfigurationPropertiesDataContract"/> instance.
		/// </summary>
		/// <param name="json">JSON data to load into this <see cref="UserClientConfigurationPropertiesDataContract"/> instance.</param>
		/// <remarks>
		/// This constructor is used to load an existing <see cref="UserClientConfigurationPropertiesDataContract"/> instance with JSON data.
		/// </remarks>
		protected UserClientConfigurationPropertiesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each SetValue call wires one JSON member to one property. It gives the member-name
			// constant, a lambda that assigns through the public property, a converter from the
			// raw dictionary value to the field type, the casing option, and this class's name as
			// text. Because the setter lambda goes through the property rather than the field, any
			// value it assigns also sets the matching HasValue flag. This constructor runs after
			// base(json), so base-class members are loaded first.
			json.SetValue<InheritableBooleanPropertyDataContract>(
				_AccountCodeSortByNumberPropertyName,
				v => AccountCodeSortByNumber = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			// Same pattern as the call above. Only the member name and the target property change;
			// the converter is the shared boolean-wrapper ConvertFromJson, wrapped by
			// JsonConverters.ToObject.
			json.SetValue<InheritableBooleanPropertyDataContract>(
				_ActivateOutOfOfficeMessagePropertyName,
				v => ActivateOutOfOfficeMessage = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_AlertOnSecurityBelowRequestedLevelPropertyName,
				v => AlertOnSecurityBelowRequestedLevel = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_AnalyzeOutgoingExternalCallsPropertyName,
				v => AnalyzeOutgoingExternalCalls = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_AutoPlayVoicemailPropertyName,
				v => AutoPlayVoicemail = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_AutoSelectInteractionOnDisconnectPropertyName,
				v => AutoSelectInteractionOnDisconnect = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			// Reads the forward-all flag. Its companion mode setting is read in the next call with
			// a different, string-typed converter, so the two related settings do not share a
			// converter.
			json.SetValue<InheritableBooleanPropertyDataContract>(
				_CallForwardAllPropertyName,
				v => CallForwardAll = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			// Uses InheritableStringPropertyDataContract.ConvertFromJson. The generic argument,
			// the converter and the property type must all agree. If one is changed to the boolean
			// wrapper by copy and paste, the lambda assignment no longer type-checks.
			json.SetValue<InheritableStringPropertyDataContract>(
				_CallForwardAllModePropertyName,
				v => CallForwardAllMode = v,
				o => JsonConverters.ToObject(o, InheritableStringPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_CallForwardAllowChangePropertyName,
				v => CallForwardAllowChange = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_ChangeAlertingPropertiesPropertyName,
				v => ChangeAlertingProperties = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_ChangeEfaqPropertiesPropertyName,
				v => ChangeEfaqProperties = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_ChangeFollowMePropertiesPropertyName,
				v => ChangeFollowMeProperties = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_ChangeQueuePropertiesPropertyName,
				v => ChangeQueueProperties = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_ConfirmDragAndDropPropertyName,
				v => ConfirmDragAndDrop = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_ConfirmSingleClickDialingPropertyName,
				v => ConfirmSingleClickDialing = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			// The generic argument is the nullable enum. JsonConverters.ToNullable wraps the enum
			// converter ToEFaqSearchOptionsDataContract so that the result fits a nullable target.
			// This is the only setting read through an enum converter rather than ToObject.
			json.SetValue<EFaqSearchOptionsDataContract?>(
				_EFaqSearchOptionPropertyName,
				v => EFaqSearchOption = v,
				o => JsonConverters.ToNullable(o, JsonSerializedEnumConverters.ToEFaqSearchOptionsDataContract),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_EmailDownloadHTMLPicturesPropertyName,
				v => EmailDownloadHTMLPictures = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_EnableAdvancedDialingPropertyName,
				v => EnableAdvancedDialing = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			// Reads the external call timeout through the int-wrapper converter. The value stays
			// wrapped in InheritableIntPropertyDataContract; this class does no range or unit
			// checks of its own on it.
			json.SetValue<InheritableIntPropertyDataContract>(
				_ExternalCallTimeoutPropertyName,
				v => ExternalCallTimeout = v,
				o => JsonConverters.ToObject(o, InheritableIntPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			// Two-level conversion. JsonConverters.ToList walks the raw list value, and for each
			// element the inner lambda (parameter o1) calls ToObject with
			// FollowMeDataContract.ConvertFromJson. The result is a List of FollowMe contracts
			// assigned through the FollowMe setter. The inner parameter is named o1 so it does not
			// clash with the outer lambda's o.
			json.SetValue<List<FollowMeDataContract>>(
				_FollowMePropertyName,
				v => FollowMe = v,
				o => JsonConverters.ToList(o, (object o1) => JsonConverters.ToObject(o1, FollowMeDataContract.ConvertFromJson)),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_MuteOnTransferPropertyName,
				v => MuteOnTransfer = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_OpenNewCallWindowForIncomingCallsPropertyName,
				v => OpenNewCallWindowForIncomingCalls = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_RingWhenOnPhonePropertyName,
				v => RingWhenOnPhone = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			json.SetValue<InheritableBooleanPropertyDataContract>(
				_ScreenCallsPropertyName,
				v => ScreenCalls = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");

			// The last member read. The order of these calls follows the constant list
			// alphabetically; each call sets only its own property, so reordering them would not
			// change the result.
			json.SetValue<InheritableBooleanPropertyDataContract>(
				_ShowStatusInSystemTrayPropertyName,
				v => ShowStatusInSystemTray = v,
				o => JsonConverters.ToObject(o, InheritableBooleanPropertyDataContract.ConvertFromJson),
				JsonBuilderOptions.UseCasing,
				"UserClientConfigurationPropertiesDataContract");
		}

		/// <summary>
		/// Like every setting property here, the getter returns the field as is and the setter
		/// writes the field and then marks the flag. Reading a never-assigned setting gives the
		/// field's default (null for these reference types), which callers cannot tell apart from
		/// an explicit null unless they check AccountCodeSortByNumberHasValue.
		/// </summary>
		public InheritableBooleanPropertyDataContract AccountCodeSortByNumber
		{
			get { return _AccountCodeSortByNumber; }
			set
			{
				// The value is stored before the flag is raised. No validation happens here, so
				// null is accepted and still counts as assigned.
				_AccountCodeSortByNumber = value;
				// Setting the flag unconditionally means that assigning the same value twice, or
				// assigning null, still leaves the setting marked as assigned.
				_AccountCodeSortByNumberHasValue = true;
			}
		}

        /// <summary>
		/// AccountCodeSortByNumber
        /// </summary>
		public bool AccountCodeSortByNumberHasValue
		{
			// Read-only view of the flag. There is no public way to clear it, so a caller that
			// wants an unassigned setting must start from a new instance.
			get { return _AccountCodeSortByNumberHasValue; }
		}

        /// <summary>
		/// Configure whether user receives a message notifying them that the "out of office" message is still activated on their client
        /// </summary>
		public InheritableBooleanPropertyDataContract ActivateOutOfOfficeMessage
		{
			get { return _ActivateOutOfOfficeMessage; }
			set
			{
				_ActivateOutOfOfficeMessage = value;
				_ActivateOutOfOfficeMessageHasValue = true;
			}
		}

        /// <summary>
		/// ActivateOutOfOfficeMessage
        /// </summary>
		public bool ActivateOutOfOfficeMessageHasValue
		{
			get { return _ActivateOutOfOfficeMessageHasValue; }
		}

        /// <summary>
		/// Configure whether user will be alerted when a call is managed below the requested security level
        /// </summary>
		public InheritableBooleanPropertyDataContract AlertOnSecurityBelowRequestedLevel
		{
			get { return _AlertOnSecurityBelowRequestedLevel; }
			set
			{
				_AlertOnSecurityBelowRequestedLevel = value;
				_AlertOnSecurityBelowRequestedLevelHasValue = true;
			}
		}

        /// <summary>
		/// AlertOnSecurityBelowRequestedLevel
        /// </summary>
		public bool AlertOnSecurityBelowRequestedLevelHasValue
		{
			get { return _AlertOnSecurityBelowRequestedLevelHasValue; }
		}

		/// <summary>
		/// Has no summary of its own but follows the same store-then-flag pattern as the other
		/// settings.
		/// </summary>
		public InheritableBooleanPropertyDataContract AnalyzeOutgoingExternalCalls
		{
			get { return _AnalyzeOutgoingExternalCalls; }
			set
			{
				_AnalyzeOutgoingExternalCalls = value;
				_AnalyzeOutgoingExternalCallsHasValue = true;
			}
		}

        /// <summary>
		/// AnalyzeOutgoingExternalCalls
        /// </summary>
		public bool AnalyzeOutgoingExternalCallsHasValue
		{
			get { return _AnalyzeOutgoingExternalCallsHasValue; }
		}

		public InheritableBooleanPropertyDataContract AutoPlayVoicemail
		{
			get { return _AutoPlayVoicemail; }
			set
			{
				_AutoPlayVoicemail = value;
				_AutoPlayVoicemailHasValue = true;
			}
		}

        /// <summary>
		/// AutoPlayVoicemail
        /// </summary>
		public bool AutoPlayVoicemailHasValue
		{
			get { return _AutoPlayVoicemailHasValue; }
		}

		public InheritableBooleanPropertyDataContract AutoSelectInteractionOnDisconnect
		{
			get { return _AutoSelectInteractionOnDisconnect; }
			set
			{
				_AutoSelectInteractionOnDisconnect = value;
				_AutoSelectInteractionOnDisconnectHasValue = true;
			}
		}

        /// <summary>
		/// AutoSelectInteractionOnDisconnect
        /// </summary>
		public bool AutoSelectInteractionOnDisconnectHasValue
		{
			get { return _AutoSelectInteractionOnDisconnectHasValue; }
		}

        /// <summary>
		/// Configure whether all calls are forwarded to another user
        /// </summary>
		public InheritableBooleanPropertyDataContract CallForwardAll
		{
			get { return _CallForwardAll; }
			set
			{
				// Like the others, this setter does not check CallForwardAllMode or
				// CallForwardAllowChange. Each of the three forwarding settings is stored and
				// flagged on its own.
				_CallForwardAll = value;
				_CallForwardAllHasValue = true;
			}
		}

        /// <summary>
		/// CallForwardAll
        /// </summary>
		public bool CallForwardAllHasValue
		{
			get { return _CallForwardAllHasValue; }
		}

        /// <summary>
		/// Specify the type of calls to forward if call forward all is configured
        /// </summary>
		public InheritableStringPropertyDataContract CallForwardAllMode
		{
			get { return _CallForwardAllMode; }
			set
			{
				// Stores the string wrapper and flags it. Nothing here checks its content against
				// the CallForwardAll setting.
				_CallForwardAllMode = value;
				_CallForwardAllModeHasValue = true;
			}
		}

        /// <summary>
		/// CallForwardAllMode
        /// </summary>
		public bool CallForwardAllModeHasValue
		{
			get { return _CallForwardAllModeHasValue; }
		}

        /// <summary>
		/// Configure whether user can change the forwarding status of all calls
        /// </summary>
		public InheritableBooleanPropertyDataContract CallForwardAllowChange
		{
			get { return _CallForwardAllowChange; }
			set
			{
				_CallForwardAllowChange = value;
				_CallForwardAllowChangeHasValue = true;
			}
		}

        /// <summary>
		/// CallForwardAllowChange
        /// </summary>
		public bool CallForwardAllowChangeHasValue
		{
			get { return _CallForwardAllowChangeHasValue; }
		}

        /// <summary>
		/// Configure whether user can change ring alerting properties
        /// </summary>
		public InheritableBooleanPropertyDataContract ChangeAlertingProperties
		{
			get { return _ChangeAlertingProperties; }
			set
			{
				_ChangeAlertingProperties = value;
				_ChangeAlertingPropertiesHasValue = true;
			}
		}

        /// <summary>
		/// ChangeAlertingProperties
        /// </summary>
		public bool ChangeAlertingPropertiesHasValue
		{
			get { return _ChangeAlertingPropertiesHasValue; }
		}

        /// <summary>
		/// Configure whether user can change the eFaq properties
        /// </summary>
		public InheritableBooleanPropertyDataContract ChangeEfaqProperties
		{
			get { return _ChangeEfaqProperties; }
			set
			{
				_ChangeEfaqProperties = value;
				_ChangeEfaqPropertiesHasValue = true;
			}
		}

        /// <summary>
		/// ChangeEfaqProperties
        /// </summary>
		public bool ChangeEfaqPropertiesHasValue
		{
			get { return _ChangeEfaqPropertiesHasValue; }
		}

        /// <summary>
		/// Configure whether user can change follow me configuration
        /// </summary>
		public InheritableBooleanPropertyDataContract ChangeFollowMeProperties
		{
			get { return _ChangeFollowMeProperties; }
			set
			{
				_ChangeFollowMeProperties = value;
				_ChangeFollowMePropertiesHasValue = true;
			}
		}

        /// <summary>
		/// ChangeFollowMeProperties
        /// </summary>
		public bool ChangeFollowMePropertiesHasValue
		{
			get { return _ChangeFollowMePropertiesHasValue; }
		}

        /// <summary>
		/// Configure whether user can change the queue's on the queue list
        /// </summary>
		public InheritableBooleanPropertyDataContract ChangeQueueProperties
		{
			get { return _ChangeQueueProperties; }
			set
			{
				_ChangeQueueProperties = value;
				_ChangeQueuePropertiesHasValue = true;
			}
		}

        /// <summary>
		/// ChangeQueueProperties
        /// </summary>
		public bool ChangeQueuePropertiesHasValue
		{
			get { return _ChangeQueuePropertiesHasValue; }
		}

        /// <summary>
		/// Configure whether user will be prompted when dragging an item from any Interaction List (such as Active Interactions, Communication History, Callbacks, etc) to another list, asking them if they want to initiate the action
        /// </summary>
		public InheritableBooleanPropertyDataContract ConfirmDragAndDrop
		{
			get { return _ConfirmDragAndDrop; }
			set
			{
				_ConfirmDragAndDrop = value;
				_ConfirmDragAndDropHasValue = true;
			}
		}

        /// <summary>
		/// ConfirmDragAndDrop
        /// </summary>
		public bool ConfirmDragAndDropHasValue
		{
			get { return _ConfirmDragAndDropHasValue; }
		}

        /// <summary>
		/// Configure whether user is prompted to confirm a single click dialing attempt
        /// </summary>
		public InheritableBooleanPropertyDataContract ConfirmSingleClickDialing
		{
			get { return _ConfirmSingleClickDialing; }
			set
			{
				_ConfirmSingleClickDialing = value;
				_ConfirmSingleClickDialingHasValue = true;
			}
		}

        /// <summary>
		/// ConfirmSingleClickDialing
        /// </summary>
		public bool ConfirmSingleClickDialingHasValue
		{
			get { return _ConfirmSingleClickDialingHasValue; }
		}

        /// <summary>
		/// Configure how user will be able to search within the eFaq
        /// </summary>
		public EFaqSearchOptionsDataContract? EFaqSearchOption
		{
			get { return _EFaqSearchOption; }
			set
			{
				// Assigning null here still sets the flag, which yields the "assigned to null"
				// state described on the field.
				_EFaqSearchOption = value;
				// The flag is what separates an explicit null option from an option that was never
				// given.
				_EFaqSearchOptionHasValue = true;
			}
		}

        /// <summary>
		/// EFaqSearchOption
        /// </summary>
		public bool EFaqSearchOptionHasValue
		{
			get { return _EFaqSearchOptionHasValue; }
		}

        /// <summary>
		/// Configure user's email HTML message downloading option
        /// </summary>
		public InheritableBooleanPropertyDataContract EmailDownloadHTMLPictures
		{
			get { return _EmailDownloadHTMLPictures; }
			set
			{
				_EmailDownloadHTMLPictures = value;
				_EmailDownloadHTMLPicturesHasValue = true;
			}
		}

        /// <summary>
		/// EmailDownloadHTMLPictures
        /// </summary>
		public bool EmailDownloadHTMLPicturesHasValue
		{
			get { return _EmailDownloadHTMLPicturesHasValue; }
		}

        /// <summary>
		/// Configure whether system will validate and reformat phone numbers to a format that can be sent to the phone switch
        /// </summary>
		public InheritableBooleanPropertyDataContract EnableAdvancedDialing
		{
			get { return _EnableAdvancedDialing; }
			set
			{
				_EnableAdvancedDialing = value;
				_EnableAdvancedDialingHasValue = true;
			}
		}

        /// <summary>
		/// EnableAdvancedDialing
        /// </summary>
		public bool EnableAdvancedDialingHasValue
		{
			get { return _EnableAdvancedDialingHasValue; }
		}

        /// <summary>
		/// Configure whether system will close external calls after a certain number of seconds are reached in a ringing state
        /// </summary>
		public InheritableIntPropertyDataContract ExternalCallTimeout
		{
			get { return _ExternalCallTimeout; }
			set
			{
				// Stores the timeout wrapper without looking at the number inside it. A zero or
				// negative value passes through unchanged.
				_ExternalCallTimeout = value;
				_ExternalCallTimeoutHasValue = true;
			}
		}

        /// <summary>
		/// ExternalCallTimeout
        /// </summary>
		public bool ExternalCallTimeoutHasValue
		{
			get { return _ExternalCallTimeoutHasValue; }
		}

        /// <summary>
		/// Configure user's "follow me" numbers and criteria
        /// </summary>
		public List<FollowMeDataContract> FollowMe
		{
			get { return _FollowMe; }
			set
			{
				// Reference assignment: the instance shares the caller's list. Passing null is
				// accepted and still sets the flag.
				_FollowMe = value;
				// An empty list and a null list both count as assigned once set, because only the
				// flag is consulted, never the list's contents.
				_FollowMeHasValue = true;
			}
		}

        /// <summary>
		/// FollowMe
        /// </summary>
		public bool FollowMeHasValue
		{
			get { return _FollowMeHasValue; }
		}

        /// <summary>
		/// Configure whether user's microphone is muted while a call is being transferred
        /// </summary>
		public InheritableBooleanPropertyDataContract MuteOnTransfer
		{
			get { return _MuteOnTransfer; }
			set
			{
				_MuteOnTransfer = value;
				_MuteOnTransferHasValue = true;
			}
		}

        /// <summary>
		/// MuteOnTransfer
        /// </summary>
		public bool MuteOnTransferHasValue
		{
			get { return _MuteOnTransferHasValue; }
		}

        /// <summary>
		/// Configure whether a new call window should be opened for incoming interactions
        /// </summary>
		public InheritableBooleanPropertyDataContract OpenNewCallWindowForIncomingCalls
		{
			get { return _OpenNewCallWindowForIncomingCalls; }
			set
			{
				_OpenNewCallWindowForIncomingCalls = value;
				_OpenNewCallWindowForIncomingCallsHasValue = true;
			}
		}

        /// <summary>
		/// OpenNewCallWindowForIncomingCalls
        /// </summary>
		public bool OpenNewCallWindowForIncomingCallsHasValue
		{
			get { return _OpenNewCallWindowForIncomingCallsHasValue; }
		}

        /// <summary>
		/// Configure whether user's phone will ring when the user is already on a call
        /// </summary>
		public InheritableBooleanPropertyDataContract RingWhenOnPhone
		{
			get { return _RingWhenOnPhone; }
			set
			{
				_RingWhenOnPhone = value;
				_RingWhenOnPhoneHasValue = true;
			}
		}

        /// <summary>
		/// RingWhenOnPhone
        /// </summary>
		public bool RingWhenOnPhoneHasValue
		{
			get { return _RingWhenOnPhoneHasValue; }
		}

        /// <summary>
		/// Configure whether user can screen their calls (see info on who is calling and what call is about)
        /// </summary>
		public InheritableBooleanPropertyDataContract ScreenCalls
		{
			get { return _ScreenCalls; }
			set
			{
				_ScreenCalls = value;
				_ScreenCallsHasValue = true;
			}
		}

        /// <summary>
		/// ScreenCalls
        /// </summary>
		public bool ScreenCallsHasValue
		{
			get { return _ScreenCallsHasValue; }
		}

        /// <summary>
		/// Configure whether user's status is displayed in the system tray on the client
        /// </summary>
		public InheritableBooleanPropertyDataContract ShowStatusInSystemTray
		{
			get { return _ShowStatusInSystemTray; }
			set
			{
				_ShowStatusInSystemTray = value;
				_ShowStatusInSystemTrayHasValue = true;
			}
		}

        /// <summary>
		/// ShowStatusInSystemTray
        /// </summary>
		public bool ShowStatusInSystemTrayHasValue
		{
			// The last flag accessor. Together with its property, it follows the same
			// getter-plus-flag pattern as all the settings above.
			get { return _ShowStatusInSystemTrayHasValue; }
		}

        /// <summary>
        /// Appends members to the <see cref="JsonBuilder"/>.
        /// </summary>
        /// <param name="builder">A <see cref="JsonBuilder"/> that will be built from the given members.</param>
        protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added first, so base-class members come before this class's members
			// in the builder. Dropping this call would lose whatever DataContractBase contributes.
			base.AddMembers(builder);
			// Each AddMember call passes the member name, the raw field (not the property), its
			// HasValue flag, the casing option and a serializer delegate. Using the fields avoids
			// the setters, so serializing never changes any flag. Most settings use
			// JsonBuilder.SerializeDataContract as the serializer.
			builder.AddMember<InheritableBooleanPropertyDataContract>(_AccountCodeSortByNumberPropertyName, _AccountCodeSortByNumber, _AccountCodeSortByNumberHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_ActivateOutOfOfficeMessagePropertyName, _ActivateOutOfOfficeMessage, _ActivateOutOfOfficeMessageHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_AlertOnSecurityBelowRequestedLevelPropertyName, _AlertOnSecurityBelowRequestedLevel, _AlertOnSecurityBelowRequestedLevelHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_AnalyzeOutgoingExternalCallsPropertyName, _AnalyzeOutgoingExternalCalls, _AnalyzeOutgoingExternalCallsHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_AutoPlayVoicemailPropertyName, _AutoPlayVoicemail, _AutoPlayVoicemailHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_AutoSelectInteractionOnDisconnectPropertyName, _AutoSelectInteractionOnDisconnect, _AutoSelectInteractionOnDisconnectHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_CallForwardAllPropertyName, _CallForwardAll, _CallForwardAllHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			// The string wrapper is still a data contract, so it uses the same
			// SerializeDataContract delegate as the boolean ones; only the generic argument
			// differs.
			builder.AddMember<InheritableStringPropertyDataContract>(_CallForwardAllModePropertyName, _CallForwardAllMode, _CallForwardAllModeHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_CallForwardAllowChangePropertyName, _CallForwardAllowChange, _CallForwardAllowChangeHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_ChangeAlertingPropertiesPropertyName, _ChangeAlertingProperties, _ChangeAlertingPropertiesHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_ChangeEfaqPropertiesPropertyName, _ChangeEfaqProperties, _ChangeEfaqPropertiesHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_ChangeFollowMePropertiesPropertyName, _ChangeFollowMeProperties, _ChangeFollowMePropertiesHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_ChangeQueuePropertiesPropertyName, _ChangeQueueProperties, _ChangeQueuePropertiesHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_ConfirmDragAndDropPropertyName, _ConfirmDragAndDrop, _ConfirmDragAndDropHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_ConfirmSingleClickDialingPropertyName, _ConfirmSingleClickDialing, _ConfirmSingleClickDialingHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			// The nullable enum is written with JsonSerializedEnumConverters.Serialize, the
			// counterpart of the enum converter used in the constructor. Swapping in
			// SerializeDataContract would not match the field's type.
			builder.AddMember<EFaqSearchOptionsDataContract?>(_EFaqSearchOptionPropertyName, _EFaqSearchOption, _EFaqSearchOptionHasValue, JsonBuilderOptions.UseCasing, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_EmailDownloadHTMLPicturesPropertyName, _EmailDownloadHTMLPictures, _EmailDownloadHTMLPicturesHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_EnableAdvancedDialingPropertyName, _EnableAdvancedDialing, _EnableAdvancedDialingHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			// The int wrapper goes through SerializeDataContract, matching how it was read through
			// InheritableIntPropertyDataContract.ConvertFromJson.
			builder.AddMember<InheritableIntPropertyDataContract>(_ExternalCallTimeoutPropertyName, _ExternalCallTimeout, _ExternalCallTimeoutHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			// Lists need a wrapping lambda. JsonBuilder.SerializeList is given the list (list0)
			// and the per-element serializer SerializeDataContract, mirroring the ToList/ToObject
			// pair used when reading. The lambda receives the list directly, so the FollowMe
			// entries themselves are serialized as data contracts.
			builder.AddMember<List<FollowMeDataContract>>(_FollowMePropertyName, _FollowMe, _FollowMeHasValue, JsonBuilderOptions.UseCasing, (List<FollowMeDataContract> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember<InheritableBooleanPropertyDataContract>(_MuteOnTransferPropertyName, _MuteOnTransfer, _MuteOnTransferHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_OpenNewCallWindowForIncomingCallsPropertyName, _OpenNewCallWindowForIncomingCalls, _OpenNewCallWindowForIncomingCallsHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_RingWhenOnPhonePropertyName, _RingWhenOnPhone, _RingWhenOnPhoneHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			builder.AddMember<InheritableBooleanPropertyDataContract>(_ScreenCallsPropertyName, _ScreenCalls, _ScreenCallsHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
			// The last member written. Any new setting needs a line here as well as a constant, a
			// field pair, a property and a SetValue call; otherwise it would be read but never
			// written, or the reverse.
			builder.AddMember<InheritableBooleanPropertyDataContract>(_ShowStatusInSystemTrayPropertyName, _ShowStatusInSystemTray, _ShowStatusInSystemTrayHasValue, JsonBuilderOptions.UseCasing, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Creates a <see cref="UserClientConfigurationPropertiesDataContract"/> object from JSON data.
		/// </summary>
		/// <param name="json">JSON string that represents a <see cref="UserClientConfigurationPropertiesDataContract"/> object.</param>
		/// <returns>
		/// An instance of the <see cref="UserClientConfigurationPropertiesDataContract"/> class 
		/// that was created from the given <paramref name="json"/> string.
		/// </returns>
		public static UserClientConfigurationPropertiesDataContract CreateFromJson(string json)
		{
			// ParseObject returns the result as a dictionary. If the JSON text's top level is not
			// an object, ParseObject throws ArgumentException before any conversion happens.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates a <see cref="UserClientConfigurationPropertiesDataContract"/> object from JSON data.
		/// </summary>
		/// <param name="json">JSON object that represents a <see cref="UserClientConfigurationPropertiesDataContract"/> object.</param>
		/// <returns>
		/// An instance of the <see cref="UserClientConfigurationPropertiesDataContract"/> class 
		/// that was created from the given <paramref name="json"/> object.
		/// </returns>
		public static UserClientConfigurationPropertiesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Looks up a type name carried in the dictionary. A null result means none was found,
			// and the code then goes straight to the base constructor.
			string typeName = json.GetTypeNameOrNull();
			// Holds the matching subtype factory, if one is registered for the type name.
			Func<IDictionary<string, object>, UserClientConfigurationPropertiesDataContract> useCtor;
			// The null check comes before TryGetValue because Dictionary throws
			// ArgumentNullException when the key is null. For example, if "Acme.Sub" was
			// registered and the JSON carries that name, the registered factory builds the object;
			// any other name, or no name, falls through to this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out useCtor))
				return useCtor(json);

			// The fallback, used when no type name is present or when the name has no registered
			// factory. The result is then a plain instance of this class, even if the JSON
			// described a subtype.
			return new UserClientConfigurationPropertiesDataContract(json);
		}

		/// <summary>
		/// A process-wide static map from type name to factory. It starts empty, so until
		/// RegisterSubtype is called, ConvertFromJson always builds this class. Only
		/// RegisterSubtype writes to it, and only ConvertFromJson reads it.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UserClientConfigurationPropertiesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserClientConfigurationPropertiesDataContract>>();

		/// <summary>
		/// Registers a factory to use for creating a concrete subtype at runtime.
		/// </summary>
		/// <param name="typeName">The fully qualified type name to associate with the factory method.</param>
		/// <param name="factory">The factory method that will be used to create concrete subtypes of <see cref="UserClientConfigurationPropertiesDataContract"/>.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserClientConfigurationPropertiesDataContract> factory)
		{
			// Indexer assignment: registering the same name again replaces the earlier factory
			// instead of throwing, so the last registration wins. A null typeName makes the
			// Dictionary indexer throw ArgumentNullException. A null factory is stored as given
			// and would fail only when ConvertFromJson later tries to invoke it.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Gets a readable string representation of this <see cref="UserClientConfigurationPropertiesDataContract"/> instance.
		/// </summary>
		/// <returns>String that lists the values of this <see cref="UserClientConfigurationPropertiesDataContract"/> instance.</returns>
		public override string ToString()
		{
			// The placeholders {0} to {24} map, in order, to the 25 arguments below. Adding or
			// removing a setting means renumbering the placeholders and keeping the argument list
			// in the same order; a placeholder index beyond the argument count makes string.Format
			// throw FormatException.
			const string format = "[UserClientConfigurationPropertiesDataContract: AccountCodeSortByNumber='{0}', ActivateOutOfOfficeMessage='{1}', AlertOnSecurityBelowRequestedLevel='{2}', AnalyzeOutgoingExternalCalls='{3}', AutoPlayVoicemail='{4}', AutoSelectInteractionOnDisconnect='{5}', CallForwardAll='{6}', CallForwardAllMode='{7}', CallForwardAllowChange='{8}', ChangeAlertingProperties='{9}', ChangeEfaqProperties='{10}', ChangeFollowMeProperties='{11}', ChangeQueueProperties='{12}', ConfirmDragAndDrop='{13}', ConfirmSingleClickDialing='{14}', EFaqSearchOption='{15}', EmailDownloadHTMLPictures='{16}', EnableAdvancedDialing='{17}', ExternalCallTimeout='{18}', FollowMe='{19}', MuteOnTransfer='{20}', OpenNewCallWindowForIncomingCalls='{21}', RingWhenOnPhone='{22}', ScreenCalls='{23}', ShowStatusInSystemTray='{24}']";
			// Each argument checks the flag first and shows "<not set>" for settings never
			// assigned. An assigned null goes through Convert.ToString, which gives an empty
			// string, so it prints as ''. FollowMe goes through Convert.ToString on a List, which
			// yields the list's type name rather than its entries.
			return string.Format(
				format,
				_AccountCodeSortByNumberHasValue ? Convert.ToString(_AccountCodeSortByNumber) : "<not set>",
				_ActivateOutOfOfficeMessageHasValue ? Convert.ToString(_ActivateOutOfOfficeMessage) : "<not set>",
				_AlertOnSecurityBelowRequestedLevelHasValue ? Convert.ToString(_AlertOnSecurityBelowRequestedLevel) : "<not set>",
				_AnalyzeOutgoingExternalCallsHasValue ? Convert.ToString(_AnalyzeOutgoingExternalCalls) : "<not set>",
				_AutoPlayVoicemailHasValue ? Convert.ToString(_AutoPlayVoicemail) : "<not set>",
				_AutoSelectInteractionOnDisconnectHasValue ? Convert.ToString(_AutoSelectInteractionOnDisconnect) : "<not set>",
				_CallForwardAllHasValue ? Convert.ToString(_CallForwardAll) : "<not set>",
				_CallForwardAllModeHasValue ? Convert.ToString(_CallForwardAllMode) : "<not set>",
				_CallForwardAllowChangeHasValue ? Convert.ToString(_CallForwardAllowChange) : "<not set>",
				_ChangeAlertingPropertiesHasValue ? Convert.ToString(_ChangeAlertingProperties) : "<not set>",
				_ChangeEfaqPropertiesHasValue ? Convert.ToString(_ChangeEfaqProperties) : "<not set>",
				_ChangeFollowMePropertiesHasValue ? Convert.ToString(_ChangeFollowMeProperties) : "<not set>",
				_ChangeQueuePropertiesHasValue ? Convert.ToString(_ChangeQueueProperties) : "<not set>",
				_ConfirmDragAndDropHasValue ? Convert.ToString(_ConfirmDragAndDrop) : "<not set>",
				_ConfirmSingleClickDialingHasValue ? Convert.ToString(_ConfirmSingleClickDialing) : "<not set>",
				_EFaqSearchOptionHasValue ? Convert.ToString(_EFaqSearchOption) : "<not set>",
				_EmailDownloadHTMLPicturesHasValue ? Convert.ToString(_EmailDownloadHTMLPictures) : "<not set>",
				_EnableAdvancedDialingHasValue ? Convert.ToString(_EnableAdvancedDialing) : "<not set>",
				_ExternalCallTimeoutHasValue ? Convert.ToString(_ExternalCallTimeout) : "<not set>",
				_FollowMeHasValue ? Convert.ToString(_FollowMe) : "<not set>",
				_MuteOnTransferHasValue ? Convert.ToString(_MuteOnTransfer) : "<not set>",
				_OpenNewCallWindowForIncomingCallsHasValue ? Convert.ToString(_OpenNewCallWindowForIncomingCalls) : "<not set>",
				_RingWhenOnPhoneHasValue ? Convert.ToString(_RingWhenOnPhone) : "<not set>",
				_ScreenCallsHasValue ? Convert.ToString(_ScreenCalls) : "<not set>",
				_ShowStatusInSystemTrayHasValue ? Convert.ToString(_ShowStatusInSystemTray) : "<not set>");
		}
	}
}
