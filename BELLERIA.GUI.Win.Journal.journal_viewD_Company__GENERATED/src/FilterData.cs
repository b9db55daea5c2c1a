using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Company__GENERATED
{
    /// <summary>
    /// These types are written as XML, so public members need public getters and setters and a
    /// parameterless constructor.
    /// </summary>
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
	public class FilterDataContainerList
	{
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        /// <summary>
        /// List
        /// </summary>
        protected List<FilterDataContainer> filterList_ = null;


        /// <summary>
        /// List of filters
        /// </summary>
        public List<FilterDataContainer> FilterList
        {
            get
            {
                // A null list, including one left null by the setter or by deserialization, is
                // replaced by an empty list on first read, so this getter never returns null.
                if (this.filterList_ == null)
                    this.filterList_ = new List<FilterDataContainer>();

                return this.filterList_;
            }
            set { this.filterList_ = value; }
        }

        private bool isFilterActive_ = false;
        public bool IsFilterActive
        {
            get { return this.isFilterActive_; }
            set { this.isFilterActive_ = value; }
        }
        /// <summary>
        /// Creates an object from XML serialized string. Null if not success.
        /// </summary>
        /// <param name="settings">XML string</param>
        /// <returns>object or Null if not success</returns>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                System.Xml.Serialization.XmlRootAttribute xmlRootAttribute = new System.Xml.Serialization.XmlRootAttribute();
                // LoadSettings and GetSettings must use the same root name, or text written by one
                // cannot be read by the other.
                xmlRootAttribute.ElementName = "CustomRoot";

                XmlSerializer mySerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRootAttribute));

                System.IO.StringReader sr = new System.IO.StringReader(settings);
                // Any error, including null input or text in an older layout, yields null rather
                // than an exception, so callers must check for null.
                return (FilterDataContainerList)mySerializer.Deserialize(sr);
            }
            catch (Exception)
            {
                // the settings file can be the old one. So the structure doesn't match the new format.
                return null;
            }

        }
        /// <summary>
        /// Returns a string with this object xml serialized
        /// </summary>
        /// <returns>string</returns>
        public string GetSettings()
        {
                        
            try
            {
                // Create an instance of the XmlSerializer class;
                // specify the type of object to serialize.
                System.Xml.Serialization.XmlRootAttribute xmlRootAttribute = new System.Xml.Serialization.XmlRootAttribute();
                xmlRootAttribute.ElementName = "CustomRoot";

                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRootAttribute));
                System.IO.StringWriter sw = new System.IO.StringWriter();
                // Serialize this instance of the FilterDataContainerList class.
                serializer.Serialize(sw, this);
                return sw.ToString();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                // On failure an empty string is returned, which LoadSettings turns into null.
                return string.Empty;
            }
        }

        
        /// <summary>
        /// Deletes the entry with the specified Key
        /// </summary>
        /// <param name="Key2Delete">Key to Delete</param>
        /// <returns>true if success</returns>
        public bool DeleteByKey(string Key2Delete)
        {
            bool res = false;
            // Only the first entry with a matching key is removed; the break is needed because
            // changing the list during foreach would throw on the next step.
            foreach (FilterDataContainer fdc in this.FilterList)
            {
                if (fdc.Key == Key2Delete)
                {
                    this.FilterList.Remove(fdc);
                    res = true;
                    break;
                }
            }

            return res;
        }




        public FilterDataContainerList()
        {
        }
    }

    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
        /// <summary>Key</summary>
        private string key_ = string.Empty;
        public string Key
        {
            get { return this.key_; }
            set { this.key_ = value; }
        }

        /// <summary>Filter name</summary>
        private string name_ = string.Empty;
        public string Name
        {
            get { return this.name_; }
            set { this.name_ = value; }
        }

        /// <summary>Flag indicates readonly filter</summary>
        private bool readOnly_ = false;
        public bool ReadOnly
        {
            get { return this.readOnly_; }
            set { this.readOnly_ = value; }
        }

        /// <summary>Flag indicates filter is active</summary>
        private bool filterActivated_ = false;
        public bool FilterActivated
        {
            get { return this.filterActivated_; }
            set { this.filterActivated_ = value; }
        }

        /// <summary>
        /// List
        /// </summary>
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
        /// <summary>
        /// List of filters
        /// </summary>
        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get
            {
                // Unlike FilterList, this can return null until a field is added or the list is
                // set.
                return this.filterFieldsList_;
            }
            set { this.filterFieldsList_ = value; }
        }

        /// <summary>
        /// Adds the specified data to the list of fields
        /// </summary>
        /// <param name="Name">Field Name</param>
        /// <param name="Checked">Checked</param>
        /// <param name="XMLData">XMLData</param>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer fdfc = new FilterDataFieldContainer();
            fdfc.Checked = Checked;
            fdfc.FieldName=Name;
            fdfc.XMLValue=XMLData;

            if (this.filterFieldsList_ == null)
                this.filterFieldsList_ = new System.Collections.Generic.List<FilterDataFieldContainer>();

            bool AddToConllection=false;
            // Every entry with this name is updated, duplicates included; the new object is added
            // only when none matched.
            foreach (FilterDataFieldContainer fdc in this.filterFieldsList_)
            {
                if (fdc.FieldName==Name)
                {
                    fdc.Checked = Checked;
                    fdc.XMLValue  = XMLData;
                    AddToConllection=true;
                }
            }

            if(!AddToConllection)
            {
                this.filterFieldsList_.Add(fdfc);
            }

        }


        ///Copies Filter
        public FilterDataContainer Copy ()
        {
            FilterDataContainer target=new FilterDataContainer ();
            // The copy gets a fresh key, so DeleteByKey on the copy never removes the source
            // entry.
            target.key_=Guid.NewGuid().ToString();
            target.readOnly_=this.readOnly_;
            // A "1" is appended to the name, so copying "Main" gives "Main1" and copying that
            // gives "Main11".
            target.name_=this.name_+"1";
            // A copy always starts inactive, whatever the state of the source.
            target.filterActivated_=false;

            target.filterFieldsList_ = new System.Collections.Generic.List<FilterDataFieldContainer>();
            if (this.filterFieldsList_ == null)
                this.filterFieldsList_ = new System.Collections.Generic.List<FilterDataFieldContainer>();
            foreach (FilterDataFieldContainer fdc in this.filterFieldsList_)
            {
                // Fields are copied one by one, so edits to the copy's fields do not reach the
                // source.
                FilterDataFieldContainer ff=new FilterDataFieldContainer();
                ff.XMLValue=fdc.XMLValue;
                ff.FieldName=fdc.FieldName;
                ff.EnvironmentVariable=fdc.EnvironmentVariable;
                ff.Checked =fdc.Checked;
                target.filterFieldsList_.Add(ff);
            }
       
            return target;   
        }


		public FilterDataContainer()
		{
		}

		
	}
}
