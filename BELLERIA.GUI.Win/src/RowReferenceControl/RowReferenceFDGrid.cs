/*
 * Shows the rows of one row type, fetched from the document manager as a DataView, in a grid where
 * the user picks one or more rows, searches cell text, and confirms or cancels. An Init overload
 * stores the managers, row type and optional filter, then calls InitData. InitData binds the view
 * through RefreshData, sets the extra-info pane and button visibility through AlignButtons, marks
 * the control initialized and, for multi-selection, adds select/deselect-all items to the grid's
 * context menu. Selected rows become RowInfo objects built from the bound row's RowID and
 * whichever document columns exist. This happens on demand through SelectedRows and SelectedRowID,
 * or when OK raises OK_Fire; Cancel raises Cancel_Fire.
 */
using BELLERIA.GUI.Win.Common.Helpers;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Resources.FD.GUI.Win.RowReferenceControl;

namespace BELLERIA.GUI.Win.RowReferenceControl
{
    public partial class RowReferenceFDGrid : ControlBase
    {
        #region Members

        /// <summary>
        /// The view currently bound to the grid. It is replaced on every RefreshData call that
        /// finds a RowID column.
        /// </summary>
        DataView sourceView;

        /// <summary>
        /// Name of the bool column added to the view's table when both ShowSelectCheckBox and
        /// MultiSelect are set. SelectAll, DeSelectAll and the checkbox branch of SelectedRows
        /// index cells by this name.
        /// </summary>
        const string CONST_SELECTCOLUMNNAME = "SelectRowCheck";

        FDComponentResourceManager interfaceResources_ = null;
        string rowTypeName = string.Empty;
        /// <summary>
        /// Set by InitData once binding has been attempted. SelectedRowID returns the empty Guid
        /// and grid refresh requests are ignored until it is true.
        /// </summary>
        bool inited = false;
        bool data_loaded = false;

        /// <summary>
        /// Read by AlignButtons to show or hide the button panel.
        /// </summary>
        bool showButtons = true;
        /// <summary>
        /// Control-level multi-selection flag. It decides the SelectedRows branch, what OK does and
        /// whether double-click confirms.
        /// </summary>
        bool multiSelect = false;
        bool showlSelectCheckBox = false;
        string extraInfo_ = string.Empty;
        /// <summary>
        /// Filtro da aplicare sulla vista
        /// </summary>
        IFDFilter filters = null;
        List<IRowInfo> selectedRows = null;

        /// <summary>
        /// Character offset at which AlignButtons starts selecting the extra-info text; -1 disables
        /// the selection.
        /// </summary>
        public int ExtraInfoSelectionStart = -1;
        /// <summary>
        /// Only compared with -1 in AlignButtons; its value does not set the selection length.
        /// </summary>
        public int ExtraInfoSelectionEnd = -1;

        /// <summary>
        /// Maps grid column names to header captions. A mapped column gets that caption instead of
        /// going through ColumnHelper.CheckGridColumn when RefreshData lays out the grid without
        /// preserved settings.
        /// </summary>
        System.Collections.Specialized.StringDictionary field_map = null;

        public System.Collections.Specialized.StringDictionary Field_Map
        {
            get => field_map;
            set
            {
                field_map = value;
            }
        }


        /// <summary>
        /// Context-menu items added by CreateMenuSelect. They stay non-null afterwards, so later
        /// calls do not add them or their Click handlers a second time.
        /// </summary>
        ToolStripItem tsiSeparator = null;
        ToolStripItem tsiSelectAll = null;
        ToolStripItem tsiDeSelectAll = null;
        #endregion

        #region Eventi

        /// <summary>
        /// Receives the chosen row; in multi-select mode only the first selected row is passed.
        /// </summary>
        public delegate void OK_Event(IRowInfo RowData);

        public delegate void Cancel_Event();

        public event OK_Event OK_Fire;

        public event Cancel_Event Cancel_Fire;

        #endregion

