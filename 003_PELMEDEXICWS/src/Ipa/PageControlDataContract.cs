/*
 * Represents one control on a page: two string identifiers, a nullable read-only flag, and nested
 * contracts for commands, bindings, layout, text, style, options and columns, each member paired
 * with a flag recording whether it was assigned. CreateFromJson parses text into a dictionary, and
 * ConvertFromJson passes it either to a registered subtype factory or to the protected
 * constructor. The constructor converts each member and hands nested objects and list elements to
 * the ConvertFromJson of their own contract types. AddMembers writes the members back under the
 * same keys with the same options, and ToString reports them using the flags.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
public class PageControlDataContract : DataContractBase
{
	/// <summary>
	/// Keys shared by the constructor and AddMembers; the text key holds a list of text contracts,
	/// not a plain string.
	/// </summary>
	private const string _ControlIdPropertyName = "controlId";
	private const string _ControlTypePropertyName = "controlType";
	private const string _IsReadOnlyPropertyName = "isReadOnly";
	private const string _CommandsPropertyName = "commands";
	private const string _BindingsPropertyName = "bindings";
	private const string _LayoutPropertyName = "layout";
	private const string _TextPropertyName = "text";
	private const string _StylePropertyName = "style";
	private const string _OptionsPropertyName = "options";
	private const string _ColumnsPropertyName = "columns";

	public PageControlDataContract() {
	}


	/// <summary>
	/// Runs the base constructor first, then reads the members in the same order AddMembers writes
	/// them; controlId, controlType and layout are passed JsonBuilderOptions.None, and every other
	/// member is passed MayBeOmitted.
	/// </summary>
	protected PageControlDataContract(IDictionary<string, object> json) : base(json)
	{
		json.SetValue(_ControlIdPropertyName, (v) => ControlId = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof (PageControlDataContract));
		json.SetValue(_ControlTypePropertyName, (v) => ControlType = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof (PageControlDataContract));
		// isReadOnly is converted to bool?, so the property can hold true, false or null.
		json.SetValue(_IsReadOnlyPropertyName, (v) => IsReadOnly = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.MayBeOmitted, nameof (PageControlDataContract));
		// Each list element goes through PageCommandDataContract.ConvertFromJson, so an element
		// carrying a registered type name can become a subtype instance while the list stays typed
		// as the base contract.
		json.SetValue(_CommandsPropertyName, (v) => Commands = v, v => JsonConverters.ToList(v, o => JsonConverters.ToObject(o, PageCommandDataContract.ConvertFromJson)), JsonBuilderOptions.MayBeOmitted, nameof (PageControlDataContract));
		json.SetValue(_BindingsPropertyName, (v) => Bindings = v, v => JsonConverters.ToList(v, o => JsonConverters.ToObject(o, PageBindingDataContract.ConvertFromJson)), JsonBuilderOptions.MayBeOmitted, nameof (PageControlDataContract));
		// Layout is the one nested contract not marked MayBeOmitted, both here and in AddMembers.
		json.SetValue(_LayoutPropertyName, (v) => Layout = v, v => JsonConverters.ToObject(v, PageLayoutDataContract.ConvertFromJson), JsonBuilderOptions.None, nameof (PageControlDataContract));
		json.SetValue(_TextPropertyName, (v) => Text = v, v => JsonConverters.ToList(v, o => JsonConverters.ToObject(o, PageTextDataContract.ConvertFromJson)), JsonBuilderOptions.MayBeOmitted, nameof (PageControlDataContract));
		json.SetValue(_StylePropertyName, (v) => Style = v, v => JsonConverters.ToObject(v, PageStyleDataContract.ConvertFromJson), JsonBuilderOptions.MayBeOmitted, nameof (PageControlDataContract));
		json.SetValue(_OptionsPropertyName, (v) => Options = v, v => JsonConverters.ToObject(v, PageOptionsDataContract.ConvertFromJson), JsonBuilderOptions.MayBeOmitted, nameof (PageControlDataContract));
		json.SetValue(_ColumnsPropertyName, (v) => Columns = v, v => JsonConverters.ToList(v, o => JsonConverters.ToObject(o, PageColumnDataContract.ConvertFromJson)), JsonBuilderOptions.MayBeOmitted, nameof (PageControlDataContract));
	}

	/// <summary>
	/// Every member follows the same pattern: a backing field plus a HasValue flag that stays false
	/// until the setter runs, so the public parameterless constructor yields an object with all ten
	/// members unset.
	/// </summary>
	private string _ControlId;
	private bool _ControlIdHasValue;

	public string ControlId
	{
		get
		{
			return _ControlId;
		}
		set
		{
			_ControlId = value;
			_ControlIdHasValue = true;
		}
	}

	public bool ControlIdHasValue
	{
		get
		{
			return _ControlIdHasValue;
		}
	}

	private string _ControlType;
	private bool _ControlTypeHasValue;

	public string ControlType
	{
		get
		{
			return _ControlType;
		}
		set
		{
			_ControlType = value;
			_ControlTypeHasValue = true;
		}
	}

	public bool ControlTypeHasValue
	{
		get
		{
			return _ControlTypeHasValue;
		}
	}

	/// <summary>
	/// The nullable value and its flag are separate: setting IsReadOnly = null marks it as set with
	/// no value, which ToString shows as IsReadOnly=''.
	/// </summary>
	private bool? _IsReadOnly;
	private bool _IsReadOnlyHasValue;

	public bool? IsReadOnly
	{
		get
		{
			return _IsReadOnly;
		}
		set
		{
			_IsReadOnly = value;
			_IsReadOnlyHasValue = true;
		}
	}

	public bool IsReadOnlyHasValue
	{
		get
		{
			return _IsReadOnlyHasValue;
		}
	}

	private List<PageCommandDataContract> _Commands;
	private bool _CommandsHasValue;

	/// <summary>
	/// The getter returns the stored list itself, so adding to it changes this contract without
	/// touching CommandsHasValue; only assigning the property sets the flag.
	/// </summary>
	public List<PageCommandDataContract> Commands
	{
		get
		{
			return _Commands;
		}
		set
		{
			_Commands = value;
			_CommandsHasValue = true;
		}
	}

	public bool CommandsHasValue
	{
		get
		{
			return _CommandsHasValue;
		}
	}

	private List<PageBindingDataContract> _Bindings;
	private bool _BindingsHasValue;

	public List<PageBindingDataContract> Bindings
	{
		get
		{
			return _Bindings;
		}
		set
		{
			_Bindings = value;
			_BindingsHasValue = true;
		}
	}

	public bool BindingsHasValue
	{
		get
		{
			return _BindingsHasValue;
		}
	}

	private PageLayoutDataContract _Layout;
	private bool _LayoutHasValue;

	public PageLayoutDataContract Layout
	{
		get
		{
			return _Layout;
		}
		set
		{
			_Layout = value;
			_LayoutHasValue = true;
		}
	}

	public bool LayoutHasValue
	{
		get
		{
			return _LayoutHasValue;
		}
	}

	private List<PageTextDataContract> _Text;
	private bool _TextHasValue;

	public List<PageTextDataContract> Text
	{
		get
		{
			return _Text;
		}
		set
		{
			_Text = value;
			_TextHasValue = true;
		}
	}

	public bool TextHasValue
	{
		get
		{
			return _TextHasValue;
		}
	}

	private PageStyleDataContract _Style;
	private bool _StyleHasValue;

	public PageStyleDataContract Style
	{
		get
		{
			return _Style;
		}
		set
		{
			_Style = value;
			_StyleHasValue = true;
		}
	}

	public bool StyleHasValue
	{
		get
		{
			return _StyleHasValue;
		}
	}

	private PageOptionsDataContract _Options;
	private bool _OptionsHasValue;

	public PageOptionsDataContract Options
	{
		get
		{
			return _Options;
		}
		set
		{
			_Options = value;
			_OptionsHasValue = true;
		}
	}

	public bool OptionsHasValue
	{
		get
		{
			return _OptionsHasValue;
		}
	}

	private List<PageColumnDataContract> _Columns;
	private bool _ColumnsHasValue;

	public List<PageColumnDataContract> Columns
	{
		get
		{
			return _Columns;
		}
		set
		{
			_Columns = value;
			_ColumnsHasValue = true;
		}
	}

	public bool ColumnsHasValue
	{
		get
		{
			return _ColumnsHasValue;
		}
	}

	/// <summary>
	/// The base writes its members first; each call passes the value, its flag and an option, and
	/// list members wrap SerializeDataContract in SerializeList so every element is serialized as
	/// its own contract.
	/// </summary>
	protected override void AddMembers(JsonBuilder builder)
	{
		base.AddMembers(builder);
		builder.AddMember(_ControlIdPropertyName, _ControlId, _ControlIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		builder.AddMember(_ControlTypePropertyName, _ControlType, _ControlTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		builder.AddMember(_IsReadOnlyPropertyName, _IsReadOnly, _IsReadOnlyHasValue, JsonBuilderOptions.MayBeOmitted, JsonBuilder.SerializeBoolean);
		builder.AddMember(_CommandsPropertyName, _Commands, _CommandsHasValue, JsonBuilderOptions.MayBeOmitted, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		builder.AddMember(_BindingsPropertyName, _Bindings, _BindingsHasValue, JsonBuilderOptions.MayBeOmitted, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		builder.AddMember(_LayoutPropertyName, _Layout, _LayoutHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
		builder.AddMember(_TextPropertyName, _Text, _TextHasValue, JsonBuilderOptions.MayBeOmitted, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		builder.AddMember(_StylePropertyName, _Style, _StyleHasValue, JsonBuilderOptions.MayBeOmitted, JsonBuilder.SerializeDataContract);
		builder.AddMember(_OptionsPropertyName, _Options, _OptionsHasValue, JsonBuilderOptions.MayBeOmitted, JsonBuilder.SerializeDataContract);
		builder.AddMember(_ColumnsPropertyName, _Columns, _ColumnsHasValue, JsonBuilderOptions.MayBeOmitted, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
	}

	public static PageControlDataContract CreateFromJson(string json)
	{
		return ConvertFromJson(JsonParser.ParseObject(json));
	}

	/// <summary>
	/// Dispatch works as in the command contract: a type name with a registered factory picks the
	/// factory, and otherwise, including when there is no type name, a plain
	/// PageControlDataContract is built.
	/// </summary>
	public static PageControlDataContract ConvertFromJson(IDictionary<string, object> json)
	{
		var typeName = json.GetTypeNameOrNull();
		if (typeName != null)
		{
			Func<IDictionary<string, object>, PageControlDataContract> factory;
			if (_SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
		}

		return new PageControlDataContract(json);
	}

	/// <summary>
	/// Static and shared by all callers; it is empty until RegisterSubtype is called, so before any
	/// registration every input converts to the base class.
	/// </summary>
	private static readonly Dictionary<string, Func<IDictionary<string, object>, PageControlDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageControlDataContract>>();

	public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageControlDataContract> factory)
	{
		// A second registration under the same name replaces the first.
		_SubtypeFactories[typeName] = factory;
	}

	public override string ToString()
	{
		// Set members are shown through Convert.ToString, so nested contracts appear as their own
		// ToString text; unset members show <not set>.
		return string.Format(@"[PageControlDataContract: ControlId='{0}', ControlType='{1}', IsReadOnly='{2}', Commands='{3}', Bindings='{4}', Layout='{5}', Text='{6}', Style='{7}', Options='{8}', Columns='{9}']", (_ControlIdHasValue ? Convert.ToString(_ControlId) : "<not set>"), (_ControlTypeHasValue ? Convert.ToString(_ControlType) : "<not set>"), (_IsReadOnlyHasValue ? Convert.ToString(_IsReadOnly) : "<not set>"), (_CommandsHasValue ? Convert.ToString(_Commands) : "<not set>"), (_BindingsHasValue ? Convert.ToString(_Bindings) : "<not set>"), (_LayoutHasValue ? Convert.ToString(_Layout) : "<not set>"), (_TextHasValue ? Convert.ToString(_Text) : "<not set>"), (_StyleHasValue ? Convert.ToString(_Style) : "<not set>"), (_OptionsHasValue ? Convert.ToString(_Options) : "<not set>"), (_ColumnsHasValue ? Convert.ToString(_Columns) : "<not set>"));
	}
}
}
