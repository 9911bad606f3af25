/*
 * Holds one boolean result, areACGsInUse, converted to and from JSON, with a flag that tells an
 * unassigned value apart from an assigned false; parsing can be redirected to a registered subtype
 * by the JSON type name.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public class AreInUseResultDataContract : DataContractBase
	{
		private const string _AreACGsInUsePropertyName = "areACGsInUse";

		public AreInUseResultDataContract() {
                    }
		protected AreInUseResultDataContract(IDictionary<string, object> json): base(json) {
			// Uses JsonBuilderOptions.None, the same option AddMembers writes this member with.
			json.SetValue<bool>(_AreACGsInUsePropertyName, v => AreACGsInUse = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "AreInUseResultDataContract");
			
		}


		private bool _AreACGsInUse;
		private bool _AreACGsInUseHasValue;
		public bool AreACGsInUse
		{
			get
			{
				return _AreACGsInUse;
			}
			set
			{
				_AreACGsInUse = value;
				// Needed because a bool defaults to false: a fresh instance reports AreACGsInUse
				// false and AreACGsInUseHasValue false, and only the flag shows nothing was
				// assigned.
				_AreACGsInUseHasValue = true;
			}
		}
		public bool AreACGsInUseHasValue
		{
			get
			{
				return _AreACGsInUseHasValue;
			} 
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<bool>(_AreACGsInUsePropertyName, _AreACGsInUse, _AreACGsInUseHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
		}

		public static AreInUseResultDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

		private static readonly Dictionary <string, global::System.Func<IDictionary<string, object>, AreInUseResultDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<IDictionary<string, object>, AreInUseResultDataContract>>();
        
		public static AreInUseResultDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // When the JSON carries no type name or an unregistered one, this class itself is
            // constructed.
            var type = json.GetTypeNameOrNull();
            if (type != null)
            {
                global::System.Func<IDictionary<string, object>, AreInUseResultDataContract> creator;
                if (_SubtypeFactories.TryGetValue(type, out creator))
                {
                    return creator(json);
                }
            }
            return new AreInUseResultDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, AreInUseResultDataContract> factory)
        {
            // A repeated name replaces the earlier factory; the factory is kept only in this
            // class's own table.
            _SubtypeFactories[typeName] = factory;
        }

		public override string ToString()
		{
			// Prints <not set> while the flag is false, otherwise True or False.
			return string.Format("[AreInUseResultDataContract: AreACGsInUse='{0}']", _AreACGsInUseHasValue ? global::System.Convert.ToString(_AreACGsInUse) : "<not set>");
		}
	}
}
