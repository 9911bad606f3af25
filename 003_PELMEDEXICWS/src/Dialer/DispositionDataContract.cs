/*
 * Holds three strings, label, wrap-up category and wrap-up code, plus an abandon boolean, and
 * converts them to and from a parsed JSON object map. All four members pass option 0 both when the
 * constructor reads them and when AddMembers writes them. Setters raise a HasValue flag per
 * member, which serialization and ToString use to tell unset members from set ones. CreateFromJson
 * parses text and passes it to ConvertFromJson, which picks a registered subtype factory by type
 * name or falls back to the protected constructor.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
public class DispositionDataContract: PELMEDEX.WebServices.Core.DataContractBase
{
	private const string _LabelPropertyName = "label";
	private const string _WrapUpCategoryPropertyName = "wrapUpCategory";
	private const string _WrapUpCodePropertyName = "wrapUpCode";
	private const string _AbandonPropertyName = "abandon";
	private string _Label;
	private bool _LabelHasValue;
	private string _WrapUpCategory;
	private bool _WrapUpCategoryHasValue;
	private string _WrapUpCode;
	private bool _WrapUpCodeHasValue;
	/// <summary>
	/// Defaults to false, so without _AbandonHasValue an unset flag and an explicit false would
	/// look the same.
	/// </summary>
	private bool _Abandon;
	private bool _AbandonHasValue;
	public DispositionDataContract()
	{
	}
	/// <summary>
	/// Each value goes through its property setter, so reading from JSON also raises the matching
	/// HasValue flag.
	/// </summary>
	protected DispositionDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
		: base(json)
	{
		json.SetValue<string>(_LabelPropertyName, (v) => { Label = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), "DispositionDataContract");
		json.SetValue<string>(_WrapUpCategoryPropertyName, (v) => { WrapUpCategory = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), "DispositionDataContract");
		json.SetValue<string>(_WrapUpCodePropertyName, (v) => { WrapUpCode = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), "DispositionDataContract");
		// Abandon is read with the boolean converter, the only non-string member here.
		json.SetValue<bool>(_AbandonPropertyName, (v) => { Abandon = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), "DispositionDataContract");
	}
	public string Label
	{
		get { return _Label; }
		set { _Label = value; _LabelHasValue = true; }
	}
	public bool LabelHasValue
	{
		get { return _LabelHasValue; }
	}
	public string WrapUpCategory
	{
		get { return _WrapUpCategory; }
		set { _WrapUpCategory = value; _WrapUpCategoryHasValue = true; }
	}
	public bool WrapUpCategoryHasValue
	{
		get { return _WrapUpCategoryHasValue; }
	}
	public string WrapUpCode
	{
		get { return _WrapUpCode; }
		set { _WrapUpCode = value; _WrapUpCodeHasValue = true; }
	}
	public bool WrapUpCodeHasValue
	{
		get { return _WrapUpCodeHasValue; }
	}
	public bool Abandon
	{
		get { return _Abandon; }
		set { _Abandon = value; _AbandonHasValue = true; }
	}
	public bool AbandonHasValue
	{
		get { return _AbandonHasValue; }
	}
	protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
	{
		// Base members are written first, then the four members in declared order, each with its
		// flag.
		base.AddMembers(builder);
		builder.AddMember<string>(_LabelPropertyName, _Label, _LabelHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		builder.AddMember<string>(_WrapUpCategoryPropertyName, _WrapUpCategory, _WrapUpCategoryHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		builder.AddMember<string>(_WrapUpCodePropertyName, _WrapUpCode, _WrapUpCodeHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		// The flag, not the value, tells the builder whether Abandon was given, since false is
		// also the field's default.
		builder.AddMember<bool>(_AbandonPropertyName, _Abandon, _AbandonHasValue, (PELMEDEX.WebServices.Core.JsonBuilderOptions)(0), PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
	}
	public static DispositionDataContract CreateFromJson(string json)
	{
		return DispositionDataContract.ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
	}
	public static DispositionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
	{
		// No type name, or an unregistered one, leads to the plain constructor below; a registered
		// name returns its factory's result instead.
		string subtypeName = json.GetTypeNameOrNull();
		global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, DispositionDataContract> factory;
		if ((subtypeName != null) && DispositionDataContract._SubtypeFactories.TryGetValue(subtypeName, out factory))
		{
			return factory(json);
		}
		else
		{
			return new DispositionDataContract(json);
		}
	}
	public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, DispositionDataContract> factory)
	{
		// A repeated name overwrites the earlier factory, so the last registration wins.
		DispositionDataContract._SubtypeFactories[typeName] = factory;
	}
	public override string ToString()
	{
		// Unset members print as <not set>; a set Abandon prints as True or False.
		return string.Format("[DispositionDataContract: Label='{0}', WrapUpCategory='{1}', WrapUpCode='{2}', Ab" + 
				"andon='{3}']", _LabelHasValue ? global::System.Convert.ToString(_Label) : "<not set>", _WrapUpCategoryHasValue
				 ? global::System.Convert.ToString(_WrapUpCategory) : "<not set>", _WrapUpCodeHasValue ? global::System.Convert.ToString(_WrapUpCode)
				 : "<not set>", _AbandonHasValue ? global::System.Convert.ToString(_Abandon) : "<not set>");
	}
	/// <summary>
	/// Static, so registrations are shared across the process for all later conversions of this
	/// type.
	/// </summary>
	private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string,object>, DispositionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, DispositionDataContract>>();
}
}
