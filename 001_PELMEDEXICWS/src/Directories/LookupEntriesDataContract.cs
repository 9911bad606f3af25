/*
 * Holds the result of a directory lookup as a JSON data contract: a list of lookup entries, a flag
 * for whether more entries matched, and a phone number. Parsing runs from CreateFromJson to
 * ConvertFromJson, which either hands the dictionary to a factory registered through
 * RegisterSubtype for its type name or calls the protected constructor. Each property setter
 * records a has-value flag. AddMembers and ToString both read those flags, so a member never
 * assigned is kept apart from one assigned null or false.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;
using System.Linq;
namespace PELMEDEX.ICWS.Directories
{
	#region LookupEntriesDataContract
	public class LookupEntriesDataContract : DataContractBase
	{
		// Empty constructor
		public LookupEntriesDataContract()
		{ 
		}

		/// <summary>
		/// Values are assigned through the public properties, so every member that SetValue
		/// delivers also gets its has-value flag set. The list converter runs each element through
		/// LookupEntryDataContract.ConvertFromJson, so registered entry subtypes are built element
		/// by element.
		/// </summary>
		protected LookupEntriesDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<List<LookupEntryDataContract>>(_LookupEntriesListPropertyName, v => LookupEntriesList = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject<LookupEntryDataContract>(o1, LookupEntryDataContract.ConvertFromJson)), JsonBuilderOptions.None, "LookupEntriesDataContract");
			json.SetValue<bool>(_MoreEntriesMatchedPropertyName, v => MoreEntriesMatched = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "LookupEntriesDataContract");
			json.SetValue<PhoneNumberDataContract>(_PhoneNumberPropertyName, v => PhoneNumber = v, o => JsonConverters.ToObject<PhoneNumberDataContract>(o, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "LookupEntriesDataContract");
		}



		// LookupEntriesList definition
		private const string _LookupEntriesListPropertyName = "lookupEntriesList";
		private List<LookupEntryDataContract> _LookupEntriesList;
		private bool _LookupEntriesListHasValue;

		// MoreEntriesMatched definition
		private const string _MoreEntriesMatchedPropertyName = "moreEntriesMatched";
		private bool _MoreEntriesMatched;
		/// <summary>
		/// The bool field defaults to false, so only this flag tells an explicit false apart from a
		/// value that was never supplied.
		/// </summary>
		private bool _MoreEntriesMatchedHasValue;

		// PhoneNumber definition
		private const string _PhoneNumberPropertyName = "phoneNumber";
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _PhoneNumber;
		private bool _PhoneNumberHasValue;


		/// <summary>
		///     Gets or sets the LookupEntriesList value for LookupEntriesDataContract instances.
		/// </summary>
		/// <value>Contains the new LookupEntriesList value.</value>
		public List<LookupEntryDataContract> LookupEntriesList
		{
			// getter and setter methods
			get { return _LookupEntriesList; }
			set
			{
				// Assigning null still sets the flag below, so a null list counts as set and is
				// handed to the builder with a true flag.
				_LookupEntriesList = value;
				_LookupEntriesListHasValue = true;
			}
		}

		public bool LookupEntriesListHasValue
		{
			get { return _LookupEntriesListHasValue; }
		}

		/// <summary>
		///     Gets or sets the MoreEntriesMatched value for LookupEntriesDataContract instances.
		/// </summary>
		/// <value>Contains the new MoreEntriesMatched value.</value>
		public bool MoreEntriesMatched
		{
			// getter and setter methods
			get { return _MoreEntriesMatched; }
			set
			{
				_MoreEntriesMatched = value;
				_MoreEntriesMatchedHasValue = true;
			}
		}

		public bool MoreEntriesMatchedHasValue
		{
			get { return _MoreEntriesMatchedHasValue; }
		}

		/// <summary>
		///     Gets or sets the PhoneNumber value for LookupEntriesDataContract instances.
		/// </summary>
		/// <value>Contains the new PhoneNumber value.</value>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract PhoneNumber
		{
			// getter and setter methods
			get { return _PhoneNumber; }
			set
			{
				_PhoneNumber = value;
				_PhoneNumberHasValue = true;
			}
		}

		public bool PhoneNumberHasValue
		{
			get { return _PhoneNumberHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added before this class's members, and each field goes to the
			// builder together with its has-value flag.
			base.AddMembers(builder);
			builder.AddMember(_LookupEntriesListPropertyName, _LookupEntriesList, _LookupEntriesListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_MoreEntriesMatchedPropertyName, _MoreEntriesMatched, _MoreEntriesMatchedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember(_PhoneNumberPropertyName, _PhoneNumber, _PhoneNumberHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
		}

		public static LookupEntriesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static LookupEntriesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var factory = default(Func<IDictionary<string, object>, LookupEntriesDataContract>);

			// For example, a JSON object whose type name was registered through RegisterSubtype
			// goes to that factory, while a missing or unregistered name falls through to a plain
			// LookupEntriesDataContract.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);

			return new LookupEntriesDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, LookupEntriesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LookupEntriesDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LookupEntriesDataContract> factory)
		{
			// The indexer replaces any factory already registered under the same type name instead
			// of throwing.
			_SubtypeFactories[typeName] = factory; 
		}

		public override string ToString()
		{
			// Members whose flag is unset print as "<not set>". The list itself is printed through
			// Convert.ToString, which for a List gives its type name rather than its elements.
			return string.Format("[LookupEntriesDataContract: LookupEntriesList='{0}', MoreEntriesMatched='{1}', PhoneNumber='{2}']",  _LookupEntriesListHasValue ? Convert.ToString(_LookupEntriesList) : "<not set>",  _MoreEntriesMatchedHasValue ? Convert.ToString(_MoreEntriesMatched) : "<not set>",  _PhoneNumberHasValue ? Convert.ToString(_PhoneNumber) : "<not set>");
		}
	}
	#endregion
}
