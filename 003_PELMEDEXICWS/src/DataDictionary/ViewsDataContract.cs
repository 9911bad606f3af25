namespace PELMEDEX.ICWS.DataDictionary
{
	using global::System;
	using global::System.Collections.Generic;

	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// A list of views.
	/// </summary>
	public class ViewsDataContract : DataContractBase
	{
		/// <summary>
		/// Creates a <see cref="ViewsDataContract"/>.
		/// </summary>
		public ViewsDataContract()
		{
		}

		/// <summary>
		/// Creates a <see cref="ViewsDataContract"/> from a given JSON-deserialized object.
		/// </summary>
		/// <param name="json"><see cref="IDictionary{TKey,TValue}"/> containing property name-value pairs
		/// deserialized from an <see cref="Object"/>.</param>
		/// <remarks>
		/// This method is protected because it does not use an explicit subtype factory, and is not
		/// intended to be called directly. You should use <see cref="CreateFromJson(string)"/> and
		/// <see cref="ConvertFromJson(IDictionary{string,object})"/> instead.
		/// </remarks>
		/// <seealso cref="CreateFromJson(string)"/>
		/// <seealso cref="ConvertFromJson(IDictionary{string,object})"/>
		protected ViewsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each element of "viewList" goes through ViewDataContract.ConvertFromJson, so
			// registered view subtypes are chosen per element by their "__type" value.
			json.SetValue(
				_ViewListPropertyName,
				v => this.ViewList = v,
				o => o.ToList(
					o2 => o2.ToObject(ViewDataContract.ConvertFromJson)),
				JsonBuilderOptions.None,
				"ViewsDataContract");
		}

		private const string _ViewListPropertyName = "viewList";

		/// <summary>
		/// Assigning the list, even to null, sets ViewListHasValue and makes AddMembers emit
		/// "viewList".
		/// </summary>
		public List<ViewDataContract> ViewList
		{
			get { return this._ViewList; }
			set { this._ViewList = value; this._ViewListHasValue = true; }
		}
		private List<ViewDataContract> _ViewList;

		/// <summary>
		/// Gets a Boolean value indicating whether the <see cref="ViewList">ViewList</see> property
		/// has been assigned a value.
		/// </summary>
		public bool ViewListHasValue
		{
			get { return this._ViewListHasValue; }
		}
		private bool _ViewListHasValue;

		/// <summary>
		/// Adds the fields of this class to a JSON object being built.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Written only when ViewListHasValue is true; elements are serialized as data
			// contracts one by one.
			builder.AddMember(
				_ViewListPropertyName,
				this._ViewList,
				this._ViewListHasValue,
				JsonBuilderOptions.None,
				list0 => JsonBuilder.SerializeList(list0, o1 => JsonBuilder.SerializeDataContract(o1)));
		}

		/// <summary>
		/// Creates a <see cref="ViewsDataContract"/> based on the deserialization of a JSON string.
		/// </summary>
		/// <param name="json">The JSON string representation of a <see cref="ViewsDataContract"/>.</param>
		/// <returns>The deserialized <see cref="ViewsDataContract"/>.</returns>
		public static ViewsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates a <see cref="ViewsDataContract"/> based on a parsed dictionary of name-value pairs.
		/// This method uses the value of the <c>"__type"</c> property to determine which subclass of
		/// <see cref="ViewsDataContract"/> to create.
		/// </summary>
		new public static ViewsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// An unregistered or missing "__type" falls back to a plain ViewsDataContract instead
			// of failing.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ViewsDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new ViewsDataContract(json);
		}

		/// <summary>
		/// Registers a subclass of <see cref="ViewsDataContract"/> with the factory infrastructure.
		/// </summary>
		new public static void RegisterSubtype(
			string typeName,
			Func<IDictionary<string, object>, ViewsDataContract> factory)
		{
			// Last registration for a type name wins; the static dictionary has no locking.
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ViewsDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, ViewsDataContract>>();

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[ViewsDataContract: ViewList='{0}']",
				this._ViewListHasValue ? Convert.ToString(this._ViewList) : "<not set>");
		}
	}
}