        #region Costruttori

        public RowReferenceFDGrid()
        {
            InitializeComponent();
        }

        #endregion



        #region Proprietà Pubbliche
        public string ExtraInfo
        {
            get => extraInfo_;
            set
            {
                // Storing the text immediately re-runs AlignButtons, so the pane and the button
                // visibility both update at once.
                extraInfo_ = value;
                AlignButtons();
            }
        }

        /// <summary>
        /// indica se supporta multiSelezione dei Row
        /// </summary>
        ///          
        public bool MultiSelect
        {
            // Only stores the flag. The grid's own MultiSelect, set false by the designer, is left
            // as is, and the checkbox column and context-menu items appear only on the next
            // InitData or RefreshData.
            get => multiSelect;
            set => multiSelect = value;
        }



        /// <summary>
        /// Has effect only together with MultiSelect: it adds the checkbox column and makes
        /// SelectedRows read checked rows instead of grid-selected ones.
        /// </summary>
        public bool ShowSelectCheckBox
        {
            get => showlSelectCheckBox;
            set => showlSelectCheckBox = value;
        }

        /// <summary>
        /// filtro associato alla vista
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public IFDFilter Filter
        {
            get => filters;
            // Only stores the filter; the grid changes on the next RefreshData, where a null or
            // empty filter selects the unfiltered RowView overload.
            set
            {
                try
                {
                    filters = (IFDFilter)value;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }

            }
        }

        /// <summary>
        /// Reports whether InitData has run with a row type and a manager.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public bool Initialized
        {
            get => inited;
        }

        /// <summary>
        /// determina se mostrare i pulsati standard, la gestione degli eventi ok e cancel sarà a carico dell'utente.
        /// </summary>
        /// <remarks>Default <i>true</i></remarks>
        public bool ShowButtons
        {
            get => showButtons;
            // Like ExtraInfo, applies the new value at once through AlignButtons.
            set
            {
                showButtons = value;
                AlignButtons();
            }
        }

        /// <summary>
        /// Sets both the extra-info pane and the OK/Cancel visibility from extraInfo_ and
        /// showButtons. It runs on every ExtraInfo or ShowButtons change and at the end of
        /// InitData.
        /// </summary>
        private void AlignButtons()
        {

            if (string.IsNullOrWhiteSpace(extraInfo_))
            {
                //quando si collassa il panel interno le splitter eccede dalla dimensione massima
                //e il treeview sfora dal border
                //quando si collassa un controllo docked non è più possibile riallargarlo,
                //occorre prima nasconderlo
                splitContainerMain.Panel2Collapsed = true;
                splitContainerMain.Panel2.Hide();
            }
            else
            {
                // For example, text "abcdef" with ExtraInfoSelectionStart 2 gives a length of 6 -
                // 2 - 1 = 3, selecting "cde" and leaving the last character unselected.
                splitContainerMain.Panel2Collapsed = false;
                textBoxExtraInfo.Text = extraInfo_;
                if (ExtraInfoSelectionStart != -1 && ExtraInfoSelectionEnd != -1)
                {
                    textBoxExtraInfo.SelectionStart = ExtraInfoSelectionStart;
                    textBoxExtraInfo.SelectionLength = extraInfo_.Length - ExtraInfoSelectionStart - 1;
                }
                splitContainerMain.Panel2.Show();
            }

            if (showButtons)
            {
                // When OK is enabled the method returns here and does not touch panel or button
                // visibility, leaving them as they were.
                if (okButtons1.ButtonOKEnabled) return;

                panelButtons.Visible = true;
                okButtons1.ButtonOKVisible = true;
                okButtons1.ButtonCancelVisible = true;
            }
            else
            {
                // Hiding the panel frees its docked strip at the bottom for the grid area; the
                // owner then handles confirm and cancel itself.
                panelButtons.Visible = false;
                okButtons1.ButtonOKVisible = false;
                okButtons1.ButtonCancelVisible = false;
            }
        }

