using System.Collections.Generic;

namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Base of every data contract: reads and writes the "__type" member that names a subtype, and
	/// writes the members each subclass adds in AddMembers.
	/// </summary>
	public class DataContractBase : IDataContract
	{
		const string				_TypePropertyName					= "__type";

		/// <summary>
		/// Set by a subtype's parameterless constructor, or read from JSON; written only when set.
		/// </summary>
		protected string			__TypeValue;

		public DataContractBase()
		{
		}

		public DataContractBase(IDictionary<string, object> json)
		{
			json.SetValue(_TypePropertyName, v => __TypeValue = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "DataContractBase");
		}

		protected virtual void AddMembers(JsonBuilder builder)
		{
			builder.AddMember(_TypePropertyName, __TypeValue, __TypeValue != null, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
		}

		public string SerializeToJson()
		{
			JsonBuilder builder						= new JsonBuilder();
			AddMembers(builder);
			return builder.ToString();
		}
	}
}
