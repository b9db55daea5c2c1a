using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using BELLERIA.BLL;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    /// <summary>
    /// RO контрол для элемента Строка 
    /// </summary>
    public class QUAVEVIA_DEPARTMENTSRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        private System.Windows.Forms.Panel QUAVEVIARowPanelMain;

        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;

        #region Properties
        public QUAVEVIA_DEPARTMENTSRowControl_RO():this(null)
        {
            
        }
        protected string prop_extra_prefix = string.Empty;

        #endregion
        private System.ComponentModel.IContainer components = null;

        public QUAVEVIA_DEPARTMENTSRowControl_RO(IGUIObjectManager manager):base(manager)
        {
            documentTypeMode_ = "RO";
            documentStructName_ = "QUAVEVIA_DEPARTMENTS";
            InitializeComponent();

            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture , false, true, false ));
            }
        }

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_DEPARTMENTS", "RO", parentRowCollection.Document.Language,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_DEPARTMENTS", "RO", rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


        /// <summary>
        /// Уставляет префикс идентификатора настроек, чтобы учесть несколько включений
        /// одного элемента формы 
        /// </summary>        
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }      
        protected override void ControlCollectionSetValues(IRow Row)
        {
    
            fieldControlName.FieldValue = ((Row as QUAVEVIA_DEPARTMENTS).FIELD_Name);
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlCode.FieldValue = ((Row as QUAVEVIA_DEPARTMENTS).FIELD_Code);
            fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlCode.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
           BELLERIA.GUI.Win.Fields.IFieldControl ret = null;
           switch (fieldName)
           {
           case "Name": ret = fieldControlName; break;
           case "Code": ret = fieldControlCode; break;
           }
           return ret;
        }

        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlName.ChangeField((Row as QUAVEVIA_DEPARTMENTS).FIELD_Name, Row);
            fieldControlCode.ChangeField((Row as QUAVEVIA_DEPARTMENTS).FIELD_Code, Row);

            base.ControlCollectionChangeValues(Row);
        }       
        protected override void ControlCollectionInit()
        {
            
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_DEPARTMENTSRowControl_RO));
            string strToolTip = string.Empty;
            string strEditToolTip = string.Empty;
            string strMenuItem = string.Empty;
            

            // Контрол поля 'Name' 
            strToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
            strEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(GUIManager, Row, (Row as QUAVEVIA_DEPARTMENTS).FIELD_Name, true, Manager, ((Row as QUAVEVIA_DEPARTMENTS).FIELD_Name).AllowDBNull, ((Row as QUAVEVIA_DEPARTMENTS).FIELD_Name).Caption, toolTip1, strToolTip, strEditToolTip);
            fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as QUAVEVIA_DEPARTMENTS).FIELD_Name.Name, fieldControlName);
            if (documentControl_ != null)((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, (Row as QUAVEVIA_DEPARTMENTS).FIELD_Name);
            
            // Контрол поля 'Code' 
            strToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
            strEditToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
            fieldControlCode.ParentControl = this;
            fieldControlCode.ControlInit(GUIManager, Row, (Row as QUAVEVIA_DEPARTMENTS).FIELD_Code, true, Manager, ((Row as QUAVEVIA_DEPARTMENTS).FIELD_Code).AllowDBNull, ((Row as QUAVEVIA_DEPARTMENTS).FIELD_Code).Caption, toolTip1, strToolTip, strEditToolTip);
            fieldControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as QUAVEVIA_DEPARTMENTS).FIELD_Code.Name, fieldControlCode);
            if (documentControl_ != null)((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCode, (Row as QUAVEVIA_DEPARTMENTS).FIELD_Code);
            

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool bRet = true;
            try
            {
                foreach (DictionaryEntry entry in base.FieldControls)
                {
                    FieldControlBase FControl = (FieldControlBase)entry.Value;
                    FControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    this.QUAVEVIARowPanelMain.Controls.Remove(FControl);
                    FControl.Dispose();

                }
                base.FieldControls.Clear();
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        protected override bool ControlCollectionValidate()
        {
            bool validate = true;
            validate = validate && fieldControlName.ValidateFieldValue();
            validate = validate && fieldControlCode.ValidateFieldValue();
            AfterControlCollectionValidate();
            return validate;
        }

        private void panelMain_Enter(object sender, System.EventArgs e)
        {            
            if (DesignMode) return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));   
        }
        #region IControlLocalizator Members

        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return this.QUAVEVIARowPanelMain;
            }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
          
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_DEPARTMENTSRowControl_RO));
                if (Row != null)Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                //---- Контрол поля 'Name' 
                if (fieldControlName != null)
                {
                    fieldControlName.InterfaceResourceSet = resources;
                    fieldControlName.Localize(localizeParameters);
                }
                //---- Контрол поля 'Code' 
                if (fieldControlCode != null)
                {
                    fieldControlCode.InterfaceResourceSet = resources;
                    fieldControlCode.Localize(localizeParameters);
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_DEPARTMENTSRowControl_RO));
            this.QUAVEVIARowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.QUAVEVIARowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // QUAVEVIARowPanelMain
            // 
            this.QUAVEVIARowPanelMain.AutoScroll = true;
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlName);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlCode);
            this.QUAVEVIARowPanelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.QUAVEVIARowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.QUAVEVIARowPanelMain.Name = "QUAVEVIARowPanelMain";
            this.QUAVEVIARowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.QUAVEVIARowPanelMain.TabIndex = 4;
            this.QUAVEVIARowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 0;
            this.fieldControlName.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 0;
            this.fieldControlCode.Value = null;
            // 
            // QUAVEVIA_DEPARTMENTSRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QUAVEVIARowPanelMain);
            this.Name = "QUAVEVIA_DEPARTMENTSRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.QUAVEVIARowPanelMain, 0);
            this.QUAVEVIARowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        }
    }
