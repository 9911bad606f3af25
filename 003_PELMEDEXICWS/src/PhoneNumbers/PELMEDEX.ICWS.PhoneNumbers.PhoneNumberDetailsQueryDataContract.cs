/*
 * Carries a single optional phoneNumber string to and from JSON, in the same way as the details
 * contract. The protected constructor reads the key through SetValue after the base members, and
 * AddMembers writes it back together with its HasValue flag. ConvertFromJson picks a registered
 * subtype factory by type name and otherwise falls back to this class. Its subtype registry is
 * separate from the details contract's, so a registration for one class does not affect the other.
 */
namespace PELMEDEX.ICWS.PhoneNumbers
{
	using PELMEDEX.WebServices.Core;
	using System;
	using global::System.Collections.Generic;
	
	
	public class PhoneNumberDetailsQueryDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		
		private const string _PhoneNumberPropertyName = "phoneNumber";
		
		/// <summary>
		/// Starts empty, and RegisterSubtype overwrites entries by name. In ConvertFromJson, a null
		/// or unmatched type name produces this base class.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsQueryDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsQueryDataContract>>();
		
		private string _PhoneNumber;
		
		private global::System.Boolean _PhoneNumberHasValue;
		
		public PhoneNumberDetailsQueryDataContract()
		{
		}
		
		protected PhoneNumberDetailsQueryDataContract(IDictionary<string, object> json) : 
				base(json)
		{
			// PhoneNumberHasValue becomes true only if SetValue invokes this setter delegate.
			json.SetValue<global::System.String>(_PhoneNumberPropertyName, delegate(string v)
			{
				this.PhoneNumber = v;
			}, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDetailsQueryDataContract");
		}
		
		/// <summary>
		/// Assigning null still sets PhoneNumberHasValue, and ToString then shows PhoneNumber=''
		/// rather than '&lt;not set&gt;'.
		/// </summary>
		public string PhoneNumber
		{
			get
			{
				return this._PhoneNumber;
			}
			set
			{
				this._PhoneNumber = value;
				this._PhoneNumberHasValue = true;
			}
		}
		
		public bool PhoneNumberHasValue
		{
			get
			{
				return this._PhoneNumberHasValue;
			}
		}
		
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<global::System.String>(_PhoneNumberPropertyName, this._PhoneNumber, this._PhoneNumberHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}
		
		public static PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsQueryDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		public static PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsQueryDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsQueryDataContract> factory;
			if (((typeName != null) 
						&& _SubtypeFactories.TryGetValue(typeName, out factory)))
			{
				return factory(json);
			}
			return new PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsQueryDataContract(json);
		}
		
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.PhoneNumbers.PhoneNumberDetailsQueryDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			return string.Format("[PhoneNumberDetailsQueryDataContract: PhoneNumber=\'{0}\']", (this._PhoneNumberHasValue ? global::System.Convert.ToString(this._PhoneNumber) : "<not set>"));
		}
	}
}
