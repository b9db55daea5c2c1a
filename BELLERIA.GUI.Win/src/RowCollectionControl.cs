using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Globalization;
using BELLERIA.BLL;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common.FDGrid;
using BELLERIA.GUI.Common;
namespace BELLERIA.GUI.Win
{
    public partial class RowCollectionControl : RowCollectionControlBase, IRowCollectionControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Holds the row last passed to editRow or last created by addRow.
        /// </summary>
        IRow last_known_row = null;
        /// <summary>
        /// Key under which a copied row is stored in the manager's custom objects; Init looks it up
        /// so that Paste is enabled when a row was copied before this control was set up.
        /// </summary>
        private static string  COPYPASTEBUFFER_KEY="RowCopy";
        /// <summary>
        /// True while ControlInit or the row-load style of LoadRows refills the grid; the selection
        /// and double-click handlers ignore the grid while it is set.
        /// </summary>
        private bool onRefresh = false;
        /// <summary>
        /// Either the document's own row control for this collection type or rowControlRowDefault,
        /// chosen in ControlInit; CleanResources sets it back to null.
        /// </summary>
        private IRowControl rowControlRow;
        /// <summary>
        /// Chooses how the grid is filled: true builds columns and rows by hand, false binds the
        /// grid to the collection's DataView. LoadGrid, LoadRows, AddRowToView, UpdateRowInView and
        /// the delete handler each branch on it.
        /// </summary>
        protected bool rowLoadStyle_ = false;
        /// <summary>
        /// False until InitRowControl has run once; later rows are handed to the panel with
        /// ChangeRow, and while it is false CanChangeRow answers true without asking the panel.
        /// </summary>
        private bool rowControlRow_inited = false;
        /// <summary>
        /// True while the panel holds a new row from addRow; rowControlRow_OnAfterSave reads it to
        /// raise the add events.
        /// </summary>
        private bool onAdd = false;
        /// <summary>
        /// True while the panel holds an existing row for editing; a saved add also switches to
        /// this state, so later saves of the same row raise only the edit event.
        /// </summary>
        private bool onEdit = false;
        /// <summary>
        /// Set while an opening of the selected row is posted with BeginInvoke, so that repeated
        /// selection changes before it runs post no second one.
        /// </summary>
        private bool panelOpenQueued = false;
        /// <summary>
        /// Whether the side panel is shown; reading ShowEditPanel turns it off while an external
        /// row editor is set.
        /// </summary>
        protected bool showEditPanel_ = true;
        protected bool showSystemFields_ = false;
        /// <summary>
        /// True once a row is known to be in the copy buffer; it enables the Paste button.
        /// </summary>
        private bool bufferCopyPaste = false;

        /// <summary>
        /// Rights used by checkAllows when no document control is given.
        /// </summary>
        [Browsable(false)]
        public GUIRowCollectionAccess EmptyAllows = null;
        /// <summary>
        /// Rights for this collection type, found once by checkAllows; while null,
        /// MakeButtonsAvailable falls back to rules based on the collection and the row count.
        /// </summary>
        GUIRowCollectionAccess currentAllows = null;



        /// <summary>
        /// Constructor for use without a GUI object manager; it passes null to the main
        /// constructor.
        /// </summary>
        public RowCollectionControl()
            : this(null)
        { }

        /// <summary>
        /// Builds the child controls; nothing is bound until Init is called.
        /// </summary>
        public RowCollectionControl(IGUIObjectManager guiObjectManager)
            : base(guiObjectManager)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read by LoadGrid and LoadRows when they run, so a change after the grid is filled takes
        /// effect only at the next load.
        /// </summary>
        public bool RowLoadStyle
        {
            get
            {
                return rowLoadStyle_;
            }
            set
            {
                if (value == rowLoadStyle_)
                    return;
                rowLoadStyle_ = value;
            }
        }

        /// <summary>
        /// Turning the external editor on first hides the side panel, because rows then open
        /// through the external start events instead.
        /// </summary>
        public override bool ExternalRowEditor
        {
            get { return base.ExternalRowEditor; }
            set
            {
                if(value == true && showEditPanel_)
                {
                    ShowEditPanel = false;
                }
                base.ExternalRowEditor = value;
            }
        }

