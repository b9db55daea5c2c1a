/*
 * A WinForms user control that turns a JSON table description (header and row structures) plus the
 * matching JSON report data into a DataGridView, and decorates each cell from extra-cell presets,
 * notes, rules, normative ranges and saved colours. The caller fills the public fields and then
 * calls InitTable. Outside select mode, InitTable also docks a set of cell editors around the
 * grid, and every grid selection change pushes the selected cell's JCellTagEx into those editors.
 * Rule-list events and the IMEITable* interface methods highlight cells by code: they act locally
 * or forward to TableSelectable or TableInformer when the codes name another report or table.
 * SelectedColorCell keeps each highlighted cell's previous colour so it can be restored. The Save
 * button and the grid's reset command write panel sizes back into the JSON and persist Table and
 * rpt_info, and CleanResources tears everything down.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.SELROTRO;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.JSON;
using IXRIFEN.BLL.GridHelpers;
using IXRIFEN.DockPanelTheme;
using IXRIFEN.ReportPartExtender;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Resource = IXRIFEN.Resources.IXRIFEN.GUI.Helper.FormReportPreview.Resource;
using MessageBox = System.Windows.Forms.MessageBox;

namespace IXRIFEN.GUI.Helper
{
    public partial class TableControl : UserControl, IMEITableInfo, IMEITableSelectable, IMEITableCellSelected
    {
        /// <summary>
        /// Lazily built view over the "IXRIFEN_THDATA_TYPE" enumerator table, sorted on Value so
        /// DataView.Find can search it; it stays null until the first GetTherapyTypeDescription
        /// call and is disposed in CleanResources.
        /// </summary>
        private DataView dvTherapyValues = null;
        /// <summary>
        /// Lazily built, Value-sorted view over the "IXRIFEN_PRESET_DRAROLIO_DATA" enumerator
        /// table, filled on the first GetDRAROLIOTypeDescription call.
        /// </summary>
        private DataView dvDRAROLIOValues = null;
        /// <summary>
        /// Raised only in select mode, from Dgr_new_CellDoubleClick, with a FullCellAdress built
        /// from this control's ReportCode and the selected cell tag's piece, table, row and header
        /// codes.
        /// </summary>
        public event EventHandler<FullCellAdress> OnSelectCell;
        /// <summary>
        /// Raised by the OK button and by every cell double click (Dgr_new_CellDoubleClick1),
        /// carrying the result of GetLastSelectedCell after last_selected_cell has been updated.
        /// </summary>
        public event EventHandler<IMEISelectedCell> OnCellSelect;

        /// <summary>
        /// Drops the control's references and disposes what it owns so that a closed table page
        /// keeps nothing alive. Every step either null-checks or assigns null, so a second call
        /// finds the fields empty and skips them. Editors that expose CleanResources get that call
        /// before Dispose so they can release their own state first.
        /// </summary>
        public void CleanResources() {
            if (this.masks_ != null)
            {
                this.masks_.Clear();
                this.masks_ = null;
            }

            dvTherapyValues?.Dispose();
            dvTherapyValues = null;
            dvDRAROLIOValues?.Dispose();
            dvDRAROLIOValues = null;

            this.ReportCellChooser = null;
            this.DocumentControl = null;

            this.TableInformer = null;
            this.TableSelectable = null;
            this.TableCellSelectedInformer = null;
            this.TablePageSelector = null;
            this.dgr_new = null;
            
            // Walks each event's invocation list and unsubscribes every delegate, so outside
            // subscribers are no longer referenced from this control; GetInvocationList returns a
            // snapshot, which lets the loop change the event while iterating.
            if (this.OnSelectCell != null) { foreach (var d in OnSelectCell.GetInvocationList()) OnSelectCell -= d as EventHandler<FullCellAdress>; }
            if (this.OnCellSelect != null) { foreach (var d in OnCellSelect.GetInvocationList()) OnCellSelect -= d as EventHandler<IMEISelectedCell>; }

            // Outside select mode the grid control was added to dc_grid's Controls in InitTable,
            // and WinForms moves a control to its new parent on Add, so the grid lives inside this
            // dock content.
            if (this.dc_grid != null) { this.dc_grid.Dispose(); this.dc_grid = null; }            
            if (this.dc_MaskControl != null) { this.dc_MaskControl.Dispose(); this.dc_MaskControl = null; }
            if (this.maskEditor != null) { this.maskEditor.Dispose(); this.maskEditor = null; }
           
            if (this.normativeEditor != null) { this.normativeEditor.Dispose(); this.normativeEditor = null; }
            
            if (this.ruleListControl != null)
            {              
                this.ruleListControl = null;
            }

            if (this.extraAddressControl != null)
            {                
                this.extraAddressControl.CleanResources();
                this.extraAddressControl.Dispose(); this.extraAddressControl = null;
            }

            if (this.ExtraCellFullEditor != null)
            {
                this.ExtraCellFullEditor.CleanResources();
                this.ExtraCellFullEditor.Dispose();
                this.ExtraCellFullEditor = null;
            }

            if (this.commentEditor != null)
            {
                this.commentEditor.CleanResources();
                this.commentEditor.Dispose(); this.commentEditor = null;
            }
            
            this.Manager = null;
            this.GUIManager = null;
            this.Table = null;
            this.report_template = null;
            this.rpt_info = null;
            this.rule_document = null;
            this.json_settings_LORRANIA_REPORT_TABLE = null;
            this.JTable_Struct = null;
            this.jelem_struct_root = null;
            this.jelem_data_root = null;

            // In select mode no dock content is created and the grid stays a direct child of
            // panelData, so it is detached from panelData before it is disposed.
            if (this.tpl_grid != null)
            {
                this.panelData.Controls.Remove(this.tpl_grid);
                this.tpl_grid.Dispose();
                this.tpl_grid = null;
            }
            
            // The colour, note and normative-colour helpers are created in the field initialisers,
            // so they exist even when InitTable was never called; each is cleaned and disposed,
            // then nulled.
            if (this.GridCollors != null)
            {
                this.GridCollors.CleanResources();
                this.GridCollors.Dispose();
                this.GridCollors = null;
            }

            if (this.GridNotes != null)
            {
                this.GridNotes.CleanResources();
                this.GridNotes.Dispose();
                this.GridNotes = null;
            }

            if (this.GridNormColors != null)
            {
                this.GridNormColors.CleanResources();
                this.GridNormColors.Dispose();
                this.GridNormColors = null;
            }
            
            // Unlike clearSelectedCells, this only empties the highlight map and does not paint
            // the saved colours back, since the grid is gone by this point.
            if (SelectedColorCell != null)
            {
                SelectedColorCell.Clear();
                SelectedColorCell = null;
            }
        }

        /// <summary>
        /// Format lookup used by getCellDisplayFormat; every case there reads only key 0, whatever
        /// data type it is formatting, and falls back to its own default when the map is null or
        /// lacks that key.
        /// </summary>
        private Dictionary<int, string> masks_ = null;
        /// <summary>
        /// Handed to commentEditor and ExtraCellFullEditor when InitTable builds them, so it must
        /// be assigned before InitTable to reach those editors.
        /// </summary>
        public IDocumentControl DocumentControl = null;
        
        /// <summary>
        /// Used for the dock theme, the enumerator lookups behind the therapy and DRAROLIO
        /// descriptions, fetching the chosen SELROTRO row, and loading or creating the rule
        /// document.
        /// </summary>
        public IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        /// <summary>
        /// The table row being shown; InitTable casts it to Row to reach its document and rpt_info,
        /// its JSystemSettings receives the serialised settings JSON on save or reset, and cell
        /// references are resolved against it.
        /// </summary>
        public LORRANIA_REPORT_TABLE Table = null;
        public BELLERIA.BLL.Objects.PRIVONEX.Document report_template = null;
        /// <summary>
        /// The entry at index 0 of the table document's PRIVONEXCollection, assigned in InitTable
        /// when Table is set; SaveTableSettings and Tpl_grid_On_ResetSettings return at once while
        /// it is null.
        /// </summary>
        public PRIVONEX rpt_info = null;
        /// <summary>
        /// Loaded on demand by loadRuleDocumentInterract, which may ask the user to create one; it
        /// supplies both the rule list (BRARELOR_ITEMCollection) and the normatives
        /// (BRARELOR_NORMCollection).
        /// </summary>
        public BELLERIA.BLL.Objects.BRARELOR.Document rule_document = null;
        /// <summary>
        /// Per-cell saved colours looked up by piece, table, header and row code; InitTable applies
        /// them last, so they override the grey lock and normative colours.
        /// </summary>
        public GridCollor GridCollors = new GridCollor();
        /// <summary>
        /// Per-cell notes looked up by the four codes; a found note is appended to the tooltip and
        /// stored in the cell tag's Note.
        /// </summary>
        public GridNotes GridNotes = new GridNotes();
        /// <summary>
        /// Normative ranges per cell; InitTable consults it only when its Initialized flag is set.
        /// </summary>
        public GridNormColor GridNormColors = new GridNormColor();
        /// <summary>
        /// Table-level settings element holding HeaderWidths, HeaderHeights, RowWidths and
        /// RowHeights; when null, the save, reset and size-sync paths create it as a
        /// "REPORT_TABLE_SETTINGS" root before writing to it, and its JSON is what
        /// Table.JSystemSettings stores.
        /// </summary>
        public JsonableElement json_settings_LORRANIA_REPORT_TABLE = null;

        /// <summary>
        /// Compared with incoming report codes in the select, deselect and summary methods; a blank
        /// incoming report code is treated as this report.
        /// </summary>
        public string ReportCode = string.Empty;
        public string PieceCode = string.Empty;
        public string TableCode = string.Empty;
        public string TableCaption = string.Empty;
        public string ReportCaption = string.Empty;
        /// <summary>
        /// Fallback for GetCellSummary when the requested cell lies in another report or table.
        /// </summary>
        public IMEITableInfo TableInformer = null;
        /// <summary>
        /// Receives SelectCell, SelectCellEx, DeSelectCell and ClearSelection calls for cells
        /// outside this table; when it is null, such calls are dropped.
        /// </summary>
        public IMEITableSelectable TableSelectable = null;
        public IMEITableCellSelected TableCellSelectedInformer = null;

        /// <summary>
        /// Asked to bring this table's page forward when the rule list raises ActivateMe.
        /// </summary>
        public IMEITablePageSelector TablePageSelector = null;

        public IRaldeVikCellChooser ReportCellChooser = null;


        /// <summary>
        /// The DataGridView inside tpl_grid; InitTable puts a JsonableElement row structure in each
        /// row Tag and a JCellTagEx in the Tag of each cell of a row that found its data, and later
        /// handlers cast those tags directly.
        /// </summary>
        private DataGridView dgr_new = null;
        /// <summary>
        /// The table structure element, assigned in InitTable only when at least one structure row
        /// finds its data row; summaries, size saving, reset and the missing-row removal all read
        /// it.
        /// </summary>
        public JsonableElement JTable_Struct = null;
        public IXRIFENTableGrid tpl_grid = null;

        /// <summary>
        /// Whole structure and data roots; save and reset serialise them into rpt_info's
        /// PreparedJSONStruct and PreparedJSONReport.
        /// </summary>
        public JsonableElement jelem_struct_root = null;
        public JsonableElement jelem_data_root = null;

        /// <summary>
        /// Must be chosen before InitTable. When true, no dock editors are built, the OK button is
        /// shown, a double click raises OnSelectCell, and selection changes are ignored.
        /// </summary>
        public bool SelectMode = false;
        public string SelectPiece = string.Empty;
        public string SelectTable = string.Empty;

        public bool Inited = false;

        /// <summary>
        /// Editors and their dock contents exist only when InitTable ran outside select mode; every
        /// handler that touches them checks for null first.
        /// </summary>
        private RulesList ruleListControl = null;
        private ExtraCellReAddress extraAddressControl = null;
        private ExtraCellFull ExtraCellFullEditor = null;
        private CommentEditor commentEditor = null;
        private NormativeEditor normativeEditor = null;
        private Masks4All maskEditor = null;

        private FormDockContentBase dc_full_extracell = null;
        private FormDockContentBase dc_rule = null;
        private FormDockContentBase dc_excelPos = null;
        private FormDockContentBase dc_ExtraComment = null;
        private FormDockContentBase dc_grid = null;
        private FormDockContentBase dc_NormativeEditor = null;
        private FormDockContentBase dc_MaskControl = null;

        /// <summary>
        /// The cell tag last confirmed by a double click or the OK button; GetLastSelectedCell
        /// builds its answer from it.
        /// </summary>
        private JCellTagEx last_selected_cell = null;

        /// <summary>
        /// Maps each highlighted cell to the background it had before highlighting. A key's
        /// presence means the cell is highlighted, and a cell is added only once, so a second
        /// highlight cannot overwrite the first saved colour.
        /// </summary>
        private Dictionary<DataGridViewCell, Color> SelectedColorCell = new Dictionary<DataGridViewCell, Color>();

        public TableControl()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Manager, Table, report_template, SelectMode and json_settings_LORRANIA_REPORT_TABLE must be
        /// set before this call. Manager is used at once for the theme, and SelectMode decides
        /// whether the dock editors exist.
        /// </summary>
        public void InitTable(JsonableElement tableElement_struct, JsonableElement pieceElement_struct,JsonableElement j_data_root_elem, JsonableElement jelem_struct_root_, JsonableElement table_rule_element)
        {
            // The dock panel takes its theme from the current Manager before any dock content is
            // shown in it.
            panelData.Theme = ThemeGetter.GetActualTheme(this.Manager);

            // The OK button appears only in select mode. Save is shown and enabled in either mode
            // only when both report_template and Table are set; otherwise the designer state
            // stays, which has Save visible but disabled.
            if (SelectMode)
            {
                this.okButtons1.ButtonOKVisible = true;
                this.okButtons1.ButtonOKEnabled = true;
                if (this.report_template != null && this.Table != null)
                {
                    this.okButtons1.ButtonSaveAndCloseVisible = false;
                    this.okButtons1.ButtonSaveVisible = true;
                    this.okButtons1.ButtonSaveEnabled = true;
                }
            }
            else
            {
                this.okButtons1.ButtonOKVisible = false;
                this.okButtons1.ButtonOKEnabled = false;
                if (this.report_template != null && this.Table != null)
                {
                    this.okButtons1.ButtonSaveAndCloseVisible = false;
                    this.okButtons1.ButtonSaveVisible = true;
                    this.okButtons1.ButtonSaveEnabled = true;
                }
            }

            if (Table != null)
            {               
                // Walks from the table row to its document, casts that to the PRIVONEX document
                // type and takes the first PRIVONEX entry; with no Table, rpt_info keeps whatever
                // the caller assigned, and saving stays off while it is null.
                this.rpt_info = ((Table as Row).Document as BELLERIA.BLL.Objects.PRIVONEX.Document).PRIVONEXCollection[0, true];
            }

            IXRIFENTableGrid tpl_gr = null;
            Control tpl = null;

            // A new grid is created on every call and first parented to panelData; reset requests
            // from the grid's own settings menu go to Tpl_grid_On_ResetSettings.
            this.tpl_grid = new IXRIFENTableGrid();
            this.tpl_grid.UseHTML = false;
            this.tpl_grid.AllowResetSettings = true;
            this.tpl_grid.On_ResetSettings += new EventHandler(this.Tpl_grid_On_ResetSettings);
            this.panelData.Controls.Add(this.tpl_grid);
            this.tpl_grid.Dock = DockStyle.Fill;

            tpl_gr = this.tpl_grid;
            dgr_new = tpl_gr.DataGridView;
            tpl = tpl_gr;

            // The grid tag receives its table element only in the non-select branch below; in
            // select mode it is still created but not attached to the grid.
            RaldeVikGrid.grid_tag_data grid_tag = new RaldeVikGrid.grid_tag_data();

            tpl.Dock = DockStyle.Fill;

            // Piece and table codes come from the structure elements and are stamped onto every
            // cell tag further down, so they must match the codes used by notes, colours and
            // normatives.
            string piec_code = pieceElement_struct.PropertiesDictionary["Code"].Value.ToString();
            string table_code = tableElement_struct.PropertiesDictionary["Code"].Value.ToString();

            TableCode = table_code;
            PieceCode = piec_code;
            TableCaption = tableElement_struct.PropertiesDictionary["Name"].Value.ToString();

            this.jelem_data_root = j_data_root_elem;
            this.jelem_struct_root = jelem_struct_root_;

            // Builds the docked workspace: the grid as the document pane and six editors as bottom
            // auto-hide panes. Each editor's OnShow is wired to a handler that re-reads the
            // selected cell, so an editor refreshes itself when it slides into view.
            if (!SelectMode)
            {
                dc_grid = new FormDockContentBase();
                // Adding the grid here moves it out of panelData and into the document pane.
                dc_grid.Controls.Add(tpl);
                dc_grid.HideOnClose = true;
                dc_grid.CloseButtonVisible = false;
                dc_grid.Text = tableElement_struct.PropertiesDictionary["Name"].Value.ToString();
                dc_grid.Show(panelData, WeifenLuo.WinFormsUI.Docking.DockState.Document);

                TextBox tb = new TextBox();

                dc_ExtraComment = new FormDockContentBase();
                dc_ExtraComment.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPComment;
                commentEditor = new IXRIFEN.GUI.Helper.CommentEditor();
                commentEditor.Dock = DockStyle.Fill;
                commentEditor.DocumentControl = this.DocumentControl;
                dc_ExtraComment.Controls.Add(commentEditor);
                dc_ExtraComment.HideOnClose = true;

                dc_ExtraComment.Text = "Коментарии";
                dc_ExtraComment.HideOnClose = true;
                dc_ExtraComment.CloseButtonVisible = false;
                dc_ExtraComment.Show(panelData, WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide);
                ((IMEIExtraCellEditor)commentEditor).OnShow += new EventHandler(this.FormTablePreview_OnShowCommentEditor);

                
                
                grid_tag.tableElement = tableElement_struct;
                dgr_new.Tag = grid_tag;

                // The rule list gets this control as ActiveSelectControl and TableInformer, so the
                // formula cells it names are highlighted and described through this control's
                // IMEITable* methods, which route them locally or onward.
                dc_rule = new FormDockContentBase();
                dc_rule.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPRule;
                ruleListControl = new RulesList();
                ruleListControl.ActiveSelectControl = this;
                ruleListControl.ClearSelection += RuleListControl_ClearSelection;
                ruleListControl.OneCellSelect += RuleListControl_OneCellSelect;
                ruleListControl.OneCellDeSelect += RuleListControl_OneCellDeSelect;
                ruleListControl.Dock = DockStyle.Fill;
                ruleListControl.TableInformer = this;
                ruleListControl.TableCellSelectedInformer = this.TableCellSelectedInformer;
                ruleListControl.ActivateMe += new EventHandler(this.RuleListControl_ActivateMe);
                ruleListControl.ReportCellChooser = this.ReportCellChooser;
                dc_rule.Controls.Add(ruleListControl);
                dc_rule.HideOnClose = true;
                dc_rule.Text = "Формулы (Правила)";
                dc_rule.HideOnClose = true;
                dc_rule.CloseButtonVisible = false;
                dc_rule.Show(panelData, WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide);
                ((IMEIExtraCellEditor)ruleListControl).OnShow += new EventHandler(this.ruleListControl_OnShow);
                ruleListControl.OneCellSelectEx += new EventHandler<KeyValuePair<OneFormulaItem, Color>>(this.RuleListControl_OneCellSelectEx);

                dc_excelPos = new FormDockContentBase();
                dc_excelPos.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPReAddressExcel;
                extraAddressControl = new IXRIFEN.GUI.Helper.ExtraCellReAddress();
                extraAddressControl.Dock = DockStyle.Fill;
                dc_excelPos.Controls.Add(extraAddressControl);
                dc_excelPos.HideOnClose = true;
                dc_excelPos.Text = "Переадресация ячейки Excel";
                dc_excelPos.HideOnClose = true;
                dc_excelPos.CloseButtonVisible = false;
                dc_excelPos.Show(panelData, WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide);
                ((IMEIExtraCellEditor)extraAddressControl).OnShow += new EventHandler(this.FormTablePreview_OnShow);
                ((IMEIExtraCellEditor)extraAddressControl).OnExtraCellCreated += new ExtraCellEvent(this.FormTablePreview_OnExtraCellCreated);

                dc_full_extracell = new FormDockContentBase();
                dc_full_extracell.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPExtraCell;
                ExtraCellFullEditor = new IXRIFEN.GUI.Helper.ExtraCellFull();
                ExtraCellFullEditor.Dock = DockStyle.Fill;
                ExtraCellFullEditor.DocumentControl = this.DocumentControl;
                dc_full_extracell.Controls.Add(ExtraCellFullEditor);
                dc_full_extracell.HideOnClose = true;
                dc_full_extracell.Text = "Расширенное управление ячейкой (тип данных, предустановленное и прочее)";
                dc_full_extracell.HideOnClose = true;
                dc_full_extracell.CloseButtonVisible = false;
                dc_full_extracell.Show(panelData, WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide);
                ((IMEIExtraCellEditor)ExtraCellFullEditor).OnShow += new EventHandler(this.FormTablePreview_OnShowExtraCellFullEditor);
                ((IMEIExtraCellEditor)this.ExtraCellFullEditor).OnExtraCellCreated += new ExtraCellEvent(this.FormTablePreview_OnExtraCellCreated);

                dc_NormativeEditor = new FormDockContentBase();
                dc_NormativeEditor.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTNormativeSet;
                normativeEditor = new NormativeEditor();
                normativeEditor.Dock = DockStyle.Fill;
                dc_NormativeEditor.Controls.Add(normativeEditor);
                dc_NormativeEditor.HideOnClose = true;
                dc_NormativeEditor.Text = "Нормативные показатели";
                dc_NormativeEditor.CloseButtonVisible = false;
                dc_NormativeEditor.Show(panelData, WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide);
                ((IMEIExtraCellEditor)normativeEditor).OnShow += new EventHandler(this.NormativeEditor_OnShow);
                normativeEditor.GetNormativeCollection += new EventHandler<bool>(this.NormativeEditor_GetNormativeCollection);

                // Unlike the other editors, the mask editor is initialised at once for the whole
                // table (with a null cell), and only InitEx is called on it later.
                dc_MaskControl = new FormDockContentBase();
                dc_MaskControl.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MaskEdit;
                maskEditor = new Masks4All();
                maskEditor.Dock = DockStyle.Fill;
                dc_MaskControl.Controls.Add(maskEditor);
                dc_MaskControl.HideOnClose = true;
                dc_MaskControl.Text = "Маски ввода всей таблицы";
                dc_MaskControl.CloseButtonVisible = false;
                dc_MaskControl.Show(panelData, WeifenLuo.WinFormsUI.Docking.DockState.DockBottomAutoHide);
                maskEditor.Init(null, this.Table);
                maskEditor.OnShow += new EventHandler(this.MaskEditor_OnShow);
            }

            // One grid column per header structure, skipping Numeration headers. The row loop
            // below skips the same headers, which keeps its col counter equal to the grid column
            // index. The column Tag keeps the header element, and its value type and display
            // format come from the header DataType and DataExcelMask; a value of 3 with a blank
            // mask and no masks_[0], for example, yields a decimal column formatted "0.0000%".
            foreach (JsonableElement item in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
            {
                if ((int)item.PropertiesDictionary["HeaderType"].Value == (int)enumIXRIFEN_COLUMN_TYPE.Numeration) continue;

                DataGridViewColumn new_col = new DataGridViewColumn();               
                new_col.HeaderText = item.PropertiesDictionary["Name"].Value.ToString();
                new_col.ToolTipText = item.PropertiesDictionary["Note"].Value.ToString();
                new_col.Tag = item;               
                DataGridViewCell cell_1 = new DataGridViewTextBoxCell();

                string masform_ = item.PropertiesDictionary["DataExcelMask"].Value.ToString();
                int val = (int)item.PropertiesDictionary["DataType"].Value;

                new_col.ValueType = getCellTypeOf(val);
                string mask_ = this.getCellDisplayFormat(val, masform_);
                if (!string.IsNullOrWhiteSpace(mask_))
                {
                    new_col.DefaultCellStyle.Format = mask_;
                    cell_1.Style.Format = mask_;
                }
                new_col.CellTemplate = cell_1;
                new_col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgr_new.Columns.Add(new_col);
            }

            // Finds the data table with this table's code inside the data piece that has this
            // piece's code. The outer loop stops at the first matching piece, but the inner loop
            // has no break, so the last table with the code wins. When nothing matches, piece
            // stays null, and the row loop reads its collections, so matching data must exist.
            JsonableElement piece = null;
            
            foreach (JsonableElement item in j_data_root_elem.CollectionsDictionary["RALDEVIK_PIECE"].Items)
            {
                if (item.PropertiesDictionary["Code"].Value.ToString() == pieceElement_struct.PropertiesDictionary["Code"].Value.ToString())
                {
                    foreach (JsonableElement iTable in item.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                    {
                        if (iTable.PropertiesDictionary["Code"].Value.ToString() == tableElement_struct.PropertiesDictionary["Code"].Value.ToString())
                        {
                                piece = iTable;                          
                        }
                    }
                    break;
                }
            }

            // The row-type menu entry stays visible only when the structure has at most one row.
            if (tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items.Count() > 1)
            {
                this.ToolStripMenuItemRowType.Visible = false;
            }

            // One grid row per row structure, whose Tag keeps the structure element. Only the
            // first data row with the same Code fills it (see the break after the column loop); a
            // structure row with no data row stays with untagged cells left at their defaults.
            foreach (JsonableElement item in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
            {
                DataGridViewRow row = dgr_new.Rows[dgr_new.Rows.Add()];
                row.HeaderCell.Value = item.PropertiesDictionary["Name"].Value.ToString();
                row.Tag = item;

                int col = 0;
                foreach (JsonableElement rowVal in piece.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                {
                    // The column counter restarts for every data row considered, although only the
                    // matching one advances it.
                    col = 0;
                    if (rowVal.Code == item.PropertiesDictionary["Code"].Value.ToString())
                    {
                        JTable_Struct = tableElement_struct;                       

                        foreach (JsonableElement headers in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                        {
                            enumIXRIFEN_COLUMN_TYPE htype = (enumIXRIFEN_COLUMN_TYPE)(int)headers.PropertiesDictionary["HeaderType"].Value;
                            
                            if (htype == enumIXRIFEN_COLUMN_TYPE.Numeration) continue;
                            
                            // Every cell of a matched row starts read-only, and nothing in this
                            // loop makes it editable again; Predefined columns are greyed, while
                            // the rest get the column context menu and a 0 in place of a missing
                            // value.
                            row.Cells[col].ReadOnly = true;
                            if(htype== enumIXRIFEN_COLUMN_TYPE.Predefined)
                            {
                                row.Cells[col].Style.BackColor = Color.LightGray;
                            }
                            else
                            {                                
                                row.Cells[col].ContextMenuStrip = this.contextMenuStripColumns;
                                if (row.Cells[col].Value == null) row.Cells[col].Value = 0;
                            }

                            string headercode_ = headers.PropertiesDictionary["Code"].Value.ToString();
                            string rowcode_ = item.PropertiesDictionary["Code"].Value.ToString();

                            row.Cells[col].ToolTipText = headers.PropertiesDictionary["Note"].Value.ToString() + Environment.NewLine + item.PropertiesDictionary["Note"].Value.ToString();

                            // The data row keeps one property per header code; the tag wraps that
                            // property, so the editors and the preset code below write straight
                            // into the report JSON.
                            JsonableProperty jprop = rowVal.PropertiesDictionary[headercode_] as JsonableProperty;
                            JCellTagEx ctag = new JCellTagEx(jprop);
                            // Starts as String and is replaced either by the extra cell's DataType
                            // or, when there is no extra cell, by the header's DataType.
                            JCellTagEx.JCellTag_enum_ValueType cell_type = JCellTagEx.JCellTag_enum_ValueType.String;

                            bool bTherapy=false;

                            // A positive TherapyPresetData on the header makes the cell show that
                            // therapy type's name from the enumerator lookup; an unknown value
                            // shows an empty string.
                            int? thtype = (int?)headers.GetPropertyValue("TherapyPresetData");

                            if (thtype.HasValue && thtype.Value>0)
                            {
                                bTherapy = true;
                                row.Cells[col].Value = GetTherapyTypeDescription(thtype.Value);
                            }
                            
                            bool ExtraCellExists = false;

                            // The row's extra-cell structure for this header, if any, overrides
                            // the cell type and may supply a preset value and a display mask; its
                            // element is kept on the tag as JsonExtraCell.
                            if (item.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"))
                            {
                                JsonableElement XCellStruct = JSONHelper.FindElementOneLevel(item.CollectionsDictionary["LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"], "LORRANIA_REPORT_ROW_EXTRACELL_STRUCT", "HeaderCode", headercode_) as JsonableElement;

                                if (XCellStruct != null)
                                {
                                    ctag.JsonExtraCell = XCellStruct;    
                                    ExtraCellExists = true;
                                    cell_type = (JCellTagEx.JCellTag_enum_ValueType)XCellStruct.PropertiesDictionary["DataType"].Value;
                                    object isPreset = XCellStruct.PropertiesDictionary["PresetValue"].Value;
                                    string isMask = XCellStruct.PropertiesDictionary["DataExcelMask"].Value.ToString();

                                    // The DRAROLIO preset type is read from the extra cell and,
                                    // when present and not -1, takes precedence over PresetValue
                                    // as described below.
                                    int? drarolio_preset_type = (int?)XCellStruct.GetPropertyValue("DRAROLIOPresetData");
                                    // An DRAROLIO preset of -1 means none. Any other DRAROLIO preset wins
                                    // over PresetValue, and its description is shown instead.
                                    if (drarolio_preset_type.HasValue && drarolio_preset_type.Value!=-1)
                                    {
                                        row.Cells[col].Value=GetDRAROLIOTypeDescription(drarolio_preset_type.Value);
                                    }
                                    else
                                    if (isPreset != null)
                                    {
                                        // A PresetValue is always shown; outside Predefined
                                        // columns it also seeds the JSON value when that is still
                                        // null. In both cases cell_type becomes NoData, which the
                                        // next check turns into a locked, grey cell.
                                        if (htype == enumIXRIFEN_COLUMN_TYPE.Predefined)
                                        {
                                            row.Cells[col].Value = isPreset;
                                        }
                                        else
                                        {
                                            row.Cells[col].Value = isPreset;
                                            if (jprop.Value == null) jprop.Value = isPreset;
                                        }
                                        cell_type = JCellTagEx.JCellTag_enum_ValueType.NoData;
                                    }
                                    // NoData comes either from the preset above or from the extra
                                    // cell's own DataType, which is what the lock menu command
                                    // writes.
                                    if (cell_type == JCellTagEx.JCellTag_enum_ValueType.NoData)
                                    {
                                        row.Cells[col].ReadOnly = true;
                                        row.Cells[col].Style.BackColor = Color.LightGray;
                                    }

                                    // A non-blank extra-cell mask sets the cell's value type from
                                    // the extra DataType first; for the format, an extra DataType
                                    // of -1 or int.MinValue (the value the unlock command writes)
                                    // falls back to the header's DataType. For example, extra
                                    // DataType int.MinValue, header DataType 0 and mask "0,00"
                                    // give a string value type and the format "0.00".
                                    if (!string.IsNullOrWhiteSpace(isMask))
                                    {
                                        int tmp_cel_tp = (int)XCellStruct.PropertiesDictionary["DataType"].Value;
                                        row.Cells[col].ValueType = getCellTypeOf(tmp_cel_tp);

                                        if (tmp_cel_tp == -1 || tmp_cel_tp == int.MinValue) tmp_cel_tp = (int)headers.PropertiesDictionary["DataType"].Value;
                                        string mask_ = this.getCellDisplayFormat(tmp_cel_tp, isMask);
                                        row.Cells[col].Style.Format = mask_;
                                    }
                                }
                            }

                            // A note-cell structure for this header replaces the tooltip with its
                            // Note, and the tag keeps that Note property as CellCommentJson for
                            // the comment editor.
                            if (item.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_ROW_NOTECELL_STRUCT"))
                            {
                                JsonableElement XCellStruct = JSONHelper.FindElementOneLevel(item.CollectionsDictionary["LORRANIA_REPORT_ROW_NOTECELL_STRUCT"], "LORRANIA_REPORT_ROW_NOTECELL_STRUCT", "HeaderCode", headercode_) as JsonableElement;
                                if (XCellStruct != null)
                                {
                                    row.Cells[col].ToolTipText = XCellStruct.PropertiesDictionary["Note"].Value.ToString();
                                    ctag.CellCommentJson = XCellStruct.PropertiesDictionary["Note"];
                                }
                            }

                            if (!ExtraCellExists) cell_type = (JCellTagEx.JCellTag_enum_ValueType)(int)headers.PropertiesDictionary["DataType"].Value;

                            // Sets the JSON property's runtime type from the resolved cell type;
                            // NoData and any type not listed leave the property's type as it was.
                            switch (cell_type)
                            {
                                case JCellTagEx.JCellTag_enum_ValueType.Decimal:
                                    jprop.ValueType = typeof(decimal);
                                    break;
                                case JCellTagEx.JCellTag_enum_ValueType.Date:
                                    jprop.ValueType = typeof(DateTime);
                                    break;
                                case JCellTagEx.JCellTag_enum_ValueType.DateTime:
                                    jprop.ValueType = typeof(DateTime);
                                    break;
                                case JCellTagEx.JCellTag_enum_ValueType.Percent:
                                    jprop.ValueType = typeof(decimal);
                                    break;
                                case JCellTagEx.JCellTag_enum_ValueType.String:
                                    jprop.ValueType = typeof(string);
                                    break;
                                case JCellTagEx.JCellTag_enum_ValueType.Time:
                                    jprop.ValueType = typeof(DateTime);
                                    break;
                            }
                            
                            if (htype != enumIXRIFEN_COLUMN_TYPE.Predefined)
                            {
                                if (cell_type != JCellTagEx.JCellTag_enum_ValueType.NoData)
                                {
                                    if (row.Cells[col].Value == null)
                                    {
                                        row.Cells[col].Value = jprop.Value;
                                        row.Cells[col].Value = 0;
                                    }                                    
                                }                                
                            }

                            // Looks up rule entries for this header and row by type. "Rule" and
                            // "Block" entries lock and grey the cell, and a "Norm" entry changes
                            // nothing here. jelem is reset before each search, so only the "Block"
                            // result reaches ctag.Rules below.
                            JsonableElement jelem = null;
                            if (table_rule_element != null)
                            {
                                jelem = JSONHelper.FindElementEx(table_rule_element, "LORRANIA_REPORT_RULE", new string[] { "Header", "Row", "Type" }, new string[] { headercode_, rowcode_, "Rule" }) as JsonableElement;
                                if (jelem != null)
                                {
                                    row.Cells[col].ReadOnly = true;
                                    row.Cells[col].Style.BackColor = Color.LightGray;
                                }

                                jelem = null;
                                jelem = JSONHelper.FindElementEx(table_rule_element, "LORRANIA_REPORT_RULE", new string[] { "Header", "Row", "Type" }, new string[] { headercode_, rowcode_, "Norm" }) as JsonableElement;
                                if (jelem != null)
                                {
                                }

                                jelem = null;
                                jelem = JSONHelper.FindElementEx(table_rule_element, "LORRANIA_REPORT_RULE", new string[] { "Header", "Row", "Type" }, new string[] { headercode_, rowcode_, "Block" }) as JsonableElement;
                                if (jelem != null)
                                {
                                    row.Cells[col].ReadOnly = true;
                                    row.Cells[col].Style.BackColor = Color.LightGray;
                                }
                            }
                            
                            // The tag collects the cell's coordinates and state. PathNote is taken
                            // from the tooltip built so far, before the GridNotes note is
                            // appended, which is why SetCellComment later joins PathNote and Note
                            // separately.
                            row.Cells[col].Tag = ctag;
                            if (jelem != null) ctag.Rules.Add(jelem);
                            (row.Cells[col].Tag as JCellTagEx).PathNote = row.Cells[col].ToolTipText;
                            (row.Cells[col].Tag as JCellTagEx).PieceCode = piec_code;
                            (row.Cells[col].Tag as JCellTagEx).TableCode = table_code;
                            (row.Cells[col].Tag as JCellTagEx).HeaderCode = headercode_;
                            (row.Cells[col].Tag as JCellTagEx).RowCode = rowcode_;                            
                            (row.Cells[col].Tag as JCellTagEx).CellValueType = cell_type;
                            (row.Cells[col].Tag as JCellTagEx).ActiveMask = row.Cells[col].Style.Format;
                            // A stored note for these four codes is appended to the tooltip and
                            // remembered on the tag.
                            string note = GridNotes.GetCellNote(piec_code, table_code, headercode_, rowcode_);
                            if (!string.IsNullOrWhiteSpace(note))
                            {
                                row.Cells[col].ToolTipText = row.Cells[col].ToolTipText + Environment.NewLine + note;
                                (row.Cells[col].Tag as JCellTagEx).Note = note;
                            }

                            // Normative colouring: a null value with a non-zero ApprovedValue is
                            // OrangeRed. Otherwise the value is checked with ValueIsNormal, giving
                            // OrangeRed plus underline when it fails and LightGreen when it
                            // passes. Convert.ToDecimal turns a null value into 0, so a null value
                            // with ApprovedValue 0 is checked as 0. Both the tooltip and PathNote
                            // get the approved value as a prefix.
                            if (GridNormColors.Initialized)
                            {
                                GridNormItem itm = GridNormColors.GetCellNorm(piec_code, table_code, headercode_, rowcode_);
                                if (itm != null)
                                {
                                    if (jprop.Value == null && itm.ApprovedValue != 0)
                                    {
                                        row.Cells[col].Style.BackColor = System.Drawing.Color.OrangeRed;
                                    }
                                    else
                                    {
                                        if (!itm.ValueIsNormal(Convert.ToDecimal(jprop.Value)))
                                        {
                                            row.Cells[col].Style.BackColor = System.Drawing.Color.OrangeRed;
                                            Font fnt = new Font(dgr_new.DefaultCellStyle.Font, FontStyle.Underline);
                                            row.Cells[col].Style.Font = fnt;
                                        }
                                        else row.Cells[col].Style.BackColor = System.Drawing.Color.LightGreen;
                                    }
                                    row.Cells[col].ToolTipText = "Предполагаемое значение: " + itm.ApprovedValue.ToString() + Environment.NewLine + row.Cells[col].ToolTipText;
                                    (row.Cells[col].Tag as JCellTagEx).PathNote = "Предполагаемое значение: " + itm.ApprovedValue.ToString() + Environment.NewLine + (row.Cells[col].Tag as JCellTagEx).PathNote;
                                }
                            }

                            // A saved colour is applied last and wins over the grey lock and
                            // normative colours; the tag keeps it in ColorValue.
                            System.Nullable<Color> cc = GridCollors.GetCellColor(piec_code, table_code, headercode_, rowcode_);
                            if (cc.HasValue)
                            {
                                row.Cells[col].Style.BackColor = cc.Value;
                                (row.Cells[col].Tag as JCellTagEx).ColorValue = cc;
                            }

                            // Advanced only for non-Numeration headers, matching the
                            // column-building loop.
                            col++;
                        }
                        break;
                    }
                }
            }

            // Size sync between the table structure and the stored settings. bInputIsEmpty is set
            // when the structure has a non-blank HeaderHeights, and bBaseIsEmpty when the settings
            // element has one. Exactly one side having sizes causes a copy to the other side; when
            // both or neither have them, nothing is copied.
            bool bInputIsEmpty = false;
            bool bBaseIsEmpty = false;

            if (tableElement_struct.PropertiesDictionary.ContainsKey("HeaderHeights"))
            {
                if (tableElement_struct.PropertiesDictionary["HeaderHeights"].Value != null && !string.IsNullOrWhiteSpace(tableElement_struct.PropertiesDictionary["HeaderHeights"].Value.ToString()))
                {
                    bInputIsEmpty = true;
                }
            }

            if (this.json_settings_LORRANIA_REPORT_TABLE != null)
            {
                if (this.json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary.ContainsKey("HeaderHeights"))
                {
                    if (this.json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["HeaderHeights"].Value != null && !string.IsNullOrWhiteSpace(this.json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["HeaderHeights"].Value.ToString()))
                    {
                        bBaseIsEmpty = true;
                    }
                }
            }

            // Only the settings carry sizes: all four size strings are copied into the structure,
            // so settings with HeaderHeights are expected to also hold HeaderWidths, RowWidths and
            // RowHeights.
            if (bBaseIsEmpty && !bInputIsEmpty)
            {
                string HeaderWidths_ = this.json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["HeaderWidths"].Value.ToString();
                string HeaderHeights_ = this.json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["HeaderHeights"].Value.ToString();

                string RowWidths_ = this.json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["RowWidths"].Value.ToString();
                string RowHeights_ = this.json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["RowHeights"].Value.ToString();

                IXRIFEN.Report.Helper.StaticHelpers.Add_or_Fill_jsonelement_sizes(tableElement_struct, HeaderWidths_, HeaderHeights_, RowWidths_, RowHeights_);

            }

            // Only the structure carries sizes: they are copied into the settings element, which
            // is created if needed, and the settings are saved to Table at once so the next load
            // finds both sides filled.
            if (bInputIsEmpty && !bBaseIsEmpty)
            {
                if(this.json_settings_LORRANIA_REPORT_TABLE== null)this.json_settings_LORRANIA_REPORT_TABLE = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, "REPORT_TABLE_SETTINGS");

                string HeaderWidths_ = tableElement_struct.PropertiesDictionary["HeaderWidths"].Value.ToString();
                string HeaderHeights_ = tableElement_struct.PropertiesDictionary["HeaderHeights"].Value.ToString();

                string RowWidths_ = tableElement_struct.PropertiesDictionary["RowWidths"].Value.ToString();
                string RowHeights_ = tableElement_struct.PropertiesDictionary["RowHeights"].Value.ToString();

                IXRIFEN.Report.Helper.StaticHelpers.Add_or_Fill_jsonelement_sizes(this.json_settings_LORRANIA_REPORT_TABLE, HeaderWidths_, HeaderHeights_, RowWidths_, RowHeights_);

                if (this.Table != null)
                {
                    this.Table.JSystemSettings = this.json_settings_LORRANIA_REPORT_TABLE.GetJSON();
                    this.Table.Save();
                }
            }


            // The grid wrapper is initialised after its rows and columns exist and the sizes have
            // been synchronised into the structure.
            tpl_gr.Init(tableElement_struct, pieceElement_struct);
            
            // In select mode both double-click handlers are attached, and the OnSelectCell one is
            // attached first; outside select mode only the handler that raises OnCellSelect runs.
            dgr_new.SelectionChanged += this.dgr_new_SelectionChanged;
            
            if (SelectMode)
            {
                this.dgr_new.CellDoubleClick += this.Dgr_new_CellDoubleClick;
            }
            this.dgr_new.CellDoubleClick += this.Dgr_new_CellDoubleClick1;

            // Runs the selection logic once so the editors show the initially selected cell
            // without waiting for a user click.
            dgr_new_SelectionChanged(dgr_new, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the Name of the therapy enumerator row whose Value equals the argument, or an
        /// empty string when there is none. The table is copied once into a DataView sorted on
        /// Value, because DataView.Find searches the sort key and returns -1 when it finds nothing.
        /// </summary>
        private string GetTherapyTypeDescription(int value)
        {
            if (dvTherapyValues == null)
            {
                DataTable dt = this.Manager.EnumeratorToDataTable("IXRIFEN_THDATA_TYPE", true).Copy();
                dvTherapyValues = new DataView(dt);
                dvTherapyValues.Sort = "Value";
            }

            int idx = dvTherapyValues.Find(value);
            if (idx >= 0)
            {
                return dvTherapyValues[idx]["Name"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same lookup as for therapy types, over the DRAROLIO preset list.
        /// </summary>
        private string GetDRAROLIOTypeDescription(int value)
        {
            if (dvDRAROLIOValues == null)
            {
                DataTable dt = this.Manager.EnumeratorToDataTable("IXRIFEN_PRESET_DRAROLIO_DATA", true).Copy();
                dvDRAROLIOValues = new DataView(dt);
                dvDRAROLIOValues.Sort = "Value";
            }

            int idx = dvDRAROLIOValues.Find(value);
            if (idx >= 0)
            {
                return dvDRAROLIOValues[idx]["Name"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Handles the grid's reset-settings command: clears the stored sizes in the table
        /// structure and in the settings element, which is created if needed. It then saves the
        /// settings to Table, saves both prepared JSON texts to rpt_info and tells the user to
        /// reload. Nothing happens while rpt_info is null.
        /// </summary>
        private void Tpl_grid_On_ResetSettings(object sender, EventArgs e)
        {
            if (this.rpt_info == null) return;
            
            string colwidth = tpl_grid.GetColumnPanelWidths();
            string colheights = tpl_grid.GetColumnPanelHeights();
            string rowwidth = tpl_grid.GetRowPanelWidths();
            string rowheights = tpl_grid.GetRowPanelHeights();

           
            IXRIFEN.Report.Helper.StaticHelpers.ResetJsonElementSizes(this.JTable_Struct);

            if (this.json_settings_LORRANIA_REPORT_TABLE == null)
            {
                this.json_settings_LORRANIA_REPORT_TABLE = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, "REPORT_TABLE_SETTINGS");
            }

            IXRIFEN.Report.Helper.StaticHelpers.ResetJsonElementSizes(this.json_settings_LORRANIA_REPORT_TABLE);

            this.Table.JSystemSettings = this.json_settings_LORRANIA_REPORT_TABLE.GetJSON();
            this.Table.Save();
            
            this.rpt_info.PreparedJSONStruct = this.jelem_struct_root.GetJSON();
            this.rpt_info.PreparedJSONReport = this.jelem_data_root.GetJSON();
            // Both this reset and SaveTableSettings stamp PreparedDT ten minutes past the current
            // local time.
            this.rpt_info.PreparedDT = DateTime.Now.AddMinutes(10);

            this.rpt_info.Save();
            
            MessageBox.Show(Resource.RELOAD_REPORT);
        }
        /// <summary>
        /// Refreshes the mask editor for the selected cell when its pane is shown; it does nothing
        /// when no cell is selected or the cell's references cannot be resolved.
        /// </summary>
        private void MaskEditor_OnShow(object sender, EventArgs e)
        {
            if (this.maskEditor != null)
            {
                JCellTagEx cell = this.GetSelectedCell;
                if (cell == null) return;
                maskEditor.InitEx(cell);
            }
        }
        /// <summary>
        /// The normative editor asks for its collection through this event and gets it by
        /// assignment; the bool argument is not read. Fetching the collection may prompt to create
        /// the rule document.
        /// </summary>
        private void NormativeEditor_GetNormativeCollection(object sender, bool e)
        {            
            normativeEditor.NormativeCollection = this.getNormativeCollection();
        }

        /// <summary>
        /// On the first show the normative editor is fully initialised with the GUI manager, Table
        /// and norm collection; later shows only switch it to the selected cell.
        /// </summary>
        private void NormativeEditor_OnShow(object sender, EventArgs e)
        {
            if (this.normativeEditor != null)
            {
                JCellTagEx cell = this.GetSelectedCell;
                if (cell == null) return;
                if (!normativeEditor.Initialized)
                {
                    normativeEditor.InitNE(this.GUIManager, cell, Table, this.getNormativeCollection());
                }
                else
                {
                    normativeEditor.InitEx(cell);
                }                
            }
        }

        private void RuleListControl_ActivateMe(object sender, EventArgs e)
        {
            if (TablePageSelector != null) TablePageSelector.ActivateTablePage( this.PieceCode, this.TableCode);
        }

        /// <summary>
        /// Ignores header clicks, whose row or column index is negative, and tagless cells. It
        /// takes the tag of the clicked cell rather than the selection, then reports it through
        /// OnCellSelect.
        /// </summary>
        private void Dgr_new_CellDoubleClick1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (this.dgr_new.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
            {

                this.last_selected_cell = this.dgr_new.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as JCellTagEx;
                OnCellSelect?.Invoke(this, this.GetLastSelectedCell());
            }
        }

        /// <summary>
        /// The rule-list handlers turn formula items into calls on this control's
        /// IMEITableSelectable methods, which choose between a local cell and TableSelectable.
        /// </summary>
        private void RuleListControl_OneCellDeSelect(object sender, OneFormulaItem e)
        {
            DeSelectCell(e.ReportCode, e.PieceCode, e.TableCode, e.RowCode, e.HeaderCode);
        }
       
        private void RuleListControl_OneCellSelectEx(object sender, KeyValuePair<OneFormulaItem, Color> e)
        {
            SelectCellEx(e.Key.ReportCode, e.Key.PieceCode, e.Key.TableCode, e.Key.RowCode, e.Key.HeaderCode, e.Value);
        }
        /// <summary>
        /// When the rules pane is shown, loads the rule collection, which can prompt to create the
        /// rule document, and opens the list at the selected cell's row and header codes and IDs.
        /// </summary>
        private void ruleListControl_OnShow(object sender, EventArgs e)
        {
            if (this.ruleListControl != null)
            {
                JCellTagEx cell = this.GetSelectedCell;
                if (cell == null) return;

                ruleListControl.GUIManager = this.GUIManager;
                ruleListControl.Table = this.Table;
                ruleListControl.InitRC(this.getRulesCollection(), cell.RowCode,cell.HeaderCode, cell.CellReferences.RowID, cell.CellReferences.HeaderID);           
            }
        }
        private void RuleListControl_OneCellSelect(object sender, OneFormulaItem e)
        {
            SelectCell(e.ReportCode, e.PieceCode, e.TableCode, e.RowCode, e.HeaderCode);
        }

        /// <summary>
        /// Tag of the first selected cell, or null when nothing is selected or the cell has no tag.
        /// </summary>
        public JCellTagEx GetActiveCellTagEx()
        {
            if (this.dgr_new.SelectedCells != null && this.dgr_new.SelectedCells.Count > 0)
            {
                if (dgr_new.SelectedCells[0].Tag != null)
                {
                    return dgr_new.SelectedCells[0].Tag as JCellTagEx;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search: the first row whose structure Code equals RowCode, then the first cell in
        /// it whose tag's HeaderCode matches; null when either is missing. It casts every row Tag
        /// it visits and each cell Tag in the matched row.
        /// </summary>
        private DataGridViewCell getLocalCellByCodes(string HeaderCode, string RowCode)
        {
            foreach (DataGridViewRow row in dgr_new.Rows)
            {
                string rCode = ((row.Tag as JsonableElement).PropertiesDictionary["Code"].Value.ToString());
                if (rCode == RowCode)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if ((cell.Tag as JCellTagEx).HeaderCode == HeaderCode) { return cell; }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A clear request from the rule list resets the highlights here and, through
        /// TableSelectable, in the other tables too.
        /// </summary>
        private void RuleListControl_ClearSelection(object sender, EventArgs e)
        {
            this.ClearSelection();
            if (TableSelectable != null) TableSelectable.ClearSelection();
        }

        /// <summary>
        /// Paints every highlighted cell back to its saved colour, then empties the map so later
        /// highlights start fresh.
        /// </summary>
        private void clearSelectedCells()
        {
            if (SelectedColorCell.Count > 0)
            {
                foreach (KeyValuePair<DataGridViewCell, Color> item in SelectedColorCell)
                {
                    item.Key.Style.BackColor = item.Value;
                }
                SelectedColorCell.Clear();
            }
        }
        
        /// <summary>
        /// Select-mode double click: reports the first selected cell, not the clicked one, as a
        /// FullCellAdress. It casts the tag directly, so the cell must carry a JCellTagEx.
        /// </summary>
        private void Dgr_new_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SelectMode)
            {
                var g = sender as DataGridView;
                if (g.SelectedCells.Count > 0)
                {
                    var cell = g.SelectedCells[0];
                    if (cell == null) return;
                    JCellTagEx tag = (JCellTagEx)cell.Tag;
                    if (this.OnSelectCell != null)
                    {
                        this.OnSelectCell(this, new FullCellAdress(ReportCode, tag.PieceCode, tag.TableCode, tag.RowCode, tag.HeaderCode));
                    }
                }
            }
        }

        /// <summary>
        /// Chooses a display format from a data-type number and a mask. 0: a blank mask takes
        /// masks_[0], otherwise commas become dots ("#,##0,00" becomes "#.##0.00"). 1 and 5: a
        /// blank mask takes masks_[0] or the current culture's short date (plus short time for 1),
        /// and a given mask is kept as is. 3: like 0 but defaults to "0.0000%". 4 and 6: the mask
        /// is ignored; only masks_[0] or empty. Any other value returns the mask or empty.
        /// </summary>
        private string getCellDisplayFormat(int int_frm, string frmt)
        {
            switch (int_frm)
            {
                case 0:
                    if (string.IsNullOrWhiteSpace(frmt))
                    {
                        if (masks_ != null && masks_.ContainsKey(0))
                        {
                            frmt = masks_[0];
                        }
                    }
                    else
                    {
                        frmt = frmt.Replace(",", ".");
                    }
                    return frmt;
                case 1:
                    if (string.IsNullOrWhiteSpace(frmt))
                    {
                        if (masks_ != null && masks_.ContainsKey(0))
                        {
                            frmt = masks_[0];
                        }
                        else
                            frmt = DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
                    }
                    return frmt;
                case 3:
                    if (string.IsNullOrWhiteSpace(frmt))
                    {
                        if (masks_ != null && masks_.ContainsKey(0))
                        {
                            frmt = masks_[0];
                        }
                        else
                            frmt = "0.0000%";
                    }
                    else
                    {
                        return frmt.Replace(",", ".");
                    }
                    return frmt;
                case 4:
                    if (masks_ != null && masks_.ContainsKey(0))
                    {
                        frmt = masks_[0];
                        return frmt;
                    }
                    return string.Empty;
                case 5:
                    if (string.IsNullOrWhiteSpace(frmt))
                    {
                        if (masks_ != null && masks_.ContainsKey(0))
                        {
                            frmt = masks_[0];
                        }
                        else
                            frmt = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                    }
                    return frmt;
                case 6:
                    if (masks_ != null && masks_.ContainsKey(0))
                    {
                        frmt = masks_[0];
                        return frmt;
                    }
                    return string.Empty;
                default:
                    if (!string.IsNullOrWhiteSpace(frmt))
                    {
                        return frmt;
                    }
                    else
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Cell value type for the same numbers used by getCellDisplayFormat: 0 and 3 are decimal,
        /// 1 and 5 DateTime, 6 TimeSpan, and 4 and any other value string, including -1 and
        /// int.MinValue.
        /// </summary>
        private Type getCellTypeOf(int int_frm)
        {
            switch (int_frm)
            {
                case 0:
                    return typeof(decimal);                    
                case 1:
                    return typeof(DateTime);
                case 3:
                    return typeof(decimal);
                case 4:
                    return typeof(string);
                case 5:
                    return typeof(DateTime);
                case 6:
                    return typeof(TimeSpan);
                default:
                    return typeof(string);
            }
        }

        /// <summary>
        /// The next three handlers refresh their editor for the selected cell when its pane slides
        /// in, and skip when no cell resolves.
        /// </summary>
        private void FormTablePreview_OnShowCommentEditor(object sender, EventArgs e)
        {
            if (this.commentEditor != null)
            {
                JCellTagEx cell = this.GetSelectedCell;
                if (cell == null) return;
                commentEditor.InitEx(cell);
            }
        }

        private void FormTablePreview_OnShow(object sender, EventArgs e)
        {
            if (this.extraAddressControl != null)
            {                
                JCellTagEx cell = this.GetSelectedCell;
                if (cell == null) return;
                extraAddressControl.InitEx(cell);
            }
        }
        
        /// <summary>
        /// After an editor creates an extra cell, the whole selection logic is rerun so that every
        /// editor picks up the new state.
        /// </summary>
        private void FormTablePreview_OnExtraCellCreated(object sender, ExtraCellArgs e)
        {
            dgr_new_SelectionChanged(dgr_new, new EventArgs());
        }

        private void FormTablePreview_OnShowExtraCellFullEditor(object sender, EventArgs e)
        {
            if (this.ExtraCellFullEditor != null)
            {
                JCellTagEx cell = this.GetSelectedCell;
                if (cell == null) return;
                ExtraCellFullEditor.InitEx(cell);
            }          
        }
        /// <summary>
        /// First selected cell's tag with its database references loaded from Table on first use.
        /// It returns null when there is no grid or selection, or when the references cannot be
        /// read.
        /// </summary>
        private JCellTagEx GetSelectedCell
        {
            get
            {
                if (dgr_new == null) return null;
                else if (dgr_new.SelectedCells.Count > 0)
                {
                    DataGridViewCell cell = dgr_new.SelectedCells[0];
                    if (cell == null) return null;
                    else
                    {
                        JCellTagEx ctag = (JCellTagEx)cell.Tag;
                        if (ctag.CellReferences == null) ctag.ReadCellReferences(this.Table);
                        if (ctag.CellReferences == null) return null;
                        return ctag;
                    }
                }
                else return null;
            }
        }
        
        /// <summary>
        /// Pushes the newly selected cell into every editor that exists; in select mode it does
        /// nothing. The tag's references are resolved from Table once and the method stops if that
        /// fails. The rule list is refreshed only when its pane is visible and it was already
        /// initialised, so a plain selection never triggers the rule-document prompt. The normative
        /// editor is refreshed only while visible and is initialised on its first use.
        /// </summary>
        private void dgr_new_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectMode) return;
            var g = sender as DataGridView;

            if (g.SelectedCells.Count > 0)
            {
                var cell = g.SelectedCells[0];
                if (cell == null) return;

                JCellTagEx ctag = (JCellTagEx)cell.Tag;


                if (ctag.CellReferences == null) ctag.ReadCellReferences(this.Table);
                if (ctag.CellReferences == null) return;

                // The structure names a row that Table no longer has. On Yes, the row structure
                // with that code is removed from JTable_Struct and the structure JSON is saved to
                // rpt_info. The grid row stays until the report is reopened, and the editors are
                // not refreshed on that path.
                if (ctag.CellReferences.Row == null)
                {
                    if (MessageBox.Show("Строка отсутствует! Удалить из предустановленных данных?", "предупреждение", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        JsonableElement rd = null;
                        JsonableCollection rows = (JsonableCollection)this.JTable_Struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"];

                        foreach (JsonableElement rowpart in this.JTable_Struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
                        {

                            if (rowpart.PropertiesDictionary["Code"].Value.ToString() == ctag.RowCode)
                            {
                                rd = rowpart;
                                break;
                            }
                        }

                        if (rd != null)
                        {
                            rows.RemoveItem(rd);
                            this.rpt_info.PreparedJSONStruct = this.jelem_struct_root.GetJSON();
                            this.rpt_info.Save();
                            return;
                        }
                    }
                }

                if (cell != null) SetCellComment(cell);
                if (this.maskEditor != null)
                {
                    maskEditor.InitEx(ctag);
                }

                if (this.extraAddressControl != null)
                {
                    extraAddressControl.InitEx(ctag);
                }
                if (this.ExtraCellFullEditor != null)
                {
                    ExtraCellFullEditor.InitEx(ctag);
                }
                if (this.commentEditor != null)
                {
                    commentEditor.InitEx(ctag);
                }
                if (this.ruleListControl != null && this.dc_rule.Visible && this.ruleListControl.Initialized)
                {
                    ruleListControl.GUIManager = this.GUIManager;
                    ruleListControl.Table = this.Table;
                    ruleListControl.InitRC(this.getRulesCollection(), ctag.RowCode, ctag.HeaderCode, ctag.CellReferences.RowID, ctag.CellReferences.HeaderID);
                }
                if (this.normativeEditor != null && this.normativeEditor.Visible)
                {
                    if (!normativeEditor.Initialized)
                    {
                        normativeEditor.InitNE(this.GUIManager, ctag, Table, this.getNormativeCollection());
                    }
                    normativeEditor.InitEx(ctag);
                }
            }            
        }

        /// <summary>
        /// Rule items of the rule document, loading it first when needed; null when it does not
        /// exist and the user declines to create it.
        /// </summary>
        private BRARELOR_ITEMCollection getRulesCollection()
        {
            if (this.rule_document == null)
            {
                this.loadRuleDocumentInterract(false);
            }
            if (this.rule_document != null)
            {
                return this.rule_document.BRARELOR_ITEMCollection;
            }
            else return null;
        }

        /// <summary>
        /// Rebuilds the tooltip as PathNote plus Note, so a note is not appended twice on repeated
        /// selection, and outside select mode mirrors it into the comment editor's text box.
        /// </summary>
        private void SetCellComment(DataGridViewCell cell)
        {
            DataGridView g = cell.DataGridView;
            JCellTagEx ctag = (JCellTagEx)cell.Tag;
            string note = ctag.PathNote + Environment.NewLine + ctag.Note;
            cell.ToolTipText = note;
            if (cell != null && !this.SelectMode)
            {
                commentEditor.TextBoxComment.Text = note;                
            }
        }

        /// <summary>
        /// Applies sizes stored in the table structure to the grid panels: column sizes only when
        /// both widths and heights are non-blank, row sizes likewise; missing keys count as blank.
        /// </summary>
        private void revert_sizes_fromJSON()
        {
            if (JTable_Struct == null) return;

            string headerwidths = string.Empty, headerheigths = string.Empty, rowwidths = string.Empty, rowheights = string.Empty;

            if (JTable_Struct.PropertiesDictionary.ContainsKey("HeaderWidths"))
            {
                headerwidths = JTable_Struct.PropertiesDictionary["HeaderWidths"].Value.ToString();
            }

            if (JTable_Struct.PropertiesDictionary.ContainsKey("HeaderHeights"))
            {
                headerheigths = JTable_Struct.PropertiesDictionary["HeaderHeights"].Value.ToString();
            }

            if (JTable_Struct.PropertiesDictionary.ContainsKey("RowWidths"))
            {
                rowwidths = JTable_Struct.PropertiesDictionary["RowWidths"].Value.ToString();
            }

            if (JTable_Struct.PropertiesDictionary.ContainsKey("RowHeights"))
            {
                rowheights = JTable_Struct.PropertiesDictionary["RowHeights"].Value.ToString();
            }

            if (!string.IsNullOrWhiteSpace(headerwidths) && !string.IsNullOrWhiteSpace(headerheigths))
            {
                tpl_grid.SetColumnPanelSizes(headerwidths, headerheigths);
            }

            if (!string.IsNullOrWhiteSpace(rowwidths) && !string.IsNullOrWhiteSpace(rowheights))
            {
                tpl_grid.SetRowPanelSizes(rowwidths, rowheights);
            }
        }

        private void okButtons1_Save_Click(object sender, EventArgs e)
        {
            SaveTableSettings();            
        }

        /// <summary>
        /// Reads the grid's current column and row panel sizes, writes them into both the table
        /// structure and the settings element (created if needed), saves the settings to Table and
        /// the prepared JSON to rpt_info. Nothing is saved while rpt_info is null, and Table,
        /// JTable_Struct and both JSON roots must be set.
        /// </summary>
        private void SaveTableSettings()
        {
            if (this.rpt_info == null) return;

            string colwidth = tpl_grid.GetColumnPanelWidths();
            string colheights = tpl_grid.GetColumnPanelHeights();
            string rowwidth = tpl_grid.GetRowPanelWidths();
            string rowheights = tpl_grid.GetRowPanelHeights();
            
            IXRIFEN.Report.Helper.StaticHelpers.Add_or_Fill_jsonelement_sizes(this.JTable_Struct, colwidth, colheights, rowwidth, rowheights);

            if (this.json_settings_LORRANIA_REPORT_TABLE == null)
            {
                this.json_settings_LORRANIA_REPORT_TABLE = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, "REPORT_TABLE_SETTINGS");
                
            }

            IXRIFEN.Report.Helper.StaticHelpers.Add_or_Fill_jsonelement_sizes(this.json_settings_LORRANIA_REPORT_TABLE, colwidth, colheights, rowwidth, rowheights);

            this.Table.JSystemSettings = this.json_settings_LORRANIA_REPORT_TABLE.GetJSON();            
            this.Table.Save();            

            this.rpt_info.PreparedJSONStruct = this.jelem_struct_root.GetJSON();
            this.rpt_info.PreparedJSONReport = this.jelem_data_root.GetJSON();
            this.rpt_info.PreparedDT =DateTime.Now.AddMinutes(10);

            this.rpt_info.Save();            
        }
        
        /// <summary>
        /// Confirms the first selected cell through OnCellSelect; the control itself stays open.
        /// </summary>
        private void okButtons1_OK_Click(object sender, EventArgs e)
        {
            if (this.dgr_new.SelectedCells != null && this.dgr_new.SelectedCells.Count > 0)
            {
                if (dgr_new.SelectedCells[0].Tag != null)
                {
                    last_selected_cell = dgr_new.SelectedCells[0].Tag as JCellTagEx;
                    OnCellSelect?.Invoke(this, this.GetLastSelectedCell());
                }
            }

           
        }
        
        #region IMEITableInfo
        /// <summary>
        /// Local when the report code is blank or equal to ReportCode and the table code equals
        /// TableCode; the piece code is not compared. A local cell gives (report caption, table
        /// caption, short names, full names); other cells go to TableInformer, and without one four
        /// empty strings come back.
        /// </summary>
        public Tuple<string, string, string, string> GetCellSummary(string ReportCode,string PieceCode, string TableCode, string RowCode, string HeaderCode)
        {
            string rowNameOnly = string.Empty, headerNameOnly = string.Empty;
            string full_h = string.Empty, full_r = string.Empty;
            
            if (string.IsNullOrWhiteSpace(ReportCode) || ReportCode == this.ReportCode)
            {
                if (TableCode == this.TableCode)
                {
                    Tuple<string, string> cell = GetCellSummary(RowCode, HeaderCode);                   
                    Tuple<string, string, string, string> r = new Tuple<string, string, string, string>(this.ReportCaption, this.TableCaption, cell.Item1, cell.Item2);                    
                    return r;
                }
            }

            if (this.TableInformer != null) return this.TableInformer.GetCellSummary(ReportCode, PieceCode, TableCode, RowCode, HeaderCode);
            return new Tuple<string, string, string, string>(headerNameOnly, rowNameOnly, full_h, full_r);
        }

        /// <summary>
        /// Finds the header name (skipping Numeration headers) and the row name by code. Each short
        /// name is the text after the last '/' when that slash is past the first character:
        /// "A/B/Total" gives "Total", while "/X" stays "/X". It returns ("short header : short
        /// row", "full header : full row"), and a code that is not found leaves its part empty.
        /// </summary>
        public Tuple<string, string> GetCellSummary(string RowCode, string HeaderCode)
        {
            string preffix_h = string.Empty, preffix_r = string.Empty;
            string RowName = string.Empty, HeaderName = string.Empty, rowNameOnly=string.Empty, headerNameOnly=string.Empty;
            foreach (JsonableElement jeement in this.JTable_Struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
            {
                if ((int)jeement.PropertiesDictionary["HeaderType"].Value == (int)enumIXRIFEN_COLUMN_TYPE.Numeration) continue;
                string CodeInput = jeement.PropertiesDictionary["Code"].Value.ToString();
                if (CodeInput == HeaderCode)
                {
                    HeaderName = jeement.PropertiesDictionary["Name"].Value.ToString();
                    int sl = HeaderName.LastIndexOf('/');
                    if (sl > 0)
                    {                        
                        headerNameOnly = HeaderName.Substring(sl+1);
                    }
                    else
                    {
                        headerNameOnly = HeaderName;
                    }
                    break;
                }
            }
            
            foreach (JsonableElement jr in this.JTable_Struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
            {

                string CodeInput = jr.PropertiesDictionary["Code"].Value.ToString();

                if (CodeInput == RowCode)
                {
                    RowName = jr.PropertiesDictionary["Name"].Value.ToString();
                    int sl = RowName.LastIndexOf('/');
                    if (sl > 0)
                    {
                        rowNameOnly = RowName.Substring(sl + 1);
                    }
                    else
                    {
                        rowNameOnly = RowName;
                    }

                    break;
                }
            }

            preffix_h = headerNameOnly + " : " + rowNameOnly;
            preffix_r = HeaderName + " : " + RowName;

            return new Tuple<string, string> (preffix_h, preffix_r);
        }

        /// <summary>
        /// A cell belongs elsewhere when a non-blank report code differs from ReportCode or a
        /// non-blank table code differs from TableCode; blank codes mean this table. Foreign cells
        /// go to TableSelectable, or are dropped without it, and local ones are highlighted in the
        /// given colour.
        /// </summary>
        public void SelectCellEx(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode, Color set_color)
        {
            bool call_outher = false;
            if (!string.IsNullOrWhiteSpace(reportCode) && reportCode != this.ReportCode)
            {
                call_outher = true;
            }

            if (!call_outher)
            {
                if (!string.IsNullOrWhiteSpace(tableCode) && tableCode != this.TableCode)
                {
                    call_outher = true;
                }
            }

            if (call_outher)
            {
                if (TableSelectable != null) TableSelectable.SelectCellEx(reportCode, pieceCode, tableCode, rowCode, headerCode, set_color);
            }
            else
            {
                selecLocalCell(headerCode, rowCode, set_color);
            }
        }

        /// <summary>
        /// Same routing as SelectCellEx; local cells are highlighted in LightGreen.
        /// </summary>
        public void SelectCell(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode)
        {
            bool call_outher = false;
            if (!string.IsNullOrWhiteSpace(reportCode) && reportCode != this.ReportCode)
            {
                call_outher = true;
            }

            if (!call_outher)
            {
                if (!string.IsNullOrWhiteSpace(tableCode) && tableCode != this.TableCode)
                {
                    call_outher = true;
                }
            }

            if (call_outher)
            {
                if (TableSelectable != null) TableSelectable.SelectCell(reportCode, pieceCode, tableCode, rowCode, headerCode);
            }
            else
            {
                selecLocalCell(headerCode, rowCode);
            }
        }

        private void selecLocalCell(string headerCode, string rowCode)
        {
            selecLocalCell(headerCode, rowCode, Color.LightGreen);
        }

        /// <summary>
        /// Highlights a local cell and remembers its previous colour. A cell with no own BackColor
        /// (Color.Empty) records its column's default instead, so restoring gives a real colour. A
        /// cell that is already highlighted keeps both its current colour and the first saved one.
        /// </summary>
        private void selecLocalCell(string headerCode, string rowCode,Color set_color)
        {
            DataGridViewCell cell = getLocalCellByCodes(headerCode, rowCode);
            if (cell != null)
            {
                if (!SelectedColorCell.ContainsKey(cell))
                {
                    Color color = cell.Style.BackColor;
                    if (color.IsEmpty)
                    {
                        color = dgr_new.Columns[cell.ColumnIndex].DefaultCellStyle.BackColor;
                    }

                    cell.Style.BackColor = set_color;
                    SelectedColorCell.Add(cell, color);
                }
                else
                {
                    int nr9 = 0;
                }
            }
        }

        /// <summary>
        /// Same routing as SelectCell, undoing a highlight instead.
        /// </summary>
        public void DeSelectCell(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode)
        {
            bool call_outher = false;
            if (!string.IsNullOrWhiteSpace(reportCode) && reportCode != this.ReportCode)
            {
                call_outher = true;
            }

            if (!call_outher)
            {
                if (!string.IsNullOrWhiteSpace(tableCode) && tableCode != this.TableCode)
                {
                    call_outher = true;
                }
            }

            if (call_outher)
            {
                if (TableSelectable != null) TableSelectable.DeSelectCell(reportCode, pieceCode, tableCode, rowCode, headerCode);
            }
            else
            {
                deSelecLocalCell(headerCode, rowCode);
            }
        }

        /// <summary>
        /// Restores the saved colour and forgets the cell; a cell that was never highlighted is
        /// left untouched.
        /// </summary>
        private void deSelecLocalCell(string headerCode, string rowCode)
        {
            DataGridViewCell cell = getLocalCellByCodes(headerCode, rowCode);
            if (cell != null)
            {
                if (SelectedColorCell.ContainsKey(cell))
                {
                    cell.Style.BackColor = SelectedColorCell[cell];
                    SelectedColorCell.Remove(cell);
                }
                else
                {
                    int nr9 = 0;
                }
            }
        }

        /// <summary>
        /// Local only; RuleListControl_ClearSelection is the path that also clears other tables.
        /// </summary>
        public void ClearSelection()
        {
            clearSelectedCells();
        }

        /// <summary>
        /// Builds the selected-cell descriptor from last_selected_cell, filling a blank piece or
        /// table code with this control's codes; null when no cell was ever confirmed.
        /// </summary>
        public IMEISelectedCell GetLastSelectedCell()
        {
            if (this.last_selected_cell != null)
            {
                IXRIFENSelectedCell sc = new IXRIFENSelectedCell();
                sc.ReportCode = this.ReportCode;
                sc.PieceCode = last_selected_cell.PieceCode;
                sc.TableCode = last_selected_cell.TableCode;
                sc.RowCode = last_selected_cell.RowCode;
                sc.HeaderCode = last_selected_cell.HeaderCode;
                if (string.IsNullOrWhiteSpace(sc.PieceCode)) sc.PieceCode = this.PieceCode;
                if (string.IsNullOrWhiteSpace(sc.TableCode)) sc.TableCode = this.TableCode;
                return sc;
            }
            else return null;
        }
        #endregion

        /// <summary>
        /// Deletes every normative of the table column under the selected cell: each norm whose
        /// header reference RowID equals the cell's HeaderID is collected first and deleted
        /// afterwards, so the loop does not change the collection it walks. The editors are then
        /// refreshed; the grid's normative colours are not recomputed.
        /// </summary>
        private void mi_column_clearValues_Click(object sender, EventArgs e)
        {
            if (this.tpl_grid.DataGridView.SelectedCells != null && this.tpl_grid.DataGridView.SelectedCells.Count > 0)
            {
                var cell = this.tpl_grid.DataGridView.SelectedCells[0];

                if (cell == null) return;

                JCellTagEx ctag = (JCellTagEx)cell.Tag;

                if (ctag.CellReferences == null) ctag.ReadCellReferences(this.Table);
                if (ctag.CellReferences == null) return;

                BRARELOR_NORMCollection normCollection = getNormativeCollection();
                if (normCollection == null) return;

                List<BRARELOR_NORM> to_be_deleted = new List<BRARELOR_NORM>();

                foreach (BRARELOR_NORM item in normCollection.UnfilteredRows)
                {
                    if (item.FIELD_HeaderRef.RowID == ctag.CellReferences.HeaderID)
                    {
                        to_be_deleted.Add(item);
                    }
                }

                foreach (BRARELOR_NORM item in to_be_deleted)
                {
                    item.Delete();
                }

                to_be_deleted.Clear();
                
                this.dgr_new_SelectionChanged(this.tpl_grid.DataGridView, EventArgs.Empty);

            }

        }

        /// <summary>
        /// Replaces the normatives for the selected cell's column with one chosen SELROTRO row: the
        /// user picks it in a reference dialog, and a cancelled dialog or a row that cannot be
        /// loaded ends the command. Existing norms of the header are deleted, then one active norm
        /// is created and saved for each row of the table.
        /// </summary>
        private void mi_column_setValues_Click(object sender, EventArgs e)
        {
            if (this.tpl_grid.DataGridView.SelectedCells != null && this.tpl_grid.DataGridView.SelectedCells.Count > 0)
            {
                var cell = this.tpl_grid.DataGridView.SelectedCells[0];

                if (cell == null) return;

                JCellTagEx ctag = (JCellTagEx)cell.Tag;

                if (ctag.CellReferences == null) ctag.ReadCellReferences(this.Table);
                if (ctag.CellReferences == null) return;

                if (ctag.CellReferences.Header != null)
                {
                    IRowInfo rinfo = null;
                    rinfo = this.GUIManager.ShowRowReferenceDialog("SELROTRO", "SELROTRO");

                    if (rinfo == null) return;

                    
                    SELROTRO normative = (SELROTRO)this.Manager.GetRow(rinfo.ID, rinfo.TypeName, rinfo.DocumentID, rinfo.DocumentTypeName, true);

                    if (normative == null) return;

                    Cursor save_cur = Cursor.Current;
                    // The wait cursor is restored on the path that ends for lack of a norm
                    // collection as well as at the normal end.
                    Cursor.Current = Cursors.WaitCursor;

                    BRARELOR_NORMCollection normCollection = getNormativeCollection();
                    if (normCollection == null)
                    {
                        Cursor.Current = save_cur;
                        return;
                    }
                    List<BRARELOR_NORM> to_be_deleted = new List<BRARELOR_NORM>();

                    foreach (BRARELOR_NORM item in normCollection.UnfilteredRows)
                    {
                        if (item.FIELD_HeaderRef.RowID == ctag.CellReferences.Header.ID)
                        {
                            to_be_deleted.Add(item);
                        }
                    }

                    foreach (BRARELOR_NORM item in to_be_deleted)
                    {
                        item.Delete();
                    }

                    to_be_deleted.Clear();

                    // Iterates the table's unfiltered rows, so every table row gets a norm for
                    // this header, each saved separately.
                    foreach (LORRANIA_REPORT_TABLE_ROW row in Table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                    {
                        BRARELOR_NORM new_item = normCollection.NewRow();
                        new_item.IsActive = BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes;
                        new_item.TableRef = this.Table;
                        new_item.HeaderRef = ctag.CellReferences.Header;
                        new_item.RowRef = row;
                        new_item.TheNormaRef = (SELROTRO)normative;
                        new_item.Save();
                    }
                    
                   
                    this.dgr_new_SelectionChanged(this.tpl_grid.DataGridView, EventArgs.Empty);
                    Cursor.Current = save_cur;

                }
            }

        }




        /// <summary>
        /// Does nothing when a rule document is already loaded. Otherwise it looks the document up
        /// by the table's document ID; when none exists it creates one directly if force is set, or
        /// after a Yes from the user, and shows an error if creation fails. A loaded document is
        /// switched out of read-only so edits can be saved. The callers here pass false.
        /// </summary>
        private void loadRuleDocumentInterract(bool force)
        {
            if (rule_document == null)
            {
                this.rule_document =IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, (Table as Row).DocumentID);
                if (rule_document == null)
                {
                    if (force)
                    {
                        this.rule_document = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, (Table as Row).DocumentID, true);
                        if (rule_document == null)
                        {
                            MessageBox.Show(Resource.ErrorCreateRuleDocument);
                            return;
                        }
                    }
                    else
                    if (MessageBox.Show(Resource.CreateRules, string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.rule_document = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, (Table as Row).DocumentID, true);
                        if (rule_document == null)
                        {
                            MessageBox.Show(Resource.ErrorCreateRuleDocument);
                            return;
                        }
                    }
                }

                if (rule_document != null)
                {
                    if (rule_document.ReadOnly) rule_document.ReadOnly = false;
                }
            }

        }

        /// <summary>
        /// Like getRulesCollection but for normatives, and it clears ReadOnly on every call, not
        /// only when loading.
        /// </summary>
        private BRARELOR_NORMCollection getNormativeCollection()
        {
            if (this.rule_document == null)
            {
                this.loadRuleDocumentInterract(false);
            }
            if (this.rule_document != null)
            {
                this.rule_document.ReadOnly = false;
                return this.rule_document.BRARELOR_NORMCollection;
            }
            else return null;
        }

        /// <summary>
        /// Toggles a cell's input lock through its extra-cell record. With no extra cell, one is
        /// created with DataType NoData, saved, and the cell is greyed and made read-only. An extra
        /// cell that is already NoData gets DataType int.MinValue, is deleted when nothing else is
        /// set in it or saved otherwise, and the cell takes its column's default colour. Any other
        /// extra cell is switched to NoData and locked. The editors are refreshed afterwards.
        /// </summary>
        private void mi_cell_LockUnLock_Click(object sender, EventArgs e)
        {
            if (this.tpl_grid.DataGridView.SelectedCells != null && this.tpl_grid.DataGridView.SelectedCells.Count > 0)
            {
                var cell = this.tpl_grid.DataGridView.SelectedCells[0];
                if (cell == null) return;
                JCellTagEx ctag = (JCellTagEx)cell.Tag;
                if (ctag.CellReferences == null) ctag.ReadCellReferences(this.Table);
                if (ctag.CellReferences == null) return;
                if (ctag.CellReferences.Row == null || ctag.CellReferences.Header == null) return;

                Cursor save_cur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                if (ctag.CellReferences.ExtraCell == null)
                {
                    ctag.CellReferences.ExtraCell = ctag.CellReferences.Table.IXRIFEN_RPORT_EXTRA_CELLSCollection.NewRow();
                    ctag.CellReferences.ExtraCell.RowRef = ctag.CellReferences.Row;
                    ctag.CellReferences.ExtraCell.HeaderRef = ctag.CellReferences.Header;
                    ctag.CellReferences.ExtraCell.DataType = (enumIXRIFEN_RDATATYPE)JCellTagEx.JCellTag_enum_ValueType.NoData;
                    ctag.CellReferences.ExtraCell.Save();
                    cell.Style.BackColor = Color.LightGray;
                    cell.ReadOnly = true;
                }
                else
                {
                    if (ctag.CellReferences.ExtraCell.DataType == (enumIXRIFEN_RDATATYPE)JCellTagEx.JCellTag_enum_ValueType.NoData)
                    {
                        ctag.CellReferences.ExtraCell.FIELD_DataType.FieldValue = int.MinValue;
                        if (IXRIFEN.Report.Helper.StaticHelpers.IsExtraCellEmpty(ctag.CellReferences.ExtraCell))
                        {
                            ctag.CellReferences.ExtraCell.Delete();
                            ctag.CellReferences.ExtraCell = null;
                        }
                        else
                        {
                            ctag.CellReferences.ExtraCell.Save();
                        }
                        cell.Style.BackColor = cell.Style.BackColor = cell.OwningColumn.DefaultCellStyle.BackColor;
                    }
                    else
                    {
                        ctag.CellReferences.ExtraCell.DataType = (enumIXRIFEN_RDATATYPE)JCellTagEx.JCellTag_enum_ValueType.NoData;
                        ctag.CellReferences.ExtraCell.Save();
                        cell.Style.BackColor = Color.LightGray;
                        cell.ReadOnly = true;
                    }
                }

                Cursor.Current = save_cur;

                this.dgr_new_SelectionChanged(this.tpl_grid.DataGridView, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Lets the user choose a default value for the selected cell in a dialog. The text "0"
        /// becomes a decimal 0 and anything else is stored as a string, and the dialog's lock flag
        /// greys the cell or returns it to its column colour. The changes here are only to the grid
        /// cell.
        /// </summary>
        private void mi_cell_DefaultValue_Click(object sender, EventArgs e)
        {
            if (this.tpl_grid.DataGridView.SelectedCells != null && this.tpl_grid.DataGridView.SelectedCells.Count > 0)
            {
                var cell = this.tpl_grid.DataGridView.SelectedCells[0];
                if (cell == null) return;
                JCellTagEx ctag = (JCellTagEx)cell.Tag;
                if (ctag.CellReferences == null) ctag.ReadCellReferences(this.Table);
                if (ctag.CellReferences == null) return;
                if (ctag.CellReferences.Row == null || ctag.CellReferences.Header == null) return;
                
                FormGetDefaultCellValue f = new FormGetDefaultCellValue();
                f.Init(ctag);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    if (f.SetTextData == "0")
                    {
                        cell.ValueType = typeof(decimal);
                        cell.Value = 0;
                    }
                    else
                    {
                        cell.ValueType = typeof(string);
                        cell.Value = f.SetTextData;
                    }

                    if (f.LockCell)
                    {
                        cell.Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        cell.Style.BackColor = cell.DataGridView.Columns[cell.ColumnIndex].DefaultCellStyle.BackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the row-type dialog for the selected cell once its row and header references
        /// resolve; nothing here acts on the dialog's result.
        /// </summary>
        private void ToolStripMenuItemRowType_Click(object sender, EventArgs e)
        {
            if (this.tpl_grid.DataGridView.SelectedCells != null && this.tpl_grid.DataGridView.SelectedCells.Count > 0)
            {
                var cell = this.tpl_grid.DataGridView.SelectedCells[0];
                if (cell == null) return;
                JCellTagEx ctag = (JCellTagEx)cell.Tag;
                if (ctag.CellReferences == null) ctag.ReadCellReferences(this.Table);
                if (ctag.CellReferences == null) return;
                if (ctag.CellReferences.Row == null || ctag.CellReferences.Header == null) return;

                FormTablePreviewRowType frm = new FormTablePreviewRowType();
                frm.Init(ctag);
                if (frm.ShowDialog() == DialogResult.OK)
                {

                }

            }
        }
    }
}
