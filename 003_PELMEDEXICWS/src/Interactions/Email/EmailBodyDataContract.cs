namespace PELMEDEX.ICWS.Interactions.Email
{
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents the email body that is displayed in the compose window and the email client.
	/// </summary>
	public partial class EmailBodyDataContract: DataContractBase
	{
		
		/// <summary>
		/// JSON property name: body
		/// </summary>
		private const string _BodyPropertyName = "body";
		
		/// <summary>
		/// Text representation of the email body content.  Format of the text is indicated in bodyType attribute.
		/// </summary>
		private string _Body;
		
		/// <summary>
		/// True when Body has been set; false, otherwise.
		/// </summary>
		private bool _BodyHasValue;
		
		/// <summary>
		/// JSON property name: bodyType
		/// </summary>
		private const string _BodyTypePropertyName = "bodyType";
		
		/// <summary>
		/// Format of body text.  Currently must be text/html.
		/// </summary>
		private BodyTypeDataContract _BodyType;
		
		/// <summary>
		/// True when BodyType has been set; false, otherwise.
		/// </summary>
		private bool _BodyTypeHasValue;
		
		/// <summary>
		/// Leaves BodyType unset rather than defaulting it, so no body type is sent unless one is
		/// assigned.
		/// </summary>
		public EmailBodyDataContract()
		{
			// Default constructor
			
		}
		
		public bool BodyHasValue
		{
			get { return this._BodyHasValue; }
		}
		
		public bool BodyTypeHasValue
		{
			get { return this._BodyTypeHasValue; }
		}
		
		/// <summary>
		/// BodyType is read through its enum converter; a value that fails conversion surfaces as
		/// the DeserializationException documented on ConvertFromJson.
		/// </summary>
		protected EmailBodyDataContract(IDictionary<string, object> json)
			: base(json)
		{
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<string>( _BodyPropertyName, v => this.Body = v, JsonConverters.ToString, default(JsonBuilderOptions), "EmailBodyDataContract");
			}
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<global::PELMEDEX.ICWS.Interactions.Email.BodyTypeDataContract>( _BodyTypePropertyName, v => this.BodyType = v, JsonSerializedEnumConverters.ToBodyTypeDataContract, default(JsonBuilderOptions), "EmailBodyDataContract");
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
			builder.AddMember<string>( _BodyPropertyName, _Body, _BodyHasValue, default(JsonBuilderOptions),  JsonBuilder.SerializeString);
			// An unassigned BodyType is left out of the JSON instead of sending the enum's default
			// value.
			builder.AddMember<global::PELMEDEX.ICWS.Interactions.Email.BodyTypeDataContract>( _BodyTypePropertyName, _BodyType, _BodyTypeHasValue, default(JsonBuilderOptions),  JsonSerializedEnumConverters.Serialize);
		}
	}
}
