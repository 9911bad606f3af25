using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	/// <summary>
	/// Contains information pertaining to changes in structured parameters
	/// </summary>
	public class StructuredParametersMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";

		private List<StructuredParameterDataContract> _Added;
		private bool _AddedHasValue = false;
		private List<StructuredParameterDataContract> _Changed;
		private bool _ChangedHasValue = false;
		private List<string> _Removed;
		private bool _RemovedHasValue = false;

		/// <summary>
		/// Creates a new StructuredParametersMessageDataContract and initializes it to default values.
		/// </summary>
		public StructuredParametersMessageDataContract()
		{
			// Only this constructor assigns the type value; instances loaded from JSON rely on the
			// base constructor to read it.
			__TypeValue = "urn:pelmedex.com:configuration.hardware:structuredParametersMessage";
		}

		/// <summary>
		/// Creates a new StructuredParametersMessageDataContract and loads it from a dictionary produced by the PELMEDEX.WebServices.Core.JsonParser.
		/// </summary>
		protected StructuredParametersMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			// All three members are marked RequiredMember, unlike the plain list contract, so
			// reading a message depends on how SetValue handles a missing required member.
			json.SetValue<List<StructuredParameterDataContract>>(_AddedPropertyName, v => Added = v, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<StructuredParameterDataContract>(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<StructuredParameterDataContract>(o1, StructuredParameterDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.RequiredMember, "StructuredParametersMessageDataContract");
			json.SetValue<List<StructuredParameterDataContract>>(_ChangedPropertyName, v => Changed = v, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<StructuredParameterDataContract>(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<StructuredParameterDataContract>(o1, StructuredParameterDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.RequiredMember, "StructuredParametersMessageDataContract");
			// Removed entries are plain strings, not full parameter objects, so removed items are
			// read as strings only.
			json.SetValue<List<string>>(_RemovedPropertyName, v => Removed = v, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<string>(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.RequiredMember, "StructuredParametersMessageDataContract");
		}

		/// <summary>
		/// Gets or sets a collection of added structured parameters
		/// Setting this property will mark Added as being set.
		/// </summary>
		public List<StructuredParameterDataContract> Added
		{
			get
			{
				return _Added;
			}
			set
			{
				_Added = value;
				// As with the other lists, assigning null counts as set; the HasValue flags can
				// only go from false to true.
				_AddedHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Added property has been set; false otherwise.
		/// </summary>
		public bool AddedHasValue
		{
			get { return _AddedHasValue; }
		}

		/// <summary>
		/// Gets or sets a collection of changed structured parameters
		/// Setting this property will mark Changed as being set.
		/// </summary>
		public List<StructuredParameterDataContract> Changed
		{
			get
			{
				return _Changed;
			}
			set
			{
				_Changed = value;
				_ChangedHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Changed property has been set; false otherwise.
		/// </summary>
		public bool ChangedHasValue
		{
			get { return _ChangedHasValue; }
		}

		/// <summary>
		/// Gets or sets a collection of removed structured parameters
		/// Setting this property will mark Removed as being set.
		/// </summary>
		public List<string> Removed
		{
			get
			{
				return _Removed;
			}
			set
			{
				_Removed = value;
				_RemovedHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Removed property has been set; false otherwise.
		/// </summary>
		public bool RemovedHasValue
		{
			get { return _RemovedHasValue; }
		}

		/// <summary>
		/// Adds the members of this data contract instance to a JSON object builder.
		/// </summary>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Base message members are added before the added, changed and removed lists, keeping
			// that member order in the output.
			base.AddMembers(builder);
			// These three lists are passed as RequiredMember, so leaving a list unset relies on
			// how the builder treats a required member with no value.
			builder.AddMember<List<StructuredParameterDataContract>>(_AddedPropertyName, _Added, _AddedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.RequiredMember, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<StructuredParameterDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
			builder.AddMember<List<StructuredParameterDataContract>>(_ChangedPropertyName, _Changed, _ChangedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.RequiredMember, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<StructuredParameterDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
			builder.AddMember<List<string>>(_RemovedPropertyName, _Removed, _RemovedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.RequiredMember, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<string>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Creates a new instance of StructuredParametersMessageDataContract based on the provided JSON.
		/// </summary>
		public new static StructuredParametersMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a name/value collection produced by the PELMEDEX.WebServices.Core.JsonParser into a new instance of StructuredParametersMessageDataContract.
		/// </summary>
		public new static StructuredParametersMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// The type name read here selects the factory; with none registered for it, a plain
			// StructuredParametersMessageDataContract is built.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StructuredParametersMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new StructuredParametersMessageDataContract(json);
			}
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StructuredParametersMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StructuredParametersMessageDataContract>>();
		/// <summary>
		/// Allows you to extend the library by supplying your own factory methods for subtypes of StructuredParametersMessageDataContract to be created in the ConvertFromJson method
		/// </summary>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StructuredParametersMessageDataContract> factory)
		{
			// Registration is kept in two tables: this one serves this class's ConvertFromJson,
			// and the base registration lets a message converted through
			// MultipleSubscriptionMessageDataContract also reach the subtype.
			_SubtypeFactories[typeName] = factory;
			// Removing this call would leave subtypes reachable only when callers convert through
			// this class directly.
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>Returns a string that represents the current StructuredParametersMessageDataContract instance.</summary>
		public override string ToString()
		{
			// Each list is formatted with Convert.ToString on the list object, which gives the
			// list's own string form rather than its elements.
			return string.Format("[StructuredParametersMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
		}
	}
}
