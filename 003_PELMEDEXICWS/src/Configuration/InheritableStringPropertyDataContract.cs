/*
 * Holds one string setting as four JSON members: its own, effective and inherited text, plus a
 * list of the sources it inherits from. It follows the same scheme as the integer variant, with a
 * value field and a has-value flag per member that only the setter raises. The protected
 * constructor reads the members out of a parsed dictionary, and AddMembers writes them back.
 * ConvertFromJson decides between a registered subtype factory and this class using the JSON type
 * name.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Configuration
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	public class InheritableStringPropertyDataContract : DataContractBase
	{
		/// <summary>
		/// Both reading and writing use these names, so the JSON key for each member is defined
		/// only here.
		/// </summary>
		private const string _ActualValuePropertyName = "actualValue";
		private const string _EffectiveValuePropertyName = "effectiveValue";
		private const string _InheritedValuePropertyName = "inheritedValue";
		private const string _InheritedFromPropertyName = "inheritedFrom";
		
		/// <summary>
		/// A null string here is ambiguous on its own, so the flag below records whether the setter
		/// ran.
		/// </summary>
		private string _ActualValue;
		private bool _ActualValueHasValue = false;
		
		private string _EffectiveValue;
		private bool _EffectiveValueHasValue = false;
		
		private string _InheritedValue;
		private bool _InheritedValueHasValue = false;
		
		/// <summary>
		/// Each element is an InheritedStringDataContract. The field is null until it is assigned.
		/// </summary>
		private global::System.Collections.Generic.List<InheritedStringDataContract> _InheritedFrom;
		private bool _InheritedFromHasValue = false;
		
		
		public InheritableStringPropertyDataContract() : base()
		{}

		/// <summary>
		/// Calls base(json) before reading its own members, then assigns each member through its
		/// setter so that the flags get set. Subtype factories can chain to this constructor to
		/// reuse that reading.
		/// </summary>
		protected InheritableStringPropertyDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
{
			json.SetValue(_ActualValuePropertyName, v => { this.ActualValue = v; }, JsonConverters.ToString, JsonBuilderOptions.AllowNullValue, "InheritableStringPropertyDataContract");
			json.SetValue(_EffectiveValuePropertyName, v => { this.EffectiveValue = v; }, JsonConverters.ToString, JsonBuilderOptions.AllowNullValue, "InheritableStringPropertyDataContract");
			json.SetValue(_InheritedValuePropertyName, v => { this.InheritedValue = v; }, JsonConverters.ToString, JsonBuilderOptions.AllowNullValue, "InheritableStringPropertyDataContract");
			// The converter turns the array into a List and passes each element through
			// InheritedStringDataContract.ConvertFromJson.
			json.SetValue(_InheritedFromPropertyName, v => { this.InheritedFrom = v; }, json0 => JsonConverters.ToList(json0, json1 => JsonConverters.ToObject<InheritedStringDataContract>(json1, InheritedStringDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNullValue, "InheritableStringPropertyDataContract");
		}

		public string ActualValue
		{
			get
			{
				return _ActualValue;
			}
			// Any assignment, null included, marks the member as set, and nothing clears the mark
			// afterwards.
			set
			{
				_ActualValue = value;
				_ActualValueHasValue = true;
			}
		}
		
		public bool ActualValueHasValue
		{
			get
			{
				return _ActualValueHasValue;
			}
		}
		
		public string EffectiveValue
		{
			get
			{
				return _EffectiveValue;
			}
			set
			{
				_EffectiveValue = value;
				_EffectiveValueHasValue = true;
			}
		}
		
		public bool EffectiveValueHasValue
		{
			get
			{
				return _EffectiveValueHasValue;
			}
		}
		
		public string InheritedValue
		{
			get
			{
				return _InheritedValue;
			}
			set
			{
				_InheritedValue = value;
				_InheritedValueHasValue = true;
			}
		}
		
		public bool InheritedValueHasValue
		{
			get
			{
				return _InheritedValueHasValue;
			}
		}
		
		public global::System.Collections.Generic.List<InheritedStringDataContract> InheritedFrom
		{
			get
			{
				return _InheritedFrom;
			}
			set
			{
				_InheritedFrom = value;
				_InheritedFromHasValue = true;
			}
		}
		
		public bool InheritedFromHasValue
		{
			get
			{
				return _InheritedFromHasValue;
			}
		}
		

		/// <summary>
		/// Calls base.AddMembers first, then passes each of the four members with its flag to the
		/// builder. The strings use SerializeString, and the list applies SerializeDataContract to
		/// each element.
		/// </summary>
		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ActualValuePropertyName, _ActualValue, _ActualValueHasValue, JsonBuilderOptions.AllowNullValue, JsonBuilder.SerializeString);
			builder.AddMember(_EffectiveValuePropertyName, _EffectiveValue, _EffectiveValueHasValue, JsonBuilderOptions.AllowNullValue, JsonBuilder.SerializeString);
			builder.AddMember(_InheritedValuePropertyName, _InheritedValue, _InheritedValueHasValue, JsonBuilderOptions.AllowNullValue, JsonBuilder.SerializeString);
			builder.AddMember(_InheritedFromPropertyName, _InheritedFrom, _InheritedFromHasValue, JsonBuilderOptions.AllowNullValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static InheritableStringPropertyDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// This registry is static and keyed by JSON type name, so one registration serves every
		/// later conversion in the process.
		/// </summary>
		private static readonly Dictionary<string, Func<global::System.Collections.Generic.IDictionary<string, object>, InheritableStringPropertyDataContract>> _SubtypeFactories = new Dictionary<string, Func<global::System.Collections.Generic.IDictionary<string, object>, InheritableStringPropertyDataContract>>();

		/// <summary>
		/// A null or unregistered type name falls back to this class. For example, a JSON object
		/// naming a subtype nobody registered still yields an InheritableStringPropertyDataContract
		/// with the four members filled in.
		/// </summary>
		public static InheritableStringPropertyDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<global::System.Collections.Generic.IDictionary<string, object>, InheritableStringPropertyDataContract> factory;
			if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new InheritableStringPropertyDataContract(json);
		}

		/// <summary>
		/// A second registration under the same name overwrites the first. A null name makes
		/// Dictionary throw ArgumentNullException.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, InheritableStringPropertyDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// A member that was set to null prints as '' because string.Format renders a null argument
		/// as empty, while a member never set prints as &lt;not set&gt;.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[InheritableStringPropertyDataContract: ActualValue='{0}', EffectiveValue='{1}', InheritedValue='{2}', InheritedFrom='{3}']", _ActualValueHasValue ? Convert.ToString(_ActualValue) : "<not set>", _EffectiveValueHasValue ? Convert.ToString(_EffectiveValue) : "<not set>", _InheritedValueHasValue ? Convert.ToString(_InheritedValue) : "<not set>", _InheritedFromHasValue ? Convert.ToString(_InheritedFrom) : "<not set>");
		}
	}
}
#pragma warning restore 1591
