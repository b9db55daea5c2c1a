/*
 * Wraps a RowCollectionControl that stays hidden behind a loading label until the first ShowData
 * call sets it up, either directly or through a BackgroundWorker that passes the setup back to the
 * UI thread. InitFDControls builds the layout settings, initializes the list with the base class's
 * row collection, managers and flags, subscribes to its events and then calls OnEnd_Loading, which
 * swaps the label for the list and sets loaded_. The handlers below raise each subscribed list
 * event again as this control's own event, and the Finish and ChangeRowCollection overrides pass
 * calls down to the list. loaded_ and init_worker together keep a successful load from running a
 * second time.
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

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
    /// <summary>
    /// Класс, предназначенный для отображения начального поля
    /// List класса STDPersonDocumentImages
    /// </summary>
    public partial class STDPersonDocumentImagesControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public STDPersonDocumentImagesControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Делегат для AsyncOperation инициализации
        /// </summary>
        public delegate void OnEndHandler();
        /// <summary>
        /// Null until the first asynchronous ShowData; after a successful load it keeps the
        /// finished worker, which ShowData no longer reaches because loaded_ is then true.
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
        public STDPersonDocumentImagesControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // Kept for InitFDControls, which reads documentControl_.Mode and passes it to the
            // list, so a load through ShowData needs a non-null document control.
            documentControl_ = documentControl;

            InitializeComponent();

            // DesignMode depends on Site, which a control has not yet received inside its
            // constructor, so here the manager null test is what chooses the branch.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlSTDPersonDocumentImages.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
                // Localizing at once puts the loading label into the current culture while the
                // list is still hidden.
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // With no manager nothing can be loaded, so the list is shown disabled only to
                // make its layout visible; the loading label stays as well.
                rowCollectionControlSTDPersonDocumentImages.Enabled = false;
                rowCollectionControlSTDPersonDocumentImages.Visible = true;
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
            get
            {
                // Set only by OnEnd_Loading and never cleared, so once true every later ShowData
                // returns at once.
                return loaded_;
            }
        }

        /// <summary>
        /// Показать данные
        /// </summary>
        public void ShowData()
        {
            // The parameterless form loads on the calling thread, so the caller waits until the
            // list is set up.
            ShowData(true);
        }

        /// <summary>
        /// Показать данные
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_)
                return;

            if (synchronized)
            {
                // A load already started on the worker shows the list itself when it ends.
                if (init_worker == null)
                    InitFDControls();
            }
            else
            {
                // The worker is cleared only when its load fails, so each instance runs at most
                // one background load at a time. Later asynchronous calls before loading ends do
                // nothing.
                if (init_worker == null)
                {
                    // When started from the UI thread, RunWorkerCompleted is raised back on that
                    // thread, so the handler can touch init_worker and report errors there.
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread. Successful completion is reported by InitFDControls calling
        /// OnEnd_Loading; a failure is reported through RunWorkerCompleted.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A BackgroundWorker thread does not take the UI thread's culture, so the interface
            // culture is set here; InitFDControls then sets up the list on the UI thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            // CurrentUICulture governs resource lookups; Application.CurrentCulture sets only the
            // formatting culture of the thread.
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // On the worker thread InvokeRequired is true, so InitFDControls runs on the UI thread
            // and the worker blocks until it returns; an exception thrown there comes back through
            // Invoke and reaches RunWorkerCompleted as e.Error.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// Reports an error from the background load and clears the worker, so a later call can
        /// load again.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success there is nothing left to do here, since OnEnd_Loading has already shown
            // the list; on failure the loading label stays visible.
            if (e.Error != null)
            {
                init_worker = null;
                // Raises the application's ThreadException event, or the default error dialog when
                // no handler is attached, instead of dropping the error on the worker.
                Application.OnThreadException(e.Error);
            }
        }


        /// <summary>
        /// Обработчик завершения загрузки
        /// </summary>
        private void OnEnd_Loading()
        {
            // Called from another thread, this re-enters on the UI thread through Invoke.
            // Invoke blocks the caller until the label and the list have been switched.
            if (this.InvokeRequired)
            {
                OnEndHandler everyDayHandler = new OnEndHandler(OnEnd_Loading);
                Invoke(everyDayHandler);
                return;
            }

            // The label is hidden before the list is shown, so the two never appear together once
            // loading ends.
            labelProcessInfo.Visible = false;
            rowCollectionControlSTDPersonDocumentImages.Visible = true;

            // Set only after the list is visible, so Loaded never reports true while the loading
            // label is still on screen.
            loaded_ = true;
            Refresh();
            // Focused is false when focus sits in a child such as the list, so the selection event
            // is raised only when this control itself holds focus.
            if (Focused)
                Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// Инициализация компонентов
        /// </summary>
        private void InitFDControls()
        {
            // The type name also becomes typeName_ for the base class and is passed to
            // LayoutHelper to choose the layout.
            typeName_ =
                "STDPersonDocumentImages";

            // Built from the Grid layout type, the type name, the document's mode, the interface
            // language code and the session's layout path; documentControl_ and manager_ must both
            // be set by this point.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_,
                documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);

            // This control and the inner list get the same FileName, so both read their layout
            // settings from one file.
            SettingsFile = layoutHelper_.FileName;

            // This replaces the true set in InitializeComponent with this control's own
            // ExternalRowEditor value.
            rowCollectionControlSTDPersonDocumentImages.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlSTDPersonDocumentImages.SettingsFile = layoutHelper_.FileName;
            // The list looks up its interface texts in this control's resources rather than its
            // own.
            rowCollectionControlSTDPersonDocumentImages.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentImagesControlOnTab));
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentImagesControlOnTab));

            // Init takes its rows, managers and flags from base-class fields, so they must be set
            // before ShowData is called; a later ChangeRowCollection goes to the list directly.
            rowCollectionControlSTDPersonDocumentImages.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            rowCollectionControlSTDPersonDocumentImages.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            // Each list event below is raised again by a handler of this control, so owners
            // subscribe to this control alone.
            rowCollectionControlSTDPersonDocumentImages.OnAfterSelection += rowCollectionControlSTDPersonDocumentImages_OnAfterSelection;
            rowCollectionControlSTDPersonDocumentImages.OnAfterAdd += rowCollectionControlSTDPersonDocumentImages_OnAfterAdd;
            rowCollectionControlSTDPersonDocumentImages.OnAfterDelete += rowCollectionControlSTDPersonDocumentImages_OnAfterDelete;
            rowCollectionControlSTDPersonDocumentImages.OnAfterEdit += rowCollectionControlSTDPersonDocumentImages_OnAfterEdit;
            rowCollectionControlSTDPersonDocumentImages.OnBeforeAdd += rowCollectionControlSTDPersonDocumentImages_OnBeforeAdd;
            rowCollectionControlSTDPersonDocumentImages.OnBeforeDelete += rowCollectionControlSTDPersonDocumentImages_OnBeforeDelete;
            rowCollectionControlSTDPersonDocumentImages.OnBeforeEdit += rowCollectionControlSTDPersonDocumentImages_OnBeforeEdit;
            rowCollectionControlSTDPersonDocumentImages.OnCancelAdd += rowCollectionControlSTDPersonDocumentImages_OnCancelAdd;
            rowCollectionControlSTDPersonDocumentImages.OnCancelDelete += rowCollectionControlSTDPersonDocumentImages_OnCancelDelete;
            rowCollectionControlSTDPersonDocumentImages.OnCancelEdit += rowCollectionControlSTDPersonDocumentImages_OnCancelEdit;
            rowCollectionControlSTDPersonDocumentImages.OnExternalCancelEdit += rowCollectionControlSTDPersonDocumentImages_OnExternalCancelEdit;
            rowCollectionControlSTDPersonDocumentImages.OnExternalStartEdit += rowCollectionControlSTDPersonDocumentImages_OnExternalStartEdit;
            rowCollectionControlSTDPersonDocumentImages.OnExternalCancelAdd += rowCollectionControlSTDPersonDocumentImages_OnExternalCancelAdd;
            rowCollectionControlSTDPersonDocumentImages.OnExternalStartAdd += rowCollectionControlSTDPersonDocumentImages_OnExternalStartAdd;
            rowCollectionControlSTDPersonDocumentImages.OnExternalCancelView += rowCollectionControlSTDPersonDocumentImages_OnExternalCancelView;
            rowCollectionControlSTDPersonDocumentImages.OnExternalStartView += rowCollectionControlSTDPersonDocumentImages_OnExternalStartView;
            rowCollectionControlSTDPersonDocumentImages.OnAfterRowCollectionSelection += rowCollectionControlSTDPersonDocumentImages_OnAfterRowCollectionSelection;
            rowCollectionControlSTDPersonDocumentImages.OnItemSelect += rowCollectionControlSTDPersonDocumentImages_OnItemSelect;
            rowCollectionControlSTDPersonDocumentImages.OnLanguageChanged += rowCollectionControlSTDPersonDocumentImages_OnLanguageChanged;

            // This second localization runs after Init, so the list's Localize call in doLocalize
            // reaches a list that is already initialized.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading is entered under a lock on this instance.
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
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Локализуем управляющий элемент
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(GUI.Win.LocalizeParameters localizeParameters)
        {
            // A new resource manager is made on each call, and the list receives it as its
            // resource set before it localizes itself.
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentImagesControlOnTab));

            // Only the label depends on LocalizeInterface; the list below is given its resources
            // and localized whatever the parameters say.
            if (localizeParameters.LocalizeInterface)
            {
                resourceManager.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }

            rowCollectionControlSTDPersonDocumentImages.InterfaceResourceSet = resourceManager;
            rowCollectionControlSTDPersonDocumentImages.Localize(localizeParameters);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // The sender is cast to IRowCollectionControl, so a sender that does not implement it
            // throws InvalidCastException; the External handlers below do the same.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            // The External events carry the list as sender, so whoever handles them can tell which
            // list started the outside add, edit or view.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlSTDPersonDocumentImages_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public override void FinishAdd(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            // Passed to the list without checking Loaded, so it can reach the list before Init has
            // given it any rows.
            rowCollectionControlSTDPersonDocumentImages.FinishAdd(row, result);
        }

        public override void FinishEdit(BELLERIA.BLL.Document.IRow row, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDPersonDocumentImages.FinishEdit(row, result);
        }

        public override void FinishDelete(BELLERIA.BLL.Document.IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDPersonDocumentImages.FinishDelete(rowinfo, result);
        }

        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // Only the inner list gets the new collection; rowCollection_ is left as it was, so a
            // first load after this call would still Init the list with the old collection.
            rowCollectionControlSTDPersonDocumentImages.ChangeRowCollection(rowCollection);
        }
    }
}
