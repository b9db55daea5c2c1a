namespace BELLERIA.GUI.Win.Objects.PRIVONEX {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.ComponentModel;
	using BELLERIA.GUI;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.GUI.Win.Common;
	using BELLERIA.GUI.Win.Fields;
    using BELLERIA.Common;	
    using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
	/// <summary>
	/// Класс графического интерфейса объекта "Дерево (RALDEVIK_TREEROWS)"
	/// </summary>
	public class RALDEVIK_TREEROWSRowControl : PieceRowControlBase, IRowControl , IActiveItem, IControlLocalizator {
		
		#region Поля формы
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlLowLevelCount;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlMaxLevels;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlVMerge;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlRMerge;
		#endregion

		#region Конструктор
		public RALDEVIK_TREEROWSRowControl():this(null){		
		}
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Конструктор
		/// </summary>
		public RALDEVIK_TREEROWSRowControl(IGUIObjectManager manager):base(manager){
			InitializeComponent();

			if(!base.DesignMode && (manager!=null)){
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));
			}
		}
		#endregion

		#region Внутренняя инициализация формы
		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager 
            , BELLERIA.BLL.Document.IRow rowToEdit 
            , BELLERIA.BLL.Document.IRowCollection parentRowCollection 
            , IDocumentControl documentControl 
            , bool readOnly
        )
        { 
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TREEROWS", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TREEROWS", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly); 
        }
		public void setPropertiesPrefix(string prefix){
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
		
		
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row) {
			
  				this.fieldControlSequence.FieldValue=(BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Sequence;
  				this.fieldControlSequence.DocumentTypeMode=this.DocumentTypeMode;
  				this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
  				this.fieldControlRowRef.FieldValue=(BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RowRef;
  				this.fieldControlRowRef.DocumentTypeMode=this.DocumentTypeMode;
  				this.fieldControlRowRef.DocumentStructName = this.DocumentStructName;
  				this.fieldControlLowLevelCount.FieldValue=(BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_LowLevelCount;
  				this.fieldControlLowLevelCount.DocumentTypeMode=this.DocumentTypeMode;
  				this.fieldControlLowLevelCount.DocumentStructName = this.DocumentStructName;
  				this.fieldControlMaxLevels.FieldValue=(BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_MaxLevels;
  				this.fieldControlMaxLevels.DocumentTypeMode=this.DocumentTypeMode;
  				this.fieldControlMaxLevels.DocumentStructName = this.DocumentStructName;
  				this.fieldControlCaption.FieldValue=(BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Caption;
  				this.fieldControlCaption.DocumentTypeMode=this.DocumentTypeMode;
  				this.fieldControlCaption.DocumentStructName = this.DocumentStructName;
  				this.fieldControlVMerge.FieldValue=(BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_VMerge;
  				this.fieldControlVMerge.DocumentTypeMode=this.DocumentTypeMode;
  				this.fieldControlVMerge.DocumentStructName = this.DocumentStructName;
  				this.fieldControlRMerge.FieldValue=(BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RMerge;
  				this.fieldControlRMerge.DocumentTypeMode=this.DocumentTypeMode;
  				this.fieldControlRMerge.DocumentStructName = this.DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		public override IFieldControl GetFieldControl(string fieldName){
			IFieldControl item=null;
			
			switch(fieldName){
			  	case "Sequence": item=fieldControlSequence; break;
			  	case "RowRef": item=fieldControlRowRef; break;
			  	case "LowLevelCount": item=fieldControlLowLevelCount; break;
			  	case "MaxLevels": item=fieldControlMaxLevels; break;
			  	case "Caption": item=fieldControlCaption; break;
			  	case "VMerge": item=fieldControlVMerge; break;
			  	case "RMerge": item=fieldControlRMerge; break;
			  	default: item=null; break;
			  }
			  return item;
		}
		
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row) {
			
  				this.fieldControlSequence.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Sequence, Row);
  				this.fieldControlRowRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RowRef, Row);
  				this.fieldControlLowLevelCount.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_LowLevelCount, Row);
  				this.fieldControlMaxLevels.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_MaxLevels, Row);
  				this.fieldControlCaption.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Caption, Row);
  				this.fieldControlVMerge.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_VMerge, Row);
  				this.fieldControlRMerge.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RMerge, Row);		
			base.ControlCollectionChangeValues(Row);
		}
		#endregion
		
		#region Инициализация контролов формы

		/// <summary>
		/// Функция, инициализиурующая коллекцию контролов
		/// </summary>
		protected override void ControlCollectionInit()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_TREEROWSRowControl));
            string caption = string.Empty;
            string toolTip = string.Empty;
            
			
            caption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");     
			this.fieldControlSequence.XmlValue="";
			this.fieldControlSequence.ParentControl=(IRowControl)this;
			this.fieldControlSequence.ControlInit(this.GUIManager 
				, this.Row
				, (BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Sequence
				,this.ReadOnly  
				,this.Manager
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Sequence.AllowDBNull
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Sequence.Caption
				, toolTip1
				, caption
                , toolTip
				);
            fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            

			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Sequence.Name, fieldControlSequence);

			if(documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,(IFieldControl)fieldControlSequence,(BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Sequence);

			
            caption = resources.GetString("fieldControlRowRef.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlRowRef.FieldEditToolTip");     
			this.fieldControlRowRef.XmlValue="";
			this.fieldControlRowRef.ParentControl=(IRowControl)this;
			this.fieldControlRowRef.ControlInit(this.GUIManager 
				, this.Row
				, (BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RowRef
				,this.ReadOnly  
				,this.Manager
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RowRef.AllowDBNull
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RowRef.Caption
				, toolTip1
				, caption
                , toolTip
				);
            fieldControlRowRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlRowRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            

			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RowRef.Name, fieldControlRowRef);

			if(documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,(IFieldControl)fieldControlRowRef,(BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RowRef);

			
            caption = resources.GetString("fieldControlLowLevelCount.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlLowLevelCount.FieldEditToolTip");     
			this.fieldControlLowLevelCount.XmlValue="";
			this.fieldControlLowLevelCount.ParentControl=(IRowControl)this;
			this.fieldControlLowLevelCount.ControlInit(this.GUIManager 
				, this.Row
				, (BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_LowLevelCount
				,this.ReadOnly  
				,this.Manager
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_LowLevelCount.AllowDBNull
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_LowLevelCount.Caption
				, toolTip1
				, caption
                , toolTip
				);
            fieldControlLowLevelCount.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlLowLevelCount.OnSetError += new EventHandler(fieldControl_OnSetError);
            

			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_LowLevelCount.Name, fieldControlLowLevelCount);

			if(documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,(IFieldControl)fieldControlLowLevelCount,(BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_LowLevelCount);

			
            caption = resources.GetString("fieldControlMaxLevels.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlMaxLevels.FieldEditToolTip");     
			this.fieldControlMaxLevels.XmlValue="";
			this.fieldControlMaxLevels.ParentControl=(IRowControl)this;
			this.fieldControlMaxLevels.ControlInit(this.GUIManager 
				, this.Row
				, (BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_MaxLevels
				,this.ReadOnly  
				,this.Manager
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_MaxLevels.AllowDBNull
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_MaxLevels.Caption
				, toolTip1
				, caption
                , toolTip
				);
            fieldControlMaxLevels.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlMaxLevels.OnSetError += new EventHandler(fieldControl_OnSetError);
            

			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_MaxLevels.Name, fieldControlMaxLevels);

			if(documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,(IFieldControl)fieldControlMaxLevels,(BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_MaxLevels);

			
            caption = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");     
			this.fieldControlCaption.XmlValue="";
			this.fieldControlCaption.ParentControl=(IRowControl)this;
			this.fieldControlCaption.ControlInit(this.GUIManager 
				, this.Row
				, (BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Caption
				,this.ReadOnly  
				,this.Manager
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Caption.AllowDBNull
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Caption.Caption
				, toolTip1
				, caption
                , toolTip
				);
            fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
            

			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Caption.Name, fieldControlCaption);

			if(documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,(IFieldControl)fieldControlCaption,(BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_Caption);

			
            caption = resources.GetString("fieldControlVMerge.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlVMerge.FieldEditToolTip");     
			this.fieldControlVMerge.XmlValue="";
			this.fieldControlVMerge.ParentControl=(IRowControl)this;
			this.fieldControlVMerge.ControlInit(this.GUIManager 
				, this.Row
				, (BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_VMerge
				,this.ReadOnly  
				,this.Manager
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_VMerge.AllowDBNull
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_VMerge.Caption
				, toolTip1
				, caption
                , toolTip
				);
            fieldControlVMerge.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlVMerge.OnSetError += new EventHandler(fieldControl_OnSetError);
            

			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_VMerge.Name, fieldControlVMerge);

			if(documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,(IFieldControl)fieldControlVMerge,(BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_VMerge);

			fieldControlVMerge.IsFieldReadOnly=true;
			
            caption = resources.GetString("fieldControlRMerge.FieldCaptionToolTip");
            toolTip = resources.GetString("fieldControlRMerge.FieldEditToolTip");     
			this.fieldControlRMerge.XmlValue="";
			this.fieldControlRMerge.ParentControl=(IRowControl)this;
			this.fieldControlRMerge.ControlInit(this.GUIManager 
				, this.Row
				, (BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RMerge
				,this.ReadOnly  
				,this.Manager
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RMerge.AllowDBNull
				, (this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RMerge.Caption
				, toolTip1
				, caption
                , toolTip
				);
            fieldControlRMerge.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlRMerge.OnSetError += new EventHandler(fieldControl_OnSetError);
            

			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RMerge.Name, fieldControlRMerge);

			if(documentControl_!=null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,(IFieldControl)fieldControlRMerge,(BELLERIA.BLL.Document.IField)(this.Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TREEROWS).FIELD_RMerge);

			fieldControlRMerge.IsFieldReadOnly=true;
			
			base.ControlCollectionInit();
		}
		protected override bool doControlCollectionClear(){
			bool result=true;
			try{
				foreach(DictionaryEntry controlDictionaryEntry in FieldControls){
					FieldControlBase fieldControl=(FieldControlBase)controlDictionaryEntry.Value;
                    fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

					PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				FieldControls.Clear();
			}catch{
				result=false;
			}
			return result;
		}
		#endregion

		#region Функции проверки вводимых значений

		
		protected override bool ControlCollectionValidate(){
			bool result=true;
			
			result=result && fieldControlSequence.ValidateFieldValue();
			result=result && fieldControlRowRef.ValidateFieldValue();
			result=result && fieldControlLowLevelCount.ValidateFieldValue();
			result=result && fieldControlMaxLevels.ValidateFieldValue();
			result=result && fieldControlCaption.ValidateFieldValue();
			result=result && fieldControlVMerge.ValidateFieldValue();
			result=result && fieldControlRMerge.ValidateFieldValue();
						
			AfterControlCollectionValidate();
			return result;		
		}
		#endregion

		#region Реализация функций трансляции событий в систему
		
		
			private void panelMain_Enter(object sender, System.EventArgs e){
				if(base.DesignMode) return;
				this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this)); 
			}
				
		#endregion

		#region Реализация IActiveItem
		protected override System.Windows.Forms.Panel PanelMain{
			get{
				return PRIVONEXRowPanelMain;
			}
		}
		#endregion

		#region Реализация функций интерфейса IControlLocalizator
		protected override void doLocalize(LocalizeParameters localizeParameters){
			base.doLocalize(localizeParameters);

			ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_TREEROWSRowControl));
            if (this.Row!=null) this.Row.SummaryTemplate=resources.GetString("SummaryTemplate");
			if(fieldControlSequence != null){
				fieldControlSequence.InterfaceResourceSet=resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if(fieldControlRowRef != null){
				fieldControlRowRef.InterfaceResourceSet=resources;
				fieldControlRowRef.Localize(localizeParameters);
			}
			if(fieldControlLowLevelCount != null){
				fieldControlLowLevelCount.InterfaceResourceSet=resources;
				fieldControlLowLevelCount.Localize(localizeParameters);
			}
			if(fieldControlMaxLevels != null){
				fieldControlMaxLevels.InterfaceResourceSet=resources;
				fieldControlMaxLevels.Localize(localizeParameters);
			}
			if(fieldControlCaption != null){
				fieldControlCaption.InterfaceResourceSet=resources;
				fieldControlCaption.Localize(localizeParameters);
			}
			if(fieldControlVMerge != null){
				fieldControlVMerge.InterfaceResourceSet=resources;
				fieldControlVMerge.Localize(localizeParameters);
			}
			if(fieldControlRMerge != null){
				fieldControlRMerge.InterfaceResourceSet=resources;
				fieldControlRMerge.Localize(localizeParameters);
			}
		}

		#endregion
		
		#region InitializeComponent
		protected override void Dispose(bool disposing){
			if (disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent() {
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlLowLevelCount = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlMaxLevels = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlVMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlRMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			//
			// PRIVONEXRowPanelMain
			//
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowRef);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlLowLevelCount);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlMaxLevels);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCaption);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlVMerge);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRMerge);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.PRIVONEXRowPanelMain.TabIndex = 0;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);

			//
			// fieldControlSequence
			//
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			//
			// fieldControlRowRef
			//
			this.fieldControlRowRef.AllowNull = true;
			this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCw");
			this.fieldControlRowRef.IsFieldReadOnly = false;
            this.fieldControlRowRef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlRowRef.Name = "fieldControlRowRef";
			this.fieldControlRowRef.Row = null;
			this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRowRef.TabIndex = 1;
			this.fieldControlRowRef.Value = null;
			//
			// fieldControlLowLevelCount
			//
			this.fieldControlLowLevelCount.AllowNull = true;
			this.fieldControlLowLevelCount.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0LrQvtC90LXRh9C90YvRhSDQu9C40YHRgtGM0LXQsg==");
			this.fieldControlLowLevelCount.IsFieldReadOnly = false;
            this.fieldControlLowLevelCount.Location = new System.Drawing.Point(20, 120);
			this.fieldControlLowLevelCount.Name = "fieldControlLowLevelCount";
			this.fieldControlLowLevelCount.Row = null;
			this.fieldControlLowLevelCount.Size = new System.Drawing.Size(450, 50);
			this.fieldControlLowLevelCount.TabIndex = 1;
			this.fieldControlLowLevelCount.Value = null;
			//
			// fieldControlMaxLevels
			//
			this.fieldControlMaxLevels.AllowNull = true;
			this.fieldControlMaxLevels.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNC60YHQuNC80LDQu9GM0L3QsNGPINCz0LvRg9Cx0LjQvdCw");
			this.fieldControlMaxLevels.IsFieldReadOnly = false;
            this.fieldControlMaxLevels.Location = new System.Drawing.Point(20, 170);
			this.fieldControlMaxLevels.Name = "fieldControlMaxLevels";
			this.fieldControlMaxLevels.Row = null;
			this.fieldControlMaxLevels.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMaxLevels.TabIndex = 1;
			this.fieldControlMaxLevels.Value = null;
			//
			// fieldControlCaption
			//
			this.fieldControlCaption.AllowNull = true;
			this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			this.fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 220);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 1;
			this.fieldControlCaption.Value = null;
			//
			// fieldControlVMerge
			//
			this.fieldControlVMerge.AllowNull = true;
			this.fieldControlVMerge.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YLQuNC60LDQu9GM0L3QvtC1INC+0LHRitC10LTQuNC90LXQvdC40LU=");
			this.fieldControlVMerge.IsFieldReadOnly = false;
            this.fieldControlVMerge.Location = new System.Drawing.Point(20, 270);
			this.fieldControlVMerge.Name = "fieldControlVMerge";
			this.fieldControlVMerge.Row = null;
			this.fieldControlVMerge.Size = new System.Drawing.Size(450, 50);
			this.fieldControlVMerge.TabIndex = 1;
			this.fieldControlVMerge.Value = null;
			//
			// fieldControlRMerge
			//
			this.fieldControlRMerge.AllowNull = true;
			this.fieldControlRMerge.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0LjQt9C+0L3RgtCw0LvRjNC90L7QtSDQvtCx0YrQtdC00LjQvdC10L3QuNC1");
			this.fieldControlRMerge.IsFieldReadOnly = false;
            this.fieldControlRMerge.Location = new System.Drawing.Point(20, 320);
			this.fieldControlRMerge.Name = "fieldControlRMerge";
			this.fieldControlRMerge.Row = null;
			this.fieldControlRMerge.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRMerge.TabIndex = 1;
			this.fieldControlRMerge.Value = null;
			//
			// RALDEVIK_TREEROWSRowControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "RALDEVIK_TREEROWSRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Пользовательские функции - заглушки для переопределения в частных классах, которые нельзя перегенерить

		protected override void AfterInit_CustomCode(){ 
		}
		protected override void BeforeClose_CustomCode(CancelEventArgs args){ 
		}
		protected override void AfterControlCollectionValidate_CustomCode(){ 
		}
		protected override void AfterFormDesign_CustomCode(){ 
		}
		protected override void AfterSetButtons_CustomCode(){ 
		}
		protected override void AfterDelete_CustomCode(){ 
		}
		protected override void AfterEdit_CustomCode(){ 
		}
		protected override void AfterSelection_CustomCode(){ 
		}
		protected override void BeforeEdit_CustomCode(){ 
		}
		#endregion
	}
}
