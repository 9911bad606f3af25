/*
 * Maps a JSON object holding an attribute type's id, name and version to a contract object and
 * back, with a has-value flag per field. ConvertFromJson picks a factory from a static registry by
 * the object's type name, so the common and tracker attribute types come back as their own classes
 * and any other name produces this class. The protected JSON constructor copies members through
 * setters. AddMembers writes the base members and then these three with their flags.
 * CommonAttributeTypeDataContract also adds its subtypes here through RegisterSubtype.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap {
	public class ConfigAttributeTypeBaseDataContract:DataContractBase {					
		
		#region Constants ---------------
		
		// Property name constants:
		private const string _TypeIdPropertyName = "typeId";
		private const string _NamePropertyName = "name";
		private const string _VersionPropertyName = "version";

		#endregion

		#region Private Data --------------
		
		// Private data members (and has-value if applicable):
		private string _TypeId;
		private bool _TypeIdHasValue;

		private string _Name;
		private bool _NameHasValue;

		/// <summary>
		/// Version stays 0 until assigned; only the flag shows whether it came from JSON or a
		/// setter.
		/// </summary>
		private int _Version;
		private bool _VersionHasValue;

		#endregion

		#region Constructors and static subtype registry ---------------
		
		/// <summary>
		/// The static constructor adds the common and tracker entries before any other static
		/// member runs. Registering either name again replaces it.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ConfigAttributeTypeBaseDataContract>> 
			_SubtypeFactories = new Dictionary<string, Func<IDictionary<string,object>,ConfigAttributeTypeBaseDataContract>>();

		static ConfigAttributeTypeBaseDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:journeymap:commonAttributeType"] = (json) => CommonAttributeTypeDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:journeymap:trackerAttributeType"] = (json) => TrackerAttributeTypeDataContract.ConvertFromJson(json);
		}

		protected ConfigAttributeTypeBaseDataContract()
		{
		}

		/// <summary>
		/// All three members use AddMemberIfHasValue here and in AddMembers, so change both places
		/// together.
		/// </summary>
		protected ConfigAttributeTypeBaseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_TypeIdPropertyName, v => TypeId = v, JsonConverters.ToString, JsonBuilderOptions.AddMemberIfHasValue, "ConfigAttributeTypeBaseDataContract");
			json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.AddMemberIfHasValue, "ConfigAttributeTypeBaseDataContract");
			json.SetValue(_VersionPropertyName, v => Version = v, JsonConverters.ToInt32, JsonBuilderOptions.AddMemberIfHasValue, "ConfigAttributeTypeBaseDataContract");
		}

		#endregion

		#region Public Properties --------

		public string TypeId
		{
			get { return _TypeId; }
			set { _TypeId = value; _TypeIdHasValue = true; }
		}

		public bool TypeIdHasValue { get { return _TypeIdHasValue; } }

		public string Name
		{
			get { return _Name; }
			set { _Name = value; _NameHasValue = true; }
		}

		public bool NameHasValue { get { return _NameHasValue; } }

		public int Version
		{
			get { return _Version; }
			set { _Version = value; _VersionHasValue = true; }
		}

		public bool VersionHasValue { get { return _VersionHasValue; } }


		#endregion


        #region Serialization --------------

        protected override void AddMembers(JsonBuilder builder)
        {
			base.AddMembers(builder);
			builder.AddMember(_TypeIdPropertyName, _TypeId, _TypeIdHasValue, JsonBuilderOptions.AddMemberIfHasValue, JsonBuilder.SerializeString);
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.AddMemberIfHasValue, JsonBuilder.SerializeString);
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.AddMemberIfHasValue, JsonBuilder.SerializeInt);
        }

        public static ConfigAttributeTypeBaseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(
				JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Example: the trackerAttributeType URN goes to
		/// TrackerAttributeTypeDataContract.ConvertFromJson. A null or unknown name builds this
		/// class from the same JSON instead.
		/// </summary>
		public static ConfigAttributeTypeBaseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();

			Func<IDictionary<string, object>, ConfigAttributeTypeBaseDataContract> factory;

			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			else
				return new ConfigAttributeTypeBaseDataContract(json);
		}

		/// <summary>
		/// Overwrites an existing entry. A null name makes the Dictionary indexer throw
		/// ArgumentNullException.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ConfigAttributeTypeBaseDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		#endregion

		#region Equality and ToString -----

		/// <summary>
		/// Unassigned members print as &lt;not set&gt;. An assigned null TypeId or Name comes out
		/// empty.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[ConfigAttributeTypeBaseDataContract: TypeId='{0}', Name='{1}', Version='{2}']",
				(_TypeIdHasValue ? Convert.ToString(_TypeId) : "<not set>"),
				(_NameHasValue ? Convert.ToString(_Name) : "<not set>"),
				(_VersionHasValue ? Convert.ToString(_Version) : "<not set>"));
		}
	#endregion
	}
}
