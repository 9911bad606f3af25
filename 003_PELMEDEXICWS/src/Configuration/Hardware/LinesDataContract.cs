/*
 * Wraps a JSON object whose "items" member holds a list of line contracts and converts it in both
 * directions. CreateFromJson and ConvertFromJson use a subtype factory registered for the object's
 * type name, or else fall back to the protected constructor. That constructor passes the raw
 * "items" value through a two-level converter: one level builds the list, the other converts each
 * element with LineDataContract.ConvertFromJson. AddMembers writes the list back with a serializer
 * for each element.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	public class LinesDataContract : DataContractBase
	{
		// Constants
		private const string _ItemsPropertyName = "items";

		// Members
		private List<LineDataContract> _Items;
		/// <summary>
		/// Becomes true on any assignment through Items, null included, and nothing in this class
		/// resets it; AddMembers and ToString both read it.
		/// </summary>
		private bool _ItemsHasValue;

		// Constructors
		public LinesDataContract() {
		}

		protected LinesDataContract(IDictionary<string, object> json) : base(json) {
			(json).SetValue(_ItemsPropertyName, delegate(List<LineDataContract> v) {
				Items = v;
			}, (new Converter<List<LineDataContract>>(delegate(object o0) {
				return JsonConverters.ToList<LineDataContract>(o0, new Converter<LineDataContract>(delegate(object o1) {
					return JsonConverters.ToObject<LineDataContract>(o1, new ObjectConverter<LineDataContract>(LineDataContract.ConvertFromJson));
				}));
			})), JsonBuilderOptions.Required, ("LinesDataContract"));
		}

		// Properties
		public List<LineDataContract> Items {
			get {
				return _Items;
			}
			set {
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		public bool ItemsHasValue {
			get {
				return _ItemsHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			(builder).AddMember<List<LineDataContract>>(_ItemsPropertyName, (this)._Items, (this)._ItemsHasValue, JsonBuilderOptions.Required, new Func<List<LineDataContract>, string>(delegate(List<LineDataContract> list0) {
				return JsonBuilder.SerializeList<LineDataContract>((IEnumerable<LineDataContract>)list0, new Func<LineDataContract, string>(JsonBuilder.SerializeDataContract));
			}));
		}

		// Factory Methods
		public static LinesDataContract CreateFromJson(string json) {
			// Throws ArgumentException if the text parses to something other than a JSON object.
			return LinesDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static LinesDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = (json).GetTypeNameOrNull();
			Func<IDictionary<string, object>, LinesDataContract> factory;
			// The null check matters because Dictionary.TryGetValue throws on a null key; a
			// missing or unregistered type name falls through to the plain constructor.
			if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new LinesDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, LinesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LinesDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LinesDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		// ToString
		public override string ToString() {
			return String.Format("[LinesDataContract: Items='{0}']", ((_ItemsHasValue) ? Convert.ToString(_Items) : "<not set>"));
		}
	}
}
