/*
 * Maps a JSON object that describes a phone number to typed properties and back again. The
 * protected constructor reads each key from an already parsed dictionary by giving SetValue a
 * converter and a setter delegate. AddMembers writes the same keys back out, using the same option
 * for each key, so reading and writing stay in step. Every property has a HasValue flag that its
 * setter raises, so an absent key can be told apart from a default value such as false or null.
 * CreateFromJson parses text and passes the result to ConvertFromJson, which picks a registered
 * subtype factory by the JSON's type name or falls back to this class.
 */
namespace PELMEDEX.ICWS.PhoneNumbers
{
	using PELMEDEX.WebServices.Core;
	using System;
	using global::System.Collections.Generic;
	
	
	public class PhoneNumberDetailsDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		
		/// <summary>
		/// These key names are used both when the constructor reads and when AddMembers writes, so
		/// renaming one constant changes the wire name in both directions at once.
		/// </summary>
		private const string _AutoDialExtensionPropertyName = "autoDialExtension";
		
		private const string _ClassificationsPropertyName = "classifications";
		
		private const string _DefaultClassificationPropertyName = "defaultClassification";
		
		private const string _DialCapablePropertyName = "dialCapable";
		
		private const string _DisplayTextPropertyName = "displayText";
		
		private const string _EditBasePropertyName = "editBase";
		
		private const string _ExtensionPropertyName = "extension";
		
		private const string _InternalPropertyName = "internal";
		
		private const string _NormalizedTextPropertyName = "normalizedText";
		
		private const string _QueueNamePropertyName = "queueName";
		
		private const string _QueueTypePropertyName = "queueType";
		
		private const string _RawTextPropertyName = "rawText";
		
		private const string _VoicemailCapablePropertyName = "voicemailCapable";
		
		/// <summary>
		/// Each value field has a matching HasValue flag. The flags start false, and nothing in
		/// this class sets them back to false, so once a property is assigned it counts as present
		/// for the rest of the object's life.
		/// </summary>
		private bool _AutoDialExtension;
		
		private global::System.Boolean _AutoDialExtensionHasValue;
		
		private global::System.Collections.Generic.List<string> _Classifications;
		
		private global::System.Boolean _ClassificationsHasValue;
		
		private string _DefaultClassification;
		
		private global::System.Boolean _DefaultClassificationHasValue;
		
		private bool _DialCapable;
		
		private global::System.Boolean _DialCapableHasValue;
		
		private string _DisplayText;
		
		private global::System.Boolean _DisplayTextHasValue;
		
		private string _EditBase;
		
		private global::System.Boolean _EditBaseHasValue;
		
		private string _Extension;
		
		private global::System.Boolean _ExtensionHasValue;
		
		private bool _Internal;
		
		private global::System.Boolean _InternalHasValue;
		
		private string _NormalizedText;
		
		private global::System.Boolean _NormalizedTextHasValue;
		
		private string _QueueName;
		
		private global::System.Boolean _QueueNameHasValue;
		
		private QueueTypeDataContract _QueueType;
		
		private global::System.Boolean _QueueTypeHasValue;
		
		private string _RawText;
		
		private global::System.Boolean _RawTextHasValue;
		
		private bool _VoicemailCapable;
		
		private global::System.Boolean _VoicemailCapableHasValue;
		
		/// <summary>
		/// This static registry is shared by every ConvertFromJson call in the process and is keyed
		/// by the JSON type name. It starts empty, so until RegisterSubtype is called every object
		/// is built as this base class. Lookups use the Dictionary's default comparer, which is
		/// ordinal and case-sensitive for strings.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsDataContract>>();
		
		/// <summary>
		/// Leaves every HasValue flag false, so a contract built this way has no member marked
		/// present until its properties are assigned.
		/// </summary>
		public PhoneNumberDetailsDataContract()
		{
		}
		
