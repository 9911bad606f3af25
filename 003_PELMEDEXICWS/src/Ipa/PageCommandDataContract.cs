/*
 * Holds one page command as three string members, commandType, commandName and commandId, each
 * paired with a flag recording whether it was ever assigned. Parsed JSON enters through
 * CreateFromJson or ConvertFromJson, which hands the dictionary either to a registered subtype
 * factory or to the protected constructor. AddMembers writes the same members back out and
 * ToString reports them, and both consult the flags.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa {
public class PageCommandDataContract : DataContractBase
{
	/// <summary>
	/// These keys are used by both the constructor and AddMembers, so a rename changes reading and
	/// writing together.
	/// </summary>
	private const string _CommandTypePropertyName = "commandType";
	private const string _CommandNamePropertyName = "commandName";
	private const string _CommandIdPropertyName = "commandId";

	public PageCommandDataContract() {
	}


	protected PageCommandDataContract(IDictionary<string, object> json) : base(json)
	{
		// Type and name are passed JsonBuilderOptions.None and the id MayBeOmitted, matching the
		// options AddMembers uses for each.
		json.SetValue(_CommandTypePropertyName, (v) => CommandType = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof (PageCommandDataContract));
		json.SetValue(_CommandNamePropertyName, (v) => CommandName = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof (PageCommandDataContract));
		json.SetValue(_CommandIdPropertyName, (v) => CommandId = v, JsonConverters.ToString, JsonBuilderOptions.MayBeOmitted, nameof (PageCommandDataContract));
	}

	private string _CommandType;
	private bool _CommandTypeHasValue;

	public string CommandType
	{
		get
		{
			return _CommandType;
		}
		set
		{
			_CommandType = value;
			// The flag turns true even when null is assigned, so an explicit null differs from
			// never set; no member here clears it.
			_CommandTypeHasValue = true;
		}
	}

	public bool CommandTypeHasValue
	{
		get
		{
			return _CommandTypeHasValue;
		}
	}

	private string _CommandName;
	private bool _CommandNameHasValue;

	public string CommandName
	{
		get
		{
			return _CommandName;
		}
		set
		{
			_CommandName = value;
			_CommandNameHasValue = true;
		}
	}

	public bool CommandNameHasValue
	{
		get
		{
			return _CommandNameHasValue;
		}
	}

	private string _CommandId;
	private bool _CommandIdHasValue;

	public string CommandId
	{
		get
		{
			return _CommandId;
		}
		set
		{
			_CommandId = value;
			_CommandIdHasValue = true;
		}
	}

	public bool CommandIdHasValue
	{
		get
		{
			return _CommandIdHasValue;
		}
	}

	protected override void AddMembers(JsonBuilder builder)
	{
		// Inherited members are added before this class's three.
		base.AddMembers(builder);
		builder.AddMember(_CommandTypePropertyName, _CommandType, _CommandTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		builder.AddMember(_CommandNamePropertyName, _CommandName, _CommandNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		builder.AddMember(_CommandIdPropertyName, _CommandId, _CommandIdHasValue, JsonBuilderOptions.MayBeOmitted, JsonBuilder.SerializeString);
	}

	public static PageCommandDataContract CreateFromJson(string json)
	{
		return ConvertFromJson(JsonParser.ParseObject(json));
	}

	public static PageCommandDataContract ConvertFromJson(IDictionary<string, object> json)
	{
		// If the type name has a registered factory, the factory builds the result; a missing or
		// unregistered name falls back to this class.
		var typeName = json.GetTypeNameOrNull();
		if (typeName != null)
		{
			Func<IDictionary<string, object>, PageCommandDataContract> factory;
			if (_SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
		}

		return new PageCommandDataContract(json);
	}

	private static readonly Dictionary<string, Func<IDictionary<string, object>, PageCommandDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageCommandDataContract>>();

	public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageCommandDataContract> factory)
	{
		// The indexer replaces any earlier factory for the same name instead of throwing.
		_SubtypeFactories[typeName] = factory;
	}

	public override string ToString()
	{
		// An unset member prints <not set>, while one set to null prints empty quotes, e.g.
		// CommandId=''.
		return string.Format(@"[PageCommandDataContract: CommandType='{0}', CommandName='{1}', CommandId='{2}']", (_CommandTypeHasValue ? Convert.ToString(_CommandType) : "<not set>"), (_CommandNameHasValue ? Convert.ToString(_CommandName) : "<not set>"), (_CommandIdHasValue ? Convert.ToString(_CommandId) : "<not set>"));
	}
}
}
