/*
 * Holds the two inputs of a queue subscription, a list of queue ids and a list of attribute names,
 * and moves them to and from JSON objects. ConvertFromJson first looks up the object's type name
 * in a static factory table filled by RegisterSubtype. If no factory matches, it falls back to the
 * json constructor, which assigns each member through its property setter. Every setter raises a
 * matching HasValue flag, and AddMembers and ToString read those flags to tell an unset list from
 * a set one.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Queues
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;

	using PELMEDEX.WebServices.Core;

	public class QueueSubscriptionParametersDataContract
		: DataContractBase
	{
		public QueueSubscriptionParametersDataContract()
		{
		}

		protected QueueSubscriptionParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each queue id element is built by QueueIdDataContract.ConvertFromJson, so subtypes
			// registered on that class apply inside the list too. Assigning through the property
			// rather than the field is what raises QueueIdsHasValue.
			json.SetValue(_QueueIdsPropertyName, v => QueueIds = v, o => o.ToList(o1 => o1.ToObject(QueueIdDataContract.ConvertFromJson)), JsonBuilderOptions.None, "QueueSubscriptionParametersDataContract");
			json.SetValue(_AttributeNamesPropertyName, v => AttributeNames = v, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.None, "QueueSubscriptionParametersDataContract");
		}

		#region Properties
	
		/// <summary>
		///  Gets or sets list of queue ids.
		/// </summary>
		public List<QueueIdDataContract> QueueIds
		{
			get
			{
				return _QueueIds;
			}
			set
			{
				_QueueIds = value;
				// Raised even when value is null, so a property assigned null counts as set and
				// stays distinct from one never touched.
				_QueueIdsHasValue = true;
			}
		}
		public bool QueueIdsHasValue
		{
			get
			{
				return _QueueIdsHasValue;
			}
		}
	
		/// <summary>
		///  Gets or sets list of queue attribute names.
		/// </summary>
		public List<String> AttributeNames
		{
			get
			{
				return _AttributeNames;
			}
			set
			{
				_AttributeNames = value;
				_AttributeNamesHasValue = true;
			}
		}
		public bool AttributeNamesHasValue
		{
			get
			{
				return _AttributeNamesHasValue;
			}
		}
	
		#pragma warning restore 1591
		#endregion Proeprties

		#region Methods
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The flag travels next to the field so the builder receives both; queue id elements
			// are serialized as data contracts and attribute names as plain strings.
			builder.AddMember(_QueueIdsPropertyName, _QueueIds, _QueueIdsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_AttributeNamesPropertyName, _AttributeNames, _AttributeNamesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		public static QueueSubscriptionParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static QueueSubscriptionParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, QueueSubscriptionParametersDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new QueueSubscriptionParametersDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QueueSubscriptionParametersDataContract> factory)
		{
			// Indexer assignment replaces an earlier factory under the same name instead of
			// throwing; register before parsing JSON that carries that type name.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			return string.Format("[QueueSubscriptionParametersDataContract: QueueIds='{0}', AttributeNames='{1}']", (_QueueIdsHasValue ? Convert.ToString(_QueueIds) : "<not set>"), (_AttributeNamesHasValue ? Convert.ToString(_AttributeNames) : "<not set>"));
		}
		#pragma warning disable 1591
			#endregion Methods
		

		private static readonly Dictionary<string, Func<IDictionary<string, object>, QueueSubscriptionParametersDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, QueueSubscriptionParametersDataContract>>();

		private const string _QueueIdsPropertyName = "queueIds";
		private List<QueueIdDataContract> _QueueIds;
		private bool _QueueIdsHasValue;
		private const string _AttributeNamesPropertyName = "attributeNames";
		private List<String> _AttributeNames;
		private bool _AttributeNamesHasValue;
	}
}

#pragma warning restore 1591
