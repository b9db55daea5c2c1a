/*
 * Turns the preset list into XML text and back under the root element "CustomRoot", and deletes a
 * preset by its key. On a single preset it adds or updates a field by name and makes a copy.
 * LoadSettings and GetSettings share one static serializer, built by whichever of them runs first.
 * Errors do not propagate: a failed load returns null and a failed save returns an empty string
 * after writing the message to debug output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_User__GENERATED
{
    public partial class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        /// <summary>
        /// This method returns null for any exception, for example malformed XML, a root element
        /// other than CustomRoot, or a null string (StringReader rejects null). Callers must treat
        /// null as "no settings".
        /// </summary>
        public static FilterDataContainerList LoadSettings(String settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";

                // The serializer is built only once, so the root attribute passed on the first
                // call is the one that stays. GetSettings builds the same CustomRoot root, which
                // lets text saved there load here.
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

                StringReader reader = new StringReader(settings);
                return (FilterDataContainerList)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This method produces the text that LoadSettings reads back, or an empty string if
        /// serialization throws.
        /// </summary>
        public String GetSettings()
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";

                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

                StringWriter writer = new StringWriter();

                serializer.Serialize(writer, this);
                return writer.ToString();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);

                return String.Empty;
            }
        }

        /// <summary>
        /// This method removes only the first preset whose Key equals the given key and returns
        /// true when it removed one. It returns false when no preset matches, including when the
        /// list is empty.
        /// </summary>
        public Boolean DeleteByKey(String Key2Delete)
        {
            Boolean isChanged = false;

            foreach (FilterDataContainer filterPreset in FilterList)
            {
                if (filterPreset.Key == Key2Delete)
                {
                    FilterList.Remove(filterPreset);
                    isChanged = true;
                    // The loop has to stop here: changing the list while the foreach is still
                    // enumerating it would make the next step throw InvalidOperationException.
                    break;
                }
            }

            return isChanged;
        }
    }

    public partial class FilterDataContainer
    {
        /// <summary>
        /// This method updates a field by name or appends it. Every existing field whose name
        /// matches gets the new Checked and XML values (the loop has no break, so duplicates are
        /// all updated), and their EnvironmentVariable is left as it was. Only when no field
        /// matches is the prepared field appended, and that field has EnvironmentVariable None.
        /// </summary>
        public void AddOrReplaceField(String Name, Boolean Checked, String XMLData)
        {
            FilterDataFieldContainer fdc = new FilterDataFieldContainer();
            fdc.Checked = Checked;
            fdc.FieldName = Name;
            fdc.XMLValue = XMLData;

            // The list is created here because FilterFieldsList can be null, for example on a
            // preset deserialized without fields.
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            Boolean found = false;

            foreach (FilterDataFieldContainer _fdc in filterFieldsList_)
            {
                if (_fdc.FieldName == Name)
                {
                    _fdc.Checked = Checked;
                    _fdc.XMLValue = XMLData;
                    found = true;
                }
            }

            if (!found)
            {
                filterFieldsList_.Add(fdc);
            }
        }

        /// <summary>
        /// This method builds a separate preset from this one. The copy gets a new GUID key, so
        /// DeleteByKey can tell it apart from the source. Its name gets "1" appended, for example
        /// "Active users" becomes "Active users1". It keeps ReadOnly, starts with FilterActivated
        /// false, and gets a new field object for each field, so editing the copy does not change
        /// the original.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer filterPreset = new FilterDataContainer();
            filterPreset.key_ = Guid.NewGuid().ToString();
            filterPreset.readOnly_ = this.readOnly_;
            filterPreset.name_ = this.name_ + "1";
            filterPreset.filterActivated_ = false;
            filterPreset.filterFieldsList_ = new List<FilterDataFieldContainer>();

            // A source with no field list is given an empty one here, so copying also changes the
            // source.
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            foreach (FilterDataFieldContainer _fdc in filterFieldsList_)
            {
                FilterDataFieldContainer fdc = new FilterDataFieldContainer();
                fdc.XMLValue = _fdc.XMLValue;
                fdc.FieldName = _fdc.FieldName;
                fdc.EnvironmentVariable = _fdc.EnvironmentVariable;
                fdc.Checked = _fdc.Checked;

                filterPreset.filterFieldsList_.Add(fdc);
            }

            return filterPreset;
        }
    }
}
