using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	///<summary>Pelmedex.Ipa.SkillPropValSingDataContract</summary>
	public class SkillPropValSingDataContract: BasePropValSingDataContract, ISpgValForStringSing
	{

		private const string _ValPropertyName = "val";

		private string _Val = null;
		/// <summary>
		/// Separates "never assigned" from "assigned null"; only a set value is serialized.
		/// </summary>
		private bool _ValHasValue;

		/// <summary>Default constructor for SkillPropValSingDataContract.</summary>
		public SkillPropValSingDataContract()
		{
			// Fixes the __type value this instance reports as its own type.
			__TypeValue = "urn:pelmedex.com:ipa:skillPropValSing";
		}

		protected SkillPropValSingDataContract(IDictionary<string, object> json) : base(json)
		{
			// Val is assigned only if SetValue delivers the member, which leaves ValHasValue false
			// otherwise.
			json.SetValue<string>(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.None, "SkillPropValSingDataContract");
		}

		/// <summary>Pelmedex.Ipa.SkillPropValSingDataContract.Val : string</summary>
		public string Val
		{
			set
			{
				// Setting null still counts as set and is written out.
				_Val = value;
				_ValHasValue = true;
			}
			get { return _Val; }
		}

		/// <summary>True, if Val has been set.</summary>
		public bool ValHasValue
		{
			get { return _ValHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Skipped entirely when ValHasValue is false; the base members are emitted first.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Registry of subclass factories, keyed by __type; shared statically, with no locking.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SkillPropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SkillPropValSingDataContract>>();

		public static SkillPropValSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Creates a new SkillPropValSingDataContract object from JSON data.</summary>
		/// <returns>The new SkillPropValSingDataContract object.</returns>
		/// <param name="json">JSON data representing a SkillPropValSingDataContract object.</param>
		public static SkillPropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, SkillPropValSingDataContract> factory;
			// Falls back to this class when __type is absent or unregistered.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new SkillPropValSingDataContract(json);
		}

		/// <summary>Registers a function that creates instances of a subclass of SkillPropValSingDataContract from JSON data.</summary>
		/// <param name="typeName">The value of the __type property for the subclass.</param>
		/// <param name="factory">A function that creates an instance, given JSON data.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SkillPropValSingDataContract> factory)
		{
			// Overwrites any earlier factory for typeName and mirrors the registration into the
			// base class registry.
			_SubtypeFactories[typeName] = factory;
			BasePropValSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>Returns a string that represents the current SkillPropValSingDataContract object.</summary>
		/// <returns>A string that represents the current SkillPropValSingDataContract object.</returns>
		public override string ToString()
		{
			return string.Format(
				"[SkillPropValSingDataContract: Val='{0}']",
				(_ValHasValue ? Convert.ToString(_Val) : "<not set>")
			);
		}
	} // End of class SkillPropValSingDataContract
} // End of namespace PELMEDEX.ICWS.Ipa
