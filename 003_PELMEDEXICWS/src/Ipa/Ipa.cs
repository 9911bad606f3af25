/*
 * Enums and single-property interfaces for pages and flows. Each interface declares exactly one
 * property, so a type takes on a property by implementing the matching interface, and code can
 * read or set it through that interface alone. Several interfaces repeat a name with the same
 * type, such as DefId, Id and RefId, so one public property satisfies all of them on a class that
 * implements several. Where a name comes with a different type, as with InitialValues, Items,
 * LimitToList and Vals, one class can carry both only by implementing at least one of them
 * explicitly.
 */
namespace PELMEDEX.ICWS.Ipa
{
    public enum ClosePageReasonDataContract
    {
        /// <summary>
        /// Starts at 1, so an unassigned field holds 0, which no member names;
        /// UserNoLongerLicensedForIpa is 6.
        /// </summary>
        WorkItemCompleted = 1,
        WorkItemHeld,
        WorkItemDisconnected,
        WorkItemNoLongerAssignedToUser,
        ProcessInError,
        UserNoLongerLicensedForIpa,
    }

    public enum FlowStatusDataContract
    {
        /// <summary>
        /// None is set to 0 explicitly and the rest count up from it, ending with Queued at 9.
        /// </summary>
        None = 0,
        NotFound,
        Invalid,
        Running,
        Error,
        Completed,
        Canceled,
        RestoredInError,
        PropagatedError,
        Queued
    }

    public interface ISpgAllowNotSet
    {
        /// <summary>
        /// Nullable, so null is a third state apart from true and false; code reading it has to
        /// handle null before using the bool.
        /// </summary>
        bool? AllowNotSet { get; set; }
    }

    public interface ISpgCustomRegex
    {
        string CustomRegex { get; set; }
    }

    public interface ISpgDecPlaces
    {
        /// <summary>
        /// int?, like the other numeric limits here, so null is kept apart from 0 and a DecPlaces
        /// of 0 is a real value.
        /// </summary>
        int? DecPlaces { get; set; }
    }

    public interface ISpgDefIdForDataInst
    {
        string DefId { get; set; }
    }

    public interface ISpgDefIdForPropDef
    {
        string DefId { get; set; }
    }

    public interface ISpgDefIdForPropertyValue
    {
        string DefId { get; set; }
    }

    public interface ISpgDefIdForTypeDef
    {
        string DefId { get; set; }
    }

    public interface ISpgIdForDataInst
    {
        string Id { get; set; }
    }

    public interface ISpgIdForDataInstCollItem
    {
        /// <summary>
        /// Same name and type as ISpgIdForDataInst.Id, so a class implementing both shares one Id.
        /// </summary>
        string Id { get; set; }
    }

    public interface ISpgInitialValues
    {
        global::System.Collections.Generic.List<string> InitialValues { get; set; }
    }

    public interface ISpgInitialValuesForBoolean
    {
        /// <summary>
        /// List&lt;bool?&gt; rather than List&lt;bool&gt;, so individual entries can be null as
        /// well as the list itself.
        /// </summary>
        global::System.Collections.Generic.List<bool?> InitialValues { get; set; }
    }

    public interface ISpgInitialValuesForComplexPropDef
    {
        global::System.Collections.Generic.List<ComplexPropDefInitialValuesItemDataContract> InitialValues { get; set; }
    }

    public interface ISpgInitialValuesForCurrency
    {
        global::System.Collections.Generic.List<CurrencyValueDataContract> InitialValues { get; set; }
    }

    public interface ISpgInitialValuesForMailbox
    {
        global::System.Collections.Generic.List<MailboxValueDataContract> InitialValues { get; set; }
    }

    public interface ISpgInitialValuesForUserQueue
    {
        global::System.Collections.Generic.List<UserQueueValueDataContract> InitialValues { get; set; }
    }

