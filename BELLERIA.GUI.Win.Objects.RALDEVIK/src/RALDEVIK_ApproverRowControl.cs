/*
 * A WinForms card that edits one approver row through six field editors: an int, a row reference,
 * a date-time and three enums. InitializeComponent stacks them 50 pixels apart in a docked,
 * auto-scrolling panel. Init builds a LayoutHelper from the row's language and layouts path, or
 * from the parent collection's document when no row is given, and then calls base.Init. The
 * protected overrides form a cycle around the FieldControls registry: ControlCollectionInit binds
 * each editor to its row field and registers it by field name, ControlCollectionSetValues pushes
 * row values in, ControlCollectionChangeValues writes edits back, ControlCollectionValidate checks
 * them, and doControlCollectionClear unhooks and disposes them. doLocalize reapplies this class's
 * resources to the row's summary template and to every editor that exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.ComponentModel;
using System.Resources;


using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;

using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Editing card for one RALDEVIK_Approver row. Every method here casts Row to
    /// RALDEVIK_Approver, so binding any other row type throws InvalidCastException.
    /// </summary>
    public class RALDEVIK_ApproverRowControl: PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Panel that holds all six editors and is returned by PanelMain; its Enter event raises
        /// item selection, and doControlCollectionClear removes editors from its Controls
        /// collection.
        /// </summary>
        private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
        
        /// <summary>
        /// Each editor field is created in InitializeComponent, bound to its row field in
        /// ControlCollectionInit, and returned by GetFieldControl for the matching field name.
        /// </summary>
        public FieldControlInt fieldControlSequence;
        
        public FieldControlRow fieldControlApproverRef;
        
        public FieldControlDateTime fieldControlLastApprove;
        
        public FieldControlEnum fieldControlIsApproved;
        
        public FieldControlEnum fieldControlIsResetApprover;
        
        public FieldControlEnum fieldControlIsBackDRAROLIO;
        
        /// <summary>
        /// Chains with a null manager, so the other constructor builds the controls but skips its
        /// Localize call.
        /// </summary>
        public RALDEVIK_ApproverRowControl() : this(null)
        {
        }
        
        /// <summary>
        /// Starts empty and is changed only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// InitializeComponent must run first because doLocalize configures the editor fields,
        /// which are null until it creates them.
        /// </summary>
        public RALDEVIK_ApproverRowControl(IGUIObjectManager manager):
                        base(manager)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Localization runs only at run time and only when a manager was supplied; it uses the
            // application's current culture with the flags passed exactly as given.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }
        
        /// <summary>
        /// layoutHelper_ is assigned before base.Init, so propertiesFileName and
        /// propertiesFullFileName, which dereference it, have a value by the time the base setup
        /// continues.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row, the language and the layouts path come from
            // parentRowCollection.Document, so parentRowCollection must be non-null in that case
            // or a NullReferenceException is thrown here.
            if (rowToEdit == null)
            {
                layoutHelper_ =
					new LayoutHelper(
                                        LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver", string.Empty, 
                                        parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // With a row, its own Language and its Manager's session layouts path decide which
                // layout file is used, and parentRowCollection is not read here.
                layoutHelper_ =
					new LayoutHelper(
                                        LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver", string.Empty, 
                                        rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // The base call comes last, after layoutHelper_ is ready.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        
        /// <summary>
        /// Stores the prefix in prop_extra_prefix, replacing any earlier value.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }
        
        /// <summary>
        /// Returns the settings file name computed by layoutHelper_, so it depends on Init having
        /// built the helper.
        /// </summary>
        protected override string propertiesFileName
        {
            get {
                    return layoutHelper_.GetSettingsFileName();
                }
        }
        
        /// <summary>
        /// Returns the full path held in layoutHelper_.FileName, with the same dependency on Init.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get {
                    return layoutHelper_.FileName;
                }
        }
        
        // Supporting methods
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlSequence.FieldValue = ((RALDEVIK_Approver)Row).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlSequence.DocumentStructName = this.DocumentStructName;
            fieldControlApproverRef.FieldValue = ((RALDEVIK_Approver)Row).FIELD_ApproverRef;
            fieldControlApproverRef.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlApproverRef.DocumentStructName = this.DocumentStructName;
            fieldControlLastApprove.FieldValue = ((RALDEVIK_Approver)Row).FIELD_LastApprove;
            fieldControlLastApprove.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlLastApprove.DocumentStructName = this.DocumentStructName;
            fieldControlIsApproved.FieldValue = ((RALDEVIK_Approver)Row).FIELD_IsApproved;
            fieldControlIsApproved.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsApproved.DocumentStructName = this.DocumentStructName;
            fieldControlIsResetApprover.FieldValue = ((RALDEVIK_Approver)Row).FIELD_IsResetApprover;
            fieldControlIsResetApprover.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsResetApprover.DocumentStructName = this.DocumentStructName;
            fieldControlIsBackDRAROLIO.FieldValue = ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO;
            fieldControlIsBackDRAROLIO.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsBackDRAROLIO.DocumentStructName = this.DocumentStructName;
            // The base implementation runs only after all six editors have been refreshed.
            base.ControlCollectionSetValues(Row);
        }
        
        /// <summary>
        /// Returns the control corresponding to the specified field
        /// */
        /// <param name="fieldName">Field name</param>
        /// <returns>Control</returns>
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Starts as null and stays null for any name not listed below, so callers must handle
            // a null result.
            IFieldControl theControl = null;
            // The string switch compares names exactly, including case: "IsApproved" returns
            // fieldControlIsApproved, while "isapproved" or "Comment" returns null.
            switch(fieldName)
            {
                case "Sequence":
                    theControl = fieldControlSequence;
                    break;
                case "ApproverRef":
                    theControl = fieldControlApproverRef;
                    break;
                case "LastApprove":
                    theControl = fieldControlLastApprove;
                    break;
                case "IsApproved":
                    theControl = fieldControlIsApproved;
                    break;
                case "IsResetApprover":
                    theControl = fieldControlIsResetApprover;
                    break;
                case "IsBackDRAROLIO":
                    theControl = fieldControlIsBackDRAROLIO;
                    break;
            }
            return theControl;
        }
        
        /// <summary>
        /// Применить изменения в полях
        /// */
        /// <param name="Row"></param>
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each editor is handed its own field object and the row, so the edited values are
            // written back into that row, in the same order as the editors are laid out.
            fieldControlSequence.ChangeField(((RALDEVIK_Approver)Row).FIELD_Sequence, Row);
            fieldControlApproverRef.ChangeField(((RALDEVIK_Approver)Row).FIELD_ApproverRef, Row);
            fieldControlLastApprove.ChangeField(((RALDEVIK_Approver)Row).FIELD_LastApprove, Row);
            fieldControlIsApproved.ChangeField(((RALDEVIK_Approver)Row).FIELD_IsApproved, Row);
            fieldControlIsResetApprover.ChangeField(((RALDEVIK_Approver)Row).FIELD_IsResetApprover, Row);
            fieldControlIsBackDRAROLIO.ChangeField(((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO, Row);
            // The base change step runs after all six fields have been written.
            base.ControlCollectionChangeValues(Row);
        }
        
        /// <summary>
        /// Создает и инициализирует контролы
        /// */
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // A resource manager for this class supplies the tooltip strings; GetString returns
            // null for a key it cannot find, so a missing tooltip reaches ControlInit as null.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl));
            // These two locals are reused for every field and are overwritten before each
            // ControlInit call.
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
            // FIELD_Sequence
            fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            // XmlValue is cleared before ControlInit for each editor.
            fieldControlSequence.XmlValue = "";
            fieldControlSequence.ParentControl = this;
            // ControlInit receives the row, the field object, the card's ReadOnly flag, the
            // field's AllowDBNull and Caption, the shared toolTip1 and both tooltip texts.
            fieldControlSequence.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_Sequence,
                ReadOnly,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_Sequence.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_Sequence.Caption,
                toolTip1,
                fieldCaptionToolTip,
                fieldEditToolTip
            );
            // Change and error events from every editor go to the same two card-level handlers.
            fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // Registration is keyed by the field's Name; doControlCollectionClear later walks this
            // same collection to unhook and dispose each editor.
            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_Sequence.Name, fieldControlSequence);
            
            // Field subscription with the document control happens only when one was supplied;
            // otherwise the editor works on the row alone.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((RALDEVIK_Approver)Row).FIELD_Sequence);
            
            // FIELD_ApproverRef
            fieldCaptionToolTip = resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlApproverRef.FieldEditToolTip");
            fieldControlApproverRef.XmlValue = "";
            fieldControlApproverRef.ParentControl = this;
            fieldControlApproverRef.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_ApproverRef,
                ReadOnly,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_ApproverRef.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_ApproverRef.Caption,
                toolTip1,
                fieldCaptionToolTip,
                fieldEditToolTip
            );
            fieldControlApproverRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlApproverRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_ApproverRef.Name, fieldControlApproverRef);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlApproverRef, ((RALDEVIK_Approver)Row).FIELD_ApproverRef);
            
            // FIELD_LastApprove
            fieldCaptionToolTip = resources.GetString("fieldControlLastApprove.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlLastApprove.FieldEditToolTip");
            fieldControlLastApprove.XmlValue = "";
            fieldControlLastApprove.ParentControl = this;
            fieldControlLastApprove.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_LastApprove,
                ReadOnly,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_LastApprove.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_LastApprove.Caption,
                toolTip1,
                fieldCaptionToolTip,
                fieldEditToolTip
            );
            fieldControlLastApprove.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlLastApprove.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_LastApprove.Name, fieldControlLastApprove);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlLastApprove, ((RALDEVIK_Approver)Row).FIELD_LastApprove);
            
            // FIELD_IsApproved
            fieldCaptionToolTip = resources.GetString("fieldControlIsApproved.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsApproved.FieldEditToolTip");
            fieldControlIsApproved.XmlValue = "";
            fieldControlIsApproved.ParentControl = this;
            fieldControlIsApproved.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_IsApproved,
                ReadOnly,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_IsApproved.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_IsApproved.Caption,
                toolTip1,
                fieldCaptionToolTip,
                fieldEditToolTip
            );
            fieldControlIsApproved.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsApproved.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsApproved.Name, fieldControlIsApproved);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsApproved, ((RALDEVIK_Approver)Row).FIELD_IsApproved);
            
            // FIELD_IsResetApprover
            fieldCaptionToolTip = resources.GetString("fieldControlIsResetApprover.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsResetApprover.FieldEditToolTip");
            fieldControlIsResetApprover.XmlValue = "";
            fieldControlIsResetApprover.ParentControl = this;
            fieldControlIsResetApprover.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_IsResetApprover,
                ReadOnly,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Caption,
                toolTip1,
                fieldCaptionToolTip,
                fieldEditToolTip
            );
            fieldControlIsResetApprover.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsResetApprover.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Name, fieldControlIsResetApprover);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsResetApprover, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover);
            
            // FIELD_IsBackDRAROLIO
            fieldCaptionToolTip = resources.GetString("fieldControlIsBackDRAROLIO.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsBackDRAROLIO.FieldEditToolTip");
            fieldControlIsBackDRAROLIO.XmlValue = "";
            fieldControlIsBackDRAROLIO.ParentControl = this;
            fieldControlIsBackDRAROLIO.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO,
                ReadOnly,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Caption,
                toolTip1,
                fieldCaptionToolTip,
                fieldEditToolTip
            );
            fieldControlIsBackDRAROLIO.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsBackDRAROLIO.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Name, fieldControlIsBackDRAROLIO);
            
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsBackDRAROLIO, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO);
            // The base step runs after all six editors are bound, registered and subscribed.
            base.ControlCollectionInit();
        }
        
        /// <summary>
        /// Returns true when every registered editor was torn down and the registry emptied, or
        /// false if any step threw.
        /// </summary>
        override protected bool doControlCollectionClear()
        {
            bool retClear = true;
            try
            {
                // Iterates FieldControls as a non-generic dictionary, so each entry's Value is
                // cast to FieldControlBase before use.
                foreach(System.Collections.DictionaryEntry kv in FieldControls)
                {
                    FieldControlBase fc = (FieldControlBase)kv.Value;
                    // The same handler method is removed that ControlCollectionInit added, before
                    // the editor is taken out of the panel and disposed.
                    fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    RALDEVIKRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                // Reached only if the whole loop succeeds; after an exception the registry keeps
                // its entries and the method returns false.
                FieldControls.Clear();
            }
            catch
            {
                retClear = false;
            }
            return retClear;
        }
        
        /// <summary>
        /// Контроль заполнения полей
        /// */
        /// </summary>
        /// <returns>true - успешно</returns>
        protected override bool ControlCollectionValidate()
        {
            // Despite its name, setError ends up true only when every editor's value is valid.
            bool setError = true;
            // Because && short-circuits, the first failure skips the remaining checks: if
            // ApproverRef fails, LastApprove, IsApproved, IsResetApprover and IsBackDRAROLIO are
            // not validated at all.
            setError = setError && fieldControlSequence.ValidateFieldValue();
            setError = setError && fieldControlApproverRef.ValidateFieldValue();
            setError = setError && fieldControlLastApprove.ValidateFieldValue();
            setError = setError && fieldControlIsApproved.ValidateFieldValue();
            setError = setError && fieldControlIsResetApprover.ValidateFieldValue();
            setError = setError && fieldControlIsBackDRAROLIO.ValidateFieldValue();
            // Runs whether validation passed or failed, before the result is returned.
            AfterControlCollectionValidate();
            return setError;
        }

        /// <summary>
        /// Focus entering the panel reports this card as the active IRowControl through
        /// Rise_OnItemSelect.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In design mode no selection event is raised.
            if (DesignMode)
                return;
            // Определить, что строка стала активной и передать управление во внешнюю функцию
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        
        /// <summary>
        /// Exposes the inner panel as the card's main panel for the base class.
        /// </summary>
        override protected Panel PanelMain
        {
            get {
                return RALDEVIKRowPanelMain;
            }
        }
        
        /// <summary>
        /// LocalizableComponent
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs first, then this class's own resources are applied.
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl));
            // The summary template is set only when a row is bound; before Init there is no row to
            // update.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Control fieldControlSequence
            if (fieldControlSequence != null)
            {
                // Each editor receives the same resource set before Localize, and the null checks
                // let this method run even before the editors exist.
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            // Control fieldControlApproverRef
            if (fieldControlApproverRef != null)
            {
                fieldControlApproverRef.InterfaceResourceSet = resources;
                fieldControlApproverRef.Localize(localizeParameters);
            }
            // Control fieldControlLastApprove
            if (fieldControlLastApprove != null)
            {
                fieldControlLastApprove.InterfaceResourceSet = resources;
                fieldControlLastApprove.Localize(localizeParameters);
            }
            // Control fieldControlIsApproved
            if (fieldControlIsApproved != null)
            {
                fieldControlIsApproved.InterfaceResourceSet = resources;
                fieldControlIsApproved.Localize(localizeParameters);
            }
            // Control fieldControlIsResetApprover
            if (fieldControlIsResetApprover != null)
            {
                fieldControlIsResetApprover.InterfaceResourceSet = resources;
                fieldControlIsResetApprover.Localize(localizeParameters);
            }
            // Control fieldControlIsBackDRAROLIO
            if (fieldControlIsBackDRAROLIO != null)
            {
                fieldControlIsBackDRAROLIO.InterfaceResourceSet = resources;
                fieldControlIsBackDRAROLIO.Localize(localizeParameters);
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here; everything else is left to
            // the base Dispose.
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
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlLastApprove = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsApproved = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsResetApprover = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsBackDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIKRowPanelMain
            // 
            this.RALDEVIKRowPanelMain.AutoScroll = true;
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlApproverRef);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlLastApprove);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsApproved);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsResetApprover);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsBackDRAROLIO);
            this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.RALDEVIKRowPanelMain.TabIndex = 0;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlApproverRef
            // 
            this.fieldControlApproverRef.AllowNull = true;
            this.fieldControlApproverRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQtdC1INC70LjRhtC+");
            this.fieldControlApproverRef.IsFieldReadOnly = false;
            this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlApproverRef.Name = "fieldControlApproverRef";
            this.fieldControlApproverRef.Row = null;
            this.fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApproverRef.TabIndex = 1;
            this.fieldControlApproverRef.Value = null;
            // 
            // fieldControlLastApprove
            // 
            this.fieldControlLastApprove.AllowNull = true;
            this.fieldControlLastApprove.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQv9C+0YHQu9C10LTQvdC10LPQviDRg9GC0LLQtdGA0LbQtNC10L3QuNGP");
            this.fieldControlLastApprove.IsFieldReadOnly = false;
            this.fieldControlLastApprove.Location = new System.Drawing.Point(20, 120);
            this.fieldControlLastApprove.Name = "fieldControlLastApprove";
            this.fieldControlLastApprove.Row = null;
            this.fieldControlLastApprove.Size = new System.Drawing.Size(450, 50);
            this.fieldControlLastApprove.TabIndex = 1;
            this.fieldControlLastApprove.Value = null;
            // 
            // fieldControlIsApproved
            // 
            this.fieldControlIsApproved.AllowNull = true;
            this.fieldControlIsApproved.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQtdC90L4=");
            this.fieldControlIsApproved.IsFieldReadOnly = false;
            this.fieldControlIsApproved.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsApproved.Name = "fieldControlIsApproved";
            this.fieldControlIsApproved.Row = null;
            this.fieldControlIsApproved.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsApproved.TabIndex = 1;
            this.fieldControlIsApproved.Value = null;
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
            this.fieldControlIsResetApprover.TabIndex = 1;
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
            this.fieldControlIsBackDRAROLIO.TabIndex = 1;
            this.fieldControlIsBackDRAROLIO.Value = null;
            // 
            // RALDEVIK_ApproverRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_ApproverRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
        #region CustomCode
        
        /// <summary>
        /// This and the following CustomCode overrides are empty, so the base hooks do nothing
        /// extra for this card.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }
        
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
        
        protected override void AfterFormDesign_CustomCode()
        {
        }
        
        protected override void AfterSetButtons_CustomCode()
        {
        }
        
        protected override void AfterDelete_CustomCode()
        {
        }
        
        protected override void AfterEdit_CustomCode()
        {
        }
        
        protected override void AfterSelection_CustomCode()
        {
        }
        
        protected override void BeforeEdit_CustomCode()
        {
        }
        
        #endregion
        // CustomCode
    }
}
