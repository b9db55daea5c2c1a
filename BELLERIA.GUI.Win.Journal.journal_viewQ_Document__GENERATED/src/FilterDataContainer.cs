	/*
	 * Holds one named, saved filter in a form XmlSerializer can read and write: a key, a display
	 * name, read-only and activated flags, and a list of per-field settings. AddOrReplaceField
	 * updates a field in the list by name and creates the list on first use. Copy makes a separate
	 * duplicate with a fresh key, so a filter can be cloned and edited without changing the
	 * original.
	 */
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml.Serialization;

	namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Document__GENERATED
	{
		/// <summary>
		/// XmlInclude registers these types with XmlSerializer for this class, so the fields in the
		/// list can be serialized along with it.
		/// </summary>
		[XmlInclude(typeof(FilterDataFieldContainer))]
		[XmlInclude(typeof(FilterDataContainer))]
		public class FilterDataContainer
		{
			private string key_ = string.Empty;
			private string name_ = string.Empty;
			private bool readOnly_ = false;
			private bool filterActivated_ = false;
			/// <summary>
			/// This stays null until AddOrReplaceField, Copy or the setter supplies a list, so code
			/// that reads FilterFieldsList must handle null.
			/// </summary>
			protected List<FilterDataFieldContainer> filterFieldsList_ = null;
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
			
			public void AddOrReplaceField(string Name, bool Checked, string XMLData)
			{
				FilterDataFieldContainer field = new FilterDataFieldContainer();
				field.Checked = Checked;
				field.FieldName = Name;
				field.XMLValue = XMLData;
				
				if(filterFieldsList_ == null)
					filterFieldsList_ = new List<FilterDataFieldContainer>();
				
				bool isFound = false;
				// The loop does not stop at the first match, so every entry whose FieldName equals
				// Name gets the new Checked and XMLValue. The new field built above is added only
				// when there is no match. Its EnvironmentVariable keeps the constructor default,
				// while matched entries keep their own value.
				foreach(FilterDataFieldContainer fieldItem in filterFieldsList_)
				{
					if(fieldItem.FieldName == Name)
					{
						fieldItem.Checked = Checked;
						fieldItem.XMLValue = XMLData;
						isFound = true;
					}
				}
				
				if(!isFound)
				{
					filterFieldsList_.Add(field);
				}
			}
			
			public FilterDataContainer Copy()
			{
				FilterDataContainer newFilterData = new FilterDataContainer();
				// The copy gets a new GUID key, so lookups by key such as DeleteByKey never mix it
				// up with the source. Its name gets a "1" suffix, so "Monthly" becomes "Monthly1",
				// and the copy starts deactivated.
				newFilterData.key_ = Guid.NewGuid().ToString();
				newFilterData.readOnly_ = readOnly_;
				newFilterData.name_ = name_ + "1";
				newFilterData.filterActivated_ = false;
				
				newFilterData.filterFieldsList_ = new List<FilterDataFieldContainer>();
				// If the source's field list is null, it is replaced here with an empty one, so in
				// that case Copy also changes the source.
				if(filterFieldsList_ == null)
					filterFieldsList_ = new List<FilterDataFieldContainer>();
				
				foreach(FilterDataFieldContainer predefinedFieldItem in filterFieldsList_)
				{
					// Each field is rebuilt rather than shared, so changes to the copy's fields do
					// not reach the original's.
					FilterDataFieldContainer predefinedField = new FilterDataFieldContainer();
					predefinedField.XMLValue = predefinedFieldItem.XMLValue;
					predefinedField.FieldName = predefinedFieldItem.FieldName;
					predefinedField.EnvironmentVariable = predefinedFieldItem.EnvironmentVariable;
					predefinedField.Checked = predefinedFieldItem.Checked;
					newFilterData.filterFieldsList_.Add(predefinedField);
				}
				
				return newFilterData;
			}
		}
	}
