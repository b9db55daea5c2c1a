/*
 * Shows a row collection as a grid on a tab by wrapping one RowCollectionControl, which the
 * designer code builds but which is only set up later, when ShowData is called. ShowData loads
 * either at once on the calling thread or through a BackgroundWorker. Both paths end in
 * InitFDControls, which configures the inner list from a grid layout file, subscribes to its
 * events and then calls OnEnd_Loading to swap the loading label for the list and set loaded_.
 * Events of the inner list are re-raised through the base class Rise_ methods. Finish*,
 * ChangeRowCollection and doLocalize pass calls the other way, down to the inner list.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;

using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class FIELD_BACKREFControlOnTab : RowCollectionControlBase
    {

        /// <summary>
        /// Passes null for both the manager and the document control, so the main constructor takes
        /// its manager == null branch and never localizes.
        /// </summary>
        public FIELD_BACKREFControlOnTab()
            : this(null, null)
        {
        }


        /// <summary>
        /// Created by the first ShowData(false) and kept afterwards, so later unsynchronized calls
        /// start no second load; it is cleared only when the work fails, which lets a later
        /// ShowData(false) try again.
        /// </summary>
        BackgroundWorker init_worker = null;

        /// <summary>
        /// Built by InitFDControls from the grid layout type, the type name, the document mode, the
        /// language code and the layouts path; its FileName becomes the settings file of both this
        /// control and the inner list. It is null until a load has run.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        private RowCollectionControl rowCollectionControlFIELD_BACKREF;
        private Label labelProcessInfo;

        /// <summary>
        /// Set only by OnEnd_Loading; once it is true, ShowData returns at once, so a finished load
        /// is never repeated.
        /// </summary>
        bool loaded_ = false;

        public FIELD_BACKREFControlOnTab(IGUIObjectManager manager,
                                IDocumentControl documentControl)
            : base(manager)
        {
            // Stored before any load, because InitFDControls reads documentControl_.Mode and hands
            // documentControl_ to the inner list.
            documentControl_ = documentControl;

            InitializeComponent();

            // With a manager, the list stays hidden, as the designer code leaves it, until
            // OnEnd_Loading shows it; localizing now, with the application's current culture, only
            // prepares the texts while the data waits for ShowData.
            if (!DesignMode && manager != null)
            {
                rowCollectionControlFIELD_BACKREF.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // Without a manager there is nothing to load from, so the list is made visible but
                // disabled.
                rowCollectionControlFIELD_BACKREF.Enabled = false;
                rowCollectionControlFIELD_BACKREF.Visible = true;
            }
        }
        /// <summary>
        /// Passes a language change of the inner list up to this control's own listeners.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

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
        /// With synchronized true the whole load runs on the calling thread; with false it is
        /// handed to a BackgroundWorker. A call while that worker exists, or any call after a load
        /// has finished, does nothing.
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
                    init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);

                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// A worker thread does not carry the UI thread's culture. It is set here first, and once
        /// the control has a handle the load itself is run on the UI thread, which owns the controls.
        /// </summary>
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {

            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the worker was not started on a thread with a UI synchronization context, this
            // handler runs on a pool thread; BeginInvoke queues it again on the UI thread without
            // blocking.
            if (InvokeRequired)
            {
                BeginInvoke(new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted), sender, e);
                return;
            }
            // An exception thrown by InitFDControls, including one rethrown through Invoke, ends
            // up here. Its message replaces the loading text, the list stays hidden, and clearing
            // init_worker lets ShowData(false) start a new worker.
            if (e.Error != null)
            {
                init_worker = null;
                labelProcessInfo.Text = e.Error.Message;
            }
        }

        /// <summary>
        /// Parameterless callback used with Invoke to run InitFDControls and OnEnd_Loading on the
        /// UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        private IContainer components = null;

        private void OnEnd_Loading()
        {
            // Invoke blocks the caller until the UI thread has run this method, so loaded_ is
            // already set when the caller goes on.
            if (InvokeRequired)
            {
                OnEndHandler function = new OnEndHandler(OnEnd_Loading);
                Invoke(function, new object[] { });

            }
            else
            {

                labelProcessInfo.Visible = false;

                this.rowCollectionControlFIELD_BACKREF.Visible = true;
                loaded_ = true;

                this.Refresh();

                // If this control already has focus when loading ends, listeners are told now that
                // it is the active item, as a row collection control.
                if (this.Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        /// <summary>
        /// Builds the layout settings and initializes the list, then subscribes to its events,
        /// localizes, and ends by showing the list. It runs on the UI thread, called directly or
        /// marshalled there by the worker, depending on how ShowData was called; while the
        /// control has no handle yet, the worker runs it on its own thread.
        /// </summary>
        private void InitFDControls()
        {
            // Set before the LayoutHelper is built, since the type name is one of its inputs for
            // choosing the layout file.
            typeName_ = "FIELD_BACKREF";

            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode,
                                        manager_.LanguageSystemCode,
                                        manager_.SessionInfo.PathLayouts);

            SettingsFile = layoutHelper_.FileName;

            // Replaces the true that the designer code gave the inner list with this control's own
            // ExternalRowEditor value; rows added or edited outside the list are completed through
            // FinishAdd and FinishEdit below.
            rowCollectionControlFIELD_BACKREF.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlFIELD_BACKREF.SettingsFile = layoutHelper_.FileName;

            rowCollectionControlFIELD_BACKREF.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELD_BACKREFControlOnTab));
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELD_BACKREFControlOnTab));

            // The collection and the read-only and immediate-save flags come from base class
            // fields, so they must be set before a load runs.
            rowCollectionControlFIELD_BACKREF.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            rowCollectionControlFIELD_BACKREF.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);


            rowCollectionControlFIELD_BACKREF.OnAfterSelection += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnAfterSelection);
            rowCollectionControlFIELD_BACKREF.OnAfterAdd += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnAfterAdd);
            rowCollectionControlFIELD_BACKREF.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFIELD_BACKREF_OnAfterDelete);
            rowCollectionControlFIELD_BACKREF.OnAfterEdit += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnAfterEdit);
            rowCollectionControlFIELD_BACKREF.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlFIELD_BACKREF_OnBeforeAdd);
            rowCollectionControlFIELD_BACKREF.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlFIELD_BACKREF_OnBeforeDelete);
            rowCollectionControlFIELD_BACKREF.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlFIELD_BACKREF_OnBeforeEdit);
            rowCollectionControlFIELD_BACKREF.OnCancelAdd += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnCancelAdd);
            rowCollectionControlFIELD_BACKREF.OnCancelDelete += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnCancelDelete);
            rowCollectionControlFIELD_BACKREF.OnCancelEdit += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnCancelEdit);
            rowCollectionControlFIELD_BACKREF.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnExternalCancelEdit);
            rowCollectionControlFIELD_BACKREF.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnExternalStartEdit);


            rowCollectionControlFIELD_BACKREF.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnExternalCancelAdd);
            rowCollectionControlFIELD_BACKREF.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnExternalStartAdd);

            rowCollectionControlFIELD_BACKREF.OnExternalCancelView += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnExternalCancelView);
            rowCollectionControlFIELD_BACKREF.OnExternalStartView += new RowEventHandler(rowCollectionControlFIELD_BACKREF_OnExternalStartView);

            rowCollectionControlFIELD_BACKREF.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlFIELD_BACKREF_OnAfterRowCollectionSelection);

            rowCollectionControlFIELD_BACKREF.OnItemSelect += new ActiveItemHandler(rowCollectionControlFIELD_BACKREF_OnItemSelect);

            rowCollectionControlFIELD_BACKREF.OnLanguageChanged += new LanguageChanged(rowCollectionControlFIELD_BACKREF_OnLanguageChanged);



            // Localizes again now that the list is initialized, this time passing the manager's
            // MultiLanguage_System value as well.
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // OnEnd_Loading runs while this instance's monitor is held, so it cannot overlap other
            // code that locks on this control.
            lock (this)
            {
                OnEnd_Loading();
            }

        }

        /// <summary>
        /// Forwards item selection from the inner list as this control's own.
        /// </summary>
        void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Label resources are applied only when LocalizeInterface is set, but the list always
        /// receives a fresh resource manager for this type and is localized with the same
        /// parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELD_BACKREFControlOnTab));

            if (localizeParameters.LocalizeInterface)
            {
                resources.ApplyResources(labelProcessInfo, "labelProcessInfo");

            }

            rowCollectionControlFIELD_BACKREF.InterfaceResourceSet = resources;
            rowCollectionControlFIELD_BACKREF.Localize(localizeParameters);

        }


        /// <summary>
        /// Each handler below re-raises one event of the inner list through the matching Rise_
        /// method. The Before handlers pass on the same cancellable argument object they received.
        /// </summary>
        private void rowCollectionControlFIELD_BACKREF_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        /// <summary>
        /// This handler and the External handlers below cast sender to IRowCollectionControl, so
        /// they rely on the sender being the inner list.
        /// </summary>
        private void rowCollectionControlFIELD_BACKREF_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlFIELD_BACKREF_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// FinishAdd, FinishEdit and FinishDelete hand the row or row info and the dialog result of
        /// an outside editor to the inner list, which completes or drops the pending change.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlFIELD_BACKREF.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlFIELD_BACKREF.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlFIELD_BACKREF.FinishDelete(rowinfo, result);
        }



        /// <summary>
        /// Changes only the collection shown by the inner list; this control's rowCollection_ field
        /// is left as it is.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            rowCollectionControlFIELD_BACKREF.ChangeRowCollection(rowCollection);
        }


        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose; the base call then disposes the
            // child controls, among them the inner list and the label.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Component Designer generated code

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELD_BACKREFControlOnTab));
            this.rowCollectionControlFIELD_BACKREF = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFIELD_BACKREF
            // 
            resources.ApplyResources(this.rowCollectionControlFIELD_BACKREF, "rowCollectionControlFIELD_BACKREF");
            this.rowCollectionControlFIELD_BACKREF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFIELD_BACKREF.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFIELD_BACKREF.Name = "rowCollectionControlFIELD_BACKREF";
            this.rowCollectionControlFIELD_BACKREF.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFIELD_BACKREF.TabIndex = 1;
            this.rowCollectionControlFIELD_BACKREF.Visible = false;
            this.rowCollectionControlFIELD_BACKREF.ShowEditPanel = false;
            this.rowCollectionControlFIELD_BACKREF.ExternalRowEditor = true;
            this.rowCollectionControlFIELD_BACKREF.RowLoadStyle = true;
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
            // FIELD_BACKREF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFIELD_BACKREF);
            this.Name = "FIELD_BACKREF";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