        /// <summary>
        /// Ritorna o setta il nome del tipo di riga
        /// </summary>
        public string RowTypeName
        {
            get => rowTypeName;
            set
            {
                // The name is stored only when both managers are present. InitData still runs and
                // then works with whatever name was stored before, returning early if that name is
                // blank.
                if (base.GUIManager != null && this.Manager != null)
                {
                    rowTypeName = value;
                    if (string.IsNullOrWhiteSpace(rowTypeName))
                        inited = true;
                }
                InitData();
            }
        }


        /// <summary>
        /// Seleziona tutte le righe della griglia
        /// </summary>
        public void SelectAll()
        {
            // These two methods require the checkbox column, which exists only when
            // ShowSelectCheckBox was also set before the last RefreshData. Without it, indexing
            // the cell by name throws.
            if (!multiSelect) return;

            foreach (DataGridViewRow r in dgvRowView.Rows)
            {
                r.Cells[CONST_SELECTCOLUMNNAME].Value = true;
            }
        }
        /// <summary>
        /// Deseleziona tutte le righe della griglia
        /// </summary>
        public void DeSelectAll()
        {
            if (!multiSelect) return;

            foreach (DataGridViewRow r in dgvRowView.Rows)
            {
                r.Cells[CONST_SELECTCOLUMNNAME].Value = false;
            }
        }
        /// <summary>
        /// Ritorna la selezione attuale
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public List<IRowInfo> SelectedRows
        {
            // The list is rebuilt on every read, in one of three ways: checked rows, grid-selected
            // rows, or the single row behind SelectedRowID. Each entry gets RowID, the row type
            // and any document columns present.
            get
            {
                if (multiSelect)
                {
                    if (showlSelectCheckBox)
                    {
                        List<IRowInfo> selRowInfo = new List<IRowInfo>();

                        foreach (DataGridViewRow r in dgvRowView.Rows)
                        {
                            // A bool column newly added to a DataTable holds DBNull until the user
                            // ticks the box, so unticked-never rows are skipped before the cast to
                            // bool.
                            if (r.Cells[CONST_SELECTCOLUMNNAME].Value == DBNull.Value) continue;
                            if ((bool)r.Cells[CONST_SELECTCOLUMNNAME].Value)
                            {
                                Guid RowID = (Guid)r.Cells["RowID"].Value;
                                RowInfo row_info = new RowInfo();
                                // This overload returns false only for a null row, so the fallback
                                // assignments apply only in that case.
                                if (!fill_RowInfo(r, RowID, ref row_info))
                                {
                                    row_info.ID = RowID;
                                    row_info.TypeName = rowTypeName;
                                }
                                selRowInfo.Add((IRowInfo)row_info);
                            }
                        }
                        return selRowInfo;
                    }
                    else
                    {
                        if (dgvRowView.SelectedRows == null) return new List<IRowInfo>();

                        List<IRowInfo> selRowInfo = new List<IRowInfo>();
                        foreach (DataGridViewRow r in dgvRowView.SelectedRows)
                        {
                            Guid RowID = (Guid)r.Cells["RowID"].Value;
                            RowInfo row_info = new RowInfo();
                            if (!fill_RowInfo(r, RowID, ref row_info))
                            {
                                row_info.ID = RowID;
                                row_info.TypeName = rowTypeName;
                            }
                            selRowInfo.Add((IRowInfo)row_info);
                        }
                        return selRowInfo;
                    }
                    //ricavi elenco delle righe selezionate e suo contenuto.
                }
                else
                {
                    Guid RowID = SelectedRowID;
                    if (RowID != Guid.Empty)
                    {
                        RowInfo row_info = new RowInfo();
                        // With false, if SelectedRowID's row is not the single selected row, the
                        // first grid row supplies the document fields.
                        if (!fill_RowInfo(RowID, ref row_info, false))
                        {
                            row_info.ID = RowID;
                            row_info.TypeName = rowTypeName;
                        }
                        List<IRowInfo> _selectedRows = new List<IRowInfo>();
                        _selectedRows.Add((IRowInfo)row_info);
                        return _selectedRows;
                    }
                    else
                        return new List<IRowInfo>();
                }
            }

        }

