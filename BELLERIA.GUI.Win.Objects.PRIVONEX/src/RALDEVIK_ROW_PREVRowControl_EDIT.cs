/*
 * An edit-mode row control that shows and edits one RALDEVIK_ROW_PREV business row through nine
 * field controls on a single scrolling panel. The constructor builds the panel and controls and
 * localizes them when a manager is supplied, and Init then chooses a layout helper before handing
 * over to the base class. The protected overrides move data in both directions: they bind each
 * control to its matching field of the row, push field values into the controls, write edited
 * values back, validate them and later tear the controls down. Every override casts the row to
 * RALDEVIK_ROW_PREV, so the control works with that row type only.
 */
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using BELLERIA.GUI.Common;
using System;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Строка предыдущего статотчета (Редактирование)
    /// </summary>
    public class RALDEVIK_ROW_PREVRowControl_EDIT : BELLERIA.GUI.Win.Common.PieceRowControlBase
    {		
        /// <summary>
        /// Panel для размещения полей ввода
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// Предыдущая строка отчета
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCurrentRow;
        /// <summary>
        /// Статус удаления предыдущей строки
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsPrevDeleted;
        /// <summary>
        /// Дата и время создания записи
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        /// <summary>
        /// Создатель
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
        /// <summary>
        /// Новый код кнтроля (если изменялся)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewControleCode;
        /// <summary>
        /// Старый код контроля
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldControleCode;
        /// <summary>
        /// Новый статистический код
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewCode;
        /// <summary>
        /// Старый статистический код
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldCode;
        /// <summary>
        /// Строка предыдущего статсотчета
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOldRow;

		/// <summary>
		/// Chains to the main constructor with a null manager, so the controls are still created
		/// but the localization step there is skipped.
		/// </summary>
		public RALDEVIK_ROW_PREVRowControl_EDIT():this(null)
		{
		
		}

        /// <summary>
        /// Holds whatever prefix was last passed to setPropertiesPrefix and starts as an empty
        /// string; no other member shown here reads it.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
        /// Конструктор класса
		/// </summary>
        public RALDEVIK_ROW_PREVRowControl_EDIT(IGUIObjectManager manager):base(manager)
		{
			// The mode and structure name are set before InitializeComponent.
			// ControlCollectionSetValues later copies them onto every field control, so each field
			// reads layout and settings for the "EDIT" variant of "RALDEVIK_ROW_PREV".
			documentTypeMode_ = "EDIT";
			documentStructName_ = "RALDEVIK_ROW_PREV";

			// Creates the panel and all nine field controls. Localize below has to come after this
			// call: doLocalize skips any field control that is still null, so localizing earlier
			// would leave every field control unlocalized.
			InitializeComponent();

            // инициализация локализатора и локализация компонент
            if (!this.DesignMode && manager!=null)
            {
                // Localization runs only outside the designer and only when a manager exists. The
                // culture comes from Application.CurrentCulture, so captions and tooltips follow
                // the current UI culture at construction time.
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
		}

        /// <summary>
        /// процедура инициализации объекта
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means there is no existing row. The language and layout path are
            // then read from the parent collection's document, so parentRowCollection must be
            // non-null in that case or a NullReferenceException follows. Both branches pass the
            // same structure name and mode that the constructor stores.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_ROW_PREV", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_ROW_PREV", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned before this call because the two settings-file properties
            // below dereference it. Until Init has run, reading either property would hit a null
            // helper.
            base.Init(guiManager,rowToEdit,parentRowCollection,documentControl,readOnly);
        }

        /// <summary>
        /// Stores the prefix in prop_extra_prefix and nothing else; the control is not rebuilt or
        /// relocalized when it changes.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override String propertiesFileName
        {
            get
            {
                // Valid only after Init, because layoutHelper_ is assigned there. The name comes
                // from the helper, which was built for the RALDEVIK_ROW_PREV structure in EDIT
                // mode.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            { 
                 // Like propertiesFileName, this depends on layoutHelper_ being set by Init, but
                 // it returns the helper's FileName rather than its settings file name.
                 return  layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Процедура установки значений полям ввода
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
        
			// Every cast in this method assumes the row is a RALDEVIK_ROW_PREV. Any other row
			// type throws InvalidCastException on the first field, before any control is filled.
			this.fieldControlCurrentRow.FieldValue = (IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow;
			// Each field block repeats three steps: bind the BLL field, then the mode, then the
			// structure name. The last two come from this control, so every field control takes
			// the same mode and structure name as its parent row control.
			this.fieldControlCurrentRow.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlCurrentRow.DocumentStructName = this.DocumentStructName;
			this.fieldControlIsPrevDeleted.FieldValue = (IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted;
			this.fieldControlIsPrevDeleted.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlIsPrevDeleted.DocumentStructName = this.DocumentStructName;
			this.fieldControlCreatedDT.FieldValue = (IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT;
			this.fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;
			this.fieldControlCreatedByRef.FieldValue = (IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef;
			this.fieldControlCreatedByRef.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlCreatedByRef.DocumentStructName = this.DocumentStructName;
			this.fieldControlNewControleCode.FieldValue = (IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode;
			this.fieldControlNewControleCode.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlNewControleCode.DocumentStructName = this.DocumentStructName;
			this.fieldControlOldControleCode.FieldValue = (IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode;
			this.fieldControlOldControleCode.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlOldControleCode.DocumentStructName = this.DocumentStructName;
			this.fieldControlNewCode.FieldValue = (IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewCode;
			this.fieldControlNewCode.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlNewCode.DocumentStructName = this.DocumentStructName;
			this.fieldControlOldCode.FieldValue = (IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldCode;
			this.fieldControlOldCode.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlOldCode.DocumentStructName = this.DocumentStructName;
			// OldRow is the last of the nine bindings. A new field needs its own block here and
			// matching entries in GetFieldControl, ControlCollectionChangeValues,
			// ControlCollectionInit, ControlCollectionValidate and doLocalize.
			this.fieldControlOldRow.FieldValue = (IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldRow;
			this.fieldControlOldRow.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlOldRow.DocumentStructName = this.DocumentStructName;

            // The base implementation is called only after all nine controls hold their fields, so
            // whatever it does sees fully bound controls.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Функция для получения объекта-поля по имени его BLL.Field
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null for any name that no case matches. Matching is exact and case-sensitive,
            // so "oldcode" returns null while "OldCode" returns fieldControlOldCode.
            IFieldControl toRet = null;
            switch (fieldName)
            {
            		// The case labels are the BLL field names written out by hand; they are not
            		// taken from FieldBase.Name as in ControlCollectionInit, so renaming a field
            		// means editing these literals too.
            		case "CurrentRow":
			toRet = this.fieldControlCurrentRow;
			break;
		
            		case "IsPrevDeleted":
			toRet = this.fieldControlIsPrevDeleted;
			break;
		
            		case "CreatedDT":
			toRet = this.fieldControlCreatedDT;
			break;
		
            		case "CreatedByRef":
			toRet = this.fieldControlCreatedByRef;
			break;
		
            		case "NewControleCode":
			toRet = this.fieldControlNewControleCode;
			break;
		
            		case "OldControleCode":
			toRet = this.fieldControlOldControleCode;
			break;
		
            		case "NewCode":
			toRet = this.fieldControlNewCode;
			break;
		
            		case "OldCode":
			toRet = this.fieldControlOldCode;
			break;
		
            		case "OldRow":
			toRet = this.fieldControlOldRow;
			break;
					
                // Unknown names fall through here and return null rather than throwing, so callers
                // have to check the result.
                default:
                    break;
            }
            // A single return point; each case only assigns and breaks.
            return toRet;
        }       

        /// <summary>
        /// Процедура внесения изменений в BLL-объект 
        /// по информации текущих полей ввода
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
        
			// Writes each control's current value back into the matching field of the same row, in
			// the same order as ControlCollectionSetValues. Passing Row as well gives ChangeField
			// the owning row next to the field. A row of any other type fails on this first cast
			// before any field is changed.
			this.fieldControlCurrentRow.ChangeField((IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow, Row);
			this.fieldControlIsPrevDeleted.ChangeField((IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted, Row);
			this.fieldControlCreatedDT.ChangeField((IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT, Row);
			this.fieldControlCreatedByRef.ChangeField((IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef, Row);
			this.fieldControlNewControleCode.ChangeField((IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode, Row);
			this.fieldControlOldControleCode.ChangeField((IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode, Row);
			this.fieldControlNewCode.ChangeField((IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewCode, Row);
			this.fieldControlOldCode.ChangeField((IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldCode, Row);
			this.fieldControlOldRow.ChangeField((IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldRow, Row);

            // The base implementation runs after all nine fields have been updated from the
            // controls.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Процедура инициализации панели полей ввода
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // The resources come from this control's own type, so tooltip keys are resolved
            // against this control's resource set. ResourceManager.GetString returns null for a
            // missing key, so a tooltip string passed to ControlInit can be null.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_ROW_PREVRowControl_EDIT));

            // These two locals are reused for every field. Each block overwrites both before
            // ControlInit reads them, so no field picks up another field's tooltip.
            string strFieldControlCaptionToolTip = String.Empty;
            string strFieldControlEditToolTip = String.Empty;

                        strFieldControlCaptionToolTip = resources.GetString("fieldControlCurrentRow.FieldCaptionToolTip");
            strFieldControlEditToolTip = resources.GetString("fieldControlCurrentRow.FieldEditToolTip");

			// ParentControl is set before ControlInit so that the field control already knows its
			// container while it initializes.
			this.fieldControlCurrentRow.ParentControl = this;
			// ControlInit takes the row, the BLL field, the read-only flag, the manager, the
			// field's own AllowDBNull and Caption, the shared toolTip1 and the two localized
			// tooltip strings. Nullability and caption therefore come from the business field, not
			// from the designer's AllowNull and FieldCaption values.
			this.fieldControlCurrentRow.ControlInit(this.GUIManager, this.Row, 
				(IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow, this.ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow).Caption,
                toolTip1,
                strFieldControlCaptionToolTip,
                strFieldControlEditToolTip);
			// All nine controls report data changes to the same ctl_OnDataChanged handler and
			// errors to fieldControl_OnSetError, so those handlers receive events from any field.
			this.fieldControlCurrentRow.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlCurrentRow.OnSetError += new System.EventHandler (fieldControl_OnSetError);

            // The key is the BLL field's Name. Running this method a second time without
            // doControlCollectionClear in between would try to add the same nine keys again.
            base.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow).Name,this.fieldControlCurrentRow);
            // Subscription happens only when a document control was supplied. Without one the
            // field control still works inside this row control, but the document is not
            // subscribed to it.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlCurrentRow, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CurrentRow));
            // The IsPrevDeleted block repeats the CurrentRow steps exactly, differing only in the
            // field and its resource keys.
            strFieldControlCaptionToolTip = resources.GetString("fieldControlIsPrevDeleted.FieldCaptionToolTip");
            strFieldControlEditToolTip = resources.GetString("fieldControlIsPrevDeleted.FieldEditToolTip");

			this.fieldControlIsPrevDeleted.ParentControl = this;
			this.fieldControlIsPrevDeleted.ControlInit(this.GUIManager, this.Row, 
				(IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted, this.ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted).Caption,
                toolTip1,
                strFieldControlCaptionToolTip,
                strFieldControlEditToolTip);
			this.fieldControlIsPrevDeleted.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlIsPrevDeleted.OnSetError += new System.EventHandler (fieldControl_OnSetError);

            base.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted).Name,this.fieldControlIsPrevDeleted);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlIsPrevDeleted, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_IsPrevDeleted));
            // The CreatedDT block uses the same pattern with a date-time control. Its tooltips are
            // read from keys built from the control name plus ".FieldCaptionToolTip" and
            // ".FieldEditToolTip".
            strFieldControlCaptionToolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            strFieldControlEditToolTip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");

			this.fieldControlCreatedDT.ParentControl = this;
			this.fieldControlCreatedDT.ControlInit(this.GUIManager, this.Row, 
				(IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT, this.ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT).Caption,
                toolTip1,
                strFieldControlCaptionToolTip,
                strFieldControlEditToolTip);
			this.fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlCreatedDT.OnSetError += new System.EventHandler (fieldControl_OnSetError);

            base.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT).Name,this.fieldControlCreatedDT);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlCreatedDT, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedDT));
            // CreatedByRef uses a row-reference control like CurrentRow and OldRow; the init
            // pattern does not change with the control type.
            strFieldControlCaptionToolTip = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
            strFieldControlEditToolTip = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");

			this.fieldControlCreatedByRef.ParentControl = this;
			this.fieldControlCreatedByRef.ControlInit(this.GUIManager, this.Row, 
				(IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef, this.ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef).Caption,
                toolTip1,
                strFieldControlCaptionToolTip,
                strFieldControlEditToolTip);
			this.fieldControlCreatedByRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlCreatedByRef.OnSetError += new System.EventHandler (fieldControl_OnSetError);

            base.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef).Name,this.fieldControlCreatedByRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlCreatedByRef, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_CreatedByRef));
            // The four string controls, for the new and old control codes and the new and old
            // statistical codes, follow one after another with identical wiring.
            strFieldControlCaptionToolTip = resources.GetString("fieldControlNewControleCode.FieldCaptionToolTip");
            strFieldControlEditToolTip = resources.GetString("fieldControlNewControleCode.FieldEditToolTip");

			this.fieldControlNewControleCode.ParentControl = this;
			this.fieldControlNewControleCode.ControlInit(this.GUIManager, this.Row, 
				(IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode, this.ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode).Caption,
                toolTip1,
                strFieldControlCaptionToolTip,
                strFieldControlEditToolTip);
			this.fieldControlNewControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlNewControleCode.OnSetError += new System.EventHandler (fieldControl_OnSetError);

            base.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode).Name,this.fieldControlNewControleCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlNewControleCode, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewControleCode));
            strFieldControlCaptionToolTip = resources.GetString("fieldControlOldControleCode.FieldCaptionToolTip");
            strFieldControlEditToolTip = resources.GetString("fieldControlOldControleCode.FieldEditToolTip");

			this.fieldControlOldControleCode.ParentControl = this;
			this.fieldControlOldControleCode.ControlInit(this.GUIManager, this.Row, 
				(IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode, this.ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode).Caption,
                toolTip1,
                strFieldControlCaptionToolTip,
                strFieldControlEditToolTip);
			this.fieldControlOldControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlOldControleCode.OnSetError += new System.EventHandler (fieldControl_OnSetError);

            base.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode).Name,this.fieldControlOldControleCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlOldControleCode, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldControleCode));
            strFieldControlCaptionToolTip = resources.GetString("fieldControlNewCode.FieldCaptionToolTip");
            strFieldControlEditToolTip = resources.GetString("fieldControlNewCode.FieldEditToolTip");

			this.fieldControlNewCode.ParentControl = this;
			this.fieldControlNewCode.ControlInit(this.GUIManager, this.Row, 
				(IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewCode, this.ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewCode).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewCode).Caption,
                toolTip1,
                strFieldControlCaptionToolTip,
                strFieldControlEditToolTip);
			this.fieldControlNewCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlNewCode.OnSetError += new System.EventHandler (fieldControl_OnSetError);

            base.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewCode).Name,this.fieldControlNewCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlNewCode, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_NewCode));
            strFieldControlCaptionToolTip = resources.GetString("fieldControlOldCode.FieldCaptionToolTip");
            strFieldControlEditToolTip = resources.GetString("fieldControlOldCode.FieldEditToolTip");

			this.fieldControlOldCode.ParentControl = this;
			this.fieldControlOldCode.ControlInit(this.GUIManager, this.Row, 
				(IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldCode, this.ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldCode).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldCode).Caption,
                toolTip1,
                strFieldControlCaptionToolTip,
                strFieldControlEditToolTip);
			this.fieldControlOldCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlOldCode.OnSetError += new System.EventHandler (fieldControl_OnSetError);

            base.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldCode).Name,this.fieldControlOldCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlOldCode, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldCode));
            // OldRow is the last field wired up; after it FieldControls holds nine entries when
            // all field names are distinct.
            strFieldControlCaptionToolTip = resources.GetString("fieldControlOldRow.FieldCaptionToolTip");
            strFieldControlEditToolTip = resources.GetString("fieldControlOldRow.FieldEditToolTip");

			this.fieldControlOldRow.ParentControl = this;
			this.fieldControlOldRow.ControlInit(this.GUIManager, this.Row, 
				(IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldRow, this.ReadOnly, this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldRow).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldRow).Caption,
                toolTip1,
                strFieldControlCaptionToolTip,
                strFieldControlEditToolTip);
			this.fieldControlOldRow.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlOldRow.OnSetError += new System.EventHandler (fieldControl_OnSetError);

            base.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldRow).Name,this.fieldControlOldRow);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlOldRow, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_ROW_PREV)Row).FIELD_OldRow));

            // The base implementation runs only after every control is initialized, handled,
            // registered in FieldControls and subscribed.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Процедура очистки процедур-обработчиков с контролов
        /// ввода, а также самих контролов
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Starts out true and becomes false only if an exception escapes the teardown.
            bool toRet = true;
            try
            {
                // Controls are removed from the panel's collection, not from FieldControls, so the
                // enumeration is not disturbed; FieldControls itself is emptied only after the
                // loop.
                foreach (DictionaryEntry ctl in FieldControls)
                {
                    // Every value in FieldControls is cast to FieldControlBase; an entry of any
                    // other type throws here and lands in the catch.
                    BELLERIA.GUI.Win.Fields.FieldControlBase ctlField = (BELLERIA.GUI.Win.Fields.FieldControlBase)ctl.Value;
                    // A new delegate for the same method and target compares equal to the one
                    // added in ControlCollectionInit, so this removes that subscription.
                    ctlField.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    this.PRIVONEXRowPanelMain.Controls.Remove(ctlField);
                    // Disposal follows removal from the panel, so the panel no longer holds the
                    // control when it is disposed.
                    ctlField.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                // Any exception stops the loop where it happened, skips FieldControls.Clear and is
                // reported as false instead of being rethrown. Controls handled before the failure
                // are already removed and disposed; the rest remain.
                toRet = false;
            }
            return toRet;
        }

        protected override bool ControlCollectionValidate()
        {
            // The && chain short-circuits: after the first failing control, later
            // ValidateFieldValue calls are not made. If CreatedDT fails, for example, CreatedByRef
            // through OldRow are not validated at all.
            bool toRet = true;
            
			toRet = toRet && fieldControlCurrentRow.ValidateFieldValue();
			toRet = toRet && fieldControlIsPrevDeleted.ValidateFieldValue();
			toRet = toRet && fieldControlCreatedDT.ValidateFieldValue();
			toRet = toRet && fieldControlCreatedByRef.ValidateFieldValue();
			toRet = toRet && fieldControlNewControleCode.ValidateFieldValue();
			toRet = toRet && fieldControlOldControleCode.ValidateFieldValue();
			toRet = toRet && fieldControlNewCode.ValidateFieldValue();
			toRet = toRet && fieldControlOldCode.ValidateFieldValue();
			toRet = toRet && fieldControlOldRow.ValidateFieldValue();

            // Runs whatever the validation result is, including when an early field has already
            // failed.
            AfterControlCollectionValidate();

            // True only if all nine controls returned true.
            return toRet;
        }

        /// <summary>
        /// событие - панель получила фокус ввода
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // In the designer, entering the panel raises no selection event.
            if (this.DesignMode) return;
            // Reports this row control as the active item, tagged as an IRowControl, whenever
            // focus enters the main panel.
            base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
        }

        /// <summary>
        /// Hands the designer-built panel to the base class; doControlCollectionClear removes field
        /// controls from this same panel.
        /// </summary>
        protected override Panel PanelMain { get { return PRIVONEXRowPanelMain; }}

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base class localizes first, then this control applies its own resources to the
            // row and to each field control.
            base.doLocalize(localizeParameters);

            // Row and field resources are applied only when interface localization is requested;
            // other localization flags leave them untouched.
            if (localizeParameters.LocalizeInterface)
            {
                // A new resource manager for this type is built on each call; the same instance is
                // handed to all nine field controls.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_ROW_PREVRowControl_EDIT));

                                // The row's summary template comes from this control's resources
                                // and is set only while a row is attached. A missing
                                // SummaryTemplate key gives null.
                                if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                // Each field control is localized only if it exists. The resource set is assigned
                // before Localize so the control resolves its own keys from this control's
                // resources.
                if (fieldControlCurrentRow != null)
                {
                    fieldControlCurrentRow.InterfaceResourceSet = resources;
                    fieldControlCurrentRow.Localize(localizeParameters);
                }
                if (fieldControlIsPrevDeleted != null)
                {
                    fieldControlIsPrevDeleted.InterfaceResourceSet = resources;
                    fieldControlIsPrevDeleted.Localize(localizeParameters);
                }
                if (fieldControlCreatedDT != null)
                {
                    fieldControlCreatedDT.InterfaceResourceSet = resources;
                    fieldControlCreatedDT.Localize(localizeParameters);
                }
                if (fieldControlCreatedByRef != null)
                {
                    fieldControlCreatedByRef.InterfaceResourceSet = resources;
                    fieldControlCreatedByRef.Localize(localizeParameters);
                }
                if (fieldControlNewControleCode != null)
                {
                    fieldControlNewControleCode.InterfaceResourceSet = resources;
                    fieldControlNewControleCode.Localize(localizeParameters);
                }
                if (fieldControlOldControleCode != null)
                {
                    fieldControlOldControleCode.InterfaceResourceSet = resources;
                    fieldControlOldControleCode.Localize(localizeParameters);
                }
                if (fieldControlNewCode != null)
                {
                    fieldControlNewCode.InterfaceResourceSet = resources;
                    fieldControlNewCode.Localize(localizeParameters);
                }
                if (fieldControlOldCode != null)
                {
                    fieldControlOldCode.InterfaceResourceSet = resources;
                    fieldControlOldCode.Localize(localizeParameters);
                }
                // OldRow is the last field localized, which keeps the same field order used
                // throughout the class.
                if (fieldControlOldRow != null)
                {
                    fieldControlOldRow.InterfaceResourceSet = resources;
                    fieldControlOldRow.Localize(localizeParameters);
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases components; on the finalizer path, with disposing
			// false, only the base class runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Dispose is always called, whichever path was taken.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_ROW_PREVRowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCurrentRow = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsPrevDeleted = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlNewControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNewCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldRow = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCurrentRow);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsPrevDeleted);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldRow);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCurrentRow
            // 
            this.fieldControlCurrentRow.AllowNull = true;
            this.fieldControlCurrentRow.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC60YPRidCw0Y8g0YHRgtGA0L7QutCw");
            this.fieldControlCurrentRow.IsFieldReadOnly = false;
            this.fieldControlCurrentRow.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCurrentRow.Name = "fieldControlCurrentRow";
            this.fieldControlCurrentRow.Row = null;
            this.fieldControlCurrentRow.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCurrentRow.TabIndex = 0;
            this.fieldControlCurrentRow.Value = null;
            // 
            // fieldControlIsPrevDeleted
            // 
            this.fieldControlIsPrevDeleted.AllowNull = true;
            this.fieldControlIsPrevDeleted.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINGD0LTQsNC70LXQvdCwINC/0L7Qu9C90L7RgdGC0YzRjg==");
            this.fieldControlIsPrevDeleted.IsFieldReadOnly = false;
            this.fieldControlIsPrevDeleted.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsPrevDeleted.Name = "fieldControlIsPrevDeleted";
            this.fieldControlIsPrevDeleted.Row = null;
            this.fieldControlIsPrevDeleted.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsPrevDeleted.TabIndex = 0;
            this.fieldControlIsPrevDeleted.Value = null;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlCreatedByRef
            // 
            this.fieldControlCreatedByRef.AllowNull = true;
            this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByRef.IsFieldReadOnly = false;
            this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 170);
            this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
            this.fieldControlCreatedByRef.Row = null;
            this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByRef.TabIndex = 0;
            this.fieldControlCreatedByRef.Value = null;
            // 
            // fieldControlNewControleCode
            // 
            this.fieldControlNewControleCode.AllowNull = true;
            this.fieldControlNewControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0LrQvtC90YLRgNC+0LvRjyAo0LXRgdC70Lgg0LjQt9C80LXQvdGP0LvRgdGPKQ==");
            this.fieldControlNewControleCode.IsFieldReadOnly = false;
            this.fieldControlNewControleCode.Location = new System.Drawing.Point(20, 220);
            this.fieldControlNewControleCode.Name = "fieldControlNewControleCode";
            this.fieldControlNewControleCode.Row = null;
            this.fieldControlNewControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewControleCode.TabIndex = 0;
            this.fieldControlNewControleCode.Value = null;
            // 
            // fieldControlOldControleCode
            // 
            this.fieldControlOldControleCode.AllowNull = true;
            this.fieldControlOldControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
            this.fieldControlOldControleCode.IsFieldReadOnly = false;
            this.fieldControlOldControleCode.Location = new System.Drawing.Point(20, 270);
            this.fieldControlOldControleCode.Name = "fieldControlOldControleCode";
            this.fieldControlOldControleCode.Row = null;
            this.fieldControlOldControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldControleCode.TabIndex = 0;
            this.fieldControlOldControleCode.Value = null;
            // 
            // fieldControlNewCode
            // 
            this.fieldControlNewCode.AllowNull = true;
            this.fieldControlNewCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDRgdC40YHRgtC10LzQvdGL0Lkg0LrQvtC0");
            this.fieldControlNewCode.IsFieldReadOnly = false;
            this.fieldControlNewCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlNewCode.Name = "fieldControlNewCode";
            this.fieldControlNewCode.Row = null;
            this.fieldControlNewCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewCode.TabIndex = 0;
            this.fieldControlNewCode.Value = null;
            // 
            // fieldControlOldCode
            // 
            this.fieldControlOldCode.AllowNull = true;
            this.fieldControlOldCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INGB0LjRgdGC0LXQvNC90YvQuSDQutC+0LQ=");
            this.fieldControlOldCode.IsFieldReadOnly = false;
            this.fieldControlOldCode.Location = new System.Drawing.Point(20, 370);
            this.fieldControlOldCode.Name = "fieldControlOldCode";
            this.fieldControlOldCode.Row = null;
            this.fieldControlOldCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldCode.TabIndex = 0;
            this.fieldControlOldCode.Value = null;
            // 
            // fieldControlOldRow
            // 
            this.fieldControlOldRow.AllowNull = true;
            this.fieldControlOldRow.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDQsNGPINGB0YLRgNC+0LrQsA==");
            this.fieldControlOldRow.IsFieldReadOnly = false;
            this.fieldControlOldRow.Location = new System.Drawing.Point(20, 420);
            this.fieldControlOldRow.Name = "fieldControlOldRow";
            this.fieldControlOldRow.Row = null;
            this.fieldControlOldRow.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldRow.TabIndex = 0;
            this.fieldControlOldRow.Value = null;
            // 
            // RALDEVIK_ROW_PREVRowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_ROW_PREVRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
