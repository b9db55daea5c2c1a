/*
 * Shows a grid of documents of one type and turns the selected rows back into documents through
 * the document manager. Init stores the manager and fills the type list. Setting the type name, or
 * picking one in the list, reloads the DataView the manager returns for that type and the optional
 * filter. Each reload reapplies the sort columns and the text filter, both of which act on that
 * DataView in place, and each binding hides the id columns. Reading the selection looks up each
 * row's document by its DocumentID, so the manager must be set first or nothing is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Lists the documents of one type (Document_typename, or the type picked in the type list)
    /// and hands the selected ones out as opened documents. The caller closes what
    /// SelectedDocumentCollection returns.
    /// </summary>
    public class DocumentCollectionControl : UserControl
    {
        private ComboBox comboBoxType;
        private TextBox textBoxFilter;
        private Button buttonSelect;
        private DataGridView grid;
        private Panel panelTop;

        /// <summary>
        /// Null until Init. While it is null, setting the type name only stores it and the
        /// selection is always empty.
        /// </summary>
        private IDocumentManager manager_ = null;
        private string typeName_ = string.Empty;
        /// <summary>
        /// Passed unchanged to the manager on every load; only the four-argument Init sets it.
        /// </summary>
        private IFDFilter filter_ = null;
        private bool allowSelect_ = true;
        /// <summary>
        /// The combo box is filled only when this is true at Init time, so it must be set before
        /// Init to affect the type list.
        /// </summary>
        private bool allowSelectObjectType_ = true;
        private bool allowButtonSelect_ = true;
        private bool allowFilter_ = true;
        /// <summary>
        /// Kept here so that a sort set before any data is loaded is applied at the next load.
        /// </summary>
        private string[] sortColumns_ = null;

        /// <summary>Raised by the Select button with the selected documents.</summary>
        public event DocumentCollectionEventHandler OnSelect;

        public DocumentCollectionControl()
        {
            panelTop = new Panel { Dock = DockStyle.Top, Height = 27 };
            comboBoxType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(0, 3), Width = 250, Name = "comboBoxType" };
            comboBoxType.SelectedIndexChanged += comboBoxType_SelectedIndexChanged;
            textBoxFilter = new TextBox { Location = new System.Drawing.Point(256, 3), Width = 200, Name = "textBoxFilter" };
            // Every keystroke refilters the rows already loaded, without asking the manager again.
            textBoxFilter.TextChanged += (s, e) => applyTextFilter();
            buttonSelect = new Button { Location = new System.Drawing.Point(462, 2), Width = 75, Text = "Select", Name = "buttonSelect" };
            buttonSelect.Click += buttonSelect_Click;
            panelTop.Controls.AddRange(new Control[] { comboBoxType, textBoxFilter, buttonSelect });

            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                Name = "grid",
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grid.DataBindingComplete += (s, e) => hideIdColumns();

            // The grid is added before the panel so that the panel, added last, is docked first at
            // the top and the grid fills the rest.
            Controls.Add(grid);
            Controls.Add(panelTop);
        }

        public bool AllowSelectObjectType
        {
            get { return allowSelectObjectType_; }
            set { allowSelectObjectType_ = value; comboBoxType.Visible = value; }
        }

        public bool AllowButtonSelect
        {
            get { return allowButtonSelect_; }
            set { allowButtonSelect_ = value; buttonSelect.Visible = value; }
        }

        /// <summary>Shows the text box that narrows the list by name or description.</summary>
        public bool AllowFilter
        {
            get { return allowFilter_; }
            set { allowFilter_ = value; textBoxFilter.Visible = value; }
        }

        public bool AllowMultiSelect
        {
            get { return grid.MultiSelect; }
            set { grid.MultiSelect = value; }
        }

        /// <summary>Without it SelectedDocumentCollection stays empty.</summary>
        public bool AllowSelect
        {
            get { return allowSelect_; }
            set { allowSelect_ = value; }
        }

        /// <summary>The list only selects; it adds, edits and deletes no documents.</summary>
        public bool AllowAdd { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowDelete { get; set; }
        public bool ExternalRowEditor { get; set; }

        /// <summary>Column names the list is sorted by.</summary>
        public string[] SortColumns
        {
            get { return sortColumns_; }
            // Applied at once to the loaded view; with no view yet, it waits for the next load.
            set { sortColumns_ = value; applySort(); }
        }

        /// <summary>The type listed. Set after Init, it loads that type's documents.</summary>
        public string Document_typename
        {
            get { return typeName_; }
            set
            {
                // Null is stored as empty, which loadDocuments treats as no type and answers with
                // an empty grid.
                typeName_ = value ?? string.Empty;
                if (manager_ == null) return;
                // When the type is in the list, selecting it lets the list's change handler do the
                // load. Otherwise, for example with the type list hidden and empty, the type is
                // loaded directly.
                if (comboBoxType.Items.Contains(typeName_)) comboBoxType.SelectedItem = typeName_;
                else loadDocuments();
            }
        }

        public void Init(IGUIManager guiManager, IDocumentManager manager)
        {
            manager_ = manager;
            comboBoxType.Items.Clear();
            if (AllowSelectObjectType)
            {
                // TypeList may return null, which leaves the list empty.
                string[] types = manager_.TypeList();
                if (types != null) comboBoxType.Items.AddRange(types);
            }
            // Reassigning the stored type now that the manager is set is what performs the first
            // load.
            Document_typename = typeName_;
        }

        /// <summary>The documents of one type that pass the filter (DocumentsSelectForm of BELLERIA.GUI.Win.FieldControlDocument).</summary>
        public void Init(IGUIManager guiManager, IDocumentManager manager, string typeName, IFDFilter filter)
        {
            // Type and filter are stored before the shared Init, so its final step loads exactly
            // this type with this filter.
            typeName_ = typeName ?? string.Empty;
            filter_ = filter;
            Init(guiManager, manager);
        }

        /// <summary>
        /// Opens and returns the documents of the selected rows.
        /// </summary>
        public List<IDocument> SelectedDocumentCollection
        {
            get
            {
                List<IDocument> result = new List<IDocument>();
                // Without selection rights or a manager the list is empty, so callers get no
                // documents rather than an error.
                if (!allowSelect_ || manager_ == null) return result;
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                    DataRowView drv = row.DataBoundItem as DataRowView;
                    if (drv == null) continue;
                    // A row's own Document_TypeName wins over the listed type when the view has
                    // that column and the value is not DBNull, so a mixed view opens each document
                    // under its own type.
                    string typeName = typeName_;
                    if (drv.DataView.Table.Columns.Contains("Document_TypeName") && !(drv["Document_TypeName"] is DBNull))
                        typeName = drv["Document_TypeName"].ToString();
                    // DocumentID must read as a GUID string, since the Guid constructor throws
                    // FormatException otherwise. Documents the manager does not return are
                    // skipped, and every read of this property opens the documents again.
                    IDocument document = manager_.DocumentById(typeName, new Guid(drv["DocumentID"].ToString()));
                    if (document != null) result.Add(document);
                }
                return result;
            }
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection yields an empty type, which loadDocuments answers with an
            // empty grid.
            typeName_ = comboBoxType.SelectedItem == null ? string.Empty : comboBoxType.SelectedItem.ToString();
            loadDocuments();
        }

        private void loadDocuments()
        {
            // Unbinding first means every early return below leaves an empty grid rather than the
            // previous type's rows.
            grid.DataSource = null;
            if (manager_ == null || string.IsNullOrWhiteSpace(typeName_)) return;
            DataView view = manager_.DocumentsDataView(typeName_, filter_);
            // Rows are turned into documents by their DocumentID, so a view without it is not shown.
            if (view == null || !view.Table.Columns.Contains("DocumentID")) return;
            grid.DataSource = view;
            // Sort and row filter belong to the DataView, so a new view starts without them and
            // both are applied again.
            applySort();
            applyTextFilter();
        }

        private void applySort()
        {
            DataView view = grid.DataSource as DataView;
            // Names missing from the view are dropped, so SortColumns {"Document_Name", "Foo"}
            // gives Sort "Document_Name". If none match, Sort becomes empty, which clears the
            // sort.
            if (view == null || sortColumns_ == null) return;
            List<string> columns = new List<string>();
            foreach (string column in sortColumns_)
                if (view.Table.Columns.Contains(column)) columns.Add(column);
            view.Sort = string.Join(",", columns);
        }

        private void applyTextFilter()
        {
            DataView view = grid.DataSource as DataView;
            if (view == null) return;
            // Quotes are doubled and the LIKE wildcards and brackets are bracketed, so the text is matched as typed.
            string text = string.Empty;
            // The text is trimmed first. For example, 50% becomes 50[%] and O'Hara becomes O''Hara
            // before either is placed in the pattern.
            foreach (char c in textBoxFilter.Text.Trim())
                text += c == '\'' ? "''" : ("*%[]".IndexOf(c) >= 0 ? "[" + c + "]" : c.ToString());
            List<string> conditions = new List<string>();
            if (text.Length > 0)
            {
                foreach (string column in new string[] { "Document_Name", "Document_Description" })
                    if (view.Table.Columns.Contains(column)) conditions.Add("[" + column + "] LIKE '%" + text + "%'");
            }
            // Gives, for example, [Document_Name] LIKE '%50[%]%' OR [Document_Description] LIKE
            // '%50[%]%'. Empty text, or a view with neither column, gives an empty RowFilter,
            // which shows every row.
            view.RowFilter = string.Join(" OR ", conditions);
        }

        private void hideIdColumns()
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // Hides DocumentID and any name ending in _ID in any case, such as Author_ID or
                // author_id. The values stay in the DataView, where SelectedDocumentCollection
                // reads them.
                if (column.Name.Equals("DocumentID", StringComparison.OrdinalIgnoreCase) || column.Name.EndsWith("_ID", StringComparison.OrdinalIgnoreCase)) column.Visible = false;
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // The documents are opened only when a handler is attached, because
            // SelectedDocumentCollection is read inside the argument.
            if (OnSelect != null) OnSelect(this, new DocumentCollectionEventArgument(SelectedDocumentCollection));
        }
    }
}
