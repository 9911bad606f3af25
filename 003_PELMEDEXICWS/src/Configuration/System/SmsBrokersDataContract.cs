/*
 * Holds an optional list of SMS broker entries and converts it to and from JSON. CreateFromJson
 * parses text, and ConvertFromJson either hands the dictionary to a subtype factory registered
 * under its type name or builds this class with the protected constructor. That constructor
 * converts each list element through the element's own ConvertFromJson. Assigning Items marks it
 * as present, and AddMembers passes that flag along when serializing.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;



namespace PELMEDEX.ICWS.Configuration.System
{
	public class SmsBrokersDataContract : global::PELMEDEX.WebServices.Core.DataContractBase
	{
		private const string _ItemsPropertyName = "items";

		private List<SmsBrokerDataContract> _Items;
		/// <summary>
		/// Separates an Items that was never assigned from one explicitly set, even to null.
		/// </summary>
		private bool _ItemsHasValue;

		public SmsBrokersDataContract()
		{
		}

		protected SmsBrokersDataContract(IDictionary<string, object> json) : base(json)
		{
			// Elements go through SmsBrokerDataContract.ConvertFromJson, so element subtypes are
			// resolved the same way this class resolves its own.
			DictionaryExtensions.SetValue<List<SmsBrokerDataContract>>(json, _ItemsPropertyName, delegate(List<SmsBrokerDataContract> v)
			{
				this.Items = v;
			}, (object o0) => JsonConverters.ToList<SmsBrokerDataContract>(o0, (object o1) => JsonConverters.ToObject<SmsBrokerDataContract>(o1, new ObjectConverter<SmsBrokerDataContract>(SmsBrokerDataContract.ConvertFromJson))), default(JsonBuilderOptions), "SmsBrokersDataContract");
		}

		public List<SmsBrokerDataContract> Items
		{
			get
			{
				return this._Items;
			}
			set
			{
				this._Items = value;
				// Any assignment, null included, sets the presence flag, and nothing here clears
				// it.
				this._ItemsHasValue = true;
			}
		}

		public bool ItemsHasValue
		{
			get
			{
				return this._ItemsHasValue;
			}
		}

		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<List<SmsBrokerDataContract>>(_ItemsPropertyName, this._Items, this._ItemsHasValue, default(JsonBuilderOptions), new Func<List<SmsBrokerDataContract>, string>(list0 => JsonBuilder.SerializeList<SmsBrokerDataContract>(list0, new Func<SmsBrokerDataContract, string>(JsonBuilder.SerializeDataContract))));
		}

		public static SmsBrokersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static SmsBrokersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string text = DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, SmsBrokersDataContract> func;
			// A missing type name, or one with no registered factory, falls back to the base
			// constructor.
			if (text != null && SmsBrokersDataContract._SubtypeFactories.TryGetValue(text, out func))
			{
				return func(json);
			}
			return new SmsBrokersDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SmsBrokersDataContract> factory)
		{
			// Registering a name that already exists replaces its earlier factory.
			SmsBrokersDataContract._SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			return string.Format("[SmsBrokersDataContract: Items='{0}']", this._ItemsHasValue ? Convert.ToString(this._Items) : "<not set>");
		}

		/// <summary>
		/// Static, so it is shared by every call to ConvertFromJson.
		/// </summary>
		private static readonly Dictionary<string, Func<global::System.Collections.Generic.IDictionary<string, object>, SmsBrokersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SmsBrokersDataContract>>();
	}
}
