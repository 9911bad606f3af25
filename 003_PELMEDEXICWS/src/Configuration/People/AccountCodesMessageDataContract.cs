/*
 * Carries an account-code change message: lists of added and changed account codes plus the string
 * identifiers of removed ones, read from and written to JSON. Reading enters through
 * CreateFromJson or ConvertFromJson, which may hand off to a registered subtype factory before
 * falling back to the protected constructor that fills each list through its setter. AddMembers
 * writes the same three members after the base members, and every property carries a flag
 * recording whether it was ever assigned.
 */
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public class AccountCodesMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		/// <summary>
		/// These names are used both when reading in the constructor and when writing in
		/// AddMembers, so changing one changes both directions.
		/// </summary>
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";

		public AccountCodesMessageDataContract() {
            // Only instances built in code get this type identifier here; the JSON constructor
            // does not assign it.
            __TypeValue = "urn:pelmedex.com:configuration.people:accountCodesMessage";
        }
		protected AccountCodesMessageDataContract(IDictionary<string, object> json): base(json) {
			// Each element is converted through AccountCodeDataContract.ConvertFromJson, so
			// account-code subtypes registered there apply per element; the IncludeNull option
			// matches the one AddMembers uses for this member.
			json.SetValue<List<AccountCodeDataContract>>(_AddedPropertyName, v => Added = v, o => o.ToList<AccountCodeDataContract>(o1 => o1.ToObject<AccountCodeDataContract>(AccountCodeDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeNull, "AccountCodesMessageDataContract");
			json.SetValue<List<AccountCodeDataContract>>(_ChangedPropertyName, v => Changed = v, o => o.ToList<AccountCodeDataContract>(o1 => o1.ToObject<AccountCodeDataContract>(AccountCodeDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeNull, "AccountCodesMessageDataContract");
			json.SetValue<List<string>>(_RemovedPropertyName, v => Removed = v, o => o.ToList<string>(JsonConverters.ToString), JsonBuilderOptions.IncludeNull, "AccountCodesMessageDataContract");
			
		}


		private List<AccountCodeDataContract> _Added;
		private bool _AddedHasValue;
		public List<AccountCodeDataContract> Added
		{
			get
			{
				return _Added;
			}
			set
			{
				_Added = value;
				// The flag is set even when value is null, so an explicit null stays
				// distinguishable from a list that was never assigned.
				_AddedHasValue = true;
			}
		}
		public bool AddedHasValue
		{
			get
			{
				return _AddedHasValue;
			} 
		}

		private List<AccountCodeDataContract> _Changed;
		private bool _ChangedHasValue;
		public List<AccountCodeDataContract> Changed
		{
			get
			{
				return _Changed;
			}
			set
			{
				_Changed = value;
				_ChangedHasValue = true;
			}
		}
		public bool ChangedHasValue
		{
			get
			{
				return _ChangedHasValue;
			} 
		}

		private List<string> _Removed;
		private bool _RemovedHasValue;
		public List<string> Removed
		{
			get
			{
				return _Removed;
			}
			set
			{
				_Removed = value;
				_RemovedHasValue = true;
			}
		}
		public bool RemovedHasValue
		{
			get
			{
				return _RemovedHasValue;
			} 
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The HasValue flag goes to the builder with the value, and each list is written
			// element by element with the matching serializer.
			builder.AddMember<List<AccountCodeDataContract>>(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.IncludeNull, list0 => JsonBuilder.SerializeList<AccountCodeDataContract>(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember<List<AccountCodeDataContract>>(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.IncludeNull, list0 => JsonBuilder.SerializeList<AccountCodeDataContract>(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember<List<string>>(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.IncludeNull, list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
		}

		public static AccountCodesMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

		/// <summary>
		/// Shared by all instances: RegisterSubtype fills it and ConvertFromJson reads it, so a
		/// subtype must be registered before JSON naming it is parsed.
		/// </summary>
		private static readonly Dictionary <string, global::System.Func<IDictionary<string, object>, AccountCodesMessageDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<IDictionary<string, object>, AccountCodesMessageDataContract>>();
        
		public static AccountCodesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one with no registered factory, falls through to
            // constructing this class directly.
            var type = json.GetTypeNameOrNull();
            if (type != null)
            {
                global::System.Func<IDictionary<string, object>, AccountCodesMessageDataContract> creator;
                if (_SubtypeFactories.TryGetValue(type, out creator))
                {
                    return creator(json);
                }
            }
            return new AccountCodesMessageDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, AccountCodesMessageDataContract> factory)
        {
            // Registering a name again replaces the earlier factory; the factory is also
            // registered with the base class so parsing through that type can yield this one.
            _SubtypeFactories[typeName] = factory;
            MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }

		public override string ToString()
		{
			// Unset members print as <not set>; for a List, Convert.ToString gives the list type's
			// name rather than its items.
			return string.Format("[AccountCodesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? global::System.Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? global::System.Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? global::System.Convert.ToString(_Removed) : "<not set>");
		}
	}
}
