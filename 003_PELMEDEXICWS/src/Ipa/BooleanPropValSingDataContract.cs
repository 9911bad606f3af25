/*
 * Holds a single nullable boolean as a property value and maps it to and from JSON under "val".
 * The JSON constructor assigns through the Val setter, so the HasValue flag follows what was read,
 * and AddMembers adds the value with that flag after the base members. ConvertFromJson uses a
 * factory registered for the JSON type name and otherwise constructs this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class BooleanPropValSingDataContract : BasePropValSingDataContract, ISpgValForBooleanSing
	{
		private const string _ValPropertyName = "val";
		private bool? _Val;
		private bool _ValHasValue;

		public BooleanPropValSingDataContract()
			: base()
		{
			__TypeValue = "urn:pelmedex.com:ipa:booleanPropValSing";
		}

		protected BooleanPropValSingDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// IgnoreNull is passed to SetValue, and whenever the setter runs the value counts as
			// set even if it is null.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IgnoreNull, "BooleanPropValSingDataContract");
		}

		public bool? Val
		{
			get { return _Val; }
			set { _Val = value; _ValHasValue = true; }
		}
		public bool ValHasValue
		{
			get { return _ValHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeBoolean);
		}

		public new static BooleanPropValSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static BooleanPropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, BooleanPropValSingDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new BooleanPropValSingDataContract(json);
		}

		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BooleanPropValSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePropValSingDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// A value set to null prints as an empty string because Convert.ToString yields that
			// for a null boxed value, while a never-assigned value prints "<not set>".
			return string.Format("[BooleanPropValSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, BooleanPropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BooleanPropValSingDataContract>>();
	}
}
