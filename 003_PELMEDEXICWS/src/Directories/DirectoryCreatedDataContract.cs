using System;
using System.Collections;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
	/// <summary>
	/// Describes a Directory that has been created.
	/// </summary>
	public class DirectoryCreatedDataContract : DataContractBase
	{
		//
		// DirectoryId
		//
		private const string _DirectoryIdPropertyName = "directoryId";
		private string _DirectoryId;
		/// <summary>
		/// The flag separates "never set" from "set to null": AddMember is handed it alongside the
		/// value, and ToString shows "&lt;not set&gt;" only when it is false.
		/// </summary>
		private bool _DirectoryIdHasValue = false;
		//
		// DirectoryId
		//
		/// <summary>
		/// Gets or sets the Directory id.
		/// </summary>
		public string DirectoryId
		{
			get { return _DirectoryId; }
			// Any assignment, null included, marks the value as set, and nothing here clears the
			// flag again.
			set
			{
				_DirectoryId = value;
				_DirectoryIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether DirectoryId has been set.
		/// </summary>
		public bool DirectoryIdHasValue { get { return _DirectoryIdHasValue; } }

		/// <summary>
		/// Creates a new instance of DirectoryCreatedDataContract.
		/// </summary>
		public DirectoryCreatedDataContract()
		{
		}

		/// <summary>
		/// Creates a new instance of DirectoryCreatedDataContract from a JSON dictionary.
		/// </summary>
		/// <param name="json">A JSON dictionary.</param>
		protected DirectoryCreatedDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// DirectoryId is read with JsonBuilderOptions.None rather than Optional, so the key is
			// treated as required by SetValue; the constructor runs after the base constructor has
			// read the base members.
			json.SetValue<string>(
				_DirectoryIdPropertyName,
				propertyValue => DirectoryId = propertyValue,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				nameof(DirectoryCreatedDataContract)
			);
		}

		/// <summary>
		/// Adds the serializable members for this instance to a JSON string builder.
		/// Calls the base <c>AddMembers</c> method first, which adds all members from
		/// base datacontract types, then adds members for the underlying datacontract type.
		/// </summary>
		/// <param name="builder">A JsonBuilder for adding members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members must be written first so the JSON keeps base-to-derived member order,
			// matching the constructor chain.
			base.AddMembers(builder);
			builder.AddMember<string>(
				_DirectoryIdPropertyName,
				_DirectoryId,
				_DirectoryIdHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString
			);
		}

		/// <summary>
		/// Converts a JSON string into a DirectoryCreatedDataContract.
		/// </summary>
		/// <param name="json">A string containing a JSON object.</param>
		public static DirectoryCreatedDataContract CreateFromJson(string json)
		{
			// ParseObject assumes the text parses to a JSON object; any other top-level value
			// makes it throw ArgumentException.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON dictionary into a DirectoryCreatedDataContract instance.
		/// </summary>
		/// <param name="json">The JSON dictionary resulting from parsing a JSON string.</param>
		public static new DirectoryCreatedDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DirectoryCreatedDataContract> factory;
			// A missing type name, or one with no registered factory, falls through to the plain
			// class, so unknown subtypes still read their shared members.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);

			return new DirectoryCreatedDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DirectoryCreatedDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DirectoryCreatedDataContract>>();

		/// <summary>
		/// Registers a factory function to construct a specific subtype of DirectoryCreatedDataContract.
		/// </summary>
		/// <param name="typeName">A specific dataContract type that is a subtype of DirectoryCreatedDataContract.</param>
		/// <param name="factory">A factory function to construct the specified dataContract type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DirectoryCreatedDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory instead of
			// throwing.
			_SubtypeFactories[typeName] = factory;
		}


		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[DirectoryCreatedDataContract: DirectoryId='{0}']",
				_DirectoryIdHasValue ? Convert.ToString(_DirectoryId) : "<not set>"
			);
		}
	}
}
