/*
 * Edits one INSTANCEVALIDATOR row as a Windows Forms control with five field editors: Target,
 * Code, AssemblyName, ClassName and ClassConfig. Init first builds the layout helper that the
 * properties file names depend on, then hands off to the base row control. ControlCollectionInit
 * binds each editor to its row field, wires its events and registers it in FieldControls under the
 * field's name. ControlCollectionSetValues copies row fields into the editors, and
 * ControlCollectionChangeValues writes them back. Validation, localization and teardown walk the
 * same five editors, and doControlCollectionClear removes and disposes the editors that
 * ControlCollectionInit registered.
 */
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class INSTANCEVALIDATORRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Panel that hosts all five field editors and fills the control; PanelMain exposes it, and
        /// doControlCollectionClear removes editors from it.
        /// </summary>
        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTarget;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlAssemblyName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlClassName;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlClassConfig;
        public INSTANCEVALIDATORRowControl()
            : this(null)
        {
        }
        /// <summary>
        /// Set only through setPropertiesPrefix; defaults to an empty string.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// When manager is null, as with the parameterless constructor, or in design mode, the
        /// controls are built but Localize is not called here.
        /// </summary>
        public INSTANCEVALIDATORRowControl(IGUIObjectManager manager)

    : base(manager)
        {
            InitializeComponent();
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }
        /// <summary>
        /// When rowToEdit is null, the language and layouts path come from parentRowCollection's
        /// document, so parentRowCollection must not be null in that case. Otherwise they come from
        /// the row itself.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "INSTANCEVALIDATOR", string.Empty
                    , parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "INSTANCEVALIDATOR", string.Empty
                    , rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // layoutHelper_ is assigned before base.Init runs, so propertiesFileName and
            // propertiesFullFileName, which dereference it, return values from this call onward.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix only; nothing else happens when it is set.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }
        /// <summary>
        /// Row is cast with as, so a row that is not an INSTANCEVALIDATOR yields null and the first
        /// field access throws NullReferenceException. Each editor also gets this control's
        /// DocumentTypeMode and DocumentStructName before the base class runs.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlTarget.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_Target;
            fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
            fieldControlTarget.DocumentStructName = DocumentStructName;

            fieldControlCode.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_Code;
            fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlCode.DocumentStructName = DocumentStructName;

            fieldControlAssemblyName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_AssemblyName;
            fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
            fieldControlAssemblyName.DocumentStructName = DocumentStructName;

            fieldControlClassName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_ClassName;
            fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassName.DocumentStructName = DocumentStructName;

            fieldControlClassConfig.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_ClassConfig;
            fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassConfig.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a field name to its editor by exact, case-sensitive match. For example, "ClassName"
        /// returns fieldControlClassName. Any other name, including "className" or null, falls to
        /// default and returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl control = null;
            switch (fieldName)
            {
                case "Target":
                    {
                        control = fieldControlTarget;
                        break;
                    }
                case "Code":
                    {
                        control = fieldControlCode;
                        break;
                    }
                case "AssemblyName":
                    {
                        control = fieldControlAssemblyName;
                        break;
                    }
                case "ClassName":
                    {
                        control = fieldControlClassName;
                        break;
                    }
                case "ClassConfig":
                    {
                        control = fieldControlClassConfig;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return control;

        }
        /// <summary>
        /// Mirror of ControlCollectionSetValues. Each editor writes into the same field object it
        /// was loaded from, and the base class runs last.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Changes in the control are written back to the Row
            fieldControlTarget.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_Target, Row);
            fieldControlCode.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_Code, Row);
            fieldControlAssemblyName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_AssemblyName, Row);
            fieldControlClassName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_ClassName, Row);
            fieldControlClassConfig.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR).FIELD_ClassConfig, Row);
            base.ControlCollectionChangeValues(Row);
        }
        /// <summary>
        /// For each of the five editors the steps are the same: read the two tooltips from this
        /// control's resources, reset XmlValue, set the parent, initialize from the row field's
        /// AllowDBNull and Caption, subscribe to events, register in FieldControls, and subscribe
        /// to the document control if one exists.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // ComponentResourceManager.GetString returns null when a key is missing, so an absent
            // tooltip entry passes null into ControlInit.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(INSTANCEVALIDATORRowControl));
            string currentCaption = string.Empty;
            string toolTipField = string.Empty;
            string toolTipDD = string.Empty;

            toolTipField = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
            toolTipDD = resources.GetString("fieldControlTarget.FieldEditToolTip");
            fieldControlTarget.XmlValue = "";
            fieldControlTarget.ParentControl = this;
            // Here Row is cast directly, so a row of another type throws InvalidCastException
            // rather than the NullReferenceException seen in ControlCollectionSetValues.
            fieldControlTarget.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Target, ReadOnly, Manager
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Target.AllowDBNull
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Target.Caption, toolTip1, toolTipField, toolTipDD);

            fieldControlTarget.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlTarget.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // The key is the field object's Name, which is the string GetFieldControl switches on
            // and the key doControlCollectionClear walks.
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Target.Name, this.fieldControlTarget);
            // documentControl_ is optional. Without it the editor still works, but it is not
            // subscribed to the document.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTarget, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Target);

            toolTipField = resources.GetString("fieldControlCode.FieldCaptionToolTip");
            toolTipDD = resources.GetString("fieldControlCode.FieldEditToolTip");
            fieldControlCode.XmlValue = "";
            fieldControlCode.ParentControl = this;
            fieldControlCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Code, ReadOnly, Manager
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Code.AllowDBNull
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Code.Caption, toolTip1, toolTipField, toolTipDD);

            fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Code.Name, this.fieldControlCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCode, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_Code);

            toolTipField = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
            toolTipDD = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
            fieldControlAssemblyName.XmlValue = "";
            fieldControlAssemblyName.ParentControl = this;
            fieldControlAssemblyName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_AssemblyName, ReadOnly, Manager
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_AssemblyName.AllowDBNull
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_AssemblyName.Caption, toolTip1, toolTipField, toolTipDD);

            fieldControlAssemblyName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlAssemblyName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_AssemblyName.Name, this.fieldControlAssemblyName);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAssemblyName, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_AssemblyName);

            toolTipField = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
            toolTipDD = resources.GetString("fieldControlClassName.FieldEditToolTip");
            fieldControlClassName.XmlValue = "";
            fieldControlClassName.ParentControl = this;
            fieldControlClassName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassName, ReadOnly, Manager
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassName.AllowDBNull
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassName.Caption, toolTip1, toolTipField, toolTipDD);

            fieldControlClassName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlClassName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassName.Name, this.fieldControlClassName);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassName, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassName);

            toolTipField = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
            toolTipDD = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
            fieldControlClassConfig.XmlValue = "";
            fieldControlClassConfig.ParentControl = this;
            fieldControlClassConfig.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassConfig, ReadOnly, Manager
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassConfig.AllowDBNull
                , ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassConfig.Caption, toolTip1, toolTipField, toolTipDD);

            fieldControlClassConfig.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlClassConfig.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassConfig.Name, this.fieldControlClassConfig);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassConfig, ((BELLERIA.BLL.Objects.OBJECTTYPE.INSTANCEVALIDATOR)Row).FIELD_ClassConfig);

            // The base step runs only after all five editors are in FieldControls, so it sees the
            // full set.
            base.ControlCollectionInit();



        }
        /// <summary>
        /// Returns false if any step throws. Editors handled before the failure are already removed
        /// and disposed, but FieldControls.Clear is then skipped, so the dictionary keeps every
        /// entry.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool OK = true;
            try
            {
                foreach (System.Collections.DictionaryEntry de in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
                    // A newly built delegate can unsubscribe the one added in
                    // ControlCollectionInit because delegates compare equal by target and method.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // Removal from the panel comes before Dispose, so the panel no longer holds a
                    // disposed child.
                    this.OBJECTTYPERowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                OK = false;
            }
            return OK;
        }
        /// <summary>
        /// Because of &amp;&amp;, once one editor fails, the editors after it are not asked to
        /// validate. For example, if Code fails, AssemblyName, ClassName and ClassConfig are
        /// skipped and the result is false.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool isFieldValueValid = true;

            // fieldControlTarget
            isFieldValueValid = isFieldValueValid && fieldControlTarget.ValidateFieldValue();

            // fieldControlCode
            isFieldValueValid = isFieldValueValid && fieldControlCode.ValidateFieldValue();

            // fieldControlAssemblyName
            isFieldValueValid = isFieldValueValid && fieldControlAssemblyName.ValidateFieldValue();

            // fieldControlClassName
            isFieldValueValid = isFieldValueValid && fieldControlClassName.ValidateFieldValue();

            // fieldControlClassConfig
            isFieldValueValid = isFieldValueValid && fieldControlClassConfig.ValidateFieldValue();
            // Runs whether validation passed or failed, and before the result is returned.
            AfterControlCollectionValidate();
            return isFieldValueValid;
        }
        /// <summary>
        /// Entering the panel reports this row control as the active item, typed as IRowControl, to
        /// subscribers of the item-select event. The call is skipped in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
                BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl
                , this));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return OBJECTTYPERowPanelMain; }
        }
        /// <summary>
        /// The base localization runs first, then this control's resources. Each null check lets a
        /// member that has not been created yet be skipped without an exception.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {

            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(INSTANCEVALIDATORRowControl));
            // SummaryTemplate is written to the row only when a row is attached; with no row, only
            // the editors are localized.
            if (this.Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            if (this.fieldControlTarget != null)
            {
                // Each editor gets the same resource set, whose lookups (for example
                // "fieldControlCode.FieldCaptionToolTip") are keyed by editor name.
                this.fieldControlTarget.InterfaceResourceSet = resources;
                this.fieldControlTarget.Localize(localizeParameters);
            }
            if (this.fieldControlCode != null)
            {
                this.fieldControlCode.InterfaceResourceSet = resources;
                this.fieldControlCode.Localize(localizeParameters);
            }
            if (this.fieldControlAssemblyName != null)
            {
                this.fieldControlAssemblyName.InterfaceResourceSet = resources;
                this.fieldControlAssemblyName.Localize(localizeParameters);
            }
            if (this.fieldControlClassName != null)
            {
                this.fieldControlClassName.InterfaceResourceSet = resources;
                this.fieldControlClassName.Localize(localizeParameters);
            }
            if (this.fieldControlClassConfig != null)
            {
                this.fieldControlClassConfig.InterfaceResourceSet = resources;
                this.fieldControlClassConfig.Localize(localizeParameters);
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call where it was set; the base
            // class always gets its turn afterward.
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
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCode);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlTarget
            // 
            this.fieldControlTarget.AllowNull = true;
            this.fieldControlTarget.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/Qu9Cw0YLRhNC+0YDQvNCw");
            this.fieldControlTarget.IsFieldReadOnly = false;
            this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
            this.fieldControlTarget.Name = "fieldControlTarget";
            this.fieldControlTarget.Row = null;
            this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTarget.TabIndex = 1;
            this.fieldControlTarget.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutGA0LjQv9GC");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            // 
            // fieldControlAssemblyName
            // 
            this.fieldControlAssemblyName.AllowNull = true;
            this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
            this.fieldControlAssemblyName.IsFieldReadOnly = false;
            this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 120);
            this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
            this.fieldControlAssemblyName.Row = null;
            this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAssemblyName.TabIndex = 1;
            this.fieldControlAssemblyName.Value = null;
            // 
            // fieldControlClassName
            // 
            this.fieldControlClassName.AllowNull = true;
            this.fieldControlClassName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
            this.fieldControlClassName.IsFieldReadOnly = false;
            this.fieldControlClassName.Location = new System.Drawing.Point(20, 170);
            this.fieldControlClassName.Name = "fieldControlClassName";
            this.fieldControlClassName.Row = null;
            this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlClassName.TabIndex = 1;
            this.fieldControlClassName.Value = null;
            // 
            // fieldControlClassConfig
            // 
            this.fieldControlClassConfig.AllowNull = true;
            this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
            this.fieldControlClassConfig.IsFieldReadOnly = false;
            this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 220);
            this.fieldControlClassConfig.Name = "fieldControlClassConfig";
            this.fieldControlClassConfig.Row = null;
            this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
            this.fieldControlClassConfig.TabIndex = 1;
            this.fieldControlClassConfig.Value = null;
            // 
            // INSTANCEVALIDATORRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "INSTANCEVALIDATORRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion





        /// <summary>
        /// Each *_CustomCode override from here to the end has an empty body, so this control adds
        /// nothing at these points beyond what the base class does.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// args is left untouched, so closing is not cancelled here.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        /// <summary>
        /// Has no body, so it adds nothing to the result ControlCollectionValidate returns.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// Has no body, so the design-time layout stays as InitializeComponent sets it.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// Has no body, so the button state is whatever the base class sets.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }
        /// <summary>
        /// Has no body, so deleting the row does no extra work for these five editors.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }
        /// <summary>
        /// Has no body, so nothing here runs after edits beyond the base behavior.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// Has no body, so selection is reported only through panelMain_Enter and the base class.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Has no body, so nothing is prepared before editing beyond what the base class does.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
    }
}
