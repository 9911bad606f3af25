/*
 * Represents a form definition made of a list of pages, a misc section and a list of extensions,
 * each a nested data contract, and converts it to and from JSON. The protected constructor hands
 * each nested JSON object to its element type's own ConvertFromJson, and AddMembers writes every
 * element back with SerializeDataContract. CreateFromJson parses text, then ConvertFromJson picks
 * a registered FormDefinitionDataContract subtype by type name or builds this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    public class FormDefinitionDataContract
        : DataContractBase
    {
        /// <summary>
        /// Pages and Extensions use two converter layers: the outer one handles the list and the
        /// inner ToObject turns each element into a contract through the element type's
        /// ConvertFromJson. For Extensions this means ExtensionDefinitionDataContract's subtype
        /// registry can pick each element's class. Misc uses only the ToObject layer.
        /// </summary>
        protected FormDefinitionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_PagesPropertyName, (v) => Pages = v, (object o0) => JsonConverters.ToList(o0, (object o1) => JsonConverters.ToObject(o1, BaseScriptPageDataContract.ConvertFromJson)), JsonBuilderOptions.Unformatted, "FormDefinitionDataContract");
            json.SetValue(_MiscPropertyName, (v) => Misc = v, (object o0) => JsonConverters.ToObject(o0, BaseScriptMiscDataContract.ConvertFromJson), JsonBuilderOptions.Unformatted, "FormDefinitionDataContract");
            json.SetValue(_ExtensionsPropertyName, (v) => Extensions = v, (object o0) => JsonConverters.ToList(o0, (object o1) => JsonConverters.ToObject(o1, ExtensionDefinitionDataContract.ConvertFromJson)), JsonBuilderOptions.Unformatted, "FormDefinitionDataContract");
        }

        /// <summary>
        /// Setting Pages to null still marks it present, because the flag records assignment, not
        /// content. A null or empty list therefore counts as set.
        /// </summary>
        public List<BaseScriptPageDataContract> Pages
        {
            get { return _Pages; }
            set
            {
                _Pages = value;
                _PagesHasValue = true;
            }
        }

        public Boolean PagesHasValue
        {
            get { return _PagesHasValue; }
        }

        public BaseScriptMiscDataContract Misc
        {
            get { return _Misc; }
            set
            {
                _Misc = value;
                _MiscHasValue = true;
            }
        }

        public Boolean MiscHasValue
        {
            get { return _MiscHasValue; }
        }

        public List<ExtensionDefinitionDataContract> Extensions
        {
            get { return _Extensions; }
            set
            {
                _Extensions = value;
                _ExtensionsHasValue = true;
            }
        }

        public Boolean ExtensionsHasValue
        {
            get { return _ExtensionsHasValue; }
        }

        /// <summary>
        /// Base members come first, then pages, misc and extensions. Lists are serialized element
        /// by element with SerializeDataContract, matching the per-element conversion in the
        /// constructor.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_PagesPropertyName, _Pages, _PagesHasValue, JsonBuilderOptions.Unformatted, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_MiscPropertyName, _Misc, _MiscHasValue, JsonBuilderOptions.Unformatted, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ExtensionsPropertyName, _Extensions, _ExtensionsHasValue, JsonBuilderOptions.Unformatted, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static FormDefinitionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A type name present in the JSON and registered through RegisterSubtype diverts
        /// construction to that factory. Any other input builds this class directly.
        /// </summary>
        public static FormDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, FormDefinitionDataContract> factory;
            if (typeName != null
                && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new FormDefinitionDataContract(json);
        }

        /// <summary>
        /// Replaces any factory already registered under the name. The registry is static and
        /// consulted by every later ConvertFromJson and CreateFromJson call.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, FormDefinitionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, FormDefinitionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, FormDefinitionDataContract>>();


        /// <summary>
        /// The lists go through Convert.ToString, which for a List yields its type name, not its
        /// elements; unset members print &lt;not set&gt;.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[FormDefinitionDataContract: Pages='{0}', Misc='{1}', Extensions='{2}']", _PagesHasValue ? Convert.ToString(_Pages) : "<not set>", _MiscHasValue ? Convert.ToString(_Misc) : "<not set>", _ExtensionsHasValue ? Convert.ToString(_Extensions) : "<not set>");
        }


        private const string _PagesPropertyName = "pages";
        private List<BaseScriptPageDataContract> _Pages;
        private Boolean _PagesHasValue;
        private const string _MiscPropertyName = "misc";
        private BaseScriptMiscDataContract _Misc;
        private Boolean _MiscHasValue;
        private const string _ExtensionsPropertyName = "extensions";
        private List<ExtensionDefinitionDataContract> _Extensions;
        private Boolean _ExtensionsHasValue;
        /// <summary>
        /// Parameterless instances start with all three flags false until their properties are
        /// assigned.
        /// </summary>
        public FormDefinitionDataContract()
        {
        }
    }
}
