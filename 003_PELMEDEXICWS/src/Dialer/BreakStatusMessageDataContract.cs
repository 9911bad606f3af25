/*
 * Carries a dialer break status inside a message and converts it to and from JSON. The
 * parameterless constructor stamps the message type URN. The JSON constructor reads the
 * breakStatus key through an enum converter, and AddMembers writes it back through the matching
 * enum serializer after the base members. ConvertFromJson picks a factory registered under the
 * object's type name and otherwise builds this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Dialer
{
	public class BreakStatusMessageDataContract : MessageDataContract
	{
		public BreakStatusMessageDataContract() : base()
		{
			// Only the parameterless constructor assigns this type name. The JSON constructor does
			// not set it here.
			__TypeValue = @"urn:pelmedex.com:dialer:breakStatusMessage";
		}

		protected BreakStatusMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<BreakStatusTypeDataContract>(_BreakStatusPropertyName, v => BreakStatus = v, JsonSerializedEnumConverters.ToBreakStatusTypeDataContract, contractName: "BreakStatusMessageDataContract");
		}

		private const string _BreakStatusPropertyName = "breakStatus";

		private BreakStatusTypeDataContract _BreakStatus;
		/// <summary>
		/// Only the BreakStatus setter makes this true, so an enum left at its default is
		/// distinguishable from one explicitly set to that value.
		/// </summary>
		private bool _BreakStatusHasValue;

		public BreakStatusTypeDataContract BreakStatus
		{
			get
			{
				return _BreakStatus;
			}

			set
			{
				_BreakStatus = value;
				_BreakStatusHasValue = true;
			}
		}

		public bool BreakStatusHasValue
		{
			get
			{
				return _BreakStatusHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<BreakStatusTypeDataContract>(_BreakStatusPropertyName, _BreakStatus, _BreakStatusHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
		}

		public new static BreakStatusMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new BreakStatusMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, BreakStatusMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new BreakStatusMessageDataContract(json);
		}

		/// <summary>
		/// The factory goes into this class's table and is also passed to
		/// MessageDataContract.RegisterSubtype, so it is known beyond this class's ConvertFromJson.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BreakStatusMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[BreakStatusMessageDataContract: BreakStatus='{0}']", _BreakStatusHasValue ? Convert.ToString(_BreakStatus) : "<not set>");
		}

		static new readonly Dictionary<string, Func<IDictionary<string, object>, BreakStatusMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BreakStatusMessageDataContract>>();
	}
}
