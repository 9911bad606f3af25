/*
 * Carries one optional boolean, On, under the JSON key "on", with a flag recording whether it was
 * assigned. Unlike the other contracts in this set, both reading and writing pass
 * JsonBuilderOptions.None instead of IgnoreNull. Parsing, subtype lookup and registration follow
 * the same pattern as the rest.
 */
#pragma warning disable 1591

using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	public class HoldParametersDataContract
		: global::PELMEDEX.WebServices.Core.DataContractBase
	{
		// Constructors

		public HoldParametersDataContract()
		{
		}
		
		protected HoldParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{

			// JsonBuilderOptions.None is passed here and again in AddMembers; keep the two in step
			// when changing either.
			json.SetValue(
				_OnPropertyName,
				v => On = v,
				global::PELMEDEX.WebServices.Core.JsonConverters.ToBoolean,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None,
				"HoldParametersDataContract");
		}

		// Instance Properties

		public bool On
		{
			get
			{
				return _On;
			}
			// The flag separates an explicit false from the default false of a new instance. new
			// HoldParametersDataContract() reports OnHasValue as false, while On = false sets it
			// to true.
			set
			{
				_On = value;
				_OnHasValue = true;
			}
		}

		public bool OnHasValue
		{
			get
			{
				return _OnHasValue;
			}
		}

		// Instance Methods

		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The flag travels with the value, so the builder can tell an assigned false from an
			// unassigned one.
			builder.AddMember(
				_OnPropertyName,
				_On,
				_OnHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
		}

		// Static Methods

		public static HoldParametersDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(
				global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		public static HoldParametersDataContract ConvertFromJson(
			global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>,
				HoldParametersDataContract> factory;
			// The factory is used only when the type name is non-null and registered; otherwise a
			// plain instance is built from the same dictionary.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new HoldParametersDataContract(json);
		}

		public static void RegisterSubtype(
			string typeName,
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>,
				HoldParametersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		// Overrides

		public override string ToString()
		{
			// Convert.ToString(bool) gives "True" or "False".
			return string.Format("[HoldParametersDataContract: " +
				"On='{0}']",
				_OnHasValue ? Convert.ToString(_On) : "<not set>");
		}

		// Members

		private const string _OnPropertyName = "on";

		private bool _On;
		private bool _OnHasValue;

		private static readonly global::System.Collections.Generic.Dictionary<string,
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HoldParametersDataContract>>
			_SubtypeFactories = new global::System.Collections.Generic.Dictionary<string,
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HoldParametersDataContract>>();
	}
}
