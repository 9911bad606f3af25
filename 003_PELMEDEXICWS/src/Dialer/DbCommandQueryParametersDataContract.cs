/*
 * Carries one query parameter as a value string plus integer type, size, scale and precision, and
 * moves it between this object and a parsed JSON object map. Each property setter stores its value
 * and raises a matching HasValue flag, and AddMembers and ToString read those flags to tell set
 * members from unset ones. Reading runs from CreateFromJson, which parses text, to
 * ConvertFromJson, which picks a registered subtype factory by the JSON type name or falls back to
 * the protected constructor. Subtype factories sit in one static map shared by every caller, so a
 * subtype must be registered before JSON naming it is converted.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
public class DbCommandQueryParametersDataContract: PELMEDEX.WebServices.Core.DataContractBase
{
	private const string _ValuePropertyName = "value";
	private const string _TypePropertyName = "type";
	private const string _SizePropertyName = "size";
	private const string _ScalePropertyName = "scale";
	private const string _PrecisionPropertyName = "precision";
	private string _Value;
	/// <summary>
	/// Only the Value setter raises this flag, and it does so even when the assigned value is null,
	/// so an explicit null can be told apart from a value never given.
	/// </summary>
	private bool _ValueHasValue;
	private int _Type;
	private bool _TypeHasValue;
	private int _Size;
	private bool _SizeHasValue;
	private int _Scale;
	private bool _ScaleHasValue;
	private int _Precision;
	private bool _PrecisionHasValue;
	/// <summary>
	/// Leaves every HasValue flag false until properties are assigned.
	/// </summary>
	public DbCommandQueryParametersDataContract()
	{
	}
	/// <summary>
	/// Runs after the base constructor has read its own members, then fills this class's five
	/// properties. Each lambda goes through the public property, so any value SetValue hands over
	/// also raises its HasValue flag. The last argument is this class's name.
	/// </summary>
	protected DbCommandQueryParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
		: base(json)
	{
		json.SetValue<string>(_ValuePropertyName, (v) => { Value = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), "DbCommandQueryParametersDataContract");
		json.SetValue<int>(_TypePropertyName, (v) => { Type = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToInt32, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), "DbCommandQueryParametersDataContract");
		// Size, scale and precision pass option 1 where value and type pass option 0; AddMembers
		// passes the same option for each name, so reading and writing stay paired.
		json.SetValue<int>(_SizePropertyName, (v) => { Size = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToInt32, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), "DbCommandQueryParametersDataContract");
		json.SetValue<int>(_ScalePropertyName, (v) => { Scale = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToInt32, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), "DbCommandQueryParametersDataContract");
		json.SetValue<int>(_PrecisionPropertyName, (v) => { Precision = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToInt32, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), "DbCommandQueryParametersDataContract");
	}
	public string Value
	{
		get { return _Value; }
		set { _Value = value; _ValueHasValue = true; }
	}
	public bool ValueHasValue
	{
		get { return _ValueHasValue; }
	}
	public int Type
	{
		get { return _Type; }
		set { _Type = value; _TypeHasValue = true; }
	}
	public bool TypeHasValue
	{
		get { return _TypeHasValue; }
	}
	public int Size
	{
		get { return _Size; }
		set { _Size = value; _SizeHasValue = true; }
	}
	public bool SizeHasValue
	{
		get { return _SizeHasValue; }
	}
	public int Scale
	{
		get { return _Scale; }
		set { _Scale = value; _ScaleHasValue = true; }
	}
	public bool ScaleHasValue
	{
		get { return _ScaleHasValue; }
	}
	public int Precision
	{
		get { return _Precision; }
		set { _Precision = value; _PrecisionHasValue = true; }
	}
	public bool PrecisionHasValue
	{
		get { return _PrecisionHasValue; }
	}
	protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
	{
		// Base members go first, then this class's five in declared order. Each call gets the raw
		// field together with its flag, so the builder can tell a property never set from one set
		// to 0 or null.
		base.AddMembers(builder);
		builder.AddMember<string>(_ValuePropertyName, _Value, _ValueHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		builder.AddMember<int>(_TypePropertyName, _Type, _TypeHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
		builder.AddMember<int>(_SizePropertyName, _Size, _SizeHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
		builder.AddMember<int>(_ScalePropertyName, _Scale, _ScaleHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
		builder.AddMember<int>(_PrecisionPropertyName, _Precision, _PrecisionHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(1), PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
	}
	public static DbCommandQueryParametersDataContract CreateFromJson(string json)
	{
		// Parses the text into a key/value map and hands it to ConvertFromJson, so subtype lookup
		// applies to string input as well.
		return DbCommandQueryParametersDataContract.ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
	}
	public static DbCommandQueryParametersDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
	{
		// A map with no type name, or with a name never registered, yields a plain instance; a
		// registered name returns whatever its factory builds instead.
		string subtypeName = json.GetTypeNameOrNull();
		global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, DbCommandQueryParametersDataContract> factory;
		if ((subtypeName != null) && DbCommandQueryParametersDataContract._SubtypeFactories.TryGetValue(subtypeName, out factory))
		{
			return factory(json);
		}
		else
		{
			return new DbCommandQueryParametersDataContract(json);
		}
	}
	public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, DbCommandQueryParametersDataContract> factory)
	{
		// Indexer assignment replaces any factory already stored under the same name, so the last
		// registration wins; a null name throws from the dictionary.
		DbCommandQueryParametersDataContract._SubtypeFactories[typeName] = factory;
	}
	public override string ToString()
	{
		// Unset members print as <not set>, so a Type assigned 0 shows as '0' while a Type never
		// assigned does not.
		return string.Format("[DbCommandQueryParametersDataContract: Value='{0}', Type='{1}', Size='{2}', Scale='{3}'" + 
				", Precision='{4}']", _ValueHasValue ? global::System.Convert.ToString(_Value) : "<not set>", _TypeHasValue
				 ? global::System.Convert.ToString(_Type) : "<not set>", _SizeHasValue ? global::System.Convert.ToString(_Size)
				 : "<not set>", _ScaleHasValue ? global::System.Convert.ToString(_Scale) : "<not set>", _PrecisionHasValue
				 ? global::System.Convert.ToString(_Precision) : "<not set>");
	}
	/// <summary>
	/// Static, so registrations are shared across the process and apply to all later conversions of
	/// this type.
	/// </summary>
	private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string,object>, DbCommandQueryParametersDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, DbCommandQueryParametersDataContract>>();
}
}
