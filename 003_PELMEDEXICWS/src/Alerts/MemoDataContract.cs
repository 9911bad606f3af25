using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Permissions;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <remarks/>
	public partial class MemoDataContract : PELMEDEX.WebServices.Core.DataContractBase

	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MemoDataContract"/> class.
		/// </summary>
		public MemoDataContract()
		{
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MemoDataContract"/> class.
		/// </summary>
		/// <param name="json">The JSON structure from which to create the data contract instance.</param>
		protected MemoDataContract(IDictionary<string, object> json)
			: base(json)
		{
			
				// DateTime is a value type, so when "expiration" is absent the property reads as
				// default(DateTime); check ExpirationHasValue to tell that apart from a real
				// value.
				json.SetValue<DateTime>(
				"expiration",
				v => Expiration = v,
				o => JsonConverters.ToDateTime(o),
				JsonBuilderOptions.IsRestriction,
				"MemoDataContract");
			
			
				json.SetValue<String>(
				"memoTitle",
				v => MemoTitle = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.IsRestriction,
				"MemoDataContract");
			
			
				json.SetValue<String>(
				"memoBody",
				v => MemoBody = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.IsRestriction,
				"MemoDataContract");
			
			
				// Enums go through their own converters in both directions, so a new enum member
				// needs matching read and write handling.
				json.SetValue<DisplayTypeDataContract>(
				"displayType",
				v => DisplayType = v,
				o => JsonSerializedEnumConverters.ToDisplayTypeDataContract(o),
				JsonBuilderOptions.IsRestriction,
				"MemoDataContract");
			
			
				json.SetValue<SoundTypeDataContract>(
				"sound",
				v => Sound = v,
				o => JsonSerializedEnumConverters.ToSoundTypeDataContract(o),
				JsonBuilderOptions.IsRestriction,
				"MemoDataContract");
			
			
				json.SetValue<global::System.Uri>(
				"iconUri",
				v => IconUri = v,
				o => JsonConverters.ToUri(o),
				JsonBuilderOptions.IsRestriction,
				"MemoDataContract");
			
			
				json.SetValue<String>(
				"url",
				v => Url = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.IsRestriction,
				"MemoDataContract");
			
			
		}

		/// <summary>
		/// Gets or sets Expiration.
		/// </summary>
		public DateTime Expiration
		{
			get
			{
				return this._Expiration;
			}
			set
			{
				this._Expiration = value;
				// There is no way to unset a field; once assigned, the member is always
				// serialized.
				this._ExpirationHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "Expiration" property has been set.
		/// </summary>
		public Boolean ExpirationHasValue
		{
			get
			{
				return this._ExpirationHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets MemoTitle.
		/// </summary>
		public String MemoTitle
		{
			get
			{
				return this._MemoTitle;
			}
			set
			{
				this._MemoTitle = value;
				this._MemoTitleHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "MemoTitle" property has been set.
		/// </summary>
		public Boolean MemoTitleHasValue
		{
			get
			{
				return this._MemoTitleHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets MemoBody.
		/// </summary>
		public String MemoBody
		{
			get
			{
				return this._MemoBody;
			}
			set
			{
				this._MemoBody = value;
				this._MemoBodyHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "MemoBody" property has been set.
		/// </summary>
		public Boolean MemoBodyHasValue
		{
			get
			{
				return this._MemoBodyHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets DisplayType.
		/// </summary>
		public DisplayTypeDataContract DisplayType
		{
			get
			{
				return this._DisplayType;
			}
			set
			{
				this._DisplayType = value;
				this._DisplayTypeHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "DisplayType" property has been set.
		/// </summary>
		public Boolean DisplayTypeHasValue
		{
			get
			{
				return this._DisplayTypeHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets Sound.
		/// </summary>
		public SoundTypeDataContract Sound
		{
			get
			{
				return this._Sound;
			}
			set
			{
				this._Sound = value;
				this._SoundHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "Sound" property has been set.
		/// </summary>
		public Boolean SoundHasValue
		{
			get
			{
				return this._SoundHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets IconUri.
		/// </summary>
		public global::System.Uri IconUri
		{
			get
			{
				return this._IconUri;
			}
			set
			{
				this._IconUri = value;
				this._IconUriHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "IconUri" property has been set.
		/// </summary>
		public Boolean IconUriHasValue
		{
			get
			{
				return this._IconUriHasValue;
			}
		}
		
		
		/// <summary>
		/// Gets or sets Url.
		/// </summary>
		public String Url
		{
			get
			{
				return this._Url;
			}
			set
			{
				this._Url = value;
				this._UrlHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "Url" property has been set.
		/// </summary>
		public Boolean UrlHasValue
		{
			get
			{
				return this._UrlHasValue;
			}
		}
		
		/// <summary>
		/// Adds the data contract members to the specified JSON builder.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			// Each member is skipped while its flag is false, so a memo built with only some
			// fields set sends only those.
			builder.AddMember<DateTime>(
				"expiration",
				this._Expiration,
				this._ExpirationHasValue,
				JsonBuilderOptions.IsRestriction,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			
			builder.AddMember<String>(
				"memoTitle",
				this._MemoTitle,
				this._MemoTitleHasValue,
				JsonBuilderOptions.IsRestriction,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			
			builder.AddMember<String>(
				"memoBody",
				this._MemoBody,
				this._MemoBodyHasValue,
				JsonBuilderOptions.IsRestriction,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			
			builder.AddMember<DisplayTypeDataContract>(
				"displayType",
				this._DisplayType,
				this._DisplayTypeHasValue,
				JsonBuilderOptions.IsRestriction,
				JsonSerializedEnumConverters.Serialize);
			
			builder.AddMember<SoundTypeDataContract>(
				"sound",
				this._Sound,
				this._SoundHasValue,
				JsonBuilderOptions.IsRestriction,
				JsonSerializedEnumConverters.Serialize);
			
			builder.AddMember<global::System.Uri>(
				"iconUri",
				this._IconUri,
				this._IconUriHasValue,
				JsonBuilderOptions.IsRestriction,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeUri);
			
			builder.AddMember<String>(
				"url",
				this._Url,
				this._UrlHasValue,
				JsonBuilderOptions.IsRestriction,
				global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates a new MemoDataContractinstance based on the given JSON string.
		/// </summary>
		/// <param name="json">A JSON string representing a MemoDataContractstructure.</param>
		/// <returns>A new MemoDataContractinstance.</returns>
		public static new MemoDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Parses the specified JSON structure into a <see cref="MemoDataContract"/>.
		/// </summary>
		/// <param name="json">The JSON structure from which to create the <see cref="MemoDataContract"/> instance.</param>
		/// <returns>A new instance of the <see cref="MemoDataContract"/> class.</returns>
		public new static MemoDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, MemoDataContract> factory;
			// A missing or unknown "__type" yields a plain MemoDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new MemoDataContract(json);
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
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MemoDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>Returns a string representation of the MemoDataContract.</returns>
		public override String ToString()
		{
			// An unset Expiration prints as "<not set>" rather than the default date it actually
			// holds.
			String expiration = this._ExpirationHasValue ? Convert.ToString(this._Expiration) : "<not set>";
			String memoTitle = this._MemoTitleHasValue ? Convert.ToString(this._MemoTitle) : "<not set>";
			String memoBody = this._MemoBodyHasValue ? Convert.ToString(this._MemoBody) : "<not set>";
			String displayType = this._DisplayTypeHasValue ? Convert.ToString(this._DisplayType) : "<not set>";
			String sound = this._SoundHasValue ? Convert.ToString(this._Sound) : "<not set>";
			String iconUri = this._IconUriHasValue ? Convert.ToString(this._IconUri) : "<not set>";
			String url = this._UrlHasValue ? Convert.ToString(this._Url) : "<not set>";
			return String.Format("[MemoDataContract: Expiration='{0}', MemoTitle='{1}', MemoBody='{2}', DisplayType='{3}', Sound='{4}', IconUri='{5}', Url='{6}']", expiration, memoTitle, memoBody, displayType, sound, iconUri, url);
		}
		
		private const String _ExpirationPropertyName = "expiration";
		private const String _MemoTitlePropertyName = "memoTitle";
		private const String _MemoBodyPropertyName = "memoBody";
		private const String _DisplayTypePropertyName = "displayType";
		private const String _SoundPropertyName = "sound";
		private const String _IconUriPropertyName = "iconUri";
		private const String _UrlPropertyName = "url";
		private static readonly Dictionary<String, Func<IDictionary<String, Object>, MemoDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, MemoDataContract>>();
		
		private DateTime _Expiration;
		private Boolean _ExpirationHasValue;
		
		private String _MemoTitle;
		private Boolean _MemoTitleHasValue;
		
		private String _MemoBody;
		private Boolean _MemoBodyHasValue;
		
		private DisplayTypeDataContract _DisplayType;
		private Boolean _DisplayTypeHasValue;
		
		private SoundTypeDataContract _Sound;
		private Boolean _SoundHasValue;
		
		private global::System.Uri _IconUri;
		private Boolean _IconUriHasValue;
		
		private String _Url;
		private Boolean _UrlHasValue;
	}
}
