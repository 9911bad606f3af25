/*
 * Describes where a control sits on an interaction page and converts that to and from JSON. This
 * covers its parent by index, its upper-left corner and size, optional child offsets and an
 * optional tab order. ConvertFromJson picks a registered subtype factory by JSON type name, or
 * falls back to the protected constructor, which converts each raw value and assigns it through
 * the property so its HasValue flag is raised. AddMembers and ToString read the same flags. The
 * three nullable members use AllowNull in both directions and so have three states: never set, set
 * to null, or set to a number.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
	public class PageLayoutDataContract : DataContractBase
	{
		/// <summary>
		/// These names are the JSON keys, and both the constructor and AddMembers use them, so
		/// renaming one changes reading and writing together.
		/// </summary>
		private const string _ParentControlIndexPropertyName = "parentControlIndex";
		private const string _UpperLeftXPropertyName = "upperLeftX";
		private const string _UpperLeftYPropertyName = "upperLeftY";
		private const string _WidthPropertyName = "width";
		private const string _HeightPropertyName = "height";
		private const string _ChildOffsetXPropertyName = "childOffsetX";
		private const string _ChildOffsetYPropertyName = "childOffsetY";
		private const string _TabIndexPropertyName = "tabIndex";

		public PageLayoutDataContract()
		{
		}

		/// <summary>
		/// Reachable only from ConvertFromJson or a subclass; the public constructor leaves every
		/// HasValue flag false.
		/// </summary>
		protected PageLayoutDataContract(IDictionary<string, object> json) : base(json)
		{
			// ParentControlIndex is a plain int, so its value goes through ToInt32 with
			// JsonBuilderOptions.None, unlike TabIndex below.
			json.SetValue(_ParentControlIndexPropertyName, v => ParentControlIndex = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "PageLayoutDataContract");
			json.SetValue(_UpperLeftXPropertyName, v => UpperLeftX = v, JsonConverters.ToDouble, JsonBuilderOptions.None, "PageLayoutDataContract");
			json.SetValue(_UpperLeftYPropertyName, v => UpperLeftY = v, JsonConverters.ToDouble, JsonBuilderOptions.None, "PageLayoutDataContract");
			json.SetValue(_WidthPropertyName, v => Width = v, JsonConverters.ToDouble, JsonBuilderOptions.None, "PageLayoutDataContract");
			json.SetValue(_HeightPropertyName, v => Height = v, JsonConverters.ToDouble, JsonBuilderOptions.None, "PageLayoutDataContract");
			// Paired with AllowNull and a nullable converter, matching the options AddMembers uses
			// for the same key.
			json.SetValue(_ChildOffsetXPropertyName, v => ChildOffsetX = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.AllowNull, "PageLayoutDataContract");
			json.SetValue(_ChildOffsetYPropertyName, v => ChildOffsetY = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.AllowNull, "PageLayoutDataContract");
			json.SetValue(_TabIndexPropertyName, v => TabIndex = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.AllowNull, "PageLayoutDataContract");
		}

		/// <summary>
		/// An int defaults to 0, so ParentControlIndex reads 0 until it is assigned; check
		/// ParentControlIndexHasValue before treating 0 as a real index.
		/// </summary>
		private int _ParentControlIndex;
		private bool _ParentControlIndexHasValue;

		public int ParentControlIndex
		{
			get
			{
				return this._ParentControlIndex;
			}

			set
			{
				this._ParentControlIndex = value;
				this._ParentControlIndexHasValue = true;
			}
		}

		public bool ParentControlIndexHasValue
		{
			get
			{
				return this._ParentControlIndexHasValue;
			}
		}

		private double _UpperLeftX;
		private bool _UpperLeftXHasValue;

		public double UpperLeftX
		{
			get
			{
				return this._UpperLeftX;
			}

			set
			{
				this._UpperLeftX = value;
				this._UpperLeftXHasValue = true;
			}
		}

		public bool UpperLeftXHasValue
		{
			get
			{
				return this._UpperLeftXHasValue;
			}
		}

		private double _UpperLeftY;
		private bool _UpperLeftYHasValue;

		public double UpperLeftY
		{
			get
			{
				return this._UpperLeftY;
			}

			set
			{
				this._UpperLeftY = value;
				this._UpperLeftYHasValue = true;
			}
		}

		public bool UpperLeftYHasValue
		{
			get
			{
				return this._UpperLeftYHasValue;
			}
		}

		private double _Width;
		private bool _WidthHasValue;

		public double Width
		{
			get
			{
				return this._Width;
			}

			set
			{
				this._Width = value;
				this._WidthHasValue = true;
			}
		}

		public bool WidthHasValue
		{
			get
			{
				return this._WidthHasValue;
			}
		}

		private double _Height;
		private bool _HeightHasValue;

		public double Height
		{
			get
			{
				return this._Height;
			}

			set
			{
				this._Height = value;
				this._HeightHasValue = true;
			}
		}

		public bool HeightHasValue
		{
			get
			{
				return this._HeightHasValue;
			}
		}

		/// <summary>
		/// There are three states: _ChildOffsetXHasValue false (never assigned), true with null, or
		/// true with a number. The getter alone cannot tell the first two apart.
		/// </summary>
		private double? _ChildOffsetX;
		private bool _ChildOffsetXHasValue;

		public double? ChildOffsetX
		{
			get
			{
				return this._ChildOffsetX;
			}

			set
			{
				this._ChildOffsetX = value;
				this._ChildOffsetXHasValue = true;
			}
		}

		public bool ChildOffsetXHasValue
		{
			get
			{
				return this._ChildOffsetXHasValue;
			}
		}

		private double? _ChildOffsetY;
		private bool _ChildOffsetYHasValue;

		public double? ChildOffsetY
		{
			get
			{
				return this._ChildOffsetY;
			}

			set
			{
				this._ChildOffsetY = value;
				this._ChildOffsetYHasValue = true;
			}
		}

		public bool ChildOffsetYHasValue
		{
			get
			{
				return this._ChildOffsetYHasValue;
			}
		}

		/// <summary>
		/// Has the same three states as the offsets; TabIndex = null marks the member as set while
		/// holding no number.
		/// </summary>
		private int? _TabIndex;
		private bool _TabIndexHasValue;

		public int? TabIndex
		{
			get
			{
				return this._TabIndex;
			}

			set
			{
				this._TabIndex = value;
				this._TabIndexHasValue = true;
			}
		}

		public bool TabIndexHasValue
		{
			get
			{
				return this._TabIndexHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// These are added after the base class's members, and each call pairs a field with its
			// flag so the builder knows whether it was ever assigned.
			builder.AddMember(_ParentControlIndexPropertyName, this._ParentControlIndex, this._ParentControlIndexHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
			builder.AddMember(_UpperLeftXPropertyName, this._UpperLeftX, this._UpperLeftXHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDouble);
			builder.AddMember(_UpperLeftYPropertyName, this._UpperLeftY, this._UpperLeftYHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDouble);
			builder.AddMember(_WidthPropertyName, this._Width, this._WidthHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDouble);
			builder.AddMember(_HeightPropertyName, this._Height, this._HeightHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDouble);
			// The nullable fields use AllowNull, mirroring the constructor, and still go through
			// SerializeDouble, the same serializer as the plain doubles.
			builder.AddMember(_ChildOffsetXPropertyName, this._ChildOffsetX, this._ChildOffsetXHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDouble);
			builder.AddMember(_ChildOffsetYPropertyName, this._ChildOffsetY, this._ChildOffsetYHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDouble);
			builder.AddMember(_TabIndexPropertyName, this._TabIndex, this._TabIndexHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeInt);
		}

		/// <summary>
		/// Constructs an instance of this type using the JSON structure
		/// provided via the <paramref name="json"/> parameter.
		/// </summary>
		public static PageLayoutDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Static field initializers run before any static method of the class, so declaring this
		/// after CreateFromJson has no effect on lookups.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PageLayoutDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageLayoutDataContract>>();

		/// <summary>
		/// Constructs an instance of this type or a subtype of this type using the JSON dictionary
		/// provided via the <paramref name="json"/> parameter.
		/// </summary>
		public static PageLayoutDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Example: with a factory registered under some name N, JSON whose type name is N is
			// built by that factory. With no type name, or an unregistered one, the plain
			// constructor below is used.
			string typeName = json.GetTypeNameOrNull();

			if (typeName != null)
			{
				Func<IDictionary<string, object>, PageLayoutDataContract> subtypeFactory;
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}

			return new PageLayoutDataContract(json);
		}

		/// <summary>
		/// This is used internally to support automatic deserialization of subtypes.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageLayoutDataContract> factory)
		{
			// Registering a name a second time replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// For a nullable member set to null, Convert.ToString receives a null boxed value and
			// returns an empty string. So ChildOffsetX='' means set to null, while
			// ChildOffsetX='<not set>' means never assigned.
			return String.Format(
				"[PageLayoutDataContract: ParentControlIndex='{0}', UpperLeftX='{1}', UpperLeftY='{2}', Width='{3}', Height='{4}', ChildOffsetX='{5}', ChildOffsetY='{6}', TabIndex='{7}']", 
				this._ParentControlIndexHasValue ? Convert.ToString(this._ParentControlIndex) : "<not set>", 
				this._UpperLeftXHasValue ? Convert.ToString(this._UpperLeftX) : "<not set>", 
				this._UpperLeftYHasValue ? Convert.ToString(this._UpperLeftY) : "<not set>", 
				this._WidthHasValue ? Convert.ToString(this._Width) : "<not set>", 
				this._HeightHasValue ? Convert.ToString(this._Height) : "<not set>", 
				this._ChildOffsetXHasValue ? Convert.ToString(this._ChildOffsetX) : "<not set>", 
				this._ChildOffsetYHasValue ? Convert.ToString(this._ChildOffsetY) : "<not set>", 
				this._TabIndexHasValue ? Convert.ToString(this._TabIndex) : "<not set>");
		}
	}
}
