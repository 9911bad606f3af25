/*
 * Carries the parameters of a lookup query and converts them to and from JSON: entry types and
 * entry properties to search, a comparison type, a lookup string and an entry limit. Parsing
 * starts at CreateFromJson, which hands the parsed object to ConvertFromJson. That method chooses
 * a subtype factory registered under the JSON type name, or else runs the protected constructor,
 * which assigns each member through its setter. AddMembers writes the members back out after the
 * base members. Every member has a HasValue flag set only by its setter, so an untouched member
 * can be told apart from one set to its default.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Directories {
    public class LookupEntriesQueryDataContract : DataContractBase {
    	private const string _LookupEntryTypesPropertyName = "lookupEntryTypes";
    	private const string _LookupEntryPropertiesPropertyName = "lookupEntryProperties";
    	private const string _LookupComparisonTypePropertyName = "lookupComparisonType";
    	private const string _LookupStringPropertyName = "lookupString";
    	private const string _MaxEntriesPropertyName = "maxEntries";
    	/// <summary>
    	/// Lists of enum-like values. Each element is read and written with
    	/// JsonSerializedEnumConverters rather than as a nested data contract.
    	/// </summary>
    	private List<LookupEntryTypeDataContract> _LookupEntryTypes;
    	private bool _LookupEntryTypesHasValue;
    	private List<LookupEntryPropertyDataContract> _LookupEntryProperties;
    	private bool _LookupEntryPropertiesHasValue;
    	private LookupComparisonTypeDataContract _LookupComparisonType;
    	private bool _LookupComparisonTypeHasValue;
    	private string _LookupString;
    	private bool _LookupStringHasValue;
    	/// <summary>
    	/// Zero is the default, so MaxEntriesHasValue, not the value, shows whether a limit was
    	/// given. A new instance has MaxEntries 0 with the flag false; after MaxEntries = 0 the
    	/// value is still 0 but the flag is true.
    	/// </summary>
    	private int _MaxEntries;
    	private bool _MaxEntriesHasValue;
    	/// <summary>
    	/// Static registry shared by every instance and keyed by JSON type name. RegisterSubtype
    	/// fills it and ConvertFromJson reads it.
    	/// </summary>
    	static readonly Dictionary<string, Func<IDictionary<string, object>, LookupEntriesQueryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LookupEntriesQueryDataContract>>();
    	public LookupEntriesQueryDataContract() {}
    	/// <summary>
    	/// Protected so derived contracts registered as subtypes can chain to it. Values pass
    	/// through the public setters, and that is what marks each stored member as set. Writing
    	/// the fields directly would leave the flags false, and ToString would report those members
    	/// as &lt;not set&gt;.
    	/// </summary>
    	protected LookupEntriesQueryDataContract(IDictionary<string, object> json) : base(json) {
    		json.SetValue(
    			_LookupEntryTypesPropertyName,
    			v => { LookupEntryTypes = v; },
    			o0 => o0.ToList(JsonSerializedEnumConverters.ToLookupEntryTypeDataContract),
    			0,
    			"LookupEntriesQueryDataContract"
    		);
    		json.SetValue(
    			_LookupEntryPropertiesPropertyName,
    			v => { LookupEntryProperties = v; },
    			o0 => o0.ToList(JsonSerializedEnumConverters.ToLookupEntryPropertyDataContract),
    			0,
    			"LookupEntriesQueryDataContract"
    		);
    		// Unlike the two lists, the comparison type is a single value converted by one enum
    		// converter.
    		json.SetValue(
    			_LookupComparisonTypePropertyName,
    			v => { LookupComparisonType = v; },
    			JsonSerializedEnumConverters.ToLookupComparisonTypeDataContract,
    			0,
    			"LookupEntriesQueryDataContract"
    		);
    		json.SetValue(
    			_LookupStringPropertyName,
    			v => { LookupString = v; },
    			JsonConverters.ToString,
    			0,
    			"LookupEntriesQueryDataContract"
    		);
    		json.SetValue(
    			_MaxEntriesPropertyName,
    			v => { MaxEntries = v; },
    			JsonConverters.ToInt32,
    			0,
    			"LookupEntriesQueryDataContract"
    		);
    	}
        public List<LookupEntryTypeDataContract> LookupEntryTypes {
            get { return _LookupEntryTypes; } 
            set { _LookupEntryTypes = value; _LookupEntryTypesHasValue = true; }
        }
        public bool LookupEntryTypesHasValue {
        	get { return _LookupEntryTypesHasValue; }
        }
        public List<LookupEntryPropertyDataContract> LookupEntryProperties {
            get { return _LookupEntryProperties; } 
            set { _LookupEntryProperties = value; _LookupEntryPropertiesHasValue = true; }
        }
        public bool LookupEntryPropertiesHasValue {
        	get { return _LookupEntryPropertiesHasValue; }
        }
        public LookupComparisonTypeDataContract LookupComparisonType {
            get { return _LookupComparisonType; } 
            set { _LookupComparisonType = value; _LookupComparisonTypeHasValue = true; }
        }
        public bool LookupComparisonTypeHasValue {
        	get { return _LookupComparisonTypeHasValue; }
        }
        public string LookupString {
            get { return _LookupString; } 
            // Assigning null or an empty string still sets the flag, so LookupStringHasValue is
            // true even when no text was supplied.
            set { _LookupString = value; _LookupStringHasValue = true; }
        }
        public bool LookupStringHasValue {
        	get { return _LookupStringHasValue; }
        }
        public int MaxEntries {
            get { return _MaxEntries; } 
            set { _MaxEntries = value; _MaxEntriesHasValue = true; }
        }
        public bool MaxEntriesHasValue {
        	get { return _MaxEntriesHasValue; }
        }
    	/// <summary>
    	/// Hands the base members to the builder first, then the five query members in declaration
    	/// order. Each goes with its HasValue flag and a serializer that mirrors the converter the
    	/// constructor used for that member: enum serialization for the lists and comparison type,
    	/// string for the lookup string, int for the limit.
    	/// </summary>
    	protected override void AddMembers(JsonBuilder builder) {
    		base.AddMembers(builder);
    		builder.AddMember(_LookupEntryTypesPropertyName, _LookupEntryTypes, _LookupEntryTypesHasValue, 0, 
    			list0 => JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize)
    		);
    		builder.AddMember(_LookupEntryPropertiesPropertyName, _LookupEntryProperties, _LookupEntryPropertiesHasValue, 0, 
    			list0 => JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize)
    		);
    		builder.AddMember(_LookupComparisonTypePropertyName, _LookupComparisonType, _LookupComparisonTypeHasValue, 0, 
    			JsonSerializedEnumConverters.Serialize
    		);
    		builder.AddMember(_LookupStringPropertyName, _LookupString, _LookupStringHasValue, 0, 
    			JsonBuilder.SerializeString
    		);
    		builder.AddMember(_MaxEntriesPropertyName, _MaxEntries, _MaxEntriesHasValue, 0, 
    			JsonBuilder.SerializeInt
    		);
    	}
    	/// <summary>
    	/// Parses the text into a key-to-value dictionary and delegates to ConvertFromJson, so both
    	/// entry points apply the same subtype selection.
    	/// </summary>
    	public static LookupEntriesQueryDataContract CreateFromJson(string json) {
    		var parsedJson = JsonParser.ParseObject(json);
    		return ConvertFromJson(parsedJson);
    	}
    	/// <summary>
    	/// A missing type name yields null and skips the registry entirely. A name with no
    	/// registered factory also falls back to constructing this base class.
    	/// </summary>
    	public static LookupEntriesQueryDataContract ConvertFromJson(IDictionary<string, object> json) {
    		var type = json.GetTypeNameOrNull();
    		Func<IDictionary<string, object>, LookupEntriesQueryDataContract> factory;
    		if (type != null && _SubtypeFactories.TryGetValue(type, out factory)) {
    			return factory(json);
    		}
    		return new LookupEntriesQueryDataContract(json);
    	}
        /// <summary>
        /// A later registration under the same name replaces the earlier factory. Objects already
        /// converted keep the type they were built with.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LookupEntriesQueryDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
    	/// <summary>
    	/// Each member prints its value only when its flag is set, else &lt;not set&gt;. The
    	/// comparison type is formatted with its own ToString instead of Convert.ToString.
    	/// </summary>
    	public override string ToString() {
    		return string.Format(
    			"[LookupEntriesQueryDataContract: LookupEntryTypes='{0}', LookupEntryProperties='{1}', LookupComparisonType='{2}', LookupString='{3}', MaxEntries='{4}']", 
    			_LookupEntryTypesHasValue ? Convert.ToString(_LookupEntryTypes) : "<not set>",
    			_LookupEntryPropertiesHasValue ? Convert.ToString(_LookupEntryProperties) : "<not set>",
    			_LookupComparisonTypeHasValue ? _LookupComparisonType.ToString() : "<not set>",
    			_LookupStringHasValue ? Convert.ToString(_LookupString) : "<not set>",
    			_MaxEntriesHasValue ? Convert.ToString(_MaxEntries) : "<not set>"
    		); 
    	}
    }
}
