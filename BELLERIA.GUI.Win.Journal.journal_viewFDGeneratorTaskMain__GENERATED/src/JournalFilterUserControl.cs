/*
 * Builds the journal's filter panel and binds its field controls to filter fields. The constructor
 * stacks four filter-mode controls on a docked, auto-scrolling panel. Init then creates a field
 * definition for each control and binds the control to it through ControlInit, using the managers
 * from the parameters container. Init must run after construction and does its work only once.
 * DesignFilter hands the panel to the layout editor so the arrangement can be changed and saved to
 * a properties file.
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

namespace BELLERIA.GUI.Win.Journal.journal_viewFDGeneratorTaskMain__GENERATED
{
    /// <summary>
    /// The filter panel of the journal: the field controls its filter form reads, on one panel.
    /// </summary>
    public class JournalFilterUserControl : LocalizableControlBase
    {
        private Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreationDate;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreator;
        public BELLERIA.GUI.Win.StatusFilter.StatusFilterControl fieldControlDocument_StatusID;

        /// <summary>
        /// Filled by Init with the bound controls. Once it is non-empty, it also marks Init as
        /// done.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        public JournalFilterUserControl()
        {
            panelFilter = new Panel();
            fieldControlCreationDate = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            fieldControlCreator = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            fieldControlDocument_StatusID = new BELLERIA.GUI.Win.StatusFilter.StatusFilterControl();
            panelFilter.Dock = DockStyle.Fill;
            panelFilter.AutoScroll = true;
            fieldControlCreationDate.FilterMode = true;
            fieldControlCreationDate.Name = "fieldControlCreationDate";
            // Controls are stacked 50 pixels apart, which equals their height: y is 20, 70, 120
            // and 170, so neighbours touch but do not overlap. Each control is 220 wide.
            fieldControlCreationDate.SetBounds(20, 20, 220, 50);
            panelFilter.Controls.Add(fieldControlCreationDate);
            fieldControlName.FilterMode = true;
            fieldControlName.Name = "fieldControlName";
            fieldControlName.SetBounds(20, 70, 220, 50);
            panelFilter.Controls.Add(fieldControlName);
            fieldControlCreator.FilterMode = true;
            fieldControlCreator.Name = "fieldControlCreator";
            fieldControlCreator.SetBounds(20, 120, 220, 50);
            panelFilter.Controls.Add(fieldControlCreator);
            fieldControlDocument_StatusID.FilterMode = true;
            fieldControlDocument_StatusID.Name = "fieldControlDocument_StatusID";
            fieldControlDocument_StatusID.SetBounds(20, 170, 220, 50);
            panelFilter.Controls.Add(fieldControlDocument_StatusID);
            Controls.Add(panelFilter);
        }

        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // A repeated call returns at once, so the controls are not bound a second time and the
            // list gets no duplicate entries.
            if (Field_controls.Count > 0) return;
            IDocumentManager dm = journalParametersContainer.DocumentManager;
            // The date field starts with the time at which Init runs, not the time the control was
            // constructed.
            IField fieldCreationDate = new FieldDateTime("CreationDate", new object[] { DateTime.Now });
            fieldCreationDate.Caption = "CreationDate";
            fieldControlCreationDate.ControlInit(journalParametersContainer.GUIManager, null, fieldCreationDate, false, dm, true, fieldCreationDate.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCreationDate);
            // Each field's caption is its own name, which is why doLocalize has nothing further to
            // apply.
            IField fieldName = new FieldString("Name", new object[] { string.Empty });
            fieldName.Caption = "Name";
            fieldControlName.ControlInit(journalParametersContainer.GUIManager, null, fieldName, false, dm, true, fieldName.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlName);
            // The constructor array passes an empty Guid, the document manager and the
            // STDAcc_Account name to FieldRow.
            IField fieldCreator = new FieldRow("Creator", new object[] { Guid.Empty, dm, "STDAcc_Account", String.Empty, null });
            fieldCreator.Caption = "Creator";
            fieldControlCreator.ControlInit(journalParametersContainer.GUIManager, null, fieldCreator, false, dm, true, fieldCreator.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCreator);
            IField fieldDocument_StatusID = new FieldString("Document_StatusID", new object[] { string.Empty });
            fieldDocument_StatusID.Caption = "Document_StatusID";
            // Unlike the three controls above, the status control is bound here but not added to
            // Field_controls.
            fieldControlDocument_StatusID.ControlInit(journalParametersContainer.GUIManager, null, fieldDocument_StatusID, false, dm, true, fieldDocument_StatusID.Caption, null, string.Empty, string.Empty);
        }

        /// <summary>
        /// The captions are the fields' own; nothing else to apply.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }

        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            // A hidden panel is not opened for layout editing.
            if (!panelFilter.Visible) return;
            LayoutFormProviderProperties p = new LayoutFormProviderProperties();
            p.sourceControl = panelFilter;
            p.fileNameProperties = file_name;
            // Only the save button is hidden. The editor works on panelFilter itself, so its
            // changes apply to the live controls.
            p.buttonSaveAndCloseVisible = false;
            p.allIconList = icons;
            // An empty table passes no hand-operated controls to the editor.
            p.controlsHandOperated = new Hashtable();
            LayoutFormProvider.Edit(p);
        }
    }
}
