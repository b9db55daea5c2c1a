/*
 * Keeps the saved journal filters and turns them into XML text and back, under the root element
 * "CustomRoot". LoadSettings and GetSettings share one static serializer, built by whichever of
 * them runs first with the same root attribute, so text written by one is read back by the other.
 * Failures don't throw: loading gives null and saving gives an empty string. DeleteByKey removes
 * the first filter with a given key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml.Serialization;

using FDGUIInterfaces = BELLERIA.GUI.Win;
using FDCommonTypes = BELLERIA.GUI.Common.Types;
using FDCommonLayoutHelper = BELLERIA.BLL.Common.LayoutHelper;



namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint__GENERATED
{
    [XmlIncludeAttribute(typeof(FilterDataFieldContainer))]
    [XmlIncludeAttribute(typeof(FilterDataContainer))]
    [XmlIncludeAttribute(typeof(FilterDataContainerList))]

    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;

        #region Protected members

        /// <summary>
        /// May be null here, but the FilterList getter replaces null with an empty list.
        /// </summary>
        protected List<FilterDataContainer> filterList_ = null;
        private Boolean isFilterActive_ = false;

        #endregion

        #region Public members

        /// <summary>
        /// Creating the list on first read lets callers add filters or enumerate without a null
        /// check, even after the setter was given null.
        /// </summary>
        public List<FilterDataContainer> FilterList
        {
            get
            {
                if (filterList_ == null)
                    filterList_ = new List<FilterDataContainer>();

                return filterList_;
            }
            set { filterList_ = value; }
        }

        public Boolean IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }


        #endregion




        /// <summary>
        /// Loads settings for journal filter collections.
        /// </summary>
        /// <param name="settings">Settings in XML.</param>
        public static FilterDataContainerList LoadSettings(String settings)
        {
            try
            {
                // The root attribute is built on every call but only used when the shared
                // serializer does not exist yet.
                XmlRootAttribute attrs = new XmlRootAttribute();
                attrs.ElementName = "CustomRoot";
                XmlSerializer deserializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), attrs));
                TextReader reader = new StringReader(settings);
                // Returns a new list object; the instance fields of any existing list are not
                // touched.
                return (FilterDataContainerList)deserializer.Deserialize(reader);
            }
            catch (Exception)
            {
                // Malformed XML, a wrong root element or null text all end here, so callers must
                // check for null.
                return null;
            }
        }


        /// <summary>
        /// Returns settings for journal filter collections.
        /// </summary>
        public String GetSettings()
        {
            try
            {
                XmlRootAttribute attrs = new XmlRootAttribute();
                attrs.ElementName = "CustomRoot";
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), attrs));
                StringWriter strWriter = new StringWriter();
                // Serializes this object with the FilterList getter, so a null list is written as
                // an empty one.
                serializer.Serialize(strWriter, this);
                return strWriter.ToString();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                // On failure the error message only goes to the debug output; passing the empty
                // result to LoadSettings returns null.
                return String.Empty;
            }


        }//public String GetSettings()



        /// <summary>
        /// Removing inside the foreach only works because the loop breaks straight after; going on
        /// would make the enumerator throw InvalidOperationException. Returns true only when some
        /// filter's key matched, and a second filter with the same key stays in the list.
        /// </summary>
        public bool DeleteByKey(String Key2Delete)
        {
            bool retValue = false;

            foreach (FilterDataContainer fdc in FilterList)
            {
                if (fdc.Key == Key2Delete)
                {
                    FilterList.Remove(fdc);
                    retValue = true;
                    break;
                }
            }

            return retValue;
        }


    }//public class FilterDataContainerList
}//namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint__GENERATED
