/*
 * An attribute-type contract that adds no members to ConfigAttributeTypeBaseDataContract and
 * reuses its JSON reading and writing. It keeps its own subtype registry, and RegisterSubtype also
 * enters each factory in the base registry, so ConvertFromJson on either class reaches it.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap {
	public class CommonAttributeTypeDataContract:ConfigAttributeTypeBaseDataContract {					
		public CommonAttributeTypeDataContract()
		{
			// Only this public constructor sets the type value; the JSON constructor does not set
			// it here.
			__TypeValue = "urn:pelmedex.com:journeymap:commonAttributeType";
		}

		protected CommonAttributeTypeDataContract(IDictionary<string, object> json)
			: base(json)
		{
		}

		protected override void AddMembers(JsonBuilder builder)
        {
			base.AddMembers(builder);
        }

        public static CommonAttributeTypeDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(
				JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Example: the base registry maps the commonAttributeType URN here. With nothing
		/// registered under that name in this class's own registry, the method returns new
		/// CommonAttributeTypeDataContract(json).
		/// </summary>
		public static CommonAttributeTypeDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();

			Func<IDictionary<string, object>, CommonAttributeTypeDataContract> factory;
			
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			else
				return new CommonAttributeTypeDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, CommonAttributeTypeDataContract>> 
			_SubtypeFactories = new Dictionary<string, Func<IDictionary<string,object>,CommonAttributeTypeDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CommonAttributeTypeDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registering in the base means the base ConvertFromJson sends this name straight
			// to the factory.
			ConfigAttributeTypeBaseDataContract.RegisterSubtype(typeName, factory);
		}

        public override string ToString()
		{
			return "[CommonAttributeTypeDataContract]";
		}
	}
}
