/*
 * Shows a row collection as a tree in the left panel and, optionally, an editor for the selected
 * row in the right panel of a split container. Tree events come in through handlers that either
 * forward them to this control's subscribers or load the row into the editor, which is created on
 * first use through InitRowControl. An external add or edit started in the tree is remembered in
 * add_caller or edit_caller until the editor saves or the tree cancels. Init (through SyncInit)
 * must run before the tree raises selection or start events, because those handlers use
 * rowControlRow, which SyncInit assigns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Represents RowCollection as Tree, where each IRow Text property shows description from TreeIIndex interface. 
    /// </summary>
    public partial class TreeCollectionControl : RowCollectionControlBase, IRowCollectionControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Chains to the main constructor with a null object manager.
        /// </summary>
        public TreeCollectionControl() : this(null)
        {
        }        
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="guiObjectManager"></param>
        public TreeCollectionControl(IGUIObjectManager guiObjectManager) 
            : base(guiObjectManager)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs splitContainerTree and the tree;
            // showEditPanel_ starts true, so the editor panel opens expanded.
            AlignPanels();
        }

        /// <summary>
        /// Turning the external editor on also hides the inline edit panel, so the two are never
        /// active together; the value is then passed to both the tree and the base class.
        /// </summary>
        public override bool ExternalRowEditor
        {
            get { return base.ExternalRowEditor; }
            set
            {
                // Uses the field rather than the getter; the ShowEditPanel setter collapses Panel2
                // through AlignPanels.
                if (value && showEditPanel_) ShowEditPanel = false;
                treeCollectionControlBaseTree.ExternalRowEditor = value;
                base.ExternalRowEditor = value;
            }
        }        
        
        /// <summary>
        /// Tree control that started a pending external edit; FinishEdit forwards to it, and it is
        /// cleared on save or cancel.
        /// </summary>
        private IRowCollectionControl edit_caller=null;
        /// <summary>
        /// Tree control that started a pending external add; cleared on save or cancel, while
        /// FinishAdd and FinishEdit forward to it without clearing it.
        /// </summary>
        private IRowCollectionControl add_caller = null;

        /// <summary>
        /// The editor in use: either a document-specific control from GetPieceRowControl or the
        /// designer's rowControlRowDefault.
        /// </summary>
        IRowControl rowControlRow;
        /// <summary>
        /// Set by InitRowControl; until then the editor receives Init instead of ChangeRow.
        /// </summary>
        bool rowControlRow_inited = false;

        /// <summary>
        /// Defaults to true, so a new control shows the editor panel.
        /// </summary>
        protected bool showEditPanel_=true;

        /// <summary>
        /// Showing the panel also forces the tree's ExternalRowEditor on; hiding it only collapses
        /// Panel2 and leaves the tree's flag unchanged.
        /// </summary>
        private void AlignPanels()
        {
            if (showEditPanel_)
            {
                splitContainerTree.Panel2Collapsed = false;
                treeCollectionControlBaseTree.ExternalRowEditor = true;
            }
            else
            {
                splitContainerTree.Panel2Collapsed = true;
            }
        }


        /// <summary>
        /// If set true, RowControl is shown
        /// </summary>
        public bool ShowEditPanel
        {
            // Reading has a side effect: if the base externalRowEditor_ flag is set while the
            // panel is still marked shown, the panel is switched off and re-aligned before the
            // value is returned.
            get {
                if (externalRowEditor_ && showEditPanel_)
                {
                    showEditPanel_ = false;
                    AlignPanels();
                }
                return showEditPanel_; 
            }
            set 
            {
                showEditPanel_ = value;
                AlignPanels();
            }
        }


        /// <summary>
        /// Stores the arguments in base-class fields, then initializes the tree and editor on the
        /// UI thread.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRowCollection rowCollection, IDocumentControl documentControl, bool readOnly, bool immediatelySave)
        {
            guiManager_ = guiManager;
            rowCollection_ = rowCollection;
            documentControl_ = documentControl;
            readOnly_ = readOnly;
            immediatelySave_ = immediatelySave;
            SyncInit();
        }

        /// <summary>
        /// Passes a null document control, so SyncInit skips GetPieceRowControl and falls back to
        /// the default editor.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRowCollection rowCollection, bool readOnly, bool immediatelySave)
        {
            Init(guiManager, rowCollection, null, readOnly, immediatelySave);
        }

        private delegate void SyncThreadHandler();

        /// <summary>
        /// When called off the UI thread, Invoke re-enters this method on the control's thread and
        /// blocks the caller until it has finished.
        /// </summary>
        protected void SyncInit()
        {
            if (InvokeRequired)
            {
                SyncThreadHandler handler = SyncInit;
                this.Invoke(handler, new Object[] {  });
            }
            else
            {
                // initialized_ stays false while the tree initializes, then takes the tree's own
                // Initialized state.
                initialized_ = false;
                treeCollectionControlBaseTree.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
                initialized_ = treeCollectionControlBaseTree.Initialized;

                if (documentControl_ != null)
                {
                    // Looks up a document-specific editor by the collection's TypeName; when one
                    // exists it is added to Panel2 next to the default editor, and the default
                    // editor is hidden.
                    rowControlRow = documentControl_.GetPieceRowControl(rowCollection_.TypeName);
                    if (rowControlRow!=null)
                    { 
                        splitContainerTree.Panel2.Controls.Add((System.Windows.Forms.Control)rowControlRow);
                        rowControlRowDefault.Visible = false;
                    }
                }

                // No document control, or no specific editor for this type, so the designer's
                // default is used.
                if (rowControlRow == null)
                {
                    rowControlRow = rowControlRowDefault;
                }

                ((System.Windows.Forms.Control)rowControlRow).Dock = DockStyle.Fill;
                ((System.Windows.Forms.Control)rowControlRow).Visible = false;
                // These override the editor's own Close and Save settings, including a
                // document-specific editor's; the editor stays hidden until a row is selected or
                // an add, edit or view starts.
                rowControlRow.ShowClose = false;
                rowControlRow.ShowSave=true;
                // The save event is what completes a pending add or edit; see
                // rowControlRow_OnAfterSave.
                rowControlRow.OnAfterSave += new RowEventHandler(rowControlRow_OnAfterSave);

                rowControlRow.OnItemSelect += new ActiveItemHandler(rowControlRowDefault_OnItemSelect);

                // Re-applies the panel layout now that the editor is in place.
                AlignPanels();
            }
        }

        /// <summary>
        /// Switch row collection, destroy old chield controls and create new.
        /// </summary>
        /// <param name="rowCollection"></param>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            treeCollectionControlBaseTree.ChangeRowCollection(rowCollection);
            // The tree is switched first; the stored reference is replaced only when the
            // collection differs.
            if (rowCollection_ == null || !rowCollection_.Equals(rowCollection)) rowCollection_ = rowCollection;
        }

        /// <summary>
        /// Switch rows, we don't check for old row changes.
        /// </summary>
        /// <param name="row"></param>
        public override void ChangeRow(IRow row)
        {
            // Only the tree is switched here; the editor is not touched directly.
            treeCollectionControlBaseTree.ChangeRow(row);       
        }

        /// <summary>
        /// Method for blocking cleaning of inner ListControl containing
        /// </summary>
        /// <param name="force"></param>
        public override void CleanResources(bool force)
        {
            treeCollectionControlBaseTree.CleanResources(force);
        }

        /// <summary>
        /// Method to notify control about delete finish
        /// </summary>
        /// <param name="row"></param>
        /// <param name="result"></param>
        public override void FinishDelete(IRowInfo row, DialogResult result)
        {
            treeCollectionControlBaseTree.FinishDelete(row, result);
        }

        public override void Localize(LocalizeParameters localizeParameters)
        {
            // Only the tree is localized; the editor is not localized here.
            treeCollectionControlBaseTree.Localize(localizeParameters);
        }

        public override void RefreshData()
        {
            treeCollectionControlBaseTree.RefreshData();
        }

        /// <summary>
        /// A null row hides the editor and a non-null row shows and loads it, but only while the
        /// edit panel is shown; the selection event is re-raised in every case.
        /// </summary>
        private void treeCollectionControlBaseTree_OnAfterSelection(object sender, RowEventArgument e)
        {
            if (e.Row == null)
            {
                // With the edit panel hidden, the selection is not forwarded to the editor.
                if (showEditPanel_)
                {
                    ((System.Windows.Forms.Control)rowControlRow).Visible = false;
                    // An editor that was never initialized holds no row, so clearing it is
                    // skipped.
                    if (rowControlRow_inited) rowControlRow.ChangeRow(null, readOnly_);
                }
            }
            else if (showEditPanel_)
            {
                ((System.Windows.Forms.Control)rowControlRow).Visible = true;
                if (rowControlRow_inited)    rowControlRow.ChangeRow(e.Row, readOnly_);
                else 
                {
                    // On first use the editor is initialized with the row's Parent as its
                    // collection.
                    InitRowControl(e.Row, e.Row.Parent, readOnly_);
                }
            }

            // The item-select passes a row collection, not a control, so it is raised only with the
            // edit panel shown; hosts of a hidden panel (the parts tree of OBJECTTYPE) cast it to a control.
            if (showEditPanel_) checkAndRiseOnItemSelect();

            // Re-raised whether or not the edit panel is shown.
            Rise_OnAfterSelection(e);

        }

        /// <summary>
        /// Only an initialized editor in a shown panel is asked; in every other case the row may
        /// change.
        /// </summary>
        public override bool CanChangeRow()
        {
            if (showEditPanel_)
            {
                if (!rowControlRow_inited)
                return true;
                else
                return rowControlRow.CanChangeRow(); 
            }
            else return true;
        }

        /// <summary>
        /// Uses the editor's CanChangeRow check as well, under the same conditions as CanChangeRow.
        /// </summary>
        public override bool CanChangeRowCollection()
        {
            if (showEditPanel_)
            {
                if (!rowControlRow_inited)
                return true;
                else
                return rowControlRow.CanChangeRow();
            }
            else
                return true;
        }

        /// <summary>
        /// Chooses what to report as the active item, in order: the collection selected in the
        /// tree; else the piece of the selected row keyed by this collection's TypeName; else the
        /// whole collection. For example, with a row selected, that row is cast to IPieceCollection
        /// and PieceByKey(rowCollection_.TypeName) is reported.
        /// </summary>
        void checkAndRiseOnItemSelect()
        { 
                 IRowCollection R =treeCollectionControlBaseTree.SelectedRowCollection;
                 if (R!=null) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, R)); else
                 { 
                    IRow row=treeCollectionControlBaseTree.SelectedRow;
                    if (row!=null) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, ((IPieceCollection)row).PieceByKey(rowCollection_.TypeName))); else
                    {
                        Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, rowCollection_));
                    }
                 }       
        }

        /// <summary>
        /// Does nothing when no add is pending; add_caller is not cleared here.
        /// </summary>
        public override void FinishAdd(IRow row, System.Windows.Forms.DialogResult result)
        {
            if (add_caller == null) return;
            add_caller.FinishAdd(row, result);
        }

        /// <summary>
        /// A pending edit takes precedence; otherwise the edit result goes to the pending add's
        /// caller. Neither caller is cleared here.
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
        {
            if (edit_caller != null) edit_caller.FinishEdit(row, result);
            else
            if (add_caller != null) add_caller.FinishEdit(row, result);
        }

        private void treeCollectionControlBaseTree_OnExternalCancelAdd(object sender, RowEventArgument e)
        {
            // The editor is cleared only if this control was tracking an add.
            if (rowControlRow_inited && add_caller != null) rowControlRow.ChangeRow(null, readOnly_);
            add_caller = null;
            Rise_OnExternalCancelAdd(this, e);
        }

        /// <summary>
        /// Unlike a cancelled add, the editor is refreshed rather than cleared.
        /// </summary>
        private void treeCollectionControlBaseTree_OnExternalCancelEdit(object sender, RowEventArgument e)
        {
            if (rowControlRow_inited && edit_caller != null) rowControlRow.RefreshData();
            edit_caller = null;
            Rise_OnExternalCancelEdit(this, e);
        }

        /// <summary>
        /// The editor is made visible even when Panel2 is collapsed; the sender must implement
        /// IRowCollectionControl or the cast throws.
        /// </summary>
        private void treeCollectionControlBaseTree_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            // Пытаемся вывести в панель редактирования данные добавляемого
            // row
            ((System.Windows.Forms.Control)rowControlRow).Visible = true;
            add_caller = (IRowCollectionControl)sender;



            // With the panel hidden, the event keeps the tree as sender so an outside editor
            // answers the tree directly.
            if (!showEditPanel_)
            {
                Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
            }
            else
            {
                // When the editor is already initialized, the new row is loaded editable
                // regardless of readOnly_; on first use InitRowControl receives readOnly_.
                if (!rowControlRow_inited) InitRowControl(e.Row, e.Row.Parent, readOnly_);
                else rowControlRow.ChangeRow(e.Row, false);

                // Raised with this as sender because this control completes the add when the
                // editor saves.
                Rise_OnExternalStartAdd(this, e);
            }
        }

        /// <summary>
        /// Same flow as an external add, but the row is always loaded with readOnly_.
        /// </summary>
        private void treeCollectionControlBaseTree_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            ((System.Windows.Forms.Control)rowControlRow).Visible = true;
            edit_caller = (IRowCollectionControl)sender;


            if (!showEditPanel_)
            {
                Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
            }
            else
            {
                if (!rowControlRow_inited) InitRowControl(e.Row, e.Row.Parent, readOnly_);
                else rowControlRow.ChangeRow(e.Row, readOnly_);
                Rise_OnExternalStartEdit(this, e);
            }

        }

        private void treeCollectionControlBaseTree_OnAfterAdd(object sender, RowEventArgument e)
        { 
            // When the panel is hidden, the added row is neither loaded nor re-raised.
            if (showEditPanel_)
            {
                if (!rowControlRow_inited)  InitRowControl(e.Row, e.Row.Parent, readOnly_);
                else    rowControlRow.ChangeRow(e.Row, readOnly_);
                Rise_OnAfterAdd( e);
            }
        }

        /// <summary>
        /// Если было добавление или редактирование, обрабатываем на нашем уровне
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rowControlRow_OnAfterSave(object sender, RowEventArgument e)
        {
            // Both branches are checked independently, edit first; an add raises AfterAdd and then
            // AfterEdit before its caller gets FinishAdd with OK.
            if (edit_caller != null)
            {
                Rise_OnAfterEdit(new RowEventArgument(e.Row));
                edit_caller.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
                edit_caller = null;
            }
            if (add_caller != null)
            {
                Rise_OnAfterAdd(new RowEventArgument(e.Row));
                Rise_OnAfterEdit(new RowEventArgument(e.Row));
                add_caller.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
                add_caller = null;
            }
        }

        /// <summary>
        /// Full initialization with the collection and document control; later rows go through
        /// ChangeRow because of the flag.
        /// </summary>
        private void InitRowControl(IRow row, IRowCollection rowCollection, bool read_only)
        {
            rowControlRow.Init(guiManager_, row, rowCollection, documentControl_, read_only);
            rowControlRow_inited = true;
        }

        /// <summary>
        /// Viewing always loads the row read-only, regardless of readOnly_, and sets no caller.
        /// </summary>
        private void treeCollectionControlBaseTree_OnExternalStartView(object sender, RowEventArgument e)
        {
            ((System.Windows.Forms.Control)rowControlRow).Visible = true;
            if (rowControlRow_inited)
            {
                rowControlRow.ChangeRow(e.Row, true);
            }
            else
            {
                InitRowControl(e.Row, e.Row.Parent, true);
            }
            Rise_OnExternalStartView(this, e);
        }

        private void treeCollectionControlBaseTree_OnExternalCancelView(object sender, RowEventArgument e)
        {
            // Unlike the edit and add cancels, this does not check rowControlRow_inited.
            rowControlRow.RefreshData();
            Rise_OnExternalCancelView(this, e);
        }

        private void treeCollectionControlBaseTree_OnItemSelect(object sender, ActiveItemArgument e)
        {
            // Active-item events from the tree and the editor are passed on unchanged.
            Rise_OnItemSelect(e);
        }

        private void rowControlRowDefault_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        // need to prevent putting elements into this container when in designer
        internal static bool DesignTimeMode { get; set; }

        #region Localization

        /// <summary>
        /// Method synchronized access to localize components of the controll
        /// </summary>
        /// <param name="localizeParameters_"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters_)
        {
            // Localizes only the tree.
            treeCollectionControlBaseTree.Localize(localizeParameters_);
        }


        //
        // To set OnAfterDelete event 
        // 
        /// <summary>
        /// Invokes when IRow was deleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeCollectionControlBaseTree_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
        {
            // From here on, tree events are re-raised so hosts need to subscribe only to this
            // control.
            Rise_OnAfterDelete(e);
        }

        private void treeCollectionControlBaseTree_OnAfterEdit(object sender, RowEventArgument e)
        {
            Rise_OnAfterEdit(e);
        }

        private void treeCollectionControlBaseTree_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
        {
            // Re-raised with this control as sender.
            Rise_OnAfterRowCollectionSelection(this, e);
        }

        private void treeCollectionControlBaseTree_OnBeforeAdd(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeAdd(e);
        }

        private void treeCollectionControlBaseTree_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeDelete(e);        
        }

        private void treeCollectionControlBaseTree_OnBeforeEdit(object sender, RowCancelEventArgument e)
        {
            Rise_OnBeforeEdit(e);        
        }

        private void treeCollectionControlBaseTree_OnCancelAdd(object sender, RowEventArgument e)
        {
            Rise_OnCancelAdd(e);
        }

        private void treeCollectionControlBaseTree_OnCancelDelete(object sender, RowEventArgument e)
        {
            Rise_OnCancelDelete(e);        
        }

        private void treeCollectionControlBaseTree_OnCancelEdit(object sender, RowEventArgument e)
        {
            Rise_OnCancelEdit(e);        
        }

        private void treeCollectionControlBaseTree_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            // Keeps the original sender instead of substituting this control.
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion

        
        /// <summary>
        /// The editor reference is dropped before the tree and base resources are cleaned; a later
        /// SyncInit assigns it again.
        /// </summary>
        public override void CleanResources()
        {
            rowControlRow = null;
            treeCollectionControlBaseTree.CleanResources();
            base.CleanResources();
        }

    }
}
