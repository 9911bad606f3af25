using System.Collections.Generic;

namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Converters are used to convert raw json objects (value types, dictionaries, and lists) to more complex 
	/// .NET objects.
	/// </summary>
	public delegate T Converter<T>(object input);

	/// <summary>
	/// ObjectConverters are the same as Converters except that they convert Dictionary objects and not
	/// simple values or lists to more complex .NET objects.
	/// </summary>
	public delegate T ObjectConverter<T>(IDictionary<string, object> json);
}
