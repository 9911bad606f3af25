/*
 * Holds a list of lookup entries, a more-entries-matched flag and a phone number, and converts
 * them to and from JSON. Reading goes from CreateFromJson through JsonParser.ParseObject to
 * ConvertFromJson. That method picks a subtype factory registered under the JSON type name, or
 * else runs the protected constructor, which fills each property through its setter. Writing goes
 * through AddMembers. Every property carries a HasValue flag recording whether it was ever
 * assigned.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;
namespace PELMEDEX.ICWS.Directories {
    public class LookupEntriesDataContract : DataContractBase {
    	private const string _LookupEntriesListPropertyName = "lookupEntriesList";
    	private const string _MoreEntriesMatchedPropertyName = "moreEntriesMatched";
    	private const string _PhoneNumberPropertyName = "phoneNumber";
    	/// <summary>
    	/// Each value field is paired with a HasValue flag that only its property setter turns on.
    	/// This lets a default such as false or null be told apart from a member that was never
    	/// assigned.
    	/// </summary>
    	private List<LookupEntryDataContract> _LookupEntriesList;
    	private bool _LookupEntriesListHasValue;
    	private bool _MoreEntriesMatched;
    	private bool _MoreEntriesMatchedHasValue;
    	private PhoneNumberDataContract _PhoneNumber;
    	private bool _PhoneNumberHasValue;
    	/// <summary>
    	/// Static and shared by all instances; maps a JSON type name to a factory for a derived
    	/// contract. Only RegisterSubtype adds to it.
    	/// </summary>
    	static readonly Dictionary<string, Func<IDictionary<string, object>, LookupEntriesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LookupEntriesDataContract>>();
    	public LookupEntriesDataContract() {}
    	/// <summary>
    	/// Protected so derived contracts can chain to it. It assigns through the public setters,
    	/// so every member that SetValue stores also gets its HasValue flag set. List elements and
    	/// the phone number are converted by their own ConvertFromJson, so nested objects get the
    	/// same subtype lookup.
    	/// </summary>
    	protected LookupEntriesDataContract(IDictionary<string, object> json) : base(json) {
    		json.SetValue(
    			_LookupEntriesListPropertyName,
    			v => { LookupEntriesList = v; },
    			o0 => o0.ToList(o1 => o1.ToObject(LookupEntryDataContract.ConvertFromJson)),
    			0,
    			"LookupEntriesDataContract"
    		);
    		json.SetValue(
    			_MoreEntriesMatchedPropertyName,
    			v => { MoreEntriesMatched = v; },
    			JsonConverters.ToBoolean,
    			0,
    			"LookupEntriesDataContract"
    		);
    		json.SetValue(
    			_PhoneNumberPropertyName,
    			v => { PhoneNumber = v; },
    			o0 => o0.ToObject(PhoneNumberDataContract.ConvertFromJson),
    			0,
    			"LookupEntriesDataContract"
    		);
    	}
        public List<LookupEntryDataContract> LookupEntriesList {
            get { return _LookupEntriesList; } 
            // Assigning null still marks the member as set, and nothing in this class clears the
            // flag again.
            set { _LookupEntriesList = value; _LookupEntriesListHasValue = true; }
        }
        public bool LookupEntriesListHasValue {
        	get { return _LookupEntriesListHasValue; }
        }
        public bool MoreEntriesMatched {
            get { return _MoreEntriesMatched; } 
            set { _MoreEntriesMatched = value; _MoreEntriesMatchedHasValue = true; }
        }
        public bool MoreEntriesMatchedHasValue {
        	get { return _MoreEntriesMatchedHasValue; }
        }
        public PhoneNumberDataContract PhoneNumber {
            get { return _PhoneNumber; } 
            set { _PhoneNumber = value; _PhoneNumberHasValue = true; }
        }
        public bool PhoneNumberHasValue {
        	get { return _PhoneNumberHasValue; }
        }
    	/// <summary>
    	/// Adds the base members first, then each of this class's members together with its
    	/// HasValue flag. The entries list is serialized element by element as data contracts.
    	/// </summary>
    	protected override void AddMembers(JsonBuilder builder) {
    		base.AddMembers(builder);
    		builder.AddMember(_LookupEntriesListPropertyName, _LookupEntriesList, _LookupEntriesListHasValue, 0, 
    			list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract)
    		);
    		builder.AddMember(_MoreEntriesMatchedPropertyName, _MoreEntriesMatched, _MoreEntriesMatchedHasValue, 0, 
    			JsonBuilder.SerializeBoolean
    		);
    		builder.AddMember(_PhoneNumberPropertyName, _PhoneNumber, _PhoneNumberHasValue, 0, 
    			JsonBuilder.SerializeDataContract
    		);
    	}
    	public static LookupEntriesDataContract CreateFromJson(string json) {
    		var parsedJson = JsonParser.ParseObject(json);
    		return ConvertFromJson(parsedJson);
    	}
    	/// <summary>
    	/// Example: if a factory was registered under "Foo" and the JSON type name is "Foo", that
    	/// factory builds the object. With no type name, or an unregistered one, a plain
    	/// LookupEntriesDataContract is created.
    	/// </summary>
    	public static LookupEntriesDataContract ConvertFromJson(IDictionary<string, object> json) {
    		var type = json.GetTypeNameOrNull();
    		Func<IDictionary<string, object>, LookupEntriesDataContract> factory;
    		if (type != null && _SubtypeFactories.TryGetValue(type, out factory)) {
    			return factory(json);
    		}
    		return new LookupEntriesDataContract(json);
    	}
        /// <summary>
        /// Uses the indexer, so registering an existing name replaces the earlier factory rather
        /// than throwing. Only conversions run after this call see the new factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LookupEntriesDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
    	/// <summary>
    	/// Unset members print as &lt;not set&gt;. MoreEntriesMatched shows &lt;not set&gt; before
    	/// any assignment and False after being set to false.
    	/// </summary>
    	public override string ToString() {
    		return string.Format(
    			"[LookupEntriesDataContract: LookupEntriesList='{0}', MoreEntriesMatched='{1}', PhoneNumber='{2}']", 
    			_LookupEntriesListHasValue ? Convert.ToString(_LookupEntriesList) : "<not set>",
    			_MoreEntriesMatchedHasValue ? Convert.ToString(_MoreEntriesMatched) : "<not set>",
    			_PhoneNumberHasValue ? Convert.ToString(_PhoneNumber) : "<not set>"
    		); 
    	}
    }
}
