/*
 * Builds the journal's forms and controls for the "viewWP2_FDApplication" view and lazily
 * assembles the parameter container they all share. A document manager and GUI manager must be
 * supplied, through the constructor or Init; every factory member returns null, or Abort for the
 * filter dialog, while either is missing. Reading JournalParametersContainer the first time
 * creates the business-layer journal manager and the layout helpers, then registers columns, the
 * data source and the filter. Setting CallerID re-targets the code name and settings file paths to
 * that caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using BELLERIA;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Journal.journal_viewWP2_FDApplication;
using BELLERIA.Resources ;
using BELLERIA.Constants;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication;
using BELLERIA.GUI.Win.Common ;
using BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication.Properties ;

namespace BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication
{
public class JournalManager: BELLERIA.GUI.Win.IGUIJournalManager
{
	/// <summary>
	/// Created on the first read of JournalParametersContainer and reused on every later read.
	/// </summary>
	protected IFDJournalParametersContainer journalParametersContainer_ = null;
	
	protected IDocumentManager manager_ = null;
	protected IGUIManager guiManager_ = null;

	protected string documentType_ = string.Empty;
	protected string callerID_ = string.Empty;
	/// <summary>
	/// Derive the settings file names for the journal layout and for the filter data, keyed by the
	/// code name with the caller suffix.
	/// </summary>
	protected LayoutHelper layoutHelper_ = null;
	protected LayoutHelper layoutHelper_FilterData_ = null;
	
	/// <summary>
	/// Stays null until JournalParametersContainer has been read, so JournalUserControl passes null
	/// if it is used first.
	/// </summary>
	protected IBLLJournalManager BLLJournalManager = null;

	public JournalManager( IDocumentManager manager, IGUIManager guiManager)
	{
		manager_ = manager;
		guiManager_ = guiManager;
	}
	public IDocumentManager Manager
	{
		get {return manager_;}
		set {manager_ = value;}
	}
	public IGUIManager GUIManager
	{
		get {return guiManager_;}
		set {guiManager_ = value;}
	}
	/// <summary>
	/// Returns false and leaves the current managers unchanged if either argument is null.
	/// </summary>
	public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
	{
		if(manager == null || guiManager == null) return false;
		manager_ = manager;
		guiManager_ = guiManager;
		return true;
	}
	/// <summary>
	/// Shows a newly built journal form modally and returns only after it closes.
	/// </summary>
	public void JournalFormShow()
	{
		if(manager_ == null || guiManager_ == null) return;
		System.Windows.Forms.Form journalForm = JournalForm;
		journalForm.ShowDialog();

	}
	/// <summary>
	/// Each read builds a new form. Its Init reads JournalParametersContainer, which builds the
	/// shared container on the first use.
	/// </summary>
	public System.Windows.Forms.Form JournalForm
	{
		get
		{
			if(manager_ == null || guiManager_ == null) return null;
			
			JournalForm journalForm = new JournalForm();
			journalForm.Init(this);
			return journalForm;
		}
	}
	public System.Windows.Forms.UserControl JournalUserControl
	{
		get
		{
			if(manager_ == null || guiManager_ == null) return null;
			
			JournalUserControl journalUserControl = new JournalUserControl();
			journalUserControl.Init(this, BLLJournalManager);
			return journalUserControl;
		}
	}


	/// <summary>
	/// Returns Abort without showing anything when a manager is missing; otherwise returns the
	/// dialog's own result.
	/// </summary>
	public DialogResult JournalFilterFormShow()
	{
		if(manager_ == null || guiManager_ == null) return DialogResult.Abort;
		
		System.Windows.Forms.Form journalFilterForm = JournalFilterForm;
		return journalFilterForm.ShowDialog();

	}
	public System.Windows.Forms.Form JournalFilterForm
	{
		get
		{
			if(manager_ == null || guiManager_ == null) return null;
			
			JournalFilterForm journalFilterForm = new JournalFilterForm();
			journalFilterForm.Init( JournalParametersContainer);
			return journalFilterForm;
		}
	}
	public System.Windows.Forms.UserControl JournalFilterUserControl
	{
		get
		{
			if(manager_ == null || guiManager_ == null) return null;
			
			JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
			journalFilterUserControl.Init(JournalParametersContainer);
			return journalFilterUserControl;
		}
	}
	public System.Resources.ResourceManager JournalResourceManager
	{
		get
		{
			return journal_viewWP2_FDApplication.Properties.Resources.ResourceManager;
		}
	}
	/// <summary>
	/// Nothing in this class assigns the backing field, so it reads as an empty string unless a
	/// subclass sets it.
	/// </summary>
	public string DocumentType
	{
		get {return documentType_;}
	}

	/// <summary>
	/// The setter first reads JournalParametersContainer, building it with the previous caller id
	/// if needed. It then rebuilds the code name and the settings paths only when the name lacks
	/// the new suffix. Example: with an empty id the name ends in "_"; setting "A" makes it
	/// "journal_viewWP2_FDApplication_A", and setting "A" again changes nothing.
	/// </summary>
	public string CallerID
	{
		get {return callerID_;}
		set 
		{
			callerID_ = value;
			if (!this.JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
			{
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.JournalParametersContainer).CodeName = "journal_viewWP2_FDApplication" + "_" + callerID_ ;
				layoutHelper_ = null;
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewWP2_FDApplication"+ "_" + callerID_, String.Empty, String.Empty, this.manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewWP2_FDApplication"+ "_" + callerID_, String.Empty, String.Empty, this.manager_.SessionInfo.PathLayouts);
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).SettingsFile = layoutHelper_.FileName;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).SettingsFilterFile =layoutHelper_.FileNameExtraProperties;
				((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).SettingsFilterDataFile =layoutHelper_FilterData_.FileName;

			}
		}
	}
	/// <summary>
	/// Builds the container once. It creates layout helpers for the current caller id, wraps the
	/// business-layer container for the GUI, and turns off every Allow flag. It then sets names and
	/// settings paths, adds a journal column for each view field, maps each one to the view, and
	/// attaches the filter.
	/// </summary>
	public IFDJournalParametersContainer JournalParametersContainer
	{
		get
		{
			if(journalParametersContainer_ != null) return journalParametersContainer_;
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewWP2_FDApplication"+ "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
			layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewWP2_FDApplication" + "_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);

			System.ComponentModel.ComponentResourceManager resources;//менеджер ресурсов
			
			// Header lookups use the JournalUserControl resource set, and any failed lookup is
			// swallowed.
			resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));//менеджер ресурсов
			
			string resourceText = String.Empty;
			resourceText = "FDWorkPlace";
			
			BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewWP2_FDApplication.JournalManager(manager_);
			// The GUI container wraps the container owned by the business-layer manager created
			// just above, together with the GUI manager.
			journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
			// With all these flags false, the journal opens with adding, opening, editing,
			// deletion, actions, filtering, reports, search, settings, drag-and-drop and refresh
			// disabled.
			journalParametersContainer_.AllowAdd = false;
			journalParametersContainer_.AllowOpen = false;
			journalParametersContainer_.AllowEdit = false;
			journalParametersContainer_.AllowDelete = false;

			journalParametersContainer_.AllowAction = false;
			journalParametersContainer_.AllowFilter = false;
			journalParametersContainer_.AllowReport = false;
			journalParametersContainer_.AllowSearch = false;
			journalParametersContainer_.AllowSettings = false;
			
			journalParametersContainer_.AllowDrop = false;
			journalParametersContainer_.AllowRefresh = false;

			// The code name carries the caller suffix so settings are stored separately per
			// caller; CallerID later rewrites it.
			journalParametersContainer_.CodeName = "journal_viewWP2_FDApplication" + "_" + callerID_;
			journalParametersContainer_.JournalName = "Приложения АРМ";
			journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
			journalParametersContainer_.SettingsFilterFile =layoutHelper_.FileNameExtraProperties;
			journalParametersContainer_.SettingsFilterDataFile =layoutHelper_FilterData_.FileName;
			
			string headerText = string.Empty;
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_ShowInWP.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Отображать в меню";
				}
			}
			catch{}
			// Each column is registered with its id and caption and sorted as a string. The id
			// must match a view column mapped below.
			journalParametersContainer_.AddJournalColumn("ShowInWP", "Отображать в меню", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_Sequence.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "№ п/п";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("Sequence", "№ п/п", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_FDApplicationRef.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Приложение";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("FDApplicationRef", "Приложение", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_TheComment.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Comment";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("TheComment", "Comment", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_VersionMinor.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Версия - минорная";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("VersionMinor", "Версия - минорная", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_VersionRevision.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Версия - ревизия";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("VersionRevision", "Версия - ревизия", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_BaseNameSpace.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Базовое пространство имён";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("BaseNameSpace", "Базовое пространство имён", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_AWPActionsRef.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Описание меню";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("AWPActionsRef", "Описание меню", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_VersionBuild.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Версия - билд";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("VersionBuild", "Версия - билд", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_Name.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Название";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("Name", "Название", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_Caption.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Заголовок";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("Caption", "Заголовок", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_VersionMajor.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Версия - основная";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("VersionMajor", "Версия - основная", ColumnSortType.AsString, true, false, String.Empty);
			try
			{
				headerText = resources.GetString("journal_viewWP2_FDApplication_IsSystemApplication.HeaderText");
				if(string.IsNullOrWhiteSpace(headerText))
				{
					headerText = "Системное приложение";
				}
			}
			catch{}
			journalParametersContainer_.AddJournalColumn("IsSystemApplication", "Системное приложение", ColumnSortType.AsString, true, false, String.Empty);
			
			// The single data source is registered without a filter object.
			IFDFilter filter = null;
			journalParametersContainer_.AddSource("viewWP2_FDApplication", filter) ;
			// Each mapping binds a journal column id to the view field of the same name.
			journalParametersContainer_.AddViewColumn("ShowInWP", "viewWP2_FDApplication", "ShowInWP");
			journalParametersContainer_.AddViewColumn("Sequence", "viewWP2_FDApplication", "Sequence");
			journalParametersContainer_.AddViewColumn("FDApplicationRef", "viewWP2_FDApplication", "FDApplicationRef");
			journalParametersContainer_.AddViewColumn("TheComment", "viewWP2_FDApplication", "TheComment");
			journalParametersContainer_.AddViewColumn("VersionMinor", "viewWP2_FDApplication", "VersionMinor");
			journalParametersContainer_.AddViewColumn("VersionRevision", "viewWP2_FDApplication", "VersionRevision");
			journalParametersContainer_.AddViewColumn("BaseNameSpace", "viewWP2_FDApplication", "BaseNameSpace");
			journalParametersContainer_.AddViewColumn("AWPActionsRef", "viewWP2_FDApplication", "AWPActionsRef");
			journalParametersContainer_.AddViewColumn("VersionBuild", "viewWP2_FDApplication", "VersionBuild");
			journalParametersContainer_.AddViewColumn("Name", "viewWP2_FDApplication", "Name");
			journalParametersContainer_.AddViewColumn("Caption", "viewWP2_FDApplication", "Caption");
			journalParametersContainer_.AddViewColumn("VersionMajor", "viewWP2_FDApplication", "VersionMajor");
			journalParametersContainer_.AddViewColumn("IsSystemApplication", "viewWP2_FDApplication", "IsSystemApplication");
			
			// The filter is initialised with the finished container before being attached. Because
			// of the as cast, FilterForm becomes null if JournalFilter does not implement
			// IGUIFilter2.
			JournalFilter journalFilter = new JournalFilter(); 
			journalFilter.Init(journalParametersContainer_);
			journalParametersContainer_.FilterForm = journalFilter as IGUIFilter2 ;
				
			return journalParametersContainer_;
		}
	}

}// class JournalManager
}// end of namespace BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication
