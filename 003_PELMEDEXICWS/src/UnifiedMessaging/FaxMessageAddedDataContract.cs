using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.UnifiedMessaging
{
	/// <summary>
	/// Fax-specific notice; it adds no members and differs from its base only in the type name it
	/// writes.
	/// </summary>
	public class FaxMessageAddedDataContract 
		: UnifiedMessageAddedDataContract
	{
		#region Members and Constructors
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessageAddedDataContract>> _SubtypeFactories 
			= new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessageAddedDataContract>>();

		/// <summary>
		/// Creates an instance of FaxMessageAddedDataContract.
		/// </summary>
		public FaxMessageAddedDataContract ()
		{
			// Replaces the type name set by the base constructor, which runs first.
			__TypeValue = "urn:pelmedex.com:unifiedMessaging:faxMessageAdded";
		}

		/// <summary>
		/// Converts from a json object to FaxMessageAddedDataContract.
		/// </summary>
		protected FaxMessageAddedDataContract (global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
		}

		#endregion

		#region Methods
		/// <summary>
		/// Serializes FaxMessageAddedDataContract to JSON.
		/// </summary>
		protected override void AddMembers (PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);

		}

		/// <summary>
		/// Creates an instance of FaxMessageAddedDataContract from a json string.
		/// </summary>
		public static new FaxMessageAddedDataContract CreateFromJson(string json)
		{
			var jsonObject = JsonParser.ParseObject(json);
			return ConvertFromJson(jsonObject);
		}
		/// <summary>
		/// Converts from a json object to FaxMessageAddedDataContract.
		/// </summary>
		public static new FaxMessageAddedDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// Falls back to FaxMessageAddedDataContract when the type name is missing or not
			// registered here.
			var type = json.GetTypeNameOrNull();
			Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessageAddedDataContract> factory;
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				return factory(json);
			}

			return new FaxMessageAddedDataContract(json);
		}
		/// <summary>
		/// Registers a subtype factory of FaxMessageAddedDataContract.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, FaxMessageAddedDataContract> factory)
		{
			// Registers in this registry and up the chain, so parsing through
			// UnifiedMessageAddedDataContract or further up also reaches the factory.
			_SubtypeFactories[typeName] = factory;
			UnifiedMessageAddedDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of FaxMessageAddedDataContract.
		/// </summary>
		public override string ToString ()
		{
			// Base members are not shown, since this override does not call the base ToString.
			return @"[FaxMessageAddedDataContract]";
		}
		#endregion
	}
}
