/*
 * The library's embedded settings: StaticConfig is the text of StaticConfig.xml (the Baidu hosts to
 * query and the address bug reports go to).
 */
using System.IO;

namespace BLL.Client.Properties
{
    internal class Resources
    {
        internal static string StaticConfig
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("BLL.Client.Properties.StaticConfig.xml"))
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }
}
