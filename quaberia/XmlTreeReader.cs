using System;
using System.Xml;
namespace quaberia
{
	public class XmlTreeReader
	{
		/// <summary>
		/// Parses an XML string into an XmlTreeNode tree whose root has no parent.
		/// </summary>
		public static XmlTreeNode Parse(string xmlFile)
		{
			XmlDocument document = new XmlDocument();
			// A null resolver stops external entities and DTDs from being fetched while loading.
			document.XmlResolver = null;
			xmlFile = modifyXML(xmlFile);
			document.LoadXml(xmlFile);
			return XmlTreeReader.Parse(document.DocumentElement, null);
		}
		private static string modifyXML(string xml)
		{
			// Every ampersand is escaped, so entity references in the input reach the tree as
			// literal text such as "&alpha;" rather than being expanded.
			xml = xml.Replace("&", "&amp;");
			// The inline DTD declares amp so the escaped text still parses; the document element
			// name does not need to match "tX" for LoadXml.
			xml = "<?xml version='1.0' encoding=\"UTF-8\"?><!DOCTYPE tX[<!ENTITY amp \"&#38;\">]>" + xml;
			return xml;
		}
		private static XmlTreeNode Parse(XmlNode node, XmlTreeNode parent)
		{
			XmlTreeNode result = new XmlTreeNode();
			result.SetParent(parent);
			if (node.NodeType == XmlNodeType.Element)
			{
				result.SetName(node.Name);
			}
			else if (node.NodeType == XmlNodeType.Text)
			{
				result.SetText(node.InnerText);
			}
			if (node.Attributes != null)
			{
				foreach (XmlAttribute attribute in node.Attributes)
				{
					result.SetAttribute(attribute.Name, attribute.Value);
				}
			}
			foreach (XmlNode child in node.ChildNodes)
			{
				result.appendChild(XmlTreeReader.Parse(child, result));
			}
			return result;
		}
		public static void xmlSetText(XmlTreeNode node, string value)
		{
			node.SetText(value);
		}
		public static void xmlSetAttribute(XmlTreeNode node, string att, string value)
		{
			node.SetAttribute(att, value);
		}
		public static void xmlDeleteAttribute(XmlTreeNode node, string att)
		{
			node.RemoveAttribute(att);
		}
		public static void xmlDeleteChild(XmlTreeNode node, int index)
		{
			node.deleteChild(index);
		}
	}
	
}