    public interface ISpgItemsForBooleanColl
    {
        global::System.Collections.Generic.List<BooleanDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgItemsForComplexDataInstColl
    {
        global::System.Collections.Generic.List<ComplexDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgItemsForComplexPropValColl
    {
        global::System.Collections.Generic.List<BasePropValDataContract> Items { get; set; }
    }

    public interface ISpgItemsForCurrencyColl
    {
        global::System.Collections.Generic.List<CurrencyDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgItemsForMailboxColl
    {
        global::System.Collections.Generic.List<MailboxDataInstCollItemDataContract> Items { get; set; }
    }
    
    public interface ISpgItemsForStringColl
    {
        global::System.Collections.Generic.List<StringDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgItemsForUserQueueColl
    {
        global::System.Collections.Generic.List<UserQueueDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgLimitToList
    {
        global::System.Collections.Generic.List<string> LimitToList { get; set; }
    }

    public interface ISpgLimitToListForCurrency
    {
        global::System.Collections.Generic.List<CurrencyValueDataContract> LimitToList { get; set; }
    }

    public interface ISpgLimitToListForMailbox
    {
        global::System.Collections.Generic.List<MailboxValueDataContract> LimitToList { get; set; }
    }

    public interface ISpgLimitToListForUserQueue
    {
        global::System.Collections.Generic.List<UserQueueValueDataContract> LimitToList { get; set; }
    }

    public interface ISpgMaxItems
    {
        int? MaxItems { get; set; }
    }

    public interface ISpgMaxLength
    {
        int? MaxLength { get; set; }
    }

    public interface ISpgMaxVal
    {
        /// <summary>
        /// The bounds are strings, not numbers, so comparing them numerically requires parsing
        /// first.
        /// </summary>
        string MaxVal { get; set; }
    }

    public interface ISpgMinItems
    {
        int? MinItems { get; set; }
    }

    public interface ISpgMinLength
    {
        int? MinLength { get; set; }
    }

    public interface ISpgMinVal
    {
        string MinVal { get; set; }
    }

    public interface ISpgName
    {
        string Name { get; set; }
    }

    public interface ISpgPatternName
    {
        string PatternName { get; set; }
    }

    public interface ISpgPatternType
    {
        string PatternType { get; set; }
    }

    public interface ISpgPropsForDefinitions
    {
        global::System.Collections.Generic.List<BasePropDefDataContract> Props { get; set; }
    }

    public interface ISpgRefIdOptional
    {
        string RefId { get; set; }
    }

    public interface ISpgRefIdRequired
    {
        /// <summary>
        /// Same signature as ISpgRefIdOptional.RefId; the two interfaces differ only in name, so
        /// whether RefId may be null is not expressed in the type.
        /// </summary>
        string RefId { get; set; }
    }

    public interface ISpgSecurity
    {
        string Security { get; set; }
    }

    public interface ISpgTrim
    {
        bool? Trim { get; set; }
    }

    public interface ISpgUniqueId
    {
        string UniqueId { get; set; }
    }

    public interface ISpgValForComplexPropDefInitialValuesItem
    {
        ComplexValueForPropDefCollInitialItemDataContract Val { get; set; }
    }

    public interface ISpgValForMailboxSing
    {
        MailboxValueDataContract Val { get; set; }
    }
    
    public interface ISpgValForUserQueueSing
    {
        UserQueueValueDataContract Val { get; set; }
    }

    public interface ISpgValsForBooleanColl
    {
        /// <summary>
        /// As in ISpgInitialValuesForBoolean, the element type is bool?.
        /// </summary>
        global::System.Collections.Generic.List<bool?> Vals { get; set; }
    }

    public interface ISpgValsForComplexColl
    {
        global::System.Collections.Generic.List<ComplexValueDataContract> Vals { get; set; }
    }

    public interface ISpgValsForCurrencyColl
    {
        global::System.Collections.Generic.List<CurrencyValueDataContract> Vals { get; set; }
    }

    public interface ISpgValsForMailboxColl
    {
        global::System.Collections.Generic.List<MailboxValueDataContract> Vals { get; set; }
    }

    public interface ISpgValsForStringColl
    {
        global::System.Collections.Generic.List<string> Vals { get; set; }
    }

    public interface ISpgValsForUserQueueColl
    {
        global::System.Collections.Generic.List<UserQueueValueDataContract> Vals { get; set; }
    }

    public enum LaunchModeDataContract
    {
        /// <summary>
        /// Starts at 1, so Production is 2 and an unset field holds 0, which has no member.
        /// </summary>
        Test = 1,
        Production,
    }

    public enum PageCommandTypeDataContract
    {
        /// <summary>
        /// Runs from Submit at 1 to Hold at 4; 0 is unnamed.
        /// </summary>
        Submit = 1,
        Cancel,
        Save,
        Hold
    }

    public enum PasOverloadedAtLaunchOptionDataContract
    {
        /// <summary>
        /// Fail is 1 and Queue is 2; 0 is unnamed.
        /// </summary>
        Fail = 1,
        Queue
    }

    public enum PasRunStateDataContract
    {
        /// <summary>
        /// None is 0, so this is the only one of the last four enums whose default is a named
        /// member.
        /// </summary>
        None,
        Running,
        ShuttingDown,
        Down
    }
}
