using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	/// <summary>
	/// Contains information pertaining to structured parameters
	/// </summary>
	public class StructuredParametersDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		private const string _ItemsPropertyName = "items";

		private List<StructuredParameterDataContract> _Items;
		/// <summary>
		/// The flag separates an unset list from one explicitly set to null; only a set list is
		/// written out by AddMembers.
		/// </summary>
		private bool _ItemsHasValue = false;

		/// <summary>
		/// Creates a new StructuredParametersDataContract and initializes it to default values.
		/// </summary>
		public StructuredParametersDataContract()
		{
		}

		/// <summary>
		/// Creates a new StructuredParametersDataContract and loads it from a dictionary produced by the PELMEDEX.WebServices.Core.JsonParser.
		/// </summary>
		protected StructuredParametersDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each JSON element goes through StructuredParameterDataContract.ConvertFromJson, so
			// items pick up any subtypes registered on that class.
			json.SetValue<List<StructuredParameterDataContract>>(_ItemsPropertyName, v => Items = v, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<StructuredParameterDataContract>(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<StructuredParameterDataContract>(o1, StructuredParameterDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "StructuredParametersDataContract");
		}

		/// <summary>
		/// Gets or sets a collection of structured parameters
		/// Setting this property will mark Items as being set.
		/// </summary>
		public List<StructuredParameterDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
				// Assigning null still marks the property as set, so null is then passed to the
				// builder as a set value rather than the member being left out.
				_ItemsHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Items property has been set; false otherwise.
		/// </summary>
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

		/// <summary>
		/// Adds the members of this data contract instance to a JSON object builder.
		/// </summary>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Base members are added first, so the items member comes after them in the built
			// object.
			base.AddMembers(builder);
			builder.AddMember<List<StructuredParameterDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<StructuredParameterDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Creates a new instance of StructuredParametersDataContract based on the provided JSON.
		/// </summary>
		public static StructuredParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a name/value collection produced by the PELMEDEX.WebServices.Core.JsonParser into a new instance of StructuredParametersDataContract.
		/// </summary>
		public new static StructuredParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StructuredParametersDataContract> factory;
			// Any type name with no registered factory, or no type name at all, falls back to this
			// base class rather than failing.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new StructuredParametersDataContract(json);
			}
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StructuredParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StructuredParametersDataContract>>();
		/// <summary>
		/// Allows you to extend the library by supplying your own factory methods for subtypes of StructuredParametersDataContract to be created in the ConvertFromJson method
		/// </summary>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StructuredParametersDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory without error.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>Returns a string that represents the current StructuredParametersDataContract instance.</summary>
		public override string ToString()
		{
			// Reports "<not set>" only when the setter was never called; a set null list formats
			// as an empty string.
			return string.Format("[StructuredParametersDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}
}
