/*
 * Maps a JSON object to a contact data contract with six optional properties and back, keeping a
 * has-value flag beside each field so that a member that was never assigned can be told apart from
 * one holding its default. Reading starts at CreateFromJson or ConvertFromJson. These use the
 * object's type name to pick a registered subtype factory, and otherwise build this class, whose
 * protected constructor copies each member through its property setter. Writing goes through
 * AddMembers, which emits the base members first and then each field with its flag. The static
 * factory registry is shared by all callers and RegisterSubtype can extend it at run time.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap {
	public class BaseContactDataContract:DataContractBase {					
		
		#region Constants ---------------
		
		// Property name constants:
		private const string _ValuePropertyName = "value";
		private const string _ExtensionPropertyName = "extension";
		private const string _ContactTypePropertyName = "contactType";
		private const string _ContactSubTypePropertyName = "contactSubType";
		private const string _IsDefaultPropertyName = "isDefault";
		private const string _VersionPropertyName = "version";

		#endregion

		#region Private Data --------------
		
		// Private data members (and has-value if applicable):
		private string _Value;
		/// <summary>
		/// Each flag starts false and only the matching property setter raises it, so ContactType 0
		/// read from JSON differs from a ContactType never set.
		/// </summary>
		private bool _ValueHasValue;

		private string _Extension;
		private bool _ExtensionHasValue;

		private int _ContactType;
		private bool _ContactTypeHasValue;

		private int _ContactSubType;
		private bool _ContactSubTypeHasValue;

		private bool _IsDefault;
		private bool _IsDefaultHasValue;

		private int _Version;
		private bool _VersionHasValue;

		#endregion

		#region Constructors and static subtype registry ---------------
		
		/// <summary>
		/// Keyed by type name. The static constructor adds the three built-in entries before any
		/// other static member runs, so calling RegisterSubtype with one of those names replaces
		/// the built-in factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseContactDataContract>> 
			_SubtypeFactories = new Dictionary<string, Func<IDictionary<string,object>,BaseContactDataContract>>();

		static BaseContactDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:journeymap:contact"] = (json) => ContactDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:journeymap:organizationContact"] = (json) => OrganizationContactDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:journeymap:locationContact"] = (json) => LocationContactDataContract.ConvertFromJson(json);
		}

		protected BaseContactDataContract()
		{
		}

		/// <summary>
		/// Whenever SetValue calls one of these lambdas, the setter also raises the matching
		/// has-value flag. The option given for each member matches the one in AddMembers, so
		/// change both places together.
		/// </summary>
		protected BaseContactDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToString, JsonBuilderOptions.AllowDefault, "BaseContactDataContract");
			json.SetValue(_ExtensionPropertyName, v => Extension = v, JsonConverters.ToString, JsonBuilderOptions.AllowDefault, "BaseContactDataContract");
			json.SetValue(_ContactTypePropertyName, v => ContactType = v, JsonConverters.ToInt32, JsonBuilderOptions.AddMemberIfHasValue, "BaseContactDataContract");
			json.SetValue(_ContactSubTypePropertyName, v => ContactSubType = v, JsonConverters.ToInt32, JsonBuilderOptions.AddMemberIfHasValue, "BaseContactDataContract");
			json.SetValue(_IsDefaultPropertyName, v => IsDefault = v, JsonConverters.ToBoolean, JsonBuilderOptions.AllowDefault, "BaseContactDataContract");
			json.SetValue(_VersionPropertyName, v => Version = v, JsonConverters.ToInt32, JsonBuilderOptions.AllowDefault, "BaseContactDataContract");
		}

		#endregion

		#region Public Properties --------

		public string Value
		{
			get { return _Value; }
			// Assigning null still marks Value as set, so ToString then shows '' rather than '<not
			// set>'.
			set { _Value = value; _ValueHasValue = true; }
		}

		public bool ValueHasValue { get { return _ValueHasValue; } }

		public string Extension
		{
			get { return _Extension; }
			set { _Extension = value; _ExtensionHasValue = true; }
		}

		public bool ExtensionHasValue { get { return _ExtensionHasValue; } }

		public int ContactType
		{
			get { return _ContactType; }
			set { _ContactType = value; _ContactTypeHasValue = true; }
		}

		public bool ContactTypeHasValue { get { return _ContactTypeHasValue; } }

		public int ContactSubType
		{
			get { return _ContactSubType; }
			set { _ContactSubType = value; _ContactSubTypeHasValue = true; }
		}

		public bool ContactSubTypeHasValue { get { return _ContactSubTypeHasValue; } }

		public bool IsDefault
		{
			get { return _IsDefault; }
			set { _IsDefault = value; _IsDefaultHasValue = true; }
		}

		public bool IsDefaultHasValue { get { return _IsDefaultHasValue; } }

		public int Version
		{
			get { return _Version; }
			set { _Version = value; _VersionHasValue = true; }
		}

		public bool VersionHasValue { get { return _VersionHasValue; } }


		#endregion


        #region Serialization --------------

        /// <summary>
        /// The base goes first so inherited members precede these six. Each call passes the field
        /// together with its flag, so unassigned properties reach the builder marked as unset.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
			base.AddMembers(builder);
			builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.AllowDefault, JsonBuilder.SerializeString);
			builder.AddMember(_ExtensionPropertyName, _Extension, _ExtensionHasValue, JsonBuilderOptions.AllowDefault, JsonBuilder.SerializeString);
			builder.AddMember(_ContactTypePropertyName, _ContactType, _ContactTypeHasValue, JsonBuilderOptions.AddMemberIfHasValue, JsonBuilder.SerializeInt);
			builder.AddMember(_ContactSubTypePropertyName, _ContactSubType, _ContactSubTypeHasValue, JsonBuilderOptions.AddMemberIfHasValue, JsonBuilder.SerializeInt);
			builder.AddMember(_IsDefaultPropertyName, _IsDefault, _IsDefaultHasValue, JsonBuilderOptions.AllowDefault, JsonBuilder.SerializeBoolean);
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.AllowDefault, JsonBuilder.SerializeInt);
        }

        /// <summary>
        /// Throws if the parsed JSON is not an object, because ParseObject only accepts objects.
        /// </summary>
        public static BaseContactDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(
				JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A null type name, or one with no registry entry, falls back to this class. Example: the
		/// locationContact URN runs LocationContactDataContract.ConvertFromJson, while an object
		/// with no type name yields a plain BaseContactDataContract filled by this constructor and
		/// the base one.
		/// </summary>
		public static BaseContactDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();

			Func<IDictionary<string, object>, BaseContactDataContract> factory;

			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			else
				return new BaseContactDataContract(json);
		}

		/// <summary>
		/// Adds or overwrites the entry for typeName. A null typeName makes the Dictionary indexer
		/// throw ArgumentNullException.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseContactDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		#endregion

		#region Equality and ToString -----

		public override string ToString()
		{
			// Unassigned members print as <not set>. Assigned ones go through Convert.ToString,
			// and an assigned null string comes out empty in the formatted text.
			return string.Format("[BaseContactDataContract: Value='{0}', Extension='{1}', ContactType='{2}', ContactSubType='{3}', IsDefault='{4}', Version='{5}']",
				(_ValueHasValue ? Convert.ToString(_Value) : "<not set>"),
				(_ExtensionHasValue ? Convert.ToString(_Extension) : "<not set>"),
				(_ContactTypeHasValue ? Convert.ToString(_ContactType) : "<not set>"),
				(_ContactSubTypeHasValue ? Convert.ToString(_ContactSubType) : "<not set>"),
				(_IsDefaultHasValue ? Convert.ToString(_IsDefault) : "<not set>"),
				(_VersionHasValue ? Convert.ToString(_Version) : "<not set>"));
		}
	#endregion
	}
}
