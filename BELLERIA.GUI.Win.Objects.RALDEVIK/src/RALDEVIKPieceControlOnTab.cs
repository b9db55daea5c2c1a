/*
 * Shows a grid of one piece's rows behind a "Loading..." label and forwards every grid row event
 * to whoever holds this control. ShowData fills the grid once, either on the calling thread or on
 * a background worker whose thread takes the manager's interface culture. OnEnd_Loading then swaps
 * the label for the grid on the UI thread and sets Loaded. The base's Init must have set the row
 * collection, document control and rights before ShowData, because InitFDControls hands those
 * fields to the grid. Finish and Change calls go straight to the grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// List of the rows of one RALDEVIK piece on a tab: shows "Loading..." until ShowData has run,
    /// then the grid, and re-raises the grid's row events as its own. Rows are edited outside the
    /// grid (ExternalRowEditor) by the tab that holds this control.
    /// </summary>
    public class RALDEVIKPieceControlOnTab : RowCollectionControlBase
    {
        private Label labelProcessInfo;
        private RowCollectionControl rowCollectionControlPiece;
        /// <summary>
        /// Built on each fill; its FileName becomes the settings file of both this control and the
        /// grid.
        /// </summary>
        private BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Created on the first asynchronous ShowData only, so further asynchronous calls while it
        /// is set start no second fill.
        /// </summary>
        private BackgroundWorker init_worker = null;
        /// <summary>
        /// Set only in OnEnd_Loading; once true, ShowData returns at once, which also keeps the
        /// grid events from being subscribed a second time.
        /// </summary>
        private bool loaded_ = false;

        /// <summary>
        /// Lets OnEnd_Loading call itself through Invoke when the fill ran on the worker thread.
        /// </summary>
        public delegate void OnEndHandler();

        public RALDEVIKPieceControlOnTab() : this(null, null, string.Empty)
        {
        }

        /// <summary>
        /// InitializeComponent must run before Localize, because doLocalize reads the label and the
        /// grid. Without a manager the grid is shown but disabled, so the layout can be seen with
        /// no data. In design mode with a manager, neither branch runs.
        /// </summary>
        public RALDEVIKPieceControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl, string typeName) : base(manager)
        {
            documentControl_ = documentControl;
            typeName_ = typeName;
            InitializeComponent();
            if (!DesignMode && manager != null)
            {
                rowCollectionControlPiece.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
                Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            }
            else if (manager == null)
            {
                rowCollectionControlPiece.Enabled = false;
                rowCollectionControlPiece.Visible = true;
            }
        }

        /// <summary>
        /// Passes the grid's language change on, keeping the grid as sender.
        /// </summary>
        private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Fills the grid on the calling thread.
        /// </summary>
        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized false the grid is filled on a background worker.
        /// </summary>
        public void ShowData(bool synchronized)
        {
            // A call after loading does nothing, and the grid keeps the rows it has.
            if (loaded_)
                return;
            if (synchronized)
                InitFDControls();
            else if (init_worker == null)
            {
                init_worker = new BackgroundWorker();
                init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                init_worker.RunWorkerAsync();
            }
        }

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread starts with its own culture, so it takes the manager's interface
            // culture before the grid is built, letting formats and resources match the UI thread.
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // When the fill ran on the worker, this re-enters on the UI thread through Invoke and
            // returns, so the code below runs on the UI thread only.
            if (InvokeRequired)
            {
                Invoke(new OnEndHandler(OnEnd_Loading));
                return;
            }
            labelProcessInfo.Visible = false;
            rowCollectionControlPiece.Visible = true;
            loaded_ = true;
            Refresh();
            // A control that already had focus while loading announces itself as the active row
            // list once it has rows.
            if (Focused)
                Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// The layout file is chosen by type name, document mode, language and layout path; this
        /// control and the grid share it.
        /// </summary>
        private void InitFDControls()
        {
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;
            // The editing mode and resources must be on the grid before its Init, which receives
            // the base's row collection, document control, read-only flag and immediate-save flag.
            rowCollectionControlPiece.ExternalRowEditor = ExternalRowEditor;
            rowCollectionControlPiece.SettingsFile = layoutHelper_.FileName;
            rowCollectionControlPiece.InterfaceResource = InterfaceResource;
            rowCollectionControlPiece.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)rowCollectionControlPiece).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            // Every grid event is forwarded by the matching piece_ handler; they are added after
            // Init, and only once, since ShowData stops after loading.
            rowCollectionControlPiece.OnAfterSelection += new RowEventHandler(piece_OnAfterSelection);
            rowCollectionControlPiece.OnAfterAdd += new RowEventHandler(piece_OnAfterAdd);
            rowCollectionControlPiece.OnAfterDelete += new RowCollectionRowInfoEventHandler(piece_OnAfterDelete);
            rowCollectionControlPiece.OnAfterEdit += new RowEventHandler(piece_OnAfterEdit);
            rowCollectionControlPiece.OnBeforeAdd += new RowCancelEventHandler(piece_OnBeforeAdd);
            rowCollectionControlPiece.OnBeforeDelete += new RowCancelEventHandler(piece_OnBeforeDelete);
            rowCollectionControlPiece.OnBeforeEdit += new RowCancelEventHandler(piece_OnBeforeEdit);
            rowCollectionControlPiece.OnCancelAdd += new RowEventHandler(piece_OnCancelAdd);
            rowCollectionControlPiece.OnCancelDelete += new RowEventHandler(piece_OnCancelDelete);
            rowCollectionControlPiece.OnCancelEdit += new RowEventHandler(piece_OnCancelEdit);
            rowCollectionControlPiece.OnExternalStartAdd += new RowEventHandler(piece_OnExternalStartAdd);
            rowCollectionControlPiece.OnExternalCancelAdd += new RowEventHandler(piece_OnExternalCancelAdd);
            rowCollectionControlPiece.OnExternalStartEdit += new RowEventHandler(piece_OnExternalStartEdit);
            rowCollectionControlPiece.OnExternalCancelEdit += new RowEventHandler(piece_OnExternalCancelEdit);
            rowCollectionControlPiece.OnExternalStartView += new RowEventHandler(piece_OnExternalStartView);
            rowCollectionControlPiece.OnExternalCancelView += new RowEventHandler(piece_OnExternalCancelView);
            rowCollectionControlPiece.OnAfterRowCollectionSelection += new RowCollectionEventHandler(piece_OnAfterRowCollectionSelection);
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // OnEnd_Loading comes last, after the grid is initialized and localized, so Loaded is
            // true only for a filled grid.
            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            // Re-raises the grid's selection as this control's, with the grid's own argument.
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The label text comes from this class's resources, and only when the interface is
            // localized. The grid is always localized, after taking the current InterfaceResource
            // when one is set.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIKPieceControlOnTab));
            if (localizeParameters.LocalizeInterface)
                resources.ApplyResources(labelProcessInfo, "labelProcessInfo");
            if (InterfaceResource != null)
                rowCollectionControlPiece.InterfaceResource = InterfaceResource;
            rowCollectionControlPiece.Localize(localizeParameters);
        }

        /// <summary>
        /// Each handler re-raises the grid event of the same name with the same argument object, so
        /// whatever the holder sets on a cancel argument is what the grid sees.
        /// </summary>
        private void piece_OnAfterAdd(object sender, RowEventArgument e) { Rise_OnAfterAdd(e); }
        private void piece_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e) { Rise_OnAfterDelete(e); }
        private void piece_OnAfterEdit(object sender, RowEventArgument e) { Rise_OnAfterEdit(e); }
        private void piece_OnAfterSelection(object sender, RowEventArgument e) { Rise_OnAfterSelection(e); }
        private void piece_OnBeforeAdd(object sender, RowCancelEventArgument e) { Rise_OnBeforeAdd(e); }
        private void piece_OnBeforeDelete(object sender, RowCancelEventArgument e) { Rise_OnBeforeDelete(e); }
        private void piece_OnBeforeEdit(object sender, RowCancelEventArgument e) { Rise_OnBeforeEdit(e); }
        private void piece_OnCancelAdd(object sender, RowEventArgument e) { Rise_OnCancelAdd(e); }
        private void piece_OnCancelDelete(object sender, RowEventArgument e) { Rise_OnCancelDelete(e); }
        private void piece_OnCancelEdit(object sender, RowEventArgument e) { Rise_OnCancelEdit(e); }
        /// <summary>
        /// The external events also pass the sender, which is the grid, as the
        /// IRowCollectionControl that asked for the external editor.
        /// </summary>
        private void piece_OnExternalStartAdd(object sender, RowEventArgument e) { Rise_OnExternalStartAdd((IRowCollectionControl)sender, e); }
        private void piece_OnExternalCancelAdd(object sender, RowEventArgument e) { Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e); }
        private void piece_OnExternalStartEdit(object sender, RowEventArgument e) { Rise_OnExternalStartEdit((IRowCollectionControl)sender, e); }
        private void piece_OnExternalCancelEdit(object sender, RowEventArgument e) { Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e); }
        private void piece_OnExternalStartView(object sender, RowEventArgument e) { Rise_OnExternalStartView((IRowCollectionControl)sender, e); }
        private void piece_OnExternalCancelView(object sender, RowEventArgument e) { Rise_OnExternalCancelView((IRowCollectionControl)sender, e); }
        private void piece_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e) { Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e); }

        /// <summary>
        /// The grid holds the edit state, so finishing goes straight to it.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            rowCollectionControlPiece.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            rowCollectionControlPiece.FinishEdit(row, result);
        }

        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            rowCollectionControlPiece.FinishDelete(rowinfo, result);
        }

        /// <summary>
        /// The base takes the new collection first, then the grid switches to it.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            rowCollectionControlPiece.ChangeRowCollection(rowCollection);
        }

        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            rowCollectionControlPiece.ChangeRow(row);
        }

        /// <summary>
        /// The grid starts hidden, with no edit panel and with external row editing, so only the
        /// label shows until OnEnd_Loading. The grid and this control are named after the type
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            rowCollectionControlPiece = new RowCollectionControl(GUIObjectManager);
            labelProcessInfo = new Label();
            SuspendLayout();
            rowCollectionControlPiece.Dock = DockStyle.Fill;
            rowCollectionControlPiece.Location = new System.Drawing.Point(0, 0);
            rowCollectionControlPiece.Name = "rowCollectionControl" + typeName_;
            rowCollectionControlPiece.Size = new System.Drawing.Size(639, 362);
            rowCollectionControlPiece.TabIndex = 1;
            rowCollectionControlPiece.Visible = false;
            rowCollectionControlPiece.ShowEditPanel = false;
            rowCollectionControlPiece.ExternalRowEditor = true;
            rowCollectionControlPiece.RowLoadStyle = true;
            labelProcessInfo.AutoSize = true;
            labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            labelProcessInfo.Name = "labelProcessInfo";
            labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            labelProcessInfo.TabIndex = 3;
            labelProcessInfo.Text = "Loading...";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(labelProcessInfo);
            Controls.Add(rowCollectionControlPiece);
            Name = typeName_;
            Size = new System.Drawing.Size(639, 362);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
