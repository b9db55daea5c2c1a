namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects.GALNEVO;
    using BELLERIA.GUI.Common;
    using BELLERIA.GUI.Win;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.Win.Fields;
    using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

    /// <summary>
    /// Display an BLL.Objects.GALNEVO.GALNEVO document's data row.
    /// </summary>
    public class GALNEVORowControl_RO : PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
    {
        private System.Windows.Forms.Panel GALNEVORowPanelMain;
        public FieldControlString fieldControlMCode;
        public FieldControlFile fieldControlMFile;

        /// <summary>
        /// Creates an object of this type without a manager.
        /// </summary>
        public GALNEVORowControl_RO() : this(null)
		{
		}

        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// The container for the components of this BLL.Objects.GALNEVO.GALNEVO document's data row control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Creates an object of this type using the specified parameter. 
        /// </summary>
        /// <param name="manager">The manager object of this BLL.Objects.GALNEVO.GALNEVO document's data row .</param>
        public GALNEVORowControl_RO(IGUIObjectManager manager) : base(manager)
        {
            // Both values are set before InitializeComponent and localization, so anything reading
            // DocumentTypeMode or DocumentStructName during construction already sees "RO" and
            // "GALNEVO".
            documentTypeMode_ = "RO";
            documentStructName_ = "GALNEVO";

            InitializeComponent();

            //Если не в ДТ и GUIObjectManager установлен,
            //то локализуем интерфейс.
            if ((this.DesignMode == false) &
                (manager != null))
            {
                // Localization runs only with a manager. The parameterless constructor passes
                // null, so a control built that way keeps the captions set in InitializeComponent.
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Initializes this control for displaying the given data row.
        /// </summary>
        /// <param name="guiManager">The interface for the GUI manager of the application.</param>
        /// <param name="rowToEdit">A value of this BLL.Objects.GALNEVO.GALNEVO document's data row to edit</param>
        /// <param name="parentRowCollection">The BLL.Objects.GALNEVO.GALNEVO document's data row type collection holding this data row</param>
        /// <param name="documentControl">The container control for this control</param>
        /// <param name="readOnly">Used control in read only mode if the value of this parameter is true.</param>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // The layout language and layouts path come from the row when one is given. Otherwise
            // they come from the collection's document, so parentRowCollection must be non-null
            // whenever rowToEdit is null.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "GALNEVO", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "GALNEVO", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned before base.Init. propertiesFileName and
            // propertiesFullFileName dereference it, so they throw NullReferenceException if read
            // before this method has run.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get
            {
                return this.layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return this.layoutHelper_.FileName;
            }
        }



        /// <summary>
        /// Displays the info of a given BLL.Objects.GALNEVO.GALNEVO document's data row.
        /// </summary>
        /// <param name="Row">The value of BLL.Objects.GALNEVO.GALNEVO document's data row to be displayed by this control.</param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {

            // Row must be a GALNEVO. The as-cast yields null for any other row type, and the
            // property access then throws NullReferenceException. Mode and struct name are copied
            // to each field control on every call, so a control reused for another row stays in
            // step.
            this.fieldControlMCode.FieldValue = (Row as GALNEVO).FIELD_MCode;
            this.fieldControlMCode.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlMCode.DocumentStructName = this.DocumentStructName;
            
            this.fieldControlMFile.FieldValue = (Row as GALNEVO).FIELD_MFile;
            this.fieldControlMFile.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlMFile.DocumentStructName = this.DocumentStructName;
            
            base.ControlCollectionSetValues(Row);
        }

        #region Работа с контролами для полей

        /// <summary>
        /// Gets the FieldControl for a field
        /// </summary>
        /// <param name="fieldName">The name of the field to find</param>
        /// <returns>The FieldControl object</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Matching is exact and case-sensitive. Any name other than "MCode" or "MFile",
            // including null, returns null rather than throwing.
            IFieldControl c = null;

            switch (fieldName)
            {
                       
                case "MCode":
                c = this.fieldControlMCode;
                break;
                	
                case "MFile":
                c = this.fieldControlMFile;
                break;
                	
            }
            return c;
        }
    
        #endregion

        /// <summary>
        /// Updates a given BLL.Objects.GALNEVO.GALNEVO document's data row based on the user input.
        /// </summary>
        /// <param name="Row">The value of a given BLL.Objects.GALNEVO.GALNEVO document's data row.</param>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Each field control writes its value back into its own field of the same row. The row
            // must be a GALNEVO, as in ControlCollectionSetValues.
            fieldControlMCode.ChangeField((Row as GALNEVO).FIELD_MCode, Row);
            fieldControlMFile.ChangeField((Row as GALNEVO).FIELD_MFile, Row);

            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Initializes each control representing a field of BLL.Objects.GALNEVO.GALNEVO document's data row in this data row object.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // ResourceManager.GetString returns null for a missing key, so a field without tooltip
            // resources gets null tooltip texts rather than an exception.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GALNEVORowControl_RO));

            string tmp_str = string.Empty;
            string tmp_str_caption = string.Empty;
            string tmp_str_edit = string.Empty;
            tmp_str_caption = resources.GetString("fieldControlMCode.FieldCaptionToolTip");
            tmp_str_edit = resources.GetString("fieldControlMCode.FieldEditToolTip");
            this.fieldControlMCode.ParentControl = this;
            this.fieldControlMCode.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MCode, true, this.Manager,((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MCode.AllowDBNull, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MCode.Caption, this.toolTip1, tmp_str_caption, tmp_str_edit);
            this.fieldControlMCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // FieldControls is keyed by field name, and IDictionary.Add throws on a duplicate key.
            // This method therefore must not run twice unless doControlCollectionClear empties the
            // collection in between.
            this.FieldControls.Add(((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MCode.Name, fieldControlMCode);
            // The field is registered with the document control only when Init supplied one.
            // Without it the field gets no handlers from the document side.
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlMCode, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MCode);
            
           
            tmp_str_caption = resources.GetString("fieldControlMFile.FieldCaptionToolTip");
            tmp_str_edit = resources.GetString("fieldControlMFile.FieldEditToolTip");
            this.fieldControlMFile.ParentControl = this;
            this.fieldControlMFile.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MFile, true, this.Manager,((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MFile.AllowDBNull, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MFile.Caption, this.toolTip1, tmp_str_caption, tmp_str_edit);
            this.fieldControlMFile.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMFile.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MFile.Name, fieldControlMFile);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlMFile, ((BELLERIA.BLL.Objects.GALNEVO.GALNEVO)this.Row).FIELD_MFile);
            

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool operation_result = true;

            try
            {
                // The collection is cleared only after the loop, because changing it while
                // enumerating makes the enumerator throw.
                foreach (DictionaryEntry de in this.FieldControls)
                {
                    FieldControlBase control = (FieldControlBase)de.Value;
                    // Removing with a newly created delegate works because delegates with the same
                    // target and method compare equal.
                    control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    GALNEVORowPanelMain.Controls.Remove(control);
                    control.Dispose();
                }
                this.FieldControls.Clear();
            }
            catch
            {
                // Any exception ends the loop and is reported as false. Controls handled before
                // the exception are already removed and disposed, and FieldControls is left
                // uncleared.
                operation_result = false;
            }
            return operation_result;
        }

        protected override bool ControlCollectionValidate()
        {
            bool operation_result = true;
            // The && short-circuits, so once MCode fails, MFile is not validated.
            // AfterControlCollectionValidate still runs whatever the result.
            operation_result = operation_result && this.fieldControlMCode.ValidateFieldValue();
            operation_result = operation_result && this.fieldControlMFile.ValidateFieldValue();
            this.AfterControlCollectionValidate();
            return operation_result;
        }




        private void panelMain_Enter(object sender, EventArgs e)
        {
            // Keeps item-selection events from being raised while the control is hosted in the
            // designer.
            if (this.DesignMode) return;
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

                      
        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return GALNEVORowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // Only interface localization touches the resources and field controls. The base call
            // runs first for every option.
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GALNEVORowControl_RO));
                // The row can be null here, for example when the constructor localizes before Init
                // has supplied a row.
                if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                if (fieldControlMCode != null)
                {
                    fieldControlMCode.InterfaceResourceSet = resources;
                    fieldControlMCode.Localize(localizeParameters);
                }
                if (fieldControlMFile != null)
                {
                    fieldControlMFile.InterfaceResourceSet = resources;
                    fieldControlMFile.Localize(localizeParameters);
                }
            }
        }

        /// <summary>
        /// Отвечает за закрытие и освобождение ресурсов связанных с этим контролом.
        /// </summary>
        /// <param name="disposing">Показывает нужно освобождать ресурсы или нет.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control components. Child controls are
            // disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The panel docks with Fill, so its designer Size is replaced by the space the parent
        /// gives it. SetChildIndex 0 puts it first in z-order, which makes it docked last so it
        /// takes whatever room other docked children leave.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GALNEVORowControl_RO));
            this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlMCode = new FieldControlString(this.GUIObjectManager);
            this.fieldControlMFile = new FieldControlFile(this.GUIObjectManager);
            this.GALNEVORowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RowPanelMain
            // 
            this.GALNEVORowPanelMain.AutoScroll = true;
            this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMCode);
            this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMFile);
            this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain";
            this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.GALNEVORowPanelMain.TabIndex = 4;
            this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            //
            // fieldControlMCode
            // 
            this.fieldControlMCode.AllowNull = true;
            this.fieldControlMCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JrQvtC0INCc0JjQkNCm");
            this.fieldControlMCode.IsFieldReadOnly = false;
            this.fieldControlMCode.Location = new System.Drawing.Point(20, 20);
            this.fieldControlMCode.Name = "fieldControlMCode";
            this.fieldControlMCode.Row = null;
            this.fieldControlMCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMCode.TabIndex = 0;
            this.fieldControlMCode.Value = null;
            //
            // fieldControlMFile
            // 
            this.fieldControlMFile.AllowNull = true;
            this.fieldControlMFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KTQsNC50LsgLSDRiNCw0LHQu9C+0L0g0LLRi9Cz0YDRg9C30LrQuA==");
            this.fieldControlMFile.IsFieldReadOnly = false;
            this.fieldControlMFile.Location = new System.Drawing.Point(20, 70);
            this.fieldControlMFile.Name = "fieldControlMFile";
            this.fieldControlMFile.Row = null;
            this.fieldControlMFile.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMFile.TabIndex = 0;
            this.fieldControlMFile.Value = null;
            //
            // GALNEVORowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GALNEVORowPanelMain);
            this.Name = "GALNEVORowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
            this.GALNEVORowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
