/*
 * Shows the Num_zones rows of a numerator document in a grid that stays hidden behind a loading
 * label until it is set up. ShowData builds the grid once, either on the calling thread or on a
 * background worker that first applies the manager's interface culture. Both paths run
 * InitFDControls, which derives a layout settings file, initializes the grid from the state held
 * by the base class, subscribes to the grid's events and ends in OnEnd_Loading. After that, the
 * grid's add, edit, delete, selection and language events are re-raised as this control's own. The
 * document's Finish* and ChangeRowCollection calls are passed back down to the grid.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using BELLERIA.BLL.Common;

using BELLERIA.BLL.Document;

using BELLERIA.BLL.Objects.STDNumerator;


using BELLERIA.GUI.GUIEvents;

using BELLERIA.Common;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;


namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
    #region Основной контрол

    /// <summary>
    /// Tab page that hosts a RowCollectionControl for Num_zones rows. It re-raises the grid's row,
    /// selection and language events as its own, and forwards the document's Finish* results back
    /// down to the grid.
    /// </summary>
    public class Num_zonesControlOnTab: RowCollectionControlBase
    {
        /// <summary>
        /// Parameterless constructor with no manager and no document control. The grid is then left
        /// disabled, so the control can be shown but its rows cannot be edited.
        /// </summary>
        public Num_zonesControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// The hosted grid. InitializeComponent creates it hidden, and only OnEnd_Loading shows it.
        /// </summary>
        RowCollectionControl rowCollectionControlNum_zones;
        /// <summary>
        /// Placeholder text shown while the grid loads. OnEnd_Loading hides it.
        /// </summary>
        System.Windows.Forms.Label labelProcessInfo;

        #region Конструктор
        public Num_zonesControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
        {
            // Kept for InitFDControls, which reads its Mode for the layout file and passes it to
            // the grid.
            documentControl_ = documentControl;
            InitializeComponent();

            // Only a control with a manager listens for grid language changes and localizes at
            // once. A control created with a null manager skips this and gets a disabled grid
            // instead.
            if (!base.DesignMode && manager != null)
            {
                ((RowCollectionControlBase)rowCollectionControlNum_zones).OnLanguageChanged +=
                    new LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                rowCollectionControlNum_zones.Enabled = false;
                rowCollectionControlNum_zones.Visible = true;
            }
        }
        #endregion

        /// <summary>
        /// Created on the first asynchronous ShowData and never cleared. A later asynchronous call
        /// therefore starts no second load, even while the first one is still running.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Supplies the grid settings file name. It is set in InitFDControls.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set only at the end of OnEnd_Loading. Once it is true, ShowData returns at once, so the
        /// grid is initialized and its events are subscribed a single time.
        /// </summary>
        bool loaded_ = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With true, the load runs on the caller's thread and returns with the grid shown. With
        /// false, the call returns at once and the load runs on a BackgroundWorker.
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
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, whose culture does not follow the UI thread. The manager's
        /// interface culture is applied first so that resource lookups and formatting in
        /// InitFDControls use it.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Применяем информацию о культуре к данному потоку по умолчанию
            Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture =
                base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                base.Manager.InterfaceCultureInfo;


            InitFDControls();
        }

        public delegate void OnEndHandler();

        /// <summary>
        /// Can be reached from the background worker. Invoke re-enters the method on the UI thread
        /// and blocks the worker until it returns.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OnEndHandler(OnEnd_Loading), new object[] { });
                return;
            }



            
            labelProcessInfo.Visible = false;
            rowCollectionControlNum_zones.Visible = true; 
            loaded_ = true;
            Refresh();

            // The control is announced as the active row collection only when it already has
            // focus, so a load that finishes in the background does not take the selection.
            if (this.Focused)
                base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// documentControl_ must be non-null, because its Mode is read. The grid is initialized
        /// from guiManager_, rowCollection_, readOnly_ and immediatelySave_ as the base class holds
        /// them at this moment.
        /// </summary>
        private void InitFDControls()
        {
            //Инициализируем переменные
            typeName_ = "Num_zones";
            // The layout file depends on the grid layout type, the type name set above, the
            // document's mode, the interface language and the session's layouts folder. Each mode
            // and language therefore keeps its own column layout.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode,
                                             manager_.LanguageSystemCode,
                                             manager_.SessionInfo.PathLayouts);
            // This control and the grid share the same settings file.
            base.SettingsFile = layoutHelper_.FileName;


            // Replaces the designer's true with the value held by the base class. Whether rows
            // open in an external editor is therefore decided by the owner at load time.
            rowCollectionControlNum_zones.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlNum_zones.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlNum_zones.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesControlOnTab));

            // The grid is initialized before the event subscriptions below. Any events it raises
            // synchronously during Init are therefore not re-raised by this control.
            rowCollectionControlNum_zones.Init(guiManager_, rowCollection_, documentControl_,
                readOnly_, immediatelySave_);




            rowCollectionControlNum_zones.OnItemSelect +=
                new ActiveItemHandler(Piece_OnItemSelect);

            rowCollectionControlNum_zones.OnAfterSelection +=
                new RowEventHandler(rowCollectionControlNum_zones_OnAfterSelection);



            rowCollectionControlNum_zones.OnAfterAdd +=
                new RowEventHandler(rowCollectionControlNum_zones_OnAfterAdd);

            rowCollectionControlNum_zones.OnAfterDelete +=
                new RowCollectionRowInfoEventHandler(rowCollectionControlNum_zones_OnAfterDelete);

            rowCollectionControlNum_zones.OnAfterEdit +=
                new RowEventHandler(rowCollectionControlNum_zones_OnAfterEdit);



            rowCollectionControlNum_zones.OnBeforeAdd +=
                new RowCancelEventHandler(rowCollectionControlNum_zones_OnBeforeAdd);

            rowCollectionControlNum_zones.OnBeforeDelete +=
                new RowCancelEventHandler(rowCollectionControlNum_zones_OnBeforeDelete);

            rowCollectionControlNum_zones.OnBeforeEdit +=
                new RowCancelEventHandler(rowCollectionControlNum_zones_OnBeforeEdit);



            rowCollectionControlNum_zones.OnCancelAdd +=
                new RowEventHandler(rowCollectionControlNum_zones_OnCancelAdd);

            rowCollectionControlNum_zones.OnCancelDelete +=
                new RowEventHandler(rowCollectionControlNum_zones_OnCancelDelete);

            rowCollectionControlNum_zones.OnCancelEdit +=
                new RowEventHandler(rowCollectionControlNum_zones_OnCancelEdit);



            rowCollectionControlNum_zones.OnExternalCancelEdit +=
                new RowEventHandler(rowCollectionControlNum_zones_OnExternalCancelEdit);

            rowCollectionControlNum_zones.OnExternalStartEdit +=
                new RowEventHandler(rowCollectionControlNum_zones_OnExternalStartEdit);

            rowCollectionControlNum_zones.OnExternalCancelAdd +=
                new RowEventHandler(rowCollectionControlNum_zones_OnExternalCancelAdd);

            rowCollectionControlNum_zones.OnExternalStartAdd +=
                new RowEventHandler(rowCollectionControlNum_zones_OnExternalStartAdd);

            rowCollectionControlNum_zones.OnExternalCancelView +=
                new RowEventHandler(rowCollectionControlNum_zones_OnExternalCancelView);

            rowCollectionControlNum_zones.OnExternalStartView +=
                new RowEventHandler(rowCollectionControlNum_zones_OnExternalStartView);

            rowCollectionControlNum_zones.OnAfterRowCollectionSelection +=
                new RowCollectionEventHandler(rowCollectionControlNum_zones_OnAfterRowCollectionSelection);

            rowCollectionControlNum_zones.OnItemSelect +=
                new ActiveItemHandler(rowCollectionControlNum_zones_OnItemSelect);

            rowCollectionControlNum_zones.OnLanguageChanged +=
                new LanguageChanged(rowCollectionControlNum_zones_OnLanguageChanged);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(
                Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // Serializes the finishing step on this instance. OnEnd_Loading itself switches to the
            // UI thread when it is called from the worker.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        #region Обработчики событий Контролов

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        #endregion


        #region Локализация контрола

        /// <summary>
        /// The label text is reapplied only when the interface is being localized. The grid gets a
        /// fresh resource set on every call before it localizes itself.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlNum_zones.InterfaceResourceSet = resources;
            rowCollectionControlNum_zones.Localize(localizeParameters);
        }

        #endregion

        #region Перетранслируем события RowControl_*

        /// <summary>
        /// Each handler in this region passes the grid's event argument on unchanged, so listeners
        /// on this control receive the grid's own rows and row info.
        /// </summary>
        void rowCollectionControlNum_zones_OnAfterAdd(
            object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        void rowCollectionControlNum_zones_OnAfterDelete(
            object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        void rowCollectionControlNum_zones_OnAfterEdit(
            object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        void rowCollectionControlNum_zones_OnAfterRowCollectionSelection(
            object sender, RowCollectionEventArgument e)
        {
            // The cast requires the sender to implement IRowCollectionControl. Listeners then get
            // the grid itself, not this control, as the source, and the external start and cancel
            // handlers below do the same.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_zones_OnAfterSelection(
            object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        void rowCollectionControlNum_zones_OnBeforeAdd(
            object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        void rowCollectionControlNum_zones_OnBeforeDelete(
            object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        void rowCollectionControlNum_zones_OnBeforeEdit(
            object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        void rowCollectionControlNum_zones_OnCancelAdd(
            object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        void rowCollectionControlNum_zones_OnCancelDelete(
            object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        void rowCollectionControlNum_zones_OnCancelEdit(
            object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        void rowCollectionControlNum_zones_OnExternalCancelAdd(
            object sender, RowEventArgument e)
        {
            // Raised when the grid hands an add to an external editor and that add is cancelled.
            // An InvalidCastException follows if the sender is not an IRowCollectionControl.
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_zones_OnExternalCancelEdit(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_zones_OnExternalCancelView(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_zones_OnExternalStartAdd(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_zones_OnExternalStartEdit(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_zones_OnExternalStartView(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_zones_OnItemSelect(
            object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        void rowCollectionControlNum_zones_OnLanguageChanged(
            object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        
        #endregion
        
        #region Закрытые возможности

        /// <summary>
        /// Called with the outcome of an add. The row and dialog result go straight to the grid
        /// through its RowCollectionControlBase implementation.
        /// </summary>
        override public void FinishAdd(IRow row, DialogResult result)
        {
            ((RowCollectionControlBase)rowCollectionControlNum_zones).FinishAdd(row, result);
        }

        /// <summary>
        /// Same pass-through as FinishAdd, for an edit.
        /// </summary>
        override public void FinishEdit(IRow row, DialogResult result)
        {
            ((RowCollectionControlBase)rowCollectionControlNum_zones).FinishEdit(row, result);
        }

        /// <summary>
        /// Passes the deleted row's info and the dialog result to the grid.
        /// </summary>
        override public void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            ((RowCollectionControlBase)rowCollectionControlNum_zones).FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Swaps the grid's data source without running ShowData again. The loaded_ state and the
        /// event subscriptions stay as they are.
        /// </summary>
        override public void ChangeRowCollection(IRowCollection rowCollection)
        {
            ((RowCollectionControlBase)rowCollectionControlNum_zones).ChangeRowCollection(rowCollection);
        }

        #endregion

        #region : Contols generated by designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// The grid starts hidden, with its edit panel off and external editing on, and the label
        /// reads Loading... until OnEnd_Loading. The control's Name is set to Num_zones, the same
        /// string that InitFDControls uses as typeName_.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesControlOnTab));
            this.rowCollectionControlNum_zones = new RowCollectionControl(GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlNum_zones
            // 
            resources.ApplyResources(this.rowCollectionControlNum_zones, "rowCollectionControlNum_zones");
            this.rowCollectionControlNum_zones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlNum_zones.ExternalRowEditor = true;
            this.rowCollectionControlNum_zones.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlNum_zones.Name = "rowCollectionControlNum_zones";
            this.rowCollectionControlNum_zones.RowLoadStyle = true;
            this.rowCollectionControlNum_zones.ShowEditPanel = false;
            this.rowCollectionControlNum_zones.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlNum_zones.TabIndex = 1;
            this.rowCollectionControlNum_zones.Visible = false;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // Num_zonesControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlNum_zones);
            this.Name = "Num_zones";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
