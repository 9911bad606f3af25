using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>
	/// Request contract for creating a new questionnaire.
	/// </summary>
	// JsonGen:HasSubtypes
	public class CreateQuestionnaireRequestDataContract : DataContractBase
	{
		/// <summary>
		/// Default constructor for creating a new, empty CreateQuestionnaireRequestDataContract.
		/// </summary>
		public CreateQuestionnaireRequestDataContract()
		{
		}

		/// <summary>
		/// Constructor for hydrating a new CreateQuestionnaireRequestDataContract from a JSON-serialized dictionary.
		/// </summary>
		/// <param name="json">The JSON-deserialized dictionary to use to construct an instance.</param>
		// JsonGen:OmitBaseCallConstructor
		protected CreateQuestionnaireRequestDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// JsonGen:BeginConstructorBody
			// JsonGen:BeginProperty(Name=Questionnaire, Annotations)
			// JsonGen:JsonDeserializationData(ContainerCtorArg=questionnaire)
			json.SetValue(_QuestionnairePropertyName, delegate(QuestionnaireDataContract v) { Questionnaire = v; }, o0 => JsonConverters.ToObject<QuestionnaireDataContract>(o0, QuestionnaireDataContract.ConvertFromJson), JsonBuilderOptions.Empty, @"CreateQuestionnaireRequestDataContract");
			// JsonGen:JsonDeserializationData(ContainerCtorArg=questionnaire)
			// JsonGen:EndProperty
		}

		/// <summary>
		/// The questionnaire to create. The DirectoryEntryId field must be set to the ID of the questionnaire directory entry the new questionnaire will be created under.
		/// </summary>
		// JsonGen:BeginProperty(Name=Questionnaire, Annotations)
		// JsonGen:JsonSerializationData(PreAddMember=_QuestionnaireHasValue = true; _Questionnaire = value;, PostGetMember=return _Questionnaire;)
		public QuestionnaireDataContract Questionnaire
		{
			get
			{
				return _Questionnaire;
			}
			set
			{
				_Questionnaire = value;
				// Assigning null still marks the questionnaire as present for serialization.
				_QuestionnaireHasValue = true;
			}
		}

		/// <summary>
		/// Indicates whether or not the Questionnaire property was specified in the response from the server.
		/// </summary>
		public bool QuestionnaireHasValue
		{
			// Separates a questionnaire never set from one set to null.
			get { return _QuestionnaireHasValue; }
		}
		// JsonGen:EndProperty

		// JsonGen:BeginPropertyStorageDefinitions
		const string _QuestionnairePropertyName = "questionnaire";
		QuestionnaireDataContract _Questionnaire;
		bool _QuestionnaireHasValue;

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
			// JsonGen:BeginProperty(Name=Questionnaire, Annotations)
			builder.AddMember(_QuestionnairePropertyName, _Questionnaire, _QuestionnaireHasValue, JsonBuilderOptions.Empty, JsonBuilder.SerializeDataContract);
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
		public static CreateQuestionnaireRequestDataContract CreateFromJson(string json)
		{
			// Parses and dispatches together, so the payload's type name decides the returned
			// class.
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
		public static CreateQuestionnaireRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			Func<IDictionary<string, object>, CreateQuestionnaireRequestDataContract> valueFactory;
			var typeName = json.GetTypeNameOrNull();
			// A registered subtype factory takes precedence; otherwise the base contract is built.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
				return valueFactory(json);
			
			return new CreateQuestionnaireRequestDataContract(json);
		}

		/// <summary>
		/// Registers an alternate factory function for the given subtype.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateQuestionnaireRequestDataContract> factory)
		{
			// Registering an existing type name overwrites the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}
		
		// JsonGen:EndFactories

		static readonly Dictionary<string, Func<IDictionary<string, object>, CreateQuestionnaireRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CreateQuestionnaireRequestDataContract>>();

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// "<not set>" shows only when the setter never ran.
			return String.Format("[CreateQuestionnaireRequestDataContract: Questionnaire='{0}']", _QuestionnaireHasValue ? Convert.ToString(_Questionnaire) : "<not set>");
		}
	}
}
