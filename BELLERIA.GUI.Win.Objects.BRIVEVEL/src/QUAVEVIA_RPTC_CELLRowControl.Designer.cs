using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using System.Collections;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using System.Resources;
using System.Data;
using System.Drawing;
using System.Text;
namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
	/// <summary>
	/// Visual .FD-object - control &quot;QUAVEVIA_RPTC_CELL&quot; of type &quot;Строка документа&quot;
	/// </summary> 	
	 
	public class QUAVEVIA_RPTC_CELLRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl
	{
		/// <summary>
		/// Panel of all control
		/// </summary> 
		private global::System.Windows.Forms.Panel BRIVEVELRowPanelMain;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
    public BELLERIA.GUI.Win.Fields.FieldControlDecimal fieldControlControlData;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlHeaderCode;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlRowCode;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIXRIFENRound;
    
    public QUAVEVIA_RPTC_CELLRowControl() : this(null)
    { }

    protected string prop_extra_prefix = string.Empty;

	/// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
		
		public QUAVEVIA_RPTC_CELLRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager)
        : 		base(manager)		{
			// This call is required by the Windows Form Designer.
            InitializeComponent();

            // Контрол инициализируем локализацией
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
			}
        /// <summary>
        /// Инициализация контрола (документ/строка)
        /// </summary>
        /// <param name="guiManager">Менеджер</param>
        /// <param name="rowToEdit">Строка</param>
        /// <param name="parentRowCollection">Родительская коллекция</param>
        /// <param name="documentControl">Параметр не используется, необходим для вызова аналогичного класса из функции FD.GUI.Win.ControlSettingBase.GetRowControl</param>
        /// <param name="readOnly">Переключает контрол в режим Только просмотр</param>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit,
            BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "QUAVEVIA_RPTC_CELL", string.Empty, parentRowCollection.Document.Language, 
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "QUAVEVIA_RPTC_CELL", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        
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
        
        /// <summary>
        /// Заполняет значения контролов строки 
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
          fieldControlHeaderRef.FieldValue = (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderRef;
          fieldControlHeaderRef.DocumentTypeMode = DocumentTypeMode; 
          fieldControlHeaderRef.DocumentStructName = DocumentStructName;
          fieldControlRowRef.FieldValue = (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowRef;
          fieldControlRowRef.DocumentTypeMode = DocumentTypeMode; 
          fieldControlRowRef.DocumentStructName = DocumentStructName;
          fieldControlControlData.FieldValue = (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_ControlData;
          fieldControlControlData.DocumentTypeMode = DocumentTypeMode; 
          fieldControlControlData.DocumentStructName = DocumentStructName;
          fieldControlHeaderCode.FieldValue = (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderCode;
          fieldControlHeaderCode.DocumentTypeMode = DocumentTypeMode; 
          fieldControlHeaderCode.DocumentStructName = DocumentStructName;
          fieldControlRowCode.FieldValue = (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowCode;
          fieldControlRowCode.DocumentTypeMode = DocumentTypeMode; 
          fieldControlRowCode.DocumentStructName = DocumentStructName;
          fieldControlIXRIFENRound.FieldValue = (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_IXRIFENRound;
          fieldControlIXRIFENRound.DocumentTypeMode = DocumentTypeMode; 
          fieldControlIXRIFENRound.DocumentStructName = DocumentStructName; 
          base.ControlCollectionSetValues(Row);
        }

        public override IFieldControl GetFieldControl(string fieldName)
        {
          IFieldControl fieldControl = null;
          switch(fieldName)
          {
            case "HeaderRef":
                  fieldControl = fieldControlHeaderRef;
              break;
            case "RowRef":
                  fieldControl = fieldControlRowRef;
              break;
            case "ControlData":
                  fieldControl = fieldControlControlData;
              break;
            case "HeaderCode":
                  fieldControl = fieldControlHeaderCode;
              break;
            case "RowCode":
                  fieldControl = fieldControlRowCode;
              break;
            case "IXRIFENRound":
                  fieldControl = fieldControlIXRIFENRound;
              break;

          }
          return fieldControl;
        }
        
        /// <summary>
        /// Заполняет значения полей объекта 
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
          fieldControlHeaderRef.ChangeField((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderRef, Row);
          fieldControlRowRef.ChangeField((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowRef, Row);
          fieldControlControlData.ChangeField((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_ControlData, Row);
          fieldControlHeaderCode.ChangeField((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderCode, Row);
          fieldControlRowCode.ChangeField((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowCode, Row);
          fieldControlIXRIFENRound.ChangeField((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_IXRIFENRound, Row);
          base.ControlCollectionChangeValues(Row);
        }
    
        /// <summary>
        /// Инициализация контролов строки
        /// </summary>
        protected override void ControlCollectionInit()
        {
          ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_RPTC_CELLRowControl));
          string fieldToolTip = string.Empty;
          string captionToolTip = string.Empty;
          string editToolTip = string.Empty;
          captionToolTip = resources.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
          editToolTip = resources.GetString("fieldControlHeaderRef.FieldEditToolTip");
         fieldControlHeaderRef.XmlValue = "";
         fieldControlHeaderRef.ParentControl = this;
         fieldControlHeaderRef.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderRef, this.ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderRef.AllowDBNull, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderRef.Caption, toolTip1, captionToolTip, editToolTip);
    fieldControlHeaderRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
    fieldControlHeaderRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderRef.Name, fieldControlHeaderRef);
      
          if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlHeaderRef, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderRef);
          captionToolTip = resources.GetString("fieldControlRowRef.FieldCaptionToolTip");
          editToolTip = resources.GetString("fieldControlRowRef.FieldEditToolTip");
         fieldControlRowRef.XmlValue = "";
         fieldControlRowRef.ParentControl = this;
         fieldControlRowRef.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowRef, this.ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowRef.AllowDBNull, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowRef.Caption, toolTip1, captionToolTip, editToolTip);
    fieldControlRowRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
    fieldControlRowRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowRef.Name, fieldControlRowRef);
      
          if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRowRef, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowRef);
          captionToolTip = resources.GetString("fieldControlControlData.FieldCaptionToolTip");
          editToolTip = resources.GetString("fieldControlControlData.FieldEditToolTip");
         fieldControlControlData.XmlValue = "";
         fieldControlControlData.ParentControl = this;
         fieldControlControlData.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_ControlData, this.ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_ControlData.AllowDBNull, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_ControlData.Caption, toolTip1, captionToolTip, editToolTip);
    fieldControlControlData.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
    fieldControlControlData.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_ControlData.Name, fieldControlControlData);
      
          if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlData, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_ControlData);
          captionToolTip = resources.GetString("fieldControlHeaderCode.FieldCaptionToolTip");
          editToolTip = resources.GetString("fieldControlHeaderCode.FieldEditToolTip");
         fieldControlHeaderCode.XmlValue = "";
         fieldControlHeaderCode.ParentControl = this;
         fieldControlHeaderCode.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderCode, this.ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderCode.AllowDBNull, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderCode.Caption, toolTip1, captionToolTip, editToolTip);
    fieldControlHeaderCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
    fieldControlHeaderCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderCode.Name, fieldControlHeaderCode);
      
          if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlHeaderCode, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_HeaderCode);
          captionToolTip = resources.GetString("fieldControlRowCode.FieldCaptionToolTip");
          editToolTip = resources.GetString("fieldControlRowCode.FieldEditToolTip");
         fieldControlRowCode.XmlValue = "";
         fieldControlRowCode.ParentControl = this;
         fieldControlRowCode.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowCode, this.ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowCode.AllowDBNull, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowCode.Caption, toolTip1, captionToolTip, editToolTip);
    fieldControlRowCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
    fieldControlRowCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowCode.Name, fieldControlRowCode);
      
          if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRowCode, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_RowCode);
          captionToolTip = resources.GetString("fieldControlIXRIFENRound.FieldCaptionToolTip");
          editToolTip = resources.GetString("fieldControlIXRIFENRound.FieldEditToolTip");
         fieldControlIXRIFENRound.XmlValue = "";
         fieldControlIXRIFENRound.ParentControl = this;
         fieldControlIXRIFENRound.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_IXRIFENRound, this.ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_IXRIFENRound.AllowDBNull, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_IXRIFENRound.Caption, toolTip1, captionToolTip, editToolTip);
    fieldControlIXRIFENRound.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
    fieldControlIXRIFENRound.OnSetError += new EventHandler(this.fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_IXRIFENRound.Name, fieldControlIXRIFENRound);
      
          if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIXRIFENRound, (Row as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_CELL).FIELD_IXRIFENRound); 
          base.ControlCollectionInit();
        }
        
        /// <summary>
        /// Очистка контролов строки
        /// </summary>
        protected override bool doControlCollectionClear()
        {
          bool retValue = true;
          try
          {
          foreach (System.Collections.DictionaryEntry pair in FieldControls)
          {
              FieldControlBase control = (FieldControlBase) pair.Value;
              control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
              BRIVEVELRowPanelMain.Controls.Remove(control);
              control.Dispose();
          }
          FieldControls.Clear();

          } 
          catch
          {
              retValue = false;
          }
          return retValue;
        }
        
        protected override bool ControlCollectionValidate()
        {
          bool result = true;
          result = result && fieldControlHeaderRef.ValidateFieldValue();
          result = result && fieldControlRowRef.ValidateFieldValue();
          result = result && fieldControlControlData.ValidateFieldValue();
          result = result && fieldControlHeaderCode.ValidateFieldValue();
          result = result && fieldControlRowCode.ValidateFieldValue();
          result = result && fieldControlIXRIFENRound.ValidateFieldValue();
          
          AfterControlCollectionValidate();
          return result;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return;

            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
 
        protected override global::System.Windows.Forms.Panel PanelMain
        {
      	  get
          {
              return BRIVEVELRowPanelMain;
          }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
          base.doLocalize(localizeParameters);
          ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_RPTC_CELLRowControl));
          if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
          if (this.fieldControlHeaderRef != null) 
          {
    this.fieldControlHeaderRef.InterfaceResourceSet = resources;
    this.fieldControlHeaderRef.Localize(localizeParameters);
          }
          if (this.fieldControlRowRef != null) 
          {
    this.fieldControlRowRef.InterfaceResourceSet = resources;
    this.fieldControlRowRef.Localize(localizeParameters);
          }
          if (this.fieldControlControlData != null) 
          {
    this.fieldControlControlData.InterfaceResourceSet = resources;
    this.fieldControlControlData.Localize(localizeParameters);
          }
          if (this.fieldControlHeaderCode != null) 
          {
    this.fieldControlHeaderCode.InterfaceResourceSet = resources;
    this.fieldControlHeaderCode.Localize(localizeParameters);
          }
          if (this.fieldControlRowCode != null) 
          {
    this.fieldControlRowCode.InterfaceResourceSet = resources;
    this.fieldControlRowCode.Localize(localizeParameters);
          }
          if (this.fieldControlIXRIFENRound != null) 
          {
    this.fieldControlIXRIFENRound.InterfaceResourceSet = resources;
    this.fieldControlIXRIFENRound.Localize(localizeParameters);
          }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BRIVEVELRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlControlData = new BELLERIA.GUI.Win.Fields.FieldControlDecimal(this.GUIObjectManager);
            this.fieldControlHeaderCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlRowCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIXRIFENRound = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);

            this.BRIVEVELRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // BRIVEVELRowPanelMain
            //
            this.BRIVEVELRowPanelMain.AutoScroll = true;
            this.BRIVEVELRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
            this.BRIVEVELRowPanelMain.Controls.Add(this.fieldControlRowRef);
            this.BRIVEVELRowPanelMain.Controls.Add(this.fieldControlControlData);
            this.BRIVEVELRowPanelMain.Controls.Add(this.fieldControlHeaderCode);
            this.BRIVEVELRowPanelMain.Controls.Add(this.fieldControlRowCode);
            this.BRIVEVELRowPanelMain.Controls.Add(this.fieldControlIXRIFENRound);
            this.BRIVEVELRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BRIVEVELRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.BRIVEVELRowPanelMain.Name = "BRIVEVELRowPanelMain";
            this.BRIVEVELRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.BRIVEVELRowPanelMain.TabIndex = 0;
            this.BRIVEVELRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
       this.fieldControlHeaderRef.AllowNull = true;
       this.fieldControlHeaderRef.FieldCaption = SystemUtils.StringFromBase64String("0JPRgNCw0YTQsA==");
       this.fieldControlHeaderRef.IsFieldReadOnly = false;
       this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 20);
       this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
       this.fieldControlHeaderRef.Row = null;
       this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
       this.fieldControlHeaderRef.TabIndex = 1;
       this.fieldControlHeaderRef.Value = null;
       this.fieldControlRowRef.AllowNull = true;
       this.fieldControlRowRef.FieldCaption = SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCw");
       this.fieldControlRowRef.IsFieldReadOnly = false;
       this.fieldControlRowRef.Location = new System.Drawing.Point(20, 70);
       this.fieldControlRowRef.Name = "fieldControlRowRef";
       this.fieldControlRowRef.Row = null;
       this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
       this.fieldControlRowRef.TabIndex = 1;
       this.fieldControlRowRef.Value = null;
       this.fieldControlControlData.AllowNull = true;
       this.fieldControlControlData.FieldCaption = SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtQ==");
       this.fieldControlControlData.IsFieldReadOnly = false;
       this.fieldControlControlData.Location = new System.Drawing.Point(20, 120);
       this.fieldControlControlData.Name = "fieldControlControlData";
       this.fieldControlControlData.Row = null;
       this.fieldControlControlData.Size = new System.Drawing.Size(450, 50);
       this.fieldControlControlData.TabIndex = 1;
       this.fieldControlControlData.Value = null;
       this.fieldControlHeaderCode.AllowNull = true;
       this.fieldControlHeaderCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0INCz0YDQsNGE0Ys=");
       this.fieldControlHeaderCode.IsFieldReadOnly = false;
       this.fieldControlHeaderCode.Location = new System.Drawing.Point(20, 170);
       this.fieldControlHeaderCode.Name = "fieldControlHeaderCode";
       this.fieldControlHeaderCode.Row = null;
       this.fieldControlHeaderCode.Size = new System.Drawing.Size(450, 50);
       this.fieldControlHeaderCode.TabIndex = 1;
       this.fieldControlHeaderCode.Value = null;
       this.fieldControlRowCode.AllowNull = true;
       this.fieldControlRowCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0");
       this.fieldControlRowCode.IsFieldReadOnly = false;
       this.fieldControlRowCode.Location = new System.Drawing.Point(20, 220);
       this.fieldControlRowCode.Name = "fieldControlRowCode";
       this.fieldControlRowCode.Row = null;
       this.fieldControlRowCode.Size = new System.Drawing.Size(450, 50);
       this.fieldControlRowCode.TabIndex = 1;
       this.fieldControlRowCode.Value = null;
       this.fieldControlIXRIFENRound.AllowNull = true;
       this.fieldControlIXRIFENRound.FieldCaption = SystemUtils.StringFromBase64String("0J/RgNCw0LLQuNC70L4g0L/RgNC+0LLQtdGA0LrQuA==");
       this.fieldControlIXRIFENRound.IsFieldReadOnly = false;
       this.fieldControlIXRIFENRound.Location = new System.Drawing.Point(20, 270);
       this.fieldControlIXRIFENRound.Name = "fieldControlIXRIFENRound";
       this.fieldControlIXRIFENRound.Row = null;
       this.fieldControlIXRIFENRound.Size = new System.Drawing.Size(450, 50);
       this.fieldControlIXRIFENRound.TabIndex = 1;
       this.fieldControlIXRIFENRound.Value = null;
            // 
            // QUAVEVIA_RPTC_CELLRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BRIVEVELRowPanelMain);
            this.Name = "QUAVEVIA_RPTC_CELLRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.BRIVEVELRowPanelMain, 0);
            this.BRIVEVELRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            

        }
    	#endregion

        #region BLL.Custom code
        protected override void AfterInit_CustomCode()
        {
             
        }

        protected override void BeforeClose_CustomCode(CancelEventArgs args)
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
  }   
}
