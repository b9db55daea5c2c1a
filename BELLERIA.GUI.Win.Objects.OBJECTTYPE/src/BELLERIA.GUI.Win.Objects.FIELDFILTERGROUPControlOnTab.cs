/*
 * Shows the FIELDFILTERGROUP rows of a document in a tree collection control on a tab. The control
 * loads lazily: ShowData runs InitFDControls either on the calling thread or on a background
 * worker. InitFDControls builds the layout settings, initializes the tree, subscribes the handlers
 * and localizes. It then calls OnEnd_Loading, which moves to the UI thread, swaps the loading
 * label for the tree and sets loaded_. Row events raised by the tree are passed on through the
 * base class Rise_ methods, and the public Finish and ChangeRowCollection calls are handed down to
 * the tree.
 */
using System.Windows.Forms;
using System.Data;

using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public partial class FIELDFILTERGROUPControlOnTab : RowCollectionControlBase
    {
        /// <summary>
        /// Chains to the two-argument constructor with null manager and document control, so the
        /// Visible line there is skipped. InitFDControls reads documentControl_.Mode, so ShowData
        /// needs a non-null document control.
        /// </summary>
        public FIELDFILTERGROUPControlOnTab() : this(null, null) { }

        /// <summary>
        /// Created in InitFDControls from the type name, the document mode, the language code and
        /// the layout path. Its FileName becomes the SettingsFile of both this control and the
        /// tree.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Created on the first unsynchronized ShowData and never replaced, so at most one worker
        /// is started for the life of the control.
        /// </summary>
        System.ComponentModel.BackgroundWorker init_worker = null;
        /// <summary>
        /// Set only in OnEnd_Loading, on the UI thread. Once it is true, ShowData returns at once.
        /// </summary>
        bool loaded_ = false;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lets OnEnd_Loading pass itself to Control.Invoke when it is reached from a non-UI
        /// thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// The document control is stored before InitializeComponent so that it is already set when
        /// InitFDControls runs later.
        /// </summary>
        public FIELDFILTERGROUPControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
            : base(guiObjectManager)
        {
            this.documentControl_ = documentControl;
            InitializeComponent();
            // Only when a manager is given; otherwise the tree keeps its designer state until
            // OnEnd_Loading shows it.
            if (guiObjectManager != null)
                this.treeCollectionControlFIELDFILTERGROUP.Visible = true;
        }


        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        /// <summary>
        /// With synchronized true, initialization runs on the caller's thread and is finished when
        /// the call returns. With false, it is queued on a BackgroundWorker and the call returns at
        /// once.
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
                // A second unsynchronized call while the worker exists starts nothing new, because
                // the field is never reset to null.
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// A worker thread does not take the UI thread's culture. The interface culture is set here
        /// first so that resources and formatting inside InitFDControls match the UI language.
        /// </summary>
        void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }


        /// <summary>
        /// When called from the worker, Invoke blocks that thread until the UI thread has
        /// re-entered this method. On that second pass InvokeRequired is false and the else branch
        /// runs.
        /// </summary>
        private void OnEnd_Loading()
        {

            if (this.InvokeRequired)
            {
                OnEndHandler a = new OnEndHandler(this.OnEnd_Loading);
                this.Invoke(a, new object[] { });
            }
            else
            {
                this.labelProcessInfo.Visible = false;
                this.treeCollectionControlFIELDFILTERGROUP.Visible = true;

                // Set only after the label is hidden and the tree is shown, so Loaded means the
                // tree is visible and initialized.
                loaded_ = true;
                Refresh();
            }
        }

        /// <summary>
        /// Order matters here. typeName_ must be set before the LayoutHelper is built from it.
        /// ExternalRowEditor, SettingsFile and InterfaceResourceSet are set before Init, and the
        /// event handlers are attached after it. OnEnd_Loading comes last.
        /// </summary>
        private void InitFDControls()
        {
            typeName_ = "FIELDFILTERGROUP";
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, this.documentControl_.Mode, this.manager_.LanguageSystemCode, this.manager_.SessionInfo.PathLayouts);
            SettingsFile = layoutHelper_.FileName;


            // Replaces the designer's value of true with whatever the base class holds.
            this.treeCollectionControlFIELDFILTERGROUP.ExternalRowEditor = this.ExternalRowEditor;
            this.treeCollectionControlFIELDFILTERGROUP.SettingsFile = layoutHelper_.FileName;
            
            // Gives the tree this control's own resources, so its texts come from
            // FIELDFILTERGROUPControlOnTab's resource file.
            this.treeCollectionControlFIELDFILTERGROUP.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPControlOnTab));
            // Hands the tree the manager, the row collection, the document control and the
            // read-only and immediate-save flags held by the base class.
            this.treeCollectionControlFIELDFILTERGROUP.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, this.immediatelySave_);
            // Each tree event goes to a handler below that raises the matching event of this
            // control.
            this.treeCollectionControlFIELDFILTERGROUP.OnAfterSelection += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnAfterSelection);
            this.treeCollectionControlFIELDFILTERGROUP.OnAfterAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnAfterAdd);
            this.treeCollectionControlFIELDFILTERGROUP.OnAfterDelete += new BELLERIA.GUI.GUIEvents.RowCollectionRowInfoEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnAfterDelete);
            this.treeCollectionControlFIELDFILTERGROUP.OnAfterEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnAfterEdit);
            this.treeCollectionControlFIELDFILTERGROUP.OnBeforeAdd += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnBeforeAdd);
            this.treeCollectionControlFIELDFILTERGROUP.OnBeforeEdit += new BELLERIA.GUI.GUIEvents.RowCancelEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnBeforeEdit);
            this.treeCollectionControlFIELDFILTERGROUP.OnCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnCancelAdd);
            this.treeCollectionControlFIELDFILTERGROUP.OnCancelDelete += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnCancelDelete);
            this.treeCollectionControlFIELDFILTERGROUP.OnCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnCancelEdit);
            this.treeCollectionControlFIELDFILTERGROUP.OnExternalCancelEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnExternalCancelEdit);
            this.treeCollectionControlFIELDFILTERGROUP.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnExternalStartEdit);
            this.treeCollectionControlFIELDFILTERGROUP.OnExternalCancelAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnExternalCancelAdd);
            this.treeCollectionControlFIELDFILTERGROUP.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnExternalStartAdd);
            this.treeCollectionControlFIELDFILTERGROUP.OnExternalCancelView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnExternalCancelView);
            this.treeCollectionControlFIELDFILTERGROUP.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnExternalStartView);
            this.treeCollectionControlFIELDFILTERGROUP.OnAfterRowCollectionSelection += new BELLERIA.GUI.GUIEvents.RowCollectionEventHandler(this.treeCollectionControlFIELDFILTERGROUP_OnAfterRowCollectionSelection);
            this.treeCollectionControlFIELDFILTERGROUP.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.treeCollectionControlFIELDFILTERGROUP_OnItemSelect);
            this.treeCollectionControlFIELDFILTERGROUP.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(treeCollectionControlFIELDFILTERGROUP_OnLanguageChanged);


            
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));
            // Reached on the worker thread in the asynchronous path; OnEnd_Loading handles the
            // switch to the UI thread.
            OnEnd_Loading();
        }

        /// <summary>
        /// Asks the user with a Yes/No box, using captions from this control's resources. Since
        /// only Yes or No can come back, the deletion is cancelled exactly when the user answers
        /// No.
        /// </summary>
        private void treeCollectionControlFIELDFILTERGROUP_OnBeforeDelete(object sender, BELLERIA.GUI.GUIEvents.RowCancelEventArgument e)
        {
            DialogResult result = DialogResult.No;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPControlOnTab));

            string question = resources.GetString("DIALOG_DELETE_TEXT");
            string captionQuestion = resources.GetString("DIALOG_DELETE_CAPTION");

            result = System.Windows.Forms.MessageBox.Show(question, captionQuestion, MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question);

            e.Cancel = result == DialogResult.No;
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Does nothing unless LocalizeInterface is set. When it is, the tree gets a fresh resource
        /// manager and then localizes itself with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPControlOnTab));
                this.treeCollectionControlFIELDFILTERGROUP.InterfaceResourceSet = resources;
                this.treeCollectionControlFIELDFILTERGROUP.Localize(localizeParameters);
            }
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnAfterAdd(object sender, RowEventArgument e)
        {
            Rise_OnAfterAdd(e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            Rise_OnAfterDelete(e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // Passes the sender on as the source control. The cast throws InvalidCastException if
            // the sender is not an IRowCollectionControl.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnAfterSelection(object sender, RowEventArgument e)
        {
            Rise_OnAfterSelection(e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);
        }

        /// <summary>
        /// The External handlers pass the tree as the source, so listeners can later reply through
        /// FinishAdd, FinishEdit or FinishDelete.
        /// </summary>
        private void treeCollectionControlFIELDFILTERGROUP_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnExternalCancelView(object sender, RowEventArgument e)
        {
            Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnExternalStartView(object sender, RowEventArgument e)
        {
            Rise_OnExternalStartView((IRowCollectionControl)sender, e);
        }

        private void treeCollectionControlFIELDFILTERGROUP_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #region public

        /// <summary>
        /// Passes the row and the dialog result straight to the tree, which decides how to end the
        /// add.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            this.treeCollectionControlFIELDFILTERGROUP.FinishAdd(row, result);
        }

        public override void FinishEdit(IRow row, DialogResult result)
        {
            this.treeCollectionControlFIELDFILTERGROUP.FinishEdit(row, result);
        }

        /// <summary>
        /// Gets row info instead of a row, matching the OnAfterDelete event, which also carries row
        /// info.
        /// </summary>
        public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
        {
            this.treeCollectionControlFIELDFILTERGROUP.FinishDelete(rowinfo,result);
        }

        /// <summary>
        /// Only the tree receives the new collection here; this method does not reassign
        /// rowCollection_, which InitFDControls passed to Init.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            this.treeCollectionControlFIELDFILTERGROUP.ChangeRowCollection(rowCollection);
        }
        #endregion
    }
}
