/*
 * Serves as the base contract for every statistic value and as the dispatcher that turns a JSON
 * object into the right value subtype. The static constructor fills a table that maps twelve type
 * URNs to their classes' ConvertFromJson. ConvertFromJson reads the object's type name and hands
 * the dictionary to the matching factory, or otherwise builds a plain StatisticValueDataContract.
 * Subtypes such as the bool value call this dictionary constructor first, so statisticValueType is
 * read before their own members.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	public class StatisticValueDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		#region Internals
		private const string _StatisticValueTypePropertyName = "statisticValueType";

		private StatisticValueTypeDataContract _StatisticValueType;
		private bool _StatisticValueTypeHasValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Runs once before the type is first used, so the twelve built-in entries exist before any
		/// lookup or RegisterSubtype call; a later RegisterSubtype with one of these URNs replaces
		/// the built-in entry. Each entry calls the subtype's own ConvertFromJson, so that
		/// subtype's registered factories are checked next.
		/// </summary>
		static StatisticValueDataContract()
		{
			_SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticValueDataContract>>();
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticBoolValue"] = (json) => StatisticBoolValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticIntValue"] = (json) => StatisticIntValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticDoubleValue"] = (json) => StatisticDoubleValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticPercentValue"] = (json) => StatisticPercentValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticStringValue"] = (json) => StatisticStringValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticTimeStampValue"] = (json) => StatisticTimeStampValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticDurationValue"] = (json) => StatisticDurationValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticFiniteDurationValue"] = (json) => StatisticFiniteDurationValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticFutureDurationValue"] = (json) => StatisticFutureDurationValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticTimeDurationValue"] = (json) => StatisticTimeDurationValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticStatusMessageKeyValue"] = (json) => StatisticStatusMessageKeyValueDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:statistics:statisticErrorValue"] = (json) => StatisticErrorValueDataContract.ConvertFromJson(json);
		}

		/// <summary>
		/// Default contructor. Does not initialize collections, collections must be checked if accessing contents directly.
		/// </summary>
		protected StatisticValueDataContract()
		{
		}

		/// <summary>
		/// The parameterless constructor is protected, so only this class can create a bare
		/// instance, as ConvertFromJson's fallback does; this dictionary constructor is what
		/// subtypes chain to.
		/// </summary>
		protected StatisticValueDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base( json )
		{
			// Read with ToStatisticValueTypeDataContract and written back in AddMembers with
			// JsonSerializedEnumConverters.Serialize, both with the NONE option.
			json.SetValue( _StatisticValueTypePropertyName, (v) => StatisticValueType = v, PELMEDEX.ICWS.Statistics.JsonSerializedEnumConverters.ToStatisticValueTypeDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.NONE, "StatisticValueDataContract" );
		}
		#endregion

		#region Getters/Setters/HasValues
		/// <summary>
		/// Value of the <see cref="StatisticValueTypeDataContract">StatisticValueTypeDataContract</see> attribute.
		/// </summary>
		public PELMEDEX.ICWS.Statistics.StatisticValueTypeDataContract StatisticValueType
		{
			get { return _StatisticValueType; }
			set { _StatisticValueType = value; _StatisticValueTypeHasValue = true; }
		}

		/// <summary>
		/// <c>true</c> if the <c>statisticValueType</c> attribute has a value; otherwise, <c>false</c>.
		/// </summary>
		public bool StatisticValueTypeHasValue
		{
			get { return _StatisticValueTypeHasValue; }
		}
		#endregion

		#region Methods
		protected override void AddMembers( PELMEDEX.WebServices.Core.JsonBuilder builder )
		{
			base.AddMembers( builder );
			builder.AddMember<PELMEDEX.ICWS.Statistics.StatisticValueTypeDataContract>( _StatisticValueTypePropertyName, _StatisticValueType, _StatisticValueTypeHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NONE, PELMEDEX.ICWS.Statistics.JsonSerializedEnumConverters.Serialize );
		}

		public static StatisticValueDataContract CreateFromJson( string json )
		{
			// ParseObject returns the parsed result as a dictionary, so JSON whose top level is not
			// an object fails there with ArgumentException instead of being read.
			return ConvertFromJson( PELMEDEX.WebServices.Core.JsonParser.ParseObject( json ) );
		}

		public static StatisticValueDataContract ConvertFromJson( global::System.Collections.Generic.IDictionary<string, object> json )
		{
			// Example: an object typed statisticPercentValue is passed to
			// StatisticPercentValueDataContract.ConvertFromJson. A missing type name or an
			// unregistered URN falls through to a plain StatisticValueDataContract, which reads
			// statisticValueType but no subtype members.
			string typeName = json.GetTypeNameOrNull();
			if( typeName != null )
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticValueDataContract> factory;
				if( _SubtypeFactories.TryGetValue( typeName, out factory ) )
				{
					return factory( json );
				}
			}
			return new PELMEDEX.ICWS.Statistics.StatisticValueDataContract( json );
		}

		/// <summary>
		/// Subtypes that hide this method with new call it after filling their own tables, so their
		/// registrations also land here.
		/// </summary>
		public static void RegisterSubtype( string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticValueDataContract> factory )
		{
			_SubtypeFactories[typeName] = factory;
		}
		#endregion

		#region Overrides
		public override string ToString()
		{
			return "[StatisticValueDataContract: "
				+ "StatisticValueType='" + ( _StatisticValueTypeHasValue ? global::System.Convert.ToString(_StatisticValueType) : "<not set>")
				+ "']";
		}
		#endregion

		/// <summary>
		/// Assigned only in the static constructor; readonly fixes the reference, while
		/// RegisterSubtype can still add or replace entries.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticValueDataContract>> _SubtypeFactories;
	}
}
