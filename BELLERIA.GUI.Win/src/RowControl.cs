/*
 * Edits one row of a collection in a two-column table of captions and text boxes, giving
 * references, memos, enumerations and localized fields a field control instead. Init or ChangeRow
 * hands a row to setRow, which chooses the row to edit, rebuilds the fields and registers that row
 * with the document control. Typing only marks the row dirty. Save converts the texts, validates
 * every editable field, copies the values into the original and saves it. CanChangeRow guards a
 * switch to another row by offering to save pending edits first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// The default row editor of a row collection: one caption and one text box per field of the
    /// row (a reference gets its field control), used when the document has no row control of its
    /// own for the row type. Edits are made on a copy of the row and reach the original on Save.
    /// </summary>
    public partial class RowControl : LocalizableControlBase, IRowControl, IActiveItem
    {
        protected IGUIManager guiManager_ = null;
        protected IDocumentManager manager_ = null;
        protected IDocumentControl documentControl_ = null;
        protected IRowCollection parentRowCollection_ = null;
        protected IRowCollectionControl parentRowCollectionControl_ = null;
        /// <summary>
        /// The row the fields show and write to: the original itself for a new row, a copy for an
        /// existing one.
        /// </summary>
        protected IRow row_ = null;
        /// <summary>
        /// The row that Save writes into and saves; Document and RefreshData read it.
        /// </summary>
        protected IRow rowOriginal_ = null;
        protected bool readOnly_ = false;
        protected bool initialized_ = false;
        /// <summary>
        /// Set while fields are built or a row is loaded, so change events then don't count as
        /// edits.
        /// </summary>
        protected bool onLoad_ = false;
        /// <summary>
        /// True once a field changes, or from the start for a new row; it enables Save and makes
        /// CanChangeRow ask.
        /// </summary>
        protected bool needSave_ = false;
        private bool ignoreChanges_ = false;
        /// <summary>
        /// Field name -> its text box.
        /// </summary>
        private Dictionary<string, TextBox> fieldBoxes_ = new Dictionary<string, TextBox>();
        /// <summary>
        /// Field name -> the field control of a reference field.
        /// </summary>
        private Dictionary<string, IFieldControl> fieldControls_ = new Dictionary<string, IFieldControl>();

        /// <summary>
        /// No row is shown until Init or ChangeRow gives one.
        /// </summary>
        public RowControl()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// When true, leaving a row with unsaved edits drops them without asking.
        /// </summary>
        public bool IgnoreChanges
        {
            get { return ignoreChanges_; }
            set { ignoreChanges_ = value; }
        }

        public IRowCollectionControl ParentRowCollectionControl
        {
            get { return parentRowCollectionControl_; }
            set { parentRowCollectionControl_ = value; }
        }

        public bool Initialized { get { return initialized_; } }
        public IDocument Document { get { return rowOriginal_ == null ? null : rowOriginal_.Document; } }
        public IGUIManager GUIManager { get { return guiManager_; } }
        public IDocumentManager Manager { get { return manager_; } }
        public IRowCollection ParentRowCollection { get { return parentRowCollection_; } }
        public IRow Row { get { return row_; } }
        public IRow RowOriginal { get { return rowOriginal_; } }
        public IDocumentControl DocumentControl { get { return documentControl_; } }
        public bool ReadOnly { get { return readOnly_; } }
        public bool Windowed { get { return false; } }

        public string RowTypeName
        {
            get { return parentRowCollection_ == null ? string.Empty : parentRowCollection_.TypeName; }
        }

        public bool ShowSave
        {
            get { return buttonSave.Visible; }
            set { buttonSave.Visible = value; }
        }

        public bool ShowClose
        {
            get { return buttonClose.Visible; }
            set { buttonClose.Visible = value; }
        }

        #endregion

        #region Init

        /// <summary>
        /// Takes the parent collection from the row; a null row gives a null parent, and the next
        /// overload then returns without doing anything.
        /// </summary>
        public void Init(IGUIManager guiManager, IRow rowToEdit, IDocumentControl documentControl, bool readOnly)
        {
            Init(guiManager, rowToEdit, rowToEdit == null ? null : rowToEdit.Parent, documentControl, readOnly);
        }

        /// <summary>
        /// Without a row a new one is created in the parent collection.
        /// </summary>
        public void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // Without a parent collection nothing is set, and Initialized stays false.
            if (parentRowCollection == null) return;
            onLoad_ = true;
            guiManager_ = guiManager;
            documentControl_ = documentControl;
            parentRowCollection_ = parentRowCollection;
            manager_ = parentRowCollection.Document == null ? null : parentRowCollection.Document.Manager;
            readOnly_ = readOnly;

            // A new row from the collection starts with needSave_ true, so Save is enabled before
            // any typing.
            if (rowToEdit == null) rowToEdit = parentRowCollection.NewRow();
            setRow(rowToEdit);
            initialized_ = true;
            onLoad_ = false;

            // OnBeforeEdit is raised after Initialized is set; a handler that sets Cancel leaves
            // the row shown but read-only.
            if (!readOnly_ && row_ != null)
            {
                RowCancelEventArgument r = new RowCancelEventArgument(row_, false);
                Rise_OnBeforeEdit(r);
                if (r.Cancel) setReadOnly(true);
            }
        }

        /// <summary>
        /// A new row is edited as it is; an existing row through a copy.
        /// </summary>
        private void setRow(IRow row)
        {
            // The row registered for the previous row is replaced below, so its registration is
            // dropped first.
            if (documentControl_ != null && row_ != null)
                documentControl_.UnSubScribe_RowControl(row_, this);

            rowOriginal_ = row;
            // For an existing row a copy is edited, and the original keeps its values until Save.
            // For a new row, row_ and rowOriginal_ are the same object, so applyValues writes
            // straight into it.
            row_ = (row == null || row.IsNew) ? row : row.Copy();
            needSave_ = row != null && row.IsNew;
            buildFields();

            if (documentControl_ != null && row_ != null)
                documentControl_.SubScribe_RowControl(row_, this);
        }

        private void buildFields()
        {
            tableLayoutPanelFields.SuspendLayout();
            // Empties the table and disposes the field controls before the dictionaries are
            // cleared, so a rebuild never shows fields of two rows.
            tableLayoutPanelFields.Controls.Clear();
            tableLayoutPanelFields.RowStyles.Clear();
            fieldBoxes_.Clear();
            foreach (Control control in fieldControls_.Values) control.Dispose();
            fieldControls_.Clear();
            if (row_ != null)
            {
                int rowIndex = 0;
                foreach (IField field in row_.Fields)
                {
                    // Service fields are never shown; special fields are skipped too, unless they
                    // are memos or localized.
                    if (field.ServiceField || (field.SpecialField && field.ShortTypeName != "Memo" && !field.Localized)) continue;
                    // A field with its own control takes a whole table row, so the next field goes
                    // one row lower.
                    if (addReferenceControl(field, rowIndex)) { rowIndex++; continue; }
                    Label label = new Label();
                    label.AutoSize = true;
                    label.Anchor = AnchorStyles.Left;
                    label.Text = string.IsNullOrWhiteSpace(field.Caption) ? field.Name : field.Caption;
                    TextBox box = new TextBox();
                    box.Dock = DockStyle.Fill;
                    // Set before the TextChanged handler is attached, so filling the box doesn't
                    // mark the row dirty.
                    box.Text = field.ViewValue == null ? string.Empty : field.ViewValue.ToString();
                    // A box is read-only when the control is, or when the field is read-only or
                    // calculated; applyValues and Save skip such boxes.
                    box.ReadOnly = readOnly_ || field.ReadOnly || field.Calculated;
                    box.Tag = field.Name;
                    box.TextChanged += new EventHandler(fieldBox_TextChanged);
                    tableLayoutPanelFields.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.AutoSize));
                    tableLayoutPanelFields.Controls.Add(label, 0, rowIndex);
                    tableLayoutPanelFields.Controls.Add(box, 1, rowIndex);
                    // applyValues and Save use this key to find the field again.
                    fieldBoxes_[field.Name] = box;
                    rowIndex++;
                }
                // An empty last row takes the height left over, so the field rows keep their own.
                tableLayoutPanelFields.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 100F));
                // With three shown fields, the fields fill rows 0 to 2, the filler makes row 3,
                // and RowCount is 4. Without a row, the table stays empty.
                tableLayoutPanelFields.RowCount = rowIndex + 1;
            }
            tableLayoutPanelFields.ResumeLayout();
            // Runs even without a row, so Save ends up disabled then.
            setButtons();
        }

        /// <summary>
        /// A reference to a document or a row can't be typed: it gets the field control of its type
        /// (BELLERIA.GUI.Win.Fields.FieldControl&lt;ShortTypeName&gt; of its plug-in, as the generated
        /// row controls have), which picks the value from the referenced type's journal; so do a memo,
        /// whose text its control loads and keeps, and an enumeration, whose value its control picks by
        /// name (typed text would reach the field as a string); a localized string or memo gets the
        /// control of its plain type (FieldControlString, FieldControlMemo), as the generated row
        /// controls give it. The control shows its own caption, across both columns.
        /// </summary>
        private bool addReferenceControl(IField field, int rowIndex)
        {
            // A localized field of type "LocalizedString" becomes "String", so the lookup is for
            // FieldControlString in BELLERIA.GUI.Win.FieldControlString.dll.
            string type = field.Localized ? field.ShortTypeName.Replace("Localized", "") : field.ShortTypeName;
            // Every localized field goes on to the lookup, whatever its plain type.
            if (type != "Document" && type != "Row" && type != "Memo" && type != "Enum" && !field.Localized) return false;
            IFieldControl control = BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.GUI.Win.FieldControl" + type + ".dll",
                "BELLERIA.GUI.Win.Fields.FieldControl" + type) as IFieldControl;
            // A null result, or an object that isn't an IFieldControl, falls back to a caption and
            // a text box.
            if (control == null) return false;
            control.ParentControl = this;
            // The control gets row_, the row being edited, and the same read-only rule as a text
            // box, plus the field's AllowDBNull and its caption or name.
            control.ControlInit(guiManager_, row_, field, readOnly_ || field.ReadOnly || field.Calculated, manager_, field.AllowDBNull, label(field), null, null, null);
            // Its changes run the same handler as typing, so they mark the row dirty and enable
            // Save.
            control.OnDataChanged += fieldBox_TextChanged;
            ((Control)control).Dock = DockStyle.Fill;
            tableLayoutPanelFields.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.AutoSize));
            tableLayoutPanelFields.Controls.Add((Control)control, 0, rowIndex);
            tableLayoutPanelFields.SetColumnSpan((Control)control, 2);
            fieldControls_[field.Name] = control;
            return true;
        }

        private void setReadOnly(bool readOnly)
        {
            readOnly_ = readOnly;
            // This only ever adds read-only: passing false leaves every box and field control as
            // it was.
            foreach (TextBox box in fieldBoxes_.Values) box.ReadOnly = readOnly || box.ReadOnly;
            foreach (IFieldControl control in fieldControls_.Values) control.IsFieldReadOnly = readOnly || control.IsFieldReadOnly;
            setButtons();
        }

        private void setButtons()
        {
            // Save is enabled only for an editable, loaded row with pending changes.
            buttonSave.Enabled = !readOnly_ && row_ != null && needSave_;
        }

        #endregion

        #region Editing

        private void fieldBox_TextChanged(object sender, EventArgs e)
        {
            // Changes made during loading are ignored.
            if (onLoad_) return;
            needSave_ = true;
            setButtons();
        }

        /// <summary>
        /// Writes the text boxes into the copy; a text that does not convert to the field's type
        /// is reported and stops the save.
        /// </summary>
        private bool applyValues()
        {
            foreach (KeyValuePair<string, TextBox> pair in fieldBoxes_)
            {
                // Read-only boxes and names the row no longer has are skipped.
                if (pair.Value.ReadOnly) continue;
                IField field = row_.FieldByName(pair.Key);
                if (field == null) continue;
                string text = pair.Value.Text;
                object current = field.ViewValue;
                // A text equal to the shown value is skipped, so an untouched field is never
                // reassigned.
                if ((current == null ? string.Empty : current.ToString()) == text) continue;
                try
                {
                    object value = null;
                    // An empty box assigns null. Otherwise the text is converted to the field's
                    // view type, with a nullable type reduced to its underlying type: "42" for an
                    // int? field gives 42, while "abc" throws and is reported.
                    if (!string.IsNullOrEmpty(text))
                    {
                        Type type = Nullable.GetUnderlyingType(field.ViewType) ?? field.ViewType;
                        // Guid doesn't implement IConvertible, so Convert.ChangeType can't produce
                        // one and the Guid constructor parses the text instead.
                        if (type == typeof(Guid)) value = new Guid(text);
                        else value = Convert.ChangeType(text, type ?? typeof(string), Application.CurrentCulture);
                    }
                    field.AssignValue(value);
                }
                catch (Exception ex)
                {
                    // The first failure stops the loop; fields assigned before it keep their new
                    // values in row_.
                    System.Windows.Forms.MessageBox.Show(label(field) + ": " + ex.Message);
                    pair.Value.Focus();
                    return false;
                }
            }
            return true;
        }

        private static string label(IField field)
        {
            return string.IsNullOrWhiteSpace(field.Caption) ? field.Name : field.Caption;
        }

        public bool Save()
        {
            // With a read-only control or no row, the save is refused without a message.
            if (row_ == null || readOnly_) return false;
            if (!applyValues()) return false;
            // A value a field refuses (an empty required one) stops the save with the field's message.
            foreach (KeyValuePair<string, TextBox> pair in fieldBoxes_)
            {
                IField field = row_.FieldByName(pair.Key);
                string message = string.Empty;
                // Only editable boxes are validated; the first invalid field is reported and
                // focused, and it ends the save.
                if (field == null || pair.Value.ReadOnly || field.Validate(ref message)) continue;
                System.Windows.Forms.MessageBox.Show(label(field) + ": " + message);
                pair.Value.Focus();
                return false;
            }
            foreach (IFieldControl control in fieldControls_.Values)
            {
                string message = string.Empty;
                // Field controls are validated through their FieldValue in the same way, but
                // without moving focus.
                if (control.IsFieldReadOnly || control.FieldValue.Validate(ref message)) continue;
                System.Windows.Forms.MessageBox.Show(label(control.FieldValue) + ": " + message);
                return false;
            }
            // OnAfterEdit runs before OnBeforeSave and before CopyTo, so at that point the
            // original hasn't been changed yet.
            Rise_OnAfterEdit(new RowEventArgument(row_));

            RowCancelEventArgument rArg = new RowCancelEventArgument(row_, false);
            Rise_OnBeforeSave(rArg);
            // A cancelled save keeps the edits in row_ and leaves needSave_ true.
            if (rArg.Cancel) return false;

            // A new row is edited as itself (see setRow); CopyTo runs only when row_ doesn't equal
            // rowOriginal_.
            if (!row_.Equals(rowOriginal_)) row_.CopyTo(rowOriginal_);
            // Cleared before saving, so a LastError read after a failure belongs to this save.
            if (rowOriginal_.Document != null) rowOriginal_.Document.ClearError();
            if (rowOriginal_.Save())
            {
                needSave_ = false;
                setButtons();
                // Handlers get the original, not the copy.
                Rise_OnAfterSave(new RowEventArgument(rowOriginal_));
                return true;
            }
            // A failed save leaves the copied values in the original and needSave_ true; the
            // message shows only when the document reports an error.
            if (rowOriginal_.Document != null && !rowOriginal_.Document.LastError.Success)
                System.Windows.Forms.MessageBox.Show(rowOriginal_.Document.LastError.Message);
            return false;
        }

        public void RefreshData()
        {
            onLoad_ = true;
            // Rebuilds from the original. An existing row gets a fresh copy, so unsaved typing is
            // lost and needSave_ resets; a new row is shown again with needSave_ true.
            if (rowOriginal_ != null) setRow(rowOriginal_);
            onLoad_ = false;
        }

        /// <summary>
        /// Unsaved edits are offered for saving first, unless IgnoreChanges is set.
        /// </summary>
        public bool CanChangeRow()
        {
            // Nothing to ask about when there is no pending change, changes are ignored, the
            // control is read-only, or there is no row.
            if (!needSave_ || ignoreChanges_ || readOnly_ || row_ == null) return true;
            DialogResult result = System.Windows.Forms.MessageBox.Show(
                BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("MESSAGE_SAVEDATA"),
                Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel) return false;
            // Yes returns the result of Save, so a failed or cancelled save keeps the current row;
            // No on an existing row drops the typing and lets the change go ahead.
            if (result == DialogResult.Yes) return Save();
            // «Нет» drops a new row: Add has put it into the collection, and the panel lets it go.
            if (rowOriginal_.IsNew && rowOriginal_.Delete()) ChangeRow(null, true);
            return true;
        }

        public void ChangeRow(IRow row, bool readOnly)
        {
            onLoad_ = true;
            readOnly_ = readOnly;
            // A null row empties the table, unregisters the edited row and leaves Save disabled.
            if (row == null)
            {
                if (documentControl_ != null && row_ != null)
                    documentControl_.UnSubScribe_RowControl(row_, this);
                row_ = null;
                rowOriginal_ = null;
                buildFields();
            }
            else
            {
                // The parent collection is taken from the first row only; rows from another
                // collection don't replace it, and RowTypeName keeps naming the first.
                if (parentRowCollection_ == null) parentRowCollection_ = row.Parent;
                setRow(row);
                // As in Init, a handler of OnBeforeEdit can make the row read-only by setting
                // Cancel.
                if (!readOnly_)
                {
                    RowCancelEventArgument r = new RowCancelEventArgument(row_, false);
                    Rise_OnBeforeEdit(r);
                    if (r.Cancel) setReadOnly(true);
                }
            }
            onLoad_ = false;
            // Raised for a null row as well; for an existing row, handlers get the copy rather
            // than the original.
            Rise_OnAfterSelection(new RowEventArgument(row_));
        }

        /// <summary>
        /// Only a reference field has a field control; the others have text boxes.
        /// </summary>
        public IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl control;
            // Returns null for fields shown in text boxes and for unknown names.
            return fieldControls_.TryGetValue(fieldName, out control) ? control : null;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Only raises OnClose, with this control as sender; nothing is saved or asked.
            Rise_OnClose(this, e);
        }

        private void RowControl_Enter(object sender, EventArgs e)
        {
            // Reports this control as the active item when it gets focus.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #endregion

        #region Events

        /// <summary>
        /// Init and ChangeRow raise OnBeforeEdit, and Save raises OnBeforeSave; for both, a handler
        /// can cancel through RowCancelEventArgument.
        /// </summary>
        public event RowCancelEventHandler OnBeforeEdit;
        public event RowCancelEventHandler OnBeforeSave;
        public event RowEventHandler OnAfterEdit;
        public event RowEventHandler OnAfterSave;
        public event RowEventHandler OnAfterSelection;
        public event RowInfoEventHandler OnAfterDelete;
        public event EventHandler OnClose;

        public void Rise_OnBeforeEdit(RowCancelEventArgument e) { if (OnBeforeEdit != null) OnBeforeEdit(this, e); }
        public void Rise_OnBeforeSave(RowCancelEventArgument e) { if (OnBeforeSave != null) OnBeforeSave(this, e); }
        public void Rise_OnAfterEdit(RowEventArgument e) { if (OnAfterEdit != null) OnAfterEdit(this, e); }
        public void Rise_OnAfterSave(RowEventArgument e) { if (OnAfterSave != null) OnAfterSave(this, e); }
        public void Rise_OnAfterSelection(RowEventArgument e) { if (OnAfterSelection != null) OnAfterSelection(this, e); }
        public void Rise_OnAfterDelete(RowInfoEventArgument e) { if (OnAfterDelete != null) OnAfterDelete(this, e); }
        public void Rise_OnClose(object sender, EventArgs e) { if (OnClose != null) OnClose(sender, e); }

        public ActiveItemArgument.ActiveItemType ActionType
        {
            get { return ActiveItemArgument.ActiveItemType.IRowControl; }
        }

        public event ActiveItemHandler OnItemSelect;
        protected void Rise_OnItemSelect(ActiveItemArgument e)
        {
            if (OnItemSelect != null) OnItemSelect(this, e);
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Button texts come from the common button resources only when the interface is
            // localized, and a blank resource keeps the current text; Close takes the buttonCancel
            // text.
            if (localizeParameters.LocalizeInterface)
            {
                string save = BELLERIA.Common.ResourceManager.GUI_Win_Common_CommonButtons.GetString("buttonSave.Text");
                string close = BELLERIA.Common.ResourceManager.GUI_Win_Common_CommonButtons.GetString("buttonCancel.Text");
                if (!string.IsNullOrWhiteSpace(save)) buttonSave.Text = save;
                if (!string.IsNullOrWhiteSpace(close)) buttonClose.Text = close;
            }
        }

        #endregion
    }
}
