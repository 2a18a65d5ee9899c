/*
 * Converts enum values to and from display strings, using a member's Description attribute when it
 * has one and its name otherwise.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using System.ComponentModel;
using System.Xml.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public class EnumUtils
    {
        public static String stringValueOf(Enum value)
        {
            // Finds the field whose name matches ToString. A value with no single named field,
            // such as an undefined number, yields null here, and the next call then throws.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length > 0)
            {
                return attributes[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Scans the names in declaration order and returns the first member whose stringValueOf
        /// equals value exactly. A member with a Description matches only that text, not its name.
        /// Any other input, null included, throws ArgumentException.
        /// </summary>
        public static object enumValueOf(string value, Type enumType)
        {
            string[] names = Enum.GetNames(enumType);
            foreach (string name in names)
            {
                if (stringValueOf((Enum) Enum.Parse(enumType, name)).Equals(value))
                {
                    return Enum.Parse(enumType, name);
                }
            }

            throw new ArgumentException("The string is not a description or value of the specified enum.");
        }
    }
}
