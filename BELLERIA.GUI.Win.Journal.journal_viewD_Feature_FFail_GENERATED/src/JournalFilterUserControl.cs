/*
 * A Windows Forms user control that shows a scrolling panel of twenty-one field editors, all in
 * filter mode, binds each one to a business-layer field object and can restore a saved layout from
 * a file. The constructor builds the child controls and then localizes them. Init stores the
 * parameters container and runs InitFields, which builds each field, registers its control in
 * Field_controls and finally applies the settings file. That step reads SettingsFileName and
 * FieldHashTable, and both cache their results in private fields. DesignFilter opens the shared
 * layout editor on the same panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FFail_GENERATED {
    /// <summary>
    /// Control for Filter.
    /// </summary>
	public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase {
        /// <summary>
        /// InitializeComponent must run before Localize, because doLocalize applies resources to
        /// every field control and those fields are still null until InitializeComponent creates
        /// them.
        /// </summary>
        public JournalFilterUserControl() {
            InitializeComponent();
            // Localization
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Filter Setting File.
        /// </summary>
        public string SettingsFileName {
            // Before Init sets a container this returns an empty string. After that, a non-blank
            // cached name is returned as is. Otherwise the name is read from SettingsFilterFile on
            // the container cast to IFDBLLJournalParametersContainer, and a blank result is read
            // again on every call because it fails the whitespace test. The cast throws if the
            // container does not implement that interface.
            get {
                if (journalParametersContainer_ == null)
                    return string.Empty;
                else if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
                settingsFileName_ = ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile;
                return settingsFileName_;
            }
        }

        /// <summary>
        /// Set only by Init. InitFields and SettingsFileName both depend on it.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IFDFilter filter_ = null;
        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// InitFields fills this list in creation order. A non-empty list is what makes a second
        /// InitFields call return early.
        /// </summary>
        public System.Collections.Generic.List<IFieldControl> Field_controls = new System.Collections.Generic.List<IFieldControl>();
        /// <summary>
        /// Built on the first read of FieldHashTable and never rebuilt, so it reflects only the
        /// controls that were in Field_controls at that moment.
        /// </summary>
        private Hashtable fieldHashTable_ = null;
        private System.ComponentModel.IContainer components = null;
        public IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }

        /// <summary>
        /// Maps each control's Name to the control, for the settings writer to look controls up by
        /// name. Hashtable.Add throws on a duplicate name, and the cast throws for any entry that
        /// is not a FieldControlBase. If this is read before InitFields fills the list, an empty
        /// table is cached for good.
        /// </summary>
        public Hashtable FieldHashTable {
            get {
                if (fieldHashTable_ != null)
                    return fieldHashTable_;
                fieldHashTable_ = new Hashtable();
                foreach (IFieldControl fc in Field_controls) {
                    fieldHashTable_.Add(((Control)fc).Name, (FieldControlBase)fc);
                }
                return fieldHashTable_;
            }
        }

        /// <summary>
        /// Edit control layout
        /// </summary>
        public void DesignFilter(string file_name) {
            // Calls the two-argument overload with no icon list.
            DesignFilter(file_name, null);
        }

        /// <summary>
        /// Edit controls layout
        /// </summary>
        /// <param name="file_name">file name</param>
        /// <param name="icons">Icon list for edit</param>
        public void DesignFilter(string file_name, Dictionary<string, Icon> icons) {
            // Does nothing while the panel is hidden. Otherwise it passes the panel as the source,
            // the given file name and icons, a hidden save-and-close button and an empty
            // hand-operated table to LayoutFormProvider.Edit.
            Panel pn = panelFilter;
            if (pn.Visible) {
                bool buttonSaveAndCloseVisible = false;
                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties lp = new BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties();
                lp.sourceControl = pn;
                lp.fileNameProperties = file_name;
                lp.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;
                lp.allIconList = icons;
                lp.controlsHandOperated = new Hashtable();
                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(lp);
            }
        }

        /// <summary>
        /// The container is stored before InitFields runs because every step there reads it. A null
        /// container reaches InitFields and fails at its first member access.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer) {
            journalParametersContainer_ = journalParametersContainer;
            InitFields();
        }

        private void InitFields() {
            // This runs before the early-return guard, so repeated calls still cast the container
            // and read DocumentManager.
            BELLERIA.BLL.IDocumentManager documentManager = ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager;
            // Captions are read from this control's resources under keys of the form
            // "fieldControl<Name>.FieldCaption".
            var resources_journalfilterform = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
            // A second call leaves the existing controls alone and also skips reapplying the
            // settings file at the end.
            if (Field_controls != null && Field_controls.Count > 0)
                return;

            // Every block below follows the same order: create the field object, set its caption
            // from resources, clear ParentRow, call ControlInit with the GUI manager and document
            // manager, then append the control to Field_controls.
            var fieldFeatureName = new BELLERIA.BLL.Fields.FieldStringLocalized("FeatureName", new object[] { string.Empty });
            fieldFeatureName.Caption = resources_journalfilterform.GetString("fieldControlFeatureName.FieldCaption");
            fieldFeatureName.ParentRow = null;
            fieldControlFeatureName.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldFeatureName, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldFeatureName.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlFeatureName);

            var fieldProductID = new BELLERIA.BLL.Fields.GalbeTec("ProductID", new object[] { "Product", null, Guid.Empty });
            fieldProductID.Caption = resources_journalfilterform.GetString("fieldControlProductID.FieldCaption");
            fieldProductID.ParentRow = null;
            fieldControlProductID.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldProductID, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldProductID.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlProductID);

            // Each enum field gets its own DataTable from a separate
            // EnumeratorToDataTable("YesNo", false) call. The eight enum fields that follow repeat
            // this call.
            var fieldIsPublic = new BELLERIA.BLL.Fields.FieldEnum("IsPublic", new object[] { -1 });
            fieldIsPublic.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            fieldIsPublic.Caption = resources_journalfilterform.GetString("fieldControlIsPublic.FieldCaption");
            fieldIsPublic.ParentRow = null;
            fieldControlIsPublic.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldIsPublic, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldIsPublic.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsPublic);

            var fieldUserRef = new BELLERIA.BLL.Fields.GalbeTec("UserRef", new object[] { "User", null, Guid.Empty });
            fieldUserRef.Caption = resources_journalfilterform.GetString("fieldControlUserRef.FieldCaption");
            fieldUserRef.ParentRow = null;
            fieldControlUserRef.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldUserRef, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldUserRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUserRef);

            var fieldCreatedBy = new BELLERIA.BLL.Fields.GalbeTec("CreatedBy", new object[] { "User", null, Guid.Empty });
            fieldCreatedBy.Caption = resources_journalfilterform.GetString("fieldControlCreatedBy.FieldCaption");
            fieldCreatedBy.ParentRow = null;
            fieldControlCreatedBy.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldCreatedBy, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldCreatedBy.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCreatedBy);

            // The initial value is the clock time when InitFields runs, not when the filter is
            // later used.
            var fieldCreatedDT = new BELLERIA.BLL.Fields.FieldDateTime("CreatedDT", new object[] { DateTime.Now });
            fieldCreatedDT.Caption = resources_journalfilterform.GetString("fieldControlCreatedDT.FieldCaption");
            fieldCreatedDT.ParentRow = null;
            fieldControlCreatedDT.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldCreatedDT, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldCreatedDT.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCreatedDT);

            var fieldEditedByRef = new BELLERIA.BLL.Fields.GalbeTec("EditedByRef", new object[] { "User", null, Guid.Empty });
            fieldEditedByRef.Caption = resources_journalfilterform.GetString("fieldControlEditedByRef.FieldCaption");
            fieldEditedByRef.ParentRow = null;
            fieldControlEditedByRef.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldEditedByRef, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldEditedByRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlEditedByRef);

            var fieldEditedDT = new BELLERIA.BLL.Fields.FieldDateTime("EditedDT", new object[] { DateTime.Now });
            fieldEditedDT.Caption = resources_journalfilterform.GetString("fieldControlEditedDT.FieldCaption");
            fieldEditedDT.ParentRow = null;
            fieldControlEditedDT.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldEditedDT, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldEditedDT.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlEditedDT);

            var fieldColorID = new BELLERIA.BLL.Fields.FieldString("ColorID", new object[] { string.Empty });
            fieldColorID.Caption = resources_journalfilterform.GetString("fieldControlColorID.FieldCaption");
            fieldColorID.ParentRow = null;
            fieldControlColorID.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldColorID, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldColorID.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlColorID);

            // Unlike the other fields, this row field receives the document manager and the
            // "SprintPriorityDict" name in its constructor arguments.
            var fieldPriorityRef = new BELLERIA.BLL.Fields.FieldRow("PriorityRef", new object[] { Guid.Empty, documentManager, "SprintPriorityDict", string.Empty, null });
            fieldPriorityRef.Caption = resources_journalfilterform.GetString("fieldControlPriorityRef.FieldCaption");
            fieldPriorityRef.ParentRow = null;
            fieldControlPriorityRef.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldPriorityRef, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldPriorityRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlPriorityRef);

            var fieldEstimation = new BELLERIA.BLL.Fields.FieldInt("Estimation", new object[] { 0 });
            fieldEstimation.Caption = resources_journalfilterform.GetString("fieldControlEstimation.FieldCaption");
            fieldEstimation.ParentRow = null;
            fieldControlEstimation.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldEstimation, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldEstimation.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlEstimation);

            var fieldAssignetToRef = new BELLERIA.BLL.Fields.GalbeTec("AssignetToRef", new object[] { "User", null, Guid.Empty });
            fieldAssignetToRef.Caption = resources_journalfilterform.GetString("fieldControlAssignetToRef.FieldCaption");
            fieldAssignetToRef.ParentRow = null;
            fieldControlAssignetToRef.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldAssignetToRef, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldAssignetToRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlAssignetToRef);

            var fieldSurveySent = new BELLERIA.BLL.Fields.FieldEnum("SurveySent", new object[] { -1 });
            fieldSurveySent.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            fieldSurveySent.Caption = resources_journalfilterform.GetString("fieldControlSurveySent.FieldCaption");
            fieldSurveySent.ParentRow = null;
            fieldControlSurveySent.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldSurveySent, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldSurveySent.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlSurveySent);

            var fieldUXValidated = new BELLERIA.BLL.Fields.FieldEnum("UXValidated", new object[] { -1 });
            fieldUXValidated.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            fieldUXValidated.Caption = resources_journalfilterform.GetString("fieldControlUXValidated.FieldCaption");
            fieldUXValidated.ParentRow = null;
            fieldControlUXValidated.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldUXValidated, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldUXValidated.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUXValidated);

            var fieldUIReady = new BELLERIA.BLL.Fields.FieldEnum("UIReady", new object[] { -1 });
            fieldUIReady.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            fieldUIReady.Caption = resources_journalfilterform.GetString("fieldControlUIReady.FieldCaption");
            fieldUIReady.ParentRow = null;
            fieldControlUIReady.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldUIReady, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldUIReady.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUIReady);

            var fieldReleaseNotes = new BELLERIA.BLL.Fields.FieldEnum("ReleaseNotes", new object[] { -1 });
            fieldReleaseNotes.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            fieldReleaseNotes.Caption = resources_journalfilterform.GetString("fieldControlReleaseNotes.FieldCaption");
            fieldReleaseNotes.ParentRow = null;
            fieldControlReleaseNotes.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldReleaseNotes, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldReleaseNotes.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlReleaseNotes);

            var fieldBlogPost = new BELLERIA.BLL.Fields.FieldEnum("BlogPost", new object[] { -1 });
            fieldBlogPost.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            fieldBlogPost.Caption = resources_journalfilterform.GetString("fieldControlBlogPost.FieldCaption");
            fieldBlogPost.ParentRow = null;
            fieldControlBlogPost.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldBlogPost, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldBlogPost.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlBlogPost);

            // This local builds the "DocumentationUpdated" field and is bound to
            // fieldControlDocumentationUpdated, using the same resource key pattern as the others.
            var galbeTecationUpdated = new BELLERIA.BLL.Fields.FieldEnum("DocumentationUpdated", new object[] { -1 });
            galbeTecationUpdated.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            galbeTecationUpdated.Caption = resources_journalfilterform.GetString("fieldControlDocumentationUpdated.FieldCaption");
            galbeTecationUpdated.ParentRow = null;
            fieldControlDocumentationUpdated.ControlInit(journalParametersContainer_.GUIManager, null
                , galbeTecationUpdated, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, galbeTecationUpdated.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlDocumentationUpdated);

            var fieldSalesTeamTraining = new BELLERIA.BLL.Fields.FieldEnum("SalesTeamTraining", new object[] { -1 });
            fieldSalesTeamTraining.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            fieldSalesTeamTraining.Caption = resources_journalfilterform.GetString("fieldControlSalesTeamTraining.FieldCaption");
            fieldSalesTeamTraining.ParentRow = null;
            fieldControlSalesTeamTraining.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldSalesTeamTraining, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldSalesTeamTraining.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlSalesTeamTraining);

            var fieldWebinarScheduled = new BELLERIA.BLL.Fields.FieldEnum("WebinarScheduled", new object[] { -1 });
            fieldWebinarScheduled.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            fieldWebinarScheduled.Caption = resources_journalfilterform.GetString("fieldControlWebinarScheduled.FieldCaption");
            fieldWebinarScheduled.ParentRow = null;
            fieldControlWebinarScheduled.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldWebinarScheduled, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldWebinarScheduled.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlWebinarScheduled);

            var fieldSocialMediaUpdateReady = new BELLERIA.BLL.Fields.FieldEnum("SocialMediaUpdateReady", new object[] { -1 });
            fieldSocialMediaUpdateReady.DataTable = documentManager.EnumeratorToDataTable("YesNo", false);
            fieldSocialMediaUpdateReady.Caption = resources_journalfilterform.GetString("fieldControlSocialMediaUpdateReady.FieldCaption");
            fieldSocialMediaUpdateReady.ParentRow = null;
            fieldControlSocialMediaUpdateReady.ControlInit(journalParametersContainer_.GUIManager, null
                , fieldSocialMediaUpdateReady, false, ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldSocialMediaUpdateReady.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlSocialMediaUpdateReady);

            // This must come after all twenty-one controls are added. The settings write reads
            // FieldHashTable, which caches on first use, so calling it earlier would fix a partial
            // name map in place.
            FormSettingsSetFromFile(SettingsFileName);
        }

		/// <summary>
		/// Returns true only when the file exists, its text loads into a non-null settings
		/// collection and the write to the panel completes. Any exception during read, parse or
		/// write is swallowed and gives false. A null or empty name fails File.Exists and also
		/// gives false.
		/// </summary>
		private bool FormSettingsSetFromFile(string fileName) {
			var ret = false;
			if (System.IO.File.Exists(fileName)) {
				try {
					string inputData = System.IO.File.ReadAllText(fileName);
					var cs = ControlSettingsCollection.LoadSettings(inputData);
					if (cs != null) {
						// The loaded collection is passed to its own write method along with the
						// panel and the name-to-control map, so saved settings are matched to
						// controls by Name.
						cs.ControlSettingsCollectionWrite(cs, this.panelFilter, this.FieldHashTable);
						ret = true;
					}
				} catch { }
			}
			return ret;
		}

        /// <summary>
        /// Reached from the constructor through Localize. Nothing is applied unless
        /// LocalizeInterface is set. "$this" is applied first, then each field control under a key
        /// equal to its Name, so renaming a control also needs its resource keys renamed.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters) {
            if(localizeParameters.LocalizeInterface) {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FFail_GENERATED.JournalFilterUserControl));
                resources.ApplyResources(this, "$this");

				resources.ApplyResources(this.fieldControlFeatureName, "fieldControlFeatureName");
				resources.ApplyResources(this.fieldControlProductID, "fieldControlProductID");
				resources.ApplyResources(this.fieldControlIsPublic, "fieldControlIsPublic");
				resources.ApplyResources(this.fieldControlUserRef, "fieldControlUserRef");
				resources.ApplyResources(this.fieldControlCreatedBy, "fieldControlCreatedBy");
				resources.ApplyResources(this.fieldControlCreatedDT, "fieldControlCreatedDT");
				resources.ApplyResources(this.fieldControlEditedByRef, "fieldControlEditedByRef");
				resources.ApplyResources(this.fieldControlEditedDT, "fieldControlEditedDT");
				resources.ApplyResources(this.fieldControlColorID, "fieldControlColorID");
				resources.ApplyResources(this.fieldControlPriorityRef, "fieldControlPriorityRef");
				resources.ApplyResources(this.fieldControlEstimation, "fieldControlEstimation");
				resources.ApplyResources(this.fieldControlAssignetToRef, "fieldControlAssignetToRef");
				resources.ApplyResources(this.fieldControlSurveySent, "fieldControlSurveySent");
				resources.ApplyResources(this.fieldControlUXValidated, "fieldControlUXValidated");
				resources.ApplyResources(this.fieldControlUIReady, "fieldControlUIReady");
				resources.ApplyResources(this.fieldControlReleaseNotes, "fieldControlReleaseNotes");
				resources.ApplyResources(this.fieldControlBlogPost, "fieldControlBlogPost");
				resources.ApplyResources(this.fieldControlDocumentationUpdated, "fieldControlDocumentationUpdated");
				resources.ApplyResources(this.fieldControlSalesTeamTraining, "fieldControlSalesTeamTraining");
				resources.ApplyResources(this.fieldControlWebinarScheduled, "fieldControlWebinarScheduled");
				resources.ApplyResources(this.fieldControlSocialMediaUpdateReady, "fieldControlSocialMediaUpdateReady");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
            // base.Dispose runs whether or not disposing is true, so the inherited cleanup always
            // happens.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All controls are created first. Layout is then suspended while the panel and its
        /// children are configured, and resumed at the end without forcing an immediate layout
        /// pass. Each field control gets AllowNull, FilterMode, a 220 by 50 size and TabIndex 0,
        /// and the controls are stacked at x = 20 with y stepping by 50. For example, the last
        /// control sits at 20 + 20 × 50 = 1020 and ends at 1070, far below the 438-pixel client
        /// height, so the docked panel's AutoScroll provides a scrollbar.
        /// </summary>
        private void InitializeComponent() {
			this.panelFilter = new System.Windows.Forms.Panel();
			this.fieldControlFeatureName = new BELLERIA.GUI.Win.Fields.FieldControlString();
			this.fieldControlProductID = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
			this.fieldControlIsPublic = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlUserRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
			this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
			this.fieldControlEditedByRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
			this.fieldControlEditedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
			this.fieldControlColorID = new BELLERIA.GUI.Win.Fields.FieldControlString();
			this.fieldControlPriorityRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
			this.fieldControlEstimation = new BELLERIA.GUI.Win.Fields.FieldControlInt();
			this.fieldControlAssignetToRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
			this.fieldControlSurveySent = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlUXValidated = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlUIReady = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlReleaseNotes = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlBlogPost = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlDocumentationUpdated = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlSalesTeamTraining = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlWebinarScheduled = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlSocialMediaUpdateReady = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.panelFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelFilter
			// 
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFilter.Location = new System.Drawing.Point(0, 0);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(623, 372);
			this.panelFilter.TabIndex = 1;
			// 
			// panelFilter
			// 
			this.panelFilter.AutoScroll = true;
			this.panelFilter.Controls.Add(this.fieldControlFeatureName);
			this.panelFilter.Controls.Add(this.fieldControlProductID);
			this.panelFilter.Controls.Add(this.fieldControlIsPublic);
			this.panelFilter.Controls.Add(this.fieldControlUserRef);
			this.panelFilter.Controls.Add(this.fieldControlCreatedBy);
			this.panelFilter.Controls.Add(this.fieldControlCreatedDT);
			this.panelFilter.Controls.Add(this.fieldControlEditedByRef);
			this.panelFilter.Controls.Add(this.fieldControlEditedDT);
			this.panelFilter.Controls.Add(this.fieldControlColorID);
			this.panelFilter.Controls.Add(this.fieldControlPriorityRef);
			this.panelFilter.Controls.Add(this.fieldControlEstimation);
			this.panelFilter.Controls.Add(this.fieldControlAssignetToRef);
			this.panelFilter.Controls.Add(this.fieldControlSurveySent);
			this.panelFilter.Controls.Add(this.fieldControlUXValidated);
			this.panelFilter.Controls.Add(this.fieldControlUIReady);
			this.panelFilter.Controls.Add(this.fieldControlReleaseNotes);
			this.panelFilter.Controls.Add(this.fieldControlBlogPost);
			this.panelFilter.Controls.Add(this.fieldControlDocumentationUpdated);
			this.panelFilter.Controls.Add(this.fieldControlSalesTeamTraining);
			this.panelFilter.Controls.Add(this.fieldControlWebinarScheduled);
			this.panelFilter.Controls.Add(this.fieldControlSocialMediaUpdateReady);
			this.panelFilter.Name = "panelFilter";
			this.fieldControlFeatureName.AllowNull = true;
			this.fieldControlFeatureName.IsFieldReadOnly = false;
			this.fieldControlFeatureName.FilterMode = true;
			this.fieldControlFeatureName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlFeatureName.Name = "fieldControlFeatureName";
			this.fieldControlFeatureName.Size = new System.Drawing.Size(220, 50);
			this.fieldControlFeatureName.TabIndex = 0;
			this.fieldControlProductID.AllowNull = true;
			this.fieldControlProductID.IsFieldReadOnly = false;
			this.fieldControlProductID.FilterMode = true;
			this.fieldControlProductID.Location = new System.Drawing.Point(20, 70);
			this.fieldControlProductID.Name = "fieldControlProductID";
			this.fieldControlProductID.Size = new System.Drawing.Size(220, 50);
			this.fieldControlProductID.TabIndex = 0;
			this.fieldControlIsPublic.AllowNull = true;
			this.fieldControlIsPublic.IsFieldReadOnly = false;
			this.fieldControlIsPublic.FilterMode = true;
			this.fieldControlIsPublic.Location = new System.Drawing.Point(20, 120);
			this.fieldControlIsPublic.Name = "fieldControlIsPublic";
			this.fieldControlIsPublic.Size = new System.Drawing.Size(220, 50);
			this.fieldControlIsPublic.TabIndex = 0;
			this.fieldControlUserRef.AllowNull = true;
			this.fieldControlUserRef.IsFieldReadOnly = false;
			this.fieldControlUserRef.FilterMode = true;
			this.fieldControlUserRef.Location = new System.Drawing.Point(20, 170);
			this.fieldControlUserRef.Name = "fieldControlUserRef";
			this.fieldControlUserRef.Size = new System.Drawing.Size(220, 50);
			this.fieldControlUserRef.TabIndex = 0;
			this.fieldControlCreatedBy.AllowNull = true;
			this.fieldControlCreatedBy.IsFieldReadOnly = false;
			this.fieldControlCreatedBy.FilterMode = true;
			this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 220);
			this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
			this.fieldControlCreatedBy.Size = new System.Drawing.Size(220, 50);
			this.fieldControlCreatedBy.TabIndex = 0;
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.FilterMode = true;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 270);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(220, 50);
			this.fieldControlCreatedDT.TabIndex = 0;
			this.fieldControlEditedByRef.AllowNull = true;
			this.fieldControlEditedByRef.IsFieldReadOnly = false;
			this.fieldControlEditedByRef.FilterMode = true;
			this.fieldControlEditedByRef.Location = new System.Drawing.Point(20, 320);
			this.fieldControlEditedByRef.Name = "fieldControlEditedByRef";
			this.fieldControlEditedByRef.Size = new System.Drawing.Size(220, 50);
			this.fieldControlEditedByRef.TabIndex = 0;
			this.fieldControlEditedDT.AllowNull = true;
			this.fieldControlEditedDT.IsFieldReadOnly = false;
			this.fieldControlEditedDT.FilterMode = true;
			this.fieldControlEditedDT.Location = new System.Drawing.Point(20, 370);
			this.fieldControlEditedDT.Name = "fieldControlEditedDT";
			this.fieldControlEditedDT.Size = new System.Drawing.Size(220, 50);
			this.fieldControlEditedDT.TabIndex = 0;
			this.fieldControlColorID.AllowNull = true;
			this.fieldControlColorID.IsFieldReadOnly = false;
			this.fieldControlColorID.FilterMode = true;
			this.fieldControlColorID.Location = new System.Drawing.Point(20, 420);
			this.fieldControlColorID.Name = "fieldControlColorID";
			this.fieldControlColorID.Size = new System.Drawing.Size(220, 50);
			this.fieldControlColorID.TabIndex = 0;
			this.fieldControlPriorityRef.AllowNull = true;
			this.fieldControlPriorityRef.IsFieldReadOnly = false;
			this.fieldControlPriorityRef.FilterMode = true;
			this.fieldControlPriorityRef.Location = new System.Drawing.Point(20, 470);
			this.fieldControlPriorityRef.Name = "fieldControlPriorityRef";
			this.fieldControlPriorityRef.Size = new System.Drawing.Size(220, 50);
			this.fieldControlPriorityRef.TabIndex = 0;
			this.fieldControlEstimation.AllowNull = true;
			this.fieldControlEstimation.IsFieldReadOnly = false;
			this.fieldControlEstimation.FilterMode = true;
			this.fieldControlEstimation.Location = new System.Drawing.Point(20, 520);
			this.fieldControlEstimation.Name = "fieldControlEstimation";
			this.fieldControlEstimation.Size = new System.Drawing.Size(220, 50);
			this.fieldControlEstimation.TabIndex = 0;
			this.fieldControlAssignetToRef.AllowNull = true;
			this.fieldControlAssignetToRef.IsFieldReadOnly = false;
			this.fieldControlAssignetToRef.FilterMode = true;
			this.fieldControlAssignetToRef.Location = new System.Drawing.Point(20, 570);
			this.fieldControlAssignetToRef.Name = "fieldControlAssignetToRef";
			this.fieldControlAssignetToRef.Size = new System.Drawing.Size(220, 50);
			this.fieldControlAssignetToRef.TabIndex = 0;
			this.fieldControlSurveySent.AllowNull = true;
			this.fieldControlSurveySent.IsFieldReadOnly = false;
			this.fieldControlSurveySent.FilterMode = true;
			this.fieldControlSurveySent.Location = new System.Drawing.Point(20, 620);
			this.fieldControlSurveySent.Name = "fieldControlSurveySent";
			this.fieldControlSurveySent.Size = new System.Drawing.Size(220, 50);
			this.fieldControlSurveySent.TabIndex = 0;
			this.fieldControlUXValidated.AllowNull = true;
			this.fieldControlUXValidated.IsFieldReadOnly = false;
			this.fieldControlUXValidated.FilterMode = true;
			this.fieldControlUXValidated.Location = new System.Drawing.Point(20, 670);
			this.fieldControlUXValidated.Name = "fieldControlUXValidated";
			this.fieldControlUXValidated.Size = new System.Drawing.Size(220, 50);
			this.fieldControlUXValidated.TabIndex = 0;
			this.fieldControlUIReady.AllowNull = true;
			this.fieldControlUIReady.IsFieldReadOnly = false;
			this.fieldControlUIReady.FilterMode = true;
			this.fieldControlUIReady.Location = new System.Drawing.Point(20, 720);
			this.fieldControlUIReady.Name = "fieldControlUIReady";
			this.fieldControlUIReady.Size = new System.Drawing.Size(220, 50);
			this.fieldControlUIReady.TabIndex = 0;
			this.fieldControlReleaseNotes.AllowNull = true;
			this.fieldControlReleaseNotes.IsFieldReadOnly = false;
			this.fieldControlReleaseNotes.FilterMode = true;
			this.fieldControlReleaseNotes.Location = new System.Drawing.Point(20, 770);
			this.fieldControlReleaseNotes.Name = "fieldControlReleaseNotes";
			this.fieldControlReleaseNotes.Size = new System.Drawing.Size(220, 50);
			this.fieldControlReleaseNotes.TabIndex = 0;
			this.fieldControlBlogPost.AllowNull = true;
			this.fieldControlBlogPost.IsFieldReadOnly = false;
			this.fieldControlBlogPost.FilterMode = true;
			this.fieldControlBlogPost.Location = new System.Drawing.Point(20, 820);
			this.fieldControlBlogPost.Name = "fieldControlBlogPost";
			this.fieldControlBlogPost.Size = new System.Drawing.Size(220, 50);
			this.fieldControlBlogPost.TabIndex = 0;
			this.fieldControlDocumentationUpdated.AllowNull = true;
			this.fieldControlDocumentationUpdated.IsFieldReadOnly = false;
			this.fieldControlDocumentationUpdated.FilterMode = true;
			this.fieldControlDocumentationUpdated.Location = new System.Drawing.Point(20, 870);
			this.fieldControlDocumentationUpdated.Name = "fieldControlDocumentationUpdated";
			this.fieldControlDocumentationUpdated.Size = new System.Drawing.Size(220, 50);
			this.fieldControlDocumentationUpdated.TabIndex = 0;
			this.fieldControlSalesTeamTraining.AllowNull = true;
			this.fieldControlSalesTeamTraining.IsFieldReadOnly = false;
			this.fieldControlSalesTeamTraining.FilterMode = true;
			this.fieldControlSalesTeamTraining.Location = new System.Drawing.Point(20, 920);
			this.fieldControlSalesTeamTraining.Name = "fieldControlSalesTeamTraining";
			this.fieldControlSalesTeamTraining.Size = new System.Drawing.Size(220, 50);
			this.fieldControlSalesTeamTraining.TabIndex = 0;
			this.fieldControlWebinarScheduled.AllowNull = true;
			this.fieldControlWebinarScheduled.IsFieldReadOnly = false;
			this.fieldControlWebinarScheduled.FilterMode = true;
			this.fieldControlWebinarScheduled.Location = new System.Drawing.Point(20, 970);
			this.fieldControlWebinarScheduled.Name = "fieldControlWebinarScheduled";
			this.fieldControlWebinarScheduled.Size = new System.Drawing.Size(220, 50);
			this.fieldControlWebinarScheduled.TabIndex = 0;
			this.fieldControlSocialMediaUpdateReady.AllowNull = true;
			this.fieldControlSocialMediaUpdateReady.IsFieldReadOnly = false;
			this.fieldControlSocialMediaUpdateReady.FilterMode = true;
			this.fieldControlSocialMediaUpdateReady.Location = new System.Drawing.Point(20, 1020);
			this.fieldControlSocialMediaUpdateReady.Name = "fieldControlSocialMediaUpdateReady";
			this.fieldControlSocialMediaUpdateReady.Size = new System.Drawing.Size(220, 50);
			this.fieldControlSocialMediaUpdateReady.TabIndex = 0;
			// 
			// JournalFilterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(623, 438);
			this.Controls.Add(this.panelFilter);
			this.Name = "JournalFilterForm";
			this.panelFilter.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The single container that DesignFilter edits and that saved settings are written into.
		/// It fills the control through DockStyle.Fill.
		/// </summary>
		private System.Windows.Forms.Panel panelFilter;
		/// <summary>
		/// These public controls are bound by InitFields and localized by doLocalize. Their Name
		/// values are the keys in FieldHashTable and in the saved settings.
		/// </summary>
		public FieldControlString fieldControlFeatureName;
		public FieldControlDocument fieldControlProductID;
		public FieldControlEnum fieldControlIsPublic;
		public FieldControlDocument fieldControlUserRef;
		public FieldControlDocument fieldControlCreatedBy;
		public FieldControlDateTime fieldControlCreatedDT;
		public FieldControlDocument fieldControlEditedByRef;
		public FieldControlDateTime fieldControlEditedDT;
		public FieldControlString fieldControlColorID;
		public FieldControlRow fieldControlPriorityRef;
		public FieldControlInt fieldControlEstimation;
		public FieldControlDocument fieldControlAssignetToRef;
		public FieldControlEnum fieldControlSurveySent;
		public FieldControlEnum fieldControlUXValidated;
		public FieldControlEnum fieldControlUIReady;
		public FieldControlEnum fieldControlReleaseNotes;
		public FieldControlEnum fieldControlBlogPost;
		public FieldControlEnum fieldControlDocumentationUpdated;
		public FieldControlEnum fieldControlSalesTeamTraining;
		public FieldControlEnum fieldControlWebinarScheduled;
		public FieldControlEnum fieldControlSocialMediaUpdateReady;
	}
}
