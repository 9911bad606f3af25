/*
 * Holds an email recipient as two strings, a display name and an address, and maps them to and
 * from the JSON members displayName and address. Reading goes from CreateFromJson through
 * ConvertFromJson, which prefers a factory registered under the object's type name, to the
 * protected json constructor. Each setter raises its own HasValue flag. Those flags go along with
 * the values into AddMembers and decide the <not set> text in ToString.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Recordings
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;

	using PELMEDEX.WebServices.Core;

	public class EmailAddressDataContract
		: DataContractBase
	{
		public EmailAddressDataContract()
		{
		}

		protected EmailAddressDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, JsonBuilderOptions.None, "EmailAddressDataContract");
			// Each member has its own setter and flag, so one can be set while the other stays
			// unset.
			json.SetValue(_AddressPropertyName, v => Address = v, JsonConverters.ToString, JsonBuilderOptions.None, "EmailAddressDataContract");
		}

		#region Properties
		public string DisplayName
		{
			get
			{
				return _DisplayName;
			}
			set
			{
				_DisplayName = value;
				_DisplayNameHasValue = true;
			}
		}
		public bool DisplayNameHasValue
		{
			get
			{
				return _DisplayNameHasValue;
			}
		}
		public string Address
		{
			get
			{
				return _Address;
			}
			set
			{
				_Address = value;
				// Empty and null addresses are stored as given; no format is checked here.
				_AddressHasValue = true;
			}
		}
		public bool AddressHasValue
		{
			get
			{
				return _AddressHasValue;
			}
		}
		#pragma warning restore 1591
		#endregion Proeprties

		#region Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_AddressPropertyName, _Address, _AddressHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		public static EmailAddressDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static EmailAddressDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailAddressDataContract> factory;
			// When a factory is found its result is returned as is, and this class's json
			// constructor is not called here.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new EmailAddressDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailAddressDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// For example, DisplayName never set and Address set to null give DisplayName='<not
			// set>', Address=''.
			return string.Format("[EmailAddressDataContract: DisplayName='{0}', Address='{1}']", (_DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>"), (_AddressHasValue ? Convert.ToString(_Address) : "<not set>"));
		}
		#pragma warning disable 1591
			#endregion Methods
		

		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailAddressDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, EmailAddressDataContract>>();

		private const string _DisplayNamePropertyName = "displayName";
		private string _DisplayName;
		private bool _DisplayNameHasValue;
		private const string _AddressPropertyName = "address";
		private string _Address;
		private bool _AddressHasValue;
	}
}

#pragma warning restore 1591
