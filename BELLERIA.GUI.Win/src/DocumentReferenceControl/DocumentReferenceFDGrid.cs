/*
 * Lets the user pick one or several documents of a type from a grid and returns the choice through
 * the OK_Fire or Cancel_Fire events. Init or the DocumentTypeName setter runs InitData, which asks
 * the document manager for a view of that type's documents (filtered when a non-empty Filter is
 * set), keeps it in sourceView, binds it to the grid and renames or hides columns in
 * CheckGridColumns. When the type list is shown, binding waits until the user picks a type in the
 * combo box, which reloads the grid itself. The inited flag gates the layout, the selected ID and
 * the combo handler, and settings such as AllowMultiSelect, Filter, Field_Map and SettingsFile
 * take effect only at the next binding. The search box and the ">>" button step through matching
 * rows, remembering the last hit in lastRow.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Common.Helpers;
using BELLERIA.GUI.Win.Common.FDGrid;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.DocumentReferenceControl
{
    public partial class DocumentReferenceFDGrid : ControlBase
    {
        /// <summary>
        /// Signature of Cancel_Fire; it carries no data.
        /// </summary>
        public delegate void Cancel_Event();
        /// <summary>
        /// Signature of OK_Fire; it carries the one chosen document.
        /// </summary>
        public delegate void OK_Event(IDocumentInfo DocumentData);

        /// <summary>
        /// Raised by the OK button in single-select mode only, and only when exactly one grid row
        /// is selected.
        /// </summary>
        public event OK_Event OK_Fire;
        /// <summary>
        /// Raised by the Cancel button, and by OK in multi-select mode when the grid has no Select
        /// column.
        /// </summary>
        public event Cancel_Event Cancel_Fire;
        /// <summary>
        /// Maps grid column names to header captions. CheckGridColumns applies these after
        /// ColumnHelper, so they override its headers, and StringDictionary matches keys without
        /// regard to case.
        /// </summary>
        public StringDictionary Field_Map
        {
            get
            {
                return field_map;
            }
            set
            {
                field_map = value;
            }
        }

        /// <summary>
        /// Its setter calls AlignButtons, which collapses the lower pane of the split container
        /// whenever this value is null, empty or whitespace.
        /// </summary>
        public string ExtraInfo
        {
            get
            {
                return extraInfo_;
            }
            set
            {
                extraInfo_ = value;
                AlignButtons();
            }
        }

        #region Properties

        /// <summary>
        /// Layout file handed to the grid in InitData; picking a type in the combo box replaces it
        /// with a file named by LayoutHelper for that type.
        /// </summary>
        public string SettingsFile
        {
            get
            {
                return settingFile_;
            }
            set
            {
                settingFile_ = value;
            }
        }

        public string SystemLanguage
        {
            get
            {
                return systemLanguage_;
            }
            set
            {
                systemLanguage_ = value;
            }
        }

        /// <summary>
        /// Type whose documents are listed. When it is empty, InitData leaves sourceView null and
        /// clears the combo text. A type picked in the combo box is not stored here.
        /// </summary>
        private string documentTypeName = string.Empty;
        /// <summary>
        /// Set true only at the end of InitData. It is false while InitData runs and whenever no
        /// usable view was found. AlignButtons, SelectedDocumentID and the combo handler all check
        /// it.
        /// </summary>
        private bool inited = false;
        private bool showButtons = true;

        protected bool allowmultiselect_ = false;
        /// <summary>
        /// Used only when non-null and not IsEmpty, at the next InitData or combo type change.
        /// </summary>
        private BELLERIA.IFDFilter filters = null;

        private string settingFile_ = string.Empty;
        private string systemLanguage_ = string.Empty;
        private string extraInfo_ = string.Empty;
        private StringDictionary field_map = null;

        /// <summary>
        /// Receives a DocumentInfo for each row ticked when OK is pressed in multi-select mode.
        /// </summary>
        protected List<IDocumentInfo> selecteddocuments_ = new List<IDocumentInfo>();
        #endregion Properties

        public DocumentReferenceFDGrid()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read when the grid is bound. InitData adds an unbound Select tick column, while the
        /// combo handler adds a Select column to the data table instead, so set it before Init.
        /// </summary>
        public bool AllowMultiSelect
        {
            get
            {
                return allowmultiselect_;
            }
            set
            {
                allowmultiselect_ = value;
            }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so the caller sees entries added by later OK
        /// presses.
        /// </summary>
        public List<IDocumentInfo> SelectedDocuments
        {
            get
            {
                return selecteddocuments_;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IFDFilter Filter
        {
            get
            {
                return filters;
            }
            set
            {
                try
                {
                    filters = value;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool Initialized
        {
            get
            {
                return inited;
            }
        }

        /// <summary>
        /// Shows or hides the OK/Cancel strip. The change applies at once after initialization;
        /// otherwise it applies at the end of the next InitData that succeeds.
        /// </summary>
        public bool ShowButtons
        {
            get
            {
                return showButtons;
            }
            set
            {
                showButtons = value;
                AlignButtons();
            }
        }
        bool showDocumentTypeList = false;
        /// <summary>
        /// When true, InitData fills the type combo box and leaves the grid unbound until a type is
        /// picked, so it must be set before Init to have that effect.
        /// </summary>
        public bool ShowTypeList
        {
            get
            {
                return showDocumentTypeList;
            }
            set
            {
                showDocumentTypeList = value;
                AlignButtons();
            }
        }
        /// <summary>
        /// Brings control visibility into line with the flags. It does nothing before
        /// initialization, because InitData calls it as its last step.
        /// </summary>
        private void AlignButtons()
        {
            if (!inited) return;

            if (showDocumentTypeList)
            {
                cbxTypeList.Visible = true;
                labelChooseType.Visible = true;
            }
            else
            {
                cbxTypeList.Visible = false;
                labelChooseType.Visible = false;
            }

            // The lower pane holds textBoxExtraInfo; collapsing it when ExtraInfo has no visible
            // text gives the grid the whole height of the split container.
            if (string.IsNullOrWhiteSpace(extraInfo_))
            {
                splitContainerMain.Panel2Collapsed = true;
                splitContainerMain.Panel2.Hide();
            }
            else
            {
                splitContainerMain.Panel2Collapsed = false;
                splitContainerMain.Panel2.Show();
            }

            if (showButtons)
            {
                if (okButtons1.Visible)
                    return;
                okButtons1.Visible = true;
            }
            else
            {
                okButtons1.Visible = false;
                return;
            }
        }

        /// <summary>
        /// Assigning reloads the grid through InitData, but only when both managers are set;
        /// otherwise the value is dropped, not stored.
        /// </summary>
        public string DocumentTypeName
        {
            get
            {
                return documentTypeName;
            }
            set
            {
                if (this.GUIManager != null && this.Manager != null)
                {
                    this.documentTypeName = value;
                    if (string.IsNullOrWhiteSpace(documentTypeName)) inited = true;
                    InitData();
                }
            }
        }

        /// <summary>
        /// Parses DocumentID of the selected row from its string form. It returns Guid.Empty before
        /// initialization and whenever zero or several rows are selected.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Guid SelectedDocumentID
        {
            get
            {
                if (!inited) return Guid.Empty;
                if (dgvDocumentView.SelectedRows.Count == 1)
                {
                    DataRowView el = (DataRowView)dgvDocumentView.SelectedRows[0].DataBoundItem;
                    return new Guid(el["DocumentID"].ToString());
                }
                return Guid.Empty;
            }
        }

        #region Implementing IChooseControl
        /// <summary>
        /// Only passes the managers to the base, so the grid stays unbound until DocumentTypeName
        /// is assigned.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager)
        {
            base.Init(guiManager, manager);
        }
        /// <summary>
        /// Stores the type directly, without the manager check in the DocumentTypeName setter, and
        /// then loads the grid.
        /// </summary>
        public void Init(IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, string DocumentType)
        {
            base.Init(guiManager, manager);
            this.documentTypeName = DocumentType;
            InitData();
            // With EditOnF2 a cell enters edit mode only on F2; the ticks are toggled in
            // dgvDocumentView_CellClick.
            if (allowmultiselect_)
            {
                dgvDocumentView.EditMode = DataGridViewEditMode.EditOnF2;
            }
        }

        #endregion Implementing IChooseControl

        /// <summary>
        /// Hides key and lock columns and sets localized headers for the fixed document column
        /// names, returning true for those. Its default branch may still change the column but
        /// returns false.
        /// </summary>
        private bool checkGridColumn(DataGridViewColumn dgvColumn)
        {
            switch (dgvColumn.Name)
            {
                case "DocumentID":
                case "Document_LockUserID":
                case "Document_LockSessionID":
                case "Document_OwnerDocumentType":
                case "Document_OwnerDocumentID":
                case "Document_OwnerPartName":
                case "Document_OwnerRowID":
                case "Document_StatusID":
                case "RowID":
                case "Row_TypeName":
                case "Row_ParentRowID":
                case "Row_ParentTreeRowID":
                case "_ID":
                    dgvColumn.Visible = false;
                    return true;

                case "Document_Description":
                    dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("DOCUMENT_DESCRIPTION_CAPTION");
                    return true;
                case "Document_Name":
                    dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("Document_Name");
                    return true;
                case "Document_TypeName":
                    dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("Document_TypeName");
                    return true;
                case "Document_LockUserName":
                    dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("LockUserName");
                    return true;
                case "Document_Created":
                    dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("Created");
                    return true;
                case "Document_Changed":
                    dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("Changed");
                    return true;
                case "Document_StatusName":
                    dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("StatusName");
                    return true;
                case "Document_Archived":
                    dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("archived");
                    return true;
                case "Row_Description":
                    dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.RowReferenceControl_ResourceManager.GetString("_Brief.HeaderText");
                    return true;
                default:
                    // Example: a column named Customer_ID is hidden here, but one named CustomerID
                    // is not, because it lacks the underscore.
                    if (dgvColumn.Name.EndsWith("_ID"))
                    {
                        dgvColumn.Visible = false;
                    }
                    else if (dgvColumn.Name == DOCUMENTVIEW.LocalizedField("Document_Name", Manager.Default_Language_System))
                    {
                        dgvColumn.HeaderText = string.Format(BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("Document_Name_Localized"), Manager.Default_Language_System);
                    }
                    else if (dgvColumn.Name == DOCUMENTVIEW.LocalizedField("Document_Description", Manager.Default_Language_System))
                    {
                        dgvColumn.HeaderText = string.Format(BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("Document_Description_Localized"), Manager.Default_Language_System);
                    }
                    else if (dgvColumn.Name == DOCUMENTVIEW.LocalizedField("Document_StatusName", Manager.Default_Language_System))
                    {
                        dgvColumn.HeaderText = string.Format(BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("StatusName_Localized"), Manager.Default_Language_System);
                    }
                    else if (dgvColumn.Name.EndsWith("_Brief"))
                    {
                        dgvColumn.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("DOCUMENT_DESCRIPTION_CAPTION");
                    }
                    return false;
            }
        }

        /// <summary>
        /// Runs after every binding. The Select tick column is moved to the front on screen, each
        /// column then passes ColumnHelper.CheckGridColumn for the system default language, and any
        /// Field_Map caption is applied last.
        /// </summary>
        private void CheckGridColumns()
        {
            if (dgvDocumentView.Columns.Contains("Select"))
            {
                dgvDocumentView.Columns["Select"].DisplayIndex = 0;
            }
            foreach (DataGridViewColumn col in dgvDocumentView.Columns)
            {
                ColumnHelper.CheckGridColumn(col, base.Manager.Default_Language_System);
                if (field_map != null)
                {
                    if (field_map.ContainsKey(col.Name))
                    {
                        col.HeaderText = field_map[col.Name];
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid for documentTypeName. inited stays false until the end, so
        /// cbxTypeList_SelectedValueChanged ignores the combo text changes made here. An early
        /// return leaves the control uninitialized and skips AlignButtons.
        /// </summary>
        private void InitData()
        {
            inited = false;
            if (this.Manager == null)
                return;

            sourceView = null;
            // The filtered overload is used only when a filter with content is set.
            if (!string.IsNullOrWhiteSpace(documentTypeName))
            {
                if (filters != null && !filters.IsEmpty)
                    sourceView = base.Manager.DocumentsDataView(documentTypeName, filters);
                else
                    sourceView = base.Manager.DocumentsDataView(documentTypeName);
            }
            else
                cbxTypeList.Text = string.Empty;

            // Each Name from Manager.TypeView becomes a combo item, and the current type is
            // preselected by its text.
            if (showDocumentTypeList)
            {
                DataView objectTypes = null;
                objectTypes = base.Manager.TypeView();
                if (objectTypes.Count > 0)
                {
                    foreach (DataRowView drv in objectTypes)
                    {
                        cbxTypeList.Items.Add(drv["Name"].ToString());
                    }
                    cbxTypeList.Text = documentTypeName;
                }
            }
            else if(!string.IsNullOrWhiteSpace(documentTypeName)) 
            {
                showDocumentTypeList = false;
            }
                

            // With the type list shown, binding is left to the combo handler.
            if (!showDocumentTypeList)
            {
                dgvDocumentView.SettingsFile = this.settingFile_;
                // The selection code and SelectedDocumentID read DocumentID, so a view without
                // that column leaves the control uninitialized.
                if (sourceView == null || !sourceView.Table.Columns.Contains("DocumentID"))
                {
                    inited = false;
                    return;
                }
                // The unbound tick column is added before the data is bound, and CheckGridColumns
                // later moves it to the front.
                if (allowmultiselect_)
                {
                    DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn(false);
                    checkBoxColumn.TrueValue = true;
                    checkBoxColumn.FalseValue = false;

                    checkBoxColumn.ValueType = typeof(bool);
                    checkBoxColumn.Name = "Select";
                    checkBoxColumn.HeaderText = string.Empty;
                    dgvDocumentView.Columns.Add(checkBoxColumn);
                }
                dgvDocumentView.DataSource = sourceView;
                CheckGridColumns();
            }
            
            
           

        if(string.IsNullOrWhiteSpace(documentTypeName)) cbxTypeList.Text = string.Empty;
            // Only here does the control count as initialized; AlignButtons then applies the
            // visibility flags that were held back.
            inited = true;
            AlignButtons();
        }

        #region Button Click Action
        /// <summary>
        /// In multi-select mode it adds a DocumentInfo for every ticked row to SelectedDocuments
        /// and raises no event. In single mode it builds one from the selected row and raises
        /// OK_Fire. Nothing happens in single mode when zero or several rows are selected.
        /// </summary>
        private void cmdChoose_Click(object sender, EventArgs e)
        {
            if (allowmultiselect_)
            {
                // With no Select column there is nothing to collect, so the press acts as cancel
                // and the control hides itself.
                if (!dgvDocumentView.Columns.Contains("Select"))
                {
                    Cancel_Fire();
                    Hide();
                    return;
                }
                foreach (DataGridViewRow dgvr in dgvDocumentView.Rows)
                {
                    DataRowView el = (DataRowView)dgvr.DataBoundItem;
                    // A tick cell that was never clicked holds null (DBNull in the Select column
                    // of the type list's table), not false, so those checks must come before the
                    // cast.
                    if (dgvr.Cells["Select"].Value != null && !(dgvr.Cells["Select"].Value is DBNull))
                    {
                        if ((bool)dgvr.Cells["Select"].Value)
                        {
                            Guid ID = new Guid(el["DocumentID"].ToString());
                            string Description = string.Empty;
                            // The description comes from Document_Description when that column
                            // exists, otherwise from Description, and DBNull leaves it empty. The
                            // type passed is documentTypeName, not the combo choice.
                            if (el.Row.Table.Columns.Contains("Document_Description"))
                            {
                                if (!el["Document_Description"].Equals(DBNull.Value))
                                {
                                    Description = (string)el["Document_Description"];
                                }
                            }
                            else if (el.Row.Table.Columns.Contains("Description"))
                            {
                                if (!el["Description"].Equals(DBNull.Value))
                                {
                                    Description = (string)el["Description"];
                                }
                            }
                            DocumentInfo selected = new DocumentInfo(ID, documentTypeName, Description);

                            if (selected != null)
                            {
                                selecteddocuments_.Add(selected);
                            }
                        }
                    }                       
                }
            }
            else
            {
                if (dgvDocumentView.SelectedRows.Count == 1)
                {
                    DataRowView el = (DataRowView)dgvDocumentView.SelectedRows[0].DataBoundItem;
                    Guid ID = new Guid(el["DocumentID"].ToString());
                    string Name = string.Empty;
                    // The row's table is asked, not the grid: its lookup ignores case, as the views' lower-case
                    // column names need (the grid's lookup under Mono does not).
                    if (el.Row.Table.Columns.Contains("Document_Name"))
                    {
                        Name = el["Document_Name"].ToString();
                    }
                    string DocumentType = string.Empty;
                    if (el.Row.Table.Columns.Contains("Document_TypeName"))
                    {
                        DocumentType = el["Document_TypeName"].ToString();
                    }
                    // The type falls back in order: the row's Document_TypeName, then
                    // documentTypeName, then the trimmed combo text. Example: a control loaded
                    // with an empty type, whose combo shows a type, yields that combo text for a
                    // row with an empty Document_TypeName.
                    DocumentType = string.IsNullOrWhiteSpace(DocumentType) ? documentTypeName : DocumentType;
                    if(string.IsNullOrWhiteSpace(DocumentType))
                    {
                        DocumentType = cbxTypeList.Text.Trim();
                    }
                    DocumentInfo selected = new DocumentInfo(ID, DocumentType, Name);
                    OK_Fire(selected);
                }                
            }


        }
        #endregion Button Click Action

        /// <summary>
        /// Reloads the grid for the type picked in the combo box, using that type's layout file and
        /// the current filter. It is ignored until initialized, and an empty choice unbinds the
        /// grid.
        /// </summary>
        private void cbxTypeList_SelectedValueChanged(object sender, EventArgs e)
        {
            if (inited)
            {
                string selectedText = cbxTypeList.Text;
                if (string.IsNullOrWhiteSpace(selectedText))
                {
                    dgvDocumentView.DataSource = null;
                }
                else
                {
                    // LayoutHelper forms the file name from the chosen type, the manager's
                    // language code and the session's layout path.
                    string file = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.DocumentReference, selectedText, string.Empty, base.Manager.LanguageSystemCode, base.Manager.SessionInfo.PathLayouts).FileName;
                    dgvDocumentView.SettingsFile = file;
                    if (filters != null && !filters.IsEmpty)
                        sourceView = base.Manager.DocumentsDataView(selectedText, filters);
                    else
                        sourceView = base.Manager.DocumentsDataView(selectedText);
                    // As in InitData, a view lacking DocumentID marks the control uninitialized.
                    // That also makes this handler ignore further picks until InitData succeeds
                    // again.
                    if (!sourceView.Table.Columns.Contains("DocumentID"))
                    {
                        inited = false;
                        return;
                    }
                    if (allowmultiselect_)
                    {
                        // Here the tick column is a bool column added once to the view's table, so
                        // existing rows start with DBNull and the ticks stay with the data rows.
                        if (!sourceView.Table.Columns.Contains("Select"))
                        {
                            DataColumn checkBoxColumn = sourceView.Table.Columns.Add("Select", typeof(bool));
                        }
                    }
                    dgvDocumentView.DataSource = sourceView;
                    CheckGridColumns();
                }                
            }
        }

        /// <summary>
        /// Raises Cancel_Fire only; unlike the multi-select OK path, it does not hide the control.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel_Fire();
        }

        internal static bool DesignTimeMode
        {
            get;

            set;
        }

        /// <summary>
        /// The grid is read-only, so tick cells are toggled here by setting their value directly.
        /// Clicks on header cells (index -1) are ignored.
        /// </summary>
        private void dgvDocumentView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            object cell = dgvDocumentView[e.ColumnIndex, e.RowIndex];
            if( cell is DataGridViewCheckBoxCell)
            {
                DataGridViewCheckBoxCell chb = (DataGridViewCheckBoxCell)cell;
                // A null or DBNull cell counts as unticked, so the first click sets it to true.
                if (chb.Value == null || chb.Value is DBNull)
                    chb.Value = true;
                else
                {
                    if ((bool)chb.Value)
                    {
                        chb.Value = false;
                    }
                    else
                    {
                        chb.Value = true;
                    }
                }
            }            
        }

        private void okButtons1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the label caption from resources and passes the parameters on to the button strip
        /// and the grid.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            labelChooseType.Text = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("labelChooseType.Text");
            okButtons1.Localize(localizeParameters);
            dgvDocumentView.Localize(localizeParameters);
        }

        /// <summary>
        /// Search text that is empty or whitespace is ignored.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if(!string.IsNullOrWhiteSpace(textBoxSearch.Text))
            {
                SearchNextInDataGridView(textBoxSearch.Text);
            }
        }

        /// <summary>
        /// Selects and scrolls to the next row after lastRow that has a visible cell whose value's
        /// ToString contains the text, matching case. Example: with rows A, B, C and matches in A
        /// and C, successive clicks select A, then C, then wrap past C to select A again.
        /// </summary>
        private void SearchNextInDataGridView(string text)
        {
            bool startsearch = false;
            bool found = false;
            bool firstcall = false;
            // A null lastRow means there was no previous hit, so the whole grid is scanned once
            // with no wrap.
            if (lastRow == null)
            {
                firstcall = true;
                startsearch = true;
            }
            foreach (DataGridViewRow dgvr in dgvDocumentView.Rows)
            {
                if (!startsearch)
                {
                    // Rows up to and including the previous hit are skipped. If that row is no
                    // longer in the grid, no row matches it, and the wrap below restarts from the
                    // top.
                    if (dgvr.Equals(lastRow))
                    {
                        startsearch = true;
                        continue;
                    }                        
                }
                if(startsearch)
                {
                    found = true;
                    foreach (DataGridViewCell dgvc in dgvr.Cells)
                    {
                        if (dgvc.Value != null)
                        {
                            if (dgvc.Visible)
                            {
                                if (dgvc.Value.ToString().Contains(text))
                                {
                                    lastRow = dgvr;
                                    // In multi-select mode earlier selections are kept and the hit
                                    // is added to them.
                                    if (!AllowMultiSelect)
                                    {
                                        dgvDocumentView.ClearSelection();
                                    }
                                    dgvDocumentView.Rows[dgvr.Index].Selected = true;
                                    // Scrolling places the hit at the top of the visible rows.
                                    dgvDocumentView.FirstDisplayedScrollingRowIndex = dgvr.Index;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // The found flag only records that scanning started. A wrap happens whenever the scan
            // did not begin at the top, and the restart then has lastRow null, which makes it the last pass.
            if((found || lastRow != null) && !firstcall)
            {
                lastRow = null;
                SearchNextInDataGridView(text);        
            }
        }

        /// <summary>
        /// Row of the last search hit, or null to make the next search start at the top.
        /// </summary>
        private System.Windows.Forms.DataGridViewRow lastRow = null;
    }
}
