/*
 * Builds the GUI-side journal for the viewProduct source and defines the XML-serialisable filter
 * data types used with it. JournalManager builds one parameters container lazily on first access:
 * it creates the BLL journal manager, switches off every permission it sets, registers two string
 * columns and one source, and takes settings file paths from LayoutHelper objects keyed by the
 * caller ID. Forms and user controls from it are created new on each access and initialised with
 * either the manager or the container. FilterDataContainerList holds FilterDataContainer entries,
 * each holding field values, and round-trips through XML with one shared serializer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization;
using System.Text;
using System.Diagnostics;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal;

namespace BELLERIA.GUI.Win.Journal.journal_viewProduct__GENERATED
{
	/// <summary>
	/// Both the constructor and Init set the two managers; the form, control and dialog members
	/// return null or do nothing while either manager is null, but JournalParametersContainer does
	/// not check them and needs manager_ to be set.
	/// </summary>
	public class JournalManager : IGUIJournalManager
	{
		/// <summary>
		/// Built once by the JournalParametersContainer getter and reused afterwards; the CallerID
		/// setter updates its file names in place instead of rebuilding it.
		/// </summary>
		protected IFDJournalParametersContainer journalParametersContainer_ = null;

		/// <summary>
		/// Document manager
		/// </summary> 
		protected IDocumentManager manager_ = null;
		/// <summary>
		/// Document manager
		/// </summary>
		public IDocumentManager Manager
		{
			get { return manager_; }
			set { manager_ = value; }
		}

		/// <summary>
		/// GUI manager
		/// </summary> 
		protected IGUIManager guiManager_ = null;
		/// <summary>
		/// GUI manager
		/// </summary>
		public IGUIManager GUIManager
		{
			get { return guiManager_; }
			set { guiManager_ = value; }
		}

		protected string documentType_ = string.Empty;
		public string DocumentType
		{
			get { return documentType_; }
		}

		/// <summary>
		/// Caller ID
		/// </summary> 
		protected string callerID_ = string.Empty;
		public string CallerID
		{
			get { return callerID_; }
			set
			{
				callerID_ = value;
				// Reading JournalParametersContainer here builds the container if it does not
				// exist yet, already with the new callerID_, so the check then passes and nothing
				// is redone. If it was built under an older ID, for example CodeName ending in
				// "_A" and value "B", the code name becomes journal_viewProduct__GENERATED_B and
				// new layout helpers supply all three settings file paths.
				if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					// set new layout settings file name in the journal parameters container
					JournalParametersContainer.CodeName = "journal_viewProduct__GENERATED_" + callerID_;
					layoutHelper_ = null; layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewProduct__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewProduct__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}

		/// <summary>
		/// Created by the container getter and replaced by the CallerID setter; their file names
		/// are copied into the container and are based on manager_.SessionInfo.PathLayouts.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		protected LayoutHelper layoutHelper_FilterData_ = null;

		public IFDJournalParametersContainer JournalParametersContainer
		{
			get
			{
				// Returns the cached container, so everything below runs only on the first access.
				if (journalParametersContainer_ != null)
					return journalParametersContainer_;
				// Dereferences manager_, so the document manager must be set before the first
				// access.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewProduct__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewProduct__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
				System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
				string lang = string.Empty;
				lang = "Product";

				// This getter is the only place BLLJournalManager is assigned; the new container
				// wraps the BLL manager's own parameters container.
				BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewProduct__GENERATED.JournalManager(manager_);

				this.journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
				// Every permission set here is false, so add, open, edit, delete, action, filter,
				// report, search, settings, drop and refresh are all disallowed.
				this.journalParametersContainer_.AllowAdd = false;
				this.journalParametersContainer_.AllowOpen = false;
				this.journalParametersContainer_.AllowEdit = false;
				this.journalParametersContainer_.AllowDelete = false;
				this.journalParametersContainer_.AllowAction = false;
				this.journalParametersContainer_.AllowFilter = false;
				this.journalParametersContainer_.AllowReport = false;
				this.journalParametersContainer_.AllowSearch = false;

				this.journalParametersContainer_.AllowSettings = false;
				this.journalParametersContainer_.AllowDrop = false;
				this.journalParametersContainer_.AllowRefresh = false;

				this.journalParametersContainer_.CodeName = "journal_viewProduct__GENERATED_" + callerID_;
				this.journalParametersContainer_.JournalName = "Product";
				this.journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				this.journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				this.journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;



			string sCaptionValue = string.Empty;
				try
				{
					sCaptionValue = res.GetString("journal_viewProduct__GENERATED_ProductName.HeaderText");
					if (string.IsNullOrWhiteSpace(sCaptionValue)) { sCaptionValue = "Product Name"; }
				}
				catch { }
				// Registers the column as string-sorted; each journal column key matches the view
				// column it is bound to below.
				this.journalParametersContainer_.AddJournalColumn("ProductName", "Product Name", ColumnSortType.AsString, true, false, string.Empty);
			
				try
				{
					sCaptionValue = res.GetString("journal_viewProduct__GENERATED_Role.HeaderText");
					if (string.IsNullOrWhiteSpace(sCaptionValue)) { sCaptionValue = "Product Role"; }
				}
				catch { }
				this.journalParametersContainer_.AddJournalColumn("Role", "Product Role", ColumnSortType.AsString, true, false, string.Empty);
IFDFilter lFilter = null;
								// The only source is viewProduct, added with a null filter; both
								// journal columns are then bound to the same-named columns of that
								// view.
								this.journalParametersContainer_.AddSource("viewProduct",lFilter);
this.journalParametersContainer_.AddViewColumn("ProductName", "viewProduct", "ProductName");
this.journalParametersContainer_.AddViewColumn("Role", "viewProduct", "Role");
		
				// The filter is initialised from the finished container, so it comes last, after
				// the columns and source exist.
				JournalFilter myFilter = new JournalFilter();
				myFilter.Init(this.journalParametersContainer_);
				this.journalParametersContainer_.FilterForm = myFilter;
				return this.journalParametersContainer_;
			}
		}
		/// <summary>
		/// Stays null until JournalParametersContainer has been read once; JournalUserControl
		/// passes whatever value it has at that moment.
		/// </summary>
		protected IBLLJournalManager BLLJournalManager = null;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="manager">document manager</param>
		/// <param name="guiManager">GUI manager</param>
		public JournalManager(IDocumentManager manager, IGUIManager guiManager)
		{
			// Unlike Init, the constructor accepts null managers; the getters then return null
			// until both are supplied.
			manager_ = manager;
			guiManager_ = guiManager;
		}

		/// <summary>
		/// Init JournalManager
		/// </summary>
		/// <param name="manager">document manager</param>
		/// <param name="guiManager">GUI manager</param>
		public bool Init(IDocumentManager manager, IGUIManager guiManager)
		{
			// Rejects the call and keeps the old managers when either argument is null.
			if (manager == null || guiManager == null) return false;
			manager_ = manager;
			guiManager_ = guiManager;
			return true;
		}

		/// <summary>
		/// Show journal form
		/// </summary>
		public void JournalFormShow()
		{
			if (manager_ == null || guiManager_ == null) return;
			// Shown modally, so the call blocks until the form closes.
			Form form = this.JournalForm;
			form.ShowDialog();
		}

		/// <summary>
		/// Get form for journal
		/// </summary>
		public Form JournalForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;
				// Each access creates a new form, so callers must keep the reference they
				// received.
				JournalForm form = new JournalForm();
				form.Init(this);
				return form;
			}
		}

		/// <summary>
		/// Get user control for journal
		/// </summary>
		public UserControl JournalUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;
				JournalUserControl userControl = new JournalUserControl();
				userControl.Init(this, this.BLLJournalManager);
				return userControl;
			}
		}

		public DialogResult JournalFilterFormShow()
		{
			// Abort tells the caller that no dialog was shown because a manager is missing.
			if (manager_ == null || guiManager_ == null) return DialogResult.Abort;
			Form form = this.JournalFilterForm;
			return form.ShowDialog();
		}

		public Form JournalFilterForm
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;
				JournalFilterForm form = new JournalFilterForm();
				// Reading JournalParametersContainer here builds it if this is its first use.
				form.Init(JournalParametersContainer);
				return form;
			}
		}
		
		public UserControl JournalFilterUserControl
		{
			get
			{
				if (manager_ == null || guiManager_ == null) return null;
				JournalFilterUserControl userControl = new JournalFilterUserControl();
				userControl.Init(JournalParametersContainer);
				return userControl;
			}
		}
		
		public ResourceManager JournalResourceManager
		{
			get
			{
				// Resources of this journal's own assembly, separate from the
				// ComponentResourceManager the container getter uses.
				return BELLERIA.GUI.Win.Journal.journal_viewProduct__GENERATED.Properties.Resources.ResourceManager;
			}
		}
	}
}

namespace BELLERIA.GUI.Win.Journal.journal_viewProduct__GENERATED
{
	#region -- FilterDataContainer --

	/// <summary>
	/// XmlInclude lists the types the serializer may meet inside the list, so they can be written
	/// and read back.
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
		/// A public field, so XmlSerializer writes and reads it together with the public
		/// properties.
		/// </summary>
		public bool Changed = false;
		protected List<FilterDataContainer> filterList_ = null;

		public List<FilterDataContainer> FilterList
		{
			get
			{
				// Never returns null: a missing list, including one set to null, is replaced with
				// an empty one on read.
				if (this.filterList_ == null)
					this.filterList_ = new List<FilterDataContainer>();
				return this.filterList_;
			}
			set { this.filterList_ = value; }
		}

		/// <summary>
		/// constructor
		/// </summary>
		public FilterDataContainerList() { }

		/// <summary>
		/// load settings from xml string
		/// </summary>
		public static FilterDataContainerList LoadSettings(string settings)
		{
			FilterDataContainerList ret = null;
			try
			{
				// create serializer
				XmlRootAttribute attribute = new XmlRootAttribute();
				attribute.ElementName = "CustomRoot";
				// Whichever method runs first creates the serializer and both reuse it; both use
				// the CustomRoot root, so GetSettings output has the root element LoadSettings
				// expects.
				XmlSerializer xmlSerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), attribute));

				// load settings from string
				System.IO.StringReader reader = new System.IO.StringReader(settings);
				// Any failure, including a null or malformed string, yields null instead of an
				// exception.
				ret = (FilterDataContainerList)xmlSerializer.Deserialize(reader);
			}
			catch (Exception) { return null; }

			return ret;
		}

		/// <summary>
		/// save settings into xml string
		/// </summary>
		public string GetSettings() 
		{
			string ret = String.Empty;
			try
			{
				// create serializer
				XmlRootAttribute attribute = new XmlRootAttribute();
				attribute.ElementName = "CustomRoot";
				XmlSerializer xmlSerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), attribute));

				// save settings into string
				System.IO.StringWriter writer = new System.IO.StringWriter();
				xmlSerializer.Serialize(writer, this);

				ret = writer.ToString();
			}
			catch (Exception ex) 
			{ 
				// On failure the message goes only to debug output and an empty string is
				// returned.
				Debug.WriteLine(ex.Message);
				return String.Empty; 
			}

			return ret; 
		}

		public bool DeleteByKey(string Key2Delete)
		{
			bool bFound = false;
			// Going through FilterList ensures filterList_ exists before Remove; breaking right
			// after Remove stops the foreach from advancing over the changed list, so only the
			// first entry with a matching key is removed.
			foreach (FilterDataContainer item in FilterList)
			{
				if (item.Key == Key2Delete)
				{
					filterList_.Remove(item);
					bFound = true;
					break;
				}
			}
			return bFound;
		}

		/// <summary>
		/// A public read-write property, so its value is stored in the settings XML alongside the
		/// list.
		/// </summary>
		private bool isFilterActive_ = false;
		public bool IsFilterActive
		{
			get
			{
				return this.isFilterActive_;
			}
			set
			{
				this.isFilterActive_ = value;
			}
		}
	}
	#endregion	

	#region -- FilterData --
	[XmlInclude(typeof(FilterDataFieldContainer))]
	[XmlInclude(typeof(FilterDataContainer))]
	public class FilterDataContainer
	{
		private string key_ = string.Empty;
		public string Key
		{
			get { return this.key_; }
			set { this.key_ = value; }
		}

		private string name_ = string.Empty;
		public string Name
		{
			get { return this.name_; }
			set { this.name_ = value; }
		}

		private bool readOnly_ = false;
		public bool ReadOnly
		{
			get { return this.readOnly_; }
			set { this.readOnly_ = value; }
		}

		private bool filterActivated_ = false;
		public bool FilterActivated
		{
			get { return this.filterActivated_; }
			set { this.filterActivated_ = value; }
		}

		protected List<FilterDataFieldContainer> filterFieldsList_ = null;
		public List<FilterDataFieldContainer> FilterFieldsList
		{
			get { return filterFieldsList_; }
			set { filterFieldsList_ = value; }
		}

		public void AddOrReplaceField(string Name, bool Checked, string XMLData)
		{
			FilterDataFieldContainer filterField = new FilterDataFieldContainer();
			filterField.Checked = Checked;
			filterField.FieldName = Name;
			filterField.XMLValue = XMLData;

			if (filterFieldsList_ == null)
				filterFieldsList_ = new List<FilterDataFieldContainer>();

			bool bFound = false;
			// Every entry with a matching name is updated, since the loop does not stop at the
			// first; the new object is added only when none matched. Names compare with
			// case-sensitive ordinal equality, and EnvironmentVariable of an existing entry is
			// left as it was.
			foreach (FilterDataFieldContainer field in filterFieldsList_)
			{
				if (field.FieldName == Name)
				{
					field.Checked = Checked;
					field.XMLValue = XMLData;
					bFound = true;
				}
			}
			if (!bFound)
			{
				filterFieldsList_.Add(filterField);
			}
		}

		public FilterDataContainer Copy()
		{
			FilterDataContainer copyFilterData = new FilterDataContainer();
			// The copy gets a fresh GUID key, the name with "1" appended (for example "Default"
			// becomes "Default1") and starts inactive, while ReadOnly carries over.
			copyFilterData.key_ = Guid.NewGuid().ToString();  // new key !!!
			copyFilterData.readOnly_ = this.readOnly_;
			copyFilterData.name_ = this.name_ + "1"; // new name !!!
			copyFilterData.filterActivated_ = false;   // out of the active switch !!!
			copyFilterData.filterFieldsList_ = new List<FilterDataFieldContainer>();
			// A null field list on the source is replaced with an empty one, so the source changes
			// too and the copy always has a list.
			if (this.filterFieldsList_ == null)
				this.filterFieldsList_ = new List<FilterDataFieldContainer>();
			foreach (FilterDataFieldContainer field in this.filterFieldsList_)
			{
				// Each field is copied into a new object, so editing the copy's fields leaves the
				// source's fields unchanged.
				FilterDataFieldContainer copyField = new FilterDataFieldContainer();
				copyField.XMLValue = field.XMLValue;
				copyField.FieldName = field.FieldName;
				copyField.EnvironmentVariable = field.EnvironmentVariable;
				copyField.Checked = field.Checked;
				copyFilterData.filterFieldsList_.Add(copyField);
			}
			return copyFilterData;
		}
	}

	public class FilterDataFieldContainer
	{
		private string fieldName_;
		public string FieldName
		{
			get { return this.fieldName_; }
			set { this.fieldName_ = value; }
		}

		private bool checked_;
		public bool Checked
		{
			get { return this.checked_; }
			set { this.checked_ = value; }
		}

		private string xmlValue_;
		public string XMLValue
		{
			get { return this.xmlValue_; }
			set { this.xmlValue_ = value; }
		}

		private EnvironmentHelper.EnvironmentVariableType environmentVariable_;
		public EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
		{
			get { return this.environmentVariable_; }
			set { this.environmentVariable_ = value; }
		}
		
		public FilterDataFieldContainer()
		{
			// Defaults are empty strings, unchecked and None, so a newly created field starts with
			// no null text.
			this.fieldName_ = string.Empty;
			this.checked_ = false;
			this.xmlValue_ = string.Empty;
			this.environmentVariable_ = EnvironmentHelper.EnvironmentVariableType.None;
		}
	}

	#endregion
}
