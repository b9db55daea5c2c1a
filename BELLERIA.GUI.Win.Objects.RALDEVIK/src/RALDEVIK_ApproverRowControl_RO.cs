/*
 * Shows one RALDEVIK_Approver row as a WinForms row control that holds six field controls inside
 * one scrolling panel. The constructor builds the controls and localizes them. Init chooses a
 * layout from the row, or from the parent document when no row is given. ControlCollectionInit
 * binds each control to its row field and registers it in FieldControls. The row's values then
 * pass into the controls through ControlCollectionSetValues and back into the row through
 * ControlCollectionChangeValues. ControlCollectionValidate checks the controls, and
 * doControlCollectionClear unhooks, removes and disposes them so that the set can be rebuilt.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    #region RALDEVIK_ApproverRowControl_RO class RALDEVIK_ApproverRowControl_RO

    /// <summary>
    /// Read-only row control for RALDEVIK_Approver
    /// </summary>
    public class RALDEVIK_ApproverRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Hosts all six field controls; PanelMain returns it, and doControlCollectionClear removes
        /// the controls from it.
        /// </summary>
        private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
        /// <summary>
        /// The six public field controls below are created in InitializeComponent, and each one
        /// pairs with the RALDEVIK_Approver field that has the same suffix.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlLastApprove;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsApproved;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsResetApprover;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsBackDRAROLIO;

        #region RALDEVIK_ApproverRowControl_RO constructor

        /// <summary>
        /// RALDEVIK_ApproverRowControl_RO
        /// </summary>
        public RALDEVIK_ApproverRowControl_RO() : this(null)
        {
        }


        /// <summary>
        /// RALDEVIK_ApproverRowControl_RO
        /// </summary>
        /// <param name="manager"></param>
        public RALDEVIK_ApproverRowControl_RO(IGUIObjectManager manager) : base(manager)
        {
            // Mode and structure name are set before InitializeComponent and Localize run, and
            // later ControlCollectionSetValues copies them into every field control.
            documentTypeMode_ = "RO";
            documentStructName_ = @"RALDEVIK_Approver";
            InitializeComponent();

            // Localization is skipped in the designer and for the parameterless constructor, which
            // passes a null manager.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }

        }
        #endregion

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="guiManager"></param>
        /// <param name="rowToEdit"></param>
        /// <param name="parentRowCollection"></param>
        /// <param name="documentControl"></param>
        /// <param name="readOnly"></param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // Layout
            if (rowToEdit == null)
            {
                // With no row to edit, language and layout path come from the parent collection's
                // document, so parentRowCollection must not be null in that case.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, documentStructName_, documentTypeMode_, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, documentStructName_, documentTypeMode_, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // layoutHelper_ is assigned first because both property-file overrides below read it,
            // so it is in place by the time the base Init runs.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Holds the prefix given to setPropertiesPrefix; it starts empty, and the setter stores
        /// whatever it receives, null included.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Устанавливает внешний префикс свойств контрола
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        { 
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Properties File Name
        /// </summary>
        protected override string propertiesFileName
        {
            // Depends on layoutHelper_, which only Init assigns; before Init this getter has no
            // helper to read.
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Properties Full File Name
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }


        /// <summary>
        /// ControlCollectionSetValues
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The cast requires the bound row to be a RALDEVIK_Approver, and a row of any other
            // type throws InvalidCastException here. Each field control first takes the row's
            // field value, then the mode and structure name set in the constructor. The same three
            // steps repeat for all six fields.
            fieldControlApproverRef.FieldValue = ((RALDEVIK_Approver)Row).FIELD_ApproverRef;
            fieldControlApproverRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlApproverRef.DocumentStructName = DocumentStructName;

            fieldControlLastApprove.FieldValue = ((RALDEVIK_Approver)Row).FIELD_LastApprove;
            fieldControlLastApprove.DocumentTypeMode = DocumentTypeMode;
            fieldControlLastApprove.DocumentStructName = DocumentStructName;

            fieldControlIsApproved.FieldValue = ((RALDEVIK_Approver)Row).FIELD_IsApproved;
            fieldControlIsApproved.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsApproved.DocumentStructName = DocumentStructName;

            fieldControlSequence.FieldValue = ((RALDEVIK_Approver)Row).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;

            fieldControlIsResetApprover.FieldValue = ((RALDEVIK_Approver)Row).FIELD_IsResetApprover;
            fieldControlIsResetApprover.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsResetApprover.DocumentStructName = DocumentStructName;

            fieldControlIsBackDRAROLIO.FieldValue = ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO;
            fieldControlIsBackDRAROLIO.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsBackDRAROLIO.DocumentStructName = DocumentStructName;

            // Call base method
            base.ControlCollectionSetValues(Row);
        }

        #region GetFieldControl
        /// <summary>
        /// GetFieldControl
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Matching is exact and case-sensitive against the six literal field names; any other
            // name, or null, falls through and the method returns null.
            IFieldControl fieldControl = null;

            switch (fieldName)
            {
                case @"ApproverRef":
                    fieldControl = fieldControlApproverRef;
                    break;

                case @"LastApprove":
                    fieldControl = fieldControlLastApprove;
                    break;

                case @"IsApproved":
                    fieldControl = fieldControlIsApproved;
                    break;

                case @"Sequence":
                    fieldControl = fieldControlSequence;
                    break;

                case @"IsResetApprover":
                    fieldControl = fieldControlIsResetApprover;
                    break;

                case @"IsBackDRAROLIO":
                    fieldControl = fieldControlIsBackDRAROLIO;
                    break;
            }

            return fieldControl;
        }
        #endregion


        /// <summary>
        /// Считывание состояния всех контролов в значения полей документа
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // This is the reverse of ControlCollectionSetValues: each control writes its current
            // state back into its field on the row. As there, the row must be a RALDEVIK_Approver,
            // or the cast throws.
            fieldControlApproverRef.ChangeField(((RALDEVIK_Approver)Row).FIELD_ApproverRef, Row);
            fieldControlLastApprove.ChangeField(((RALDEVIK_Approver)Row).FIELD_LastApprove, Row);
            fieldControlIsApproved.ChangeField(((RALDEVIK_Approver)Row).FIELD_IsApproved, Row);
            fieldControlSequence.ChangeField(((RALDEVIK_Approver)Row).FIELD_Sequence, Row);
            fieldControlIsResetApprover.ChangeField(((RALDEVIK_Approver)Row).FIELD_IsResetApprover, Row);
            // The base method runs only after all six fields have been written.
            fieldControlIsBackDRAROLIO.ChangeField(((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO, Row);

            // Call base method
            base.ControlCollectionChangeValues(Row);
        }


        /// <summary>
        /// ControlCollectionInit
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltip texts come from this type's resources, and ResourceManager.GetString yields
            // null for a missing key, which is then passed on to ControlInit.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_RO));
            string tmpLabelCaption = string.Empty;
            string tmpToolTip = string.Empty;
            string tmpTooltipFieldGetValueFunction = string.Empty;

            #region ApproverRef
            // Each of the six blocks follows the same order: read two tooltips, set ParentControl,
            // call ControlInit with the field's nullability and caption, hook the change and error
            // events, register in FieldControls, then subscribe with the document control if one
            // exists.
            tmpToolTip = resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
            tmpTooltipFieldGetValueFunction = resources.GetString("fieldControlApproverRef.FieldEditToolTip");

            fieldControlApproverRef.ParentControl = this;

            // Every cast here requires Row to be a RALDEVIK_Approver already, so this method can
            // only run once a row is bound.
            fieldControlApproverRef.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_ApproverRef,
                true,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_ApproverRef.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_ApproverRef.Caption,
                this.toolTip1,
                tmpToolTip,
                tmpTooltipFieldGetValueFunction
            );
            // ctl_OnDataChanged is hooked here and unhooked again in doControlCollectionClear.
            fieldControlApproverRef.OnDataChanged += ctl_OnDataChanged;
            fieldControlApproverRef.OnSetError += fieldControl_OnSetError;

            // The dictionary's Add rejects a duplicate key, so FieldControls must be emptied by
            // doControlCollectionClear before this method runs a second time.
            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_ApproverRef.Name, fieldControlApproverRef);

            // Field subscription happens only when a document control was supplied to Init; with
            // none, the field control is still registered in FieldControls.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlApproverRef, ((RALDEVIK_Approver)Row).FIELD_ApproverRef);
            
            #endregion

            #region LastApprove
            tmpToolTip = resources.GetString("fieldControlLastApprove.FieldCaptionToolTip");
            tmpTooltipFieldGetValueFunction = resources.GetString("fieldControlLastApprove.FieldEditToolTip");

            fieldControlLastApprove.ParentControl = this;

            fieldControlLastApprove.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_LastApprove,
                true,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_LastApprove.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_LastApprove.Caption,
                this.toolTip1,
                tmpToolTip,
                tmpTooltipFieldGetValueFunction
            );
            fieldControlLastApprove.OnDataChanged += ctl_OnDataChanged;
            fieldControlLastApprove.OnSetError += fieldControl_OnSetError;

            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_LastApprove.Name, fieldControlLastApprove);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlLastApprove, ((RALDEVIK_Approver)Row).FIELD_LastApprove);
            
            #endregion

            #region IsApproved
            tmpToolTip = resources.GetString("fieldControlIsApproved.FieldCaptionToolTip");
            tmpTooltipFieldGetValueFunction = resources.GetString("fieldControlIsApproved.FieldEditToolTip");

            fieldControlIsApproved.ParentControl = this;

            fieldControlIsApproved.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_IsApproved,
                true,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_IsApproved.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_IsApproved.Caption,
                this.toolTip1,
                tmpToolTip,
                tmpTooltipFieldGetValueFunction
            );
            fieldControlIsApproved.OnDataChanged += ctl_OnDataChanged;
            fieldControlIsApproved.OnSetError += fieldControl_OnSetError;

            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsApproved.Name, fieldControlIsApproved);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlIsApproved, ((RALDEVIK_Approver)Row).FIELD_IsApproved);
            
            #endregion

            #region Sequence
            tmpToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            tmpTooltipFieldGetValueFunction = resources.GetString("fieldControlSequence.FieldEditToolTip");

            fieldControlSequence.ParentControl = this;

            fieldControlSequence.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_Sequence,
                true,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_Sequence.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_Sequence.Caption,
                this.toolTip1,
                tmpToolTip,
                tmpTooltipFieldGetValueFunction
            );
            fieldControlSequence.OnDataChanged += ctl_OnDataChanged;
            fieldControlSequence.OnSetError += fieldControl_OnSetError;

            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_Sequence.Name, fieldControlSequence);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlSequence, ((RALDEVIK_Approver)Row).FIELD_Sequence);
            
            #endregion

            #region IsResetApprover
            tmpToolTip = resources.GetString("fieldControlIsResetApprover.FieldCaptionToolTip");
            tmpTooltipFieldGetValueFunction = resources.GetString("fieldControlIsResetApprover.FieldEditToolTip");

            fieldControlIsResetApprover.ParentControl = this;

            fieldControlIsResetApprover.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_IsResetApprover,
                true,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Caption,
                this.toolTip1,
                tmpToolTip,
                tmpTooltipFieldGetValueFunction
            );
            fieldControlIsResetApprover.OnDataChanged += ctl_OnDataChanged;
            fieldControlIsResetApprover.OnSetError += fieldControl_OnSetError;

            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Name, fieldControlIsResetApprover);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlIsResetApprover, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover);
            
            #endregion

            #region IsBackDRAROLIO
            tmpToolTip = resources.GetString("fieldControlIsBackDRAROLIO.FieldCaptionToolTip");
            tmpTooltipFieldGetValueFunction = resources.GetString("fieldControlIsBackDRAROLIO.FieldEditToolTip");

            fieldControlIsBackDRAROLIO.ParentControl = this;

            fieldControlIsBackDRAROLIO.ControlInit(
                GUIManager,
                Row,
                ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO,
                true,
                Manager,
                ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.AllowDBNull,
                ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Caption,
                this.toolTip1,
                tmpToolTip,
                tmpTooltipFieldGetValueFunction
            );
            fieldControlIsBackDRAROLIO.OnDataChanged += ctl_OnDataChanged;
            fieldControlIsBackDRAROLIO.OnSetError += fieldControl_OnSetError;

            FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Name, fieldControlIsBackDRAROLIO);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlIsBackDRAROLIO, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO);
            
            #endregion


            // Call base method
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Удаление всех контролов (при изменении вида строки)
        /// </summary>
        /// <returns>bool</returns>
        protected override bool doControlCollectionClear()
        {
            // Starts true and turns false only when an exception is thrown.
            bool res = true;

            try
            {
                // Walks every registered control, not only the six named fields, and casts each
                // entry to FieldControlBase, so any entry of another type throws and ends the
                // loop.
                foreach (System.Collections.DictionaryEntry c in FieldControls)
                {
                    FieldControlBase fcb = (FieldControlBase)c.Value;
                    fcb.OnDataChanged -= ctl_OnDataChanged;
                    RALDEVIKRowPanelMain.Controls.Remove(fcb);
                    fcb.Dispose();
                }

                // If the loop throws, the catch skips this Clear, so FieldControls keeps its
                // entries and the method returns false.
                FieldControls.Clear();
            }
            catch
            {
                res = false;
            }

            return res;
        }


        /// <summary>
        /// Валидация значений в контролах перед закрытием модального диалога
        /// </summary>
        /// <returns>bool</returns>
        protected override bool ControlCollectionValidate()
        {
            // The && short-circuits: once one control fails, the controls after it are not
            // validated. For example, if LastApprove fails, ValidateFieldValue is never called for
            // IsApproved, Sequence, IsResetApprover or IsBackDRAROLIO.
            bool valResult = true;

            valResult = valResult && fieldControlApproverRef.ValidateFieldValue();
            valResult = valResult && fieldControlLastApprove.ValidateFieldValue();
            valResult = valResult && fieldControlIsApproved.ValidateFieldValue();
            valResult = valResult && fieldControlSequence.ValidateFieldValue();
            valResult = valResult && fieldControlIsResetApprover.ValidateFieldValue();
            valResult = valResult && fieldControlIsBackDRAROLIO.ValidateFieldValue();

            // Runs whether validation passed or failed.
            AfterControlCollectionValidate();

            return valResult;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer no select event is raised.
            if (DesignMode) return;
            // When focus enters the panel, this row control is reported as the active item of type
            // IRowControl.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }


        /// <summary>
        /// Panel_Main
        /// </summary>
        protected override Panel PanelMain
        {
            get { return RALDEVIKRowPanelMain; }
        }

        /// <summary>
        /// Локализация контролов раздела
        /// </summary>
        /// <param name="localizeParameters">параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs first, whatever the parameters say. Everything below runs
            // only when interface localization is asked for.
            base.doLocalize(localizeParameters);

            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_RO));

                // The summary template goes onto the bound row, so it is skipped while no row is
                // bound.
                if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

                // Each field control gets the same resource set before its own Localize call, and
                // a null control is skipped.
                if (fieldControlApproverRef != null)
                {
                    fieldControlApproverRef.InterfaceResourceSet = resources;
                    fieldControlApproverRef.Localize(localizeParameters);
                }

                if (fieldControlLastApprove != null)
                {
                    fieldControlLastApprove.InterfaceResourceSet = resources;
                    fieldControlLastApprove.Localize(localizeParameters);
                }

                if (fieldControlIsApproved != null)
                {
                    fieldControlIsApproved.InterfaceResourceSet = resources;
                    fieldControlIsApproved.Localize(localizeParameters);
                }

                if (fieldControlSequence != null)
                {
                    fieldControlSequence.InterfaceResourceSet = resources;
                    fieldControlSequence.Localize(localizeParameters);
                }

                if (fieldControlIsResetApprover != null)
                {
                    fieldControlIsResetApprover.InterfaceResourceSet = resources;
                    fieldControlIsResetApprover.Localize(localizeParameters);
                }

                if (fieldControlIsBackDRAROLIO != null)
                {
                    fieldControlIsBackDRAROLIO.InterfaceResourceSet = resources;
                    fieldControlIsBackDRAROLIO.Localize(localizeParameters);
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Nothing in this class assigns components, so in Dispose only the base call has work to
        /// do here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed components container is disposed here, and only when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_RO));
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlLastApprove = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsApproved = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlIsResetApprover = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsBackDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();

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
            this.fieldControlApproverRef.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQtdC1INC70LjRhtC+");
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
            this.fieldControlLastApprove.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQv9C+0YHQu9C10LTQvdC10LPQviDRg9GC0LLQtdGA0LbQtNC10L3QuNGP");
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
            this.fieldControlIsApproved.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQtdC90L4=");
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
            this.fieldControlSequence.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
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
            this.fieldControlIsResetApprover.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdGA0LDRgdGL0LLQsNGC0Ywg0LTRgNGD0LPQuNC1INGD0YLQstC10YDQttC00LXQvdC40Y8=");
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
            this.fieldControlIsBackDRAROLIO.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgNCw0LfRgyDQstC+0LfQstGA0LDRidCw0YLRjCDQvtGC0YfRkdGCINCyINCc0LXQtNC40YbQuNC90YHQutGD0Y4g0L7RgNCz0LDQvdC40LfQsNGG0LjRjg==");
            this.fieldControlIsBackDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlIsBackDRAROLIO.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsBackDRAROLIO.Name = "fieldControlIsBackDRAROLIO";
            this.fieldControlIsBackDRAROLIO.Row = null;
            this.fieldControlIsBackDRAROLIO.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsBackDRAROLIO.TabIndex = 0;
            this.fieldControlIsBackDRAROLIO.Value = null;
            // 
            // RALDEVIK_ApproverRowControl_RO
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_ApproverRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
