using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebCallback
{
	/// <summary>
	/// Provides a data contract for the object representing a base Callback.
	/// </summary>
	public class CallbackBaseDataContract : DataContractBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CallbackBaseDataContract" /> class.
		/// </summary>
		protected CallbackBaseDataContract() 
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CallbackBaseDataContract" /> class.
		/// </summary>
		/// <param name="json">The JSON dictionary that represents the contents of this data contract.</param>
		/// <remarks>This constructor should only be used by the CallbackBaseDataContract.ConvertFromJson method.</remarks>
		protected CallbackBaseDataContract(IDictionary<string, object> json) : base(json)
		{
		}
		
		#endregion

		/// <summary>
		/// Adds the members for this data contract instance.
		/// </summary>
		/// <param name="builder">The builder used to add the object members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
		}
		
		/// <summary>
		/// Creates a new CallbackBase object instance from a JSON object string.
		/// </summary>
		/// <param name="json">The JSON object string to parse.</param>
		/// <returns>A new CallbackBase object instance representing the JSON object.</returns>
		public static CallbackBaseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates a new CallbackBase object instance from a JSON dictionary object.
		/// </summary>
		/// <param name="json">The JSON dictionary object represent the CallbackBase object.</param>
		/// <returns>A new CallbackBase object instance representing the JSON dictionary object.</returns>
		public static CallbackBaseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CallbackBaseDataContract> factory;
			// A JSON objectType of one of the four URNs below is built as that concrete callback
			// type; any other value yields a bare CallbackBaseDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new CallbackBaseDataContract(json);
		}

		/// <summary>
		/// Each URN here must match the __TypeValue a subtype's constructor sets, or its serialized
		/// output would not parse back to the same type.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CallbackBaseDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, CallbackBaseDataContract>>
			{
				{
					"urn:pelmedex.com:webCallback:callbackCreateRequest", json => CallbackCreateRequestDataContract.ConvertFromJson(json)
				},
				{
					"urn:pelmedex.com:webCallback:callbackReconnectRequest", json => CallbackReconnectRequestDataContract.ConvertFromJson(json)
				},
				{
					"urn:pelmedex.com:webCallback:callbackCreateResponse", json => CallbackCreateResponseDataContract.ConvertFromJson(json)
				},
				{
					"urn:pelmedex.com:webCallback:callbackStatusResponse", json => CallbackStatusResponseDataContract.ConvertFromJson(json)
				}
			};

		/// <summary>
		/// Registers a factory for a subtype of this CallbackBase data contract.
		/// </summary>
		/// <param name="typeName">The name of the object's type as specified in the objectType JSON member.</param>
		/// <param name="factory">A factory that creates an instance of this type from a JSON dictionary of the object.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CallbackBaseDataContract> factory)
		{
			// Registration replaces an existing entry, including the built-in URNs, changing how
			// every later parse of that type name is dispatched.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			return "[CallbackBaseDataContract]";
		}
	}
}
