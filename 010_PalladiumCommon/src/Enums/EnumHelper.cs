using System;
using System.ComponentModel;
using System.Reflection;


namespace Palladium.Common.Enums
{
    /// <summary>
    /// Reads [Description] text from enum values, falling back to the member name.
    /// </summary>
    public static class EnumHelper
    {

        /// <summary>
        /// Gets an attribute on an enum field value
        /// </summary>
        /// <typeparam name="T">The type of the attribute you want to retrieve</typeparam>
        /// <param name="enumVal">The enum value</param>
        /// <returns>The attribute of type T that exists on the enum value</returns>
        /// <example>string desc = myEnumVariable.GetAttributeOfType<DescriptionAttribute>().Description;</example>
        private static T GetAttributeOfType<T>(this Enum enumVal) where T : System.Attribute
        {
            var type = enumVal.GetType();
            // An undefined number or combined flags value has no single member name, so GetMember
            // returns an empty array and memInfo[0] throws.
            var memInfo = type.GetMember(enumVal.ToString());
            var attributes = memInfo[0].GetCustomAttributes(typeof(T), false);
            return (attributes.Length > 0) ? (T)attributes[0] : null;
        }

        /// <summary>
        /// return DescriptionAttribute
        /// </summary>
        public static string GetDescriptionAttribute(this Enum enumVal, bool getEnumValAsDefault = true)
        {
            var attr = enumVal.GetAttributeOfType<DescriptionAttribute>();

            var descriptiveName = attr != null ? attr.Description : string.Empty;

            if (string.IsNullOrEmpty(descriptiveName))
                return enumVal.ToString();

            return descriptiveName;
        }

        public static string GetLangDescription(this Enum enumValue)
        {
            // GetField returns null for an undefined value, so this line then throws. Unlike
            // GetDescriptionAttribute, an empty Description is returned as it is.
            DescriptionAttribute[] attributes = (DescriptionAttribute[])enumValue.GetType().GetField((enumValue).ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return enumValue.ToString();
        }
    }
}
