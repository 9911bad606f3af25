using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>
	/// Response contract for creating a new questionnaire directory.
	/// </summary>
	// JsonGen:HasSubtypes
	public class CreateQuestionnaireDirResponseDataContract : DataContractBase
	{
		/// <summary>
		/// Default constructor for creating a new, empty CreateQuestionnaireDirResponseDataContract.
		/// </summary>
		public CreateQuestionnaireDirResponseDataContract()
		{
		}

		/// <summary>
		/// Constructor for hydrating a new CreateQuestionnaireDirResponseDataContract from a JSON-serialized dictionary.
		/// </summary>
		/// <param name="json">The JSON-deserialized dictionary to use to construct an instance.</param>
		// JsonGen:OmitBaseCallConstructor
		protected CreateQuestionnaireDirResponseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// JsonGen:BeginConstructorBody
			// JsonGen:BeginProperty(Name=QuestionnaireDirId, Annotations)
			// JsonGen:JsonDeserializationData(ContainerCtorArg=questionnaireDirId)
			json.SetValue(_QuestionnaireDirIdPropertyName, delegate(string v) { QuestionnaireDirId = v; }, JsonConverters.ToString, JsonBuilderOptions.Empty, @"CreateQuestionnaireDirResponseDataContract");
			// JsonGen:JsonDeserializationData(ContainerCtorArg=questionnaireDirId)
			// JsonGen:EndProperty
		}

		/// <summary>
		/// The ID of the newly created questionnaire directory entry.
		/// </summary>
		// JsonGen:BeginProperty(Name=QuestionnaireDirId, Annotations)
		// JsonGen:JsonSerializationData(PreAddMember=_QuestionnaireDirIdHasValue = true; _QuestionnaireDirId = value;, PostGetMember=return _QuestionnaireDirId;)
		public string QuestionnaireDirId
		{
			get
			{
				return _QuestionnaireDirId;
			}
			set
			{
				_QuestionnaireDirId = value;
				// Setting any value, null included, flags the ID as present so it is serialized;
				// the flag never clears once set.
				_QuestionnaireDirIdHasValue = true;
			}
		}

		/// <summary>
		/// Indicates whether or not the QuestionnaireDirId property was specified in the response from the server.
		/// </summary>
		public bool QuestionnaireDirIdHasValue
		{
			// Lets callers tell an ID the server omitted from one it sent as null.
			get { return _QuestionnaireDirIdHasValue; }
		}
		// JsonGen:EndProperty

		// JsonGen:BeginPropertyStorageDefinitions
		const string _QuestionnaireDirIdPropertyName = "questionnaireDirId";
		string _QuestionnaireDirId;
		bool _QuestionnaireDirIdHasValue;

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
			// JsonGen:BeginProperty(Name=QuestionnaireDirId, Annotations)
			builder.AddMember(_QuestionnaireDirIdPropertyName, _QuestionnaireDirId, _QuestionnaireDirIdHasValue, JsonBuilderOptions.Empty, JsonBuilder.SerializeString);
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
		public static CreateQuestionnaireDirResponseDataContract CreateFromJson(string json)
		{
			// Parses and dispatches in one step, so a registered subtype name in the payload
			// produces that subtype.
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
		public static CreateQuestionnaireDirResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A registered subtype factory wins over the base constructor; unknown or absent type
			// names fall back to this class.
			Func<IDictionary<string, object>, CreateQuestionnaireDirResponseDataContract> valueFactory;
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
				return valueFactory(json);
			
			return new CreateQuestionnaireDirResponseDataContract(json);
		}

		/// <summary>
		/// Registers an alternate factory function for the given subtype.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateQuestionnaireDirResponseDataContract> factory)
		{
			// Re-registering a type name silently replaces the previous factory.
			_SubtypeFactories[typeName] = factory;
		}
		
		// JsonGen:EndFactories

		static readonly Dictionary<string, Func<IDictionary<string, object>, CreateQuestionnaireDirResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CreateQuestionnaireDirResponseDataContract>>();

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// "<not set>" appears only when no value was ever assigned, not when the assigned
			// value is null.
			return String.Format("[CreateQuestionnaireDirResponseDataContract: QuestionnaireDirId='{0}']", _QuestionnaireDirIdHasValue ? Convert.ToString(_QuestionnaireDirId) : "<not set>");
		}
	}
}
