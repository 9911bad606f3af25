using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
  /// <summary>
  ///  A collection of methods to deserialize string into enum constants.
  ///</summary>
  public static class JsonSerializedEnumConverters
  {
    /// <summary>
    ///  Serializes <see cref="AlertConditionComparisonDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(AlertConditionComparisonDataContract value)
    {
      // Enums travel as their integer value, not their name, so renumbering members changes the
      // wire format.
      return JsonBuilder.SerializeInt((int)value);
    }

    /// <summary>
    ///  Serializes <see cref="AlertConditionComparisonDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(AlertConditionComparisonDataContract? value)
    {
      // A null nullable value is written as JSON null rather than left out.
      return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
    }

    /// <summary>
    ///  The function to deserialize string into <see cref="AlertConditionComparisonDataContract"/> constant.
    ///</summary>
    public static AlertConditionComparisonDataContract ToAlertConditionComparisonDataContract(object input)
    {
      // Convert.ToInt32 accepts any convertible input such as a parsed JSON number or numeric
      // string; null gives 0, and a non-numeric string throws FormatException.
      int value = Convert.ToInt32(input);
      // The cast does no range check, so an integer with no matching member still yields an enum
      // value.
      return (AlertConditionComparisonDataContract)value;
    }

    /// <summary>
    ///  Serializes <see cref="AlertSetAccessModeDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(AlertSetAccessModeDataContract value)
    {
      return JsonBuilder.SerializeInt((int)value);
    }

    /// <summary>
    ///  Serializes <see cref="AlertSetAccessModeDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(AlertSetAccessModeDataContract? value)
    {
      return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
    }

    /// <summary>
    ///  The function to deserialize string into <see cref="AlertSetAccessModeDataContract"/> constant.
    ///</summary>
    public static AlertSetAccessModeDataContract ToAlertSetAccessModeDataContract(object input)
    {
      int value = Convert.ToInt32(input);
      return (AlertSetAccessModeDataContract)value;
    }

    /// <summary>
    ///  Serializes <see cref="AlertSetCategoryDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(AlertSetCategoryDataContract value)
    {
      return JsonBuilder.SerializeInt((int)value);
    }

    /// <summary>
    ///  Serializes <see cref="AlertSetCategoryDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(AlertSetCategoryDataContract? value)
    {
      return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
    }

    /// <summary>
    ///  The function to deserialize string into <see cref="AlertSetCategoryDataContract"/> constant.
    ///</summary>
    public static AlertSetCategoryDataContract ToAlertSetCategoryDataContract(object input)
    {
      int value = Convert.ToInt32(input);
      return (AlertSetCategoryDataContract)value;
    }

    /// <summary>
    ///  Serializes <see cref="AlertSeverityDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(AlertSeverityDataContract value)
    {
      return JsonBuilder.SerializeInt((int)value);
    }

    /// <summary>
    ///  Serializes <see cref="AlertSeverityDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(AlertSeverityDataContract? value)
    {
      return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
    }

    /// <summary>
    ///  The function to deserialize string into <see cref="AlertSeverityDataContract"/> constant.
    ///</summary>
    public static AlertSeverityDataContract ToAlertSeverityDataContract(object input)
    {
      int value = Convert.ToInt32(input);
      return (AlertSeverityDataContract)value;
    }

    /// <summary>
    ///  Serializes <see cref="BooleanAlertConditionComparisonDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(BooleanAlertConditionComparisonDataContract value)
    {
      return JsonBuilder.SerializeInt((int)value);
    }

    /// <summary>
    ///  Serializes <see cref="BooleanAlertConditionComparisonDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(BooleanAlertConditionComparisonDataContract? value)
    {
      return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
    }

    /// <summary>
    ///  The function to deserialize string into <see cref="BooleanAlertConditionComparisonDataContract"/> constant.
    ///</summary>
    public static BooleanAlertConditionComparisonDataContract ToBooleanAlertConditionComparisonDataContract(object input)
    {
      int value = Convert.ToInt32(input);
      return (BooleanAlertConditionComparisonDataContract)value;
    }

    /// <summary>
    ///  Serializes <see cref="DisplayTypeDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(DisplayTypeDataContract value)
    {
      return JsonBuilder.SerializeInt((int)value);
    }

    /// <summary>
    ///  Serializes <see cref="DisplayTypeDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(DisplayTypeDataContract? value)
    {
      return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
    }

    /// <summary>
    ///  The function to deserialize string into <see cref="DisplayTypeDataContract"/> constant.
    ///</summary>
    public static DisplayTypeDataContract ToDisplayTypeDataContract(object input)
    {
      int value = Convert.ToInt32(input);
      return (DisplayTypeDataContract)value;
    }

    /// <summary>
    ///  Serializes <see cref="NumericAlertConditionComparisonDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(NumericAlertConditionComparisonDataContract value)
    {
      return JsonBuilder.SerializeInt((int)value);
    }

    /// <summary>
    ///  Serializes <see cref="NumericAlertConditionComparisonDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(NumericAlertConditionComparisonDataContract? value)
    {
      return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
    }

    /// <summary>
    ///  The function to deserialize string into <see cref="NumericAlertConditionComparisonDataContract"/> constant.
    ///</summary>
    public static NumericAlertConditionComparisonDataContract ToNumericAlertConditionComparisonDataContract(object input)
    {
      int value = Convert.ToInt32(input);
      return (NumericAlertConditionComparisonDataContract)value;
    }

    /// <summary>
    ///  Serializes <see cref="SoundTypeDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(SoundTypeDataContract value)
    {
      return JsonBuilder.SerializeInt((int)value);
    }

    /// <summary>
    ///  Serializes <see cref="SoundTypeDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(SoundTypeDataContract? value)
    {
      return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
    }

    /// <summary>
    ///  The function to deserialize string into <see cref="SoundTypeDataContract"/> constant.
    ///</summary>
    public static SoundTypeDataContract ToSoundTypeDataContract(object input)
    {
      int value = Convert.ToInt32(input);
      return (SoundTypeDataContract)value;
    }

    /// <summary>
    ///  Serializes <see cref="StringAlertConditionComparisonDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(StringAlertConditionComparisonDataContract value)
    {
      return JsonBuilder.SerializeInt((int)value);
    }

    /// <summary>
    ///  Serializes <see cref="StringAlertConditionComparisonDataContract"/> in JsonBuilder.
    ///</summary>
    public static string Serialize(StringAlertConditionComparisonDataContract? value)
    {
      return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
    }

    /// <summary>
    ///  The function to deserialize string into <see cref="StringAlertConditionComparisonDataContract"/> constant.
    ///</summary>
    public static StringAlertConditionComparisonDataContract ToStringAlertConditionComparisonDataContract(object input)
    {
      int value = Convert.ToInt32(input);
      return (StringAlertConditionComparisonDataContract)value;
    }
  }
}
