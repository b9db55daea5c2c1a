/*
 * Shows a table of report rows and swaps it for a tab page with a row editor whenever a row is
 * added, edited or viewed, then swaps back when that editor closes. ShowData loads the table
 * either on the calling thread or on a BackgroundWorker, and OnEnd_Loading brings completion back
 * to the UI thread and sets the loaded flag. The row editor is set up on the first add, edit or
 * view and reused for later rows. The is_new and last_row fields carry the current action from the
 * start handlers to the save and close handlers, and a save is reported back to the table as a
 * finished add or edit.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


using System.Threading;

using BELLERIA.BLL.Document;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class LORRANIA_REPORT_TABLE_ROWControlTab_EDIT : RowCollectionControlBase
    {
        #region Áëîê ïåðåìåííûõ
        /// <summary>
        /// Created only on the first asynchronous ShowData call and never reset, so at most one
        /// background load is started.
        /// </summary>
        private BackgroundWorker init_worker = null;

        /// <summary>
        /// Set once InitTabControls has wired the row editor, so later add, edit or view calls only
        /// switch its row through ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        private IRow last_row = null;
        /// <summary>
        /// Guards FDInitializeComponents, so the designer layout and language-change subscriptions
        /// in that path are set up once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Holds the last localization request, so one that arrives before the controls exist can
        /// be applied after they are created.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        /// <summary>
        /// Becomes true in OnEnd_Loading; until then ShowData loads instead of just showing, and
        /// tab validation is skipped.
        /// </summary>
        private bool loaded_ = false;
        #endregion

        #region Êîíñòðóêòîðû


        public LORRANIA_REPORT_TABLE_ROWControlTab_EDIT()
            : this((IGUIObjectManager)null, (IDocumentControl)null)
        { }

        public LORRANIA_REPORT_TABLE_ROWControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            this.GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // At design time or without a GUI manager, only the designer layout is built, with no
            // localization or language-change wiring.
            if ((!this.DesignMode) && (this.GUIObjectManager_ != null))
                FDInitializeComponents();
            else
                InitializeComponent();
        }

        private void FDInitializeComponents()
        {
            // This method is called from the constructor, InitFDControls and InitTabControls, so
            // the flag keeps the controls from being created twice.
            if (!components_created)
            {
                System.Diagnostics.
                    Debug.WriteLine("LORRANIA_REPORT_TABLE_ROWControlTab_EDIT - controls created");
                InitializeComponent();

                // Applies a localization request that doLocalize stored before the child controls
                // existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

                // Both child controls pass their language changes up through this control's own
                // event.
                this.LORRANIA_REPORT_TABLE_ROWControl.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #endregion

        #region Ñâîéñòâà

        /// <summary>
        /// True after OnEnd_Loading has run on the UI thread, after either the table load or the
        /// first row-editor setup.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// ÊÎëëåêöèÿ ïîêàçàíà
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// Ïîêàçàòü
        /// </summary>
        /// <param name="synchronized">Ñèíõðîííî</param>
        public void ShowData(bool synchronized)
        {
            // A loaded control only switches back to the table view; for example, ShowData(false)
            // after loading does no work in the background.
            if (loaded_)  // ÅÑËÈ óþ çàãðóæåíà
            {
                // òî ìû âñåãî ëèøü ïîêàçûâàåì åå
                LORRANIA_REPORT_TABLE_ROWControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                // ãðóæó ïðÿìî ñåé÷àñ
                InitFDControls();
            }
            else
            {
                // A second asynchronous call made before loading finishes finds the worker already
                // set and does nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Copies the interface culture onto the worker thread, so resources and formatting
            // used during loading match the user's language.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        public delegate void OnEndHandler();

        private void OnEnd_Loading()
        {
            // When called from the worker thread, the method re-enters itself through Invoke, so
            // the visibility, flag and refresh changes run on the UI thread.
            if (InvokeRequired)
        	{
                OnEndHandler action = new OnEndHandler(OnEnd_Loading);
                this.Invoke(action);
            }
            else
            {
                LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Visible = true;
                loaded_ = true;
                Refresh();
                // Announces this control as the active row collection only if it has focus when
                // loading ends.
                if (Focused)
                   Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        #endregion


        #region Çàãðóçêà êîíòðîëîâ
        /// <summary>
        /// Ïîäãðóçèòü êîíòðîëû (çàïóñêàåòñÿ â ïàðàëëåëüíîì ïîòîêå äëÿ çàãðóçêè)
        /// </summary>
        private void  InitFDControls()
        {
            // Ensures the designer controls exist before the table is configured, whichever path
            // reached this point.
            FDInitializeComponents();

            // Must run before Init below, because it may turn readOnly_ on according to the
            // collection's access rights.
            checkAllows();

            // The layout file name depends on the document mode: with a PathLayouts ending in a
            // backslash and a Mode whose text is M, the result is PathLayouts +
            // "PRIVONEX.LORRANIA_REPORT_TABLE_ROWTabControl_M_.xml"; otherwise a backslash is
            // inserted first.
            SettingsFile =
                Manager.SessionInfo.PathLayouts.EndsWith("\\")
                ?
                    Manager.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLE_ROWTabControl_" + documentControl_.Mode + "_.xml"
                :
                    Manager.SessionInfo.PathLayouts + @"\PRIVONEX.LORRANIA_REPORT_TABLE_ROWTabControl_" + documentControl_.Mode + "_.xml";

            LORRANIA_REPORT_TABLE_ROWControl.InterfaceResourceSet =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROWControlTab));

            
            // The last argument is passed as true, and the designer sets ExternalRowEditor, so
            // add, edit and view requests come back here as the three OnExternalStart events wired
            // below.
            LORRANIA_REPORT_TABLE_ROWControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            ((IActiveItem)LORRANIA_REPORT_TABLE_ROWControl).OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            LORRANIA_REPORT_TABLE_ROWControl.OnExternalStartAdd +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLE_ROWControl_OnExternalStartAdd);
            LORRANIA_REPORT_TABLE_ROWControl.OnExternalStartEdit +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLE_ROWControl_OnExternalStartEdit);
            LORRANIA_REPORT_TABLE_ROWControl.OnExternalStartView +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLE_ROWControl_OnExternalStartView);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
            
            LORRANIA_REPORT_TABLE_ROWControl.ShowData();
            
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Runs on the first add, edit or view request: it configures the row editor for that row,
        /// wires its save, close and language events, and marks the tab controls as ready.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.InterfaceResourceSet = 
                new System.ComponentModel.ComponentResourceManager(
                    typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROWControlTab));
            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.ParentRowCollectionControl = this;
            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            ((IActiveItem)LORRANIA_REPORT_TABLE_ROWRowControl_onTab).OnItemSelect +=
                new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.OnLanguageChanged +=
                new BELLERIA.GUI.GUIEvents.LanguageChanged(LORRANIA_REPORT_TABLE_ROWRowControl_onTab_OnLanguageChanged);
            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.OnClose +=
                new EventHandler(LORRANIA_REPORT_TABLE_ROWRowControl_onTab_OnClose);
            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.OnAfterSave +=
                new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLE_ROWRowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
            // The flag must be set before the next start request, or the editor's events would be
            // subscribed again.
            tabControlsInited_ = true;
            OnEnd_Loading();
        }

        /// <summary>
        /// ÈíèöèàëèçàöèÿÊîíòðîëü
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            // Reuses the already initialized editor for the new row, using the current ReadOnly
            // value.
            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab =
                this.tabPageLORRANIA_REPORT_TABLE_ROWControl;
        }

        /// <summary>
        /// Looks up the access entry for the collection only while none is cached. A found entry
        /// can switch the control to read-only but never back. Returns whether an entry is known.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    if (this.documentControl_.AllowedCollections.ContainsKey(
                        this.typeName_))
                    {
                        currentAllows =
                            this.documentControl_.AllowedCollections[rowCollection_.TypeName];

                        // An already read-only control stays read-only even when AllowEdit is
                        // true.
                        if (!readOnly_)
                        {
                            this.readOnly_ = !this.currentAllows.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Cached access rights from the document's allowed collections; null until checkAllows
        /// finds an entry.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// is_new makes the next save finish an add; is_edit is set by the edit and view handlers
        /// and cleared on close.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;
        #endregion

        #region Îáðàáîò÷èêè ñîáûòèé
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Stores the request every time, but applies it only once the child controls exist;
        /// FDInitializeComponents applies a request stored earlier.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created)
                laterDoLocalize();
        }


        /// <summary>
        /// Localizes the table control, the tab page text from the resources, and the row editor,
        /// all with the stored parameters.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_ROWControlTab));

            LORRANIA_REPORT_TABLE_ROWControl.Localize(localizeParameters_in);

            resources.ApplyResources(tabPageLORRANIA_REPORT_TABLE_ROWControl, "tabPageLORRANIA_REPORT_TABLE_ROWControl");

            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Àãåíò ñîçäàíèÿ çàïèñè
        /// </summary>
        /// <param name="sender">Êîíòðîëëåð</param>
        /// <param name="e">Ñòðîêà</param>
        private void LORRANIA_REPORT_TABLE_ROWControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // Remembers the row and marks the action as an add, so the save handler calls
            // FinishAdd.
            last_row = e.Row;
            is_new = true;
            is_edit = false;

            // The first request builds the editor; later ones only change its row.
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // Hides the table and shows the tab page, then moves focus into the editor.
            LORRANIA_REPORT_TABLE_ROWControl.Visible = false;
            tabControlMain.Visible = true;

            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Focus();
        }

        /// <summary>
        /// Àãåíò ðåäàêòèðîâàíèÿ çàïèñè
        /// </summary>
        /// <param name="sender">Êîíòðîëëåð</param>
        /// <param name="e">Ñòðîêà</param>
        private void LORRANIA_REPORT_TABLE_ROWControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);


            LORRANIA_REPORT_TABLE_ROWControl.Visible = false;
            tabControlMain.Visible = true;

            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Focus();
        }

        /// <summary>
        /// Àãåíò ïðîñìîòðà çàïèñè
        /// </summary>
        /// <param name="sender">Êîíòðîëëåð</param>
        /// <param name="e">Ñòðîêà</param>
        private void LORRANIA_REPORT_TABLE_ROWControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            // Sets the same flags as an edit, so a save made from a viewed row is finished through
            // FinishEdit.
            last_row = e.Row;
            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);


            LORRANIA_REPORT_TABLE_ROWControl.Visible = false;
            tabControlMain.Visible = true;

            LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Focus();
        }

        /// <summary>
        /// Ïîñëå çàïèñè
        /// </summary>
        /// <param name="sender">Êîíòðîëëåð</param>
        /// <param name="e">Ñòðîêà</param>
        private void LORRANIA_REPORT_TABLE_ROWRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            // is_new is cleared after the first save, so a second save of the same row reports a
            // finished edit; for example, add, save, save gives FinishAdd, then FinishEdit.
            if (is_new)
            {
                LORRANIA_REPORT_TABLE_ROWControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                LORRANIA_REPORT_TABLE_ROWControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Ïðè çàêðûòèè
        /// </summary>
        /// <param name="sender">Êîíòðîëëåð</param>
        /// <param name="e">Ñòðîêà</param>
        private void LORRANIA_REPORT_TABLE_ROWRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            // Clears the current action and returns to the table view; the editor stays set up for
            // reuse.
            last_row = null;
            is_new = false;
            is_edit = false;

            LORRANIA_REPORT_TABLE_ROWControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Íàêîðìèëè
        /// </summary>
        /// <param name="sender">Êîíòðîëëåð</param>
        /// <param name="e">Ñîáûòèå îòìåíû</param>
        private void tabPageLORRANIA_REPORT_TABLE_ROWControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before loading, leaving the tab is always allowed; after it, leaving is cancelled
            // when the editor reports the row cannot be changed yet.
            if (loaded_)
            {
                if (!LORRANIA_REPORT_TABLE_ROWRowControl_onTab.CanChangeRow())
                    e.Cancel = true;
            }
        }

        
        #endregion
        
        private void tabControlMain_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the new collection to the table and shows the table view.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            LORRANIA_REPORT_TABLE_ROWControl.ChangeRowCollection(rowCollection);

            LORRANIA_REPORT_TABLE_ROWControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// After the base class changes the row, shows the table view and hides the tab page.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            LORRANIA_REPORT_TABLE_ROWControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// Passes the editor's language change on through this control's own event.
        /// </summary>
        void LORRANIA_REPORT_TABLE_ROWRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
