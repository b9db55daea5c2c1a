/*
 * Shows the documents of one type in a read-only grid and lets the user pick one, or tick several,
 * and confirm with the OK/Cancel button strip. Init (or setting DocumentTypeName once the managers
 * are set) calls InitData. InitData loads a DataView from the document manager, applying Filter
 * when one is set, and can fill the type combo box. It then binds the grid and tidies its columns
 * through CheckGridColumns. The inited flag gates AlignButtons, SelectedDocumentID and the combo
 * handler, so nothing reacts until a load has succeeded. Choosing a type in the combo rebinds the
 * grid, and the OK click turns the chosen rows into DocumentInfo objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common.Helpers;
namespace BELLERIA.GUI.Win.DocumentReferenceControl {
    public partial class DocumentReferenceControl : ControlBase {

        /// <summary>
        /// Raised by cmdChoose_Click only in single-select mode with exactly one selected row;
        /// multi-select results go to SelectedDocuments instead.
        /// </summary>
        public delegate void OK_Event(IDocumentInfo DocumentData);
        public event OK_Event OK_Fire;

        /// <summary>
        /// Raised by the Cancel button, and also by OK in multi-select mode when the grid has no
        /// "Select" column.
        /// </summary>
        public delegate void Cancel_Event();
        public event Cancel_Event Cancel_Fire;
        /// <summary>
        /// Имя типа, с которым работаем
        /// </summary>
        private string documentTypeName = string.Empty;
        /// <summary>
        /// Элемент управления полностью инициализирован
        /// </summary>
        private bool inited = false;
        private bool showButtons = true;
        /// <summary>
        /// Read by Init and InitData, so it must be set before loading for the checkbox column to
        /// be created.
        /// </summary>
        protected bool allowmultiselect_ = false;
        private BELLERIA.IFDFilter filters = null;
        /// <summary>
        /// Each OK click in multi-select mode appends the ticked rows here; nothing in this class
        /// removes entries.
        /// </summary>
        protected List<IDocumentInfo> selecteddocuments_ = new List<IDocumentInfo>();
        #region Constructors
        /// <summary>
        /// Localizes right away with the application's current culture, so captions are set before
        /// any data is loaded.
        /// </summary>
        public DocumentReferenceControl() {
            this.InitializeComponent();
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, true));
        }
        #endregion Constructors
        /// <summary>
        /// The setter only stores the flag; it takes effect at the next Init or InitData.
        /// </summary>
        public bool AllowMultiSelect {
            get { return allowmultiselect_; }
            set {
                allowmultiselect_ = value;
            }
        }
        public List<IDocumentInfo> SelectedDocuments {
            get { return selecteddocuments_; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public BELLERIA.IFDFilter Filter {
            // A non-null filter is passed to DocumentsDataView on the next load; setting it does
            // not reload the grid.
            get { return this.filters; }
            set {
                try {
                    this.filters = value;
                } catch (System.Exception exc) {//Типа защита от параметров, которые нельзя присваивать в этом dll
                    System.Diagnostics.Debug.WriteLine(exc.Message);
                }
            }
        }
        /// <summary>
        /// Инициирован ли элемент управления
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public bool Initialized {
            get { return inited; }
        }

        public bool ShowButtons {
            get { return showButtons; }
            // AlignButtons does nothing until the control is inited, so values set earlier are
            // applied at the end of InitData.
            set { showButtons = value; this.AlignButtons(); }
        }
        public bool ShowTypeList {
            get { return this.showDocumentTypeList; }
            set {
                this.showDocumentTypeList = value; this.AlignButtons();
            }
        }
        /// <summary>
        /// Syncs the visibility of the buttons and the type list with the flags. When buttons
        /// should show and are already visible, it returns early and leaves cbxTypeList visibility
        /// unchanged.
        /// </summary>
        private void AlignButtons() {
            if (!inited) return;
            if (showButtons) {
                if (okButtons1.Visible == true) return;
                okButtons1.Visible = true;
            } else {
                okButtons1.Visible = false;
            }
            if (showDocumentTypeList) {
                cbxTypeList.Visible = true;
            } else {
                cbxTypeList.Visible = false;
            }


        }


        /// <summary>
        /// Имя типа документа, котороый отображаем
        /// </summary>
        public string DocumentTypeName {
            get { return documentTypeName; }
            set {
                // Ignored until both managers are assigned by Init; otherwise it stores the name
                // and reloads through InitData.
                if (this.GUIManager == null || this.Manager == null) return;
                this.documentTypeName = value;
                if (string.IsNullOrWhiteSpace(documentTypeName)) inited = true;
                this.InitData();
            }
        }
        /// <summary>
        /// Ид выбранного элемента
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public Guid SelectedDocumentID {
            get {
                // Returns Guid.Empty unless the control is inited and exactly one row is selected.
                if (!inited) return Guid.Empty;
                if (dgvDocumentView.SelectedRows.Count == 1) {
                    DataRowView row = (DataRowView)dgvDocumentView.SelectedRows[0].DataBoundItem;

                    // Goes through ToString so the DocumentID column can hold either a Guid or its
                    // string form.
                    return new Guid(row["DocumentID"].ToString());
                } else return Guid.Empty;

            }
        }
        public override void Init(IGUIManager guiManager, IDocumentManager manager) {
            base.Init(guiManager, manager);
        }
        /// <summary>
        /// Stores the type name before InitData, because InitData reads documentTypeName to pick
        /// the rows to load.
        /// </summary>
        public void Init(IGUIManager guiManager, IDocumentManager manager, string DocumentType) {
            base.Init(guiManager, manager);
            this.documentTypeName = DocumentType;
            this.InitData();
            if (allowmultiselect_) {
                // The grid is read-only, so checkboxes are toggled by dgvDocumentView_CellClick
                // rather than by editing.
                dgvDocumentView.EditMode = DataGridViewEditMode.EditOnF2;
            }
            okButtons1.GUIManager = guiManager;
        }
        /// <summary>
        /// Moves the "Select" checkbox column to the front and hides DocumentID and every column
        /// ending in "_ID". It gives localized headers to Document_Description and to columns
        /// ending in "_Brief": for example, "Customer_ID" is hidden and "Customer_Brief" gets the
        /// brief caption.
        /// </summary>
        private void CheckGridColumns() {
            if (dgvDocumentView.Columns.Contains("Select")) {
                dgvDocumentView.Columns["Select"].DisplayIndex = 0;
            }
            foreach (DataGridViewColumn Col in dgvDocumentView.Columns) {
                switch (Col.Name) {
                    case "DocumentID": Col.Visible = false; break;
                    case "Document_Description": Col.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("DOCUMENT_DESCRIPTION_CAPTION"); break;
                    default:
                        if (Col.Name.EndsWith("_ID")) { Col.Visible = false; break; }
                        if (Col.Name.EndsWith("_Brief")) {
                            Col.HeaderText = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString("DOCUMENT_BRIEF_CAPTION");
                            break;
                        }
                        break;

                }
            }
        }
        /// <summary>
        /// Произвести инициализацию данных
        /// </summary>
        private void InitData() {
            // Cleared first so SelectedDocumentID, AlignButtons and the combo handler stay
            // inactive while data is reloading or if loading fails.
            inited = false;
            if (Manager == null) return;
            sourceView = null;

            if (!string.IsNullOrWhiteSpace(documentTypeName)) {
                if (filters != null) sourceView = Manager.DocumentsDataView(documentTypeName, filters);
                else sourceView = Manager.DocumentsDataView(documentTypeName);
            } else cbxTypeList.Text = string.Empty;//Не известен тип отображения документа
            if (showDocumentTypeList)//Заполнить список типов документов
            {
                // Each type name comes from the first column of TypeView; the current type is then
                // shown as the combo text.
                DataView dv = Manager.TypeView();
                if (dv.Count > 0) {
                    foreach (DataRowView r in dv) {
                        cbxTypeList.Items.Add(r[0].ToString());
                    }
                    cbxTypeList.Text = documentTypeName;
                }
            } else
              if (!string.IsNullOrWhiteSpace(documentTypeName)) {
                showDocumentTypeList = false;
            }

            // The grid is bound here only when the type list is hidden; with the list shown,
            // binding waits for a combo selection.
            if (!showDocumentTypeList) {
                // Without a DocumentID column no row can be turned into a document, so the control
                // stays uninitialized.
                if (sourceView == null || !sourceView.Table.Columns.Contains("DocumentID")) {
                    inited = false;
                    return;
                }
                if (allowmultiselect_) {
                    // An unbound checkbox column named "Select"; cmdChoose_Click reads its cells
                    // by that name.
                    DataGridViewCheckBoxColumn CheckCol = new DataGridViewCheckBoxColumn(false);
                    CheckCol.TrueValue = true; CheckCol.FalseValue = false;
                    CheckCol.ValueType = typeof(bool);
                    CheckCol.Name = "Select"; CheckCol.HeaderText = string.Empty;
                    dgvDocumentView.Columns.Add(CheckCol);
                }

                dgvDocumentView.DataSource = sourceView;
                CheckGridColumns();
            }
            if (string.IsNullOrWhiteSpace(documentTypeName)) cbxTypeList.Text = string.Empty;//Не известен тип отображения документа
            inited = true;
            AlignButtons();
        }
        /// <summary>
        /// Наименование документа
        /// </summary>
        private string getDocumentDescription(DataRowView drv) {
            // Only filled when the manager is multi-language; otherwise the description is empty.
            // It tries, in order, Document_Description_<lang>, Document_Name_<lang>,
            // Document_Description and Document_Name, skipping missing columns and DBNull values.
            // With language "EN" and a null Document_Description_EN, Document_Name_EN is used.
            string result = string.Empty;
            if (Manager.MultiLanguage_System) {
                if (drv.DataView.Table.Columns.Contains("Document_Description_" + Manager.Default_Language_System) && !(drv["Document_Description_" + Manager.Default_Language_System] is DBNull))
                    result = (string)drv["Document_Description_" + Manager.Default_Language_System];
                else
                     if (drv.DataView.Table.Columns.Contains("Document_Name_" + Manager.Default_Language_System) && !(drv["Document_Name_" + Manager.Default_Language_System] is DBNull))
                    result = (string)drv["Document_Name_" + Manager.Default_Language_System];
                else
                         if (drv.DataView.Table.Columns.Contains("Document_Description") && !(drv["Document_Description"] is DBNull))
                    result = (string)drv["Document_Description"];
                else
                             if (drv.DataView.Table.Columns.Contains("Document_Name") && !(drv["Document_Name"] is DBNull))
                    result = (string)drv["Document_Name"];
            }
            return result;
        }
        private void cmdChoose_Click(object sender, EventArgs e) {

            // Multi-select mode collects every ticked row instead of the current selection and
            // does not raise OK_Fire.
            if (allowmultiselect_) {
                if (!dgvDocumentView.Columns.Contains("Select")) {
                    Cancel_Fire();
                    this.Hide();
                    return;
                }
                foreach (DataGridViewRow Row in dgvDocumentView.Rows) {

                    DataRowView drv = (DataRowView)Row.DataBoundItem;
                    // An unticked or never-touched cell is null, DBNull or false; only an explicit
                    // true counts.
                    if ((Row.Cells["Select"].Value is bool) && (bool)Row.Cells["Select"].Value == true) {

                        // In this mode every document gets documentTypeName as its type, whatever
                        // the combo shows.
                        Guid DocumentID = new Guid(drv["DocumentID"].ToString());
                        string Description = getDocumentDescription(drv);
                        IDocumentInfo document = new DocumentInfo(DocumentID, documentTypeName, Description);
                        if (document != null) {
                            selecteddocuments_.Add(document);
                        }
                    }
                }


            } else
               if (dgvDocumentView.SelectedRows.Count == 1) {
                DataRowView drv = (DataRowView)dgvDocumentView.SelectedRows[0].DataBoundItem;
                Guid DocumentID = new Guid(drv["DocumentID"].ToString());
                string Description = getDocumentDescription(drv);


                // The type name falls back in steps: the row's Document_TypeName, then
                // documentTypeName, then the trimmed combo text. For example, with no
                // Document_TypeName column, an empty documentTypeName and combo text " Invoice ",
                // the result is "Invoice".
                string TypeName = string.Empty;

                if (dgvDocumentView.Columns.Contains("Document_TypeName")) {
                    TypeName = drv["Document_TypeName"].ToString();
                }

                TypeName = string.IsNullOrWhiteSpace(TypeName) ? this.documentTypeName : TypeName;
                if (string.IsNullOrWhiteSpace(TypeName)) TypeName = cbxTypeList.Text.Trim();
                DocumentInfo dinfo = new DocumentInfo(DocumentID, TypeName, Description);
                OK_Fire(dinfo);

            }
        }
        #region Events
        private void cbxTypeList_SelectedValueChanged(object sender, EventArgs e) {
            // Ignored until InitData has finished, so filling the combo during loading does not
            // trigger a reload.
            if (inited) {
                string TypeName = cbxTypeList.Text;

                // An empty type clears the grid instead of querying the manager.
                if (string.IsNullOrWhiteSpace(TypeName)) {
                    dgvDocumentView.DataSource = null;
                    return;
                }

                if (filters != null) sourceView = Manager.DocumentsDataView(TypeName, filters);
                else sourceView = Manager.DocumentsDataView(TypeName);

                // A view without DocumentID sets inited back to false, which disables this handler
                // and SelectedDocumentID until the next InitData.
                if (!sourceView.Table.Columns.Contains("DocumentID")) {
                    inited = false;
                    return;
                }
                if (allowmultiselect_) {
                    // Adds a bool "Select" column to the table itself, so the grid creates it as a
                    // checkbox column when it binds.
                    if (!sourceView.Table.Columns.Contains("Select")) {
                        DataColumn Col = sourceView.Table.Columns.Add("Select", typeof(bool));

                    }
                }


                dgvDocumentView.DataSource = sourceView;
                CheckGridColumns();

            }
        }


        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel_Fire();
        }
        #endregion Events
        #region LocalizableBaseControl Members
        internal static bool DesignTimeMode { get; set; }

        #endregion LocalizableBaseControl Members

        private void dgvDocumentView_CellClick(object sender, DataGridViewCellEventArgs e) {
            // Header clicks report index -1 and are skipped.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            object valueclick = dgvDocumentView[e.ColumnIndex, e.RowIndex];
            // Toggles any checkbox cell by code, because the read-only grid does not let the user
            // tick it.
            if (valueclick is DataGridViewCheckBoxCell) {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)valueclick;
                // A null or DBNull cell counts as unticked, so the first click sets it to true.
                if (!(chk.Value is bool)) {
                    chk.Value = true;
                } else {
                    if ((bool)chk.Value) {
                        chk.Value = false;
                    } else { chk.Value = true; }
                }

            }
        }

        private void okButtons1_Resize(object sender, EventArgs e) {

        }
        /// <summary>
        /// Runs from the constructor's Localize call and sets the label caption before passing the
        /// same parameters on to the button strip.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters) {
            labelChooseType.Text = BELLERIA.Common.ResourceManager.DocumentReferenceControl_ResourceManager.GetString(@"labelChooseType.Text");
            okButtons1.Localize(localizeParameters);
        }
    }
}
