/*
 * Shows a report table as a DataGridView with a column-header strip docked above it and a
 * row-header strip docked to its left, both built from a JSON table description that Init reads.
 * Init takes one of two paths, chosen by UseHTML. The HTML path disposes the two SplitTablePanels,
 * turns the header and row trees into CellRepresent grids, emits them as HTML tables inside
 * HtmlLabel controls, and sets grid column widths and row heights to match. The label path fills
 * the SplitTablePanels with Label cells and then keeps panel columns, panel rows, grid columns and
 * grid rows in step through resize handlers. Those handlers share the Inited and In_Resize flags,
 * so nothing reacts before Init finishes and size changes made by code do not bounce back through
 * the events they raise. gridScrolled shifts the header content by the grid's scrolling offsets,
 * while saved sizes travel as comma-separated pixel strings written by the Get...Panel... methods
 * and read back by Init.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BELLERIA.GUI.Win;
using BELLERIA.BLL.Common;
using BELLERIA.JSON;

using IXRIFEN.BLL.GridHelpers;
using IXRIFEN.Report.Helper;
using TheArtOfDev.HtmlRenderer.Core.Dom;
using TheArtOfDev.HtmlRenderer.WinForms;
/*
 * Костыль произошел от того, что HtmlRenderer, который рисует таблицы HTML,
 * при выставлении переносов и в случае использования спецсимовлов в названиях заморозает GUI
 * приходилось делать валидацию в ручную.
*/
namespace IXRIFEN.ReportPartExtender {
    public partial class IXRIFENTableGrid : UserControl {
        /// <summary>
        /// Property names under which a table element stores saved pixel sizes as comma-separated
        /// integers: header column widths, header row heights, row-strip column widths and
        /// row-strip row heights. Init's HTML path and revert_sizes_fromJSON read these keys.
        /// GetColumnPanelWidths and its three siblings produce strings in the same format, so a
        /// value saved from them can be fed back through Init.
        /// </summary>
        public const string HEADER_COLUMNS_PROP_NAME = "HeaderWidths";
        public const string HEADER_ROWS_PROP_NAME = "HeaderHeights";
        public const string ROW_COLUMNS_PROP_NAME = "RowWidths";
        public const string ROW_ROWS_PROP_NAME = "RowHeights";

        /// <summary>
        /// Replaced by the piece element's integer Version property when Init finds that key;
        /// otherwise it keeps the value 1.
        /// </summary>
        protected int activeVersion_ = 1;
        /// <summary>
        /// Set to true only at the end of Init's try block. gridScrolled, RefreshData and every
        /// resize handler return at once while it is false, so layout events raised while the
        /// control is being built move nothing. If Init throws, the flag stays false and those
        /// handlers stay inert.
        /// </summary>
        protected bool Inited = false;
        /// <summary>
        /// Re-entrancy guard. Code that changes panel or grid sizes sets it first, so the Resize,
        /// ColumnWidthChanged and RowHeightChanged events raised by that change return immediately
        /// instead of resizing the other side again and looping.
        /// </summary>
        protected bool In_Resize = false;
        /// <summary>
        /// Smallest height a row-strip or header row may be given. The constructor replaces this
        /// initial value with the grid's RowTemplate height, so label rows never get shorter than a
        /// grid row.
        /// </summary>
        protected int minimum_Height = 13;
        /// <summary>
        /// Maps a header cell's code to its Label, for leaf header cells only: HeaderType other
        /// than 1 in the flat header, and Last items in the header tree. Grid columns are matched
        /// to labels through the Code in their Tag, so this is how a column finds its header cell.
        /// It is filled only by the label path of Init and stays null in the HTML path.
        /// </summary>
        protected Dictionary<string, Label> columns_labels = null;
        /// <summary>
        /// Maps a row code to its Label in the row strip. Row-tree items with a blank code are left
        /// out; the flat row list adds every row. Grid rows find their row label through the Code
        /// in their Tag.
        /// </summary>
        protected Dictionary<string, Label> rows_labels = null;
        /// <summary>
        /// Public lists holding the same labels that are added to the two dictionaries; the label
        /// path of Init adds each registered label to the list and the dictionary together.
        /// </summary>
        public List<Label> all_columns_labels = new List<Label>();
        public List<Label> all_rows_labels = new List<Label>();
        /// <summary>
        /// Its Manager receives the formatting error that SetCRRowSizes registers when a row index
        /// runs past the saved heights. The null-conditional call means a missing helper just skips
        /// that report.
        /// </summary>
        public DataReadHelper DataReadHelper = null;
        /// <summary>
        /// Init's catch block logs through this helper's DataReadHelperCommon.Manager when that
        /// manager is an IFDLogger.
        /// </summary>
        public DataReaderTableHelper DataReaderTableHelper = null;
        /// <summary>
        /// Taken from the table element's Code property. It is appended to the row panel's Name,
        /// and Lbl_MouseDoubleClick compares a label's parent Name against the same string to tell
        /// row labels apart.
        /// </summary>
        protected String TableCode = String.Empty;
        /// <summary>
        /// Grid top position recorded after the label path of Init resumes layout.
        /// </summary>
        int statr_top = 0;
        /// <summary>
        /// Difference, measured once, between the width given to a column style in one panel and
        /// the width the other panel then reports for that column. It is subtracted whenever a
        /// width is copied between the header and row panels. The value 0 means not measured yet,
        /// so a measurement that comes out as 0 is simply taken again the next time.
        /// </summary>
        int know_hirizontal_delta = 0;
        int know_vertical_delta = 0;
        /// <summary>
        /// True only while TrySizeWidthHeaderRows or TrySizeWidthRowRows runs; growWidthLabel then
        /// checks the per-column minimum arrays before widening a column.
        /// </summary>
        bool change_min_size = false;
        /// <summary>
        /// Widest text width measured so far for each row-panel column, and below for each
        /// header-panel column, during one width-fit pass. Each pass starts them at 25. They are
        /// allocated with the final column counts at the end of the label path of Init, so the
        /// width-fit code needs that path to have run.
        /// </summary>
        int[] intmin_width_size_row_columns = null;
        int[] intmin_width_size_header_columns = null;

        #region для обмена с выражениями
        public bool IsNITTable = false;
        public string NITedTableCode = String.Empty;
        /// <summary>
        /// HtmlLabel controls that hold the rendered header and row tables in the HTML path;
        /// gridScrolled moves them. They stay null in the label path, and CleanResources disposes
        /// them.
        /// </summary>
        HtmlLabel htmlHeaders = null;
        HtmlLabel htmlRows = null;

        /// <summary>
        /// Releases what Init built and sets each field to null: the HTML labels, the label
        /// dictionaries and lists, the min-width arrays and the grid. Every block checks for null
        /// first, so a repeated call finds nothing left and does nothing. It runs from the Disposed
        /// handler registered in the constructor.
        /// </summary>
        public void CleanResources() {
            if(htmlHeaders != null) {
                htmlHeaders.Dispose();
                htmlHeaders = null;
            }
            if(htmlRows != null) {
                htmlRows.Dispose();
                htmlRows = null;
            }
            if(previouseNITData != null) {
                previouseNITData.Clear();
                previouseNITData = null;
            }
            intmin_width_size_row_columns = null;
            intmin_width_size_header_columns = null;
            if(columns_labels != null) {
                foreach(Label lbl in columns_labels.Values) {
                    lbl.Dispose();
                }
                columns_labels.Clear();
                columns_labels = null;
            }
            if(all_columns_labels != null) {
                foreach(Label lbl in all_columns_labels) {
                    lbl.Dispose();
                }
                all_columns_labels.Clear();
                all_columns_labels = null;
            }
            if(rows_labels != null) {
                foreach(Label lbl in rows_labels.Values) {
                    lbl.Dispose();
                }
                rows_labels.Clear();
                rows_labels = null;
            }
            if(all_rows_labels != null) {
                foreach(Label lbl in all_rows_labels) {
                    lbl.Dispose();
                }
                all_rows_labels.Clear();
                all_rows_labels = null;
            }
            // The two grid handlers are detached before the grid is disposed. Only the label path
            // of Init attaches them, and removing a handler that was never added has no effect.
            if(dataGridViewReport != null) {
                dataGridViewReport.RowHeightChanged -= DataGridViewReport_RowHeightChanged;
                dataGridViewReport.ColumnWidthChanged -= DataGridViewReport_ColumnWidthChanged;
                dataGridViewReport.Dispose();
                dataGridViewReport = null;
            }
        }

        /// <summary>
        /// Fallback pixel sizes for HTML cells when no saved sizes exist or a saved entry does not
        /// parse. Grid columns and rows built from them get one pixel less, for the border.
        /// </summary>
        public int DefaultHTMLWidth = 100;
        public int DefaultHTMLHeight = 25;

        #endregion

        public List<BELLERIA.JSON.JsonableElement> previouseNITData = null;

        /// <summary>
        /// Builds the designer controls first, because minimum_Height is read from the grid's row
        /// template. Disposal is routed to CleanResources.
        /// </summary>
        public IXRIFENTableGrid() {
            InitializeComponent();
            minimum_Height = this.dataGridViewReport.RowTemplate.Height;
            this.Disposed += MEITLPGrid_Disposed;
        }

        private void MEITLPGrid_Disposed(object sender, EventArgs e) {
            CleanResources();
        }

        private void MEITLPGrid_Move(object sender, EventArgs e) {
            System.Diagnostics.Debug.WriteLine("Move" + (sender as DataGridView).Top.ToString());
        }

        private void DataGridViewReport_SizeChanged(object sender, EventArgs e) {
            System.Diagnostics.Debug.WriteLine("resize" + (sender as DataGridView).Top.ToString());
        }

        private bool HasNITData = false;
        /// <summary>
        /// When the table's NIT property is true and IsNITFirst was set before Init, Init switches
        /// LockCells on; Init never switches it back off.
        /// </summary>
        public bool IsNITFirst = false;
        public bool LockCells = false;

        /// <summary>
        /// Chooses the rendering path when Init runs. The HTML path disposes the two
        /// SplitTablePanels, and gridScrolled picks which controls to move by this same flag, so it
        /// must keep the value Init saw.
        /// </summary>
        public bool UseHTML = true;

        /// <summary>
        /// Keeps both header strips aligned with the grid cells. The header content is placed at
        /// minus the grid's horizontal scrolling offset, and the row content at minus its vertical
        /// offset. For example, after a scroll of 120 pixels to the right the header content sits
        /// at x = -120 inside panelHeader, so the part over the first visible column shows. It does
        /// nothing before Init completes.
        /// </summary>
        private void gridScrolled() {
            if(!Inited) {
                return;
            }
            Point tmp = this.panelHeader.AutoScrollPosition;
            var scroll_position = new Point(0, 0);
            scroll_position.X = -dataGridViewReport.HorizontalScrollingOffset;
            if(UseHTML) {
                if(htmlHeaders != null)
                    htmlHeaders.Location = scroll_position;
            } else {
                this.splitTablePanelHeader.Location = scroll_position;
            }

            // Repaints immediately so the strip does not lag behind the grid while the scrollbar
            // is being dragged.
            this.panelHeader.Refresh();

            scroll_position = new Point(0, 0);
            scroll_position.Y = -dataGridViewReport.VerticalScrollingOffset;
            if(UseHTML) {
                if(htmlRows != null)
                    htmlRows.Location = scroll_position;
            } else {
                this.splitTablePanelRows.Location = scroll_position;
            }

            this.panelRows.Refresh();
        }

        public DataGridView DataGridView {
            get { return dataGridViewReport; }
        }

