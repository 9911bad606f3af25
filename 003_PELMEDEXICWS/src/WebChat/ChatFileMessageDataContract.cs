using System;
using System.Collections;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.WebChat {
	/// <summary>
	/// Represents a chat message containing a file link.
	/// </summary>
    public class ChatFileMessageDataContract : ChatMessageDataContract {
		private const string _FileGuidPropertyName = "fileGuid";
		private const string _FileNamePropertyName = "fileName";
		private const string _FileSizePropertyName = "fileSize";
		
		/// <summary>
		/// This class keeps its own table, separate from the base class's. RegisterSubtype writes
		/// to both tables.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ChatFileMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChatFileMessageDataContract>>();
		
		private string _FileGuid;
		private bool _FileGuidHasValue;
		private string _FileName;
		private bool _FileNameHasValue;
		private int _FileSize;
		private bool _FileSizeHasValue;
        
		/// <summary>
		/// Initializes a new instance of the <see cref="ChatFileMessageDataContract" /> class.
		/// </summary>
		public ChatFileMessageDataContract() : base() {
			// A newly built file message carries the file-message type tag. This lets it be read
			// back as a ChatFileMessageDataContract through the base class table.
			__TypeValue = "urn:pelmedex.com:webChat:chatFileMessage";
		}
		
		#region JSON Deserialization
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChatFileMessageDataContract" /> class.
		/// </summary>
		/// <param name="json">The JSON representation.</param>
		protected ChatFileMessageDataContract(IDictionary<string, object> json) : base(json) {
			json.SetValue(_FileGuidPropertyName, v => FileGuid = v, JsonConverters.ToString, JsonBuilderOptions.None, "ChatFileMessageDataContract");
			json.SetValue(_FileNamePropertyName, v => FileName = v, JsonConverters.ToString, JsonBuilderOptions.None, "ChatFileMessageDataContract");
			// FileSize is an Int32, so sizes above Int32.MaxValue, about 2 GB, cannot be held.
			json.SetValue(_FileSizePropertyName, v => FileSize = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "ChatFileMessageDataContract");
		}
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets the file guid.
		/// </summary>
		public string FileGuid {
			get { return _FileGuid; }
			set {
				_FileGuid = value;
				_FileGuidHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the <see cref="FileGuid" /> property is set.
		/// </summary>
		/// <value>
		///   <c>true</c> if the property is set; otherwise, <c>false</c> if the property is not set.
		/// </value>
		public bool FileGuidHasValue {
			get { return _FileGuidHasValue; }
		}

		/// <summary>
		/// Gets or sets the file name.
		/// </summary>
		public string FileName {
			get { return _FileName; }
			set {
				_FileName = value;
				_FileNameHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the <see cref="FileName" /> property is set.
		/// </summary>
		/// <value>
		///   <c>true</c> if the property is set; otherwise, <c>false</c> if the property is not set.
		/// </value>
		public bool FileNameHasValue {
			get { return _FileNameHasValue; }
		}

		/// <summary>
		/// Gets or sets the file size in bytes.
		/// </summary>
		public int FileSize {
			get { return _FileSize; }
			set {
				_FileSize = value;
				_FileSizeHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the <see cref="FileSize" /> property is set.
		/// </summary>
		/// <value>
		///   <c>true</c> if the property is set; otherwise, <c>false</c> if the property is not set.
		/// </value>
		public bool FileSizeHasValue {
			get { return _FileSizeHasValue; }
		}
		
		#endregion

        #region JSON Serialization

		/// <summary>
		/// Adds the instance members to the JSON representation.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_FileGuidPropertyName, _FileGuid, _FileGuidHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_FileNamePropertyName, _FileName, _FileNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_FileSizePropertyName, _FileSize, _FileSizeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
		}

        #endregion
		
		/// <summary>
		/// Creates an instance of <see cref="ChatFileMessageDataContract" /> from the JSON representation.
		/// </summary>
		/// <param name="json">The JSON.</param>
		/// <returns>The data contract.</returns>
		public static new ChatFileMessageDataContract CreateFromJson(string json) {
			// The new modifier hides the base method, so callers get the derived type without a
			// cast.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON representation to an instance of <see cref="ChatFileMessageDataContract" />. This method is called by JSON converters.
		/// </summary>
		/// <param name="json">The JSON representation.</param>
		/// <returns>The <see cref="ChatFileMessageDataContract" /> instance.</returns>
		public static new ChatFileMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
			// This looks only in this class's own table. A URN registered only on
			// ChatMessageDataContract is not seen here and yields a plain
			// ChatFileMessageDataContract.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ChatFileMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			} else {
				return new ChatFileMessageDataContract(json);
			}
		}

		/// <summary>
		/// Registers the JSON converter for the generic-type URN.
		/// </summary>
		/// <param name="typeName">Name of the type to register.</param>
		/// <param name="factory">The JSON converter.</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChatFileMessageDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
			// Registering in both tables lets the subtype be produced whether the JSON is read as
			// a file message or as a generic message, for example as an element of a messages
			// list.
			ChatMessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString() {
			// Only the file members are shown; the inherited participant id, sequence number and
			// timestamp are left out.
			return string.Format("[ChatFileMessageDataContract: FileGuid='{0}', FileName='{1}', FileSize='{2}']", 
				_FileGuidHasValue ? Convert.ToString(_FileGuid) : "<not set>",
				_FileNameHasValue ? Convert.ToString(_FileName) : "<not set>",
				_FileSizeHasValue ? Convert.ToString(_FileSize) : "<not set>");
		}
	}
}
