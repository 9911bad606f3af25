/*
 * Wraps a list of validated parameter value contracts as a single result object, and maps it to
 * and from a JSON dictionary. The JSON constructor converts each list entry through
 * ValidatedParameterValueDataContract.ConvertFromJson. AddMembers serializes each entry as a
 * nested data contract after the base members. The list setter raises a HasValue flag that is
 * passed to the builder and read by ToString.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	public class ValidatedParameterValueResultsDataContract : DataContractBase
	{
		private const string _ValidatedParameterValueListPropertyName = "validatedParameterValueList";

		private List<ValidatedParameterValueDataContract> _ValidatedParameterValueList;
		private bool _ValidatedParameterValueListHasValue;

		public ValidatedParameterValueResultsDataContract()
		{
		}

		protected ValidatedParameterValueResultsDataContract(
			IDictionary<string, object> json)
			: base(json)
		{
			// Entries are converted one at a time, so a subtype factory registered on
			// ValidatedParameterValueDataContract applies to individual entries of this list.
			json.SetValue(_ValidatedParameterValueListPropertyName, v => ValidatedParameterValueList = v, o => o.ToList(o1 => o1.ToObject(ValidatedParameterValueDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ValidatedParameterValueResultsDataContract");
		}

		public List<ValidatedParameterValueDataContract> ValidatedParameterValueList
		{
			get { return _ValidatedParameterValueList; }
			set
			{
				// Assigning the list, even null, marks it as set; the default constructor leaves
				// the flag false until this setter runs.
				_ValidatedParameterValueList = value;
				_ValidatedParameterValueListHasValue = true;
			}
		}
		public bool ValidatedParameterValueListHasValue
		{
			get { return _ValidatedParameterValueListHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The base members come first; then the list is passed with its flag, and each element
			// is serialized as a data contract.
			builder.AddMember(_ValidatedParameterValueListPropertyName, _ValidatedParameterValueList, _ValidatedParameterValueListHasValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static ValidatedParameterValueResultsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static ValidatedParameterValueResultsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ValidatedParameterValueResultsDataContract> factory;
			// A non-null type name found in this class's table selects the factory; any other
			// case, including a missing type name, builds this class directly.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			return new ValidatedParameterValueResultsDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ValidatedParameterValueResultsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ValidatedParameterValueResultsDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ValidatedParameterValueResultsDataContract> factory)
		{
			// Only this class's table is updated, and a repeated name overwrites the previous
			// factory.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Convert.ToString on the list prints its type name, so this string shows only whether
			// the list was set, not its entries.
			return string.Format("[ValidatedParameterValueResultsDataContract: ValidatedParameterValueList='{0}']", _ValidatedParameterValueListHasValue ? Convert.ToString(_ValidatedParameterValueList) : "<not set>");
		}
	}
}
