/*
 * Holds a date, two integer minute counts and a boolean, each paired with a HasValue flag that its
 * setter raises, and converts them to and from JSON. Text enters through CreateFromJson, and
 * ConvertFromJson chooses either a registered subtype factory by type name or the protected
 * constructor. AddMembers writes the values back under the same JSON names used for reading.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
public class TimeOffAvailabilityDataContract : DataContractBase
{
    private const string _DatePropertyName = "date";
    private const string _AvailableMinutesPropertyName = "availableMinutes";
    private const string _WaitlistMinutesPropertyName = "waitlistMinutes";
    private const string _IsBlackoutPropertyName = "isBlackout";

    public TimeOffAvailabilityDataContract() {}

    /// <summary>
    /// After base(json), each lambda assigns through the property, so every converted value also
    /// sets its flag. The date is read with JsonConverters.ToDateTime and written back with
    /// SerializeDateTime.
    /// </summary>
    protected TimeOffAvailabilityDataContract(IDictionary<string, object> json) : base(json)
    {
        json.SetValue<DateTime>(_DatePropertyName, v => Date = v, JsonConverters.ToDateTime, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAvailabilityDataContract");
        json.SetValue<int>(_AvailableMinutesPropertyName, v => AvailableMinutes = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAvailabilityDataContract");
        json.SetValue<int>(_WaitlistMinutesPropertyName, v => WaitlistMinutes = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAvailabilityDataContract");
        json.SetValue<bool>(_IsBlackoutPropertyName, v => IsBlackout = v, JsonConverters.ToBoolean, JsonBuilderOptions.IncludeIfHasValue, "TimeOffAvailabilityDataContract");
    }

    /// <summary>
    /// An unset Date reads as default(DateTime) with DateHasValue false; assigning that same
    /// default value still makes DateHasValue true.
    /// </summary>
    public DateTime Date 
    {
        get { return _Date; }
        set
        {
            _Date = value;
            _DateHasValue = true;
        }
    }
    private DateTime _Date;
    private bool _DateHasValue;

    public bool DateHasValue
    {
        get { return _DateHasValue; }
    }

    public int AvailableMinutes 
    {
        get { return _AvailableMinutes; }
        set
        {
            _AvailableMinutes = value;
            _AvailableMinutesHasValue = true;
        }
    }
    private int _AvailableMinutes;
    private bool _AvailableMinutesHasValue;

    public bool AvailableMinutesHasValue
    {
        get { return _AvailableMinutesHasValue; }
    }

    public int WaitlistMinutes 
    {
        get { return _WaitlistMinutes; }
        set
        {
            _WaitlistMinutes = value;
            _WaitlistMinutesHasValue = true;
        }
    }
    private int _WaitlistMinutes;
    private bool _WaitlistMinutesHasValue;

    public bool WaitlistMinutesHasValue
    {
        get { return _WaitlistMinutesHasValue; }
    }

    /// <summary>
    /// False from a fresh object and false from an assignment differ only in IsBlackoutHasValue.
    /// </summary>
    public bool IsBlackout 
    {
        get { return _IsBlackout; }
        set
        {
            _IsBlackout = value;
            _IsBlackoutHasValue = true;
        }
    }
    private bool _IsBlackout;
    private bool _IsBlackoutHasValue;

    public bool IsBlackoutHasValue
    {
        get { return _IsBlackoutHasValue; }
    }

    /// <summary>
    /// Fields and their flags go to the builder after the base members, in the order date,
    /// available, waitlist, blackout.
    /// </summary>
    protected override void AddMembers(JsonBuilder builder)
    {
        base.AddMembers(builder);
        builder.AddMember(_DatePropertyName, _Date, _DateHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeDateTime);
        builder.AddMember(_AvailableMinutesPropertyName, _AvailableMinutes, _AvailableMinutesHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeInt);
        builder.AddMember(_WaitlistMinutesPropertyName, _WaitlistMinutes, _WaitlistMinutesHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeInt);
        builder.AddMember(_IsBlackoutPropertyName, _IsBlackout, _IsBlackoutHasValue, JsonBuilderOptions.IncludeIfHasValue, JsonBuilder.SerializeBoolean);
    }

    public static TimeOffAvailabilityDataContract CreateFromJson(string json)
    {
        return ConvertFromJson(JsonParser.ParseObject(json));
    }

    public static TimeOffAvailabilityDataContract ConvertFromJson(IDictionary<string, object> json)
    {
        var typeName = json.GetTypeNameOrNull();
        Func<IDictionary<string, object>,TimeOffAvailabilityDataContract> subtypeFactory;
        // A missing type name, or one absent from _SubtypeFactories, builds this base type; a
        // registered name hands the whole dictionary to that factory.
        if (typeName == null || !_SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
        {
            return new TimeOffAvailabilityDataContract(json);
        }

        return subtypeFactory(json);
    }

    private static readonly Dictionary<string, Func<IDictionary<string, object>,TimeOffAvailabilityDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>,TimeOffAvailabilityDataContract>>();

    /// <summary>
    /// Overwrites any earlier factory for the same name. The static map is shared by all callers
    /// and must be filled before ConvertFromJson sees that name.
    /// </summary>
    public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>,TimeOffAvailabilityDataContract> factory)
    {
        _SubtypeFactories[typeName] = factory;
    }

    public override string ToString()
    {
        // Each slot shows the converted value when its flag is set and <not set> otherwise, so a
        // WaitlistMinutes assigned 0 prints '0' rather than '<not set>'.
        return string.Format("[TimeOffAvailabilityDataContract: Date='{0}', AvailableMinutes='{1}', WaitlistMinutes='{2}', IsBlackout='{3}']", _DateHasValue ? Convert.ToString(_Date) : "<not set>", _AvailableMinutesHasValue ? Convert.ToString(_AvailableMinutes) : "<not set>", _WaitlistMinutesHasValue ? Convert.ToString(_WaitlistMinutes) : "<not set>", _IsBlackoutHasValue ? Convert.ToString(_IsBlackout) : "<not set>");
    }
}
}
