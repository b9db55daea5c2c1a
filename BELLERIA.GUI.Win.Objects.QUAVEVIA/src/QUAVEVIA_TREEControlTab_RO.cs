/*
 * Hosts a tree view of a row collection and, when that tree raises an external add, edit or view
 * request, hides it and shows a tab page whose row control works on the chosen row. ShowData loads
 * the tree either on the calling thread or on a background worker, and both paths end in
 * OnEnd_Loading, which moves to the UI thread and marks the control loaded. The row control is set
 * up on the first request and is only pointed at the new row on later ones. Its saves are passed
 * back to the tree as FinishAdd or FinishEdit, depending on is_new. Closing it, or changing the
 * row or the collection, swaps back to the tree.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    public partial class QUAVEVIA_TREEControlTab_RO : RowCollectionControlBase
    {
        /// <summary>
        /// Worker for asynchronous ShowData; it stays assigned after a successful load.
        /// </summary>
        BackgroundWorker init_worker = null;

        /// <summary>
        /// Set once InitTabControls has run, so later row requests only call ChangeTabControls on
        /// the existing row control.
        /// </summary>
        bool tabControlsInited_ = false;
        /// <summary>
        /// Row from the latest external add, edit or view request; cleared when the row control
        /// closes.
        /// </summary>
        IRow last_row = null;
        /// <summary>
        /// Makes FDInitializeComponents build the controls once, whichever caller comes first, and
        /// tells doLocalize whether the children exist yet.
        /// </summary>
        bool components_created = false;

        /// <summary>
        /// Latest parameters given to doLocalize, kept so laterDoLocalize can apply them once the
        /// controls exist.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Lets OnEnd_Loading re-run itself on the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Set by OnEnd_Loading; after that ShowData only switches views, and tab page validation
        /// starts asking the row control.
        /// </summary>
        bool loaded_ = false;

        /// <summary>
        /// Access entry cached by checkAllows; while it stays null, each call looks it up again.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;

        /// <summary>
        /// True from an external add until its first save, so that save reaches the tree as
        /// FinishAdd.
        /// </summary>
        bool is_new = false;
        bool is_edit = false;

        #region Events

        /// <summary>
        /// Passes a language change from either child up through this control's own event.
        /// </summary>
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Properties

        /// <summary>
        /// отображаемые данные "загружены" (инициализированы контролы на вкладках)
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// With no object manager, the other constructor only runs InitializeComponent, which suits
        /// design-time hosting.
        /// </summary>
        public QUAVEVIA_TREEControlTab_RO()
            : this(null, null)
        {
        }

        public QUAVEVIA_TREEControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // At run time the controls are built through FDInitializeComponents, so the created
            // flag and the language handlers come with them.
            if ((!this.DesignMode) && (GUIObjectManager_ != null))
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// инициализация контролов
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("QUAVEVIA_TREEControlTab_RO - controls created");

                InitializeComponent();

                // Parameters that reached doLocalize before the controls existed are applied now.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                QUAVEVIA_TREEControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                QUAVEVIA_TREERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        /// <summary>
        /// Loads on the calling thread by default.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// показать данные
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once loaded, a call only returns to the tree view and hides the row editor tab.
            if (loaded_)
            {
                QUAVEVIA_TREEControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    // Only one worker runs at a time; the field is cleared only after a failed
                    // load, so further asynchronous calls before loading finishes start nothing new.
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// On success nothing is done here, because InitFDControls already ended through
        /// OnEnd_Loading.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load is reported and the worker released, so a later call can load again.
            if (e.Error != null)
            {
                init_worker = null;
                System.Windows.Forms.Application.OnThreadException(e.Error);
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Culture is per thread, so the worker is set to the interface culture before
            // InitFDControls localizes and loads data.
            System.Windows.Forms.Application.CurrentCulture = manager_.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = manager_.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = manager_.InterfaceCultureInfo;
            
            InitFDControls();
        }
        /// <summary>
        /// Ends both loading paths. From the worker it blocks in Invoke until the UI thread has run
        /// it. Item selection is raised only while this control holds focus.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                Invoke(d, new object[] { });
            }
            else
            {
                QUAVEVIA_TREERowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();

                if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// инициализация контролов на первичных вкладках
        /// </summary>
        private void InitFDControls()
        {
            // checkAllows runs before the tree's Init, so the readOnly_ passed there already
            // reflects the collection's access rights.
            FDInitializeComponents();

            checkAllows();

            // Avoids a doubled or missing separator. For example, "Layouts" and "Layouts\" with
            // Mode M both give "Layouts\QUAVEVIA.QUAVEVIA_TREETabControl_M_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
                manager_.SessionInfo.PathLayouts + @"QUAVEVIA.QUAVEVIA_TREETabControl_" + documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + @"\QUAVEVIA.QUAVEVIA_TREETabControl_" + documentControl_.Mode + "_.xml";

            QUAVEVIA_TREEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_TREEControlTab));
            QUAVEVIA_TREEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            QUAVEVIA_TREEControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // The designer sets ExternalRowEditor on the tree; its add, edit and view requests
            // arrive in the handlers below, which open the row control on the tab.
            QUAVEVIA_TREEControl.OnExternalStartAdd += new RowEventHandler(QUAVEVIA_TREEControl_OnExternalStartAdd);
            QUAVEVIA_TREEControl.OnExternalStartEdit += new RowEventHandler(QUAVEVIA_TREEControl_OnExternalStartEdit);
            QUAVEVIA_TREEControl.OnExternalStartView += new RowEventHandler(QUAVEVIA_TREEControl_OnExternalStartView);

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            // Loading finishes only after the tree has shown its data.
            QUAVEVIA_TREEControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }
        /// <summary>
        /// инициализация контролов на вторичных вкладках
        /// </summary>
        private void InitTabControls(IRow row)
        {
            // A first request can come before ShowData has finished, so components and access are
            // settled here as well.
            FDInitializeComponents();
            checkAllows();

            QUAVEVIA_TREERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_TREEControlTab));
            // The row control receives this control as its parent collection control before Init.
            QUAVEVIA_TREERowControl_onTab.ParentRowCollectionControl = this;
            QUAVEVIA_TREERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            QUAVEVIA_TREERowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            QUAVEVIA_TREERowControl_onTab.OnLanguageChanged += new LanguageChanged(QUAVEVIA_TREERowControl_onTab_OnLanguageChanged);

            // Closing returns to the tree, and each save is reported back to the tree through
            // OnAfterSave.
            QUAVEVIA_TREERowControl_onTab.OnClose += new EventHandler(QUAVEVIA_TREERowControl_onTab_OnClose);

            QUAVEVIA_TREERowControl_onTab.OnAfterSave += new RowEventHandler(QUAVEVIA_TREERowControl_onTab_OnAfterSave);

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            // Set before OnEnd_Loading, so every later request takes the ChangeTabControls path.
            tabControlsInited_ = true;

            OnEnd_Loading();
        }
        /// <summary>
        /// переход на режим редактирования - заполнение данными вторичных вкладок
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            // Here the read-only state comes from base.ReadOnly, not from the readOnly_ field
            // given to Init.
            QUAVEVIA_TREERowControl_onTab.ChangeRow(row, base.ReadOnly);

            // Brings the editor page forward in case another page was selected.
            tabControlMain.SelectedTab = tabPageQUAVEVIA_TREEControl;
        }

        /// <summary>
        /// проверка разрешений на доступ к данным этой коллекции
        /// </summary>
        /// <returns>
        /// true - если доступ есть
        /// </returns>
        private bool checkAllows()
        {
            // The lookup runs only until an entry is found; after that the cached entry is reused.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        // Если коллекция не разрешена - далее будет автоматом только просмотр
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

                        // если до этого был установлен режим только для чтения - не меняем его, даже 
                        // если разрешение есть
                        if (!readOnly_)
                        {
                            // Example: readOnly_ false with AllowEdit false gives true; readOnly_
                            // true stays true whatever AllowEdit is.
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            // True only when an access entry has been found, on this call or an earlier one.
            if (currentAllows != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// обработка "выбора" активного объекта - любой контрол (закладка) 
        /// передаёт это событие прокручивая его "вверх", до первого контрола,
        /// в котором будет указан текущий активный объект / закладка.
        /// </summary>
        /// <param name="e"></param>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Parameters are always stored, but they are applied at once only when the child controls
        /// exist; otherwise FDInitializeComponents applies them after creation.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }
        /// <summary>
        /// Needs the controls to exist. It applies the stored parameters to both children and takes
        /// the tab page resources from the QUAVEVIA_TREEControlTab type.
        /// </summary>
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_TREEControlTab));
            QUAVEVIA_TREEControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageQUAVEVIA_TREEControl, "tabPageQUAVEVIA_TREEControl");

            QUAVEVIA_TREERowControl_onTab.Localize(localizeParameters_in);
        }

        #endregion

        #region Event Handlers

        // Обработка внешнего редактирования, которое инициировано основным контролом
        private void QUAVEVIA_TREEControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // Builds the row control on the first request and re-points it afterwards, then hides
            // the tree and focuses the editor.
            last_row = e.Row;

            is_new = true;
            is_edit = false;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            this.QUAVEVIA_TREEControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.QUAVEVIA_TREERowControl_onTab.Focus();
        }

        /// <summary>
        /// Same flow as add, but is_edit marks the row as existing, so its saves reach the tree as
        /// FinishEdit.
        /// </summary>
        private void QUAVEVIA_TREEControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            this.QUAVEVIA_TREEControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.QUAVEVIA_TREERowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit, so a save made after a view is reported as FinishEdit.
        /// </summary>
        private void QUAVEVIA_TREEControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            this.QUAVEVIA_TREEControl.Visible = false;
            this.tabControlMain.Visible = true;
            this.QUAVEVIA_TREERowControl_onTab.Focus();
        }


        private void QUAVEVIA_TREERowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // Example: add a row, then save twice. The first save calls FinishAdd and clears
            // is_new; the second calls FinishEdit.
            if (is_new)
            {
                QUAVEVIA_TREEControl.FinishAdd(e.Row, DialogResult.OK);

                is_new = false;
            }
            else
                QUAVEVIA_TREEControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Resets the request state and shows the tree again; the row control stays initialised for
        /// the next request.
        /// </summary>
        private void QUAVEVIA_TREERowControl_onTab_OnClose(object sender, System.EventArgs e)
        {
            last_row = null;

            is_new = false;
            is_edit = false;

            this.QUAVEVIA_TREEControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Before loading, leaving the page is never blocked; afterwards it is blocked while the
        /// row control refuses a row change.
        /// </summary>
        private void tabPageQUAVEVIA_TREEControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;

            if (!QUAVEVIA_TREERowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The new collection is passed to the tree, and the view returns to it, leaving any open
        /// row editor hidden.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);

            QUAVEVIA_TREEControl.ChangeRowCollection(rowCollection);

            this.QUAVEVIA_TREEControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Only the view changes here; the tree and the row control are not told about the new row.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);

            this.QUAVEVIA_TREEControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Raises this control's language event for changes reported by the row control.
        /// </summary>
        private void QUAVEVIA_TREERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion
    }
}
