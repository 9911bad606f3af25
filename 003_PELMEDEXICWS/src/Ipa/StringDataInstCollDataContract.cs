using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	///<summary>Pelmedex.Ipa.StringDataInstCollDataContract</summary>
	public class StringDataInstCollDataContract: BaseDataInstCollDataContract, ISpgItemsForStringColl
	{

		private const string _ItemsPropertyName = "items";

		/// <summary>
		/// Items are full contracts read by StringDataInstCollItemDataContract.ConvertFromJson, so
		/// item subtypes are resolved per element.
		/// </summary>
		private List<StringDataInstCollItemDataContract> _Items = null;
		/// <summary>
		/// Stays false until Items is assigned; only then is "items" written.
		/// </summary>
		private bool _ItemsHasValue;

		/// <summary>Default constructor for StringDataInstCollDataContract.</summary>
		public StringDataInstCollDataContract()
		{
			// Fixes the __type value this instance reports as its own type.
			__TypeValue = "urn:pelmedex.com:ipa:stringDataInstColl";
		}

		protected StringDataInstCollDataContract(IDictionary<string, object> json) : base(json)
		{
			// Runs after the base constructor; if "items" is absent, Items stays null and unset.
			json.SetValue<List<StringDataInstCollItemDataContract>>(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList<StringDataInstCollItemDataContract>(o0, o1 => JsonConverters.ToObject<StringDataInstCollItemDataContract>(o1, StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.None, "StringDataInstCollDataContract");
		}

		/// <summary>Pelmedex.Ipa.StringDataInstCollDataContract.Items : [StringDataInstCollItemDataContract]</summary>
		public List<StringDataInstCollItemDataContract> Items
		{
			set
			{
				// Null is accepted and still marks the list as set.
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
			// Written only when ItemsHasValue is true; each item serializes itself as a data
			// contract.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<StringDataInstCollItemDataContract>(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Static __type-to-factory map for subclasses; there is no locking.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, StringDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringDataInstCollDataContract>>();

		public static StringDataInstCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Creates a new StringDataInstCollDataContract object from JSON data.</summary>
		/// <returns>The new StringDataInstCollDataContract object.</returns>
		/// <param name="json">JSON data representing a StringDataInstCollDataContract object.</param>
		public static StringDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StringDataInstCollDataContract> factory;
			// Missing or unknown __type values fall back to this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new StringDataInstCollDataContract(json);
		}

		/// <summary>Registers a function that creates instances of a subclass of StringDataInstCollDataContract from JSON data.</summary>
		/// <param name="typeName">The value of the __type property for the subclass.</param>
		/// <param name="factory">A function that creates an instance, given JSON data.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringDataInstCollDataContract> factory)
		{
			// Later registrations overwrite earlier ones; the base registry is updated too, so
			// base-typed parsing finds the subclass.
			_SubtypeFactories[typeName] = factory;
			BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>Returns a string that represents the current StringDataInstCollDataContract object.</summary>
		/// <returns>A string that represents the current StringDataInstCollDataContract object.</returns>
		public override string ToString()
		{
			return string.Format(
				"[StringDataInstCollDataContract: Items='{0}']",
				(_ItemsHasValue ? Convert.ToString(_Items) : "<not set>")
			);
		}
	} // End of class StringDataInstCollDataContract
} // End of namespace PELMEDEX.ICWS.Ipa
