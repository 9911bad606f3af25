using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Represents InteractionDtmfDigitsDataContract object.
	/// </summary>
	public class InteractionDtmfDigitsDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Wire name for the digit string; it must stay the same in the constructor and AddMembers.
		/// </summary>
		private const string _DtmfDigitsPropertyName = "dtmfDigits";
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDtmfDigitsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDtmfDigitsDataContract>>();

		#region Generated Properties
		private string _DtmfDigits;
		/// <summary>
		/// Lets an explicitly null digit string be told apart from one that was never assigned.
		/// </summary>
		private bool _DtmfDigitsHasValue;


		#endregion Generated Properties

		#region Generated Constructors
		/// <summary>
		/// Initializes a new instance of the InteractionDtmfDigitsDataContract class.
		/// </summary>
		public InteractionDtmfDigitsDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the InteractionDtmfDigitsDataContract class.
		/// </summary>
		protected InteractionDtmfDigitsDataContract(global::System.Collections.Generic.IDictionary<String, Object> json) : base(json)
		{
			json.SetValue<string>(_DtmfDigitsPropertyName, v => DtmfDigits = v, JsonConverters.ToString, JsonBuilderOptions.Required, "InteractionDtmfDigitsDataContract");
		}

		#endregion Generated Constructors

		#region Generated Properties
		/// <summary>
		/// Gets and sets the DtmfDigits property.
		/// </summary>
		public string DtmfDigits
		{
			get
			{
				return _DtmfDigits;
			}

			set
			{
				_DtmfDigits = value;
				// Assigning null still marks the value set, so AddMembers writes it out.
				_DtmfDigitsHasValue = true;
			}
		}

		/// <summary>
		/// Indicates if the DtmfDigits property has been set.
		/// </summary>
		public bool DtmfDigitsHasValue
		{
			get
			{
				return _DtmfDigitsHasValue;
			}
		}

		#endregion Generated Properties

		#region Generated Methods
		/// <summary>
		/// Adds fields to the JsonBuilder.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Written only when DtmfDigits was assigned; the string is not checked, so any
			// characters pass through unchanged.
			builder.AddMember<string>(_DtmfDigitsPropertyName, _DtmfDigits, _DtmfDigitsHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates the InteractionDtmfDigitsDataContract object from a json string.
		/// </summary>
		public static InteractionDtmfDigitsDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the specified JSON value to an instance of this type.
		/// </summary>
		public static new InteractionDtmfDigitsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			var internalTypeName = json.GetTypeNameOrNull();

			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDtmfDigitsDataContract> factory;

			if (internalTypeName != null && _SubtypeFactories.TryGetValue(internalTypeName, out factory))
				return factory(json);
			else
				return new InteractionDtmfDigitsDataContract(json);
		}

		/// <summary>
		/// Sets the factory function to use when constructing a subtype via FromJson. For internal use.
		/// </summary>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionDtmfDigitsDataContract> factory)
		{
			// Only the local table is updated; this type has no message base to forward to.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns the string representation of the current object.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[InteractionDtmfDigitsDataContract: DtmfDigits='{0}']", _DtmfDigitsHasValue ? global::System.Convert.ToString(_DtmfDigits) : "<not set>");
		}

		#endregion Generated Methods

	}
} //PELMEDEX.ICWS.Interactions
