using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;





namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
	/// A data contract that represents a reference for a standard attendant email profile.
	/// </summary>
	public class AttendantEmailProfileDataContract : DataContractBase
	{
		/// <summary>
		/// Only member of this record: a reference to the configured profile, not the profile
		/// itself.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AttendantEmailProfileDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AttendantEmailProfileDataContract>>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AttendantEmailProfileDataContract"/> class.
		/// </summary>
		public AttendantEmailProfileDataContract()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AttendantEmailProfileDataContract"/> class
		/// with values from a JSON object. Derived types should call the base constructor
		/// with the JSON object to ensure proper deserialization of the derived type.
		/// </summary>
		protected AttendantEmailProfileDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The reference is parsed through ConfigurationIdDataContract.ConvertFromJson, so its
			// own registered subtypes apply; an absent member leaves ConfigurationIdHasValue
			// false.
			json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, (o0) => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.OmitWhenNull, "AttendantEmailProfileDataContract");
		}
		
		private ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// Stays false until the setter runs, even if the setter is passed null.
		/// </summary>
		private bool _ConfigurationIdHasValue;
		
		/// <summary>
		/// A reference to the standard attendant email profile.
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId
		{
			get
			{
				return _ConfigurationId;
			}
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}
		
		/// <summary>
		/// Determines if the <see cref="ConfigurationId"/> has been set to a value.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get
			{
				return _ConfigurationIdHasValue;
			}
		}
		
		/// <summary>
		/// A hook that allows subclasses to add members from this data contract in addition
		/// to the base members from <see cref="PELMEDEX.WebServices.Core.DataContractBase.AddMembers(JsonBuilder)"/>.
		/// The default implementation adds members with values set, and calls the base implementation.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Written only when set, and skipped when set to null because of OmitWhenNull.
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.OmitWhenNull, JsonBuilder.SerializeDataContract);
		}
		
		/// <summary>
		/// Creates an <see cref="AttendantEmailProfileDataContract"/> from a JSON string.
		/// </summary>
		public static new AttendantEmailProfileDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an <see cref="AttendantEmailProfileDataContract"/> from a JSON object.
		/// </summary>
		public static new AttendantEmailProfileDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A "_type" with no registered factory still yields a plain instance of this class
			// rather than failing.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AttendantEmailProfileDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new AttendantEmailProfileDataContract(json);
		}
		
		/// <summary>
		/// Registers a factory method for a specific type name.
		/// </summary>
		/// <param name="typeName">The value of the "_type" member for the wire format.</param>
		/// <param name="factory">The factory function that converts a JSON object into the C# type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttendantEmailProfileDataContract> factory)
		{
			// Registering a name again replaces the earlier factory; this registry is separate
			// from those of other classes.
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// The reference prints through its own ToString, or "<not set>" when never assigned.
			return String.Format("[AttendantEmailProfileDataContract: ConfigurationId='{0}']",
				(_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"));
		}
	}
}