        /// <summary>
        /// Copies document id, type, description and row description from the bound DataRowView
        /// when the view has those columns. It sets the type and id last and returns true for any
        /// non-null row.
        /// </summary>
        private bool fill_RowInfo(DataGridViewRow dgvr, Guid rowID, ref RowInfo row_info)
        {
            if (dgvr == null)
                return false;

            // A row view may lack the document columns, and a row may have no document (DBNull).
            DataColumnCollection columns = ((DataRowView)dgvr.DataBoundItem).Row.Table.Columns;
            if (columns.Contains("DocumentID") && dgvr.Cells["DocumentID"].Value is Guid documentID)
            {
                row_info.DocumentID = documentID;
            }
            if (columns.Contains("Document_TypeName"))
            {
                // A DBNull cell turns into an empty string here.
                row_info.DocumentTypeName = dgvr.Cells["Document_TypeName"].Value.ToString();
            }
            if (columns.Contains("Document_Description"))
            {
                row_info.DocumentBrief = dgvr.Cells["Document_Description"].Value.ToString();
            }
            if (columns.Contains("Row_Description"))
            {
                row_info.Brief = dgvr.Cells["Row_Description"].Value.ToString();
            }
            row_info.TypeName = rowTypeName;
            row_info.ID = rowID;
            return true;
        }

        /// <summary>
        /// Chooses which grid row supplies the details. It first uses the single selected row when
        /// its RowID equals rowID. Otherwise each loop returns on its first pass, so the first
        /// selected row (or the first grid row) is used whatever its RowID, and the id is then
        /// overwritten with rowID. It returns false only when that collection is empty.
        /// </summary>
        private bool fill_RowInfo(Guid rowID, ref RowInfo row_info, bool useSelectedRows)
        {
            if (dgvRowView.SelectedRows.Count == 1)
            {
                if ((Guid)dgvRowView.SelectedRows[0].Cells["RowID"].Value == rowID)
                {
                    DataGridViewRow dgvr = dgvRowView.SelectedRows[0];
                    return fill_RowInfo(dgvr, rowID, ref row_info);
                }
            }

            if (useSelectedRows)
            {
                foreach (DataGridViewRow dgvr in dgvRowView.SelectedRows)
                {
                    return fill_RowInfo(dgvr, rowID, ref row_info);
                }
            }
            else
            {
                foreach (DataGridViewRow dgvr in dgvRowView.Rows)
                {
                    return fill_RowInfo(dgvr, rowID, ref row_info);
                }
            }
            return false;
        }

        /// <summary>
        /// Ritorna la selezione attuale
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public Guid SelectedRowID
        {
            // Returns the empty Guid before initialization and unless exactly one grid row is
            // selected. Otherwise it parses the RowID value's text as a Guid.
            get
            {
                if (!inited)
                    return Guid.Empty;
                if (dgvRowView.SelectedRows.Count == 1)
                {
                    DataRowView dr = (DataRowView)dgvRowView.SelectedRows[0].DataBoundItem;
                    return new Guid(dr["RowID"].ToString());
                }
                return Guid.Empty;
            }

        }

        #endregion

        #region Metodi
        public override void Init(IGUIManager guiManager, IDocumentManager manager)
        {
            // Attaches the managers only; no row type is set, so nothing is loaded.
            base.Init(guiManager, manager);
        }

        /// <summary>
        /// consente di associare un GUIManager a questo controllo
        /// </summary>
        /// <param name="GUIManager"></param>
        /// <param name="manager"></param>
        /// <param name="RowType">Imposta il tipo di riga da ottenere tramite il manager</param>
        public void Init(IGUIManager guiManager, IDocumentManager manager, string RowType)
        {
            base.Init(guiManager, manager);
            rowTypeName = RowType;
            // InitData loads data only if RowType is non-blank and the manager is present.
            InitData();
        }

