using System;

namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Names the schema file and the type in it that a data contract was made from.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public sealed class JsonSchemaReferenceAttribute : Attribute
	{
		readonly string				_SchemaName;
		readonly string				_TypeName;

		public JsonSchemaReferenceAttribute(string schemaName, string typeName)
		{
			_SchemaName								= schemaName;
			_TypeName								= typeName;
		}

		public string SchemaName
		{
			get { return _SchemaName; }
		}

		public string TypeName
		{
			get { return _TypeName; }
		}
	}
}
