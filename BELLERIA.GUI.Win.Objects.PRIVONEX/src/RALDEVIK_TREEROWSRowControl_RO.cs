/*
 * Shows one RALDEVIK_TREEROWS row in "RO" mode as seven field controls stacked in one scrolling
 * panel, and moves values between those controls and the row. The constructor builds the controls
 * and localizes them. Init then creates layoutHelper_ from the row, or from the parent
 * collection's document, before the base initialization runs. ControlCollectionInit wires each
 * control to its row field, to the shared handlers, to the FieldControls dictionary and, when a
 * document control exists, to its subscriptions. doControlCollectionClear reverses that
 * registration. SetValues, ChangeValues and Validate each visit the seven controls in panel order
 * and then call the base.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Элемент управления представления строк структуры RALDEVIK_TREEROWS
	/// </summary>
	public  class RALDEVIK_TREEROWSRowControl_RO: 
		PieceRowControlBase,IRowControl
	{
		/// <summary>
		/// Элемент управления представления строк структуры RALDEVIK_TREEROWS
		/// </summary>
		public  RALDEVIK_TREEROWSRowControl_RO() : this(null) {} 

		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix and stays empty until that is called;
		/// being protected, derived controls can read it.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;        
        
         /// <summary>
         /// All seven field controls sit in this panel, and PanelMain returns it.
         /// </summary>
         private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// Each of the seven public field controls is created in InitializeComponent with
        /// GUIObjectManager, added to PRIVONEXRowPanelMain in declaration order, and bound to the
        /// row's matching FIELD_ property. GetFieldControl maps the field name, without the
        /// fieldControl prefix, to each one.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        /// <summary>
        /// RowRef is the only control of type FieldControlRow. Caption is the only
        /// FieldControlString, and the other five are FieldControlInt.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlLowLevelCount;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlMaxLevels;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
        /// <summary>
        /// ControlCollectionInit forces this control and fieldControlRMerge to read-only after
        /// their ControlInit calls.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlVMerge;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlRMerge;
        /// <summary>
        /// Элемент управления представления строк структуры RALDEVIK_TREEROWS
        /// </summary>
        /// <param name="manager">Менеджер объектов базы данных</param>
        public RALDEVIK_TREEROWSRowControl_RO(IGUIObjectManager manager) : base(manager)
        {
        	// The mode and structure name are set before InitializeComponent;
        	// ControlCollectionSetValues copies them to every field control.
        	documentTypeMode_ = "RO";
        	// Init passes "RALDEVIK_TREEROWS" and "RO" to LayoutHelper as literals rather than
        	// reading these fields, so a change here has to be repeated there.
        	documentStructName_ = "RALDEVIK_TREEROWS";
        
            // InitializeComponent has to run before Localize, because doLocalize localizes the
            // field controls that it creates.
            InitializeComponent();
            // Localization runs only at run time and only with a manager, so the parameterless
            // constructor, which passes null, never localizes here.
            if (!DesignMode && manager != null) Localize(new LocalizeParameters(System.Threading.Thread.CurrentThread.CurrentCulture,false,true,false));
        }
        /// <summary>
        /// Инициализация объекта представления
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
 
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,"RALDEVIK_TREEROWS", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,"RALDEVIK_TREEROWS","RO",rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);
             
            // layoutHelper_ is assigned before base.Init, so propertiesFileName and
            // propertiesFullFileName, which read it, already have a value if they are used during
            // base initialization.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);            
        }
        /// <summary>
        /// Задать префикс для сохранения файла с параметрами контрола, если один строковый контрол используется для отображения разных строковых элементов
        /// </summary>    
        public void setPropertiesPrefix(string prefix){prop_extra_prefix=prefix;}
        /// <summary>
        /// Наименование файла с параметрами контрола
        /// </summary>
        protected override string propertiesFileName
        {
             get
             {
                // This is valid only after Init has created layoutHelper_.
                return layoutHelper_.GetSettingsFileName();
             }
        }  
        /// <summary>
        /// Путь к файлу с параметрами контрола
        /// </summary>
        protected override string propertiesFullFileName
        {
            // Like propertiesFileName, this depends on the layoutHelper_ built in Init. This
            // property gives the helper's FileName, while propertiesFileName gives the settings
            // file name.
            get
            {
                return layoutHelper_.FileName;
            }
        }
        /// <summary>
        /// Заполнение контрола значениями полей строки
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlSequence).FieldValue=(BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_Sequence;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlSequence).DocumentTypeMode=DocumentTypeMode;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlSequence).DocumentStructName=DocumentStructName;
    
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlRowRef).FieldValue=(BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_RowRef;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlRowRef).DocumentTypeMode=DocumentTypeMode;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlRowRef).DocumentStructName=DocumentStructName;
    
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlLowLevelCount).FieldValue=(BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_LowLevelCount;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlLowLevelCount).DocumentTypeMode=DocumentTypeMode;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlLowLevelCount).DocumentStructName=DocumentStructName;
    
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlMaxLevels).FieldValue=(BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_MaxLevels;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlMaxLevels).DocumentTypeMode=DocumentTypeMode;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlMaxLevels).DocumentStructName=DocumentStructName;
    
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlCaption).FieldValue=(BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_Caption;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlCaption).DocumentTypeMode=DocumentTypeMode;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlCaption).DocumentStructName=DocumentStructName;
    
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlVMerge).FieldValue=(BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_VMerge;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlVMerge).DocumentTypeMode=DocumentTypeMode;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlVMerge).DocumentStructName=DocumentStructName;
    
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlRMerge).FieldValue=(BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_RMerge;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlRMerge).DocumentTypeMode=DocumentTypeMode;
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlRMerge).DocumentStructName=DocumentStructName;
    
                // The base runs after all seven field controls are bound to the row's fields.
                base.ControlCollectionSetValues(Row);
                               
        }
        /// <summary>
        /// Получение контрола по наименованию поля 
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
   		    // Any name not listed below, including a different letter case, returns null.
   		    BELLERIA.GUI.Win.Fields.IFieldControl res = null;
   	    	// The switch reads the fields directly instead of FieldControls. It therefore answers
   	    	// before ControlCollectionInit and after doControlCollectionClear too, and at that
   	    	// later point the control it returns has already been disposed.
   	    	switch (fieldName) {
	    	case "Sequence":
	    		  res = fieldControlSequence;
	    		  break;
	    	case "RowRef":
	    		  res = fieldControlRowRef;
	    		  break;
	    	case "LowLevelCount":
	    		  res = fieldControlLowLevelCount;
	    		  break;
	    	case "MaxLevels":
	    		  res = fieldControlMaxLevels;
	    		  break;
	    	case "Caption":
	    		  res = fieldControlCaption;
	    		  break;
	    	// The controls returned for VMerge and RMerge are the ones made read-only in
	    	// ControlCollectionInit.
	    	case "VMerge":
	    		  res = fieldControlVMerge;
	    		  break;
	    	case "RMerge":
	    		  res = fieldControlRMerge;
	    		  break;
    	   }
   		   // A caller has to handle null, which is the result for any name not among the seven
   		   // labels.
   		   return res;
        }
        /// <summary>
        /// Запись в поля строки значений контролов 
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlSequence).ChangeField((BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_Sequence,Row);
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlRowRef).ChangeField((BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_RowRef,Row);
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlLowLevelCount).ChangeField((BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_LowLevelCount,Row);
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlMaxLevels).ChangeField((BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_MaxLevels,Row);
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlCaption).ChangeField((BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_Caption,Row);
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlVMerge).ChangeField((BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_VMerge,Row);
                ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlRMerge).ChangeField((BELLERIA.BLL.Document.IField)(Row as RALDEVIK_TREEROWS).FIELD_RMerge,Row);
                // The values are written back in the same order as in ControlCollectionSetValues,
                // and the base runs after all seven.
                base.ControlCollectionChangeValues(Row);
        }
        /// <summary>
        /// Инициализация контрола
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltips are read from this control type's resources; ResourceManager.GetString
            // returns null for a missing key, and that null is passed on to ControlInit.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEROWSRowControl_RO));
            // Both tooltip variables are reassigned from resources before each field's
            // ControlInit. Each field therefore gets its own pair, or null where a key is absent,
            // and never the empty initial value.
            string captionTooltip=String.Empty;
            string editTooltip=String.Empty;
            string prefix=String.Empty;
            // This is a hard cast, so a Row of any other type throws InvalidCastException before
            // any field control is set up.
            RALDEVIK_TREEROWS treeRow=(RALDEVIK_TREEROWS)(object)Row;
    		//Инициализация fieldControlSequence
            captionTooltip=resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            // Resource keys follow the pattern control name plus ".FieldCaptionToolTip" or
            // ".FieldEditToolTip", so renaming a control means renaming its keys.
            editTooltip=resources.GetString("fieldControlSequence.FieldEditToolTip");            
            // The parent is set before ControlInit, so the field control can reach this row
            // control while it initializes.
            this.fieldControlSequence.ParentControl = this;
            // The caption argument comes from the row's field object, not from the FieldCaption
            // set in InitializeComponent. All seven controls receive the same toolTip1 and the
            // same true flag.
            this.fieldControlSequence.ControlInit(GUIManager, Row, treeRow.FIELD_Sequence,true,Manager, treeRow.FIELD_Sequence.AllowDBNull, treeRow.FIELD_Sequence.Caption, this.toolTip1, captionTooltip, editTooltip);
            // Every control shares ctl_OnDataChanged, and doControlCollectionClear removes this
            // subscription again.
            this.fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            // fieldControl_OnSetError is shared by all seven controls as well.
            this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Controls are keyed by field name. IDictionary.Add rejects a key that already exists,
            // so calling this again without doControlCollectionClear throws.
            FieldControls.Add(treeRow.FIELD_Sequence.Name, this.fieldControlSequence);
            // The field is subscribed only when a document control was given to Init.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlSequence,treeRow.FIELD_Sequence);
	
    
    		//Инициализация fieldControlRowRef
            captionTooltip=resources.GetString("fieldControlRowRef.FieldCaptionToolTip");
            // RowRef goes through the same steps as Sequence: tooltips looked up by control name,
            // parent set, ControlInit, both handlers, registration and subscription.
            editTooltip=resources.GetString("fieldControlRowRef.FieldEditToolTip");            
            this.fieldControlRowRef.ParentControl = this;
            this.fieldControlRowRef.ControlInit(GUIManager, Row, treeRow.FIELD_RowRef,true,Manager, treeRow.FIELD_RowRef.AllowDBNull, treeRow.FIELD_RowRef.Caption, this.toolTip1, captionTooltip, editTooltip);
            this.fieldControlRowRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlRowRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Registration is keyed by the field object's Name. If two fields returned the same
            // Name, the second Add would throw ArgumentException.
            FieldControls.Add(treeRow.FIELD_RowRef.Name, this.fieldControlRowRef);
            // The cast to IObjectUISubscriber is a hard cast, so a document control that does not
            // implement it throws InvalidCastException here.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlRowRef,treeRow.FIELD_RowRef);
	
    
    		//Инициализация fieldControlLowLevelCount
            captionTooltip=resources.GetString("fieldControlLowLevelCount.FieldCaptionToolTip");
            editTooltip=resources.GetString("fieldControlLowLevelCount.FieldEditToolTip");            
            this.fieldControlLowLevelCount.ParentControl = this;
            // LowLevelCount is bound to FIELD_LowLevelCount with its own AllowDBNull and Caption,
            // just like the fields before it.
            this.fieldControlLowLevelCount.ControlInit(GUIManager, Row, treeRow.FIELD_LowLevelCount,true,Manager, treeRow.FIELD_LowLevelCount.AllowDBNull, treeRow.FIELD_LowLevelCount.Caption, this.toolTip1, captionTooltip, editTooltip);
            this.fieldControlLowLevelCount.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlLowLevelCount.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(treeRow.FIELD_LowLevelCount.Name, this.fieldControlLowLevelCount);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlLowLevelCount,treeRow.FIELD_LowLevelCount);
	
    
    		//Инициализация fieldControlMaxLevels
            captionTooltip=resources.GetString("fieldControlMaxLevels.FieldCaptionToolTip");
            editTooltip=resources.GetString("fieldControlMaxLevels.FieldEditToolTip");            
            this.fieldControlMaxLevels.ParentControl = this;
            // MaxLevels follows the same pattern, bound to FIELD_MaxLevels.
            this.fieldControlMaxLevels.ControlInit(GUIManager, Row, treeRow.FIELD_MaxLevels,true,Manager, treeRow.FIELD_MaxLevels.AllowDBNull, treeRow.FIELD_MaxLevels.Caption, this.toolTip1, captionTooltip, editTooltip);
            this.fieldControlMaxLevels.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlMaxLevels.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(treeRow.FIELD_MaxLevels.Name, this.fieldControlMaxLevels);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlMaxLevels,treeRow.FIELD_MaxLevels);
	
    
    		//Инициализация fieldControlCaption
            captionTooltip=resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            editTooltip=resources.GetString("fieldControlCaption.FieldEditToolTip");            
            this.fieldControlCaption.ParentControl = this;
            // Caption is the string field, but ControlInit receives the same argument list as the
            // integer fields.
            this.fieldControlCaption.ControlInit(GUIManager, Row, treeRow.FIELD_Caption,true,Manager, treeRow.FIELD_Caption.AllowDBNull, treeRow.FIELD_Caption.Caption, this.toolTip1, captionTooltip, editTooltip);
            this.fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(treeRow.FIELD_Caption.Name, this.fieldControlCaption);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlCaption,treeRow.FIELD_Caption);
	
    
    		//Инициализация fieldControlVMerge
            captionTooltip=resources.GetString("fieldControlVMerge.FieldCaptionToolTip");
            editTooltip=resources.GetString("fieldControlVMerge.FieldEditToolTip");            
            this.fieldControlVMerge.ParentControl = this;
            // VMerge is initialized with the same true flag as the others, and it is made
            // read-only only after this call and its registration.
            this.fieldControlVMerge.ControlInit(GUIManager, Row, treeRow.FIELD_VMerge,true,Manager, treeRow.FIELD_VMerge.AllowDBNull, treeRow.FIELD_VMerge.Caption, this.toolTip1, captionTooltip, editTooltip);
            this.fieldControlVMerge.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlVMerge.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(treeRow.FIELD_VMerge.Name, this.fieldControlVMerge);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlVMerge,treeRow.FIELD_VMerge);
	
    
	        // This is set after ControlInit, so VMerge ends up read-only even though the designer
	        // sets IsFieldReadOnly to false.
	        this.fieldControlVMerge.IsFieldReadOnly = true;
    		//Инициализация fieldControlRMerge
            captionTooltip=resources.GetString("fieldControlRMerge.FieldCaptionToolTip");
            editTooltip=resources.GetString("fieldControlRMerge.FieldEditToolTip");            
            this.fieldControlRMerge.ParentControl = this;
            // RMerge is initialized like VMerge, and the read-only override further down applies
            // after this call.
            this.fieldControlRMerge.ControlInit(GUIManager, Row, treeRow.FIELD_RMerge,true,Manager, treeRow.FIELD_RMerge.AllowDBNull, treeRow.FIELD_RMerge.Caption, this.toolTip1, captionTooltip, editTooltip);
            this.fieldControlRMerge.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlRMerge.OnSetError += new EventHandler(fieldControl_OnSetError);
            // RMerge is the last control registered, so FieldControls holds seven entries when the
            // base initialization runs.
            FieldControls.Add(treeRow.FIELD_RMerge.Name, this.fieldControlRMerge);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlRMerge,treeRow.FIELD_RMerge);
	
    
	        // This is set after ControlInit, as with VMerge, so RMerge ends up read-only whatever
	        // the designer set.
	        this.fieldControlRMerge.IsFieldReadOnly = true;
            // The base runs only after all seven controls are registered in FieldControls.
            base.ControlCollectionInit();
        }
        /// <summary>
        /// Освобождение ресурсов при закрытии контрола
        /// </summary>
        protected override bool doControlCollectionClear()
        {
           // With an empty FieldControls the loop does nothing and Clear succeeds, so the result
           // stays true.
           bool result=true;
           // A failure partway through leaves the controls handled so far removed and disposed,
           // while the remaining ones stay in the panel and in the dictionary.
           try
           {
               // Each registered control loses its OnDataChanged handler, is taken off the main
               // panel and is disposed.
               foreach(System.Collections.DictionaryEntry c in FieldControls )
               {
                   // Every registered value here is a FieldControlBase subclass. Any other value
                   // would throw InvalidCastException, and the catch below would turn that into
                   // false.
                   FieldControlBase ctl=(FieldControlBase)c.Value;
                   // Removing through a new delegate instance works because delegates compare
                   // equal when they have the same target and method.
                   ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                   // The control is removed from the panel before Dispose, so the panel does not
                   // keep a disposed child.
                   PRIVONEXRowPanelMain.Controls.Remove(ctl);
                   // The public fieldControl fields still refer to the disposed controls
                   // afterwards, so GetFieldControl keeps returning them.
                   ctl.Dispose();
               }
               // Emptying the dictionary lets ControlCollectionInit add the same field names
               // again.
               FieldControls.Clear();
           }
           catch
           {
               // Any exception makes the result false; the controls not yet handled stay
               // registered and FieldControls is not cleared.
               result=false;
           }
           // The result is false only when the catch block has run.
           return result;
        }
        /// <summary>
        /// Валидация данных полей строки
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
                // Starting from true lets the first check run, and each later check runs only
                // while every earlier one has passed.
                bool res = true;
                
                // The checks short-circuit, so after the first failing field the later fields are
                // not validated.
                res = res && this.fieldControlSequence.ValidateFieldValue(); 
                
                // The order matches the panel order: Sequence, RowRef, LowLevelCount, MaxLevels,
                // Caption, VMerge, RMerge.
                res = res && this.fieldControlRowRef.ValidateFieldValue(); 
                
                res = res && this.fieldControlLowLevelCount.ValidateFieldValue(); 
                
                res = res && this.fieldControlMaxLevels.ValidateFieldValue(); 
                
                res = res && this.fieldControlCaption.ValidateFieldValue(); 
                
                // VMerge and RMerge are validated even though ControlCollectionInit made them
                // read-only.
                res = res && this.fieldControlVMerge.ValidateFieldValue(); 
                
                res = res && this.fieldControlRMerge.ValidateFieldValue(); 
                
                // This runs whether or not validation passed.
                AfterControlCollectionValidate();
                // For example, if RowRef fails, res becomes false and LowLevelCount through RMerge
                // are never checked. AfterControlCollectionValidate still runs, and the method
                // returns false.
                return res;
        }

        /// <summary>
        /// InitializeComponent attaches this handler to the panel's Enter event, which fires when
        /// focus moves into the panel or one of its child controls.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {                
                // Nothing is raised in the designer.
                if (DesignMode) return;
                // Entering the panel reports this row as the active item.
                Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        /// <summary>
        /// Главная панель, ccontrols которой сжимаются
        /// </summary>
        protected override Panel PanelMain {get {return PRIVONEXRowPanelMain;}}
        /// <summary>
        /// Локализация описаний полей строки (как редактируемых, так и управляющих)
        /// </summary>        
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localizes first; the field controls below are handled only when interface
            // localization is requested.
            base.doLocalize(localizeParameters);
            // When this flag is false only base.doLocalize has run, so the summary template and
            // the field controls keep their earlier texts.
            if (localizeParameters.LocalizeInterface)
            {
            // This resource manager uses the same type as those in ControlCollectionInit and
            // InitializeComponent, so all three read one resource set.
            System.ComponentModel.ComponentResourceManager listResources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEROWSRowControl_RO))    ;

            // The summary template is set only when a row is bound.
            if (Row!=null)
                Row.SummaryTemplate = listResources.GetString("SummaryTemplate");

            // Each field control gets this control type's resources before it localizes itself.
            // The null checks skip any control that does not exist.
            if (fieldControlSequence != null)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlSequence).InterfaceResourceSet = listResources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlSequence).Localize(localizeParameters);
            }
            // The remaining controls follow the same pattern. The casts to LocalizableControlBase
            // are hard casts, so a field control that does not derive from it throws.
            if (fieldControlRowRef != null)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlRowRef).InterfaceResourceSet = listResources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlRowRef).Localize(localizeParameters);
            }
            if (fieldControlLowLevelCount != null)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlLowLevelCount).InterfaceResourceSet = listResources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlLowLevelCount).Localize(localizeParameters);
            }
            if (fieldControlMaxLevels != null)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlMaxLevels).InterfaceResourceSet = listResources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlMaxLevels).Localize(localizeParameters);
            }
            if (fieldControlCaption != null)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlCaption).InterfaceResourceSet = listResources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlCaption).Localize(localizeParameters);
            }
            // The read-only VMerge and RMerge controls are localized the same way as the editable
            // ones.
            if (fieldControlVMerge != null)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlVMerge).InterfaceResourceSet = listResources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlVMerge).Localize(localizeParameters);
            }
            if (fieldControlRMerge != null)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlRMerge).InterfaceResourceSet = listResources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlRMerge).Localize(localizeParameters);
            }
        
            }
            
        }
        /// <summary>
        /// This is the designer's component container, and Dispose releases it only when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Освобождение ресурсов
        /// </summary>		
		protected override void Dispose( bool disposing )
        {
 
			// Managed resources are released only when disposing is true, that is, on an explicit
			// Dispose rather than on the finalizer path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base runs on both paths. WinForms Control.Dispose also disposes child controls,
			// which here means the panel and any field controls still inside it.
			base.Dispose( disposing );
        }
        /// <summary>
        /// Инициализация компонентов элемента управления
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEROWSRowControl_RO));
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
            // fieldControlSequence
            // 
            
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
            this.fieldControlSequence.IsFieldReadOnly = false;
            
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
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
            this.fieldControlRowRef.TabIndex = 0;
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
            this.fieldControlLowLevelCount.TabIndex = 0;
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
            this.fieldControlMaxLevels.TabIndex = 0;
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
            this.fieldControlCaption.TabIndex = 0;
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
            this.fieldControlVMerge.TabIndex = 0;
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
            this.fieldControlRMerge.TabIndex = 0;
            this.fieldControlRMerge.Value = null;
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
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // RALDEVIK_TREEROWSRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_TREEROWSRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
