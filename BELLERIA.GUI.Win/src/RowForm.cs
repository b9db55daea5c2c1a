/*
 * Hosts a row editor in its own window and reports the result as a dialog result. The constructor
 * stores the caption before localizing so the title can use it. Init picks and installs the
 * editor, then initializes it. Saving or closing in the editor ends the window, and closing with
 * unsaved edits is vetoed. On load the window grows to fit the editor's scrolling panels. Most
 * members pass straight through to the editor once Init has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common.ResourceManager;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// A window around one row editor: the document's own row control for the row type when the
    /// document control has one, otherwise the default RowControl. The IRowControl members are
    /// passed on to that editor. The window closes with OK after a successful save.
    /// </summary>
    public partial class RowForm : LocalizableFormBase, IRowForm
    {
        /// <summary>
        /// Stays null until Init; the event accessors and Rise_ methods use it without a null
        /// check, so Init must run before anyone subscribes or raises.
        /// </summary>
        private IRowControl rowControl_ = null;
        /// <summary>
        /// An empty caption lets the title come from the resource text or from the parent
        /// collection's TypeNameCaption.
        /// </summary>
        private string caption_ = string.Empty;

        public RowForm() : this(string.Empty)
        {
        }

        public RowForm(string caption)
        {
            // Set before Localize so doLocalize already sees the caption when it sets the title.
            caption_ = caption;
            InitializeComponent();
            // Runs after InitializeComponent, so the localized title replaces the "RowForm" text
            // set by the designer.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        public IRowControl RowControl
        {
            get { return rowControl_; }
        }

        #region Init

        public void Init(IGUIManager guiManager, IRow rowToEdit, IDocumentControl documentControl, bool readOnly)
        {
            // The parent collection comes from the row itself; a null row gives a null parent, and
            // the type name is then empty.
            Init(guiManager, rowToEdit, rowToEdit == null ? null : rowToEdit.Parent, documentControl, readOnly);
        }

        public void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // The row's type wins, then the collection's, then empty. For example, with no row and
            // a collection of type "Item", the document control is asked for the editor of "Item".
            string typeName = rowToEdit != null ? rowToEdit.TypeName : (parentRowCollection != null ? parentRowCollection.TypeName : string.Empty);
            // With no document control, null is passed and setRowControl falls back to the default
            // RowControl.
            setRowControl(documentControl != null ? documentControl.GetPieceRowControl(typeName) : null);
            rowControl_.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
            // Only used when no caption was given; a later localization sets the title back to the
            // resource text.
            if (string.IsNullOrWhiteSpace(caption_) && parentRowCollection != null && !string.IsNullOrWhiteSpace(parentRowCollection.TypeNameCaption))
                this.Text = parentRowCollection.TypeNameCaption;
        }

        /// <summary>
        /// Puts the editor in the window; a row control that is not a Windows Forms control is
        /// replaced by the default RowControl.
        /// </summary>
        private void setRowControl(IRowControl rowControl)
        {
            // A null argument also fails the Control test, so it gets the default editor too.
            if (!(rowControl is Control)) rowControl = new RowControl();
            // Passing the same editor again returns early, so it is not added twice and its
            // handlers are not hooked twice.
            if (rowControl_ == rowControl) return;
            if (rowControl_ != null)
            {
                // Unhooks the old editor first so its save or close events no longer end this
                // window.
                rowControl_.OnAfterSave -= rowControl_OnAfterSave;
                rowControl_.OnClose -= rowControl_OnClose;
                panelMain.Controls.Remove((Control)rowControl_);
            }
            rowControl_ = rowControl;
            Control control = (Control)rowControl_;
            control.Dock = DockStyle.Fill;
            panelMain.Controls.Add(control);
            // Buttons are always shown, because this window acts on the editor's save and close
            // events.
            rowControl_.ShowSave = true;
            rowControl_.ShowClose = true;
            rowControl_.OnAfterSave += rowControl_OnAfterSave;
            rowControl_.OnClose += rowControl_OnClose;
        }

        private void rowControl_OnAfterSave(object sender, RowEventArgument e)
        {
            // OK is set before any close so RowForm_FormClosing skips the unsaved-edits check. In
            // a modal dialog, setting DialogResult alone ends ShowDialog.
            DialogResult = DialogResult.OK;
            if (!Modal) Close();
        }

        private void rowControl_OnClose(object sender, EventArgs e)
        {
            // Keeps OK if a save already happened; otherwise the result becomes Cancel, which also
            // ends a modal dialog.
            if (DialogResult == DialogResult.None) DialogResult = DialogResult.Cancel;
            if (!Modal) Close();
        }

        /// <summary>
        /// Closing the window with unsaved edits asks the editor first.
        /// </summary>
        private void RowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An editor that has not been initialized is not asked. A saved window (OK) closes
            // without asking.
            if (DialogResult != DialogResult.OK && rowControl_ != null && rowControl_.Initialized && !rowControl_.CanChangeRow())
                e.Cancel = true;
        }

        /// <summary>
        /// The window grows by what the row control's scrolling panels lack for their fields, within the screen:
        /// Mono shows no scroll bar on the default row control's table.
        /// </summary>
        private void RowForm_Load(object sender, EventArgs e)
        {
            if (rowControl_ == null) return;
            Size grow = Size.Empty;
            // Only direct children of the editor are checked. Each auto-scrolling one adds its
            // shortfall, and the largest per axis wins. Preferred 500x400 against a client of
            // 460x330 gives a growth of 40x70.
            foreach (Control c in ((Control)rowControl_).Controls)
                if (c is ScrollableControl && ((ScrollableControl)c).AutoScroll)
                    grow = new Size(Math.Max(grow.Width, c.PreferredSize.Width - c.ClientSize.Width), Math.Max(grow.Height, c.PreferredSize.Height - c.ClientSize.Height));
            Rectangle screen = Screen.FromControl(this).WorkingArea;
            // The outer size grows and is capped at the working area's size; the window's position
            // is not changed. A 500x400 form with a growth of 40x70 becomes 540x470.
            Size = new Size(Math.Min(Width + grow.Width, screen.Width), Math.Min(Height + grow.Height, screen.Height));
        }

        #endregion

        #region IRowForm

        /// <summary>
        /// Show returns at once, so the result is unknown here. The caller reads DialogResult after
        /// the window has closed.
        /// </summary>
        public DialogResult ShowForm()
        {
            Show();
            return DialogResult.None;
        }

        /// <summary>
        /// Returns OK after a save, and Cancel when the editor's close ends the dialog.
        /// </summary>
        public DialogResult ShowDialogForm()
        {
            return ShowDialog();
        }

        public Form GetWindowsForm()
        {
            return this;
        }

        #endregion

        #region IRowControl (passed on to the editor)

        /// <summary>
        /// These members are null-safe. Before Init they give null, false or empty, and setters do
        /// nothing.
        /// </summary>
        public IRowCollectionControl ParentRowCollectionControl
        {
            get { return rowControl_ == null ? null : rowControl_.ParentRowCollectionControl; }
            set { if (rowControl_ != null) rowControl_.ParentRowCollectionControl = value; }
        }

        public bool Initialized { get { return rowControl_ != null && rowControl_.Initialized; } }
        public bool Save() { return rowControl_ != null && rowControl_.Save(); }
        public IDocument Document { get { return rowControl_ == null ? null : rowControl_.Document; } }
        public IGUIManager GUIManager { get { return rowControl_ == null ? null : rowControl_.GUIManager; } }
        public IDocumentManager Manager { get { return rowControl_ == null ? null : rowControl_.Manager; } }
        public IRowCollection ParentRowCollection { get { return rowControl_ == null ? null : rowControl_.ParentRowCollection; } }
        public IRow Row { get { return rowControl_ == null ? null : rowControl_.Row; } }
        public IRow RowOriginal { get { return rowControl_ == null ? null : rowControl_.RowOriginal; } }
        public IDocumentControl DocumentControl { get { return rowControl_ == null ? null : rowControl_.DocumentControl; } }
        public bool ReadOnly { get { return rowControl_ != null && rowControl_.ReadOnly; } }
        /// <summary>
        /// Always true, because the editor is always inside this window.
        /// </summary>
        public bool Windowed { get { return true; } }
        public string RowTypeName { get { return rowControl_ == null ? string.Empty : rowControl_.RowTypeName; } }

        public bool ShowSave
        {
            get { return rowControl_ != null && rowControl_.ShowSave; }
            set { if (rowControl_ != null) rowControl_.ShowSave = value; }
        }

        public bool ShowClose
        {
            get { return rowControl_ != null && rowControl_.ShowClose; }
            set { if (rowControl_ != null) rowControl_.ShowClose = value; }
        }

        public void RefreshData() { if (rowControl_ != null) rowControl_.RefreshData(); }
        /// <summary>
        /// With no editor there is nothing unsaved, so changing row is allowed.
        /// </summary>
        public bool CanChangeRow() { return rowControl_ == null || rowControl_.CanChangeRow(); }
        public void ChangeRow(IRow row, bool readOnly) { if (rowControl_ != null) rowControl_.ChangeRow(row, readOnly); }
        public IFieldControl GetFieldControl(string fieldName) { return rowControl_ == null ? null : rowControl_.GetFieldControl(fieldName); }

        public event RowCancelEventHandler OnBeforeEdit { add { rowControl_.OnBeforeEdit += value; } remove { rowControl_.OnBeforeEdit -= value; } }
        public event RowCancelEventHandler OnBeforeSave { add { rowControl_.OnBeforeSave += value; } remove { rowControl_.OnBeforeSave -= value; } }
        public event RowEventHandler OnAfterEdit { add { rowControl_.OnAfterEdit += value; } remove { rowControl_.OnAfterEdit -= value; } }
        /// <summary>
        /// Handlers go onto the editor beside this window's own OnAfterSave handler. Both run on a
        /// save.
        /// </summary>
        public event RowEventHandler OnAfterSave { add { rowControl_.OnAfterSave += value; } remove { rowControl_.OnAfterSave -= value; } }
        public event RowEventHandler OnAfterSelection { add { rowControl_.OnAfterSelection += value; } remove { rowControl_.OnAfterSelection -= value; } }
        public event RowInfoEventHandler OnAfterDelete { add { rowControl_.OnAfterDelete += value; } remove { rowControl_.OnAfterDelete -= value; } }
        public event EventHandler OnClose { add { rowControl_.OnClose += value; } remove { rowControl_.OnClose -= value; } }
        public event ActiveItemHandler OnItemSelect { add { rowControl_.OnItemSelect += value; } remove { rowControl_.OnItemSelect -= value; } }

        /// <summary>
        /// Raising goes through the editor, so the form's own handlers for after-save and close
        /// still fire.
        /// </summary>
        public void Rise_OnBeforeEdit(RowCancelEventArgument e) { rowControl_.Rise_OnBeforeEdit(e); }
        public void Rise_OnBeforeSave(RowCancelEventArgument e) { rowControl_.Rise_OnBeforeSave(e); }
        public void Rise_OnAfterEdit(RowEventArgument e) { rowControl_.Rise_OnAfterEdit(e); }
        public void Rise_OnAfterSave(RowEventArgument e) { rowControl_.Rise_OnAfterSave(e); }
        public void Rise_OnAfterSelection(RowEventArgument e) { rowControl_.Rise_OnAfterSelection(e); }
        public void Rise_OnAfterDelete(RowInfoEventArgument e) { rowControl_.Rise_OnAfterDelete(e); }
        public void Rise_OnClose(object sender, EventArgs e) { rowControl_.Rise_OnClose(sender, e); }

        /// <summary>
        /// Reports the same item type as a row editor, so the form can be handled as one.
        /// </summary>
        public ActiveItemArgument.ActiveItemType ActionType
        {
            get { return ActiveItemArgument.ActiveItemType.IRowControl; }
        }

        #endregion

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                // An explicit caption wins over the resource text.
                if (!string.IsNullOrWhiteSpace(caption_))
                    this.Text = caption_;
                else
                    this.Text = GUIManager_ResourceManager.GetString(GUIManager_ResourceManager.RowForm_Text);
            }
        }
    }
}
