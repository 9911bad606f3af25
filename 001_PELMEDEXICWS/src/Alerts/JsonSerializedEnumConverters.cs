/*
 * Converts four alert enum types to and from their JSON form as plain integers. Each enum gets one
 * non-nullable writer, one nullable writer and one reader, and every group follows the same
 * pattern.
 */
using PELMEDEX.WebServices.Core;
using System;

namespace PELMEDEX.ICWS.Alerts
{
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// Writes the enum's underlying integer, so renumbering a member changes its wire value.
        /// </summary>
        public static string Serialize(AlertConditionComparisonDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(AlertConditionComparisonDataContract? value)
        {
            // A nullable with no value is written as JSON null instead of a number.
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int)value.Value);
        }

        public static AlertConditionComparisonDataContract ToAlertConditionComparisonDataContract(object input)
        {
            // Convert.ToInt32 accepts any convertible number or numeric string: a double 2.5
            // rounds to 2, null gives 0, and a value beyond the int range throws
            // OverflowException.
            int i = Convert.ToInt32(input);
            // The cast does not check the value against the declared members, so an input of 99
            // yields an enum holding 99.
            return (AlertConditionComparisonDataContract)i;
        }

        public static string Serialize(AlertSetAccessModeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(AlertSetAccessModeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int)value.Value);
        }

        public static AlertSetAccessModeDataContract ToAlertSetAccessModeDataContract(object input)
        {
            int i = Convert.ToInt32(input);
            return (AlertSetAccessModeDataContract)i;
        }

        public static string Serialize(AlertSetCategoryDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(AlertSetCategoryDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// AlertCatalogSubscriptionDataContract uses this for each entry of its category list, with
        /// the same unchecked conversion as the other readers.
        /// </summary>
        public static AlertSetCategoryDataContract ToAlertSetCategoryDataContract(object input)
        {
            int i = Convert.ToInt32(input);
            return (AlertSetCategoryDataContract)i;
        }

        public static string Serialize(AlertSeverityDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(AlertSeverityDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int)value.Value);
        }

        public static AlertSeverityDataContract ToAlertSeverityDataContract(object input)
        {
            int i = Convert.ToInt32(input);
            return (AlertSeverityDataContract)i;
        }
    }
}
