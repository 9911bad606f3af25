using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>
	/// Request contract for creating a new questionnaire directory.
	/// </summary>
	// JsonGen:HasSubtypes
	public class CreateQuestionnaireDirRequestDataContract : DataContractBase
	{
		/// <summary>
		/// Default constructor for creating a new, empty CreateQuestionnaireDirRequestDataContract.
		/// </summary>
		public CreateQuestionnaireDirRequestDataContract()
		{
		}

		/// <summary>
		/// Constructor for hydrating a new CreateQuestionnaireDirRequestDataContract from a JSON-serialized dictionary.
		/// </summary>
		/// <param name="json">The JSON-deserialized dictionary to use to construct an instance.</param>
		// JsonGen:OmitBaseCallConstructor
		protected CreateQuestionnaireDirRequestDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// JsonGen:BeginConstructorBody
			// JsonGen:BeginProperty(Name=Directory, Annotations)
			// JsonGen:JsonDeserializationData(ContainerCtorArg=directory)
			json.SetValue(_DirectoryPropertyName, delegate(QuestionnaireDirectoryDataContract v) { Directory = v; }, o0 => JsonConverters.ToObject<QuestionnaireDirectoryDataContract>(o0, QuestionnaireDirectoryDataContract.ConvertFromJson), JsonBuilderOptions.Empty, @"CreateQuestionnaireDirRequestDataContract");
			// JsonGen:JsonDeserializationData(ContainerCtorArg=directory)
			// JsonGen:EndProperty
		}

		/// <summary>
		/// The questionnaire directory to create.
		/// </summary>
		// JsonGen:BeginProperty(Name=Directory, Annotations)
		// JsonGen:JsonSerializationData(PreAddMember=_DirectoryHasValue = true; _Directory = value;, PostGetMember=return _Directory;)
		public QuestionnaireDirectoryDataContract Directory
		{
			get
			{
				return _Directory;
			}
			set
			{
				_Directory = value;
				// Any assignment, including null, marks the property as present, so AddMembers
				// will write it; only a never-set property is left out.
				_DirectoryHasValue = true;
			}
		}

		/// <summary>
		/// Indicates whether or not the Directory property was specified in the response from the server.
		/// </summary>
		public bool DirectoryHasValue
		{
			// Distinguishes "never set" from "set to null", which Directory alone cannot.
			get { return _DirectoryHasValue; }
		}
		// JsonGen:EndProperty

		// JsonGen:BeginPropertyStorageDefinitions
		const string _DirectoryPropertyName = "directory";
		/// <summary>
		/// Backing fields are written directly by AddMembers and ToString, so the HasValue flag
		/// must be kept in step with every change here.
		/// </summary>
		QuestionnaireDirectoryDataContract _Directory;
		bool _DirectoryHasValue;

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
			// JsonGen:BeginProperty(Name=Directory, Annotations)
			builder.AddMember(_DirectoryPropertyName, _Directory, _DirectoryHasValue, JsonBuilderOptions.Empty, JsonBuilder.SerializeDataContract);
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
		public static CreateQuestionnaireDirRequestDataContract CreateFromJson(string json)
		{
			// Parsing and subtype dispatch are one step, so a string naming a registered subtype
			// yields that subtype, not this class.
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
		public static CreateQuestionnaireDirRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A registered subtype factory takes precedence; with no type name or no registration,
			// the base contract is built from the same dictionary.
			Func<IDictionary<string, object>, CreateQuestionnaireDirRequestDataContract> valueFactory;
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
				return valueFactory(json);
			
			return new CreateQuestionnaireDirRequestDataContract(json);
		}

		/// <summary>
		/// Registers an alternate factory function for the given subtype.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateQuestionnaireDirRequestDataContract> factory)
		{
			// Indexer assignment means registering a name twice replaces the earlier factory
			// instead of throwing.
			_SubtypeFactories[typeName] = factory;
		}
		
		// JsonGen:EndFactories

		static readonly Dictionary<string, Func<IDictionary<string, object>, CreateQuestionnaireDirRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CreateQuestionnaireDirRequestDataContract>>();

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Shows "<not set>" only when the setter never ran; a null that was set prints as an
			// empty value.
			return String.Format("[CreateQuestionnaireDirRequestDataContract: Directory='{0}']", _DirectoryHasValue ? Convert.ToString(_Directory) : "<not set>");
		}
	}
}
