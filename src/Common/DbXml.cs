/*
 * XmlSerializer round trip of API data.
 */
using System.IO;
using System.Xml.Serialization;

namespace Common
{
    public class DbXml
    {
        public static string SerializeXml(object data)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(data.GetType()).Serialize(writer, data);
                return writer.ToString();
            }
        }

        public static T DeserializeXml<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
