using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Assistance
{
	/// <summary>
	/// Provides a data contract representing assistanceRequestList message
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Websharp", "0.30.0.930")]
	public class AssistanceRequestListMessageDataContract
		:
			MessageDataContract
	{

		#region Properties

		private const string _RequestsAddedPropertyName = "requestsAdded";
		private List<string> _RequestsAdded;
		private bool _RequestsAddedHasValue;

		/// <summary>
		/// Gets or sets the requests added.
		/// </summary>
		/// <value>The <see cref="List{String}"/> value for requestsAdded, as per the contract. This value will be validated on serialization.</value>
		public List<string> RequestsAdded
		{
			get { return _RequestsAdded; }
			set
			{
				_RequestsAdded = value;
				_RequestsAddedHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the requests added property has a value set, meaning RequestsAdded has an assigned value.
		/// </summary>
		/// <value>True if RequestsAdded has an assigned value.</value>
		public bool RequestsAddedHasValue { get { return _RequestsAddedHasValue; } }
		private const string _RequestsRemovedPropertyName = "requestsRemoved";
		private List<string> _RequestsRemoved;
		private bool _RequestsRemovedHasValue;

		/// <summary>
		/// Gets or sets the requests removed.
		/// </summary>
		/// <value>The <see cref="List{String}"/> value for requestsRemoved, as per the contract. This value will be validated on serialization.</value>
		public List<string> RequestsRemoved
		{
			get { return _RequestsRemoved; }
			set
			{
				_RequestsRemoved = value;
				_RequestsRemovedHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether the requests removed property has a value set, meaning RequestsRemoved has an assigned value.
		/// </summary>
		/// <value>True if RequestsRemoved has an assigned value.</value>
		public bool RequestsRemovedHasValue { get { return _RequestsRemovedHasValue; } }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new not set instance of AssistanceRequestListMessageDataContract.
		/// </summary>
		public AssistanceRequestListMessageDataContract()
		{
			__TypeValue = "urn:pelmedex.com:interactions.assistance:assistanceRequestListMessage";
		}

		/// <summary>
		/// Allows deserialization from a dictionary representing the json format. Do not use this method; it is provided for internal usage only.
		/// </summary>
		/// <param name="json">The json dictionary as a <see cref="IDictionary{String, Object}"/> to deserialize from. No validation is performed in this method.</param>
		protected AssistanceRequestListMessageDataContract(IDictionary<string, object> json)
			:base(json)
		{
			json.SetValue(_RequestsAddedPropertyName, v => RequestsAdded = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.Optional, "AssistanceRequestListMessageDataContract");
			json.SetValue(_RequestsRemovedPropertyName, v => RequestsRemoved = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.Optional, "AssistanceRequestListMessageDataContract");
		}

		#endregion

		#region Methods

		#region AddMembers

		/// <summary>
		/// Adds the supported object properties to the JSON builder.  This method does not validate the values being added.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_RequestsAddedPropertyName, _RequestsAdded, _RequestsAddedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_RequestsRemovedPropertyName, _RequestsRemoved, _RequestsRemovedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		#endregion

		#region CreateFromJson

		/// <summary>
		/// Creates a new instance of the <see cref="AssistanceRequestListMessageDataContract"/> object from a JSON string.
		/// </summary>
		/// <param name="json">The JSON object to create the <see cref="AssistanceRequestListMessageDataContract"/> from. If this string is not a valid <see cref="AssistanceRequestListMessageDataContract"/>, then an exception will be thrown.</param>
		/// <returns>A new instance of <see cref="AssistanceRequestListMessageDataContract"/>, based on the JSON string.</returns>
		/// <exception cref="ArgumentException">The JSON string was not valid.</exception>
		/// <exception cref="FormatException">The JSON string could not be parsed.</exception>
		public static new AssistanceRequestListMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts an untyped dictionary to a <see cref="AssistanceRequestListMessageDataContract"/> object. Do not call this method; it is provided for WCF and data contract serialization support only.
		/// </summary>
		/// <param name="json">The untyped dictionary. If this dictionary is not a valid <see cref="AssistanceRequestListMessageDataContract"/>, then an exception will be thrown.</param>
		/// <returns>Returns a new instance of <see cref="AssistanceRequestListMessageDataContract"/>, based on the specified dictionary from JsonParser.Parse.</returns>
		/// <exception cref="ArgumentException">The dictionary does not represent a valid <see cref="AssistanceRequestListMessageDataContract"/>.</exception>
		public new static AssistanceRequestListMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string subtype = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AssistanceRequestListMessageDataContract> factory;
			if (subtype != null && _SubtypeFactories.TryGetValue(subtype, out factory)) return factory(json);
			return new AssistanceRequestListMessageDataContract(json);
		}

		#endregion

		#region RegisterSubtype

		/// <summary>
		/// Subtype factories
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestListMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AssistanceRequestListMessageDataContract>>();

		/// <summary>
		/// Registers a subtype for polymorphic deserialization. Do not call this method; it is provided for tooling support only.
		/// </summary>
		/// <param name="typeName">Name of the type.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AssistanceRequestListMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		#endregion

		#region ToString

		/// <summary>
		/// Converts the class to its string representation.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string ToString()
		{
			return string.Format("[AssistanceRequestListMessageDataContract: RequestsAdded='{0}', RequestsRemoved='{1}']", _RequestsAddedHasValue ? Convert.ToString(_RequestsAdded) : "<not set>", _RequestsRemovedHasValue ? Convert.ToString(_RequestsRemoved) : "<not set>");
		}

		#endregion

		#endregion
	}
}
