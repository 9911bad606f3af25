using System;
using System.Collections.Generic;

namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Reads members of a parsed JSON object into a data contract.
	/// </summary>
	public static class DictionaryExtensions
	{
		const string				_TypePropertyName					= "__type";

		/// <summary>
		/// A present member, null included, is converted and handed to the setter; an absent one
		/// is skipped when Optional and an error when Required. The contract name only labels the
		/// error.
		/// </summary>
		public static void SetValue<T>(this IDictionary<string, object> json, string propertyName, Action<T> setter, Converter<T> converter, JsonBuilderOptions optionsMask = JsonBuilderOptions.Optional, string contractName = null)
		{
			object value;
			if(json.TryGetValue(propertyName, out value))
			{
				setter(converter(value));
			}
			else if(optionsMask == JsonBuilderOptions.Required)
			{
				throw new ArgumentException("Required member '" + propertyName + "' is missing from " + contractName + ".", propertyName);
			}
		}

		public static string GetTypeNameOrNull(this IDictionary<string, object> json)
		{
			object typeName;
			return json.TryGetValue(_TypePropertyName, out typeName) ? typeName as string : null;
		}
	}
}
