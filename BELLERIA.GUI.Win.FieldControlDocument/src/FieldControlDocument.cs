/*
 * Edits a single document reference held by a GalbeTec field. It shows the document summary as
 * read-only text beside a ".." button, and the button opens a menu to select, open, clear or
 * create the referenced document. ChangeField, RefreshData and AssignValue copy the field's type
 * name and summary into private fields, and SetSummary renders them. Menu handlers update the
 * field, validate it and raise data-changed and after-edit events. The onload_ flag is set around
 * programmatic updates so the TextChanged handler does not raise those events a second time.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using System.Resources;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Field control for a document reference.
    /// </summary>
    public class FieldControlDocument : FieldControlBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.ToolTip toolTip;
        public string Document_summary
        {
            get { return document_summary; }
            set { document_summary = value; }
        }
        public FieldControlDocument() : this(null) { }
        /// <summary>
        /// Text shown in the text box; SetSummary turns null into an empty string before measuring
        /// it.
        /// </summary>
        private string document_summary = String.Empty;
        private string document_typename = String.Empty;
        private System.Windows.Forms.Button buttonAction;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripValue;
        private System.Windows.Forms.ToolStripMenuItem menuSelect;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelForButton;
        private System.Windows.Forms.ToolStripMenuItem menuAdd;
        private IContainer components = null;

        /// <summary>
        /// Localizes right after the designer creates the menu items, so the captions come from
        /// resources for the current UI culture.
        /// </summary>
        public FieldControlDocument(IGUIObjectManager manager)
            : base(manager)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
        }

        public string Document_typename
        {
            get { return document_typename; }
            set { document_typename = value; }
        }

        /// <summary>
        /// SetSummary runs even when FieldValue is null, and in that case it clears and disables
        /// the text box and button.
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();
            if (FieldValue != null)
            {
                Document_typename = ((GalbeTec)FieldValue).DocumentTypename;
                Document_summary = ((GalbeTec)FieldValue).Summary;
            }
            SetSummary();
        }

        /// <summary>
        /// The label goes to this control's own ToolTip component, not to the one passed in.
        /// </summary>
        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            this.toolTip.SetToolTip(this.textBoxValue, labelToolTip);
        }

        /// <summary>
        /// The field is cast to GalbeTec, so any other non-null IField type throws
        /// InvalidCastException here.
        /// </summary>
        public override void ChangeField(IField field, IRow row)
        {
            base.ChangeField(field, row);
            FieldValue = field;
            if (FieldValue != null)
            {
                Document_typename = ((GalbeTec)FieldValue).DocumentTypename;

                Document_summary = ((GalbeTec)FieldValue).Summary;
                // With no summary, the text falls back to "TypeName:Guid" when an ID exists, for
                // example "Order:" followed by the GUID text, and to empty otherwise.
                if (String.IsNullOrWhiteSpace(Document_summary))
                {
                    if (((GalbeTec)field).DocumentID != Guid.Empty) Document_summary = ((GalbeTec)field).DocumentTypename + ":" + ((GalbeTec)field).DocumentID.ToString();
                    else Document_summary = String.Empty;
                    SetSummary();
                }
                SetSummary();
            }
        }

        /// <summary>
        /// The text box is disabled in both branches, so the user changes the value only through
        /// the button menu. The button is switched on only when the field is writable; in the
        /// read-only case it keeps its previous state.
        /// </summary>
        private void SetSummary()
        {
            if (FieldValue == null)
            {
                textBoxValue.Text = String.Empty;
                textBoxValue.Enabled = false;
                buttonAction.Enabled = false;
            }
            else
            {
                if (IsFieldReadOnly)
                {
                    textBoxValue.Enabled = false;
                }
                else
                {
                    buttonAction.Enabled = true;
                    textBoxValue.Enabled = false;
                }

                int maxLength = 100;

                if (Document_summary == null)
                    Document_summary = String.Empty;

                // For a 150-character summary, the first 97 characters plus "..." are shown,
                // exactly 100 in all. A summary of exactly 100 characters is shown unchanged, and
                // the tooltip always carries the full text.
                if (Document_summary.Length > maxLength)
                {
                    textBoxValue.Text = Document_summary.Substring(0, maxLength - 3) + "...";
                }
                else
                {
                    textBoxValue.Text = Document_summary;
                }

                toolTip.SetToolTip(textBoxValue, Document_summary);
            }
        }

        public override bool ControlInit(IGUIManager guiManager,
                                        IRow row,
                                        IField FieldValue,
                                        bool isFieldReadOnly,
                                        IDocumentManager manager,
                                        bool allowNull,
                                        string FieldCaption,
                                        ToolTip toolTip,
                                        string caption1,
                                        string caption2)
        {
            // The base receives buttonAction in the slot after FieldCaption, together with the
            // supplied toolTip.
            bool result = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, manager, allowNull, FieldCaption, buttonAction, toolTip, caption1, caption2);
            buttonAction.Enabled = true;

            // With onload_ set, the Value assignment and its text change do not raise data-changed
            // or after-edit events.
            onload_ = true;
            Value = (GalbeTec)FieldValue;
            onload_ = false;

            return result;
        }

        public GalbeTec Value
        {
            get { return (GalbeTec)FieldValue; }
            // The field's own ParentRow is used as the row, and null is used for a null value.
            set
            {
                if (value == null)
                {
                    ChangeField(value, null);
                }
                else
                {
                    ChangeField(value, value.ParentRow);
                }
            }
        }

        /// <summary>
        /// Open is not switched off, so a read-only field can still open its document.
        /// </summary>
        public override void ReadOnlyChange()
        {
            menuSelect.Enabled = !IsFieldReadOnly;
            menuClear.Enabled = !IsFieldReadOnly;
            menuAdd.Enabled = !IsFieldReadOnly;
        }

        private void buttonAction_Click(object sender, EventArgs e)
        {

            SetErrorMessage(String.Empty);

            // Listeners can set Cancel to stop the menu from appearing.
            FieldCancelEventArgument fieldCancelEventArgument = new FieldCancelEventArgument(FieldValue, Row, false);
            Rise_OnBeforeEdit(this, fieldCancelEventArgument);
            // Проверяем установку Cancel
            if (fieldCancelEventArgument.Cancel)
                return;
            contextMenuStripValue.Show(buttonAction, 0, 0);
        }

        private void menuSelect_Click(object sender, EventArgs e)
        {
            // Because && binds tighter than ||, the body runs when Row is non-null, or when Value,
            // Manager and GUIManager are all set.
            if (Row != null || Value != null && Manager != null && GUIManager != null)
            {
                try
                {
                    // The dialog is limited to the field's document type and filter; a null result
                    // means nothing was picked and leaves the value unchanged.
                    IDocumentInfo selectDocumentInfo = GUIManager.ShowDocumentReferenceDialog(Value.DocumentTypename, Value.Filter, InterfaceResource);
                    if (selectDocumentInfo != null)
                    {
                        // The summary is set from the chosen document's Brief before AssignValue.
                        // With onload_ set, the resulting text change does not raise events, and
                        // the data-changed event is raised once afterwards.
                        onload_ = true;
                        document_summary = selectDocumentInfo.Brief;
                        SetSummary();
                        Value.AssignValue(selectDocumentInfo);
                        onload_ = false;
                        ValidateFieldValue();
                        Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                    }
                }
                catch (Exception error)
                {
                    // Failures are only written to debug output and are not rethrown.
                    Debug.WriteLine(error.Message);
                }
            }
        }

        private void menuAdd_Click(object sender, EventArgs e)
        {
            if (Value == null) return;
            if (Value.ReadOnly) return;
            if (!String.IsNullOrWhiteSpace(Value.DocumentTypename))
            {
                // Creates a new document with a fresh GUID; the type name is passed for both name
                // arguments.
                IDocument result = Manager.DocumentNew((System.Guid.NewGuid()), Value.DocumentTypename, Value.DocumentTypename);
                if (result != null)
                {
                    IDocumentForm newChildForm = GUIManager.DocumentTypedForm(result, false);
                    // The value is linked to the new document only when a typed form could be
                    // built and shown for it.
                    if (newChildForm != null)
                    {
                        newChildForm.Show();
                        onload_ = true;
                        Value.AssignValue(result);
                        textBoxValue.Text = Value.Summary;
                        ValidateFieldValue();
                        Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                        Rise_OnAfterEdit(this, new FieldEventArgument(FieldValue, Row));
                        onload_ = false;
                    }
                }
            }
        }

        private void menuClear_Click(object sender, EventArgs e)
        {
            // Events are raised and the text cleared even when Value is null.
            if (Value != null && Value.Value != null)
            {
                Value.Value = null;
            }
            ValidateFieldValue();
            textBoxValue.Text = String.Empty;
            Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
            Rise_OnAfterEdit(this, new FieldEventArgument(FieldValue, Row));
        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            if (Manager == null || GUIManager == null || Value == null) return;
            IDocument document = Value.Document;
            if (document != null)
            {
                if (parentControl_ != null && parentControl_.DocumentControl != null && parentControl_.DocumentControl.IFormHost != null)
                {
                    bool newTab = false;
                    // Holding Ctrl asks the host for a new tab, and holding Alt forces editable
                    // mode.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        newTab = true;
                    }

                    bool forceEditable = false;
                    if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                    {
                        forceEditable = true;
                    }

                    parentControl_.DocumentControl.IFormHost.ShowDocument(document, null, newTab, forceEditable);
                }
                else
                {
                    IDocumentForm newChildForm = GUIManager.DocumentTypedForm(document, false);
                    if (newChildForm != null)
                        newChildForm.Show();
                }
            }
        }


        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            // Only changes made after initialization and outside onload_ sections are reported.
            if (inited_ && !onload_)
            {
                Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                Rise_OnAfterEdit(this, new FieldEventArgument(FieldValue, Row));
            }
        }

        internal static bool DesignTimeMode { set; get; }

        /// <summary>
        /// When onload_ is set, the summary is left alone because the handler doing the update has
        /// already set the text itself.
        /// </summary>
        public override void AssignValue(IField field)
        {
            base.AssignValue(field);
            if (!onload_ && Value != null)
            {
                document_summary = Value.Summary;
                SetSummary();
            }
        }

        private void textBoxValue_Validated(object sender, EventArgs e)
        {
            FieldControlBase_Validated(sender, e);
        }

        private void textBoxValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FieldControlBase_Validating(sender, e);
            // Cancel is forced off so focus can always leave the text box, even if base validation
            // fails.
            e.Cancel = false;
        }

        private void textBoxValue_Leave(object sender, EventArgs e)
        {
            FieldControlBase_Leave(sender, e);
        }
        protected override ResourceManager ResourceManager => BELLERIA.Common.ResourceManager.FieldControlDocument_ResourceManager.Instance;
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // Menu captions are loaded under keys that match the item names.
            if (localizeParameters.LocalizeInterface)
            {
                var componentResourceManager = new BELLERIA.Common.FDComponentResourceManager(ResourceManager);
                componentResourceManager.ApplyResources(this.menuClear, "menuClear");
                componentResourceManager.ApplyResources(this.menuOpen, "menuOpen");
                componentResourceManager.ApplyResources(this.menuSelect, "menuSelect");
                componentResourceManager.ApplyResources(this.menuAdd, "menuAdd");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonAction = new System.Windows.Forms.Button();
            this.contextMenuStripValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelForButton = new System.Windows.Forms.Panel();
            this.contextMenuStripValue.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelForButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChild
            // 
            this.panelChild.Margin = new System.Windows.Forms.Padding(4);
            this.panelChild.Size = new System.Drawing.Size(267, 42);
            // 
            // textBoxValue
            // 
            this.textBoxValue.CausesValidation = false;
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Location = new System.Drawing.Point(0, 0);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.Size = new System.Drawing.Size(238, 22);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            this.textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxValue_Validating);
            this.textBoxValue.Validated += new System.EventHandler(this.textBoxValue_Validated);
            this.textBoxValue.Leave += new System.EventHandler(this.textBoxValue_Leave);
            // 
            // buttonAction
            // 
            this.buttonAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAction.Location = new System.Drawing.Point(0, 0);
            this.buttonAction.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAction.Name = "buttonAction";
            this.buttonAction.Size = new System.Drawing.Size(29, 25);
            this.buttonAction.TabIndex = 5;
            this.buttonAction.Text = "..";
            this.buttonAction.UseVisualStyleBackColor = true;
            this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
            // 
            // contextMenuStripValue
            // 
            this.contextMenuStripValue.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSelect,
            this.menuOpen,
            this.menuClear,
            this.menuAdd});
            this.contextMenuStripValue.Name = "contextMenuStripValue";
            this.contextMenuStripValue.Size = new System.Drawing.Size(182, 136);
            // 
            // menuSelect
            // 
            this.menuSelect.Name = "menuSelect";
            this.menuSelect.Size = new System.Drawing.Size(181, 26);
            this.menuSelect.Text = "Select";
            this.menuSelect.Click += new System.EventHandler(this.menuSelect_Click);
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(181, 26);
            this.menuOpen.Text = "Open";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuClear
            // 
            this.menuClear.Name = "menuClear";
            this.menuClear.Size = new System.Drawing.Size(181, 26);
            this.menuClear.Text = "Clear";
            this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
            // 
            // menuAdd
            // 
            this.menuAdd.Name = "menuAdd";
            this.menuAdd.Size = new System.Drawing.Size(181, 26);
            this.menuAdd.Text = "Add";
            this.menuAdd.Click += new System.EventHandler(this.menuAdd_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.textBoxValue);
            this.panel3.Controls.Add(this.panelForButton);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 20);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(267, 42);
            this.panel3.TabIndex = 6;
            // 
            // panelForButton
            // 
            this.panelForButton.Controls.Add(this.buttonAction);
            this.panelForButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelForButton.Location = new System.Drawing.Point(238, 0);
            this.panelForButton.Margin = new System.Windows.Forms.Padding(4);
            this.panelForButton.Name = "panelForButton";
            this.panelForButton.Size = new System.Drawing.Size(29, 42);
            this.panelForButton.TabIndex = 0;
            // 
            // FieldControlDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FieldControlDocument";
            this.Size = new System.Drawing.Size(267, 62);
            this.Controls.SetChildIndex(this.panelChild, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.contextMenuStripValue.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelForButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
