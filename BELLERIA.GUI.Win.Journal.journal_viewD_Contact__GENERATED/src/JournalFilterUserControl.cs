/*
 * Builds a scrolling panel that holds the journal's three filter criteria: two text fields and one
 * document reference, placed at fixed positions. The constructor creates and places the controls,
 * but Init must run before they can be used. Init binds each control to a new field and fills
 * Field_controls, which callers walk to tick, untick and refill criteria. DesignFilter opens the
 * layout editor on the same panel, so layout changes apply to these controls.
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

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Contact__GENERATED
{
    /// <summary>
    /// The filter panel of the journal: the field controls its filter form reads, on one panel.
    /// </summary>
    public class JournalFilterUserControl : LocalizableControlBase
    {
        private Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEmail;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlAccountRef;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCRM_ID;

        /// <summary>
        /// Empty until Init runs. Init then adds the controls in the order Email, AccountRef,
        /// CRM_ID, so any loop over this list before Init sees no controls.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        public JournalFilterUserControl()
        {
            panelFilter = new Panel();
            fieldControlEmail = new BELLERIA.GUI.Win.Fields.FieldControlString();
            fieldControlAccountRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            fieldControlCRM_ID = new BELLERIA.GUI.Win.Fields.FieldControlString();
            // Fill docking and AutoScroll let the panel scroll when a layout places controls
            // beyond its visible area.
            panelFilter.Dock = DockStyle.Fill;
            panelFilter.AutoScroll = true;
            fieldControlEmail.FilterMode = true;
            fieldControlEmail.Name = "fieldControlEmail";
            // Each control is 50 high and the tops are 20, 70 and 120, so the three controls stack
            // with no gap and no overlap.
            fieldControlEmail.SetBounds(20, 20, 220, 50);
            panelFilter.Controls.Add(fieldControlEmail);
            fieldControlAccountRef.FilterMode = true;
            fieldControlAccountRef.Name = "fieldControlAccountRef";
            fieldControlAccountRef.SetBounds(20, 70, 220, 50);
            panelFilter.Controls.Add(fieldControlAccountRef);
            fieldControlCRM_ID.FilterMode = true;
            fieldControlCRM_ID.Name = "fieldControlCRM_ID";
            fieldControlCRM_ID.SetBounds(20, 120, 220, 50);
            panelFilter.Controls.Add(fieldControlCRM_ID);
            Controls.Add(panelFilter);
        }

        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // The non-empty list acts as an init-once guard. A second call returns at once, so the
            // first container's GUIManager and DocumentManager stay bound and no control is added
            // twice.
            if (Field_controls.Count > 0) return;
            // On the first call the container must not be null, because its members are read here
            // without a check.
            IDocumentManager dm = journalParametersContainer.DocumentManager;
            IField fieldEmail = new FieldString("Email", new object[] { string.Empty });
            fieldEmail.Caption = "Email";
            fieldControlEmail.ControlInit(journalParametersContainer.GUIManager, null, fieldEmail, false, dm, true, fieldEmail.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlEmail);
            IField fieldAccountRef = new GalbeTec("AccountRef", new object[] { "D_Account", null, Guid.Empty });
            fieldAccountRef.Caption = "AccountRef";
            fieldControlAccountRef.ControlInit(journalParametersContainer.GUIManager, null, fieldAccountRef, false, dm, true, fieldAccountRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlAccountRef);
            IField fieldCRM_ID = new FieldString("CRM_ID", new object[] { string.Empty });
            fieldCRM_ID.Caption = "CRM_ID";
            fieldControlCRM_ID.ControlInit(journalParametersContainer.GUIManager, null, fieldCRM_ID, false, dm, true, fieldCRM_ID.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCRM_ID);
        }

        /// <summary>
        /// The captions are the fields' own; nothing else to apply.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }

        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            // A hidden panel opens no editor. The editor gets the settings file name and icons
            // exactly as passed in, with no check for a blank name.
            if (!panelFilter.Visible) return;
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
