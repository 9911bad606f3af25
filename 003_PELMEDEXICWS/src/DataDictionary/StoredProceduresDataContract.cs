/*
 * Wraps a list of stored-procedure descriptions for JSON transfer. The protected constructor reads
 * the single storedProcedureList key into StoredProcedureList, AddMembers writes it back tagged
 * Required, and ConvertFromJson picks a registered subtype or this class. Each element goes
 * through StoredProcedureDataContract.ConvertFromJson, so that class's subtype registrations apply
 * per item.
 */
namespace PELMEDEX.ICWS.DataDictionary
{
	using PELMEDEX.WebServices.Core;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;

	public class StoredProceduresDataContract : DataContractBase
	{
		public StoredProceduresDataContract()
		{
		}

		protected StoredProceduresDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(
				_StoredProcedureListPropertyName,
				(v) => StoredProcedureList = v,
				(o) => JsonConverters.ToList<StoredProcedureDataContract>(o, (o0) => JsonConverters.ToObject<StoredProcedureDataContract>(o0, StoredProcedureDataContract.ConvertFromJson)),
				JsonBuilderOptions.Required,
				"StoredProceduresDataContract");
		}

		private const string _StoredProcedureListPropertyName = "storedProcedureList";
		public List<StoredProcedureDataContract> StoredProcedureList
		{
			get
			{
				return this._StoredProcedureList;
			}
			// Any assignment, null included, sets the flag; adding items to the returned list does
			// not.
			set
			{
				this._StoredProcedureList = value;
				this._StoredProcedureListHasValue = true;
			}
		}

		private List<StoredProcedureDataContract> _StoredProcedureList;
		public bool StoredProcedureListHasValue
		{
			get
			{
				return this._StoredProcedureListHasValue;
			}
		}

		private bool _StoredProcedureListHasValue;
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// Tagged Required here as in the constructor; each element is passed to
			// SerializeDataContract individually.
			builder.AddMember(
				_StoredProcedureListPropertyName,
				this._StoredProcedureList,
				this._StoredProcedureListHasValue,
				JsonBuilderOptions.Required,
				(list0) => JsonBuilder.SerializeList(list0, (o1) => JsonBuilder.SerializeDataContract(o1)));
		}

		public static StoredProceduresDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Same dispatch as StoredProcedureDataContract.ConvertFromJson, but against this class's
		/// own registry, which is a separate dictionary from the element type's.
		/// </summary>
		public static StoredProceduresDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StoredProceduresDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			else
				return new StoredProceduresDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StoredProceduresDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StoredProceduresDataContract>>();

		/// <summary>
		/// A later registration under the same name replaces the earlier one.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StoredProceduresDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Prints the list's type name rather than its elements, since List<T> does not
			// override ToString, or "<not set>" if the list was never assigned.
			return string.Format("[StoredProceduresDataContract: StoredProcedureList='{0}']", this._StoredProcedureListHasValue ? Convert.ToString(this._StoredProcedureList) : "<not set>");
		}
	}
}
