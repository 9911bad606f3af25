using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;




namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// Every property pairs a value with a HasValue flag so three states stay distinct on the wire:
	/// absent, explicitly null and set. Flags are only ever raised; there is no way to clear one
	/// short of creating a new instance.
	/// </summary>
	public class PageOptionsDataContract : DataContractBase
	{
		//============================================================
		// <T>The fixed URI. May not contain references and does not interpret query parameters.</T>
		//============================================================
		private const string _FixedUriPropertyName = "fixedUri";
        /// <summary>
        /// Written only through the FixedUri setter, which also raises _FixedUriHasValue; assigning
        /// the field directly would bypass that flag and drop the value from serialization.
        /// </summary>
        private string _FixedUri;
        private bool _FixedUriHasValue;
		
		public string FixedUri
		{
			get { return _FixedUri; }
			set
			{
				// Value and flag are set together on every assignment, including null and
				// re-assignment of the same value.
				_FixedUri = value;
				_FixedUriHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the FixedUri property is set.
		///</summary>
		public bool FixedUriHasValue
		{
			get { return _FixedUriHasValue; }
		}

		

		//============================================================
		// <T>Determines whether or not the Explorer sorts the main list.</T>
		//============================================================
		private const string _IsSortedPropertyName = "isSorted";
        private bool? _IsSorted;
        private bool _IsSortedHasValue;
		
		public bool? IsSorted
		{
			get { return _IsSorted; }
			set
			{
				_IsSorted = value;
				_IsSortedHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the IsSorted property is set.
		///</summary>
		public bool IsSortedHasValue
		{
			get { return _IsSortedHasValue; }
		}

		

		//============================================================
		// <T>The mode for line-wise edit elements. Valid values are "lines", "paragraph", "paragraph+". Ignored if not a line-wise element.</T>
		//============================================================
		private const string _LineModePropertyName = "lineMode";
        /// <summary>
        /// Accepts any string; the listed modes are not checked here, so an unlisted mode is stored
        /// and sent as given.
        /// </summary>
        private string _LineMode;
        private bool _LineModeHasValue;
		
		public string LineMode
		{
			get { return _LineMode; }
			set
			{
				_LineMode = value;
				_LineModeHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the LineMode property is set.
		///</summary>
		public bool LineModeHasValue
		{
			get { return _LineModeHasValue; }
		}

		

		//============================================================
		// <T>Enable/disable checking of spelling. Spell checking might be server specific.</T>
		//============================================================
		private const string _SpellCheckPropertyName = "spellCheck";
        private bool? _SpellCheck;
        private bool _SpellCheckHasValue;
		
		public bool? SpellCheck
		{
			get { return _SpellCheck; }
			set
			{
				_SpellCheck = value;
				_SpellCheckHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the SpellCheck property is set.
		///</summary>
		public bool SpellCheckHasValue
		{
			get { return _SpellCheckHasValue; }
		}

		

		//============================================================
		// <T>Determines whether or not content should be scaled down to fit the viewport. Applies to IMAGE and VIDEO elements.</T>
		//============================================================
		private const string _ScaleDownToFitPropertyName = "scaleDownToFit";
        private bool? _ScaleDownToFit;
        private bool _ScaleDownToFitHasValue;
		
		public bool? ScaleDownToFit
		{
			get { return _ScaleDownToFit; }
			set
			{
				_ScaleDownToFit = value;
				_ScaleDownToFitHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the ScaleDownToFit property is set.
		///</summary>
		public bool ScaleDownToFitHasValue
		{
			get { return _ScaleDownToFitHasValue; }
		}

		

		//============================================================
		// <T>Determines whether or not content should be scaled up to fit the viewport. Applies to IMAGE and VIDEO elements.</T>
		//============================================================
		private const string _ScaleUpToFitPropertyName = "scaleUpToFit";
        private bool? _ScaleUpToFit;
        private bool _ScaleUpToFitHasValue;
		
		public bool? ScaleUpToFit
		{
			get { return _ScaleUpToFit; }
			set
			{
				_ScaleUpToFit = value;
				_ScaleUpToFitHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the ScaleUpToFit property is set.
		///</summary>
		public bool ScaleUpToFitHasValue
		{
			get { return _ScaleUpToFitHasValue; }
		}

		

		//============================================================
		// <T>Determines whether or not content should be stretched to fill the viewport. Applies to IMAGE and VIDEO elements.</T>
		//============================================================
		private const string _StretchToFillPropertyName = "stretchToFill";
        private bool? _StretchToFill;
        private bool _StretchToFillHasValue;
		
		public bool? StretchToFill
		{
			get { return _StretchToFill; }
			set
			{
				_StretchToFill = value;
				_StretchToFillHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the StretchToFill property is set.
		///</summary>
		public bool StretchToFillHasValue
		{
			get { return _StretchToFillHasValue; }
		}

		

		//============================================================
		// <T>Determines whether or not the address bar in the Explorer updates as the user navigates.</T>
		//============================================================
		private const string _UpdateUriAsUserNavigatesPropertyName = "updateUriAsUserNavigates";
        private bool? _UpdateUriAsUserNavigates;
        private bool _UpdateUriAsUserNavigatesHasValue;
		
		public bool? UpdateUriAsUserNavigates
		{
			get { return _UpdateUriAsUserNavigates; }
			set
			{
				_UpdateUriAsUserNavigates = value;
				_UpdateUriAsUserNavigatesHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the UpdateUriAsUserNavigates property is set.
		///</summary>
		public bool UpdateUriAsUserNavigatesHasValue
		{
			get { return _UpdateUriAsUserNavigatesHasValue; }
		}

		

		//============================================================
		// <T>The selection mode for the page. Valid values are "none", "single", "linear", "any". Ignored if not a page element.</T>
		//============================================================
		private const string _SelectionModePropertyName = "selectionMode";
        /// <summary>
        /// As with LineMode, values outside "none", "single", "linear" and "any" are not rejected
        /// by this class.
        /// </summary>
        private string _SelectionMode;
        private bool _SelectionModeHasValue;
		
		public string SelectionMode
		{
			get { return _SelectionMode; }
			set
			{
				_SelectionMode = value;
				_SelectionModeHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the SelectionMode property is set.
		///</summary>
		public bool SelectionModeHasValue
		{
			get { return _SelectionModeHasValue; }
		}

		

		//============================================================
		// <T>The value of the page when selected. Ignored if not a page element. If unset the 1-relative child index at the time the selection is made is used as the selected value.</T>
		//============================================================
		private const string _ValueWhenSelectedPropertyName = "valueWhenSelected";
        /// <summary>
        /// Left unset, the member is omitted, so the receiver's child-index default applies. For
        /// example, selecting the third child yields "3". Setting it to null instead sends an
        /// explicit null.
        /// </summary>
        private string _ValueWhenSelected;
        private bool _ValueWhenSelectedHasValue;
		
		public string ValueWhenSelected
		{
			get { return _ValueWhenSelected; }
			set
			{
				_ValueWhenSelected = value;
				_ValueWhenSelectedHasValue = true;
			}
		}
		
		///<summary>
		///Determines whether the ValueWhenSelected property is set.
		///</summary>
		public bool ValueWhenSelectedHasValue
		{
			get { return _ValueWhenSelectedHasValue; }
		}

		

		
		// Parameterless constructor for deserialization and derived class initialization
		public PageOptionsDataContract()
		{
		}
		/// <summary>
		/// Parametered constructor for derived class initialization.
		/// </summary>
		/// <param name="json">The JSON dictionary.</param>
		protected PageOptionsDataContract(IDictionary<string, object> json)
			:base(json)
		{
		    // Each property is assigned through its setter rather than its field, so every key
		    // that SetValue applies also raises the matching HasValue flag. A key SetValue does
		    // not apply stays unset and is omitted again on output.
		    json.SetValue(_FixedUriPropertyName, v => FixedUri = v, JsonConverters.ToString, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		    // Nullable booleans keep a JSON null distinct from an absent key: null gives IsSorted
		    // == null with IsSortedHasValue true, while absence leaves both at their defaults.
		    json.SetValue(_IsSortedPropertyName, v => IsSorted = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		    json.SetValue(_LineModePropertyName, v => LineMode = v, JsonConverters.ToString, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		    json.SetValue(_SpellCheckPropertyName, v => SpellCheck = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		    json.SetValue(_ScaleDownToFitPropertyName, v => ScaleDownToFit = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		    json.SetValue(_ScaleUpToFitPropertyName, v => ScaleUpToFit = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		    json.SetValue(_StretchToFillPropertyName, v => StretchToFill = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		    json.SetValue(_UpdateUriAsUserNavigatesPropertyName, v => UpdateUriAsUserNavigates = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		    json.SetValue(_SelectionModePropertyName, v => SelectionMode = v, JsonConverters.ToString, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		    json.SetValue(_ValueWhenSelectedPropertyName, v => ValueWhenSelected = v, JsonConverters.ToString, JsonBuilderOptions.IncludeUnknownEnums, "PageOptionsDataContract");
		}

		/// <summary>
		/// Adds the members to a JSON object.
		/// Serialization is specific to client platforms and is handled at the client.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written first so the inherited fields precede this contract's own
			// fields in the output object.
			base.AddMembers(builder);
				        		// The HasValue flag, not the value, decides whether a member is
				        		// emitted. FixedUri assigned null is written as an explicit
				        		// member, while a never-assigned FixedUri is left out.
				        		builder.AddMember(_FixedUriPropertyName, _FixedUri, _FixedUriHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeString);
				        		// Booleans are passed as bool? so a property set to null
				        		// round-trips as null instead of being coerced to false.
				        		builder.AddMember(_IsSortedPropertyName, _IsSorted, _IsSortedHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeBoolean);
				        		builder.AddMember(_LineModePropertyName, _LineMode, _LineModeHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeString);
				        		builder.AddMember(_SpellCheckPropertyName, _SpellCheck, _SpellCheckHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeBoolean);
				        		builder.AddMember(_ScaleDownToFitPropertyName, _ScaleDownToFit, _ScaleDownToFitHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeBoolean);
				        		builder.AddMember(_ScaleUpToFitPropertyName, _ScaleUpToFit, _ScaleUpToFitHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeBoolean);
				        		builder.AddMember(_StretchToFillPropertyName, _StretchToFill, _StretchToFillHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeBoolean);
				        		builder.AddMember(_UpdateUriAsUserNavigatesPropertyName, _UpdateUriAsUserNavigates, _UpdateUriAsUserNavigatesHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeBoolean);
				        		builder.AddMember(_SelectionModePropertyName, _SelectionMode, _SelectionModeHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeString);
				        		builder.AddMember(_ValueWhenSelectedPropertyName, _ValueWhenSelected, _ValueWhenSelectedHasValue, JsonBuilderOptions.IncludeUnknownEnums, JsonBuilder.SerializeString);
				    }

		//===============================================================================
		// Name To Factory Methods
		//-------------------------------------------------------------------------------

        /// <summary>
        /// The dictionary of registered type name factory methods.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PageOptionsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageOptionsDataContract>>();

        /// <summary>
        /// Creates a Json object from a JSON encoded string.
        /// This allows for polymorphic deserialization and should *always* be used over the constructor that takes in the JSON dictionary.
        /// </summary>
        /// <param name="json">The JSON encoded string.</param>
        /// <returns>A json object.</returns>
        public static PageOptionsDataContract CreateFromJson(string json)
        {
            // The parse result goes straight to ConvertFromJson, so polymorphic dispatch applies
            // equally to strings and to dictionaries.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
		
        /// <summary>
        /// Creates a Json object from the JSON dictionary.
        /// This allows for polymorphic deserialization and should *always* be used over the constructor that takes in the JSON dictionary.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        /// <returns>A json object.</returns>
        public static PageOptionsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null type name skips the factory table entirely rather than being used as a key,
            // which would throw on a Dictionary lookup.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PageOptionsDataContract> factory;
            // Lookup is by exact key in an ordinal dictionary, so a "$type" that differs only in
            // case from a registered name falls through to the base contract.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

	
			// Fallback when "$type" is absent or has no registered factory: the JSON is read as
			// this base contract, so fields belonging only to the subtype are not bound to any
			// property.
			return new PageOptionsDataContract(json);
        }
		
        /// <summary>
        /// Registers a factory method for the specified "$type" name.
        /// This is used in <see cref="ConvertFromJson"/>.
        /// </summary>
        /// <remarks>
        /// This should only be used when deriving from this concrete data contract class for SDK clients.
        /// </remarks>
        /// <param name="typeName">The $type property value to handle.</param>
        /// <param name="factory">A factory method that can produce a data contract from the JSON dictionary.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageOptionsDataContract> factory)
        {
            // The indexer overwrites any earlier registration for the same name, so the last
            // caller wins. A null factory is stored as given and would only fail when
            // ConvertFromJson invokes it. The dictionary is static and unsynchronized, so
            // registrations made while another thread converts JSON are not guarded.
            _SubtypeFactories[typeName] = factory;
        }
	
		//===============================================================================
		// ToString
		//-------------------------------------------------------------------------------

		/// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
		public override string ToString()
		{
			// "<not set>" marks a property never assigned, which is different from one assigned
			// null. The latter prints as an empty string because Convert.ToString returns empty
			// for a null object.
			return string.Format("[PageOptionsDataContract" +
			                    ": FixedUri='{0}', IsSorted='{1}', LineMode='{2}', SpellCheck='{3}', ScaleDownToFit='{4}', ScaleUpToFit='{5}', StretchToFill='{6}', UpdateUriAsUserNavigates='{7}', SelectionMode='{8}', ValueWhenSelected='{9}']",
		                     (_FixedUriHasValue ? Convert.ToString(_FixedUri) : "<not set>"), (_IsSortedHasValue ? Convert.ToString(_IsSorted) : "<not set>"), (_LineModeHasValue ? Convert.ToString(_LineMode) : "<not set>"), (_SpellCheckHasValue ? Convert.ToString(_SpellCheck) : "<not set>"), (_ScaleDownToFitHasValue ? Convert.ToString(_ScaleDownToFit) : "<not set>"), (_ScaleUpToFitHasValue ? Convert.ToString(_ScaleUpToFit) : "<not set>"), (_StretchToFillHasValue ? Convert.ToString(_StretchToFill) : "<not set>"), (_UpdateUriAsUserNavigatesHasValue ? Convert.ToString(_UpdateUriAsUserNavigates) : "<not set>"), (_SelectionModeHasValue ? Convert.ToString(_SelectionMode) : "<not set>"), (_ValueWhenSelectedHasValue ? Convert.ToString(_ValueWhenSelected) : "<not set>"));
		}
	}
}
