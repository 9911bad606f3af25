/*
 * Carries the completion result of a current-page subscription command as a JSON data contract,
 * adding a request id, an error object and a list of invalid data references to the members
 * inherited from its base event args. Reading runs CreateFromJson, then ConvertFromJson, which may
 * hand off to a registered subtype factory, then the json constructor, which fills each member
 * through its property setter. Writing runs through AddMembers, base members first. Each member
 * pairs a value with a HasValue flag, so an unset member can be told apart from one set to null.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A data contract for pelmedex.com:ipa:currentPageSubscriptionCommandCompleteEventArgs used in Interaction Process Automation.
    /// </summary>
	public class CurrentPageSubscriptionCommandCompleteEventArgsDataContract : CurrentPageSubscriptionBaseEventArgsDataContract
	{
		/// <summary>
		/// These names are shared by the json constructor and AddMembers, so each key is read and
		/// written under the same name, and changing one constant changes both directions.
		/// </summary>
		private const string _RequestIdPropertyName = "requestId";
		private const string _ErrorPropertyName = "error";
		private const string _InvalidDataItemsPropertyName = "invalidDataItems";
		
		/// <summary>
		/// Each value field has a companion flag that only the property setter turns true, and
		/// nothing in this class turns it back to false, so assigning null still counts as set.
		/// </summary>
		private string _RequestId;
		private bool _RequestIdHasValue;
		private ErrorDataContract _Error;
		private bool _ErrorHasValue;
		private List<DataReferenceDataContract> _InvalidDataItems;
		private bool _InvalidDataItemsHasValue;
		
        /// <summary>
        /// Constructor.
        /// </summary>
		public CurrentPageSubscriptionCommandCompleteEventArgsDataContract()
		{
			__TypeValue = "urn:pelmedex.com:ipa:currentPageSubscriptionCommandCompleteEventArgs";
		}
		
        /// <summary>
        /// Constructor with json.
        /// </summary>
		protected CurrentPageSubscriptionCommandCompleteEventArgsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Assigns through the property rather than the field, so every value SetValue delivers
			// also raises the matching HasValue flag.
			json.SetValue<string>(_RequestIdPropertyName, v => RequestId = v, JsonConverters.ToString, JsonBuilderOptions.None, "CurrentPageSubscriptionCommandCompleteEventArgsDataContract");
			json.SetValue<ErrorDataContract>(_ErrorPropertyName, v => Error = v, o0 => JsonConverters.ToObject<ErrorDataContract>(o0, ErrorDataContract.ConvertFromJson), JsonBuilderOptions.None, "CurrentPageSubscriptionCommandCompleteEventArgsDataContract");
			// Each list element goes through DataReferenceDataContract.ConvertFromJson, so an
			// element whose type name has a registered factory comes back as that subtype.
			json.SetValue<List<DataReferenceDataContract>>(_InvalidDataItemsPropertyName, v => InvalidDataItems = v, o0 => JsonConverters.ToList<DataReferenceDataContract>(o0, o1 => JsonConverters.ToObject<DataReferenceDataContract>(o1, DataReferenceDataContract.ConvertFromJson)), JsonBuilderOptions.Lazy, "CurrentPageSubscriptionCommandCompleteEventArgsDataContract");
		}



		#region Properties

		/// <summary>
		/// RequestId's value.
		/// </summary>
		public string RequestId
		{
			get
			{
				return _RequestId;
			}
			set
			{
				_RequestId = value;
				_RequestIdHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether RequestId has a value or not.
		/// </summary>
		public bool RequestIdHasValue
		{
			get
			{
				return _RequestIdHasValue;
			}
		}

		/// <summary>
		/// Error's value.
		/// </summary>
		public ErrorDataContract Error
		{
			get
			{
				return _Error;
			}
			set
			{
				_Error = value;
				_ErrorHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether Error has a value or not.
		/// </summary>
		public bool ErrorHasValue
		{
			get
			{
				return _ErrorHasValue;
			}
		}

		/// <summary>
		/// InvalidDataItems's value.
		/// </summary>
		public List<DataReferenceDataContract> InvalidDataItems
		{
			get
			{
				return _InvalidDataItems;
			}
			set
			{
				_InvalidDataItems = value;
				_InvalidDataItemsHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether InvalidDataItems has a value or not.
		/// </summary>
		public bool InvalidDataItemsHasValue
		{
			get
			{
				return _InvalidDataItemsHasValue;
			}
		}
		#endregion

		protected override void AddMembers(JsonBuilder builder)
		{
			// Called first so inherited members are added to the builder ahead of these three, and
			// each value is passed with its flag rather than leaving set-ness to be inferred from
			// null.
			base.AddMembers(builder);
			builder.AddMember(_RequestIdPropertyName, _RequestId, _RequestIdHasValue, JsonBuilderOptions.None, o => JsonBuilder.SerializeString(o));
			builder.AddMember(_ErrorPropertyName, _Error, _ErrorHasValue, JsonBuilderOptions.None, o => JsonBuilder.SerializeDataContract(o));
			builder.AddMember(_InvalidDataItemsPropertyName, _InvalidDataItems, _InvalidDataItemsHasValue, JsonBuilderOptions.Lazy, list0 => JsonBuilder.SerializeList<DataReferenceDataContract>(list0, o => JsonBuilder.SerializeDataContract(o)));
		}
		
        /// <summary>
        /// Creates an instance of the object from the json string.
        /// </summary>
		public static CurrentPageSubscriptionCommandCompleteEventArgsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Creates an instance of the object from the json dictionary.
        /// </summary>
		public static new CurrentPageSubscriptionCommandCompleteEventArgsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CurrentPageSubscriptionCommandCompleteEventArgsDataContract> factory;
			// The null check is needed because Dictionary.TryGetValue throws on a null key, and a
			// missing or unregistered type name falls through to constructing this class. For
			// example, after RegisterSubtype("urn:example:sub", f), JSON carrying that type name
			// returns f(json).
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new CurrentPageSubscriptionCommandCompleteEventArgsDataContract(json);
		}

		/// <summary>
		/// Registers a subtype with the given type name and factory.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CurrentPageSubscriptionCommandCompleteEventArgsDataContract> factory)
		{
			// The indexer replaces any earlier factory for the same name instead of throwing.
			_SubtypeFactories[typeName] = factory;
			// Also registers with the base table so parsing through the base class's
			// ConvertFromJson reaches the same factory. A Func returning this type is accepted
			// where the base expects its own type because Func's result type is covariant.
			CurrentPageSubscriptionBaseEventArgsDataContract.RegisterSubtype(typeName, factory);
		}


		#region object overrides
        /// <inheritdoc/>
        public override string ToString()
        {
        	// An unset member prints <not set>, while one set to null prints as empty quotes. The
        	// list is printed through List's own ToString, which gives its type name rather than
        	// its items.
        	return String.Format("[CurrentPageSubscriptionCommandCompleteEventArgsDataContract: RequestId='{0}', Error='{1}', InvalidDataItems='{2}']", _RequestIdHasValue ? Convert.ToString(_RequestId) : "<not set>", _ErrorHasValue ? Convert.ToString(_Error) : "<not set>", _InvalidDataItemsHasValue ? Convert.ToString(_InvalidDataItems) : "<not set>");
        }
		#endregion

		/// <summary>
		/// This table is static and belongs to this class alone, so a name registered only on the
		/// base class is not found by this class's ConvertFromJson.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrentPageSubscriptionCommandCompleteEventArgsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrentPageSubscriptionCommandCompleteEventArgsDataContract>>();
	}
}
