/*
 * Keeps custom attributes in a SortedList keyed by an integer order and maps them to and from an
 * XML file whose root element is "attributes". Each child element in that file is named by an
 * attribute's key, holds its value as text, and carries the metadata as XML attributes. Load
 * parses the file, rebuilds the list and keeps the parsed XmlDocument. Save has two paths: if no
 * usable document is held, it builds one from the list; otherwise it only writes current values
 * into the matching existing nodes. ClearXmlDocument forces the first path. Failures are reported
 * through a bool result and a ref error string.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;
using BELLERIA;

namespace BELLERIA.Common
{
    public class CustomAttributeCollection 
    {
        /// <summary>
        /// Created lazily by Collection with the default comparer; Load replaces it with a
        /// CaseInsensitiveComparer list, which still compares the integer keys numerically.
        /// </summary>
        private SortedList collection = null;
        /// <summary>
        /// Document last loaded or built; Save edits and writes this same instance rather than a
        /// fresh one.
        /// </summary>
        private XmlDocument xmldocument = null;

        public SortedList Collection
        {
            get
            {
                if (this.collection == null)
                {
                    this.collection = new SortedList();
                }
                return this.collection;
            }
        }

        /// <summary>
        /// Scans the values in ascending key order and returns the first one whose Key matches with
        /// case-sensitive Equals, or null when none does.
        /// </summary>
        public ICustomAttribute Find(string key)
        {
            foreach (ICustomAttribute att in Collection.Values)
            {
                if (att.Key.Equals(key))
                {
                    return att;
                }
            }
            return null;
        }
        /// <summary>
        /// Order is set before the insert, so it is already changed even when SortedList.Add throws
        /// on a duplicate key and the method returns false.
        /// </summary>
        public bool Add(int intKey,ICustomAttribute att)
        {
            bool ret = true;
            try
            {
                att.Order = intKey;
                this.Collection.Add(intKey, att);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Builds a new document from Collection: a declaration, then the root element with one
        /// child per attribute in ascending key order.
        /// </summary>
        private void CreateXmlDocument()
        {
            xmldocument = new XmlDocument();

            XmlNode node = xmldocument.CreateNode(XmlNodeType.XmlDeclaration, string.Empty, string.Empty);

            XmlNode document = xmldocument.CreateNode(XmlNodeType.Element, CustomAttributeConstants.ATTRIBUTES_NODE_KEY, string.Empty);
            // The declaration is appended before the root element so that it comes first in the
            // saved file.
            xmldocument.AppendChild(node);
            if (document != null)
            {
                foreach (ICustomAttribute att in Collection.Values)
                {
                    string Key = att.Key;
                    string Value = att.Value;
                    // The key becomes the element name, so it must be a valid XML name; CreateNode
                    // throws otherwise, and because Save calls this method outside its try block,
                    // that exception reaches Save's caller.
                    XmlNode attributeNode = xmldocument.CreateNode(XmlNodeType.Element, Key, string.Empty);


                    XMLHelper.NodeValueSet(attributeNode, Value);

                    DocumentNodeAddAttribute(xmldocument, ref attributeNode, CustomAttributeConstants.ATTRIBUTES_DESCRIPTION, att.Description);
                    DocumentNodeAddAttribute(xmldocument, ref attributeNode, CustomAttributeConstants.ATTRIBUTES_CAPTION, att.Caption);
                    DocumentNodeAddAttribute(xmldocument, ref attributeNode, CustomAttributeConstants.ATTRIBUTES_CONTROL, att.Control);
                    DocumentNodeAddAttribute(xmldocument, ref attributeNode, CustomAttributeConstants.ATTRIBUTES_CONTROL_PROPERTYVALUE, att.ControlPropertyValue);
                    DocumentNodeAddAttribute(xmldocument, ref attributeNode, CustomAttributeConstants.ATTRIBUTES_CONTROLASSEMBLY, att.ControlAssembly);
                    DocumentNodeAddAttribute(xmldocument, ref attributeNode, CustomAttributeConstants.ATTRIBUTES_CONTROL_CONVERTTYPENAME, att.ConvertTypeName);
                    DocumentNodeAddAttribute(xmldocument, ref attributeNode, CustomAttributeConstants.ATTRIBUTES_CONTROL_CHANGEEVENT, att.ChangeEvent);
                    DocumentNodeAddAttribute(xmldocument, ref attributeNode, CustomAttributeConstants.ATTRIBUTES_COMBOBOXVALUES, att.ComboBoxValues.ToString());
                    // Writes the collection key, which after a Load is the converted value rather
                    // than the order read from the file.
                    DocumentNodeAddAttribute(xmldocument, ref attributeNode, CustomAttributeConstants.ATTRIBUTES_ORDER, att.Order.ToString());

                    document.AppendChild(attributeNode);
                }
            }
            xmldocument.AppendChild(document);
        }
        /// <summary>
        /// SetNamedItem replaces any attribute that already has the same name, so one name never
        /// appears twice on a node.
        /// </summary>
        private void DocumentNodeAddAttribute(XmlDocument xmldocument, ref XmlNode node, string Name, string Value)
        {
            XmlNode attribute = xmldocument.CreateNode(XmlNodeType.Attribute, Name, string.Empty);
            attribute.Value = Value;
            node.Attributes.SetNamedItem(attribute);

        }

        public bool Load(string fileName,ref string error)
        {
            bool ret = false;
            // A missing file leaves both the collection and the document as they were, and the
            // error comes from the localized resource formatted with the file name.
            if (!File.Exists(fileName))
            {
                error = string.Format(BELLERIA.Common.ResourceManager.CustomAttributesProvider_ResourceManager.GetString(BELLERIA.Common.ResourceManager.CustomAttributesProvider_ResourceManager.ERROR_FILE_NOT_FOUND),fileName);
                return ret;
            }
            try
            {
                xmldocument = new XmlDocument();
                using (FileStream fs = new FileStream(fileName, FileMode.Open,FileAccess.Read,FileShare.Read))
                {
                    xmldocument.Load(fs); 
                }
                // If xmldocument.Load throws, the old collection is kept, but xmldocument has
                // already been replaced by the new, unloaded instance.
                this.collection = new SortedList(new CaseInsensitiveComparer());

                // A missing root element leaves node null; the resulting NullReferenceException is
                // caught below and reported as a false result.
                XmlNode node = xmldocument[CustomAttributeConstants.ATTRIBUTES_NODE_KEY];

                // This count includes non-element children such as comments, which the loop skips,
                // so it can be larger than the number of attributes.
                int attcount = node.ChildNodes.Count;
                foreach (XmlNode n in node.ChildNodes)
                {
                    if (n.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    string Key = n.Name;
                    string Value = XMLHelper.NodeValue(n);
                    ICustomAttribute att = new CustomAttribute();
                    att.Key = Key;
                    att.Value = Value;
                    att.Description = ReadAttribute(n, CustomAttributeConstants.ATTRIBUTES_DESCRIPTION);
                    att.Caption = ReadAttribute(n, CustomAttributeConstants.ATTRIBUTES_CAPTION);
                    att.Control = ReadAttribute(n, CustomAttributeConstants.ATTRIBUTES_CONTROL);
                    att.ControlPropertyValue = ReadAttribute(n, CustomAttributeConstants.ATTRIBUTES_CONTROL_PROPERTYVALUE);
                    att.ControlAssembly = ReadAttribute(n, CustomAttributeConstants.ATTRIBUTES_CONTROLASSEMBLY);
                    att.ConvertTypeName = ReadAttribute(n, CustomAttributeConstants.ATTRIBUTES_CONTROL_CONVERTTYPENAME);
                    att.ComboBoxValues = ReadAttribute(n, CustomAttributeConstants.ATTRIBUTES_COMBOBOXVALUES);
                  
                    string ChangeEvent = ReadAttribute(n, CustomAttributeConstants.ATTRIBUTES_CONTROL_CHANGEEVENT);
                    if (!string.IsNullOrWhiteSpace(ChangeEvent))
                    {
                        att.ChangeEvent = ChangeEvent;
                    }
                    string strOrder = ReadAttribute(n, CustomAttributeConstants.ATTRIBUTES_ORDER);
                    int order = -1;
                    int.TryParse(strOrder, out order);
                    // The order is inverted into the key: with three children whose orders are 1,
                    // 2 and 3, the keys are 2, 1 and 0, so the order-3 node comes first. A missing
                    // or unparsable order parses to 0, which gives key attcount. If two nodes end
                    // up with the same key, the second Add fails silently and that node is
                    // dropped.
                    att.Order = attcount - order;
                    this.Add(attcount - order, att);
                }

                ret = true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// After this call the next Save regenerates the file from Collection, so attributes added
        /// after Load and their metadata are written too.
        /// </summary>
        public void ClearXmlDocument()
        {
            xmldocument = null;
        }

        public bool Save( string fileName,ref string error)
        {
            bool ret = false;
            if (string.IsNullOrWhiteSpace(fileName))
            {
                // A relative name, so the file is resolved against the process's current
                // directory.
                fileName = "CustomAttributes.xml";
            }


            if (xmldocument == null || xmldocument[CustomAttributeConstants.ATTRIBUTES_NODE_KEY] == null)
            {
                CreateXmlDocument();
            }
            else
            {
                // Only node text is updated; metadata edits and attributes that have no existing
                // node are not written in this path.
                XmlNode node = xmldocument[CustomAttributeConstants.ATTRIBUTES_NODE_KEY];

                foreach (XmlNode n in node.ChildNodes)
                {
                    string Key = n.Name;
                    string Value = XMLHelper.NodeValue(n);

                    foreach (ICustomAttribute att in Collection.Values)
                    {
                        // Case-sensitive match, while the SortedList comparer ignores case; a node
                        // whose name differs only in case from an attribute key keeps its old
                        // text.
                        if (att.Key.Equals(Key))
                        {
                            XMLHelper.NodeValueSet(n, att.Value);
                            break;
                        }
                    }
                }
            }
            try
            {
                xmldocument.Save(fileName);
                ret = true;
            }
            catch (Exception ex)
            {
                // Write failures such as access or path errors become a false result with the
                // exception message.
                error = ex.Message;
            }
            return ret;
        }

        private string ReadAttribute(XmlNode n, string key)
        {
            string ret = string.Empty;
            // Returns an empty string when the attribute is absent, so callers can tell "absent"
            // from "blank" only through ChangeEvent's special handling.
            XmlAttribute att = n.Attributes[key];
            if (att != null)
            {
                ret = att.Value;
            }
            return ret;
        }

    }
}
