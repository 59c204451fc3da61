/*
 * Wraps one XmlDocument shared by every method. The constructor gives it an XML 1.0 UTF-8
 * declaration, the load methods replace its content, the query, attribute and append methods read
 * or change it, and ToXml returns it as a string. The path-based methods go through
 * SelectSingleNode or SelectNodes, and both return null for a null or empty path rather than
 * evaluating an XPath.
 */
using System;
using System.Xml;

namespace sellaVio.UtilityHelper
{
    public class XMLHealper
    {
        public XMLHealper()
        {
            // With no resolver set, external resources referenced by loaded XML, such as a DTD,
            // are not fetched.
            doc.XmlResolver = null;
            // The declaration comes first, so an Append with an empty parent path places the root
            // element after it. An XmlDocument allows only one root element, so a second
            // root-level append throws.
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(dec);
        }

        XmlDocument doc = new XmlDocument();

        public void loadFromUrl(string url)
        {
            // Load and LoadXml discard the current content, including the constructor's
            // declaration, so the document then holds only what the source contains.
            doc.Load(url);
        }

        public void loadFromXmlString(string xmlStr)
        {
            doc.LoadXml(xmlStr);
        }

        /// <summary>
        /// 选择节点列表
        /// </summary>
        /// <param name="nodePath">路径</param>
        /// <returns>节点</returns>
        public XmlNodeList SelectNodes(string nodePath)
        {
            // A null or empty path yields null, so the SelectNode overload that takes a path
            // treats it like an empty result.
            if (string.IsNullOrEmpty(nodePath))
            {
                return null;
            }
            XmlNodeList nodeList = doc.SelectNodes(nodePath);
            return nodeList;
        }

        /// <summary>
        /// 从XPath语句结果中选择节点
        /// </summary>
        /// <param name="list">XPath返回结果列表</param>
        /// <param name="nodeName">节点名</param>
        /// <returns>节点</returns>
        public XmlNode SelectNode(XmlNodeList list, string nodeName)
        {
            XmlNode xnNode = null;

            // Returns the first node in list order whose Name matches nodeName exactly, using
            // case-sensitive ordinal comparison. It returns null if the list is empty or nothing
            // matches.
            foreach (XmlNode xn in list)
            {
                if (xn.Name.Equals(nodeName))
                {
                    xnNode = xn;
                    break;
                }
            }

            return xnNode;
        }

        /// <summary>
        /// 从XPath语句结果中选择节点
        /// </summary>
        /// <param name="nodeListPath">节点列表路径</param>
        /// <param name="nodeName">节点名</param>
        /// <returns>节点</returns>
        public XmlNode SelectNode(string nodeListPath, string nodeName)
        {
            XmlNodeList nodeList = SelectNodes(nodeListPath);
            if (object.Equals(nodeList, null) || nodeList.Count == 0)
            {
                return null;
            }
            XmlNode xnNode = null;
            foreach (XmlNode xn in nodeList)
            {
                if (xn.Name.Equals(nodeName))
                {
                    xnNode = xn;
                    break;
                }
            }
            return xnNode;
        }

        /// <summary>
        /// 选择一个节点
        /// </summary>
        /// <param name="nodeXPath">节点路径</param>
        /// <returns>节点</returns>
        public XmlNode SelectSingleNode(string nodeXPath)
        {
            if (string.IsNullOrEmpty(nodeXPath))
            {
                return null;
            }
            return doc.SelectSingleNode(nodeXPath);
        }

        /// <summary>
        /// 选择属性列表
        /// </summary>
        /// <param name="nodePath">节点路径</param>
        /// <returns>属性列表</returns>
        public XmlAttributeCollection SelectAttributes(string nodePath)
        {
            // Returns null when the path is empty or matches nothing. XmlNode.Attributes is itself
            // null for nodes that are not elements.
            XmlNode node = SelectSingleNode(nodePath);
            if (object.Equals(node, null))
            {
                return null;
            }
            return node.Attributes;
        }

        /// <summary>
        /// 选择指定的属性
        /// </summary>
        /// <param name="nodePath">节点路径</param>
        /// <param name="attributeName">属性名</param>
        /// <returns>属性</returns>
        public XmlAttribute SelectAttribute(string nodePath, string attributeName)
        {
            XmlNode node = SelectSingleNode(nodePath);
            if (object.Equals(node, null))
            {
                return null;
            }
            // The name indexer gives null when the node lacks that attribute, so a missing node
            // and a missing attribute both produce null.
            return node.Attributes[attributeName];
        }

