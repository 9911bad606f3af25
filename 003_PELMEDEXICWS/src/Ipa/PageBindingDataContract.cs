/*
 * Holds one page-binding record and converts it to and from a JSON dictionary. The record has a
 * data ID, a binding direction, a binding type, a binding name and a nullable required flag.
 * Reading goes from CreateFromJson, which parses a string, to ConvertFromJson. ConvertFromJson
 * hands the dictionary to a registered subtype factory when its type name matches, and otherwise
 * to the protected constructor, which copies each key in through its setter. Writing goes through
 * AddMembers, which adds the base members first and then these five, each with its HasValue flag.
 * The flags tell a member that was never assigned from one assigned null, and one static factory
 * table is shared by every caller.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>A PageBindingDataContract describes how a data item is bound to a page.</summary>
    public class PageBindingDataContract : DataContractBase
    {
        /// <summary>
        /// Every HasValue flag stays false here, so ToString reports each member as &lt;not set&gt;
        /// until its setter runs.
        /// </summary>
        public PageBindingDataContract()
        {
        }
        /// <summary>
        /// Runs the base constructor on the same dictionary first, then passes each of this class's
        /// keys to SetValue with a setter lambda, a converter and an option. The lambdas go through
        /// the public setters, which raise the HasValue flags, so anything assigned this way counts
        /// as set even when it is null.
        /// </summary>
        protected PageBindingDataContract( IDictionary<string, object> json )
            : base( json )
        {
            json.SetValue( _DataIdPropertyName, v => DataId = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.None, typeof( PageBindingDataContract ).Name );
            json.SetValue( _BindingDirectionPropertyName, v => BindingDirection = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.None, typeof( PageBindingDataContract ).Name );
            json.SetValue( _BindingTypePropertyName, v => BindingType = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.None, typeof( PageBindingDataContract ).Name );
            // BindingName and IsRequired pass JsonBuilderOptions.IsRequired both here and in
            // AddMembers. Keep the option for each key the same on both paths when changing one.
            json.SetValue( _BindingNamePropertyName, v => BindingName = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.IsRequired, typeof( PageBindingDataContract ).Name );
            // IsRequired goes through ToNullableBoolean to match its bool? type, while the other
            // four members use ToString.
            json.SetValue( _IsRequiredPropertyName, v => IsRequired = v, ( e ) => JsonConverters.ToNullableBoolean( e ), JsonBuilderOptions.IsRequired, typeof( PageBindingDataContract ).Name );
        }

        private const string _DataIdPropertyName = "dataId";
        private string _DataId;
        /// <summary>
        /// Only the DataId setter raises this flag and nothing resets it, so once assigned, the
        /// member stays marked even if it is later set to null.
        /// </summary>
        private bool _DataIdHasValue = false;
        /// <summary>Gets or sets the data ID.</summary>
        public string DataId
        {
            get { return _DataId; }
            set
            {
                _DataId = value;
                _DataIdHasValue = true;
            }
        }
        /// <summary>Indicates if DataId has an explicitly assigned value.</summary>
        public bool DataIdHasValue
        {
            get { return _DataIdHasValue; }
        }

        private const string _BindingDirectionPropertyName = "bindingDirection";
        private string _BindingDirection;
        private bool _BindingDirectionHasValue = false;
        /// <summary>Gets or sets the binding direction.</summary>
        public string BindingDirection
        {
            get { return _BindingDirection; }
            set
            {
                _BindingDirection = value;
                _BindingDirectionHasValue = true;
            }
        }
        /// <summary>Indicates if BindingDirection has an explicitly assigned value.</summary>
        public bool BindingDirectionHasValue
        {
            get { return _BindingDirectionHasValue; }
        }

        private const string _BindingTypePropertyName = "bindingType";
        private string _BindingType;
        private bool _BindingTypeHasValue = false;
        /// <summary>Gets or sets the binding type.</summary>
        public string BindingType
        {
            get { return _BindingType; }
            set
            {
                _BindingType = value;
                _BindingTypeHasValue = true;
            }
        }
        /// <summary>Indicates if BindingType has an explicitly assigned value.</summary>
        public bool BindingTypeHasValue
        {
            get { return _BindingTypeHasValue; }
        }

        private const string _BindingNamePropertyName = "bindingName";
        private string _BindingName;
        private bool _BindingNameHasValue = false;
        /// <summary>Gets or sets the binding name.</summary>
        public string BindingName
        {
            get { return _BindingName; }
            set
            {
                _BindingName = value;
                _BindingNameHasValue = true;
            }
        }
        /// <summary>Indicates if BindingName has an explicitly assigned value.</summary>
        public bool BindingNameHasValue
        {
            get { return _BindingNameHasValue; }
        }

        private const string _IsRequiredPropertyName = "isRequired";
        /// <summary>
        /// The nullable type lets an explicit null be held apart from true and false, and the
        /// separate flag tells an unassigned value from an assigned null.
        /// </summary>
        private bool? _IsRequired;
        private bool _IsRequiredHasValue = false;
        /// <summary>Gets or sets the is required.</summary>
        public bool? IsRequired
        {
            get { return _IsRequired; }
            set
            {
                _IsRequired = value;
                _IsRequiredHasValue = true;
            }
        }
        /// <summary>Indicates if IsRequired has an explicitly assigned value.</summary>
        public bool IsRequiredHasValue
        {
            get { return _IsRequiredHasValue; }
        }

        /// <summary>
        /// Calls the base first so its members are added before these five. Each AddMember call
        /// gets the raw field and its flag rather than the property, plus SerializeString or
        /// SerializeBoolean to write the value.
        /// </summary>
        protected override void AddMembers( JsonBuilder builder )
        {
            base.AddMembers( builder );

            builder.AddMember( _DataIdPropertyName, _DataId, _DataIdHasValue, JsonBuilderOptions.None, ( v ) => JsonBuilder.SerializeString( v ) );
            builder.AddMember( _BindingDirectionPropertyName, _BindingDirection, _BindingDirectionHasValue, JsonBuilderOptions.None, ( v ) => JsonBuilder.SerializeString( v ) );
            builder.AddMember( _BindingTypePropertyName, _BindingType, _BindingTypeHasValue, JsonBuilderOptions.None, ( v ) => JsonBuilder.SerializeString( v ) );
            builder.AddMember( _BindingNamePropertyName, _BindingName, _BindingNameHasValue, JsonBuilderOptions.IsRequired, ( v ) => JsonBuilder.SerializeString( v ) );
            builder.AddMember( _IsRequiredPropertyName, _IsRequired, _IsRequiredHasValue, JsonBuilderOptions.IsRequired, ( v ) => JsonBuilder.SerializeBoolean( v ) );
        }

        /// <summary>
        /// ParseObject throws ArgumentException if the parsed JSON is not an object that maps
        /// to a dictionary.
        /// </summary>
        public static PageBindingDataContract CreateFromJson( string json )
        {
            // Parsing and conversion are split, so a caller already holding a parsed dictionary
            // can call ConvertFromJson directly and still get subtype dispatch.
            return ConvertFromJson( JsonParser.ParseObject( json ) );
        }

        /// <summary>
        /// A null type name skips the lookup. A name with no registered factory falls back to this
        /// class, so an unknown subtype is read as a plain PageBindingDataContract holding only the
        /// keys this constructor reads.
        /// </summary>
        public static PageBindingDataContract ConvertFromJson( IDictionary<string, object> json )
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PageBindingDataContract> factory;
            if( typeName != null && _SubtypeFactories.TryGetValue( typeName, out factory ) )
            {
                return factory( json );
            }

            return new PageBindingDataContract( json );
        }

        /// <summary>
        /// Indexer assignment means that registering the same name twice keeps only the later
        /// factory; a null name makes Dictionary throw ArgumentNullException.
        /// </summary>
        public static void RegisterSubtype( string typeName, Func<IDictionary<string, object>, PageBindingDataContract> factory )
        {
            _SubtypeFactories[ typeName ] = factory;
        }

        public override string ToString()
        {
            // Members that are set go through Convert.ToString. A DataId set to null prints as
            // DataId='', while an unassigned one prints as DataId='<not set>', and IsRequired set
            // to true prints IsRequired='True'.
            return string.Format( "[PageBindingDataContract: DataId='{0}', BindingDirection='{1}', BindingType='{2}', BindingName='{3}', IsRequired='{4}']", _DataIdHasValue ? Convert.ToString( _DataId ) : "<not set>", _BindingDirectionHasValue ? Convert.ToString( _BindingDirection ) : "<not set>", _BindingTypeHasValue ? Convert.ToString( _BindingType ) : "<not set>", _BindingNameHasValue ? Convert.ToString( _BindingName ) : "<not set>", _IsRequiredHasValue ? Convert.ToString( _IsRequired ) : "<not set>" );
        }

        /// <summary>
        /// Static, so one table serves every ConvertFromJson call for this type; keys compare with
        /// the default case-sensitive ordinal string comparer.
        /// </summary>
        private static readonly Dictionary<string, Func< IDictionary<string, object>, PageBindingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageBindingDataContract>>();
    }
}
