namespace PELMEDEX.ICWS.Interactions.Email
{
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents the parameters to support creating an email to be sent.
	/// </summary>
	public partial class CreateEmailParametersDataContract: CreateInteractionParametersDataContract
	{
		
		/// <summary>
		/// JSON property name: emailContent
		/// </summary>
		private const string _EmailContentPropertyName = "emailContent";
		
		/// <summary>
		/// Email content.
		/// </summary>
		private EmailContentDataContract _EmailContent;
		
		/// <summary>
		/// True when EmailContent has been set; false, otherwise.
		/// </summary>
		private bool _EmailContentHasValue;
		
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
		public CreateEmailParametersDataContract()
		{
			// Set the type name to the discriminator value for serialization
			this.__TypeValue = "urn:pelmedex.com:interactions.email:createEmailParameters";
		}
		
		/// <summary>
		/// Indicates EmailContent was assigned; the discriminator is set by the constructor, not by
		/// this flag.
		/// </summary>
		public bool EmailContentHasValue
		{
			get { return this._EmailContentHasValue; }
		}
		
		public bool WorkgroupHasValue
		{
			get { return this._WorkgroupHasValue; }
		}
		
		/// <summary>
		/// EmailContent is built through EmailContentDataContract.ConvertFromJson, so a subtype
		/// registered there is chosen for the nested object as well.
		/// </summary>
		protected CreateEmailParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<global::PELMEDEX.ICWS.Interactions.Email.EmailContentDataContract>( _EmailContentPropertyName, v => this.EmailContent = v, o0 => JsonConverters.ToObject<global::PELMEDEX.ICWS.Interactions.Email.EmailContentDataContract>(o0, global::PELMEDEX.ICWS.Interactions.Email.EmailContentDataContract.ConvertFromJson), default(JsonBuilderOptions), "CreateEmailParametersDataContract");
			}
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<string>( _WorkgroupPropertyName, v => this.Workgroup = v, JsonConverters.ToString, JsonBuilderOptions.ZeroValuesIncluded, "CreateEmailParametersDataContract");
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
			builder.AddMember<global::PELMEDEX.ICWS.Interactions.Email.EmailContentDataContract>( _EmailContentPropertyName, _EmailContent, _EmailContentHasValue, default(JsonBuilderOptions),  JsonBuilder.SerializeDataContract);
			// Workgroup passes ZeroValuesIncluded, unlike EmailContent, so a workgroup that was
			// set to a zero value is still written instead of being dropped.
			builder.AddMember<string>( _WorkgroupPropertyName, _Workgroup, _WorkgroupHasValue, JsonBuilderOptions.ZeroValuesIncluded,  JsonBuilder.SerializeString);
		}
	}
}
