/*
 * Builds a tabbed view of one report from a JSON structure tree and data tree, with one
 * TableControl per report table. Either Init overload fills the JSON roots: the template overload
 * builds or parses them and loads the rule document once, while the JSON overload takes ready
 * elements. Both then call internal_Init, which reads the display masks, makes a tab per piece
 * (with nested tabs when a piece does not have exactly one table), registers each table in
 * TableControls by table code, and applies the pending SelectTable selection. Cell selection,
 * summaries and page activation are then routed by table code to the child tables, and requests
 * for another report code are passed to TableSelectable or TableInformer. CleanResources tears all
 * of this down and leaves TableControls null, so the routing methods are for use between Init and
 * CleanResources.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using IXRIFEN.Resources.IXRIFEN.Strings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper
{
    public partial class ReportControl : UserControl, IMEITableInfo, IMEITableSelectable, IMEITableCellSelected, IMEITablePageSelector
    {
        /// <summary>
        /// Maps a mask DataType to its ready display format. It stays null until internal_Init
        /// finds a RALDEVIK_MASKS_STRUCT collection, and every lookup checks for null first.
        /// </summary>
        Dictionary<int, string> masks_ = null;
        /// <summary>
        /// Handed to each TableControl as it is created, together with Manager and GUIManager.
        /// </summary>
        public BELLERIA.GUI.Win.IDocumentControl DocumentControl = null;
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public BELLERIA.GUI.Win.IGUIManager GUIManager = null;

        /// <summary>
        /// Set only by the template Init. rpt_info is the template's first PRIVONEX row, and
        /// rule_document is loaded at most once per control.
        /// </summary>
        BELLERIA.BLL.Objects.PRIVONEX.Document report_template = null;
        BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX rpt_info = null;
        BELLERIA.BLL.Objects.BRARELOR.Document rule_document = null;
        
        /// <summary>
        /// internal_Init sets both from the structure root's Code, so they hold the same text.
        /// ReportCode is what the selection methods compare against to decide whether a request
        /// belongs to this report.
        /// </summary>
        public string ReportCaption = string.Empty;
        public string ReportCode = string.Empty;
        /// <summary>
        /// The structure root drives tab building, the data root is passed to every table, and
        /// json_rules is searched for per-piece and per-table rule elements.
        /// </summary>
        JsonableElement jelem_struct_root = null;
        JsonableElement jelem_data_root = null;
        JsonableElement json_rules = null;

        /// <summary>
        /// Copied into each TableControl when it is created, so a later change does not reach
        /// tables that already exist.
        /// </summary>
        public bool SelectMode = true;
        public string SelectPiece = string.Empty;
        /// <summary>
        /// The table code whose tabs are selected once building ends. AddTable2Page compares it
        /// with each table code.
        /// </summary>
        public string SelectTable = string.Empty;

        public bool Inited = false;

        /// <summary>
        /// One entry per built table, keyed by table code. Every routing method finds its target
        /// table here.
        /// </summary>
        protected Dictionary<string, TableControl> TableControls = new Dictionary<string, TableControl>();
        /// <summary>
        /// active_piece and active_table hold the tab pages being filled while internal_Init runs.
        /// select_piece and select_table keep the pages that matched SelectTable.
        /// </summary>
        TabPage active_piece = null;
        TabPage active_table = null;
        TabPage select_piece = null;
        TabPage select_table = null;

        public ReportControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed to every table. TableInformer and TableSelectable receive requests whose report
        /// code is not this report's, while the tables themselves get this control in those roles.
        /// </summary>
        public IRaldeVikCellChooser ReportCellChooser = null;
        public IMEITableInfo TableInformer = null;
        public IMEITableSelectable TableSelectable = null;

        /// <summary>
        /// Raised with this control as sender whenever any child table raises its own cell-select
        /// event.
        /// </summary>
        public event EventHandler<IMEISelectedCell> OnCellSelect;

        //==========================
        public void CleanResources()
        {
            // The forwarding targets and the cell chooser are dropped first.
            this.TableSelectable = null;
            this.ReportCellChooser = null;
            this.TableInformer = null;

            // The mask map is emptied and released, so a new Init builds a fresh one.
            if (this.masks_ != null)
            {
                this.masks_.Clear();
                this.masks_ = null;
            }
            if (OnCellSelect != null)
            {
                // Each subscriber is removed so this control no longer holds references to the
                // handlers.
                foreach (var value in OnCellSelect.GetInvocationList()) OnCellSelect -= value as EventHandler<IMEISelectedCell>;
            }   
            
            // The two JSON roots are disposed, but the fields still point at the disposed
            // elements, and json_rules is left as it is.
            if (this.jelem_struct_root != null)
            {
                this.jelem_struct_root.Dispose();
            }
            if (this.jelem_data_root != null)
            {
                this.jelem_data_root.Dispose();
            }

            if (TableControls != null)
            {
                // Child tables release their own resources before they are disposed. The map is
                // then cleared and set to null.
                foreach (TableControl tc in TableControls.Values)
                {
                    tc.CleanResources();
                    tc.Dispose();
                }
                this.TableControls.Clear();
                this.TableControls = null;
            }

            // The manager links are dropped after the tables are disposed, because the tables held
            // their own copies.
            this.Manager = null;
            this.GUIManager = null;

            this.report_template = null;
            this.rpt_info = null;
            this.rule_document = null;

            // The page fields would otherwise still point at pages of the disposed tables.
            active_piece = null;
            active_table = null;
            select_piece = null;
            select_table = null;
        }
        //==========================
        public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guimanager, BELLERIA.BLL.Objects.PRIVONEX.Document report_Template)
        {
            // These fields are assigned before the checks below, so they keep the passed values
            // even when Init fails.
            this.report_template = report_Template;
            this.Manager = manager;
            this.GUIManager = guimanager;

            // The template must be non-null and hold at least one PRIVONEX row by this point,
            // since it is indexed before the null checks.
            rpt_info = report_template.PRIVONEXCollection[0];
            // Init reads the first report row, then requires the manager pair and at least one
            // stored piece. When any of these is missing, Inited is set to false and no tabs are
            // built.
            if (rpt_info!=null && report_template!=null && Manager != null && GUIManager!=null
                && report_template.RALDEVIK_PIECECollection.UnfilteredCount>0)
            {
                //.............................
                Cursor _c = Cursor.Current;
                // The wait cursor lasts through the JSON building and tab building, and the saved
                // cursor is put back afterwards.
                Cursor.Current = Cursors.WaitCursor;
                //.............................
                if (string.IsNullOrWhiteSpace(rpt_info.PreparedJSONStruct))
                {
                    // When no prepared structure is stored, the builder creates both the structure
                    // and data roots from the template rows.
                    JSONReportBuilder jbuilder = new JSONReportBuilder();
                    jbuilder.Manager = this.Manager;
                    jbuilder.CreateReportJSONs(report_template, rpt_info, out jelem_struct_root, out jelem_data_root);
                }
                else
                {
                    // Otherwise both prepared strings are parsed with Code as the key property.
                    // The "as" casts give null if the parsed result is not a JsonableElement.
                    jelem_struct_root = BELLERIA.JSON.JSONHelper.ParseJSON(rpt_info.PreparedJSONStruct, "Code") as JsonableElement;
                    jelem_data_root = BELLERIA.JSON.JSONHelper.ParseJSON(rpt_info.PreparedJSONReport, "Code") as JsonableElement;
                }
                //.............................
                if (rule_document == null)
                {
                    // Rules are fetched by the report's DocumentID only when none were loaded
                    // before, so a second Init on the same control reuses the first rule document.
                    // If that document has no prepared rule JSON, json_rules keeps whatever value
                    // it had.
                    rule_document = IXRIFEN.Report.Helper.StaticHelpers.GetReportRules(Manager, rpt_info.DocumentID);
                    if (rule_document != null)
                    {
                        // A rule document whose rules were never prepared has no rules JSON yet.
                        if (!string.IsNullOrWhiteSpace(rule_document.BRARELORCollection[0].PreparedJSONRule))
                            json_rules = BELLERIA.JSON.JSONHelper.ParseJSON(rule_document.BRARELORCollection[0].PreparedJSONRule, "Code") as JsonableElement;

                        // This only ever makes the rule document editable, and only when the
                        // template is editable. It never makes it read-only.
                        if (!report_Template.ReadOnly && rule_document.ReadOnly)
                        {
                            rule_document.ReadOnly = false;
                        }

                    }
                }
                //.............................
                internal_Init();
                //.............................
                Cursor.Current = _c;
                // The result is whatever Inited holds after internal_Init.
                return this.Inited;
            }
            else
            {
                // A failed check sets Inited to false without touching the JSON roots or the tabs.
                this.Inited = false;
                return this.Inited;
            }
        }
        //==========================
        public bool Init(JsonableElement incoming_jstruct, JsonableElement incoming_jdata, JsonableElement incoming_json_rules)
        {
            // This overload leaves report_template and rpt_info as they were. If they were never
            // set, piece and table lookups return null and each table gets a null Table.
            if (incoming_jstruct == null) return false;

            // The data and rules elements may be null. With null rules no rule elements are looked
            // up, and a null data root is passed to every table as is.
            jelem_struct_root = incoming_jstruct;
            jelem_data_root = incoming_jdata;
            json_rules = incoming_json_rules;
            //.............................
            Cursor _c = Cursor.Current;
            // The cursor handling matches the template overload.
            Cursor.Current = Cursors.WaitCursor;
            //.............................
            this.internal_Init();
            //.............................
            Cursor.Current = _c;
            //.............................
            return this.Inited;
        }
        //==========================
        protected void internal_Init()
        {
            // The caption comes from the structure root's Code property, not from a name, so it
            // equals ReportCode.
            this.ReportCaption = (jelem_struct_root.PropertiesDictionary["Code"].Value).ToString();
            this.ReportCode = (jelem_struct_root.PropertiesDictionary["Code"].Value).ToString();
            // Masks are added in collection order, and getCellDisplayFormat falls back to the
            // DataType 0 mask only if that entry is already in masks_. So the type 0 entry must
            // come first to act as a fallback. A repeated DataType makes Dictionary.Add throw.
            if (jelem_struct_root.CollectionsDictionary.ContainsKey("RALDEVIK_MASKS_STRUCT"))
            {
                // A new map is built on each run. getCellDisplayFormat reads this same map while
                // it fills, so with entries [type 0 "0,00", type 3 ""] type 0 is stored as "0.00",
                // and then blank type 3 takes masks_[0] and also becomes "0.00".
                this.masks_ = new Dictionary<int, string>();
                foreach (var _item in jelem_struct_root.CollectionsDictionary["RALDEVIK_MASKS_STRUCT"].Items)
                {
                    //.................
                    int type_ = (int)((_item as JsonableElement).PropertiesDictionary["DataType"].Value);
                    // A null Mask stays null and is handled as blank by getCellDisplayFormat.
                    string mask_ = (string)((_item as JsonableElement).PropertiesDictionary["Mask"].Value);
                    mask_ = this.getCellDisplayFormat(type_, mask_);
                    this.masks_.Add(type_, mask_);
                }
            }

            // Only RALDEVIK_PIECE_STRUCT collections produce tabs. The masks collection was read
            // above, and the other collections are skipped.
            foreach (IFDJsonableCollection _collection in jelem_struct_root.Collections)
            {
                switch (_collection.TypeName)
                {
                    case "RALDEVIK_PIECE_STRUCT":
                        foreach (IFDJsonableElement _elem_piece in _collection.Items)
                        {
                            JsonableElement piece_rule_elem = null;
                            //..............................................
                            if (json_rules != null)
                            {
                                // The rule piece is matched on the piece Code. json_rules must
                                // contain a RALDEVIK_PIECE collection, or the dictionary indexer
                                // throws.
                                piece_rule_elem = BELLERIA.JSON.JSONHelper.FindElementOneLevel(json_rules.CollectionsDictionary["RALDEVIK_PIECE"],
                                    "RALDEVIK_PIECE", "Code", ((_elem_piece as JsonableElement).PropertiesDictionary["Code"].Value).ToString()) as JsonableElement;
                            }
                            //..............................................
                            TabPage tb = new TabPage();
                            // Each piece element must carry non-null Name, Code and Note values,
                            // since each of them is converted with ToString.
                            tb.Text = ((_elem_piece as JsonableElement).PropertiesDictionary["Name"].Value).ToString();
                            tb.Name = ((_elem_piece as JsonableElement).PropertiesDictionary["Code"].Value).ToString();
                            tb.Tag = _elem_piece;
                            tb.ToolTipText = ((_elem_piece as JsonableElement).PropertiesDictionary["Note"].Value).ToString();
                            // The piece tab is added before its tables, so the parent chain that
                            // ActivateTablePage walks already exists when the tables are attached.
                            this.tabControlJSONReport.TabPages.Add(tb);
                            //..............................................
                            if ((_elem_piece as JsonableElement).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items.Count() == 1)
                            {                                
                                // The single table element supplies the code used for the rule
                                // lookup and the TableControls key.
                                var _elem_table = (_elem_piece as JsonableElement).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items.First() as JsonableElement;

                                //.......................
                                JsonableElement table_rule_elem = null;
                                // The table rule is looked up only inside the matching piece rule,
                                // so a table whose piece has no rule gets a null rule element.
                                if (piece_rule_elem != null)
                                    table_rule_elem = BELLERIA.JSON.JSONHelper.FindElementOneLevel(piece_rule_elem.CollectionsDictionary["LORRANIA_REPORT_TABLE"],
                                        "LORRANIA_REPORT_TABLE", "Code", ((_elem_table).PropertiesDictionary["Code"].Value).ToString()) as JsonableElement;


                                var _elem_ = _elem_piece as JsonableElement;
                                string piececode = (_elem_.PropertiesDictionary["Code"].Value).ToString();

                                var _elem_table_ = _elem_table as JsonableElement;
                                string code = (_elem_table_.PropertiesDictionary["Code"].Value).ToString();

                                // Either lookup gives null when the template is absent or has no
                                // matching code, and the TableControl then gets a null Table.
                                BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE piece = this.getIXRIFEN_PIECEByCode(this.report_template, piececode);
                                BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE table = this.getIXRIFEN_TABLEByCode(piece, code);

                                // AddTable2Page reads active_piece and active_table to record the
                                // page for SelectTable, so both must be set before the call. The
                                // null active_table means only the outer tab is selected later.
                                active_piece = tb;
                                active_table = null;
                                this.AddTable2Page(table, tb, _elem_table, _elem_piece as JsonableElement, jelem_data_root, table_rule_elem);
                            }
                            else
                            {
                                //................
                                TabControl tbc = new TabControl();
                                // The inner TabControl fills the piece tab and is named after the
                                // piece Name.
                                tbc.Dock = DockStyle.Fill;
                                tbc.Location = new System.Drawing.Point(0, 0);
                                tbc.Name = "tabControlTables" + ((_elem_piece as JsonableElement).PropertiesDictionary["Name"].Value).ToString();
                                tbc.SelectedIndex = 0;
                                tbc.TabIndex = 1;
                                tb.Controls.Add(tbc);
                                //................
                                active_piece = tb;
                                //................
                                foreach (JsonableElement _elem_table in (_elem_piece as JsonableElement).CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                                {
                                    // Each table gets its own inner tab, named and captioned from
                                    // the table element.
                                    TabPage tbt = new TabPage();
                                    tbt.Text = ((_elem_table as JsonableElement).PropertiesDictionary["Name"].Value).ToString();
                                    tbt.Name = ((_elem_table as JsonableElement).PropertiesDictionary["Code"].Value).ToString();
                                    // The inner tab's Tag holds the piece element, not the table
                                    // element.
                                    tbt.Tag = _elem_piece;
                                    tbt.ToolTipText = ((_elem_table as JsonableElement).PropertiesDictionary["Note"].Value).ToString();
                                    tbc.TabPages.Add(tbt);

                                    string code = ((_elem_table as JsonableElement).PropertiesDictionary["Code"].Value).ToString();

                                    // The inner tab is recorded before AddTable2Page, so a
                                    // SelectTable match stores both the piece tab and this inner
                                    // tab.
                                    active_table = tbt;

                                    // The piece row is looked up again by code for every table in
                                    // the loop.
                                    BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE table = this.getIXRIFEN_TABLEByCode(this.getIXRIFEN_PIECEByCode(this.report_template, ((_elem_piece as JsonableElement).PropertiesDictionary["Code"].Value).ToString()), code);
                                    //...............
                                    JsonableElement table_rule_elem = null;
                                    if (piece_rule_elem != null)
                                        table_rule_elem = BELLERIA.JSON.JSONHelper.FindElementOneLevel(piece_rule_elem.CollectionsDictionary["LORRANIA_REPORT_TABLE"],
                                            "LORRANIA_REPORT_TABLE", "Code", ((_elem_table as JsonableElement).PropertiesDictionary["Code"].Value).ToString()) as JsonableElement;

                                    this.AddTable2Page(table, tbt, _elem_table, _elem_piece as JsonableElement, jelem_data_root, table_rule_elem);
                                }

                            }

                        }
                        break;
                    default:
                        break;
                }
            }

            // Selection is applied only after every page exists, because select_piece and
            // select_table are captured while the pages are built.
            if (select_piece!=null)
            {
                // The piece tab is selected first, and only then is the inner tab selected in its
                // own TabControl.
                this.tabControlJSONReport.SelectedTab = select_piece;
                if (select_table!=null)
                {
                    (select_table.Parent as TabControl).SelectedTab = select_table;
                }
            }
        }
        //==========================
        private BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE getIXRIFEN_PIECEByCode(BELLERIA.BLL.Objects.PRIVONEX.Document report_template, string piece_code)
        {
            // Example: a stored code "P1  " matches the argument "P1", but an argument of "P1 "
            // matches nothing.
            BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE piece = null;
            if (report_template == null) return piece;

            foreach (BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE row in report_template.RALDEVIK_PIECECollection.UnfilteredRows)
            {
                // The stored code is trimmed but the argument is not, so the code from the JSON
                // must match the trimmed value exactly. The first match wins, and no match returns
                // null.
                if (row.Code.Trim() == piece_code)
                {
                    piece = row;
                    break;
                }
            }
            return piece;
        }
        //==========================
        private BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE getIXRIFEN_TABLEByCode(BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE piece, string table_code)
        {
            // A null piece, which happens when getIXRIFEN_PIECEByCode found no row, gives a null
            // table without scanning.
            BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE table = null;
            if (piece == null) return table;

            foreach (BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE row in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
            {
                // Tables are matched on DBCode against the JSON table Code. The first match wins,
                // and no match returns null.
                if (row.DBCode.Trim() == table_code)
                {
                    table = row;
                    break;
                }
            }
            return table;
        }
        //==========================
        private void AddTable2Page(BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE table, TabPage tb_struct, JsonableElement tableElement_struct, 
                                  JsonableElement pieceElement_struct, JsonableElement j_data_root_elem, JsonableElement table_rule_element)
        {
            // Every table element gets its own TableControl. Nothing is reused across Init calls
            // on the same control.
            TableControl tc = new TableControl();
            tc.SelectMode = this.SelectMode;

            // Without rpt_info, as after the JSON-only Init, tables use the report code from the
            // structure. Otherwise they use the template's ObjectTypeName.
            if (this.rpt_info == null)
            {
                tc.ReportCode = this.ReportCode;
            }
            else
            {
                tc.ReportCode = this.rpt_info.ObjectTypeName;
            }
            // Table may be null here, and in that case report_template on the TableControl is left
            // unset below.
            tc.Table = table;
            tc.ReportCellChooser = this.ReportCellChooser;
            // This control is the table's informer, selectable target, cell-selected informer and
            // page selector, so requests raised inside a table come back through the routing
            // methods here and can reach sibling tables.
            tc.TableInformer = this;
            tc.TableSelectable = this;
            tc.TableCellSelectedInformer = this;
            tc.TablePageSelector = this;
            // Cell selections from every table are re-raised from this control through
            // Tc_OnCellSelect.
            tc.OnCellSelect += Tc_OnCellSelect;

            // The table's template comes from the owning document of its row, not from this
            // control's report_template field.
            if (table != null) tc.report_template = table.Document as BELLERIA.BLL.Objects.PRIVONEX.Document;
            if (rule_document != null) tc.rule_document = rule_document;

            tc.Manager = this.Manager;
            tc.GUIManager = this.GUIManager;
            tc.DocumentControl = this.DocumentControl;
            tc.Dock = DockStyle.Fill;
            // The TableControl is placed on its page before InitTable runs, and its Parent is the
            // page that ActivateTablePage later uses.
            tb_struct.Controls.Add(tc);
            var code = (tableElement_struct.PropertiesDictionary["Code"].Value).ToString();
            // When several tables match SelectTable, the last one built wins.
            if (code == SelectTable)
            {
                select_piece = active_piece;
                select_table = active_table;
            }
            // TableControls is keyed by table code alone, so the same table code in two pieces
            // throws here. The tab page is already added and InitTable does not run.
            this.TableControls.Add(code, tc);
            // InitTable receives the table and piece structure, the shared data and structure
            // roots, and the table's rule element (or null).
            tc.InitTable(tableElement_struct, pieceElement_struct, j_data_root_elem, this.jelem_struct_root, table_rule_element);
        }

        /// <summary>
        /// Re-raises the table's selection unchanged except for the sender, which becomes this
        /// control.
        /// </summary>
        private void Tc_OnCellSelect(object sender, IMEISelectedCell e)
        {
            OnCellSelect?.Invoke(this, e);
        }

        //====================================
        private string getCellDisplayFormat(int int_frm, string frmt)
        {
            // The numbers line up with JCellTag_enum_ValueType: 0 Decimal, 1 DateTime, 3 Percent,
            // 4 String, 5 Date, 6 Time. Every fallback reads masks_[0], so it depends on what
            // internal_Init has stored so far.
            switch (int_frm)
            {
                // When internal_Init passes a blank mask for type 0 itself, masks_[0] does not
                // exist yet, so the blank text is returned unchanged.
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
                        // In .NET custom formats "," is a group separator and "." is the decimal
                        // point. So a mask written as "0,00" becomes "0.00" and shows 3.5 as
                        // "3.50".
                        frmt = frmt.Replace(",", ".");
                    }
                    return frmt;
                // A blank DateTime mask takes the type 0 mask if there is one, otherwise the
                // culture's short date and short time joined by a space, for example "M/d/yyyy
                // h:mm tt" under en-US.
                case 1:  // DateTime                    
                    if (string.IsNullOrWhiteSpace(frmt))
                    {
                        if (masks_ != null && masks_.ContainsKey(0))
                        {
                            frmt = masks_[0];
                        }
                        else
                            frmt = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
                    }
                    return frmt;
                // A blank percent mask falls back to "0.0000%". In a .NET custom format "%"
                // multiplies by 100, so 0.125 shows as "12.5000%".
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
                    // The stored mask is ignored for this type. Only the DataType 0 mask is used,
                    // otherwise the result is empty.
                    if (masks_ != null && masks_.ContainsKey(0))
                    {
                        frmt = masks_[0];
                        return frmt;
                    }
                    return string.Empty;
                // A blank Date mask takes the type 0 mask, otherwise the current culture's
                // ShortDatePattern alone.
                case 5:  // Date
                    if (string.IsNullOrWhiteSpace(frmt))
                    {
                        if (masks_ != null && masks_.ContainsKey(0))
                        {
                            frmt = masks_[0];
                        }
                        else
                            frmt = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
                    }
                    return frmt;

                case 6:
                    // The stored mask is ignored for this type as well: it uses the DataType 0
                    // mask or an empty string.
                    if (masks_ != null && masks_.ContainsKey(0))
                    {
                        frmt = masks_[0];
                        return frmt;
                    }
                    return string.Empty;

                default:
                    // Other types pass the stored mask through unchanged, and a blank mask becomes
                    // empty.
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
        //================================================
        public Tuple<string, string> GetCellSummary(string RowCode, string HeaderCode)
        {
            // This overload always returns a pair of empty strings. Only the five-code overload
            // looks inside the tables.
            string DialogCaption = string.Empty;
            string DialogValue = string.Empty;
            return new Tuple<string, string>(DialogCaption, DialogValue);
        }
        //===================================
        public Tuple<string, string, string, string> GetCellSummary(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode)
        {
            // The caption and value stay empty unless a table answers.
            string DialogCaption = string.Empty;
            string DialogValue = string.Empty;
            //................................................
            if (!string.IsNullOrWhiteSpace(reportCode) && reportCode != (this.rpt_info == null ? this.ReportCode : this.rpt_info.ObjectTypeName))
            {
                // This check counts the report as this one when the code equals
                // rpt_info.ObjectTypeName, or ReportCode when rpt_info is null. A different code
                // with a TableInformer set returns that informer's answer at once, and without one
                // the local lookup runs.
                if (TableInformer != null) return TableInformer.GetCellSummary(reportCode, pieceCode, tableCode, rowCode, headerCode);
            }
            //................................................
            if (TableControls.ContainsKey(tableCode))
            {
                // The matching table gives its own caption and value for the row and header codes.
                Tuple<string, string> subtuple = ((IMEITableInfo)TableControls[tableCode]).GetCellSummary(rowCode, headerCode);
                // The result holds the report caption, the table caption, and the table's caption
                // and value for the cell.
                var tuple = new Tuple<string, string, string, string>(this.ReportCaption, this.TableControls[tableCode].TableCaption, subtuple.Item1, subtuple.Item2);
                return tuple;
            }
            // If no table has that code, the result echoes the report and table codes with an
            // empty caption and value.
            return new Tuple<string, string, string, string>(reportCode, tableCode, DialogCaption, DialogValue);
        }
        //======================
        public void SelectCellEx(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode, Color set_color)
        {
            // A request for another report is passed to TableSelectable. It is then still applied
            // here if a table with the same code exists.
            if (!string.IsNullOrWhiteSpace(reportCode) && reportCode != this.ReportCode)
            {
                // Unlike GetCellSummary, the report check here compares only with ReportCode, even
                // when rpt_info is set.
                if (this.TableSelectable != null) this.TableSelectable.SelectCellEx(reportCode, pieceCode, tableCode, rowCode, headerCode, set_color);
            }

            // tableCode must not be null, because Dictionary.ContainsKey throws
            // ArgumentNullException for a null key. An unknown code does nothing.
            if (TableControls.ContainsKey(tableCode))
            {
                ((IMEITableSelectable)this.TableControls[tableCode]).SelectCellEx(reportCode, pieceCode, tableCode, rowCode, headerCode, set_color);
            }
        }
        //======================
        public void SelectCell(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode)
        {
            //.............
            if (!string.IsNullOrWhiteSpace(reportCode) && reportCode != this.ReportCode)
            {
                // Same routing as SelectCellEx, but without a colour.
                if (this.TableSelectable != null) this.TableSelectable.SelectCell(reportCode, pieceCode, tableCode, rowCode, headerCode);
            }
            //.............
            if (TableControls.ContainsKey(tableCode))
            {
                ((IMEITableSelectable)this.TableControls[tableCode]).SelectCell(reportCode, pieceCode, tableCode, rowCode, headerCode);
            }
        }
        //====================================
        public void DeSelectCell(string reportCode, string pieceCode, string tableCode, string rowCode, string headerCode)
        {
            //.............
            if (!string.IsNullOrWhiteSpace(reportCode) && reportCode != this.ReportCode)
            {
                // Same routing again, so a deselect for another report is passed on and also
                // applied to a local table with that code.
                if (this.TableSelectable != null) this.TableSelectable.DeSelectCell(reportCode, pieceCode, tableCode, rowCode, headerCode);
            }
            //.............
            if (TableControls.ContainsKey(tableCode))
            {
                ((IMEITableSelectable)this.TableControls[tableCode]).DeSelectCell(reportCode, pieceCode, tableCode, rowCode, headerCode);
            }
        }
        //=============================
        public void ClearSelection()
        {
            // Every table in this report is cleared. Nothing is forwarded to other reports.
            foreach (TableControl tableControl in TableControls.Values)
            {
                ((IMEITableSelectable)tableControl).ClearSelection();
            }
        }
        //===============================
        public IMEISelectedCell GetLastSelectedCell()
        {
            // The control keeps no last selection of its own and always answers null.
            return null;
        }
        //=======================
        public void ActivateTablePage(string pieceCode, string tableCode)
        {
            // Pages are found by table code alone. An unknown code leaves the current tabs
            // unchanged.
            if (TableControls.ContainsKey(tableCode))
            {    
                TableControl table = this.TableControls[tableCode];
                // The TableControl's Parent is the page it was added to in AddTable2Page.
                TabPage tabpage = table.Parent as TabPage;
                // A table inside a nested TabControl sits under TabPage, then TabControl, then the
                // piece TabPage. The outer tab must be selected before the inner one becomes
                // visible.
                if (tabpage.Parent?.Parent is TabPage)
                {
                    // This is the piece tab that holds the nested TabControl.
                    TabPage tp = tabpage.Parent.Parent as TabPage;
                    tabControlJSONReport.SelectedTab = tp;
                    (tabpage.Parent as TabControl).SelectedTab = tabpage;
                }
                else
                {
                    // A single-table piece has its TableControl directly on the piece tab, so that
                    // tab alone is selected.
                    tabControlJSONReport.SelectedTab = tabpage;
                }
            }
        }
    }
}
