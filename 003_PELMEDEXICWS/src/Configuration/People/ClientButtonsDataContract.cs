/*
 * Holds one list of ClientButtonDataContract items and moves it between JSON and objects.
 * CreateFromJson parses text into a dictionary. ConvertFromJson then picks a registered subtype
 * factory by the JSON's type name, or falls back to the protected dictionary constructor, which
 * fills Items through its setter. AddMembers hands each value to the builder together with its
 * HasValue flag.
 */
#pragma warning disable 1591

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public partial class ClientButtonsDataContract
		: PELMEDEX.WebServices.Core.DataContractBase
	{
		public ClientButtonsDataContract()
			: base()
		{
		}
	
		protected ClientButtonsDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
            // The setter lambda goes through the Items property, so whenever SetValue assigns a
            // value, ItemsHasValue also becomes true.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => o.ToList(o0 => o0.ToObject(ClientButtonDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ClientButtonsDataContract"); // ClientButtonsDataContract
		}
	
		#region Properties
		
		public global::System.Collections.Generic.List<ClientButtonDataContract> Items
		{
			get { return _Items; }
			// Any assignment sets the flag, including null, so "assigned null" and "never
			// assigned" stay separate states.
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}
	
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}
		
		#endregion
	
		#region Core Implementation
        	
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
            // The base members go into the builder before "items".
            base.AddMembers(builder);
            builder
			.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract))
			;
		}

		public static ClientButtonsDataContract CreateFromJson(string json)
		{
			return ClientButtonsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
	
		/// <summary>
		/// With no type name, or one with no registered factory, the result is this exact class
		/// built from the same dictionary.
		/// </summary>
		public static ClientButtonsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonsDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new ClientButtonsDataContract(json);
			}
		}
		
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonsDataContract> factory)
		{
			// The indexer overwrites any earlier factory for the same name, so the last
			// registration wins.
			_SubtypeFactories[typeName] = factory;
		}
	
		public override string ToString()
		{
			// A fresh instance prints "[ClientButtonsDataContract: Items='<not set>']". After
			// Items = null it prints Items='', and a real list prints its type name rather than
			// its elements.
			return string.Format("[{0}: " +
				"Items='{1}'" +
				"]",
				"ClientButtonsDataContract",
				_ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>"
			);
		}
		
		#endregion
	
		private const string _ItemsPropertyName = "items";
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonsDataContract>>();
	
		private global::System.Collections.Generic.List<ClientButtonDataContract> _Items;
		private bool _ItemsHasValue;
	}
}
#pragma warning restore 1591
