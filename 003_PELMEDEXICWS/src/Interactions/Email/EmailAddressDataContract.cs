namespace PELMEDEX.ICWS.Interactions.Email
{
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Email interaction attributes.
	/// </summary>
	public partial class EmailAddressDataContract: DataContractBase
	{
		
		/// <summary>
		/// JSON property name: displayName
		/// </summary>
		private const string _DisplayNamePropertyName = "displayName";
		
		/// <summary>
		/// The personal name to be displayed when the email is rendered in the email client.
		/// </summary>
		private string _DisplayName;
		
		/// <summary>
		/// True when DisplayName has been set; false, otherwise.
		/// </summary>
		private bool _DisplayNameHasValue;
		
		/// <summary>
		/// JSON property name: address
		/// </summary>
		private const string _AddressPropertyName = "address";
		
		/// <summary>
		/// The email-address portion of the address (in the form a@b.c).
		/// </summary>
		private string _Address;
		
		/// <summary>
		/// True when Address has been set; false, otherwise.
		/// </summary>
		private bool _AddressHasValue;
		
		/// <summary>
		/// No discriminator is assigned here, unlike the parameter contracts, so none is written
		/// for this type.
		/// </summary>
		public EmailAddressDataContract()
		{
			// Default constructor
			
		}
		
		/// <summary>
		/// Tracks assignment and not content, so an empty display name still counts as set.
		/// </summary>
		public bool DisplayNameHasValue
		{
			get { return this._DisplayNameHasValue; }
		}
		
		public bool AddressHasValue
		{
			get { return this._AddressHasValue; }
		}
		
		/// <summary>
		/// Address is read with ZeroValuesIncluded, while DisplayName uses default options.
		/// </summary>
		protected EmailAddressDataContract(IDictionary<string, object> json)
			: base(json)
		{
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<string>( _DisplayNamePropertyName, v => this.DisplayName = v, JsonConverters.ToString, default(JsonBuilderOptions), "EmailAddressDataContract");
			}
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<string>( _AddressPropertyName, v => this.Address = v, JsonConverters.ToString, JsonBuilderOptions.ZeroValuesIncluded, "EmailAddressDataContract");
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
			builder.AddMember<string>( _DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, default(JsonBuilderOptions),  JsonBuilder.SerializeString);
			// Address includes zero values, so an address explicitly set to a zero value is still
			// written; DisplayName uses default options.
			builder.AddMember<string>( _AddressPropertyName, _Address, _AddressHasValue, JsonBuilderOptions.ZeroValuesIncluded,  JsonBuilder.SerializeString);
		}
	}
}
