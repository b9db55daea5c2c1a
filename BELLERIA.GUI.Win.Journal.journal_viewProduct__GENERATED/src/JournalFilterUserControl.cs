/*
 * Holds the two string field controls, product name and role, that JournalFilterForm reads to
 * build its filter and to load and save presets. The constructor places both on an auto-scrolling
 * panel at fixed positions. Init binds each control to a new empty string field and lists it in
 * Field_controls, which the form walks when it restores a preset. DesignFilter hands the same
 * panel to the layout editor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewProduct__GENERATED
{
    /// <summary>
    /// The filter panel of the journal: the field controls its filter form reads, on one panel.
    /// </summary>
    public class JournalFilterUserControl : LocalizableControlBase
    {
        private Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlProductName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlRole;

        /// <summary>
        /// Filled only by Init, product name first and then role. Before Init it is empty, so a
        /// form that reads it earlier sees no fields.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        public JournalFilterUserControl()
        {
            panelFilter = new Panel();
            fieldControlProductName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            fieldControlRole = new BELLERIA.GUI.Win.Fields.FieldControlString();
            panelFilter.Dock = DockStyle.Fill;
            panelFilter.AutoScroll = true;
            fieldControlProductName.FilterMode = true;
            fieldControlProductName.Name = "fieldControlProductName";
            fieldControlProductName.SetBounds(20, 20, 220, 50);
            panelFilter.Controls.Add(fieldControlProductName);
            fieldControlRole.FilterMode = true;
            fieldControlRole.Name = "fieldControlRole";
            fieldControlRole.SetBounds(20, 70, 220, 50);
            panelFilter.Controls.Add(fieldControlRole);
            Controls.Add(panelFilter);
        }

        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // A non-empty list means Init has already run, so a second call neither rebinds the
            // controls nor adds them twice. The container must be non-null, because its members
            // are read at once.
            if (Field_controls.Count > 0) return;
            IDocumentManager dm = journalParametersContainer.DocumentManager;
            // Each field starts with an empty string value, and its caption is its own name.
            IField fieldProductName = new FieldString("ProductName", new object[] { string.Empty });
            fieldProductName.Caption = "ProductName";
            fieldControlProductName.ControlInit(journalParametersContainer.GUIManager, null, fieldProductName, false, dm, true, fieldProductName.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlProductName);
            IField fieldRole = new FieldString("Role", new object[] { string.Empty });
            fieldRole.Caption = "Role";
            fieldControlRole.ControlInit(journalParametersContainer.GUIManager, null, fieldRole, false, dm, true, fieldRole.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlRole);
        }

        /// <summary>
        /// The captions are the fields' own; nothing else to apply.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }

        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            // A hidden panel is skipped, so the editor never opens on it.
            if (!panelFilter.Visible) return;
            // The panel itself, with both controls, goes to the editor, and file_name names the
            // properties file it uses.
            LayoutFormProviderProperties p = new LayoutFormProviderProperties();
            p.sourceControl = panelFilter;
            p.fileNameProperties = file_name;
            p.buttonSaveAndCloseVisible = false;
            p.allIconList = icons;
            p.controlsHandOperated = new Hashtable();
            LayoutFormProvider.Edit(p);
        }
    }
}
