/*
 * Holds seven named values (a string, a string list, two booleans and three integer minute counts)
 * and moves them to and from JSON. Each value sits beside a HasValue flag that only its property
 * setter raises, so a member that was never set stays distinct from one set to its default. Text
 * is parsed by CreateFromJson and handed to ConvertFromJson, which picks a registered subtype
 * factory by type name or falls back to the protected constructor. AddMembers writes the fields
 * back out, each with its flag, under the same JSON names the constructor reads.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
public class TimeOffAccrualDataContract : DataContractBase
{
    private const string _NamePropertyName = "name";
    private const string _CodesPropertyName = "codes";
    private const string _AgentCanSubmitTimeOffPropertyName = "agentCanSubmitTimeOff";
    private const string _AgentCanSeeAccrualBalancePropertyName = "agentCanSeeAccrualBalance";
    private const string _MinutesAccruedPropertyName = "minutesAccrued";
    private const string _MinutesToBeAccruedByEndDatePropertyName = "minutesToBeAccruedByEndDate";
    private const string _MinutesToBeAccruedByEndOfYearPropertyName = "minutesToBeAccruedByEndOfYear";

    /// <summary>
    /// Leaves every HasValue flag false, so a contract built this way hands the builder false for
    /// each member until a property is assigned.
    /// </summary>
    public TimeOffAccrualDataContract() {}

    /// <summary>
    /// base(json) runs before these lines, so the base class reads its members first. Each setter
    /// lambda writes through the public property rather than the field, so every value the
    /// converter delivers also raises the matching HasValue flag.
    /// </summary>
    protected TimeOffAccrualDataContract(IDictionary<string, object> json) : base(json)
    {
        json.SetValue<string>(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAccrualDataContract");
        // Codes needs a two-level converter: the outer call turns the JSON value into a list and
        // applies JsonConverters.ToString to each element.
        json.SetValue<List<string>>(_CodesPropertyName, v => Codes = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.IncludeIfHasValue, "TimeOffAccrualDataContract");
        json.SetValue<bool>(_AgentCanSubmitTimeOffPropertyName, v => AgentCanSubmitTimeOff = v, JsonConverters.ToBoolean, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAccrualDataContract");
        json.SetValue<bool>(_AgentCanSeeAccrualBalancePropertyName, v => AgentCanSeeAccrualBalance = v, JsonConverters.ToBoolean, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAccrualDataContract");
        json.SetValue<int>(_MinutesAccruedPropertyName, v => MinutesAccrued = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAccrualDataContract");
        json.SetValue<int>(_MinutesToBeAccruedByEndDatePropertyName, v => MinutesToBeAccruedByEndDate = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAccrualDataContract");
        json.SetValue<int>(_MinutesToBeAccruedByEndOfYearPropertyName, v => MinutesToBeAccruedByEndOfYear = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAccrualDataContract");
    }

    /// <summary>
    /// The setter raises _NameHasValue even for null, and nothing here clears it again; the six
    /// other properties follow the same pattern.
    /// </summary>
    public string Name 
    {
        get { return _Name; }
        set
        {
            _Name = value;
            _NameHasValue = true;
        }
    }
    private string _Name;
    private bool _NameHasValue;

    public bool NameHasValue
    {
        get { return _NameHasValue; }
    }

    public List<string> Codes 
    {
        get { return _Codes; }
        set
        {
            _Codes = value;
            _CodesHasValue = true;
        }
    }
    private List<string> _Codes;
    private bool _CodesHasValue;

    public bool CodesHasValue
    {
        get { return _CodesHasValue; }
    }

    public bool AgentCanSubmitTimeOff 
    {
        get { return _AgentCanSubmitTimeOff; }
        set
        {
            _AgentCanSubmitTimeOff = value;
            _AgentCanSubmitTimeOffHasValue = true;
        }
    }
    private bool _AgentCanSubmitTimeOff;
    private bool _AgentCanSubmitTimeOffHasValue;

    public bool AgentCanSubmitTimeOffHasValue
    {
        get { return _AgentCanSubmitTimeOffHasValue; }
    }

    public bool AgentCanSeeAccrualBalance 
    {
        get { return _AgentCanSeeAccrualBalance; }
        set
        {
            _AgentCanSeeAccrualBalance = value;
            _AgentCanSeeAccrualBalanceHasValue = true;
        }
    }
    private bool _AgentCanSeeAccrualBalance;
    private bool _AgentCanSeeAccrualBalanceHasValue;

    public bool AgentCanSeeAccrualBalanceHasValue
    {
        get { return _AgentCanSeeAccrualBalanceHasValue; }
    }

    /// <summary>
    /// Because the flag is separate from the value, assigning 0 makes MinutesAccruedHasValue true,
    /// while a fresh object also reads 0 but reports false.
    /// </summary>
    public int MinutesAccrued 
    {
        get { return _MinutesAccrued; }
        set
        {
            _MinutesAccrued = value;
            _MinutesAccruedHasValue = true;
        }
    }
    private int _MinutesAccrued;
    private bool _MinutesAccruedHasValue;

    public bool MinutesAccruedHasValue
    {
        get { return _MinutesAccruedHasValue; }
    }

    public int MinutesToBeAccruedByEndDate 
    {
        get { return _MinutesToBeAccruedByEndDate; }
        set
        {
            _MinutesToBeAccruedByEndDate = value;
            _MinutesToBeAccruedByEndDateHasValue = true;
        }
    }
    private int _MinutesToBeAccruedByEndDate;
    private bool _MinutesToBeAccruedByEndDateHasValue;

    public bool MinutesToBeAccruedByEndDateHasValue
    {
        get { return _MinutesToBeAccruedByEndDateHasValue; }
    }

    public int MinutesToBeAccruedByEndOfYear 
    {
        get { return _MinutesToBeAccruedByEndOfYear; }
        set
        {
            _MinutesToBeAccruedByEndOfYear = value;
            _MinutesToBeAccruedByEndOfYearHasValue = true;
        }
    }
    private int _MinutesToBeAccruedByEndOfYear;
    private bool _MinutesToBeAccruedByEndOfYearHasValue;

    public bool MinutesToBeAccruedByEndOfYearHasValue
    {
        get { return _MinutesToBeAccruedByEndOfYearHasValue; }
    }

    /// <summary>
    /// Reads the private fields and passes each flag beside its value, so the builder sees set
    /// versus unset exactly as the setters recorded it. The JSON names come from the same constants
    /// the parsing constructor uses, which keeps the written keys and the read keys in step.
    /// </summary>
    protected override void AddMembers(JsonBuilder builder)
    {
        base.AddMembers(builder);
        builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeString);
        builder.AddMember(_CodesPropertyName, _Codes, _CodesHasValue, JsonBuilderOptions.IncludeIfHasValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        builder.AddMember(_AgentCanSubmitTimeOffPropertyName, _AgentCanSubmitTimeOff, _AgentCanSubmitTimeOffHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeBoolean);
        builder.AddMember(_AgentCanSeeAccrualBalancePropertyName, _AgentCanSeeAccrualBalance, _AgentCanSeeAccrualBalanceHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeBoolean);
        builder.AddMember(_MinutesAccruedPropertyName, _MinutesAccrued, _MinutesAccruedHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeInt);
        builder.AddMember(_MinutesToBeAccruedByEndDatePropertyName, _MinutesToBeAccruedByEndDate, _MinutesToBeAccruedByEndDateHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeInt);
        builder.AddMember(_MinutesToBeAccruedByEndOfYearPropertyName, _MinutesToBeAccruedByEndOfYear, _MinutesToBeAccruedByEndOfYearHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeInt);
    }

    /// <summary>
    /// Parses the text into a dictionary and routes it through ConvertFromJson, so registered
    /// subtypes apply to raw strings too.
    /// </summary>
    public static TimeOffAccrualDataContract CreateFromJson(string json)
    {
        return ConvertFromJson(JsonParser.ParseObject(json));
    }

    public static TimeOffAccrualDataContract ConvertFromJson(IDictionary<string, object> json)
    {
        var typeName = json.GetTypeNameOrNull();
        Func<IDictionary<string, object>,TimeOffAccrualDataContract> subtypeFactory;
        // Two cases fall back to the base type: the dictionary has no type name, or it has a name
        // that nobody registered. With a factory registered under "X", a type name of "X" goes to
        // that factory, while "Y" or no name builds a plain TimeOffAccrualDataContract.
        if (typeName == null || !_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
        {
            return new TimeOffAccrualDataContract(json);
        }

        return subtypeFactory(json);
    }

    /// <summary>
    /// Static, so it is shared by every caller of ConvertFromJson for this type; it starts empty.
    /// </summary>
    private static readonly Dictionary<string, Func<IDictionary<string, object>,TimeOffAccrualDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>,TimeOffAccrualDataContract>>();

    /// <summary>
    /// Uses the indexer, so a second registration under the same name replaces the first instead of
    /// throwing, and a null typeName throws ArgumentNullException. Registration must happen before
    /// the matching ConvertFromJson call, or that data is built as the base type.
    /// </summary>
    public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>,TimeOffAccrualDataContract> factory)
    {
        _SubtypeFactories[typeName] = factory;
    }

    /// <summary>
    /// Unset members print as &lt;not set&gt;. A Name set to null prints as empty quotes, since
    /// Convert.ToString returns the null and string.Format renders it as nothing, so set-to-null
    /// stays distinguishable from unset.
    /// </summary>
    public override string ToString()
    {
        return string.Format("[TimeOffAccrualDataContract: Name='{0}', Codes='{1}', AgentCanSubmitTimeOff='{2}', AgentCanSeeAccrualBalance='{3}', MinutesAccrued='{4}', MinutesToBeAccruedByEndDate='{5}', MinutesToBeAccruedByEndOfYear='{6}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _CodesHasValue ? Convert.ToString(_Codes) : "<not set>", _AgentCanSubmitTimeOffHasValue ? Convert.ToString(_AgentCanSubmitTimeOff) : "<not set>", _AgentCanSeeAccrualBalanceHasValue ? Convert.ToString(_AgentCanSeeAccrualBalance) : "<not set>", _MinutesAccruedHasValue ? Convert.ToString(_MinutesAccrued) : "<not set>", _MinutesToBeAccruedByEndDateHasValue ? Convert.ToString(_MinutesToBeAccruedByEndDate) : "<not set>", _MinutesToBeAccruedByEndOfYearHasValue ? Convert.ToString(_MinutesToBeAccruedByEndOfYear) : "<not set>");
    }
}
}
