/*
 * Holds the fields of a script page disposition (label, wrap-up category and code, abandon, record
 * status and contact flag) and moves them to and from JSON. Each field pairs a value with a flag
 * that turns true only when its setter runs, so a field never set stays distinct from null, false
 * or an empty string. The JSON constructor fills fields through the setters, and AddMembers writes
 * them back after the base members. ConvertFromJson picks a registered subtype factory by the
 * object's type name before falling back to this class, and ToString prints each field or "<not
 * set>".
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class BaseScriptPageDispositionDataContract : DataContractBase
	{
		public BaseScriptPageDispositionDataContract()
		{
		}

		/// <summary>
		/// Base members are read first through base(json). Each known key is then assigned through
		/// its public setter, which is what raises the matching HasValue flag, and the contract
		/// name goes along with every read.
		/// </summary>
		protected BaseScriptPageDispositionDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<string>(_LabelPropertyName, v => Label = v, JsonConverters.ToString, contractName: "BaseScriptPageDispositionDataContract");
			json.SetValue<string>(_WrapUpCategoryPropertyName, v => WrapUpCategory = v, JsonConverters.ToString, contractName: "BaseScriptPageDispositionDataContract");
			json.SetValue<string>(_WrapUpCodePropertyName, v => WrapUpCode = v, JsonConverters.ToString, contractName: "BaseScriptPageDispositionDataContract");
			json.SetValue<bool>(_AbandonPropertyName, v => Abandon = v, JsonConverters.ToBoolean, contractName: "BaseScriptPageDispositionDataContract");
			json.SetValue<string>(_RecordStatusPropertyName, v => RecordStatus = v, JsonConverters.ToString, contractName: "BaseScriptPageDispositionDataContract");
			json.SetValue<bool>(_IsContactPropertyName, v => IsContact = v, JsonConverters.ToBoolean, contractName: "BaseScriptPageDispositionDataContract");
		}

		private const string _LabelPropertyName = "label";

		private string _Label;
		/// <summary>
		/// Only the Label setter sets this, and nothing here resets it, so a label assigned null
		/// still counts as present.
		/// </summary>
		private bool _LabelHasValue;

		public string Label
		{
			get
			{
				return _Label;
			}

			set
			{
				_Label = value;
				_LabelHasValue = true;
			}
		}

		public bool LabelHasValue
		{
			get
			{
				return _LabelHasValue;
			}
		}

		private const string _WrapUpCategoryPropertyName = "wrapUpCategory";

		private string _WrapUpCategory;
		private bool _WrapUpCategoryHasValue;

		public string WrapUpCategory
		{
			get
			{
				return _WrapUpCategory;
			}

			set
			{
				_WrapUpCategory = value;
				_WrapUpCategoryHasValue = true;
			}
		}

		public bool WrapUpCategoryHasValue
		{
			get
			{
				return _WrapUpCategoryHasValue;
			}
		}

		private const string _WrapUpCodePropertyName = "wrapUpCode";

		private string _WrapUpCode;
		private bool _WrapUpCodeHasValue;

		public string WrapUpCode
		{
			get
			{
				return _WrapUpCode;
			}

			set
			{
				_WrapUpCode = value;
				_WrapUpCodeHasValue = true;
			}
		}

		public bool WrapUpCodeHasValue
		{
			get
			{
				return _WrapUpCodeHasValue;
			}
		}

		private const string _AbandonPropertyName = "abandon";

		/// <summary>
		/// An unset bool defaults to false, so without _AbandonHasValue an explicit false could not
		/// be told apart from a value never given.
		/// </summary>
		private bool _Abandon;
		private bool _AbandonHasValue;

		public bool Abandon
		{
			get
			{
				return _Abandon;
			}

			set
			{
				_Abandon = value;
				_AbandonHasValue = true;
			}
		}

		public bool AbandonHasValue
		{
			get
			{
				return _AbandonHasValue;
			}
		}

		private const string _RecordStatusPropertyName = "recordStatus";

		private string _RecordStatus;
		private bool _RecordStatusHasValue;

		public string RecordStatus
		{
			get
			{
				return _RecordStatus;
			}

			set
			{
				_RecordStatus = value;
				_RecordStatusHasValue = true;
			}
		}

		public bool RecordStatusHasValue
		{
			get
			{
				return _RecordStatusHasValue;
			}
		}

		private const string _IsContactPropertyName = "isContact";

		private bool _IsContact;
		private bool _IsContactHasValue;

		public bool IsContact
		{
			get
			{
				return _IsContact;
			}

			set
			{
				_IsContact = value;
				_IsContactHasValue = true;
			}
		}

		public bool IsContactHasValue
		{
			get
			{
				return _IsContactHasValue;
			}
		}

		/// <summary>
		/// The base members go first, then the six members in declaration order, each with its
		/// flag. When editing, keep each member's key, field and flag together.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_LabelPropertyName, _Label, _LabelHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<string>(_WrapUpCategoryPropertyName, _WrapUpCategory, _WrapUpCategoryHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<string>(_WrapUpCodePropertyName, _WrapUpCode, _WrapUpCodeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<bool>(_AbandonPropertyName, _Abandon, _AbandonHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember<string>(_RecordStatusPropertyName, _RecordStatus, _RecordStatusHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<bool>(_IsContactPropertyName, _IsContact, _IsContactHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
		}

		public new static BaseScriptPageDispositionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// If a factory is registered under the dictionary's type name, it builds the result, for
		/// example a subclass. With no type name or an unknown one, a plain instance is built from
		/// the same dictionary.
		/// </summary>
		public static new BaseScriptPageDispositionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, BaseScriptPageDispositionDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new BaseScriptPageDispositionDataContract(json);
		}

		/// <summary>
		/// The indexer adds the factory or replaces an existing one under the same typeName.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseScriptPageDispositionDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Example: with only Abandon set to false, the output shows Abandon='False' and '&lt;not
		/// set&gt;' for the other five fields.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[BaseScriptPageDispositionDataContract: Label='{0}', WrapUpCategory='{1}', WrapUpCode='{2}', Abandon='{3}', RecordStatus='{4}', IsContact='{5}']", _LabelHasValue ? Convert.ToString(_Label) : "<not set>", _WrapUpCategoryHasValue ? Convert.ToString(_WrapUpCategory) : "<not set>", _WrapUpCodeHasValue ? Convert.ToString(_WrapUpCode) : "<not set>", _AbandonHasValue ? Convert.ToString(_Abandon) : "<not set>", _RecordStatusHasValue ? Convert.ToString(_RecordStatus) : "<not set>", _IsContactHasValue ? Convert.ToString(_IsContact) : "<not set>");
		}

		/// <summary>
		/// All instances and every ConvertFromJson call for this type share this table. It is
		/// separate from the base class's table, which the new modifier hides.
		/// </summary>
		static new readonly Dictionary<string, Func<IDictionary<string, object>, BaseScriptPageDispositionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BaseScriptPageDispositionDataContract>>();
	}
}
