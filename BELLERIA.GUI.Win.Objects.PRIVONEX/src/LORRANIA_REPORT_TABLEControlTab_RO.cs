/*
 * Hosts a row list and, when a row is opened from it, swaps the list for a tab control holding the
 * row's form and seven child collections of that row. Loading builds the child controls once,
 * either on the calling thread or through a BackgroundWorker that hands the work back to the UI
 * thread with Invoke. It ends in OnEnd_Loading, which sets loaded_. Add, edit and view events from
 * the list store the row in last_row, and each child tab reads its collection from last_row only
 * when entered or clicked. Saves and closes of the row form are reported back to the list.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Shows a list of tables and, once a row is opened, a tab control holding the row's form and
    /// its child collections. Only one of the two is visible at a time.
    /// </summary>
    public class LORRANIA_REPORT_TABLEControlTab_RO : RowCollectionControlBase
    {
        /// <summary>
        /// Used only to pass OnEnd_Loading to the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// The list of rows. InitializeComponent sets ExternalRowEditor on it, and InitFDControls
        /// attaches its add, edit and view events, which open a row on tabControlMain instead.
        /// </summary>
        private LORRANIA_REPORT_TABLEControlOnTab LORRANIA_REPORT_TABLEControl;
        /// <summary>
        /// Starts hidden in InitializeComponent. Only the three open-row handlers make it visible.
        /// Closing the row form, ShowData after loading, ChangeRow and ChangeRowCollection all hide
        /// it again.
        /// </summary>
        private TabControl tabControlMain;
        private TabPage tabPageLORRANIA_REPORT_TABLEControl;
        /// <summary>
        /// The form for the opened row, placed on the first tab page. Its OnAfterSave and OnClose
        /// events, attached in InitTabControls, send save results and the switch back to the list.
        /// </summary>
        private LORRANIA_REPORT_TABLERowControl_RO LORRANIA_REPORT_TABLERowControl_onTab;
        private TabPage tabPageLORRANIA_REPORT_TABLE_ROW;
        /// <summary>
        /// Each TabPage field from here down is paired with the control for one child collection of
        /// the opened row. That control gets its collection only when its page is first entered.
        /// </summary>
        private LORRANIA_REPORT_TABLE_ROWControlTab_RO LORRANIA_REPORT_TABLE_ROWControl_onTab;
        private TabPage tabPageLORRANIA_REPORT_TABLE_HEADER;
        private LORRANIA_REPORT_TABLE_HEADERControlTab_RO LORRANIA_REPORT_TABLE_HEADERControl_onTab;
        private TabPage tabPageRALDEVIK_TREEHEADER;
        private RALDEVIK_TREEHEADERControlTab_RO RALDEVIK_TREEHEADERControl_onTab;
        private TabPage tabPageRALDEVIK_TREEROWS;
        private RALDEVIK_TREEROWSControlTab_RO RALDEVIK_TREEROWSControl_onTab;
        private TabPage tabPageIXRIFEN_RPORT_EXTRA_CELLS;
        private IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO IXRIFEN_RPORT_EXTRA_CELLSControl_onTab;
        private TabPage tabPageRALDEVIK_CELL_COMMENT;
        private RALDEVIK_CELL_COMMENTControlTab_RO RALDEVIK_CELL_COMMENTControl_onTab;
        private TabPage tabPageRALDEVIK_TABLE_PREV;
        private RALDEVIK_TABLE_PREVControlTab_RO RALDEVIK_TABLE_PREVControl_onTab;

        /// <summary>
        /// Passing two nulls sends the main constructor down the InitializeComponent-only branch,
        /// so no language handlers are attached and no localization is applied.
        /// </summary>
        public LORRANIA_REPORT_TABLEControlTab_RO()
            : this(null, null)
        { }

        /// <summary>
        /// Stays set once created, so ShowData(false) starts the worker at most once per instance,
        /// even if loading is still running.
        /// </summary>
        BackgroundWorker init_worker = null;
        /// <summary>
        /// Chooses between InitTabControls, for the first row opened, and ChangeTabControls, for
        /// every row opened after it.
        /// </summary>
        bool tabControlsInited_ = false;
        /// <summary>
        /// The row now open on the tab control, or null after the row form closes. Every child tab
        /// loader casts this row to reach its collection, so it must be set before any child page
        /// is entered.
        /// </summary>
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents and tells doLocalize whether the child controls exist yet.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Holds the last parameters passed to doLocalize and stays null until doLocalize is first
        /// called.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private System.ComponentModel.IContainer components = null;

        public LORRANIA_REPORT_TABLEControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            // Both are stored before either initialization path runs, and the branch below tests
            // GUIObjectManager_.
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // The designer and callers without a manager get the bare layout only. The runtime
            // path also attaches language handlers and applies localization.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// This may be called from the constructor, InitFDControls and InitTabControls;
        /// components_created makes every call after the first do nothing. Parameters stored by an
        /// earlier doLocalize are applied first, and then the current culture is applied.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("LORRANIA_REPORT_TABLEControlTab_RO - controls created");
                InitializeComponent();
                // laterDoLocalize touches every child control, so parameters stored by an earlier
                // doLocalize can be applied only here, right after InitializeComponent has built
                // them.
                if (localizeParameters_in != null) laterDoLocalize();
                // Application.CurrentCulture reads the calling thread's culture, so the culture
                // applied here depends on which thread first builds the controls. On the worker
                // path, init_worker_DoWork has already set it to Manager.InterfaceCultureInfo.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                
                // Each child control's language change is passed upward through
                // Control_OnLanguageChanged, so a listener on this control hears about changes
                // made inside any tab.
                LORRANIA_REPORT_TABLEControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                LORRANIA_REPORT_TABLERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                LORRANIA_REPORT_TABLE_ROWControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                LORRANIA_REPORT_TABLE_HEADERControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_TREEHEADERControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_TREEROWSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_CELL_COMMENTControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_TABLE_PREVControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                
                // The flag is set only after all handlers are attached, so a repeated call cannot
                // subscribe Control_OnLanguageChanged twice.
                components_created = true;
            }
        }
        
        /// <summary>
        /// Re-raises the child's event with the child, not this control, as sender.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Written only in OnEnd_Loading, on the UI thread. ShowData and the detail tab's
        /// Validating handler read it to tell whether the first load has finished.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// True once the first load has finished; it is never reset.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// The parameterless form loads synchronously on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized set, controls are built on the calling thread; otherwise a
        /// BackgroundWorker builds them.
        /// </summary>
        public void ShowData(bool synchronized)
        {

            // After the first load, ShowData does not load again. It only shows the list and hides
            // the tab control. For example, calling ShowData while a row's tabs are showing
            // returns to the list. It does not raise the row form's OnClose, so last_row and the
            // add or edit flags keep their values.
            if (loaded_)
            {
                LORRANIA_REPORT_TABLEControl.Visible = true;
                tabControlMain.Visible = false;
                
            }
            else if (synchronized)
            {
                // Runs the whole load now. When this returns, Loaded is true unless the load
                // threw, because OnEnd_Loading either runs directly or waits in Invoke.
                InitFDControls();
            }
            else
            {
                // The worker is created only once. A second asynchronous call made before loading
                // ends starts nothing new, and a later call finds loaded_ set and takes the first
                // branch.
                if (init_worker == null)
                {
                    // The DoWork handler is the only one attached, so the worker only sets the
                    // thread culture and starts InitFDControls.
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    // RunWorkerAsync returns at once, so Loaded stays false after this call until
                    // OnEnd_Loading runs.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// This runs on a worker thread, so the interface culture is set here. InitFDControls runs on
        /// the UI thread once this control has a window handle; before that it runs here, and
        /// without the culture its text would follow the worker thread's culture rather than
        /// Manager.InterfaceCultureInfo.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            // CurrentUICulture is what ComponentResourceManager uses to pick a resource set, and
            // CurrentCulture governs number and date formatting, so both are set.
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // Once the control has a handle, InvokeRequired is true on this worker thread, and
            // Invoke blocks the worker until InitFDControls finishes on the UI thread. With no
            // handle yet, the whole load runs on the worker.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// InitFDControls can run on the background worker, so this step is passed to the UI thread
        /// with Invoke. Invoke waits for the UI thread, so the worker does not finish until loaded_
        /// is set.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                // Invoke calls this method again on the UI thread, where InvokeRequired is false,
                // so the else branch runs.
                OnEndHandler h = new OnEndHandler(OnEnd_Loading);
                Invoke(h);

            }
            else
            {
                // The row form is made visible here, but tabControlMain stays hidden until a row
                // is opened from the list.
                LORRANIA_REPORT_TABLERowControl_onTab.Visible = true;
                // Set after the row form is made visible and before Refresh. From here on,
                // ShowData only switches views and the detail tab's Validating check is active.
                loaded_ = true;
                // Refresh repaints this control and its children right away after the load.
                Refresh();

                // Item selection is raised only when this control has focus. A load that ends in
                // the background does not pull the active item away from another control.
                if (Focused)
                    Rise_OnItemSelect(
                        new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// This runs once per load, on either the calling thread or the worker. loaded_ is set only
        /// at its end, in OnEnd_Loading, so ShowData keeps routing here until then.
        /// </summary>
        private void InitFDControls()
        {
            // Does nothing if the constructor already built the controls. Otherwise it builds them
            // here, on whichever thread this load runs.
            FDInitializeComponents();
            // Must run before Init below. It can switch readOnly_ to true, and Init receives
            // readOnly_ as it stands after this call.
            checkAllows();
            // Layout settings are kept per document mode. The separator check makes "Layouts" and
            // "Layouts\" both give
            // "Layouts\PRIVONEX.LORRANIA_REPORT_TABLETabControl_<Mode>_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                                ? manager_.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLETabControl_" +
                                  documentControl_.Mode + "_.xml"
                                : manager_.SessionInfo.PathLayouts + "\\PRIVONEX.LORRANIA_REPORT_TABLETabControl_" +
                                  documentControl_.Mode + "_.xml";
            // Strings come from the resources of LORRANIA_REPORT_TABLEControlTab, not from this class's
            // own type.
            LORRANIA_REPORT_TABLEControl.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof (LORRANIA_REPORT_TABLEControlTab));
            // The list receives the collection, the document control and the readOnly_ value
            // settled by checkAllows.
            LORRANIA_REPORT_TABLEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_,true);


            // Selections in the list reach this control's own listeners through
            // Piece_OnItemSelect.
            LORRANIA_REPORT_TABLEControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            

            // These three handlers are the only places in this class that make tabControlMain
            // visible, so every row reaches the tab control through one of them.
            LORRANIA_REPORT_TABLEControl.OnExternalStartAdd += new RowEventHandler(LORRANIA_REPORT_TABLEControl_OnExternalStartAdd);
            LORRANIA_REPORT_TABLEControl.OnExternalStartEdit += new RowEventHandler(LORRANIA_REPORT_TABLEControl_OnExternalStartEdit);
            LORRANIA_REPORT_TABLEControl.OnExternalStartView += new RowEventHandler(LORRANIA_REPORT_TABLEControl_OnExternalStartView);
            

            
            ((IControlLocalizable) this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
                                                                         true, true, false, false));
            // The list is shown only after Init and Localize, so its first display already has its
            // resources and the current culture applied.
            LORRANIA_REPORT_TABLEControl.ShowData();

            // The end of loading runs under a lock on this instance.
            lock (this)
            {
                // When this runs on the worker, the lock stays held while OnEnd_Loading waits in
                // Invoke for the UI thread.
                OnEnd_Loading();
            }
        }


        /// <summary>
        /// is_new decides whether a save finishes an add or an edit.
        /// </summary>
        private bool is_new = false;
        /// <summary>
        /// Set by the edit and view handlers and cleared on close together with is_new.
        /// </summary>
        private bool is_edit = false;

        /// <summary>
        /// This runs the first time any row is opened. tabControlsInited_ keeps the row control's
        /// handlers from being attached again; later rows go through ChangeTabControls.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            // After the first call, components_created makes this return at once, so opening a row
            // never rebuilds the child controls.
            FDInitializeComponents();

            // Runs before the row form's Init so that Init receives the readOnly_ value settled by
            // the rights lookup.
            checkAllows();
            LORRANIA_REPORT_TABLERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));
            LORRANIA_REPORT_TABLERowControl_onTab.ParentRowCollectionControl = this;
            // The row form receives both the opened row and the whole collection. Later rows go
            // through ChangeRow instead of this Init.
            LORRANIA_REPORT_TABLERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            
            LORRANIA_REPORT_TABLERowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            
            

            LORRANIA_REPORT_TABLERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(LORRANIA_REPORT_TABLERowControl_onTab_OnLanguageChanged);
            // OnClose returns to the list. OnAfterSave enables the child tabs and finishes the add
            // or edit on the list.
            LORRANIA_REPORT_TABLERowControl_onTab.OnClose += new EventHandler(LORRANIA_REPORT_TABLERowControl_onTab_OnClose);
            LORRANIA_REPORT_TABLERowControl_onTab.OnAfterSave += new RowEventHandler(LORRANIA_REPORT_TABLERowControl_onTab_OnAfterSave);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
                                                                        false, true, false, true));

            // Set only after every handler above is attached. If Init throws, the flag stays false
            // and the next opened row runs InitTabControls again.
            tabControlsInited_ = true;


            // OnEnd_Loading runs again here. loaded_ stays true and item selection may be raised
            // again.
            OnEnd_Loading();
        }

        /// <summary>
        /// last_row is kept because child tabs load only when entered and need to know which table
        /// row to show. The list is hidden and the tab control shown in its place.
        /// </summary>
        private void LORRANIA_REPORT_TABLEControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            // is_new marks this as an add, so the first save of this row calls FinishAdd rather
            // than FinishEdit.
            is_new = true;
            is_edit = false;

            // The first opened row builds the row form and its handlers. Every later row is only
            // swapped in.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else InitTabControls(e.Row);

            LORRANIA_REPORT_TABLEControl.Visible = false;
            tabControlMain.Visible = true;
            // Focus comes after the tab control is made visible, because a control that is not
            // visible cannot take focus.
            LORRANIA_REPORT_TABLERowControl_onTab.Focus();
        }

        /// <summary>
        /// Opens an existing row for editing. It follows the same steps as add, except that is_new
        /// is false, so a save ends in FinishEdit.
        /// </summary>
        private void LORRANIA_REPORT_TABLEControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            LORRANIA_REPORT_TABLEControl.Visible = false;
            tabControlMain.Visible = true;
            LORRANIA_REPORT_TABLERowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as Edit, so a save from a viewed row goes through FinishEdit.
        /// </summary>
        private void LORRANIA_REPORT_TABLEControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            // The row form still gets readOnly_ or ReadOnly as for edit. Nothing in this handler
            // itself blocks a save.
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            LORRANIA_REPORT_TABLEControl.Visible = false;
            tabControlMain.Visible = true;
            LORRANIA_REPORT_TABLERowControl_onTab.Focus();
        }

        /// <summary>
        /// Child tabs were disabled while the row was new, so they are enabled once it is saved.
        /// is_new is then cleared, so later saves of the same row go through FinishEdit.
        /// </summary>
        private void LORRANIA_REPORT_TABLERowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // Example: a row opened through add and saved once gets its seven child tabs enabled
            // and FinishAdd called, and is_new becomes false. Saving the same row again calls
            // FinishEdit.
            if (is_new)
            {
                // All seven child pages are enabled directly here, without waiting for each page's
                // next entry to recompute Enabled from the row.
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = true;
tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = true;
tabPageRALDEVIK_TREEHEADER.Enabled = true;
tabPageRALDEVIK_TREEROWS.Enabled = true;
tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = true;
tabPageRALDEVIK_CELL_COMMENT.Enabled = true;
tabPageRALDEVIK_TABLE_PREV.Enabled = true;
                // FinishAdd is called after the tabs are enabled and before is_new is cleared,
                // always with DialogResult.OK.
                LORRANIA_REPORT_TABLEControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                LORRANIA_REPORT_TABLEControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Closing the row form drops the open row and both flags and returns to the list. Child
        /// tab flags are kept, so their controls are reused for the next row.
        /// </summary>
        private void LORRANIA_REPORT_TABLERowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // With last_row null, no child tab has a row to load until another row is opened from
            // the list.
            last_row = null;
            is_new = false;
            is_edit = false;
            // The list is shown and the tab control hidden. The list is not reloaded here.
            LORRANIA_REPORT_TABLEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// The detail tab is reselected so a child tab is never left showing the previous row's
        /// data. Child tabs reload from last_row only when they are entered.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            // The row form keeps the handlers from InitTabControls and is only rebound to the new
            // row, using the ReadOnly property.
            LORRANIA_REPORT_TABLERowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageLORRANIA_REPORT_TABLEControl;
        }


        /// <summary>
        /// One flag per child tab, set the first time that tab is entered.
        /// </summary>
        private bool LORRANIA_REPORT_TABLE_ROWTabInited = false;
private bool LORRANIA_REPORT_TABLE_HEADERTabInited = false;
private bool RALDEVIK_TREEHEADERTabInited = false;
private bool RALDEVIK_TREEROWSTabInited = false;
private bool IXRIFEN_RPORT_EXTRA_CELLSTabInited = false;
private bool RALDEVIK_CELL_COMMENTTabInited = false;
private bool RALDEVIK_TABLE_PREVTabInited = false;

        /// <summary>
        /// Prepares the ROW child control on first entry: a layout file per document mode, the
        /// resource set, the type name, Init with the opened row's
        /// LORRANIA_REPORT_TABLE_ROWCollection, and the page's Enabled state. If Mode prints as
        /// View, the file name ends in PRIVONEX.LORRANIA_REPORT_TABLE_ROWOnTab_View_.xml under
        /// PathLayouts.
        /// </summary>
        private void InitLORRANIA_REPORT_TABLE_ROWTab(IRow row)
        {
            // The EndsWith check keeps exactly one separator between PathLayouts and the file
            // name, as for the main layout file.
            LORRANIA_REPORT_TABLE_ROWControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLE_ROWOnTab_" + documentControl_.Mode +
                  "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\PRIVONEX.LORRANIA_REPORT_TABLE_ROWOnTab_" +
                  documentControl_.Mode + "_.xml";
            // This child's strings come from the resources of LORRANIA_REPORT_TABLE_ROWControlTab,
            // a different type from the control's own.
            LORRANIA_REPORT_TABLE_ROWControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof (LORRANIA_REPORT_TABLE_ROWControlTab));
            LORRANIA_REPORT_TABLE_ROWControl_onTab.TypeName = "LORRANIA_REPORT_TABLE_ROW";
            // The cast needs last_row to be a LORRANIA_REPORT_TABLE; any other row type throws
            // InvalidCastException here.
            LORRANIA_REPORT_TABLE_ROWControl_onTab.Init(guiManager_,(IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).LORRANIA_REPORT_TABLE_ROWCollection  , documentControl_, readOnly_,immediatelySave_);
            // Selections inside this child list are forwarded in the same way as those from the
            // list and the row form.
            LORRANIA_REPORT_TABLE_ROWControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            // A new row has no stored child rows, so its tab starts disabled. For a new synthetic
            // row, the choice follows the row returned by GetLocalized(string.Empty) rather than
            // the synthetic row itself.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                // Example: a new synthetic row whose GetLocalized result is already stored gets an
                // enabled tab. A new non-synthetic row gets a disabled tab until OnAfterSave
                // enables it.
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !row.IsNew;
            // Set last, so an Init that throws, for example on a failed cast, leaves the flag
            // false and the next entry runs full setup again.
            LORRANIA_REPORT_TABLE_ROWTabInited = true;
        }
        /// <summary>
        /// Called on later entries to a tab. It swaps the row collection and sets Enabled again
        /// from the current row, since that row may differ from the one seen at first entry.
        /// </summary>
        private void ChangeLORRANIA_REPORT_TABLE_ROWTab(IRow row)
        {
            // Only the collection changes. The layout file, resource set, type name and the
            // OnItemSelect handler attached in Init stay as they were.
            LORRANIA_REPORT_TABLE_ROWControl_onTab.ChangeRowCollection((IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).LORRANIA_REPORT_TABLE_ROWCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !row.IsNew;
        }
/// <summary>
/// Same steps as the ROW tab, with the HEADER layout file prefix, the
/// LORRANIA_REPORT_TABLE_HEADERControlTab resource type and LORRANIA_REPORT_TABLE_HEADERCollection.
/// </summary>
private void InitLORRANIA_REPORT_TABLE_HEADERTab(IRow row)
        {
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLE_HEADEROnTab_" + documentControl_.Mode +
                  "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\PRIVONEX.LORRANIA_REPORT_TABLE_HEADEROnTab_" +
                  documentControl_.Mode + "_.xml";
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof (LORRANIA_REPORT_TABLE_HEADERControlTab));
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.TypeName = "LORRANIA_REPORT_TABLE_HEADER";
            // As on the ROW tab, readOnly_ and immediatelySave_ go to the child, and a row that is
            // not a LORRANIA_REPORT_TABLE fails the cast.
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.Init(guiManager_,(IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).LORRANIA_REPORT_TABLE_HEADERCollection  , documentControl_, readOnly_,immediatelySave_);
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !row.IsNew;
            LORRANIA_REPORT_TABLE_HEADERTabInited = true;
        }
        /// <summary>
        /// Rebinds the HEADER control to the current row's collection and recomputes its page's
        /// Enabled state from that row.
        /// </summary>
        private void ChangeLORRANIA_REPORT_TABLE_HEADERTab(IRow row)
        {
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.ChangeRowCollection((IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).LORRANIA_REPORT_TABLE_HEADERCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !row.IsNew;
        }
/// <summary>
/// TREEHEADER tab setup, with the PRIVONEX.RALDEVIK_TREEHEADEROnTab_ layout file for the current
/// mode.
/// </summary>
private void InitRALDEVIK_TREEHEADERTab(IRow row)
        {
            RALDEVIK_TREEHEADERControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TREEHEADEROnTab_" + documentControl_.Mode +
                  "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TREEHEADEROnTab_" +
                  documentControl_.Mode + "_.xml";
            RALDEVIK_TREEHEADERControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof (RALDEVIK_TREEHEADERControlTab));
            RALDEVIK_TREEHEADERControl_onTab.TypeName = "RALDEVIK_TREEHEADER";
            // Binds the child to RALDEVIK_TREEHEADERCollection of the opened row.
            RALDEVIK_TREEHEADERControl_onTab.Init(guiManager_,(IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).RALDEVIK_TREEHEADERCollection  , documentControl_, readOnly_,immediatelySave_);
            RALDEVIK_TREEHEADERControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TREEHEADER.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageRALDEVIK_TREEHEADER.Enabled = !row.IsNew;
            RALDEVIK_TREEHEADERTabInited = true;
        }
        /// <summary>
        /// Later entries to the TREEHEADER tab swap in the collection of last_row and recompute
        /// Enabled.
        /// </summary>
        private void ChangeRALDEVIK_TREEHEADERTab(IRow row)
        {
            RALDEVIK_TREEHEADERControl_onTab.ChangeRowCollection((IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).RALDEVIK_TREEHEADERCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TREEHEADER.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageRALDEVIK_TREEHEADER.Enabled = !row.IsNew;
        }
/// <summary>
/// TREEROWS tab setup, with the PRIVONEX.RALDEVIK_TREEROWSOnTab_ layout file for the current mode.
/// </summary>
private void InitRALDEVIK_TREEROWSTab(IRow row)
        {
            RALDEVIK_TREEROWSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TREEROWSOnTab_" + documentControl_.Mode +
                  "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TREEROWSOnTab_" +
                  documentControl_.Mode + "_.xml";
            RALDEVIK_TREEROWSControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof (RALDEVIK_TREEROWSControlTab));
            RALDEVIK_TREEROWSControl_onTab.TypeName = "RALDEVIK_TREEROWS";
            // Binds the child to RALDEVIK_TREEROWSCollection of the opened row.
            RALDEVIK_TREEROWSControl_onTab.Init(guiManager_,(IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).RALDEVIK_TREEROWSCollection  , documentControl_, readOnly_,immediatelySave_);
            RALDEVIK_TREEROWSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TREEROWS.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageRALDEVIK_TREEROWS.Enabled = !row.IsNew;
            RALDEVIK_TREEROWSTabInited = true;
        }
        /// <summary>
        /// Later entries to the TREEROWS tab swap in the collection of last_row and recompute
        /// Enabled.
        /// </summary>
        private void ChangeRALDEVIK_TREEROWSTab(IRow row)
        {
            RALDEVIK_TREEROWSControl_onTab.ChangeRowCollection((IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).RALDEVIK_TREEROWSCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TREEROWS.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageRALDEVIK_TREEROWS.Enabled = !row.IsNew;
        }
/// <summary>
/// EXTRA_CELLS tab setup, with the PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSOnTab_ layout file for the
/// current mode.
/// </summary>
private void InitIXRIFEN_RPORT_EXTRA_CELLSTab(IRow row)
        {
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSOnTab_" + documentControl_.Mode +
                  "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSOnTab_" +
                  documentControl_.Mode + "_.xml";
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof (IXRIFEN_RPORT_EXTRA_CELLSControlTab));
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.TypeName = "IXRIFEN_RPORT_EXTRA_CELLS";
            // Binds the child to IXRIFEN_RPORT_EXTRA_CELLSCollection of the opened row.
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Init(guiManager_,(IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).IXRIFEN_RPORT_EXTRA_CELLSCollection  , documentControl_, readOnly_,immediatelySave_);
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !row.IsNew;
            IXRIFEN_RPORT_EXTRA_CELLSTabInited = true;
        }
        /// <summary>
        /// Later entries to the EXTRA_CELLS tab swap in the collection of last_row and recompute
        /// Enabled.
        /// </summary>
        private void ChangeIXRIFEN_RPORT_EXTRA_CELLSTab(IRow row)
        {
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.ChangeRowCollection((IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).IXRIFEN_RPORT_EXTRA_CELLSCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !row.IsNew;
        }
/// <summary>
/// CELL_COMMENT tab setup, with the PRIVONEX.RALDEVIK_CELL_COMMENTOnTab_ layout file for the
/// current mode.
/// </summary>
private void InitRALDEVIK_CELL_COMMENTTab(IRow row)
        {
            RALDEVIK_CELL_COMMENTControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_CELL_COMMENTOnTab_" + documentControl_.Mode +
                  "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_CELL_COMMENTOnTab_" +
                  documentControl_.Mode + "_.xml";
            RALDEVIK_CELL_COMMENTControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof (RALDEVIK_CELL_COMMENTControlTab));
            RALDEVIK_CELL_COMMENTControl_onTab.TypeName = "RALDEVIK_CELL_COMMENT";
            // Binds the child to RALDEVIK_CELL_COMMENTCollection of the opened row.
            RALDEVIK_CELL_COMMENTControl_onTab.Init(guiManager_,(IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).RALDEVIK_CELL_COMMENTCollection  , documentControl_, readOnly_,immediatelySave_);
            RALDEVIK_CELL_COMMENTControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_CELL_COMMENT.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageRALDEVIK_CELL_COMMENT.Enabled = !row.IsNew;
            RALDEVIK_CELL_COMMENTTabInited = true;
        }
        /// <summary>
        /// Later entries to the CELL_COMMENT tab swap in the collection of last_row and recompute
        /// Enabled.
        /// </summary>
        private void ChangeRALDEVIK_CELL_COMMENTTab(IRow row)
        {
            RALDEVIK_CELL_COMMENTControl_onTab.ChangeRowCollection((IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).RALDEVIK_CELL_COMMENTCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_CELL_COMMENT.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageRALDEVIK_CELL_COMMENT.Enabled = !row.IsNew;
        }
/// <summary>
/// TABLE_PREV tab setup, with the PRIVONEX.RALDEVIK_TABLE_PREVOnTab_ layout file for the current
/// mode.
/// </summary>
private void InitRALDEVIK_TABLE_PREVTab(IRow row)
        {
            RALDEVIK_TABLE_PREVControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                ? manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_PREVOnTab_" + documentControl_.Mode +
                  "_.xml"
                : manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TABLE_PREVOnTab_" +
                  documentControl_.Mode + "_.xml";
            RALDEVIK_TABLE_PREVControl_onTab.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(typeof (RALDEVIK_TABLE_PREVControlTab));
            RALDEVIK_TABLE_PREVControl_onTab.TypeName = "RALDEVIK_TABLE_PREV";
            // Binds the child to RALDEVIK_TABLE_PREVCollection of the opened row.
            RALDEVIK_TABLE_PREVControl_onTab.Init(guiManager_,(IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).RALDEVIK_TABLE_PREVCollection  , documentControl_, readOnly_,immediatelySave_);
            RALDEVIK_TABLE_PREVControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TABLE_PREV.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageRALDEVIK_TABLE_PREV.Enabled = !row.IsNew;
            RALDEVIK_TABLE_PREVTabInited = true;
        }
        /// <summary>
        /// Later entries to the TABLE_PREV tab swap in the collection of last_row and recompute
        /// Enabled.
        /// </summary>
        private void ChangeRALDEVIK_TABLE_PREVTab(IRow row)
        {
            RALDEVIK_TABLE_PREVControl_onTab.ChangeRowCollection((IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)row).RALDEVIK_TABLE_PREVCollection);
            
            if (row.IsNew && row.IsSynthetic)
            {
                IRow no_synt_row = row.GetLocalized(string.Empty);
                tabPageRALDEVIK_TABLE_PREV.Enabled = !no_synt_row.IsNew;
            }
            else
                tabPageRALDEVIK_TABLE_PREV.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Rights are looked up only until one lookup succeeds, and are then cached in
        /// currentAllows. readOnly_ can only go from false to true here; an allowed edit never
        /// clears a read-only flag the caller set. The key is checked against typeName_ but read
        /// with rowCollection_.TypeName. Returns false while no rights entry has been found, and
        /// the lookup is tried again on the next call.
        /// </summary>
        private bool checkAllows()
        {
            // The lookup runs only while nothing is cached. Once currentAllows is set, later calls
            // go straight to the return.
            if (currentAllows == null)
            {
                // With no document control, nothing is looked up and readOnly_ keeps the caller's
                // value.
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

                        if (!readOnly_)
                        {
                            // Example: readOnly_ false and AllowEdit false make readOnly_ true.
                            // AllowEdit true leaves it false. A readOnly_ that is already true
                            // stays true whatever AllowEdit says.
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null) return true;    
            return false;
        }

        /// <summary>
        /// Private and assigned only in checkAllows, so once found it is kept for the life of this
        /// control, even across ChangeRowCollection.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// Forwards each child's selection unchanged through Rise_OnItemSelect.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Localization can be asked for before the child controls exist. The parameters are
        /// stored, applied at once if the controls are built, and otherwise applied later by
        /// FDInitializeComponents.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            // A later doLocalize overwrites the stored parameters, so only the latest set is
            // applied when the controls appear.
            if (components_created) laterDoLocalize();
        }

        /// <summary>
        /// Each tab page caption is read from the resource key equal to the tab page's name. Tab
        /// captions and child controls are localized from localizeParameters_in, which holds the
        /// last parameters passed to doLocalize.
        /// </summary>
        private void laterDoLocalize()
        {
            // Tab captions come from the resources of LORRANIA_REPORT_TABLEControlTab, the same
            // type InitFDControls uses for the list. ApplyResources sets each property stored
            // under the page's name. For example, a key such as tabPageRALDEVIK_TREEROWS.Text sets
            // that page's caption for the current UI culture.
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));
            // Every child control receives the same stored parameters as this control.
            LORRANIA_REPORT_TABLEControl.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageLORRANIA_REPORT_TABLEControl, "tabPageLORRANIA_REPORT_TABLEControl");
            LORRANIA_REPORT_TABLERowControl_onTab.Localize(localizeParameters_in);

            LORRANIA_REPORT_TABLE_ROWControl_onTab.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageLORRANIA_REPORT_TABLE_ROW, "tabPageLORRANIA_REPORT_TABLE_ROW");
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageLORRANIA_REPORT_TABLE_HEADER, "tabPageLORRANIA_REPORT_TABLE_HEADER");
            RALDEVIK_TREEHEADERControl_onTab.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageRALDEVIK_TREEHEADER, "tabPageRALDEVIK_TREEHEADER");
            RALDEVIK_TREEROWSControl_onTab.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageRALDEVIK_TREEROWS, "tabPageRALDEVIK_TREEROWS");
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageIXRIFEN_RPORT_EXTRA_CELLS, "tabPageIXRIFEN_RPORT_EXTRA_CELLS");
            RALDEVIK_CELL_COMMENTControl_onTab.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageRALDEVIK_CELL_COMMENT, "tabPageRALDEVIK_CELL_COMMENT");
            RALDEVIK_TABLE_PREVControl_onTab.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageRALDEVIK_TABLE_PREV, "tabPageRALDEVIK_TABLE_PREV");
        }

        /// <summary>
        /// The tab is set up on first entry, or again if its control reports it is not Initialized;
        /// otherwise only the row collection of last_row is swapped in. ShowData(true) loads on the
        /// UI thread.
        /// </summary>
        private void tabPageLORRANIA_REPORT_TABLE_ROW_Enter(object sender, EventArgs e)
{
    // Example: the first entry finds the flag false and runs InitLORRANIA_REPORT_TABLE_ROWTab. A
    // second entry with Initialized true only swaps in last_row's collection. If the control
    // reports Initialized false, full setup runs again.
    if (LORRANIA_REPORT_TABLE_ROWTabInited && LORRANIA_REPORT_TABLE_ROWControl_onTab.Initialized)
        ChangeLORRANIA_REPORT_TABLE_ROWTab(last_row);
    else InitLORRANIA_REPORT_TABLE_ROWTab(last_row);

    // Runs on every entry, and always after the collection has been bound or swapped.
    LORRANIA_REPORT_TABLE_ROWControl_onTab.ShowData(true);
    LORRANIA_REPORT_TABLE_ROWControl_onTab.Focus();
}

/// <summary>
/// Same entry logic as the ROW tab, for the HEADER control.
/// </summary>
private void tabPageLORRANIA_REPORT_TABLE_HEADER_Enter(object sender, EventArgs e)
{
    if (LORRANIA_REPORT_TABLE_HEADERTabInited && LORRANIA_REPORT_TABLE_HEADERControl_onTab.Initialized)
        ChangeLORRANIA_REPORT_TABLE_HEADERTab(last_row);
    else InitLORRANIA_REPORT_TABLE_HEADERTab(last_row);

    LORRANIA_REPORT_TABLE_HEADERControl_onTab.ShowData(true);
    LORRANIA_REPORT_TABLE_HEADERControl_onTab.Focus();
}

/// <summary>
/// Same entry logic, for the TREEHEADER control.
/// </summary>
private void tabPageRALDEVIK_TREEHEADER_Enter(object sender, EventArgs e)
{
    if (RALDEVIK_TREEHEADERTabInited && RALDEVIK_TREEHEADERControl_onTab.Initialized)
        ChangeRALDEVIK_TREEHEADERTab(last_row);
    else InitRALDEVIK_TREEHEADERTab(last_row);

    RALDEVIK_TREEHEADERControl_onTab.ShowData(true);
    RALDEVIK_TREEHEADERControl_onTab.Focus();
}

/// <summary>
/// Same entry logic, for the TREEROWS control.
/// </summary>
private void tabPageRALDEVIK_TREEROWS_Enter(object sender, EventArgs e)
{
    if (RALDEVIK_TREEROWSTabInited && RALDEVIK_TREEROWSControl_onTab.Initialized)
        ChangeRALDEVIK_TREEROWSTab(last_row);
    else InitRALDEVIK_TREEROWSTab(last_row);

    RALDEVIK_TREEROWSControl_onTab.ShowData(true);
    RALDEVIK_TREEROWSControl_onTab.Focus();
}

/// <summary>
/// Same entry logic, for the EXTRA_CELLS control.
/// </summary>
private void tabPageIXRIFEN_RPORT_EXTRA_CELLS_Enter(object sender, EventArgs e)
{
    if (IXRIFEN_RPORT_EXTRA_CELLSTabInited && IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Initialized)
        ChangeIXRIFEN_RPORT_EXTRA_CELLSTab(last_row);
    else InitIXRIFEN_RPORT_EXTRA_CELLSTab(last_row);

    IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.ShowData(true);
    IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Focus();
}

/// <summary>
/// Same entry logic, for the CELL_COMMENT control.
/// </summary>
private void tabPageRALDEVIK_CELL_COMMENT_Enter(object sender, EventArgs e)
{
    if (RALDEVIK_CELL_COMMENTTabInited && RALDEVIK_CELL_COMMENTControl_onTab.Initialized)
        ChangeRALDEVIK_CELL_COMMENTTab(last_row);
    else InitRALDEVIK_CELL_COMMENTTab(last_row);

    RALDEVIK_CELL_COMMENTControl_onTab.ShowData(true);
    RALDEVIK_CELL_COMMENTControl_onTab.Focus();
}

/// <summary>
/// Same entry logic, for the TABLE_PREV control.
/// </summary>
private void tabPageRALDEVIK_TABLE_PREV_Enter(object sender, EventArgs e)
{
    if (RALDEVIK_TABLE_PREVTabInited && RALDEVIK_TABLE_PREVControl_onTab.Initialized)
        ChangeRALDEVIK_TABLE_PREVTab(last_row);
    else InitRALDEVIK_TABLE_PREVTab(last_row);

    RALDEVIK_TABLE_PREVControl_onTab.ShowData(true);
    RALDEVIK_TABLE_PREVControl_onTab.Focus();
}

        /// <summary>
        /// Before loading ends no check is made. After that, focus stays on the detail tab while
        /// the row control refuses to change row.
        /// </summary>
        private void tabPageLORRANIA_REPORT_TABLEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_) return;

            // Only this detail page has a Validating handler, so the child pages never block
            // leaving them.
            if (!LORRANIA_REPORT_TABLERowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// Clicking the header of the tab that is already selected does not raise Enter, so the
        /// click runs the same loader again. The detail tab has no branch because its control is
        /// loaded when a row is opened.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            // Example: with the TREEROWS page selected, clicking its header again runs
            // tabPageRALDEVIK_TREEROWS_Enter, which swaps in last_row's collection and calls
            // ShowData(true) once more.
            if (tabControlMain.SelectedTab.Equals(tabPageLORRANIA_REPORT_TABLE_ROW))
            {
                tabPageLORRANIA_REPORT_TABLE_ROW_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageLORRANIA_REPORT_TABLE_HEADER))
            {
                tabPageLORRANIA_REPORT_TABLE_HEADER_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TREEHEADER))
            {
                tabPageRALDEVIK_TREEHEADER_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TREEROWS))
            {
                tabPageRALDEVIK_TREEROWS_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageIXRIFEN_RPORT_EXTRA_CELLS))
            {
                tabPageIXRIFEN_RPORT_EXTRA_CELLS_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_CELL_COMMENT))
            {
                tabPageRALDEVIK_CELL_COMMENT_Enter(sender, e);
            }
            else if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TABLE_PREV))
            {
                tabPageRALDEVIK_TABLE_PREV_Enter(sender, e);
            }
        }

        /// <summary>
        /// A new collection always shows the list view; any open row form is hidden without closing
        /// it.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // The base class takes the new collection first, and then the list is rebound to it.
            base.ChangeRowCollection(rowCollection);
            LORRANIA_REPORT_TABLEControl.ChangeRowCollection(rowCollection);
            LORRANIA_REPORT_TABLEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Changing the row returns to the list view in the same way.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            // The row goes only to the base class. This override adds the switch back to the list
            // view.
            base.ChangeRow(row);
            LORRANIA_REPORT_TABLEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Attached to the row form in InitTabControls. It re-raises the row form's language change
        /// with the row form as sender.
        /// </summary>
        private void LORRANIA_REPORT_TABLERowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// components is disposed only on an explicit dispose; child controls are disposed through
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose and false when called from a finalizer,
            // when other managed objects may already be gone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases, and runs last.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab_RO));
            this.LORRANIA_REPORT_TABLEControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLEControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageLORRANIA_REPORT_TABLEControl = new System.Windows.Forms.TabPage();
            this.tabPageLORRANIA_REPORT_TABLEControl.SuspendLayout();
            this.tabPageLORRANIA_REPORT_TABLE_ROW = new System.Windows.Forms.TabPage();
            this.tabPageLORRANIA_REPORT_TABLE_ROW.SuspendLayout();
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab = 
                new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROWControlTab_RO(this.GUIObjectManager,this.DocumentControl);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER = new System.Windows.Forms.TabPage();
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.SuspendLayout();
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab = 
                new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADERControlTab_RO(this.GUIObjectManager,this.DocumentControl);
            this.tabPageRALDEVIK_TREEHEADER = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_TREEHEADER.SuspendLayout();
            this.RALDEVIK_TREEHEADERControl_onTab = 
                new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TREEHEADERControlTab_RO(this.GUIObjectManager,this.DocumentControl);
            this.tabPageRALDEVIK_TREEROWS = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_TREEROWS.SuspendLayout();
            this.RALDEVIK_TREEROWSControl_onTab = 
                new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TREEROWSControlTab_RO(this.GUIObjectManager,this.DocumentControl);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS = new System.Windows.Forms.TabPage();
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.SuspendLayout();
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab = 
                new BELLERIA.GUI.Win.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO(this.GUIObjectManager,this.DocumentControl);
            this.tabPageRALDEVIK_CELL_COMMENT = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_CELL_COMMENT.SuspendLayout();
            this.RALDEVIK_CELL_COMMENTControl_onTab = 
                new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_CELL_COMMENTControlTab_RO(this.GUIObjectManager,this.DocumentControl);
            this.tabPageRALDEVIK_TABLE_PREV = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_TABLE_PREV.SuspendLayout();
            this.RALDEVIK_TABLE_PREVControl_onTab = 
                new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TABLE_PREVControlTab_RO(this.GUIObjectManager,this.DocumentControl);
            this.LORRANIA_REPORT_TABLERowControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLERowControl_RO(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // LORRANIA_REPORT_TABLEControl
            // 
            this.LORRANIA_REPORT_TABLEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLEControl.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLEControl.Location = new System.Drawing.Point(0, 0);
            this.LORRANIA_REPORT_TABLEControl.Name = "LORRANIA_REPORT_TABLEControl";
            this.LORRANIA_REPORT_TABLEControl.Size = new System.Drawing.Size(518, 258);
            this.LORRANIA_REPORT_TABLEControl.TabIndex = 0;
            this.LORRANIA_REPORT_TABLEControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLEControl);
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_ROW);
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_HEADER);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TREEHEADER);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TREEROWS);
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_RPORT_EXTRA_CELLS);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_CELL_COMMENT);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_PREV);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageLORRANIA_REPORT_TABLEControl
            // 
            this.tabPageLORRANIA_REPORT_TABLEControl.Controls.Add(this.LORRANIA_REPORT_TABLERowControl_onTab);
            this.tabPageLORRANIA_REPORT_TABLEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageLORRANIA_REPORT_TABLEControl.Name = "tabPageLORRANIA_REPORT_TABLEControl";
            this.tabPageLORRANIA_REPORT_TABLEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLORRANIA_REPORT_TABLEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageLORRANIA_REPORT_TABLEControl.TabIndex = 0;
            this.tabPageLORRANIA_REPORT_TABLEControl.Text = "tabPageLORRANIA_REPORT_TABLEControl";
            this.tabPageLORRANIA_REPORT_TABLEControl.UseVisualStyleBackColor = true;
            this.tabPageLORRANIA_REPORT_TABLEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageLORRANIA_REPORT_TABLEControl_Validating);
            // 
            // tabPageLORRANIA_REPORT_TABLE_ROW
            // 
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Controls.Add(this.LORRANIA_REPORT_TABLE_ROWControl_onTab);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Location = new System.Drawing.Point(4, 22);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Name = "tabPageLORRANIA_REPORT_TABLE_ROW";
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Size = new System.Drawing.Size(510, 232);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.TabIndex = 1;
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Text = "tabPageLORRANIA_REPORT_TABLE_ROW";
            this.tabPageLORRANIA_REPORT_TABLE_ROW.UseVisualStyleBackColor = true;
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Enter += new System.EventHandler(this.tabPageLORRANIA_REPORT_TABLE_ROW_Enter);
            // 
            // tabPageLORRANIA_REPORT_TABLE_HEADER
            // 
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Controls.Add(this.LORRANIA_REPORT_TABLE_HEADERControl_onTab);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Location = new System.Drawing.Point(4, 22);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Name = "tabPageLORRANIA_REPORT_TABLE_HEADER";
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Size = new System.Drawing.Size(510, 232);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.TabIndex = 1;
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Text = "tabPageLORRANIA_REPORT_TABLE_HEADER";
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.UseVisualStyleBackColor = true;
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Enter += new System.EventHandler(this.tabPageLORRANIA_REPORT_TABLE_HEADER_Enter);
            // 
            // tabPageRALDEVIK_TREEHEADER
            // 
            this.tabPageRALDEVIK_TREEHEADER.Controls.Add(this.RALDEVIK_TREEHEADERControl_onTab);
            this.tabPageRALDEVIK_TREEHEADER.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TREEHEADER.Name = "tabPageRALDEVIK_TREEHEADER";
            this.tabPageRALDEVIK_TREEHEADER.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TREEHEADER.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TREEHEADER.TabIndex = 1;
            this.tabPageRALDEVIK_TREEHEADER.Text = "tabPageRALDEVIK_TREEHEADER";
            this.tabPageRALDEVIK_TREEHEADER.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TREEHEADER.Enter += new System.EventHandler(this.tabPageRALDEVIK_TREEHEADER_Enter);
            // 
            // tabPageRALDEVIK_TREEROWS
            // 
            this.tabPageRALDEVIK_TREEROWS.Controls.Add(this.RALDEVIK_TREEROWSControl_onTab);
            this.tabPageRALDEVIK_TREEROWS.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TREEROWS.Name = "tabPageRALDEVIK_TREEROWS";
            this.tabPageRALDEVIK_TREEROWS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TREEROWS.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TREEROWS.TabIndex = 1;
            this.tabPageRALDEVIK_TREEROWS.Text = "tabPageRALDEVIK_TREEROWS";
            this.tabPageRALDEVIK_TREEROWS.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TREEROWS.Enter += new System.EventHandler(this.tabPageRALDEVIK_TREEROWS_Enter);
            // 
            // tabPageIXRIFEN_RPORT_EXTRA_CELLS
            // 
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Controls.Add(this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Name = "tabPageIXRIFEN_RPORT_EXTRA_CELLS";
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.TabIndex = 1;
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Text = "tabPageIXRIFEN_RPORT_EXTRA_CELLS";
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enter += new System.EventHandler(this.tabPageIXRIFEN_RPORT_EXTRA_CELLS_Enter);
            // 
            // tabPageRALDEVIK_CELL_COMMENT
            // 
            this.tabPageRALDEVIK_CELL_COMMENT.Controls.Add(this.RALDEVIK_CELL_COMMENTControl_onTab);
            this.tabPageRALDEVIK_CELL_COMMENT.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_CELL_COMMENT.Name = "tabPageRALDEVIK_CELL_COMMENT";
            this.tabPageRALDEVIK_CELL_COMMENT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_CELL_COMMENT.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_CELL_COMMENT.TabIndex = 1;
            this.tabPageRALDEVIK_CELL_COMMENT.Text = "tabPageRALDEVIK_CELL_COMMENT";
            this.tabPageRALDEVIK_CELL_COMMENT.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_CELL_COMMENT.Enter += new System.EventHandler(this.tabPageRALDEVIK_CELL_COMMENT_Enter);
            // 
            // tabPageRALDEVIK_TABLE_PREV
            // 
            this.tabPageRALDEVIK_TABLE_PREV.Controls.Add(this.RALDEVIK_TABLE_PREVControl_onTab);
            this.tabPageRALDEVIK_TABLE_PREV.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_PREV.Name = "tabPageRALDEVIK_TABLE_PREV";
            this.tabPageRALDEVIK_TABLE_PREV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_PREV.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_PREV.TabIndex = 1;
            this.tabPageRALDEVIK_TABLE_PREV.Text = "tabPageRALDEVIK_TABLE_PREV";
            this.tabPageRALDEVIK_TABLE_PREV.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_PREV.Enter += new System.EventHandler(this.tabPageRALDEVIK_TABLE_PREV_Enter);
            // 
            // LORRANIA_REPORT_TABLERowControl_onTab
            // 
            this.LORRANIA_REPORT_TABLERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LORRANIA_REPORT_TABLERowControl_onTab.Name = "LORRANIA_REPORT_TABLERowControl_onTab";
            this.LORRANIA_REPORT_TABLERowControl_onTab.ShowClose = true;
            this.LORRANIA_REPORT_TABLERowControl_onTab.ShowSave = true;
            this.LORRANIA_REPORT_TABLERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LORRANIA_REPORT_TABLERowControl_onTab.TabIndex = 0;
            // 
            // LORRANIA_REPORT_TABLE_ROWControl_onTab
            // 
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Name = "LORRANIA_REPORT_TABLE_ROWControl_onTab";
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.TabIndex = 0;
            // 
            // LORRANIA_REPORT_TABLE_HEADERControl_onTab
            // 
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Name = "LORRANIA_REPORT_TABLE_HEADERControl_onTab";
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TREEHEADERControl_onTab
            // 
            this.RALDEVIK_TREEHEADERControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TREEHEADERControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_TREEHEADERControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TREEHEADERControl_onTab.Name = "RALDEVIK_TREEHEADERControl_onTab";
            this.RALDEVIK_TREEHEADERControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TREEHEADERControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TREEROWSControl_onTab
            // 
            this.RALDEVIK_TREEROWSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TREEROWSControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_TREEROWSControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TREEROWSControl_onTab.Name = "RALDEVIK_TREEROWSControl_onTab";
            this.RALDEVIK_TREEROWSControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TREEROWSControl_onTab.TabIndex = 0;
            // 
            // IXRIFEN_RPORT_EXTRA_CELLSControl_onTab
            // 
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.ExternalRowEditor = true;
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Name = "IXRIFEN_RPORT_EXTRA_CELLSControl_onTab";
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_CELL_COMMENTControl_onTab
            // 
            this.RALDEVIK_CELL_COMMENTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_CELL_COMMENTControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_CELL_COMMENTControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_CELL_COMMENTControl_onTab.Name = "RALDEVIK_CELL_COMMENTControl_onTab";
            this.RALDEVIK_CELL_COMMENTControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_CELL_COMMENTControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TABLE_PREVControl_onTab
            // 
            this.RALDEVIK_TABLE_PREVControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_PREVControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_TABLE_PREVControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_PREVControl_onTab.Name = "RALDEVIK_TABLE_PREVControl_onTab";
            this.RALDEVIK_TABLE_PREVControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_PREVControl_onTab.TabIndex = 0;
            // 
            // LORRANIA_REPORT_TABLEControlTab_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LORRANIA_REPORT_TABLEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "LORRANIA_REPORT_TABLEControlTab_RO";
            this.Size = new System.Drawing.Size(518, 258);
            this.LORRANIA_REPORT_TABLEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLEControl.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.ResumeLayout(false);
            this.tabPageRALDEVIK_TREEHEADER.ResumeLayout(false);
            this.tabPageRALDEVIK_TREEROWS.ResumeLayout(false);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.ResumeLayout(false);
            this.tabPageRALDEVIK_CELL_COMMENT.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_PREV.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
