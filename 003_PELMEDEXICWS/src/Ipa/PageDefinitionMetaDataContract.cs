/*
 * Carries three page-wide settings on top of the base page-and-data metadata: a dips-per-inch
 * scale and a default font size and family. It also converts them to and from JSON. Parsing goes
 * through ConvertFromJson, which prefers a factory registered under the JSON type name. The
 * protected constructor then fills each field through its property, so the matching HasValue flag
 * is raised. AddMembers writes the base members first and then these three, passing each flag so
 * unset fields can be told apart from zero or empty ones.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// 
	///             Defined metadata about the Interaction Page Definition.
	///             
	/// </summary>
	public class PageDefinitionMetaDataContract : BasePageAndDataMetaDataContract
	{
		private const string _DipsPerInchPropertyName = "dipsPerInch";
		private const string _DefaultFontSizePropertyName = "defaultFontSize";
		private const string _DefaultFontFamilyPropertyName = "defaultFontFamily";

		private static readonly Dictionary<string, Func<IDictionary<string, object>, PageDefinitionMetaDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageDefinitionMetaDataContract>>();

		public PageDefinitionMetaDataContract()
		{
			// Only the parameterless constructor assigns this type URN; the JSON constructor does
			// not assign __TypeValue here.
			this.__TypeValue = "urn:pelmedex.com:ipa:pageDefinitionMeta";
		}

		protected PageDefinitionMetaDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_DipsPerInchPropertyName, v => DipsPerInch = v, JsonConverters.ToDouble, JsonBuilderOptions.None, "PageDefinitionMetaDataContract");
			json.SetValue(_DefaultFontSizePropertyName, v => DefaultFontSize = v, JsonConverters.ToDouble, JsonBuilderOptions.None, "PageDefinitionMetaDataContract");
			json.SetValue(_DefaultFontFamilyPropertyName, v => DefaultFontFamily = v, JsonConverters.ToString, JsonBuilderOptions.None, "PageDefinitionMetaDataContract");
		}

		/// <summary>
		/// A double defaults to 0, so DipsPerInch reads 0 both before any assignment and after an
		/// explicit 0; only DipsPerInchHasValue tells the two apart.
		/// </summary>
		private double _DipsPerInch;
		private bool _DipsPerInchHasValue;

		public double DipsPerInch
		{
			get
			{
				return this._DipsPerInch;
			}

			set
			{
				this._DipsPerInch = value;
				this._DipsPerInchHasValue = true;
			}
		}

		public bool DipsPerInchHasValue
		{
			get
			{
				return this._DipsPerInchHasValue;
			}
		}

		private double _DefaultFontSize;
		private bool _DefaultFontSizeHasValue;

		public double DefaultFontSize
		{
			get
			{
				return this._DefaultFontSize;
			}

			set
			{
				this._DefaultFontSize = value;
				this._DefaultFontSizeHasValue = true;
			}
		}

		public bool DefaultFontSizeHasValue
		{
			get
			{
				return this._DefaultFontSizeHasValue;
			}
		}

		/// <summary>
		/// Unlike the doubles, this string can be set to null. The flag still becomes true, and
		/// ToString then shows an empty value instead of &lt;not set&gt;.
		/// </summary>
		private string _DefaultFontFamily;
		private bool _DefaultFontFamilyHasValue;

		public string DefaultFontFamily
		{
			get
			{
				return this._DefaultFontFamily;
			}

			set
			{
				this._DefaultFontFamily = value;
				this._DefaultFontFamilyHasValue = true;
			}
		}

		public bool DefaultFontFamilyHasValue
		{
			get
			{
				return this._DefaultFontFamilyHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_DipsPerInchPropertyName, this._DipsPerInch, this._DipsPerInchHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDouble);
			builder.AddMember(_DefaultFontSizePropertyName, this._DefaultFontSize, this._DefaultFontSizeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDouble);
			builder.AddMember(_DefaultFontFamilyPropertyName, this._DefaultFontFamily, this._DefaultFontFamilyHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Constructs an instance of this type using the JSON structure
		/// provided via the <paramref name="json"/> parameter.
		/// </summary>
		public static PageDefinitionMetaDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Constructs an instance of this type or a subtype of this type using the JSON dictionary
		/// provided via the <paramref name="json"/> parameter.
		/// </summary>
		public static new PageDefinitionMetaDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Declared new because it hides the base class's static ConvertFromJson; callers going
			// through the base type still reach the base version.
			string typeName = json.GetTypeNameOrNull();

			if (typeName != null)
			{
				Func<IDictionary<string, object>, PageDefinitionMetaDataContract> subtypeFactory;
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}

			return new PageDefinitionMetaDataContract(json);
		}

		/// <summary>
		/// This is used internally to support automatic deserialization of subtypes.
		/// </summary>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageDefinitionMetaDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering with the base class as well lets a ConvertFromJson call on
			// BasePageAndDataMetaDataContract build this subtype for the same type name. The
			// factory fits the base delegate type because Func is covariant in its result.
			BasePageAndDataMetaDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Convert.ToString on a double uses the current culture, so 1.5 can print as 1,5 on
			// some machines.
			return String.Format(
				"[PageDefinitionMetaDataContract: DipsPerInch='{0}', DefaultFontSize='{1}', DefaultFontFamily='{2}']", 
				this._DipsPerInchHasValue ? Convert.ToString(this._DipsPerInch) : "<not set>", 
				this._DefaultFontSizeHasValue ? Convert.ToString(this._DefaultFontSize) : "<not set>", 
				this._DefaultFontFamilyHasValue ? Convert.ToString(this._DefaultFontFamily) : "<not set>");
		}
	}
}
