/*
 * Converts the interaction enums to and from their JSON form, which is the enum's underlying
 * integer rather than its member name. Each enum gets three static methods: a Serialize for the
 * plain value, a Serialize for the nullable value, and a To method that turns a parsed JSON value
 * back into the enum. The Serialize methods pass the integer to JsonBuilder.SerializeInt, and the
 * To methods go through Convert.ToInt32 and then a cast. The class has no fields, so the methods
 * share no state and can be called in any order.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// Contains all enum converters required for the specified model namespaces.
    /// <para>
    /// allowEnumerationFailure not present on any namespaces, so converters will
    /// not default to the first enumerate on failure.
    /// </para>
    /// </summary>
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// The cast takes the enum's underlying integer, so renumbering a member changes what is
        /// written. The same holds for every Serialize method below.
        /// </summary>
        public static String Serialize(AppendModeDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static String Serialize(AppendModeDataContract? value)
        {
            // An empty nullable becomes JSON null rather than 0, so an unset value stays distinct
            // from the member numbered 0.
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static AppendModeDataContract ToAppendModeDataContract(object input)
        {
            // Convert.ToInt32 gives 0 for null and parses a numeric string such as "4" to 4. It
            // rounds a double to the nearest even integer, so 2.5 gives 2 and 3.5 gives 4. It
            // throws FormatException for non-numeric text and OverflowException outside the Int32
            // range.
            Int32 valueInt32 = Convert.ToInt32(input);
            // The cast does not check that the integer names a member, so an input of 99 still
            // returns a value of this enum type. Code that switches on the result can therefore
            // see values outside the declared members.
            return (AppendModeDataContract) valueInt32;
        }
        public static String Serialize(CallMadeStorageTypesDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static String Serialize(CallMadeStorageTypesDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        /// <summary>
        /// As in the AppendModeDataContract reader, a null input yields the member numbered 0
        /// rather than an error.
        /// </summary>
        public static CallMadeStorageTypesDataContract ToCallMadeStorageTypesDataContract(object input)
        {
            Int32 valueInt32 = Convert.ToInt32(input);
            return (CallMadeStorageTypesDataContract) valueInt32;
        }
        public static String Serialize(InteractionAlertActionsDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static String Serialize(InteractionAlertActionsDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static InteractionAlertActionsDataContract ToInteractionAlertActionsDataContract(object input)
        {
            // An input object that does not implement IConvertible makes Convert.ToInt32 throw
            // InvalidCastException. Numbers, numeric strings, booleans and null get through.
            Int32 valueInt32 = Convert.ToInt32(input);
            return (InteractionAlertActionsDataContract) valueInt32;
        }
        public static String Serialize(InteractionAlertTypesDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static String Serialize(InteractionAlertTypesDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static InteractionAlertTypesDataContract ToInteractionAlertTypesDataContract(object input)
        {
            Int32 valueInt32 = Convert.ToInt32(input);
            return (InteractionAlertTypesDataContract) valueInt32;
        }
        public static String Serialize(InteractionDirectionDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static String Serialize(InteractionDirectionDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static InteractionDirectionDataContract ToInteractionDirectionDataContract(object input)
        {
            // A boolean input also converts, with true mapping to the member numbered 1 and false
            // to 0.
            Int32 valueInt32 = Convert.ToInt32(input);
            return (InteractionDirectionDataContract) valueInt32;
        }
        public static String Serialize(InteractionHistoryStatusTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static String Serialize(InteractionHistoryStatusTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static InteractionHistoryStatusTypeDataContract ToInteractionHistoryStatusTypeDataContract(object input)
        {
            Int32 valueInt32 = Convert.ToInt32(input);
            return (InteractionHistoryStatusTypeDataContract) valueInt32;
        }
        public static String Serialize(InteractionPartyTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static String Serialize(InteractionPartyTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static InteractionPartyTypeDataContract ToInteractionPartyTypeDataContract(object input)
        {
            Int32 valueInt32 = Convert.ToInt32(input);
            return (InteractionPartyTypeDataContract) valueInt32;
        }
        public static String Serialize(InteractionStateDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static String Serialize(InteractionStateDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static InteractionStateDataContract ToInteractionStateDataContract(object input)
        {
            // A value beyond the Int32 range, such as 3000000000, throws OverflowException here
            // before the cast is reached.
            Int32 valueInt32 = Convert.ToInt32(input);
            return (InteractionStateDataContract) valueInt32;
        }
        public static String Serialize(SecurePauseTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static String Serialize(SecurePauseTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            // value.Value is read only after the HasValue check, since reading it on an empty
            // nullable throws InvalidOperationException.
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static SecurePauseTypeDataContract ToSecurePauseTypeDataContract(object input)
        {
            Int32 valueInt32 = Convert.ToInt32(input);
            return (SecurePauseTypeDataContract) valueInt32;
        }
    }
}
