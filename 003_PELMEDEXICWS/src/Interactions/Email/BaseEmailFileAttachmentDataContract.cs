namespace PELMEDEX.ICWS.Interactions.Email
{
	using System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Represents a base email file attachment.
	/// </summary>
	public partial class BaseEmailFileAttachmentDataContract: DataContractBase
	{
		
		/// <summary>
		/// JSON property name: name
		/// </summary>
		private const string _NamePropertyName = "name";
		
		/// <summary>
		/// Name of the file.
		/// </summary>
		private string _Name;
		
		/// <summary>
		/// True when Name has been set; false, otherwise.
		/// </summary>
		private bool _NameHasValue;
		
		/// <summary>
		/// JSON property name: contentId
		/// </summary>
		private const string _ContentIdPropertyName = "contentId";
		
		/// <summary>
		/// The content ID assigned to the attachment. If specified, this ID will be entered in the message body as an &lt;img&gt; in place of the image identified by the src attribute or an &lt;a&gt; tag containing instructions on how to retrieve the associated attachment.
		/// </summary>
		private string _ContentId;
		
		/// <summary>
		/// True when ContentId has been set; false, otherwise.
		/// </summary>
		private bool _ContentIdHasValue;
		
		/// <summary>
		/// JSON property name: downloadUri
		/// </summary>
		private const string _DownloadUriPropertyName = "downloadUri";
		
		/// <summary>
		/// URI to the resource for downloading the attachment.&lt;br&gt; Supported URI schemes include: &lt;p&gt;https - resources from the Media Streaming Transfer Service (MSTS) server, classification code: interactions.email:emailAttachments. For example: &lt;pre&gt;https://vmhost:8019/messagingAttachments/emailAttachments/attachmentcontentid&lt;/pre&gt;&lt;br&gt;sample - sample attachment to be compatible with GUI implementations that use &lt;i&gt;downloadUri&lt;/i&gt; attribute for image cids. For example: &lt;pre&gt;sample://sample.1.0/img1.png&lt;/pre&gt;
		/// </summary>
		private global::System.Uri _DownloadUri;
		
		/// <summary>
		/// True when DownloadUri has been set; false, otherwise.
		/// </summary>
		private bool _DownloadUriHasValue;
		
		/// <summary>
		/// Leaves every HasValue flag false, so a new instance serializes none of its members until
		/// a property is assigned.
		/// </summary>
		public BaseEmailFileAttachmentDataContract()
		{
			// Default constructor
			
		}
		
		/// <summary>
		/// True once Name has been assigned, even to null; the flag is never cleared again.
		/// </summary>
		public bool NameHasValue
		{
			get { return this._NameHasValue; }
		}
		
		public bool ContentIdHasValue
		{
			get { return this._ContentIdHasValue; }
		}
		
		public bool DownloadUriHasValue
		{
			get { return this._DownloadUriHasValue; }
		}
		
		/// <summary>
		/// Each member is read through its property setter, so a member present in the JSON also
		/// sets its HasValue flag, while an absent member leaves the flag false.
		/// </summary>
		protected BaseEmailFileAttachmentDataContract(IDictionary<string, object> json)
			: base(json)
		{
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<string>( _NamePropertyName, v => this.Name = v, JsonConverters.ToString, default(JsonBuilderOptions), "BaseEmailFileAttachmentDataContract");
			}
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<string>( _ContentIdPropertyName, v => this.ContentId = v, JsonConverters.ToString, default(JsonBuilderOptions), "BaseEmailFileAttachmentDataContract");
			}
			{
				
				// Create local variable to avoid modification to closure in anonymous function
				var jsonLocal = json;
				
				// Set the value or register a deserializer
				jsonLocal.SetValue<global::System.Uri>( _DownloadUriPropertyName, v => this.DownloadUri = v, JsonConverters.ToUri, default(JsonBuilderOptions), "BaseEmailFileAttachmentDataContract");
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
			builder.AddMember<string>( _NamePropertyName, _Name, _NameHasValue, default(JsonBuilderOptions),  JsonBuilder.SerializeString);
			// ContentId and DownloadUri use default options, unlike the members that pass
			// ZeroValuesIncluded elsewhere.
			builder.AddMember<string>( _ContentIdPropertyName, _ContentId, _ContentIdHasValue, default(JsonBuilderOptions),  JsonBuilder.SerializeString);
			// The HasValue flag, not the field value, decides whether the member is written, so an
			// unset DownloadUri is told apart from one explicitly set to null.
			builder.AddMember<global::System.Uri>( _DownloadUriPropertyName, _DownloadUri, _DownloadUriHasValue, default(JsonBuilderOptions),  JsonBuilder.SerializeUri);
		}
	}
}
