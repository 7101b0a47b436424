/*
 * Keeps a flat list of add elements, each with a key and a value attribute, under an appSettings
 * element of an XML document. The document is loaded from the file or built in memory, and is
 * written back only through Save. Lookups scan the children in document order and take the first
 * match, so a duplicate key is hidden behind an earlier one.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml;

namespace NorvoNia {
	public class AppSettings
	{
		private ConfigXmlDocument cxd;
		private string filename;
		private XmlNode root;
		/// <summary>
		/// If the file exists, root is the first top-level node named appSettings. Otherwise a new
		/// document gets an appSettings element with an XML declaration inserted before it, and
		/// nothing reaches the disk until Save.
		/// </summary>
		public AppSettings(string appSettingsFilename) {
			this.cxd	 = new ConfigXmlDocument();
			this.filename = appSettingsFilename;

			int i;
			if(File.Exists(this.filename)) {
				cxd.Load(this.filename);
				for(i=0;i<cxd.ChildNodes.Count;i++) {
					if(cxd.ChildNodes[i].Name.Equals("appSettings")) {
						this.root = cxd.ChildNodes[i];
						break;
					}
				}
			} else {
				XmlElement elem = cxd.CreateElement("appSettings");
				cxd.AppendChild(elem);	
				root = this.root = cxd.FirstChild;
				XmlDeclaration xmldecl;
				xmldecl = cxd.CreateXmlDeclaration("1.0", "ISO-8859-1", "yes");
				cxd.InsertBefore(xmldecl, cxd.DocumentElement);
			}
		}

		public void Save() {
			cxd.Save(this.filename);
		}
		public string GetValue(string key) {
			for(int i=0;i<root.ChildNodes.Count;i++) {
				if(root.ChildNodes[i].Attributes["key"].Value.Equals(key)) {
					return root.ChildNodes[i].Attributes["value"].Value;
				}
			}
			return null;
		}
		public void RemoveNode(string key) => this.RemoveNode(key, false);
		/// <summary>
		/// With removeAll true, i-- makes up for the shift of later siblings after a removal, so
		/// the node that moves into the same index is checked next. Otherwise only the first match
		/// is removed.
		/// </summary>
		public void RemoveNode(string key, bool removeAll) {
			for(int i=0;i<root.ChildNodes.Count;i++) {
				if(root.ChildNodes[i].Attributes["key"].Value.Equals(key)) {
					this.root.RemoveChild(root.ChildNodes[i]);
					if(!removeAll) break;
					i--;
				}
			}
		}
		public void AppendValue(string key, string value) {
			XmlElement elem = this.cxd.CreateElement("add");
			XmlAttribute att = this.cxd.CreateAttribute("key");
			att.Value = key;
			elem.Attributes.Append(att);
			att = this.cxd.CreateAttribute("value");
			att.Value = value;
			elem.Attributes.Append(att);

			root.AppendChild(elem);
		}
		public bool SetValue(string key, string value) => this.SetValue(key, value, true);
		/// <summary>
		/// Returns true when the key already existed, changing its value only if overrideValue is
		/// true, and false when a new entry was appended. With overrideValue false this adds a
		/// missing key and leaves an existing one alone.
		/// </summary>
		public bool SetValue(string key, string value, bool overrideValue) {
			for(int i=0;i<root.ChildNodes.Count;i++) {
				if(root.ChildNodes[i].Attributes["key"].Value.Equals(key)) {
					if(overrideValue) this.root.ChildNodes[i].Attributes["value"].Value = value;				
					return true;
				}
			}
			this.AppendValue(key, value);
			return false;
		}
	}
}
