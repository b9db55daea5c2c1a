/*
 * Hosts a single STDivisionMainControlOnTab that edits a row collection inside a tab, creating it
 * once and loading data either synchronously or on a BackgroundWorker. With a GUI object manager
 * the constructor creates and localizes the nested control at once; ShowData then runs
 * InitFDControls, which checks collection permissions, builds the layout settings path,
 * initializes and fills the nested control, and ends in OnEnd_Loading on the UI thread.
 * Localization requested before the nested control exists is kept in localizeParameters_in and
 * replayed later. last_row tracks the current row across row and collection changes.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Threading;

using System.Diagnostics;

using BELLERIA.GUI.Win.Fields;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.STDDivisions;

using BELLERIA.GUI.Win.Common;




namespace BELLERIA.GUI.Win.Objects.STDDivisions
{
    public class STDivisionMainControlTab : RowCollectionControlBase
    {
        /// <summary>
        /// Делегат для завершения процедуры считывания данных сторонним потоком.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// Вложенный контрол коллекции строк.
        /// </summary>
        STDivisionMainControlOnTab STDivisionMainControl;

        /// <summary>
        /// Создает новый объект STDivisionMainControlTab.
        /// </summary> 
        public STDivisionMainControlTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created on the first asynchronous ShowData call and kept, so further asynchronous calls
        /// start no new worker.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Признак было выполнение над вкладками.
        /// </summary> 
        private bool tabControlsInited_ = false;

        /// <summary>
        /// Последняя строка. Необходимо для понимания момента смены строки в коллекции к котороый относиться вкладка.
        /// </summary> 
        private BELLERIA.BLL.Document.IRow last_row = null;

        /// <summary>
        /// Признак создания контролов.
        /// </summary> 
        private bool components_created = false;

        /// <summary>
        /// Stores the last parameters given to doLocalize, so laterDoLocalize can apply them once
        /// the nested control exists.
        /// </summary>
        LocalizeParameters localizeParameters_in = null;

        /// <summary>
        /// Признак завершения создания компонентов и их инициализации.
        /// </summary> 
        private bool loaded_ = false;
        /// <summary>
        /// Becomes true only after OnEnd_Loading has run on the UI thread.
        /// </summary>
        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Признак доступности действий с коллекцией строк.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Метод загружает данные на форму.
        /// </summary>
        public void ShowData()
        {
            // Defaults to synchronous loading on the calling thread.
            ShowData(true);
        }
        /// <summary>
        /// Метод загружает данные на форму.
        /// </summary>
        /// <param name="synchronized">признак выполнения синхронно или асинхронно</param>
        public void ShowData(bool synchronized)
        {
            // Once loaded, every further call returns immediately.
            if (loaded_) return; // данный код не должен меняться!
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    // RunWorkerAsync runs init_worker_DoWork on a thread-pool thread.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Создает новый объект STDivisionMainControlTab.
        /// </summary>         
        public STDivisionMainControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
            // In the designer or with no manager, only the nested control is built: no
            // localization, no event forwarding, and components_created stays false.
            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                this.InitializeComponent();

            }
        }
        private void FDInitializeComponents()
        {
            // The flag makes creation happen once, whichever of the constructor, InitFDControls or
            // InitTabControls gets here first.
            if (!components_created)
            {
                Debug.WriteLine("STDivisionMainControlTab - controls created");
                InitializeComponent();
                // Replays localization that was requested before the controls existed.
                if (localizeParameters_in != null) laterDoLocalize();
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                // Language changes in the nested control are raised again from this tab.
                STDivisionMainControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        private void Control_OnLanguageChanged(Object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // The worker thread does not share the UI thread's culture, so it is set to the
            // interface culture before resources are read during initialization.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            // In asynchronous mode the whole initialization, including the nested control's Init
            // and ShowData, runs on this worker thread.
            InitFDControls();

        }


        private void OnEnd_Loading()
        {
            // When called from the worker, this re-enters itself on the UI thread through a
            // non-blocking BeginInvoke.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.BeginInvoke(d, new object[] { });
            }
            else
            {
                loaded_ = true;
                Refresh();
                // Reports this tab as the active item only if it has focus when loading ends.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }


        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();

            // Avoids doubling the separator, for example "Layouts\" and "Layouts" both give
            // "Layouts\STDDivisions.STDivisionMainTabControl_<Mode>_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "STDDivisions.STDivisionMainTabControl_" + this.documentControl_.Mode + "_.xml" :
                manager_.SessionInfo.PathLayouts + "\\STDDivisions.STDivisionMainTabControl_" + this.documentControl_.Mode + "_.xml";

            // An empty collection leaves last_row unchanged.
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];


            // The resource set is assigned before Init so the nested control has it during
            // initialization.
            STDivisionMainControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDivisionMainControlTab));
            
            STDivisionMainControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            STDivisionMainControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            // The nested control shows its data only after it has been initialized and localized.
            STDivisionMainControl.ShowData();
            // Locking this serializes the end of loading with any other code that locks this
            // instance.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        /// <summary>
        /// Ensures the controls exist and checks permissions, then takes last_row from the
        /// collection's first row rather than from the argument.
        /// </summary>
        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();
            checkAllows();

            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];

        }

        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            last_row = row;
        }

        /// <summary>
        /// The permissions are cached after the first successful lookup, and while none are found
        /// the lookup is retried on each call. It can only turn read-only on: for example readOnly_
        /// false with AllowEdit false gives readOnly_ true, and never the reverse. Returns whether
        /// permissions were found.
        /// </summary>
        private bool checkAllows()
        {
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }

                }
            }

            if (currentAllows != null)
                return true; 
            else return false;
        }

        /// <summary>
        /// Событие возникающие при активации коллекции строк на вкладке STDivisionMainControl.
        /// </summary>
        private void Piece_OnItemSelect(Object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }


        /// <summary>
        /// Локализация контрола
        /// </summary>
        /// <param name="localizeParameters">параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Before the nested control is created, localization is only stored;
            // FDInitializeComponents applies it later.
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDivisionMainControlTab));
            // The nested control receives the stored parameters.
            STDivisionMainControl.Localize(localizeParameters_in);
        }
        /// <summary>
        /// Метод смены коллекции строк.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {

            // Read before base.ChangeRowCollection runs, so last_row comes from the collection
            // held at that moment.
            if (rowCollection_.Count > 0)
                last_row = rowCollection_[0];
            base.ChangeRowCollection(rowCollection);

        }
        /// <summary>
        /// Метод смены строки.
        /// </summary>
        /// <param name="row">строка</param>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            // The base switches first, then the row is recorded and passed to the nested control.
            base.ChangeRow(row);
            last_row = row;
            STDivisionMainControl.ChangeRow(row);

        }

        /// <summary>
        /// Событие возникающие при смене языка на вкладке STDivisionMainRow_onTab.
        /// </summary>
        private void STDivisionMainRowControl_onTab_OnLanguageChanged(Object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDivisionMainControlTab));

            this.STDivisionMainControl = new BELLERIA.GUI.Win.Objects.STDDivisions.STDivisionMainControlOnTab(this.GUIObjectManager, this.DocumentControl);

            this.SuspendLayout();
            // 
            // STDivisionMainControl
            // 
            this.STDivisionMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDivisionMainControl.Location = new System.Drawing.Point(0, 0);
            this.STDivisionMainControl.Name = "STDivisionMainControl";
            this.STDivisionMainControl.Visible = true;
            this.STDivisionMainControl.Size = new System.Drawing.Size(518, 258);
            this.STDivisionMainControl.TabIndex = 0;
            this.STDivisionMainControl.ExternalRowEditor = true;

            // 
            // STDivisionMainControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDivisionMainControl);
            this.Name = "STDivisionMainControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDivisionMainControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
