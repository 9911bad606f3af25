namespace PELMEDEX.ICWS.Interactions.Email
{
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents the parameters to support creating an email response to be sent.
	/// </summary>
	public partial class CreateEmailResponseParametersDataContract: CreateInteractionParametersDataContract
	{
		
		/// <summary>
		/// JSON property name: emailContent
		/// </summary>
		private const string _EmailContentPropertyName = "emailContent";
		
		/// <summary>
		/// Email content.
		/// </summary>
		private EmailResponseContentDataContract _EmailContent;
		
		/// <summary>
		/// True when EmailContent has been set; false, otherwise.
		/// </summary>
		private bool _EmailContentHasValue;
		
		/// <summary>
		/// JSON property name: responseType
		/// </summary>
		private const string _ResponseTypePropertyName = "responseType";
		
		/// <summary>
		/// The response type.
		/// </summary>
		private EmailResponseTypeDataContract _ResponseType;
		
		/// <summary>
		/// True when ResponseType has been set; false, otherwise.
		/// </summary>
		private bool _ResponseTypeHasValue;
		
		/// <summary>
		/// JSON property name: parentInteractionId
		/// </summary>
		private const string _ParentInteractionIdPropertyName = "parentInteractionId";
		
		/// <summary>
		/// The ID of the interaction that the response pertains to.
		/// </summary>
		private string _ParentInteractionId;
		
		/// <summary>
		/// True when ParentInteractionId has been set; false, otherwise.
		/// </summary>
		private bool _ParentInteractionIdHasValue;
		
		/// <summary>
		/// JSON property name: workgroup
		/// </summary>
		private const string _WorkgroupPropertyName = "workgroup";
		
		/// <summary>
		/// The workgroup name associated with the email.
		/// </summary>
		private string _Workgroup;
		
		/// <summary>
		/// True when Workgroup has been set; false, otherwise.
		/// </summary>
		private bool _WorkgroupHasValue;
		
		/// <summary>
		/// Default constructor used by serialization libraries.
		/// </summary>
		public CreateEmailResponseParametersDataContract()
		{
			// Set the type name to the discriminator value for serialization
			this.__TypeValue = "urn:pelmedex.com:interactions.email:createEmailResponseParameters";
		}
		
		/// <summary>
		/// True only after EmailContent has been assigned, directly or from JSON.
		/// </summary>
		public bool EmailContentHasValue
		{
			get { return this._EmailContentHasValue; }
		}
		
		/// <summary>
		/// ResponseType is an enum, so its field is never null; this flag is the only way to tell
		/// "not sent" from the enum's default value.
		/// </summary>
		public bool ResponseTypeHasValue
		{
			get { return this._ResponseTypeHasValue; }
		}
		
		/// <summary>
		/// True only after ParentInteractionId has been assigned, directly or from JSON.
		/// </summary>
		public bool ParentInteractionIdHasValue
		{
			get { return this._ParentInteractionIdHasValue; }
		}
		
		public bool WorkgroupHasValue
		{
			get { return this._WorkgroupHasValue; }
		}
		
		/// <summary>
		/// Members are read in declaration order, each through its setter, so the presence flags
		/// reflect exactly which keys the JSON held.
		/// </summary>
		protected CreateEmailResponseParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<global::PELMEDEX.ICWS.Interactions.Email.EmailResponseContentDataContract>( _EmailContentPropertyName, v => this.EmailContent = v, o0 => JsonConverters.ToObject<global::PELMEDEX.ICWS.Interactions.Email.EmailResponseContentDataContract>(o0, global::PELMEDEX.ICWS.Interactions.Email.EmailResponseContentDataContract.ConvertFromJson), default(JsonBuilderOptions), "CreateEmailResponseParametersDataContract");
			}
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<global::PELMEDEX.ICWS.Interactions.Email.EmailResponseTypeDataContract>( _ResponseTypePropertyName, v => this.ResponseType = v, JsonSerializedEnumConverters.ToEmailResponseTypeDataContract, default(JsonBuilderOptions), "CreateEmailResponseParametersDataContract");
			}
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<string>( _ParentInteractionIdPropertyName, v => this.ParentInteractionId = v, JsonConverters.ToString, default(JsonBuilderOptions), "CreateEmailResponseParametersDataContract");
			}
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<string>( _WorkgroupPropertyName, v => this.Workgroup = v, JsonConverters.ToString, JsonBuilderOptions.ZeroValuesIncluded, "CreateEmailResponseParametersDataContract");
			}
		}
		
		/// <summary>
		/// Adds the members of this object instance to the JSON builder.
		/// </summary>
		/// <param name="builder">Builder that receives the members.</param>
		/// <exception cref="SerializationException">Thrown when a required property has no value set, or any property fails to serialize.</exception>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Get the base members
			base.AddMembers(builder);
			
			// Add the members for this data contract
			builder.AddMember<global::PELMEDEX.ICWS.Interactions.Email.EmailResponseContentDataContract>( _EmailContentPropertyName, _EmailContent, _EmailContentHasValue, default(JsonBuilderOptions),  JsonBuilder.SerializeDataContract);
			// An unset ResponseType is omitted even though the field holds the enum default, so
			// the server never receives an implied default type.
			builder.AddMember<global::PELMEDEX.ICWS.Interactions.Email.EmailResponseTypeDataContract>( _ResponseTypePropertyName, _ResponseType, _ResponseTypeHasValue, default(JsonBuilderOptions),  JsonSerializedEnumConverters.Serialize);
			// ParentInteractionId uses default options, while Workgroup below includes zero
			// values.
			builder.AddMember<string>( _ParentInteractionIdPropertyName, _ParentInteractionId, _ParentInteractionIdHasValue, default(JsonBuilderOptions),  JsonBuilder.SerializeString);
			// Workgroup matches CreateEmailParametersDataContract in passing ZeroValuesIncluded on
			// both read and write.
			builder.AddMember<string>( _WorkgroupPropertyName, _Workgroup, _WorkgroupHasValue, JsonBuilderOptions.ZeroValuesIncluded,  JsonBuilder.SerializeString);
		}
	}
}
