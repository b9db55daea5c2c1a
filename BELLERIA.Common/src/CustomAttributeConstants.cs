/*
 * Names of the XML root element and the node attributes that CustomAttributeCollection reads and
 * writes.
 */
namespace BELLERIA.Common
{
    public static class CustomAttributeConstants
    {
        public static string ATTRIBUTES_NODE_Value = "value";
        /// <summary>
        /// Root element looked up by Load and Save and created by CreateXmlDocument.
        /// </summary>
        public static string ATTRIBUTES_NODE_KEY = "attributes";
        public static string ATTRIBUTES_DESCRIPTION = "description";
        public static string ATTRIBUTES_CAPTION = "caption";
        public static string ATTRIBUTES_CONTROLASSEMBLY = "controlAssembly";
        public static string ATTRIBUTES_CONTROL = "control";
        public static string ATTRIBUTES_CONTROL_PROPERTYVALUE = "controlPropertyValue";
        public static string ATTRIBUTES_CONTROL_CHANGEEVENT = "changeEvent";
        public static string ATTRIBUTES_ORDER = "order";
        /// <summary>
        /// XML attribute names are case-sensitive, so files must spell this one exactly as
        /// "ComboBoxValues".
        /// </summary>
        public static string ATTRIBUTES_COMBOBOXVALUES = "ComboBoxValues";
        public static string ATTRIBUTES_CONTROL_CONVERTTYPENAME = "convertTypeName";
    }
}
