/*
 * Carries a list of location contracts under the JSON member "items" and moves it between JSON and
 * objects. ConvertFromJson uses a factory registered for the object's type name or else calls the
 * protected constructor. That constructor's converter builds the list and turns every element into
 * a LocationDataContract through that class's own ConvertFromJson, so location subtypes are chosen
 * per element. AddMembers reverses this, serializing each element with SerializeDataContract and
 * passing the Required option also used when reading.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	public class LocationsDataContract : DataContractBase
	{
		// Constants
		private const string _ItemsPropertyName = "items";

		// Members
		private List<LocationDataContract> _Items;
		/// <summary>
		/// Set by any assignment to Items, including null, and read by AddMembers and ToString; it
		/// stays true once raised.
		/// </summary>
		private bool _ItemsHasValue;

		// Constructors
		public LocationsDataContract() {
		}

		protected LocationsDataContract(IDictionary<string, object> json) : base(json) {
			(json).SetValue(_ItemsPropertyName, delegate(List<LocationDataContract> v) {
				Items = v;
			}, (new Converter<List<LocationDataContract>>(delegate(object o0) {
				return JsonConverters.ToList<LocationDataContract>(o0, new Converter<LocationDataContract>(delegate(object o1) {
					return JsonConverters.ToObject<LocationDataContract>(o1, new ObjectConverter<LocationDataContract>(LocationDataContract.ConvertFromJson));
				}));
			})), JsonBuilderOptions.Required, ("LocationsDataContract"));
		}

		// Properties
		public List<LocationDataContract> Items {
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
			(builder).AddMember<List<LocationDataContract>>(_ItemsPropertyName, (this)._Items, (this)._ItemsHasValue, JsonBuilderOptions.Required, new Func<List<LocationDataContract>, string>(delegate(List<LocationDataContract> list0) {
				return JsonBuilder.SerializeList<LocationDataContract>((IEnumerable<LocationDataContract>)list0, new Func<LocationDataContract, string>(JsonBuilder.SerializeDataContract));
			}));
		}

		// Factory Methods
		public static LocationsDataContract CreateFromJson(string json) {
			// Non-object JSON text fails in ParseObject before any conversion runs.
			return LocationsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static LocationsDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = (json).GetTypeNameOrNull();
			Func<IDictionary<string, object>, LocationsDataContract> factory;
			// A null or unregistered type name skips the registry; the null test also avoids the
			// exception Dictionary.TryGetValue raises on a null key.
			if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new LocationsDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, LocationsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LocationsDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LocationsDataContract> factory) {
			// A second registration under the same name replaces the first.
			_SubtypeFactories[typeName] = factory;
		}

		// ToString
		public override string ToString() {
			return String.Format("[LocationsDataContract: Items='{0}']", ((_ItemsHasValue) ? Convert.ToString(_Items) : "<not set>"));
		}
	}
}
