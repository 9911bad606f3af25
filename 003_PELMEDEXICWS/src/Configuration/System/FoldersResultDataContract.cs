/*
 * Reads and writes a JSON object holding a "folders" array of strings. ConvertFromJson chooses a
 * factory registered for the JSON type name, or else the protected constructor. That constructor
 * converts each element with JsonConverters.ToString and assigns the list through Folders, and
 * AddMembers serializes it back with SerializeString. The _FoldersHasValue flag follows every
 * assignment, so output and ToString can tell a never-assigned list from one set to null.
 */
namespace PELMEDEX.ICWS.Configuration.System
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using PELMEDEX.WebServices.Core;

    public class FoldersResultDataContract : DataContractBase 
    {
        private const string _FoldersPropertyName = "folders";
        
        private List<string> _Folders;
        private bool _FoldersHasValue;

        public FoldersResultDataContract()
        {
        }
        
        protected FoldersResultDataContract(IDictionary<string, object> json) : base(json) 
        {
            json.SetValue(_FoldersPropertyName, v => Folders = v, o0 => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.None, "FoldersResultDataContract");
        }
        
        public List<string> Folders
        {
            get
            {
                return _Folders;
            }
            set
            {
                _Folders = value;
                _FoldersHasValue = true;
            }
        }

        /// <value>
        /// <c>true</c> if the <see cref="Folders"/> property has been set; otherwise <c>false</c>.
        /// </value>
        public bool FoldersHasValue
        {
            get
            {
                return _FoldersHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder) 
        {
            base.AddMembers(builder);

            // The key constant and option here match the constructor's, so a parsed object writes
            // back under the same "folders" key it was read from.
            builder.AddMember(_FoldersPropertyName, _Folders, _FoldersHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }
        
        public static FoldersResultDataContract CreateFromJson(string json) 
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static new FoldersResultDataContract ConvertFromJson(IDictionary<string, object> json) 
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, FoldersResultDataContract> factory;
	        if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) 
            {
                return factory(json);
            }

            return new FoldersResultDataContract(json);
        }

        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, FoldersResultDataContract> factory)
        {
            // Indexer assignment, so registering an existing type name replaces its factory rather
            // than throwing; the dictionary is static and shared by all callers of this class.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() 
        {
            // Convert.ToString on a List gives the list type's name, not its elements; an assigned
            // null list prints as empty quotes, while an unassigned one prints <not set>.
            return string.Format("[FoldersResultDataContract: Folders='{0}']", _FoldersHasValue ? Convert.ToString(_Folders) : "<not set>");
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, FoldersResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, FoldersResultDataContract>>();
    }
}
