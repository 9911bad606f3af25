namespace PELMEDEX.ICWS.Configuration
{
    using global::System;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Provides helpers to serialize enum values.
    /// </summary>
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// Converts a ConfigurationIdGroupingDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(ConfigurationIdGroupingDataContract value)
        {
            // Enums go over the wire as their underlying integer, not their name. Renumbering a
            // member therefore changes the JSON.
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;ConfigurationIdGroupingDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(ConfigurationIdGroupingDataContract? value)
        {
            // A null Nullable writes a JSON null. It does not write 0, so "absent" stays distinct
            // from the enum's zero member.
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a ConfigurationIdGroupingDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A ConfigurationIdGroupingDataContract from the input value.</returns>
        public static ConfigurationIdGroupingDataContract ToConfigurationIdGroupingDataContract(object input)
        {
            // Convert.ToInt32 accepts any IConvertible, such as long, double or a numeric string.
            // A double is rounded to the nearest even value, so 2.5 becomes 2. Null gives 0, and a
            // value out of Int32 range throws OverflowException.
            int i = Convert.ToInt32(input);
            // The cast does not check that the value is defined. An unknown number from the server
            // comes through as an unnamed enum value and raises no error.
            return (ConfigurationIdGroupingDataContract)i;
        }
        /// <summary>
        /// Converts a InheritedFromTypeDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(InheritedFromTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;InheritedFromTypeDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(InheritedFromTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a InheritedFromTypeDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A InheritedFromTypeDataContract from the input value.</returns>
        public static InheritedFromTypeDataContract ToInheritedFromTypeDataContract(object input)
        {
            // This uses the same conversion rules as ToConfigurationIdGroupingDataContract: null
            // gives 0, values are rounded to even, overflow throws, and undefined numbers pass
            // through.
            int i = Convert.ToInt32(input);
            return (InheritedFromTypeDataContract)i;
        }
        /// <summary>
        /// Converts a InteractionProcessAutomationLicenseTypeDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(InteractionProcessAutomationLicenseTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;InteractionProcessAutomationLicenseTypeDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(InteractionProcessAutomationLicenseTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a InteractionProcessAutomationLicenseTypeDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A InteractionProcessAutomationLicenseTypeDataContract from the input value.</returns>
        public static InteractionProcessAutomationLicenseTypeDataContract ToInteractionProcessAutomationLicenseTypeDataContract(object input)
        {
            // This uses the same conversion rules: null gives 0, values are rounded to even,
            // overflow throws, and undefined numbers pass through.
            int i = Convert.ToInt32(input);
            return (InteractionProcessAutomationLicenseTypeDataContract)i;
        }
        /// <summary>
        /// Converts a LicenseAllocationTypeDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(LicenseAllocationTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;LicenseAllocationTypeDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(LicenseAllocationTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a LicenseAllocationTypeDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A LicenseAllocationTypeDataContract from the input value.</returns>
        public static LicenseAllocationTypeDataContract ToLicenseAllocationTypeDataContract(object input)
        {
            // This uses the same conversion rules: null gives 0, values are rounded to even,
            // overflow throws, and undefined numbers pass through.
            int i = Convert.ToInt32(input);
            return (LicenseAllocationTypeDataContract)i;
        }
        /// <summary>
        /// Converts a LicenseErrorTypeDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(LicenseErrorTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;LicenseErrorTypeDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(LicenseErrorTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a LicenseErrorTypeDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A LicenseErrorTypeDataContract from the input value.</returns>
        public static LicenseErrorTypeDataContract ToLicenseErrorTypeDataContract(object input)
        {
            // This uses the same conversion rules: null gives 0, values are rounded to even,
            // overflow throws, and undefined numbers pass through.
            int i = Convert.ToInt32(input);
            return (LicenseErrorTypeDataContract)i;
        }
        /// <summary>
        /// Converts a MailboxTypeDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(MailboxTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;MailboxTypeDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(MailboxTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a MailboxTypeDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A MailboxTypeDataContract from the input value.</returns>
        public static MailboxTypeDataContract ToMailboxTypeDataContract(object input)
        {
            // This uses the same conversion rules: null gives 0, values are rounded to even,
            // overflow throws, and undefined numbers pass through.
            int i = Convert.ToInt32(input);
            return (MailboxTypeDataContract)i;
        }
        /// <summary>
        /// Converts a MediaLevelDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(MediaLevelDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;MediaLevelDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(MediaLevelDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a MediaLevelDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A MediaLevelDataContract from the input value.</returns>
        public static MediaLevelDataContract ToMediaLevelDataContract(object input)
        {
            // This uses the same conversion rules: null gives 0, values are rounded to even,
            // overflow throws, and undefined numbers pass through.
            int i = Convert.ToInt32(input);
            return (MediaLevelDataContract)i;
        }
        /// <summary>
        /// Converts a MediaTypeDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(MediaTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;MediaTypeDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(MediaTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a MediaTypeDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A MediaTypeDataContract from the input value.</returns>
        public static MediaTypeDataContract ToMediaTypeDataContract(object input)
        {
            // This uses the same conversion rules: null gives 0, values are rounded to even,
            // overflow throws, and undefined numbers pass through.
            int i = Convert.ToInt32(input);
            return (MediaTypeDataContract)i;
        }
        /// <summary>
        /// Converts a ObjectTypeDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(ObjectTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;ObjectTypeDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(ObjectTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a ObjectTypeDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A ObjectTypeDataContract from the input value.</returns>
        public static ObjectTypeDataContract ToObjectTypeDataContract(object input)
        {
            // This uses the same conversion rules: null gives 0, values are rounded to even,
            // overflow throws, and undefined numbers pass through.
            int i = Convert.ToInt32(input);
            return (ObjectTypeDataContract)i;
        }
        /// <summary>
        /// Converts a ValidationErrorTypeDataContract to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(ValidationErrorTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Converts a Nullable&lt;ValidationErrorTypeDataContract&gt; to JSON.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>JSON</returns>
        public static string Serialize(ValidationErrorTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Reconstruct a ValidationErrorTypeDataContract from JSON.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A ValidationErrorTypeDataContract from the input value.</returns>
        public static ValidationErrorTypeDataContract ToValidationErrorTypeDataContract(object input)
        {
            // This uses the same conversion rules: null gives 0, values are rounded to even,
            // overflow throws, and undefined numbers pass through.
            int i = Convert.ToInt32(input);
            return (ValidationErrorTypeDataContract)i;
        }
    }
}
