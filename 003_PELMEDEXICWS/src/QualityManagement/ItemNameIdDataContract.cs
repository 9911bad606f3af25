using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>
	/// Pairs each field with a flag that records whether it was ever assigned, so a value never set
	/// can be told apart from one set to null or its default.
	/// </summary>
	public class ItemNameIdDataContract : DataContractBase
	{
		#region Members

		private string _Name;
		/// <summary>
		/// The item's name. This is a read/write property.
		/// </summary>
		public string Name { get { return _Name; } set { _Name = value; _NameHasValue = true; } }

		/// <summary>
		/// Only the Name setter raises this flag and nothing clears it, so once Name is assigned,
		/// even to null, it stays set for the life of the instance.
		/// </summary>
		private bool _NameHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="Name"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool NameHasValue { get { return _NameHasValue; } }

		private string _Id;
		/// <summary>
		/// The item's ID. This is a read/write property.
		/// </summary>
		public string Id { get { return _Id; } set { _Id = value; _IdHasValue = true; } }

		private bool _IdHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="Id"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool IdHasValue { get { return _IdHasValue; } }
		#endregion


		
		#region Constructors and Parsers/Converters/Serializers
		public ItemNameIdDataContract()
		{
		}

		/// <summary>
		/// Creates an instance of the <see cref="ItemNameIdDataContract"/> class based on the properties 
		/// of the specified <paramref name="json" /> object.
		/// </summary>
		/// <param name="json">An object containing properties representing the values of a <see cref="ItemNameIdDataContract"/> instance.</param>
		protected ItemNameIdDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The "ItemNameIdDataContract" argument names this type for the helper's use; each
			// SetValue goes through the Name or Id setter, so a value read from JSON also marks
			// that field as set.
			json.SetValue(_NamePropertyName, (v) => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "ItemNameIdDataContract");

			json.SetValue(_IdPropertyName, (v) => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "ItemNameIdDataContract");

		}


		#region AddMembers
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			// The set flag is passed along with the value so the builder can decide whether the
			// member belongs in the output; a field never assigned is distinguishable from one
			// assigned null.
			builder.AddMember<string>(_NamePropertyName, Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);

			builder.AddMember<string>(_IdPropertyName, Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);

		}
		#endregion



		#region CreateFromJson
		public static ItemNameIdDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		#endregion


		#region ConvertFromJson
		public static ItemNameIdDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A type name in the JSON picks a registered subtype factory; when it is absent or
			// unregistered, the base type is built instead.
			var typeName = json.GetTypeNameOrNull();

			Func<IDictionary<string, object>, ItemNameIdDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new ItemNameIdDataContract(json);
		}
		#endregion
		#endregion


		#region Subtype Factories
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ItemNameIdDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ItemNameIdDataContract>>();

		/// <summary>
		/// A later registration under the same type name replaces the earlier one. The table is a
		/// plain static Dictionary with no locking.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ItemNameIdDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		#endregion


		#region ToString
		public override string ToString()
		{
			// Fields that were never assigned print as "<not set>" instead of their default, so an
			// unset Name is not confused with one set to null.
			return String.Format("[" +
				"ItemNameIdDataContract: " +
				"Name='{0}', " +
				"Id='{1}'" +
				"]",
				(_NameHasValue ? Convert.ToString(_Name) : "<not set>"),
				(_IdHasValue ? Convert.ToString(_Id) : "<not set>")
			);
		}
		#endregion

		#region Constants

		/// <summary>
		/// These strings are the JSON member names used both when reading and writing, so renaming
		/// one changes the wire format in both directions.
		/// </summary>
		private const string _NamePropertyName = "name";

		private const string _IdPropertyName = "id";
		#endregion
	}
}