        /// <summary>
        /// consente di associare un GUIManager a questo controllo
        /// </summary>
        /// <param name="GUIManager"></param>
        /// <param name="manager"></param>
        /// <param name="RowType">Imposta il tipo di riga da ottenere tramite il manager</param>
        public void Init(IGUIManager guiManager, IDocumentManager manager, string RowType, IFDFilter Filters)
        {
            // Same as the five-argument overload with no resource manager.
            Init(guiManager, manager, RowType, Filters, null);
        }



        /// <summary>
        /// consente di associare un GUIManager a questo controllo
        /// </summary>
        /// <param name="GUIManager"></param>
        /// <param name="Manager"></param>
        /// <param name="RowType">Imposta il tipo di riga da ottenere tramite il manager</param>
        public void Init(IGUIManager guiManager, IDocumentManager manager, string RowType, IFDFilter Filters, FDComponentResourceManager resources)
        {
            base.Init(guiManager, manager);
            interfaceResources_ = resources;
            rowTypeName = RowType;
            filters = Filters;
            // The OK buttons get the GUI manager only after the data has been loaded.
            InitData();
            okButtons1.GUIManager = guiManager;
        }

        /// <summary>
        /// Inizializza il grid se abbiamo aggiunto tutti i parametri
        /// </summary>
        void InitData()
        {
            // Both a row type and a manager are needed, since RefreshData queries Manager.RowView
            // with the type name.
            if (string.IsNullOrWhiteSpace(rowTypeName) || Manager == null) return;
            RefreshData(false);
            if (!string.IsNullOrWhiteSpace(SettingsFile))
            {
               
            }

            // Called after binding so the pane and buttons reflect the current ExtraInfo and
            // ShowButtons.
            AlignButtons();
            // Set after RefreshData returns, including when RefreshData returned early for a
            // missing RowID column.
            inited = true;
            if (multiSelect)
            {
                CreateMenuSelect();
            }
        }

        private void CreateMenuSelect()
        {
            // Items are added only to a menu the grid already has; with no ContextMenuStrip,
            // nothing is created.
            ContextMenuStrip cm = this.dgvRowView.ContextMenuStrip;
            if (cm == null)
                return;
            if (tsiSeparator == null)
            {
                tsiSeparator = new ToolStripSeparator();
                int idx = cm.Items.Add(tsiSeparator);
            }
            if (tsiSelectAll == null)
            {
                tsiSelectAll = cm.Items.Add(Resource.SELECT_ALL);
                tsiSelectAll.Click += TsiSelectAll_Click;
            }
            if (tsiDeSelectAll == null)
            {
                tsiDeSelectAll = cm.Items.Add(Resource.DESELECT_ALL);
                tsiDeSelectAll.Click += TsiDeSelectAll_Click;
            }
        }

        private void TsiDeSelectAll_Click(object sender, EventArgs e)
        {
            DeSelectAll();
        }

