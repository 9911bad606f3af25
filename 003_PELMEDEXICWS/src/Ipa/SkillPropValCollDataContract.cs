using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	///<summary>Pelmedex.Ipa.SkillPropValCollDataContract</summary>
	public class SkillPropValCollDataContract: BasePropValCollDataContract, ISpgItemsForStringColl
	{

		private const string _ItemsPropertyName = "items";

		/// <summary>
		/// Each element is a full data contract, read and written through
		/// StringDataInstCollItemDataContract.
		/// </summary>
		private List<StringDataInstCollItemDataContract> _Items = null;
		/// <summary>
		/// False until Items is assigned, even to null; only then is "items" written.
		/// </summary>
		private bool _ItemsHasValue;

		/// <summary>Default constructor for SkillPropValCollDataContract.</summary>
		public SkillPropValCollDataContract()
		{
			// Fixes the __type value this instance reports as its own type.
			__TypeValue = "urn:pelmedex.com:ipa:skillPropValColl";
		}

		protected SkillPropValCollDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each list element goes through StringDataInstCollItemDataContract.ConvertFromJson,
			// so registered item subtypes are honored per element.
			json.SetValue<List<StringDataInstCollItemDataContract>>(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList<StringDataInstCollItemDataContract>(o0, o1 => JsonConverters.ToObject<StringDataInstCollItemDataContract>(o1, StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.None, "SkillPropValCollDataContract");
		}

		/// <summary>Pelmedex.Ipa.SkillPropValCollDataContract.Items : [StringDataInstCollItemDataContract]</summary>
		public List<StringDataInstCollItemDataContract> Items
		{
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
			get { return _Items; }
		}

		/// <summary>True, if Items has been set.</summary>
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The list and each item are written only when ItemsHasValue is true; the base members
			// are added first.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<StringDataInstCollItemDataContract>(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Maps a __type value to the factory for a registered subclass; shared statically, with no
		/// locking.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SkillPropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SkillPropValCollDataContract>>();

		public static SkillPropValCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Creates a new SkillPropValCollDataContract object from JSON data.</summary>
		/// <returns>The new SkillPropValCollDataContract object.</returns>
		/// <param name="json">JSON data representing a SkillPropValCollDataContract object.</param>
		public static SkillPropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, SkillPropValCollDataContract> factory;
			// Unknown or missing __type values fall back to this class rather than failing.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new SkillPropValCollDataContract(json);
		}

		/// <summary>Registers a function that creates instances of a subclass of SkillPropValCollDataContract from JSON data.</summary>
		/// <param name="typeName">The value of the __type property for the subclass.</param>
		/// <param name="factory">A function that creates an instance, given JSON data.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SkillPropValCollDataContract> factory)
		{
			// Re-registering a typeName overwrites it. The base registry gets the same factory so
			// base-typed parsing resolves the subclass as well.
			_SubtypeFactories[typeName] = factory;
			BasePropValCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>Returns a string that represents the current SkillPropValCollDataContract object.</summary>
		/// <returns>A string that represents the current SkillPropValCollDataContract object.</returns>
		public override string ToString()
		{
			// Unset fields print "<not set>"; for a set list the output comes from
			// Convert.ToString on the list object.
			return string.Format(
				"[SkillPropValCollDataContract: Items='{0}']",
				(_ItemsHasValue ? Convert.ToString(_Items) : "<not set>")
			);
		}
	} // End of class SkillPropValCollDataContract
} // End of namespace PELMEDEX.ICWS.Ipa
