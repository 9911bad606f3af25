/*
 * Holds one integer setting as four JSON members: its own value, the value in effect, an inherited
 * value and a list of inheritance sources. Each member has a backing field and a has-value flag
 * that only its setter raises, so "never assigned" stays distinct from "assigned null". Reading
 * runs from CreateFromJson through ConvertFromJson, which either calls a factory registered for
 * the JSON type name or falls back to the protected constructor. Writing runs through AddMembers,
 * which hands each value and its flag to the builder after the base members.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Configuration
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	public class InheritableIntPropertyDataContract : DataContractBase
	{
		/// <summary>
		/// These JSON member names are shared by the reading constructor and AddMembers, so
		/// changing one here changes both directions together.
		/// </summary>
		private const string _ActualValuePropertyName = "actualValue";
		private const string _EffectiveValuePropertyName = "effectiveValue";
		private const string _InheritedValuePropertyName = "inheritedValue";
		private const string _InheritedFromPropertyName = "inheritedFrom";
		
		/// <summary>
		/// The flag starts false, and only the property setter sets it true, even when the value
		/// assigned is null.
		/// </summary>
		private int? _ActualValue;
		private bool _ActualValueHasValue = false;
		
		private int? _EffectiveValue;
		private bool _EffectiveValueHasValue = false;
		
		private int? _InheritedValue;
		private bool _InheritedValueHasValue = false;
		
		/// <summary>
		/// This stays null until it is assigned. A list read from JSON holds one element per array
		/// entry.
		/// </summary>
		private global::System.Collections.Generic.List<InheritedIntDataContract> _InheritedFrom;
		private bool _InheritedFromHasValue = false;
		
		
		public InheritableIntPropertyDataContract() : base()
		{}

		/// <summary>
		/// The base constructor reads the same dictionary first. The four members are then stored
		/// through the property setters, which is what raises their has-value flags. This
		/// constructor is reached from ConvertFromJson or from a subtype's factory.
		/// </summary>
		protected InheritableIntPropertyDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
{
			json.SetValue(_ActualValuePropertyName, v => { this.ActualValue = v; }, JsonConverters.ToNullableInt32, JsonBuilderOptions.AllowNullValue, "InheritableIntPropertyDataContract");
			json.SetValue(_EffectiveValuePropertyName, v => { this.EffectiveValue = v; }, JsonConverters.ToNullableInt32, JsonBuilderOptions.AllowNullValue, "InheritableIntPropertyDataContract");
			json.SetValue(_InheritedValuePropertyName, v => { this.InheritedValue = v; }, JsonConverters.ToNullableInt32, JsonBuilderOptions.AllowNullValue, "InheritableIntPropertyDataContract");
			// The converter nests. The array becomes a List, and each element is built by
			// InheritedIntDataContract.ConvertFromJson, so subtypes registered there apply here
			// too.
			json.SetValue(_InheritedFromPropertyName, v => { this.InheritedFrom = v; }, json0 => JsonConverters.ToList(json0, json1 => JsonConverters.ToObject<InheritedIntDataContract>(json1, InheritedIntDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNullValue, "InheritableIntPropertyDataContract");
		}

		public int? ActualValue
		{
			get
			{
				return _ActualValue;
			}
			// Assigning null still raises the flag. After ActualValue = null, ActualValueHasValue
			// is true and ToString shows ActualValue='' rather than <not set>.
			set
			{
				_ActualValue = value;
				_ActualValueHasValue = true;
			}
		}
		
		/// <summary>
		/// This is read-only, and nothing resets the flag to false once it is set.
		/// </summary>
		public bool ActualValueHasValue
		{
			get
			{
				return _ActualValueHasValue;
			}
		}
		
		public int? EffectiveValue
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
		
		public int? InheritedValue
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
		
		public global::System.Collections.Generic.List<InheritedIntDataContract> InheritedFrom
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
		/// Base members are added first, then these four, each with its flag and its serializer.
		/// The list is serialized by applying SerializeDataContract to each element.
		/// </summary>
		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ActualValuePropertyName, _ActualValue, _ActualValueHasValue, JsonBuilderOptions.AllowNullValue, JsonBuilder.SerializeInt);
			builder.AddMember(_EffectiveValuePropertyName, _EffectiveValue, _EffectiveValueHasValue, JsonBuilderOptions.AllowNullValue, JsonBuilder.SerializeInt);
			builder.AddMember(_InheritedValuePropertyName, _InheritedValue, _InheritedValueHasValue, JsonBuilderOptions.AllowNullValue, JsonBuilder.SerializeInt);
			builder.AddMember(_InheritedFromPropertyName, _InheritedFrom, _InheritedFromHasValue, JsonBuilderOptions.AllowNullValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static InheritableIntPropertyDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// This is static, so every caller in the process shares the same registrations, keyed by
		/// JSON type name.
		/// </summary>
		private static readonly Dictionary<string, Func<global::System.Collections.Generic.IDictionary<string, object>, InheritableIntPropertyDataContract>> _SubtypeFactories = new Dictionary<string, Func<global::System.Collections.Generic.IDictionary<string, object>, InheritableIntPropertyDataContract>>();

		/// <summary>
		/// If type "X" has a registered factory, that factory builds the object. With a null name
		/// or an unregistered one, this class is built, so an unknown subtype still loads its
		/// common members.
		/// </summary>
		public static InheritableIntPropertyDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<global::System.Collections.Generic.IDictionary<string, object>, InheritableIntPropertyDataContract> factory;
			if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new InheritableIntPropertyDataContract(json);
		}

		/// <summary>
		/// The indexer replaces any earlier factory registered under the same name. A null name
		/// throws ArgumentNullException from Dictionary.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, InheritableIntPropertyDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Unset members print as &lt;not set&gt;. InheritedFrom prints through List's own
		/// ToString, which gives its type name rather than its items.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[InheritableIntPropertyDataContract: ActualValue='{0}', EffectiveValue='{1}', InheritedValue='{2}', InheritedFrom='{3}']", _ActualValueHasValue ? Convert.ToString(_ActualValue) : "<not set>", _EffectiveValueHasValue ? Convert.ToString(_EffectiveValue) : "<not set>", _InheritedValueHasValue ? Convert.ToString(_InheritedValue) : "<not set>", _InheritedFromHasValue ? Convert.ToString(_InheritedFrom) : "<not set>");
		}
	}
}
#pragma warning restore 1591
