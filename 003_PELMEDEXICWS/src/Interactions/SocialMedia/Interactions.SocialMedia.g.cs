using System;

using System.Collections.Generic;
using System.Linq;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS;

namespace PELMEDEX.ICWS.Interactions.SocialMedia
{
   // Content Data Contract
   public class ContentDataContract : DataContractBase
   {
      // Public Constructors
      public ContentDataContract()
      {

      }
      protected ContentDataContract(IDictionary<string, object> json)
         : base(json)
      {
         json.SetValue(_TimePropertyName, (v) => this.Time = v, (v) => JsonConverters.ToDateTime(v), JsonBuilderOptions.None, "ContentDataContract");
         json.SetValue(_TextPropertyName, (v) => this.Text = v, (v) => JsonConverters.ToString(v), JsonBuilderOptions.None, "ContentDataContract");
         json.SetValue(_ImagesPropertyName, (v) => this.Images = v, (v) => JsonConverters.ToList<string>(v, (x) => JsonConverters.ToString(x)), JsonBuilderOptions.None, "ContentDataContract");
      }

      // Public Members
      public DateTime Time {
         get {
            return this._Time;
         }
         set {
            this._Time = value;
            this._TimeHasValue = true;
         }
      }

      public Boolean TimeHasValue {
         get {
            return _TimeHasValue;
         }
      }

      public String Text {
         get {
            return this._Text;
         }
         set {
            this._Text = value;
            this._TextHasValue = true;
         }
      }

      public Boolean TextHasValue {
         get {
            return _TextHasValue;
         }
      }

      public List<string> Images {
         get {
            return this._Images;
         }
         set {
            this._Images = value;
            this._ImagesHasValue = true;
         }
      }

      public Boolean ImagesHasValue {
         get {
            return _ImagesHasValue;
         }
      }

      // Protected Methods
      protected override void AddMembers(JsonBuilder builder)
      {
         base.AddMembers(builder);

         builder.AddMember<DateTime>(_TimePropertyName, this._Time, this._TimeHasValue, JsonBuilderOptions.None, (v) => JsonBuilder.SerializeDateTime(v));
         builder.AddMember<String>(_TextPropertyName, this._Text, this._TextHasValue, JsonBuilderOptions.None, (v) => JsonBuilder.SerializeString(v));
         builder.AddMember<List<string>>(_ImagesPropertyName, this._Images, this._ImagesHasValue, JsonBuilderOptions.None, (v) => JsonBuilder.SerializeList<global::System.String>(v, (x) => JsonBuilder.SerializeString(x)));
      }

      // Public Static Methods
      public static ContentDataContract CreateFromJson(string json)
      {
         return ConvertFromJson(JsonParser.ParseObject(json));
      }
      public static ContentDataContract ConvertFromJson(IDictionary<string, object> json)
      {
         string typeName = json.GetTypeNameOrNull();
         Func<IDictionary<string, object>, ContentDataContract> factory;
         if ((typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))) {
            return factory(json);
         }
         else {
            return new ContentDataContract(json);
         }
      }
      public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, ContentDataContract> factory)
      {
         _SubtypeFactories[typeName] = factory;
      }

      // String Representation
      public override String ToString()
      {
         return String.Format("[ContentDataContract: Time='{0}', Text='{1}', Images='{2}']", (this._TimeHasValue ? Convert.ToString(this._Time) : "<not set>"), (this._TextHasValue ? Convert.ToString(this._Text) : "<not set>"), (this._ImagesHasValue ? Convert.ToString(this._Images) : "<not set>"));
      }

      // Fields
      private const String _TimePropertyName = "time";
      private DateTime _Time;
      private Boolean _TimeHasValue;

      private const String _TextPropertyName = "text";
      private String _Text;
      private Boolean _TextHasValue;

      private const String _ImagesPropertyName = "images";
      private List<string> _Images;
      private Boolean _ImagesHasValue;

      private static readonly Dictionary<string, Func<IDictionary<string, object>, ContentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ContentDataContract>>();
   }
}