        /// <summary>
        /// The getter has a side effect: with an external editor set it clears the flag and
        /// collapses the panel, so the panel can never stay shown together with an external editor.
        /// </summary>
        public bool ShowEditPanel
        {
            get
            {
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

        public bool ShowSystemFields
        {
            get
            {
                return showSystemFields_;
            }
            set
            {
                showSystemFields_ = value;
            }
        }

        

        /// <summary>
        /// Collapses the split container's second pane, which holds the row control, whenever the
        /// panel is not shown; it reads the ShowEditPanel getter, so an external editor also
        /// collapses it here.
        /// </summary>
        private void AlignPanels()
        {
            if(ShowEditPanel)
            {
                
                splitContainerRowCollection.Panel2Collapsed = false;
            }
            else
            {
                splitContainerRowCollection.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Does nothing for a disposed collection; otherwise it stores every argument in the base
        /// fields before SyncInit, which may run on another thread through Invoke, reads them.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRowCollection rowCollection, IDocumentControl documentControl, bool readOnly, bool immediatelySave)
        {
            if (((IFDDisposable)rowCollection).IsDisposed)
                return;

            commonButtons1.GUIManager = guiManager;

            guiManager_ = guiManager;
            rowCollection_ = rowCollection;
            documentControl_ = documentControl;
            readOnly_ = readOnly;
            immediatelySave_ = immediatelySave;
            manager_ = rowCollection.Document.Manager;
            
            
            //SET CAPTION
            string rowCaption = string.Empty;
            // The caption key is built from the type name, e.g. type "Order" gives
            // "OBJECTTYPEPART_Order_Caption"; with no resource or no such string the row form
            // caption stays empty.
            if (InterfaceResource != null && (InterfaceResource.ResourceManager.GetString("OBJECTTYPEPART_" + rowCollection.TypeName + "_Caption") != null))
            {
                rowCaption = InterfaceResource.ResourceManager.GetString("OBJECTTYPEPART_" + rowCollection.TypeName + "_Caption");
            }
            rowFormCaption_ = rowCaption;
            
            //SET COPY PASTE BUFFER INFO
            object browObj = manager_.CustomObject(COPYPASTEBUFFER_KEY);
            // Only an IRow in the shared buffer counts, so an object of another type under that
            // key leaves Paste disabled.
            if(browObj != null)
            {
                if (browObj is IRow)
                {
                    bufferCopyPaste = true;
                }
            }
            
            internal_subscribe_collection(rowCollection);

            // Must run before SyncInit, which hides the control when the rights deny reading; it
            // can also turn readOnly_ on when editing is not allowed.
            checkAllows();

            // The settings file is given to the grid before SyncInit so that LoadSettings there
            // can find it.
            dataGridViewMain.SettingsFile = settingsFile_;
            if((guiManager_ != null) && (guiManager_.WorkPlace != null))
            {
                dataGridViewMain.AllIconList = guiManager_.WorkPlace.ActiveIcons;
            }
            
            SyncInit();

            
        }

        /// <summary>
        /// Signature used to marshal SyncInit onto the UI thread.
        /// </summary>
        private delegate void SyncThreadHandler();

        /// <summary>
        /// With OK it raises the after-edit and after-add events, shows and selects the row,
        /// reselects it by ID, refreshes count and buttons, and sorts; with any other result it
        /// raises the cancel event and refreshes the buttons, leaving the row in the collection.
        /// </summary>
        public override void FinishAdd(IRow row, DialogResult result)
        {
            if (result == DialogResult.OK)
            {
                Rise_OnAfterEdit(new RowEventArgument(row));
                Rise_OnAfterAdd(new RowEventArgument(row));
                UpdateRowInView(row, true);

                ChangeRow(row);

                CheckAll();

                SortGrid();
            }
            else
            {
                Rise_OnCancelAdd(new RowEventArgument(row));
                CheckAll();
            }
        }

        /// <summary>
        /// Like FinishAdd but raises only the after-edit event on OK; on cancel it raises the
        /// cancel event and leaves the count and buttons as they are.
        /// </summary>
        public override void FinishEdit(IRow row, DialogResult result)
        {
            if (result == DialogResult.OK)
            {
                Rise_OnAfterEdit(new RowEventArgument(row));
                UpdateRowInView(row, true);

                CheckAll();

                SortGrid();
            }
            else
            {
                Rise_OnCancelEdit(new RowEventArgument(row));
            }
        }



        /// <summary>
        /// Calls itself again through Invoke when called off the UI thread, so the work below
        /// always runs on the UI thread.
        /// </summary>
        protected void SyncInit()
        {
            if (InvokeRequired)
            {
                SyncThreadHandler o = new SyncThreadHandler(SyncInit);
                Invoke(o);
            }
            else
            {
                bool control = true;
                // A custom object named "RowCollectionButtonsUp" set to true moves the button bar
                // to the top of the grid; absent, it stays where the designer put it.
                object btn = manager_.CustomObject("RowCollectionButtonsUp");
                if (btn != null)
                {
                    if ((bool)btn)
                    {
                        panelRowCollectionButtons.Dock = DockStyle.Top;
                    }
                }
                //READ RIGHTS
                if (currentAllows != null)
                {
                    // Without the read right every panel is hidden and initialized_ is cleared, so
                    // ControlInit and buttonAdd_Click return at once and the grid stays empty.
                    if (currentAllows.AllowRead == false)
                    {
                        control = false;
                        initialized_ = false;
                        panelControlsMain.Visible = false;
                        panelRowCollection.Visible = false;
                        panelRowCollectionButtons.Visible = false;
                        panelTop.Visible = false;
                    }
                }
                CheckForIllegalCrossThreadCalls = false;
                Control.CheckForIllegalCrossThreadCalls = false;
                Form.CheckForIllegalCrossThreadCalls = false;
                // control is false only when the read right was denied above.
                if (control)
                {
                    base.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
                    ControlInit(rowFormCaption_);
                    AlignPanels();
                    // Saved grid settings are loaded only when a settings file is named.
                    if (!string.IsNullOrWhiteSpace(settingsFile_)) dataGridViewMain.LoadSettings();
                }
            }
        }

        /// <summary>
        /// Uses the document's own row control for this type when there is one, otherwise the
        /// built-in default panel; the OnItemSelect and OnAfterSave handlers are attached only once
        /// per row control.
        /// </summary>
        protected void ControlInit(string rowCaption)
        {
            // Returns early when the control is not initialized, e.g. when SyncInit has denied
            // reading.
            if (!initialized_)
                return;
            rowControlRow = null;
            if (RowCollection == null) return;

            // Set while the grid is refilled so that the selection changes it causes open nothing
            // in the panel.
            onRefresh = true;
            
            //CREATE RowControl
            if (documentControl_ != null)
            {
                rowControlRow = documentControl_.GetPieceRowControl(rowCollection_.TypeName);
                if (rowControlRow != null)
                {
                    // The document's own control replaces the default one, which is hidden but
                    // stays in the pane.
                    splitContainerRowCollection.Panel2.Controls.Add((Control)rowControlRow);
                    rowControlRowDefault.Visible = false;
                    rowControlRow.OnItemSelect -= RowCollectionControl_OnItemSelect;
                    rowControlRow.OnItemSelect += RowCollectionControl_OnItemSelect;
                }
            }

            // No document control, or one without its own row control for this type, falls back to
            // the built-in panel.
            if (rowControlRow == null)
            {
                rowControlRow = rowControlRowDefault;
                rowControlRow.OnItemSelect -= RowCollectionControl_OnItemSelect;
                rowControlRow.OnItemSelect += RowCollectionControl_OnItemSelect;
            }
            ((Control)rowControlRow).Dock = DockStyle.Fill;
            ((Control)rowControlRow).Visible = true;
            // The panel offers Save but no Close, because it lives inside this control.
            rowControlRow.ShowClose = false;
            rowControlRow.ShowSave = true;
            rowControlRow.OnAfterSave-=rowControlRow_OnAfterSave;
            rowControlRow.OnAfterSave+=rowControlRow_OnAfterSave;
            
            
            
            //GRIDVIEW
            LoadGrid(false);


            

            onRefresh = false;

            // Reports the selection after the load, and null when the grid is empty, so listeners
            // never keep a row from a previous collection.
            if (dataGridViewMain.RowCount > 0)
            {
                Rise_OnAfterSelection(new RowEventArgument(SelectedRow));
            }
            else
            {
                Rise_OnAfterSelection(new RowEventArgument(null));
            }
            CheckAll();
        }




        /// <summary>
        /// In the row-load style it rebuilds columns and rows from the collection; otherwise it
        /// binds the grid to the collection's DataView. doLocalizeRead, passed from doLocalize,
        /// shows the localized version of each row and matters only in the row-load style.
        /// </summary>
        void LoadGrid(bool doLocalizeRead)
        {
            if (rowLoadStyle_)
            {
                dataGridViewMain.DataSource = null;

                dataGridViewMain.Rows.Clear();
                dataGridViewMain.Columns.Clear();

                if (rowCollection_ != null)
                {
                    //GridView
                    IRow template_row = rowCollection_.TemplateRow;
                    // A missing interface resource only shows a message; the columns still get
                    // their headers from the field captions or names.
                    if (InterfaceResource == null)
                    {
                        MessageBox.Show("Set resource");
                    }

                    // Columns come from the template row's fields, skipping those the base reports
                    // hidden for this type.
                    foreach (IField field in template_row.Fields)
                    {
                        if (!IsFieldHidden(rowCollection_.TypeName, field.Name))
                        {
                            DataGridViewColumn column = new DataGridViewColumn();
                            column.ValueType = field.ViewType;


                            // Header lookup order: the resource string "<TypeName>_<FieldName>",
                            // then field.Caption, then field.Name; e.g. type "Order" with field
                            // "Price" looks up "Order_Price", and with no such string falls back
                            // to the caption.
                            string columnHeader = string.Empty;
                            if (InterfaceResource != null)
                            {
                                try
                                {
                                    columnHeader = InterfaceResource.ResourceManager.GetString(rowCollection_.TypeName + "_" + field.Name);
                                }
                                catch
                                {

                                }
                            }

                            if (string.IsNullOrWhiteSpace(columnHeader))
                            {
                                columnHeader = field.Caption;
                                if (string.IsNullOrWhiteSpace(columnHeader))
                                {
                                    columnHeader = field.Name;
                                }
                            }

                            dataGridViewMain.Columns.Add(field.Name, columnHeader);

                            // In this style these system columns stay hidden whatever
                            // showSystemFields_ says.
                            if (field.Name == "Changed" || field.Name == "Created" || field.Name == "ID"
                                || field.Name == "DocumentID" || field.Name == "ParentRowID"
                                || field.Name == "ParentTreeRowID" || field.Name == "ParentRowID")
                            {
                                dataGridViewMain.Columns[field.Name].Visible = false;
                            }
                        }
                    }
                    //ADD ROWS
                    setRecordCount();

                    // Rows still new have no stored localized versions, so they are shown as they
                    // are; others are localized for the application's current culture name.
                    foreach (IRow row in rowCollection_)
                    {
                        if (doLocalizeRead && !row.IsNew)
                        {
                            AddRowToView(row.GetLocalized(System.Windows.Forms.Application.CurrentCulture.Name));
                        }
                        else
                        {
                            AddRowToView(row);
                        }
                    }
                }
                // Loads the saved grid layout after the columns exist, so that it can apply to
                // them.
                dataGridViewMain.LoadSettings();
                
            }
            else
            {
                // The count caption is set before binding here, while the row-load style sets it
                // before adding the rows.
                setRecordCount();
                if (RowCollection != null)
                {
                    // The DataView is locked while it is bound, so that other code locking on the
                    // same view cannot change it during binding.
                    lock (RowCollection.DataSource)
                    {
                        dataGridViewMain.DataSource = RowCollection.DataSource;
                    }
                    // System columns, including the lock columns, are hidden unless
                    // showSystemFields_ is set; each is checked first because the view may lack
                    // it.
                    if (!showSystemFields_)
                    {
                        if (dataGridViewMain.DataSource != null)
                        {
                            //HIDE Common Fields
                            if (dataGridViewMain.Columns.Contains("DocumentID"))
                                dataGridViewMain.Columns["DocumentID"].Visible = false;

                            if (dataGridViewMain.Columns.Contains("ParentTreeRowID"))
                                dataGridViewMain.Columns["ParentTreeRowID"].Visible = false;

                            if (dataGridViewMain.Columns.Contains("LockSessionID"))
                                dataGridViewMain.Columns["LockSessionID"].Visible = false;

                            if (dataGridViewMain.Columns.Contains("LockUserID"))
                                dataGridViewMain.Columns["LockUserID"].Visible = false;

                            if (dataGridViewMain.Columns.Contains("Changed"))
                                dataGridViewMain.Columns["Changed"].Visible = false;

                            if (dataGridViewMain.Columns.Contains("Created"))
                                dataGridViewMain.Columns["Created"].Visible = false;

                            if (dataGridViewMain.Columns.Contains("Changed"))
                                dataGridViewMain.Columns["Changed"].Visible = false;

                            if (dataGridViewMain.Columns.Contains("ID"))
                                dataGridViewMain.Columns["ID"].Visible = false;
                        }
                    }
                }
                dataGridViewMain.LoadSettings();
                
            }
        }

        

        /// <summary>
        /// Passes item selections from the panel on to this control's own listeners.
        /// </summary>
        private void RowCollectionControl_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Refreshes the count caption and the buttons, then enables the panel unless the grid is
        /// empty and no add is under way; e.g. after the last row is deleted the panel is disabled,
        /// while right after Add on an empty grid it stays enabled.
        /// </summary>
        void CheckAll()
        {
            setRecordCount();
            MakeButtonsAvailable();
            if (dataGridViewMain.RowCount <= 0 && !onAdd && ShowEditPanel)
            {
                if(ShowEditPanel)
                    ((Control)rowControlRow).Enabled = false;
            }
            else
            {
                if(ShowEditPanel)
                    ((Control)rowControlRow).Enabled = true;
            }
        }

        /// <summary>
        /// The caption comes from the resource "&lt;TypeName&gt;_PartTypeNameCaption", falling back
        /// to TypeNameCaption, and is formatted with the row count; with no collection it shows an
        /// empty name and 0. Resource and format errors leave the label as it was.
        /// </summary>
        private void setRecordCount()
        {
            int count = 0;
            string rowCaption = string.Empty;
            if (RowCollection != null)
            {
                count = RowCollection.Count;
                try
                {
                    if (InterfaceResource != null)
                    {
                        rowCaption = InterfaceResource.ResourceManager.GetString(RowCollection.TypeName + "_PartTypeNameCaption");
                    }
                }
                catch
                { }

                if (string.IsNullOrWhiteSpace(rowCaption))
                {
                    rowCaption = RowCollection.TypeNameCaption;
                }
            }
            try
            {
                labelPieceName.Text = string.Format(Resources.FD.GUI.Win.RowCollectionControl.Resource.CONTROL_CAPTION, rowCaption, count.ToString());
            }
            catch { }
        }
        
        /// <summary>
        /// Works out the rights only while currentAllows is null. With a document control it takes
        /// that control's entry for this type, if any, and turns readOnly_ on when editing is not
        /// allowed, but never turns it off. Without one it uses EmptyAllows. It returns whether
        /// rights are now known.
        /// </summary>
        bool checkAllows()
        {
            if(currentAllows == null)
            { 
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(rowCollection_.TypeName))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            // A control already read-only stays so even when the rights allow
                            // editing.
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
                else
                {
                    currentAllows = EmptyAllows;
                }
            }

            if (currentAllows != null) return true;
            else return false;
        }

        /// <summary>
        /// Three rule sets: the row-load style with rights, where each button follows its right and
        /// ReadOnly; the row-load style without rights, where the row count decides; and the
        /// DataView style, where the view's row count decides.
        /// </summary>
        void MakeButtonsAvailable()
        {
            
            if(RowLoadStyle)
            {
                if(currentAllows != null)
                { 
                    // Buttons denied by the rights, or all of them in read-only mode, are both
                    // disabled and hidden.
                    commonButtons1.AddEnabled = currentAllows.AllowAdd && !ReadOnly;
                    commonButtons1.AddVisible = currentAllows.AllowAdd && !ReadOnly;
                    commonButtons1.EditEnabled = currentAllows.AllowEdit && !ReadOnly;
                    commonButtons1.EditVisible = currentAllows.AllowEdit && !ReadOnly;
                    commonButtons1.ViewEnabled = currentAllows.AllowRead && !ReadOnly;
                    commonButtons1.ViewVisible = currentAllows.AllowRead && !ReadOnly;
                    commonButtons1.DeleteEnabled = currentAllows.AllowDelete && !ReadOnly;
                    commonButtons1.DeleteVisible = currentAllows.AllowDelete && !ReadOnly;
                    commonButtons1.CopyVisible = currentAllows.AllowRead && !ReadOnly;
                    commonButtons1.CopyEnabled = rowCollection_ != null && dataGridViewMain.RowCount > 0 && !ReadOnly;
                    // Paste shows only with both the edit and add rights, since pasting adds a row
                    // and then edits it.
                    commonButtons1.PasteVisible = currentAllows.AllowEdit && currentAllows.AllowAdd && !ReadOnly;
                    commonButtons1.PasteEnabled = bufferCopyPaste && !ReadOnly;
                }
                else
                {
                    // A single-row collection allows Add only while the grid is empty; e.g. with
                    // AllowMultiRows false and one row shown, Add is disabled.
                    commonButtons1.AddEnabled = rowCollection_ != null &&
                        ((rowCollection_.AllowMultiRows == false && dataGridViewMain.RowCount == 0) || rowCollection_.AllowMultiRows)
                        && !ReadOnly;
                    commonButtons1.EditEnabled = rowCollection_ != null &&
                        dataGridViewMain.RowCount > 0 && !ReadOnly;
                    commonButtons1.DeleteEnabled = rowCollection_ != null &&
                        dataGridViewMain.RowCount > 0 && !ReadOnly;
                    commonButtons1.ViewEnabled = rowCollection_ != null &&
                        dataGridViewMain.RowCount > 0 && !ReadOnly;

                    commonButtons1.CopyVisible = rowCollection_ != null && !ReadOnly;
                    commonButtons1.PasteVisible = rowCollection_ != null && !ReadOnly;
                    commonButtons1.CopyEnabled = rowCollection_ != null && dataGridViewMain.RowCount > 0;
                    commonButtons1.PasteEnabled = bufferCopyPaste;
                }

            }
            else
            {
                // Same rule as above but counting rows in the bound DataView; a null view disables
                // Add for single-row collections.
                commonButtons1.AddEnabled = RowCollection != null &&
                    ((RowCollection.AllowMultiRows == false && RowCollection.DataSource != null && RowCollection.DataSource.Count == 0) || RowCollection.AllowMultiRows)
                    && !ReadOnly;
                commonButtons1.EditEnabled = RowCollection != null && RowCollection.DataSource != null &&
                    RowCollection.DataSource.Count > 0 && !ReadOnly;
                commonButtons1.DeleteEnabled = RowCollection != null && RowCollection.DataSource != null &&
                    RowCollection.DataSource.Count > 0 && !ReadOnly;
                // View stays enabled in read-only mode, unlike Edit and Delete.
                commonButtons1.ViewEnabled = RowCollection != null && RowCollection.DataSource != null &&
                    RowCollection.DataSource.Count > 0;

                commonButtons1.CopyVisible = rowCollection_ != null && !ReadOnly;
                commonButtons1.CopyEnabled = rowCollection_ != null && dataGridViewMain.RowCount > 0;
                commonButtons1.PasteVisible = rowCollection_ != null && !ReadOnly;
                commonButtons1.PasteEnabled = bufferCopyPaste;
                
            }
            

        }

        /// <summary>
        /// Handles a save from the side panel. After an add it raises the add then the edit event
        /// and switches to edit mode, so the next save of the same row raises only the edit event;
        /// either way it updates the row in the grid, selects it and reports the selection. A save
        /// with neither flag set does nothing here.
        /// </summary>
        void rowControlRow_OnAfterSave(object sender, RowEventArgument e)
        {
            if (onAdd)
            {
                Rise_OnAfterAdd(new RowEventArgument(e.Row));
                Rise_OnAfterEdit(new RowEventArgument(e.Row));
                onAdd = false;
                onEdit = true;
                UpdateRowInView(e.Row, true);
                CheckAll();

                Rise_OnAfterSelection(new RowEventArgument(e.Row));
            }
            else if (onEdit)
            {
                Rise_OnAfterEdit(new RowEventArgument(e.Row));
                UpdateRowInView(e.Row, true);
                CheckAll();
                Rise_OnAfterSelection(new RowEventArgument(e.Row));
            }
            
        }

        #region IRowCollectionControl Members

        /// <summary>
        /// Looks up the first selected grid row's ID cell in the collection. An empty or blank ID
        /// gives null.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override IRow SelectedRow
        {
            get
            {
                if (dataGridViewMain.SelectedRows.Count > 0)
                {
                    if (dataGridViewMain.SelectedRows[0].Cells["ID"].Value == null) return null;
                    if(String.IsNullOrWhiteSpace(dataGridViewMain.SelectedRows[0].Cells["ID"].Value.ToString())) return null;
                    
                    Guid id;
                    try
                    {
                        // When the ID cell does not hold a Guid, the column "<TypeName>ID" is
                        // tried instead; e.g. for type "Order" that is "OrderID".
                        id = (Guid)dataGridViewMain.SelectedRows[0].Cells["ID"].Value;
                    }
                    catch
                    {
                        id = (Guid)dataGridViewMain.SelectedRows[0].Cells[rowCollection_.TypeName + "ID"].Value;
                    }
                    return rowCollection_[id];
                }
                else
                    return null;    
            }
        }

        #endregion

        /// <summary>
        /// Opens the selected row read-only in the first available route: the external editor
        /// event, the side panel, or a modal row form. After the modal form ControlInit rebuilds
        /// the grid and the panel wiring.
        /// </summary>
        private void buttonView_Click(object sender, EventArgs e)
        {
            IRow row = SelectedRow;
            if (row == null) return;

            if (externalRowEditor_)
            {
                Rise_OnExternalStartView(this, new RowEventArgument(row));
            }
            else if (ShowEditPanel)
            {
                if (rowControlRow_inited == false)
                    InitRowControl(row, rowCollection_, true);
                else
                    rowControlRow.ChangeRow(row, true);
            }
            else
            {
                if (row != null)
                {
                    IRowForm rowForm;
                    if (documentControl_ == null)
                        rowForm = GUIManager.RowForm(row, true, rowFormCaption_);
                    else
                        rowForm = GUIManager.RowForm(row, documentControl_, true, rowFormCaption_);

                    rowForm.ShowDialogForm();

                    ControlInit(rowFormCaption_);
                }
            }
        }

        /// <summary>
        /// Edits in the panel or external editor when they are available.
        /// </summary>
        void editRow(IRow row)
        {
            editRow(row, false);
        }

        /// <summary>
        /// DialogForm true forces the modal row form even when a panel or external editor exists;
        /// doPasteRow uses it to edit each language version in turn.
        /// </summary>
        void editRow(IRow row, bool DialogForm)
        {
            
            // The panel is asked first whether it may leave its current row, e.g. with unsaved
            // changes; a refusal ends the edit silently before any event is raised.
            if (ShowEditPanel)
            {
                if (rowControlRow_inited == true)
                {
                    if (!rowControlRow.CanChangeRow())
                    {
                        return;
                    }
                }
            }
            last_known_row = row;

            if (row == null) return;
            
            // Listeners of the before-edit event can cancel; they then get the cancel-edit event
            // and nothing opens.
            RowCancelEventArgument event_arg = new RowCancelEventArgument(row, false);
            Rise_OnBeforeEdit(event_arg);
            if (event_arg.Cancel == true)
            {
                Rise_OnCancelEdit(new RowEventArgument(row));
            }
            else
            {
                if (externalRowEditor_ && !DialogForm)
                {
                    Rise_OnExternalStartEdit(this, new RowEventArgument(row));
                }
                else if (ShowEditPanel && !DialogForm)
                {
                    if (rowControlRow_inited == false)
                        InitRowControl(row, rowCollection_, readOnly_);
                    else
                        rowControlRow.ChangeRow(row, readOnly_);
                    // The panel now holds an existing row, so its next save counts as an edit.
                    onAdd = false;
                    onEdit = true;
                }
                else
                {
                    IRowForm rowForm;
                    if (documentControl_ == null)
                        rowForm = guiManager_.RowForm(row, false, rowFormCaption_);
                    else
                        rowForm = guiManager_.RowForm(row, documentControl_, false, rowFormCaption_);

                    // A cancelled modal form returns here without calling CheckAll, since nothing
                    // changed.
                    if (rowForm.ShowDialogForm() == DialogResult.OK)
                    {
                        Rise_OnAfterEdit(new RowEventArgument(row));
                        UpdateRowInView(row);
                    }
                    else
                    {
                        Rise_OnCancelEdit(new RowEventArgument(row));
                        return;
                    }
                }
                CheckAll();
            }
        }

        /// <summary>
        /// With a multi-language system it edits the row's version for the current culture when the
        /// row is in another language; the culture name is compared in the form "de_de", so culture
        /// "de-DE" and a row in "en_us" edits the localized "de-DE" version. With no selected row
        /// editRow returns without opening anything.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            IRow rowToEdit = null;
            if (SelectedRow != null)
            {
                if (manager_.MultiLanguage_System && !SelectedRow.Language.Equals(Application.CurrentCulture.Name.Replace("-", "_").ToLower()))
                {
                    rowToEdit = SelectedRow.GetLocalized(Application.CurrentCulture.Name);
                }
                else
                {
                    rowToEdit = SelectedRow;
                }
            }
            editRow(rowToEdit);
        }

        /// <summary>
        /// Runs once per panel: the full Init, then the back link that lets the panel call this
        /// control; later rows go through ChangeRow.
        /// </summary>
        void InitRowControl(IRow row, IRowCollection rowCollection, bool read_only)
        {
            rowControlRow.Init(guiManager_, row, rowCollection, documentControl_, read_only);
            rowControlRow.ParentRowCollectionControl = this;
            rowControlRow_inited = true;
        }

        private void AddRowToView(IRow row)
        {
            AddRowToView(row,false);
        }

        /// <summary>
        /// oload is true only when no caller has set onload_, so a nested call from LoadRows or
        /// UpdateRowInView leaves the caller's flag untouched. The selection changes caused by
        /// adding a line then open nothing.
        /// </summary>
        private void AddRowToView(IRow row, bool select)
        {
            bool oload = !onload_;
            if(rowLoadStyle_)
            {
                if (oload) onload_ = true;
                DataGridViewRow grid_row = dataGridViewMain.Rows[dataGridViewMain.Rows.Add()];

                // The row-load style keeps the IRow in Tag; delete, dispose and drag find rows
                // through it.
                grid_row.Tag = row;

                ((IFDDisposable)row).OnDispose += new EventHandler(RowCollectionControl_OnDispose);

                // When the row is disposed, its handler removes the matching grid line.
                UpdateRowInDGRV(grid_row, row);

                if (select) grid_row.Selected = true;

                if (oload) onload_ = false;
            }
            else
            {
                if (oload) onload_ = true;

                DataView ds = (DataView)dataGridViewMain.DataSource;

                
                // AddNew creates the DataView row; ID is set first so that later lookups by ID
                // find it. EndEdit puts it in the table; the grid (under Mono) draws a line for
                // AddNew and another for EndEdit, so its lines are built again from the view.
                DataRowView drv = ds.AddNew();

                drv["ID"] = row.ID;
                
                UpdateRowInDRV(drv, row);
                drv.EndEdit();
                ((CurrencyManager)dataGridViewMain.BindingContext[ds]).Refresh();

                if (oload) onload_ = false;
            }
        }

        /// <summary>
        /// Unsubscribes from the disposed row and removes its line unless this control is already
        /// disposed; only the row-load style finds a line here, as searchRowInView matches on Tag.
        /// </summary>
        private void RowCollectionControl_OnDispose(object sender, EventArgs e)
        {
            if(sender is IRow)
            {
                IRow row = (IRow)sender;
                ((IFDDisposable)row).OnDispose -= new EventHandler( RowCollectionControl_OnDispose );
                if (!IsDisposed)
                {
                    DataGridViewRow ro = searchRowInView(row);
                    if (ro != null)
                        dataGridViewMain.Rows.Remove(ro);

                }
            }
        }

        /// <summary>
        /// Writes the ID cell, then every field that has a column of the same name; fields hidden
        /// when the columns were built are skipped.
        /// </summary>
        private void UpdateRowInDGRV(DataGridViewRow dgvr, IRow row)
        {
            dgvr.Cells["ID"].Value = row.ID;
            foreach (IField field in row.Fields)
            {
                if (dataGridViewMain.Columns.Contains(field.Name))
                {
                    dgvr.Cells[field.Name].ValueType = field.ViewType;
                    dgvr.Cells[field.Name].Value = field.ViewValue;
                }
            }
        }

        /// <summary>
        /// Each field writes its own value into the DataRowView; the grid is then redrawn to show
        /// it.
        /// </summary>
        private void UpdateRowInDRV(DataRowView drv, IRow row)
        {
            foreach (IField field in row.Fields)
            {
                field.UpdateDRV(drv);        
            }
            dataGridViewMain.Refresh();
        }

        /// <summary>
        /// Selects the first grid line whose ID cell equals the row's ID and stops there.
        /// </summary>
        private void SelectRowInView(IRow row)
        {
            foreach (DataGridViewRow grid_row in dataGridViewMain.Rows)
            {
                if (((Guid)grid_row.Cells["ID"].Value) == row.ID)
                {
                    grid_row.Selected = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Same as the overload above, by ID; the refresh button uses it after the lines are
        /// rebuilt.
        /// </summary>
        private void SelectRowInView(Guid ID)
        {
            foreach (DataGridViewRow grid_row in dataGridViewMain.Rows)
            {
                if (((Guid)grid_row.Cells["ID"].Value) == ID)
                {
                    grid_row.Selected = true;
                    return;
                }
            }
        }

        /// <summary>
        /// In the DataView style there is no Tag to compare, so it returns null.
        /// </summary>
        private DataGridViewRow searchRowInView(IRow row)
        {
            if (RowLoadStyle)
            {
                foreach (DataGridViewRow grid_row in dataGridViewMain.Rows)
                {
                    if (grid_row.Tag.Equals(row))
                    {
                        return grid_row;
                    }
                }
            }
            return null;
        }

        private void UpdateRowInView(IRow row)
        {
            UpdateRowInView(row, false);
        }

        /// <summary>
        /// In the row-load style every line with the row's ID is updated and, if asked, selected;
        /// when none matches the row is added as a new line.
        /// </summary>
        private void UpdateRowInView(IRow row, bool select)
        {
            if (RowLoadStyle)
            {
                bool found = false;
                foreach (DataGridViewRow grid_row in dataGridViewMain.Rows)
                {
                    if (((Guid)grid_row.Cells["ID"].Value) == row.ID)
                    {
                        UpdateRowInDGRV(grid_row, row);
                        if (select) grid_row.Selected = true;
                        found = true;
                    }
                }
                if (!found)
                {
                    AddRowToView(row, select);
                }
            }
            else
            {
                // The view is sorted by Changed, so a saved row moves in it, and the grid (under Mono)
                // builds its lines again and selects by position: the row that was selected is
                // selected again, with the panel left as it is. A row no line has yet is added, as in
                // the row-load style, and selected when nothing else is (a new row saved in the panel).
                IRow selected = SelectedRow ?? (select ? row : null);
                // Set so the selection changes caused by the rebuild do not open rows in the
                // panel.
                onload_ = true;
                DataView drv = (DataView)dataGridViewMain.DataSource;
                bool found = false;
                foreach(DataRowView d_row in drv)
                {
                    if ((Guid)d_row["ID"] == row.ID)
                    {
                        UpdateRowInDRV(d_row, row);
                        found = true;
                        break;
                    }
                }
                if (!found) AddRowToView(row);
                foreach (DataGridViewRow grid_row in dataGridViewMain.Rows)
                    if (selected != null && (Guid)grid_row.Cells["ID"].Value == selected.ID)
                        dataGridViewMain.CurrentCell = grid_row.Cells[dataGridViewMain.CurrentCell.ColumnIndex];
                onload_ = false;
            }
        }

        #region IRowCollectionControl Members


        /// <summary>
        /// Asks the panel only when it is shown and already initialized; otherwise leaving the row
        /// is always allowed.
        /// </summary>
        public override bool CanChangeRow()
        {
            if (ShowEditPanel)
            {
                if (rowControlRow_inited == false) return true;
                return rowControlRow.CanChangeRow();
            }
            return true;
        }

        /// <summary>
        /// Same rule as CanChangeRow, since switching collections also leaves the panel's current
        /// row.
        /// </summary>
        public override bool CanChangeRowCollection()
        {
            
            if (ShowEditPanel)
            {
                if (rowControlRow_inited == false) return true;
                return rowControlRow.CanChangeRow();
            }
            return true;
        }

        /// <summary>
        /// Selects every grid line whose ID matches; it does not deselect other lines itself.
        /// </summary>
        public override void ChangeRow(IRow row)
        {
            foreach (DataGridViewRow grid_row in dataGridViewMain.Rows)
            {
                if (((Guid)grid_row.Cells["ID"].Value) == row.ID)
                {
                    grid_row.Selected = true;
                }
            }
        }



        #endregion


        /// <summary>
        /// A blank new row, opened for editing.
        /// </summary>
        private IRow addRow()
        {
            return addRow(null,false);
        }

        /// <summary>
        /// Copies row_to_copy into a new row and opens it for editing.
        /// </summary>
        private IRow addRow(IRow row_to_copy,bool save)
        {
            return addRow(row_to_copy, save, false);
        }

        /// <summary>
        /// Creates a row in the collection, lets the before-add listeners cancel it, copies fields
        /// from row_to_copy when given, and then opens it unless no_ui is set. It returns the row,
        /// or null when the panel refuses to leave its row, the add is cancelled or the modal form
        /// is cancelled.
        /// </summary>
        private IRow addRow(IRow row_to_copy, bool save, bool no_ui)
        {
            if (ShowEditPanel)
            {
                if (rowControlRow_inited == true)
                {
                    // A panel with unsaved changes it won't leave stops the add before any row is
                    // created.
                    if (!rowControlRow.CanChangeRow()) return null;
                }
            }
            IRow row = rowCollection_.NewRow();
            row.IsChanged = true;
            if (row == null) return null;
            last_known_row =row;
            

            RowCancelEventArgument event_arguments = new RowCancelEventArgument(row, false);
            Rise_OnBeforeAdd(event_arguments);
            if (event_arguments.Cancel == true)
            {
                Rise_OnCancelAdd(new RowEventArgument(row));
                // A cancelled add removes the row from its collection again, so no empty row is
                // left behind.
                row.Parent.Remove(row);
                return null;
            }
            else
            {
                if(row_to_copy != null)
                {
                    copyFields(row_to_copy, row);

                    // With several languages the default version is copied first, then each
                    // language whose system code differs from the default, so every language
                    // version of the copy gets the source's text.
                    if (manager_.MultiLanguage_System)
                    {
                        string defaultLang = manager_.LanguageSystemCode;
                        if (!string.IsNullOrWhiteSpace(defaultLang))
                        {
                            IRow def_row = row_to_copy.GetLocalized(string.Empty);
                            copyFields(def_row, row.GetLocalized(string.Empty, true, true, true));
                        }
                        foreach (string lang in manager_.Languages())
                        {
                            if (manager_.Language2SystemLanguage(lang) != defaultLang)
                            {
                                copyFields(row_to_copy.GetLocalized(lang, true, true, true),
                                    row.GetLocalized(lang, true, true, true));
                            }
                        }
                    }
                }
                // doPasteRow passes no_ui true and opens the language versions itself.
                if (!no_ui)
                {
                    if (externalRowEditor_)
                    {
                        Rise_OnExternalStartAdd(this, new RowEventArgument(row));
                    }
                    else if (ShowEditPanel)
                    {
                        // Clearing the current cell keeps the grid from pointing at another row
                        // while the new one is in the panel.
                        dataGridViewMain.CurrentCell = null;
                        if (rowControlRow_inited == false)
                            InitRowControl(row, rowCollection_, readOnly_);
                        else
                            rowControlRow.ChangeRow(row, false);

                        if (rowControlRow.ReadOnly == false)
                        {
                            ((Control)rowControlRow).Enabled = true;
                        }

                        // Marks the panel as holding a new row, so its save raises the add events.
                        onAdd = true;
                        onEdit = false;
                    }
                    else
                    {
                        IRowForm rowForm = null;
                        if (documentControl_ == null)
                        {
                            rowForm = guiManager_.RowForm(row, false, rowFormCaption_);
                        }
                        else
                        {
                            rowForm = guiManager_.RowForm(row, documentControl_, false, rowFormCaption_);
                        }

                        if (rowForm.ShowDialogForm() == DialogResult.OK)
                        {
                            Rise_OnAfterEdit(new RowEventArgument(row));
                            Rise_OnAfterAdd(new RowEventArgument(row));
                            UpdateRowInView(row, true);

                            ChangeRow(row);
                            Rise_OnAfterSelection(new RowEventArgument(SelectedRow));
                        }
                        else
                        {
                            // Delete leaves alone a new row that «Нет» to saving in the row form has deleted already.
                            Rise_OnCancelAdd(new RowEventArgument(row));
                            row.Delete();
                            return null;
                        }
                    }
                }
                return row;
                
            }
            
        }

        /// <summary>
        /// Copies every field the target has by name except the row's identity, parent links,
        /// timestamps and DocumentID, which the new row keeps as its own.
        /// </summary>
        private void copyFields(IRow row_from, IRow row_to)
        {
            foreach(IField field in row_from.Fields)
            {
                if (field.Name != "ID" && field.Name != "ParentRow" && field.Name != "ParentRowID"
                    && field.Name != "ParentTreeRow" && field.Name != "ParentTreeRowID" && field.Name != "Created"
                    && field.Name != "Changed" && field.Name != "DocumentID")
                {
                    IField f = row_to.FieldByName(field.Name);
                    if (f != null)
                        field.CopyTo(f);
                }
            }
        }

        /// <summary>
        /// Ignored until initialized, and for a single-row collection that already has a row, e.g.
        /// AllowMultiRows false and Count 1.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (!initialized_) return;
            if (!rowCollection_.AllowMultiRows && rowCollection_.Count > 0)
            {
                return;
            }
            IRow row = addRow();
            if (row == null) return;

            // With the panel shown the new row is still unsaved, so the count and buttons are
            // refreshed later on save.
            if (!ShowEditPanel) CheckAll();
        }


        #region IRowCollectionControl Members


        /// <summary>
        /// Null hides the control. A collection of another type resets the grid settings and reruns
        /// Init; one of the same type is resubscribed and its rows are loaded only when it is a
        /// different object, so passing the same collection again keeps the grid as it is.
        /// </summary>
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            if (rowCollection == null)
            {
                Visible = false;
                return;
            }
            Visible = true;
            if (rowCollection_ != null && rowCollection.TypeName != rowCollection_.TypeName)
            {
                dataGridViewMain.SettingsFile = settingsFile_;
                dataGridViewMain.ShowGroupArea = false;
                dataGridViewMain.ClearAllSettings();
                Init(guiManager_, rowCollection, documentControl_, readOnly_, immediatelySave_);
                dataGridViewMain.LoadSettings();
            }
            else
            {
                bool first_time=false;
                if (rowCollection_ == null || !rowCollection_.Equals(rowCollection)) first_time = true;

                internal_unsubscribe_collection(rowCollection_);

                
                
                base.ChangeRowCollection(rowCollection);

                internal_subscribe_collection(rowCollection);

                onload_ = true;
                if (first_time) LoadRows(false);


                onload_ = false;
            }
            MakeButtonsAvailable();
            if (dataGridViewMain.RowCount > 0)
            {
                Rise_OnAfterSelection(new RowEventArgument(SelectedRow));
            }
            else
            {
                Rise_OnAfterSelection(new RowEventArgument(null));
            }
        }

        /// <summary>
        /// Reloads the grid without a forced refresh from the source.
        /// </summary>
        public override void RefreshData()
        {
            LoadRows(false);
        }

        /// <summary>
        /// Called after rows are added, edited or reloaded, so that changed rows take their place
        /// in the grid's order.
        /// </summary>
        private void SortGrid()
        {
            if (dataGridViewMain != null)
            {
                dataGridViewMain.Sort();
            }
            else
            {
                DataGridViewColumn c = dataGridViewMain.SortedColumn;
                if (c != null)
                {
                    dataGridViewMain.Sort(c, c.HeaderCell.SortGlyphDirection == SortOrder.Ascending
                        ? ListSortDirection.Ascending : ListSortDirection.Descending);
                }
            }
        }

        /// <summary>
        /// refresh is passed to the collection's Load in the row-load style, where the grid lines
        /// are rebuilt from the loaded rows; the DataView style only binds the view again. Both
        /// then sort and update the count.
        /// </summary>
        private void LoadRows(bool refresh)
        {
            if (rowLoadStyle_)
            {
                onload_ = true;
                onRefresh = true;
                dataGridViewMain.Rows.Clear();
                rowCollection_.Load(refresh);
                foreach (IRow row in rowCollection_)
                {
                    AddRowToView(row);
                }
                onload_ = false;
                onRefresh = false;
            }
            else
            {

                dataGridViewMain.DataSource = RowCollection.DataSource;



                SortGrid();
            }
            SortGrid();
            setRecordCount();
        }

        /// <summary>
        /// Asks the before-delete listeners, then the user, before deleting. The row's information
        /// and parent are read before Delete, since the deleted row is passed on only through them.
        /// Whatever the answer, the panel is cleared if it was set up and CheckAll runs.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            IRow row = SelectedRow;
            if (row == null) return;

            
            RowCancelEventArgument event_arguments = new RowCancelEventArgument(row, false);
            Rise_OnBeforeDelete(event_arguments);
            if (event_arguments.Cancel == true)
            {
                Rise_OnCancelDelete(new RowEventArgument(row));
            }
            else
            {
                string cap = Resources.FD.GUI.Win.RowCollectionControl.Resource.DELETE_TEXT;
                string mes = Resources.FD.GUI.Win.RowCollectionControl.Resource.DELETE_CAPTION;
                // The confirmation text gets the row's summary through string.Format.
                mes = string.Format(mes, row.Summary);

                if (MessageBox.Show(cap, mes,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    RowInfo rowInfo = new RowInfo(row.ID, row.TypeName, row.Summary
                        , row.DocumentID, row.Document.TypeName, row.Document.Summary);

                    IRowCollection parent = row.Parent;

                    // The grid is changed only when Delete reports success.
                    if(row.Delete())
                    {
                        if (rowLoadStyle_)
                        {
                            onload_ = true;
                            // check_row trails the loop as the line above the deleted one and is
                            // selected afterwards; e.g. deleting B from A, B, C selects A, while
                            // deleting A selects nothing.
                            DataGridViewRow check_row = null;
                            foreach (DataGridViewRow grid_row in dataGridViewMain.Rows)
                            {
                                if (grid_row.Tag.Equals(row))
                                {
                                    dataGridViewMain.CurrentCell = null;
                                    dataGridViewMain.Rows.Remove(grid_row);
                                    break;
                                }
                                check_row = grid_row;
                            }
                            onload_ = false;

                            if(check_row != null)
                            {
                                check_row.Selected = true;
                            }
                        }
                        else
                        {
                                
                            DataView drv = (DataView)dataGridViewMain.DataSource;

                            if(drv != null)
                            {

                                onload_ = true;
                                // The DataView line is found by the ID saved before the delete.
                                foreach (DataRowView d_row in drv)
                                {
                                    if ((Guid)d_row["ID"] == rowInfo.ID)
                                    {
                                        d_row.Delete();
                                        break;
                                    }
                                }
                                onload_ = false;
                            }
                        }


                        Rise_OnAfterDelete(new RowCollectionRowInfoEventArgument(parent,rowInfo));
                        // An emptied grid reports no selection, since no selection change would
                        // report it.
                        if (dataGridViewMain.RowCount == 0)
                        {
                            Rise_OnAfterSelection(new RowEventArgument(null));
                        }
                    }
                }
                // The panel drops the deleted row and shows nothing.
                if(rowControlRow.Initialized)
                {
                    rowControlRow.ChangeRow(null, true);
                }
                CheckAll();
            }
        }

        #endregion

        private void dataGridViewMain_SelectionChanged(object sender, EventArgs e)
        {
            // Each selection change also opens the selected row in the side panel, for viewing or
            // editing according to readOnly_, once the grid has handled the click or key: the save of
            // the panel's edit that it may ask for moves the saved row in the view, which the grid
            // can't take in the middle of it. Under Mono a click first clears the selection (that
            // opens nothing), the grid moves its selection while its window is being made, and
            // clears it while it is disposed: that is no user's choice and leaves the panel as it is.
            // A key move selects its row twice under Mono: one queued opening serves both.
            if (!onRefresh && !onload_ && !Disposing && !(dataGridViewMain.IsHandleCreated && !dataGridViewMain.Created))
            {
                Rise_OnAfterSelection(new RowEventArgument(SelectedRow));
                if (ShowEditPanel && SelectedRow != null && !panelOpenQueued)
                {
                    panelOpenQueued = true;
                    // Runs after the current message, once the grid has finished handling the
                    // click or key.
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        panelOpenQueued = false;
                        // Read-only mode opens the row for viewing, otherwise for editing.
                        if (readOnly_)
                            buttonView_Click(this, null);
                        else
                            buttonEdit_Click(this, null);
                    }));
                }
            }
        }

