/*
 * Hosts a grid of RALDEVIK_TABLE_PREV rows and, in the same space, a tab control that replaces the
 * grid while a row is added, edited or viewed. The first page edits the row itself, and three more
 * pages show its RALDEVIK_ROW_PREV, RALDEVIK_HEADER_PREV and RALDEVIK_TABLE_DEPENDED child
 * collections. Child controls are built once, and InitFDControls then sets up the grid, either
 * directly or from a background worker that hands the work back to the UI thread. The grid's
 * external start events record the row in last_row and set up or reuse the row editor; each child
 * page is set up lazily on its first Enter and afterwards only given the new row's collection.
 * Saving or closing the editor reports back to the grid, and ChangeRow, ChangeRowCollection or a
 * loaded ShowData bring the grid back into view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Constants;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Only one of the grid and tabControlMain is meant to be visible at a time; the methods that
	/// switch views (start handlers, OnClose, ShowData, ChangeRow, ChangeRowCollection) set both
	/// Visible flags together, so keep them paired when adding another switch.
	/// </summary>
	public class RALDEVIK_TABLE_PREVControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// The row grid; InitializeComponent sets ExternalRowEditor on it, so its add, edit and
		/// view requests arrive here as OnExternalStart* events instead of being edited inside the
		/// grid.
		/// </summary>
		private RALDEVIK_TABLE_PREVControlOnTab RALDEVIK_TABLE_PREVControl;
        /// <summary>
        /// Created on the first unsynchronized ShowData call and never reset, so at most one
        /// background load is ever started.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_TABLE_PREVControl;
        /// <summary>
        /// Editor for a single row on the first tab page; it raises OnAfterSave and OnClose, which
        /// route results back to the grid.
        /// </summary>
        private RALDEVIK_TABLE_PREVRowControl RALDEVIK_TABLE_PREVRowControl_onTab;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_ROW_PREV;
		private RALDEVIK_ROW_PREVControlTab RALDEVIK_ROW_PREVControl_onTab;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_HEADER_PREV;
		private RALDEVIK_HEADER_PREVControlTab RALDEVIK_HEADER_PREVControl_onTab;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_TABLE_DEPENDED;
		private RALDEVIK_TABLE_DEPENDEDControlTab RALDEVIK_TABLE_DEPENDEDControl_onTab;


        /// <summary>
        /// Passing nulls sends the main constructor down the InitializeComponent branch, so only
        /// the layout exists until InitFDControls or InitTabControls calls FDInitializeComponents.
        /// </summary>
        public RALDEVIK_TABLE_PREVControlTab()
            : this(null, null)
        {
        }


        /// <summary>
        /// Set by InitTabControls; after that, later start events reuse the editor through
        /// ChangeTabControls instead of initializing it again.
        /// </summary>
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Row most recently opened from the grid; the child-page Enter handlers read their
        /// collections from it, and OnClose clears it.
        /// </summary>
        private IRow last_row = null;

        #region Test created

        private bool components_created = false;

        /// <summary>
        /// Last parameters given to doLocalize, kept so they can be applied once the child controls
        /// exist.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Each *TabInited flag records that its page's first Enter has run the Init method; Enter
        /// also checks the child's Initialized, so the Init method runs again if the child reports
        /// not initialized.
        /// </summary>
        private bool RALDEVIK_ROW_PREVTabInited = false;

        private bool RALDEVIK_HEADER_PREVTabInited = false;

        private bool RALDEVIK_TABLE_DEPENDEDTabInited = false;

        #endregion

        public RALDEVIK_TABLE_PREVControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// Both are stored before any control is built because InitializeComponent passes them
			// on to every child control it creates.
			this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;

			// With a manager, FDInitializeComponents also localizes and subscribes the language
			// events; without one, only the layout is built, and a later FDInitializeComponents
			// call skips InitializeComponent because tabControlMain already exists.
			if (!this.DesignMode && this.GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();				
			}
		}

		private void FDInitializeComponents()
		{

			if (!components_created)
			{

				System.Diagnostics.Debug.WriteLine("RALDEVIK_TABLE_PREVControlTab - controls created");

				// Controls are built only once; components_created guards every later call from
				// InitFDControls and InitTabControls, which would otherwise duplicate controls and
				// event subscriptions. The parameterless path has built the layout already.
				if (tabControlMain == null)
					InitializeComponent();

                // Parameters that reached doLocalize before the children existed could not be
                // applied then, so they are applied here.
                if (localizeParameters_in != null) laterDoLocalize();

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes from the grid and from every child page are re-raised as this
                // control's own event through Control_OnLanguageChanged.
                this.RALDEVIK_TABLE_PREVControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
                this.RALDEVIK_TABLE_PREVRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.RALDEVIK_ROW_PREVControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.RALDEVIK_HEADER_PREVControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.RALDEVIK_TABLE_DEPENDEDControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                // Set only after all subscriptions, so every later call returns at the guard
                // without subscribing a second time.
                components_created = true;
			}
		}

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }


        private bool loaded_ = false;

        /// <summary>
        /// True once OnEnd_Loading has run on the UI thread; ShowData uses it to choose between
        /// just showing the grid and building it.
        /// </summary>
        public bool Loaded { get { return loaded_; } }
        
        /// <summary>
        /// Defaults to a synchronous load on the calling thread.
        /// </summary>
        public void ShowData()
		{
            ShowData(true);
        }

        

        public void ShowData(bool synchronized)
        {
            // Once loaded, showing data only means returning from the tab editor to the grid;
            // nothing is rebuilt.
            if (loaded_)
            {
                RALDEVIK_TABLE_PREVControl.Visible = true;
                tabControlMain.Visible = false;                
            }
            else if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // An unsynchronized call made while a worker already exists does nothing, because
                // the field is never cleared.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);

                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// The worker thread does not take the UI culture on its own, so the interface culture is
        /// set first; InitFDControls then runs on the UI thread, so the worker never holds the lock
        /// below while it waits for that thread.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }
        
        /// <summary>
        /// Parameterless delegate used to marshal InitFDControls and OnEnd_Loading onto the UI
        /// thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Re-invokes itself on the UI thread when called from another thread, because it changes
        /// control visibility and refreshes.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler dd = new OnEndHandler(OnEnd_Loading);
                this.Invoke(dd);
            }
            else
            {
                RALDEVIK_TABLE_PREVRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                // The item-select event is raised only when this control has focus, so a load that
                // finishes in the background does not change the active item.
                if (this.Focused)
                    base.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

		/// <summary>
		/// Builds the children if needed, applies access rights, points the grid at its layout file
		/// and row collection, wires the grid's events, localizes and shows data, then marks the
		/// control loaded.
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();

            // May force readOnly_ to true, and this must happen before readOnly_ is passed to the
            // grid's Init.
            checkAllows();

            // Joins the layout folder and file name with exactly one backslash: "Layouts" and
            // "Layouts\" both give "Layouts\PRIVONEX.RALDEVIK_TABLE_PREVTabControl_" followed by
            // documentControl_.Mode and "_.xml", so each document mode keeps its own grid layout.
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")?
						manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_PREVTabControl_"+documentControl_.Mode+"_.xml":
						manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TABLE_PREVTabControl_"+documentControl_.Mode+"_.xml";

			((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.RALDEVIK_TABLE_PREVControl).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
			RALDEVIK_TABLE_PREVControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)(RALDEVIK_TABLE_PREVControl)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			// Because the grid uses an external row editor, these three events are the only way a
			// row reaches the tab editor.
			RALDEVIK_TABLE_PREVControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_TABLE_PREVControl_OnExternalStartAdd);
			RALDEVIK_TABLE_PREVControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_TABLE_PREVControl_OnExternalStartEdit);
			RALDEVIK_TABLE_PREVControl.OnExternalStartView += new RowEventHandler(RALDEVIK_TABLE_PREVControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            RALDEVIK_TABLE_PREVControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
		}

        /// <summary>
        /// Runs on the first start event only: sets up the row editor for the given row and wires
        /// its item-select, language, close and after-save events, which is why later rows go
        /// through ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            // The editor takes its interface resources from this class's resource set, the same
            // one laterDoLocalize uses for the page captions.
            RALDEVIK_TABLE_PREVRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
            RALDEVIK_TABLE_PREVRowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_TABLE_PREVRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            ((IActiveItem)(RALDEVIK_TABLE_PREVRowControl_onTab)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            RALDEVIK_TABLE_PREVRowControl_onTab.OnLanguageChanged += new LanguageChanged(RALDEVIK_TABLE_PREVRowControl_onTab_OnLanguageChanged);
            RALDEVIK_TABLE_PREVRowControl_onTab.OnClose += new EventHandler(RALDEVIK_TABLE_PREVRowControl_onTab_OnClose);
            RALDEVIK_TABLE_PREVRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_TABLE_PREVRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;
            // Also reached when the editor opens, so the editor is made visible and loaded_ is set
            // even if the grid's load path has not finished.
            OnEnd_Loading();
        }

        
        /// <summary>
        /// First entry to the RALDEVIK_ROW_PREV page: sets its layout file, resources and type
        /// name, binds it to the row's child collection and sets whether the page is enabled.
        /// </summary>
        private void InitRALDEVIK_ROW_PREVTab(IRow row)
        {
            RALDEVIK_ROW_PREVControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_ROW_PREVOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_ROW_PREVOnTab_" + documentControl_.Mode + "_.xml";

            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.RALDEVIK_ROW_PREVControl_onTab).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            RALDEVIK_ROW_PREVControl_onTab.TypeName ="RALDEVIK_ROW_PREV";
            // The row must be a RALDEVIK_TABLE_PREV; any other IRow makes the cast throw
            // InvalidCastException.
            RALDEVIK_ROW_PREVControl_onTab.Init(guiManager_, ((RALDEVIK_TABLE_PREV)(row)).RALDEVIK_ROW_PREVCollection, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)(RALDEVIK_ROW_PREVControl_onTab)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // A page is enabled only for a row that is no longer new: an existing row enables it
            // and a new row disables it, except that a new synthetic row takes the answer from its
            // GetLocalized counterpart's IsNew.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_ROW_PREV.Enabled = !localized.IsNew;
            }
            else
                tabPageRALDEVIK_ROW_PREV.Enabled = !row.IsNew;

            // Only this flag and the child's Initialized decide whether the next Enter
            // reinitializes the page or calls ChangeRALDEVIK_ROW_PREVTab.
            RALDEVIK_ROW_PREVTabInited = true;
        }


        /// <summary>
        /// Later entries keep the child's layout and wiring and only swap in the current row's
        /// collection, re-evaluating the enabled rule against the new row.
        /// </summary>
        private void ChangeRALDEVIK_ROW_PREVTab(IRow row)
        {
            RALDEVIK_ROW_PREVControl_onTab.ChangeRowCollection(((RALDEVIK_TABLE_PREV)(row)).RALDEVIK_ROW_PREVCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_ROW_PREV.Enabled = !localized.IsNew;
            }
            else
                tabPageRALDEVIK_ROW_PREV.Enabled = !row.IsNew;
        }

        
        /// <summary>
        /// Same sequence as InitRALDEVIK_ROW_PREVTab, for the RALDEVIK_HEADER_PREV collection and
        /// its own layout file.
        /// </summary>
        private void InitRALDEVIK_HEADER_PREVTab(IRow row)
        {
            RALDEVIK_HEADER_PREVControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_HEADER_PREVOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_HEADER_PREVOnTab_" + documentControl_.Mode + "_.xml";

            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.RALDEVIK_HEADER_PREVControl_onTab).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
            RALDEVIK_HEADER_PREVControl_onTab.TypeName ="RALDEVIK_HEADER_PREV";
            RALDEVIK_HEADER_PREVControl_onTab.Init(guiManager_, ((RALDEVIK_TABLE_PREV)(row)).RALDEVIK_HEADER_PREVCollection, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)(RALDEVIK_HEADER_PREVControl_onTab)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_HEADER_PREV.Enabled = !localized.IsNew;
            }
            else
                tabPageRALDEVIK_HEADER_PREV.Enabled = !row.IsNew;

            RALDEVIK_HEADER_PREVTabInited = true;
        }


        /// <summary>
        /// Swaps in the current row's RALDEVIK_HEADER_PREV collection and re-evaluates the same
        /// enabled rule.
        /// </summary>
        private void ChangeRALDEVIK_HEADER_PREVTab(IRow row)
        {
            RALDEVIK_HEADER_PREVControl_onTab.ChangeRowCollection(((RALDEVIK_TABLE_PREV)(row)).RALDEVIK_HEADER_PREVCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_HEADER_PREV.Enabled = !localized.IsNew;
            }
            else
                tabPageRALDEVIK_HEADER_PREV.Enabled = !row.IsNew;
        }

        
        /// <summary>
        /// Same sequence as InitRALDEVIK_ROW_PREVTab, for the RALDEVIK_TABLE_DEPENDED collection
        /// and its own layout file.
        /// </summary>
        private void InitRALDEVIK_TABLE_DEPENDEDTab(IRow row)
        {
            RALDEVIK_TABLE_DEPENDEDControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_DEPENDEDOnTab_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TABLE_DEPENDEDOnTab_" + documentControl_.Mode + "_.xml";

            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.RALDEVIK_TABLE_DEPENDEDControl_onTab).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab));
            RALDEVIK_TABLE_DEPENDEDControl_onTab.TypeName ="RALDEVIK_TABLE_DEPENDED";
            RALDEVIK_TABLE_DEPENDEDControl_onTab.Init(guiManager_, ((RALDEVIK_TABLE_PREV)(row)).RALDEVIK_TABLE_DEPENDEDCollection, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)(RALDEVIK_TABLE_DEPENDEDControl_onTab)).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !localized.IsNew;
            }
            else
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !row.IsNew;

            RALDEVIK_TABLE_DEPENDEDTabInited = true;
        }


        /// <summary>
        /// Swaps in the current row's RALDEVIK_TABLE_DEPENDED collection and re-evaluates the same
        /// enabled rule.
        /// </summary>
        private void ChangeRALDEVIK_TABLE_DEPENDEDTab(IRow row)
        {
            RALDEVIK_TABLE_DEPENDEDControl_onTab.ChangeRowCollection(((RALDEVIK_TABLE_PREV)(row)).RALDEVIK_TABLE_DEPENDEDCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !localized.IsNew;
            }
            else
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = !row.IsNew;
        }


        /// <summary>
        /// Reuses the editor for another row and selects the first page, so the editor opens on the
        /// row itself even if a child page was selected last time.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            RALDEVIK_TABLE_PREVRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_TABLE_PREVControl;
        }

        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Looks up this type's access entry in the document's AllowedCollections and caches it
        /// after the first hit; with no document or no entry it stays null and is looked up again
        /// on the next call. A missing AllowEdit turns readOnly_ on, but a control that is already
        /// read-only is never made editable. Returns whether an entry was found.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[this.typeName_];
                        if (!this.readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null)
                return true;
            else
                return false;
        }

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}


        /// <summary>
        /// Applying parameters before FDInitializeComponents has built the children would touch
        /// controls that do not exist yet, so they are only stored until then.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)laterDoLocalize();
        }

        /// <summary>
        /// Localizes each child control with the stored parameters and reloads each page caption
        /// from this class's resources under the page's name.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.RALDEVIK_TABLE_PREVControl).Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageRALDEVIK_TABLE_PREVControl, "tabPageRALDEVIK_TABLE_PREVControl");
            RALDEVIK_TABLE_PREVRowControl_onTab.Localize(localizeParameters_in);
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.RALDEVIK_ROW_PREVControl_onTab).Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageRALDEVIK_ROW_PREV, "tabPageRALDEVIK_ROW_PREV");
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.RALDEVIK_HEADER_PREVControl_onTab).Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageRALDEVIK_HEADER_PREV, "tabPageRALDEVIK_HEADER_PREV");
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.RALDEVIK_TABLE_DEPENDEDControl_onTab).Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageRALDEVIK_TABLE_DEPENDED, "tabPageRALDEVIK_TABLE_DEPENDED");
		
		}


        private bool is_new = false;

        private bool is_edit = false;

        /// <summary>
        /// An add request opens the editor in new-row mode, so the next save finishes an add rather
        /// than an edit.
        /// </summary>
        private void RALDEVIK_TABLE_PREVControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            // The first start event initializes the editor; later ones only rebind it to the new
            // row.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_TABLE_PREVControl.Visible = false;
            tabControlMain.Visible = true;

            RALDEVIK_TABLE_PREVRowControl_onTab.Focus();
        }

        /// <summary>
        /// An edit request opens the same editor as an add, but a save then finishes an edit.
        /// </summary>
        private void RALDEVIK_TABLE_PREVControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_TABLE_PREVControl.Visible = false;
            tabControlMain.Visible = true;

            RALDEVIK_TABLE_PREVRowControl_onTab.Focus();
        }

        /// <summary>
        /// View requests use the same editor path and flags as an edit.
        /// </summary>
        private void RALDEVIK_TABLE_PREVControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            RALDEVIK_TABLE_PREVControl.Visible = false;
            tabControlMain.Visible = true;

            RALDEVIK_TABLE_PREVRowControl_onTab.Focus();
        }

        /// <summary>
        /// For a new row, the child pages disabled by the enabled rule are opened once the row has
        /// been saved, the grid finishes the add, and is_new is cleared so later saves of the same
        /// row go to FinishEdit.
        /// </summary>
        private void RALDEVIK_TABLE_PREVRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageRALDEVIK_ROW_PREV.Enabled = true;
                tabPageRALDEVIK_HEADER_PREV.Enabled = true;
                tabPageRALDEVIK_TABLE_DEPENDED.Enabled = true;
                RALDEVIK_TABLE_PREVControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_TABLE_PREVControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Closing the editor clears the row state and shows the grid again; the editor and child
        /// pages keep their setup for the next row.
        /// </summary>
        private void RALDEVIK_TABLE_PREVRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            RALDEVIK_TABLE_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }


	    /// <summary>
	    /// Sets up the page on its first entry, otherwise rebinds it to last_row, then reloads its
	    /// data and moves focus into it.
	    /// </summary>
	    private void tabPageRALDEVIK_ROW_PREV_Enter(object sender, System.EventArgs e)
		{
            if (RALDEVIK_ROW_PREVTabInited && RALDEVIK_ROW_PREVControl_onTab.Initialized)
                ChangeRALDEVIK_ROW_PREVTab(last_row);
            else
                InitRALDEVIK_ROW_PREVTab(last_row);

            RALDEVIK_ROW_PREVControl_onTab.ShowData(true);

		    RALDEVIK_ROW_PREVControl_onTab.Focus();
		}

		private void tabPageRALDEVIK_HEADER_PREV_Enter(object sender, System.EventArgs e)
		{
            if (RALDEVIK_HEADER_PREVTabInited && RALDEVIK_HEADER_PREVControl_onTab.Initialized)
                ChangeRALDEVIK_HEADER_PREVTab(last_row);
            else
                InitRALDEVIK_HEADER_PREVTab(last_row);

            RALDEVIK_HEADER_PREVControl_onTab.ShowData(true);

		    RALDEVIK_HEADER_PREVControl_onTab.Focus();
		}

		private void tabPageRALDEVIK_TABLE_DEPENDED_Enter(object sender, System.EventArgs e)
		{
            if (RALDEVIK_TABLE_DEPENDEDTabInited && RALDEVIK_TABLE_DEPENDEDControl_onTab.Initialized)
                ChangeRALDEVIK_TABLE_DEPENDEDTab(last_row);
            else
                InitRALDEVIK_TABLE_DEPENDEDTab(last_row);

            RALDEVIK_TABLE_DEPENDEDControl_onTab.ShowData(true);

		    RALDEVIK_TABLE_DEPENDEDControl_onTab.Focus();
		}

        /// <summary>
        /// Before loading finishes, leaving the editor page is always allowed; afterwards the
        /// editor can block it, for example while its row cannot be left.
        /// </summary>
        private void tabPageRALDEVIK_TABLE_PREVControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;

            if (!RALDEVIK_TABLE_PREVRowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Runs the Enter handler of the selected child page when the tab strip is clicked,
        /// refreshing that page from last_row; clicking the first page matches no branch and does
        /// nothing here.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_ROW_PREV))
            {
                this.tabPageRALDEVIK_ROW_PREV_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_HEADER_PREV))
            {
                this.tabPageRALDEVIK_HEADER_PREV_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TABLE_DEPENDED))
            {
                this.tabPageRALDEVIK_TABLE_DEPENDED_Enter(sender, e);
            }
        }

        /// <summary>
        /// A new collection goes to the base class and the grid, and the view falls back to the
        /// grid, so any editor still open is hidden.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_TABLE_PREVControl.ChangeRowCollection(rowCollection);
            RALDEVIK_TABLE_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changing the row leaves the editor and shows the grid; last_row and the editor keep
        /// their previous row until the next start event.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_TABLE_PREVControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Second route by which the editor's language changes are re-raised; it is subscribed in
        /// InitTabControls.
        /// </summary>
        private void RALDEVIK_TABLE_PREVRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVControlTab));
            this.RALDEVIK_TABLE_PREVControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TABLE_PREVControlOnTab(GUIObjectManager,DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_TABLE_PREVControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_ROW_PREV = new System.Windows.Forms.TabPage();
            this.RALDEVIK_ROW_PREVControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_ROW_PREVControlTab(GUIObjectManager,DocumentControl);
            this.tabPageRALDEVIK_HEADER_PREV = new System.Windows.Forms.TabPage();
            this.RALDEVIK_HEADER_PREVControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_HEADER_PREVControlTab(GUIObjectManager,DocumentControl);
            this.tabPageRALDEVIK_TABLE_DEPENDED = new System.Windows.Forms.TabPage();
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDEDControlTab(GUIObjectManager,DocumentControl);
            this.RALDEVIK_TABLE_PREVRowControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TABLE_PREVRowControl(GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageRALDEVIK_TABLE_PREVControl.SuspendLayout();
            this.tabPageRALDEVIK_ROW_PREV.SuspendLayout();
            this.tabPageRALDEVIK_HEADER_PREV.SuspendLayout();
            this.tabPageRALDEVIK_TABLE_DEPENDED.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_TABLE_PREVControl
            // 
            this.RALDEVIK_TABLE_PREVControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_PREVControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_TABLE_PREVControl.Name = "RALDEVIK_TABLE_PREVControl";
            this.RALDEVIK_TABLE_PREVControl.Visible = true;
            this.RALDEVIK_TABLE_PREVControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_PREVControl.TabIndex = 0;
			this.RALDEVIK_TABLE_PREVControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_PREVControl);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_ROW_PREV);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_HEADER_PREV);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_DEPENDED);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_TABLE_PREVControl
            // 
            this.tabPageRALDEVIK_TABLE_PREVControl.Controls.Add(this.RALDEVIK_TABLE_PREVRowControl_onTab);
            this.tabPageRALDEVIK_TABLE_PREVControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_PREVControl.Name = "tabPageRALDEVIK_TABLE_PREVControl";
            this.tabPageRALDEVIK_TABLE_PREVControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_PREVControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_PREVControl.TabIndex = 0;
            this.tabPageRALDEVIK_TABLE_PREVControl.Text = "tabPageRALDEVIK_TABLE_PREVControl";
            this.tabPageRALDEVIK_TABLE_PREVControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_PREVControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_TABLE_PREVControl_Validating);
            // 
            // tabPageRALDEVIK_ROW_PREV
            // 
            this.tabPageRALDEVIK_ROW_PREV.Controls.Add(this.RALDEVIK_ROW_PREVControl_onTab);
            this.tabPageRALDEVIK_ROW_PREV.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_ROW_PREV.Name = "tabPageRALDEVIK_ROW_PREV";
            this.tabPageRALDEVIK_ROW_PREV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_ROW_PREV.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_ROW_PREV.TabIndex = 1;
            this.tabPageRALDEVIK_ROW_PREV.Text = "tabPageRALDEVIK_ROW_PREV";
            this.tabPageRALDEVIK_ROW_PREV.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_ROW_PREV.Enter += new System.EventHandler(this.tabPageRALDEVIK_ROW_PREV_Enter);
            // 
            // tabPageRALDEVIK_HEADER_PREV
            // 
            this.tabPageRALDEVIK_HEADER_PREV.Controls.Add(this.RALDEVIK_HEADER_PREVControl_onTab);
            this.tabPageRALDEVIK_HEADER_PREV.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_HEADER_PREV.Name = "tabPageRALDEVIK_HEADER_PREV";
            this.tabPageRALDEVIK_HEADER_PREV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_HEADER_PREV.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_HEADER_PREV.TabIndex = 1;
            this.tabPageRALDEVIK_HEADER_PREV.Text = "tabPageRALDEVIK_HEADER_PREV";
            this.tabPageRALDEVIK_HEADER_PREV.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_HEADER_PREV.Enter += new System.EventHandler(this.tabPageRALDEVIK_HEADER_PREV_Enter);
            // 
            // tabPageRALDEVIK_TABLE_DEPENDED
            // 
            this.tabPageRALDEVIK_TABLE_DEPENDED.Controls.Add(this.RALDEVIK_TABLE_DEPENDEDControl_onTab);
            this.tabPageRALDEVIK_TABLE_DEPENDED.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_DEPENDED.Name = "tabPageRALDEVIK_TABLE_DEPENDED";
            this.tabPageRALDEVIK_TABLE_DEPENDED.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_DEPENDED.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_DEPENDED.TabIndex = 1;
            this.tabPageRALDEVIK_TABLE_DEPENDED.Text = "tabPageRALDEVIK_TABLE_DEPENDED";
            this.tabPageRALDEVIK_TABLE_DEPENDED.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_DEPENDED.Enter += new System.EventHandler(this.tabPageRALDEVIK_TABLE_DEPENDED_Enter);
            // 
            // RALDEVIK_TABLE_PREVRowControl_onTab
            // 
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Name = "RALDEVIK_TABLE_PREVRowControl_onTab";
            this.RALDEVIK_TABLE_PREVRowControl_onTab.ShowClose = true;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.ShowSave = true;
            this.RALDEVIK_TABLE_PREVRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_PREVRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_ROW_PREVControl_onTab
            // 
            this.RALDEVIK_ROW_PREVControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_ROW_PREVControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_ROW_PREVControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_ROW_PREVControl_onTab.Name = "RALDEVIK_ROW_PREVControl_onTab";
            this.RALDEVIK_ROW_PREVControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_ROW_PREVControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_HEADER_PREVControl_onTab
            // 
            this.RALDEVIK_HEADER_PREVControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_HEADER_PREVControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_HEADER_PREVControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_HEADER_PREVControl_onTab.Name = "RALDEVIK_HEADER_PREVControl_onTab";
            this.RALDEVIK_HEADER_PREVControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_HEADER_PREVControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TABLE_DEPENDEDControl_onTab
            // 
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_TABLE_DEPENDEDControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Name = "RALDEVIK_TABLE_DEPENDEDControl_onTab";
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_DEPENDEDControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TABLE_PREVControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_TABLE_PREVControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_TABLE_PREVControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_PREVControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_PREVControl.ResumeLayout(false);
            this.tabPageRALDEVIK_ROW_PREV.ResumeLayout(false);
            this.tabPageRALDEVIK_HEADER_PREV.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_DEPENDED.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
