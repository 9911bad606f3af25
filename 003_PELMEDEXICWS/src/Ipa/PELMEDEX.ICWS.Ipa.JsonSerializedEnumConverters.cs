/*
 * Maps six enum types to and from their integer JSON form. Each enum gets the same three helpers:
 * a Serialize overload that writes the underlying int, a nullable Serialize overload that writes
 * JSON null when the value is empty, and a To... method that turns a parsed JSON value back into
 * the enum.
 */
namespace PELMEDEX.ICWS.Ipa
{
    
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// An enum is written by its numeric value, not its name, so reordering or renumbering enum
        /// members changes the wire format.
        /// </summary>
        public static string Serialize(ClosePageReasonDataContract value)
        {
            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(ClosePageReasonDataContract? value)
        {
            // An empty nullable writes JSON null rather than 0, so absence stays distinct from the
            // member whose value is 0.
            if (!value.HasValue)
                return PELMEDEX.WebServices.Core.JsonBuilder.SerializeNull();

            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value.Value);
        }

        public static ClosePageReasonDataContract ToClosePageReasonDataContract(object input)
        {
            // Convert.ToInt32 accepts boxed numbers and numeric strings. A double is rounded to
            // even, so 2.5 gives 2 and 3.5 gives 4. A null input gives 0, a non-numeric string
            // throws FormatException, and a value outside the int range throws OverflowException.
            int intValue = global::System.Convert.ToInt32(input);

            // The cast does no range check, so an int with no named member comes back as an
            // unnamed enum value.
            return (ClosePageReasonDataContract)intValue;
        }
        /// <summary>
        /// The same int and null encoding as above applies to flow status.
        /// </summary>
        public static string Serialize(FlowStatusDataContract value)
        {
            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(FlowStatusDataContract? value)
        {
            if (!value.HasValue)
                return PELMEDEX.WebServices.Core.JsonBuilder.SerializeNull();

            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// This conversion follows the same rules as ToClosePageReasonDataContract.
        /// </summary>
        public static FlowStatusDataContract ToFlowStatusDataContract(object input)
        {
            int intValue = global::System.Convert.ToInt32(input);

            return (FlowStatusDataContract)intValue;
        }
        /// <summary>
        /// Launch mode is written numerically, like the other enums here.
        /// </summary>
        public static string Serialize(LaunchModeDataContract value)
        {
            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(LaunchModeDataContract? value)
        {
            if (!value.HasValue)
                return PELMEDEX.WebServices.Core.JsonBuilder.SerializeNull();

            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value.Value);
        }

        public static LaunchModeDataContract ToLaunchModeDataContract(object input)
        {
            int intValue = global::System.Convert.ToInt32(input);

            return (LaunchModeDataContract)intValue;
        }
        /// <summary>
        /// Page command types are written as their underlying int.
        /// </summary>
        public static string Serialize(PageCommandTypeDataContract value)
        {
            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(PageCommandTypeDataContract? value)
        {
            if (!value.HasValue)
                return PELMEDEX.WebServices.Core.JsonBuilder.SerializeNull();

            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value.Value);
        }

        public static PageCommandTypeDataContract ToPageCommandTypeDataContract(object input)
        {
            int intValue = global::System.Convert.ToInt32(input);

            return (PageCommandTypeDataContract)intValue;
        }
        /// <summary>
        /// This encoding is identical for the overload option enum.
        /// </summary>
        public static string Serialize(PasOverloadedAtLaunchOptionDataContract value)
        {
            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(PasOverloadedAtLaunchOptionDataContract? value)
        {
            if (!value.HasValue)
                return PELMEDEX.WebServices.Core.JsonBuilder.SerializeNull();

            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value.Value);
        }

        public static PasOverloadedAtLaunchOptionDataContract ToPasOverloadedAtLaunchOptionDataContract(object input)
        {
            int intValue = global::System.Convert.ToInt32(input);

            return (PasOverloadedAtLaunchOptionDataContract)intValue;
        }
        /// <summary>
        /// Run state follows the same pattern: int when present, JSON null when an empty nullable.
        /// </summary>
        public static string Serialize(PasRunStateDataContract value)
        {
            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(PasRunStateDataContract? value)
        {
            if (!value.HasValue)
                return PELMEDEX.WebServices.Core.JsonBuilder.SerializeNull();

            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value.Value);
        }

        public static PasRunStateDataContract ToPasRunStateDataContract(object input)
        {
            // The same rounding, null and overflow behavior of Convert.ToInt32 applies here.
            int intValue = global::System.Convert.ToInt32(input);

            return (PasRunStateDataContract)intValue;
        }
    }
}
