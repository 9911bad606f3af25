using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	/// <summary>
	/// Contact object for returning from searches
	/// 
	/// </summary>
	public partial class ContactDataContract: BaseContactDataContract
	{
		/// <summary>
		/// Constructs an empty data-contract.
		/// 
		/// </summary>
		public ContactDataContract()
			: base()
		{
			// Only the default constructor sets this type value; instances built from JSON keep
			// whatever the base constructor read from the input.
			__TypeValue = "urn:pelmedex.com:journeymap:contact";
		}
		/// <summary>
		/// The base class reads all the members; this class adds no fields of its own.
		/// </summary>
		protected ContactDataContract(IDictionary<string, Object> json)
			: base(json)
		{
		}
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
		}

		/// <summary>
		/// Returns an instance of PELMEDEX.ICWS.Journeymap.ContactDataContract with all values initialized from the specified JSON.
		/// 
		/// </summary>
		public static ContactDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Returns an instance of PELMEDEX.ICWS.Journeymap.ContactDataContract with all values initialized from the specified JSON.
		/// 
		/// </summary>
		public static ContactDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			// A registered type name selects a subclass factory; otherwise this falls back to a
			// plain ContactDataContract.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, Object>, ContactDataContract> factoryForConcreteType;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factoryForConcreteType))
				return factoryForConcreteType(json);
			return new ContactDataContract(json);
		}

		/// <summary>
		/// Registers a factory method for the specified subtype.
		/// 
		/// </summary>
		/// <param name="typeName">Value of the _type property in the JSON representation.</param>
		/// <param name="factory">Delegate that can be used to parse the JSON.</param>
		public static void RegisterSubtype(String typeName, Func<IDictionary<string, Object>, ContactDataContract> factory)
		{
			// Registered in this class's map so ContactDataContract.ConvertFromJson can produce
			// the subtype.
			_SubtypeFactories[typeName] = factory;

			// Every sub-type has a parent type. Make sure this subtype can be created when the parent is de-serialized.
			BaseContactDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="PELMEDEX.ICWS.Journeymap.ContactDataContract"/>.
		/// 
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the current <see cref="PELMEDEX.ICWS.Journeymap.ContactDataContract"/>.
		/// </returns>
		public override string ToString()
		{
			// Prints no field values, because this class has none of its own and the base members
			// are not included.
			return "[ContactDataContract]";
		}

		private static readonly Dictionary<String, Func<IDictionary<string, Object>, ContactDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, Object>, ContactDataContract>>();
	}
}
