using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Permissions;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <remarks/>
	public partial class CreateMemoResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase

	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CreateMemoResponseDataContract"/> class.
		/// </summary>
		public CreateMemoResponseDataContract()
		{
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CreateMemoResponseDataContract"/> class.
		/// </summary>
		/// <param name="json">The JSON structure from which to create the data contract instance.</param>
		protected CreateMemoResponseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			
				// The id is read with JsonBuilderOptions.None, while the upload URI below uses
				// IsRestriction.
				json.SetValue<String>(
				"memoId",
				v => MemoId = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.None,
				"CreateMemoResponseDataContract");
			
			
				// Stays unset, with IconUploadUriHasValue false, when the reply has no
				// "iconUploadUri".
				json.SetValue<global::System.Uri>(
				"iconUploadUri",
				v => IconUploadUri = v,
				o => JsonConverters.ToUri(o),
				JsonBuilderOptions.IsRestriction,
				"CreateMemoResponseDataContract");
			
			
		}

		/// <summary>
		/// Gets or sets MemoId.
		/// </summary>
		public String MemoId
		{
			get
			{
				return this._MemoId;
			}
			set
			{
				this._MemoId = value;
				this._MemoIdHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "MemoId" property has been set.
		/// </summary>
		public Boolean MemoIdHasValue
		{
			get
			{
				return this._MemoIdHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets IconUploadUri.
		/// </summary>
		public global::System.Uri IconUploadUri
		{
			get
			{
				return this._IconUploadUri;
			}
			set
			{
				this._IconUploadUri = value;
				// A null URI assigned here is still reported as set.
				this._IconUploadUriHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "IconUploadUri" property has been set.
		/// </summary>
		public Boolean IconUploadUriHasValue
		{
			get
			{
				return this._IconUploadUriHasValue;
			}
		}
		
		/// <summary>
		/// Adds the data contract members to the specified JSON builder.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			builder.AddMember<String>(
				"memoId",
				this._MemoId,
				this._MemoIdHasValue,
				JsonBuilderOptions.None,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			
			// Written only when set; a reply built by hand without this URI omits the member.
			builder.AddMember<global::System.Uri>(
				"iconUploadUri",
				this._IconUploadUri,
				this._IconUploadUriHasValue,
				JsonBuilderOptions.IsRestriction,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeUri);
		}

		/// <summary>
		/// Creates a new CreateMemoResponseDataContractinstance based on the given JSON string.
		/// </summary>
		/// <param name="json">A JSON string representing a CreateMemoResponseDataContractstructure.</param>
		/// <returns>A new CreateMemoResponseDataContractinstance.</returns>
		public static new CreateMemoResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Parses the specified JSON structure into a <see cref="CreateMemoResponseDataContract"/>.
		/// </summary>
		/// <param name="json">The JSON structure from which to create the <see cref="CreateMemoResponseDataContract"/> instance.</param>
		/// <returns>A new instance of the <see cref="CreateMemoResponseDataContract"/> class.</returns>
		public new static CreateMemoResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CreateMemoResponseDataContract> factory;
			// Falls back to this class whenever no factory matches the "__type" value.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new CreateMemoResponseDataContract(json);
		}

		/// <summary>
		/// Registers a factory function for the specified subtype.
		/// </summary>
		/// <param name="typeName">The type name.</param>
		/// <param name="factory">The factory.</param>
		/// <remarks>
		/// Registers a subtype to be created in a call to <see cref="ConvertFromJson"/> where the "__type" property on the JSON
		/// contains the specified type name.
		/// </remarks>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateMemoResponseDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>Returns a string representation of the CreateMemoResponseDataContract.</returns>
		public override String ToString()
		{
			String memoId = this._MemoIdHasValue ? Convert.ToString(this._MemoId) : "<not set>";
			String iconUploadUri = this._IconUploadUriHasValue ? Convert.ToString(this._IconUploadUri) : "<not set>";
			return String.Format("[CreateMemoResponseDataContract: MemoId='{0}', IconUploadUri='{1}']", memoId, iconUploadUri);
		}
		
		private const String _MemoIdPropertyName = "memoId";
		private const String _IconUploadUriPropertyName = "iconUploadUri";
		private static readonly Dictionary<String, Func<IDictionary<String, Object>, CreateMemoResponseDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, CreateMemoResponseDataContract>>();
		
		private String _MemoId;
		private Boolean _MemoIdHasValue;
		
		private global::System.Uri _IconUploadUri;
		private Boolean _IconUploadUriHasValue;
	}
}
