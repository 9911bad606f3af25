namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Groups of the single-property interfaces (ISpg..., in Ipa.cs) that the data validation rules
    /// contracts implement together. Each adds no member of its own.
    /// </summary>
    public interface IMpgMinItemsMaxItems : ISpgMinItems, ISpgMaxItems
    {
    }

    public interface IMpgMinValMaxVal : ISpgMinVal, ISpgMaxVal
    {
    }

    public interface IMpgLimitToListAllowNotSet : ISpgLimitToList, ISpgAllowNotSet
    {
    }

    public interface IMpgMinLengthMaxLength : ISpgMinLength, ISpgMaxLength
    {
    }

    public interface IMpgPatternTypePatternNameCustomRegex : ISpgPatternType, ISpgPatternName, ISpgCustomRegex
    {
    }
}
