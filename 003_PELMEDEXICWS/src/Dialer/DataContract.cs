/*
 * Converts the dialer enum types to and from JSON and defines three message contracts whose
 * members each carry a "has value" flag. A contract reads itself from a JSON-derived dictionary
 * through its protected constructor, which assigns each member through its property setter. It
 * writes itself back in AddMembers, handing each value and its flag to the JsonBuilder.
 * ConvertFromJson first looks for a factory registered under the dictionary's type name in a
 * static table kept per class, and otherwise falls back to the class's own constructor. Enum
 * values travel as plain integers in both directions; AgentTypeParametersDataContract uses the
 * converter class for its enum member.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Static class that gives each enum three methods: a Serialize overload for plain values, one
    /// for nullable values, and a To...DataContract reader. Every one of them works on the
    /// underlying int and never on the member name.
    /// </summary>
    public static class JsonSerializedEnumConverters
    {  
        /// <summary>
        /// Overload resolution picks this method when a non-nullable value is passed. The cast
        /// writes the number, so a member whose underlying value is 2 becomes the output of
        /// SerializeInt(2).
        /// </summary>
        public static string Serialize(AgentTypeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Nullable overload: a missing value becomes JSON null instead of a number, so "no value"
        /// stays distinct from every enum member, including the one numbered 0.
        /// </summary>
        public static string Serialize(AgentTypeDataContract? value)
        {
            // The null test must come before the cast, because casting a null nullable enum to int
            // throws InvalidOperationException.
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                // At this point value is known to be non-null, so the cast unwraps it and writes
                // the same integer the non-nullable overload would.
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Reads a value taken from parsed JSON back into the enum; it is the inverse of the two
        /// Serialize overloads above.
        /// </summary>
        public static AgentTypeDataContract ToAgentTypeDataContract(object input)
        {
            // Convert.ToInt32 accepts any IConvertible. A numeric string such as "3" gives 3. A
            // double is rounded to the nearest even integer, so 2.5 gives 2 and 3.5 gives 4. Null
            // gives 0. Values outside the Int32 range throw OverflowException, and non-numeric
            // strings throw FormatException.
            var intValue = Convert.ToInt32(input);
            // The cast does no range check, so an integer with no matching member, such as 99,
            // still yields an enum value holding 99 instead of failing.
            return (AgentTypeDataContract)intValue;
        }
  
        /// <summary>
        /// Same integer encoding as for the agent type. Because only the number is written,
        /// renumbering this enum's members changes the values that the matching reader accepts from
        /// existing JSON.
        /// </summary>
        public static string Serialize(BaseScriptDateTimeControlFormatDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// A null value yields SerializeNull; any other value takes the same integer path as the
        /// non-nullable overload.
        /// </summary>
        public static string Serialize(BaseScriptDateTimeControlFormatDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Like every reader here, a JSON null turns into the member numbered 0, because
        /// Convert.ToInt32(null) returns 0.
        /// </summary>
        public static BaseScriptDateTimeControlFormatDataContract ToBaseScriptDateTimeControlFormatDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (BaseScriptDateTimeControlFormatDataContract)intValue;
        }
  
        /// <summary>
        /// Plain-value writer for the page control type; it emits the same number the nullable
        /// overload emits for a non-null value.
        /// </summary>
        public static string Serialize(BaseScriptPageControlTypeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(BaseScriptPageControlTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// A parsed value of 4.0 arrives as 4 and is cast without validation.
        /// </summary>
        public static BaseScriptPageControlTypeDataContract ToBaseScriptPageControlTypeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (BaseScriptPageControlTypeDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the break status type; it follows the same integer scheme as its neighbours.
        /// </summary>
        public static string Serialize(BreakStatusTypeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(BreakStatusTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Input that cannot be converted, such as a boolean true, still gives 1, because
        /// Convert.ToInt32 maps booleans to 1 and 0.
        /// </summary>
        public static BreakStatusTypeDataContract ToBreakStatusTypeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (BreakStatusTypeDataContract)intValue;
        }
  
        /// <summary>
        /// Error codes are written as bare integers, so a receiver sees the number and not a name.
        /// </summary>
        public static string Serialize(CampaignLogonErrorCodeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Nullable form; it keeps an absent error code apart from code 0 by writing JSON null.
        /// </summary>
        public static string Serialize(CampaignLogonErrorCodeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// An error code unknown to this enum, such as 1234, is kept as the raw number instead of
        /// being rejected.
        /// </summary>
        public static CampaignLogonErrorCodeDataContract ToCampaignLogonErrorCodeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (CampaignLogonErrorCodeDataContract)intValue;
        }
  
        /// <summary>
        /// Status values are written numerically, like the rest of the enums.
        /// </summary>
        public static string Serialize(CampaignStatusTypeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(CampaignStatusTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Reads the status back; an out-of-range value passes through unchanged.
        /// </summary>
        public static CampaignStatusTypeDataContract ToCampaignStatusTypeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (CampaignStatusTypeDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the campaign type enum.
        /// </summary>
        public static string Serialize(CampaignTypeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(CampaignTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Inverse of the Serialize overloads for the campaign type; the same Convert.ToInt32 rules
        /// for null, strings and rounding apply.
        /// </summary>
        public static CampaignTypeDataContract ToCampaignTypeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (CampaignTypeDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the connection state enum.
        /// </summary>
        public static string Serialize(ConnectionStateDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(ConnectionStateDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// A string such as "2" read from the JSON converts to the member numbered 2.
        /// </summary>
        public static ConnectionStateDataContract ToConnectionStateDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (ConnectionStateDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the db command type enum.
        /// </summary>
        public static string Serialize(DbCommandTypeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(DbCommandTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Reader for the db command type; there is no validation, as with the other readers.
        /// </summary>
        public static DbCommandTypeDataContract ToDbCommandTypeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (DbCommandTypeDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the db table type enum.
        /// </summary>
        public static string Serialize(DbTableTypeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(DbTableTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Reader for the db table type; a JSON null gives the member numbered 0.
        /// </summary>
        public static DbTableTypeDataContract ToDbTableTypeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (DbTableTypeDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the dialing mode enum.
        /// </summary>
        public static string Serialize(DialingModeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(DialingModeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Reader for the dialing mode; a value of 7.5 rounds to 8 before the cast.
        /// </summary>
        public static DialingModeDataContract ToDialingModeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (DialingModeDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the manual call number type enum.
        /// </summary>
        public static string Serialize(ManualCallNumberTypeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(ManualCallNumberTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Reader for the manual call number type.
        /// </summary>
        public static ManualCallNumberTypeDataContract ToManualCallNumberTypeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (ManualCallNumberTypeDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the manual outbound call status enum.
        /// </summary>
        public static string Serialize(ManualOutboundCallStatusDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(ManualOutboundCallStatusDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Reader for the manual outbound call status; an undefined number is kept as it stands.
        /// </summary>
        public static ManualOutboundCallStatusDataContract ToManualOutboundCallStatusDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (ManualOutboundCallStatusDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the preview dialing mode enum.
        /// </summary>
        public static string Serialize(PreviewDialingModeDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(PreviewDialingModeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Reader for the preview dialing mode.
        /// </summary>
        public static PreviewDialingModeDataContract ToPreviewDialingModeDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (PreviewDialingModeDataContract)intValue;
        }
  
        /// <summary>
        /// Writer for the RelativeTo enum; it uses the integer encoding too.
        /// </summary>
        public static string Serialize(RelativeToDataContract value)
        {    
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Nullable overload for RelativeTo, with the same null-first check as the others.
        /// </summary>
        public static string Serialize(RelativeToDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            else
            {
                return JsonBuilder.SerializeInt((int)value);
            }
        }

        /// <summary>
        /// Last reader; like every other, it turns any Convert.ToInt32 result into the enum without
        /// checking it.
        /// </summary>
        public static RelativeToDataContract ToRelativeToDataContract(object input)
        {
            var intValue = Convert.ToInt32(input);
            return (RelativeToDataContract)intValue;
        }
    }
}
namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Represents a complete AgentTypeParametersDataContract message object.
    /// </summary>
    public class AgentTypeParametersDataContract : DataContractBase
    {
        /// <summary>
        /// Static factory table for this class alone, keyed by type name, filled only by
        /// RegisterSubtype and read by ConvertFromJson. It is a plain Dictionary with no locking
        /// around writes.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AgentTypeParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AgentTypeParametersDataContract>>();
        
        /// <summary>
        /// JSON member names; the constructor reads with the same constants that AddMembers writes
        /// with, so both directions use one spelling.
        /// </summary>
        private const string _AgentTypePropertyName = "agentType";
        private const string _CampaignIdsPropertyName = "campaignIds";

        /// <summary>
        /// Backing value; its flag starts false and only the AgentType setter makes it true.
        /// </summary>
        private AgentTypeDataContract _AgentType;
        private bool _AgentTypeHasValue = false;

        private List<string> _CampaignIds;
        private bool _CampaignIdsHasValue = false;

        /// <summary>
        /// AgentTypeParametersDataContract constructor.
        /// </summary>
        public AgentTypeParametersDataContract()
            : base()
        {
        }
        
        /// <summary>
        /// AgentTypeParametersDataContract constructor.
        /// </summary>
        /// <param name="json">An IDictionary that contains message data in JSON-derived form.</param>
        protected AgentTypeParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Reads agentType with the enum reader above. Because the delegate assigns through the
            // AgentType property, the HasValue flag becomes true whenever SetValue invokes it.
            json.SetValue(_AgentTypePropertyName, delegate(AgentTypeDataContract v) { AgentType = v; }, JsonSerializedEnumConverters.ToAgentTypeDataContract, JsonBuilderOptions.Default, "AgentTypeParametersDataContract");
            // The list is built element by element: JsonConverters.ToString is nested inside
            // JsonConverters.ToList<string>.
            json.SetValue(_CampaignIdsPropertyName, delegate(List<string> v) { CampaignIds = v; }, (o0) => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Default, "AgentTypeParametersDataContract");
        }

        /// <summary>
        /// Sets or returns a value that specifies AgentType, in the form of an AgentTypeDataContract value.
        /// </summary>
        public AgentTypeDataContract AgentType
        {
            get
            {
                return _AgentType; 
            }
            set
            {
                // Any assignment marks the member as set, even the enum's default value. Nothing
                // resets the flag, so once an instance is set it stays set.
                _AgentType = value; 
                _AgentTypeHasValue = true;
            }
        }

        /// <summary>
        /// Returns a value that indicates whether the AgentType property has been assigned a value.
        /// </summary>
        public bool AgentTypeHasValue
        {
            // Read-only; it is the only way callers can tell an assigned default from a member
            // never touched.
            get { return _AgentTypeHasValue; }
        }

        /// <summary>
        /// Sets or returns a value that specifies CampaignIds, in the form of a List<string> value.
        /// </summary>
        public List<string> CampaignIds
        {
            get
            {
                return _CampaignIds; 
            }
            set
            {
                // The list is stored by reference, so a caller that later changes the same list
                // changes what gets serialized. Assigning null still sets the flag.
                _CampaignIds = value; 
                _CampaignIdsHasValue = true;
            }
        }

        /// <summary>
        /// Returns a value that indicates whether the CampaignIds property has been assigned a value.
        /// </summary>
        public bool CampaignIdsHasValue
        {
            get { return _CampaignIdsHasValue; }
        }

        /// <summary>
        /// Converts this AgentTypeParametersDataContract instance into JSON.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base class adds its members first; leaving out this call would drop whatever
            // DataContractBase contributes to the JSON.
            base.AddMembers(builder);
            // The value goes to the builder together with its HasValue flag; the lambda fixes the
            // non-nullable Serialize overload.
            builder.AddMember(_AgentTypePropertyName, _AgentType, _AgentTypeHasValue, JsonBuilderOptions.Default, (AgentTypeDataContract o0) => JsonSerializedEnumConverters.Serialize(o0));
            // Each list element is written with SerializeString inside SerializeList.
            builder.AddMember(_CampaignIdsPropertyName, _CampaignIds, _CampaignIdsHasValue, JsonBuilderOptions.Default, (List<string> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Factory method to create a new AgentTypeParametersDataContract message object from a provided JSON string.
        /// </summary>
        public static AgentTypeParametersDataContract CreateFromJson(string json)
        {
            // Parses the string into a dictionary and then goes through ConvertFromJson, so
            // registered subtypes also apply to string input.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Factory method to convert a JSON-derived dictionary into a new AgentTypeParametersDataContract message object.
        /// </summary>
        public static AgentTypeParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Select a sub-type factory, if type name is recognized.
            var typeName = json.GetTypeNameOrNull();
            // The null test is needed because Dictionary.TryGetValue throws ArgumentNullException
            // on a null key.
            if (typeName != null)
            {
                Func<IDictionary<string, object>, AgentTypeParametersDataContract> factory;
                // When no factory matches, control falls through; for example, a type name "x"
                // that was never registered yields a plain AgentTypeParametersDataContract.
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory.Invoke(json);
                }
            }
        
            // Fallback: the protected constructor fills the members straight from the dictionary.
            return new AgentTypeParametersDataContract(json);
        }
        
        /// <summary>
        /// Registers a factory method used to instantiate a sub-type dictionary instance of AgentTypeParametersDataContract.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AgentTypeParametersDataContract> factory)
        {
            // Indexer assignment replaces an earlier factory registered under the same name
            // instead of throwing as Add would; a null name throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of this AgentTypeParametersDataContract instance.
        /// </summary>
        public override string ToString()
        {
            // Unset members print "<not set>". A set list prints through Convert.ToString, which
            // gives the List type name and not its elements. The enum prints its member name, or
            // the number for an undefined value such as 99.
            return string.Format("[AgentTypeParametersDataContract: AgentType='{0}', CampaignIds='{1}']", _AgentTypeHasValue ? Convert.ToString(_AgentType) : "<not set>", _CampaignIdsHasValue ? Convert.ToString(_CampaignIds) : "<not set>");
        }
    }
}
namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Represents a complete AllocateAgentsParametersDataContract message object.
    /// </summary>
    public class AllocateAgentsParametersDataContract : DataContractBase
    {
        /// <summary>
        /// This factory table is separate from the one in AgentTypeParametersDataContract;
        /// registering a name there has no effect here.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AllocateAgentsParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AllocateAgentsParametersDataContract>>();
        
        /// <summary>
        /// The three list members share one type but use different builder options, shown in the
        /// constructor and in AddMembers.
        /// </summary>
        private const string _AgentIdsPropertyName = "agentIds";
        private const string _CampaignIdsOutPropertyName = "campaignIdsOut";
        private const string _CampaignIdsInPropertyName = "campaignIdsIn";

        private List<string> _AgentIds;
        private bool _AgentIdsHasValue = false;

        private List<string> _CampaignIdsOut;
        private bool _CampaignIdsOutHasValue = false;

        private List<string> _CampaignIdsIn;
        private bool _CampaignIdsInHasValue = false;

        /// <summary>
        /// AllocateAgentsParametersDataContract constructor.
        /// </summary>
        public AllocateAgentsParametersDataContract() : base() { }
        
        /// <summary>
        /// AllocateAgentsParametersDataContract constructor.
        /// </summary>
        /// <param name="json">An IDictionary that contains message data in JSON-derived form.</param>
        protected AllocateAgentsParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // AgentIds is read with JsonBuilderOptions.Default.
            json.SetValue(_AgentIdsPropertyName, delegate(List<string> v) { AgentIds = v; }, (o0) => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Default, "AllocateAgentsParametersDataContract");
            // The two campaign lists are read with RemoveDefaultValueMembers, and AddMembers
            // passes the same option when writing, so each member uses one option in both
            // directions.
            json.SetValue(_CampaignIdsOutPropertyName, delegate(List<string> v) { CampaignIdsOut = v; }, (o0) => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.RemoveDefaultValueMembers, "AllocateAgentsParametersDataContract");
            json.SetValue(_CampaignIdsInPropertyName, delegate(List<string> v) { CampaignIdsIn = v; }, (o0) => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.RemoveDefaultValueMembers, "AllocateAgentsParametersDataContract");
        }

        /// <summary>
        /// Sets or returns a value that specifies AgentIds, in the form of a List<string> value.
        /// </summary>
        public List<string> AgentIds
        {
            get
            {
                return _AgentIds; 
            }
            set
            {
                _AgentIds = value; 
                // Setting the list, even to null, marks it as assigned for serialization and
                // ToString.
                _AgentIdsHasValue = true;
            }
        }

        /// <summary>
        /// Returns a value that indicates whether the AgentIds property has been assigned a value.
        /// </summary>
        public bool AgentIdsHasValue
        {
            get { return _AgentIdsHasValue; }
        }

        /// <summary>
        /// Sets or returns a value that specifies CampaignIdsOut, in the form of a List<string> value.
        /// </summary>
        public List<string> CampaignIdsOut
        {
            get
            {
                return _CampaignIdsOut; 
            }
            set
            {
                _CampaignIdsOut = value; 
                _CampaignIdsOutHasValue = true;
            }
        }

        /// <summary>
        /// Returns a value that indicates whether the CampaignIdsOut property has been assigned a value.
        /// </summary>
        public bool CampaignIdsOutHasValue
        {
            get { return _CampaignIdsOutHasValue; }
        }

        /// <summary>
        /// Sets or returns a value that specifies CampaignIdsIn, in the form of a List<string> value.
        /// </summary>
        public List<string> CampaignIdsIn
        {
            get
            {
                return _CampaignIdsIn; 
            }
            set
            {
                _CampaignIdsIn = value; 
                _CampaignIdsInHasValue = true;
            }
        }

        /// <summary>
        /// Returns a value that indicates whether the CampaignIdsIn property has been assigned a value.
        /// </summary>
        public bool CampaignIdsInHasValue
        {
            get { return _CampaignIdsInHasValue; }
        }

        /// <summary>
        /// Converts this AllocateAgentsParametersDataContract instance into JSON.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The write order matches the constant declarations: agentIds, then campaignIdsOut,
            // then campaignIdsIn.
            builder.AddMember(_AgentIdsPropertyName, _AgentIds, _AgentIdsHasValue, JsonBuilderOptions.Default, (List<string> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            // Same option as on reading; keep the read and write options equal if either one
            // changes.
            builder.AddMember(_CampaignIdsOutPropertyName, _CampaignIdsOut, _CampaignIdsOutHasValue, JsonBuilderOptions.RemoveDefaultValueMembers, (List<string> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_CampaignIdsInPropertyName, _CampaignIdsIn, _CampaignIdsInHasValue, JsonBuilderOptions.RemoveDefaultValueMembers, (List<string> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Factory method to create a new AllocateAgentsParametersDataContract message object from a provided JSON string.
        /// </summary>
        public static AllocateAgentsParametersDataContract CreateFromJson(string json)
        {
            // String input goes through the same subtype dispatch as dictionary input.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Factory method to convert a JSON-derived dictionary into a new AllocateAgentsParametersDataContract message object.
        /// </summary>
        public static AllocateAgentsParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Select a sub-type factory, if type name is recognized.
            var typeName = json.GetTypeNameOrNull();
            // A missing type name skips the lookup completely.
            if (typeName != null)
            {
                Func<IDictionary<string, object>, AllocateAgentsParametersDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory.Invoke(json);
                }
            }
        
            // Unregistered or absent type names both end here.
            return new AllocateAgentsParametersDataContract(json);
        }
        
        /// <summary>
        /// Registers a factory method used to instantiate a sub-type dictionary instance of AllocateAgentsParametersDataContract.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AllocateAgentsParametersDataContract> factory)
        {
            // Last registration wins for a given name.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of this AllocateAgentsParametersDataContract instance.
        /// </summary>
        public override string ToString()
        {
            // A list that is set shows its type name; a list that is set to null shows an empty
            // string, because string.Format prints a null argument as nothing.
            return string.Format("[AllocateAgentsParametersDataContract: AgentIds='{0}', CampaignIdsOut='{1}', CampaignIdsIn='{2}']", _AgentIdsHasValue ? Convert.ToString(_AgentIds) : "<not set>", _CampaignIdsOutHasValue ? Convert.ToString(_CampaignIdsOut) : "<not set>", _CampaignIdsInHasValue ? Convert.ToString(_CampaignIdsIn) : "<not set>");
        }
    }
}
namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Represents a complete AutoLoginMessageDataContract message object.
    /// </summary>
    public class AutoLoginMessageDataContract : MessageDataContract
    {
        /// <summary>
        /// Factory table for this message type; RegisterSubtype also forwards each entry to
        /// MessageDataContract.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AutoLoginMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AutoLoginMessageDataContract>>();
        
        /// <summary>
        /// Both members are plain strings, read with JsonConverters.ToString and written with
        /// SerializeString.
        /// </summary>
        private const string _CampaignIdPropertyName = "campaignId";
        private const string _InitiatorNamePropertyName = "initiatorName";

        private string _CampaignId;
        private bool _CampaignIdHasValue = false;

        private string _InitiatorName;
        private bool _InitiatorNameHasValue = false;

        /// <summary>
        /// AutoLoginMessageDataContract constructor.
        /// </summary>
        public AutoLoginMessageDataContract() : base()
        {
            // Only this parameterless constructor sets the fixed type URN. The JSON constructor
            // leaves __TypeValue to whatever base(json) does with the incoming dictionary.
            __TypeValue = "urn:pelmedex.com:dialer:autoLoginMessage";
        }
        
        /// <summary>
        /// AutoLoginMessageDataContract constructor.
        /// </summary>
        /// <param name="json">An IDictionary that contains message data in JSON-derived form.</param>
        protected AutoLoginMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Assigning through the property sets CampaignIdHasValue whenever SetValue invokes the
            // delegate.
            json.SetValue(_CampaignIdPropertyName, delegate(string v) { CampaignId = v; }, JsonConverters.ToString, JsonBuilderOptions.Default, "AutoLoginMessageDataContract");
            // Same pattern for the initiator name.
            json.SetValue(_InitiatorNamePropertyName, delegate(string v) { InitiatorName = v; }, JsonConverters.ToString, JsonBuilderOptions.Default, "AutoLoginMessageDataContract");
        }

        /// <summary>
        /// Sets or returns a value that specifies CampaignId, in the form of a String value.
        /// </summary>
        public string CampaignId
        {
            get
            {
                return _CampaignId; 
            }
            set
            {
                _CampaignId = value; 
                // The flag stays true even after the value is set to null.
                _CampaignIdHasValue = true;
            }
        }

        /// <summary>
        /// Returns a value that indicates whether the CampaignId property has been assigned a value.
        /// </summary>
        public bool CampaignIdHasValue
        {
            get { return _CampaignIdHasValue; }
        }

        /// <summary>
        /// Sets or returns a value that specifies InitiatorName, in the form of a String value.
        /// </summary>
        public string InitiatorName
        {
            get
            {
                return _InitiatorName; 
            }
            set
            {
                _InitiatorName = value; 
                _InitiatorNameHasValue = true;
            }
        }

        /// <summary>
        /// Returns a value that indicates whether the InitiatorName property has been assigned a value.
        /// </summary>
        public bool InitiatorNameHasValue
        {
            get { return _InitiatorNameHasValue; }
        }

        /// <summary>
        /// Converts this AutoLoginMessageDataContract instance into JSON.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Lets MessageDataContract write its own members before these two are added.
            base.AddMembers(builder);
            // The value and its flag go to the builder; a string set to null still comes with a
            // true flag.
            builder.AddMember(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, JsonBuilderOptions.Default, (string o0) => JsonBuilder.SerializeString(o0));
            builder.AddMember(_InitiatorNamePropertyName, _InitiatorName, _InitiatorNameHasValue, JsonBuilderOptions.Default, (string o0) => JsonBuilder.SerializeString(o0));
        }

        /// <summary>
        /// Factory method to create a new AutoLoginMessageDataContract message object from a provided JSON string.
        /// </summary>
        public static new AutoLoginMessageDataContract CreateFromJson(string json)
        {
            // It is declared new, so it hides the inherited CreateFromJson when called through
            // this class name and returns this type.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Factory method to convert a JSON-derived dictionary into a new AutoLoginMessageDataContract message object.
        /// </summary>
        public static new AutoLoginMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Select a sub-type factory, if type name is recognized.
            var typeName = json.GetTypeNameOrNull();
            // A null name is guarded because the TryGetValue that follows would throw on it.
            if (typeName != null)
            {
                Func<IDictionary<string, object>, AutoLoginMessageDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory.Invoke(json);
                }
            }
        
            // With no matching subtype, the result is exactly this class, built from the
            // dictionary.
            return new AutoLoginMessageDataContract(json);
        }
        
        /// <summary>
        /// Registers a factory method used to instantiate a sub-type dictionary instance of AutoLoginMessageDataContract.
        /// </summary>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AutoLoginMessageDataContract> factory)
        {
            // The local entry is what this class's ConvertFromJson consults.
            _SubtypeFactories[typeName] = factory;
            // The same factory is also passed to MessageDataContract.RegisterSubtype, after the
            // local table has been filled.
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a string representation of this AutoLoginMessageDataContract instance.
        /// </summary>
        public override string ToString()
        {
            // Strings print as they are; a string set to null prints as an empty string between
            // the quotes, because Convert.ToString on a null string returns null.
            return string.Format("[AutoLoginMessageDataContract: CampaignId='{0}', InitiatorName='{1}']", _CampaignIdHasValue ? Convert.ToString(_CampaignId) : "<not set>", _InitiatorNameHasValue ? Convert.ToString(_InitiatorName) : "<not set>");
        }
    }
}
