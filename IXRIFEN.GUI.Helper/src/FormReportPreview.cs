/*
 * Hosts a report preview that runs in one of two modes, chosen by SelectMode before Init. In
 * select mode it is a modal picker: a report control is built from preloaded JSON or from a
 * document manager, and the first cell the user clicks is stored in SelectedCell and closes the
 * dialog with OK. Otherwise the report is docked beside an auto-hidden list of checks and an
 * input-mask panel. The form also serves as the cell chooser for those panels: it opens a nested
 * picker for another report and caches that report's parsed JSON by report code. It also keeps
 * per-report lists of highlighted cells, which are passed on as pre-selections.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win;
using BELLERIA.JSON;
using IXRIFEN.DockPanelTheme;
using IXRIFEN.Report.Helper;

using Document = BELLERIA.BLL.Objects.PRIVONEX.Document;
using BELLERIA.BLL.Common;
using System.Data;

namespace IXRIFEN.GUI.Helper
{
    public partial class FormReportPreview : Form, IRaldeVikCellChooser, IMEITableInfo, IMEITableSelectable
    {
        /// <summary>
        /// Manager and GUIManager are overwritten by Init, so values assigned before Init are
        /// replaced by its arguments.
        /// </summary>
        public IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;

        /// <summary>
        /// Defaults to true, so a caller wanting the docked layout must set this to false before
        /// calling Init.
        /// </summary>
        public bool SelectMode = true;

        /// <summary>
        /// Copied to the report control during Init; changes made afterwards have no effect on it.
        /// </summary>
        public string SelectPiece = String.Empty;
        public string SelectTable = String.Empty;

        /// <summary>
        /// The three dock contents are created only when Init runs with SelectMode false, and stay
        /// null otherwise.
        /// </summary>
        FormDockContentBase mainReport = null;
        FormDockContentBase controlesListDC = null;
        FormDockContentBase maskCommonDC = null;

        Masks4All masks4All = null;

        ControlesList controlesList = null;
        /// <summary>
        /// Becomes true only when the checks list reports itself initialized, so a failed
        /// initialization is retried the next time the list is shown.
        /// </summary>
        bool controlesList_inited = false;

        /// <summary>
        /// Cached rules document; getControlesCollection loads it on first need unless a caller has
        /// already assigned it.
        /// </summary>
        public BELLERIA.BLL.Objects.BRARELOR.Document rule_document = null;

        Document Report_Template = null;

        /// <summary>
        /// JReportStruct must be set before Init when Init runs in select mode with a null manager,
        /// because its "Code" property becomes ReportCode there.
        /// </summary>
        public JsonableElement JReportStruct = null;
        public JsonableElement JReportData = null;
        public JsonableElement JReportRules = null;

        /// <summary>
        /// Set by the report control's cell-select event; read by the parent form after ShowDialog
        /// returns OK.
        /// </summary>
        public IMEISelectedCell SelectedCell = null;

        /// <summary>
        /// Maps a report code to the cells highlighted in that report and the colour of each
        /// highlight.
        /// </summary>
        private Dictionary<string, List<KeyValuePair<IMEISelectedCell, Color>>> SelectedCells = new Dictionary<string, List<KeyValuePair<IMEISelectedCell, Color>>>();
        /// <summary>
        /// Highlights applied to the report control right after a JSON-based Init; assigned by the
        /// parent form in getReportCell.
        /// </summary>
        private List<KeyValuePair<IMEISelectedCell, Color>> ForceSelect = null;

        /// <summary>
        /// Identifies the report this form shows; GetCellSummary compares against it to decide
        /// whether to ask the local report control.
        /// </summary>
        public string ReportCode = String.Empty;

        /// <summary>
        /// Keyed by report code, each entry holds the parsed structure JSON and data JSON, so a
        /// report is fetched and parsed only once per form.
        /// </summary>
        Dictionary<string, Tuple<JsonableElement, JsonableElement>> report_cache = new Dictionary<string, Tuple<JsonableElement, JsonableElement>>();

        public FormReportPreview()
        {
            InitializeComponent();

            // The cleanup handler is attached only at run time, not in the designer.
            if (!DesignMode)
            {
                Disposed += FormReportPreview_Disposed;
            }

        }

        /// <summary>
        /// Passes straight through to the hosted report control.
        /// </summary>
        public IDocumentControl DocumentControl
        {
            get
            {
                return reportControlMain.DocumentControl;
            }
            set
            {
                reportControlMain.DocumentControl = value;
            }
        }

        public bool Inited
        {
            get
            {
                return reportControlMain.Inited;
            }
        }

        /// <summary>
        /// Releases the report control, dock contents and mask panel and drops references, so the
        /// form is not usable after this runs.
        /// </summary>
        private void CleanResources()
        {
            if (SelectedCells != null)
            {
                SelectedCells.Clear();
                SelectedCells = null;
            }


            if (reportControlMain != null)
            {
                reportControlMain.CleanResources();
                reportControlMain = null;
            }
            
            if (mainReport != null)
            {
                mainReport.Dispose();
                mainReport = null;
            }

            if (controlesListDC != null)
            {
                controlesListDC.Dispose();
                controlesListDC = null;
            }

            if (maskCommonDC != null)
            {
                maskCommonDC.Dispose();
                maskCommonDC = null;
            }

            if (masks4All != null)
            {
                masks4All.Dispose();
                masks4All = null;
            }

            if (JReportStruct != null)
            {
                JReportStruct = null;
            }

            if (JReportRules != null)
            {
                JReportRules = null;
            }
        }

        /// <summary>
        /// Returns whether the report control finished its own initialization; the result depends
        /// on the branch taken below.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guimanager, BELLERIA.BLL.Objects.PRIVONEX.Document report_Template)
        {
            Manager = manager;
            GUIManager = guimanager;

            Report_Template = report_Template;

            dockPanelMain.Theme = ThemeGetter.GetActualTheme(Manager);

            // Non-select mode moves the report control out of the form into a docked document
            // window and makes the dock panel visible, since the designer hides it.
            if (!SelectMode)
            {
                dockPanelMain.Visible = true;

                mainReport = new FormDockContentBase();

                Controls.Remove(reportControlMain);
                mainReport.Controls.Add(reportControlMain);

                mainReport.HideOnClose = false;
                mainReport.CloseButtonVisible = false;

                mainReport.Text = "Отчёт";
                mainReport.Show(dockPanelMain, WeifenLuo.WinFormsUI.Docking.DockState.Document);

                controlesListDC = new FormDockContentBase();

                controlesList = new ControlesList();
                controlesList.Dock = DockStyle.Fill;
                controlesListDC.Controls.Add(controlesList);
                controlesListDC.Icon = Resources.IXRIFEN.ICONS.Resource.MRSTTPComment;
                controlesListDC.CloseButtonVisible = false;
                controlesListDC.Text = "Контроли";
                dockPanelMain.DefaultFloatWindowSize = new Size(600, 800);
                dockPanelMain.DockLeftPortion = 0.3;
                // The checks panel starts auto-hidden on the left; its contents are loaded lazily
                // by ControlesList_OnShow the first time it is shown.
                controlesListDC.Show(dockPanelMain, WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide);

                controlesList.OnShow += ControlesList_OnShow;
                controlesList.ActivateMe += ControlesList_ActivateMe;
                controlesList.ActivateReport += ControlesList_ActivateReport;
                // The checks list talks to the report control for table queries, but to this form
                // for picking cells, so choices in other reports go through GetReportCell.
                controlesList.TableSelectable = reportControlMain;
                controlesList.TableInformer = reportControlMain;
                controlesList.TableCellSelectedInformer = reportControlMain;
                controlesList.ReportCellChooser = this;


                maskCommonDC = new FormDockContentBase();

                masks4All = new Masks4All();
                masks4All.Dock = DockStyle.Fill;
                maskCommonDC.Controls.Add(masks4All);
                maskCommonDC.Icon = Resources.IXRIFEN.ICONS.Resource.MaskEdit;
                maskCommonDC.CloseButtonVisible = false;
                maskCommonDC.Text = "Маска ввода (для всех таблиц)";


                // The mask panel is initialized immediately from the template, unlike the checks
                // list, which waits until it is shown.
                masks4All.Init(Report_Template, null);



                maskCommonDC.Show(dockPanelMain, WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide);

            }



            // These settings must reach the report control before its Init call below.
            reportControlMain.SelectMode = SelectMode;

            reportControlMain.SelectPiece = SelectPiece;
            reportControlMain.SelectTable = SelectTable;

            reportControlMain.TableInformer = this;
            reportControlMain.TableSelectable = this;
            reportControlMain.ReportCellChooser = this;

            // The JSON path is used only for a select-mode form with no manager, which is how
            // getReportCell builds nested pickers; every other case loads from the template
            // document.
            if (SelectMode && manager == null)
            {

                ReportCode = JReportStruct.PropertiesDictionary["Code"].Value.ToString();

                reportControlMain.Init(JReportStruct, JReportData, JReportRules);
                // The handler is attached after the control's Init, and forced highlights are
                // applied afterwards so they land on already built tables.
                reportControlMain.OnCellSelect += ReportControlMain_OnCellSelect;

                if (ForceSelect != null)
                {
                    foreach(KeyValuePair<IMEISelectedCell, Color> pair in ForceSelect)
                    {
                        reportControlMain.SelectCellEx(pair.Key.ReportCode, pair.Key.PieceCode, pair.Key.TableCode, pair.Key.RowCode, pair.Key.HeaderCode, pair.Value);
                    }
                }
            }
            else
            {
                // Takes the report code from the first PRIVONEX object of the template document.
                ReportCode = report_Template.PRIVONEXCollection[0, true].ObjectTypeName;
                reportControlMain.Init(manager, guimanager, report_Template);
            }

            return Inited;

        }

        /// <summary>
        /// In select mode a single click finishes the dialog; in the docked mode the cell is only
        /// remembered.
        /// </summary>
        private void ReportControlMain_OnCellSelect(object sender, IMEISelectedCell e)
        {
            SelectedCell = e;

            if (SelectMode)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void ControlesList_ActivateReport(object sender, EventArgs e)
        {
            mainReport.Activate();
        }

        private void ControlesList_ActivateMe(object sender, EventArgs e)
        {
            controlesListDC.Activate();
        }

        /// <summary>
        /// Runs on every show but does real work only until initialization succeeds; a null
        /// collection (rules refused or not created) leaves the flag false.
        /// </summary>
        private void ControlesList_OnShow(object sender, EventArgs e)
        {
            if (!controlesList_inited)
            {
                controlesList.InitCL(GUIManager, getControlesCollection());
                controlesList_inited = controlesList.Initialized;
            }
        }

        /// <summary>
        /// Returns the controls collection of the report's rules document. It returns null when the
        /// user declines to create a missing one, or when creation fails after an error message.
        /// </summary>
        BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_CONTROLSCollection getControlesCollection()
        {

            if (rule_document == null)
            {
                rule_document = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, Report_Template.DocumentID);

                if (rule_document == null)
                {
                    if (MessageBox.Show(Resources.IXRIFEN.GUI.Helper.FormReportPreview.Resource.CreateRules,string.Empty,
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The extra true argument asks the helper to create the rules document;
                        // the null check after it covers a failed creation.
                        rule_document = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, Report_Template.DocumentID, true);
                        if (rule_document == null)
                        {
                            MessageBox.Show(Resources.IXRIFEN.GUI.Helper.FormReportPreview.Resource.ErrorCreateRuleDocument);
                            return null;
                        }
                    }
                }

                if (rule_document != null)
                {
                    // The rules document is made writable so the checks list can edit it.
                    if (rule_document.ReadOnly) rule_document.ReadOnly = false;
                }
            }

            if (rule_document != null)
            {
                return rule_document.RALDEVIK_CONTROLSCollection;
            }

            return null;

        }

        private void FormReportPreview_Disposed(object sender, EventArgs e)
        {
            CleanResources();
        }

        /// <summary>
        /// Lets the user pick a PRIVONEX report document, then opens it in a nested modal picker.
        /// It returns null when the dialog is cancelled, the document or its first report object is
        /// missing, or the report has no prepared structure JSON.
        /// </summary>
        public IMEISelectedCell GetReportCell()
        {
            IRowInfo report_info = GUIManager.ShowRowReferenceDialog("PRIVONEX", "PRIVONEX");

            if (report_info == null) return null;
            
            Document ReportDoc = (Document)Manager.DocumentById(report_info.DocumentTypeName, report_info.DocumentID, true);
            if (ReportDoc == null) return null;

            BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX report = ReportDoc.PRIVONEXCollection[0, true];

            if (report == null) return null;

            if (report.PreparedJSONStruct.Length <= 0) return null;

            // This local name hides the ReportCode field; it holds the chosen report's code, which
            // is the cache key.
            string ReportCode = report.ObjectTypeName;


            // A cached report reuses its parsed JSON; the new entry for an uncached report is
            // added inside getReportCell.
            if (report_cache.ContainsKey(ReportCode))
            {
                JsonableElement report_json0 = report_cache[ReportCode].Item1;
                JsonableElement data_json0 = report_cache[ReportCode].Item2;

                return getReportCell(ReportCode, report_json0, data_json0);
            }

            JsonableElement report_json = (JsonableElement)JSONHelper.ParseJSON(report.PreparedJSONStruct,"Code");
            JsonableElement data_json = (JsonableElement)JSONHelper.ParseJSON(report.PreparedJSONReport, "Code");

            return getReportCell(ReportCode, report_json, data_json);
        }

        /// <summary>
        /// With a cached code the reference dialog is skipped; otherwise it falls back to the
        /// dialog, where the user may pick any report, not necessarily the one named.
        /// </summary>
        public IMEISelectedCell GetReportCell(string ReportCode)
        {
            if (!report_cache.ContainsKey(ReportCode)) return GetReportCell();
            return getReportCell(ReportCode, report_cache[ReportCode].Item1, report_cache[ReportCode].Item2);
        }

        /// <summary>
        /// Builds a throwaway picker in select mode and calls Init with a null manager, which
        /// routes it to the JSON branch. Cells already highlighted for this report are passed along
        /// so they appear pre-selected.
        /// </summary>
        private IMEISelectedCell getReportCell(string report_code, JsonableElement json_struct2get, JsonableElement json_data2get)
        {
            FormReportPreview f = new FormReportPreview();

            f.Manager = Manager;

            f.SelectMode = true;

            if (SelectedCells.ContainsKey(report_code))
            {
                f.ForceSelect = SelectedCells[report_code];
            }

            f.JReportStruct = json_struct2get;
            f.JReportData = json_data2get;

            if (!report_cache.ContainsKey(report_code))
            {
                report_cache.Add(report_code, new Tuple<JsonableElement, JsonableElement>(json_struct2get, json_data2get));
            }

            // Init must run after the JSON fields and ForceSelect are set, since it reads them.
            f.Init(null, null, null);

            // Only an OK result, set when the user clicks a cell, yields a cell; closing the
            // dialog any other way returns null.
            if (f.ShowDialog() == DialogResult.OK)
            {
                return f.SelectedCell;
            }

            return null;
        }

        public Tuple<string, string> GetCellSummary(string RowCode, string HeaderCode)
        {
            return new Tuple<string, string>(String.Empty,String.Empty);
        }



        /// <summary>
        /// Returns the report code, table name, a short "header : row" label and a full "header :
        /// row" label for one cell. Every tuple member is empty when the report, piece or table
        /// cannot be found.
        /// </summary>
        public Tuple<string, string, string, string> GetCellSummary(string reportCode, string PieceCode, string TableCode, string RowCode, string HeaderCode)
        {
            string r_code = String.Empty;
            string t_name = String.Empty;

            JsonableElement json_struct = null;

            // Cells in the report this form shows are answered by the report control itself.
            if (ReportCode == reportCode)
            {
                return reportControlMain.GetCellSummary(reportCode, PieceCode, TableCode, RowCode, HeaderCode);
            }
            
            if (report_cache.ContainsKey(reportCode))
            {
                json_struct = report_cache[reportCode].Item1;
            }
            else
            {
                // An uncached report is looked up by ObjectTypeName; only the first matching row
                // is used.
                DataView dv = Manager.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("ObjectTypeName", BELLERIA.BLL.FDFilter_operand.equal, reportCode));

                if (dv != null && dv.Count > 0)
                {


                    Document doc_for_read = (Document)Manager.DocumentById(PropertiesHelper.DocumentInfoFromRowView(dv[0]), true);
                    if (doc_for_read == null) return new Tuple<string, string, string, string>(String.Empty,String.Empty, string.Empty,string.Empty);

                    BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX report = doc_for_read.PRIVONEXCollection[0, true];

                    if (report == null) return new Tuple<string, string, string, string>(String.Empty,String.Empty, string.Empty, string.Empty);

                    if (report.PreparedJSONStruct.Length <= 0) return new Tuple<string, string, string, string>(String.Empty,String.Empty, string.Empty, string.Empty);

                    string ReportCode = report.ObjectTypeName;

                    JsonableElement report_json = (JsonableElement)JSONHelper.ParseJSON(report.PreparedJSONStruct, "Code");
                    JsonableElement data_json = (JsonableElement)JSONHelper.ParseJSON(report.PreparedJSONReport, "Code");

                    // The entry is added under the loaded report's own ObjectTypeName, so later
                    // calls for the same code hit the cache.
                    report_cache.Add(ReportCode, new Tuple<JsonableElement, JsonableElement>(report_json, data_json));

                    json_struct = report_json;
                }
            }

            if (json_struct != null)
            {
                string r_name = string.Empty;


                string h_name = String.Empty;
                string h_full_name = String.Empty;

                string t_full = String.Empty;
                string t_summary = String.Empty;

                r_code = json_struct.PropertiesDictionary["Code"].Value.ToString();

                // Walks pieces, then the matching piece's tables, then that table's headers and
                // rows; the first table with a matching code returns a result.
                foreach (IFDJsonableCollection ic in json_struct.Collections)
                {
                    if (ic.TypeName == "RALDEVIK_PIECE_STRUCT")
                    {
                        foreach (IFDJsonableElement ife in ic.Items)
                        {
                            var pcode = (ife as JsonableElement).PropertiesDictionary["Code"].Value.ToString();
                            if (pcode == PieceCode)
                            {
                                foreach (JsonableElement je in (ife as JsonableElement).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                                {
                                    var tcode = je.PropertiesDictionary["Code"].Value.ToString();
                                    if (tcode == TableCode)
                                    {
                                        t_name = je.PropertiesDictionary["Name"].Value.ToString();

                                        foreach(JsonableElement je_h in je.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                                        {
                                            var ht = (int)je_h.PropertiesDictionary["HeaderType"].Value;

                                            // Numeration columns are skipped, so a header code
                                            // that belongs to a numeration column is never
                                            // matched.
                                            if (ht == (int)enumIXRIFEN_COLUMN_TYPE.Numeration)
                                            {
                                                continue;
                                            }

                                            var hcode = je_h.PropertiesDictionary["Code"].Value.ToString();
                                            if (hcode == HeaderCode)
                                            {
                                                h_full_name = je_h.PropertiesDictionary["Name"].Value.ToString();

                                                // The short name is the text after the last '/'; i >
                                                // 0 means a name starting with '/' and having no
                                                // other slash is kept whole.
                                                int i = h_full_name.LastIndexOf('/');

                                                if (i > 0)
                                                {
                                                    h_name = h_full_name.Substring(i + 1);
                                                }
                                                else
                                                {
                                                    h_name = h_full_name;
                                                }

                                                break;
                                            }
                                        }

                                        foreach (JsonableElement je_r in je.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
                                        {
                                            var rcode = je_r.PropertiesDictionary["Code"].Value.ToString();
                                            if (rcode == RowCode)
                                            {
                                                r_name = je_r.PropertiesDictionary["Name"].Value.ToString();

                                                // Same rule for the row: "Total/Net" gives "Net",
                                                // while "Net" stays "Net".
                                                int i = r_name.LastIndexOf('/');

                                                if (i > 0)
                                                {
                                                    t_summary = r_name.Substring(i + 1);
                                                }
                                                else
                                                {
                                                    t_summary = r_name;
                                                }

                                                break;
                                            }
                                        }

                                        // Example: header "Sales/Q1" and row "Total/Net" give "Q1
                                        // : Net" and "Sales/Q1 : Total/Net"; an unmatched header
                                        // leaves its side empty, e.g. " : Net".
                                        t_full = h_name + " : " + t_summary;
                                        r_name = h_full_name + " : " + r_name;

                                        return new Tuple<string, string, string, string>(r_code, t_name, t_full, r_name);
                                        
                                    }
                                }
                                // A matching piece with no matching table stops the search and
                                // falls through to the empty result.
                                break;
                            }
                        }
                    }
                }
            }

            return new Tuple<string, string, string, string>(String.Empty,String.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Uses light green as the default highlight colour.
        /// </summary>
        public void SelectCell(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode)
        {
            SelectCellEx(reportCode, pieceCode, tableCode, rowCode, headerCode, Color.LightGreen);
        }

        /// <summary>
        /// Creates the report's list on first use. Duplicates are judged by table, row and header
        /// code only, so a repeat call with another colour or piece keeps the first entry
        /// unchanged.
        /// </summary>
        public void SelectCellEx(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode, Color select_color)
        {
            if (!SelectedCells.ContainsKey(reportCode))
            {
                SelectedCells.Add(reportCode, new List<KeyValuePair<IMEISelectedCell, Color>>());
            }

            List<KeyValuePair<IMEISelectedCell, Color>> list = SelectedCells[reportCode];
            
            bool exists = false;

            foreach(KeyValuePair<IMEISelectedCell, Color> pair in list)
            {
                if (pair.Key.TableCode == tableCode && pair.Key.RowCode == rowCode && pair.Key.HeaderCode == headerCode)
                {
                    exists = true;
                    break;
                }
            }

            if (!exists)
            {
                var new_pair = new IXRIFENSelectedCell()
                {
                    ReportCode = reportCode,
                    PieceCode = pieceCode,
                    TableCode = tableCode,
                    HeaderCode = headerCode,
                    RowCode = rowCode
                };

                list.Add(new KeyValuePair<IMEISelectedCell, Color>(new_pair,select_color));
            }

        }

        /// <summary>
        /// Removes the first entry that matches by table, row and header code; the piece code is
        /// not compared, and unknown reports or cells are ignored.
        /// </summary>
        public void DeSelectCell(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode)
        {
            if (!SelectedCells.ContainsKey(reportCode))
            {
                return;
            }

            List<KeyValuePair<IMEISelectedCell, Color>> list = SelectedCells[reportCode];

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Key.TableCode == tableCode && list[i].Key.RowCode == rowCode && list[i].Key.HeaderCode == headerCode)
                {
                    var pair = list[i];

                    list.Remove(pair);

                    return;
                }
            }
        }

        public void ClearSelection()
        {
            
        }

        /// <summary>
        /// Only the docked layout opens maximized; the picker keeps its designed size.
        /// </summary>
        private void FormReportPreview_Load(object sender, EventArgs e)
        {
            if (!SelectMode)
            {
                WindowState = FormWindowState.Maximized;
            }
        }
    }
}
