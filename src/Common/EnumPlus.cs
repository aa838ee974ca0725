/*
 * Enum helpers: a member's name is what goes on the wire (the action of a server call) and what a
 * grid shows for a stored number.
 */
using System;

namespace Common
{
    public class EnumPlus
    {
        public static string GetValue<T>(T value)
        {
            return value.ToString();
        }

        public static string GetText<T>(int value)
        {
            return Enum.GetName(typeof(T), value);
        }

        public static T ToEnum<T>(string name)
        {
            return (T)Enum.Parse(typeof(T), name, true);
        }
    }
}
