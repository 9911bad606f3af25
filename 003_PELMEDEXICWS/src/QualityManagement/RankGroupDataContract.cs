/*
 * Holds a rank group as JSON: an id, a name, a version and a list of rank definitions. Each
 * property is paired with a flag that records whether it was ever assigned. Reading goes through
 * ConvertFromJson, which picks a registered subtype factory by the packet's type name or falls
 * back to the protected JSON constructor. Writing goes through AddMembers, which hands each value,
 * its flag and its option to a JsonBuilder. The flags let an unset property be told apart from a
 * default such as null or zero.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
	public class RankGroupDataContract : DataContractBase
	{
		/// <summary>
		/// JSON member names shared by the constructor and AddMembers, so changing one changes
		/// reading and writing together.
		/// </summary>
		private const string _IdPropertyName = "id";
		private const string _NamePropertyName = "name";
		private const string _VersionPropertyName = "version";
		private const string _RanksPropertyName = "ranks";

		private string _Id;
		/// <summary>
		/// Raised only by the Id setter, including when the JSON constructor assigns through it;
		/// nothing lowers it again.
		/// </summary>
		private bool _IdHasValue;
		private string _Name;
		private bool _NameHasValue;
		private int _Version;
		private bool _VersionHasValue;
		private List<RankDefinitionDataContract> _Ranks;
		private bool _RanksHasValue;

		public RankGroupDataContract() { }
		protected RankGroupDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each SetValue assigns through the property setter, so a value read from JSON also
			// raises its HasValue flag. Id and Ranks are passed as Required and Name and Version
			// as Default; how a missing member is handled depends on SetValue.
			json.SetValue(_IdPropertyName	, (v) => Id	= v, JsonConverters.ToString			, JsonBuilderOptions.Required, "RankGroupDataContract");
			json.SetValue(_NamePropertyName	, (v) => Name	= v, JsonConverters.ToString			, JsonBuilderOptions.Default, "RankGroupDataContract");
			json.SetValue(_VersionPropertyName	, (v) => Version	= v, JsonConverters.ToInt32			, JsonBuilderOptions.Default, "RankGroupDataContract");
			// Ranks is converted element by element, each element going through
			// RankDefinitionDataContract.ConvertFromJson so that rank subtypes registered there
			// are built as such.
			json.SetValue(_RanksPropertyName	, (v) => Ranks	= v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, RankDefinitionDataContract.ConvertFromJson))	, JsonBuilderOptions.Required, "RankGroupDataContract");
		}

		/// <summary>
		/// Gets or sets the Id property.
		/// </summary>
		public string Id
		{
			get { return _Id; }
			set
			{
				// Assigning null still marks the value as set, so a null Id is distinct from an Id
				// that was never assigned.
				_Id = value;
				_IdHasValue = true;
			}
		}

		public bool IdHasValue
		{
			get { return _IdHasValue; }
		}

		/// <summary>
		/// Gets or sets the Name property.
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}

		public bool NameHasValue
		{
			get { return _NameHasValue; }
		}

		/// <summary>
		/// Gets or sets the Version property.
		/// </summary>
		public int Version
		{
			get { return _Version; }
			set
			{
				_Version = value;
				_VersionHasValue = true;
			}
		}

		public bool VersionHasValue
		{
			get { return _VersionHasValue; }
		}

		public List<RankDefinitionDataContract> Ranks
		{
			get { return _Ranks; }
			set
			{
				_Ranks = value;
				_RanksHasValue = true;
			}
		}

		public bool RanksHasValue
		{
			get { return _RanksHasValue; }
		}

		/// <summary>
		/// Base members are added first, then the four properties in declaration order; each one
		/// carries its flag so the builder can tell unset values from defaults.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
			builder.AddMember(_RanksPropertyName, _Ranks, _RanksHasValue, JsonBuilderOptions.Required, list0 => JsonBuilder.SerializeList(list0, o0 => JsonBuilder.SerializeDataContract(o0)));
		}

		public static RankGroupDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		public static RankGroupDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// If the packet names a type registered through RegisterSubtype, that factory builds
			// the object; a null or unknown name falls through to a plain RankGroupDataContract.
			string dataContractTypeName = DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, RankGroupDataContract> factory;
			if (dataContractTypeName != null && _SubtypeFactories.TryGetValue(dataContractTypeName, out factory))
			{
				return factory(json);
			}
			return new RankGroupDataContract(json);
		}

		/// <summary>
		/// Registers a factory that builds an object from a JSON packet.
		/// </summary>
		/// <param name="typeName">The type name that uniquely identifies the JSON packet type.</param>
		/// <param name="factory">A factory that creates an object from a JSON packet.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RankGroupDataContract> factory)
		{
			// Indexer assignment means registering the same name again replaces the earlier
			// factory instead of throwing.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Static, so it is shared by every caller; the shown code takes no lock around it.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, RankGroupDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RankGroupDataContract>>();

		public override string ToString()
		{
 			// Ranks is printed through Convert.ToString, which gives the list's type name rather
 			// than its elements.
 			return string.Format("[RankGroupDataContract: Id='{0}', Name='{1}', Version='{2}', Ranks='{3}']",
				_IdHasValue ? Convert.ToString(_Id) : "<not set>",
				_NameHasValue ? Convert.ToString(_Name) : "<not set>",
				_VersionHasValue ? Convert.ToString(_Version) : "<not set>",
				_RanksHasValue ? Convert.ToString(_Ranks) : "<not set>");
		}
	}
}

#pragma warning restore 1591
