/*
 * Shows the division-recipient rows of a message as a grid on a tab. A "Loading..." label stays in
 * view until the grid is set up, and the grid's row events are passed on as this control's own
 * events. ShowData runs InitFDControls either on the calling thread or on a BackgroundWorker.
 * InitFDControls builds a grid layout helper, points the grid at its settings file, initializes
 * the grid from base-class fields, subscribes to the grid's events and localizes. It then calls
 * OnEnd_Loading, which moves back to the UI thread, hides the label, shows the grid and sets
 * loaded_. loaded_ and init_worker together keep a load from starting twice, and the Finish* and
 * ChangeRowCollection overrides hand their work straight to the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDMessage;
using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common.Utils;
using System.Threading;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
    /// <summary>
    /// Вкладка со списком подразделений - получателей сообщения
    /// </summary>
    public class STDMessageDivisionRecControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Takes no parameters, so OnEnd_Loading can pass itself to Control.Invoke and run again on
        /// the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// The grid starts hidden (set in InitializeComponent) and becomes visible only in
        /// OnEnd_Loading, or straight away in the constructor when there is no manager.
        /// </summary>
        private RowCollectionControl rowCollectionControlSTDMessageDivisionRec;

        /// <summary>
        /// Chains with a null manager and a null document control, so the constructor takes its
        /// manager == null branch: the grid is disabled but visible, and no localization runs.
        /// </summary>
        public STDMessageDivisionRecControlOnTab()
            : this(null, null)
        {
        }

        /// <summary>
        /// Created on the first unsynchronized ShowData call and reset only when loading fails,
        /// so a second call while loading starts no second worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        /// <summary>
        /// Shows the localized "Loading..." text while data loads. It shows the exception message
        /// if the background load fails, and OnEnd_Loading hides it.
        /// </summary>
        private System.Windows.Forms.Label labelProcessInfo;

        /// <summary>
        /// Built in InitFDControls. Its FileName becomes the SettingsFile of both this control and
        /// the inner grid.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

        /// <summary>
        /// Becomes true only in OnEnd_Loading, on the UI thread. Once it is true, every ShowData
        /// call returns at once, so each instance loads at most once.
        /// </summary>
        private bool loaded_ = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        public STDMessageDivisionRecControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
            : base(manager)
        {
            // InitFDControls later reads documentControl_.Mode for the layout and passes this
            // object to the grid's Init, so it must be set before ShowData.
            documentControl_ = documentControl;

            InitializeComponent();

            // Only with a manager are the grid's language changes relayed and the control
            // localized with the current application culture.
            if (!DesignMode && manager != null)
            {
                // rowControl_OnLanguageChanged raises this control's OnLanguageChanged with the
                // grid as sender.
                rowCollectionControlSTDMessageDivisionRec.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);

                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                // With no manager, the grid is shown disabled at once instead of staying hidden
                // until a load completes.
                rowCollectionControlSTDMessageDivisionRec.Enabled = false;
                rowCollectionControlSTDMessageDivisionRec.Visible = true;
            }
        }

        /// <summary>
        /// Passes the original sender on unchanged, so subscribers see the grid rather than this
        /// tab as the source.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// True, если контрол загружен
        /// </summary>
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        /// <summary>
        /// Отобразить данные (полностью - метаданные и данные)
        /// </summary>
        public void ShowData()
        {
            // The default is the synchronous path: everything loads on the calling thread before
            // this returns.
            ShowData(true);
        }

        /// <summary>
        /// Отобразить данные (полностью - метаданные и данные), с ожиданием до конца рисования
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // After a completed load, repeat calls do nothing, whichever mode they ask for.
            if (loaded_)
                return;

            // On the synchronous path, InitFDControls runs on the caller's thread. If that is the
            // UI thread, OnEnd_Loading runs directly without Invoke.
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // Only the first asynchronous call creates and starts a worker. While it runs, and
                // after it succeeds, init_worker stays non-null and later async calls return. Only
                // a failed run resets it, so the next call starts a fresh attempt.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    // The RunWorkerCompleted handler only reports a failure; the end of loading is
                    // signalled only by InitFDControls calling OnEnd_Loading.
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    // DoWork runs on a thread-pool thread. RunWorkerCompleted is raised through
                    // the synchronization context captured here, which is the UI thread when
                    // called from it.
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// The pool thread does not carry the interface culture. Both cultures are set to
        /// Manager.InterfaceCultureInfo first, so the Localize call in InitFDControls, which reads
        /// Application.CurrentCulture, picks the interface language.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            InitFDControls();
        }

        /// <summary>
        /// e.Error holds any exception thrown by InitFDControls on the worker. In that case
        /// OnEnd_Loading may not have run: the label stays visible with the message, and the grid
        /// may still be hidden.
        /// </summary>
        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                init_worker = null;
                labelProcessInfo.Text = e.Error.Message;
            }
        }

        /// <summary>
        /// May be called on the worker thread. InvokeRequired then routes the same method back onto
        /// the UI thread.
        /// </summary>
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                // Invoke is synchronous. The worker waits here, still inside InitFDControls's
                // lock(this), until the UI thread has finished the else branch.
                Invoke(d);
            }
            else
            {
                labelProcessInfo.Visible = false;
                rowCollectionControlSTDMessageDivisionRec.Visible = true;

                // Set only after the grid is visible, so a ShowData call that sees loaded_ true
                // finds the grid already shown.
                loaded_ = true;

                Refresh();

                // If the tab already has focus when loading ends, listeners are told the grid is
                // now the active item. Otherwise this waits for a later selection.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));

            }
        }

        /// <summary>
        /// Вызывается в фоновом потоке , обеспечивает Sync Вызов кода VisualControl.InitControls() ф-ции
        /// </summary>
        private void InitFDControls()
        {
            #region Initialize

            // Names the layout type for the LayoutHelper below, so the grid layout file is chosen
            // by this type name.
            typeName_ = "STDMessageDivisionRec";

            // A Grid layout keyed by type name, the document control's mode, the manager's
            // language code and the session's layout folder. FileName gives the settings file used
            // next.
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                 BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid,
                 typeName_,
                 documentControl_.Mode,
                 manager_.LanguageSystemCode,
                 manager_.SessionInfo.PathLayouts);

            // This control and its grid share one settings file.
            SettingsFile = layoutHelper_.FileName;

            #region ProperyNames

            // Copies this control's ExternalRowEditor setting onto the grid, replacing the true
            // set in InitializeComponent.
            rowCollectionControlSTDMessageDivisionRec.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlSTDMessageDivisionRec.SettingsFile = layoutHelper_.FileName;

            #endregion

            #region Localization

            // The grid takes its interface strings from this tab control's resources, not from its
            // own type.
            rowCollectionControlSTDMessageDivisionRec.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDivisionRecControlOnTab));
            var INTERF_RES = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDivisionRecControlOnTab));
            #endregion

            #endregion

            // Passes the values held in these base-class fields at the moment of loading. Changes
            // to them made afterwards do not reach the grid through this call.
            rowCollectionControlSTDMessageDivisionRec.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

            #region Event_Subscriptions

            ((IActiveItem)rowCollectionControlSTDMessageDivisionRec).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            // Each handler below raises the same-named base event, so consumers subscribe to this
            // tab instead of the inner grid.
            rowCollectionControlSTDMessageDivisionRec.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnAfterSelection);
            rowCollectionControlSTDMessageDivisionRec.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnAfterAdd);
            rowCollectionControlSTDMessageDivisionRec.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(rowCollectionControlSTDMessageDivisionRec_OnAfterDelete);
            rowCollectionControlSTDMessageDivisionRec.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnAfterEdit);
            rowCollectionControlSTDMessageDivisionRec.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDMessageDivisionRec_OnBeforeAdd);
            rowCollectionControlSTDMessageDivisionRec.OnBeforeDelete += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDMessageDivisionRec_OnBeforeDelete);
            rowCollectionControlSTDMessageDivisionRec.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(rowCollectionControlSTDMessageDivisionRec_OnBeforeEdit);
            rowCollectionControlSTDMessageDivisionRec.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnCancelAdd);
            rowCollectionControlSTDMessageDivisionRec.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnCancelDelete);
            rowCollectionControlSTDMessageDivisionRec.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnCancelEdit);
            rowCollectionControlSTDMessageDivisionRec.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnExternalCancelEdit);
            rowCollectionControlSTDMessageDivisionRec.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnExternalStartEdit);
            rowCollectionControlSTDMessageDivisionRec.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnExternalCancelAdd);
            rowCollectionControlSTDMessageDivisionRec.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnExternalStartAdd);
            rowCollectionControlSTDMessageDivisionRec.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnExternalCancelView);
            rowCollectionControlSTDMessageDivisionRec.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(rowCollectionControlSTDMessageDivisionRec_OnExternalStartView);

            // This handler and the External* handlers pass the sender cast to
            // IRowCollectionControl, i.e. the inner grid, as the source.
            rowCollectionControlSTDMessageDivisionRec.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(rowCollectionControlSTDMessageDivisionRec_OnAfterRowCollectionSelection);

            rowCollectionControlSTDMessageDivisionRec.OnItemSelect += new ActiveItemHandler(rowCollectionControlSTDMessageDivisionRec_OnItemSelect);

            rowCollectionControlSTDMessageDivisionRec.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowCollectionControlSTDMessageDivisionRec_OnLanguageChanged);

            #endregion

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

            // Completion runs under a lock on this instance, so it is serialized with any other
            // code that locks the same object.
            lock (this)
                OnEnd_Loading();
        }

        #region Event_Handlers

        /// <summary>
        /// Relays selections raised through the grid's IActiveItem interface with the argument
        /// unchanged.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }
        #endregion
        /// <summary>
        /// A fresh resource manager for this type is built on each call. The label is re-localized
        /// only when interface localization is requested, while the grid always gets this resource
        /// set and the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            System.ComponentModel.ComponentResourceManager STDMessagePieceControlOnTab_Localization = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDivisionRecControlOnTab));
            if (localizeParameters.LocalizeInterface)
            {
                STDMessagePieceControlOnTab_Localization.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            }
            #region rowCollectionControlSTDMessageDivisionRec Localization

            rowCollectionControlSTDMessageDivisionRec.InterfaceResourceSet = STDMessagePieceControlOnTab_Localization;

            rowCollectionControlSTDMessageDivisionRec.Localize(localizeParameters);

            #endregion

        }

        /// <summary>
        /// The argument object the grid raised is passed on as is. For the Before* events, anything
        /// a subscriber sets on a cancel argument is therefore set on the grid's own object.
        /// </summary>
        private void rowCollectionControlSTDMessageDivisionRec_OnAfterAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnAfterDelete(object sender, BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);

        }

        private void rowCollectionControlSTDMessageDivisionRec_OnAfterEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnAfterRowCollectionSelection(object sender, BELLERIA.GUI.GUIEvents.RowCollectionEventArgument e)
        {
            // The sender is cast to IRowCollectionControl, so it must be the grid; any other
            // sender would raise InvalidCastException.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnAfterSelection(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnBeforeAdd(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnBeforeEdit(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnCancelDelete(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnExternalCancelAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnExternalCancelEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnExternalCancelView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        private void rowCollectionControlSTDMessageDivisionRec_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        /// <summary>
        /// Finalize the adding of a new row. (you should pass DialogResult.OK, if the row is actually added)
        /// </summary>
        public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
        {
            // Completes an add started through the external row editor. The grid receives the row
            // and the dialog result unchanged.
            rowCollectionControlSTDMessageDivisionRec.FinishAdd(row, result);
        }
        /// <summary>
        /// Finalize the modification of a row. (you should pass DialogResult.OK, if the row is actually modified)
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlSTDMessageDivisionRec.FinishEdit(row, result);
        }

        /// <summary>
        /// Finalize the deletion of a row. (you should pass DialogResult.OK, if the row is actually deleted)
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, System.Windows.Forms.DialogResult result)
        {
            rowCollectionControlSTDMessageDivisionRec.FinishDelete(rowinfo, result);
        }
        /// <summary>
        /// Change the control view according to a new row parent collection.
        /// </summary>
        /// <param name="rowCollection"></param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            // Only the grid receives the new collection. This method neither assigns
            // rowCollection_ nor calls the base implementation.
            rowCollectionControlSTDMessageDivisionRec.ChangeRowCollection(rowCollection);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base disposal does work
            // here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer_Code
        /// <summary>
        /// required method for Designer support - do not modify the contents of this methodwith the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDivisionRecControlOnTab));
            this.rowCollectionControlSTDMessageDivisionRec = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTDMessageDivisionRec
            // 
            resources.ApplyResources(this.rowCollectionControlSTDMessageDivisionRec, "rowCollectionControlSTDMessageDivisionRec");
            this.rowCollectionControlSTDMessageDivisionRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDMessageDivisionRec.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDMessageDivisionRec.Name = "rowCollectionControlSTDMessageDivisionRec";
            this.rowCollectionControlSTDMessageDivisionRec.ShowEditPanel = false;
            this.rowCollectionControlSTDMessageDivisionRec.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDMessageDivisionRec.TabIndex = 1;
            this.rowCollectionControlSTDMessageDivisionRec.ExternalRowEditor = true;
            this.rowCollectionControlSTDMessageDivisionRec.RowLoadStyle = true;
            this.rowCollectionControlSTDMessageDivisionRec.Visible = false;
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
            // STDMessageDivisionRecControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDMessageDivisionRec);
            this.Name = "STDMessageDivisionRec";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