        private void TsiSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        /// <summary>
        /// Aggiorna la griglia
        /// </summary>
        public void RefreshData(bool preserveSettings)
        {
            // With preserveSettings, the grid's current layout is captured before rebinding and
            // reapplied afterwards, so a refresh keeps user column order and sizes.
            string currSettings = string.Empty;
            if (preserveSettings)
            {
                currSettings = dgvRowView.GetSettings();
            }

            if (filters == null || filters.IsEmpty)
            {
                sourceView = Manager.RowView(rowTypeName);
            }
            else
            {
                sourceView = Manager.RowView(rowTypeName, filters);
            }

            // Every selection path reads RowID, so a view without it is not bound. The grid keeps
            // its previous DataSource, and inited is cleared.
            if (!sourceView.Table.Columns.Contains("RowID"))
            {
                inited = false;
                return;
            }

            if (showlSelectCheckBox && multiSelect)
            {
                if (!sourceView.Table.Columns.Contains(CONST_SELECTCOLUMNNAME))
                {
                    // Added to the view's own table once; later refreshes of the same table find
                    // it already there.
                    DataColumn dc = sourceView.Table.Columns.Add(CONST_SELECTCOLUMNNAME, typeof(bool));
                    dc.Caption = "    ";
                }
            }

            dgvRowView.DataSource = sourceView;

            // A fresh layout puts the checkbox column first with a blank header, then captions
            // each column from field_map or from the manager's default language.
            if (!preserveSettings)
            {
                if (showlSelectCheckBox && multiSelect)
                {
                    dgvRowView.Columns[CONST_SELECTCOLUMNNAME].DisplayIndex = 0;
                    dgvRowView.Columns[CONST_SELECTCOLUMNNAME].HeaderText =" ";
                }

                foreach (DataGridViewColumn col in dgvRowView.Columns)
                {
                    if (field_map != null)
                    {
                        if (field_map.ContainsKey(col.Name))
                        {
                            col.HeaderText = field_map[col.Name];
                            continue;
                        }
                    }
                    ColumnHelper.CheckGridColumn(col, this.Manager.Default_Language_System);
                }
            }
            else
            {
                dgvRowView.LoadSettings(currSettings);
            }
        }

        public void RefreshData()
        {
            // The parameterless form always preserves the current grid layout.
            RefreshData(true);
        }

        #endregion

        #region Eventi anonimi
        private void dgvRowView_DoubleClick(object sender, EventArgs e)
        {
            if (!multiSelect)
                this.cmdChoose_Click(sender, e);
        }


        /// <summary>
        /// Multi-select mode reads SelectedRows (which rebuilds the list on each access) and
        /// reports only its first entry, doing nothing when it is empty. Single-select mode needs
        /// exactly one selected grid row and builds the RowInfo from its cells.
        /// </summary>
        private void cmdChoose_Click(object sender, EventArgs e)
        {
            if (multiSelect)
            {
                //ricavi elenco delle righe selezionate e suo contenuto.
                if (SelectedRows == null) return;
                if (SelectedRows.Count == 0) return;
                RowInfo ri = (RowInfo)SelectedRows[0];

                OK_Fire?.Invoke(ri);

                return;
            }

            if (dgvRowView.SelectedRows.Count == 1)
            {
                DataRowView drv = (DataRowView)dgvRowView.SelectedRows[0].DataBoundItem;
                Guid rowID = new Guid(drv["RowID"].ToString());
                string rowDescr = string.Empty;
                if (drv.Row.Table.Columns.Contains("Row_Description"))
                {
                    rowDescr = drv["Row_Description"].ToString();
                }

                Guid docID = Guid.Empty;
                // When the column exists, its value must be a valid Guid string. A DBNull cell
                // (a row with no document) leaves the empty Guid.
                if (drv.Row.Table.Columns.Contains("DocumentID") && drv["DocumentID"] != DBNull.Value)
                {
                    docID = new Guid(drv["DocumentID"].ToString());

                }

                string docType = string.Empty;

                if (drv.Row.Table.Columns.Contains("Document_TypeName"))
                {

                    docType = drv["Document_TypeName"].ToString();
                }

                string docDescr = string.Empty;
                if (drv.Row.Table.Columns.Contains("Document_Description"))
                {
                    docDescr = drv["Document_Description"].ToString();
                }




                if (docID == Guid.Empty || docType == string.Empty)
                {

                }
                // Description fallback: Row_Description if non-blank, else Document_Description,
                // else the RowID text. For example, a blank row description and a document
                // description "Invoice" give "Invoice".
                if (string.IsNullOrWhiteSpace(rowDescr))
                {
                    if (string.IsNullOrWhiteSpace(docDescr))
                        rowDescr = rowID.ToString();
                    else
                        rowDescr = docDescr;
                }

                RowInfo ri = new RowInfo(rowID, this.rowTypeName, rowDescr, docID, docType, docDescr);



                OK_Fire?.Invoke(ri);
            }
        }




        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Raised only when someone has subscribed.
            if (Cancel_Fire != null)
                Cancel_Fire();
        }