        /// <summary>
        /// Builds the header and row strips for one table. tableElement_struct must carry the Code,
        /// HeaderRows and RowsColumns properties and the HEADER_STRUCT and ROW_STRUCT collections;
        /// a missing key throws into the catch. The NIT flag, the tree collections, ColumnsCount,
        /// RowsCount, the saved size properties and the piece's Version are optional. Any exception
        /// is logged and swallowed, leaving Inited false. The cursor restore and AllignButtons
        /// still run.
        /// </summary>
        public void Init(BELLERIA.JSON.JsonableElement tableElement_struct, BELLERIA.JSON.JsonableElement pieceElement_struct) {
            bool Back_Cursor = false;
            Cursor prevCoursor = null;
            // The wait cursor is swapped in only when it is not already showing, so restoring the
            // previous cursor at the end does not cancel a wait cursor set by an outer caller.
            if(!Cursor.Current.Equals(Cursors.WaitCursor)) {
                Back_Cursor = true;
                prevCoursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
            }
            try {
                this.SuspendLayout();
                bool Has_Columns = false;
                int Columns_Count = 0;
                bool Has_Rows = false;
                int Rows_Count = 0;
                bool Has_Header_Tree = false;
                JsonableCollection JsonableCollection_Columns_tree = null;
                bool Has_Rows_Tree = false;
                JsonableCollection JsonableCollection_Rows_tree = null;
                TableCode = tableElement_struct.PropertiesDictionary["Code"].Value.ToString();

                this.dataGridViewReport.RowHeadersVisible = false;
                if(tableElement_struct.PropertiesDictionary.ContainsKey("NIT")) {
                    bool HasNIT = (bool)tableElement_struct.PropertiesDictionary["NIT"].Value;
                    if(HasNIT) {
                        HasNITData = true;
                        if(IsNITFirst)
                            LockCells = true;
                    }
                }
                if(tableElement_struct.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_TABLE_HEADER_TREE")) {
                    Has_Header_Tree = true;
                    JsonableCollection_Columns_tree = (JsonableCollection)tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_TREE"];
                }

                if(tableElement_struct.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_TABLE_ROW_TREE")) {
                    Has_Rows_Tree = true;
                    JsonableCollection_Rows_tree = (JsonableCollection)tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_TREE"];
                }

                if(pieceElement_struct.PropertiesDictionary.ContainsKey("Version")) {
                    activeVersion_ = (int)pieceElement_struct.PropertiesDictionary["Version"].Value;
                }

                // Has_Columns and Has_Rows become true only for counts above zero; a missing or
                // zero count leaves the struct item counts in effect.
                if(tableElement_struct.PropertiesDictionary.ContainsKey("ColumnsCount")) {
                    Columns_Count = (int)tableElement_struct.PropertiesDictionary["ColumnsCount"].Value;
                    if(Columns_Count > 0) {
                        Has_Columns = true;
                    }
                }

                if(tableElement_struct.PropertiesDictionary.ContainsKey("RowsCount")) {
                    Rows_Count = (int)tableElement_struct.PropertiesDictionary["RowsCount"].Value;
                    if(Rows_Count > 0) {
                        Has_Rows = true;
                    }
                }


                // Both struct collections and both header count properties are read without a key
                // check; a table without them fails here.
                JsonableCollection Json_Rows_struct = (JsonableCollection)tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"];
                JsonableCollection Json_Columns_Struct = (JsonableCollection)tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"];
                int header_count = Json_Columns_Struct.Items.Count();
                int rows_count = Json_Rows_struct.Items.Count();

                int header_Rows_Count = Json_Columns_Struct.Items.Count();
                int rows_Rows_Count = Json_Rows_struct.Items.Count();

                int Header_row_count = (int)tableElement_struct.PropertiesDictionary["HeaderRows"].Value;
                int Rows_Rows_Count = (int)tableElement_struct.PropertiesDictionary["RowsColumns"].Value;

                bool IsSquare = false;

                // When RowsCount is positive, header_count takes ColumnsCount in place of the
                // header struct item count.
                if(Has_Rows) {
                    header_count = Columns_Count;
                }

                // rows_count takes RowsCount unless there is no row tree and the row struct count
                // differs from ColumnsCount. For example, with RowsCount 10, four row struct
                // items, ColumnsCount 3 and no tree, rows_count becomes 4.
                if(Has_Rows) {
                    rows_count = Rows_Count;
                    if(!Has_Rows_Tree && rows_Rows_Count != Columns_Count) {
                        rows_count = rows_Rows_Count;
                    }
                }

                // The loop stops at the first item whose HeaderType is not 1, so IsSquare ends up
                // true exactly when the first header struct item has HeaderType 1. An empty
                // collection leaves it false.
                foreach(BELLERIA.JSON.JsonableElement JCell in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items) {
                    if((int)JCell.PropertiesDictionary["HeaderType"].Value == 1) {
                        IsSquare = true;
                    } else {
                        break;
                    }
                }
                // A zero header-row or row-column count is treated as 1, so the spans and panel
                // sizes below always have at least one row or column to work with.
                if(Header_row_count == 0)
                    Header_row_count = 1;
                if(Rows_Rows_Count == 0)
                    Rows_Rows_Count = 1;

                // HTML path. The SplitTablePanels are disposed and nulled here, so from now on
                // only the two HtmlLabels represent the strips, and the label-path members that
                // use the panels must not run for this instance.
                if(UseHTML) {
                    splitTablePanelRows.Dispose();
                    splitTablePanelHeader.Dispose();
                    splitTablePanelRows = null;
                    splitTablePanelHeader = null;
                    String result = String.Empty;
                    int[] headerWidths = null;
                    int[] headerHeights = null;

                    int pre_all_header_with = 0;
                    var cr_rows = new List<List<CellRepresent>>();
                    if(Has_Header_Tree) {
                        // Saved sizes are split on commas and parsed one by one;
                        // StringHTMLSizesToInt replaces any entry that does not parse with the
                        // default size.
                        if(tableElement_struct.PropertiesDictionary.ContainsKey(HEADER_COLUMNS_PROP_NAME)) {
                            String[] tmp = tableElement_struct.PropertiesDictionary[HEADER_COLUMNS_PROP_NAME]?.Value?.ToString()?.Split(',');
                            headerWidths = StringHTMLSizesToInt(tmp, DefaultHTMLWidth);
                        }

                        if(tableElement_struct.PropertiesDictionary.ContainsKey(HEADER_ROWS_PROP_NAME)) {
                            String[] tmp = tableElement_struct.PropertiesDictionary[HEADER_ROWS_PROP_NAME]?.Value?.ToString()?.Split(',');
                            headerHeights = StringHTMLSizesToInt(tmp, DefaultHTMLHeight);
                        }

                        result = GetDefaultTableHTML();

                        // FixHeaderTreeColSpan changes the tree in place, collapsing any column
                        // span that a whole top-level branch shares. The saved widths are then
                        // summed the same way, so there is still one width per remaining leaf
                        // column.
                        var removed_col = FixHeaderTreeColSpan(ref JsonableCollection_Columns_tree);
                        if(removed_col.Count > 0 && headerWidths != null) {
                            headerWidths = FixHeaderOrRowsWidths(removed_col, headerWidths);
                        }

                        // Builds the header as rows of CellRepresent by walking the tree
                        // depth-first. FixHeaderRowSpan then removes rows the collapsing left
                        // empty and shortens the row spans above them.
                        cr_rows = GetRowHeadersFromTree(JsonableCollection_Columns_tree, headerWidths, headerHeights, out pre_all_header_with);
                        if(headerWidths != null)
                            FixHeaderRowSpan(cr_rows, headerWidths.Length);
                        else
                            FixHeaderRowSpan(cr_rows, -1);
                    } else {
                        // Flat header: one row with one cell per header struct item, sized with
                        // default widths and heights because no saved sizes are passed.
                        var cr_row = new List<CellRepresent>();
                        cr_rows.Add(cr_row);

                        int i = 0;

                        foreach(BELLERIA.JSON.JsonableElement JCell in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items) {
                            var cr = new CellRepresent();
                            String itemCode = JCell.PropertiesDictionary["Code"].Value.ToString();

                            cr.Text = JCell.PropertiesDictionary["Name"].Value.ToString();

                            SetCRHeaderSizes(cr, i, null, null);


                            cr_row.Add(cr);
                            i++;
                        }
                    }


                    String result_rows = GetDefaultTableHTML();
                    int[] rowWidths = null;
                    int[] rowHeights = null;

                    int pre_all_rows_with = 0;
                    if(Has_Rows_Tree) {
                        if(tableElement_struct.PropertiesDictionary.ContainsKey(ROW_COLUMNS_PROP_NAME)) {
                            String[] tmp = tableElement_struct.PropertiesDictionary[ROW_COLUMNS_PROP_NAME]?.Value?.ToString()?.Split(',');
                            rowWidths = StringHTMLSizesToInt(tmp, DefaultHTMLWidth);
                        }
                        if(tableElement_struct.PropertiesDictionary.ContainsKey(ROW_ROWS_PROP_NAME)) {
                            String[] tmp = tableElement_struct.PropertiesDictionary[ROW_ROWS_PROP_NAME]?.Value?.ToString()?.Split(',');
                            rowHeights = StringHTMLSizesToInt(tmp, DefaultHTMLHeight);
                        }

                        // Row-tree counterpart of the header collapse. Row spans shared by a whole
                        // top-level branch are removed, and the saved heights of the merged rows
                        // are summed into one entry.
                        var rmsd = FixRowsTreeRowSpan(ref JsonableCollection_Rows_tree);
                        bool was_fixed = false;

                        if(rmsd.Count > 0 && rowHeights != null) {
                            was_fixed = true;
                            rowHeights = FixHeaderOrRowsWidths(rmsd, rowHeights);
                        }
                        var tmp_rows_rows = GetHTMLRowsFromTree(JsonableCollection_Rows_tree, rowWidths, rowHeights, out pre_all_rows_with);
                        // Collapses column spans shared by every cell starting at a column,
                        // summing saved widths into the surviving cells before the rows are turned
                        // into HTML.
                        FixRowColSpan(tmp_rows_rows, rowHeights, rowWidths, false);
                        AddRows2HeaderHTML(tmp_rows_rows, ref result_rows);

                    } else {
                        // Flat row list: every row cell gets the width of the header area that
                        // sits above the row strip, or the default width without a header tree, so
                        // the strip lines up with the header's leading cells.
                        if(pre_all_header_with > 0) {
                            pre_all_rows_with = pre_all_header_with;
                        } else {
                            pre_all_rows_with = DefaultHTMLWidth;
                        }
                        int i = 1;
                        var cr_rows_rows = new List<List<CellRepresent>>();
                        foreach(BELLERIA.JSON.JsonableElement JCell in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items) {

                            var cr = new List<CellRepresent>();
                            cr_rows_rows.Add(cr);
                            String itemname = JCell.PropertiesDictionary["Name"].Value.ToString();
                            // These two names are replaced by the row's one-based ordinal; for
                            // example, the third row with such a name shows 3.
                            if(itemname == "=" || itemname == "1") {
                                itemname = i.ToString();
                            }
                            var CR = new CellRepresent();
                            CR.RowSpan = 1;
                            CR.ColSpan = 1;
                            CR.Text = itemname;
                            cr.Add(CR);

                            SetCRHeaderSizes(CR, 0, null, null);

                            CR.Width = pre_all_rows_with;

                            i++;
                        }
                        AddRows2HeaderHTML(cr_rows_rows, ref result_rows);
                    }

                    // When the header's first item is not of HeaderType 1 and a row tree exists,
                    // an empty corner cell is inserted at the front of the first header row. It
                    // spans all header rows and is as wide as the row strip, so the header columns
                    // start right of the row strip.
                    if(!IsSquare && Has_Rows_Tree) {
                        var addable = new CellRepresent();
                        addable.ColSpan = 1;
                        addable.RowSpan = cr_rows.Count;
                        addable.Width = pre_all_rows_with;
                        cr_rows[0].Insert(0, addable);
                    }
                    AddRows2HeaderHTML(cr_rows, ref result);

                    result += "</table></body></html>";

                    // AutoSize with an unlimited MaximumSize lets the label grow to the whole
                    // table instead of wrapping or clipping it; panelHeader is itself AutoSize and
                    // grows with it.
                    this.htmlHeaders = new HtmlLabel();
                    this.htmlHeaders.BackColor = panelHeader.BackColor;
                    this.htmlHeaders.BaseStylesheet = null;
                    this.htmlHeaders.Dock = DockStyle.None;
                    this.htmlHeaders.Location = new System.Drawing.Point(0, 0);
                    this.htmlHeaders.Name = "htmlLabel1";
                    this.htmlHeaders.TabIndex = 0;
                    this.htmlHeaders.Text = result;
                    this.htmlHeaders.MaximumSize = new Size(int.MaxValue, int.MaxValue);
                    this.htmlHeaders.AutoSize = true;
                    this.htmlHeaders.Padding = new Padding(0);
                    this.htmlHeaders.Margin = new Padding(0);
                    this.panelHeader.Controls.Add(this.htmlHeaders);

                    // Users may not drag grid columns or rows in the HTML path; the label path
                    // keeps sizes in step through events, and nothing here resizes the HTML tables
                    // afterwards.
                    dataGridViewReport.AllowUserToResizeColumns = false;
                    dataGridViewReport.AllowUserToResizeRows = false;

                    dataGridViewReport.Margin = new Padding(0);
                    // First sizes grid columns from the saved header widths. The call after it
                    // sets every column again from ArtLastTableWidths.ColumnWidths, or from
                    // defaults when that array is null or too short, so its values are the ones
                    // that remain.
                    HTMLDataGridSetColumnsWidth(headerWidths);

                    HTMLDataGridSetColumnsWidthDouble(ArtLastTableWidths.ColumnWidths);

                    result_rows += "</table></body></html>";

                    // Row-strip counterpart of htmlHeaders, given the header panel's back colour
                    // so both strips look alike.
                    htmlRows = new HtmlLabel();
                    htmlRows.BackColor = panelHeader.BackColor;
                    htmlRows.BaseStylesheet = null;
                    htmlRows.Dock = DockStyle.None;
                    htmlRows.Location = new System.Drawing.Point(0, 0);
                    htmlRows.Name = "htmlLabel1";
                    htmlRows.TabIndex = 0;
                    htmlRows.Text = result_rows;
                    htmlRows.AutoSize = true;
                    htmlRows.Padding = new Padding(0);
                    htmlRows.Margin = new Padding(0);
                    htmlRows.MaximumSize = new Size(int.MaxValue, int.MaxValue);

                    this.panelRows.Controls.Add(htmlRows);

                    dataGridViewReport.AllowUserToResizeColumns = false;
                    dataGridViewReport.AllowUserToResizeRows = false;

                    // Sets grid row heights from the saved row-strip heights, or from defaults
                    // when none were saved.
                    HTMLDataGridSetColumnsHeights(rowHeights);

                    this.ResumeLayout();
                } else {
                    // Label path: the dictionaries are created here, and the panel names get the
                    // table code so that Lbl_MouseDoubleClick can recognise the row panel.
                    columns_labels = new Dictionary<string, Label>();
                    rows_labels = new Dictionary<string, Label>();

                    splitTablePanelRows.Name = "splitTablePanelRows" + TableCode;
                    splitTablePanelHeader.Name = "splitTablePanelHeader" + TableCode;

                    // Panel dimensions come from the counts read above; with a header tree the
                    // header gets an extra leading column unless IsSquare is true.
                    if(Has_Rows_Tree) {
                        rows_count += Rows_Rows_Count;
                    }
                    if(Has_Header_Tree) {
                        splitTablePanelHeader.RowCount = Rows_Rows_Count;
                        if(IsSquare) {
                            splitTablePanelHeader.ColumnCount = header_count;
                        } else {
                            header_count = header_count + 1;
                            splitTablePanelHeader.ColumnCount = header_count;
                        }
                    } else {
                        splitTablePanelHeader.RowCount = 1;
                        splitTablePanelHeader.ColumnCount = header_Rows_Count + 1;
                    }

                    if(Has_Rows_Tree) {
                        splitTablePanelRows.ColumnCount = Header_row_count;
                        splitTablePanelRows.RowCount = Rows_Count;
                    } else {
                        splitTablePanelRows.ColumnCount = 1;
                        splitTablePanelRows.RowCount = rows_Rows_Count;
                    }

                    // The designer's two styles are cleared and one default style is added per
                    // column and per row, so the code below can index ColumnStyles and RowStyles
                    // by any cell position.
                    splitTablePanelHeader.ColumnStyles.Clear();
                    for(int i = 0; i < splitTablePanelHeader.ColumnCount; i++) {
                        var ColumnStyle = new ColumnStyle();
                        splitTablePanelHeader.ColumnStyles.Add(ColumnStyle);
                    }

                    splitTablePanelHeader.RowStyles.Clear();
                    for(int i = 0; i < splitTablePanelHeader.RowCount; i++) {
                        var RowStyle = new RowStyle();
                        splitTablePanelHeader.RowStyles.Add(RowStyle);
                    }

                    splitTablePanelRows.ColumnStyles.Clear();
                    for(int i = 0; i < splitTablePanelRows.ColumnCount; i++) {
                        var ColumnStyle = new ColumnStyle();
                        splitTablePanelRows.ColumnStyles.Add(ColumnStyle);
                    }

                    splitTablePanelRows.RowStyles.Clear();
                    for(int i = 0; i < splitTablePanelRows.RowCount; i++) {
                        var RowStyle = new RowStyle();
                        splitTablePanelRows.RowStyles.Add(RowStyle);
                    }

                    // Tree header: with IsSquare the tree starts at column 0. Otherwise a blank
                    // corner label takes cell (0,0), spans Header_row_count columns and
                    // Rows_Rows_Count rows, and the tree starts to its right.
                    if(Has_Header_Tree) {
                        if(IsSquare) {
                            addRow2Header(0, 0, Rows_Rows_Count, JsonableCollection_Columns_tree, false);
                        } else {
                            var Header_0_0 = createLabel("HEADER", "", null);
                            splitTablePanelHeader.Controls.Add(Header_0_0, 0, 0);
                            if(Header_row_count > 1) {
                                splitTablePanelHeader.SetColumnSpan(Header_0_0, Header_row_count);
                            }

                            if(Rows_Rows_Count > 1) {
                                splitTablePanelHeader.SetRowSpan(Header_0_0, Rows_Rows_Count);
                            }

                            addRow2Header(0, Header_row_count, Rows_Rows_Count, JsonableCollection_Columns_tree, false);
                        }
                    } else {
                        // Flat header: a corner label, then one label per header struct item
                        // tagged with its JSON element. Only items with HeaderType other than 1
                        // are registered for size syncing; a duplicate code makes Dictionary.Add
                        // throw into Init's catch.
                        int indexX = 0;

                        Label lbl2 = createLabel("HEADER", "", null);
                        splitTablePanelHeader.Controls.Add(lbl2, indexX, 0);
                        if(Has_Rows_Tree) {
                            splitTablePanelHeader.SetColumnSpan(lbl2, Header_row_count);
                        }

                        indexX++;
                        foreach(BELLERIA.JSON.JsonableElement JCell in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items) {
                            String headerCode = JCell.PropertiesDictionary["Code"].Value.ToString();
                            var H_CR = createLabel(headerCode, JCell.PropertiesDictionary["Name"].Value, null);
                            H_CR.Tag = JCell;
                            int CR_headerType = (int)JCell.PropertiesDictionary["HeaderType"].Value;
                            if(CR_headerType != 1) {
                                all_columns_labels.Add(H_CR);
                                ((Dictionary<String, Label>)columns_labels).Add(headerCode, H_CR);
                            }

                            splitTablePanelHeader.Controls.Add(H_CR, indexX, 0);
                            indexX++;
                        }
                    }

                    // Row tree labels are placed by addRow2Rows; flat rows get one label each in
                    // column 0, stacked downwards.
                    if(Has_Rows_Tree) {
                        int indexY = 0;
                        addRow2Rows(indexY, 0, Header_row_count, 0, JsonableCollection_Rows_tree);
                    } else {
                        int i = 1;
                        int indexY2 = 0;
                        foreach(BELLERIA.JSON.JsonableElement JCell in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items) {
                            String itemCode = JCell.PropertiesDictionary["Code"].Value.ToString();
                            String itemName = JCell.PropertiesDictionary["Name"].Value.ToString();
                            if(itemName == "=" || itemName == "1") {
                                itemName = i.ToString();
                            }
                            var RL_CR = createLabel(itemCode, itemName, null);
                            rows_labels.Add(itemCode, RL_CR);
                            all_rows_labels.Add(RL_CR);
                            splitTablePanelRows.Controls.Add(RL_CR, 0, indexY2);
                            indexY2++;
                            i++;
                        }
                    }

                    splitTablePanelHeader.Padding = new Padding(0);
                    splitTablePanelHeader.Margin = new Padding(0);

                    // revert_sizes_fromJSON returns true only when saved header widths and heights
                    // were both present. Otherwise the layout is measured instead: row-strip rows
                    // are pinned to their current heights, and then grid columns and rows copy the
                    // panel sizes.
                    if(!revert_sizes_fromJSON(tableElement_struct)) {
                        fixTableLayoutRowsWidth();
                        revertColumnsFromTableLayout();
                        revertRowsFromTableLayout();
                    }
                    this.ResumeLayout();

                    statr_top = this.dataGridViewReport.Top;

                    // Grid resize events are hooked only after the initial sizes are set, so the
                    // copying above does not trigger them.
                    dataGridViewReport.RowHeightChanged += DataGridViewReport_RowHeightChanged;
                    dataGridViewReport.ColumnWidthChanged += DataGridViewReport_ColumnWidthChanged;

                    // Allocated with the final panel column counts and filled with 25, ready for
                    // the width-fit menu commands.
                    intmin_width_size_row_columns = new int[splitTablePanelRows.ColumnCount];
                    intmin_width_size_header_columns = new int[splitTablePanelHeader.ColumnCount];

                    resetRowsWidthMinimum();
                    resetColumnsWidthMinimum();
                }
                // Reached only when no exception occurred above; from here on the scroll, resize
                // and refresh handlers are active.
                this.Inited = true;
            } catch(Exception ex) {
                (DataReaderTableHelper.DataReadHelperCommon.Manager as IFDLogger)
                            ?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                               MethodBase.GetCurrentMethod().Name,
                               ex.Message));
            }
            // Runs even after a failed Init, so the reset menu items always match
            // AllowResetSettings.
            this.AllignButtons();
            if(Back_Cursor)
                Cursor.Current = prevCoursor;
        }


        #region Изменения для HTML
        /// <summary>
        /// For each real column index up to the longest row's cell count, it finds the smallest
        /// ColSpan among cells starting there. If that is above 1, it trims every such cell by that
        /// amount less one. Cells are assumed in ascending RealColumnIndex order. Example with
        /// widths 40,60,80 and each first cell spanning 2: the cell's width becomes 40+60=100 and
        /// its span 1, and the cell at index 2 is renumbered 1 with width Widths[1+shift] = 80.
        /// Heights are not used.
        /// </summary>
        private void FixRowColSpan(List<List<CellRepresent>> rows_is, int[] Heights, int[] Widths, bool width_fixed) {
            int maxcount = 0;
            foreach(List<CellRepresent> cr in rows_is) {
                maxcount = cr.Count > maxcount ? cr.Count : maxcount;
            }
            int i = 0;
            int shift = 0;
            bool first = true;

            for(i = 0; i < maxcount; i++) {
                int min_col_span_in_row = int.MaxValue;
                int max_col_span_in_row = int.MinValue;
                foreach(List<CellRepresent> cr in rows_is) {
                    foreach(CellRepresent cc in cr) {
                        if(cc.RealColumnIndex == i) {
                            min_col_span_in_row = Math.Min(min_col_span_in_row, cc.ColSpan);
                            max_col_span_in_row = Math.Max(max_col_span_in_row, cc.ColSpan);
                            break;
                        } else if(cc.RealColumnIndex > i) {
                            break;
                        }
                    }
                }
                // No cell starts at this index, or the narrowest one spans a single column, so
                // nothing can be collapsed here.
                if(min_col_span_in_row <= 1 || min_col_span_in_row == int.MaxValue) {
                    continue;
                }
                int delte_size_start = shift;
                shift = shift + min_col_span_in_row - 1;
                foreach(List<CellRepresent> cr in rows_is) {
                    int max = 0;
                    foreach(CellRepresent cc in cr) {
                        if(cc.RealColumnIndex == i) {
                            if(Widths == null)
                                cc.Width = DefaultHTMLWidth;
                            else {
                                if(width_fixed) {
                                    cc.Width = Widths[i + delte_size_start];
                                } else {
                                    cc.Width = Widths[i + delte_size_start];
                                    for(int ih = i + 1; ih < i + cc.ColSpan; ih++) {
                                        cc.Width = cc.Width + Widths[ih + delte_size_start];
                                    }
                                }
                            }

                            // Removes the collapsed columns from the span; max keeps the running
                            // column position used to renumber the cells to the right.
                            cc.ColSpan = cc.ColSpan - min_col_span_in_row + 1;
                            max = max + cc.ColSpan;
                        } else if(cc.RealColumnIndex > i) {
                            cc.RealColumnIndex = max;
                            if(Widths == null)
                                cc.Width = DefaultHTMLWidth;
                            else {
                                if(width_fixed) {
                                    cc.Width = Widths[cc.RealColumnIndex];
                                } else {
                                    cc.Width = Widths[cc.RealColumnIndex + shift];
                                }
                            }
                            max = max + cc.ColSpan;
                        } else {
                            max = max + cc.ColSpan;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each top-level row-tree item, takes the smallest MergedRowsCount over the item and
        /// all its descendants. If that is above 1, it records index to count and subtracts count
        /// less one from every span in the branch. Example: an item spanning 3 rows with children
        /// spanning 2 and 2 records 2 and ends with spans 2, 1 and 1. The caller's tree is changed
        /// in place.
        /// </summary>
        private Dictionary<int, int> FixRowsTreeRowSpan(ref BELLERIA.JSON.JsonableCollection json_tree) {
            int min_row_span = int.MaxValue;
            int min_col_span = int.MaxValue;
            Dictionary<int, int> removed_rows = new Dictionary<int, int>();
            /*
             * Меняем стартовые данные! на место потерь!
             * использовно для самого упрощмого построения сводной таблицы по горизонтали 
             */
            int i = 0;
            foreach(BELLERIA.JSON.JsonableElement jcell in json_tree.Items) {
                min_row_span = int.MaxValue;
                int mergedRowsCount = (int)jcell.PropertiesDictionary["MergedRowsCount"].Value;
                min_row_span = min_row_span > mergedRowsCount ? mergedRowsCount : min_row_span;
                if(jcell.CollectionsDictionary.ContainsKey(jcell.TypeName))
                    FixTreeRowSpan_Item(jcell.CollectionsDictionary[jcell.TypeName] as JsonableCollection, ref min_row_span, ref min_col_span);
                if(min_row_span > 1) {
                    removed_rows.Add(i, min_row_span);
                    DecriseSpans(jcell, min_row_span - 1, -1);
                }
                i++;
            }
            return removed_rows;
        }
        /// <summary>
        /// Sums saved sizes for spans removed by the collapse. Keys are compared against the
        /// position minus the entries already merged away. Example: widths 10,20,30,40 with removed
        /// entry 1 to 2 gives 10, 50, 40: position 1 opens a merge, position 2 is added to it, and
        /// position 3 maps back to key 2, which is absent.
        /// </summary>
        private int[] FixHeaderOrRowsWidths(Dictionary<int, int> removed_col, int[] headerWidths) {
            List<int> tmp_header_widths = new List<int>();
            bool in_settings = false;
            int slave_index = 0;
            int last_index = 0;
            int shift = 0;
            int shift_start = 0;
            for(int i = 0; i < headerWidths.Length; i++) {
                if(!in_settings) {
                    if(removed_col.ContainsKey(i - shift)) {
                        slave_index = removed_col[i - shift] - 1;
                        shift_start = shift;
                        shift = shift + slave_index;
                        in_settings = true;
                        tmp_header_widths.Add(headerWidths[i]);
                        last_index = tmp_header_widths.Count - 1;
                    } else
                        tmp_header_widths.Add(headerWidths[i]);
                } else {
                    slave_index--;
                    if(slave_index >= 0) {
                        tmp_header_widths[last_index] = tmp_header_widths[last_index] + headerWidths[i];
                        if(slave_index == 0)
                            in_settings = false;
                    } else {
                        in_settings = false;
                        tmp_header_widths.Add(headerWidths[i]);
                    }

                }
            }
            return tmp_header_widths.ToArray();

        }
        /// <summary>
        /// The parameter is replaced by the sum of the first row's column spans. Each empty row
        /// left by the collapse is removed; for every column, the nearest row above with a cell
        /// starting at that column gets its RowSpan reduced by one. Example: a cell spanning two
        /// rows above an empty row ends with span 1 and the empty row is gone.
        /// </summary>
        private void FixHeaderRowSpan(List<List<CellRepresent>> rows_columns, int full_columns_count) {
            int i = 0;
            bool CalcuateRemoved = true;
            full_columns_count = 0;
            foreach(CellRepresent CR in rows_columns[0]) {
                full_columns_count += CR.ColSpan;
            }
            for(i = 0; i < rows_columns.Count; i++) {
                var tmpCR = rows_columns[i];
                if(tmpCR.Count == 0) {
                    for(int j = 0; j < full_columns_count; j++) {
                        for(int k = i - 1; k >= 0; k--) {
                            bool Finded = false;
                            foreach(CellRepresent CR in rows_columns[k]) {
                                if(CR.RealColumnIndex == j) {
                                    // no need to FIX real column
                                    CR.RowSpan = CR.RowSpan - 1;
                                    Finded = true;
                                    break;
                                }
                            }
                            if(Finded) {
                                break;
                            }
                        }
                    }
                    // Stepping the index back after RemoveAt makes the loop look again at the row
                    // that moved into this position.
                    rows_columns.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Column counterpart of FixHeaderTreeColSpan's row twin. For each top-level header item it
        /// takes the smallest MergedColumnsCount in the branch, records index to count when it is
        /// above 1, and shrinks every column span in the branch by count less one.
        /// </summary>
        private Dictionary<int, int> FixHeaderTreeColSpan(ref BELLERIA.JSON.JsonableCollection Json_Columns_tree) {
            int min_row_span = int.MaxValue;
            int min_col_span = int.MaxValue;
            Dictionary<int, int> removed_col = new Dictionary<int, int>();
            /*
             * Меняем стартовые данные! на место потерь!
             * использовно для самого упрощмого построения сводной таблицы по горизонтали 
             */
            int i = 0;
            foreach(BELLERIA.JSON.JsonableElement jcell in Json_Columns_tree.Items) {
                min_row_span = int.MaxValue;
                min_col_span = int.MaxValue;
                int mergedColumnsCount = (int)jcell.PropertiesDictionary["MergedColumnsCount"].Value;
                min_col_span = min_col_span > mergedColumnsCount ? mergedColumnsCount : min_col_span;
                if(jcell.CollectionsDictionary.ContainsKey(jcell.TypeName))
                    FixTreeRowSpan_Item(jcell.CollectionsDictionary[jcell.TypeName] as
                           JsonableCollection, ref min_row_span, ref min_col_span);
                if(min_col_span > 1) {
                    removed_col.Add(i, min_col_span);
                    DecriseSpans(jcell, -1, min_col_span - 1);
                }
                i++;
            }
            return removed_col;
        }

        /// <summary>
        /// Subtracts the deltas from one item and, recursively, from all descendants found under
        /// the collection named by the item's TypeName. A delta of -1 leaves that dimension alone.
        /// </summary>
        private void DecriseSpans(BELLERIA.JSON.JsonableElement tree_item, int delta_row_span, int delta_col_span) {
            if(delta_col_span > 0) {
                tree_item.PropertiesDictionary["MergedColumnsCount"].Value = (int)tree_item.PropertiesDictionary["MergedColumnsCount"].Value - delta_col_span;
            }
            if(delta_row_span > 0) {
                tree_item.PropertiesDictionary["MergedRowsCount"].Value = (int)tree_item.PropertiesDictionary["MergedRowsCount"].Value - delta_row_span;
            }
            if(tree_item.CollectionsDictionary.ContainsKey(tree_item.TypeName))
                DecriseSpans_subItems(tree_item.CollectionsDictionary[tree_item.TypeName] as JsonableCollection, delta_row_span, delta_col_span);
        }

        private void DecriseSpans_subItems(JsonableCollection jsonableCollection, int delta_row_span, int delta_col_span) {
            foreach(BELLERIA.JSON.JsonableElement jcell in jsonableCollection.Items) {
                if(delta_col_span > 0) {
                    jcell.PropertiesDictionary["MergedColumnsCount"].Value = (int)jcell.PropertiesDictionary["MergedColumnsCount"].Value - delta_col_span;
                }
                if(delta_row_span > 0) {
                    jcell.PropertiesDictionary["MergedRowsCount"].Value = (int)jcell.PropertiesDictionary["MergedRowsCount"].Value - delta_row_span;
                }
                if(jcell.CollectionsDictionary.ContainsKey(jcell.TypeName))
                    DecriseSpans_subItems(jcell.CollectionsDictionary[jcell.TypeName] as JsonableCollection, delta_row_span, delta_col_span);
            }
        }

        /// <summary>
        /// Lowers the two running minimums to the smallest merged row and column counts found
        /// anywhere below the given collection.
        /// </summary>
        private void FixTreeRowSpan_Item(JsonableCollection Json_Columns_tree, ref int min_row_span, ref int min_col_span) {
            foreach(BELLERIA.JSON.JsonableElement jcell in Json_Columns_tree.Items) {
                int ccc_Merged_Rows_Count = (int)jcell.PropertiesDictionary["MergedRowsCount"].Value;
                int ccc_Merged_Colmns_Count = (int)jcell.PropertiesDictionary["MergedColumnsCount"].Value;
                min_row_span = min_row_span > ccc_Merged_Rows_Count ? ccc_Merged_Rows_Count : min_row_span;
                min_col_span = min_col_span > ccc_Merged_Colmns_Count ? ccc_Merged_Colmns_Count : min_col_span;
                if(jcell.CollectionsDictionary.ContainsKey(jcell.TypeName))
                    FixTreeRowSpan_Item(jcell.CollectionsDictionary[jcell.TypeName] as
                           JsonableCollection, ref min_row_span, ref min_col_span);
            }
        }

        /// <summary>
        /// Uses the last Columns.Count entries, so extra leading widths are skipped. Each column
        /// gets the truncated width minus one pixel for the border; fractions add up from right to
        /// left, and a column gains a pixel whenever their sum passes 1. Example with 50.6 and
        /// 50.6: the right column gets 49, the left column 49+1=50. Column 0 then loses two more
        /// pixels, so the grid needs at least one column.
        /// </summary>
        private void HTMLDataGridSetColumnsWidthDouble(double[] headerWidths) {
            // бордки по 1 и -1
            if(headerWidths != null && headerWidths.Length >= dataGridViewReport.Columns.Count) {
                int tmp1 = headerWidths.Length - 1;
                double delta = 0;
                for(int i = dataGridViewReport.Columns.Count - 1; i >= 0; i--) {
                    delta += (headerWidths[tmp1] - (int)headerWidths[tmp1]);
                    dataGridViewReport.Columns[i].Width = (int)headerWidths[tmp1] - 1;
                    tmp1--;
                    if(delta > 1) {
                        delta--;
                        dataGridViewReport.Columns[i].Width += 1;
                    }
                }
            } else {
                foreach(DataGridViewColumn dc1 in dataGridViewReport.Columns) {
                    // дефалтный размер для HTML
                    dc1.Width = DefaultHTMLWidth - 1;
                }
            }
            dataGridViewReport.Columns[0].Width = dataGridViewReport.Columns[0].Width - 2;
        }

        /// <summary>
        /// Integer form of the method above: widths are matched right to left, minus one pixel
        /// each, with defaults when too few widths are given, and the first column two pixels
        /// narrower.
        /// </summary>
        private void HTMLDataGridSetColumnsWidth(int[] headerWidths) {
            // бордки по 1 и -1
            if(headerWidths != null && headerWidths.Length >= dataGridViewReport.Columns.Count) {
                int tmp1 = headerWidths.Length - 1;
                for(int i = dataGridViewReport.Columns.Count - 1; i >= 0; i--) {
                    dataGridViewReport.Columns[i].Width = headerWidths[tmp1] - 1;
                    tmp1--;
                }
            } else {
                foreach(DataGridViewColumn dc1 in dataGridViewReport.Columns) {
                    // дефалтный размер для HTML
                    dc1.Width = DefaultHTMLWidth - 1;
                }
            }
            dataGridViewReport.Columns[0].Width = dataGridViewReport.Columns[0].Width - 2;
        }
        /// <summary>
        /// A single saved height applies to every row; otherwise row i uses entry i when there are
        /// enough entries. One pixel is taken off for the border, so a saved 26 gives 25-pixel
        /// rows.
        /// </summary>
        private void HTMLDataGridSetColumnsHeights(int[] rowsHeights) {
            if((rowsHeights != null && rowsHeights.Length >= dataGridViewReport.Rows.Count) || (rowsHeights != null && rowsHeights.Length == 1)) {
                // -1 и -1 бордки
                for(int i = 0; i < dataGridViewReport.Rows.Count; i++) {
                    if(rowsHeights.Length == 1)
                        dataGridViewReport.Rows[i].Height = rowsHeights[0] - 1;
                    else
                        dataGridViewReport.Rows[i].Height = rowsHeights[i] - 1;
                }
            } else {
                foreach(DataGridViewRow dgvr in dataGridViewReport.Rows) {
                    dgvr.Height = DefaultHTMLHeight - 1;
                }
            }
        }

        //метод используется для проброса изменений в данных
        public void RefreshData() {
            // Copies each JCellTag's ValueProperty value into its grid cell, after Init has
            // completed. A cell whose value cannot be assigned is skipped silently, so one bad
            // value does not stop the rest of the refresh.
            if(!Inited)
                return;
            foreach(DataGridViewRow dgvr in dataGridViewReport.Rows) {
                foreach(DataGridViewCell dgvc in dgvr.Cells) {
                    if((dgvc.Tag != null) && (dgvc.Tag is JCellTag)) {
                        var tag = (JCellTag)dgvc.Tag;
                        try {
                            dgvc.Value = tag.ValueProperty.Value;
                        } catch {
                        }
                    }
                }
            }
        }

        #region методы для глубокого построения DIV системы с таблицей html 
        /// <summary>
        /// Parses each entry with TryParse and uses the default for anything that fails. For
        /// example, "10,x,30" with default 100 gives 10, 100, 30, and an empty string gives one
        /// default entry.
        /// </summary>
        private int[] StringHTMLSizesToInt(string[] strArray, int defaultValue) {
            int[] result = new int[strArray.Length];
            for(int i = 0; i < strArray.Length; i++) {
                int currenrt = defaultValue;
                if(!int.TryParse(strArray[i], out currenrt))
                    currenrt = defaultValue;
                result[i] = currenrt;
            }
            return result;
        }
        /// <summary>
        /// Each top-level row-tree item starts a new output row. Its first child continues the same
        /// row to the right of the parent's span; each later child opens a new row. MaxWidth is the
        /// sum of all saved row-strip widths, or, without them, the sum of the first output row's
        /// cell widths.
        /// </summary>
        private List<List<CellRepresent>> GetHTMLRowsFromTree(BELLERIA.JSON.JsonableCollection json_Rows_tree, int[] rowWidths, int[] rowHeights, out int MaxWidth) {
            MaxWidth = 0;
            if(rowWidths != null) {
                for(int i = 0; i < rowWidths.Length; i++) {
                    MaxWidth = MaxWidth + rowWidths[i];
                }
            }
            var result = new List<List<CellRepresent>>();
            // стартовый индекс
            int INDEX_Y = 0;
            // бежим по деревьям
            foreach(BELLERIA.JSON.JsonableElement jcell in json_Rows_tree.Items) {
                int INDEX_X = 0;
                var current_row = new List<CellRepresent>();
                result.Add(current_row);
                var cr = new CellRepresent();
                cr.ColSpan = (int)jcell.PropertiesDictionary["MergedColumnsCount"].Value;
                cr.RowSpan = (int)jcell.PropertiesDictionary["MergedRowsCount"].Value;
                cr.Text = jcell.PropertiesDictionary["Caption"].Value.ToString();
                cr.RealColumnIndex = 0;
                SetCRRowSizes(cr, INDEX_X, result.Count - 1, rowWidths, rowHeights);
                cr.Level = 1;
                bool Last = (bool)jcell.PropertiesDictionary["Last"].Value;
                current_row.Add(cr);
                if(!Last) {
                    bool opened = true;
                    int used = 0;
                    foreach(BELLERIA.JSON.JsonableElement jc1 in jcell.CollectionsDictionary[json_Rows_tree.TypeName].Items) {

                        if(opened) {
                            // The first child shares the parent's row and starts after the
                            // parent's column span.
                            INDEX_Y = AppendToRowsRowHTML(INDEX_X + cr.ColSpan, INDEX_Y, current_row, cr.Level, cr, jc1, ref result, rowWidths, rowHeights);
                            opened = false;
                            used++;
                        } else {
                            // Later children each begin a new output row at the same column, one
                            // level deeper.
                            current_row = new List<CellRepresent>();
                            result.Add(current_row);
                            int tec_level = cr.Level + 1;
                            INDEX_Y = result.Count;
                            INDEX_Y = AppendToRowsRowHTML(INDEX_X + cr.ColSpan, INDEX_Y + used, current_row, tec_level, cr, jc1, ref result, rowWidths, rowHeights);
                            used++;
                        }
                    }
                }
                INDEX_Y++;
            }

            if(rowWidths == null) {
                foreach(CellRepresent cr in result[0]) {
                    MaxWidth = MaxWidth + cr.Width;
                }
            }

            return result;
        }

        /// <summary>
        /// Adds one cell at RealColumnIndex to current_row, sized for the last row created so far,
        /// then places its children the same way: the first child on the same row further right,
        /// each later child on a new row. The return value comes from the children, and a leaf
        /// returns 0.
        /// </summary>
        private int AppendToRowsRowHTML(int RealColumnIndex, int realRowIndex, List<CellRepresent> current_row, int level, CellRepresent cr_parent, BELLERIA.JSON.JsonableElement actual_cell, ref List<List<CellRepresent>> result, int[] rowWidths, int[] rowHeights) {
            int tec_level = level;
            int curX = 0;
            var cr = new CellRepresent();
            cr.ColSpan = (int)actual_cell.PropertiesDictionary["MergedColumnsCount"].Value;
            cr.RowSpan = (int)actual_cell.PropertiesDictionary["MergedRowsCount"].Value;
            cr.Text = actual_cell.PropertiesDictionary["Caption"].Value.ToString();
            cr.Level = tec_level + 1;
            cr.RealColumnIndex = RealColumnIndex;
            bool Last = (bool)actual_cell.PropertiesDictionary["Last"].Value;
            current_row.Add(cr);
            SetCRRowSizes(cr, RealColumnIndex, result.Count - 1, rowWidths, rowHeights);
            if(!Last) {
                bool opened = true;
                int used = 0;
                foreach(BELLERIA.JSON.JsonableElement jc1 in actual_cell.CollectionsDictionary[actual_cell.TypeName].Items) {

                    if(opened) {
                        curX = curX + AppendToRowsRowHTML(RealColumnIndex + cr.ColSpan, realRowIndex, current_row, level, cr, jc1, ref result, rowWidths, rowHeights);
                        used++;
                        opened = false;
                    } else {
                        current_row = new List<CellRepresent>();

                        result.Add(current_row);
                        level++;
                        curX = used;
                        curX = curX + AppendToRowsRowHTML(RealColumnIndex + cr.ColSpan, realRowIndex + used, current_row, level, cr, jc1, ref result, rowWidths, rowHeights);
                    }
                }
            }
            return curX;
        }

        /// <summary>
        /// Turns the rows into tr and td markup. rowspan, colspan, width and height are written
        /// only when above 1, so unset sizes are left to the renderer.
        /// </summary>
        private void AddRows2HeaderHTML(List<List<CellRepresent>> rows, ref String result_table) {
            foreach(List<CellRepresent> rows_row in rows) {
                result_table += "<tr>";
                foreach(CellRepresent cr in rows_row) {
                    result_table += "<td";
                    if(cr.RowSpan > 1)
                        result_table += " rowspan=\"" + cr.RowSpan.ToString() + "\"";
                    if(cr.ColSpan > 1)
                        result_table += " colspan=\"" + cr.ColSpan.ToString() + "\"";

                    if(cr.Width > 1) {
                        result_table += " width=\"" + cr.Width.ToString() + "\"";
                    }
                    if(cr.Height > 1) {
                        result_table += " height=\"" + cr.Height.ToString() + "\"";
                    }
                    result_table += ">";

                    // Escaping turns characters such as less-than, greater-than, ampersand and
                    // quotes into entities, so captions cannot break the table markup.
                    result_table += SecurityElement.Escape(cr.Text);
                    result_table += "</td>";
                }
                result_table += "</tr>";
            }
        }

        /// <summary>
        /// Walks the header tree depth-first. Top items go to the first row, and children go to the
        /// row just below their parent's row span. The column index advances only at leaves, so
        /// each cell's RealColumnIndex is the first leaf column it covers. RowUpWidth sums the
        /// widths of the first item and of any HeaderType 1 items, which gives the width of the
        /// area above the row strip.
        /// </summary>
        private List<List<CellRepresent>> GetRowHeadersFromTree(BELLERIA.JSON.JsonableCollection j_columns_Tree, int[] headerWidths, int[] headerHeights, out int RowUpWidth) {
            bool is_first = true;
            RowUpWidth = 0;
            var result = new List<List<CellRepresent>>();
            int Column_index = 0;
            var current_row = new List<CellRepresent>();
            result.Add(current_row);
            foreach(BELLERIA.JSON.JsonableElement jcell in j_columns_Tree.Items) {
                var cr = new CellRepresent();
                cr.ColSpan = (int)jcell.PropertiesDictionary["MergedColumnsCount"].Value;
                cr.RowSpan = (int)jcell.PropertiesDictionary["MergedRowsCount"].Value;
                cr.Text = jcell.PropertiesDictionary["Caption"].Value.ToString();
                cr.Level = 1;
                cr.RealColumnIndex = Column_index;
                bool Last = (bool)jcell.PropertiesDictionary["Last"].Value;
                SetCRHeaderSizes(cr, Column_index, headerWidths, headerHeights);
                // The non-short-circuit operator evaluates both sides; the first item always
                // counts towards RowUpWidth.
                if((int)jcell.PropertiesDictionary["HeaderType"].Value == 1 | is_first) {
                    RowUpWidth = RowUpWidth + cr.Width;
                }
                is_first = false;
                current_row.Add(cr);
                if(!Last) {
                    foreach(BELLERIA.JSON.JsonableElement jc1 in jcell.CollectionsDictionary[j_columns_Tree.TypeName].Items) {
                        AppendToHeaderRows(ref Column_index, cr, jc1, ref result, headerWidths, headerHeights);
                    }
                } else {
                    Column_index++;
                }
            }
            return result;
        }

        /// <summary>
        /// Without saved sizes it uses span times the default, minus one pixel per spanned row or
        /// column when the span is above 1; for example RowSpan 3 gives 75-3=72. With saved sizes
        /// both arrays must be present, because heights and widths are indexed without a null
        /// check.
        /// </summary>
        private void SetCRRowSizes(CellRepresent cr, int columnIndex, int realRowIndex, int[] rowWidths, int[] rowHeights) {
            if(rowWidths == null && rowHeights == null) {
                //дефалтные размеры
                cr.Height = cr.RowSpan * DefaultHTMLHeight;
                if(cr.RowSpan > 1) {
                    //бордера, сделано руками, отвечает за конвертирование в каком виде отдвался размер (с границами или без)
                    cr.Height = cr.Height - cr.RowSpan;
                }
                cr.Width = cr.ColSpan * DefaultHTMLWidth;
                if(cr.ColSpan > 1) {
                    //бордера, сделано руками
                    cr.Width = cr.Width - cr.ColSpan;
                }
            } else {
                if(cr.RowSpan <= 1) {
                    // A row past the end of the saved heights takes the last height, and an error
                    // is registered with the manager rather than thrown.
                    if(realRowIndex >= rowHeights.Length) {
                        // возникает при разносе пересекающихся объединенных строк, по незнанию количества строк приходится резервировать массив
                        cr.Height = rowHeights[rowHeights.Length - 1];
                        DataReadHelper?.Manager.RegisterException(new Exception("ОШИБКА ФОРМАТИРОВАНИЯ ДОКУМЕНТА, ТРЕБУЕТСЯ ПЕРЕНАСТРОЙКА ИЛИ СБРОС ВНЕШНЕГО ВИДА!"));
                    } else
                        cr.Height = rowHeights[realRowIndex];
                } else {
                    // Spanned heights are summed with the index clamped to the last entry, minus
                    // one pixel per row. For example, row 1 spanning 3 with heights 20 and 25
                    // gives 25+25+25-3=72.
                    cr.Height = 0;
                    for(int i = realRowIndex; i < realRowIndex + cr.RowSpan; i++) {
                        cr.Height = cr.Height + rowHeights[Math.Min(i, rowHeights.Length - 1)];
                    }
                    cr.Height = cr.Height - cr.RowSpan;
                }
                // When the column index is outside the saved widths, the width is left unchanged.
                if(rowWidths.Length > columnIndex) {

                    if(cr.ColSpan <= 1) {
                        cr.Width = rowWidths[columnIndex];
                    } else {
                        cr.Width = rowWidths[columnIndex];
                        cr.Width = 0;
                        for(int i = columnIndex; i < columnIndex + cr.ColSpan; i++) {
                            cr.Width = cr.Width + rowWidths[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The default width is span times the default with no border pixels removed, unlike the
        /// row version. Saved heights are indexed by the cell's Level, one entry per header row.
        /// For example, Level 2, RowSpan 2 and heights 20,25,30 give 25+30-2=53.
        /// </summary>
        private void SetCRHeaderSizes(CellRepresent cr, int columnIndex, int[] headerWidths, int[] headerHeights) {
            if(headerWidths == null && headerHeights == null) {
                cr.Height = cr.RowSpan * DefaultHTMLHeight;
                if(cr.RowSpan > 1) {
                    cr.Height = cr.Height - cr.RowSpan;
                }
                cr.Width = cr.ColSpan * DefaultHTMLWidth;
            } else {
                if(cr.RowSpan <= 1) {
                    cr.Height = headerHeights[cr.Level - 1];
                } else {
                    cr.Height = 0;
                    for(int i = cr.Level - 1; i < cr.Level + cr.RowSpan - 1; i++) {
                        cr.Height = cr.Height + headerHeights[i];
                    }
                    cr.Height = cr.Height - cr.RowSpan;
                }
                // Width indexes past the saved widths are skipped. For example, widths 50 and 60
                // with column 1 spanning 2 gives 60.
                if(cr.ColSpan <= 1 && columnIndex < headerWidths.Count()) {
                    cr.Width = headerWidths[columnIndex];
                } else {
                    cr.Width = 0;
                    for(int i = columnIndex; i < columnIndex + cr.ColSpan; i++) {
                        if(i <= headerWidths.Count() - 1)
                            cr.Width = cr.Width + headerWidths[i];
                    }
                }
            }
        }

        /// <summary>
        /// The child row is the parent's Level less one plus its RowSpan, and missing rows are
        /// appended empty first. For example, a parent at Level 1 spanning 2 rows puts its children
        /// in row 2 at Level 3. The column index is shared by reference and advances once per leaf.
        /// </summary>
        private void AppendToHeaderRows(ref int ColumnIndex, CellRepresent cr_parent, BELLERIA.JSON.JsonableElement actual_cell, ref List<List<CellRepresent>> result, int[] headerWidths, int[] headerHeights) {
            int row_index = cr_parent.Level - 1 + cr_parent.RowSpan;
            if(result.Count <= row_index) {
                for(int i = result.Count; i <= row_index; i++) {
                    result.Add(new List<CellRepresent>());
                }
            }
            var current_row = result[row_index];
            var cr = new CellRepresent();
            cr.ColSpan = (int)actual_cell.PropertiesDictionary["MergedColumnsCount"].Value;
            cr.RowSpan = (int)actual_cell.PropertiesDictionary["MergedRowsCount"].Value;
            cr.Text = actual_cell.PropertiesDictionary["Caption"].Value.ToString();
            cr.Level = row_index + 1;
            cr.RealColumnIndex = ColumnIndex;
            bool Last = (bool)actual_cell.PropertiesDictionary["Last"].Value;
            SetCRHeaderSizes(cr, ColumnIndex, headerWidths, headerHeights);
            current_row.Add(cr);
            if(!Last) {
                foreach(BELLERIA.JSON.JsonableElement jc1 in actual_cell.CollectionsDictionary[actual_cell.TypeName].Items) {
                    AppendToHeaderRows(ref ColumnIndex, cr, jc1, ref result, headerWidths, headerHeights);
                }
            } else {
                ColumnIndex++;
            }
        }

        private string GetDefaultTableHTML() {
            return GetDefaultTableHTML(-1);
        }

        /// <summary>
        /// Opens the HTML document with the style block and an opening table tag, with a width in
        /// points when one is given. Callers append rows and close the table, body and html tags
        /// themselves.
        /// </summary>
        private string GetDefaultTableHTML(int width) {
            String result_table = String.Empty;
            result_table += "<html>";

            result_table += "<head>";
            result_table += getDefaultStyleEx(this);
            result_table += "</head>";

            result_table += "<body>";
            if(width != -1)
                result_table += "<table width=\"" + width.ToString() + "pt\">";
            else
                result_table += "<table>";
            return result_table;
        }
        /// <summary>
        /// The font size's decimal comma is replaced by a dot so cultures that use a comma still
        /// produce a valid CSS size, for example 8,25 becomes 8.25. The font family name is
        /// inserted as it is.
        /// </summary>
        private string getDefaultStyleEx(Control control) {
            return "<style>" +
                           "body {" +
                               "margin: 0; " +
                               "font: " + control.Font.Size.ToString().Replace(',', '.') + "pt;" +
                               "font-family:" + control.Font.FontFamily.Name + ";" +
                           "} " +
                           "table {" +
                           "padding: 0px; " +
                           "border: 1px double black; " +
                           "border-collapse: collapse; " +
                           "} " +
                           "th {" +
                           "padding: 0px; " +
                           "border: 1px solid black; " +
                           "} " +
                           "td {" +
                           "text-align: center; " +
                           "padding: 0px; " +
                           "border: 1px solid black; " +
                           "} " +
                       "</style>";
        }
        #endregion

        #endregion


        /// <summary>
        /// Sets every header-panel column's minimum back to 25 for a new width-fit pass; the array
        /// must already be allocated.
        /// </summary>
        void resetColumnsWidthMinimum() {
            for(int i = 0; i < this.splitTablePanelHeader.ColumnCount; i++) {
                intmin_width_size_header_columns[i] = 25;
            }
        }

        void resetRowsWidthMinimum() {
            for(int i = 0; i < this.splitTablePanelRows.ColumnCount; i++) {
                intmin_width_size_row_columns[i] = 25;
            }
        }

        /// <summary>
        /// Passes a width dragged in the grid to the matching header label's panel column. The
        /// column's Tag must be a JSON element with a Code, and column 0 is sized directly rather
        /// than by measured difference.
        /// </summary>
        private void DataGridViewReport_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            if(!Inited)
                return;
            if(In_Resize)
                return;
            var jobj = (e.Column.Tag as BELLERIA.JSON.JsonableElement).PropertiesDictionary["Code"].Value.ToString();
            if(e.Column.Index == 0)
                resizeSplitPanelLayoutColumn(true, jobj, e.Column.Width);
            else
                resizeSplitPanelLayoutColumn(false, jobj, e.Column.Width);
        }


        /// <summary>
        /// Row counterpart of the column handler above: a row height dragged in the grid is passed
        /// to the matching row label's panel row.
        /// </summary>
        private void DataGridViewReport_RowHeightChanged(object sender, DataGridViewRowEventArgs e) {
            if(!Inited)
                return;
            if(In_Resize)
                return;
            var jobj = (e.Row.Tag as BELLERIA.JSON.JsonableElement).PropertiesDictionary["Code"].Value.ToString();
            if(e.Row.Index == 0)
                resizeSplitPanelLayoutRow(true, jobj, e.Row.Height);
            else
                resizeSplitPanelLayoutRow(false, jobj, e.Row.Height);
        }

        /// <summary>
        /// The first column's style gets the grid width as it is. Other columns subtract the gap
        /// between the panel column and its label. For example, a panel column measuring 104 around
        /// a 100-pixel label with a new grid width of 150 gets a style width of 146. DoEvents runs
        /// while In_Resize is still true, so the label resizes it causes are ignored; an unknown
        /// code is caught and the flag cleared.
        /// </summary>
        private void resizeSplitPanelLayoutColumn(bool first, string code, int width) {
            try {
                In_Resize = true;
                Label lbl1 = columns_labels[code];
                if(first) {
                    var po = splitTablePanelHeader.GetCellPosition(lbl1);

                    this.splitTablePanelHeader.ColumnStyles[po.Column].SizeType = SizeType.Absolute;
                    this.splitTablePanelHeader.ColumnStyles[po.Column].Width = width;

                } else {
                    var po = splitTablePanelHeader.GetCellPosition(lbl1);
                    var sizes = splitTablePanelHeader.GetColumnWidths();
                    var cur = sizes[po.Column];
                    var delta = cur - lbl1.Width;


                    this.splitTablePanelHeader.ColumnStyles[po.Column].SizeType = SizeType.Absolute;
                    this.splitTablePanelHeader.ColumnStyles[po.Column].Width = width - delta;
                }
                // помогает пренудительно все привести в нужный вид
                // но тратится время
                Application.DoEvents();
                In_Resize = false;
            } catch {
                In_Resize = false;
            }
        }

        /// <summary>
        /// Sets the row style to the grid height minus the measured gap between the panel row and
        /// its label, then lets layout run under the guard.
        /// </summary>
        private void resizeSplitPanelLayoutRow(bool first, string code, int height) {
            try {
                In_Resize = true;
                Label lbl1 = rows_labels[code];

                var po = splitTablePanelRows.GetCellPosition(lbl1);

                var sizes = splitTablePanelRows.GetRowHeights();
                var cur = sizes[po.Row];
                var delta = cur - lbl1.Height;


                this.splitTablePanelRows.RowStyles[po.Row].SizeType = SizeType.Absolute;
                this.splitTablePanelRows.RowStyles[po.Row].Height = height - delta;

                Application.DoEvents();
                In_Resize = false;
            } catch {
                In_Resize = false;
            }

        }

        /// <summary>
        /// Copies header panel widths to grid columns matched by Tag code. The first matched column
        /// takes its label's width; the others take the measured panel column width, skipped when
        /// the position is beyond the styles. Any exception ends the copy silently.
        /// </summary>
        private void revertColumnsFromTableLayout() {
            try {
                bool first = true;
                foreach(DataGridViewColumn dgvc in dataGridViewReport.Columns) {
                    if(dgvc.Tag != null) {
                        var code = (dgvc.Tag as BELLERIA.JSON.JsonableElement).PropertiesDictionary["Code"].Value.ToString();
                        if(columns_labels.ContainsKey(code)) {
                            if(first) {
                                first = false;
                                dgvc.Width = columns_labels[code].Width;
                            } else {
                                var po = this.splitTablePanelHeader.GetCellPosition(columns_labels[code]);
                                // иначе ошибки нет, не успели отрисоваться
                                if(po.Column < this.splitTablePanelHeader.ColumnStyles.Count) {
                                    var suudzerosvaSizes = this.splitTablePanelHeader.GetColumnWidths();
                                    var width = suudzerosvaSizes[po.Column];
                                    dgvc.Width = width;
                                }
                            }
                        }
                    }
                }
            } catch(Exception) { }
        }

        /// <summary>
        /// Pins every row that holds a registered row label to an absolute height, equal to its
        /// measured height but at least minimum_Height. Rows already at that height are left as
        /// they are.
        /// </summary>
        private void fixTableLayoutRowsWidth() {
            try {
                foreach(var kpv in rows_labels) {
                    var po = splitTablePanelRows.GetCellPosition(kpv.Value);
                    if(po.Row < splitTablePanelRows.RowStyles.Count) {

                        splitTablePanelRows.RowStyles[po.Row].SizeType = SizeType.Absolute;

                        var cell_Heigh = (int)splitTablePanelRows.RowStyles[po.Row].Height;

                        var row_size = splitTablePanelRows.GetRowHeights()[po.Row];
                        var real_height = row_size;
                        if(real_height < minimum_Height)
                            real_height = minimum_Height;

                        if(real_height == cell_Heigh) { continue; }

                        splitTablePanelRows.RowStyles[po.Row].Height = real_height;
                    }
                }
            } catch { }
        }

        /// <summary>
        /// Gives each tagged grid row the measured height of its row label's panel row; untagged
        /// rows and unknown codes are skipped.
        /// </summary>
        private void revertRowsFromTableLayout() {
            bool first = true;
            try {
                foreach(DataGridViewRow dgvc in dataGridViewReport.Rows) {
                    if(dgvc.Tag == null) {
                    } else {
                        var code = (dgvc.Tag as BELLERIA.JSON.JsonableElement).PropertiesDictionary["Code"].Value.ToString();
                        if(rows_labels.ContainsKey(code)) {
                            var po = this.splitTablePanelRows.GetCellPosition(rows_labels[code]);
                            var suudzerosvaSizes = this.splitTablePanelRows.GetRowHeights();
                            var height = suudzerosvaSizes[po.Row];
                            dgvc.Height = height;
                        }
                    }
                }
            } catch { }
        }

        /// <summary>
        /// Returns an item's MergedRowsCount plus the deepest count among its children,
        /// recursively. For example, a span of 1 with children reaching 2 and 1+1 gives 3.
        /// </summary>
        private int getMaxRowsCount(BELLERIA.JSON.JsonableElement j_column_tree, string CollName) {
            int result = (int)j_column_tree.PropertiesDictionary["MergedRowsCount"].Value;
            if(j_column_tree.CollectionsDictionary.ContainsKey(CollName)) {
                int vn = 0;
                foreach(BELLERIA.JSON.JsonableElement jor in j_column_tree.CollectionsDictionary[CollName].Items) {
                    int vn_Rows_Count = getMaxRowsCount(jor, CollName);
                    if(vn_Rows_Count > vn) {
                        vn = vn_Rows_Count;
                    }
                }
                result = result + vn;
            }
            return result;
        }

        /// <summary>
        /// Places each header item at the current column and level, spanning its merged counts.
        /// Children start below it at the same column, and the next sibling moves right by the
        /// item's column span. Only leaf items are registered, and a duplicate code throws.
        /// </summary>
        private void addRow2Header(int level, int left_index, int column_rows_count, BELLERIA.JSON.JsonableCollection j_columns, bool row_opened) {
            int index = left_index;
            foreach(BELLERIA.JSON.JsonableElement jel in j_columns.Items) {
                Label lbl1 = createLabel(jel.PropertiesDictionary["Code"].Value, jel.PropertiesDictionary["Caption"].Value, null);
                int local_Rows_Count = (int)jel.PropertiesDictionary["MergedRowsCount"].Value;
                int local_Columns_Count = (int)jel.PropertiesDictionary["MergedColumnsCount"].Value;
                int low_level_count = (int)jel.PropertiesDictionary["LowLevelCount"].Value;
                bool LastColumn = (bool)jel.PropertiesDictionary["Last"].Value;
                lbl1.Tag = jel;
                if(LastColumn) {
                    all_columns_labels.Add(lbl1);
                    (columns_labels).Add(jel.PropertiesDictionary["Code"].Value.ToString(), lbl1);
                }

                splitTablePanelHeader.Controls.Add(lbl1, index, level);
                if(local_Rows_Count > 1) {
                    splitTablePanelHeader.SetRowSpan(lbl1, local_Rows_Count);
                }
                if(local_Columns_Count > 1) {
                    splitTablePanelHeader.SetColumnSpan(lbl1, local_Columns_Count);
                }
                if(jel.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_TABLE_HEADER_TREE")) {
                    int next_level = level + local_Rows_Count;
                    addRow2Header(next_level, index, column_rows_count, (BELLERIA.JSON.JsonableCollection)jel.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_TREE"], true);
                }
                index = index + local_Columns_Count;
            }
        }

        /// <summary>
        /// Places each row item at the current row and column. Children start on the same row to
        /// the right of the item's span, and the next sibling moves down by its row span while the
        /// column is reset. Items with a non-blank code are registered.
        /// </summary>
        private void addRow2Rows(int level, int left_index, int rows_cell_count, int start_rows_index, BELLERIA.JSON.JsonableCollection j_rows) {
            int index = left_index;
            foreach(BELLERIA.JSON.JsonableElement jel in j_rows.Items) {
                Label lbl1 = createLabel(jel.PropertiesDictionary["Code"].Value, jel.PropertiesDictionary["Caption"].Value, null);
                int local_Rows_Count = (int)jel.PropertiesDictionary["MergedRowsCount"].Value;
                int local_Columns_Count = (int)jel.PropertiesDictionary["MergedColumnsCount"].Value;
                int low_level_count = (int)jel.PropertiesDictionary["LowLevelCount"].Value;
                bool LastColumn = (bool)jel.PropertiesDictionary["Last"].Value;
                String c_String = (String)jel.PropertiesDictionary["Code"].Value.ToString();
                lbl1.Tag = jel;
                if(!String.IsNullOrWhiteSpace(c_String)) {
                    all_rows_labels.Add(lbl1);
                    (rows_labels).Add(c_String, lbl1);
                }
                splitTablePanelRows.Controls.Add(lbl1, index, level + start_rows_index);
                if(local_Rows_Count > 1) {
                    splitTablePanelRows.SetRowSpan(lbl1, local_Rows_Count);
                }
                if(local_Columns_Count > 1) {
                    splitTablePanelRows.SetColumnSpan(lbl1, local_Columns_Count);
                }
                index = index + local_Columns_Count;
                if(jel.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_TABLE_ROW_TREE")) {
                    addRow2Rows(level, index, rows_cell_count, start_rows_index, (BELLERIA.JSON.JsonableCollection)jel.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_TREE"]);
                }
                index = left_index;
                level = level + local_Rows_Count;
            }
        }

        /// <summary>
        /// Labels fill their cell, spans included, and are centred. Only labels with a non-blank
        /// code get a Name and the Resize hook, so codeless labels never start a size sync; every
        /// label gets the double-click hook.
        /// </summary>
        private Label createLabel(Object Code, Object Name, Object Tag) {
            Label lbl1 = new Label();
            String nam = null;
            if(Code != null) {
                nam = Code.ToString();
            }
            if(!String.IsNullOrWhiteSpace(nam)) {
                lbl1.Name = Code.ToString();
                lbl1.Resize += Lbl_Resize;
            }


            lbl1.Margin = new Padding(0);
            lbl1.Padding = new Padding(0);
            lbl1.TextAlign = ContentAlignment.MiddleCenter;
            lbl1.Dock = DockStyle.Fill;

            lbl1.MouseDoubleClick += Lbl_MouseDoubleClick;

            if(Name != null) {
                lbl1.Text = Name.ToString();
            } else {
                lbl1.Text = String.Empty;
            }
            return lbl1;
        }

        /// <summary>
        /// When a registered label changes size, the matching grid column or row is updated first.
        /// If no grid size changed, or the label is not registered, the column widths are copied
        /// between the two panels instead, using column i of the row panel against column i of the
        /// header. gridScrolled then realigns the strips.
        /// </summary>
        private void Lbl_Resize(object sender, EventArgs e) {
            if(!Inited)
                return;
            if(In_Resize)
                return;
            Debug.WriteLine("Lbl_Resize In_Resize");

            bool fixed_size = true;
            if(columns_labels.ContainsValue(sender as Label)) {
                fixed_size = !resizeDGVColumn((sender as Label).Name);
            } else if(rows_labels.ContainsValue(sender as Label)) {
                fixed_size = !resizeDGVRow((sender as Label).Name);
            }
            if(fixed_size) {
                In_Resize = true;
                bool headers = false;
                // проверка количества колонок у каждого айтема (фиксация правильных размеров)
                if(this.splitTablePanelHeader.Controls.Contains(sender as Label)) {
                    headers = true;
                }
                // The loop runs over the row panel's column count and pairs each with the header
                // column of the same index, so the first header columns must line up with the
                // row-strip columns.
                for(int i = 0; i < splitTablePanelRows.ColumnCount; i++) {
                    if(headers) {
                        var header_size = this.splitTablePanelHeader.GetColumnWidths()[i];
                        // The first copy measures the border difference between the two panels and
                        // keeps it for all later copies.
                        if(know_hirizontal_delta == 0) {
                            var start_size = this.splitTablePanelHeader.GetColumnWidths()[i];
                            this.splitTablePanelRows.ColumnStyles[i].SizeType = SizeType.Absolute;
                            this.splitTablePanelRows.ColumnStyles[i].Width = start_size;

                            know_hirizontal_delta = splitTablePanelRows.GetColumnWidths()[i] - start_size;
                        }

                        // проблемы со сдвигом скрола
                        bool Grow = false;
                        int delta = 0;
                        this.splitTablePanelRows.ColumnStyles[i].SizeType = SizeType.Absolute;
                        // When the row column was wider than the header column, the row panel is
                        // narrowed by the difference plus the border delta, because shrinking a
                        // style alone leaves the panel too wide.
                        if(this.splitTablePanelRows.ColumnStyles[i].Width > header_size) {
                            Grow = true;
                            delta = (int)this.splitTablePanelRows.ColumnStyles[i].Width - header_size + know_hirizontal_delta;
                        }

                        this.splitTablePanelRows.ColumnStyles[i].Width = header_size - know_hirizontal_delta;
                        if(Grow) {
                            splitTablePanelRows.Width = splitTablePanelRows.Width - delta;
                        }

                    } else {
                        var real_size = this.splitTablePanelRows.GetColumnWidths()[i];
                        if(know_hirizontal_delta == 0) {
                            var start_size = this.splitTablePanelRows.GetColumnWidths()[i];
                            this.splitTablePanelHeader.ColumnStyles[i].SizeType = SizeType.Absolute;
                            this.splitTablePanelHeader.ColumnStyles[i].Width = start_size;

                            know_hirizontal_delta = splitTablePanelHeader.GetColumnWidths()[i] - start_size;
                        }

                        this.splitTablePanelHeader.ColumnStyles[i].SizeType = SizeType.Absolute;
                        this.splitTablePanelHeader.ColumnStyles[i].Width = real_size - know_hirizontal_delta;
                    }
                }

                Application.DoEvents();
                In_Resize = false;
                gridScrolled();
            }
        }

        /// <summary>
        /// Finds the grid row tagged with this code. If the label's panel row is below
        /// minimum_Height, it pins that row to the minimum and reports true without touching the
        /// grid; otherwise it copies a changed height to the grid. It returns false when nothing
        /// changed or no row matches.
        /// </summary>
        private bool resizeDGVRow(string code) {
            bool result = false;
            bool first = true;
            foreach(DataGridViewRow dgvc in dataGridViewReport.Rows) {
                if(dgvc.Tag != null) {
                    var curr_code = (dgvc.Tag as BELLERIA.JSON.JsonableElement).PropertiesDictionary["Code"].Value.ToString();
                    if(curr_code == code) {
                        In_Resize = true;
                        var po = this.splitTablePanelRows.GetCellPosition(rows_labels[code]);
                        var suudzerosvaSizes = this.splitTablePanelRows.GetRowHeights();
                        var height = suudzerosvaSizes[po.Row];
                        if(height < minimum_Height) {
                            this.splitTablePanelRows.RowStyles[po.Row].SizeType = SizeType.Absolute;
                            this.splitTablePanelRows.RowStyles[po.Row].Height = minimum_Height;
                            result = true;
                        } else if(dgvc.Height != height) {
                            dgvc.Height = height;
                            result = true;
                        } else {
                            result = false;
                        }
                        Application.DoEvents();
                        In_Resize = false;
                        break;
                    }
                }
                first = false;
            }
            return result;
        }

        /// <summary>
        /// Column 0 takes the label's own width and any other column takes the measured panel
        /// width. It returns true as soon as a column matches, even if its width was already right.
        /// </summary>
        private bool resizeDGVColumn(string code) {
            bool result = false;
            bool first = true;
            foreach(DataGridViewColumn dgvc in dataGridViewReport.Columns) {
                if(dgvc.Tag != null) {
                    var curr_code = (dgvc.Tag as BELLERIA.JSON.JsonableElement).PropertiesDictionary["Code"].Value.ToString();
                    if(curr_code == code) {
                        In_Resize = true;
                        if(first) {
                            dgvc.Width = columns_labels[code].Width;
                        } else {
                            var po = this.splitTablePanelHeader.GetCellPosition(columns_labels[code]);
                            var suudzerosvaSizes = this.splitTablePanelHeader.GetColumnWidths();
                            var width = suudzerosvaSizes[po.Column];
                            dgvc.Width = width;
                        }
                        result = true;
                        Application.DoEvents();
                        In_Resize = false;
                        return result;
                    }
                }
                first = false;
            }
            return result;
        }

        /// <summary>
        /// Grows every row-strip row to fit its labels' wrapped text, then copies the resulting
        /// heights to the grid rows.
        /// </summary>
        public void TrySizeUpRowsRows() {
            for(int i = 0; i < splitTablePanelRows.RowCount; i++) {
                for(int j = 0; j < splitTablePanelRows.ColumnCount; j++) {
                    var El1 = splitTablePanelRows.GetControlFromPosition(j, i);
                    if(El1 != null) {
                        if(El1 is Label) {
                            growUpLabel(El1 as Label, splitTablePanelRows);
                        }
                    }
                }
            }
            revertRowsFromTableLayout();
        }

        /// <summary>
        /// Header version of the row grow-up; header rows have no grid rows, so nothing is copied
        /// to the grid.
        /// </summary>
        public void TrySizeUpHeaderRows() {
            for(int i = 0; i < splitTablePanelHeader.RowCount; i++) {
                for(int j = 0; j < splitTablePanelHeader.ColumnCount; j++) {
                    var El1 = splitTablePanelHeader.GetControlFromPosition(j, i);
                    if(El1 != null) {
                        if(El1 is Label) {
                            growUpLabel(El1 as Label, splitTablePanelHeader);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Measures the text wrapped at the label's current width and only ever grows the row,
        /// never shrinks it, pinning the row style to the measured height. For example, text
        /// needing three 13-pixel lines in a shorter label sets the row to 39.
        /// </summary>
        private void growUpLabel(Label label, SplitTablePanel splitTablePanel) {
            Size testSize = new Size(label.Width, int.MaxValue);
            testSize = TextRenderer.MeasureText(label.Text, label.Font, testSize, TextFormatFlags.WordBreak);
            if(testSize.Height > label.Height) {
                In_Resize = true;
                var po = splitTablePanel.GetCellPosition(label);
                label.Height = testSize.Height;
                splitTablePanel.RowStyles[po.Row].SizeType = SizeType.Absolute;
                splitTablePanel.RowStyles[po.Row].Height = testSize.Height;
                In_Resize = false;
            }
        }

        /// <summary>
        /// Fits one label's row height to its wrapped text, shrinking as well as growing, but never
        /// below minimum_Height. Header labels qualify only when registered; row labels are
        /// recognised by their parent panel's name. In_Resize is not set, so the resulting label
        /// resizes go through the normal sync.
        /// </summary>
        private void Lbl_MouseDoubleClick(object sender, MouseEventArgs e) {
            System.Diagnostics.Debug.WriteLine("Lbl_MouseDoubleClick");
            bool isHeader = false;
            bool isRow = false;
            if(columns_labels.ContainsValue(sender as Label)) {
                isHeader = true;
            } else if((sender as Label).Parent.Name == "splitTablePanelRows" + TableCode) {
                isRow = true;
            }

            if(isHeader | isRow) {
                TableLayoutPanelCellPosition po;

                if(isHeader)
                    po = splitTablePanelHeader.GetCellPosition(sender as Label);
                else
                    po = splitTablePanelRows.GetCellPosition(sender as Label);
                var curr_label = (sender as Label);
                if(isHeader)
                    splitTablePanelHeader.SuspendLayout();
                else
                    splitTablePanelRows.SuspendLayout();

                Size testSize = new Size(curr_label.Width, int.MaxValue);
                testSize = TextRenderer.MeasureText(curr_label.Text, curr_label.Font, testSize, TextFormatFlags.WordBreak);

                if(testSize.Height < minimum_Height)
                    testSize.Height = minimum_Height;

                curr_label.Height = testSize.Height;
                if(isHeader) {
                    if(po.Row <= this.splitTablePanelHeader.RowStyles.Count - 1) {
                        this.splitTablePanelHeader.RowStyles[po.Row].SizeType = SizeType.Absolute;
                        this.splitTablePanelHeader.RowStyles[po.Row].Height = curr_label.Height;
                    }
                } else {
                    if(po.Row <= this.splitTablePanelRows.RowStyles.Count - 1) {
                        this.splitTablePanelRows.RowStyles[po.Row].SizeType = SizeType.Absolute;
                        this.splitTablePanelRows.RowStyles[po.Row].Height = curr_label.Height;
                    }
                }
                if(isHeader)
                    splitTablePanelHeader.ResumeLayout();
                else
                    splitTablePanelRows.ResumeLayout();
            }
        }
        /// <summary>
        /// Whenever the row panel resizes, every row-strip column width minus the border delta is
        /// copied to the header column of the same index, then the strips are realigned.
        /// </summary>
        private void splitTablePanelRows_Resize(object sender, EventArgs e) {
            if(Inited & !In_Resize) {
                In_Resize = true;
                for(int j = 0; j < splitTablePanelRows.ColumnCount; j++) {
                    if(know_hirizontal_delta == 0) {
                        var real_size = this.splitTablePanelRows.GetColumnWidths()[j];
                        this.splitTablePanelHeader.ColumnStyles[j].SizeType = SizeType.Absolute;
                        this.splitTablePanelHeader.ColumnStyles[j].Width = real_size;

                        know_hirizontal_delta = splitTablePanelHeader.GetColumnWidths()[j] - real_size;
                    }

                    var header_size = this.splitTablePanelRows.GetColumnWidths()[j];

                    this.splitTablePanelHeader.ColumnStyles[j].SizeType = SizeType.Absolute;
                    this.splitTablePanelHeader.ColumnStyles[j].Width = header_size - know_hirizontal_delta;
                }
                gridScrolled();
                panelRows.Refresh();
                Application.DoEvents();
                In_Resize = false;
            }
        }

        private void textGrowUpToolStripMenuItem_Click(object sender, EventArgs e) {

        }

        private void rowsAllGrowUpToolStripMenuItem_Click(object sender, EventArgs e) {
            TrySizeUpRowsRows();
        }

        private void headerGrowUpAllToolStripMenuItem_Click(object sender, EventArgs e) {
            TrySizeUpHeaderRows();
        }


        /// <summary>
        /// Resets every row-strip row to minimum_Height before growing rows to fit, so unlike the
        /// grow-up item this can also shrink rows. The control is hidden meanwhile to avoid
        /// repainting at each step.
        /// </summary>
        private void rowsRebuildByWidthToolStripMenuItem_Click(object sender, EventArgs e) {
            Cursor Current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            bool vis = this.Enabled;
            this.Visible = false;

            for(int i = 0; i < this.splitTablePanelRows.RowCount; i++) {
                this.splitTablePanelRows.RowStyles[i].SizeType = SizeType.Absolute;
                this.splitTablePanelRows.RowStyles[i].Height = minimum_Height;
            }
            TrySizeUpRowsRows();
            this.Visible = vis;
            Cursor.Current = Current;
        }

        /// <summary>
        /// Header version: rows are reset to the minimum, grown to fit the text, and the strip is
        /// realigned with the grid scroll.
        /// </summary>
        private void headerRebuildHeightToolStripMenuItem_Click(object sender, EventArgs e) {
            Cursor Current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            bool vis = this.Enabled;
            this.Visible = false;
            for(int i = 0; i < this.splitTablePanelHeader.RowCount; i++) {
                this.splitTablePanelHeader.RowStyles[i].SizeType = SizeType.Absolute;
                this.splitTablePanelHeader.RowStyles[i].Height = minimum_Height;
            }
            TrySizeUpHeaderRows();
            gridScrolled();
            this.Visible = vis;
            Cursor.Current = Current;
        }

        /// <summary>
        /// Returns the measured widths joined with commas, for example 120,80,80, in the format
        /// that SetColumnPanelSizes and Init read back.
        /// </summary>
        public string GetColumnPanelWidths() {
            string result = null;

            int[] widths = splitTablePanelHeader.GetColumnWidths();
            result = String.Join(",", widths);
            return result;
        }

        public string GetColumnPanelHeights() {
            string result = null;

            int[] heights = this.splitTablePanelHeader.GetRowHeights();
            result = String.Join(",", heights);
            return result;
        }

        public string GetRowPanelWidths() {
            string result = null;

            int[] widths = splitTablePanelRows.GetColumnWidths();
            result = String.Join(",", widths);
            return result;
        }

        public string GetRowPanelHeights() {
            string result = null;

            int[] heights = this.splitTablePanelRows.GetRowHeights();
            result = String.Join(",", heights);
            return result;
        }

        /// <summary>
        /// Parses with int.Parse, so any non-numeric entry throws, unlike the tolerant parse in the
        /// HTML path. Each size list is applied only when its count equals the panel's column or
        /// row count, so sizes saved for a different layout are ignored. Grid columns then copy the
        /// new widths.
        /// </summary>
        public void SetColumnPanelSizes(String widths, String heights) {
            In_Resize = true;
            int[] int1 = Array.ConvertAll(widths.Split(','), int.Parse);
            int[] int2 = Array.ConvertAll(heights.Split(','), int.Parse);
            if(int1.Length == splitTablePanelHeader.ColumnCount) {
                for(int i = 0; i < splitTablePanelHeader.ColumnCount; i++) {
                    splitTablePanelHeader.ColumnStyles[i].SizeType = SizeType.Absolute;
                    splitTablePanelHeader.ColumnStyles[i].Width = int1[i];
                }
            }

            if(int2.Length == splitTablePanelHeader.RowCount) {
                for(int i = 0; i < splitTablePanelHeader.RowCount; i++) {
                    splitTablePanelHeader.RowStyles[i].SizeType = SizeType.Absolute;
                    splitTablePanelHeader.RowStyles[i].Height = int2[i];
                }
            }


            this.revertColumnsFromTableLayout();
            In_Resize = false;
        }

        /// <summary>
        /// Row-strip counterpart: applies widths and heights only on a matching count, then copies
        /// row heights to the grid.
        /// </summary>
        public void SetRowPanelSizes(String widths, String heights) {
            In_Resize = true;
            int[] int1 = Array.ConvertAll(widths.Split(','), int.Parse);
            int[] int2 = Array.ConvertAll(heights.Split(','), int.Parse);


            if(int1.Length == splitTablePanelRows.ColumnCount) {
                for(int i = 0; i < splitTablePanelRows.ColumnCount; i++) {
                    splitTablePanelRows.ColumnStyles[i].SizeType = SizeType.Absolute;
                    splitTablePanelRows.ColumnStyles[i].Width = int1[i];
                }
            }
            if(int2.Length == splitTablePanelRows.RowCount) {
                for(int i = 0; i < splitTablePanelRows.RowCount; i++) {
                    splitTablePanelRows.RowStyles[i].SizeType = SizeType.Absolute;
                    splitTablePanelRows.RowStyles[i].Height = int2[i];
                }
            }

            this.revertRowsFromTableLayout();
            In_Resize = false;
        }

        #region JSON parse

        /// <summary>
        /// Applies saved header sizes and saved row-strip sizes separately, each only when both of
        /// its strings are present. The result reports only the header pair, so Init measures the
        /// layout whenever header sizes are missing, even if row sizes were applied.
        /// </summary>
        private bool revert_sizes_fromJSON(BELLERIA.JSON.JsonableElement JTable_Struct) {
            bool result = false;
            if(JTable_Struct == null)
                return result;
            String header_widths = String.Empty;
            String header_heights = String.Empty;
            String row_widths = String.Empty;
            String row_heights = String.Empty;

            if(JTable_Struct.PropertiesDictionary.ContainsKey(HEADER_COLUMNS_PROP_NAME)) {
                header_widths = JTable_Struct.PropertiesDictionary[HEADER_COLUMNS_PROP_NAME].Value.ToString();
            }

            if(JTable_Struct.PropertiesDictionary.ContainsKey(HEADER_ROWS_PROP_NAME)) {
                header_heights = JTable_Struct.PropertiesDictionary[HEADER_ROWS_PROP_NAME].Value.ToString();
            }

            if(JTable_Struct.PropertiesDictionary.ContainsKey(ROW_COLUMNS_PROP_NAME)) {
                row_widths = JTable_Struct.PropertiesDictionary[ROW_COLUMNS_PROP_NAME].Value.ToString();
            }

            if(JTable_Struct.PropertiesDictionary.ContainsKey(ROW_ROWS_PROP_NAME)) {
                row_heights = JTable_Struct.PropertiesDictionary[ROW_ROWS_PROP_NAME].Value.ToString();
            }

            if(!(String.IsNullOrWhiteSpace(header_widths)) && !(String.IsNullOrWhiteSpace(header_heights))) {
                this.SetColumnPanelSizes(header_widths, header_heights);
                result = true;
            }

            if(!(String.IsNullOrWhiteSpace(row_widths)) && !(String.IsNullOrWhiteSpace(row_heights))) {
                this.SetRowPanelSizes(row_widths, row_heights);
            }

            return result;
        }
        #endregion JSON parse

        private void fixByWidthToolStripMenuItem_Click(object sender, EventArgs e) {
            TrySizeWidthHeaderRows();
        }

        /// <summary>
        /// Resets the per-column minimums to 25 and then fits every header label's column to its
        /// unwrapped text width. A column keeps the widest text measured for it in this pass rather
        /// than the last one.
        /// </summary>
        private void TrySizeWidthHeaderRows() {
            resetColumnsWidthMinimum();
            resetRowsWidthMinimum();
            change_min_size = true;
            for(int i = 0; i < splitTablePanelHeader.RowCount; i++) {
                for(int j = 0; j < splitTablePanelHeader.ColumnCount; j++) {
                    var El1 = splitTablePanelHeader.GetControlFromPosition(j, i);
                    if(El1 != null) {
                        if(El1 is Label) {
                            growWidthLabel(El1 as Label, splitTablePanelHeader);
                        }
                    }
                }
            }
            change_min_size = false;
        }

        /// <summary>
        /// Measures the text on one line. A column is changed only when that width differs from the
        /// label. During a width-fit pass a label narrower than the column's recorded minimum is
        /// skipped. For example, labels needing 80 then 60 leave the column at 80, and text under
        /// 25 pixels never narrows it. Lbl_Resize is then called directly to sync the grid and the
        /// other panel.
        /// </summary>
        private void growWidthLabel(Label label, SplitTablePanel splitTablePanel) {
            if(String.IsNullOrWhiteSpace(label.Text))
                return;
            Size testSize = new Size(int.MaxValue, label.Height);
            testSize = TextRenderer.MeasureText(label.Text, label.Font, testSize, TextFormatFlags.WordBreak);
            bool NEED_RESIZE = true;
            if(testSize.Width == label.Width) {
                NEED_RESIZE = false;
            }
            var po = new TableLayoutPanelCellPosition(-1, -1);
            if(NEED_RESIZE) {
                po = splitTablePanel.GetCellPosition(label);
            }

            if(NEED_RESIZE & change_min_size) {
                if(splitTablePanel.Equals(splitTablePanelRows)) {
                    if(intmin_width_size_row_columns[po.Column] > testSize.Width) {
                        NEED_RESIZE = false;
                    } else {
                        intmin_width_size_row_columns[po.Column] = testSize.Width;
                    }
                } else if(splitTablePanel.Equals(splitTablePanelHeader)) {
                    if(intmin_width_size_header_columns[po.Column] > testSize.Width) {
                        NEED_RESIZE = false;

                    } else {
                        intmin_width_size_header_columns[po.Column] = testSize.Width;
                    }
                }
            }
            if(NEED_RESIZE) {
                In_Resize = true;
                label.Width = testSize.Width;
                splitTablePanel.ColumnStyles[po.Column].SizeType = SizeType.Absolute;
                splitTablePanel.ColumnStyles[po.Column].Width = testSize.Width;
                In_Resize = false;
                Lbl_Resize(label, new EventArgs());
            }
        }

        private void fixRowsByWidthToolStripMenuItem_Click(object sender, EventArgs e) {
            TrySizeWidthRowRows();
        }

        /// <summary>
        /// Row-strip version of the width fit; afterwards grid row heights copy the panel heights.
        /// </summary>
        private void TrySizeWidthRowRows() {
            resetColumnsWidthMinimum();
            resetRowsWidthMinimum();
            change_min_size = true;
            for(int i = 0; i < splitTablePanelRows.RowCount; i++) {
                for(int j = 0; j < splitTablePanelRows.ColumnCount; j++) {
                    var El1 = splitTablePanelRows.GetControlFromPosition(j, i);
                    if(El1 != null) {
                        if(El1 is Label) {
                            growWidthLabel(El1 as Label, splitTablePanelRows);
                        }
                    }
                }
            }
            change_min_size = false;
            revertRowsFromTableLayout();
        }

        private void ResetSettings2ToolStripMenuItem_Click(object sender, EventArgs e) {
            ResetTableWidthAndHeghtSettings();
        }

        private void ResetSettingsToolStripMenuItem_Click(object sender, EventArgs e) {
            ResetTableWidthAndHeghtSettings();
        }

        /// <summary>
        /// Both reset menu items route here. The control clears no sizes itself; it only raises
        /// On_ResetSettings for subscribers.
        /// </summary>
        void ResetTableWidthAndHeghtSettings() {
            if(On_ResetSettings != null)
                On_ResetSettings(this, new EventArgs());
        }
        public event EventHandler On_ResetSettings;
        protected bool allowResetSettings_ = false;

        /// <summary>
        /// The setter reapplies menu visibility at once, so the reset items appear or disappear
        /// without reopening the control.
        /// </summary>
        public bool AllowResetSettings {
            get { return allowResetSettings_; }
            set {
                allowResetSettings_ = value;
                AllignButtons();
            }
        }
        /// <summary>
        /// Shows or hides both reset items together with the separators above them, so no separator
        /// is left at the end of a menu.
        /// </summary>
        protected void AllignButtons() {
            if(allowResetSettings_) {
                toolStripSeparator1.Visible = true;
                toolStripSeparator2.Visible = true;
                ResetSettings2ToolStripMenuItem.Visible = true;
                ResetSettingsToolStripMenuItem.Visible = true;
            } else {
                toolStripSeparator1.Visible = false;
                toolStripSeparator2.Visible = false;
                ResetSettings2ToolStripMenuItem.Visible = false;
                ResetSettingsToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Every grid scroll, by bar or keyboard, realigns both header strips.
        /// </summary>
        private void dataGridViewReport_Scroll_1(object sender, ScrollEventArgs e) {
            gridScrolled();
        }

        private void IXRIFENTableGrid_Enter(object sender, EventArgs e) {

        }

        private void DataGridViewReport_RowEnter(object sender, DataGridViewCellEventArgs e) {

        }

        private void dataGridViewReport_KeyPress(object sender, KeyPressEventArgs e) {

        }
    }
}
