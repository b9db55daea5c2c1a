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
    /// Exposes the inner grid control to the parent through the inherited RowCollectionControlBase
    /// events, so listeners subscribe to this wrapper rather than to the grid itself.
    /// </summary>
    public class Num_ValuesControlOnTab: RowCollectionControlBase
    {
        /// <summary>
        /// Passing a null manager sends the constructor into its else-if branch, which disables the
        /// inner control and makes it visible instead of localizing it.
        /// </summary>
        public Num_ValuesControlOnTab()
            : this(null, null)
        {
        }

        RowCollectionControl rowCollectionControlNum_Values;
        System.Windows.Forms.Label labelProcessInfo;

        #region Конструктор
        /// <summary>
        /// The inner control holds no data yet after construction; ShowData must be called later.
        /// documentControl_ is stored before anything else because InitFDControls reads its Mode.
        /// </summary>
        public Num_ValuesControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
        {
            documentControl_ = documentControl;
            InitializeComponent();

            // InitializeComponent has already run at this point, so rowCollectionControlNum_Values
            // exists. If DesignMode is true and manager is non-null, neither branch runs.
            if (!base.DesignMode && manager != null)
            {
                ((RowCollectionControlBase)rowCollectionControlNum_Values).OnLanguageChanged +=
                    new LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                rowCollectionControlNum_Values.Enabled = false;
                rowCollectionControlNum_Values.Visible = true;
            }
        }
        #endregion

        /// <summary>
        /// Created at most once. While it is non-null, later asynchronous ShowData calls start no
        /// second worker, even before loading has finished.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;
        protected LayoutHelper layoutHelper_ = null;

        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Set only at the end of OnEnd_Loading, after the grid has been shown.
        /// </summary>
        bool loaded_ = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Defaults to the synchronous path, which runs the whole setup on the caller's thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            // Once loading has finished, repeated calls do nothing, so event handlers are not
            // subscribed a second time.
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
                    // Returns at once; the label stays visible and the grid stays hidden until
                    // OnEnd_Loading runs.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a BackgroundWorker thread, which does not take the UI thread's culture. The
        /// interface culture is set here first. InitFDControls is then run on the UI thread, which
        /// owns the controls, once the control has a window handle.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Применяем информацию о культуре к данному потоку по умолчанию
            Application.CurrentCulture = base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture =
                base.Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                base.Manager.InterfaceCultureInfo;


            // Invoke blocks the worker thread until InitFDControls has finished on the UI thread.
            // When InvokeRequired is false, InitFDControls runs on the worker thread itself.
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        /// <summary>
        /// Parameterless delegate used to marshal both InitFDControls and OnEnd_Loading onto the UI
        /// thread.
        /// </summary>
        public delegate void OnEndHandler();

        private void OnEnd_Loading()
        {
            // When called off the UI thread, the method re-invokes itself through Invoke and
            // returns, so the label and grid are only changed on the owning thread.
            if (this.InvokeRequired)
            {
                OnEndHandler onEnd = new OnEndHandler(OnEnd_Loading);
                this.Invoke(onEnd, new object[] { });
                return;
            }



            
            labelProcessInfo.Visible = false;
            rowCollectionControlNum_Values.Visible = true; 
            loaded_ = true;
            Refresh();

            // The item-select event is raised only when this control already has focus, so the
            // parent learns of the active item right after loading.
            if (this.Focused)
                base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// The order matters. The layout helper must exist before its FileName is given to both
        /// controls. Init must run before the subscriptions, and localization runs before
        /// OnEnd_Loading shows the grid. documentControl_ must be non-null because its Mode is read
        /// first.
        /// </summary>
        private void InitFDControls()
        {
            //Инициализируем переменные
            typeName_ = "Num_Values";
            // The settings file name depends on the type name, the document mode, the interface
            // language code and the session's layouts path.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode,
                                             manager_.LanguageSystemCode,
                                             manager_.SessionInfo.PathLayouts);
            base.SettingsFile = layoutHelper_.FileName;


            rowCollectionControlNum_Values.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlNum_Values.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlNum_Values.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesControlOnTab));
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesControlOnTab));

            // guiManager_, rowCollection_, readOnly_ and immediatelySave_ are fields of the base
            // class, so they must be set before loading starts.
            rowCollectionControlNum_Values.Init(guiManager_, rowCollection_, documentControl_,
                readOnly_, immediatelySave_);




            // Selection events from the grid are passed upward through Rise_OnItemSelect.
            rowCollectionControlNum_Values.OnItemSelect +=
                new ActiveItemHandler(Piece_OnItemSelect);

            rowCollectionControlNum_Values.OnAfterSelection +=
                new RowEventHandler(rowCollectionControlNum_Values_OnAfterSelection);



            rowCollectionControlNum_Values.OnAfterAdd +=
                new RowEventHandler(rowCollectionControlNum_Values_OnAfterAdd);

            rowCollectionControlNum_Values.OnAfterDelete +=
                new RowCollectionRowInfoEventHandler(rowCollectionControlNum_Values_OnAfterDelete);

            rowCollectionControlNum_Values.OnAfterEdit +=
                new RowEventHandler(rowCollectionControlNum_Values_OnAfterEdit);



            // The Before* events carry cancellable arguments, and the same argument objects are
            // handed to the Rise_* methods.
            rowCollectionControlNum_Values.OnBeforeAdd +=
                new RowCancelEventHandler(rowCollectionControlNum_Values_OnBeforeAdd);

            rowCollectionControlNum_Values.OnBeforeDelete +=
                new RowCancelEventHandler(rowCollectionControlNum_Values_OnBeforeDelete);

            rowCollectionControlNum_Values.OnBeforeEdit +=
                new RowCancelEventHandler(rowCollectionControlNum_Values_OnBeforeEdit);



            rowCollectionControlNum_Values.OnCancelAdd +=
                new RowEventHandler(rowCollectionControlNum_Values_OnCancelAdd);

            rowCollectionControlNum_Values.OnCancelDelete +=
                new RowEventHandler(rowCollectionControlNum_Values_OnCancelDelete);

            rowCollectionControlNum_Values.OnCancelEdit +=
                new RowEventHandler(rowCollectionControlNum_Values_OnCancelEdit);



            // The External* handlers pass the inner control as the source along with the row
            // argument.
            rowCollectionControlNum_Values.OnExternalCancelEdit +=
                new RowEventHandler(rowCollectionControlNum_Values_OnExternalCancelEdit);

            rowCollectionControlNum_Values.OnExternalStartEdit +=
                new RowEventHandler(rowCollectionControlNum_Values_OnExternalStartEdit);

            rowCollectionControlNum_Values.OnExternalCancelAdd +=
                new RowEventHandler(rowCollectionControlNum_Values_OnExternalCancelAdd);

            rowCollectionControlNum_Values.OnExternalStartAdd +=
                new RowEventHandler(rowCollectionControlNum_Values_OnExternalStartAdd);

            rowCollectionControlNum_Values.OnExternalCancelView +=
                new RowEventHandler(rowCollectionControlNum_Values_OnExternalCancelView);

            rowCollectionControlNum_Values.OnExternalStartView +=
                new RowEventHandler(rowCollectionControlNum_Values_OnExternalStartView);

            rowCollectionControlNum_Values.OnAfterRowCollectionSelection +=
                new RowCollectionEventHandler(rowCollectionControlNum_Values_OnAfterRowCollectionSelection);

            rowCollectionControlNum_Values.OnItemSelect +=
                new ActiveItemHandler(rowCollectionControlNum_Values_OnItemSelect);

            rowCollectionControlNum_Values.OnLanguageChanged +=
                new LanguageChanged(rowCollectionControlNum_Values_OnLanguageChanged);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(
                Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // OnEnd_Loading runs while this instance's monitor is held.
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
        /// The label text is reapplied only when LocalizeInterface is set. The inner control always
        /// gets a fresh resource manager and the same parameters, so it localizes itself.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            rowCollectionControlNum_Values.InterfaceResourceSet = resources;
            rowCollectionControlNum_Values.Localize(localizeParameters);
        }

        #endregion

        #region Перетранслируем события RowControl_*

        /// <summary>
        /// Each handler in this region re-raises the inner control's event unchanged through the
        /// matching base-class Rise_* method.
        /// </summary>
        void rowCollectionControlNum_Values_OnAfterAdd(
            object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        void rowCollectionControlNum_Values_OnAfterDelete(
            object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        void rowCollectionControlNum_Values_OnAfterEdit(
            object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// The cast assumes the sender is the inner RowCollectionControl; a sender that does not
        /// implement IRowCollectionControl would throw InvalidCastException.
        /// </summary>
        void rowCollectionControlNum_Values_OnAfterRowCollectionSelection(
            object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_Values_OnAfterSelection(
            object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        void rowCollectionControlNum_Values_OnBeforeAdd(
            object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        void rowCollectionControlNum_Values_OnBeforeDelete(
            object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        void rowCollectionControlNum_Values_OnBeforeEdit(
            object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        void rowCollectionControlNum_Values_OnCancelAdd(
            object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        void rowCollectionControlNum_Values_OnCancelDelete(
            object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        void rowCollectionControlNum_Values_OnCancelEdit(
            object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// These handlers pass the sender, cast to IRowCollectionControl, along with the argument.
        /// </summary>
        void rowCollectionControlNum_Values_OnExternalCancelAdd(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_Values_OnExternalCancelEdit(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_Values_OnExternalCancelView(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_Values_OnExternalStartAdd(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_Values_OnExternalStartEdit(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_Values_OnExternalStartView(
            object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        void rowCollectionControlNum_Values_OnItemSelect(
            object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        void rowCollectionControlNum_Values_OnLanguageChanged(
            object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        
        #endregion
        
        #region Закрытые возможности

        /// <summary>
        /// Completes an add begun through the external row editor by passing the row and dialog
        /// result to the inner control.
        /// </summary>
        override public void FinishAdd(IRow row, DialogResult result)
        {
            ((RowCollectionControlBase)rowCollectionControlNum_Values).FinishAdd(row, result);
        }

        /// <summary>
        /// Completes an external edit in the inner control in the same way.
        /// </summary>
        override public void FinishEdit(IRow row, DialogResult result)
        {
            ((RowCollectionControlBase)rowCollectionControlNum_Values).FinishEdit(row, result);
        }

        /// <summary>
        /// Completes a delete in the inner control using the row info and dialog result.
        /// </summary>
        override public void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            ((RowCollectionControlBase)rowCollectionControlNum_Values).FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// Only the inner control is handed the new collection here.
        /// </summary>
        override public void ChangeRowCollection(IRowCollection rowCollection)
        {
            ((RowCollectionControlBase)rowCollectionControlNum_Values).ChangeRowCollection(rowCollection);
        }

        #endregion

        #region : Contols generated by designer

        /// <summary>
        /// No code shown assigns this container, so Dispose normally skips straight to
        /// base.Dispose.
        /// </summary>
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
        /// The grid starts hidden and the label visible. The label is added before the grid, so it
        /// sits above the docked grid in z-order. ApplyResources may override the values set in
        /// code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesControlOnTab));
            this.rowCollectionControlNum_Values = new RowCollectionControl(GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlNum_Values
            // 
            resources.ApplyResources(this.rowCollectionControlNum_Values, "rowCollectionControlNum_Values");
            this.rowCollectionControlNum_Values.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlNum_Values.ExternalRowEditor = true;
            this.rowCollectionControlNum_Values.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlNum_Values.Name = "rowCollectionControlNum_Values";
            this.rowCollectionControlNum_Values.RowLoadStyle = true;
            this.rowCollectionControlNum_Values.ShowEditPanel = false;
            this.rowCollectionControlNum_Values.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlNum_Values.TabIndex = 1;
            this.rowCollectionControlNum_Values.Visible = false;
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
            // Num_ValuesControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlNum_Values);
            this.Name = "Num_Values";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
