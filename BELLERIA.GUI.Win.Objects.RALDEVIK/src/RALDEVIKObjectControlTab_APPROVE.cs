/*
 * Shows one RALDEVIK document in APPROVE mode as a tab control, with one tab per part collection
 * and a toolbar of document commands. Init reads the workplace rights first. It then initialises
 * the base, registers the allowed parts and fields, loads document actions by assembly and type
 * name, initialises each tab control and raises the open event last. The toolbar keeps a fixed
 * prefix counted by toolStripItemsCount; row and row-collection actions are appended on selection
 * and trimmed back by clearToolTip. Subscription calls go to event_processor, and the IViewsInfo
 * members build caption dictionaries from the RALDEVIKObjectControlTab resources.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using System.ComponentModel;
using BELLERIA.BLL.Document.Events;
using System.Drawing;
using BELLERIA.BLL.Objects.RALDEVIK;
using System.Diagnostics;
using Microsoft.Reporting.WinForms;
using System.IO;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK {
    public partial class RALDEVIKObjectControlTab_APPROVE : DocumentControlBase
        , IObjectUISubscriber, IControlLocalizable, IViewsInfo { 

        /// <summary>
        /// Typed view of the document, set in Init only after the type check passes, so it stays
        /// null when Init returns early. The report and export handlers cast it and call LoadAll on
        /// it, so they depend on Init having run to the end.
        /// </summary>
        private global::BELLERIA.BLL.Objects.RALDEVIK.Document document_typed;

        public bool TabbedStyle { get; set; }

        /// <summary>
        /// The getter only passes the base value through. The setter stores the value in the base
        /// first and then calls LoadDocument, so every assignment also triggers that load and not
        /// only a change of reference.
        /// </summary>
        public override IDocument Document {
            get {
                return base.Document;
            }
            set {
                base.Document = value;
                LoadDocument();
            }
        }

        /// <summary>
        /// Chains to the manager constructor with null, so GUIObjectManager_ starts out null when
        /// this constructor is used.
        /// </summary>
        public RALDEVIKObjectControlTab_APPROVE() : this(null) {
        }

        /// <summary>
        /// The resources of RALDEVIKObjectControlTab supply the column captions for the
        /// IViewsInfo members.
        /// </summary>
        private ComponentResourceManager resources_local = new ComponentResourceManager(typeof(RALDEVIKObjectControlTab));
        /// <summary>
        /// clearToolTip removes toolbar items from the end until the strip holds exactly this many.
        /// Init adds one for each document action it loads, hidden or not, and adds 2 for its two
        /// separators. With all four actions found the value becomes 11 + 4 + 2 = 17, and only
        /// items appended after those 17 are trimmed.
        /// </summary>
        protected int toolStripItemsCount = 11;
        /// <summary>
        /// Rights of the current workplace for this document, read in Init. While it is null, Init
        /// does not force closing or read-only and AlignButtons changes no button state.
        /// </summary>
        private IDocumentAllows current_wp_allows = null;
        /// <summary>
        /// Re-entrance guards for the seven tab Enter handlers, one per tab. A flag is true only
        /// while its handler body runs, so a call for the same tab made from inside that body, for
        /// example while ShowData runs, skips the body.
        /// </summary>
        private bool in_tabPageRALDEVIK_INFO_Enter = false;
        private bool in_tabPageRALDEVIK_DATA_Enter = false;
        private bool in_tabPageRALDEVIK_Approver_Enter = false;
        private bool in_tabPageRALDEVIK_COMMENTS_Enter = false;
        private bool in_tabPageRALDEVIK_LINKED_Enter = false;
        private bool in_tabPageRALDEVIK_SCAN_Enter = false;
        private bool in_tabPageRALDEVIK_MLOG_Enter = false;
        /// <summary>
        /// Receives every SubScribe and UnSubScribe call of this control. Init calls
        /// initEventProcessor before SubScribe_Document, because the subscription is forwarded
        /// straight to this object.
        /// </summary>
        protected RALDEVIKUIEvents event_processor = new RALDEVIKUIEvents();

        /// <summary>
        /// Sets the manager and the "APPROVE" mode before InitializeComponent builds the child
        /// controls. Outside design mode each of the seven tab controls gets the same
        /// language-change handler, so a language change raised in any tab re-localizes this whole
        /// control and is passed on to its listeners.
        /// </summary>
        public RALDEVIKObjectControlTab_APPROVE(GUIObjectManager manager) {
            GUIObjectManager_ = manager;
            Mode = "APPROVE";
            InitializeComponent();
            if (!DesignMode) {
                control_RALDEVIK_INFO.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_RALDEVIK_DATA.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_RALDEVIK_Approver.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_RALDEVIK_COMMENTS.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_RALDEVIK_LINKED.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_RALDEVIK_SCAN.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                control_RALDEVIK_MLOG.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
                setIcons();
            }
        }

        /// <summary>
        /// Replaces the close button image with the "CloseIcon" entry of the workplace icons. Each
        /// link of the chain is checked for null, and a missing icon leaves the existing image in
        /// place.
        /// </summary>
        private void setIcons() {
            if (GUIManager != null && GUIManager.WorkPlace != null && GUIManager.WorkPlace.ActiveIcons != null) {
                Icon closeIcon = GUIManager.WorkPlace.ActiveIcons["CloseIcon"];
                if (closeIcon != null) {
                    toolStripButtonClose.Image = closeIcon.ToBitmap();
                }
            }
        }

        /// <summary>
        /// Localizes this control with the parameters from the child, then re-raises the change
        /// with this control as sender, so outside listeners see the document control rather than
        /// the tab that changed.
        /// </summary>
        private void control_OnLanguageChanged(object sender, LanguageChangedArgument e) {
            ((IControlLocalizable)this).Localize(e.LocalizeParameters);
            (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }

        /// <summary>
        /// Hooked in Init only when the control already sits in a form at that point; it raises the
        /// close event once the hosting form has closed.
        /// </summary>
        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e) {
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// Lets before-close listeners veto closing the hosting form by copying their Cancel flag
        /// onto the form's closing event.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e) {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(args);
            e.Cancel = args.Cancel;
        }

        /// <summary>
        /// Can only turn buttons off: each state is ANDed with a right, so a button already
        /// disabled stays disabled and none is ever enabled here. Delete needs AllowDelete, report
        /// and the three exports need AllowRead, property needs AllowWrite, secure needs
        /// AllowPermissionChange and the status control needs AllowStatusChange.
        /// </summary>
        protected void AlignButtons() {
            if (current_wp_allows != null) {
                toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
                toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
                toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
                toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
                documentStatusControlRALDEVIK.Enabled = documentStatusControlRALDEVIK.Enabled && current_wp_allows.AllowStatusChange;
            }
        }

        /// <summary>
        /// Forwards with readOnly set to true, so this overload always opens the document
        /// read-only; the rights check in the three-argument Init can only keep it that way.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document) {
            Init(guiManager, document, true);
        }

        /// <summary>
        /// Pairs each lower-case icon key with its toolbar button. A button changes image only when
        /// the key exists in the workplace icons and its icon is not null, so missing entries keep
        /// the images already on the buttons. Only these eight buttons are touched.
        /// </summary>
        private void setIcons(IGUIManager guiManager) {
            if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null) {
                List<KeyValuePair<string, ToolStripButton>> buttons = new List<KeyValuePair<string, ToolStripButton>>();
                buttons.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));
                buttons.Add(new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
                buttons.Add(new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
                buttons.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
                buttons.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
                buttons.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
                buttons.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
                buttons.Add(new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));
                foreach (KeyValuePair<string, ToolStripButton> pair in buttons) {
                    if (guiManager.WorkPlace.ActiveIcons.ContainsKey(pair.Key)) {
                        Icon icon = guiManager.WorkPlace.ActiveIcons[pair.Key];
                        if (icon != null) {
                            pair.Value.Image = icon.ToBitmap();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters here. Rights are read before base.Init, so a document the workplace cannot
        /// read never reaches base.Init. A missing write right forces readOnly before it is passed
        /// on. A document that is not an RALDEVIK Document leaves initialized_ false and stops
        /// right after base.Init.
        /// </summary>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly) {
            // Icons are applied before any rights check, so the buttons get their images even when
            // Init returns early.
            setIcons(guiManager);
            // Without a workplace current_wp_allows keeps its previous value, which is null on the
            // first Init.
            if (guiManager.WorkPlace != null)
                current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);
            // A document the workplace may not read is closed at once. Init returns before
            // base.Init, so no part, action or event hook is set up for it.
            if (current_wp_allows != null && !current_wp_allows.AllowRead) {
                Rise_OnClose(new DocumentArgs(document));
                // It removes itself from its parent, if it has one.
                Parent?.Controls.Remove(this);
                return;
            }
            // Rights can only tighten this flag: a missing write right turns false into true, and
            // nothing here turns true back into false.
            if (current_wp_allows != null && !current_wp_allows.AllowWrite) {
                readOnly = true;
            }
            base.Init(guiManager, document, readOnly);
            // For a document of another type base.Init has already run, but none of the tab
            // controls, actions or event hooks below is set up.
            if (!(document is global::BELLERIA.BLL.Objects.RALDEVIK.Document)) {
                initialized_ = false;
                return;
            }
            document_typed = (global::BELLERIA.BLL.Objects.RALDEVIK.Document)document;
            // initEventProcessor must come first, because SubScribe_Document forwards to
            // event_processor and relies on its Init.
            initEventProcessor();
            SubScribe_Document(this, document_);
            // Before-open listeners can still veto at this point. On a veto a non-blank reason is
            // shown as a warning, the control is marked not initialised, the close event is raised
            // and the hosting form is closed. Because this happens before the form handlers below
            // are hooked, that close does not raise the close event a second time through
            // ParentForm_FormClosed.
            DocumentCancelArgs openArgs = new DocumentCancelArgs(document_);
            Rise_OnBeforeOpen(openArgs);
            if (openArgs.Cancel) {
                if (!String.IsNullOrWhiteSpace(openArgs.Reason)) {
                    MessageBox.Show(openArgs.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                initialized_ = false;
                Rise_OnClose(new DocumentArgs(document_));
                if (FindForm() != null)
                    FindForm().Close();
                return;
            }
            // The form handlers are hooked only if the control already has a form; FindForm is
            // called again for each use.
            if (FindForm() != null) {
                FindForm().FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
                FindForm().FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
            }

            // Registration runs only after the veto check, so a cancelled open registers nothing.
            // The part names are the same strings that GetPieceRowControl and GetDefaultColumns
            // switch on. RALDEVIK_INFO, RALDEVIK_COMMENTS and RALDEVIK_SCAN are the only parts
            // whose third flag is true, and they are also the only tabs initialised with readOnly
            // instead of true below.
            AllowedCollectionsAdd("RALDEVIK_INFO", true, false, true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "CreatedDT", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "CreatedBy", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "QUAVEVIA_Ref", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "PrivoNexRef", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "FinishedDT", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "ApproverRef", false, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "Year", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "Quarter", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "Month", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "IsSummary", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "ActiveRules", false, false);
            // Among all fields registered here, only IsSigned, IsCalculated, WeekNumber,
            // JSONMethodics, TheComment, AditionalNote, TheImage and TheNote pass true as the last
            // flag.
            AllowedFieldsAdd("RALDEVIK_INFO", "IsSigned", true, true);
            AllowedFieldsAdd("RALDEVIK_INFO", "ReportType", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "DateOn", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "Code", false, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "IsDelegated", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "DelegateApproverDRAROLIO", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "ReportTypeRef", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "IsYearSummary", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "TagComment", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "IsAllowSubReports", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "IsSubSummary", true, false);
            AllowedFieldsAdd("RALDEVIK_INFO", "IsCalculated", true, true);
            AllowedFieldsAdd("RALDEVIK_INFO", "WeekNumber", true, true);
            // The DATA, Approver, LINKED and MLOG parts pass false for every flag after the first.
            AllowedCollectionsAdd("RALDEVIK_DATA", true, false, false, false);
            AllowedFieldsAdd("RALDEVIK_DATA", "ReportJSONData", true, false);
            AllowedFieldsAdd("RALDEVIK_DATA", "JSONRules", false, false);
            AllowedFieldsAdd("RALDEVIK_DATA", "JSONStruct", true, false);
            AllowedFieldsAdd("RALDEVIK_DATA", "DTJSONPrepared", true, false);
            AllowedFieldsAdd("RALDEVIK_DATA", "JSONControles", false, false);
            AllowedFieldsAdd("RALDEVIK_DATA", "JSONMethodics", true, true);
            AllowedCollectionsAdd("RALDEVIK_Approver", true, false, false, false);
            AllowedFieldsAdd("RALDEVIK_Approver", "ApproverRef", true, false);
            AllowedFieldsAdd("RALDEVIK_Approver", "LastApprove", true, false);
            AllowedFieldsAdd("RALDEVIK_Approver", "IsApproved", true, false);
            AllowedFieldsAdd("RALDEVIK_Approver", "Sequence", true, false);
            AllowedFieldsAdd("RALDEVIK_Approver", "IsResetApprover", true, false);
            AllowedFieldsAdd("RALDEVIK_Approver", "IsBackDRAROLIO", true, false);
            // COMMENTS and SCAN are the only parts whose second flag is true.
            AllowedCollectionsAdd("RALDEVIK_COMMENTS", true, true, true, false);
            AllowedFieldsAdd("RALDEVIK_COMMENTS", "Sequence", true, false);
            AllowedFieldsAdd("RALDEVIK_COMMENTS", "CreatedDT", true, false);
            AllowedFieldsAdd("RALDEVIK_COMMENTS", "CreatedBY", true, false);
            AllowedFieldsAdd("RALDEVIK_COMMENTS", "TheComment", true, true);
            AllowedFieldsAdd("RALDEVIK_COMMENTS", "PieceCode", false, false);
            AllowedFieldsAdd("RALDEVIK_COMMENTS", "TableCode", false, false);
            AllowedFieldsAdd("RALDEVIK_COMMENTS", "HeaderCode", false, false);
            AllowedFieldsAdd("RALDEVIK_COMMENTS", "RowCode", false, false);
            AllowedFieldsAdd("RALDEVIK_COMMENTS", "AditionalNote", true, true);
            AllowedCollectionsAdd("RALDEVIK_LINKED", true, false, false, false);
            AllowedFieldsAdd("RALDEVIK_LINKED", "ReportRef", true, false);
            AllowedFieldsAdd("RALDEVIK_LINKED", "DRAROLIORef", true, false);
            AllowedFieldsAdd("RALDEVIK_LINKED", "IXRIFENSubType", true, false);
            AllowedCollectionsAdd("RALDEVIK_SCAN", true, true, true, false);
            AllowedFieldsAdd("RALDEVIK_SCAN", "CreatedDT", true, false);
            AllowedFieldsAdd("RALDEVIK_SCAN", "CreatedBy", true, false);
            AllowedFieldsAdd("RALDEVIK_SCAN", "TheImage", true, true);
            AllowedFieldsAdd("RALDEVIK_SCAN", "TheNote", true, true);
            AllowedCollectionsAdd("RALDEVIK_MLOG", true, false, false, false);
            AllowedFieldsAdd("RALDEVIK_MLOG", "FLDCreatedDT", true, false);
            AllowedFieldsAdd("RALDEVIK_MLOG", "CreatedByRefAcc", true, false);
            AllowedFieldsAdd("RALDEVIK_MLOG", "Log", true, false);

            // Collects the loaded document actions for action_document. The separator added here
            // opens the group of action buttons that follows the fixed buttons.
            List<IGUIDocumentAction> documentActions = new List<IGUIDocumentAction>();
            toolStrip1.Items.Add(new ToolStripSeparator());
            IGUIDocumentAction action = null;
            // GetAssembly looks the action up by assembly and type name, and a null result skips
            // the whole block, so the button simply does not appear. A non-null object that is not
            // an IGUIDocumentAction makes the cast throw.
            action = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.ExcelExport", "ExportReport");
            if (action != null) {
                documentActions.Add(action);
                // The action is stored in the item's Tag; documentAction_item_Click reads it back
                // from there when the button is clicked.
                ToolStripItem item = toolStrip1.Items.Add(action.Name, action.GetIcon());
                item.ToolTipText = action.Caption;
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item.Tag = action;
                item.Click += new EventHandler(documentAction_item_Click);
                // The action starts from the control's ReadOnly value. An inactive action gets a
                // hidden button that still occupies a place in the strip. An active action writes
                // its own ReadOnly back into readOnly_, so when several actions are active the
                // last one decides the value that the click handlers later pass on.
                action.ReadOnly = ReadOnly;
                if (!action.IsActivate(document_typed, this)) {
                    item.Visible = false;
                } else {
                    readOnly_ = action.ReadOnly;
                }
                // Counted whether visible or hidden, because a hidden item still occupies a place
                // that clearToolTip must keep.
                toolStripItemsCount++;
            }
            action = null;
            action = null;
            // Same pattern as the export action: load by assembly and type name, add a button,
            // seed ReadOnly, hide it if IsActivate returns false.
            action = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Report.Approver", "ApproverYes");
            if (action != null) {
                documentActions.Add(action);
                ToolStripItem item = toolStrip1.Items.Add(action.Name, action.GetIcon());
                item.ToolTipText = action.Caption;
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item.Tag = action;
                item.Click += new EventHandler(documentAction_item_Click);
                action.ReadOnly = ReadOnly;
                if (!action.IsActivate(document_typed, this)) {
                    item.Visible = false;
                } else {
                    readOnly_ = action.ReadOnly;
                }
                toolStripItemsCount++;
            }
            action = null;
            // Same pattern again; it comes from the same assembly as the previous action, with a
            // different type name.
            action = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Report.Approver", "ApproverNo");
            if (action != null) {
                documentActions.Add(action);
                ToolStripItem item = toolStrip1.Items.Add(action.Name, action.GetIcon());
                item.ToolTipText = action.Caption;
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item.Tag = action;
                item.Click += new EventHandler(documentAction_item_Click);
                action.ReadOnly = ReadOnly;
                if (!action.IsActivate(document_typed, this)) {
                    item.Visible = false;
                } else {
                    readOnly_ = action.ReadOnly;
                }
                toolStripItemsCount++;
            }
            // Last document action, loaded and added the same way. Any of the four can be missing
            // without affecting the others.
            action = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_1REPORT2DBFSummary");
            if (action != null) {
                documentActions.Add(action);
                ToolStripItem item = toolStrip1.Items.Add(action.Name, action.GetIcon());
                item.ToolTipText = action.Caption;
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item.Tag = action;
                item.Click += new EventHandler(documentAction_item_Click);
                action.ReadOnly = ReadOnly;
                if (!action.IsActivate(document_typed, this)) {
                    item.Visible = false;
                } else {
                    readOnly_ = action.ReadOnly;
                }
                toolStripItemsCount++;
            }
            // Accounts for the separator added before the actions and the one added next. Example
            // with two of the four actions found: 11 + 2 + 2 = 15, so the row and collection
            // buttons added later start after the fifteenth item.
            toolStripItemsCount += 2;
            toolStrip1.Items.Add(new ToolStripSeparator());
            // The list is registered under the document caption even when it is empty because no
            // action could be loaded.
            action_document.Add(Resource.DOCUMENT_CAPTION, documentActions);

            // INFO, COMMENTS and SCAN follow readOnly. The other tabs are always initialised read-only.
            control_RALDEVIK_INFO.Init(guiManager, document_typed.RALDEVIK_INFOCollection, this, readOnly, true);
            ((IActiveItem)control_RALDEVIK_INFO).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            // DATA, Approver, LINKED and MLOG receive true regardless of rights; each child
            // control forwards its item selection to Common_OnItemSelect so the toolbar can follow
            // it.
            control_RALDEVIK_DATA.Init(guiManager, document_typed.RALDEVIK_DATACollection, this, true, true);
            ((IActiveItem)control_RALDEVIK_DATA).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            control_RALDEVIK_Approver.Init(guiManager, document_typed.RALDEVIK_ApproverCollection, this, true, true);
            ((IActiveItem)control_RALDEVIK_Approver).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            control_RALDEVIK_COMMENTS.Init(guiManager, document_typed.RALDEVIK_COMMENTSCollection, this, readOnly, true);
            ((IActiveItem)control_RALDEVIK_COMMENTS).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            control_RALDEVIK_LINKED.Init(guiManager, document_typed.RALDEVIK_LINKEDCollection, this, true, true);
            ((IActiveItem)control_RALDEVIK_LINKED).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            control_RALDEVIK_SCAN.Init(guiManager, document_typed.RALDEVIK_SCANCollection, this, readOnly, true);
            ((IActiveItem)control_RALDEVIK_SCAN).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            control_RALDEVIK_MLOG.Init(guiManager, document_typed.RALDEVIK_MLOGCollection, this, true, true);
            ((IActiveItem)control_RALDEVIK_MLOG).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
            // The main document control and the status control get the readOnly value after the
            // rights check; a per-action change of readOnly_ above does not reach them.
            documentControlMain.Init(guiManager, document, readOnly);
            documentStatusControlRALDEVIK.Init(document, guiManager, readOnly);
            // Status hooks are attached only after every tab is initialised, so a status change
            // always finds the child controls ready.
            document_.OnBeforeStatusChange += new DocumentStatusCancelEvent(document__OnBeforeStatusChange);
            document_.OnStatusChange += new DocumentStatusEvent(document__OnStatusChange);
            // Loads data only for the INFO tab now; the other tabs load theirs through
            // ShowData(true) when they are entered.
            control_RALDEVIK_INFO.ShowData();
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
            // Runs after localization, so rights are the last thing applied to the button states.
            AlignButtons();
            if (!DesignMode) {
                bool bigTabs = false;
                // The "BigTabsInDocument" setting is read through IFDCustomObjects; null or false
                // leaves the fonts alone, while a non-null value that is not a bool makes the
                // unboxing cast throw.
                object bigTabsSetting = ((IFDCustomObjects)manager_).CustomObject("BigTabsInDocument");
                if (bigTabsSetting != null && (bool)bigTabsSetting) {
                    bigTabs = true;
                }
                if (bigTabs) {
                    // Child controls inherit the tab control's font until they get one of their
                    // own, so their current fonts are read first and assigned back afterwards.
                    // That way only the tab headers grow; for example an 8.25 pt font becomes 16.5
                    // pt on the tabs while the tab contents stay at 8.25 pt.
                    Font fontInfo = control_RALDEVIK_INFO.Font;
                    Font fontData = control_RALDEVIK_DATA.Font;
                    Font fontApprover = control_RALDEVIK_Approver.Font;
                    Font fontComments = control_RALDEVIK_COMMENTS.Font;
                    Font fontLinked = control_RALDEVIK_LINKED.Font;
                    Font fontScan = control_RALDEVIK_SCAN.Font;
                    Font fontMlog = control_RALDEVIK_MLOG.Font;
                    tabControlRALDEVIK.Font = new Font(tabControlRALDEVIK.Font.FontFamily, tabControlRALDEVIK.Font.Size * 2f, tabControlRALDEVIK.Font.Style);
                    control_RALDEVIK_INFO.Font = fontInfo;
                    control_RALDEVIK_DATA.Font = fontData;
                    control_RALDEVIK_Approver.Font = fontApprover;
                    control_RALDEVIK_COMMENTS.Font = fontComments;
                    control_RALDEVIK_LINKED.Font = fontLinked;
                    control_RALDEVIK_SCAN.Font = fontScan;
                    control_RALDEVIK_MLOG.Font = fontMlog;
                }
            }
            // Raised only on the full path, after every hook and child control is set up.
            Rise_OnOpen(new DocumentArgs(document_));
        }

        /// <summary>
        /// Nothing is asked when a status change is already cancelled without closing. In every
        /// other case, including Cancel with Close, before-close listeners are asked, and a veto
        /// shows a non-blank reason and sets Cancel. This handler never clears Cancel. Example:
        /// Cancel false leads to the question, Cancel true with Close true also leads to it, and
        /// Cancel true with Close false returns at once.
        /// </summary>
        private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e) {
            if (e.Cancel && !e.Close)
                return;
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(args);
            if (args.Cancel) {
                if (!String.IsNullOrWhiteSpace(args.Reason)) {
                    MessageBox.Show(args.Reason);
                }
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Any completed status change is treated as the end of work on this document and raises
        /// the close event.
        /// </summary>
        private void document__OnStatusChange(object sender, DocumentStatusArgs e) {
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// Routes a selection from a child control to the toolbar logic. After a row or collection
        /// change, DoEvents processes pending messages, so other handlers can run before this
        /// method returns. Selecting the document control goes to SetDocumentControl, which changes
        /// nothing, and any other type only trims the toolbar.
        /// </summary>
        protected void Common_OnItemSelect(object sender, ActiveItemArgument e) {
            switch (e.ActionType) {
                case ActiveItemArgument.ActiveItemType.IDocumentControl:
                    SetDocumentControl();
                    break;
                case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
                    IRowCollectionControl rowCollectionControl = (IRowCollectionControl)e.ActionObject;
                    SetRowCollection(rowCollectionControl);
                    Application.DoEvents();
                    break;
                case ActiveItemArgument.ActiveItemType.IRowControl:
                    IRowControl rowControl = (IRowControl)e.ActionObject;
                    SetRow(rowControl);
                    Application.DoEvents();
                    break;
                default:
                    clearToolTip();
                    break;
            }
        }

        /// <summary>
        /// Keeps the toolbar matching the selected row. A null row trims the appended buttons and
        /// forgets the row. A previous collection selection is dropped and its buttons trimmed. Row
        /// actions are appended only when the row type differs from the last row's type. Example:
        /// selecting a row of type A adds A's buttons, another A row adds nothing, and a B row
        /// first trims A's buttons and then adds B's.
        /// </summary>
        private void SetRow(IRowControl row_control) {
            if (row_control == null) {
                clearToolTip();
                last_row = null;
                last_row_control = null;
                return;
            }
            if (last_row_collection != null)
                clearToolTip();
            last_row_collection = null;
            last_row_collection_control = null;
            if (last_row != null && last_row.TypeName != row_control.Row.TypeName) {
                clearToolTip();
                last_row_collection = null;
            }
            // With no row actions registered at all, the method returns before updating last_row
            // and last_row_control, so they keep their previous values.
            if (action_row.Count <= 0)
                return;
            if (action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || last_row.TypeName != row_control.Row.TypeName)) {
                foreach (IGUIRowAction rowAction in action_row[row_control.Row.TypeName]) {
                    ToolStripItem item = toolStrip1.Items.Add(rowAction.Name, rowAction.GetIcon());
                    item.ToolTipText = rowAction.Caption;
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    item.Tag = rowAction;
                    item.Click += new EventHandler(rowAction_item_Click);
                    // An inactive action still gets a button, but a hidden one; it stays until
                    // clearToolTip trims it.
                    if (!rowAction.IsActivate(row_control.Row, row_control)) {
                        item.Visible = false;
                    }
                }
            }
            last_row = row_control.Row;
            last_row_control = row_control;
        }

        /// <summary>
        /// The action is initialised again on every click with the current document and readOnly_,
        /// and it runs without a dialog. If it reports CloseEvent, the normal close path runs, so
        /// before-close listeners can still veto.
        /// </summary>
        private void documentAction_item_Click(object sender, EventArgs e) {
            ToolStripItem item = (ToolStripItem)sender;
            IGUIDocumentAction action = (IGUIDocumentAction)item.Tag;
            if (action == null)
                return;
            action.DialogStyle = false;
            action.Init(guiManager_, manager_, Document, this, readOnly_);
            action.RunAction();
            if (action.CloseEvent) {
                toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs on the collection stored by the last SetRowCollection and passes a null row; when
        /// CloseEvent is set it closes through the same path as the close button.
        /// </summary>
        private void rowCollectionAction_item_Click(object sender, EventArgs e) {
            ToolStripItem item = (ToolStripItem)sender;
            IGUIRowCollectionAction action = (IGUIRowCollectionAction)item.Tag;
            if (action == null)
                return;
            action.DialogStyle = false;
            action.Init(guiManager_, manager_, last_row_collection, (IRowInfo)null, last_row_collection_control, readOnly_);
            action.RunAction();
            if (action.CloseEvent) {
                toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs on the row stored by the last SetRow; when CloseEvent is set it closes through the
        /// same path as the close button.
        /// </summary>
        private void rowAction_item_Click(object sender, EventArgs e) {
            ToolStripItem item = (ToolStripItem)sender;
            IGUIRowAction action = (IGUIRowAction)item.Tag;
            if (action == null)
                return;
            action.DialogStyle = false;
            action.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);
            action.RunAction();
            if (action.CloseEvent) {
                toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Removes items from the end until the strip is back to toolStripItemsCount, so only
        /// appended buttons go and the fixed prefix stays. Example: 20 items with a count of 17
        /// removes the last 3, and 17 or fewer items removes nothing. Row-action items have their
        /// click handler detached before removal.
        /// </summary>
        private void clearToolTip() {
            while (toolStrip1.Items.Count > toolStripItemsCount) {
                ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count - 1];
                if (item.Tag is IGUIRowAction) {
                    item.Click -= new EventHandler(rowAction_item_Click);
                }
                toolStrip1.Items.Remove(item);
            }
        }

        /// <summary>
        /// Keeps the toolbar matching the selected collection. A null control trims and forgets
        /// both the collection and the row. Selecting the same collection again returns at once
        /// without changes, while a different one trims first. Unlike SetRow, the new collection is
        /// stored before the empty-registry check. The actions are looked up by the control's
        /// TypeName, whereas SetRow uses the row's TypeName.
        /// </summary>
        private void SetRowCollection(IRowCollectionControl row_collection_control) {
            if (row_collection_control == null) {
                clearToolTip();
                last_row_collection = null;
                last_row = null;
                return;
            }
            if (last_row_collection != null) {
                if (last_row_collection.Equals(row_collection_control.RowCollection))
                    return;
                clearToolTip();
                last_row_collection = null;
            }
            if (last_row != null)
                clearToolTip();
            last_row = null;
            last_row_collection = row_collection_control.RowCollection;
            last_row_collection_control = row_collection_control;
            if (action_rowcollection.Count <= 0)
                return;
            if (action_rowcollection.ContainsKey(row_collection_control.TypeName)) {
                foreach (IGUIRowCollectionAction collectionAction in action_rowcollection[row_collection_control.TypeName]) {
                    ToolStripItem item = toolStrip1.Items.Add(collectionAction.Name, collectionAction.GetIcon());
                    item.ToolTipText = collectionAction.Caption;
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    item.Tag = collectionAction;
                    item.Click += new EventHandler(rowCollectionAction_item_Click);
                    if (!collectionAction.IsActivate(row_collection_control.RowCollection, row_collection_control)) {
                        item.Visible = false;
                    }
                }
            }
        }

        private void SetDocumentControl() {
        }

        /// <summary>
        /// Resets the selection, row first and then collection, so the toolbar falls back to its
        /// fixed buttons, and then reloads the tab through ShowData(true). The flag is cleared
        /// after the body, and tabControlRALDEVIK_Click calls this again, so clicking the selected
        /// tab reloads it as well.
        /// </summary>
        private void tabPageRALDEVIK_INFO_Enter(object sender, EventArgs e) {
            if (!in_tabPageRALDEVIK_INFO_Enter) {
                in_tabPageRALDEVIK_INFO_Enter = true;
                SetRow(null);
                SetRowCollection(null);
                control_RALDEVIK_INFO.ShowData(true);
            }
            in_tabPageRALDEVIK_INFO_Enter = false;
        }

        /// <summary>
        /// Same steps as the INFO handler, for the DATA tab.
        /// </summary>
        private void tabPageRALDEVIK_DATA_Enter(object sender, EventArgs e) {
            if (!in_tabPageRALDEVIK_DATA_Enter) {
                in_tabPageRALDEVIK_DATA_Enter = true;
                SetRow(null);
                SetRowCollection(null);
                control_RALDEVIK_DATA.ShowData(true);
            }
            in_tabPageRALDEVIK_DATA_Enter = false;
        }

        /// <summary>
        /// Same steps as the INFO handler, for the Approver tab.
        /// </summary>
        private void tabPageRALDEVIK_Approver_Enter(object sender, EventArgs e) {
            if (!in_tabPageRALDEVIK_Approver_Enter) {
                in_tabPageRALDEVIK_Approver_Enter = true;
                SetRow(null);
                SetRowCollection(null);
                control_RALDEVIK_Approver.ShowData(true);
            }
            in_tabPageRALDEVIK_Approver_Enter = false;
        }

        /// <summary>
        /// Same steps as the INFO handler, for the COMMENTS tab.
        /// </summary>
        private void tabPageRALDEVIK_COMMENTS_Enter(object sender, EventArgs e) {
            if (!in_tabPageRALDEVIK_COMMENTS_Enter) {
                in_tabPageRALDEVIK_COMMENTS_Enter = true;
                SetRow(null);
                SetRowCollection(null);
                control_RALDEVIK_COMMENTS.ShowData(true);
            }
            in_tabPageRALDEVIK_COMMENTS_Enter = false;
        }

        /// <summary>
        /// Same steps as the INFO handler, for the LINKED tab.
        /// </summary>
        private void tabPageRALDEVIK_LINKED_Enter(object sender, EventArgs e) {
            if (!in_tabPageRALDEVIK_LINKED_Enter) {
                in_tabPageRALDEVIK_LINKED_Enter = true;
                SetRow(null);
                SetRowCollection(null);
                control_RALDEVIK_LINKED.ShowData(true);
            }
            in_tabPageRALDEVIK_LINKED_Enter = false;
        }

        /// <summary>
        /// Same steps as the INFO handler, for the SCAN tab.
        /// </summary>
        private void tabPageRALDEVIK_SCAN_Enter(object sender, EventArgs e) {
            if (!in_tabPageRALDEVIK_SCAN_Enter) {
                in_tabPageRALDEVIK_SCAN_Enter = true;
                SetRow(null);
                SetRowCollection(null);
                control_RALDEVIK_SCAN.ShowData(true);
            }
            in_tabPageRALDEVIK_SCAN_Enter = false;
        }

        /// <summary>
        /// Same steps as the INFO handler, for the MLOG tab.
        /// </summary>
        private void tabPageRALDEVIK_MLOG_Enter(object sender, EventArgs e) {
            if (!in_tabPageRALDEVIK_MLOG_Enter) {
                in_tabPageRALDEVIK_MLOG_Enter = true;
                SetRow(null);
                SetRowCollection(null);
                control_RALDEVIK_MLOG.ShowData(true);
            }
            in_tabPageRALDEVIK_MLOG_Enter = false;
        }

        /// <summary>
        /// Before-save listeners can veto, and a non-blank reason is then shown. The save event is
        /// raised only when Save returns true, so a failed save stays silent here.
        /// </summary>
        private void documentControlMain_OnSave(object sender, CancelEventArgs e) {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeSave(args);
            if (args.Cancel) {
                if (!String.IsNullOrWhiteSpace(args.Reason)) {
                    MessageBox.Show(args.Reason);
                }
                return;
            }
            if (document_.Save()) {
                Rise_OnSave(new DocumentArgs(document_));
            }
        }

        /// <summary>
        /// The delete runs in three steps: the before-delete veto, a Yes/No confirmation that shows
        /// the document summary, then deletion by type name and ID through the manager. The delete
        /// event is raised only when the manager reports success. Since only Yes and No are
        /// offered, anything other than No means Yes.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e) {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeDelete(args);
            if (args.Cancel) {
                if (!String.IsNullOrWhiteSpace(args.Reason)) {
                    MessageBox.Show(args.Reason);
                }
                return;
            }
            if (MessageBox.Show(String.Format(Resource.MESSAGE_DELETE, document_.Summary), Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID)) {
                Rise_OnDelete(new DocumentArgs(document_));
            }
        }

        /// <summary>
        /// Asks before-close listeners and shows a non-blank reason on a veto. Otherwise it only
        /// raises the close event and leaves closing the form to whoever handles that event.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e) {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(args);
            if (args.Cancel) {
                if (!String.IsNullOrWhiteSpace(args.Reason)) {
                    MessageBox.Show(args.Reason);
                }
                return;
            }
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// Uses the button's Checked state: when checked, the document property tab is inserted
        /// first and selected; otherwise it is removed from the tab control.
        /// </summary>
        private void toolStripButtonProperty_Click(object sender, EventArgs e) {
            if (toolStripButtonProperty.Checked) {
                tabControlRALDEVIK.TabPages.Insert(0, tabPageDocument);
                tabControlRALDEVIK.SelectedIndex = 0;
            } else {
                tabControlRALDEVIK.TabPages.Remove(tabPageDocument);
            }
        }

        /// <summary>
        /// The dialog is shared with the other exports, so every property is set again on each use.
        /// The proposed name is the type name and ID, for example TypeName_42.xml. LoadAll runs
        /// before SaveXML, so every part is loaded before writing, and any error is shown as a
        /// message.
        /// </summary>
        private void toolStripButtonXMLExport_Click(object sender, EventArgs e) {
            saveFileDialogMain.AddExtension = true;
            saveFileDialogMain.DefaultExt = "xml";
            saveFileDialogMain.Filter = Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
            saveFileDialogMain.CreatePrompt = false;
            saveFileDialogMain.OverwritePrompt = true;
            saveFileDialogMain.CheckPathExists = true;
            saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";
            if (saveFileDialogMain.ShowDialog() == DialogResult.OK) {
                try {
                    ((global::BELLERIA.BLL.Document.Document)document_typed).LoadAll();
                    Document.SaveXML(saveFileDialogMain.FileName);
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Loads every part, renders the APPROVE report template to Excel bytes, writes them to the
        /// chosen file, overwriting an existing one, and opens the file through the shell. A
        /// failure to open is ignored, while render and write errors are shown as a message.
        /// </summary>
        private void toolStripButtonExportExcel_Click(object sender, EventArgs e) {
            saveFileDialogMain.AddExtension = true;
            saveFileDialogMain.DefaultExt = "xls";
            saveFileDialogMain.Filter = Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
            saveFileDialogMain.CreatePrompt = false;
            saveFileDialogMain.OverwritePrompt = true;
            saveFileDialogMain.CheckPathExists = true;
            saveFileDialogMain.FileName = "";
            if (saveFileDialogMain.ShowDialog() == DialogResult.OK) {
                try {
                    Report report = new Report();
                    List<global::BELLERIA.BLL.Objects.RALDEVIK.Document> documents = new List<global::BELLERIA.BLL.Objects.RALDEVIK.Document>();
                    ((global::BELLERIA.BLL.Document.Document)document_typed).LoadAll();
                    documents.Add(document_typed);
                    // The Word export and the preview use the same template resource and data set
                    // name DSRALDEVIK, so a change to one belongs in all three.
                    report.Init(document_typed, "FD.GUI.Win.Objects.RALDEVIK.Report.RALDEVIKReport_APPROVE.rdlc", "DSRALDEVIK", documents);
                    MemoryStream stream = new MemoryStream(report.ReportViewer.LocalReport.Render("Excel"));
                    FileStream file = File.Create(saveFileDialogMain.FileName);
                    stream.WriteTo(file);
                    file.Close();
                    stream.Close();
                    Process process = new Process();
                    process.StartInfo.FileName = saveFileDialogMain.FileName;
                    process.StartInfo.UseShellExecute = true;
                    try {
                        process.Start();
                    }
                    catch { }
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same as the Excel export but rendered as Word. Here process.Start is not wrapped
        /// separately, so a failure to open the written file is shown through the outer catch.
        /// </summary>
        private void toolStripButtonExportWord_Click(object sender, EventArgs e) {
            saveFileDialogMain.AddExtension = true;
            saveFileDialogMain.DefaultExt = "doc";
            saveFileDialogMain.Filter = Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";
            saveFileDialogMain.CreatePrompt = false;
            saveFileDialogMain.OverwritePrompt = true;
            saveFileDialogMain.CheckPathExists = true;
            saveFileDialogMain.FileName = "";
            if (saveFileDialogMain.ShowDialog() == DialogResult.OK) {
                try {
                    Report report = new Report();
                    List<global::BELLERIA.BLL.Objects.RALDEVIK.Document> documents = new List<global::BELLERIA.BLL.Objects.RALDEVIK.Document>();
                    ((global::BELLERIA.BLL.Document.Document)document_typed).LoadAll();
                    documents.Add(document_typed);
                    report.Init(document_typed, "FD.GUI.Win.Objects.RALDEVIK.Report.RALDEVIKReport_APPROVE.rdlc", "DSRALDEVIK", documents);
                    MemoryStream stream = new MemoryStream(report.ReportViewer.LocalReport.Render("Word"));
                    FileStream file = File.Create(saveFileDialogMain.FileName);
                    stream.WriteTo(file);
                    file.Close();
                    stream.Close();
                    Process process = new Process();
                    process.StartInfo.FileName = saveFileDialogMain.FileName;
                    process.StartInfo.UseShellExecute = true;
                    process.Start();
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Preview of the same template and data set name as the exports, shown as a modal dialog.
        /// Nothing here catches exceptions.
        /// </summary>
        private void toolStripButtonReport_Click(object sender, EventArgs e) {
            Report report = new Report();
            List<global::BELLERIA.BLL.Objects.RALDEVIK.Document> documents = new List<global::BELLERIA.BLL.Objects.RALDEVIK.Document>();
            ((global::BELLERIA.BLL.Document.Document)document_typed).LoadAll();
            documents.Add(document_typed);
            report.Init(document_typed, "FD.GUI.Win.Objects.RALDEVIK.Report.RALDEVIKReport_APPROVE.rdlc", "DSRALDEVIK", documents);
            report.ShowDialog();
        }

        /// <summary>
        /// Opens the permission editor only when the document's permissions have ACL set; otherwise
        /// the click does nothing.
        /// </summary>
        private void toolStripButtonSecure_Click(object sender, EventArgs e) {
            if (document_.Permissions.ACL) {
                FormDesignerProvider provider = new FormDesignerProvider(document_, FindForm(), document_.TypeName);
                provider.Run();
            }
        }

        /// <summary>
        /// Maps a part name to its APPROVE row control (the plain one where the mode has none), and names
        /// not listed fall back to the base
        /// class. Each localizable control returned gets its own language-change subscription.
        /// </summary>
        public override IRowControl GetPieceRowControl(string name) {
            IRowControl result = null;
            switch (name) {
                case "RALDEVIK_INFO":
                    result = new RALDEVIK_INFORowControl();
                    break;
                case "RALDEVIK_DATA":
                    result = new RALDEVIK_DATARowControl_APPROVE();
                    break;
                case "RALDEVIK_SCAN":
                    result = new RALDEVIK_SCANRowControl_APPROVE();
                    break;
                case "RALDEVIK_MLOG":
                    result = new RALDEVIK_MLOGRowControl_APPROVE();
                    break;
                case "RALDEVIK_Approver":
                    result = new RALDEVIK_ApproverRowControl_APPROVE();
                    break;
                case "RALDEVIK_COMMENTS":
                    result = new RALDEVIK_COMMENTSRowControl_APPROVE();
                    break;
                case "RALDEVIK_LINKED":
                    result = new RALDEVIK_LINKEDRowControl();
                    break;
            }
            // Unknown names fall to the base class, and so does null, because a null string
            // matches no case.
            if (result == null) {
                result = base.GetPieceRowControl(name);
            }
            // Row controls are created anew on each call, so each one gets a fresh subscription to
            // the same handler.
            if (result is IControlLocalizator) {
                (result as IControlLocalizator).OnLanguageChanged += new LanguageChanged(result_OnLanguageChanged);
            }
            return result;
        }

        /// <summary>
        /// Same handling as control_OnLanguageChanged, for row controls created by
        /// GetPieceRowControl.
        /// </summary>
        private void result_OnLanguageChanged(object sender, LanguageChangedArgument e) {
            ((IControlLocalizable)this).Localize(e.LocalizeParameters);
            (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }

        /// <summary>
        /// Called from Init after base.Init and before the first subscription.
        /// </summary>
        protected void initEventProcessor() {
            event_processor.Init(manager_, guiManager_, this);
        }

        /// <summary>
        /// This and the following overrides add nothing of their own; every subscribe and
        /// unsubscribe call goes to event_processor with the same arguments.
        /// </summary>
        public override void SubScribe_Document(IDocumentControl documentControl, IDocument document) {
            event_processor.SubScribe_Document(documentControl, document);
        }

        public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document) {
            event_processor.UnSubScribe_Document(documentControl, document);
        }

        public override void SubScribe_Field(IRow row, IFieldControl fieldControl, IField field) {
            event_processor.SubScribe_Field(row, fieldControl, field);
        }

        public override void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl) {
            event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
        }

        public override void SubScribe_RowControl(IRow row, IRowControl rowControl) {
            event_processor.SubScribe_RowControl(row, rowControl);
        }

        public override void UnSubScribe_Field(IRow row, IFieldControl fieldControl, IField field) {
            event_processor.UnSubScribe_Field(row, fieldControl, field);
        }

        public override void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl) {
            event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
        }

        public override void UnSubScribe_RowControl(IRow row, IRowControl rowControl) {
            event_processor.UnSubScribe_RowControl(row, rowControl);
        }

        /// <summary>
        /// Captions come from the resources of RALDEVIKObjectControlTab, not of this class, and
        /// the same set drives the status control. The child tabs are localized only when Recursive
        /// is set.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters_) {
            // Does nothing unless LocalizeInterface is set. A new resource manager is created on
            // each call, and the status control receives it before its own Localize, so it
            // localizes from the same resources. Tab captions are always applied; each tab's
            // contents are localized only when Recursive is set and its control exists.
            if (localizeParameters_.LocalizeInterface) {
                this.typeNameCaption_.Clear();
                ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIKObjectControlTab));
                this.documentStatusControlRALDEVIK.StatusControlResource = resources;
                ((IControlLocalizable)this.documentStatusControlRALDEVIK).Localize(localizeParameters_);
                resources.ApplyResources(this.tabPageRALDEVIK_INFO, "tabPageRALDEVIK_INFO");
                if (localizeParameters_.Recursive) {
                    if (this.control_RALDEVIK_INFO != null) {
                        ((IControlLocalizable)this.control_RALDEVIK_INFO).Localize(localizeParameters_);
                    }
                }
                resources.ApplyResources(this.tabPageRALDEVIK_DATA, "tabPageRALDEVIK_DATA");
                if (localizeParameters_.Recursive) {
                    if (this.control_RALDEVIK_DATA != null) {
                        ((IControlLocalizable)this.control_RALDEVIK_DATA).Localize(localizeParameters_);
                    }
                }
                resources.ApplyResources(this.tabPageRALDEVIK_Approver, "tabPageRALDEVIK_Approver");
                if (localizeParameters_.Recursive) {
                    if (this.control_RALDEVIK_Approver != null) {
                        ((IControlLocalizable)this.control_RALDEVIK_Approver).Localize(localizeParameters_);
                    }
                }
                resources.ApplyResources(this.tabPageRALDEVIK_COMMENTS, "tabPageRALDEVIK_COMMENTS");
                if (localizeParameters_.Recursive) {
                    if (this.control_RALDEVIK_COMMENTS != null) {
                        ((IControlLocalizable)this.control_RALDEVIK_COMMENTS).Localize(localizeParameters_);
                    }
                }
                resources.ApplyResources(this.tabPageRALDEVIK_LINKED, "tabPageRALDEVIK_LINKED");
                if (localizeParameters_.Recursive) {
                    if (this.control_RALDEVIK_LINKED != null) {
                        ((IControlLocalizable)this.control_RALDEVIK_LINKED).Localize(localizeParameters_);
                    }
                }
                resources.ApplyResources(this.tabPageRALDEVIK_SCAN, "tabPageRALDEVIK_SCAN");
                if (localizeParameters_.Recursive) {
                    if (this.control_RALDEVIK_SCAN != null) {
                        ((IControlLocalizable)this.control_RALDEVIK_SCAN).Localize(localizeParameters_);
                    }
                }
                resources.ApplyResources(this.tabPageRALDEVIK_MLOG, "tabPageRALDEVIK_MLOG");
                if (localizeParameters_.Recursive) {
                    if (this.control_RALDEVIK_MLOG != null) {
                        ((IControlLocalizable)this.control_RALDEVIK_MLOG).Localize(localizeParameters_);
                    }
                }
                // The toolbar, its separators and the fixed buttons are localized from the same
                // resources as the tabs.
                resources.ApplyResources(this.toolStrip1, "toolStrip1");
                resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
                resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
                resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
                resources.ApplyResources(this.toolStripButtonClose, "toolStripButtonClose");
                resources.ApplyResources(this.toolStripButtonProperty, "toolStripButtonProperty");
                resources.ApplyResources(this.toolStripButtonSecure, "toolStripButtonSecure");
                resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
                resources.ApplyResources(this.toolStripButtonXMLExport, "toolStripButtonXMLExport");
                resources.ApplyResources(this.toolStripButtonExportExcel, "toolStripButtonExportExcel");
                resources.ApplyResources(this.toolStripButtonExportWord, "toolStripButtonExportWord");
                resources.ApplyResources(this.toolStripButtonReport, "toolStripButtonReport");
                resources.ApplyResources(this.tabPageDocument, "tabPageDocument");
                // The form title is "$this.Text" used as a format string with the document
                // summary, for example "Report {0}" with summary "Q1" gives "Report Q1". A blank
                // resource gives the summary alone, and any exception here leaves the title as it
                // was.
                try {
                    Form f = this.FindForm();
                    if (f != null) {
                        String tx = resources.GetString("$this.Text");
                        if (!String.IsNullOrWhiteSpace(tx))
                            f.Text = String.Format(tx, Document.Summary);
                        else
                            f.Text = Document.Summary;
                    }
                }
                catch { }
            }
        }

        #region Rise_Event

        /// <summary>
        /// Событие изменения языка
        /// </summary>
        public event LanguageChanged OnLanguageChanged;

        /// <summary>
        /// Вызвать событие изменения языка
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Rise_OnLanguageChanged(object sender, LanguageChangedArgument e) {

            // The event is raised with this control as sender, whatever sender was passed in; with
            // no subscribers nothing happens.
            if (OnLanguageChanged != null) {
                OnLanguageChanged(this, e);
            }
        }

        #endregion Rise_Event

        // IViewsInfo
        #region IViewsInfo Members

        global::System.Collections.Specialized.StringDictionary IViewsInfo.GetViewColumns(global::System.String ViewName) {
            // StringDictionary compares keys without regard to case, and Add throws on a key
            // already present. Keys in one call must therefore differ by more than case. The
            // common columns are always present, and only viewRALDEVIK_INFO adds more.
            global::System.Collections.Specialized.StringDictionary res = new System.Collections.Specialized.StringDictionary();
            // A missing resource key yields a null caption, which StringDictionary accepts, so
            // missing resources do not throw here.
            res.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
            res.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
            res.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
            res.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
            res.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
            res.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

            // Any view other than viewRALDEVIK_INFO returns only the six common columns;
            // viewRALDEVIK_INFO returns 6 + 21 = 27.
            switch (ViewName) {
                case "viewRALDEVIK_INFO": {
                        res.Add("Quarter", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Quarter"));
                        res.Add("FinishedDT", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.FinishedDT"));
                        res.Add("Year", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Year"));
                        res.Add("ApproverRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ApproverRef"));
                        res.Add("IsSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSummary"));
                        res.Add("CreatedDT", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.CreatedDT"));
                        res.Add("PrivoNexRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.PrivoNexRef"));
                        res.Add("Month", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Month"));
                        res.Add("CreatedBy", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.CreatedBy"));
                        res.Add("QUAVEVIA_Ref", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.QUAVEVIA_Ref"));
                        res.Add("DelegateApproverDRAROLIO", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.DelegateApproverDRAROLIO"));
                        res.Add("IsDelegated", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsDelegated"));
                        res.Add("DateOn", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.DateOn"));
                        res.Add("IsSigned", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSigned"));
                        res.Add("ReportType", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ReportType"));
                        res.Add("ReportTypeRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ReportTypeRef"));
                        res.Add("IsYearSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsYearSummary"));
                        res.Add("TagComment", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.TagComment"));
                        res.Add("IsSubSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSubSummary"));
                        res.Add("WeekNumber", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.WeekNumber"));
                        res.Add("IsCalculated", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsCalculated"));
                        break;
                    }
            }

            return res;
        }

        /// <summary>
        /// Starts from eleven common columns, so an unknown part name returns 11 entries. The extra
        /// columns add up as follows: RALDEVIK_INFO 32, RALDEVIK_DATA 12, RALDEVIK_SCAN 13,
        /// RALDEVIK_MLOG 14, RALDEVIK_LINKED 14, RALDEVIK_COLORS 16, RALDEVIK_Approver 17 and
        /// RALDEVIK_COMMENTS 18. None of the part keys repeats a common key, so Add does not throw.
        /// </summary>
        global::System.Collections.Specialized.StringDictionary IViewsInfo.GetDefaultColumns(global::System.String PartName) {
            global::System.Collections.Specialized.StringDictionary res = new System.Collections.Specialized.StringDictionary();
            res.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
            res.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
            res.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
            res.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
            res.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
            res.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
            res.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
            res.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
            res.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
            res.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
            res.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
            // RALDEVIK_INFO takes its captions from the viewRALDEVIK_INFO keys, the same ones
            // GetViewColumns uses. Every other part uses keys with its own DefView prefix.
            switch (PartName) {
                case "RALDEVIK_INFO": {
                        res.Add("Quarter", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Quarter"));
                        res.Add("FinishedDT", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.FinishedDT"));
                        res.Add("Year", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Year"));
                        res.Add("ApproverRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ApproverRef"));
                        res.Add("IsSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSummary"));
                        res.Add("CreatedDT", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.CreatedDT"));
                        res.Add("PrivoNexRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.PrivoNexRef"));
                        res.Add("Month", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Month"));
                        res.Add("CreatedBy", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.CreatedBy"));
                        res.Add("QUAVEVIA_Ref", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.QUAVEVIA_Ref"));
                        res.Add("DelegateApproverDRAROLIO", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.DelegateApproverDRAROLIO"));
                        res.Add("IsDelegated", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsDelegated"));
                        res.Add("DateOn", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.DateOn"));
                        res.Add("IsSigned", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSigned"));
                        res.Add("ReportType", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ReportType"));
                        res.Add("ReportTypeRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ReportTypeRef"));
                        res.Add("IsYearSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsYearSummary"));
                        res.Add("TagComment", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.TagComment"));
                        res.Add("IsSubSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSubSummary"));
                        res.Add("WeekNumber", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.WeekNumber"));
                        res.Add("IsCalculated", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsCalculated"));
                        break;
                    }
                case "RALDEVIK_DATA": {
                        res.Add("DTJSONPrepared", resources_local.GetString("RALDEVIK_DATA_DefView.ViewColumnCaption.DTJSONPrepared"));
                        break;
                    }
                case "RALDEVIK_SCAN": {
                        res.Add("CreatedDT", resources_local.GetString("RALDEVIK_SCAN_DefView.ViewColumnCaption.CreatedDT"));
                        res.Add("CreatedBy", resources_local.GetString("RALDEVIK_SCAN_DefView.ViewColumnCaption.CreatedBy"));
                        break;
                    }
                case "RALDEVIK_MLOG": {
                        res.Add("FLDCreatedDT", resources_local.GetString("RALDEVIK_MLOG_DefView.ViewColumnCaption.FLDCreatedDT"));
                        res.Add("CreatedByRefAcc", resources_local.GetString("RALDEVIK_MLOG_DefView.ViewColumnCaption.CreatedByRefAcc"));
                        res.Add("Log", resources_local.GetString("RALDEVIK_MLOG_DefView.ViewColumnCaption.Log"));
                        break;
                    }
                case "RALDEVIK_Approver": {
                        res.Add("Sequence", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.Sequence"));
                        res.Add("ApproverRef", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.ApproverRef"));
                        res.Add("LastApprove", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.LastApprove"));
                        res.Add("IsApproved", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.IsApproved"));
                        res.Add("IsResetApprover", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.IsResetApprover"));
                        res.Add("IsBackDRAROLIO", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.IsBackDRAROLIO"));
                        break;
                    }
                case "RALDEVIK_COMMENTS": {
                        res.Add("Sequence", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.Sequence"));
                        res.Add("CreatedDT", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.CreatedDT"));
                        res.Add("CreatedBY", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.CreatedBY"));
                        res.Add("PieceCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.PieceCode"));
                        res.Add("TableCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.TableCode"));
                        res.Add("HeaderCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.HeaderCode"));
                        res.Add("RowCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.RowCode"));
                        break;
                    }
                case "RALDEVIK_LINKED": {
                        res.Add("ReportRef", resources_local.GetString("RALDEVIK_LINKED_DefView.ViewColumnCaption.ReportRef"));
                        res.Add("DRAROLIORef", resources_local.GetString("RALDEVIK_LINKED_DefView.ViewColumnCaption.DRAROLIORef"));
                        res.Add("IXRIFENSubType", resources_local.GetString("RALDEVIK_LINKED_DefView.ViewColumnCaption.IXRIFENSubType"));
                        break;
                    }
                // RALDEVIK_COLORS has columns here but no tab, no row control and no registration
                // in Init.
                case "RALDEVIK_COLORS": {
                        res.Add("PieceCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.PieceCode"));
                        res.Add("TableCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.TableCode"));
                        res.Add("HeaderCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.HeaderCode"));
                        res.Add("RowCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.RowCode"));
                        res.Add("ColorCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.ColorCode"));
                        break;
                    }
            }
            return res;
        }

        global::System.Collections.Specialized.StringDictionary IViewsInfo.GetDocumentViewColumns() {
            // The document-level list holds the common columns plus the RALDEVIK_INFO fields.
            // Their captions come from resource keys with the DOCUMENTVIEW prefix.
            global::System.Collections.Specialized.StringDictionary res = new System.Collections.Specialized.StringDictionary();
            res.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
            res.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
            res.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
            res.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
            res.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
            res.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
            res.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
            res.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
            res.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
            res.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
            res.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
            // These keys carry the DOCUMENTVIEW prefix, so their captions can differ from the row
            // view ones. The result always has 11 + 21 = 32 entries.
            res.Add("Quarter", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.Quarter"));
            res.Add("FinishedDT", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.FinishedDT"));
            res.Add("Year", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.Year"));
            res.Add("ApproverRef", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.ApproverRef"));
            res.Add("IsSummary", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsSummary"));
            res.Add("CreatedDT", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.CreatedDT"));
            res.Add("PrivoNexRef", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.PrivoNexRef"));
            res.Add("Month", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.Month"));
            res.Add("CreatedBy", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.CreatedBy"));
            res.Add("QUAVEVIA_Ref", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.QUAVEVIA_Ref"));
            res.Add("DelegateApproverDRAROLIO", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.DelegateApproverDRAROLIO"));
            res.Add("IsDelegated", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsDelegated"));
            res.Add("DateOn", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.DateOn"));
            res.Add("IsSigned", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsSigned"));
            res.Add("ReportType", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.ReportType"));
            res.Add("ReportTypeRef", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.ReportTypeRef"));
            res.Add("IsYearSummary", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsYearSummary"));
            res.Add("TagComment", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.TagComment"));
            res.Add("IsSubSummary", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsSubSummary"));
            res.Add("WeekNumber", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.WeekNumber"));
            res.Add("IsCalculated", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsCalculated"));
            return res;
        }

        #endregion IViewsInfo Members

        /// <summary>
        /// The Enter handler of the selected tab runs again on every click of the tab control, even
        /// when the tab was already selected. Only one comparison can match, and the document
        /// property tab matches none, so clicking it does nothing here.
        /// </summary>
        private void tabControlRALDEVIK_Click(object sender, EventArgs e) {
            if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_INFO)) {
                tabPageRALDEVIK_INFO_Enter(sender, e);
            }
            if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_DATA)) {
                tabPageRALDEVIK_DATA_Enter(sender, e);
            }
            if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_Approver)) {
                tabPageRALDEVIK_Approver_Enter(sender, e);
            }
            if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_COMMENTS)) {
                tabPageRALDEVIK_COMMENTS_Enter(sender, e);
            }
            if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_LINKED)) {
                tabPageRALDEVIK_LINKED_Enter(sender, e);
            }
            if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_SCAN)) {
                tabPageRALDEVIK_SCAN_Enter(sender, e);
            }
            if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_MLOG)) {
                tabPageRALDEVIK_MLOG_Enter(sender, e);
            }
        }

    }
}
