/*
 * Holds one named, saved filter for the journal: a key, a display name, read-only and activation
 * flags, and a list of per-field settings matched by field name. Public read/write properties let
 * XmlSerializer store it inside FilterDataContainerList. AddOrReplaceField adds no second entry
 * for a name already present, and Copy makes an independent duplicate under a fresh key.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Vrabote_GENERATED
{
   [XmlInclude(typeof(FilterDataFieldContainer))]
   [XmlInclude(typeof(FilterDataContainer))]
   public class FilterDataContainer
   {
      public string Key
      {
          get
          {
             return key_;
          }
          set
          {
             key_ = value;
          }
      }
      public string Name
      {
          get
          {
              return name_;
          }
          set
          {
             name_ = value;
         }
      }
      public bool ReadOnly
      {
          get
          {
             return readOnly_;
          }
          set
          {
             readOnly_ = value;
          }
      }

      public bool FilterActivated
      {
          get
          {
             return filterActivated_;
          }
          set
          {
             filterActivated_ = value;
          }
      }
      public List<FilterDataFieldContainer> FilterFieldsList
      {
          get
          {
             return filterFieldsList_;
          }
          set
          {
             filterFieldsList_ = value;
          }
      }
      
        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;


        /// <summary>
        /// Updates every existing field whose FieldName equals Name with the new Checked and
        /// XMLData values; only when none matched is the prepared fc appended. A null list is
        /// created first, so this works on a freshly constructed container.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer fc = new FilterDataFieldContainer();
            fc.Checked = Checked;
            fc.FieldName = Name;
            fc.XMLValue = XMLData;
            if(filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            // Becomes true once any match has been updated; while it stays false, fc is appended
            // after the loop.
            bool needAddNew = false;

            foreach(FilterDataFieldContainer filterField in filterFieldsList_)
            {
                if(filterField.FieldName == Name)
                {
                    filterField.Checked = Checked;
                    filterField.XMLValue = XMLData;
                    needAddNew = true;
                }
            }

            if(!needAddNew)
            {
                filterFieldsList_.Add(fc);
            }
        }

        /// <summary>
        /// Returns a duplicate with a new GUID key, the name with "1" appended ("Open" becomes
        /// "Open1"), the same read-only flag and FilterActivated reset to false. Each field is
        /// cloned into a new object, so editing the copy leaves this container's fields unchanged.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer newFilterDataContainer = new FilterDataContainer();

            newFilterDataContainer.key_ = System.Guid.NewGuid().ToString();

            newFilterDataContainer.readOnly_ = readOnly_;
            newFilterDataContainer.name_ = name_ + "1";
            newFilterDataContainer.filterActivated_ = false;

            newFilterDataContainer.filterFieldsList_ = new List<FilterDataFieldContainer>();

            // Also swaps a null list on this instance for an empty one, so the copy gets an empty,
            // non-null list.
            if(filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            foreach(FilterDataFieldContainer filterField in filterFieldsList_)
            {
                FilterDataFieldContainer projFilterField = new FilterDataFieldContainer();
                projFilterField.XMLValue = filterField.XMLValue;
                projFilterField.FieldName = filterField.FieldName;
                projFilterField.EnvironmentVariable = filterField.EnvironmentVariable;
                projFilterField.Checked = filterField.Checked;
                newFilterDataContainer.filterFieldsList_.Add(projFilterField);
            }

            return newFilterDataContainer;
        }

        /// <summary>
        /// Stays null until the setter, AddOrReplaceField or Copy assigns it, so FilterFieldsList
        /// can return null before then.
        /// </summary>
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
   }
}