		/// <summary>
		/// base(json) reads the inherited members first; then each key of this class goes to
		/// SetValue with a converter and a setter delegate. Because every delegate assigns through
		/// the public property, a key's HasValue flag becomes true only if SetValue actually
		/// invokes that delegate.
		/// </summary>
		protected PhoneNumberDetailsDataContract(IDictionary<string, object> json) : 
				base(json)
		{
			json.SetValue<global::System.Boolean>(_AutoDialExtensionPropertyName, delegate(bool v)
			{
				this.AutoDialExtension = v;
			}, JsonConverters.ToBoolean, JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
			// The list converter applies JsonConverters.ToString to each element. This key,
			// editBase, extension and queueName pass ThrowIfPresentButNull, while the other nine
			// keys pass None, and AddMembers uses the same option for each key.
			json.SetValue<global::System.Collections.Generic.List<string>>(_ClassificationsPropertyName, delegate(global::System.Collections.Generic.List<string> v)
			{
				this.Classifications = v;
			}, (object o0) => JsonConverters.ToList<global::System.String>(o0, JsonConverters.ToString), JsonBuilderOptions.ThrowIfPresentButNull, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.String>(_DefaultClassificationPropertyName, delegate(string v)
			{
				this.DefaultClassification = v;
			}, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.Boolean>(_DialCapablePropertyName, delegate(bool v)
			{
				this.DialCapable = v;
			}, JsonConverters.ToBoolean, JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.String>(_DisplayTextPropertyName, delegate(string v)
			{
				this.DisplayText = v;
			}, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.String>(_EditBasePropertyName, delegate(string v)
			{
				this.EditBase = v;
			}, JsonConverters.ToString, JsonBuilderOptions.ThrowIfPresentButNull, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.String>(_ExtensionPropertyName, delegate(string v)
			{
				this.Extension = v;
			}, JsonConverters.ToString, JsonBuilderOptions.ThrowIfPresentButNull, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.Boolean>(_InternalPropertyName, delegate(bool v)
			{
				this.Internal = v;
			}, JsonConverters.ToBoolean, JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.String>(_NormalizedTextPropertyName, delegate(string v)
			{
				this.NormalizedText = v;
			}, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.String>(_QueueNamePropertyName, delegate(string v)
			{
				this.QueueName = v;
			}, JsonConverters.ToString, JsonBuilderOptions.ThrowIfPresentButNull, "PhoneNumberDetailsDataContract");
			// queueType uses the enum-specific converter instead of JsonConverters, which matches
			// JsonSerializedEnumConverters.Serialize on the write side.
			json.SetValue<PELMEDEX.ICWS.PhoneNumbers.QueueTypeDataContract>(_QueueTypePropertyName, delegate(PELMEDEX.ICWS.PhoneNumbers.QueueTypeDataContract v)
			{
				this.QueueType = v;
			}, JsonSerializedEnumConverters.ToQueueTypeDataContract, JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.String>(_RawTextPropertyName, delegate(string v)
			{
				this.RawText = v;
			}, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
			json.SetValue<global::System.Boolean>(_VoicemailCapablePropertyName, delegate(bool v)
			{
				this.VoicemailCapable = v;
			}, JsonConverters.ToBoolean, JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
		}
		
		/// <summary>
		/// Assigning any value, false included, marks the property present. While
		/// AutoDialExtensionHasValue is false the getter still returns false, the bool default.
		/// </summary>
		public bool AutoDialExtension
		{
			get
			{
				return this._AutoDialExtension;
			}
			set
			{
				this._AutoDialExtension = value;
				this._AutoDialExtensionHasValue = true;
			}
		}
		
		/// <summary>
		/// Check this flag to tell an absent key from an explicit false, because the value alone
		/// cannot show the difference.
		/// </summary>
		public bool AutoDialExtensionHasValue
		{
			get
			{
				return this._AutoDialExtensionHasValue;
			}
		}
		
		/// <summary>
		/// The getter hands out the stored list reference, so changing the list's contents changes
		/// this object without going through the setter. Assigning null still counts as set.
		/// </summary>
		public global::System.Collections.Generic.List<string> Classifications
		{
			get
			{
				return this._Classifications;
			}
			set
			{
				this._Classifications = value;
				this._ClassificationsHasValue = true;
			}
		}
		
		public bool ClassificationsHasValue
		{
			get
			{
				return this._ClassificationsHasValue;
			}
		}
		
		public string DefaultClassification
		{
			get
			{
				return this._DefaultClassification;
			}
			set
			{
				this._DefaultClassification = value;
				this._DefaultClassificationHasValue = true;
			}
		}
		
		public bool DefaultClassificationHasValue
		{
			get
			{
				return this._DefaultClassificationHasValue;
			}
		}
		
		public bool DialCapable
		{
			get
			{
				return this._DialCapable;
			}
			set
			{
				this._DialCapable = value;
				this._DialCapableHasValue = true;
			}
		}
		
		public bool DialCapableHasValue
		{
			get
			{
				return this._DialCapableHasValue;
			}
		}
		
		public string DisplayText
		{
			get
			{
				return this._DisplayText;
			}
			set
			{
				this._DisplayText = value;
				this._DisplayTextHasValue = true;
			}
		}
		
		public bool DisplayTextHasValue
		{
			get
			{
				return this._DisplayTextHasValue;
			}
		}
		
		public string EditBase
		{
			get
			{
				return this._EditBase;
			}
			set
			{
				this._EditBase = value;
				this._EditBaseHasValue = true;
			}
		}
		
		public bool EditBaseHasValue
		{
			get
			{
				return this._EditBaseHasValue;
			}
		}
		
		public string Extension
		{
			get
			{
				return this._Extension;
			}
			set
			{
				this._Extension = value;
				this._ExtensionHasValue = true;
			}
		}
		
		public bool ExtensionHasValue
		{
			get
			{
				return this._ExtensionHasValue;
			}
		}
		
		public bool Internal
		{
			get
			{
				return this._Internal;
			}
			set
			{
				this._Internal = value;
				this._InternalHasValue = true;
			}
		}
		
		public bool InternalHasValue
		{
			get
			{
				return this._InternalHasValue;
			}
		}
		
		public string NormalizedText
		{
			get
			{
				return this._NormalizedText;
			}
			set
			{
				this._NormalizedText = value;
				this._NormalizedTextHasValue = true;
			}
		}
		
		public bool NormalizedTextHasValue
		{
			get
			{
				return this._NormalizedTextHasValue;
			}
		}
		
		public string QueueName
		{
			get
			{
				return this._QueueName;
			}
			set
			{
				this._QueueName = value;
				this._QueueNameHasValue = true;
			}
		}
		
		public bool QueueNameHasValue
		{
			get
			{
				return this._QueueNameHasValue;
			}
		}
		
		/// <summary>
		/// When the property is unset it reads as the default of QueueTypeDataContract, which
		/// cannot be told apart from an explicit value without QueueTypeHasValue.
		/// </summary>
		public QueueTypeDataContract QueueType
		{
			get
			{
				return this._QueueType;
			}
			set
			{
				this._QueueType = value;
				this._QueueTypeHasValue = true;
			}
		}
		
		public bool QueueTypeHasValue
		{
			get
			{
				return this._QueueTypeHasValue;
			}
		}
		
		public string RawText
		{
			get
			{
				return this._RawText;
			}
			set
			{
				this._RawText = value;
				this._RawTextHasValue = true;
			}
		}
		
		public bool RawTextHasValue
		{
			get
			{
				return this._RawTextHasValue;
			}
		}
		
		public bool VoicemailCapable
		{
			get
			{
				return this._VoicemailCapable;
			}
			set
			{
				this._VoicemailCapable = value;
				this._VoicemailCapableHasValue = true;
			}
		}
		
		public bool VoicemailCapableHasValue
		{
			get
			{
				return this._VoicemailCapableHasValue;
			}
		}
		
		/// <summary>
		/// Writes the base members first, then this class's keys in a fixed order. Each call passes
		/// the field's HasValue flag along with its value, and the option given for each key
		/// mirrors the one the constructor used when reading it.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<global::System.Boolean>(_AutoDialExtensionPropertyName, this._AutoDialExtension, this._AutoDialExtensionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember<global::System.Collections.Generic.List<string>>(_ClassificationsPropertyName, this._Classifications, this._ClassificationsHasValue, JsonBuilderOptions.ThrowIfPresentButNull, (global::System.Collections.Generic.List<string> list0) => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
			builder.AddMember<global::System.String>(_DefaultClassificationPropertyName, this._DefaultClassification, this._DefaultClassificationHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<global::System.Boolean>(_DialCapablePropertyName, this._DialCapable, this._DialCapableHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember<global::System.String>(_DisplayTextPropertyName, this._DisplayText, this._DisplayTextHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<global::System.String>(_EditBasePropertyName, this._EditBase, this._EditBaseHasValue, JsonBuilderOptions.ThrowIfPresentButNull, JsonBuilder.SerializeString);
			builder.AddMember<global::System.String>(_ExtensionPropertyName, this._Extension, this._ExtensionHasValue, JsonBuilderOptions.ThrowIfPresentButNull, JsonBuilder.SerializeString);
			builder.AddMember<global::System.Boolean>(_InternalPropertyName, this._Internal, this._InternalHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember<global::System.String>(_NormalizedTextPropertyName, this._NormalizedText, this._NormalizedTextHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<global::System.String>(_QueueNamePropertyName, this._QueueName, this._QueueNameHasValue, JsonBuilderOptions.ThrowIfPresentButNull, JsonBuilder.SerializeString);
			builder.AddMember<PELMEDEX.ICWS.PhoneNumbers.QueueTypeDataContract>(_QueueTypePropertyName, this._QueueType, this._QueueTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<global::System.String>(_RawTextPropertyName, this._RawText, this._RawTextHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<global::System.Boolean>(_VoicemailCapablePropertyName, this._VoicemailCapable, this._VoicemailCapableHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
		}
		
		/// <summary>
		/// ParseObject expects the top-level JSON to be an object; a top-level array or scalar fails
		/// here with ArgumentException instead of reaching the field readers.
		/// </summary>
		public static PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// A null type name, or one with no registered factory, falls back to this class's
		/// constructor, so an unknown subtype still loads its base fields. Example: if "A" is
		/// registered, a type name of "A" returns factory(json); an unregistered "B" returns new
		/// PhoneNumberDetailsDataContract(json).
		/// </summary>
		public static PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsDataContract> factory;
			if (((typeName != null) 
						&& _SubtypeFactories.TryGetValue(typeName, out factory)))
			{
				return factory(json);
			}
			return new PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsDataContract(json);
		}
		
		/// <summary>
		/// Because this uses the indexer, registering a name that already exists replaces the
		/// earlier factory instead of throwing. A null typeName makes Dictionary throw
		/// ArgumentNullException. The registry is a plain Dictionary with no locking.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Unset members print as &lt;not set&gt;. A string member set to null prints as '' because
		/// Convert.ToString returns null for a null string and string.Format writes a null argument
		/// as empty text. Classifications goes through object.ToString, so a set list shows the
		/// List type name, not its elements. Booleans print as True or False.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[PhoneNumberDetailsDataContract: AutoDialExtension=\'{0}\', Classifications=\'{1}\', Defau" +
					"ltClassification=\'{2}\', DialCapable=\'{3}\', DisplayText=\'{4}\', EditBase=\'{5}\', Extension" +
					"=\'{6}\', Internal=\'{7}\', NormalizedText=\'{8}\', QueueName=\'{9}\', QueueType=\'{10}\', RawTe" +
					"xt=\'{11}\', VoicemailCapable=\'{12}\']", (this._AutoDialExtensionHasValue ? global::System.Convert.ToString(this._AutoDialExtension) : "<not set>"), (this._ClassificationsHasValue ? global::System.Convert.ToString(this._Classifications) : "<not set>"), (this._DefaultClassificationHasValue ? global::System.Convert.ToString(this._DefaultClassification) : "<not set>"), (this._DialCapableHasValue ? global::System.Convert.ToString(this._DialCapable) : "<not set>"), (this._DisplayTextHasValue ? global::System.Convert.ToString(this._DisplayText) : "<not set>"), (this._EditBaseHasValue ? global::System.Convert.ToString(this._EditBase) : "<not set>"), (this._ExtensionHasValue ? global::System.Convert.ToString(this._Extension) : "<not set>"), (this._InternalHasValue ? global::System.Convert.ToString(this._Internal) : "<not set>"), (this._NormalizedTextHasValue ? global::System.Convert.ToString(this._NormalizedText) : "<not set>"), (this._QueueNameHasValue ? global::System.Convert.ToString(this._QueueName) : "<not set>"), (this._QueueTypeHasValue ? global::System.Convert.ToString(this._QueueType) : "<not set>"), (this._RawTextHasValue ? global::System.Convert.ToString(this._RawText) : "<not set>"), (this._VoicemailCapableHasValue ? global::System.Convert.ToString(this._VoicemailCapable) : "<not set>"));
		}
	}
}
