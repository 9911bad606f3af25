    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// DataContract for PELMEDEX.ICWS.Configuration.System.DirectoriesResultDataContract.
    /// Added methods to convert this DataContract to JSON (<see cref="DataContractBase.ConvertToJson()"/>),
    /// to return the DataContract from JSON (<see cref="DirectoriesResultDataContract.CreateFromJson"/>),
    /// and to allow creation of the specific sub-types.
    /// </summary>
    public class DirectoriesResultDataContract : DataContractBase
    { // DirectoriesResultDataContract

		#region JSON Property Name Constants

		/// <summary>
		/// 'directories'
		/// </summary>
		private const string _DirectoriesPropertyName = "directories";

		#endregion JSON Property Name Constants

		#region Instance Variables

		/// <summary>
		/// Identities that matched the search text. These entries can be passed to SendMessage.
		/// </summary>
		private List<DirectoriesEntryDataContract> _Directories;
		/// <summary>
		/// Tracks whether or not the 'Directories' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _DirectoriesHasValue;

		#endregion Instance Variables

		#region Constructors
		/// <summary>
		/// Constructs a new 'DirectoriesResultDataContract' with all of the properties
		/// set to their default values. Default values are as indicated in the WSDL
		/// documentation. Instances that have all properties set to their default
		/// values generally do not serialize and send requests.
		/// </summary>
		public DirectoriesResultDataContract()
		{
		}

		/// <summary>
		/// Constructor from built-in JSON-compatible dictionary representation
		/// </summary>
		/// <param name="json">
		/// Built-in JSON-compatible dictionary containing string keys and values.
		/// Values can be of these types: Nullable[bool], String (as NetworkCredential), and IDictionary[String, Object] for child DataContracts
		/// See http://msdn.microsoft.com/en-us/library/system.web.script.serialization.javascriptserializer.deserializeobject.aspx.
		/// </param>
		protected DirectoriesResultDataContract(IDictionary<String, Object> json)
			: base(json)
		{ // DirectoriesResultDataContract
			// Each element is parsed through DirectoriesEntryDataContract.ConvertFromJson, so an
			// entry subtype registered there is produced inside this result too.
			json.SetValue(_DirectoriesPropertyName, (o0) => { this.Directories = o0; }, (o0) => o0.ToList(o1 => o1.ToObject<DirectoriesEntryDataContract>(DirectoriesEntryDataContract.ConvertFromJson)), JsonBuilderOptions.None, "DirectoriesResultDataContract");
		} // DirectoriesResultDataContract
		#endregion Constructors

		#region Public Methods and Properties

		/// <summary>
		/// Identities that matched the search text. These entries can be passed to SendMessage.
		/// </summary>
		public List<DirectoriesEntryDataContract> Directories
		{
			get
			{
				return _Directories;
			}
			set
			{
				// Assigning Directories marks it as set even when the value is null, so an
				// explicit null is then written rather than the member being left out.
				_Directories = value;
				// The flag cannot be reset once set; the only way back to an unset state is to
				// build a new instance.
				_DirectoriesHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'Directories'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'Directories'" or False if it does not.
		/// </returns>
		public bool DirectoriesHasValue
		{
			get
			{
				return _DirectoriesHasValue;
			}
		}

		/// <summary>
		/// Adds the members of this class to the provided JsonBuilder.
		/// </summary>
		/// <param name="builder">The JsonBuilder to add the members to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The list is written only when the flag is set. Each element goes through
			// SerializeDataContract, so that element's own has-value flags decide which of its
			// fields appear.
			builder.AddMember<List<DirectoriesEntryDataContract>>(_DirectoriesPropertyName, _Directories, _DirectoriesHasValue, JsonBuilderOptions.None, delegate (List<DirectoriesEntryDataContract> list0)
			{
				return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract);
			});
		}

		#region From JSON and current sub-type registration
        /// <summary>
        /// Returns a new instance of the DataContract from the JSON representation.
        /// </summary>
        /// <param name="json">JSON encoded 'DirectoriesResultDataContract'.</param>
        /// <returns>A new instance of the DataContract populated according to the JSON.</returns>
        /// <exception cref="PELMEDEX.WebServices.Core.FormatException">If the JSON encoded string is malformed or is not a DirectoriesResultDataContract.</exception>
		public static DirectoriesResultDataContract CreateFromJson(String json)
		{
			// Parsing and '__type' dispatch both go through ConvertFromJson, so a registered
			// subtype is returned from this path as well.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Returns a new instance of the DataContract from the JSON representation.
        /// </summary>
        /// <param name="json">Built-in JSON-compatible dictionary containing string keys and values.
        /// Values can be of these types: Nullable[Boolean], String (for NetworkCredential), and IDictionary[String, Object] for child DataContracts.
        /// See http://msdn.microsoft.com/en-us/library/system.web.script.serialization.javascriptserializer.deserializeobject.aspx</param>.
        /// <returns>A new instance of the DataContract populated according to the JSON.</returns>
        /// <exception cref="PELMEDEX.WebServices.Core.FormatException">If the JSON dictionary does not represent DirectoriesResultDataContract.</exception>
		public static DirectoriesResultDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			String typeName = json.GetTypeNameOrNull();
			Func<IDictionary<String, Object>, DirectoriesResultDataContract> subtypeFactory;
			// A null or unregistered '__type' falls back to the base constructor instead of
			// throwing.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
			{
				return subtypeFactory(json);
			}
			return new DirectoriesResultDataContract(json);
		}

		/// <summary>
		/// Registers DataContracts of declared type DirectoriesResultDataContract that have JSON representations that contain '__type' 
		/// values equal to the fullName of the DataContract with a factory method. This
		/// method allows the core library to work with ICWS DataContracts that have been extended with sub-typing. This
		/// method is only relevant to applications written with a version of PELMEDEX.WebServices.Core that supports sub-typing.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, DirectoriesResultDataContract> factory)
		{
			// Registering a name again replaces its factory. The static dictionary is not
			// synchronized, so registration should happen before parsing starts.
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<String, Func<IDictionary<String, Object>, DirectoriesResultDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, DirectoriesResultDataContract>>();
		#endregion From JSON and current sub-type registration

		/// <summary>
		/// Returns a String that represents the DataContract.
		/// </summary>
		/// <returns>A String that represents the DirectoriesResultDataContract.</returns>
		public override String ToString()
		{
			// The list prints as its type name, not its entries; '<not set>' means Directories was
			// never assigned.
			return String.Format
			( // Format
				"[DirectoriesResultDataContract: Directories='{0}']", _DirectoriesHasValue ? Convert.ToString(_Directories) : "<not set>"
			); // Format
		} // ToString
		#endregion Public Methods and Properties

	} // DirectoriesResultDataContract
}
