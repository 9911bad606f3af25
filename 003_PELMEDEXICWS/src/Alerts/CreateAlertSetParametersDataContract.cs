using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Permissions;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <remarks/>
	public partial class CreateAlertSetParametersDataContract : BaseAlertSetDataContract

	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CreateAlertSetParametersDataContract"/> class.
		/// </summary>
		public CreateAlertSetParametersDataContract()
			: base()
		{
			// The JSON constructor passes through the base constructor and so never runs this
			// line; only objects built here carry the type name, which serialization can then
			// emit.
			this.__TypeValue = "urn:pelmedex.com:alerts:createAlertSetParameters";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CreateAlertSetParametersDataContract"/> class.
		/// </summary>
		/// <param name="json">The JSON structure from which to create the data contract instance.</param>
		protected CreateAlertSetParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			
				// Fills AlertDefinitions only when the JSON has "alertDefinitions"; each element
				// is parsed through its own ConvertFromJson, so registered subtypes of the element
				// type are honoured.
				json.SetValue<List<AlertDefinitionRequestDataContract>>(
				"alertDefinitions",
				v => AlertDefinitions = v,
				o => JsonConverters.ToList<AlertDefinitionRequestDataContract>(
					o,
					o0 => JsonConverters.ToObject<AlertDefinitionRequestDataContract>(o0, AlertDefinitionRequestDataContract.ConvertFromJson)),
				JsonBuilderOptions.None,
				"CreateAlertSetParametersDataContract");
			
			
		}

		/// <summary>
		/// Gets or sets AlertDefinitions.
		/// </summary>
		public List<AlertDefinitionRequestDataContract> AlertDefinitions
		{
			get
			{
				return this._AlertDefinitions;
			}
			set
			{
				this._AlertDefinitions = value;
				// The flag, not a null check, decides whether the member is written, so assigning
				// null still marks it set.
				this._AlertDefinitionsHasValue = true;
			}
		}
		
		
		/// <summary>
		/// Gets a value indicating whether or not the "AlertDefinitions" property has been set.
		/// </summary>
		public Boolean AlertDefinitionsHasValue
		{
			get
			{
				return this._AlertDefinitionsHasValue;
			}
		}
		
		/// <summary>
		/// Adds the data contract members to the specified JSON builder.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written first so the inherited fields appear ahead of this type's
			// fields in the output.
			base.AddMembers(builder);
			
			// Skipped entirely while the flag is false, which keeps an untouched list out of the
			// request rather than sending null.
			builder.AddMember<List<AlertDefinitionRequestDataContract>>(
				"alertDefinitions",
				this._AlertDefinitions,
				this._AlertDefinitionsHasValue,
				JsonBuilderOptions.None,
				list0 => JsonBuilder.SerializeList<AlertDefinitionRequestDataContract>(
					list0,
					global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Creates a new CreateAlertSetParametersDataContractinstance based on the given JSON string.
		/// </summary>
		/// <param name="json">A JSON string representing a CreateAlertSetParametersDataContractstructure.</param>
		/// <returns>A new CreateAlertSetParametersDataContractinstance.</returns>
		public static new CreateAlertSetParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Parses the specified JSON structure into a <see cref="CreateAlertSetParametersDataContract"/>.
		/// </summary>
		/// <param name="json">The JSON structure from which to create the <see cref="CreateAlertSetParametersDataContract"/> instance.</param>
		/// <returns>A new instance of the <see cref="CreateAlertSetParametersDataContract"/> class.</returns>
		public new static CreateAlertSetParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CreateAlertSetParametersDataContract> factory;
			// A missing "__type" or an unregistered name falls back to this class, so unknown
			// subtypes still parse as the base shape.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new CreateAlertSetParametersDataContract(json);
		}

		/// <summary>
		/// Registers a factory function for the specified subtype.
		/// </summary>
		/// <param name="typeName">The type name.</param>
		/// <param name="factory">The factory.</param>
		/// <remarks>
		/// Registers a subtype to be created in a call to <see cref="ConvertFromJson"/> where the "__type" property on the JSON
		/// contains the specified type name. The registration will cascade up through the base type(s), registering the
		/// factory function on the base type(s) too.
		/// </remarks>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateAlertSetParametersDataContract> factory)
		{
			// Registering the same name again replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// Also registers on the base type so parsing through the base type yields this subtype
			// for the same "__type".
			BaseAlertSetDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>Returns a string representation of the CreateAlertSetParametersDataContract.</returns>
		public override String ToString()
		{
			// Convert.ToString on a List gives its type name, not its items, so the output shows
			// only whether the list was set.
			String alertDefinitions = this._AlertDefinitionsHasValue ? Convert.ToString(this._AlertDefinitions) : "<not set>";
			return String.Format("[CreateAlertSetParametersDataContract: AlertDefinitions='{0}']", alertDefinitions);
		}
		
		private const String _AlertDefinitionsPropertyName = "alertDefinitions";
		private static readonly Dictionary<String, Func<IDictionary<String, Object>, CreateAlertSetParametersDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, CreateAlertSetParametersDataContract>>();
		
		private List<AlertDefinitionRequestDataContract> _AlertDefinitions;
		private Boolean _AlertDefinitionsHasValue;
	}
}
