/*
 * Reads and writes attribute and text values on System.Xml nodes, returning an empty string on the
 * read path when a node, attribute or value is missing. The object overloads return empty for null
 * or non-node input and otherwise pass the cast node to the typed overloads.
 */
using System.Xml;
namespace BELLERIA.Common
{
    public static class XMLHelper
    {
        public static string AttributeValue(object xml_element, string name)
        {
            if (xml_element == null)
                return string.Empty;
            else if (xml_element is XmlNode)
            {
                return AttributeValue((XmlNode)xml_element, name);
            }
            else
                return string.Empty;
        }
        public static string AttributeValue(XmlNode n, string name)
        {
            // Stays empty when the node has no attribute collection, as non-element nodes do, or
            // lacks the named attribute; the empty catch turns any exception into an empty result.
            string re = string.Empty;
            try
            {

                if (n.Attributes != null)
                {
                    System.Xml.XmlAttribute attr = n.Attributes[name];
                    if (attr != null)
                    {
                        re = attr.Value;
                    }
                }
            }
            catch { }
            return re;
        }

        public static string NodeValue(object xml_element)
        {
            if (xml_element == null)
                return string.Empty;
            else if (xml_element is XmlNode)
            {
                return NodeValue((XmlNode)xml_element);
            }
            else
                return string.Empty;
        }
        public static string NodeValue(XmlNode n)
        {
            string re = string.Empty;
            // An element such as <a>x</a> has a null Value, so the branch below returns x, the
            // Value of its first child only.
            if (!string.IsNullOrWhiteSpace(n.Value))
            {
                re = n.Value;
            }
            else
            {
                if (n.ChildNodes.Count > 0)
                {
                    re = n.ChildNodes[0].Value;
                }
            }
            return re;
        }

        public static void NodeValueSet(XmlNode n, object value)
        {

            // Setting only the first child's value keeps any later children, which InnerText would
            // replace.
            if (n.ChildNodes.Count > 0)
            {
                n.ChildNodes[0].Value = value.ToString();
            }
            else
            {
                n.InnerText = value.ToString();
            }
        }

        public static void AppendAttribute(ref XmlNode node, string name, string value)
        {

            if (node != null && !string.IsNullOrWhiteSpace(name))
            {
                // The attribute is created by the node's own document, because an attribute must
                // belong to the same document as the node it is added to.
                System.Xml.XmlAttribute attr = node.OwnerDocument.CreateAttribute(name); attr.Value = value;
                node.Attributes.Append(attr);

            }
        }
    }
}
