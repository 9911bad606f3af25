/*
 * Carries seven boolean access rights for a directory: read, create, update, delete, rename,
 * PrimaryNumber and admin. The protected constructor reads each right from a parsed JSON
 * dictionary, and AddMembers writes it back out under the same key. ConvertFromJson hands the JSON
 * to a registered subtype factory when the type name matches, and otherwise builds this class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using G=System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
	public class DirectoryAccessRightsDataContract
		: DataContractBase
	{
		private const string _ReadPropertyName = "read";
		/// <summary>
		/// A bool defaults to false, so without the companion flag an unset right could not be told
		/// apart from one explicitly denied.
		/// </summary>
		private bool _Read;
		public bool Read
		{
			get { return _Read; }
			// Assigning false still raises the flag, so an explicit denial is recorded as set.
			set { _Read = value; _ReadHasValue = true; }
		}
		
		private bool _ReadHasValue;
		public bool ReadHasValue
		{
			get { return _ReadHasValue; }
		}
		
		private const string _CreatePropertyName = "create";
		private bool _Create;
		public bool Create
		{
			get { return _Create; }
			set { _Create = value; _CreateHasValue = true; }
		}
		
		/// <summary>
		/// Like every flag here, only the matching setter raises it and nothing in the class lowers
		/// it.
		/// </summary>
		private bool _CreateHasValue;
		public bool CreateHasValue
		{
			get { return _CreateHasValue; }
		}
		
		private const string _UpdatePropertyName = "update";
		private bool _Update;
		public bool Update
		{
			get { return _Update; }
			set { _Update = value; _UpdateHasValue = true; }
		}
		
		private bool _UpdateHasValue;
		public bool UpdateHasValue
		{
			get { return _UpdateHasValue; }
		}
		
		private const string _DeletePropertyName = "delete";
		private bool _Delete;
		public bool Delete
		{
			get { return _Delete; }
			set { _Delete = value; _DeleteHasValue = true; }
		}
		
		private bool _DeleteHasValue;
		public bool DeleteHasValue
		{
			get { return _DeleteHasValue; }
		}
		
		private const string _RenamePropertyName = "rename";
		private bool _Rename;
		public bool Rename
		{
			get { return _Rename; }
			set { _Rename = value; _RenameHasValue = true; }
		}
		
		private bool _RenameHasValue;
		public bool RenameHasValue
		{
			get { return _RenameHasValue; }
		}
		
		private const string _PrimaryNumberPropertyName = "primaryNumber";
		private bool _PrimaryNumber;
		public bool PrimaryNumber
		{
			get { return _PrimaryNumber; }
			set { _PrimaryNumber = value; _PrimaryNumberHasValue = true; }
		}
		
		private bool _PrimaryNumberHasValue;
		public bool PrimaryNumberHasValue
		{
			get { return _PrimaryNumberHasValue; }
		}
		
		private const string _AdminPropertyName = "admin";
		private bool _Admin;
		public bool Admin
		{
			get { return _Admin; }
			set { _Admin = value; _AdminHasValue = true; }
		}
		
		private bool _AdminHasValue;
		public bool AdminHasValue
		{
			get { return _AdminHasValue; }
		}
		
		/// <summary>
		/// Unlike the directories message, this constructor stamps no type value and leaves all
		/// seven flags false.
		/// </summary>
		public DirectoryAccessRightsDataContract()
		{
		}
		
		/// <summary>
		/// Each right goes through its public setter, so every right the reader supplies also
		/// raises its HasValue flag. Subclass constructors and ConvertFromJson build on this
		/// constructor.
		/// </summary>
		protected DirectoryAccessRightsDataContract(G::IDictionary<string, object> json)
			: base(json)
		{
			// Each right is converted with JsonConverters.ToBoolean and passed with the same
			// options mask the writer uses.
			json.SetValue<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._ReadPropertyName,
				setter: v => Read = v,
				converter: JsonConverters.ToBoolean,
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoryAccessRightsDataContract"
			);
			json.SetValue<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._CreatePropertyName,
				setter: v => Create = v,
				converter: JsonConverters.ToBoolean,
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoryAccessRightsDataContract"
			);
			json.SetValue<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._UpdatePropertyName,
				setter: v => Update = v,
				converter: JsonConverters.ToBoolean,
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoryAccessRightsDataContract"
			);
			json.SetValue<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._DeletePropertyName,
				setter: v => Delete = v,
				converter: JsonConverters.ToBoolean,
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoryAccessRightsDataContract"
			);
			json.SetValue<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._RenamePropertyName,
				setter: v => Rename = v,
				converter: JsonConverters.ToBoolean,
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoryAccessRightsDataContract"
			);
			json.SetValue<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._PrimaryNumberPropertyName,
				setter: v => PrimaryNumber = v,
				converter: JsonConverters.ToBoolean,
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoryAccessRightsDataContract"
			);
			json.SetValue<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._AdminPropertyName,
				setter: v => Admin = v,
				converter: JsonConverters.ToBoolean,
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoryAccessRightsDataContract"
			);
		}
		
		/// <summary>
		/// Base members go to the builder first, followed by the seven rights in declaration order.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The value and its flag are passed together, since _Read alone is false both when
			// unset and when denied.
			builder.AddMember<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._ReadPropertyName,
				value: _Read,
				hasValue: _ReadHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeBoolean
			);
			builder.AddMember<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._CreatePropertyName,
				value: _Create,
				hasValue: _CreateHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeBoolean
			);
			builder.AddMember<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._UpdatePropertyName,
				value: _Update,
				hasValue: _UpdateHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeBoolean
			);
			builder.AddMember<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._DeletePropertyName,
				value: _Delete,
				hasValue: _DeleteHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeBoolean
			);
			builder.AddMember<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._RenamePropertyName,
				value: _Rename,
				hasValue: _RenameHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeBoolean
			);
			builder.AddMember<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._PrimaryNumberPropertyName,
				value: _PrimaryNumber,
				hasValue: _PrimaryNumberHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeBoolean
			);
			builder.AddMember<bool>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract._AdminPropertyName,
				value: _Admin,
				hasValue: _AdminHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeBoolean
			);
		}
		
		/// <summary>
		/// Static lookup shared by all instances. Entries must exist before conversion, or matching
		/// JSON falls back to this class.
		/// </summary>
		private static readonly G::Dictionary<string, Func<IDictionary<string, object>, PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract>> _SubtypeFactories = new G::Dictionary<string, Func<IDictionary<string, object>, PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract>>();
		public static PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName;
			typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract> subtypeFactory;
			// Only a non-null type name with a registration selects a factory. Every other case
			// builds this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				return subtypeFactory(json);
			
			return new DirectoryAccessRightsDataContract(json);
		}
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PELMEDEX.ICWS.Directories.DirectoryAccessRightsDataContract> factory)
		{
			// An existing entry under the same name is overwritten, and a null name throws from
			// the Dictionary indexer. Unlike the message contract, this registration is not
			// forwarded to any base registry.
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			// A set right prints as True or False, and an unset one as <not set>. For example,
			// after only Read = false, the output begins "Read='False', Create='<not set>'".
			return string.Format(CultureInfo.InvariantCulture, "[DirectoryAccessRightsDataContract: Read='{0}', Create='{1}', Update='{2}', Delete='{3}', Rename='{4}', PrimaryNumber='{5}', Admin='{6}']", _ReadHasValue ? Convert.ToString(_Read, CultureInfo.InvariantCulture) : "<not set>", _CreateHasValue ? Convert.ToString(_Create, CultureInfo.InvariantCulture) : "<not set>", _UpdateHasValue ? Convert.ToString(_Update, CultureInfo.InvariantCulture) : "<not set>", _DeleteHasValue ? Convert.ToString(_Delete, CultureInfo.InvariantCulture) : "<not set>", _RenameHasValue ? Convert.ToString(_Rename, CultureInfo.InvariantCulture) : "<not set>", _PrimaryNumberHasValue ? Convert.ToString(_PrimaryNumber, CultureInfo.InvariantCulture) : "<not set>", _AdminHasValue ? Convert.ToString(_Admin, CultureInfo.InvariantCulture) : "<not set>");
		}
	}
}