        /// <summary>
        /// 选择属性
        /// </summary>
        /// <param name="attribute">属性对象</param>
        /// <returns>属性值字符串</returns>
        public string SelectAttributeValue(XmlAttribute attribute, string attributeName)
        {
            // attributeName is not used here; the result comes only from the attribute object.
            if (object.Equals(attribute, null))
            {
                return null;
            }
            return attribute.Value;
        }

        /// <summary>
        /// 从指定节点中选择指定属性
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attributeName">属性名</param>
        /// <returns>属性值字符串</returns>
        public string SelectAttributesFromNode(XmlNode node, string attributeName)
        {
            // A null node gives null, and the value is read straight from the named attribute.
            if (object.Equals(node, null))
            {
                return null;
            }
            return node.Attributes[attributeName].Value;
        }

        /// <summary>
        /// 设置指定节点的属性值
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="attributeName">属性名</param>
        public void SetAttributeValue(XmlNode node, string attributeName, string value)
        {
            if (object.Equals(node, null))
            {
                return;
            }
            // This only updates an attribute already on the node and never adds one. A null node
            // returns without change.
            node.Attributes[attributeName].Value = value;
        }

        /// <summary>
        /// 设置指定节点的属性值
        /// </summary>
        /// <param name="nodeXPath">节点路径</param>
        /// <param name="attributeName">属性名</param>
        public void SetAttributeValue(string nodeXPath, string attributeName, string value)
        {
            // The node is resolved through SelectSingleNode, so an empty path or no match returns
            // silently.
            XmlNode node = SelectSingleNode(nodeXPath);
            if (object.Equals(node, null))
            {
                return;
            }
            node.Attributes[attributeName].Value = value;
        }

        /// <summary>
        /// 从指定节点中选择指定属性
        /// </summary>
        /// <param name="nodeXPath">节点路径</param>
        /// <param name="attributeName">属性名</param>
        /// <returns>属性值字符串</returns>
        public string SelectAttributesFromNode(string nodeXPath, string attributeName)
        {
            XmlNode node = SelectSingleNode(nodeXPath);
            if (object.Equals(node, null))
            {
                return null;
            }
            return node.Attributes[attributeName].Value;
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="nodeParentPath">父节点路径</param>
        /// <param name="nodeName">要添加的节点名字</param>
        /// <param name="nodeValue">要添加的节点值</param>
        /// <param name="mapAttributes">节点属性哈希表</param>
        /// <returns>刚添加的节点对象</returns>
        public XmlElement Append(string nodeParentPath, string nodeName, string nodeValue, System.Collections.Hashtable mapAttributes)
        {
            XmlNode node = null;
            XmlElement xe = null;
            // The element gets its text and attributes before it is attached. Keys and values are
            // written with ToString, in Hashtable enumeration order, which need not match the
            // order they were added.
            xe = doc.CreateElement(nodeName);
            xe.InnerText = nodeValue;
            if (!object.Equals(mapAttributes, null))
            {
                foreach (System.Collections.DictionaryEntry attr in mapAttributes)
                {
                    xe.SetAttribute(attr.Key.ToString(), attr.Value.ToString());
                }
            }

            // An empty parent path attaches the element to the document itself as root. Otherwise
            // it becomes the last child of the first node the XPath matches.
            if (string.IsNullOrEmpty(nodeParentPath))
            {
                doc.AppendChild(xe);
            }
            else
            {
                node = SelectSingleNode(nodeParentPath);
                node.AppendChild(xe);
            }

            return xe;
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="nodeName">要添加的节点名字</param>
        /// <param name="mapAttributes">节点属性哈希表</param>
        /// <returns>刚添加的节点对象</returns>
        public XmlElement Append(string nodeName, string nodeValue, System.Collections.Hashtable mapAttributes)
        {
            return Append(string.Empty, nodeName, nodeValue, mapAttributes);
        }

        /// <summary>
        /// 添加节点无属性
        /// </summary>
        /// <param name="nodeName">要添加的节点名字</param>
        /// <param name="nodeValue">要添加的节点值</param>
        /// <returns>刚添加的节点对象</returns>
        public XmlElement Append(string nodeName, string nodeValue)
        {
            // Both short overloads pass an empty parent path, so they always append at document
            // level and create the root element.
            return Append(string.Empty, nodeName, nodeValue, null);
        }

        /// <summary>
        /// 将XML对象转成字符串
        /// </summary>
        public string ToXml()
        {
            // InnerXml returns the markup of every child node, including the declaration, without
            // added indentation.
            return doc.InnerXml;
        }
    }
}
