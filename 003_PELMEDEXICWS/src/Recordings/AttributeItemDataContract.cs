/*
 * Represents one recording attribute as a name and value pair of strings, and converts it to and
 * from a JSON object with the members attributeName and attributeValue. Parsing goes from
 * CreateFromJson to ConvertFromJson, which calls either a factory registered under the object's
 * type name or the protected json constructor. That constructor assigns through the setters, so
 * each HasValue flag records whether its setter was called. AddMembers writes both strings back
 * out with their flags, after the members of DataContractBase.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Recordings
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;

	using PELMEDEX.WebServices.Core;

	public class AttributeItemDataContract
		: DataContractBase
	{
		public AttributeItemDataContract()
		{
		}

		protected AttributeItemDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// JsonConverters.ToString turns the raw JSON value into the string handed to the
			// setter.
			json.SetValue(_AttributeNamePropertyName, v => AttributeName = v, JsonConverters.ToString, JsonBuilderOptions.None, "AttributeItemDataContract");
			json.SetValue(_AttributeValuePropertyName, v => AttributeValue = v, JsonConverters.ToString, JsonBuilderOptions.None, "AttributeItemDataContract");
		}

		#region Properties
	
		/// <summary>
		///  Gets or sets the attribute name.
		/// </summary>
		public string AttributeName
		{
			get
			{
				return _AttributeName;
			}
			set
			{
				_AttributeName = value;
				// The flag stays true once raised; no member clears it, so a value cannot go back
				// to unset.
				_AttributeNameHasValue = true;
			}
		}
		public bool AttributeNameHasValue
		{
			get
			{
				return _AttributeNameHasValue;
			}
		}
	
		/// <summary>
		///  Gets or sets the attribute value.
		/// </summary>
		public string AttributeValue
		{
			get
			{
				return _AttributeValue;
			}
			set
			{
				_AttributeValue = value;
				_AttributeValueHasValue = true;
			}
		}
		public bool AttributeValueHasValue
		{
			get
			{
				return _AttributeValueHasValue;
			}
		}
	
		#pragma warning restore 1591
		#endregion Proeprties

		#region Methods
		protected override void AddMembers(JsonBuilder builder)
		{
			// Called first so DataContractBase contributes its members before this class adds its
			// two.
			base.AddMembers(builder);
			builder.AddMember(_AttributeNamePropertyName, _AttributeName, _AttributeNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_AttributeValuePropertyName, _AttributeValue, _AttributeValueHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		public static AttributeItemDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static AttributeItemDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AttributeItemDataContract> factory;
			// A missing type name skips the lookup and an unregistered one falls through, and in
			// both cases a plain AttributeItemDataContract is built. A name registered through
			// RegisterSubtype instead returns whatever subtype its factory makes.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new AttributeItemDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttributeItemDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			return string.Format("[AttributeItemDataContract: AttributeName='{0}', AttributeValue='{1}']", (_AttributeNameHasValue ? Convert.ToString(_AttributeName) : "<not set>"), (_AttributeValueHasValue ? Convert.ToString(_AttributeValue) : "<not set>"));
		}
		#pragma warning disable 1591
			#endregion Methods
		

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AttributeItemDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, AttributeItemDataContract>>();

		private const string _AttributeNamePropertyName = "attributeName";
		private string _AttributeName;
		private bool _AttributeNameHasValue;
		private const string _AttributeValuePropertyName = "attributeValue";
		private string _AttributeValue;
		private bool _AttributeValueHasValue;
	}
}

#pragma warning restore 1591
