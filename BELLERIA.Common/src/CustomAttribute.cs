/*
 * Holds the metadata and value of one named setting as plain fields behind an explicit
 * ICustomAttribute implementation, so its members can only be read or written through an
 * ICustomAttribute reference. The setters do no checking. CustomAttributeCollection fills these
 * objects from XML and writes them back, and CustomAttributesProvider reads Value and
 * ConvertTypeName from them.
 */
using BELLERIA;

namespace BELLERIA.Common
{
    /// <summary>
    /// The class has no public members of its own, so code holding a CustomAttribute variable must
    /// cast it to ICustomAttribute first.
    /// </summary>
    public  class CustomAttribute : ICustomAttribute
    {
        private string caption = string.Empty;
        /// <summary>
        /// Default kept when a loaded node has no changeEvent attribute or only a blank one,
        /// because Load assigns ChangeEvent only for non-blank text.
        /// </summary>
        private string changeEvent = "TextChanged";
        private string control = string.Empty;
        private string controlAssembly = string.Empty;
        private string controlPropertyValue = string.Empty;
        private string convertTypeName = string.Empty;
        private string description = string.Empty;
        private string key = string.Empty;
        /// <summary>
        /// Stays -1 until CustomAttributeCollection.Add stores the attribute, which overwrites it
        /// with the integer key used in the collection.
        /// </summary>
        private int order = -1;
        private string value_ = string.Empty;
        /// <summary>
        /// A single string, kept exactly as it was read, and written back unchanged into the
        /// ComboBoxValues XML attribute when the document is regenerated.
        /// </summary>
        private string comboBoxvalues_ = string.Empty;

        #region ICustomAttribute Members

        string ICustomAttribute.Caption
        {
            get
            {
                return this.caption;
            }
            set
            {
                this.caption = value;
            }
        }
        string ICustomAttribute.ChangeEvent
        {
            get
            {
                return this.changeEvent;
            }
            set
            {
                this.changeEvent = value;
            }
        }
        string ICustomAttribute.Control
        {
            get
            {
                return this.control;
            }
            set
            {
                this.control = value;
            }
        }
        string ICustomAttribute.ControlAssembly
        {
            get
            {
                return this.controlAssembly;
            }
            set
            {
                this.controlAssembly = value;
            }
        }
        string ICustomAttribute.ControlPropertyValue
        {
            get
            {
                return this.controlPropertyValue;
            }
            set
            {
                this.controlPropertyValue = value;
            }
        }
        string ICustomAttribute.ConvertTypeName
        {
            get
            {
                return this.convertTypeName;
            }
            set
            {
                this.convertTypeName = value;
            }
        }
        string ICustomAttribute.Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }
        string ICustomAttribute.Key
        {
            get
            {
                return this.key;
            }
            set
            {
                this.key = value;
            }
        }
        int ICustomAttribute.Order
        {
            get
            {
                return this.order;
            }
            set
            {
                this.order = value;
            }
        }
        /// <summary>
        /// Raw text of the setting; CustomAttributesProvider.CustomAttributeGetTypedValue may
        /// convert it to the type named by ConvertTypeName.
        /// </summary>
        string ICustomAttribute.Value
        {
            get
            {
                return this.value_;
            }
            set
            {
                this.value_ = value;
            }
        }

        string ICustomAttribute.ComboBoxValues
        {
            get
            {
                return this.comboBoxvalues_;
            }
            set
            {
                this.comboBoxvalues_ = value;
            }
        }
        #endregion

    }
}
