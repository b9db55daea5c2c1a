/*
 * Hosts a row grid for the STDivisionMain type inside a tab and relays its events and finish calls
 * through the RowCollectionControlBase event surface. The constructor only sets up language
 * handling and localization; the grid stays hidden behind a "Loading..." label until ShowData runs
 * InitFDControls, either on the caller's thread or on a BackgroundWorker. InitFDControls picks a
 * layout file, passes the base class's managers, row collection and flags to the grid, subscribes
 * each grid event to a one-line forwarding handler, localizes again and ends in OnEnd_Loading.
 * OnEnd_Loading swaps the label for the grid and sets loaded_, after which ShowData returns at
 * once.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDDivisions
{
    /// <summary>
    /// Класс, предназначенный для отображения начального поля
    /// List класса STDivisionMain
    /// </summary>
    public partial class STDivisionMainControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public STDivisionMainControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Делегат для AsyncOperation инициализации
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Created on the first asynchronous ShowData call and never reset, so later asynchronous
        /// calls start no second worker, even while loading is still running.
        /// </summary>
        private BackgroundWorker init_worker
            = null;

        /// <summary>
        /// Helper для работы с Layout
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Загружены ли данные в контрол
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manager">Менеджер прикладных объектов</param>
        /// <param name="documentControl">Ссылка на Document Control</param>
        public STDivisionMainControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Kept before anything else because InitFDControls later reads documentControl_.Mode
            // to choose the layout file.
            documentControl_ = documentControl;

            // Creates the grid, hidden at first, and the label that stays on screen until
            // OnEnd_Loading runs.
            InitializeComponent();

            // With a manager at run time, the constructor sets up language relaying and
            // localization here; data loading waits for ShowData.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlSTDivisionMain.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                // Localizes with the culture the application thread has at construction time.
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager, as with the parameterless constructor that passes null for
                // both arguments, the grid is shown at once but disabled instead of waiting for
                // loading.
                rowCollectionControlSTDivisionMain.Enabled = false;
                rowCollectionControlSTDivisionMain.Visible = true;
            }
        }

        /// <summary>
        /// Обработчик события смены языка из маленького контрола
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rowControl_OnLanguageChanged(object sender, GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Признак того, что
        /// загрузка данных в контрол уже произведена
        /// </summary>
        public bool Loaded
        {
            // Becomes true only in OnEnd_Loading, after the grid has been initialized and made
            // visible.
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// Показать данные
        /// </summary>
        public void ShowData()
        {
            // The parameterless overload loads on the calling thread.
            ShowData(true);
        }

        /// <summary>
        /// Показать данные
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // Once OnEnd_Loading has set loaded_, repeat calls do nothing.
            if (loaded_)
                return;

            // true runs the whole initialization on the calling thread; false hands it to a
            // BackgroundWorker.
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // The guard is the worker instance, not loaded_, so a second asynchronous call
                // made while the first worker exists starts nothing.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    // No RunWorkerCompleted handler is attached; the end of loading is signalled
                    // from InitFDControls itself through OnEnd_Loading.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not take the interface culture from the UI thread, so the
            // manager's culture is set on this thread before InitFDControls, whose Localize call
            // reads Application.CurrentCulture.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }


        /// <summary>
        /// Обработчик завершения загрузки
        /// </summary>
        private void OnEnd_Loading()
        {
            // When loading ran on the worker, this re-enters on the UI thread through a
            // non-blocking BeginInvoke.
            if (this.InvokeRequired)
            {
                // The return keeps the worker from touching the label and grid; the posted call
                // repeats the InvokeRequired check on the UI thread and then runs the body.
                BeginInvoke(new OnEndHandler(OnEnd_Loading));
                return;
            }

            // The label is hidden and the grid, created hidden by the designer, is revealed.
            labelProcessInfo.Visible = false;
            rowCollectionControlSTDivisionMain.Visible = true;

            // loaded_ is set only after the grid is visible, so Loaded never reports true for a
            // still-hidden grid.
            loaded_ = true;
            Refresh();
            // Only a control that has focus announces itself as the active item, passing itself as
            // an IRowCollectionControl.
            if (Focused)
                Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// Инициализация компонентов
        /// </summary>
        private void InitFDControls()
        {
            // typeName_ is a base-class field; this value is what LayoutHelper uses to name the
            // layout.
            typeName_ =
                "STDivisionMain";

            // The layout file is derived from the grid layout type, the type name, the document
            // mode, the language code and the session's layout path; this control and the grid get
            // the same file name.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_,
                documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

            SettingsFile = layoutHelper_.FileName;

            // Copies this control's ExternalRowEditor setting onto the grid, replacing the value
            // of true set by the designer.
            rowCollectionControlSTDivisionMain.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlSTDivisionMain.SettingsFile = layoutHelper_.FileName;
            // The grid's texts are taken from this control type's resources.
            rowCollectionControlSTDivisionMain.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDivisionMainControlOnTab));
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(STDivisionMainControlOnTab));

            // The grid receives the managers, row collection and the read-only and immediate-save
            // flags that the base class holds for this control.
            rowCollectionControlSTDivisionMain.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            rowCollectionControlSTDivisionMain.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // Each grid event below is relayed by a one-line handler to the matching Rise_ method
            // of the base class, so listeners of this control see the grid's events as its own.
            rowCollectionControlSTDivisionMain.OnAfterSelection += rowCollectionControlSTDivisionMain_OnAfterSelection;
            rowCollectionControlSTDivisionMain.OnAfterAdd += rowCollectionControlSTDivisionMain_OnAfterAdd;
            rowCollectionControlSTDivisionMain.OnAfterDelete += rowCollectionControlSTDivisionMain_OnAfterDelete;
            rowCollectionControlSTDivisionMain.OnAfterEdit += rowCollectionControlSTDivisionMain_OnAfterEdit;
            rowCollectionControlSTDivisionMain.OnBeforeAdd += rowCollectionControlSTDivisionMain_OnBeforeAdd;
            rowCollectionControlSTDivisionMain.OnBeforeDelete += rowCollectionControlSTDivisionMain_OnBeforeDelete;
            rowCollectionControlSTDivisionMain.OnBeforeEdit += rowCollectionControlSTDivisionMain_OnBeforeEdit;
            rowCollectionControlSTDivisionMain.OnCancelAdd += rowCollectionControlSTDivisionMain_OnCancelAdd;
            rowCollectionControlSTDivisionMain.OnCancelDelete += rowCollectionControlSTDivisionMain_OnCancelDelete;
            rowCollectionControlSTDivisionMain.OnCancelEdit += rowCollectionControlSTDivisionMain_OnCancelEdit;
            rowCollectionControlSTDivisionMain.OnExternalCancelEdit += rowCollectionControlSTDivisionMain_OnExternalCancelEdit;
            rowCollectionControlSTDivisionMain.OnExternalStartEdit += rowCollectionControlSTDivisionMain_OnExternalStartEdit;
            rowCollectionControlSTDivisionMain.OnExternalCancelAdd += rowCollectionControlSTDivisionMain_OnExternalCancelAdd;
            rowCollectionControlSTDivisionMain.OnExternalStartAdd += rowCollectionControlSTDivisionMain_OnExternalStartAdd;
            rowCollectionControlSTDivisionMain.OnExternalCancelView += rowCollectionControlSTDivisionMain_OnExternalCancelView;
            rowCollectionControlSTDivisionMain.OnExternalStartView += rowCollectionControlSTDivisionMain_OnExternalStartView;
            rowCollectionControlSTDivisionMain.OnAfterRowCollectionSelection += rowCollectionControlSTDivisionMain_OnAfterRowCollectionSelection;
            rowCollectionControlSTDivisionMain.OnItemSelect += rowCollectionControlSTDivisionMain_OnItemSelect;
            rowCollectionControlSTDivisionMain.OnLanguageChanged += rowCollectionControlSTDivisionMain_OnLanguageChanged;

            // Localizes again with the manager's multi-language setting now that the grid is
            // initialized; on the background path the culture is the one set in
            // init_worker_DoWork.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading is entered under a lock on this instance. On the background path that
            // lock is released once the BeginInvoke above has posted the call.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Обработчик выбора на как-либо ActiveItem
        /// </summary>
        /// <param name="sender">ссылка на того, кого выбрали</param>
        /// <param name="e">параметры выбора</param>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            // Relays a selection inside the grid as a selection of this control.
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Локализуем управляющий элемент
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(GUI.Win.LocalizeParameters localizeParameters)
        {
            // A fresh resource manager for this type is built on each call.
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(STDivisionMainControlOnTab));

            // The label text is reapplied only when interface localization is requested; the grid
            // is localized in every case.
            if (localizeParameters.LocalizeInterface)
            {
                resourceManager.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            rowCollectionControlSTDivisionMain.InterfaceResourceSet = resourceManager;
            rowCollectionControlSTDivisionMain.Localize(localizeParameters);
        }

        private void rowCollectionControlSTDivisionMain_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlSTDivisionMain_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlSTDivisionMain_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlSTDivisionMain_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // The sender is cast to IRowCollectionControl, so this handler and the external ones
            // below expect the grid itself as the sender.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDivisionMain_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlSTDivisionMain_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlSTDivisionMain_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlSTDivisionMain_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlSTDivisionMain_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlSTDivisionMain_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlSTDivisionMain_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlSTDivisionMain_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // External start and cancel events for add, edit and view are relayed with the grid,
            // cast from sender, as the source control.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDivisionMain_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDivisionMain_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDivisionMain_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDivisionMain_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDivisionMain_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDivisionMain_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlSTDivisionMain_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// FinishAdd, FinishEdit and FinishDelete pass the row and the DialogResult straight to the
        /// grid; this control keeps no state of its own for them.
        /// </summary>
        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDivisionMain.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDivisionMain.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDivisionMain.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Swaps the grid's collection directly; the rowCollection_ held by the base class is not
        /// changed here.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            rowCollectionControlSTDivisionMain.ChangeRowCollection(rowCollection);
        }
    }
}
