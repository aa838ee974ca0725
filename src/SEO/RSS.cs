/*
 * Holds one site's title, a date string and a list of catalog entries (each a link plus a date),
 * and moves them to and from XML shaped SEO > site > title, dato, katalog(link, dato). One
 * constructor loads that shape from a given path. The other sets the title and today's long date
 * and writes a file at once through Opret, which names the file after the title.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace SEO
{
    class RSS
    {
        public string title = "";
        public string dato = "";
        public List<NYHED> linkkataloger = new List<NYHED>();

        #region constructors

        /// <summary>
        /// STI is not used here; Opret builds the path from title, and since the list is still
        /// empty the file holds only title and dato.
        /// </summary>
        public RSS(string Titel, string STI)
        {
            title = Titel;
            dato = System.DateTime.Now.ToLongDateString();

            Opret();
        }

        public RSS(string STI)
        {
            XmlTextReader reader = new XmlTextReader(STI);
            reader.XmlResolver = null;

            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(reader);
            }
            finally
            {
                reader.Close();
            }

            #region læs fra xml

            // Only elements named exactly SEO, then site, then katalog are read. Each site found
            // overwrites title and dato, so the last one wins, and its entries join the same list.
            for (int z = 0; z < xmlDoc.ChildNodes.Count; z++)
            {
                if (xmlDoc.ChildNodes[z].Name == "SEO")
                {
                    XmlNode SEO = xmlDoc.ChildNodes[z]; //root

                    for (int i = 0; i < SEO.ChildNodes.Count; i++)
                    {
                        if (SEO.ChildNodes[i].Name == "site")
                        {
                            XmlNode siteXmlNode = SEO.ChildNodes[i];

                            try
                            {
                                // If the child is missing, the indexer yields null, InnerText
                                // throws, and the empty catch keeps the earlier value.
                                title = siteXmlNode["title"].InnerText;
                            }
                            catch { }
                            try
                            {
                                dato = siteXmlNode["dato"].InnerText;
                            }
                            catch { }

                            for (int j = 0; j < siteXmlNode.ChildNodes.Count; j++)
                            {
                                XmlNode xmlNode = siteXmlNode.ChildNodes[j];

                                if (siteXmlNode.ChildNodes[j].Name == "katalog")
                                {
                                    NYHED katalog = new NYHED();

                                    try
                                    {
                                        // A missing link or dato leaves that field empty, but the
                                        // entry is still added.
                                        katalog.katalog = xmlNode["link"].InnerText;
                                    }
                                    catch { }
                                    try
                                    {
                                        katalog.dato = xmlNode["dato"].InnerText;
                                    }
                                    catch { }

                                    linkkataloger.Add(katalog);

                                }
                            }
                        }
                    }

                }
            }

            #endregion
        }

        #endregion

        #region opret

        public void Opret()
        {
            // For title "shop" this gives StartupPath\sites\shop.xml; the sites folder must
            // already exist.
            string STI = Application.StartupPath + "\\sites\\" + title + ".xml";

            XmlTextWriter writer = new XmlTextWriter(STI, Encoding.UTF8);
            try
            {
                writer.WriteStartDocument();

                writer.WriteStartElement("SEO");

                // site

                writer.WriteStartElement("site");

                writer.WriteElementString("title", title);
                writer.WriteElementString("dato", dato);

                // links

                for (int i = 0; i < linkkataloger.Count; i++)
                {
                    writer.WriteStartElement("katalog");

                    writer.WriteElementString("link", linkkataloger[i].katalog);
                    writer.WriteElementString("dato", linkkataloger[i].dato);

                    writer.WriteEndElement();
                }

                // These close site and then SEO, in reverse order of opening.
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndDocument();

                writer.Flush();
            }
            finally
            {
                writer.Close();
            }
        }

        #endregion
    }

    class NYHED
    {
        public string katalog = "";
        public string dato = "";
    }
}
