/*
 * Reflection helper: an object's public readable properties as name/text pairs (form fields).
 */
using System.Collections.Generic;
using System.Reflection;

namespace Common
{
    public class AsmClass
    {
        /// <summary>
        /// 对象的公共属性转为 名称-值 字典，null 值为空字符串
        /// </summary>
        public static Dictionary<string, string> ConverDictionary(object obj)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (obj == null)
                return dict;
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                    dict[property.Name] = System.Convert.ToString(property.GetValue(obj, null));
            }
            return dict;
        }
    }
}
