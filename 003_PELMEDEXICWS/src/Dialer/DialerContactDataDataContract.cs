/*
 * Holds status, identity and zone strings plus a string-to-string map of values, and converts them
 * to and from a parsed JSON object map. Property setters record both the value and a HasValue
 * flag, and AddMembers and ToString read those flags to separate unset members from set ones. Text
 * enters through CreateFromJson, is parsed, and ConvertFromJson then chooses a factory from the
 * static subtype registry by type name or uses the protected constructor. The values map is
 * converted entry by entry as strings on the way in and on the way out.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
public class DialerContactDataDataContract: PELMEDEX.WebServices.Core.DataContractBase
{
	private const string _StatusPropertyName = "status";
	private const string _IdentityPropertyName = "identity";
	private const string _ZonePropertyName = "zone";
	private const string _ValuesPropertyName = "values";
	private string _Status;
	private bool _StatusHasValue;
	private string _Identity;
	private bool _IdentityHasValue;
	private string _Zone;
	private bool _ZoneHasValue;
	/// <summary>
	/// Keys stay strings; each entry's value is converted to a string when read and serialized as a
	/// string when written.
	/// </summary>
	private global::System.Collections.Generic.Dictionary<string, string> _Values;
	private bool _ValuesHasValue;
	public DialerContactDataDataContract()
	{
	}
	/// <summary>
	/// Reads status with option 0 and the other three members with option 1, matching the options
	/// AddMembers uses for the same names.
	/// </summary>
	protected DialerContactDataDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
		: base(json)
	{
		json.SetValue<string>(_StatusPropertyName, (v) => { Status = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), "DialerContactDataDataContract");
		json.SetValue<string>(_IdentityPropertyName, (v) => { Identity = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), "DialerContactDataDataContract");
		json.SetValue<string>(_ZonePropertyName, (v) => { Zone = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), "DialerContactDataDataContract");
		// Builds a Dictionary<string, string> by applying the string converter to each entry, and
		// the result reaches Values through its setter so the flag is raised.
		json.SetValue<global::System.Collections.Generic.Dictionary<string, string>>(_ValuesPropertyName, (v) => { Values = v; }, (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToDictionary<string>(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), "DialerContactDataDataContract");
	}
	public string Status
	{
		get { return _Status; }
		set { _Status = value; _StatusHasValue = true; }
	}
	public bool StatusHasValue
	{
		get { return _StatusHasValue; }
	}
	public string Identity
	{
		get { return _Identity; }
		set { _Identity = value; _IdentityHasValue = true; }
	}
	public bool IdentityHasValue
	{
		get { return _IdentityHasValue; }
	}
	public string Zone
	{
		get { return _Zone; }
		set { _Zone = value; _ZoneHasValue = true; }
	}
	public bool ZoneHasValue
	{
		get { return _ZoneHasValue; }
	}
	public global::System.Collections.Generic.Dictionary<string, string> Values
	{
		get { return _Values; }
		// Stores the caller's dictionary reference, so later changes made through that reference
		// show up in this object and in later serialization.
		set { _Values = value; _ValuesHasValue = true; }
	}
	public bool ValuesHasValue
	{
		get { return _ValuesHasValue; }
	}
	protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
	{
		// Base members are written first, then status, identity, zone and values in that order.
		base.AddMembers(builder);
		builder.AddMember<string>(_StatusPropertyName, _Status, _StatusHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		builder.AddMember<string>(_IdentityPropertyName, _Identity, _IdentityHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		builder.AddMember<string>(_ZonePropertyName, _Zone, _ZoneHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		// A lambda serializes the dictionary by writing each entry with the string serializer,
		// mirroring how the constructor reads it.
		builder.AddMember<global::System.Collections.Generic.Dictionary<string, string>>(_ValuesPropertyName, _Values, _ValuesHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), (dict0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeDictionary<string>(dict0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
	}
	public static DialerContactDataDataContract CreateFromJson(string json)
	{
		return DialerContactDataDataContract.ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
	}
	public static DialerContactDataDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
	{
		string subtypeName = json.GetTypeNameOrNull();
		global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, DialerContactDataDataContract> factory;
		// Falls back to the protected constructor when the type name is missing or has no
		// registered factory.
		if ((subtypeName != null) && DialerContactDataDataContract._SubtypeFactories.TryGetValue(subtypeName, out factory))
		{
			return factory(json);
		}
		else
		{
			return new DialerContactDataDataContract(json);
		}
	}
	public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, DialerContactDataDataContract> factory)
	{
		// A repeated name overwrites the earlier factory, and a null name throws from the
		// dictionary.
		DialerContactDataDataContract._SubtypeFactories[typeName] = factory;
	}
	public override string ToString()
	{
		// For Values, Convert.ToString calls the dictionary's own ToString, which yields its type
		// name rather than its entries.
		return string.Format("[DialerContactDataDataContract: Status='{0}', Identity='{1}', Zone='{2}', Values='{3}']"
				, _StatusHasValue ? global::System.Convert.ToString(_Status) : "<not set>", _IdentityHasValue ? global::System.Convert.ToString(_Identity) : "<not set>", _ZoneHasValue ? global::System.Convert.ToString(_Zone) : "<not set>"
				, _ValuesHasValue ? global::System.Convert.ToString(_Values) : "<not set>");
	}
	/// <summary>
	/// Static, so one registry serves every conversion of this type in the process.
	/// </summary>
	private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string,object>, DialerContactDataDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, DialerContactDataDataContract>>();
}
}
