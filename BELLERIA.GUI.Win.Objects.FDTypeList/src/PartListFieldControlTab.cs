/*
 * Shows a part collection as a list and, when the list asks for an external add, edit or view,
 * swaps the list for a tab control. That tab control holds a single-row editor and a tab of field
 * methods for that row. Child controls are built lazily and at most once through
 * FDInitializeComponents. ShowData then initializes and loads the list either directly or from a
 * BackgroundWorker whose work is marshalled back to the UI thread with Invoke. The row editor and
 * the field methods tab are set up on first use and later only pointed at a new row or collection.
 * The fields last_row and is_new carry the open row between the start handlers, the save handler
 * and the field methods tab, and loaded_ gates both ShowData and tab validation.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using static BELLERIA.GUI.Win.DocumentControl;
using static BELLERIA.GUI.Win.RowCollectionControlBase;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// УНИВЕРСАЛЬНЫЙ вид для PartListField. На закладках
    /// </summary>
    public partial class PartListFieldControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless delegate used to re-enter InitFDControls and OnEnd_Loading on the UI
        /// thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        #region Variables

        /// <summary>
        /// Created on the first asynchronous ShowData call and never replaced, so further
        /// asynchronous calls start no second worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Becomes true once InitTabControls has set up the row editor; after that the start
        /// handlers only call ChangeTabControls.
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Row opened by the last add, edit or view request; the field methods tab reads its
        /// collection from it, and closing the editor clears it.
        /// </summary>
        private IRow last_row = null;
        private bool components_created = false;
        /// <summary>
        /// Last parameters passed to doLocalize, kept so they can be applied once the child
        /// controls exist; laterDoLocalize reads them and needs them non-null.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private bool FieldMethodsTabInited = false;
        /// <summary>
        /// Set by OnEnd_Loading; while true, ShowData only switches back to the list instead of
        /// loading again, and tab validation is active.
        /// </summary>
        private bool loaded_ = false;
        /// <summary>
        /// Access rights found by checkAllows; looked up only while unset and then kept for the
        /// life of the control.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        /// <summary>
        /// True between an add request and its first save, so that save finishes an add rather than
        /// an edit.
        /// </summary>
        private bool is_new = false;
        private bool is_edit = false;
        #endregion

        #region Constructor

        /// <summary>
        /// Вид коллекции частей ТН
        /// </summary>
        public PartListFieldControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Вид коллекции частей
        /// </summary>
        public PartListFieldControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            // With a manager, the controls are built through FDInitializeComponents, which also
            // localizes them and records that they exist; otherwise only the designer layout is
            // created.
            if ((!DesignMode) && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Builds the designer layout at most once, guarded by components_created, and wires the
        /// children's language events.
        /// </summary>
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("PartListFieldControlTab - controls created");
                InitializeComponent();

                // Applies localization that doLocalize requested before the controls existed.
                if (localizeParameters_in != null)
                    laterDoLocalize();

                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes in any of the three child controls are raised again from this
                // control.
                PartListFieldControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
                PartListFieldRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);
                FieldMethodsControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        #region Properties

        /// <summary>
        /// True after OnEnd_Loading has run on the UI thread.
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        #endregion

        #region Methods
        #region Show,Init,Reset

        /// <summary>
        /// Показать данные (синхронная инициализация)
        /// </summary>
        public void ShowData()
        {
            // Loads synchronously, on the calling thread.
            ShowData(true);
        }


        /// <summary>
        /// Показать данные
        /// </summary>
        /// <param name="synchronized">Признак выгрузки данных синхронно</param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, a second call does not reload; it only returns from the editor tabs to
            // the list.
            if (loaded_)
            {
                PartListFieldControl.Visible = true;
                tabControlMain.Visible = false;

                return;
            }

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork +=
                        new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread starts with its own culture, so all three are set to the interface
            // culture on that thread.
            System.Windows.Forms.Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = base.Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// Finishes a load on the UI thread: if called from another thread, it re-calls itself
        /// through Invoke and blocks until that run completes.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler OnEndH = new OnEndHandler(OnEnd_Loading);
                this.Invoke(OnEndH, new object[] { });
            }
            else
            {
                PartListFieldRowControl_onTab.Visible = true;
                this.loaded_ = true;
                this.Refresh();

                // The control reports itself as the active item only when it has focus.
                if (this.Focused)
                    this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }


        /// <summary>
        /// Runs only on the UI thread: when reached from the background worker, it re-enters itself
        /// through Invoke and the worker's own call then returns.
        /// </summary>
        private void InitFDControls()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnEndHandler(InitFDControls));
                return;
            }

            // Если управляющие элементы not создан,
            if (!components_created)
                // создать управляющие элементы
                FDInitializeComponents();

            // Rights are checked before Init so that a document forbidding edits turns readOnly_
            // on before ReadOnly is passed to the list.
            checkAllows();

            // Установить настроечный файл
            SettingsFile =
               manager_.SessionInfo.PathLayouts.EndsWith(@"\")
               ? manager_.SessionInfo.PathLayouts + @"FDTypeList.PartListFieldTabControl_" + documentControl_.Mode + "_.xml"
               : manager_.SessionInfo.PathLayouts + @"\FDTypeList.PartListFieldTabControl_" + documentControl_.Mode + "_.xml";
            // Настроечный(ресурсный) файл
            PartListFieldControl.InterfaceResourceSet = new ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDTypeList.PartListFieldControlTab));
            // Метод инициализации
            PartListFieldControl.Init(guiManager_, rowCollection_, documentControl_, ReadOnly, true);
            // Подписываемся на событие выбора елемента
            PartListFieldControl.OnItemSelect +=
                new ActiveItemHandler(this.Piece_OnItemSelect);
            // Add, edit and view requests from the list are handled here rather than in the list's
            // own editor, since the designer sets ExternalRowEditor to true.
            PartListFieldControl.OnExternalStartAdd +=
                new RowEventHandler(this.PartListFieldControl_OnExternalStartAdd);
            PartListFieldControl.OnExternalStartEdit +=
                new RowEventHandler(this.PartListFieldControl_OnExternalStartEdit);
            PartListFieldControl.OnExternalStartView +=
                new RowEventHandler(this.PartListFieldControl_OnExternalStartView);
            // ReEvaluate interface languages
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            // Загрузить данные
            PartListFieldControl.ShowData();

            // This runs on the UI thread, so the lock is never held while waiting for another
            // thread.
            lock (this)
            {
                // Marks loading finished; when started by the worker, this still runs on the UI
                // thread inside the Invoke above.
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Sets up the row editor the first time an add, edit or view is requested, then finishes
        /// loading as InitFDControls does.
        /// </summary>
        private void InitTabControls(IRow row)
        {
            // Если управляющие элементы not создан,
            if (!components_created)
                // создать управляющие элементы
                FDInitializeComponents();

            checkAllows();

            // Настроечный(ресурсный) файл
            PartListFieldRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDTypeList.PartListFieldControlTab));
            // parent
            PartListFieldRowControl_onTab.ParentRowCollectionControl = this;

            // Метод инициализации
            PartListFieldRowControl_onTab.Init(guiManager_, row, this.rowCollection_, documentControl_, readOnly_);
            // Подписываемся на событие выбора елемента
            PartListFieldRowControl_onTab.OnItemSelect +=
                new ActiveItemHandler(this.Piece_OnItemSelect);

            PartListFieldRowControl_onTab.OnLanguageChanged +=
                new LanguageChanged(this.PartListFieldRowControl_onTab_OnLanguageChanged);

            // Closing the editor returns to the list, and saving reports the row back to the list
            // as a finished add or edit.
            PartListFieldRowControl_onTab.OnClose +=
                new EventHandler(this.PartListFieldRowControl_onTab_OnClose);
            PartListFieldRowControl_onTab.OnAfterSave +=
                new RowEventHandler(this.PartListFieldRowControl_onTab_OnAfterSave);

            // перевод
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        /// <summary>
        /// Sets up the field methods tab from the PartListField row on first entry; the cast fails
        /// for any other row type.
        /// </summary>
        private void InitFieldMethodsTab(IRow row)
        {
            // Joins PathLayouts, a backslash only if it lacks one, and the mode: PathLayouts
            // "Layouts" with Mode text "Edit" gives
            // "Layouts\FDTypeList.FieldMethodsOnTab_Edit_.xml"; the list's settings file follows
            // the same rule with another prefix.
            FieldMethodsControl_onTab.SettingsFile =
                manager_.SessionInfo.PathLayouts.EndsWith(@"\")
                ? manager_.SessionInfo.PathLayouts + @"FDTypeList.FieldMethodsOnTab_" + documentControl_.Mode + "_.xml"
                : manager_.SessionInfo.PathLayouts + @"\FDTypeList.FieldMethodsOnTab_" + documentControl_.Mode + "_.xml";

            FieldMethodsControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FieldMethodsControlTab));

            FieldMethodsControl_onTab.TypeName = "FieldMethods";

            FieldMethodsControl_onTab.Init(guiManager_, ((BELLERIA.BLL.Objects.FDTypeList.PartListField)(row)).FieldMethodsCollection, this.documentControl_, this.readOnly_, this.immediatelySave_);
            FieldMethodsControl_onTab.OnItemSelect +=
                new ActiveItemHandler(Piece_OnItemSelect);

            // Field methods can be edited only for a row that already exists: a row that is both
            // new and synthetic is judged by the row GetLocalized returns, any other row by its
            // own IsNew.
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized_row = row.GetLocalized(string.Empty);
                tabPageFieldMethods.Enabled = !localized_row.IsNew;
            }
            else
                tabPageFieldMethods.Enabled = !row.IsNew;

            FieldMethodsTabInited = true;

        }

        /// <summary>
        /// Reuses the initialized field methods control by swapping in the new row's collection,
        /// with the same enable rule as InitFieldMethodsTab.
        /// </summary>
        private void ChangeFieldMethodsTab(IRow row)
        {
            FieldMethodsControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.FDTypeList.PartListField)(row)).FieldMethodsCollection);
            if (row.IsNew && row.IsSynthetic)
            {
                IRow localized_row = row.GetLocalized(string.Empty);
                tabPageFieldMethods.Enabled = !localized_row.IsNew;
            }
            else
                tabPageFieldMethods.Enabled = !row.IsNew;
        }

        /// <summary>
        /// Reuses the row editor for another row and always starts on the editor tab.
        /// </summary>
        private void ChangeTabControls(IRow row)
        {
            PartListFieldRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPagePartListFieldControl;
        }

        #endregion

        /// <summary>
        /// Проверяет права на весь документ
        /// </summary>
        /// <returns></returns>
        private bool checkAllows()
        {
            // The lookup runs only while no rights are cached; once found they are not read again,
            // even after ChangeRowCollection.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        // Rights can only make the control read-only, never lift a read-only
                        // setting.
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            // Returns whether rights were found for this collection.
            if (currentAllows != null)
                return true;

            return false;
        }

        /// <summary>
        /// Обработка событий фокуса полей
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            this.Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Perform internalization of the control.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Parameters are stored first, so FDInitializeComponents can apply them if the
            // controls do not exist yet.
            localizeParameters_in = localizeParameters;

            if (components_created)
                laterDoLocalize();
        }

        /// <summary>
        /// Localizes the three child controls with the stored parameters and applies the two tab
        /// pages' resource values by their names.
        /// </summary>
        private void laterDoLocalize()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDTypeList.PartListFieldControlTab));

            PartListFieldControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPagePartListFieldControl, "tabPagePartListFieldControl");
            PartListFieldRowControl_onTab.Localize(localizeParameters_in);
            FieldMethodsControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFieldMethods, "tabPageFieldMethods");
        }

        #endregion

        #region events


        /// <summary>
        /// An add request opens the editor in place of the list; is_new marks that the next save
        /// completes the add.
        /// </summary>
        private void PartListFieldControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            // The list and the tab control take turns filling the same area.
            PartListFieldControl.Visible = false;
            tabControlMain.Visible = true;

            PartListFieldRowControl_onTab.Focus();
        }

        private void PartListFieldControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            PartListFieldControl.Visible = false;
            tabControlMain.Visible = true;
            PartListFieldRowControl_onTab.Focus();
        }

        /// <summary>
        /// View sets the same flags as edit; the editor's read-only state comes from this control's
        /// read-only setting passed in Init or ChangeTabControls.
        /// </summary>
        private void PartListFieldControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);

            PartListFieldControl.Visible = false;
            tabControlMain.Visible = true;
            PartListFieldRowControl_onTab.Focus();
        }

        /// <summary>
        /// For a new row, the first save enables field methods, finishes the add in the list and
        /// clears is_new, so later saves of that row finish edits: add, save, save gives FinishAdd
        /// then FinishEdit.
        /// </summary>
        private void PartListFieldRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageFieldMethods.Enabled = true;
                PartListFieldControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                PartListFieldControl.FinishEdit(e.Row, DialogResult.OK);
        }

        /// <summary>
        /// Clears the open row and flags and shows the list again.
        /// </summary>
        private void PartListFieldRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            this.PartListFieldControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Each entry refreshes the tab for last_row: full setup if it was never done or the child
        /// reports it is not initialized, otherwise a collection swap.
        /// </summary>
        private void tabPageFieldMethods_Enter(object sender, EventArgs e)
        {
            if (FieldMethodsTabInited && FieldMethodsControl_onTab.Initialized)
                ChangeFieldMethodsTab(last_row);
            else
                InitFieldMethodsTab(last_row);

            FieldMethodsControl_onTab.ShowData(true);
            FieldMethodsControl_onTab.Focus();
        }

        /// <summary>
        /// Before loading ends, leaving the tab is never blocked; afterwards it is cancelled when
        /// the row editor's CanChangeRow returns false.
        /// </summary>
        private void tabPagePartListFieldControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_)
                return;

            if (!PartListFieldRowControl_onTab.CanChangeRow())
                e.Cancel = true;

        }

        #endregion


        /// <summary>
        /// Clicking the tab control while the field methods tab is selected reruns the enter logic,
        /// refreshing that tab.
        /// </summary>
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageFieldMethods))
            {
                tabPageFieldMethods_Enter(sender, e);
            }
        }

        /// <summary>
        /// A new collection goes to the base class and to the list, and the view returns to the
        /// list.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            PartListFieldControl.ChangeRowCollection(rowCollection);
            this.PartListFieldControl.Visible = true;
            this.tabControlMain.Visible = false;
        }

        /// <summary>
        /// Showing another row returns the view to the list; the base class handles the row itself.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            PartListFieldControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void PartListFieldRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

    }
}
