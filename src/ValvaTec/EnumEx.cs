/*
 * Provides extension methods that map enum values to their Description attribute text and back,
 * using the value's name when there is no attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValvaTec
{
    /// <summary>
    /// From Stackoverflow. Looks for a method to output text of description attribute of an enum
    /// </summary>
    static class EnumEx
    {
        public static string GetEnumDescription<T>(this T value)
        {
            // If the value matches no named field, for example a combination of flags, GetField
            // returns null and the next call throws NullReferenceException.
            System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());

            System.ComponentModel.DescriptionAttribute[] attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(
    typeof(System.ComponentModel.DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0) return attributes[0].Description;

            else return value.ToString();
        }

        /// <summary>
        /// The value argument only fixes T; its contents are ignored.
        /// </summary>
        public static T ParseDescriptionToEnum<T>(this T value, string description)
        {
            Array values = System.Enum.GetValues(typeof(T));
            List<T> enums = new List<T>(values.Length);
            for (int i = 0; i < values.Length; i++)
            {
                enums.Add((T)values.GetValue(i));
            }

            // ToDictionary throws ArgumentException if two members share a description, and the
            // lookup throws KeyNotFoundException for unknown text; matching is case-sensitive.
            var valuesByDescription = enums.Select(v => new { Description = GetEnumDescription(v), Value = v }).ToDictionary(x => x.Description, x => x.Value);
            return valuesByDescription[description];
        }

    } // end of class EnumEx
}
