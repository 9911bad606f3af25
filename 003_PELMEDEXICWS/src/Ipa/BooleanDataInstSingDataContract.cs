/*
 * Holds a single nullable boolean value for a data instance and moves it to and from JSON. The
 * JSON constructor reads the "val" member through the Val setter, AddMembers writes it back after
 * the base members, and ConvertFromJson picks a registered subtype factory by the JSON type name
 * before falling back to this class. Val and its flag together tell an unset value apart from one
 * explicitly set to null.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	public class BooleanDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForBooleanSing
	{
		private const string _ValPropertyName = "val";
		private bool? _Val;
		private bool _ValHasValue;

		public BooleanDataInstSingDataContract()
			: base()
		{
			__TypeValue = "urn:pelmedex.com:ipa:booleanDataInstSing";
		}

		protected BooleanDataInstSingDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IgnoreNull, "BooleanDataInstSingDataContract");
		}

		public bool? Val
		{
			get { return _Val; }
			// Any assignment, including null, marks the value as set, so AddMember gets the flag
			// and ToString prints a null value as an empty string rather than "<not set>".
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

		public new static BooleanDataInstSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static BooleanDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, BooleanDataInstSingDataContract> factory;
				// Only a type name registered through RegisterSubtype is dispatched; a missing or
				// unknown name builds this class.
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new BooleanDataInstSingDataContract(json);
		}

		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BooleanDataInstSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[BooleanDataInstSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, BooleanDataInstSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BooleanDataInstSingDataContract>>();
	}
}
