#pragma warning disable 108, 162
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

#endregion Using directives

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Data contract for PositionsMessage.
	/// </summary>
	public partial class PositionsMessageDataContract
		: global::PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PositionsMessageDataContract"/> class.
		/// </summary>
		public PositionsMessageDataContract()
		{
			// Only the public constructor stamps this type URN; the JSON constructor leaves the
			// type to the base reading it from the data.
			__TypeValue = "urn:pelmedex.com:configuration.system:positionsMessage";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PositionsMessageDataContract"/> class.
		/// </summary>
		protected PositionsMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each list is read by its own SetValue, so a missing key leaves that list's HasValue
			// flag false.
			json.SetValue<List<PositionDataContract>>(_AddedPropertyName
				, v => Added = v
				, value => value.ToList(item => item.ToObject(PositionDataContract.ConvertFromJson))
				, JsonBuilderOptions.Always
				, "PositionsMessageDataContract");
			json.SetValue<List<PositionDataContract>>(_ChangedPropertyName
				, v => Changed = v
				, value => value.ToList(item => item.ToObject(PositionDataContract.ConvertFromJson))
				, JsonBuilderOptions.Always
				, "PositionsMessageDataContract");
			// Removed holds plain strings, while Added and Changed hold full position records.
			json.SetValue<List<String>>(_RemovedPropertyName
				, v => Removed = v
				, value => value.ToList<String>(JsonConverters.ToString)
				, JsonBuilderOptions.Always
				, "PositionsMessageDataContract");
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the Added.
		/// </summary>
		public List<PositionDataContract> Added
		{
			get { return _Added; }
			set
			{
				_Added = value;
				_AddedHasValue = true;
			}
		}
		/// <summary>
		/// Gets a value indicating if the Added has been set.
		/// </summary>
		public bool AddedHasValue
		{
			get { return _AddedHasValue; }
		}

		/// <summary>
		/// Gets or sets the Changed.
		/// </summary>
		public List<PositionDataContract> Changed
		{
			get { return _Changed; }
			set
			{
				_Changed = value;
				_ChangedHasValue = true;
			}
		}
		/// <summary>
		/// Gets a value indicating if the Changed has been set.
		/// </summary>
		public bool ChangedHasValue
		{
			get { return _ChangedHasValue; }
		}

		/// <summary>
		/// Gets or sets the Removed.
		/// </summary>
		public List<String> Removed
		{
			get { return _Removed; }
			set
			{
				_Removed = value;
				_RemovedHasValue = true;
			}
		}
		/// <summary>
		/// Gets a value indicating if the Removed has been set.
		/// </summary>
		public bool RemovedHasValue
		{
			get { return _RemovedHasValue; }
		}

		#endregion Properties

		#region JSON

		/// <summary>
		/// Adds the json members.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// All three lists use JsonBuilderOptions.Always, as they were read with in the JSON
			// constructor, so reading and writing stay symmetric.
			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.Always, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.Always, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.Always, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Creates an instance of this object from the specified JSON.
		/// </summary>
		public static PositionsMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of this object from the specified JSON.
		/// </summary>
		public static PositionsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PositionsMessageDataContract> factory;
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)
				? factory(json)
				: new PositionsMessageDataContract(json);
		}

		/// <summary>
		/// Registers a subtype.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PositionsMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// The factory is also registered with the base message type, so parsing through
			// MultipleSubscriptionMessageDataContract can build this subtype too.
			global::PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, PositionsMessageDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, PositionsMessageDataContract>>();

		#endregion JSON

		#region Other overrides

		/// <summary>
		/// Gets a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// Each list prints "<not set>" when its flag is false, so a missing list and a null
			// list show differently.
			return string.Format("[PositionsMessageDataContract: "
				+ "Added='{0}', "
				+ "Changed='{1}', "
				+ "Removed='{2}'"
				+ "]"
				, (this._AddedHasValue ? Convert.ToString(Added) : "<not set>")
				, (this._ChangedHasValue ? Convert.ToString(Changed) : "<not set>")
				, (this._RemovedHasValue ? Convert.ToString(Removed) : "<not set>"));
		}

		#endregion Other overrides

		#region Private instance fields

		// Property names.
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";

		private List<PositionDataContract> _Added;
		private bool _AddedHasValue;
		private List<PositionDataContract> _Changed;
		private bool _ChangedHasValue;
		private List<String> _Removed;
		private bool _RemovedHasValue;

		#endregion Private instance fields
	}
}
