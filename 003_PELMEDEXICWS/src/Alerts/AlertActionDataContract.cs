/*
 * Holds an alert action as four JSON fields, each paired with a flag that records whether it was
 * ever assigned. Reading goes through CreateFromJson or ConvertFromJson, and writing goes through
 * AddMembers, which passes each flag so that a field never set can be told apart from one set to a
 * default. ConvertFromJson checks a static, type-name-keyed table filled by RegisterSubtype. Only
 * when the JSON carries a registered name does it hand construction to that factory; otherwise it
 * builds the base contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts{
	public class AlertActionDataContract: DataContractBase
	{
		/// <summary>
		/// Keyed by the type name read from the JSON. The table is shared by every caller for the
		/// life of the process.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertActionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertActionDataContract>>();
		private const string _AlertActionIdPropertyName = "alertActionId";
		private const string _IsEditablePropertyName = "isEditable";
		private const string _TargetIdPropertyName = "targetId";
		private const string _NamedValuesPropertyName = "namedValues";

		private string _AlertActionId;
		private bool _AlertActionIdHasValue;
		private bool _IsEditable;
		private bool _IsEditableHasValue;
		private string _TargetId;
		private bool _TargetIdHasValue;
		private Dictionary<string, string> _NamedValues;
		private bool _NamedValuesHasValue;
		#region Constructors
		public AlertActionDataContract()
			: base()
		{
		}

		/// <summary>
		/// Each value is assigned through its property setter, so every field taken from the JSON
		/// also raises its HasValue flag. alertActionId is read with NullForbidden, unlike the
		/// other three fields.
		/// </summary>
		protected AlertActionDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_AlertActionIdPropertyName, v =>
			{
				AlertActionId = v;
			}, JsonConverters.ToString, JsonBuilderOptions.NullForbidden, "AlertActionDataContract");
			json.SetValue(_IsEditablePropertyName, v =>
			{
				IsEditable = v;
			}, JsonConverters.ToBoolean, JsonBuilderOptions.NoSpecialOption, "AlertActionDataContract");
			json.SetValue(_TargetIdPropertyName, v =>
			{
				TargetId = v;
			}, JsonConverters.ToString, JsonBuilderOptions.NoSpecialOption, "AlertActionDataContract");
			// namedValues is converted as an object whose values each go through
			// JsonConverters.ToString, giving a string-to-string dictionary.
			json.SetValue(_NamedValuesPropertyName, v =>
			{
				NamedValues = v;
			}, o0 => JsonConverters.ToDictionary<string>(o0, JsonConverters.ToString), JsonBuilderOptions.NoSpecialOption, "AlertActionDataContract");
		}
		#endregion

		#region Properties
		public string AlertActionId
		{
			get
			{
				return _AlertActionId;
			}
			set
			{
				// The flag is raised even when null is assigned, so null set on purpose differs
				// from never set.
				_AlertActionId = value;
				_AlertActionIdHasValue = true;
			}
		}

		/// <summary>
		/// True if AlertActionId have been set.
		/// </summary>
		public bool AlertActionIdHasValue
		{
			get { return _AlertActionIdHasValue; }
		}

		public bool IsEditable
		{
			get
			{
				return _IsEditable;
			}
			set
			{
				_IsEditable = value;
				_IsEditableHasValue = true;
			}
		}

		/// <summary>
		/// True if IsEditable have been set.
		/// </summary>
		public bool IsEditableHasValue
		{
			get { return _IsEditableHasValue; }
		}

		public string TargetId
		{
			get
			{
				return _TargetId;
			}
			set
			{
				_TargetId = value;
				_TargetIdHasValue = true;
			}
		}

		/// <summary>
		/// True if TargetId have been set.
		/// </summary>
		public bool TargetIdHasValue
		{
			get { return _TargetIdHasValue; }
		}

		public Dictionary<string, string> NamedValues
		{
			get
			{
				return _NamedValues;
			}
			set
			{
				_NamedValues = value;
				_NamedValuesHasValue = true;
			}
		}

		/// <summary>
		/// True if NamedValues have been set.
		/// </summary>
		public bool NamedValuesHasValue
		{
			get { return _NamedValuesHasValue; }
		}

		#endregion

		#region Methods
		/// <summary>
		/// Base members are added first. Each flag is passed so the builder can tell an unset field
		/// from one holding a default, such as IsEditable left false.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_AlertActionIdPropertyName, _AlertActionId, _AlertActionIdHasValue, JsonBuilderOptions.NullForbidden, JsonBuilder.SerializeString);
			builder.AddMember(_IsEditablePropertyName, _IsEditable, _IsEditableHasValue, JsonBuilderOptions.NoSpecialOption, JsonBuilder.SerializeBoolean);
			builder.AddMember(_TargetIdPropertyName, _TargetId, _TargetIdHasValue, JsonBuilderOptions.NoSpecialOption, JsonBuilder.SerializeString);
			builder.AddMember(_NamedValuesPropertyName, _NamedValues, _NamedValuesHasValue, JsonBuilderOptions.NoSpecialOption, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
		}

		public static AlertActionDataContract CreateFromJson(string json)
		{
			// ParseObject throws ArgumentException when the JSON text is not an object.
			var jsonObject = JsonParser.ParseObject(json);
			return ConvertFromJson(jsonObject);
		}

		public static AlertActionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A missing type name, or one never registered, falls through to the base constructor.
			// The JSON is then still read, just without a subtype.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, AlertActionDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new AlertActionDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertActionDataContract> factory)
		{
			// Assigning through the indexer means a second registration under the same name
			// replaces the first.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// An unset field prints "<not set>" instead of its default. For example, a fresh
			// instance shows IsEditable='<not set>' rather than 'False'.
			return String.Format("[AlertActionDataContract: AlertActionId='{0}', IsEditable='{1}', TargetId='{2}', NamedValues='{3}']", _AlertActionIdHasValue ? Convert.ToString(_AlertActionId) : "<not set>", _IsEditableHasValue ? Convert.ToString(_IsEditable) : "<not set>", _TargetIdHasValue ? Convert.ToString(_TargetId) : "<not set>", _NamedValuesHasValue ? Convert.ToString(_NamedValues) : "<not set>" );
		}
		#endregion


	}
}
