/*
 * Holds the saved state of one filter field: its name, whether it is checked, its value as XML
 * text and an optional binding to an environment variable. Each property is a plain get/set over a
 * private field. The constructor sets both strings to empty rather than null, so a new field's
 * name and value compare as "".
 */
using System;
using static BELLERIA.BLL.Common.EnvironmentHelper;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_User__GENERATED
{
    public class FilterDataFieldContainer
    {
        /// <summary>
        /// EnvironmentVariable starts as None: the field is not bound to an environment variable.
        /// </summary>
        public FilterDataFieldContainer()
        {
            // The name starts empty, so a field never given a name matches only a lookup for "".
            this.fieldName_ = String.Empty;
            this.checked_ = false;
            // The value is kept as XML text and is stored exactly as given; nothing here parses
            // it.
            this.xmlValue_ = String.Empty;
            this.environmentVariable_ = EnvironmentVariableType.None;
        }

        #region Attributes

        private String fieldName_;
        private Boolean checked_;
        private String xmlValue_;
        private EnvironmentVariableType environmentVariable_;

        public String FieldName
        {
            set
            {
                fieldName_ = value;
            }
            get
            {
                return fieldName_;
            }
        }

        public Boolean Checked
        {
            set
            {
                checked_ = value;
            }
            get
            {
                return checked_;
            }
        }

        public String XMLValue
        {
            set
            {
                xmlValue_ = value;
            }
            get
            {
                return xmlValue_;
            }
        }

        /// <summary>
        /// FilterDataContainer.Copy carries this binding over to the copy. AddOrReplaceField never
        /// sets it, so fields added there stay at None and existing fields keep their binding when
        /// updated.
        /// </summary>
        public EnvironmentVariableType EnvironmentVariable
        {
            set
            {
                environmentVariable_ = value;
            }
            get
            {
                return environmentVariable_;
            }
        }

        #endregion
    }
}
