using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	///<summary>Pelmedex.Ipa.SkillPropDefDataContract</summary>
	public class SkillPropDefDataContract: BasePropDefBasicSimpleDataContract, ISpgInitialValues
	{

		/// <summary>
		/// JSON member names; they must match the wire format exactly, since both the reading
		/// constructor and AddMembers use them.
		/// </summary>
		private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";

		private List<string> _InitialValues = null;
		/// <summary>
		/// Tracks whether InitialValues was assigned, so an explicit null is told apart from a
		/// field that was never set.
		/// </summary>
		private bool _InitialValuesHasValue;
		private SkillDataValidationRulesDataContract _Rules = null;
		private bool _RulesHasValue;

		/// <summary>Default constructor for SkillPropDefDataContract.</summary>
		public SkillPropDefDataContract()
		{
			// Fixes the __type value this instance reports as its own type.
			__TypeValue = "urn:pelmedex.com:ipa:skillPropDef";
		}

		/// <summary>
		/// Reads the base fields first, then this class's own fields; each setter runs only when
		/// SetValue supplies a value, so absent members keep their HasValue flag false.
		/// </summary>
		protected SkillPropDefDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<List<string>>(_InitialValuesPropertyName, v => InitialValues = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.None, "SkillPropDefDataContract");
			json.SetValue<SkillDataValidationRulesDataContract>(_RulesPropertyName, v => Rules = v, o0 => JsonConverters.ToObject<SkillDataValidationRulesDataContract>(o0, SkillDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.None, "SkillPropDefDataContract");
		}

		/// <summary>Pelmedex.Ipa.SkillPropDefDataContract.InitialValues : [string]</summary>
		public List<string> InitialValues
		{
			// Assigning null still marks the field as set, so it is written out rather than
			// omitted.
			set
			{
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

		/// <summary>Pelmedex.Ipa.SkillPropDefDataContract.Rules : SkillDataValidationRulesDataContract</summary>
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
			// The HasValue flag decides whether the member is emitted at all; the base members
			// come first, so their order precedes these.
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Maps a __type value to the factory for a registered subclass; shared by all instances,
		/// with no locking around it.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SkillPropDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SkillPropDefDataContract>>();

		public static SkillPropDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Creates a new SkillPropDefDataContract object from JSON data.</summary>
		/// <returns>The new SkillPropDefDataContract object.</returns>
		/// <param name="json">JSON data representing a SkillPropDefDataContract object.</param>
		public static SkillPropDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// With no __type, or one that has no registered factory, this class itself is built
			// from the data.
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, SkillPropDefDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new SkillPropDefDataContract(json);
		}

		/// <summary>Registers a function that creates instances of a subclass of SkillPropDefDataContract from JSON data.</summary>
		/// <param name="typeName">The value of the __type property for the subclass.</param>
		/// <param name="factory">A function that creates an instance, given JSON data.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SkillPropDefDataContract> factory)
		{
			// A later registration under the same typeName replaces the earlier one. The base
			// class is told too, so parsing through the base type also yields the subclass.
			_SubtypeFactories[typeName] = factory;
			BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>Returns a string that represents the current SkillPropDefDataContract object.</summary>
		/// <returns>A string that represents the current SkillPropDefDataContract object.</returns>
		public override string ToString()
		{
			// Unset fields print as "<not set>", so they can be told apart from set-but-null
			// values, which print as empty.
			return string.Format(
				"[SkillPropDefDataContract: InitialValues='{0}', Rules='{1}']",
				(_InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>"),
				(_RulesHasValue ? Convert.ToString(_Rules) : "<not set>")
			);
		}
	} // End of class SkillPropDefDataContract
} // End of namespace PELMEDEX.ICWS.Ipa
