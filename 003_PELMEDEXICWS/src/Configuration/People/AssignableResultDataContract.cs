/*
 * Wraps an optional list of assignable entries, converts it between a parsed JSON object and a
 * JsonBuilder, and records whether the list was ever set. Conversion from JSON uses a registered
 * subtype factory when the type name matches one, and otherwise builds this class. Each list
 * element is then built by the entry class's own ConvertFromJson, so entry subtypes registered
 * there apply to every element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public class AssignableResultDataContract : DataContractBase
	{
		// Members
		private const string _AssignablePropertyName = "assignable";
		private List<AssignableEntryDataContract> _Assignable;
		private bool _AssignableHasValue;
		
		// Constructors
		public AssignableResultDataContract()
		{
		}

		protected AssignableResultDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_AssignablePropertyName, _ => Assignable = _, j => JsonConverters.ToList(j, o => JsonConverters.ToObject(o, AssignableEntryDataContract.ConvertFromJson)), JsonBuilderOptions.None, "AssignableResultDataContract");
		}

		// Properties
		public List<AssignableEntryDataContract> Assignable
		{
			get
			{
				return _Assignable;
			}
			set
			{
				_Assignable = value;
				// Assigning null still marks the list as set, so a null list is kept apart from an
				// absent one.
				_AssignableHasValue = true;
			}
		}

		public bool AssignableHasValue
		{
			get
			{
				return _AssignableHasValue;
			}
		}

		// Functions
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each element is serialized as its own data contract inside the list, mirroring how
			// parsing builds each element.
			builder.AddMember(_AssignablePropertyName, _Assignable, _AssignableHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static AssignableResultDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static AssignableResultDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, AssignableResultDataContract> factory))
			{
				return factory(json);
			}
			return new AssignableResultDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AssignableResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AssignableResultDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AssignableResultDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Convert.ToString on a List yields its type name rather than its entries, so this
			// shows whether the list is set but not what it contains.
			return String.Format(CultureInfo.InvariantCulture, "[AssignableResultDataContract: Assignable='{0}']", _AssignableHasValue ? Convert.ToString(_Assignable) : "<not set>");
		}
	}
}
