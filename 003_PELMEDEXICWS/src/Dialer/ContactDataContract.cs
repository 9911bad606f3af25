/*
 * Wraps a free-form map of string keys to string values under the contactdata member and converts
 * it between a parsed JSON dictionary and JSON. ConvertFromJson looks up a subtype factory by type
 * name and otherwise falls back to the JSON constructor. The HasValue flag, raised by the
 * Contactdata setter, is passed to the builder and decides how ToString shows the map.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class ContactDataContract : DataContractBase
	{
		private const string _ContactdataPropertyName = "contactdata";
		private Dictionary<string,string> _Contactdata;
		private bool _ContactdataHasValue;

		public ContactDataContract()
		{
		}
			
		protected ContactDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each value in the incoming object is converted with the string converter, and the
			// setter lambda raises the HasValue flag.
			json.SetValue(_ContactdataPropertyName, v => Contactdata = v, o => o.ToDictionary(JsonConverters.ToString), JsonBuilderOptions.None, "ContactDataContract");
		}

		public Dictionary<string,string> Contactdata
		{
			get { return _Contactdata; }
			set { _Contactdata = value; _ContactdataHasValue = true; }
		}

		public bool ContactdataHasValue
		{
			get { return _ContactdataHasValue; }
		}
	
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ContactdataPropertyName, _Contactdata, _ContactdataHasValue, JsonBuilderOptions.None, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
		}

		public static ContactDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static ContactDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Factory method to handle subtype serialization
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ContactDataContract> factory;
			// If the type name is missing or has no registered factory, control falls through to
			// constructing this class directly.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new ContactDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ContactDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ContactDataContract>>();

		/// <summary>
		/// Registers only in this class's own table, and a repeated name replaces the earlier
		/// factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContactDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			return string.Format("[ContactDataContract: Contactdata='{0}']", _ContactdataHasValue ? Convert.ToString(_Contactdata) : "<not set>");
		}
	}
}
