using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	///<summary>Pelmedex.Ipa.SkillTypeDefDataContract</summary>
	public class SkillTypeDefDataContract: BaseTypeDefDataContract, ISpgInitialValues
	{

		/// <summary>
		/// JSON member names shared by the reader and the writer; renaming one breaks the round
		/// trip.
		/// </summary>
		private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";

		private List<string> _InitialValues = null;
		/// <summary>
		/// Distinguishes an unassigned InitialValues from one explicitly set to null.
		/// </summary>
		private bool _InitialValuesHasValue;
		private SkillDataValidationRulesDataContract _Rules = null;
		private bool _RulesHasValue;

		/// <summary>Default constructor for SkillTypeDefDataContract.</summary>
		public SkillTypeDefDataContract()
		{
			// Fixes the __type value this instance reports as its own type.
			__TypeValue = "urn:pelmedex.com:ipa:skillTypeDef";
		}

		/// <summary>
		/// The base fields are read first; each field here is set only when present, so absent
		/// members stay unset.
		/// </summary>
		protected SkillTypeDefDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<List<string>>(_InitialValuesPropertyName, v => InitialValues = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.None, "SkillTypeDefDataContract");
			// Rules is built through SkillDataValidationRulesDataContract.ConvertFromJson, so its
			// registered subtypes are respected.
			json.SetValue<SkillDataValidationRulesDataContract>(_RulesPropertyName, v => Rules = v, o0 => JsonConverters.ToObject<SkillDataValidationRulesDataContract>(o0, SkillDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.None, "SkillTypeDefDataContract");
		}

		/// <summary>Pelmedex.Ipa.SkillTypeDefDataContract.InitialValues : [string]</summary>
		public List<string> InitialValues
		{
			set
			{
				// Any assignment, including null, marks the field for serialization.
				_InitialValues = value;
				_InitialValuesHasValue = true;
			}
			get { return _InitialValues; }
		}

		/// <summary>True, if InitialValues has been set.</summary>
		public bool InitialValuesHasValue
		{
			get { return _InitialValuesHasValue; }
		}

		/// <summary>Pelmedex.Ipa.SkillTypeDefDataContract.Rules : SkillDataValidationRulesDataContract</summary>
		public SkillDataValidationRulesDataContract Rules
		{
			set
			{
				_Rules = value;
				_RulesHasValue = true;
			}
			get { return _Rules; }
		}

		/// <summary>True, if Rules has been set.</summary>
		public bool RulesHasValue
		{
			get { return _RulesHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each member is emitted only when its HasValue flag is true, after the base members.
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Static registry of subclass factories keyed by __type; there is no synchronization.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SkillTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SkillTypeDefDataContract>>();

		public static SkillTypeDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Creates a new SkillTypeDefDataContract object from JSON data.</summary>
		/// <returns>The new SkillTypeDefDataContract object.</returns>
		/// <param name="json">JSON data representing a SkillTypeDefDataContract object.</param>
		public static SkillTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, SkillTypeDefDataContract> factory;
			// A missing or unregistered __type yields a plain SkillTypeDefDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new SkillTypeDefDataContract(json);
		}

		/// <summary>Registers a function that creates instances of a subclass of SkillTypeDefDataContract from JSON data.</summary>
		/// <param name="typeName">The value of the __type property for the subclass.</param>
		/// <param name="factory">A function that creates an instance, given JSON data.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SkillTypeDefDataContract> factory)
		{
			// A duplicate typeName replaces the earlier factory; the base class receives the same
			// registration.
			_SubtypeFactories[typeName] = factory;
			BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>Returns a string that represents the current SkillTypeDefDataContract object.</summary>
		/// <returns>A string that represents the current SkillTypeDefDataContract object.</returns>
		public override string ToString()
		{
			// Fields that were never set print "<not set>"; set values are shown through
			// Convert.ToString.
			return string.Format(
				"[SkillTypeDefDataContract: InitialValues='{0}', Rules='{1}']",
				(_InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>"),
				(_RulesHasValue ? Convert.ToString(_Rules) : "<not set>")
			);
		}
	} // End of class SkillTypeDefDataContract
} // End of namespace PELMEDEX.ICWS.Ipa
