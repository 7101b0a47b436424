/*
 * Loads an XML settings file whose top-level appSettings element holds add entries. Callers can
 * read key/value pairs and insert or overwrite them in memory. The whole document is written back
 * to the same file only when Save is called.
 */
using System;
using System.Xml;
using System.Configuration;

namespace RalreTra.Controller.IO
{
    public class AppSettings
    {
        private ConfigXmlDocument cxd;
        private string filename;
        private XmlNode root;

        public AppSettings(string appSettingsFilename)
        {
            this.cxd = new ConfigXmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the file
            // references.
            this.cxd.XmlResolver = null;
            this.filename = appSettingsFilename;

            this.cxd.Load(this.filename);
            // Only the document's top-level children are searched, so appSettings must be the root
            // element; if none matches, root stays null and GetValue and SetValue cannot work.
            for (int i = 0; i < cxd.ChildNodes.Count; i++)
            {
                if (cxd.ChildNodes[i].Name.Equals("appSettings"))
                {
                    this.root = cxd.ChildNodes[i];
                    break;
                }
            }
        }

        public void Save()
        {
            this.cxd.Save(filename);
        }

        public string GetValue(string key)
        {
            for (int i = 0; i < this.root.ChildNodes.Count; i++)
            {
                // Each child is read as an element with key and value attributes; the comparison
                // is ordinal and case-sensitive, and the first match wins.
                if (this.root.ChildNodes[i].Attributes["key"].Value.Equals(key))
                {
                    return this.root.ChildNodes[i].Attributes["value"].Value;
                }
            }

            return null;
        }

        public void SetValue(string key, string value)
        {
            for (int i = 0; i < this.root.ChildNodes.Count; i++)
            {
                if (this.root.ChildNodes[i].Attributes["key"].Value.Equals(key))
                {
                    this.root.ChildNodes[i].Attributes["value"].Value = value;
                    return;
                }
            }

            // An unknown key gets a new add element at the end; nothing reaches the disk until
            // Save.
            XmlElement node = cxd.CreateElement("add");
            XmlAttribute  attr;
            attr = cxd.CreateAttribute("key");
            attr.Value = key;
            node.Attributes.Append(attr);
            attr = cxd.CreateAttribute("value");
            attr.Value = value;
            node.Attributes.Append(attr);

            this.root.AppendChild(node);
        }
    }
}
