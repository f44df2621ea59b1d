/*
 * Holds MenuList entries in a dictionary keyed by each entry's path. It implements XML
 * serialization itself: each entry is written as its own MenuList element, and ReadXml
 * deserializes child elements one at a time and adds them under their path.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MenuListNS
{
	public class SerMenuList : DictionaryBase, System.Xml.Serialization.IXmlSerializable
	{
		private System.Xml.Serialization.XmlSerializer m_xmlSerializer;
		protected System.Xml.Serialization.XmlSerializer Serializer
		{
			get
			{
				if(m_xmlSerializer == null)
				{
					// Created on first use and then reused for every entry that is read or
					// written.
					m_xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(MenuList));
				}
				return m_xmlSerializer;
			}
		}

		public MenuList this[string key]
		{
			// Returns null when the key is missing or the stored value is not a MenuList.
			get { return Dictionary[key] as MenuList; }
		}

		public void Add(MenuList entity)
		{
			// A duplicate path throws, because the key comes from entity.path.
			Dictionary.Add( entity.path , entity);
		}

		public bool ContainsKey(string key)
		{
			return Dictionary.Contains(key);
		}

		public ICollection Keys
		{
			get { return Dictionary.Keys; }
		}

		public ICollection Values
		{
			get { return Dictionary.Values; }
		}


		// IXmlSerializable members
		public void WriteXml(XmlWriter writer)
		{
			// Writes only the entries. The enclosing element is written by the caller.
			foreach (System.String key in Dictionary.Keys)
			{
				Serializer.Serialize(writer,Dictionary[key]);
			}
		}

		public void ReadXml(XmlReader reader)
		{
			bool wasEmpty = reader.IsEmptyElement;
			reader.Read();
			// A self-closing element has no children and no end tag to consume.
			if (wasEmpty)
			{
				return;
			}
			while(reader.NodeType != System.Xml.XmlNodeType.EndElement)
			{
				MenuList entity = Serializer.Deserialize(reader) as MenuList;
				// Skips whitespace so that the loop condition sees the closing element.
				reader.MoveToContent();
				Dictionary.Add(entity.path,entity);
			}
			reader.ReadEndElement();
		}

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}
	}

	public class MenuList
	{
		public MenuList() { }
		public MenuList(string key)
		{
			path = key;
		}
		public string path;
		public bool tomenu;
		public string menupath;
	}
}
