/*
 * Maps a shift trade match record between a parsed JSON object and typed properties, keeping for
 * each of its seven values a backing field, a has-value flag and a JSON key name. Parsing enters
 * through CreateFromJson, which parses the text and hands the dictionary to ConvertFromJson; that
 * either calls a factory registered through RegisterSubtype for the object's type name or runs the
 * protected constructor, which fills each property through json.SetValue. Serialization goes the
 * other way through AddMembers, writing base members first and then these seven with their flags.
 * ToString reports each value or marks it as unset.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Wfm
{
	/// <summary>
	/// Base-class work always comes first: the JSON constructor calls base(json) before reading its
	/// own keys, and AddMembers calls base.AddMembers before adding its own.
	/// </summary>
	public class ShiftTradeMatchDataContract : DataContractBase
	{
		private string _ShiftTradeMatchId;
		/// <summary>
		/// Each HasValue flag is set only by its property's setter and is never cleared, so it
		/// separates a value never assigned from one equal to the type's default, such as
		/// CanCancelTradeMatch explicitly set to false versus never set.
		/// </summary>
		private bool _ShiftTradeMatchIdHasValue;
		private const string _ShiftTradeMatchIdPropertyName = "shiftTradeMatchId";
		private TradeMatchStateDataContract _MatchState;
		private bool _MatchStateHasValue;
		private const string _MatchStatePropertyName = "matchState";
		/// <summary>
		/// Until assigned, this holds DateTime.MinValue, so read StartTimeAcceptedUtcHasValue
		/// before trusting it.
		/// </summary>
		private DateTime _StartTimeAcceptedUtc;
		private bool _StartTimeAcceptedUtcHasValue;
		private const string _StartTimeAcceptedUtcPropertyName = "startTimeAcceptedUtc";
		private DateTime _EndTimeAcceptedUtc;
		private bool _EndTimeAcceptedUtcHasValue;
		private const string _EndTimeAcceptedUtcPropertyName = "endTimeAcceptedUtc";
		private DateTime _StartTimeOfferedUtc;
		private bool _StartTimeOfferedUtcHasValue;
		private const string _StartTimeOfferedUtcPropertyName = "startTimeOfferedUtc";
		private DateTime _EndTimeOfferedUtc;
		private bool _EndTimeOfferedUtcHasValue;
		private const string _EndTimeOfferedUtcPropertyName = "endTimeOfferedUtc";
		private bool _CanCancelTradeMatch;
		private bool _CanCancelTradeMatchHasValue;
		private const string _CanCancelTradeMatchPropertyName = "canCancelTradeMatch";
		/// <summary>
		/// Static, so one registry is shared by every instance in the process; RegisterSubtype
		/// writes to it and ConvertFromJson reads from it, keyed by the JSON type name.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ShiftTradeMatchDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ShiftTradeMatchDataContract>>();
		public string ShiftTradeMatchId
		{
			get
			{
				return this._ShiftTradeMatchId;
			}
			set
			{
				// The flag goes true even when value is null, so a null id still counts as set.
				this._ShiftTradeMatchId = value;
				this._ShiftTradeMatchIdHasValue = true;
			}
		}
		public bool ShiftTradeMatchIdHasValue
		{
			get
			{
				return this._ShiftTradeMatchIdHasValue;
			}
		}
		public TradeMatchStateDataContract MatchState
		{
			get
			{
				return this._MatchState;
			}
			set
			{
				this._MatchState = value;
				this._MatchStateHasValue = true;
			}
		}
		public bool MatchStateHasValue
		{
			get
			{
				return this._MatchStateHasValue;
			}
		}
		public DateTime StartTimeAcceptedUtc
		{
			get
			{
				return this._StartTimeAcceptedUtc;
			}
			set
			{
				this._StartTimeAcceptedUtc = value;
				this._StartTimeAcceptedUtcHasValue = true;
			}
		}
		public bool StartTimeAcceptedUtcHasValue
		{
			get
			{
				return this._StartTimeAcceptedUtcHasValue;
			}
		}
		public DateTime EndTimeAcceptedUtc
		{
			get
			{
				return this._EndTimeAcceptedUtc;
			}
			set
			{
				this._EndTimeAcceptedUtc = value;
				this._EndTimeAcceptedUtcHasValue = true;
			}
		}
		public bool EndTimeAcceptedUtcHasValue
		{
			get
			{
				return this._EndTimeAcceptedUtcHasValue;
			}
		}
		public DateTime StartTimeOfferedUtc
		{
			get
			{
				return this._StartTimeOfferedUtc;
			}
			set
			{
				this._StartTimeOfferedUtc = value;
				this._StartTimeOfferedUtcHasValue = true;
			}
		}
		public bool StartTimeOfferedUtcHasValue
		{
			get
			{
				return this._StartTimeOfferedUtcHasValue;
			}
		}
		public DateTime EndTimeOfferedUtc
		{
			get
			{
				return this._EndTimeOfferedUtc;
			}
			set
			{
				this._EndTimeOfferedUtc = value;
				this._EndTimeOfferedUtcHasValue = true;
			}
		}
		public bool EndTimeOfferedUtcHasValue
		{
			get
			{
				return this._EndTimeOfferedUtcHasValue;
			}
		}
		public bool CanCancelTradeMatch
		{
			get
			{
				return this._CanCancelTradeMatch;
			}
			set
			{
				this._CanCancelTradeMatch = value;
				this._CanCancelTradeMatchHasValue = true;
			}
		}
		public bool CanCancelTradeMatchHasValue
		{
			get
			{
				return this._CanCancelTradeMatchHasValue;
			}
		}
		/// <summary>
		/// All flags start false here; callers must assign properties before serializing for them
		/// to count as set.
		/// </summary>
		public ShiftTradeMatchDataContract()
		{
		}
		/// <summary>
		/// Each SetValue call gets the key, a delegate that assigns through the public setter,
		/// which is why parsed values also raise their HasValue flags, and the converter for that
		/// type.
		/// </summary>
		protected ShiftTradeMatchDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue("shiftTradeMatchId", delegate(string v)
			{
				this.ShiftTradeMatchId = v;
			}, new Converter<string>(JsonConverters.ToString), JsonBuilderOptions.RequiredAndHasValue, "ShiftTradeMatchDataContract");
			json.SetValue("matchState", delegate(TradeMatchStateDataContract v)
			{
				// The enum converter here mirrors JsonSerializedEnumConverters.Serialize used in
				// AddMembers, so a value written out reads back to the same member.
				this.MatchState = v;
			}, new Converter<TradeMatchStateDataContract>(JsonSerializedEnumConverters.ToTradeMatchStateDataContract), JsonBuilderOptions.RequiredAndHasValue, "ShiftTradeMatchDataContract");
			json.SetValue("startTimeAcceptedUtc", delegate(DateTime v)
			{
				this.StartTimeAcceptedUtc = v;
			}, new Converter<DateTime>(JsonConverters.ToDateTime), JsonBuilderOptions.RequiredAndHasValue, "ShiftTradeMatchDataContract");
			json.SetValue("endTimeAcceptedUtc", delegate(DateTime v)
			{
				this.EndTimeAcceptedUtc = v;
			}, new Converter<DateTime>(JsonConverters.ToDateTime), JsonBuilderOptions.RequiredAndHasValue, "ShiftTradeMatchDataContract");
			json.SetValue("startTimeOfferedUtc", delegate(DateTime v)
			{
				this.StartTimeOfferedUtc = v;
			}, new Converter<DateTime>(JsonConverters.ToDateTime), JsonBuilderOptions.RequiredAndHasValue, "ShiftTradeMatchDataContract");
			json.SetValue("endTimeOfferedUtc", delegate(DateTime v)
			{
				this.EndTimeOfferedUtc = v;
			}, new Converter<DateTime>(JsonConverters.ToDateTime), JsonBuilderOptions.RequiredAndHasValue, "ShiftTradeMatchDataContract");
			json.SetValue("canCancelTradeMatch", delegate(bool v)
			{
				this.CanCancelTradeMatch = v;
			}, new Converter<bool>(JsonConverters.ToBoolean), JsonBuilderOptions.RequiredAndHasValue, "ShiftTradeMatchDataContract");
		}
		/// <summary>
		/// Passes the raw field together with its flag rather than the property, leaving it to the
		/// builder and RequiredAndHasValue to decide how a value that was never set is written.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>("shiftTradeMatchId", this._ShiftTradeMatchId, this._ShiftTradeMatchIdHasValue, JsonBuilderOptions.RequiredAndHasValue, new Func<string, string>(JsonBuilder.SerializeString));
			builder.AddMember<TradeMatchStateDataContract>("matchState", this._MatchState, this._MatchStateHasValue, JsonBuilderOptions.RequiredAndHasValue, new Func<TradeMatchStateDataContract, string>(JsonSerializedEnumConverters.Serialize));
			builder.AddMember<DateTime>("startTimeAcceptedUtc", this._StartTimeAcceptedUtc, this._StartTimeAcceptedUtcHasValue, JsonBuilderOptions.RequiredAndHasValue, new Func<DateTime, string>(JsonBuilder.SerializeDateTime));
			builder.AddMember<DateTime>("endTimeAcceptedUtc", this._EndTimeAcceptedUtc, this._EndTimeAcceptedUtcHasValue, JsonBuilderOptions.RequiredAndHasValue, new Func<DateTime, string>(JsonBuilder.SerializeDateTime));
			builder.AddMember<DateTime>("startTimeOfferedUtc", this._StartTimeOfferedUtc, this._StartTimeOfferedUtcHasValue, JsonBuilderOptions.RequiredAndHasValue, new Func<DateTime, string>(JsonBuilder.SerializeDateTime));
			builder.AddMember<DateTime>("endTimeOfferedUtc", this._EndTimeOfferedUtc, this._EndTimeOfferedUtcHasValue, JsonBuilderOptions.RequiredAndHasValue, new Func<DateTime, string>(JsonBuilder.SerializeDateTime));
			builder.AddMember<bool>("canCancelTradeMatch", this._CanCancelTradeMatch, this._CanCancelTradeMatchHasValue, JsonBuilderOptions.RequiredAndHasValue, new Func<bool, string>(JsonBuilder.SerializeBoolean));
		}
		public static ShiftTradeMatchDataContract CreateFromJson(string json)
		{
			// Parsing and type dispatch are split so callers that already hold a parsed dictionary
			// can call ConvertFromJson directly.
			return ShiftTradeMatchDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static ShiftTradeMatchDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// For example, if a factory is registered under some type name and the JSON carries
			// that name, the factory builds the object; a null name or an unregistered one falls
			// through to the base constructor.
			string typeNameOrNull = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ShiftTradeMatchDataContract> func;
			if (typeNameOrNull != null && ShiftTradeMatchDataContract._SubtypeFactories.TryGetValue(typeNameOrNull, out func))
			{
				return func(json);
			}
			return new ShiftTradeMatchDataContract(json);
		}
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ShiftTradeMatchDataContract> factory)
		{
			// Indexer assignment rather than Add, so registering the same name again replaces the
			// earlier factory instead of throwing.
			ShiftTradeMatchDataContract._SubtypeFactories[typeName] = factory;
		}
		public override string ToString()
		{
			// Unset fields print as <not set>; a string id that was set to null prints as empty
			// quotes, because string.Format renders a null argument as an empty string.
			return string.Format("[ShiftTradeMatchDataContract: ShiftTradeMatchId='{0}', MatchState='{1}', StartTimeAcceptedUtc='{2}', EndTimeAcceptedUtc='{3}', StartTimeOfferedUtc='{4}', EndTimeOfferedUtc='{5}', CanCancelTradeMatch='{6}']", new object[]
			{
				this._ShiftTradeMatchIdHasValue ? Convert.ToString(this._ShiftTradeMatchId) : "<not set>",
				this._MatchStateHasValue ? Convert.ToString(this._MatchState) : "<not set>",
				this._StartTimeAcceptedUtcHasValue ? Convert.ToString(this._StartTimeAcceptedUtc) : "<not set>",
				this._EndTimeAcceptedUtcHasValue ? Convert.ToString(this._EndTimeAcceptedUtc) : "<not set>",
				this._StartTimeOfferedUtcHasValue ? Convert.ToString(this._StartTimeOfferedUtc) : "<not set>",
				this._EndTimeOfferedUtcHasValue ? Convert.ToString(this._EndTimeOfferedUtc) : "<not set>",
				this._CanCancelTradeMatchHasValue ? Convert.ToString(this._CanCancelTradeMatch) : "<not set>"
			});
		}
	}
}
