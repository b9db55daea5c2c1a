/*
 * Edits one RALDEVIK_Approver row in the "APPROVE" mode through six field controls stacked in a
 * scrolling panel. The constructor builds the controls and, when given a manager, localizes them.
 * Init then creates the layout helper that both file-name properties read, and calls the base.
 * ControlCollectionInit binds each control to its row field, hooks its events and registers it in
 * the shared FieldControls collection, and doControlCollectionClear undoes this by unhooking,
 * removing and disposing each registered control. ControlCollectionSetValues,
 * ControlCollectionChangeValues and ControlCollectionValidate move or check values in one fixed
 * field order, and each casts Row to RALDEVIK_Approver.
 */
#region namespaces

using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.Common;
using static BELLERIA.Common.IconManager;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.Objects;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
#endregion

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// An action control for RALDEVIK_Approver
    /// </summary>
    public class RALDEVIK_ApproverRowControl_APPROVE : PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// Host for all six field controls. doControlCollectionClear removes them from this panel
        /// before disposing them.
        /// </summary>
        private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
        /// <summary>
        /// The six field controls are created in InitializeComponent, so they exist from the
        /// constructor on. They are public, so callers can reach them directly as well as through
        /// GetFieldControl.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
        /// <summary>
        /// Bound to FIELD_LastApprove, which every method casts to FieldDateTime.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlLastApprove;
        /// <summary>
        /// IsApproved, IsResetApprover and IsBackDRAROLIO all use enum controls, and their fields
        /// are cast to FieldEnum wherever they are bound, written back or initialised.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsApproved;
        /// <summary>
        /// Bound to FIELD_Sequence, cast to FieldInt; InitializeComponent places it fourth, at y
        /// 170.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsResetApprover;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsBackDRAROLIO;

        /// <summary>
        /// Constructor
        /// </summary>
        public RALDEVIK_ApproverRowControl_APPROVE()
            : this(null)
        {
        }

        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix; it is protected, so derived
        /// types can read it.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Nothing shown assigns this container, so it stays null unless a derived type sets it;
        /// Dispose checks for null before using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public RALDEVIK_ApproverRowControl_APPROVE(IGUIObjectManager manager)
            : base(manager)
        {
            // The same "RALDEVIK_Approver"/"APPROVE" pair is passed to the layout helper in
            // Init. ControlCollectionSetValues copies the mode and struct name onto every field
            // control.
            documentTypeMode_ = "APPROVE";
            documentStructName_ = "RALDEVIK_Approver";
            // InitializeComponent has to run before Localize below, because doLocalize works on
            // the field controls it creates; if the order were swapped, the null checks in
            // doLocalize would skip all six fields.
            InitializeComponent();

            // Localization runs only with a manager. The parameterless constructor passes null, so
            // an instance made that way keeps the captions set in InitializeComponent.
            if (!DesignMode && manager != null)
            {
                // Uses the application's current culture; doLocalize below does its own work only
                // when these parameters ask for interface localization.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Init control
        /// </summary>
        /// <param name="guiManager"></param>
        /// <param name="rowToEdit"></param>
        /// <param name="parentRowCollection"></param>
        /// <param name="documentControl"></param>
        /// <param name="readOnly"></param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // Built before base.Init is called, because the two file-name properties below
            // dereference layoutHelper_ and throw until it is set. With no row yet, the language
            // and layout path come from the parent collection's document, so parentRowCollection
            // must then be non-null.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver", "APPROVE", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver", "APPROVE", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            // base.Init runs only after layoutHelper_ is assigned, so any read of
            // propertiesFileName or propertiesFullFileName from there on sees this control's
            // helper.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Устанавливает prefix для properties и заголовка лэйаута
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(string prefix)
        {
            // Replaces any earlier prefix outright; a null argument is stored as given.
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Valid only after Init has created layoutHelper_.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Both file-name properties query the same helper, so they always describe the
                // RALDEVIK_Approver / APPROVE row-control layout for the language and layout path
                // chosen in Init.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Full path of the layout file. Like propertiesFileName, it needs Init to have run first.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                // Unlike propertiesFileName, which comes from GetSettingsFileName, this returns
                // the helper's FileName property.
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Инициализирует поля карты
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Each control gets its field, the document mode and the struct name, and base runs
            // last. The casts throw InvalidCastException if Row is not a RALDEVIK_Approver.
            fieldControlApproverRef.FieldValue = (FieldRow)((RALDEVIK_Approver)Row).FIELD_ApproverRef;
            fieldControlApproverRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlApproverRef.DocumentStructName = DocumentStructName;
            // Each cast picks the field type that matches its control: FieldRow for the reference,
            // FieldDateTime for the date, FieldInt for Sequence and FieldEnum for the three enum
            // fields.
            fieldControlLastApprove.FieldValue = (FieldDateTime)((RALDEVIK_Approver)Row).FIELD_LastApprove;
            fieldControlLastApprove.DocumentTypeMode = DocumentTypeMode;
            fieldControlLastApprove.DocumentStructName = DocumentStructName;
            fieldControlIsApproved.FieldValue = (FieldEnum)((RALDEVIK_Approver)Row).FIELD_IsApproved;
            fieldControlIsApproved.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsApproved.DocumentStructName = DocumentStructName;
            fieldControlSequence.FieldValue = (FieldInt)((RALDEVIK_Approver)Row).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlIsResetApprover.FieldValue = (FieldEnum)((RALDEVIK_Approver)Row).FIELD_IsResetApprover;
            fieldControlIsResetApprover.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsResetApprover.DocumentStructName = DocumentStructName;
            fieldControlIsBackDRAROLIO.FieldValue = (FieldEnum)((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO;
            fieldControlIsBackDRAROLIO.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsBackDRAROLIO.DocumentStructName = DocumentStructName;
            // The base call comes only after all six controls hold their fields, mode and struct
            // name.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Получить ссылку на поле по имени
        /// </summary>
        /// <param name="fieldName"></param>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // The switch maps fixed names to the controls and does not consult FieldControls,
            // which is keyed by each field's Name property instead.
            IFieldControl ctl = null;
            // The match is case-sensitive on the field name. Any name not listed here returns
            // null.
            switch (fieldName)
            {
                case "ApproverRef":
                    ctl = this.fieldControlApproverRef;
                    break;
                case "LastApprove":
                    ctl = this.fieldControlLastApprove;
                    break;
                case "IsApproved":
                    ctl = this.fieldControlIsApproved;
                    break;
                // For example, "Sequence" returns fieldControlSequence, while "sequence" matches
                // no case and ctl stays null.
                case "Sequence":
                    ctl = this.fieldControlSequence;
                    break;
                case "IsResetApprover":
                    ctl = this.fieldControlIsResetApprover;
                    break;
                case "IsBackDRAROLIO":
                    ctl = this.fieldControlIsBackDRAROLIO;
                    break;
            }
            // Callers must handle a null result for any name outside the six listed.
            return ctl;
        }

        /// <summary>
        /// Инициализирует поля строки на основе элементов управления
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // The reverse of ControlCollectionSetValues: each control writes its current value
            // back into the matching field of Row before the base class runs.
            fieldControlApproverRef.ChangeField((FieldRow)((RALDEVIK_Approver)Row).FIELD_ApproverRef, Row);
            fieldControlLastApprove.ChangeField((FieldDateTime)((RALDEVIK_Approver)Row).FIELD_LastApprove, Row);
            fieldControlIsApproved.ChangeField((FieldEnum)((RALDEVIK_Approver)Row).FIELD_IsApproved, Row);
            fieldControlSequence.ChangeField((FieldInt)((RALDEVIK_Approver)Row).FIELD_Sequence, Row);
            fieldControlIsResetApprover.ChangeField((FieldEnum)((RALDEVIK_Approver)Row).FIELD_IsResetApprover, Row);
            fieldControlIsBackDRAROLIO.ChangeField((FieldEnum)((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO, Row);
            // Unlike validation, every ChangeField call here runs regardless of the ones before
            // it. An exception in one skips the remaining fields and the base call.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Создает поля
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Each field is set up in the same order. Tooltips are read from this type's
            // resources, and GetString gives null for a missing key. Next ParentControl is set,
            // then ControlInit, then the handlers are attached. The control is then registered in
            // FieldControls under the field's Name, and finally subscribed to the document control
            // only when one is attached.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_APPROVE));
            string fieldGroupName = string.Empty;
            // The two tooltip strings are reused for every field and reassigned right before each
            // ControlInit. A missing resource key therefore gives that field null tooltips rather
            // than the previous field's text.
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
            fieldCaptionToolTip = resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlApproverRef.FieldEditToolTip");
            fieldControlApproverRef.ParentControl = this;
            // The designer already set AllowNull to true and a fixed caption. ControlInit is also
            // given the row field's own AllowDBNull and Caption, together with the shared toolTip1
            // and the two tooltip texts read above.
            fieldControlApproverRef.ControlInit(GUIManager, Row, (FieldRow)((RALDEVIK_Approver)Row).FIELD_ApproverRef, ReadOnly, Manager, ((RALDEVIK_Approver)Row).FIELD_ApproverRef.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_ApproverRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            // doControlCollectionClear detaches this OnDataChanged handler before it disposes the
            // control.
            this.fieldControlApproverRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlApproverRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // doControlCollectionClear enumerates FieldControls as DictionaryEntry items, so this
            // is a dictionary keyed by field Name. Under the IDictionary.Add contract, adding the
            // same Name twice throws, which is what a second ControlCollectionInit without a clear
            // in between would do.
            this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_ApproverRef.Name, this.fieldControlApproverRef);
            // With no document control, the field still edits the row but is not subscribed. The
            // cast throws InvalidCastException if documentControl_ does not implement
            // IObjectUISubscriber.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlApproverRef, ((RALDEVIK_Approver)Row).FIELD_ApproverRef);
            fieldCaptionToolTip = resources.GetString("fieldControlLastApprove.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlLastApprove.FieldEditToolTip");
            fieldControlLastApprove.ParentControl = this;
            fieldControlLastApprove.ControlInit(GUIManager, Row, (FieldDateTime)((RALDEVIK_Approver)Row).FIELD_LastApprove, ReadOnly, Manager, ((RALDEVIK_Approver)Row).FIELD_LastApprove.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_LastApprove.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlLastApprove.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlLastApprove.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_LastApprove.Name, this.fieldControlLastApprove);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlLastApprove, ((RALDEVIK_Approver)Row).FIELD_LastApprove);
            fieldCaptionToolTip = resources.GetString("fieldControlIsApproved.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsApproved.FieldEditToolTip");
            fieldControlIsApproved.ParentControl = this;
            fieldControlIsApproved.ControlInit(GUIManager, Row, (FieldEnum)((RALDEVIK_Approver)Row).FIELD_IsApproved, ReadOnly, Manager, ((RALDEVIK_Approver)Row).FIELD_IsApproved.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_IsApproved.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlIsApproved.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsApproved.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsApproved.Name, this.fieldControlIsApproved);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlIsApproved, ((RALDEVIK_Approver)Row).FIELD_IsApproved);
            fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(GUIManager, Row, (FieldInt)((RALDEVIK_Approver)Row).FIELD_Sequence, ReadOnly, Manager, ((RALDEVIK_Approver)Row).FIELD_Sequence.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_Sequence.Name, this.fieldControlSequence);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlSequence, ((RALDEVIK_Approver)Row).FIELD_Sequence);
            fieldCaptionToolTip = resources.GetString("fieldControlIsResetApprover.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsResetApprover.FieldEditToolTip");
            fieldControlIsResetApprover.ParentControl = this;
            fieldControlIsResetApprover.ControlInit(GUIManager, Row, (FieldEnum)((RALDEVIK_Approver)Row).FIELD_IsResetApprover, ReadOnly, Manager, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlIsResetApprover.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsResetApprover.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Name, this.fieldControlIsResetApprover);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlIsResetApprover, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover);
            fieldCaptionToolTip = resources.GetString("fieldControlIsBackDRAROLIO.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsBackDRAROLIO.FieldEditToolTip");
            fieldControlIsBackDRAROLIO.ParentControl = this;
            fieldControlIsBackDRAROLIO.ControlInit(GUIManager, Row, (FieldEnum)((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO, ReadOnly, Manager, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.AllowDBNull, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlIsBackDRAROLIO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsBackDRAROLIO.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Name, this.fieldControlIsBackDRAROLIO);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControlIsBackDRAROLIO, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO);
            // The base runs only after all six controls are initialised, hooked and registered.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Clears and disposes the control collection
        /// </summary>
        /// <returns>Result of operation: true or false</returns>
        protected override bool doControlCollectionClear()
        {
            // Starts true; only the catch block sets it to false.
            bool res = true;
            try
            {
                // Every control is unhooked from OnDataChanged, taken off the panel and disposed.
                // FieldControls is cleared only after the loop, since changing it inside the
                // foreach would throw.
                foreach (object o in FieldControls)
                {
                    // Any value that is not a FieldControlBase throws InvalidCastException here,
                    // and the catch turns that into a false result.
                    FieldControlBase fcb = ((FieldControlBase)((System.Collections.DictionaryEntry)o).Value);
                    // Removing a newly built delegate works because delegate removal matches on
                    // target and method, not on the delegate instance.
                    fcb.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // Controls.Remove does nothing for a control that is not a child of the panel,
                    // so entries hosted elsewhere are still disposed without error.
                    this.RALDEVIKRowPanelMain.Controls.Remove(fcb);
                    fcb.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                // Any exception stops the loop and returns false. The Clear call is then skipped,
                // so FieldControls keeps every entry, including those already disposed.
                res = false;
            }
            // A false result means some registered controls may still be attached and undisposed.
            return res;
        }

        /// <summary>
        /// Validate the control
        /// </summary>
        /// <returns>Result of operation: true or false</returns>
        protected override bool ControlCollectionValidate()
        {
            // The && stops at the first failure, so later fields are not validated.
            // AfterControlCollectionValidate runs whatever the result.
            bool tmp = true;
            tmp = tmp && fieldControlApproverRef.ValidateFieldValue();
            // Example: if ApproverRef passes and LastApprove fails, tmp turns false at this line,
            // and IsApproved through IsBackDRAROLIO are never asked to validate.
            tmp = tmp && fieldControlLastApprove.ValidateFieldValue();
            tmp = tmp && fieldControlIsApproved.ValidateFieldValue();
            tmp = tmp && fieldControlSequence.ValidateFieldValue();
            tmp = tmp && fieldControlIsResetApprover.ValidateFieldValue();
            tmp = tmp && fieldControlIsBackDRAROLIO.ValidateFieldValue();
            AfterControlCollectionValidate();
            // True only when all six fields validated.
            return tmp;
        }

        /// <summary>
        /// Events handler of handling of the focus on panel child controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // No selection event is raised on the design surface.
            if (DesignMode) return;
            // The argument names this instance as the active item, typed as IRowControl, so
            // subscribers learn which row control received focus.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        protected override System.Windows.Forms.Panel PanelMain
        {
            // Exposes the designer's panel, the same one that holds all six field controls and
            // that doControlCollectionClear empties.
            get { return this.RALDEVIKRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first, and this type's resources are then applied on top of
            // it.
            base.doLocalize(localizeParameters);
            // Only interface localization is handled here. Every field control gets the same
            // resource set before it localizes itself. The null checks allow calls before
            // InitializeComponent has created the controls, and Row is touched only when one is
            // attached.
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_APPROVE));
                // The row's summary template comes from this type's resources for the current
                // culture; a missing key sets it to null, because GetString returns null when no
                // resource matches.
                if (Row != null) Row.SummaryTemplate = resource.GetString("SummaryTemplate");
                if (fieldControlApproverRef != null)
                {
                    // One resource manager instance is shared by all six controls, and each gets
                    // it just before its own Localize call.
                    fieldControlApproverRef.InterfaceResourceSet = resource;
                    fieldControlApproverRef.Localize(localizeParameters);
                }
                if (fieldControlLastApprove != null)
                {
                    fieldControlLastApprove.InterfaceResourceSet = resource;
                    fieldControlLastApprove.Localize(localizeParameters);
                }
                if (fieldControlIsApproved != null)
                {
                    fieldControlIsApproved.InterfaceResourceSet = resource;
                    fieldControlIsApproved.Localize(localizeParameters);
                }
                if (fieldControlSequence != null)
                {
                    fieldControlSequence.InterfaceResourceSet = resource;
                    fieldControlSequence.Localize(localizeParameters);
                }
                if (fieldControlIsResetApprover != null)
                {
                    fieldControlIsResetApprover.InterfaceResourceSet = resource;
                    fieldControlIsResetApprover.Localize(localizeParameters);
                }
                if (fieldControlIsBackDRAROLIO != null)
                {
                    fieldControlIsBackDRAROLIO.InterfaceResourceSet = resource;
                    fieldControlIsBackDRAROLIO.Localize(localizeParameters);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The guard lets Dispose run safely when no components container was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in every case, including when disposing is false and only
            // unmanaged cleanup is due.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fields are stacked 50 px apart at x 20: y = 20, 70, 120, 170, 220, 270. The last one
        /// ends at 270 + 50 = 320, the control's own height. The panel is docked to fill the
        /// control and scrolls when its content is taller than it is.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_APPROVE));
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlLastApprove = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsApproved = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlIsResetApprover = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsBackDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIKRowPanelMain
            // 
            this.RALDEVIKRowPanelMain.AutoScroll = true;
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlApproverRef);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlLastApprove);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsApproved);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsResetApprover);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsBackDRAROLIO);
            this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.RALDEVIKRowPanelMain.TabIndex = 4;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlApproverRef
            // 
            this.fieldControlApproverRef.AllowNull = true;
            this.fieldControlApproverRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQtdC1INC70LjRhtC+");
            this.fieldControlApproverRef.IsFieldReadOnly = false;
            this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlApproverRef.Name = "fieldControlApproverRef";
            this.fieldControlApproverRef.Row = null;
            this.fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApproverRef.TabIndex = 0;
            this.fieldControlApproverRef.Value = null;
            // 
            // fieldControlLastApprove
            // 
            this.fieldControlLastApprove.AllowNull = true;
            this.fieldControlLastApprove.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQv9C+0YHQu9C10LTQvdC10LPQviDRg9GC0LLQtdGA0LbQtNC10L3QuNGP");
            this.fieldControlLastApprove.IsFieldReadOnly = false;
            this.fieldControlLastApprove.Location = new System.Drawing.Point(20, 70);
            this.fieldControlLastApprove.Name = "fieldControlLastApprove";
            this.fieldControlLastApprove.Row = null;
            this.fieldControlLastApprove.Size = new System.Drawing.Size(450, 50);
            this.fieldControlLastApprove.TabIndex = 0;
            this.fieldControlLastApprove.Value = null;
            // 
            // fieldControlIsApproved
            // 
            this.fieldControlIsApproved.AllowNull = true;
            this.fieldControlIsApproved.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQtdC90L4=");
            this.fieldControlIsApproved.IsFieldReadOnly = false;
            this.fieldControlIsApproved.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsApproved.Name = "fieldControlIsApproved";
            this.fieldControlIsApproved.Row = null;
            this.fieldControlIsApproved.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsApproved.TabIndex = 0;
            this.fieldControlIsApproved.Value = null;
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 170);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlIsResetApprover
            // 
            this.fieldControlIsResetApprover.AllowNull = true;
            this.fieldControlIsResetApprover.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdGA0LDRgdGL0LLQsNGC0Ywg0LTRgNGD0LPQuNC1INGD0YLQstC10YDQttC00LXQvdC40Y8=");
            this.fieldControlIsResetApprover.IsFieldReadOnly = false;
            this.fieldControlIsResetApprover.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsResetApprover.Name = "fieldControlIsResetApprover";
            this.fieldControlIsResetApprover.Row = null;
            this.fieldControlIsResetApprover.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsResetApprover.TabIndex = 0;
            this.fieldControlIsResetApprover.Value = null;
            // 
            // fieldControlIsBackDRAROLIO
            // 
            this.fieldControlIsBackDRAROLIO.AllowNull = true;
            this.fieldControlIsBackDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgNCw0LfRgyDQstC+0LfQstGA0LDRidCw0YLRjCDQvtGC0YfRkdGCINCyINCc0LXQtNC40YbQuNC90YHQutGD0Y4g0L7RgNCz0LDQvdC40LfQsNGG0LjRjg==");
            this.fieldControlIsBackDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlIsBackDRAROLIO.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsBackDRAROLIO.Name = "fieldControlIsBackDRAROLIO";
            this.fieldControlIsBackDRAROLIO.Row = null;
            this.fieldControlIsBackDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsBackDRAROLIO.TabIndex = 0;
            this.fieldControlIsBackDRAROLIO.Value = null;
            // 
            // RALDEVIK_ApproverRowControl_APPROVE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_ApproverRowControl_APPROVE";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
