/*
 * Holds one optional access-control-group value, moves it between a parsed JSON object and a
 * JsonBuilder, and tracks whether it was ever set. Parsing enters through CreateFromJson or
 * ConvertFromJson. These use a registered subtype factory when the object's type name matches one,
 * and otherwise build this class. Serialization goes through AddMembers, after the base members
 * are added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public class AssignableEntryDataContract : DataContractBase
	{
		// Members
		private const string _AcgPropertyName = "acg";
		private AssignableAccessControlGroupDataContract _Acg;
		private bool _AcgHasValue;
		
		// Constructors
		public AssignableEntryDataContract()
		{
		}

		protected AssignableEntryDataContract(IDictionary<string, object> json) : base(json)
		{
			// Storing through the Acg property rather than the field means a value taken from the
			// "acg" entry also raises the has-value flag.
			json.SetValue(_AcgPropertyName, _ => Acg = _, j => JsonConverters.ToObject(j, AssignableAccessControlGroupDataContract.ConvertFromJson), JsonBuilderOptions.None, "AssignableEntryDataContract");
		}

		// Properties
		public AssignableAccessControlGroupDataContract Acg
		{
			get
			{
				return _Acg;
			}
			set
			{
				_Acg = value;
				// The flag turns true even when null is assigned, so an explicit null stays
				// distinct from a value that was never set.
				_AcgHasValue = true;
			}
		}

		public bool AcgHasValue
		{
			get
			{
				return _AcgHasValue;
			}
		}

		// Functions
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_AcgPropertyName, _Acg, _AcgHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
		}

		public static AssignableEntryDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static AssignableEntryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, AssignableEntryDataContract> factory))
			{
				return factory(json);
			}
			return new AssignableEntryDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AssignableEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AssignableEntryDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AssignableEntryDataContract> factory)
		{
			// The indexer replaces any factory already registered under the same name. A factory
			// only takes effect for ConvertFromJson calls made after it is registered.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			return String.Format(CultureInfo.InvariantCulture, "[AssignableEntryDataContract: Acg='{0}']", _AcgHasValue ? Convert.ToString(_Acg) : "<not set>");
		}
	}
}
