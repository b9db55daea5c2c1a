/*
 * Edits one LORRANIA_REPORT_TABLE_HEADER row through thirteen field controls, one per row field,
 * on a single fill-docked, autoscrolling panel. The constructor builds the controls and localizes
 * them when it is given a manager. Init creates the layout helper that the properties file names
 * read, then calls the base. The overrides do the per-field work: ControlCollectionInit binds each
 * control to its field and registers it in FieldControls, the two value methods push row values
 * into the controls, ControlCollectionValidate checks them in a fixed order, and
 * doControlCollectionClear unhooks and disposes whatever FieldControls holds. GetFieldControl maps
 * a name straight to its control.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using static BELLERIA.GUI.Win.Common.MessageBox;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
  ///<summary>
  /// Класс    : LORRANIA_REPORT_TABLE_HEADER
  /// </summary>

  public class LORRANIA_REPORT_TABLE_HEADERRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
  {
        /// <summary>
        /// This panel is docked to fill the control and parents all thirteen field controls.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// Each public field control is created in InitializeComponent and bound in
        /// ControlCollectionInit to the row property with the same name plus the FIELD_ prefix,
        /// here FIELD_Sequence. Sequence and ExcelIndex both use the integer control type.
        /// </summary>
        public FieldControlInt fieldControlSequence;
        public FieldControlString fieldControlName;
        /// <summary>
        /// Note and JSystemSettings use the memo control type. Name, DBCode, ExcelMask, ControlCode
        /// and ControlCodeLocal use FieldControlString.
        /// </summary>
        public FieldControlMemo fieldControlNote;
        /// <summary>
        /// IsActive, DataType, HeaderType and THData all use the enum control type.
        /// </summary>
        public FieldControlEnum fieldControlIsActive;
        public FieldControlString fieldControlDBCode;
        public FieldControlInt fieldControlExcelIndex;
        public FieldControlEnum fieldControlDataType;
        public FieldControlString fieldControlExcelMask;
        public FieldControlEnum fieldControlHeaderType;
        public FieldControlEnum fieldControlTHData;
        public FieldControlString fieldControlControlCode;
        public FieldControlString fieldControlControlCodeLocal;
        public FieldControlMemo fieldControlJSystemSettings;

        /// <summary>
        /// Passes a null manager, so the constructor below skips localization.
        /// </summary>
        public LORRANIA_REPORT_TABLE_HEADERRowControl():this(null)
        {
        }
 
        /// <summary>
        /// Empty until setPropertiesPrefix assigns a value.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Designer component container. Dispose(bool) releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The base constructor runs first, then InitializeComponent. The field controls are
        /// therefore created with the GUIObjectManager value that is readable at that point, and
        /// the manager argument itself is not handed to them.
        /// </summary>
        public LORRANIA_REPORT_TABLE_HEADERRowControl(IGUIObjectManager manager)
 			   : base(manager)
        {
            // Must come before Localize, because doLocalize configures the field controls created
            // here and skips any that are still null.
            InitializeComponent();

            // Localization runs only at run time and only with a manager. This covers the designer
            // path and the parameterless constructor, which passes null.
            if (!DesignMode && manager != null)
            {
                // The culture is the application's current culture at construction time.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Picks where the language and layout path come from, builds a row-control LayoutHelper
        /// named after LORRANIA_REPORT_TABLE_HEADER with an empty third argument, and only then
        /// initializes the base with the unchanged arguments.
        /// </summary>
        public override void Init( IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case. With a row, they
            // come from the row itself.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE_HEADER", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE_HEADER", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned before base.Init, so propertiesFileName and
            // propertiesFullFileName already have a helper to read if anything reaches them from
            // here on.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix exactly as given, with no check, so null replaces the empty-string
        /// default. Nothing else changes when this is called.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
    
        /// <summary>
        /// Reads layoutHelper_, which only Init assigns. Reading this before Init throws a
        /// NullReferenceException.
        /// </summary>
        protected override string propertiesFileName
        { get { return layoutHelper_.GetSettingsFileName(); } }

        /// <summary>
        /// Same precondition as propertiesFileName: Init must have run first.
        /// </summary>
        protected override string propertiesFullFileName
        { get { return layoutHelper_.FileName; } }

        #region Init method

        /// <summary>
        /// Инициализация
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionSetValues(IRow Row)
        { 
             // Each step casts Row with "as". A row that is not a LORRANIA_REPORT_TABLE_HEADER yields
             // null and fails here with a NullReferenceException, so the caller must pass this row
             // type.
             fieldControlSequence.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_Sequence;
             // Right after each value, this row control's DocumentTypeMode and DocumentStructName
             // are copied onto that field control. All thirteen controls therefore carry the same
             // document settings.
             fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
             fieldControlSequence.DocumentStructName = DocumentStructName;
             // The same three assignments repeat for every field, in the order the controls are
             // added to the panel. A new field needs its own three lines here.
             fieldControlName.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_Name;
             fieldControlName.DocumentTypeMode = DocumentTypeMode;
             fieldControlName.DocumentStructName = DocumentStructName;
             fieldControlNote.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_Note;
             fieldControlNote.DocumentTypeMode = DocumentTypeMode;
             fieldControlNote.DocumentStructName = DocumentStructName;
             fieldControlIsActive.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_IsActive;
             fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
             fieldControlIsActive.DocumentStructName = DocumentStructName;
             fieldControlDBCode.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_DBCode;
             fieldControlDBCode.DocumentTypeMode = DocumentTypeMode;
             fieldControlDBCode.DocumentStructName = DocumentStructName;
             fieldControlExcelIndex.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_ExcelIndex;
             fieldControlExcelIndex.DocumentTypeMode = DocumentTypeMode;
             fieldControlExcelIndex.DocumentStructName = DocumentStructName;
             fieldControlDataType.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_DataType;
             fieldControlDataType.DocumentTypeMode = DocumentTypeMode;
             fieldControlDataType.DocumentStructName = DocumentStructName;
             fieldControlExcelMask.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_ExcelMask;
             fieldControlExcelMask.DocumentTypeMode = DocumentTypeMode;
             fieldControlExcelMask.DocumentStructName = DocumentStructName;
             fieldControlHeaderType.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_HeaderType;
             fieldControlHeaderType.DocumentTypeMode = DocumentTypeMode;
             fieldControlHeaderType.DocumentStructName = DocumentStructName;
             fieldControlTHData.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_THData;
             fieldControlTHData.DocumentTypeMode = DocumentTypeMode;
             fieldControlTHData.DocumentStructName = DocumentStructName;
             fieldControlControlCode.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_ControlCode;
             fieldControlControlCode.DocumentTypeMode = DocumentTypeMode;
             fieldControlControlCode.DocumentStructName = DocumentStructName;
             fieldControlControlCodeLocal.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_ControlCodeLocal;
             fieldControlControlCodeLocal.DocumentTypeMode = DocumentTypeMode;
             fieldControlControlCodeLocal.DocumentStructName = DocumentStructName;
             // JSystemSettings is the last field. The base call follows directly after its
             // document settings.
             fieldControlJSystemSettings.FieldValue = (Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_JSystemSettings;
             fieldControlJSystemSettings.DocumentTypeMode = DocumentTypeMode;
             fieldControlJSystemSettings.DocumentStructName = DocumentStructName;
             // The base call comes last, so it sees every field control already holding its value
             // and document settings.
             base.ControlCollectionSetValues(Row);
        }

        #endregion

        #region GetControl method

        /// <summary>
        /// Получить  контрол для заданного имени поля
        /// </summary>
        /// <param name="fieldName">Имя поля</param>
        /// <returns>Контрол, если не найден - null</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null for any name not listed below.
            IFieldControl control = null;

            // Matching is exact and case-sensitive. An unknown field name returns null rather than
            // throwing.
            switch(fieldName)
            { 
                // The case labels are fixed literals. This lookup reads the fields directly and
                // does not depend on what ControlCollectionInit registered in FieldControls.
                case "Sequence" :
                    control=fieldControlSequence;
                    break;                
                case "Name" :
                    control=fieldControlName;
                    break;                
                case "Note" :
                    control=fieldControlNote;
                    break;                
                case "IsActive" :
                    control=fieldControlIsActive;
                    break;                
                case "DBCode" :
                    control=fieldControlDBCode;
                    break;                
                case "ExcelIndex" :
                    control=fieldControlExcelIndex;
                    break;                
                case "DataType" :
                    control=fieldControlDataType;
                    break;                
                case "ExcelMask" :
                    control=fieldControlExcelMask;
                    break;                
                case "HeaderType" :
                    control=fieldControlHeaderType;
                    break;                
                case "THData" :
                    control=fieldControlTHData;
                    break;                
                case "ControlCode" :
                    control=fieldControlControlCode;
                    break;                
                case "ControlCodeLocal" :
                    control=fieldControlControlCodeLocal;
                    break;                
                case "JSystemSettings" :
                    control=fieldControlJSystemSettings;
                    break;                
          }

          // Example: "ExcelMask" returns fieldControlExcelMask. "excelmask" and "FIELD_ExcelMask"
          // match no case and return null.
          return control;
        }

        #endregion

        #region SetValues method

        /// <summary>
		/// Установка текущих значений в контролах
		/// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionChangeValues(IRow Row)
        { 
            // Each control is refreshed from the row's current field value, with the row passed
            // along. The base call follows once all thirteen are updated.
            fieldControlSequence.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_Sequence, Row); 
            // This path only calls ChangeField and leaves DocumentTypeMode and DocumentStructName
            // as ControlCollectionSetValues set them. If the row is of another type, the Sequence
            // call above already fails on the null cast, before any control has changed.
            fieldControlName.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_Name, Row); 
            fieldControlNote.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_Note, Row); 
            fieldControlIsActive.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_IsActive, Row); 
            fieldControlDBCode.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_DBCode, Row); 
            fieldControlExcelIndex.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_ExcelIndex, Row); 
            fieldControlDataType.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_DataType, Row); 
            fieldControlExcelMask.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_ExcelMask, Row); 
            fieldControlHeaderType.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_HeaderType, Row); 
            fieldControlTHData.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_THData, Row); 
            fieldControlControlCode.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_ControlCode, Row); 
            fieldControlControlCodeLocal.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_ControlCodeLocal, Row); 
            fieldControlJSystemSettings.ChangeField((Row as LORRANIA_REPORT_TABLE_HEADER).FIELD_JSystemSettings, Row); 
            // The base runs after every control has been handed its new value.
            base.ControlCollectionChangeValues(Row);
        }

        #endregion

        #region Init controls

        /// <summary>
        ///  Инициализация контролов для отображения полей строки
        /// </summary>
        protected override void ControlCollectionInit()
        { 
               // The resource set is built from this type's resources. The tooltip keys below
               // combine each control's Name with FieldCaptionToolTip or FieldEditToolTip.
               ComponentResourceManager resources = new ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERRowControl));                  
               // This direct cast throws InvalidCastException for a foreign row type, unlike the
               // "as" casts in ControlCollectionSetValues, which fail later with a null reference.
               LORRANIA_REPORT_TABLE_HEADER headerRow = (LORRANIA_REPORT_TABLE_HEADER)Row;
               // Both texts are reassigned before each control. A key missing for one control
               // therefore gives null, never the text left over from the previous control.
               string toolTipCaption = string.Empty;
			   string toolTipEdit = string.Empty;
			          
               // ResourceManager.GetString returns null for a missing key. A control without
               // tooltip entries then gets null tooltip texts rather than an exception.
               toolTipCaption = resources.GetString(@"fieldControlSequence.FieldCaptionToolTip");
               // The edit tooltip comes from the same resource set, under the key that ends in
               // FieldEditToolTip.
               toolTipEdit = resources.GetString(@"fieldControlSequence.FieldEditToolTip");

               // XmlValue is reset to an empty string and ParentControl set before ControlInit
               // runs, so both already hold when the control is initialized.
               fieldControlSequence.XmlValue = @"";
               fieldControlSequence.ParentControl = this;
               // Nullability and caption are taken from the row's field definition and passed to
               // ControlInit. The AllowNull and FieldCaption set in InitializeComponent are only
               // the values the control holds before this call.
               fieldControlSequence.ControlInit(GUIManager, Row, headerRow.FIELD_Sequence, ReadOnly, Manager, headerRow.FIELD_Sequence.AllowDBNull, headerRow.FIELD_Sequence.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               // This is the only handler that doControlCollectionClear detaches again. The
               // OnSetError subscription on the next line is not removed there.
               fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
               // The key is the field's Name, not the control name. Running this method a second
               // time without doControlCollectionClear would add the same keys again.
               FieldControls.Add(headerRow.FIELD_Sequence.Name, fieldControlSequence);
               // Subscription to the document happens only when the row is hosted by a document
               // control; a standalone row control skips it.
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, headerRow.FIELD_Sequence);
               // The same block repeats for each remaining field: resource texts, XmlValue,
               // ParentControl, ControlInit, two handlers, registration in FieldControls, then the
               // optional document subscription.
               toolTipCaption = resources.GetString(@"fieldControlName.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlName.FieldEditToolTip");

               fieldControlName.XmlValue = @"";
               fieldControlName.ParentControl = this;
               // GUIManager, ReadOnly and Manager are inherited members, so every field control
               // gets the same manager and the same read-only flag.
               fieldControlName.ControlInit(GUIManager, Row, headerRow.FIELD_Name, ReadOnly, Manager, headerRow.FIELD_Name.AllowDBNull, headerRow.FIELD_Name.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_Name.Name, fieldControlName);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, headerRow.FIELD_Name);
               toolTipCaption = resources.GetString(@"fieldControlNote.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlNote.FieldEditToolTip");

               fieldControlNote.XmlValue = @"";
               fieldControlNote.ParentControl = this;
               fieldControlNote.ControlInit(GUIManager, Row, headerRow.FIELD_Note, ReadOnly, Manager, headerRow.FIELD_Note.AllowDBNull, headerRow.FIELD_Note.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_Note.Name, fieldControlNote);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNote, headerRow.FIELD_Note);
               toolTipCaption = resources.GetString(@"fieldControlIsActive.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlIsActive.FieldEditToolTip");

               fieldControlIsActive.XmlValue = @"";
               fieldControlIsActive.ParentControl = this;
               fieldControlIsActive.ControlInit(GUIManager, Row, headerRow.FIELD_IsActive, ReadOnly, Manager, headerRow.FIELD_IsActive.AllowDBNull, headerRow.FIELD_IsActive.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_IsActive.Name, fieldControlIsActive);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, headerRow.FIELD_IsActive);
               toolTipCaption = resources.GetString(@"fieldControlDBCode.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlDBCode.FieldEditToolTip");

               fieldControlDBCode.XmlValue = @"";
               fieldControlDBCode.ParentControl = this;
               fieldControlDBCode.ControlInit(GUIManager, Row, headerRow.FIELD_DBCode, ReadOnly, Manager, headerRow.FIELD_DBCode.AllowDBNull, headerRow.FIELD_DBCode.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlDBCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlDBCode.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_DBCode.Name, fieldControlDBCode);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDBCode, headerRow.FIELD_DBCode);
               toolTipCaption = resources.GetString(@"fieldControlExcelIndex.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlExcelIndex.FieldEditToolTip");

               fieldControlExcelIndex.XmlValue = @"";
               fieldControlExcelIndex.ParentControl = this;
               // ExcelIndex goes through the same integer control type as Sequence. Only the field
               // and control names differ from the blocks above.
               fieldControlExcelIndex.ControlInit(GUIManager, Row, headerRow.FIELD_ExcelIndex, ReadOnly, Manager, headerRow.FIELD_ExcelIndex.AllowDBNull, headerRow.FIELD_ExcelIndex.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlExcelIndex.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlExcelIndex.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_ExcelIndex.Name, fieldControlExcelIndex);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelIndex, headerRow.FIELD_ExcelIndex);
               toolTipCaption = resources.GetString(@"fieldControlDataType.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlDataType.FieldEditToolTip");

               fieldControlDataType.XmlValue = @"";
               fieldControlDataType.ParentControl = this;
               fieldControlDataType.ControlInit(GUIManager, Row, headerRow.FIELD_DataType, ReadOnly, Manager, headerRow.FIELD_DataType.AllowDBNull, headerRow.FIELD_DataType.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlDataType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlDataType.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_DataType.Name, fieldControlDataType);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDataType, headerRow.FIELD_DataType);
               toolTipCaption = resources.GetString(@"fieldControlExcelMask.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlExcelMask.FieldEditToolTip");

               fieldControlExcelMask.XmlValue = @"";
               fieldControlExcelMask.ParentControl = this;
               fieldControlExcelMask.ControlInit(GUIManager, Row, headerRow.FIELD_ExcelMask, ReadOnly, Manager, headerRow.FIELD_ExcelMask.AllowDBNull, headerRow.FIELD_ExcelMask.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlExcelMask.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlExcelMask.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_ExcelMask.Name, fieldControlExcelMask);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelMask, headerRow.FIELD_ExcelMask);
               toolTipCaption = resources.GetString(@"fieldControlHeaderType.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlHeaderType.FieldEditToolTip");

               fieldControlHeaderType.XmlValue = @"";
               fieldControlHeaderType.ParentControl = this;
               fieldControlHeaderType.ControlInit(GUIManager, Row, headerRow.FIELD_HeaderType, ReadOnly, Manager, headerRow.FIELD_HeaderType.AllowDBNull, headerRow.FIELD_HeaderType.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlHeaderType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlHeaderType.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_HeaderType.Name, fieldControlHeaderType);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlHeaderType, headerRow.FIELD_HeaderType);
               toolTipCaption = resources.GetString(@"fieldControlTHData.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlTHData.FieldEditToolTip");

               fieldControlTHData.XmlValue = @"";
               fieldControlTHData.ParentControl = this;
               // THData is one of the four enum controls. Its block follows the same steps as the
               // other twelve.
               fieldControlTHData.ControlInit(GUIManager, Row, headerRow.FIELD_THData, ReadOnly, Manager, headerRow.FIELD_THData.AllowDBNull, headerRow.FIELD_THData.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlTHData.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlTHData.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_THData.Name, fieldControlTHData);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTHData, headerRow.FIELD_THData);
               toolTipCaption = resources.GetString(@"fieldControlControlCode.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlControlCode.FieldEditToolTip");

               fieldControlControlCode.XmlValue = @"";
               fieldControlControlCode.ParentControl = this;
               fieldControlControlCode.ControlInit(GUIManager, Row, headerRow.FIELD_ControlCode, ReadOnly, Manager, headerRow.FIELD_ControlCode.AllowDBNull, headerRow.FIELD_ControlCode.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_ControlCode.Name, fieldControlControlCode);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlCode, headerRow.FIELD_ControlCode);
               toolTipCaption = resources.GetString(@"fieldControlControlCodeLocal.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlControlCodeLocal.FieldEditToolTip");

               fieldControlControlCodeLocal.XmlValue = @"";
               fieldControlControlCodeLocal.ParentControl = this;
               fieldControlControlCodeLocal.ControlInit(GUIManager, Row, headerRow.FIELD_ControlCodeLocal, ReadOnly, Manager, headerRow.FIELD_ControlCodeLocal.AllowDBNull, headerRow.FIELD_ControlCodeLocal.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlControlCodeLocal.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlControlCodeLocal.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_ControlCodeLocal.Name, fieldControlControlCodeLocal);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlCodeLocal, headerRow.FIELD_ControlCodeLocal);
               toolTipCaption = resources.GetString(@"fieldControlJSystemSettings.FieldCaptionToolTip");
               toolTipEdit = resources.GetString(@"fieldControlJSystemSettings.FieldEditToolTip");

               fieldControlJSystemSettings.XmlValue = @"";
               fieldControlJSystemSettings.ParentControl = this;
               // JSystemSettings is the last of the thirteen blocks. After it, FieldControls holds
               // one entry per field name.
               fieldControlJSystemSettings.ControlInit(GUIManager, Row, headerRow.FIELD_JSystemSettings, ReadOnly, Manager, headerRow.FIELD_JSystemSettings.AllowDBNull, headerRow.FIELD_JSystemSettings.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
               fieldControlJSystemSettings.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
               fieldControlJSystemSettings.OnSetError += new EventHandler(fieldControl_OnSetError);
               FieldControls.Add(headerRow.FIELD_JSystemSettings.Name, fieldControlJSystemSettings);
               if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlJSystemSettings, headerRow.FIELD_JSystemSettings);
          // The base call runs only after all thirteen controls are initialized, subscribed and
          // registered in FieldControls.
          base.ControlCollectionInit();
        }

        #endregion

        #region Add method

        /// <summary>
		/// Очистка контролов
		/// </summary>
		protected override bool doControlCollectionClear()
        {
           // Starts true and turns false only in the catch block.
           bool result = true;
           // The whole teardown sits in one try. A failure on one control ends the loop, and the
           // controls after it are neither removed nor disposed.
           try
           {
               // Every registered control is unhooked from OnDataChanged, taken off the panel and
               // disposed.
               foreach (DictionaryEntry entry in FieldControls)
               {
                 // The cast assumes every dictionary value is a FieldControlBase. Any other value
                 // throws InvalidCastException, which the catch turns into a false result.
                 FieldControlBase ctl = ((FieldControlBase)entry.Value);
                 // A new delegate instance still removes the handler, because delegates compare
                 // equal when they share target and method.
                 ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                 // The control is taken off the panel before it is disposed.
                 PRIVONEXRowPanelMain.Controls.Remove(ctl);
                 // Dispose runs on a control that is already detached from both the panel and
                 // ctl_OnDataChanged.
                 ctl.Dispose();
               }
               // The dictionary is emptied after the loop, because removing entries inside the
               // foreach would invalidate its enumerator.
               FieldControls.Clear();
           }
           catch
           {
                // Any exception makes the method report false. Controls handled before the failure
                // are already removed and disposed, while FieldControls still holds every entry.
                result = false;
           }
           // Example: if the fifth control the loop reaches throws on Dispose, the first four are
           // removed and disposed, the fifth is already off the panel, the other eight stay on it,
           // FieldControls keeps all thirteen entries, and the result is false.
           return result;           
        }

        /// <summary>
		/// Контроль введенных в контролы значений
		/// </summary>
		protected override bool ControlCollectionValidate()
        {
           // Starts true, so the method returns true only when all thirteen calls below ran and
           // each one returned true.
           bool result = true;

           // The && chain short-circuits. Once a control fails, the controls after it are not
           // validated in this pass, so the order here decides which field is checked first.
           result = result && fieldControlSequence.ValidateFieldValue();
           // Example: if Sequence passes and Name returns false, result is false from this line
           // on, and ValidateFieldValue is never called for Note through JSystemSettings in this
           // pass.
           result = result && fieldControlName.ValidateFieldValue();
           result = result && fieldControlNote.ValidateFieldValue();
           result = result && fieldControlIsActive.ValidateFieldValue();
           result = result && fieldControlDBCode.ValidateFieldValue();
           result = result && fieldControlExcelIndex.ValidateFieldValue();
           result = result && fieldControlDataType.ValidateFieldValue();
           result = result && fieldControlExcelMask.ValidateFieldValue();
           result = result && fieldControlHeaderType.ValidateFieldValue();
           result = result && fieldControlTHData.ValidateFieldValue();
           result = result && fieldControlControlCode.ValidateFieldValue();
           result = result && fieldControlControlCodeLocal.ValidateFieldValue();
           // JSystemSettings is checked last, so it is validated only when all twelve controls
           // before it passed.
           result = result && fieldControlJSystemSettings.ValidateFieldValue();
                      
           // AfterControlCollectionValidate runs whether or not validation passed. Its outcome
           // does not change the returned result.
           AfterControlCollectionValidate();
           return result;
        }

        /// <summary>
        /// InitializeComponent wires this to the panel's Enter event, which WinForms raises when
        /// focus moves into the panel or any control on it.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer, focus changes raise no selection event.
            if (DesignMode)
                return;
            // Entering the panel reports this row control as the active item.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }


        #endregion

        protected override Panel PanelMain
        {
            // The base class gets the panel that hosts every field control.
            // doControlCollectionClear removes controls from this same panel.
            get { return PRIVONEXRowPanelMain; }
        }

        #region Localize

        /// <summary>
        /// Base localization runs first. Then the row's summary template is set and every non-null
        /// field control receives this type's resources and the same localizeParameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Runs before this type's resources are read, so base localization is complete before
            // any field control is localized.
            base.doLocalize(localizeParameters);

            // One resource set from this type serves as the interface resources for every field
            // control localized below.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERRowControl));

            // Localize is also called from the constructor, before Init has supplied a row, so the
            // summary template is set only when a row is bound.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // Each control is localized only if its field is not null.
            if(fieldControlSequence!=null)
            {            
                // InterfaceResourceSet is assigned before Localize, so the control localizes from
                // this type's resources rather than its own.
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            if(fieldControlName!=null)
            {            
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
            if(fieldControlNote!=null)
            {            
                fieldControlNote.InterfaceResourceSet = resources;
                fieldControlNote.Localize(localizeParameters);
            }
            if(fieldControlIsActive!=null)
            {            
                fieldControlIsActive.InterfaceResourceSet = resources;
                fieldControlIsActive.Localize(localizeParameters);
            }
            if(fieldControlDBCode!=null)
            {            
                fieldControlDBCode.InterfaceResourceSet = resources;
                fieldControlDBCode.Localize(localizeParameters);
            }
            if(fieldControlExcelIndex!=null)
            {            
                fieldControlExcelIndex.InterfaceResourceSet = resources;
                fieldControlExcelIndex.Localize(localizeParameters);
            }
            if(fieldControlDataType!=null)
            {            
                fieldControlDataType.InterfaceResourceSet = resources;
                fieldControlDataType.Localize(localizeParameters);
            }
            if(fieldControlExcelMask!=null)
            {            
                fieldControlExcelMask.InterfaceResourceSet = resources;
                fieldControlExcelMask.Localize(localizeParameters);
            }
            if(fieldControlHeaderType!=null)
            {            
                fieldControlHeaderType.InterfaceResourceSet = resources;
                fieldControlHeaderType.Localize(localizeParameters);
            }
            if(fieldControlTHData!=null)
            {            
                fieldControlTHData.InterfaceResourceSet = resources;
                fieldControlTHData.Localize(localizeParameters);
            }
            if(fieldControlControlCode!=null)
            {            
                fieldControlControlCode.InterfaceResourceSet = resources;
                fieldControlControlCode.Localize(localizeParameters);
            }
            if(fieldControlControlCodeLocal!=null)
            {            
                fieldControlControlCodeLocal.InterfaceResourceSet = resources;
                fieldControlControlCodeLocal.Localize(localizeParameters);
            }
            // JSystemSettings is the last control localized. No panel or layout property is
            // changed here.
            if(fieldControlJSystemSettings!=null)
            {            
                fieldControlJSystemSettings.InterfaceResourceSet = resources;
                fieldControlJSystemSettings.Localize(localizeParameters);
            }
        }
        #endregion

        #region Designer form

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer, and only
            // if it was ever created.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            // The base Dispose runs whether disposing is true or false, and only after the
            // container has been released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new FieldControlInt(GUIObjectManager);
            this.fieldControlName = new FieldControlString(GUIObjectManager);
            this.fieldControlNote = new FieldControlMemo(GUIObjectManager);
            this.fieldControlIsActive = new FieldControlEnum(GUIObjectManager);
            this.fieldControlDBCode = new FieldControlString(GUIObjectManager);
            this.fieldControlExcelIndex = new FieldControlInt(GUIObjectManager);
            this.fieldControlDataType = new FieldControlEnum(GUIObjectManager);
            this.fieldControlExcelMask = new FieldControlString(GUIObjectManager);
            this.fieldControlHeaderType = new FieldControlEnum(GUIObjectManager);
            this.fieldControlTHData = new FieldControlEnum(GUIObjectManager);
            this.fieldControlControlCode = new FieldControlString(GUIObjectManager);
            this.fieldControlControlCodeLocal = new FieldControlString(GUIObjectManager);
            this.fieldControlJSystemSettings = new FieldControlMemo(GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDBCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelIndex);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDataType);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelMask);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderType);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlTHData);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCodeLocal);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlJSystemSettings);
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
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;

            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");

            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;

            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");

            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;

            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");

            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlDBCode
            // 
            this.fieldControlDBCode.AllowNull = true;

            this.fieldControlDBCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuCDQsiDQodCj0JHQlA==");

            this.fieldControlDBCode.IsFieldReadOnly = false;
            this.fieldControlDBCode.Location = new System.Drawing.Point(20, 220);
            this.fieldControlDBCode.Name = "fieldControlDBCode";
            this.fieldControlDBCode.Row = null;
            this.fieldControlDBCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDBCode.TabIndex = 1;
            this.fieldControlDBCode.Value = null;
            // 
            // fieldControlExcelIndex
            // 
            this.fieldControlExcelIndex.AllowNull = true;

            this.fieldControlExcelIndex.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LAg0LIgRXhjZWw=");

            this.fieldControlExcelIndex.IsFieldReadOnly = false;
            this.fieldControlExcelIndex.Location = new System.Drawing.Point(20, 270);
            this.fieldControlExcelIndex.Name = "fieldControlExcelIndex";
            this.fieldControlExcelIndex.Row = null;
            this.fieldControlExcelIndex.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelIndex.TabIndex = 1;
            this.fieldControlExcelIndex.Value = null;
            // 
            // fieldControlDataType
            // 
            this.fieldControlDataType.AllowNull = true;

            this.fieldControlDataType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");

            this.fieldControlDataType.IsFieldReadOnly = false;
            this.fieldControlDataType.Location = new System.Drawing.Point(20, 320);
            this.fieldControlDataType.Name = "fieldControlDataType";
            this.fieldControlDataType.Row = null;
            this.fieldControlDataType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDataType.TabIndex = 1;
            this.fieldControlDataType.Value = null;
            // 
            // fieldControlExcelMask
            // 
            this.fieldControlExcelMask.AllowNull = true;

            this.fieldControlExcelMask.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw");

            this.fieldControlExcelMask.IsFieldReadOnly = false;
            this.fieldControlExcelMask.Location = new System.Drawing.Point(20, 370);
            this.fieldControlExcelMask.Name = "fieldControlExcelMask";
            this.fieldControlExcelMask.Row = null;
            this.fieldControlExcelMask.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelMask.TabIndex = 1;
            this.fieldControlExcelMask.Value = null;
            // 
            // fieldControlHeaderType
            // 
            this.fieldControlHeaderType.AllowNull = true;

            this.fieldControlHeaderType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC60L7Qu9C+0L3QutC4");

            this.fieldControlHeaderType.IsFieldReadOnly = false;
            this.fieldControlHeaderType.Location = new System.Drawing.Point(20, 420);
            this.fieldControlHeaderType.Name = "fieldControlHeaderType";
            this.fieldControlHeaderType.Row = null;
            this.fieldControlHeaderType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHeaderType.TabIndex = 1;
            this.fieldControlHeaderType.Value = null;
            // 
            // fieldControlTHData
            // 
            this.fieldControlTHData.AllowNull = true;

            this.fieldControlTHData.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNC90L3Ri9C1INGC0LXRgNCw0L/QtdCy0YLQuNGH0LXRgdC60LjRhSDRg9GH0LDRgdGC0LrQvtCy");

            this.fieldControlTHData.IsFieldReadOnly = false;
            this.fieldControlTHData.Location = new System.Drawing.Point(20, 470);
            this.fieldControlTHData.Name = "fieldControlTHData";
            this.fieldControlTHData.Row = null;
            this.fieldControlTHData.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTHData.TabIndex = 1;
            this.fieldControlTHData.Value = null;
            // 
            // fieldControlControlCode
            // 
            this.fieldControlControlCode.AllowNull = true;

            this.fieldControlControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");

            this.fieldControlControlCode.IsFieldReadOnly = false;
            this.fieldControlControlCode.Location = new System.Drawing.Point(490, 20);
            this.fieldControlControlCode.Name = "fieldControlControlCode";
            this.fieldControlControlCode.Row = null;
            this.fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControlCode.TabIndex = 1;
            this.fieldControlControlCode.Value = null;
            // 
            // fieldControlControlCodeLocal
            // 
            this.fieldControlControlCodeLocal.AllowNull = true;

            this.fieldControlControlCodeLocal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuSDRgNC10LPQuNC+0L3QsNC70YzQvdGL0Lk=");

            this.fieldControlControlCodeLocal.IsFieldReadOnly = false;
            this.fieldControlControlCodeLocal.Location = new System.Drawing.Point(490, 70);
            this.fieldControlControlCodeLocal.Name = "fieldControlControlCodeLocal";
            this.fieldControlControlCodeLocal.Row = null;
            this.fieldControlControlCodeLocal.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControlCodeLocal.TabIndex = 1;
            this.fieldControlControlCodeLocal.Value = null;
            // 
            // fieldControlJSystemSettings
            // 
            this.fieldControlJSystemSettings.AllowNull = true;

            this.fieldControlJSystemSettings.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC90LDRgdGC0YDQvtC50LrQuA==");

            this.fieldControlJSystemSettings.IsFieldReadOnly = false;
            this.fieldControlJSystemSettings.Location = new System.Drawing.Point(490, 120);
            this.fieldControlJSystemSettings.Name = "fieldControlJSystemSettings";
            this.fieldControlJSystemSettings.Row = null;
            this.fieldControlJSystemSettings.Size = new System.Drawing.Size(450, 50);
            this.fieldControlJSystemSettings.TabIndex = 1;
            this.fieldControlJSystemSettings.Value = null;
            // 
            // LORRANIA_REPORT_TABLE_HEADERRowControl
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "LORRANIA_REPORT_TABLE_HEADERRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    
        #region Обработчики событий
        
	
		#region События завершения процедур
		  
        /// <summary>
        /// These overrides are left empty, so this row control adds no step of its own at these
        /// points.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
		}

		/// <summary>
		/// Leaves args untouched, so closing is never cancelled from this class.
		/// </summary>
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
        }
    
        /// <summary>
        /// Being void and empty, this hook adds no check and cannot change the result of
        /// ControlCollectionValidate.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
		}
     
        /// <summary>
        /// Adds no step after the form design stage.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
		{
        }
    
        /// <summary>
        /// Adds no step after the buttons are set.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// Adds no step after a delete.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// Adds no step after an edit.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// Adds no step after a selection.
        /// </summary>
        protected override void AfterSelection_CustomCode()
		{
        }			
		
		#endregion

		#region События перед выполнением процедур

		/// <summary>
		/// Adds no step before editing begins and does not read the ReadOnly flag passed to Init.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
        {
		}		
        #endregion      
 
        #endregion
    }    
}
