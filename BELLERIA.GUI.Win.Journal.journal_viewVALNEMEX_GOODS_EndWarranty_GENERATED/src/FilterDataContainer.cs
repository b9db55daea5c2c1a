/*
 * Holds one named, saved filter: a key, a display name, read-only and active flags, and a list of
 * per-field entries whose values are kept as XML text. AddOrReplaceField creates the field list on
 * first use, then updates entries or appends one by field name. Copy builds a duplicate with a
 * fresh key and new field objects, so the copy and the original can be edited separately. The
 * XmlInclude attributes let XmlSerializer handle these types when a filter is serialized as part
 * of a larger settings object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED
{
   [XmlInclude(typeof(FilterDataFieldContainer))]
   [XmlInclude(typeof(FilterDataContainer))]
   public class FilterDataContainer
   {
      #region Property
      private string key_ = string.Empty;
      private string name_ = string.Empty;
      private bool readOnly_ = false;
      private bool filterActivated_ = false;
      /// <summary>
      /// Null until AddOrReplaceField or Copy creates it or the setter assigns one, so anything
      /// reading FilterFieldsList must allow for null.
      /// </summary>
      protected List<FilterDataFieldContainer> filterFieldsList_ = null;
      #endregion
      #region PropertyAccess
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
      #endregion

      #region Methods
      /// <summary>
      /// Builds the candidate entry before searching, but appends it only when no existing entry
      /// has the same FieldName; names are compared with ordinal, case-sensitive string equality.
      /// </summary>
      public void AddOrReplaceField(string Name, bool Checked, string XMLData)
      {
         FilterDataFieldContainer filterDataFieldContainer = new FilterDataFieldContainer();
         filterDataFieldContainer.Checked = Checked;
         filterDataFieldContainer.FieldName = Name;
         filterDataFieldContainer.XMLValue = XMLData;

         if (filterFieldsList_ == null)
            filterFieldsList_ = new List<FilterDataFieldContainer>();

         bool fieldPresent = false;
         // The loop does not stop at the first match, so if the list holds duplicate names, every
         // one of them receives the new Checked and XML values.
         foreach (var item in filterFieldsList_)
         {
            if (item.FieldName == Name)
            {
               item.Checked = Checked;
               item.XMLValue = XMLData;
               fieldPresent = true;
            }
         }

         if (!fieldPresent)
         {
            FilterFieldsList.Add(filterDataFieldContainer);
         }
      }

      /// <summary>
      /// Every field entry in the copy is a new object, so later changes to the copy's fields do
      /// not reach this filter. The copy gets a new GUID key and this name with "1" appended, so
      /// "Sales" becomes "Sales1", and it always starts inactive.
      /// </summary>
      public FilterDataContainer Copy()
      {
         FilterDataContainer newFilter = new FilterDataContainer();
         newFilter.key_ = Guid.NewGuid().ToString();
         newFilter.readOnly_ = readOnly_;
         newFilter.name_ = name_ + "1";
         newFilter.filterActivated_ = false;
         newFilter.filterFieldsList_ = new List<FilterDataFieldContainer>();

         // Gives this filter an empty list if it had none, so the loop below runs over zero items
         // instead of failing on null.
         if (filterFieldsList_ == null)
            filterFieldsList_ = new List<FilterDataFieldContainer>();
         foreach (var item in filterFieldsList_)
         {
            FilterDataFieldContainer filterField = new FilterDataFieldContainer();
            filterField.XMLValue = item.XMLValue;
            filterField.FieldName = item.FieldName;
            // EnvironmentVariable is carried over here, although AddOrReplaceField never sets it.
            filterField.EnvironmentVariable = item.EnvironmentVariable;
            filterField.Checked = item.Checked;
            newFilter.filterFieldsList_.Add(filterField);
         }
         return newFilter;
      }
      #endregion
   }

}
