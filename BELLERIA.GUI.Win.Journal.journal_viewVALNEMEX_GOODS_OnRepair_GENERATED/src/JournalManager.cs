/*
 * Builds and hands out the pieces of a read-only journal over the viewVALNEMEX_GOODS source,
 * limited to one document status. The journal definition (columns, data source, settings file
 * names and filter form) is assembled once in the JournalParametersContainer getter and then
 * cached. Setting CallerID renames that definition and rebuilds its layout file names for the new
 * caller. The form and control properties create a fresh window or control on every read and pass
 * it either this manager or the cached definition. The form, control and Init members return
 * early, return null or return false when the document manager or GUI manager is missing.
 */
using System;
using BELLERIA.BLL.Common;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Common.Types;

namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_OnRepair_GENERATED
{
	public class JournalManager : IGUIJournalManager
	{
		/// <summary>
		/// Cached journal definition. It stays null until the JournalParametersContainer getter
		/// first runs, and the CallerID setter reads it directly afterwards.
		/// </summary>
		protected IFDJournalParametersContainer journalParametersContainer_ =  null;
		protected IDocumentManager manager_ = null;
		protected IGUIManager guiManager_ = null;
		protected string documentType_ = string.Empty;
		protected string callerID_ = string.Empty;
		/// <summary>
		/// Fixed prefix joined with "_" and the caller id to form the code name and layout names;
		/// for example, caller "Main" gives journal_viewVALNEMEX_GOODS_OnRepair_GENERATED_Main.
		/// </summary>
		protected const string generateID_ = "journal_viewVALNEMEX_GOODS_OnRepair_GENERATED";
        /// <summary>
        /// Supplies the settings and extra-properties file names, while the filter-data helper
        /// below supplies the filter-data file name. Both are recreated together whenever the code
        /// name is rebuilt.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        protected LayoutHelper layoutHelper_FilterData_ = null; 

		public IDocumentManager Manager
		{
			get
			{
				return manager_;
			}
			set
			{
				manager_ = value;
			}
		}

		public IGUIManager GUIManager
		{
			get
			{
				return guiManager_;
			}
			set
			{
				guiManager_ = value;
			}
		}
        
		public string DocumentType
		{
			get
			{
				return documentType_;
			}
		}

		public string CallerID
		{
			get
			{
				return callerID_;
			}
			set
			{
				callerID_ = value;
				// Reading JournalParametersContainer builds the definition if needed, using the
				// callerID_ just stored. A freshly built one already ends with the new id, so this
				// block runs only when an existing definition was made for a different caller.
				// manager_ must be non-null at this point, since SessionInfo is read from it.
				if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
				{
					JournalParametersContainer.CodeName = generateID_ + "_" + callerID_;
                    
					layoutHelper_ = null;
					layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, generateID_ + "_" + callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
					layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, generateID_ + "_" + callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
					// The container keeps pointing at the old files unless all three names are
					// copied from the new helpers.
					journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
					journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
				}
			}
		}


		public IFDJournalParametersContainer JournalParametersContainer
		{
			get
			{
				if(journalParametersContainer_ != null)
					return journalParametersContainer_;
                
				// The layout helpers are created before the container because its three settings
				// file names come from them. The code name uses whatever callerID_ holds at this
				// moment.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, generateID_ + "_" + callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);
				layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, generateID_ + "_" + callerID_, string.Empty, string.Empty, this.manager_.SessionInfo.PathLayouts);

				ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalUserControl));

				string mainViewName_ = string.Empty;
				mainViewName_ = "VALNEMEX_GOODS";
				// "VALNEMEX_GOODS" is passed as the main view name. The data source added below is
				// "viewVALNEMEX_GOODS".
				journalParametersContainer_ = new FDJournalParametersContainer(manager_, guiManager_,mainViewName_);
				// All eleven Allow flags are set to false, so this definition is configured as
				// view-only.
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
				journalParametersContainer_.CodeName = generateID_ + "_" + callerID_;
				journalParametersContainer_.JournalName = "Покупка:  'В Ремонте'";
				journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
				journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
				journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

				string columnDisplayName = string.Empty;
				
				// Every column follows the same pattern. It looks up a header in the
				// JournalUserControl resources, falls back to a fixed text if the lookup is blank,
				// and ignores any lookup error. The column is then registered with its key, header
				// text and sort type.
				try
				{
					columnDisplayName = resources.GetString("journal_viewVALNEMEX_GOODS_OnRepair_GENERATED_DTByedAt.HeaderText");
                    
					if(string.IsNullOrWhiteSpace(columnDisplayName ))
					{
						columnDisplayName = "Дата и время покупки";
					}
				}
				catch (Exception)
				{}
				journalParametersContainer_.AddJournalColumn("DTByedAt", "Дата и время покупки", ColumnSortType.Desc, true, false, string.Empty);
                
				try
				{
					columnDisplayName = resources.GetString("journal_viewVALNEMEX_GOODS_OnRepair_GENERATED_ShopInfoEx.HeaderText");
                    
					if(string.IsNullOrWhiteSpace(columnDisplayName ))
					{
						columnDisplayName = "Магазин - дополнительно";
					}
				}
				catch (Exception)
				{}
				journalParametersContainer_.AddJournalColumn("ShopInfoEx", "Магазин - дополнительно", ColumnSortType.Asc, true, false, string.Empty);
                
				try
				{
					columnDisplayName = resources.GetString("journal_viewVALNEMEX_GOODS_OnRepair_GENERATED_Sequence.HeaderText");
                    
					if(string.IsNullOrWhiteSpace(columnDisplayName ))
					{
						columnDisplayName = "№";
					}
				}
				catch (Exception)
				{}
				journalParametersContainer_.AddJournalColumn("Sequence", "№", ColumnSortType.AsNumeric, true, false, string.Empty);
                
				try
				{
					columnDisplayName = resources.GetString("journal_viewVALNEMEX_GOODS_OnRepair_GENERATED_WarrantyEnd.HeaderText");
                    
					if(string.IsNullOrWhiteSpace(columnDisplayName ))
					{
						columnDisplayName = "Оконачание гарантии";
					}
				}
				catch (Exception)
				{}
				journalParametersContainer_.AddJournalColumn("WarrantyEnd", "Оконачание гарантии", ColumnSortType.Desc, true, false, string.Empty);
                
				try
				{
					columnDisplayName = resources.GetString("journal_viewVALNEMEX_GOODS_OnRepair_GENERATED_Name.HeaderText");
                    
					if(string.IsNullOrWhiteSpace(columnDisplayName ))
					{
						columnDisplayName = "Название";
					}
				}
				catch (Exception)
				{}
				journalParametersContainer_.AddJournalColumn("Name", "Название", ColumnSortType.Asc, true, false, string.Empty);
                
				try
				{
					columnDisplayName = resources.GetString("journal_viewVALNEMEX_GOODS_OnRepair_GENERATED_TheTypeRef.HeaderText");
                    
					if(string.IsNullOrWhiteSpace(columnDisplayName ))
					{
						columnDisplayName = "Тип";
					}
				}
				catch (Exception)
				{}
				journalParametersContainer_.AddJournalColumn("TheTypeRef", "Тип", ColumnSortType.Asc, true, false, string.Empty);
                
				try
				{
					columnDisplayName = resources.GetString("journal_viewVALNEMEX_GOODS_OnRepair_GENERATED_TheShopRef.HeaderText");
                    
					if(string.IsNullOrWhiteSpace(columnDisplayName ))
					{
						columnDisplayName = "Магазин";
					}
				}
				catch (Exception)
				{}
				journalParametersContainer_.AddJournalColumn("TheShopRef", "Магазин", ColumnSortType.Asc, true, false, string.Empty);

				// filterData starts null and is passed to CreateSimpleFilter together with the
				// condition. The returned filter is stored in filterData and also given to
				// AddSource, limiting the source to rows whose Document_StatusID equals the fixed
				// Guid.
				IFDFilter filterData = null;

				journalParametersContainer_.AddSource("viewVALNEMEX_GOODS", filterData = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(filterData, "Document_StatusID", FDFilter_operand.equal, new Guid("00494214-47e4-4ad2-8bf4-a821e15ea818")));
				// Each journal column key maps to the view field of the same name in
				// viewVALNEMEX_GOODS. A key with no mapping here has no data source.
				journalParametersContainer_.AddViewColumn("DTByedAt", "viewVALNEMEX_GOODS", "DTByedAt");
				journalParametersContainer_.AddViewColumn("ShopInfoEx", "viewVALNEMEX_GOODS", "ShopInfoEx");
				journalParametersContainer_.AddViewColumn("Sequence", "viewVALNEMEX_GOODS", "Sequence");
				journalParametersContainer_.AddViewColumn("WarrantyEnd", "viewVALNEMEX_GOODS", "WarrantyEnd");
				journalParametersContainer_.AddViewColumn("Name", "viewVALNEMEX_GOODS", "Name");
				journalParametersContainer_.AddViewColumn("TheTypeRef", "viewVALNEMEX_GOODS", "TheTypeRef");
				journalParametersContainer_.AddViewColumn("TheShopRef", "viewVALNEMEX_GOODS", "TheShopRef");

				// The filter form is created last, once the columns and the source are registered,
				// and is stored on the container so the definition carries its own filter form.
				JournalFilter frm = new JournalFilter();
				frm.Init(journalParametersContainer_);
				journalParametersContainer_.FilterForm = frm;
                
				// Later reads return this same instance. Changing CallerID afterwards updates its
				// code name and file names but not its columns or source.
				return journalParametersContainer_;
			}
		}

		/// <summary>
		/// Unlike Init, the constructor accepts null managers. In that case the form and control
		/// members return null or do nothing until Init supplies both.
		/// </summary>
		public JournalManager(IDocumentManager manager, IGUIManager guiManager)
		{
			manager_ = manager;
			guiManager_ = guiManager;
		}

		public bool Init(IDocumentManager manager, IGUIManager guiManager)
		{
			// On a null argument, both stored managers keep their previous values and false is
			// returned.
			if(manager == null || guiManager == null)
				return false;
			manager_ = manager;
			guiManager_ = guiManager;
			return true;
		}

		public void JournalFormShow()
		{
			if(manager_ == null || guiManager_ == null)
				return;
			Form frm = this.JournalForm;
			frm.ShowDialog();
		}

		public Form JournalForm
		{
			get
			{
				if(manager_ == null || guiManager_ == null)
					return null;
				// A new form is created on every read, and nothing here keeps a reference to
				// earlier ones.
				JournalForm frm = new JournalForm();
				frm.Init(this);
				return frm;
			}
		}

		public UserControl JournalUserControl
		{
			get
			{
				if(manager_ == null || guiManager_ == null)
					return null;
				JournalUserControl ucontrol = new JournalUserControl();
				ucontrol.Init(this);
				return ucontrol;
			}
		}

		public DialogResult JournalFilterFormShow()
		{
			// Abort signals that no dialog was shown because a manager is missing.
			if(manager_ == null || guiManager_ == null)
				return DialogResult.Abort;
			Form frm = this.JournalFilterForm;
			return frm.ShowDialog();
		}

		public Form JournalFilterForm
		{
			get
			{
				if(manager_ == null || guiManager_ == null)
					return null;
				JournalFilterForm frm = new JournalFilterForm();
				// Filter forms and controls receive the cached definition rather than this
				// manager, and reading it here builds the definition on first use.
				frm.Init(JournalParametersContainer);
				return frm;
			}
		}

		public UserControl JournalFilterUserControl
		{
			get
			{
				if(manager_ == null || guiManager_ == null)
					return null;
				JournalFilterUserControl ucontrol = new JournalFilterUserControl();
				ucontrol.Init(JournalParametersContainer);
				return ucontrol;
			}
		}

		/// <summary>
		///   Returns the resources
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			// Returns the project's own Properties resources, which are separate from the
			// JournalUserControl resources used for column headers.
			get
			{
				return global::BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_OnRepair_GENERATED.Properties.Resources.ResourceManager;
			}
		}
	}
}
