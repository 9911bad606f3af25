/*
 * Holds a page brush as a brush type and two colour strings, and converts it to and from a JSON
 * dictionary. A string passes through CreateFromJson to ConvertFromJson, which picks a registered
 * subtype factory by the dictionary's type name. If none matches, it uses the protected
 * constructor, which copies brushType, firstColor and secondColor in through their setters.
 * AddMembers adds the base members and then the three values, each with the flag that tells
 * whether it was ever assigned.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>A PageBrushDataContract describes a brush used on a page.</summary>
    public class PageBrushDataContract : DataContractBase
    {
        /// <summary>
        /// All three flags start false, so a brush built here shows each member as &lt;not set&gt;
        /// until a setter is called.
        /// </summary>
        public PageBrushDataContract()
        {
        }
        /// <summary>
        /// Base members are read before these three. FirstColor and SecondColor pass IsRequired and
        /// BrushType passes None, the same options AddMembers uses for each key.
        /// </summary>
        protected PageBrushDataContract( IDictionary<string, object> json )
            : base( json )
        {
            json.SetValue( _BrushTypePropertyName, v => BrushType = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.None, typeof( PageBrushDataContract ).Name );
            json.SetValue( _FirstColorPropertyName, v => FirstColor = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.IsRequired, typeof( PageBrushDataContract ).Name );
            json.SetValue( _SecondColorPropertyName, v => SecondColor = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.IsRequired, typeof( PageBrushDataContract ).Name );
        }

        private const string _BrushTypePropertyName = "brushType";
        private string _BrushType;
        /// <summary>
        /// Raised only by the BrushType setter, so it marks that an assignment happened, including
        /// an assignment of null, not that the value is non-null.
        /// </summary>
        private bool _BrushTypeHasValue = false;
        /// <summary>Gets or sets the brush type.</summary>
        public string BrushType
        {
            get { return _BrushType; }
            set
            {
                _BrushType = value;
                _BrushTypeHasValue = true;
            }
        }
        /// <summary>Indicates if BrushType has an explicitly assigned value.</summary>
        public bool BrushTypeHasValue
        {
            get { return _BrushTypeHasValue; }
        }

        private const string _FirstColorPropertyName = "firstColor";
        private string _FirstColor;
        private bool _FirstColorHasValue = false;
        /// <summary>Gets or sets the first color.</summary>
        public string FirstColor
        {
            get { return _FirstColor; }
            set
            {
                _FirstColor = value;
                _FirstColorHasValue = true;
            }
        }
        /// <summary>Indicates if FirstColor has an explicitly assigned value.</summary>
        public bool FirstColorHasValue
        {
            get { return _FirstColorHasValue; }
        }

        private const string _SecondColorPropertyName = "secondColor";
        private string _SecondColor;
        private bool _SecondColorHasValue = false;
        /// <summary>Gets or sets the second color.</summary>
        public string SecondColor
        {
            get { return _SecondColor; }
            set
            {
                _SecondColor = value;
                _SecondColorHasValue = true;
            }
        }
        /// <summary>Indicates if SecondColor has an explicitly assigned value.</summary>
        public bool SecondColorHasValue
        {
            get { return _SecondColorHasValue; }
        }

        /// <summary>
        /// Passes the backing fields and their flags in the order brushType, firstColor,
        /// secondColor, after the base members. A property added to this class needs a matching
        /// call here and in the JSON constructor.
        /// </summary>
        protected override void AddMembers( JsonBuilder builder )
        {
            base.AddMembers( builder );

            builder.AddMember( _BrushTypePropertyName, _BrushType, _BrushTypeHasValue, JsonBuilderOptions.None, ( v ) => JsonBuilder.SerializeString( v ) );
            builder.AddMember( _FirstColorPropertyName, _FirstColor, _FirstColorHasValue, JsonBuilderOptions.IsRequired, ( v ) => JsonBuilder.SerializeString( v ) );
            builder.AddMember( _SecondColorPropertyName, _SecondColor, _SecondColorHasValue, JsonBuilderOptions.IsRequired, ( v ) => JsonBuilder.SerializeString( v ) );
        }

        /// <summary>
        /// ParseObject throws if the parsed JSON is not a dictionary.
        /// </summary>
        public static PageBrushDataContract CreateFromJson( string json )
        {
            // Goes through ConvertFromJson, so a registered subtype is chosen for string input as
            // well.
            return ConvertFromJson( JsonParser.ParseObject( json ) );
        }

        /// <summary>
        /// The lookup needs a non-null type name that has a registered factory. A missing or
        /// unknown name gives a plain PageBrushDataContract.
        /// </summary>
        public static PageBrushDataContract ConvertFromJson( IDictionary<string, object> json )
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PageBrushDataContract> factory;
            if( typeName != null && _SubtypeFactories.TryGetValue( typeName, out factory ) )
            {
                return factory( json );
            }

            return new PageBrushDataContract( json );
        }

        /// <summary>
        /// A second registration under the same name replaces the first, and later conversions use
        /// the new factory.
        /// </summary>
        public static void RegisterSubtype( string typeName, Func<IDictionary<string, object>, PageBrushDataContract> factory )
        {
            _SubtypeFactories[ typeName ] = factory;
        }

        public override string ToString()
        {
            // An unassigned colour prints as '<not set>', while one assigned null prints as empty
            // quotes, because Convert.ToString returns the null and string.Format writes nothing
            // for it.
            return string.Format( "[PageBrushDataContract: BrushType='{0}', FirstColor='{1}', SecondColor='{2}']", _BrushTypeHasValue ? Convert.ToString( _BrushType ) : "<not set>", _FirstColorHasValue ? Convert.ToString( _FirstColor ) : "<not set>", _SecondColorHasValue ? Convert.ToString( _SecondColor ) : "<not set>" );
        }

        /// <summary>
        /// One table for this type, shared by every caller and matching type names
        /// case-sensitively.
        /// </summary>
        private static readonly Dictionary<string, Func< IDictionary<string, object>, PageBrushDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageBrushDataContract>>();
    }
}
