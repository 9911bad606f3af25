/*
 * Carries the parameters for creating a response call to a callback, extending
 * CreateInteractionParametersDataContract with five values each paired with a HasValue flag. The
 * protected constructor reads base members first and then these, and AddMembers writes them in the
 * same order after base.AddMembers. CallMadeStage is converted by JsonSerializedEnumConverters in
 * both directions, while the rest are strings. ConvertFromJson chooses a registered subtype
 * factory by JSON type name before falling back to this class.
 */
using PELMEDEX.WebServices.Core;
using System.Collections.Generic;
using System;
using System.Runtime.Versioning;

namespace PELMEDEX.ICWS.Interactions.Callback
{
	public class CreateCallbackResponseCallParametersDataContract : CreateInteractionParametersDataContract
	{
		public CreateCallbackResponseCallParametersDataContract() : base()
		{
			// Only the parameterless constructor sets __TypeValue to this type's urn.
			__TypeValue = "urn:pelmedex.com:interactions.callback:createCallbackResponseCallParameters";
		}

		protected CreateCallbackResponseCallParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// ParentInteractionId and Target are passed None. Workgroup, CallMadeStage and
			// AccountCodeId are passed Required.
			json.SetValue(_ParentInteractionIdPropertyName,
				v => ParentInteractionId = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"CreateCallbackResponseCallParametersDataContract");
			json.SetValue(_TargetPropertyName,
				v => Target = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"CreateCallbackResponseCallParametersDataContract");
			json.SetValue(_WorkgroupPropertyName,
				v => Workgroup = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"CreateCallbackResponseCallParametersDataContract");
			// Read with JsonSerializedEnumConverters.ToCallMadeStorageTypesDataContract and
			// written with JsonSerializedEnumConverters.Serialize, so the two must agree on the
			// JSON form of a stage.
			json.SetValue(_CallMadeStagePropertyName,
				v => CallMadeStage = v,
				PELMEDEX.ICWS.Interactions.JsonSerializedEnumConverters.ToCallMadeStorageTypesDataContract,
				JsonBuilderOptions.Required,
				"CreateCallbackResponseCallParametersDataContract");
			json.SetValue(_AccountCodeIdPropertyName,
				v => AccountCodeId = v,
				JsonConverters.ToString,
				JsonBuilderOptions.Required,
				"CreateCallbackResponseCallParametersDataContract");
		}

		public String ParentInteractionId
		{
			get
			{
				return _ParentInteractionId;
			}
		
			set
			{
				_ParentInteractionId = value;
				_ParentInteractionIdHasValue = true;
			}
		}

		public Boolean ParentInteractionIdHasValue
		{
			get
			{
				return _ParentInteractionIdHasValue;
			}
		}

		public String Target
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

		public Boolean TargetHasValue
		{
			get
			{
				return _TargetHasValue;
			}
		}

		public String Workgroup
		{
			get
			{
				return _Workgroup;
			}
		
			set
			{
				_Workgroup = value;
				_WorkgroupHasValue = true;
			}
		}

		public Boolean WorkgroupHasValue
		{
			get
			{
				return _WorkgroupHasValue;
			}
		}

		/// <summary>
		/// Whatever value is assigned, the setter raises the flag. CallMadeStageHasValue, not the
		/// value, therefore tells whether a stage was given, and an unset stage reads as the
		/// field's default.
		/// </summary>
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

		public Boolean CallMadeStageHasValue
		{
			get
			{
				return _CallMadeStageHasValue;
			}
		}

		public String AccountCodeId
		{
			get
			{
				return _AccountCodeId;
			}
		
			set
			{
				_AccountCodeId = value;
				_AccountCodeIdHasValue = true;
			}
		}

		public Boolean AccountCodeIdHasValue
		{
			get
			{
				return _AccountCodeIdHasValue;
			}
		}

		/// <summary>
		/// base.AddMembers runs first. Each member passes the same option used in the constructor,
		/// so reading and writing keep one shape.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ParentInteractionIdPropertyName,
				_ParentInteractionId,
				_ParentInteractionIdHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			builder.AddMember(_TargetPropertyName,
				_Target,
				_TargetHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
			builder.AddMember(_WorkgroupPropertyName,
				_Workgroup,
				_WorkgroupHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);
			builder.AddMember(_CallMadeStagePropertyName,
				_CallMadeStage,
				_CallMadeStageHasValue,
				JsonBuilderOptions.Required,
				PELMEDEX.ICWS.Interactions.JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_AccountCodeIdPropertyName,
				_AccountCodeId,
				_AccountCodeIdHasValue,
				JsonBuilderOptions.Required,
				JsonBuilder.SerializeString);
		}

		public static CreateCallbackResponseCallParametersDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A missing or unregistered type name falls back to this class rather than failing. For
		/// example, JSON with no type name yields a plain
		/// CreateCallbackResponseCallParametersDataContract.
		/// </summary>
		public static CreateCallbackResponseCallParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			String typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CreateCallbackResponseCallParametersDataContract> subtypeFactory;
			if (typeName != null
				&& _SubtypeFactories.TryGetValue(
					typeName,
					out subtypeFactory))
			{
				return subtypeFactory(json);
			}

			return new CreateCallbackResponseCallParametersDataContract(json);
		}

		/// <summary>
		/// A second registration under a name replaces the first here and is forwarded to the base
		/// type's registry as well.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, CreateCallbackResponseCallParametersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Interactions.CreateInteractionParametersDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Unset members show as &lt;not set&gt;, and CallMadeStage is shown through
		/// Convert.ToString on the stored value.
		/// </summary>
		public override String ToString()
		{
			return String.Format(
				"[CreateCallbackResponseCallParametersDataContract: " +
					"ParentInteractionId='{0}', " +
					"Target='{1}', " +
					"Workgroup='{2}', " +
					"CallMadeStage='{3}', " +
					"AccountCodeId='{4}']",
					(_ParentInteractionIdHasValue
						? Convert.ToString(_ParentInteractionId) 
						: "<not set>"),
					(_TargetHasValue
						? Convert.ToString(_Target) 
						: "<not set>"),
					(_WorkgroupHasValue
						? Convert.ToString(_Workgroup) 
						: "<not set>"),
					(_CallMadeStageHasValue
						? Convert.ToString(_CallMadeStage) 
						: "<not set>"),
					(_AccountCodeIdHasValue
						? Convert.ToString(_AccountCodeId) 
						: "<not set>"));
		}

		/// <summary>
		/// Shared by all instances; written by RegisterSubtype and read by ConvertFromJson.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CreateCallbackResponseCallParametersDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, CreateCallbackResponseCallParametersDataContract>>();

		private const String _ParentInteractionIdPropertyName = "parentInteractionId";
		private const String _TargetPropertyName = "target";
		private const String _WorkgroupPropertyName = "workgroup";
		private const String _CallMadeStagePropertyName = "callMadeStage";
		private const String _AccountCodeIdPropertyName = "accountCodeId";

		/// <summary>
		/// All HasValue flags start false and become true only through the property setters.
		/// </summary>
		private String _ParentInteractionId;
		private Boolean _ParentInteractionIdHasValue;
		private String _Target;
		private Boolean _TargetHasValue;
		private String _Workgroup;
		private Boolean _WorkgroupHasValue;
		private CallMadeStorageTypesDataContract _CallMadeStage;
		private Boolean _CallMadeStageHasValue;
		private String _AccountCodeId;
		private Boolean _AccountCodeIdHasValue;
	}
}
