/*
 * Wraps a JournalControlOnTab and forwards rows, localization, selection and language events to
 * and from it. At runtime the child is created lazily by FDInitializeComponents, which is guarded
 * so it builds only once. Localization requests are stored by doLocalize and applied to the child
 * only once it exists. ShowData loads on the calling thread or once on a BackgroundWorker.
 * InitFDControls resolves access rights, which may force read-only, and builds the layout settings
 * path. It then initialises the child with the whole collection, localizes and loads the child
 * synchronously, and queues completion to the UI thread with BeginInvoke. last_row tracks the most
 * recent current row.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournal;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.DocumentControl;



namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    public partial class JournalControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        /// <summary>
        /// Created only on the first asynchronous ShowData call.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Флаг, указывающий на то, что закладки инициализированы
        /// </summary>
        private bool tabControlsInited_ = false;
        /// <summary>
        /// Access rights cached for this collection type; null until checkAllows finds an entry.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        public JournalControlTab() : this(null, null)
        {
        }
        /// <summary>
        /// With a manager and outside design time, FDInitializeComponents builds the layout and
        /// hooks events; otherwise only the designer layout is built.
        /// </summary>
        public JournalControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if (!DesignMode && (GUIObjectManager_ != null))
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }

        }

        /// <summary>
        /// Guards FDInitializeComponents, which is called from the constructor, InitFDControls and
        /// InitTabControls, so the child is created once.
        /// </summary>
        private bool components_created = false;
        /// <summary>
        /// Parameters held by doLocalize until the child exists to receive them.
        /// </summary>
        private LocalizeParameters localizeParameters_in = null;
        private BELLERIA.BLL.Document.IRow last_row = null;
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("JournalControlTab - controls created");
                InitializeComponent();
                // Replays a localization that was requested before the child was created.
                if (localizeParameters_in != null) laterDoLocalize();
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
                                                false, true, false));

                // The child's language changes are re-raised as this control's own event.
                JournalControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }



        private bool loaded_ = false;
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }
        public void ShowData()
        {
            ShowData(true);
        }
        /// <summary>
        /// Once loaded, every call returns at once; with false, only the first call starts a
        /// worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            if (loaded_) return;

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }

            }
        }


        /// <summary>
        /// Runs on a worker thread, so its culture is set to the interface culture before any
        /// localized text is loaded.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = manager_.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = manager_.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = manager_.InterfaceCultureInfo;
            InitFDControls();
        }

        // Осуществляем корректное отображение элементо
        public delegate void OnEndHandler();

        /// <summary>
        /// Callable from the worker thread; it re-enters itself on the UI thread through BeginInvoke, so
        /// loaded_ and Refresh are only touched there.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler callInitUI = new OnEndHandler(OnEnd_Loading);
                BeginInvoke(callInitUI);
                return;
            }

            loaded_ = true;

            this.Refresh();


            // The item-select event is raised only when focused, so a background load does not
            // take over the active item.
            if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// The order matters: the child must exist before checkAllows and Init use it, and rights
        /// must be resolved first so readOnly_ is final when passed to Init.
        /// </summary>
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            // Adds a backslash only when the path lacks one: a path of D:\L and mode X give
            // D:\L\FDJournal.JournalTabControl_X_.xml, and the same path with a trailing backslash
            // gives the same result.
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                                 manager_.SessionInfo.PathLayouts + @"FDJournal." + "JournalTabControl_" + documentControl_.Mode + @"_.xml" :
                                 manager_.SessionInfo.PathLayouts + @"\" + @"FDJournal." + "JournalTabControl_" + documentControl_.Mode + @"_.xml";

            if (rowCollection_.Count > 0) last_row = rowCollection_[0];

            // The child takes its interface texts from this type's resources.
            JournalControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(JournalControlTab));
            JournalControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            JournalControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
           


            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            // The child loads synchronously on this same thread. On the asynchronous path its
            // initialisation therefore also runs on the worker, and its UI changes go through its
            // own Invoke.
            JournalControl.ShowData();

            lock (this)
            {
                // BeginInvoke only queues the completion on the UI thread, so the worker leaves
                // the lock without waiting for it.
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Создаем закладки 
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            if (rowCollection_.Count > 0) last_row = rowCollection_[0];
        }

        /// <summary>
        /// Изменяем данные на закладках
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            last_row = row;
        }

        /// <summary>
        /// Проверять права
        /// </summary>
        private bool checkAllows()
        {
            // Rights are looked up once and cached; the lookup happens only when a document
            // control exists and has an entry for this type.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {

                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

                        // Rights can only make the control read-only, never lift it: a false
                        // readOnly_ becomes true when AllowEdit is false, and a true one stays
                        // true.
                        if (!readOnly_)
                        {
                            readOnly_ = readOnly_ || !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            // True only when rights were found, now or in an earlier call.
            if (currentAllows != null) return true;
            else return false;
        }

        /// <summary>
        /// Процедура, которая передает информацию о том, что на форме сменилося активный элемент - закладка, общая информация, секция и т д
        /// </summary>
        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Applies the parameters at once only if the child exists; otherwise
        /// FDInitializeComponents applies them after creating it.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {

            System.ComponentModel.ComponentResourceManager localizer = new System.ComponentModel.ComponentResourceManager(typeof(JournalControlTab));

            JournalControl.Localize(localizeParameters_in);
        }

        /// <summary>
        /// Задаем новую коллекцию строк для активных закладок
        /// если закладка перерисовывается то перерисовывается и строка 
        /// </summary>
        /// <param name="rowCollection"></param>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            // Takes the first row of the current collection, before the base replaces it with the
            // new one.
            if (rowCollection_.Count > 0) last_row = rowCollection_[0];
            base.ChangeRowCollection(rowCollection);
        }

        /// <summary>
        /// The base is updated first, then last_row, and the new row is then passed on to the
        /// child.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            last_row = row;
            JournalControl.ChangeRow(row);
            
        }

        private void JournalRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
    }
}
