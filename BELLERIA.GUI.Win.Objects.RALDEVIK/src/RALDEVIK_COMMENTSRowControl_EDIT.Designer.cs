namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public class RALDEVIK_COMMENTSRowControl_EDIT : 
        BELLERIA.GUI.Win.Common.PieceRowControlBase,
        BELLERIA.GUI.Win.IRowControl,
        BELLERIA.GUI.Win.IActiveItem,
        BELLERIA.GUI.Win.IControlLocalizator
    {
        private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBY;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlAditionalNote;
        
        public RALDEVIK_COMMENTSRowControl_EDIT()
              : this(null)
        {   
        }

        protected string prop_extra_prefix = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public RALDEVIK_COMMENTSRowControl_EDIT(BELLERIA.GUI.Win.IGUIObjectManager manager)
              : base(manager)
        {   
            documentTypeMode_ = "EDIT";
            documentStructName_ = "RALDEVIK_COMMENTS";
            InitializeComponent();

            if (!DesignMode && manager != null)
                Localize(new BELLERIA.GUI.Win.LocalizeParameters(
                           System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, 
            BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_COMMENTS", "EDIT",
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_COMMENTS", "EDIT",
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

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

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlCreatedDT.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT;
            fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedDT.DocumentStructName = DocumentStructName;
            fieldControlCreatedBY.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY;
            fieldControlCreatedBY.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedBY.DocumentStructName = DocumentStructName;
            fieldControlTheComment.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment;
            fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheComment.DocumentStructName = DocumentStructName;
            fieldControlAditionalNote.FieldValue = (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote;
            fieldControlAditionalNote.DocumentTypeMode = DocumentTypeMode;
            fieldControlAditionalNote.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl res = null;
            switch (fieldName)
            {   
                case "Sequence": 
                    res = fieldControlSequence; 
                    break;   
                case "CreatedDT": 
                    res = fieldControlCreatedDT; 
                    break;   
                case "CreatedBY": 
                    res = fieldControlCreatedBY; 
                    break;   
                case "TheComment": 
                    res = fieldControlTheComment; 
                    break;   
                case "AditionalNote": 
                    res = fieldControlAditionalNote; 
                    break;   
            }
            return res;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {            
            fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence, Row); 
            fieldControlCreatedDT.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT, Row); 
            fieldControlCreatedBY.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY, Row); 
            fieldControlTheComment.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment, Row); 
            fieldControlAditionalNote.ChangeField((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote, Row); 
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_EDIT));
            string resStr = string.Empty;
            string captionToolTip = string.Empty;
            string editToolTip = string.Empty;   
            captionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            editToolTip    = resources.GetString("fieldControlSequence.FieldEditToolTip");
            fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(GUIManager, Row,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence, true, Manager,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence.AllowDBNull,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence.Caption,
                                     toolTip1, captionToolTip, editToolTip);
            fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence.Name, fieldControlSequence);
            if(documentControl_!=null) documentControl_.SubScribe_Field(Row, fieldControlSequence, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_Sequence);
            fieldControlSequence.IsFieldReadOnly = true;   
            captionToolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            editToolTip    = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
            fieldControlCreatedDT.ParentControl = this;
            fieldControlCreatedDT.ControlInit(GUIManager, Row,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT, true, Manager,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT.AllowDBNull,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT.Caption,
                                     toolTip1, captionToolTip, editToolTip);
            fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT.Name, fieldControlCreatedDT);
            if(documentControl_!=null) documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedDT);
            fieldControlCreatedDT.IsFieldReadOnly = true;   
            captionToolTip = resources.GetString("fieldControlCreatedBY.FieldCaptionToolTip");
            editToolTip    = resources.GetString("fieldControlCreatedBY.FieldEditToolTip");
            fieldControlCreatedBY.ParentControl = this;
            fieldControlCreatedBY.ControlInit(GUIManager, Row,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY, true, Manager,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY.AllowDBNull,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY.Caption,
                                     toolTip1, captionToolTip, editToolTip);
            fieldControlCreatedBY.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedBY.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY.Name, fieldControlCreatedBY);
            if(documentControl_!=null) documentControl_.SubScribe_Field(Row, fieldControlCreatedBY, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_CreatedBY);
            fieldControlCreatedBY.IsFieldReadOnly = true;   
            captionToolTip = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
            editToolTip    = resources.GetString("fieldControlTheComment.FieldEditToolTip");
            fieldControlTheComment.ParentControl = this;
            fieldControlTheComment.ControlInit(GUIManager, Row,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment, ReadOnly, Manager,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment.AllowDBNull,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment.Caption,
                                     toolTip1, captionToolTip, editToolTip);
            fieldControlTheComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheComment.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment.Name, fieldControlTheComment);
            if(documentControl_!=null) documentControl_.SubScribe_Field(Row, fieldControlTheComment, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_TheComment);
            captionToolTip = resources.GetString("fieldControlAditionalNote.FieldCaptionToolTip");
            editToolTip    = resources.GetString("fieldControlAditionalNote.FieldEditToolTip");
            fieldControlAditionalNote.ParentControl = this;
            fieldControlAditionalNote.ControlInit(GUIManager, Row,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote, true, Manager,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote.AllowDBNull,
                                    (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote.Caption,
                                     toolTip1, captionToolTip, editToolTip);
            fieldControlAditionalNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlAditionalNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote.Name, fieldControlAditionalNote);
            if(documentControl_!=null) documentControl_.SubScribe_Field(Row, fieldControlAditionalNote, (Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_COMMENTS).FIELD_AditionalNote);
            fieldControlAditionalNote.IsFieldReadOnly = true;   
            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool res = true;
            try
            {
                foreach (System.Collections.DictionaryEntry entry in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    RALDEVIKRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                res = false;
            }
            return res;
        }

        protected override bool ControlCollectionValidate()
        {
            bool isValid = true; 
            isValid = isValid && fieldControlSequence.ValidateFieldValue();
            isValid = isValid && fieldControlCreatedDT.ValidateFieldValue();
            isValid = isValid && fieldControlCreatedBY.ValidateFieldValue();
            isValid = isValid && fieldControlTheComment.ValidateFieldValue();
            isValid = isValid && fieldControlAditionalNote.ValidateFieldValue();
            AfterControlCollectionValidate();
            return isValid;
        }

        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode) return;
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return RALDEVIKRowPanelMain; }
        }

        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_EDIT));
                if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                if (fieldControlSequence != null) 
                    {((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlSequence).InterfaceResourceSet = resources;
                     fieldControlSequence.Localize(localizeParameters);}
                if (fieldControlCreatedDT != null) 
                    {((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlCreatedDT).InterfaceResourceSet = resources;
                     fieldControlCreatedDT.Localize(localizeParameters);}
                if (fieldControlCreatedBY != null) 
                    {((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlCreatedBY).InterfaceResourceSet = resources;
                     fieldControlCreatedBY.Localize(localizeParameters);}
                if (fieldControlTheComment != null) 
                    {((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlTheComment).InterfaceResourceSet = resources;
                     fieldControlTheComment.Localize(localizeParameters);}
                if (fieldControlAditionalNote != null) 
                    {((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlAditionalNote).InterfaceResourceSet = resources;
                     fieldControlAditionalNote.Localize(localizeParameters);}
            }
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_EDIT));
            RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            fieldControlCreatedBY = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            fieldControlAditionalNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            RALDEVIKRowPanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // RALDEVIKRowPanelMain
            // 
            RALDEVIKRowPanelMain.AutoScroll = true;
            RALDEVIKRowPanelMain.Controls.Add(fieldControlSequence);
            RALDEVIKRowPanelMain.Controls.Add(fieldControlCreatedDT);
            RALDEVIKRowPanelMain.Controls.Add(fieldControlCreatedBY);
            RALDEVIKRowPanelMain.Controls.Add(fieldControlTheComment);
            RALDEVIKRowPanelMain.Controls.Add(fieldControlAditionalNote);
            RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
            RALDEVIKRowPanelMain.TabIndex = 4;
            RALDEVIKRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            fieldControlSequence.AllowNull = true;
            fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
            fieldControlSequence.IsFieldReadOnly = false;
            fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            fieldControlSequence.Name = "fieldControlSequence";
            fieldControlSequence.Row = null;
            fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            fieldControlSequence.TabIndex = 0;
            fieldControlSequence.Value = null;
            // 
            // fieldControlCreatedDT
            // 
            fieldControlCreatedDT.AllowNull = true;
            fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC9");
            fieldControlCreatedDT.IsFieldReadOnly = false;
            fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
            fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            fieldControlCreatedDT.Row = null;
            fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            fieldControlCreatedDT.TabIndex = 0;
            fieldControlCreatedDT.Value = null;
            // 
            // fieldControlCreatedBY
            // 
            fieldControlCreatedBY.AllowNull = true;
            fieldControlCreatedBY.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            fieldControlCreatedBY.IsFieldReadOnly = false;
            fieldControlCreatedBY.Location = new System.Drawing.Point(20, 120);
            fieldControlCreatedBY.Name = "fieldControlCreatedBY";
            fieldControlCreatedBY.Row = null;
            fieldControlCreatedBY.Size = new System.Drawing.Size(450, 50);
            fieldControlCreatedBY.TabIndex = 0;
            fieldControlCreatedBY.Value = null;
            // 
            // fieldControlTheComment
            // 
            fieldControlTheComment.AllowNull = true;
            fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
            fieldControlTheComment.IsFieldReadOnly = false;
            fieldControlTheComment.Location = new System.Drawing.Point(20, 170);
            fieldControlTheComment.Name = "fieldControlTheComment";
            fieldControlTheComment.Row = null;
            fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
            fieldControlTheComment.TabIndex = 0;
            fieldControlTheComment.Value = null;
            // 
            // fieldControlAditionalNote
            // 
            fieldControlAditionalNote.AllowNull = true;
            fieldControlAditionalNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90LDRjyDQuNC90YTQvtGA0LzQsNGG0LjRjyAo0Y/Rh9C10LnQutCwKQ==");
            fieldControlAditionalNote.IsFieldReadOnly = false;
            fieldControlAditionalNote.Location = new System.Drawing.Point(20, 220);
            fieldControlAditionalNote.Name = "fieldControlAditionalNote";
            fieldControlAditionalNote.Row = null;
            fieldControlAditionalNote.Size = new System.Drawing.Size(450, 50);
            fieldControlAditionalNote.TabIndex = 0;
            fieldControlAditionalNote.Value = null;
            // 
            // RALDEVIK_COMMENTSRowControl_EDIT
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(RALDEVIKRowPanelMain);
            Name = "RALDEVIK_COMMENTSRowControl_EDIT";
            Size = new System.Drawing.Size(734, 320);
            Controls.SetChildIndex(RALDEVIKRowPanelMain, 0);
            RALDEVIKRowPanelMain.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion



    }
}
