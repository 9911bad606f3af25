/*
 * Holds the optional inputs for creating a consult and converts them to and from JSON objects.
 * Each of the four values sits in a field paired with a flag that only the property setter raises,
 * so an unassigned value can be told apart from one set to null or its default. The JSON
 * constructor fills values through those setters, and AddMembers hands each value with its flag to
 * a JsonBuilder. ConvertFromJson picks either a registered subtype factory or this class, by the
 * object's type name.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	public class CreateConsultParametersDataContract : DataContractBase
	{
		/// <summary>
		/// JSON keys shared by the reading constructor and AddMembers; changing one changes both
		/// the key that is accepted and the key that is produced.
		/// </summary>
		const string _TargetPropertyName = "target";
		const string _QueueIDPropertyName = "queueID";
		const string _CallMadeStagePropertyName = "callMadeStage";
		const string _AdditionalAttributesPropertyName = "additionalAttributes";
		/// <summary>
		/// Each value field below is followed by its HasValue flag; the flag stays false until the
		/// property setter runs, even when that setter is given null.
		/// </summary>
		string _Target;
		bool _TargetHasValue;
		PELMEDEX.ICWS.Queues.QueueIdDataContract _QueueID;
		bool _QueueIDHasValue;
		CallMadeStorageTypesDataContract _CallMadeStage;
		bool _CallMadeStageHasValue;
		Dictionary<string, string> _AdditionalAttributes;
		bool _AdditionalAttributesHasValue;

		public CreateConsultParametersDataContract()
			: base()
		{
		}

		/// <summary>
		/// Runs the base constructor on the same dictionary first, then reads target, queueID,
		/// callMadeStage and additionalAttributes in that order, each through its converter and
		/// then its public setter, so every value stored here also raises its flag. The queue ID is
		/// built by QueueIdDataContract.ConvertFromJson, and the attributes are built as a
		/// string-to-string dictionary.
		/// </summary>
		protected CreateConsultParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_TargetPropertyName,
			              v => Target = v,
			              JsonConverters.ToString,
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateConsultParametersDataContract");
			json.SetValue(_QueueIDPropertyName,
			              v => QueueID = v,
			              o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Queues.QueueIdDataContract>(o0, PELMEDEX.ICWS.Queues.QueueIdDataContract.ConvertFromJson),
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateConsultParametersDataContract");
			json.SetValue(_CallMadeStagePropertyName,
			              v => CallMadeStage = v,
			              JsonSerializedEnumConverters.ToCallMadeStorageTypesDataContract,
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateConsultParametersDataContract");
			json.SetValue(_AdditionalAttributesPropertyName,
			              v => AdditionalAttributes = v,
			              o0 => JsonConverters.ToDictionary(o0, JsonConverters.ToString),
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateConsultParametersDataContract");
		}

		public string Target
		{
			get
			{
				return _Target;
			}
			set
			{
				_Target = value;
				_TargetHasValue = true;
			}
		}

		public bool TargetHasValue
		{
			get
			{
				return _TargetHasValue;
			}
		}

		public PELMEDEX.ICWS.Queues.QueueIdDataContract QueueID
		{
			get
			{
				return _QueueID;
			}
			set
			{
				_QueueID = value;
				_QueueIDHasValue = true;
			}
		}

		public bool QueueIDHasValue
		{
			get
			{
				return _QueueIDHasValue;
			}
		}

		public CallMadeStorageTypesDataContract CallMadeStage
		{
			get
			{
				return _CallMadeStage;
			}
			set
			{
				_CallMadeStage = value;
				_CallMadeStageHasValue = true;
			}
		}

		public bool CallMadeStageHasValue
		{
			get
			{
				return _CallMadeStageHasValue;
			}
		}

		public Dictionary<string, string> AdditionalAttributes
		{
			get
			{
				return _AdditionalAttributes;
			}
			set
			{
				_AdditionalAttributes = value;
				_AdditionalAttributesHasValue = true;
			}
		}

		public bool AdditionalAttributesHasValue
		{
			get
			{
				return _AdditionalAttributesHasValue;
			}
		}

		/// <summary>
		/// Lets the base type add its members before this type's four, each passed with its
		/// HasValue flag so the builder can tell unset values apart; for example, after setting
		/// only Target, the other three are passed in with a false flag.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_TargetPropertyName, _Target, _TargetHasValue, JsonBuilderOptions.FailIfExistingValue, JsonBuilder.SerializeString);
			builder.AddMember(_QueueIDPropertyName, _QueueID, _QueueIDHasValue, JsonBuilderOptions.FailIfExistingValue, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CallMadeStagePropertyName, _CallMadeStage, _CallMadeStageHasValue, JsonBuilderOptions.FailIfExistingValue,
			                  v0 => JsonSerializedEnumConverters.Serialize(v0));
			builder.AddMember(_AdditionalAttributesPropertyName,
			                  _AdditionalAttributes,
			                  _AdditionalAttributesHasValue,
			                  JsonBuilderOptions.FailIfExistingValue,
			                  dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
		}

		public static CreateConsultParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A type name registered through RegisterSubtype selects that factory; a missing name, or
		/// one with no factory, falls back to this class's JSON constructor.
		/// </summary>
		public static CreateConsultParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CreateConsultParametersDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new CreateConsultParametersDataContract(json);
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, CreateConsultParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CreateConsultParametersDataContract>>();

		/// <summary>
		/// Assigning through the indexer means a later registration under the same name replaces
		/// the earlier factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateConsultParametersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Unset values print as &lt;not set&gt;; set ones go through Convert.ToString, so a value
		/// set to null prints as an empty string instead.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[CreateConsultParametersDataContract: Target='{0}', QueueID='{1}', CallMadeStage='{2}', AdditionalAttributes='{3}']",
			                     _TargetHasValue ? Convert.ToString(_Target) : "<not set>", _QueueIDHasValue ? Convert.ToString(_QueueID) : "<not set>", _CallMadeStageHasValue ? Convert.ToString(_CallMadeStage) : "<not set>", _AdditionalAttributesHasValue ? Convert.ToString(_AdditionalAttributes) : "<not set>");
		}
	}
}
