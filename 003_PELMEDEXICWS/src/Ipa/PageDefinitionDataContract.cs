/*
 * Holds the meta block and control list of an interaction page and moves them to and from JSON.
 * Reading starts at CreateFromJson or ConvertFromJson, which pick a registered subtype factory by
 * the JSON type name or fall back to the protected dictionary constructor. That constructor passes
 * each raw value to a converter that in turn dispatches through the nested types' own
 * ConvertFromJson. Every setter raises a HasValue flag, and AddMembers and ToString read those
 * flags, so an unset member is told apart from one set to null.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// 
	///             High-level dimensions and other metadata about the interaction page.
	///             
	/// </summary>
	public class PageDefinitionDataContract : DataContractBase
	{
		private const string _MetaPropertyName = "meta";
		private const string _ControlsPropertyName = "controls";

		/// <summary>
		/// Shared by every instance and keyed by JSON type name; it is filled only through
		/// RegisterSubtype.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PageDefinitionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageDefinitionDataContract>>();

		public PageDefinitionDataContract()
		{
		}

		protected PageDefinitionDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_MetaPropertyName, v => Meta = v, o => JsonConverters.ToObject<PageDefinitionMetaDataContract>(o, PageDefinitionMetaDataContract.ConvertFromJson), JsonBuilderOptions.None, "PageDefinitionDataContract");
			// Each list element is converted on its own through
			// PageControlDataContract.ConvertFromJson, so elements can come back as registered
			// control subtypes.
			json.SetValue(_ControlsPropertyName, v => Controls = v, o => JsonConverters.ToList<PageControlDataContract>(o, o1 => JsonConverters.ToObject<PageControlDataContract>(o1, PageControlDataContract.ConvertFromJson)), JsonBuilderOptions.None, "PageDefinitionDataContract");
		}

		private PageDefinitionMetaDataContract _Meta;
		private bool _MetaHasValue;

		public PageDefinitionMetaDataContract Meta
		{
			get
			{
				return this._Meta;
			}

			set
			{
				this._Meta = value;
				// The flag is raised even when value is null, so Meta = null counts as set.
				this._MetaHasValue = true;
			}
		}

		public bool MetaHasValue
		{
			get
			{
				return this._MetaHasValue;
			}
		}

		private List<PageControlDataContract> _Controls;
		private bool _ControlsHasValue;

		public List<PageControlDataContract> Controls
		{
			get
			{
				return this._Controls;
			}

			set
			{
				this._Controls = value;
				this._ControlsHasValue = true;
			}
		}

		public bool ControlsHasValue
		{
			get
			{
				return this._ControlsHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// The HasValue flag travels with the value so the builder is told whether the member
			// was ever assigned.
			builder.AddMember(_MetaPropertyName, this._Meta, this._MetaHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ControlsPropertyName, this._Controls, this._ControlsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<PageControlDataContract>(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Constructs an instance of this type using the JSON structure
		/// provided via the <paramref name="json"/> parameter.
		/// </summary>
		public static PageDefinitionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Constructs an instance of this type or a subtype of this type using the JSON dictionary
		/// provided via the <paramref name="json"/> parameter.
		/// </summary>
		public static PageDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();

			if (typeName != null)
			{
				Func<IDictionary<string, object>, PageDefinitionDataContract> subtypeFactory;
				if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				{
					return subtypeFactory(json);
				}
			}

			// Reached when the JSON has no type name, or has one that no factory is registered
			// for.
			return new PageDefinitionDataContract(json);
		}

		/// <summary>
		/// This is used internally to support automatic deserialization of subtypes.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageDefinitionDataContract> factory)
		{
			// Indexer assignment, so registering the same name twice replaces the earlier factory
			// instead of throwing.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Controls goes through Convert.ToString on the list object itself, so it shows the
			// list's type name rather than its items.
			return String.Format(
				"[PageDefinitionDataContract: Meta='{0}', Controls='{1}']", 
				this._MetaHasValue ? Convert.ToString(this._Meta) : "<not set>", 
				this._ControlsHasValue ? Convert.ToString(this._Controls) : "<not set>");
		}
	}
}