        /// <summary>
        /// Opens the row right away, without the queue used on selection change; it is ignored only
        /// while onRefresh is set.
        /// </summary>
        private void dataGridViewMain_DoubleClick(object sender, EventArgs e)
        {
            if (!onRefresh)
            {
                Rise_OnAfterSelection(new RowEventArgument(SelectedRow));
                if (readOnly_)
                    buttonView_Click(this, null);
                else
                    buttonEdit_Click(this, null);
            }
        }

        /// <summary>
        /// Nothing is copied without a selected row.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            IRow copy_row = SelectedRow;
            if (copy_row == null) return;

            doCopyRow(copy_row);

        }

        /// <summary>
        /// Stores the row's default-language version, with every language version loaded first, in
        /// the manager under COPYPASTEBUFFER_KEY, so that other controls sharing the manager can
        /// paste it. Only this control learns of it at once; others see it at their next Init.
        /// </summary>
        private void doCopyRow(IRow copy_row)
        {
            IRow copy_row_l = copy_row.GetLocalized(string.Empty);
            if (manager_.MultiLanguage_System)
            {
                foreach (string lang in manager_.Languages())
                {
                    copy_row_l.GetLocalized(lang, true, true, true);
                }
            }
            manager_.CustomObjectAdd(copy_row_l, COPYPASTEBUFFER_KEY, true);
            bufferCopyPaste = true;
            MakeButtonsAvailable();
        }

        

        /// <summary>
        /// With several languages it adds the copy silently and then, for each language, switches
        /// the application culture and the manager's language and opens that version in a modal
        /// form; afterwards it restores both. Otherwise it adds the copy with the normal editor. A
        /// cancelled language form does not stop the loop.
        /// </summary>
        private void doPasteRow(IRow test_row)
        {
            if (manager_.MultiLanguage_System)
            {
                IRow copy_row = test_row.GetLocalized(manager_.LanguageSystemCode, true, true, true);

                if (copy_row == null) return;

                // no_ui is true so no editor opens for the new row before its language versions
                // are handled below.
                IRow rowAdded = addRow(copy_row, false,true);

                if (rowAdded != null)
                {
                    string old_culture_code = manager_.LanguageSystemCode;
                    string current_culture = manager_.Language;
                    foreach (string lang in manager_.Languages())
                    {

                        System.Windows.Forms.Application.CurrentCulture = new CultureInfo(lang);
                        manager_.LanguageChange(lang);
                        IRow localizedRow = rowAdded.GetLocalized(manager_.Language2SystemLanguage(lang),true,true,true);
                        
                        // Marked changed so that the form treats the version as needing a save
                        // even when it is unchanged.
                        localizedRow.IsChanged = true;
                        editRow(localizedRow,true);
                    }
                    manager_.LanguageChange(old_culture_code);
                    System.Windows.Forms.Application.CurrentCulture = new CultureInfo(current_culture);

                }

            }
            else
            {
                IRow copy_row = test_row;

                if (copy_row == null) return;

                IRow row = addRow(copy_row,false);
            }
            CheckAll();

        }
        /// <summary>
        /// Pastes only an IRow from the shared buffer, and only while its document is still open; a
        /// closed or disposed document gives an error message.
        /// </summary>
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            object copy_obj = null;
            copy_obj = manager_.CustomObject(COPYPASTEBUFFER_KEY);
            if (copy_obj == null) return;
            if (copy_obj is IRow)
            {
                if(!(((IRow)copy_obj).Document != null && !((IFDDisposable)copy_obj).IsDisposed)
                    || ((IRow)copy_obj).Document.DocumentStateMode == DocumentStateModeResult.disposed)
                {
                    MessageBox.Show(Resources.FD.GUI.Win.RowCollectionControl.Resource.ERROR_DOCUMENT_CLOSED,
                        Resources.FD.GUI.Win.Common.FDMessageBox.Resource.CAPTION_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    doPasteRow((IRow)copy_obj);
            }
        }

        private void rowControlRowDefault_OnItemSelect(object sender, ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        /// <summary>
        /// Entering the grid side reports this control as the active item.
        /// </summary>
        private void splitContainerRowCollection_Panel1_Enter(object sender, EventArgs e)
        {
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        internal static bool DesignTimeMode
        {
            get; set;
        }

        /// <summary>
        /// The grid's own refresh reloads without forcing the collection to reload.
        /// </summary>
        private void dataGridViewMain_OnRefresh(object sender, EventArgs e)
        {
            LoadRows(false);
        }

        /// <summary>
        /// The grid lines are rebuilt by the forced reload, so the row selected before is found
        /// again by its ID.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            Guid selected_row_id=Guid.Empty;
            if (SelectedRow != null)
                selected_row_id = SelectedRow.ID;
            

            LoadRows(true);
            if (selected_row_id != Guid.Empty)
            {
                SelectRowInView(selected_row_id);
            }

        }

        private bool entering_ = false;
        private void RowCollectionControl_Enter(object sender, EventArgs e)
        {
            // Under Mono, selecting the grid raises Enter of this control again.
            if (entering_) return;
            entering_ = true;
            // Moves focus to the grid whenever this control is entered.
            dataGridViewMain.Select();
            entering_ = false;
        }

        
        #region IControlLocalizable Members

        /// <summary>
        /// Localizes the buttons, rebuilds the grid with localized rows when the database texts are
        /// localized, localizes the panel when it supports it, and updates the count caption.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            ((IControlLocalizable)commonButtons1).Localize(localizeParameters);

            // LoadGrid uses the flag only in the row-load style; the DataView style just rebinds.
            if (localizeParameters.LocalizeDataBase) LoadGrid(localizeParameters.LocalizeDataBase);

            
            if (rowControlRow != null)
            {
                if (rowControlRow is IControlLocalizable)
                {
                    ((IControlLocalizable)rowControlRow).Localize(localizeParameters);
                }
            }
             
            try
            {
                setRecordCount();
            }
            catch
            {
            }
        }

        #endregion
        #region IControlLocalizable Members


        /// <summary>
        /// Clearing the rights lets a later Init work them out again; the panel reference is
        /// dropped so a later ControlInit picks a new one.
        /// </summary>
        public override void CleanResources()
        {
            initialized_ = false;
            currentAllows = null;
            EmptyAllows = null;

            rowControlRow = null;

            base.CleanResources();
        }

        #endregion

        /// <summary>
        /// Copy is offered while dragging over the grid; DragEnter has already decided whether the
        /// data is accepted.
        /// </summary>
        private void dataGridViewMain_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Only the data in the first format is checked; an IRow there allows a copy, anything else
        /// refuses the drop.
        /// </summary>
        private void dataGridViewMain_DragEnter(object sender, DragEventArgs e)
        {

            string[] formats = e.Data.GetFormats();
            if (formats.Length >0)
            {
                object o = e.Data.GetData(formats[0]);
                if (o is IRow)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Pastes a dropped IRow through doPasteRow, as the Paste button does, without the
        /// closed-document check.
        /// </summary>
        private void dataGridViewMain_DragDrop(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            if (formats.Length > 0)
            {
                object o = e.Data.GetData(formats[0]);
                if (o is IRow)
                {
                    doPasteRow(o as IRow);
                }
            }
        }

        /// <summary>
        /// Area around the mouse-down point, the size of the system drag box; moving out of it with
        /// the button held starts a drag. Empty when the press was outside any row.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// Row under the last mouse-down, or -1 when the press was outside the rows.
        /// </summary>
        private int rowIndexFromMouseDown;

        /// <summary>
        /// A drag starts only with the left button and Ctrl held, once the mouse leaves the drag
        /// box; it carries the pressed line's Tag, which in the row-load style is the IRow set by
        /// AddRowToView.
        /// </summary>
        private void dataGridViewMain_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (dragBoxFromMouseDown != Rectangle.Empty &&
                    !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    DragDropEffects dropEffect = dataGridViewMain.DoDragDrop(
                         dataGridViewMain.Rows[rowIndexFromMouseDown].Tag, DragDropEffects.Copy);
                }
            }
        }

        private void dataGridViewMain_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest gives -1 for points outside the rows, e.g. on the headers or the empty area.
            rowIndexFromMouseDown = dataGridViewMain.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFromMouseDown != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                // The box is centred on the press point; e.g. with a 4×4 drag size and a press at
                // (100, 50) it spans (98, 48) to (102, 52).
                dragBoxFromMouseDown = new Rectangle(
                        new Point(
                          e.X - (dragSize.Width / 2),
                          e.Y - (dragSize.Height / 2)),
                      dragSize);
            }
            else
                dragBoxFromMouseDown = Rectangle.Empty;
        }
    }
}
