using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace NORVIDOR.common
{
    public static class EnumExtension
    {
        /// <summary>
        /// The Description attribute texts of an enum's values, in declaration order; a value
        /// without one gives its name.
        /// </summary>
        public static IEnumerable<string> GetDescriptions(Type enumType)
        {
            return enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Select(f => f.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().Select(d => d.Description).FirstOrDefault() ?? f.Name);
        }
    }
}