        #endregion

        /// <summary>
        /// This is the handler wired to the grid's DoubleClick. It confirms the row as OK would,
        /// but only in single-select mode.
        /// </summary>
        private void dgvRowView_DoubleClick_1(object sender, EventArgs e)
        {
            if (!multiSelect)
                cmdChoose_Click(sender, e);
        }

        private void dgvRowView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

        }

        /// <summary>
        /// These members pass straight through to the grid's own settings handling.
        /// </summary>
        public void LoadSettings(string settings)
        {
            this.dgvRowView.LoadSettings(settings);
        }
        public string GetSettings()
        {
            return this.dgvRowView.GetSettings();
        }

        public void LoadSettings()
        {
            this.dgvRowView.LoadSettings();
        }

        public string SettingsFile
        {
            get => this.dgvRowView.SettingsFile;
            set
            {
                this.dgvRowView.SettingsFile = value;
            }
        }

        /// <summary>
        /// Refresh requests from the grid are ignored until initialization, then rebind while
        /// keeping the current layout.
        /// </summary>
        private void dgvRowView_OnRefresh(object sender, EventArgs e)
        {
            if (inited)
                RefreshData(true);
        }
        internal static bool DesignTimeMode { get; set; }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // A blank search box does nothing.
            if (!string.IsNullOrWhiteSpace(textBoxSearch.Text))
            {
                SearchNextInDataGridView(textBoxSearch.Text);
            }
        }
        /// <summary>
        /// Row of the last match; the next search resumes after it, so repeated clicks step through
        /// matches.
        /// </summary>
        DataGridViewRow lastRow = null;
        /// <summary>
        /// Scans every cell's text for a case-sensitive substring match, starting after lastRow.
        /// For example, with rows A, B, C, lastRow B and a match only in A: C is examined, nothing
        /// matches, lastRow is reset, and the recursive call from the top finds A. The recursive
        /// call has searchFromStart set, so when nothing matches anywhere the search stops after
        /// that second pass.
        /// </summary>
        private void SearchNextInDataGridView(string text)
        {
            bool startSearch = false;
            bool found = false;
            bool searchFromStart = false;
            //determina quale riga sarà la prossima riga successiva a quella correntemente selezionata.
            if (lastRow == null)
            {
                searchFromStart = true;
                startSearch = true;
            }

            // Rows up to and including lastRow are skipped. If lastRow is no longer among the
            // grid's rows, nothing is searched on this pass and the search starts again from the top.
            foreach (DataGridViewRow r in dgvRowView.Rows)
            {
                if (!startSearch)
                {
                    if (r.Equals(lastRow))
                    {
                        startSearch = true;
                        continue;
                    }
                }
                if (startSearch)
                {
                    // found means at least one row after lastRow was examined, whether or not it
                    // matched.
                    found = true;
                    foreach (DataGridViewCell c in r.Cells)
                    {
                        if (c.Value != null)
                        {                                                     
                            if (c.Value.ToString().Contains(text))
                            {
                               
                                lastRow = r;
                                // In multi-select mode earlier selections are kept, so each match
                                // adds to the selection.
                                if (!MultiSelect)
                                {
                                    dgvRowView.ClearSelection();
                                }
                                dgvRowView.Rows[r.Index].Selected= true;                                
                                // Scrolls so the matching row is the first one displayed.
                                dgvRowView.FirstDisplayedScrollingRowIndex = r.Index;
                                return;
                            }
                        }
                    }
                }
            }
            if ((found || lastRow != null) && !searchFromStart)
            {
                lastRow = null;
                SearchNextInDataGridView(text);
            }
        }
    }
}
