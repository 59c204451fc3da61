/*
 * Enum helpers that read a member's Description attribute text and turn all members of an enum
 * type into a dictionary from integer value to display text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace YxFudao_PC.UtilityHelper
{
    public static class EnumHelper
    {
        public static string GetDescription(this Enum value, bool nameInstead = true)
        {
            Type type = value.GetType();
            string name = Enum.GetName(type, value);
            // Enum.GetName returns null for a value with no named member, e.g. a cast integer or
            // combined flags, and then null is returned whatever nameInstead is.
            if (name == null)
            {
                return null;
            }

            var field = type.GetField(name);
            var attr = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
            // Without a Description attribute the member name is returned when nameInstead is
            // true, otherwise null.
            if (attr == null && nameInstead)
            {
                return name;
            }

            return attr != null ? attr.Description : null;
        }
        /// <summary>
        /// 把enumType 的所有值和显示文本，转换成Dictionary
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="getText">得到对应枚举的显示文本的函数</param>
        public static Dictionary<int, string> EnumToDictionary(Type enumType, Func<Enum, string> getText)
        {
            if (!enumType.IsEnum)
                throw new ArgumentException("传入的参数必须是枚举类型！", "enumType");
            Dictionary<int, string> enumDictionary = new Dictionary<int, string>();
            Array enumValues = Enum.GetValues(enumType);
            foreach (Enum enumValue in enumValues)
            {
                // Convert.ToInt32 throws OverflowException for a value outside the int range, and
                // Add throws ArgumentException if two members share one value.
                int key = Convert.ToInt32(enumValue);
                string value = getText(enumValue);
                enumDictionary.Add(key, value);
            }
            return enumDictionary;
        }
    }
}
