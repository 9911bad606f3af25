using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>
	/// Parameters used when a user is ack'ing a scorecard
	/// </summary>
	// JsonGen:HasSubtypes
	public class AckScorecardRequestDataContract : DataContractBase
	{
		/// <summary>
		/// Default constructor for creating a new, empty AckScorecardRequestDataContract.
		/// </summary>
		public AckScorecardRequestDataContract()
		{
		}

		/// <summary>
		/// Constructor for hydrating a new AckScorecardRequestDataContract from a JSON-serialized dictionary.
		/// </summary>
		/// <param name="json">The JSON-deserialized dictionary to use to construct an instance.</param>
		// JsonGen:OmitBaseCallConstructor
		protected AckScorecardRequestDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// JsonGen:BeginConstructorBody
			// JsonGen:BeginProperty(Name=Comments, Annotations)
			// JsonGen:JsonDeserializationData(ContainerCtorArg=comments)
			json.SetValue(_CommentsPropertyName, v => Comments = v, JsonConverters.ToString, JsonBuilderOptions.StringNotEmpty, @"AckScorecardRequestDataContract");
			// JsonGen:JsonDeserializationData(ContainerCtorArg=comments)
			// JsonGen:EndProperty
			// JsonGen:BeginProperty(Name=Version, Annotations)
			// JsonGen:JsonDeserializationData(ContainerCtorArg=version)
			json.SetValue(_VersionPropertyName, v => Version = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.StringNotEmpty, @"AckScorecardRequestDataContract");
			// JsonGen:JsonDeserializationData(ContainerCtorArg=version)
			// JsonGen:EndProperty
		}

		/// <summary>
		/// Any comments the user might have regarding being ack'ing the scorecard
		/// </summary>
		// JsonGen:BeginProperty(Name=Comments, Annotations)
		// JsonGen:JsonSerializationData(PreAddMember=_CommentsHasValue = true; _Comments = value, PostGetMember=return _Comments)
		public string Comments
		{
			get
			{
				return _Comments;
			}
			set
			{
				_Comments = value;
				// Setting null still marks Comments present, so it will be serialized.
				_CommentsHasValue = true;
			}
		}

		/// <summary>
		/// Indicates whether or not the Comments property was specified in the response from the server.
		/// </summary>
		public bool CommentsHasValue
		{
			get { return _CommentsHasValue; }
		}
		// JsonGen:EndProperty
		// JsonGen:BeginProperty(Name=Version, Annotations)
		// JsonGen:JsonSerializationData(PreAddMember=_VersionHasValue = true; _Version = value, PostGetMember=return _Version)
		public int? Version
		{
			get
			{
				return _Version;
			}
			set
			{
				_Version = value;
				// Setting null still marks Version present; only a never-set Version is left out
				// of the JSON.
				_VersionHasValue = true;
			}
		}

		/// <summary>
		/// Indicates whether or not the Version property was specified in the response from the server.
		/// </summary>
		public bool VersionHasValue
		{
			// Separates a Version the sender omitted from one explicitly sent as null.
			get { return _VersionHasValue; }
		}
		// JsonGen:EndProperty

		// JsonGen:BeginPropertyStorageDefinitions
		const string _CommentsPropertyName = "comments";
		const string _VersionPropertyName = "version";
		string _Comments;
		bool _CommentsHasValue;
		int? _Version;
		bool _VersionHasValue;

		// JsonGen:EndPropertyStorageDefinitions
		/// <summary>
		/// Adds this item's property members to the JSON-serializer's string builder for later serialization.
		/// </summary>
		/// <param name="builder">The JSON serialization stream-writer abstraction.</param>
		/// <remarks>
		/// This method is used as a customization point by the JSON serialization system.
		/// Generated data contracts that are derived from this one will override this method
		/// in order to provide polymorphic behavior during serialization without triggering
		/// an infinite recursion loop caused by calling virtual methods from base-class constructors.
		/// </remarks>
		// JsonGen:OmitBaseCallConstructor
		protected override void AddMembers(JsonBuilder builder)
		{
			// JsonGen:BeginSerializerBody
			base.AddMembers(builder);
			// JsonGen:BeginProperty(Name=Comments, Annotations)
			builder.AddMember(_CommentsPropertyName, _Comments, _CommentsHasValue, JsonBuilderOptions.StringNotEmpty, JsonBuilder.SerializeString);
			// JsonGen:EndProperty
			// JsonGen:BeginProperty(Name=Version, Annotations)
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.StringNotEmpty, JsonBuilder.SerializeInt);
			// JsonGen:EndProperty
		}

		/// <summary>
		/// Checks the supplied JSON-deserialized dictionary to infer the specific subtype and defers to the subtype's factory method; otherwise constructs an instance of the base type.
		/// </summary>
		/// <param name="json">The JSON-deserialized dictionary to use to construct an instance.</param>
		/// <remarks>
		/// The supplied object may be null; if so, it is the caller's responsibility to handle
		/// the null case appropriately.
		/// </remarks>
		public static AckScorecardRequestDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		// JsonGen:BeginFactories
		/// <summary>
		/// Checks the supplied JSON-deserialized dictionary to infer the specific subtype and defers to the subtype's factory method; otherwise constructs an instance of the base type.
		/// </summary>
		/// <param name="json">The JSON-deserialized dictionary to use to construct an instance.</param>
		/// <remarks>
		/// The supplied object may be null; if so, it is the caller's responsibility to handle
		/// the null case appropriately.
		/// </remarks>
		public static AckScorecardRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			Func<IDictionary<string, object >, AckScorecardRequestDataContract> valueFactory;
			var typeName = json.GetTypeNameOrNull();
			// A registered subtype factory takes precedence; otherwise the base contract is built.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
				return valueFactory(json);
			
			return new AckScorecardRequestDataContract(json);
		}

		/// <summary>
		/// Registers an alternate factory function for the given subtype.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object >, AckScorecardRequestDataContract> factory)
		{
			// Registering an existing type name overwrites the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}
		
		// JsonGen:EndFactories

		static readonly Dictionary<string, Func<IDictionary<string, object >, AckScorecardRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object >, AckScorecardRequestDataContract>>();

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Each field prints "<not set>" independently, based on its own HasValue flag.
			return String.Format("[AckScorecardRequestDataContract: Comments='{0}', Version='{1}']", _CommentsHasValue ? Convert.ToString(_Comments) : "<not set>", _VersionHasValue ? Convert.ToString(_Version) : "<not set>");
		}
	}
}
