/*
 * Shows and edits one document's name and description, shows its status, and offers close, save
 * and XML load and save buttons. The Document setter copies the document's fields into the boxes
 * under the loading_ flag. Edits in the boxes are written straight back to the document unless
 * that flag is set. Save only raises OnSave; the XML buttons call the document's own SaveXML and
 * LoadXML and reload the boxes after a successful load.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// The document tab's header: the document's name and description, its status, and the buttons
    /// that close the form, load the document from XML, save it, and save it to XML. Saving is left
    /// to the owner through OnSave.
    /// </summary>
    public class DocumentControl : LocalizableControlBase
    {
        readonly TextBox textBoxName = new TextBox { Dock = DockStyle.Top };
        readonly TextBox textBoxDescription = new TextBox { Dock = DockStyle.Fill, Multiline = true };
        readonly Label labelStatus = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20 };
        readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
        readonly Button buttonClose = new Button { Text = "Закрыть", AutoSize = true };
        readonly Button buttonSave = new Button { Text = "Сохранить", AutoSize = true };
        readonly Button buttonSaveXML = new Button { Text = "Сохранить в XML", AutoSize = true };
        readonly Button buttonOpen = new Button { Text = "Открыть XML", AutoSize = true };
        /// <summary>
        /// The document being shown. Null leaves the boxes empty and turns every handler into a
        /// no-op.
        /// </summary>
        IDocument document_;
        /// <summary>
        /// True only inside RefreshData, so filling the boxes does not write the same values back
        /// to the document.
        /// </summary>
        bool loading_;

        public event CancelEventHandler OnSave;

        /// <summary>
        /// The captions are set in code, so localizing the header changes nothing.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }

        public DocumentControl()
        {
            panelButtons.Controls.AddRange(new Control[] { buttonClose, buttonSave, buttonSaveXML, buttonOpen });
            // The description box, which fills, is added first so that the top and bottom controls
            // added after it are docked before it. As a result, the status line sits above the
            // name.
            Controls.Add(textBoxDescription);
            Controls.Add(textBoxName);
            Controls.Add(labelStatus);
            Controls.Add(panelButtons);
            textBoxName.TextChanged += (s, e) => { if (!loading_ && document_ != null) document_.Name = textBoxName.Text; };
            textBoxDescription.TextChanged += (s, e) => { if (!loading_ && document_ != null) document_.Description = textBoxDescription.Text; };
            buttonClose.Click += (s, e) => FindForm()?.Close();
            // Saving happens only in the handler; with none attached, the click does nothing.
            buttonSave.Click += (s, e) => OnSave?.Invoke(this, new CancelEventArgs());
            buttonSaveXML.Click += buttonSaveXML_Click;
            buttonOpen.Click += buttonOpen_Click;
        }

        [DefaultValue(null), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDocument Document
        {
            get { return document_; }
            set { document_ = value; RefreshData(); }
        }

        public bool AllowCloseButton { get { return buttonClose.Visible; } set { buttonClose.Visible = value; } }
        public bool AllowOpenButton { get { return buttonOpen.Visible; } set { buttonOpen.Visible = value; } }
        public bool AllowSaveButton { get { return buttonSave.Visible; } set { buttonSave.Visible = value; } }
        public bool AllowSaveXMLButton { get { return buttonSaveXML.Visible; } set { buttonSaveXML.Visible = value; } }
        public bool ShowButtonsArea { get { return panelButtons.Visible; } set { panelButtons.Visible = value; } }
        public bool ShowStatus { get { return labelStatus.Visible; } set { labelStatus.Visible = value; } }

        public void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            Document = document;
            textBoxName.ReadOnly = readOnly;
            textBoxDescription.ReadOnly = readOnly;
            // Read-only mode blocks saving and loading from XML. Saving to XML stays enabled,
            // since it only writes the document out.
            buttonSave.Enabled = !readOnly;
            buttonOpen.Enabled = !readOnly;
        }

        void RefreshData()
        {
            loading_ = true;
            // A null document, or a null field, shows as empty.
            textBoxName.Text = document_?.Name ?? string.Empty;
            textBoxDescription.Text = document_?.Description ?? string.Empty;
            labelStatus.Text = document_?.Status ?? string.Empty;
            loading_ = false;
        }

        void buttonSaveXML_Click(object sender, EventArgs e)
        {
            if (document_ == null) return;
            // The proposed file name is the document's type name, for example Invoice.xml for type
            // Invoice.
            using (var dialog = new SaveFileDialog { Filter = "XML|*.xml", FileName = document_.TypeName + ".xml" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    document_.SaveXML(dialog.FileName);
        }

        void buttonOpen_Click(object sender, EventArgs e)
        {
            if (document_ == null) return;
            using (var dialog = new OpenFileDialog { Filter = "XML|*.xml" })
                if (dialog.ShowDialog(this) == DialogResult.OK && document_.LoadXML(dialog.FileName))
                    RefreshData();
        }
    }
}
