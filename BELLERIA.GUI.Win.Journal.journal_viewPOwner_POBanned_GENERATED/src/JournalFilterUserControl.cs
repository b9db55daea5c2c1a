/*
 * Builds a scrollable panel holding one string field control and two row-reference field controls,
 * all in filter mode and at fixed positions. Init then binds each control to a new field object
 * and adds it to Field_controls. The filter form reads the three public controls directly to build
 * its conditions and walks Field_controls to restore saved presets, so Init must run before
 * either. A second Init call returns at once. DesignFilter opens a layout editor over the same
 * panel, passing it the given file name and icons.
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

namespace BELLERIA.GUI.Win.Journal.journal_viewPOwner_POBanned_GENERATED
{
    /// <summary>
    /// The filter panel of the journal: the field controls its filter form reads, on one panel.
    /// </summary>
    public class JournalFilterUserControl : LocalizableControlBase
    {
        private Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOwnerTypeRef;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOwnerPriorityRef;

        /// <summary>
        /// Stays empty until Init runs. The filter form resets and restores check boxes only
        /// through this list, so a control missing from it is never reset from a preset.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        public JournalFilterUserControl()
        {
            panelFilter = new Panel();
            fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            fieldControlOwnerTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            fieldControlOwnerPriorityRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            // The panel fills this control and scrolls, so fields moved beyond its visible area
            // stay reachable.
            panelFilter.Dock = DockStyle.Fill;
            panelFilter.AutoScroll = true;
            fieldControlName.FilterMode = true;
            fieldControlName.Name = "fieldControlName";
            // The controls stack at x=20 and y=20, 70 and 120, each 220 by 50, so each starts
            // where the previous one ends and they never overlap.
            fieldControlName.SetBounds(20, 20, 220, 50);
            panelFilter.Controls.Add(fieldControlName);
            fieldControlOwnerTypeRef.FilterMode = true;
            fieldControlOwnerTypeRef.Name = "fieldControlOwnerTypeRef";
            fieldControlOwnerTypeRef.SetBounds(20, 70, 220, 50);
            panelFilter.Controls.Add(fieldControlOwnerTypeRef);
            fieldControlOwnerPriorityRef.FilterMode = true;
            fieldControlOwnerPriorityRef.Name = "fieldControlOwnerPriorityRef";
            fieldControlOwnerPriorityRef.SetBounds(20, 120, 220, 50);
            panelFilter.Controls.Add(fieldControlOwnerPriorityRef);
            Controls.Add(panelFilter);
        }

        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // A non-empty list means Init has already run. Returning here stops the controls from
            // being bound twice and the list from holding duplicates.
            if (Field_controls.Count > 0) return;
            IDocumentManager dm = journalParametersContainer.DocumentManager;
            IField fieldName = new FieldString("Name", new object[] { string.Empty });
            fieldName.Caption = "Name";
            fieldControlName.ControlInit(journalParametersContainer.GUIManager, null, fieldName, false, dm, true, fieldName.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlName);
            // Each row field starts at Guid.Empty. The filter form treats Guid.Empty like no
            // selection and turns it into an equal-null condition.
            IField fieldOwnerTypeRef = new FieldRow("OwnerTypeRef", new object[] { Guid.Empty, dm, "", String.Empty, null });
            fieldOwnerTypeRef.Caption = "OwnerTypeRef";
            fieldControlOwnerTypeRef.ControlInit(journalParametersContainer.GUIManager, null, fieldOwnerTypeRef, false, dm, true, fieldOwnerTypeRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlOwnerTypeRef);
            IField fieldOwnerPriorityRef = new FieldRow("OwnerPriorityRef", new object[] { Guid.Empty, dm, "", String.Empty, null });
            fieldOwnerPriorityRef.Caption = "OwnerPriorityRef";
            fieldControlOwnerPriorityRef.ControlInit(journalParametersContainer.GUIManager, null, fieldOwnerPriorityRef, false, dm, true, fieldOwnerPriorityRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlOwnerPriorityRef);
        }

        /// <summary>
        /// The captions are the fields' own; nothing else to apply.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }

        /// <summary>
        /// The editor works on panelFilter itself, the panel that holds the three field controls.
        /// </summary>
        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            // When the panel is hidden, the layout editor is not opened at all.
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
