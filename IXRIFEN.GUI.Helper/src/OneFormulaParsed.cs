/*
 * Edits one formula as a list of grid rows, each holding a OneFormulaItem that is either a
 * free-text code fragment or a reference to a cell. Init parses the formula text into rows. The
 * row buttons then pick references from the active table, another table of the report or another
 * report, move, delete or period-shift items. CurrentFormula and the code panel rebuild the text
 * by joining the items' ToString output in row order. Every reference item added to the grid is
 * recorded in selectedCells and announced through OneCellSelect, and is announced through
 * OneCellDeSelect when it leaves. The on_load_ and inited_ flags keep grid events from rewriting
 * items while rows are filled in code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper
{
    public partial class OneFormulaParsed : UserControl
    {

        #region Configuration

        // Показывать ссылки на внешние отчёты
        public bool ShowExternalRef = false;

        // Показывать локальные ссылки
        public bool ShowLocalRef = true;

        #endregion

        #region Events

        /// <summary>
        /// Raised only after a cell picked in another table of this report has been turned into a
        /// formula item, so the host can return focus to this editor.
        /// </summary>
        public event EventHandler ActivateMe;

        /// <summary>
        /// Raised when the user asks to pick a cell in another table of this report; the host is
        /// expected to show that table, and this control stays disabled until
        /// TableCellSelectedInformer reports the choice.
        /// </summary>
        public event EventHandler ActivateReport;

        public event EventHandler ClearSelection;

        /// <summary>
        /// Raised once for each reference item when it becomes part of the selection, including
        /// items created while parsing in Init or buttonBack_Click.
        /// </summary>
        public event EventHandler<OneFormulaItem> OneCellSelect;

        /// <summary>
        /// Raised for a reference item that is removed, replaced by a new parse or cleared by
        /// CancelEdit or Init; raised only for items currently in selectedCells.
        /// </summary>
        public event EventHandler<OneFormulaItem> OneCellDeSelect;

        #endregion

        #region Resources

        /// <summary>
        /// Detaches this control from its collaborators and drops all subscribers; it runs on
        /// Disposed, so after it the selection list is null and the control is not meant to be used
        /// again.
        /// </summary>
        public void CleanResources()
        {
            ActiveSelectControl = null;
            TableInformer = null;
            if (TableCellSelectedInformer != null)
                TableCellSelectedInformer.OnCellSelect -= TableCellSelectedInformer_OnCellSelect;
            TableCellSelectedInformer = null;
            ReportCellChooser = null;

            if (selectedCells != null)
            {
                selectedCells.Clear();
                selectedCells = null;
            }

            // GetInvocationList returns a copy of the handler array, so removing handlers inside
            // the loop does not disturb the iteration; the same pattern is used for
            // ClearSelection, OneCellSelect and OneCellDeSelect.
            if (ActivateMe != null)
            {
                foreach (EventHandler eh in ActivateMe.GetInvocationList())
                    ActivateMe -= eh;
            }

            if (ClearSelection != null)
            {
                foreach (EventHandler eh in ClearSelection.GetInvocationList())
                    ClearSelection -= eh;
            }

            if (OneCellSelect != null)
            {
                foreach (EventHandler<OneFormulaItem> eh in OneCellSelect.GetInvocationList())
                    OneCellSelect -= eh;
            }

            if (OneCellDeSelect != null)
            {
                foreach (EventHandler<OneFormulaItem> eh in OneCellDeSelect.GetInvocationList())
                    OneCellDeSelect -= eh;
            }
        }

        #endregion

        #region Operations

        /// <summary>
        /// Rebuilt from the grid rows on every read rather than taken from currentFormula_, so it
        /// reflects reordering, deletions and manual edits; before the first Init it returns an
        /// empty string.
        /// </summary>
        public string CurrentFormula
        {
            get
            {
                return getCode();
            }
        }

        /// <summary>
        /// The text last handed to parseFormula, either from Init or from the code panel through
        /// buttonBack_Click.
        /// </summary>
        protected string currentFormula_ = String.Empty;
        /// <summary>
        /// Reference items for which OneCellSelect has been raised and OneCellDeSelect not yet;
        /// SelectCell and DeSelectCell keep it free of duplicates.
        /// </summary>
        private List<OneFormulaItem> selectedCells = new List<OneFormulaItem>();
        /// <summary>
        /// True while rows are filled in code; RowsAdded, CellValueChanged and the two info check
        /// boxes do nothing while it is set, so that programmatic cell writes are not treated as
        /// user edits.
        /// </summary>
        private bool on_load_ = false;
        /// <summary>
        /// False until Init has finished once, and false again while buttonBack_Click re-parses;
        /// getCode and showCode return nothing while it is false.
        /// </summary>
        private bool inited_ = false;

        /// <summary>
        /// Table whose active cell is read by the first pick button and whose report, piece and
        /// table codes fill in missing parts of an item on a period shift.
        /// </summary>
        public TableControl ActiveSelectControl = null;
        public IMEITableInfo TableInformer = null;
        /// <summary>
        /// Source of the asynchronous pick in another table of this report; this control subscribes
        /// to its OnCellSelect only for the duration of one pick.
        /// </summary>
        public IMEITableCellSelected TableCellSelectedInformer = null;
        public IRaldeVikCellChooser ReportCellChooser = null;
        /// <summary>
        /// Row and header codes of the cell that owns this formula; picks that point at this same
        /// cell are refused with a tooltip instead of being added.
        /// </summary>
        public string CurrentRowCode = String.Empty;
        public string CurrentHeaderCode = String.Empty;

        /// <summary>
        /// Checked at Init to lock every column and the row add, delete and Back controls, and at
        /// every button click to ignore the click.
        /// </summary>
        public bool ReadOnly = false;

        //Запомнить событие, для обработки после выделения ячейки или поиска ячеек
        private DataGridViewCellEventArgs this_report_cell_select_ = null;

        #endregion

        #region View

        public OneFormulaParsed()
        {
            InitializeComponent();
            // Disposing the control releases all references and event subscriptions through
            // CleanResources.
            Disposed += OneFormulaParsed_Disposed;

            ((DataGridViewButtonColumn)dataGridViewFormula.Columns[2]).DefaultCellStyle.NullValue = "...";
            ((DataGridViewButtonColumn)dataGridViewFormula.Columns[3]).DefaultCellStyle.NullValue = "...";
            ((DataGridViewButtonColumn)dataGridViewFormula.Columns[4]).DefaultCellStyle.NullValue = "...";
            ((DataGridViewButtonColumn)dataGridViewFormula.Columns[5]).DefaultCellStyle.NullValue = "↑";
            ((DataGridViewButtonColumn)dataGridViewFormula.Columns[6]).DefaultCellStyle.NullValue = "↓";
            ((DataGridViewButtonColumn)dataGridViewFormula.Columns[7]).DefaultCellStyle.NullValue = "Х";
            ((DataGridViewButtonColumn)dataGridViewFormula.Columns[8]).DefaultCellStyle.NullValue = "←";
            ((DataGridViewButtonColumn)dataGridViewFormula.Columns[9]).DefaultCellStyle.NullValue = "Х←";
        }

        /// <summary>
        /// Отмена ввода данных формулы
        /// </summary>
        public void CancelEdit()
        {
            // Only the selection is cleared, raising OneCellDeSelect for each reference item; the
            // rows themselves stay in the grid.
            ClearFormulaSelection();
        }

        private void OneFormulaParsed_Disposed(object sender, EventArgs e)
        {
            CleanResources();
        }

        /// <summary>
        /// Инициализация редактора
        /// </summary>
        public void Init(string one_formula)
        {
            // Set for the whole parse so that rows added by AddItem are not auto-filled by
            // RowsAdded and their text is not copied back into items.
            on_load_ = true;

            if (!ShowExternalRef)
            {
                ((DataGridViewButtonColumn)dataGridViewFormula.Columns[4]).Visible = false;
            }

            if (!ShowLocalRef)
            {
                ((DataGridViewButtonColumn)dataGridViewFormula.Columns[2]).Visible = false;
            }

            // The code panel starts hidden each time; checking the show-code box opens it and
            // fills it.
            splitContainerMain.Panel2Collapsed = true;


            if (ReadOnly)
            {
                foreach (DataGridViewColumn dgvc in dataGridViewFormula.Columns)
                {
                    dgvc.ReadOnly = true;
                }
                dataGridViewFormula.AllowUserToAddRows = false;
                dataGridViewFormula.AllowUserToDeleteRows = false;
                buttonBack.Enabled = false;
            }

            // On a repeated Init the references of the previous formula are deselected first, so
            // the host hears OneCellDeSelect for them before OneCellSelect for the new ones.
            if (inited_)
            {
                ClearFormulaSelection();
            }

            currentFormula_ = one_formula;

            // parseFormula clears the rows and rebuilds them, selecting every reference it
            // creates.
            parseFormula(currentFormula_);

            on_load_ = false;
            inited_ = true;
        }

        /// <summary>
        /// Splits the formula on '{' and reads each piece as an optional address ending at '}'
        /// followed by free text. For "{r1;c2}+{p;t;r;c}*2" the pieces are "", "r1;c2}+" and
        /// "p;t;r;c}*2"; the first is skipped, the second gives a local reference r1/c2 and the
        /// code "+", the third gives a same-report reference and the code "*2".
        /// </summary>
        private void parseFormula(string formula)
        {
            dataGridViewFormula.Rows.Clear();

            // Text before the first '{' becomes the first piece; it has no '}' in the usual case
            // and is added as a code item, so "5+{a;b}" yields the code "5+" followed by a local
            // reference.
            string[] codes = formula.Split('{');

            foreach (string cc in codes)
            {
                if (!String.IsNullOrWhiteSpace(cc))
                {
                    int cCodePos = cc.IndexOf("}");
                    // A '}' at position 0 (an empty address) fails this test, so such a piece is
                    // taken whole, "}" included, as a code item by the else branch.
                    if (cCodePos > 0)
                    {
                        string laddr = cc.Substring(0, cCodePos);
                        string others = String.Empty;

                        // Guards the Substring call when '}' is the last character, leaving others
                        // empty so no code item follows the reference.
                        if (cCodePos + 1 < cc.Length)
                        {
                            others = cc.Substring(cCodePos + 1);
                        }


                        // The number of ';'-separated parts picks the reference kind: 2 for
                        // row;column in this table, 4 for piece;table;row;column in this report, 5
                        // for report;piece;table;row;column. Any other count adds no reference,
                        // though the text after '}' is still added as code.
                        string[] ref_codes = laddr.Split(';');

                        if (ref_codes.Length == 2)//локальная ссылка
                        {
                            // <row>;<col>

                            OneFormulaItem ofi = new OneFormulaItem();
                            ofi.Type = OneFormulaItem.ofi_Type.reference_local;
                            ofi.HeaderCode = ref_codes[1];
                            ofi.RowCode = ref_codes[0];

                            Tuple<string, string> cell_summary = getLocalTableSummary(ofi.RowCode, ofi.HeaderCode);
                            ofi.ShortAddressSummary = cell_summary.Item1;
                            ofi.LongAddressSummary = cell_summary.Item2;
                            AddItem(ofi);
                        }
                        else if (ref_codes.Length == 4)//внешняя ссылка (раздел внутри того-же отчёта)
                        {
                            // <pcode>;<trcode>;<rcode>;<ccode>

                            OneFormulaItem ofi = new OneFormulaItem();
                            ofi.Type = OneFormulaItem.ofi_Type.reference_report;
                            ofi.PieceCode = ref_codes[0];
                            ofi.TableCode = ref_codes[1];
                            ofi.RowCode = ref_codes[2];
                            ofi.HeaderCode = ref_codes[3];

                            // Without a TableInformer the item keeps its default summaries and
                            // onfToString falls back to the item's own text.
                            if (TableInformer != null)
                            {
                                Tuple<string, string, string, string> cell_summary = TableInformer.GetCellSummary(String.Empty, ofi.PieceCode, ofi.TableCode, ofi.RowCode, ofi.HeaderCode);
                                // Item1 of the summary is not used for a reference inside this
                                // report; summaries are set only if at least one of the other
                                // three parts has visible text.
                                if (!String.IsNullOrWhiteSpace(cell_summary.Item2 + cell_summary.Item3 + cell_summary.Item4))
                                {
                                    ofi.ShortAddressSummary = cell_summary.Item2 + " => " + cell_summary.Item3;
                                    ofi.LongAddressSummary = cell_summary.Item2 + " => " + cell_summary.Item4;
                                }
                            }

                            AddItem(ofi);
                        }
                        else if (ref_codes.Length == 5)//ссылка на другой отчёт
                        {
                            // <other_repcode>;<pcode>;<trcode>;<rcode>;<ccode>

                            OneFormulaItem ofi = new OneFormulaItem();
                            ofi.Type = OneFormulaItem.ofi_Type.reference_other_report;
                            ofi.ReportCode = ref_codes[0];
                            ofi.PieceCode = ref_codes[1];
                            ofi.TableCode = ref_codes[2];
                            ofi.RowCode = ref_codes[3];
                            ofi.HeaderCode = ref_codes[4];


                            // Same as the four-part case, but the report part Item1 is also shown,
                            // giving "report : table => cell".
                            if (TableInformer != null)
                            {
                                Tuple<string, string, string, string> cell_summary = TableInformer.GetCellSummary(ofi.ReportCode, ofi.PieceCode, ofi.TableCode, ofi.RowCode, ofi.HeaderCode);
                                if (!String.IsNullOrWhiteSpace(cell_summary.Item1 + cell_summary.Item2 + cell_summary.Item3 + cell_summary.Item4))
                                {
                                    ofi.ShortAddressSummary = cell_summary.Item1 + " : " + cell_summary.Item2 + " => " + cell_summary.Item3;
                                    ofi.LongAddressSummary = cell_summary.Item1 + " : " + cell_summary.Item2 + " => " + cell_summary.Item4;
                                }
                            }

                            AddItem(ofi);
                        }


                        // Free text after the closing brace becomes its own code row, trimmed, so
                        // the order of references and operators in the grid follows the text.
                        if (!String.IsNullOrWhiteSpace(others))
                        {
                            OneFormulaItem ofi = new OneFormulaItem();
                            ofi.Type = OneFormulaItem.ofi_Type.code;
                            ofi.Code = others.Trim();
                            AddItem(ofi);
                        }
                    }
                    else//одиночный код (может быть справочник)
                    {
                        // A piece with no usable '}' is a plain code item, trimmed of surrounding
                        // spaces.
                        OneFormulaItem ofi = new OneFormulaItem();
                        ofi.Type = OneFormulaItem.ofi_Type.code;
                        ofi.Code = cc.Trim();
                        AddItem(ofi);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the short and long summary of a cell in the active table, or two empty strings
        /// when no TableInformer is set.
        /// </summary>
        private Tuple<string, string> getLocalTableSummary(string rowCode, string headerCode)
        {
            if (TableInformer != null)
                return TableInformer.GetCellSummary(rowCode, headerCode);
            else return new Tuple<string, string>(String.Empty, String.Empty);
        }

        /// <summary>
        /// Добавить очередной элемент формулы
        /// </summary>
        private void AddItem(OneFormulaItem item)
        {
            // Rows.Add() returns the index of the row it inserted, which is then filled in place.
            DataGridViewRow dgvr = dataGridViewFormula.Rows[dataGridViewFormula.Rows.Add()];

            dgvr.Cells[0].Value = onfToString(item);

            dgvr.Tag = item;

            switch (item.Type)
            {
                case OneFormulaItem.ofi_Type.code:
                    dgvr.Cells[1].Value = "Код";
                    break;
                default:
                    dgvr.Cells[1].Value = "Ссылка";
                    break;
            }


            fillRowButtons(dgvr);


            // Code items are never selected; only references are reported to the host.
            if (item.Type != OneFormulaItem.ofi_Type.code)
            {
                SelectCell(item);
            }

        }

        /// <summary>
        /// Raises OneCellSelect and records the item, unless selectedCells already contains it, so
        /// the host is told at most once per selected item.
        /// </summary>
        private void SelectCell(OneFormulaItem item)
        {
            if (selectedCells.Contains(item)) return;


            if (OneCellSelect != null)
            {
                OneCellSelect(this, item);
            }

            selectedCells.Add(item);
        }

        private void DeSelectCell(OneFormulaItem item)
        {
            DeSelectCell(item, true);
        }

        /// <summary>
        /// With remove false the item stays in selectedCells; ClearFormulaSelection needs this
        /// because removing from a List while a foreach walks it throws InvalidOperationException.
        /// </summary>
        private void DeSelectCell(OneFormulaItem item, bool remove)
        {
            if (!selectedCells.Contains(item)) return;

            if (OneCellDeSelect != null)
                OneCellDeSelect(this, item);

            if (remove) selectedCells.Remove(item);
        }

        /// <summary>
        /// Raises OneCellDeSelect for every recorded reference, then empties the list in one step
        /// after the loop.
        /// </summary>
        private void ClearFormulaSelection()
        {
            foreach (OneFormulaItem ofi in selectedCells)
            {
                DeSelectCell(ofi, false);
            }
            selectedCells.Clear();
        }

        private void checkBoxShowCode_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox drives the code panel: checked shows the panel and refreshes its text,
            // unchecked collapses it.
            splitContainerMain.Panel2Collapsed = !checkBoxShowCode.Checked;

            if (!splitContainerMain.Panel2Collapsed)
            {
                showCode();
            }
        }

        /// <summary>
        /// Вывести код формулы
        /// </summary>
        private void showCode()
        {
            // Before Init there are no items, so the text box is left untouched.
            if (!inited_) return;
            textBoxCode.Text = getCode();
        }

        /// <summary>
        /// Формирует выходной код формулы
        /// </summary>
        private string getCode()
        {
            // The formula is the plain concatenation of each item's ToString in row order; rows
            // without a Tag, such as the new-row placeholder, contribute nothing.
            string code = String.Empty;

            if (inited_)
                foreach (DataGridViewRow dgvr in dataGridViewFormula.Rows)
                {
                    if (dgvr.Tag != null)
                        code += (dgvr.Tag as OneFormulaItem).ToString();
                }

            return code;
        }

        private void dataGridViewFormula_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column indices used below follow the column order set in the designer: 2 pick here,
            // 3 pick in another table, 4 pick in another report, 5 up, 6 down, 7 delete, 8 period
            // shift, 9 reset shift.
            if (ReadOnly) return;

            // A row with a reference item gets that item replaced by the active cell; a row with
            // no Tag (the placeholder) gets a new row holding the reference; a code row is left
            // unchanged.
            if (e.ColumnIndex == 2)//Выбрать ссылку на ячейку в этом разделе и таблице
            {
                DataGridViewRow dgvr = dataGridViewFormula.Rows[e.RowIndex];
                JCellTagEx cTag = null;
                bool need_add = false;

                if (dgvr.Tag != null)
                {
                    if ((dgvr.Tag as OneFormulaItem).Type != OneFormulaItem.ofi_Type.code)
                    {
                        cTag = getSelectedCellJTagEx();
                        if (cTag != null)
                        {
                            // A formula may not reference its own cell, so a pick equal to
                            // CurrentRowCode and CurrentHeaderCode only shows the tooltip.
                            if (cTag.RowCode != CurrentRowCode || cTag.HeaderCode != CurrentHeaderCode)
                            {
                                need_add = true;
                            }
                            else
                            {
                                toolTip1.Show(global::IXRIFEN.Resources.IXRIFEN.GUI.Helper.OneFormulaParsed.Resource.INFO_SELECT_NOT_CURRENT, checkBoxShortInfo, 5000);
                            }
                        }
                    }
                }
                else
                {
                    // The clicked row has no item yet, so a fresh row is appended instead of
                    // filling the placeholder itself.
                    cTag = getSelectedCellJTagEx();
                    if (cTag != null)
                    {
                        if (cTag.RowCode != CurrentRowCode || cTag.HeaderCode != CurrentHeaderCode)
                        {
                            dgvr = dataGridViewFormula.Rows[dataGridViewFormula.Rows.Add()];
                            need_add = true;
                        }
                        else
                        {
                            toolTip1.Show(global::IXRIFEN.Resources.IXRIFEN.GUI.Helper.OneFormulaParsed.Resource.INFO_SELECT_NOT_CURRENT, checkBoxShortInfo, 5000);
                        }
                    }
                }

                // need_add is set only after a valid pick, so cTag is not null below.
                if (need_add)
                {
                    OneFormulaItem ofi = new OneFormulaItem();

                    ofi.Type = OneFormulaItem.ofi_Type.reference_local;
                    ofi.HeaderCode = cTag.HeaderCode;
                    ofi.RowCode = cTag.RowCode;

                    Tuple<string, string> cell_summary = getLocalTableSummary(ofi.RowCode, ofi.HeaderCode);
                    ofi.ShortAddressSummary = cell_summary.Item1;
                    ofi.LongAddressSummary = cell_summary.Item2;

                    fillRow(dgvr, ofi);

                    SelectCell(ofi);

                    if (!splitContainerMain.Panel2Collapsed)
                    {
                        showCode();
                    }
                }
            }
            else if (e.ColumnIndex == 3)//Выбрать ссылку на ячейку в другом разделе, но таком-же отчёте
            {
                // Nothing happens without a TableCellSelectedInformer; otherwise the choice
                // arrives later through TableCellSelectedInformer_OnCellSelect.
                if (TableCellSelectedInformer != null)
                {
                    TableCellSelectedInformer.OnCellSelect += TableCellSelectedInformer_OnCellSelect;
                    // The click arguments are kept so the callback knows which row to fill; only
                    // their RowIndex is read there.
                    this_report_cell_select_ = e;//Аля Call Back - для события OnCellSelect
                    // The control stays disabled until the callback runs, which blocks other edits
                    // while the pick is pending.
                    Enabled = false;
                    if (ActivateReport != null) ActivateReport(this, EventArgs.Empty);

                }
            }
            else if (e.ColumnIndex == 4)//Выбрать ссылку на ячейку в другом отчёте
            {

                // GetReportCell returns the chosen cell directly, or null when nothing is chosen,
                // in which case no row is added.
                if (ReportCellChooser != null)
                {
                    IMEISelectedCell isc = ReportCellChooser.GetReportCell();

                    if (isc != null)
                    {
                        // A reference to another report is always appended as a new row; unlike
                        // the other two pick buttons it never replaces the clicked row.
                        DataGridViewRow dgvr = dataGridViewFormula.Rows[dataGridViewFormula.Rows.Add()];

                        OneFormulaItem ofi = new OneFormulaItem();

                        ofi.Type = OneFormulaItem.ofi_Type.reference_other_report;

                        ofi.ReportCode = isc.ReportCode;
                        ofi.PieceCode = isc.PieceCode;
                        ofi.TableCode = isc.TableCode;
                        ofi.HeaderCode = isc.HeaderCode;
                        ofi.RowCode = isc.RowCode;

                        Tuple<string, string, string, string> cell_summary = TableInformer.GetCellSummary(ofi.ReportCode, ofi.PieceCode, ofi.TableCode, ofi.RowCode, ofi.HeaderCode);
                        if (!String.IsNullOrWhiteSpace(cell_summary.Item1 + cell_summary.Item2 + cell_summary.Item3 + cell_summary.Item4))
                        {
                            ofi.ShortAddressSummary = cell_summary.Item1 + " : " + cell_summary.Item2 + " => " + cell_summary.Item3;
                            ofi.LongAddressSummary = cell_summary.Item1 + " : " + cell_summary.Item2 + " => " + cell_summary.Item4;
                        }

                        fillRow(dgvr, ofi);

                        SelectCell(ofi);
                    }
                }

            }
            else if (e.ColumnIndex == 5)//Вверх
            {
                // The first row cannot move up; otherwise the items of this row and the one above
                // are swapped and the selection follows the moved item.
                if (e.RowIndex != 0)
                {
                    DataGridViewRow dgvr = dataGridViewFormula.Rows[e.RowIndex];

                    if (dgvr.Tag != null)
                    {
                        // on_load_ keeps the CellValueChanged handler from copying the swapped
                        // display text into the items' Code.
                        on_load_ = true;
                        dataGridViewFormula.MultiSelect = false;
                        OneFormulaItem tmp = dgvr.Tag as OneFormulaItem;
                        // Only the Tags and cell values are exchanged; the grid rows stay where
                        // they are.
                        fillRow(dgvr, dataGridViewFormula.Rows[e.RowIndex - 1].Tag as OneFormulaItem);
                        fillRow(dataGridViewFormula.Rows[e.RowIndex - 1], tmp);
                        dataGridViewFormula.Rows[e.RowIndex - 1].Selected = true;
                        on_load_ = false;

                        if (!splitContainerMain.Panel2Collapsed)
                        {
                            showCode();
                        }
                    }

                }

            }
            else if (e.ColumnIndex == 6)//Вниз
            {
                // The last row is the new-row placeholder, so the last real row is at Count - 2
                // and cannot move down. With three items and the placeholder Count is 4, so rows 0
                // and 1 can move down and row 2 cannot.
                if (e.RowIndex < dataGridViewFormula.Rows.Count - 2)
                {
                    DataGridViewRow dgvr = dataGridViewFormula.Rows[e.RowIndex];

                    if (dgvr.Tag != null)
                    {
                        on_load_ = true;
                        OneFormulaItem tmp = dgvr.Tag as OneFormulaItem;
                        fillRow(dgvr, (dataGridViewFormula.Rows[e.RowIndex + 1].Tag as OneFormulaItem));
                        fillRow(dataGridViewFormula.Rows[e.RowIndex + 1], tmp);
                        dataGridViewFormula.Rows[e.RowIndex + 1].Selected = true;
                        on_load_ = false;

                        if (!splitContainerMain.Panel2Collapsed)
                        {
                            showCode();
                        }
                    }
                }

            }
            else if (e.ColumnIndex == 7)//Удалить
            {
                // Excludes the placeholder row, which is always last.
                if (e.RowIndex < dataGridViewFormula.Rows.Count - 1)
                {
                    on_load_ = true;
                    DataGridViewRow dgvr = dataGridViewFormula.Rows[e.RowIndex];

                    if (dgvr.Tag != null)
                    {
                        if ((dgvr.Tag as OneFormulaItem).Type != OneFormulaItem.ofi_Type.code)
                        {
                            // A reference is deselected before its row goes, raising
                            // OneCellDeSelect and dropping it from selectedCells.
                            DeSelectCell((dgvr.Tag as OneFormulaItem));
                        }

                        dataGridViewFormula.Rows.Remove(dgvr);
                    }

                    on_load_ = false;

                    if (!splitContainerMain.Panel2Collapsed)
                    {
                        showCode();
                    }
                }
            }
            else if (e.ColumnIndex == 8)//Перенос (определение в отчёт, откуда взяты данные тот, который выбран)
            {
                // Shifts a reference one period back on each click: 0 becomes -1, then -2, and so
                // on.
                if (e.RowIndex < dataGridViewFormula.Rows.Count - 1)
                {
                    on_load_ = true;
                    DataGridViewRow dgvr = dataGridViewFormula.Rows[e.RowIndex];

                    if (dgvr.Tag != null)
                    {
                        if ((dgvr.Tag as OneFormulaItem).Type != OneFormulaItem.ofi_Type.code)
                        {
                            OneFormulaItem item = dgvr.Tag as OneFormulaItem;

                            // A local reference (no report and no piece code) takes report, piece
                            // and, if missing, table codes from ActiveSelectControl; a same-report
                            // reference (piece but no report) takes only the report code, so every
                            // shifted item names its report.
                            if (String.IsNullOrWhiteSpace(item.ReportCode) && String.IsNullOrWhiteSpace(item.PieceCode))
                            {
                                item.ReportCode = ActiveSelectControl.ReportCode;
                                item.PieceCode = ActiveSelectControl.PieceCode;
                                if (String.IsNullOrWhiteSpace(item.TableCode))
                                    item.TableCode = ActiveSelectControl.TableCode;
                            }
                            else if (String.IsNullOrWhiteSpace(item.ReportCode))
                            {
                                item.ReportCode = ActiveSelectControl.ReportCode;
                            }

                            // The shift is shown by onfToString as a prefix, e.g. a shift of -2
                            // with the summary "S" displays as "[тп-2] S".
                            item.ReportShift = item.ReportShift - 1;

                            fillRow(dgvr, item);
                        }
                    }

                    on_load_ = false;
                }
            }
            else if (e.ColumnIndex == 9)//Сброс сдвига, введенного ранее
            {
                if (e.RowIndex < dataGridViewFormula.Rows.Count - 1)
                {
                    on_load_ = true;
                    DataGridViewRow dgvr = dataGridViewFormula.Rows[e.RowIndex];

                    if (dgvr.Tag != null)
                    {
                        if ((dgvr.Tag as OneFormulaItem).Type != OneFormulaItem.ofi_Type.code)
                        {
                            OneFormulaItem item = dgvr.Tag as OneFormulaItem;

                            // Only the shift is reset; codes filled in by a previous shift stay on
                            // the item.
                            item.ReportShift = 0;

                            fillRow(dgvr, item);
                        }
                    }

                    on_load_ = false;
                }
            }

        }

        // Событие выбора ячейки в другой таблице этого отчёта
        void TableCellSelectedInformer_OnCellSelect(object sender, IMEISelectedCell e)
        {
            // The subscription lasts for a single pick, so it is removed first and the control
            // re-enabled whatever the result.
            TableCellSelectedInformer.OnCellSelect -= TableCellSelectedInformer_OnCellSelect;
            Enabled = true;

            // The row is the one stored at click time in this_report_cell_select_.
            DataGridViewRow dgvr = dataGridViewFormula.Rows[this_report_cell_select_.RowIndex];
            bool need_add = false;

            // As with the local pick, a reference row is replaced, the placeholder row leads to a
            // new row, a code row is left alone, and a null or self-referencing cell adds nothing.
            if (dgvr.Tag != null)
            {
                if ((dgvr.Tag as OneFormulaItem).Type != OneFormulaItem.ofi_Type.code)
                {
                    if (e != null)
                    {
                        if (e.RowCode != CurrentRowCode || e.HeaderCode != CurrentHeaderCode)
                        {
                            need_add = true;
                        }
                    }
                }
            }
            else
            {
                if (e != null)
                {
                    if (e.RowCode != CurrentRowCode || e.HeaderCode != CurrentHeaderCode)
                    {
                        dgvr = dataGridViewFormula.Rows[dataGridViewFormula.Rows.Add()];
                        need_add = true;
                    }
                }
            }

            if (need_add)
            {
                OneFormulaItem ofi = new OneFormulaItem();

                // The result is a reference inside this report, stored with an empty report code
                // so it prints as the four-part form.
                ofi.Type = OneFormulaItem.ofi_Type.reference_report;

                ofi.ReportCode = String.Empty;
                ofi.PieceCode = e.PieceCode;
                ofi.TableCode = e.TableCode;
                ofi.HeaderCode = e.HeaderCode;
                ofi.RowCode = e.RowCode;

                Tuple<string, string, string, string> cell_summary = TableInformer.GetCellSummary(String.Empty, ofi.PieceCode, ofi.TableCode, ofi.RowCode, ofi.HeaderCode);
                if (!String.IsNullOrWhiteSpace(cell_summary.Item2 + cell_summary.Item3 + cell_summary.Item4))
                {
                    ofi.ShortAddressSummary = cell_summary.Item2 + " => " + cell_summary.Item3;
                    ofi.LongAddressSummary = cell_summary.Item2 + " => " + cell_summary.Item4;
                }

                fillRow(dgvr, ofi);

                SelectCell(ofi);

                if (!splitContainerMain.Panel2Collapsed)
                {
                    showCode();
                }

                // ActivateMe is raised only after an item was actually added; an empty or refused
                // pick leaves the host without this signal.
                if (ActivateMe != null) ActivateMe(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Создание (заполнение) строи грида
        /// </summary>
        private void fillRow(DataGridViewRow dgvr, OneFormulaItem oi)
        {
            // The display text depends on the info check boxes, while the Tag keeps the item that
            // getCode serialises.
            dgvr.Cells[0].Value = onfToString(oi);

            if (oi.Type == OneFormulaItem.ofi_Type.code)
                dgvr.Cells[1].Value = "Код";
            else
                dgvr.Cells[1].Value = "Ссылка";


            fillRowButtons(dgvr);


            dgvr.Tag = oi;

        }

        /// <summary>
        /// Writes the button captions into each button cell; the same captions are set as NullValue
        /// in the constructor so that cells without a value, such as those of the placeholder row,
        /// also show them.
        /// </summary>
        private void fillRowButtons(DataGridViewRow dgvr)
        {
            // показываем кнопки редактирования формулы

            dgvr.Cells[2].Value = "...";//'Выбрать в текущем разделе'
            dgvr.Cells[3].Value = "...";//'С другим разделом'            
            dgvr.Cells[4].Value = "...";//'С другим отчётом'            
            dgvr.Cells[5].Value = "↑";//'Вверх'            
            dgvr.Cells[6].Value = "↓";//'Вниз'            
            dgvr.Cells[7].Value = "Х";//'Удалить'            
            dgvr.Cells[8].Value = "←";//'Сдвиг периода'            
            dgvr.Cells[9].Value = "Х←";//'Сброс сдвига, введённого ранее'            
        }

        /// <summary>
        /// Возвращает строковое представление элемента формулы для отображения
        /// </summary>
        private object onfToString(OneFormulaItem item)
        {
            // Only references are shown by name and only when the names option is on; code items
            // and references with no summaries show their own text.
            if (checkBoxShowInfo.Checked &&
                item.Type != OneFormulaItem.ofi_Type.code)
            {
                // The short-names box picks which summary is preferred; the other is the fallback
                // when the preferred one is empty.
                if (checkBoxShortInfo.Checked)
                {
                    //короткие названия

                    if (item.ShortAddressSummary.Length > 0)
                    {
                        if (item.ReportShift != 0)
                            return "[тп" + item.ReportShift.ToString() + "] "
                                + item.ShortAddressSummary;
                        return item.ShortAddressSummary;
                    }
                    else if (item.LongAddressSummary.Length > 0)
                    {
                        if (item.ReportShift != 0)
                            return "[тп" + item.ReportShift.ToString() + "] "
                                + item.LongAddressSummary;
                        return item.LongAddressSummary;
                    }
                }
                else
                {
                    //длинные названия

                    if (item.LongAddressSummary.Length > 0)
                    {
                        if (item.ReportShift != 0)
                            return "[тп" + item.ReportShift.ToString() + "] "
                                + item.LongAddressSummary;
                        return item.LongAddressSummary;
                    }
                    else if (item.ShortAddressSummary.Length > 0)
                    {
                        if (item.ReportShift != 0)
                            return "[тп" + item.ReportShift.ToString() + "] "
                                + item.ShortAddressSummary;
                        return item.ShortAddressSummary;
                    }
                }
            }

            // Reached when names are off, for code items, or when both summaries are empty.
            return item.ToString();
        }

        /// <summary>
        /// Выбранная ячейка
        /// </summary>
        private JCellTagEx getSelectedCellJTagEx()
        {
            // Returns null when no table is attached, which makes the local pick do nothing.
            if (ActiveSelectControl != null)
            {
                return ActiveSelectControl.GetActiveCellTagEx();
            }
            else return null;
        }

        /// <summary>
        /// Gives the first column the width left over by the fixed button columns. With a client
        /// width of 1336, dw is 706, or 806 when the external-report column is hidden; with a width
        /// of 1100 it is 470 or 570, so the column keeps its current width.
        /// </summary>
        private void dataGridViewFormula_Resize(object sender, EventArgs e)
        {
            //ширина колонки
            int dw = dataGridViewFormula.ClientSize.Width - 630;

            if (!ShowExternalRef)
            {
                dw += 100;
            }

            // The width is only widened from the designer's 600, never set below it here.
            if (dw > 600)
            {
                dataGridViewFormula.Columns[0].Width = dw;
            }
        }

        private void dataGridViewFormula_NewRowNeeded(object sender, DataGridViewRowEventArgs e)
        {
        }

        /// <summary>
        /// Если добавлена строка - значит редактор нужно продублировать какими-то данными для последующего изменения
        /// </summary>
        private void dataGridViewFormula_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            // Ignored while rows are being filled in code; during user editing it gives a row
            // without an item a code item.
            if (!on_load_)
            {
                //пытаемся определить предыдущую строку и сделать новую на её основе
                int prev_i = e.RowIndex - 1;

                // Clamps the index for the first row, which then checks itself.
                if (prev_i < 0) prev_i = 0;

                // The row above the added one gets an empty code item if it has none, e.g. the row
                // the user starts typing into once the grid appends a new placeholder below it.
                if (dataGridViewFormula.Rows[prev_i].Tag == null)
                {
                    OneFormulaItem ofi = new OneFormulaItem();

                    ofi.Type = OneFormulaItem.ofi_Type.code;

                    fillRow(dataGridViewFormula.Rows[prev_i], ofi);
                }
            }
        }

        /// <summary>
        /// Изменение текста формулы вручную
        /// </summary>
        private void dataGridViewFormula_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the text column maps to an item; button and type columns carry no data.
            if (e.ColumnIndex != 0) return;

            // Programmatic fills set on_load_ or run before inited_, so their display text is not
            // written back as code.
            if (on_load_ || !inited_) return;

            DataGridViewRow dgvr = dataGridViewFormula.Rows[e.RowIndex];

            OneFormulaItem ofi = dgvr.Tag as OneFormulaItem;

            if (ofi == null) return;

            // Whatever the user typed replaces the item's Code; the text is taken as is, without
            // trimming or parsing.
            ofi.Code = Convert.ToString(dgvr.Cells[e.ColumnIndex].Value);

            if (!splitContainerMain.Panel2Collapsed)
            {
                showCode();
            }
        }

        private void dataGridViewFormula_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// Показ кратких информаций по ячейкам
        /// </summary>
        private void checkBoxShortInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws the text of reference rows only; code rows always show their code.
            if (inited_ && !on_load_)
            {
                foreach (DataGridViewRow dgvr in dataGridViewFormula.Rows)
                {
                    OneFormulaItem ofi = dgvr.Tag as OneFormulaItem;
                    if (ofi != null)
                        if (ofi.Type != OneFormulaItem.ofi_Type.code)
                        {
                            dgvr.Cells[0].Value = onfToString(ofi);
                        }
                }
            }
        }

        /// <summary>
        /// Заменять кодовую строку буквами - только в том случае, если уже посчитано (или вычислено из БД)
        /// </summary>
        private void checkBoxShowInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Same refresh as for the short-names box; onfToString reads both check boxes.
            if (inited_ && !on_load_)
            {
                foreach (DataGridViewRow dgvr in dataGridViewFormula.Rows)
                {
                    OneFormulaItem ofi = dgvr.Tag as OneFormulaItem;
                    if (ofi != null)
                        if (ofi.Type != OneFormulaItem.ofi_Type.code)
                        {
                            dgvr.Cells[0].Value = onfToString(ofi);
                        }
                }
            }
        }

        /// <summary>
        /// Кнопка возврата
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // The code text is re-parsed only if it has as many '{' as '}'; only the counts are
            // compared, not their order.
            int open_brackets = Report.Helper.StringSearchHelper.CountOfSymbol(textBoxCode.Text, '{');
            int close_brackets = Report.Helper.StringSearchHelper.CountOfSymbol(textBoxCode.Text, '}');

            // On a mismatch the text box flashes red twice and nothing else changes, so the grid
            // keeps its previous items.
            if (open_brackets != close_brackets)
            {
                //показать, что ошибка
                Color clNormal = textBoxCode.BackColor;
                textBoxCode.BackColor = Color.Red;
                // DoEvents lets the colour change paint before Sleep blocks the UI thread for 200
                // ms.
                Application.DoEvents();
                System.Threading.Thread.Sleep(200);
                textBoxCode.BackColor = clNormal;
                Application.DoEvents();
                System.Threading.Thread.Sleep(200);
                textBoxCode.BackColor = Color.Red;
                Application.DoEvents();
                System.Threading.Thread.Sleep(200);
                textBoxCode.BackColor = clNormal;


                return;
            }


            // Every current reference is deselected, and removed from selectedCells, before
            // parsing, so the host hears OneCellDeSelect for old items before OneCellSelect for
            // the new ones.
            foreach (DataGridViewRow dgvr in dataGridViewFormula.Rows)
            {
                if (dgvr.Tag != null)
                {
                    if ((dgvr.Tag as OneFormulaItem).Type != OneFormulaItem.ofi_Type.code)
                    {
                        DeSelectCell((dgvr.Tag as OneFormulaItem));
                    }
                }
            }


            currentFormula_ = textBoxCode.Text;

            // inited_ is cleared as well as on_load_ set, so neither CellValueChanged nor getCode
            // acts on half-built rows during the parse.
            on_load_ = true;
            inited_ = false;

            parseFormula(currentFormula_);

            on_load_ = false;
            inited_ = true;

            // Rewrites the text box from the new items, so the user sees the formula in the form
            // getCode produces.
            showCode();

        }
        #endregion
    }
}
