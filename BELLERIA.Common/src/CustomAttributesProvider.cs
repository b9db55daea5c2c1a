/*
 * Loads a CustomAttributeCollection once, in the constructor, from the given file and answers
 * lookups by attribute key. Each lookup returns either the raw string or the value converted to
 * the type named in ConvertTypeName. A missing file only writes a debug message. The load error
 * text is discarded, so lookups then find nothing and return empty strings.
 */
using System;
using System.IO;
using BELLERIA;

namespace BELLERIA.Common
{

    public class CustomAttributesProvider : ICustomAttributesProvider
    {

        protected CustomAttributeCollection CAcollection = new CustomAttributeCollection();
        protected string attributesFileName_ = string.Empty;
        protected bool inited_ = false;

        public CustomAttributesProvider(string attributesFileName)
        {

            attributesFileName_ = attributesFileName;
            if (File.Exists(attributesFileName))
            {
                string error = string.Empty;
                CAcollection.Load(attributesFileName, ref error);
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("'" + attributesFileName + "' not found in '" + Environment.CurrentDirectory + "'");
            }
            // Set even when the file was missing or failed to load, so Initialized only shows that
            // construction finished.
            inited_ = true;
        }
        public ICustomAttribute AttributeByName(string settingName)
        {
            return (CAcollection.Find(settingName));
        }
        public string CustomAttributeGetString(string attributeName)
        {
            string ret = string.Empty;
            ICustomAttribute custAtt = AttributeByName(attributeName);
            if (custAtt != null)
            {
                ret = custAtt.Value;
            }
            return ret;
        }

        /// <summary>
        /// Returns an empty string rather than null when the key is not found. With ConvertTypeName
        /// "System.Int32", the value "42" gives a boxed 42; the value "abc" makes ChangeType throw,
        /// and the raw "abc" is returned. An unresolvable type name makes Type.GetType return null,
        /// and that case also falls back to the raw string.
        /// </summary>
        public object CustomAttributeGetTypedValue(string attributeName)
        {
            object ret = string.Empty;
            ICustomAttribute custAtt = AttributeByName(attributeName);
            if (custAtt != null)
            {
                if (!string.IsNullOrWhiteSpace(custAtt.ConvertTypeName))
                {
                    try
                    {
                        ret = Convert.ChangeType(custAtt.Value, Type.GetType(custAtt.ConvertTypeName));
                    }
                    catch
                    {
                        ret = custAtt.Value;
                    }
                }
                else
                {
                    ret = custAtt.Value;
                }
            }
            return ret;

        }

        public string AttributesFileName
        {
            get
            {
                return attributesFileName_;
            }
            // Changing the name does not reload; the collection still holds what the constructor
            // loaded.
            set
            {
                attributesFileName_ = value;
            }
        }

        public bool Initialized { get { return inited_; } }
    }
}
