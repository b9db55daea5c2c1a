/*
 * Shows one report table as a grid for preview and setup. The table's structure and data JSON are
 * either read from the cached copy on the document's first PRIVONEX row or built fresh by
 * JSONReportBuilder. Init parses the JSON and calls InitTable. InitTable builds the columns and
 * rows, tags every filled cell with a JCellTagEx holding its codes, masks, notes, norm colors and
 * block rule, and docks the side editors around the grid. Selecting a cell re-initialises those
 * editors from the cell's tag. Save and Close writes the current panel sizes into the table
 * structure and the table's system settings, then caches the structure and data JSON back on the
 * row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using IXRIFEN.BLL.GridHelpers;
using IXRIFEN.GUI.Helper;
using WeifenLuo.WinFormsUI.Docking;
using IXRIFEN.Excel.Helper;
using IXRIFENIcons = IXRIFEN.Resources.IXRIFEN.ICONS.Resource;
using System.Globalization;
using Microsoft.CSharp;
using IXRIFEN.Resources;
using System.Drawing.Text;
using IXRIFEN.ReportPartExtender;
using BELLERIA.GUI.Win;
using BELLERIA.JSON;
using static BELLERIA.BLL.Objects.PRIVONEX.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Common;
using IXRIFEN.Report.Helper;
using BELLERIA.BLL.Objects.BRARELOR;

namespace IXRIFEN.GUI.Action.TablePreview
{
    public partial class FormTablePreview : Form
    {


        /// <summary>
        /// Default display format for each data type code, read from RALDEVIK_MASKS_STRUCT in Init.
        /// It stays null when the structure has no such collection, and getCellDisplayFormat then
        /// falls back to culture or fixed formats. Because entries are added with Add, a repeated
        /// DataType in that collection throws ArgumentException.
        /// </summary>
        private Dictionary<int, string> masks_ = null;



        /// <summary>
        /// Handed to the comment editor and the full cell editor in InitTable, so it must be
        /// assigned before the form loads.
        /// </summary>
        public BELLERIA.GUI.Win.IDocumentControl DocumentControl = null;

        /// <summary>
        /// Менеджер документов
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager = null;

        /// <summary>
        /// Менеждер представления
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager GUIManager = null;

        /// <summary>
        /// Таблица
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE Table = null;

        /// <summary>
        /// Строка документа стат отчетности
        /// </summary>
        private PRIVONEX rpt_info = null;
        private BELLERIA.BLL.Objects.BRARELOR.Document rule_document = null;


        /// <summary>
        /// The table structure element that InitTable was working on when it filled a row with
        /// data. The row-deletion path and Save and Close read and change it. It stays null if no
        /// structure row found its data row.
        /// </summary>
        private JsonableElement JTable_Struct = null;
        /// <summary>
        /// The single grid created in Init. InitTable takes its DataGridView as dgr_new and later
        /// calls its Init with the table and piece structure.
        /// </summary>
        private ReportPartExtender.IXRIFENTableGrid tpl_grid = null;

        /// <summary>
        /// соотвествующие элементы сформированных JSON
        /// </summary>
        private JsonableElement jelem_struct_root = null;
        /// <summary>
        /// соотвествующие элементы сформированных JSON
        /// </summary>
        private JsonableElement jelem_data_root = null;

        /// <summary>
        /// ИЗ СТРУКТУРЫ
        /// </summary>
        private JsonableElement json_settings_LORRANIA_REPORT_TABLE = null;

        /// <summary>
        /// Цвета ячеек
        /// </summary>
        private GridCollor GridCollors = new GridCollor();
        /// <summary>
        /// Коментарии
        /// </summary>
        private GridNotes GridNotes = new GridNotes();
        /// <summary>
        /// Нормативные значения
        /// </summary>
        private GridNormColor GridNormColors = new GridNormColor();

        /// <summary>
        /// Hosted in the dc_rule panel.
        /// </summary>
        private RulesList ruleListControl = null;
        /// <summary>
        /// Переадресация ячейки Excel
        /// </summary>
        private ExtraCellReAddress extraAddressControl = null;
        /// <summary>
        /// Полное управление ячейкой
        /// </summary>
        private ExtraCellFull ExtraCellFullEditor = null;




        /// <summary>
        /// Редактор комментариев
        /// </summary>
        private CommentEditor commentEditor = null;




        /// <summary>
        /// Side panels docked into panelData. All are built with HideOnClose and no close button,
        /// so the editors inside them live for the whole form.
        /// </summary>
        private DockContent dc_full_extracell = null;
        private DockContent dc_rule = null;

        private DockContent dc_excelPos = null;
        private DockContent dc_ExtraComment = null;

        /// <summary>
        /// The DataGridView inside tpl_grid. Its SelectionChanged event drives every side editor,
        /// and GetSelectedCell reads from it.
        /// </summary>
        private DataGridView dgr_new = null;
        public FormTablePreview()
        {
            // The icon is set after InitializeComponent so that it replaces anything the designer
            // assigned.
            InitializeComponent();
            Icon = IXRIFENIcons.MRSTTablePreview;
            if (DesignMode) return;
        }

        /// <summary>
        /// Manager and Table are public fields that the caller fills before Show. Init dereferences
        /// both, so a form without them closes at once instead.
        /// </summary>
        private void FormTablePreview_Load(object sender, EventArgs e)
        {


            if (Manager == null || Table == null)
            {
                Close();
                return;
            }



            // Загрузка панели
            panelData.Theme = IXRIFEN.DockPanelTheme.ThemeGetter.GetActualTheme(Manager);





            // Must run after the theme is applied, because InitTable docks content into panelData.
            Init();

            // The designer shows Save; after loading, only Save and Close stays visible and Save
            // is enabled.
            okButtons1.ButtonSaveAndCloseVisible = true;
            okButtons1.ButtonSaveVisible = false;
            okButtons1.ButtonSaveEnabled = true;
        }


        /// <summary>
        /// Order matters here. The grid is created first, then the settings and JSON are parsed,
        /// then masks_ is filled, and only then are the matching tables initialised. The reason is
        /// that InitTable's getCellDisplayFormat calls read masks_.
        /// </summary>
        void Init()
        {


            // The cursor is switched to WaitCursor for the slow JSON work and put back to the
            // saved cursor at the end of Init.
            Cursor cur = Cursor.Current;

            Cursor.Current = Cursors.WaitCursor;



            // The grid goes into panelData first. InitTable then adds it to a DockContent, and in
            // WinForms that removes it from its previous parent.
            tpl_grid = new IXRIFENTableGrid();

            panelData.Controls.Add(tpl_grid);
            tpl_grid.Dock = DockStyle.Fill;


            // Takes the entry at index 0 of the document's PRIVONEXCollection. The cached JSON is
            // read from it and written back to it.
            rpt_info = (Table.Document as BELLERIA.BLL.Objects.PRIVONEX.Document).PRIVONEXCollection[0, true];




            // Optional per-table settings, mainly the four grid size strings. They stay null when
            // JSystemSettings is blank.
            if (!string.IsNullOrWhiteSpace(Table.JSystemSettings))
            {
                json_settings_LORRANIA_REPORT_TABLE = (JsonableElement)JSONHelper.ParseJSON(Table.JSystemSettings, "Code");
            }





            // With no cached structure, both trees are built from the document. Otherwise the
            // cached structure and report JSON are parsed, and the report text is assumed to be
            // present whenever the structure is.
            if (string.IsNullOrWhiteSpace(rpt_info.PreparedJSONStruct))
            {
                new JSONReportBuilder { Manager = Manager }.CreateReportJSONs(
                        Table.Document as BELLERIA.BLL.Objects.PRIVONEX.Document,
                        rpt_info,
                        out jelem_struct_root,
                        out jelem_data_root);
            }
            else
            {
                jelem_struct_root = (JsonableElement)JSONHelper.ParseJSON(rpt_info.PreparedJSONStruct, "Code");
                jelem_data_root = (JsonableElement)JSONHelper.ParseJSON(rpt_info.PreparedJSONReport, "Code");
            }





            // Each mask item maps a DataType code to a format. The format is first normalised
            // through getCellDisplayFormat; for example, a Decimal mask "0,00" is stored as
            // "0.00".
            if (jelem_struct_root.CollectionsDictionary.ContainsKey("RALDEVIK_MASKS_STRUCT"))
            {
                masks_ = new Dictionary<int, string>();
                foreach (JsonableElement jelem in jelem_struct_root.CollectionsDictionary["RALDEVIK_MASKS_STRUCT"].Items)
                {
                    int intType = (int)jelem.PropertiesDictionary["DataType"].Value;
                    string str_mask = (string)jelem.PropertiesDictionary["Mask"].Value;
                    str_mask = getCellDisplayFormat(intType, str_mask);
                    masks_.Add(intType, str_mask);
                }
            }




            // Scans every RALDEVIK_PIECE_STRUCT piece for table items whose Code equals
            // Table.DBCode. Each match is initialised into the same grid.
            foreach (IFDJsonableCollection jcoll in jelem_struct_root.Collections)
            {
                if (jcoll.TypeName == "RALDEVIK_PIECE_STRUCT")
                {
                    foreach (IFDJsonableElement jitem in jcoll.Items)
                    {
                        JsonableElement JTable_None_StructRule = null;

                        foreach (JsonableElement jTableElem in (jitem as JsonableElement).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                        {
                            string sCode = jTableElem.PropertiesDictionary["Code"].Value.ToString();
                            if (sCode == Table.DBCode)
                            {

                                JsonableElement jRule = null;
                                if (JTable_None_StructRule != null)
                                    jRule = (JsonableElement)JSONHelper.FindElementOneLevel(JTable_None_StructRule.CollectionsDictionary["LORRANIA_REPORT_TABLE"], "LORRANIA_REPORT_TABLE",
                                       "Code", jTableElem.PropertiesDictionary["Code"].Value.ToString());

                                InitTable(jTableElem, jitem as JsonableElement, jelem_data_root, jRule);
                            }
                        }
                    }
                }
            }
            Cursor.Current = cur;
        }






        /// <summary>
        /// Builds the grid for one table. Columns come from LORRANIA_REPORT_TABLE_HEADER_STRUCT,
        /// skipping Numeration headers. Rows come from LORRANIA_REPORT_TABLE_ROW_STRUCT and are
        /// filled from the data tree's matching piece and table. The method also creates the four
        /// side panels and reconciles the grid sizes between the structure and the table settings.
        /// </summary>
        void InitTable(JsonableElement tableElement_struct, JsonableElement pieceElement_struct, JsonableElement j_data_root_elem, JsonableElement table_rule_element)
        {
            IXRIFENTableGrid tpl_grid = null;
            Control gridContainer = null;



            // The local name hides the field, but it points to the same grid that Init created.
            tpl_grid = this.tpl_grid;
            dgr_new = tpl_grid.DataGridView;
            gridContainer = tpl_grid;






            // Carries the table structure element. It is set as the DataGridView's Tag, while each
            // cell carries its own JCellTagEx.
            RaldeVikGrid.grid_tag_data grid_tag_data = new RaldeVikGrid.grid_tag_data();

            gridContainer.Dock = DockStyle.Fill;




            // The piece and table codes are stamped on every cell tag. They also key the lookups
            // in GridNotes, GridNormColors and GridCollors.
            string Siece_Code = pieceElement_struct.PropertiesDictionary["Code"].Value.ToString();
            string Table_Code = tableElement_struct.PropertiesDictionary["Code"].Value.ToString();



            // The grid becomes the document tab of the dock panel, titled with the table name or
            // an empty string.
            DockContent dc = new DockContent();
            dc.Controls.Add(gridContainer);

            dc.HideOnClose = true;
            dc.CloseButtonVisible = false;




            dc.Text = Table.Name ?? "";
            dc.Show(panelData, DockState.Document);




            #region "ExtraComment" ///////////////////////////// ExtraComment


            TextBox tbExtraComment = new TextBox();



            // Comment panel. It auto-hides at the bottom, and when it is shown its OnShow handler
            // reloads it from the selected cell.
            dc_ExtraComment = new DockContent();
            dc_ExtraComment.Icon = IXRIFENIcons.MRSTTPComment;


            commentEditor = new CommentEditor();
            commentEditor.Dock = DockStyle.Fill;
            commentEditor.DocumentControl = DocumentControl;
            dc_ExtraComment.Controls.Add(commentEditor);
            dc_ExtraComment.HideOnClose = true;
            dc_ExtraComment.Text = "Коментарии";




            dc_ExtraComment.HideOnClose = true;
            dc_ExtraComment.CloseButtonVisible = false;



            dc_ExtraComment.Show(panelData, DockState.DockBottomAutoHide);
            ((IMEIExtraCellEditor)commentEditor).OnShow += FormTablePreview_OnShowCommentEditor;

            #endregion



            grid_tag_data.tableElement = tableElement_struct;

            dgr_new.Tag = grid_tag_data;



            #region "Формулы (Правила таблицы)"


            // Rules panel. It is auto-hidden at the bottom and has no OnShow handler.
            dc_rule = new DockContent();

            dc_rule.Icon = IXRIFENIcons.MRSTTPRule;

            ruleListControl = new RulesList();
            ruleListControl.Dock = DockStyle.Fill;
            dc_rule.Controls.Add(ruleListControl);

            dc_rule.HideOnClose = true;
            dc_rule.Text = "Формулы (Правила)";





            dc_rule.HideOnClose = true;
            dc_rule.CloseButtonVisible = false;

            dc_rule.Show(panelData, DockState.DockBottomAutoHide);


            #endregion



            #region "Раздел редактирования дополнительного ячейки"

            // Excel re-address panel. Showing it reloads it from the selected cell, and creating
            // an extra cell in it refreshes all editors through the selection handler.
            dc_excelPos = new DockContent();
            dc_excelPos.Icon = IXRIFENIcons.MRSTTPReAddressExcel;

            extraAddressControl = new ExtraCellReAddress();
            extraAddressControl.Dock = DockStyle.Fill;
            dc_excelPos.Controls.Add(extraAddressControl);

            dc_excelPos.HideOnClose = true;
            dc_excelPos.Text = "Переадресация ячейки Excel";





            dc_excelPos.HideOnClose = true;
            dc_excelPos.CloseButtonVisible = false;

            dc_excelPos.Show(panelData, DockState.DockBottomAutoHide);
            ((IMEIExtraCellEditor)extraAddressControl).OnShow += FormTablePreview_OnShow;
            ((IMEIExtraCellEditor)extraAddressControl).OnExtraCellCreated += FormTablePreview_OnExtraCellCreated;


            #endregion



            #region "Полное управление ячейкой"

            // Full cell editor panel (data type, preset value and so on). It is wired to the same
            // show and extra-cell-created handlers as the re-address panel.
            dc_full_extracell = new DockContent();
            dc_full_extracell.Icon = IXRIFENIcons.MRSTTPExtraCell;

            ExtraCellFullEditor = new ExtraCellFull();
            ExtraCellFullEditor.Dock = DockStyle.Fill;


            ExtraCellFullEditor.DocumentControl = DocumentControl;

            dc_full_extracell.Controls.Add(ExtraCellFullEditor);

            dc_full_extracell.HideOnClose = true;
            dc_full_extracell.Text = "Расширенное управление ячейкой (тип данных, предустановленное и прочее)";





            dc_full_extracell.HideOnClose = true;
            dc_full_extracell.CloseButtonVisible = false;

            dc_full_extracell.Show(panelData, DockState.DockBottomAutoHide);
            ((IMEIExtraCellEditor)ExtraCellFullEditor).OnShow += FormTablePreview_OnShowExtraCellFullEditor;
            ((IMEIExtraCellEditor)ExtraCellFullEditor).OnExtraCellCreated += FormTablePreview_OnExtraCellCreated;


            #endregion




            // One grid column per header, except Numeration headers. The row loop below skips the
            // same headers, so the running cell index stays aligned with the column index.
            foreach (JsonableElement col_elem in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
            {
                if ((int)col_elem.PropertiesDictionary["HeaderType"].Value == (int)enumIXRIFEN_COLUMN_TYPE.Numeration)
                {
                    continue;
                }

                DataGridViewColumn dgrc = new DataGridViewColumn();

                dgrc.HeaderText = col_elem.PropertiesDictionary["Name"].Value.ToString();
                dgrc.ToolTipText = col_elem.PropertiesDictionary["Note"].Value.ToString();
                dgrc.Tag = col_elem;



                DataGridViewCell cell = new DataGridViewTextBoxCell();



                // The header's DataType picks the column value type. The header's DataExcelMask
                // goes through getCellDisplayFormat; for a Percent header with a blank mask and no
                // masks_ entry, that gives "0.0000%".
                string format = col_elem.PropertiesDictionary["DataExcelMask"].Value.ToString();
                int intType = (int)col_elem.PropertiesDictionary["DataType"].Value;

                dgrc.ValueType = getCellTypeOf(intType);




                format = getCellDisplayFormat(intType, format);

                if (!string.IsNullOrWhiteSpace(format))
                {
                    // Set on both the column style and the template cell, so new cells take the
                    // format as well.
                    dgrc.DefaultCellStyle.Format = format;
                    cell.Style.Format = format;
                }




                dgrc.CellTemplate = cell;

                dgrc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgr_new.Columns.Add(dgrc);
            }







            // Finds the data table for this piece and table by Code. The search stops after the
            // first piece with a matching code, even if that piece holds no matching table, in
            // which case data_table_piece_elem stays null.
            JsonableElement data_table_piece_elem = null;

            foreach (JsonableElement data_piece_elem in j_data_root_elem.CollectionsDictionary["RALDEVIK_PIECE"].Items)
            {


                if (data_piece_elem.PropertiesDictionary["Code"].Value.ToString() == pieceElement_struct.PropertiesDictionary["Code"].Value.ToString())
                {
                    foreach (JsonableElement j_report_table_elem in data_piece_elem.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                    {
                        if (j_report_table_elem.PropertiesDictionary["Code"].Value.ToString() == tableElement_struct.PropertiesDictionary["Code"].Value.ToString())
                        {
                            data_table_piece_elem = j_report_table_elem;
                        }
                    }
                    break;
                }
            }




            // Adds one grid row per structure row, with the row Name as its header and the row
            // element as its Tag. Cells are filled only from the first data row whose Code
            // matches. A row with no matching data keeps untagged cells, and the selection
            // handlers ignore such cells.
            foreach (JsonableElement row_elem in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
            {
                DataGridViewRow dgr = dgr_new.Rows[dgr_new.Rows.Add()];
                dgr.HeaderCell.Value = row_elem.PropertiesDictionary["Name"].Value.ToString();
                dgr.Tag = row_elem;


                int index_cel = 0;

                foreach (JsonableElement data_table_row_elem in data_table_piece_elem.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                {
                    // Resets the index for each data row. Only the matching data row advances it,
                    // one step per non-Numeration column.
                    index_cel = 0;


                    if (data_table_row_elem.Code == row_elem.PropertiesDictionary["Code"].Value.ToString())
                    {




                        // добавляем ячейки - колонки заголовков

                        JTable_Struct = tableElement_struct;

                        // JTable_Struct is set here, so it only points at this table once some row
                        // has found its data row.
                        foreach (JsonableElement col_elem in tableElement_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                        {



                            enumIXRIFEN_COLUMN_TYPE type_selement = (enumIXRIFEN_COLUMN_TYPE)(int)col_elem.PropertiesDictionary["HeaderType"].Value;
                            if (type_selement == enumIXRIFEN_COLUMN_TYPE.Numeration)
                            {
                                continue;
                            }

                            // Every filled cell starts read-only. HeaderComment columns are also
                            // grayed out.
                            dgr.Cells[index_cel].ReadOnly = true;
                            if (type_selement == enumIXRIFEN_COLUMN_TYPE.HeaderComment)
                                dgr.Cells[index_cel].Style.BackColor = Color.LightGray;



                            string sColCode = col_elem.PropertiesDictionary["Code"].Value.ToString();
                            string sRowCode = row_elem.PropertiesDictionary["Code"].Value.ToString();


                            // The default tooltip is the column note and the row note on two
                            // lines. A note cell further down replaces it.
                            dgr.Cells[index_cel].ToolTipText = col_elem.PropertiesDictionary["Note"].Value.ToString()
                                                               + Environment.NewLine + row_elem.PropertiesDictionary["Note"].Value.ToString();



                            // The cell value lives in the data row's property named by the column
                            // code. The tag wraps that same property, so changes to pl show up in
                            // the data JSON that is saved.
                            JsonableProperty pl = (JsonableProperty)data_table_row_elem.PropertiesDictionary[sColCode];

                            JCellTagEx _cell_tag = new JCellTagEx(pl);






                            // String is only a starting value. It is replaced either by the extra
                            // cell's DataType or by the column's DataType.
                            JCellTagEx.JCellTag_enum_ValueType ValueType = JCellTagEx.JCellTag_enum_ValueType.String;

                            bool IsExtraCell = false;
                            // An extra-cell entry for this row whose HeaderCode equals the column
                            // code overrides the column's data type. It can also carry a preset
                            // value and its own mask.
                            if (row_elem.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"))
                            {
                                JsonableElement jExtraCell = (JsonableElement)JSONHelper.FindElementOneLevel(
                                    row_elem.CollectionsDictionary["LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"],
                                    "LORRANIA_REPORT_ROW_EXTRACELL_STRUCT",
                                    "HeaderCode", sColCode);
                                if (jExtraCell != null)
                                {
                                    _cell_tag.JsonExtraCell = jExtraCell;
                                    IsExtraCell = true;
                                    ValueType = (JCellTagEx.JCellTag_enum_ValueType)(int)jExtraCell.PropertiesDictionary["DataType"].Value;

                                    // When a preset value exists, a HeaderComment cell shows it
                                    // directly. For other columns it is copied into pl only if pl
                                    // already holds a value. In both cases the type becomes
                                    // NoData, so the cell is grayed out and locked.
                                    object bWriteable = jExtraCell.PropertiesDictionary["PresetValue"].Value;
                                    string sMask = jExtraCell.PropertiesDictionary["DataExcelMask"].Value.ToString();
                                    if (bWriteable != null)
                                    {
                                        if (type_selement == enumIXRIFEN_COLUMN_TYPE.HeaderComment)
                                        {
                                            dgr.Cells[index_cel].Value = bWriteable;
                                        }
                                        else
                                        {
                                            if (pl.Value != null)
                                                pl.Value = bWriteable;
                                        }

                                        ValueType = JCellTagEx.JCellTag_enum_ValueType.NoData;
                                    }
                                    if (ValueType == JCellTagEx.JCellTag_enum_ValueType.NoData)
                                    {
                                        dgr.Cells[index_cel].ReadOnly = true;
                                        dgr.Cells[index_cel].Style.BackColor = Color.LightGray;
                                    }

                                    // An extra-cell mask sets the cell's own value type and
                                    // format. If the extra cell's DataType is -1 or int.MinValue,
                                    // the column's DataType is used to choose the format; the
                                    // value type, though, is already set from -1 through the
                                    // default branch of getCellTypeOf, which gives string.
                                    if (!string.IsNullOrWhiteSpace(sMask))
                                    {
                                        int tp = (int)jExtraCell.PropertiesDictionary["DataType"].Value;

                                        dgr.Cells[index_cel].ValueType = getCellTypeOf(tp);

                                        if (tp == -1 || tp == int.MinValue)
                                            tp = (int)col_elem.PropertiesDictionary["DataType"].Value;

                                        string fmt = getCellDisplayFormat(tp, sMask);
                                        dgr.Cells[index_cel].Style.Format = fmt;
                                    }

                                }
                            }
                            // A note-cell entry for this column replaces the tooltip with its
                            // note. The note property itself is kept on the tag for the comment
                            // editor.
                            if (row_elem.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_ROW_NOTECELL_STRUCT"))
                            {
                                JsonableElement jNoteCell = (JsonableElement)JSONHelper.FindElementOneLevel(
                                    row_elem.CollectionsDictionary["LORRANIA_REPORT_ROW_NOTECELL_STRUCT"],
                                    "LORRANIA_REPORT_ROW_NOTECELL_STRUCT",
                                    "HeaderCode", sColCode);
                                if (jNoteCell != null)
                                {
                                    dgr.Cells[index_cel].ToolTipText = jNoteCell.PropertiesDictionary["Note"].Value.ToString();
                                    _cell_tag.CellCommentJson = jNoteCell.PropertiesDictionary["Note"];

                                }
                            }




                            // Cells without an extra-cell entry take the column's DataType.
                            if (!IsExtraCell)
                                ValueType = (JCellTagEx.JCellTag_enum_ValueType)(int)col_elem.PropertiesDictionary["DataType"].Value;



                            // Gives the JSON property a CLR value type. Time maps to DateTime
                            // here, while getCellTypeOf maps it to TimeSpan for the grid column.
                            // NoData and unknown codes leave pl.ValueType unchanged.
                            switch (ValueType)
                            {
                                case JCellTagEx.JCellTag_enum_ValueType.Decimal:
                                    {
                                        pl.ValueType = typeof(decimal);

                                        break;
                                    }
                                case JCellTagEx.JCellTag_enum_ValueType.Date:
                                    {
                                        pl.ValueType = typeof(DateTime);

                                        break;
                                    }
                                case JCellTagEx.JCellTag_enum_ValueType.DateTime:
                                    {
                                        pl.ValueType = typeof(DateTime);

                                        break;
                                    }
                                case JCellTagEx.JCellTag_enum_ValueType.Percent:
                                    {
                                        pl.ValueType = typeof(decimal);

                                        break;
                                    }
                                case JCellTagEx.JCellTag_enum_ValueType.String:
                                    {
                                        pl.ValueType = typeof(string);
                                        break;
                                    }
                                case JCellTagEx.JCellTag_enum_ValueType.Time:
                                    {
                                        pl.ValueType = typeof(DateTime);
                                        break;
                                    }

                            }


                            // HeaderComment cells keep the preset value written above, or stay
                            // empty. All other cells show the data value.
                            if (type_selement != enumIXRIFEN_COLUMN_TYPE.HeaderComment)
                                dgr.Cells[index_cel].Value = pl.Value;


                            // Looks up rules of type Rule, Norm and Block for this header and row
                            // in the table rule element. Only a Block match changes the cell, by
                            // locking it and graying it out.
                            JsonableElement _rule = null;
                            if (table_rule_element != null)
                            {
                                _rule = (JsonableElement)
                                    JSONHelper.FindElementEx(table_rule_element, "LORRANIA_REPORT_RULE",
                                    new string[] { "Header", "Row", "Type" },
                                    new string[] { sColCode, sRowCode, "Rule" });


                                if (_rule != null)
                                {

                                }

                                _rule = null;
                                _rule = (JsonableElement)
                                    JSONHelper.FindElementEx(table_rule_element, "LORRANIA_REPORT_RULE",
                                    new string[] { "Header", "Row", "Type" },
                                    new string[] { sColCode, sRowCode, "Norm" });


                                if (_rule != null)
                                {

                                }

                                _rule = null;
                                _rule = (JsonableElement)
                                    JSONHelper.FindElementEx(table_rule_element, "LORRANIA_REPORT_RULE",
                                    new string[] { "Header", "Row", "Type" },
                                    new string[] { sColCode, sRowCode, "Block" });


                                if (_rule != null)
                                {
                                    dgr.Cells[index_cel].ReadOnly = true;
                                    dgr.Cells[index_cel].Style.BackColor = Color.LightGray;
                                }

                            }




                            // The tag is attached before the tooltip-derived fields are copied in.
                            // PathNote therefore captures the tooltip as built so far, and
                            // ActiveMask captures the cell's current style format.
                            dgr.Cells[index_cel].Tag = _cell_tag;

                            // After the three lookups, _rule holds only the Block match, so at
                            // most that rule is added to the tag.
                            if (_rule != null)
                                _cell_tag.Rules.Add(_rule);

                            (dgr.Cells[index_cel].Tag as JCellTagEx).PathNote = dgr.Cells[index_cel].ToolTipText;




                            (dgr.Cells[index_cel].Tag as JCellTagEx).PieceCode = Siece_Code;
                            (dgr.Cells[index_cel].Tag as JCellTagEx).TableCode = Table_Code;

                            (dgr.Cells[index_cel].Tag as JCellTagEx).HeaderCode = sColCode;
                            (dgr.Cells[index_cel].Tag as JCellTagEx).RowCode = sRowCode;

                            (dgr.Cells[index_cel].Tag as JCellTagEx).CellValueType = ValueType;
                            (dgr.Cells[index_cel].Tag as JCellTagEx).ActiveMask = dgr.Cells[index_cel].Style.Format;



                            // A note from GridNotes is added to the tooltip and stored as the
                            // tag's Note. SetCellComment later joins PathNote and Note.
                            string cellnote = GridNotes.GetCellNote(Siece_Code, Table_Code, sColCode, sRowCode);
                            if (!string.IsNullOrWhiteSpace(cellnote))
                            {
                                dgr.Cells[index_cel].ToolTipText += Environment.NewLine + cellnote;
                                (dgr.Cells[index_cel].Tag as JCellTagEx).Note = cellnote;
                            }





                            // ЦВЕТ ЯЧЕЙКИ
                            if (GridNormColors.Initialized)
                            {
                                // A cell with a norm and no value is marked OrangeRed when the
                                // approved value is non-zero. Otherwise the value is checked with
                                // ValueIsNormal. Convert.ToDecimal(null) gives 0, so an empty cell
                                // with an approved value of 0 is tested as 0. Out-of-norm cells
                                // get OrangeRed and an underlined font, normal ones LightGreen,
                                // and both the tooltip and PathNote are prefixed with the approved
                                // value.
                                GridNormItem gni = GridNormColors.GetCellNorm(Siece_Code, Table_Code, sColCode, sRowCode);
                                if (gni != null)
                                {
                                    if ((pl.Value == null) && (gni.ApprovedValue != (decimal)0))
                                    {
                                        dgr.Cells[index_cel].Style.BackColor = Color.OrangeRed;
                                    }
                                    else
                                    {
                                        if (!gni.ValueIsNormal(Convert.ToDecimal(pl.Value)))
                                        {
                                            dgr.Cells[index_cel].Style.BackColor = Color.OrangeRed;

                                            Font ff = new Font(dgr_new.DefaultCellStyle.Font, FontStyle.Underline);
                                            dgr.Cells[index_cel].Style.Font = ff;
                                        }
                                        else dgr.Cells[index_cel].Style.BackColor = Color.LightGreen;
                                    }

                                    dgr.Cells[index_cel].ToolTipText = "Предполагаемое значение: " + gni.ApprovedValue.ToString() + Environment.NewLine + dgr.Cells[index_cel].ToolTipText;
                                    (dgr.Cells[index_cel].Tag as JCellTagEx).PathNote =
                                        "Предполагаемое значение: " + gni.ApprovedValue.ToString() +
                                        Environment.NewLine + (dgr.Cells[index_cel].Tag as JCellTagEx).PathNote;
                                }
                            }

                            // Applied last, so an explicit cell color overrides gray, norm and
                            // lock backgrounds. The color is kept on the tag as well.
                            Color? cellColor = GridCollors.GetCellColor(Siece_Code, Table_Code, sColCode, sRowCode);
                            if (cellColor.HasValue)
                            {
                                dgr.Cells[index_cel].Style.BackColor = cellColor.Value;
                                (dgr.Cells[index_cel].Tag as JCellTagEx).ColorValue = cellColor;
                            }

                            // Only reached for non-Numeration columns, which keeps the index equal
                            // to the grid column index.
                            index_cel++;
                        }




                        // Only the first data row with a matching code fills the grid row.
                        break;
                    }


                }
            }




            // The structure counts as sized when it has a non-blank HeaderHeights, and the
            // settings count as sized when they have one. HeaderHeights alone decides each flag.
            bool bHeaderSizeIsSetted = false;
            bool bSettedJson = false;
            if (tableElement_struct.PropertiesDictionary.ContainsKey("HeaderHeights"))
            {
                if ((tableElement_struct.PropertiesDictionary["HeaderHeights"].Value != null) &&
                    (!string.IsNullOrWhiteSpace(tableElement_struct.PropertiesDictionary["HeaderHeights"].Value.ToString())))
                {
                    bHeaderSizeIsSetted = true;
                }
            }

            if (json_settings_LORRANIA_REPORT_TABLE != null)
            {
                if (json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary.ContainsKey("HeaderHeights"))
                {
                    if ((json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["HeaderHeights"].Value != null) &&
                        (!string.IsNullOrWhiteSpace(json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["HeaderHeights"].Value.ToString())))
                    {
                        bSettedJson = true;
                    }
                }
            }




            // из системных табличных параметров
            if (bSettedJson && (!bHeaderSizeIsSetted))
            {

                string grid_HeaderWidths = json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["HeaderWidths"].Value.ToString();
                string grid_HeaderHeights = json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["HeaderHeights"].Value.ToString();
                string grid_RowWidths = json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["RowWidths"].Value.ToString();
                string grid_RowHeights = json_settings_LORRANIA_REPORT_TABLE.PropertiesDictionary["RowHeights"].Value.ToString();

                IXRIFEN.Report.Helper.StaticHelpers.Add_or_Fill_jsonelement_sizes(tableElement_struct, grid_HeaderWidths, grid_HeaderHeights, grid_RowWidths, grid_RowHeights);



            }


            // The structure has sizes and the settings do not: a settings root is created if
            // needed, the sizes are copied into it, and the table is saved during loading. When
            // both or neither have sizes, nothing is copied.
            if ((!bSettedJson) && bHeaderSizeIsSetted)
            {

                if (json_settings_LORRANIA_REPORT_TABLE == null)
                    json_settings_LORRANIA_REPORT_TABLE =
                        (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, "REPORT_TABLE_SETTINGS");

                string grid_HeaderWidths = tableElement_struct.PropertiesDictionary["HeaderWidths"].Value.ToString();
                string grid_HeaderHeights = tableElement_struct.PropertiesDictionary["HeaderHeights"].Value.ToString();
                string grid_RowWidths = tableElement_struct.PropertiesDictionary["RowWidths"].Value.ToString();
                string grid_RowHeights = tableElement_struct.PropertiesDictionary["RowHeights"].Value.ToString();


                IXRIFEN.Report.Helper.StaticHelpers.Add_or_Fill_jsonelement_sizes(json_settings_LORRANIA_REPORT_TABLE, grid_HeaderWidths, grid_HeaderHeights, grid_RowWidths, grid_RowHeights);
                Table.JSystemSettings = json_settings_LORRANIA_REPORT_TABLE.GetJSON();
                Table.Save();
            }




            // Called after all columns and rows exist, with the structure and piece elements. At
            // this point the structure already holds any sizes copied above.
            tpl_grid.Init(tableElement_struct, pieceElement_struct);




            // Subscribed last, so the selection changes raised while the grid is being filled are
            // not handled.
            dgr_new.SelectionChanged += dgr_new_SelectionChanged;

        }




        /// <summary>
        /// When the comment panel is shown, it loads the selected cell's tag. Nothing happens when
        /// no usable cell is selected.
        /// </summary>
        private void FormTablePreview_OnShowCommentEditor(object sender, EventArgs e)
        {
            if (commentEditor != null)
            {
                JCellTagEx jt = GetSelectedCell;
                if (jt == null) return;
                commentEditor.InitEx(jt);
            }
        }
        /// <summary>
        /// A newly created extra cell refreshes every editor by running the selection handler on
        /// the grid as if the selection had changed.
        /// </summary>
        private void FormTablePreview_OnExtraCellCreated(object sender, ExtraCellArgs e)
        {
            dgr_new_SelectionChanged(dgr_new, new EventArgs());
        }
        /// <summary>
        /// When the full cell editor panel is shown, it loads the selected cell's tag.
        /// </summary>
        private void FormTablePreview_OnShowExtraCellFullEditor(object sender, EventArgs e)
        {
            if (ExtraCellFullEditor != null)
            {
                JCellTagEx jt = GetSelectedCell;
                if (jt == null) return;
                ExtraCellFullEditor.InitEx(jt);
            }

        }
        /// <summary>
        /// When the re-address panel is shown, it loads the selected cell's tag.
        /// </summary>
        private void FormTablePreview_OnShow(object sender, EventArgs e)
        {
            if (extraAddressControl != null)
            {
                JCellTagEx jt = GetSelectedCell;
                if (jt == null) return;
                extraAddressControl.InitEx(jt);
            }
        }





        /// <summary>
        /// Returns the first selected cell's tag. Its CellReferences are read from Table the first
        /// time they are needed. The result is null when the grid is missing, nothing is selected,
        /// the cell has no tag, or the references still cannot be read.
        /// </summary>
        private JCellTagEx GetSelectedCell
        {
            get
            {
                if (dgr_new == null)
                    return null;
                if (dgr_new.SelectedCells.Count > 0)
                {
                    DataGridViewCell dataGridViewCell = dgr_new.SelectedCells[0];
                    if (dataGridViewCell == null)
                        return null;
                    JCellTagEx jCell_tag = (JCellTagEx)dataGridViewCell.Tag;
                    if (jCell_tag == null)
                        return null;
                    if (jCell_tag.CellReferences == null)
                        jCell_tag.ReadCellReferences(Table);
                    if (jCell_tag.CellReferences == null)
                        return null;

                    return jCell_tag;
                }
                else
                    return null;
            }
        }




        /// <summary>
        /// Resolves the selected cell's tag the same way as GetSelectedCell. If the references have
        /// no Row, it offers to remove that row from the structure. Otherwise it refreshes the
        /// tooltip and comment text and re-initialises the re-address, full cell and comment
        /// editors.
        /// </summary>
        private void dgr_new_SelectionChanged(object sender, EventArgs e)
        {
            // The only subscriptions pass the grid, or dgr_new from the extra-cell-created
            // handler, so the cast is expected to succeed.
            DataGridView dataGridView1 = sender as DataGridView;




            if (dataGridView1.SelectedCells.Count > 0)
            {
                DataGridViewCell dataGridViewCell = dataGridView1.SelectedCells[0];
                if (dataGridViewCell == null)
                    return;

                JCellTagEx jCell_tag = (JCellTagEx)dataGridViewCell.Tag;
                if (jCell_tag == null)
                    return;

                if (jCell_tag.CellReferences == null)
                    jCell_tag.ReadCellReferences(Table);
                if (jCell_tag.CellReferences == null)
                    return;


                if (jCell_tag.CellReferences.Row == null)
                {
                    // The row is in the stored structure but is missing from the table's own rows,
                    // so the user can drop it from the cached structure.
                    if (MessageBox.Show("Строка отсутствует! Удалить из предустановленных данных?", "предупреждение",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        //удаление
                        JsonableElement jForDel = null;

                        // jcoll is the same collection that the loop scans. Removal waits until
                        // after the loop has broken out, so the collection does not change while
                        // it is being enumerated.
                        JsonableCollection jcoll = (JsonableCollection)JTable_Struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"];

                        foreach (JsonableElement jRow_elem in JTable_Struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
                        {
                            if (jRow_elem.PropertiesDictionary["Code"].Value.ToString() == jCell_tag.RowCode)
                            {
                                jForDel = jRow_elem;
                                break;
                            }
                        }

                        if (jForDel != null)
                        {
                            jcoll.RemoveItem(jForDel);
                            // Only the cached structure is rewritten and saved. The data JSON and
                            // the table settings are left as they are, and the form closes without
                            // going through Save and Close.
                            rpt_info.PreparedJSONStruct = jelem_struct_root.GetJSON();
                            rpt_info.Save();
                            Close();
                            return;
                        }
                    }
                }






                if (dataGridViewCell != null)
                    SetCellComment(dataGridViewCell);






                #region "Переадресация ячейки"

                if (extraAddressControl != null)
                {
                    ((IMEIExtraCellEditor)extraAddressControl).InitEx(jCell_tag);
                }

                #endregion




                #region "Полное управление ячейкой"

                if (ExtraCellFullEditor != null)
                {
                    ((IMEIExtraCellEditor)ExtraCellFullEditor).InitEx(jCell_tag);
                }


                #endregion



                #region NEW

                if (commentEditor != null)
                {
                    ((IMEIExtraCellEditor)commentEditor).InitEx(jCell_tag);
                }

                #endregion



                #region "правила"

                if (ruleListControl != null)
                {
                    if (dc_rule.Visible)
                    {

                    }
                }


                #endregion






            }





        }




        /// <summary>
        /// Lazily loads the report rules document through StaticHelpers and caches it, so the
        /// lookup happens once. It returns null while no rules document is found.
        /// </summary>
        private BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEMCollection getRulesCollection()
        {
            if (rule_document == null)
            {
                rule_document = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, Table.DocumentID);
            }
            if (rule_document != null)
            {
                return rule_document.BRARELOR_ITEMCollection;
            }
            return null;
        }








        /// <summary>
        /// Builds the text as PathNote, a new line, then Note, and uses it for both the cell
        /// tooltip and the comment editor's text box. The cell's Tag must be a JCellTagEx and
        /// commentEditor must exist; the selection handler ensures the first before calling.
        /// </summary>
        void SetCellComment(DataGridViewCell cell)
        {
            DataGridView dgr = cell.DataGridView;

            JCellTagEx cell_tag = (JCellTagEx)cell.Tag;

            string str = cell_tag.PathNote + Environment.NewLine + cell_tag.Note;
            cell.ToolTipText = str;


            if (cell != null)
            {
                commentEditor.TextBoxComment.Text = str;
            }

        }







        /// <summary>
        /// Turns a data type code and a mask into a .NET display format. A blank mask falls back to
        /// masks_ and then to a default for that type. Example: Decimal with "0,00" gives "0.00",
        /// because in .NET format strings a dot is the decimal point and a comma is a group
        /// separator.
        /// </summary>
        string getCellDisplayFormat(int int_frm, string frmt)
        {
            switch (int_frm)
            {
                case ((int)enumIXRIFEN_RDATATYPE.Decimal):
                    {
                        // A blank Decimal mask with no masks_ entry is returned unchanged, so the
                        // column gets no format.
                        if (string.IsNullOrWhiteSpace(frmt))
                        {
                            if (masks_ != null)
                                if (masks_.ContainsKey((int)enumIXRIFEN_RDATATYPE.Decimal))
                                {
                                    frmt = masks_[(int)enumIXRIFEN_RDATATYPE.Decimal];
                                }
                        }
                        else
                        {
                            frmt = frmt.Replace(",", ".");
                        }


                        return frmt;
                    }
                case ((int)enumIXRIFEN_RDATATYPE.DateTime):
                    {
                        // A blank DateTime mask falls back to masks_ or to the current culture's
                        // short date and short time patterns; under en-US this gives "M/d/yyyy
                        // h:mm tt".
                        if (string.IsNullOrWhiteSpace(frmt))
                        {
                            if (masks_ != null && masks_.ContainsKey(int_frm))
                            {
                                frmt = masks_[int_frm];
                            }
                            else
                                frmt =
                                    CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                                    CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                        }
                        return frmt;
                    }
                case ((int)enumIXRIFEN_RDATATYPE.Percent):
                    {
                        // A blank Percent mask falls back to masks_ or to "0.0000%", so 0.125
                        // shows as 12.5000%. A given mask has its commas turned into dots.
                        if (string.IsNullOrWhiteSpace(frmt))
                        {
                            if (masks_ != null && masks_.ContainsKey(int_frm))
                            {
                                frmt = masks_[int_frm];
                            }
                            else
                                frmt = "0.0000%";
                        }
                        else
                        {
                            return frmt.Replace(",", ".");
                        }
                        return frmt;
                    }
                case ((int)enumIXRIFEN_RDATATYPE.String):
                    {
                        // String and Time ignore the given mask and use only masks_, returning an
                        // empty string otherwise.
                        if (masks_ != null && masks_.ContainsKey(int_frm))
                        {
                            frmt = masks_[int_frm];
                            return frmt;
                        }
                        return string.Empty;
                    }
                case ((int)enumIXRIFEN_RDATATYPE.Date):
                    {
                        // A blank Date mask falls back to masks_ or to the culture's short date
                        // pattern.
                        if (string.IsNullOrWhiteSpace(frmt))
                        {
                            if (masks_ != null && masks_.ContainsKey(int_frm))
                            {
                                frmt = masks_[int_frm];
                            }
                            else
                                frmt = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                        }
                        return frmt;
                    }
                case ((int)enumIXRIFEN_RDATATYPE.Time):
                    {
                        if (masks_ != null && masks_.ContainsKey(int_frm))
                        {
                            frmt = masks_[int_frm];
                            return frmt;
                        }
                        return string.Empty;
                    }
                default:
                    {
                        // Unknown codes pass a non-blank mask through unchanged and turn a blank
                        // one into an empty string.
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
        }
        /// <summary>
        /// Maps a data type code to the grid value type. Decimal and Percent become decimal,
        /// DateTime and Date become DateTime, Time becomes TimeSpan, and String or any unknown
        /// code, such as -1, becomes string.
        /// </summary>
        Type getCellTypeOf(int int_frm)
        {
            switch (int_frm)
            {
                case ((int)enumIXRIFEN_RDATATYPE.Decimal):
                    {
                        return typeof(decimal);
                    }
                case ((int)enumIXRIFEN_RDATATYPE.DateTime):
                    {
                        return typeof(DateTime);
                    }
                case ((int)enumIXRIFEN_RDATATYPE.Percent):
                    {
                        return typeof(decimal);
                    }
                case ((int)enumIXRIFEN_RDATATYPE.String):
                    {
                        return typeof(string);
                    }
                case ((int)enumIXRIFEN_RDATATYPE.Date):
                    {
                        return typeof(DateTime);
                    }
                case ((int)enumIXRIFEN_RDATATYPE.Time):
                    {
                        return typeof(TimeSpan);
                    }
                default:
                    {
                        return typeof(string);
                    }
            }
        }





        /// <summary>
        /// Размеры буду искаться исключительно из структуры таблицы
        /// </summary>
        void revert_sizes_fromJSON()
        {
            if (JTable_Struct == null)
                return;


            string grid_HeaderWidths = string.Empty, grid_HeaderHeights = string.Empty, grid_RowWidths = string.Empty, grid_RowHeights = string.Empty;
            if (JTable_Struct.PropertiesDictionary.ContainsKey("HeaderWidths"))
            {
                grid_HeaderWidths = JTable_Struct.PropertiesDictionary["HeaderWidths"].Value.ToString();

            }

            if (JTable_Struct.PropertiesDictionary.ContainsKey("HeaderHeights"))
            {
                grid_HeaderHeights = JTable_Struct.PropertiesDictionary["HeaderHeights"].Value.ToString();

            }

            if (JTable_Struct.PropertiesDictionary.ContainsKey("RowWidths"))
            {
                grid_RowWidths = JTable_Struct.PropertiesDictionary["RowWidths"].Value.ToString();

            }

            if (JTable_Struct.PropertiesDictionary.ContainsKey("RowHeights"))
            {
                grid_RowHeights = JTable_Struct.PropertiesDictionary["RowHeights"].Value.ToString();

            }
            if (!string.IsNullOrWhiteSpace(grid_HeaderWidths) && !string.IsNullOrWhiteSpace(grid_HeaderHeights))
            {
                tpl_grid.SetColumnPanelSizes(grid_HeaderWidths, grid_HeaderHeights);
            }


            if (!string.IsNullOrWhiteSpace(grid_RowWidths) && !string.IsNullOrWhiteSpace(grid_RowHeights))
            {
                tpl_grid.SetRowPanelSizes(grid_RowWidths, grid_RowHeights);
            }


        }





        /// <summary>
        /// Reads the current column and row panel sizes from the grid and writes them into
        /// JTable_Struct and into the table settings, creating the settings if absent. It saves the
        /// table, then caches both JSON trees on the report row and closes. JTable_Struct is a node
        /// inside jelem_struct_root, so the new sizes also reach the cached structure JSON.
        /// </summary>
        private void okButtons1_SaveAndClose_Click(object sender, EventArgs e)
        {
            string grid_HeaderWidths = tpl_grid.GetColumnPanelWidths(), grid_HeaderHeights = tpl_grid.GetColumnPanelHeights(),
                grid_RowWidths = tpl_grid.GetRowPanelWidths(), grid_RowHeights = tpl_grid.GetRowPanelHeights();


            IXRIFEN.Report.Helper.StaticHelpers.Add_or_Fill_jsonelement_sizes(JTable_Struct, grid_HeaderWidths, grid_HeaderHeights, grid_RowWidths, grid_RowHeights);




            // Tables loaded without JSystemSettings get a fresh REPORT_TABLE_SETTINGS root here,
            // so the sizes are always stored.
            if (json_settings_LORRANIA_REPORT_TABLE == null)
            {
                json_settings_LORRANIA_REPORT_TABLE = (JsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, "REPORT_TABLE_SETTINGS");


            }
            IXRIFEN.Report.Helper.StaticHelpers.Add_or_Fill_jsonelement_sizes(json_settings_LORRANIA_REPORT_TABLE, grid_HeaderWidths, grid_HeaderHeights, grid_RowWidths, grid_RowHeights);


            Table.JSystemSettings = json_settings_LORRANIA_REPORT_TABLE.GetJSON();
            Table.Save();




            // Both trees are serialised after the size changes, so the cached copies that Init
            // reads next time include them.
            rpt_info.PreparedJSONStruct = jelem_struct_root.GetJSON();
            rpt_info.PreparedJSONReport = jelem_data_root.GetJSON();
            // The prepared timestamp is set to ten minutes after the current time.
            rpt_info.PreparedDT = DateTime.Now.AddMinutes(10);
            rpt_info.Save();


            Close();

        }



        private void cellNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormInputBox f = new FormInputBox();
            f.TextData = "";
            if (f.ShowDialog() == DialogResult.OK)
            {

            }
        }

        private void setCollorToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void lockCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void normativeValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void predefinedValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
