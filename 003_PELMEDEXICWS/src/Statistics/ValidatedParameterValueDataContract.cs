/*
 * Holds one validation result made of a validity flag, a match count and a qualified parameter
 * value, and maps it to and from a JSON dictionary. Each of the three properties has its own
 * HasValue flag, which starts false and is raised by the matching setter. The JSON constructor
 * fills the properties through those setters, AddMembers hands each value and flag to the builder,
 * and ToString prints "<not set>" for any value whose flag is still false. ConvertFromJson picks a
 * registered subtype factory by type name before falling back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	public class ValidatedParameterValueDataContract : DataContractBase
	{
		private const string _IsValidPropertyName = "isValid";
		private const string _MatchCountPropertyName = "matchCount";
		private const string _QualifiedParameterValuePropertyName = "qualifiedParameterValue";

		private bool _IsValid;
		private bool _IsValidHasValue;
		private int _MatchCount;
		private bool _MatchCountHasValue;
		private QualifiedParameterValueDataContract _QualifiedParameterValue;
		private bool _QualifiedParameterValueHasValue;

		public ValidatedParameterValueDataContract()
		{
		}

		protected ValidatedParameterValueDataContract(
			IDictionary<string, object> json)
			: base(json)
		{
			// The three members are read in the same order AddMembers writes them; each value goes
			// through its public setter, so a read value also raises its flag.
			json.SetValue(_IsValidPropertyName, v => IsValid = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "ValidatedParameterValueDataContract");
			json.SetValue(_MatchCountPropertyName, v => MatchCount = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "ValidatedParameterValueDataContract");
			// The nested value is parsed with QualifiedParameterValueDataContract.ConvertFromJson,
			// so its own registered subtypes are honoured.
			json.SetValue(_QualifiedParameterValuePropertyName, v => QualifiedParameterValue = v, o => o.ToObject(QualifiedParameterValueDataContract.ConvertFromJson), JsonBuilderOptions.None, "ValidatedParameterValueDataContract");
		}

		public bool IsValid
		{
			get { return _IsValid; }
			set
			{
				// The flag is what separates false from absent: setting IsValid to false makes
				// IsValidHasValue true, and ToString then shows IsValid='False' instead of '<not
				// set>'.
				_IsValid = value;
				_IsValidHasValue = true;
			}
		}
		public bool IsValidHasValue
		{
			get { return _IsValidHasValue; }
		}

		public int MatchCount
		{
			get { return _MatchCount; }
			set
			{
				// Because an int defaults to 0, MatchCountHasValue is the only way to tell an
				// explicit 0 from a count that was never set.
				_MatchCount = value;
				_MatchCountHasValue = true;
			}
		}
		public bool MatchCountHasValue
		{
			get { return _MatchCountHasValue; }
		}

		public QualifiedParameterValueDataContract QualifiedParameterValue
		{
			get { return _QualifiedParameterValue; }
			set
			{
				_QualifiedParameterValue = value;
				_QualifiedParameterValueHasValue = true;
			}
		}
		public bool QualifiedParameterValueHasValue
		{
			get { return _QualifiedParameterValueHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Base members are added first, then isValid, matchCount and qualifiedParameterValue,
			// each with its own serializer.
			builder.AddMember(_IsValidPropertyName, _IsValid, _IsValidHasValue, JsonBuilder.SerializeBoolean);
			builder.AddMember(_MatchCountPropertyName, _MatchCount, _MatchCountHasValue, JsonBuilder.SerializeInt);
			builder.AddMember(_QualifiedParameterValuePropertyName, _QualifiedParameterValue, _QualifiedParameterValueHasValue, JsonBuilder.SerializeDataContract);
		}

		public static ValidatedParameterValueDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static ValidatedParameterValueDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ValidatedParameterValueDataContract> factory;
			// A subtype factory is used only when the dictionary carries a type name that was
			// registered; otherwise this class is built.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			return new ValidatedParameterValueDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ValidatedParameterValueDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ValidatedParameterValueDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ValidatedParameterValueDataContract> factory)
		{
			// Registering the same name twice keeps only the later factory.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Each field is formatted on its own, so output such as IsValid='True',
			// MatchCount='<not set>' shows exactly which members were set.
			return string.Format("[ValidatedParameterValueDataContract: IsValid='{0}', MatchCount='{1}', QualifiedParameterValue='{2}']", _IsValidHasValue ? Convert.ToString(_IsValid) : "<not set>", _MatchCountHasValue ? Convert.ToString(_MatchCount) : "<not set>", _QualifiedParameterValueHasValue ? Convert.ToString(_QualifiedParameterValue) : "<not set>");
		}
	}
}
