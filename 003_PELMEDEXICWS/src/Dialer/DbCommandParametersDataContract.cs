/*
 * Holds the settings of a database command: a contact list table name, statement text, command
 * type and table type enums, and a list of query parameter objects. Each field is paired with its
 * own HasValue flag. The JSON constructor fills every field through its property setter, so each
 * member it assigns becomes flagged. AddMembers writes the five members after the base members and
 * passes each flag along, and ToString prints each field or <not set>. ConvertFromJson dispatches
 * on the type name to factories registered in this class's own table.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class DbCommandParametersDataContract : DataContractBase
	{
		private const string _ContactlisttablePropertyName = "contactlisttable";
		private const string _StatementPropertyName = "statement";
		private const string _CommandtypePropertyName = "commandtype";
		private const string _DbcommandparameterlistPropertyName = "dbcommandparameterlist";
		private const string _TabletypePropertyName = "tabletype";
		private string _Contactlisttable;
		/// <summary>
		/// Each field has a companion flag that only its property setter sets, because a null
		/// string or an enum's default value cannot show by itself whether the member was supplied.
		/// </summary>
		private bool _ContactlisttableHasValue;
		private string _Statement;
		private bool _StatementHasValue;
		private DbCommandTypeDataContract _Commandtype;
		private bool _CommandtypeHasValue;
		private List<DbCommandQueryParametersDataContract> _Dbcommandparameterlist;
		private bool _DbcommandparameterlistHasValue;
		private DbTableTypeDataContract _Tabletype;
		private bool _TabletypeHasValue;

		public DbCommandParametersDataContract()
		{
		}
			
		protected DbCommandParametersDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ContactlisttablePropertyName, v => Contactlisttable = v, JsonConverters.ToString, JsonBuilderOptions.None, "DbCommandParametersDataContract");
			json.SetValue(_StatementPropertyName, v => Statement = v, JsonConverters.ToString, JsonBuilderOptions.None, "DbCommandParametersDataContract");
			json.SetValue(_CommandtypePropertyName, v => Commandtype = v, JsonSerializedEnumConverters.ToDbCommandTypeDataContract, JsonBuilderOptions.None, "DbCommandParametersDataContract");
			// Each list element is itself a dictionary parsed through
			// DbCommandQueryParametersDataContract.ConvertFromJson, so parameter subtypes
			// registered there are applied per element.
			json.SetValue(_DbcommandparameterlistPropertyName, v => Dbcommandparameterlist = v, o => o.ToList(o1 => o1.ToObject(DbCommandQueryParametersDataContract.ConvertFromJson)), JsonBuilderOptions.IsList, "DbCommandParametersDataContract");
			json.SetValue(_TabletypePropertyName, v => Tabletype = v, JsonSerializedEnumConverters.ToDbTableTypeDataContract, JsonBuilderOptions.None, "DbCommandParametersDataContract");
		}

		public string Contactlisttable
		{
			get { return _Contactlisttable; }
			set { _Contactlisttable = value; _ContactlisttableHasValue = true; }
		}

		public bool ContactlisttableHasValue
		{
			get { return _ContactlisttableHasValue; }
		}

		public string Statement
		{
			get { return _Statement; }
			set { _Statement = value; _StatementHasValue = true; }
		}

		public bool StatementHasValue
		{
			get { return _StatementHasValue; }
		}

		public DbCommandTypeDataContract Commandtype
		{
			get { return _Commandtype; }
			set { _Commandtype = value; _CommandtypeHasValue = true; }
		}

		public bool CommandtypeHasValue
		{
			get { return _CommandtypeHasValue; }
		}

		public List<DbCommandQueryParametersDataContract> Dbcommandparameterlist
		{
			get { return _Dbcommandparameterlist; }
			set { _Dbcommandparameterlist = value; _DbcommandparameterlistHasValue = true; }
		}

		public bool DbcommandparameterlistHasValue
		{
			get { return _DbcommandparameterlistHasValue; }
		}

		public DbTableTypeDataContract Tabletype
		{
			get { return _Tabletype; }
			set { _Tabletype = value; _TabletypeHasValue = true; }
		}

		public bool TabletypeHasValue
		{
			get { return _TabletypeHasValue; }
		}
	
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added first, then this class's five members in the order of the
			// calls below; reordering the calls changes the order in which they are added.
			base.AddMembers(builder);
			builder.AddMember(_ContactlisttablePropertyName, _Contactlisttable, _ContactlisttableHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_StatementPropertyName, _Statement, _StatementHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_CommandtypePropertyName, _Commandtype, _CommandtypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			// The parameter list is serialized element by element, with each element written as a
			// nested data contract.
			builder.AddMember(_DbcommandparameterlistPropertyName, _Dbcommandparameterlist, _DbcommandparameterlistHasValue, JsonBuilderOptions.IsList, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_TabletypePropertyName, _Tabletype, _TabletypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
		}

		public static DbCommandParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static DbCommandParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Factory method to handle subtype serialization
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DbCommandParametersDataContract> factory;
			// When there is no type name, or the name is not registered, the plain class is built
			// straight from the dictionary.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new DbCommandParametersDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DbCommandParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DbCommandParametersDataContract>>();

		/// <summary>
		/// Registers only in this class's table and not in any base class, and a repeated name
		/// replaces the earlier factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DbCommandParametersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			// For example, with only Statement set to "select", the output reads
			// Contactlisttable='<not set>', Statement='select', and so on, with <not set> for
			// every other field. A parameter list that is set prints through List's own ToString,
			// which gives its type name rather than its elements.
			return string.Format("[DbCommandParametersDataContract: Contactlisttable='{0}', Statement='{1}', Commandtype='{2}', Dbcommandparameterlist='{3}', Tabletype='{4}']", _ContactlisttableHasValue ? Convert.ToString(_Contactlisttable) : "<not set>", _StatementHasValue ? Convert.ToString(_Statement) : "<not set>", _CommandtypeHasValue ? Convert.ToString(_Commandtype) : "<not set>", _DbcommandparameterlistHasValue ? Convert.ToString(_Dbcommandparameterlist) : "<not set>", _TabletypeHasValue ? Convert.ToString(_Tabletype) : "<not set>");
		}
	}
}
