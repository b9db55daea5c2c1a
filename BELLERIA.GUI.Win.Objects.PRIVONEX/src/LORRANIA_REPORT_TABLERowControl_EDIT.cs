/*
 * Builds and runs the edit panel for one LORRANIA_REPORT_TABLE row: fourteen typed field controls
 * on one scrolling panel, each bound to one column of the row. The constructor fixes the mode and
 * struct name, creates the controls and, when a manager is given, localises them. Init then builds
 * the layout helper from the row, or from the parent collection for a new row, before handing over
 * to the base class. The overridden hooks initialise, fill, read back, validate, clear and
 * localise the controls, and each walks the fourteen columns in the same order. They share the
 * FieldControls map, keyed by each field's Name, the toolTip1 component and the layoutHelper_ that
 * the settings file names rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common;
using BELLERIA.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// This is the edit-mode row panel for a LORRANIA_REPORT_TABLE row. It creates one field control per
    /// column, keeps them in sync with the row in both directions, validates them and localises
    /// their captions.
    /// </summary>
    public class LORRANIA_REPORT_TABLERowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {

        /// <summary>
        /// This panel hosts every field control. It is returned by PanelMain and emptied by
        /// doControlCollectionClear.
        /// </summary>
        System.Windows.Forms.Panel PRIVONEXRowPanelMain;
  
      
        /// <summary>
        /// This designer path passes a null manager. The main constructor then skips localisation.
        /// </summary>
        public LORRANIA_REPORT_TABLERowControl_EDIT()
            : this(null)
        { }

        /// <summary>
        /// Starts empty and is changed only through setPropertiesPrefix. Because it is protected, a
        /// derived row control can read or set it directly as well.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        #region код подсистемы

        /// <summary>
        /// Dispose releases this container only when it is not null. InitializeComponent here never
        /// assigns it, so whether it is ever non-null depends on code outside this class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The mode and struct name are set before InitializeComponent. They are the values later
        /// copied into every field control through DocumentTypeMode and DocumentStructName.
        /// </summary>
        public LORRANIA_REPORT_TABLERowControl_EDIT(IGUIObjectManager manager)
            : base(manager)
        {
            // These literals match the ones Init passes to LayoutHelper ("LORRANIA_REPORT_TABLE",
            // "EDIT"). If one side is changed without the other, the copies pushed into field
            // controls and the layout files looked up by Init describe different structs or modes.
            documentTypeMode_ = "EDIT";                       
            documentStructName_ = "LORRANIA_REPORT_TABLE";
            // This runs after base(manager) has finished, because C# runs the chained base
            // constructor first. Whatever the base constructor set up is therefore in place when
            // the fourteen field controls are built with this.GUIObjectManager.
            InitializeComponent();

            // Localisation runs only at run time with a manager. A designer instance, or one built
            // without a manager, keeps the captions from InitializeComponent.
            if (!DesignMode && manager != null)
            {
                // Localize is called only after InitializeComponent, so all fourteen field
                // controls already exist and the per-control null checks in doLocalize pass. The
                // culture used is the one current for the Windows Forms application at
                // construction time. A later culture change needs another Localize call.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }
        /// <summary>
        /// Overrides the base entry point so that the layout helper exists before base.Init runs.
        /// The branch depends only on whether rowToEdit is null. For example, Init(gui, null, coll,
        /// doc, false) takes language and layout path from coll.Document, while Init(gui, row,
        /// coll, doc, true) takes them from row.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {

            // A null rowToEdit means a new row. The language and layout path then come from the
            // parent collection's document, so parentRowCollection must not be null in that case.
            if (rowToEdit == null)
            {

                // Every link in this chain is dereferenced. A null parentRowCollection, Document,
                // Manager or SessionInfo throws NullReferenceException before base.Init runs,
                // which leaves the control without a base initialisation.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // For an existing row, the row's own Language and Manager decide the layout. A row
                // in another language from its parent document therefore gets that row's language
                // layout, not the document's.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // layoutHelper_ is assigned before base.Init. propertiesFileName and
            // propertiesFullFileName dereference it, so neither may be read before Init has run.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        /// <summary>
        /// Stores the prefix without checking it. Calling it again replaces the old value, and null
        /// is stored as null.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            // No other member of this class reads the value, so any effect it has comes from code
            // outside this class.
            prop_extra_prefix = prefix;
        }
        /// <summary>
        /// This is valid only after Init has created layoutHelper_. Before that, reading it throws
        /// NullReferenceException.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // The name is computed by the helper Init built for this row's language, struct
                // and mode. Another Init call replaces the helper and so can change this result.
                return layoutHelper_.GetSettingsFileName();
            }
        }
        /// <summary>
        /// Same rule as propertiesFileName: this reads layoutHelper_, which exists only after Init.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                // Reads FileName from the same helper as propertiesFileName, so both always
                // describe the layout chosen by the most recent Init.
                return layoutHelper_.FileName;
            }
        }

        #endregion

        #region ControlCollection Operation

        /// <summary>
        /// Установка значений всех колонок
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Установка значения колонки "Sequence"
            fieldControlSequence.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_Sequence;
            // The mode and struct name are copied into each control on every call, so they always
            // match this control's "EDIT" mode and "LORRANIA_REPORT_TABLE" struct.
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            // FieldValue receives the field object (FIELD_Sequence), not a bare value. The same
            // object also supplies AllowDBNull, Caption and Name in ControlCollectionInit, so the
            // control works against the row's field definition.
            fieldControlSequence.DocumentStructName = DocumentStructName;

            // Установка значения колонки "Name"
            fieldControlName.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_Name;
            // Every block repeats the `as` cast. With a Row of another type, the first block
            // already throws NullReferenceException, so none of the fourteen controls is changed
            // and the base call at the end never runs.
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;

            // Установка значения колонки "Note"
            fieldControlNote.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_Note;
            // Note is bound to a memo control, so multi-line text reaches the control unchanged
            // through the same FieldValue assignment as the single-line string fields.
            fieldControlNote.DocumentTypeMode = DocumentTypeMode;
            fieldControlNote.DocumentStructName = DocumentStructName;

            // Установка значения колонки "IsActive"
            fieldControlIsActive.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_IsActive;
            // IsActive is the first of three enum-bound columns. IsUseDataGraphOnly and IsAutoNIT
            // follow the same pattern further down.
            fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = DocumentStructName;

            // Установка значения колонки "DBCode"
            fieldControlDBCode.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_DBCode;
            // DBCode, like Name and ControlCode, goes to a string control. The order of these
            // blocks has no effect on the values, only on which control is set first.
            fieldControlDBCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlDBCode.DocumentStructName = DocumentStructName;

            // Установка значения колонки "HeaderExcel"
            fieldControlHeaderExcel.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderExcel;
            // HeaderExcel, RowExcel, HeaderLastExcel and RowLastExcel are all bound to integer
            // controls. The four blocks differ only in the field and control they name.
            fieldControlHeaderExcel.DocumentTypeMode = DocumentTypeMode;
            fieldControlHeaderExcel.DocumentStructName = DocumentStructName;

            // Установка значения колонки "RowExcel"
            fieldControlRowExcel.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_RowExcel;
            fieldControlRowExcel.DocumentTypeMode = DocumentTypeMode;
            fieldControlRowExcel.DocumentStructName = DocumentStructName;

            // Установка значения колонки "HeaderLastExcel"
            fieldControlHeaderLastExcel.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_HeaderLastExcel;
            fieldControlHeaderLastExcel.DocumentTypeMode = DocumentTypeMode;
            fieldControlHeaderLastExcel.DocumentStructName = DocumentStructName;

            // Установка значения колонки "RowLastExcel"
            fieldControlRowLastExcel.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_RowLastExcel;
            fieldControlRowLastExcel.DocumentTypeMode = DocumentTypeMode;
            fieldControlRowLastExcel.DocumentStructName = DocumentStructName;

            // Установка значения колонки "ControlCode"
            fieldControlControlCode.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_ControlCode;
            fieldControlControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlControlCode.DocumentStructName = DocumentStructName;

            // Установка значения колонки "NextTablePart"
            fieldControlNextTablePart.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_NextTablePart;
            // NextTablePart is bound to a row-reference control. It receives the field object like
            // the scalar columns, not the referenced row itself.
            fieldControlNextTablePart.DocumentTypeMode = DocumentTypeMode;
            fieldControlNextTablePart.DocumentStructName = DocumentStructName;

            // Установка значения колонки "IsUseDataGraphOnly"
            fieldControlIsUseDataGraphOnly.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_IsUseDataGraphOnly;
            fieldControlIsUseDataGraphOnly.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsUseDataGraphOnly.DocumentStructName = DocumentStructName;

            // Установка значения колонки "IsAutoNIT"
            fieldControlIsAutoNIT.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_IsAutoNIT;
            fieldControlIsAutoNIT.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsAutoNIT.DocumentStructName = DocumentStructName;

            // Установка значения колонки "NITTableFor"
            fieldControlNITTableFor.FieldValue = (Row as LORRANIA_REPORT_TABLE).FIELD_NITTableFor;
            // NITTableFor is the last column set. The base call that follows therefore sees every
            // control already holding the current row's fields.
            fieldControlNITTableFor.DocumentTypeMode = DocumentTypeMode;
            fieldControlNITTableFor.DocumentStructName = DocumentStructName;
            // The base call comes last, after all fourteen controls hold the row's values.
            base.ControlCollectionSetValues(Row);
        }

        // Получение FieldControl по имени поля
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // A name that matches no case leaves this null, so callers get null rather than an
            // exception for an unknown column.
            IFieldControl result=null;
            // Matching is exact and case-sensitive, as C# string switches compare ordinally.
            // "sequence" therefore returns null, while "Sequence" returns fieldControlSequence.
            // These literals must equal the FIELD_x.Name keys used in FieldControls for both
            // lookups to agree.
            switch (fieldName)
            {
                case "Sequence":
                   result = fieldControlSequence;
                    break;
                case "Name":
                   result = fieldControlName;
                    break;
                case "Note":
                   result = fieldControlNote;
                    break;
                case "IsActive":
                   result = fieldControlIsActive;
                    break;
                case "DBCode":
                   result = fieldControlDBCode;
                    break;
                case "HeaderExcel":
                   result = fieldControlHeaderExcel;
                    break;
                case "RowExcel":
                   result = fieldControlRowExcel;
                    break;
                case "HeaderLastExcel":
                   result = fieldControlHeaderLastExcel;
                    break;
                case "RowLastExcel":
                   result = fieldControlRowLastExcel;
                    break;
                case "ControlCode":
                   result = fieldControlControlCode;
                    break;
                case "NextTablePart":
                   result = fieldControlNextTablePart;
                    break;
                case "IsUseDataGraphOnly":
                   result = fieldControlIsUseDataGraphOnly;
                    break;
                case "IsAutoNIT":
                   result = fieldControlIsAutoNIT;
                    break;
                case "NITTableFor":
                   result = fieldControlNITTableFor;
                    break;
            }
            // The same instance is returned on every call. The caller gets the live control, not a
            // copy.
            return result;
        }

        /// <summary>
        /// This moves values from the controls into the row, the reverse of
        /// ControlCollectionSetValues. It has the same rule: Row must be LORRANIA_REPORT_TABLE, or the
        /// `as` cast gives null and the call throws.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Перенос данных из объекта управления в колонку "Sequence"
            fieldControlSequence.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_Sequence, Row);

            // Перенос данных из объекта управления в колонку "Name"
            fieldControlName.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_Name, Row);

            // Перенос данных из объекта управления в колонку "Note"
            fieldControlNote.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_Note, Row);

            // Перенос данных из объекта управления в колонку "IsActive"
            fieldControlIsActive.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_IsActive, Row);

            // Перенос данных из объекта управления в колонку "DBCode"
            fieldControlDBCode.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_DBCode, Row);

            // Перенос данных из объекта управления в колонку "HeaderExcel"
            fieldControlHeaderExcel.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_HeaderExcel, Row);

            // Перенос данных из объекта управления в колонку "RowExcel"
            fieldControlRowExcel.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_RowExcel, Row);

            // Перенос данных из объекта управления в колонку "HeaderLastExcel"
            fieldControlHeaderLastExcel.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_HeaderLastExcel, Row);

            // Перенос данных из объекта управления в колонку "RowLastExcel"
            fieldControlRowLastExcel.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_RowLastExcel, Row);

            // Перенос данных из объекта управления в колонку "ControlCode"
            fieldControlControlCode.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_ControlCode, Row);

            // Перенос данных из объекта управления в колонку "NextTablePart"
            fieldControlNextTablePart.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_NextTablePart, Row);

            // Перенос данных из объекта управления в колонку "IsUseDataGraphOnly"
            fieldControlIsUseDataGraphOnly.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_IsUseDataGraphOnly, Row);

            // Перенос данных из объекта управления в колонку "IsAutoNIT"
            fieldControlIsAutoNIT.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_IsAutoNIT, Row);

            // Перенос данных из объекта управления в колонку "NITTableFor"
            fieldControlNITTableFor.ChangeField((Row as LORRANIA_REPORT_TABLE).FIELD_NITTableFor, Row);
            // The base call runs after all fields have been written, so base logic sees the
            // updated row.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Direct casts are used here, so a Row that is not LORRANIA_REPORT_TABLE throws
        /// InvalidCastException. Each block registers one control in FieldControls under the
        /// field's Name. doControlCollectionClear empties that collection again, and
        /// GetFieldControl resolves the same names.
        /// </summary>
        protected override void ControlCollectionInit()
        {

            // A fresh resource manager for this control's type. The caption and edit-tooltip
            // strings below are read from this control's own resources, not from the field
            // controls' resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLERowControl_EDIT));
            // caption and edittooltip are overwritten at the start of each column block before
            // use, so no text carries over from one field to the next. ResourceManager.GetString
            // returns null for a missing key, and that null is passed on to ControlInit.
            string caption = String.Empty;
            string tooltip = String.Empty;
            string edittooltip = String.Empty;

            #region  ПолеУправления для колонки "Sequence" 
            // Keys follow the pattern "<control field name>.FieldCaptionToolTip" and
            // ".FieldEditToolTip". Renaming a control field therefore means renaming its resource
            // keys too, or GetString returns null.
            caption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            // ParentControl is set before ControlInit, so the field control already knows its
            // owner while it initialises.
            fieldControlSequence.ParentControl = this;
            // AllowDBNull and Caption come from the row's field definition at run time. The
            // designer values in InitializeComponent are only defaults for the designer.
            fieldControlSequence.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_Sequence, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_Sequence.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_Sequence.Caption, toolTip1, caption, edittooltip);
            // ControlCollectionInit itself adds both handlers and the FieldControls entry for
            // every column again. doControlCollectionClear is the counterpart that empties
            // FieldControls and should run before a second initialisation.
            fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            // Errors from every field control go to the single fieldControl_OnSetError handler, so
            // the row control reacts to an error in any column the same way.
            fieldControlSequence.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            // The key is the field's Name from the row definition, not the control's Name
            // property, so GetFieldControl and FieldControls agree only while those names match.
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_Sequence.Name, fieldControlSequence);
            // A document-level subscription is made only when a document control was supplied to
            // Init. A null one leaves the field wired only to this row control.
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlSequence, ((LORRANIA_REPORT_TABLE)Row).FIELD_Sequence);

            #endregion

            #region  ПолеУправления для колонки "Name" 
            caption = resources.GetString("fieldControlName.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.ParentControl = this;
            // Every control receives the same ReadOnly value and the same toolTip1 instance. A
            // read-only row therefore makes all fourteen fields read-only together, and one
            // tooltip component serves them all.
            fieldControlName.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_Name, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_Name.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_Name.Caption, toolTip1, caption, edittooltip);
            fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_Name.Name, fieldControlName);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlName, ((LORRANIA_REPORT_TABLE)Row).FIELD_Name);

            #endregion

            #region  ПолеУправления для колонки "Note" 
            caption = resources.GetString("fieldControlNote.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlNote.FieldEditToolTip");
            fieldControlNote.ParentControl = this;
            // The memo control gets the same initialisation arguments as the single-line controls.
            // Only its type, chosen in InitializeComponent, decides how Note is edited.
            fieldControlNote.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_Note, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_Note.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_Note.Caption, toolTip1, caption, edittooltip);
            fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlNote.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_Note.Name, fieldControlNote);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlNote, ((LORRANIA_REPORT_TABLE)Row).FIELD_Note);

            #endregion

            #region  ПолеУправления для колонки "IsActive" 
            caption = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
            fieldControlIsActive.ParentControl = this;
            // The enum control receives the field object like the others. Whatever values it
            // offers come from that field or the control, since nothing in this class supplies a
            // list.
            fieldControlIsActive.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsActive, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsActive.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsActive.Caption, toolTip1, caption, edittooltip);
            fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsActive.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_IsActive.Name, fieldControlIsActive);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlIsActive, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsActive);

            #endregion

            #region  ПолеУправления для колонки "DBCode" 
            caption = resources.GetString("fieldControlDBCode.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlDBCode.FieldEditToolTip");
            fieldControlDBCode.ParentControl = this;
            // Both the caption from the field definition and the caption from resources are
            // passed. The control receives both and picks between them; this class does not
            // choose.
            fieldControlDBCode.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_DBCode, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_DBCode.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_DBCode.Caption, toolTip1, caption, edittooltip);
            fieldControlDBCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlDBCode.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_DBCode.Name, fieldControlDBCode);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlDBCode, ((LORRANIA_REPORT_TABLE)Row).FIELD_DBCode);

            #endregion

            #region  ПолеУправления для колонки "HeaderExcel" 
            caption = resources.GetString("fieldControlHeaderExcel.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlHeaderExcel.FieldEditToolTip");
            fieldControlHeaderExcel.ParentControl = this;
            // HeaderExcel is the first of the four integer columns. Their blocks are identical
            // apart from the field and control, so a change to one should usually be made to all
            // four.
            fieldControlHeaderExcel.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel.Caption, toolTip1, caption, edittooltip);
            fieldControlHeaderExcel.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlHeaderExcel.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel.Name, fieldControlHeaderExcel);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlHeaderExcel, ((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderExcel);

            #endregion

            #region  ПолеУправления для колонки "RowExcel" 
            caption = resources.GetString("fieldControlRowExcel.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlRowExcel.FieldEditToolTip");
            fieldControlRowExcel.ParentControl = this;
            fieldControlRowExcel.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel.Caption, toolTip1, caption, edittooltip);
            fieldControlRowExcel.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlRowExcel.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel.Name, fieldControlRowExcel);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlRowExcel, ((LORRANIA_REPORT_TABLE)Row).FIELD_RowExcel);

            #endregion

            #region  ПолеУправления для колонки "HeaderLastExcel" 
            caption = resources.GetString("fieldControlHeaderLastExcel.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlHeaderLastExcel.FieldEditToolTip");
            fieldControlHeaderLastExcel.ParentControl = this;
            fieldControlHeaderLastExcel.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel.Caption, toolTip1, caption, edittooltip);
            fieldControlHeaderLastExcel.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlHeaderLastExcel.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel.Name, fieldControlHeaderLastExcel);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlHeaderLastExcel, ((LORRANIA_REPORT_TABLE)Row).FIELD_HeaderLastExcel);

            #endregion

            #region  ПолеУправления для колонки "RowLastExcel" 
            caption = resources.GetString("fieldControlRowLastExcel.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlRowLastExcel.FieldEditToolTip");
            fieldControlRowLastExcel.ParentControl = this;
            fieldControlRowLastExcel.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel.Caption, toolTip1, caption, edittooltip);
            fieldControlRowLastExcel.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlRowLastExcel.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel.Name, fieldControlRowLastExcel);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlRowLastExcel, ((LORRANIA_REPORT_TABLE)Row).FIELD_RowLastExcel);

            #endregion

            #region  ПолеУправления для колонки "ControlCode" 
            caption = resources.GetString("fieldControlControlCode.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlControlCode.FieldEditToolTip");
            fieldControlControlCode.ParentControl = this;
            fieldControlControlCode.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode.Caption, toolTip1, caption, edittooltip);
            fieldControlControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlControlCode.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode.Name, fieldControlControlCode);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlControlCode, ((LORRANIA_REPORT_TABLE)Row).FIELD_ControlCode);

            #endregion

            #region  ПолеУправления для колонки "NextTablePart" 
            caption = resources.GetString("fieldControlNextTablePart.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlNextTablePart.FieldEditToolTip");
            fieldControlNextTablePart.ParentControl = this;
            // The row-reference control receives Manager as well, the same object every other
            // column gets. It is passed in the same argument position for all fourteen.
            fieldControlNextTablePart.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart.Caption, toolTip1, caption, edittooltip);
            fieldControlNextTablePart.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlNextTablePart.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart.Name, fieldControlNextTablePart);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlNextTablePart, ((LORRANIA_REPORT_TABLE)Row).FIELD_NextTablePart);

            #endregion

            #region  ПолеУправления для колонки "IsUseDataGraphOnly" 
            caption = resources.GetString("fieldControlIsUseDataGraphOnly.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlIsUseDataGraphOnly.FieldEditToolTip");
            fieldControlIsUseDataGraphOnly.ParentControl = this;
            fieldControlIsUseDataGraphOnly.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly.Caption, toolTip1, caption, edittooltip);
            fieldControlIsUseDataGraphOnly.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsUseDataGraphOnly.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly.Name, fieldControlIsUseDataGraphOnly);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlIsUseDataGraphOnly, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsUseDataGraphOnly);

            #endregion

            #region  ПолеУправления для колонки "IsAutoNIT" 
            caption = resources.GetString("fieldControlIsAutoNIT.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlIsAutoNIT.FieldEditToolTip");
            fieldControlIsAutoNIT.ParentControl = this;
            // The subscription condition is checked separately in each block. If documentControl_
            // changes between blocks, some fields get a document-level subscription and others do
            // not.
            fieldControlIsAutoNIT.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT.Caption, toolTip1, caption, edittooltip);
            fieldControlIsAutoNIT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsAutoNIT.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT.Name, fieldControlIsAutoNIT);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlIsAutoNIT, ((LORRANIA_REPORT_TABLE)Row).FIELD_IsAutoNIT);

            #endregion

            #region  ПолеУправления для колонки "NITTableFor" 
            caption = resources.GetString("fieldControlNITTableFor.FieldCaptionToolTip");
            edittooltip = resources.GetString("fieldControlNITTableFor.FieldEditToolTip");
            fieldControlNITTableFor.ParentControl = this;
            fieldControlNITTableFor.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor, ReadOnly, Manager, ((LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor.AllowDBNull, ((LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor.Caption, toolTip1, caption, edittooltip);
            fieldControlNITTableFor.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlNITTableFor.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor.Name, fieldControlNITTableFor);
            // NITTableFor is registered last. After this line FieldControls holds fourteen entries
            // when it started empty.
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, fieldControlNITTableFor, ((LORRANIA_REPORT_TABLE)Row).FIELD_NITTableFor);

            #endregion


            // The base call comes after every field control is initialised and registered, so base
            // logic sees the full FieldControls collection.
            base.ControlCollectionInit();

            
        }

        /// <summary>
        /// метод очищает коллекцию контролов отображения данных
        /// </summary>
        /// <returns>True - в случае успешной очистки, False - в случае ошибки очистки</returns>
        protected override bool doControlCollectionClear()
        {
            // An exception anywhere stops the loop. The controls not yet reached stay on the
            // panel, FieldControls is not cleared, and false is returned. The caller must not
            // assume the collection is empty after a false result.
            bool result = true;
            // One try covers the whole loop and the final Clear. A failure on any entry skips both
            // the remaining entries and the Clear.
            try
            {
                // Each entry's value must be a FieldControlBase, or the cast throws. That
                // exception is caught and reported as a false result.
                foreach (System.Collections.DictionaryEntry controlItem in FieldControls)
                {
                    // The cast goes to FieldControlBase, the common base that exposes
                    // OnDataChanged. All fourteen controls created in InitializeComponent are
                    // added to FieldControls in ControlCollectionInit.
                    FieldControlBase control = (FieldControlBase)controlItem.Value;
                    // The handler is detached before Dispose, so a disposed control can no longer
                    // call ctl_OnDataChanged on this row control.
                    control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // Control.ControlCollection.Remove does nothing when the control is not on the
                    // panel, so an entry already removed elsewhere does not raise an exception
                    // here.
                    PRIVONEXRowPanelMain.Controls.Remove(control);
                    // After Dispose the public field, such as fieldControlName, still refers to
                    // the disposed instance. Reusing the row control requires new controls before
                    // ControlCollectionInit runs again.
                    control.Dispose();
                }
                // Clearing happens after the loop rather than inside it, because the loop
                // enumerates FieldControls itself. Only the panel's Controls collection is changed
                // during the enumeration.
                FieldControls.Clear();
            }
            catch
            {
                // The exception is discarded without logging or rethrowing. The false result is
                // the only sign a caller gets of what happened.
                result = false;
            }
            // True means the loop finished and FieldControls was cleared. An empty FieldControls
            // also returns true, since the loop body never runs.
            return result;
        }

        /// <summary>
        /// метод запускает валидацию значений в полях ввода (контролах)
        /// </summary>
        /// <returns>True - в случае прохождения успешной валидации, False - если валидация не пройдена</returns>
        protected override bool ControlCollectionValidate()
        {
            // The && short-circuits, so once one control fails, the controls after it in this
            // order are not validated at all. Only the first failing field in the list is checked,
            // and moving a line changes which field that is. AfterControlCollectionValidate runs
            // whatever the result.
            bool result = true;
            // Trace: if Sequence passes and Name fails, result becomes false at the second line.
            // The twelve calls from Note to NITTableFor are then skipped, and their controls keep
            // whatever error state they had before.
            result = result && fieldControlSequence.ValidateFieldValue();
            result = result && fieldControlName.ValidateFieldValue();
            result = result && fieldControlNote.ValidateFieldValue();
            result = result && fieldControlIsActive.ValidateFieldValue();
            result = result && fieldControlDBCode.ValidateFieldValue();
            result = result && fieldControlHeaderExcel.ValidateFieldValue();
            result = result && fieldControlRowExcel.ValidateFieldValue();
            result = result && fieldControlHeaderLastExcel.ValidateFieldValue();
            result = result && fieldControlRowLastExcel.ValidateFieldValue();
            result = result && fieldControlControlCode.ValidateFieldValue();
            result = result && fieldControlNextTablePart.ValidateFieldValue();
            result = result && fieldControlIsUseDataGraphOnly.ValidateFieldValue();
            result = result && fieldControlIsAutoNIT.ValidateFieldValue();
            result = result && fieldControlNITTableFor.ValidateFieldValue();
            // This runs before the result is returned, so it cannot see the combined result as a
            // parameter.
            AfterControlCollectionValidate();
            return result;
        }

        #endregion


        #region панелька
        /// <summary>
        /// Entering anywhere in the panel reports this row as the active item.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // Selection events are suppressed in the designer, where no manager or listener is set
            // up.
            if (DesignMode) return;
            // The argument names this row control as an IRowControl item. Listeners receive this
            // instance itself, not the row it edits.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }


        /// <summary>
        /// The base class works through this panel. doControlCollectionClear removes field controls
        /// from the same panel.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            // Returns the panel built in InitializeComponent. Before InitializeComponent runs this
            // is null, but the constructor always calls it.
            get { return PRIVONEXRowPanelMain; }
        }

        #endregion








        #region Локализация
        /// <summary>
        /// The base pass runs before anything here, so whatever this method sets for the summary
        /// template and the field controls is applied after the base pass.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base runs first. This method then overrides the row summary template and the
            // field captions with this control's resources.
            base.doLocalize(localizeParameters);


            // Resources are applied only when interface localisation is requested. Otherwise only
            // the base localisation runs.
            if (localizeParameters.LocalizeInterface)
            {
                // A new resource manager is made on every localisation pass. All fourteen controls
                // and the summary template then read from the same instance during that pass.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLERowControl_EDIT));
                // SummaryTemplate is set only once a row is attached. During the constructor call
                // Row is still null, so it is set again when doLocalize runs later.
                if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

                #region LocalizableControlBase для колонки "Sequence"
                // The null checks let this run even if a field control has not been created. Each
                // control must derive from LocalizableControlBase, or the cast throws
                // InvalidCastException.
                if (fieldControlSequence != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlSequence).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlSequence).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "Name"
                // InterfaceResourceSet is set before Localize on every control, so each field
                // control resolves its strings from this row control's resources, not its own.
                if (fieldControlName != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlName).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlName).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "Note"
                if (fieldControlNote != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlNote).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlNote).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "IsActive"
                if (fieldControlIsActive != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlIsActive).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlIsActive).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "DBCode"
                if (fieldControlDBCode != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlDBCode).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlDBCode).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "HeaderExcel"
                // The integer, string, memo, enum and row controls are all localised the same way.
                // The cast to LocalizableControlBase is the only requirement on a control's type.
                if (fieldControlHeaderExcel != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlHeaderExcel).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlHeaderExcel).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "RowExcel"
                if (fieldControlRowExcel != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlRowExcel).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlRowExcel).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "HeaderLastExcel"
                if (fieldControlHeaderLastExcel != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlHeaderLastExcel).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlHeaderLastExcel).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "RowLastExcel"
                if (fieldControlRowLastExcel != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlRowLastExcel).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlRowLastExcel).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "ControlCode"
                if (fieldControlControlCode != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlControlCode).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlControlCode).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "NextTablePart"
                if (fieldControlNextTablePart != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlNextTablePart).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlNextTablePart).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "IsUseDataGraphOnly"
                // Each block is independent. A control that is null is skipped without affecting
                // the blocks after it.
                if (fieldControlIsUseDataGraphOnly != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlIsUseDataGraphOnly).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlIsUseDataGraphOnly).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "IsAutoNIT"
                if (fieldControlIsAutoNIT != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlIsAutoNIT).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlIsAutoNIT).Localize(localizeParameters);
                }
                #endregion

                #region LocalizableControlBase для колонки "NITTableFor"
                // NITTableFor is localised last. Once this block completes, every non-null field
                // control has been given the current parameters.
                if (fieldControlNITTableFor != null)
                {
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlNITTableFor).InterfaceResourceSet = resources;
                    ((BELLERIA.GUI.Win.Common.LocalizableControlBase)fieldControlNITTableFor).Localize(localizeParameters);
                }
                #endregion

            }
        }

        #endregion



        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, and then the managed container is
            // left alone.
            if (disposing && (components != null))
            {
                // Disposing the container releases only components registered in it. The field
                // controls are children of the panel and are released through the normal control
                // tree.
                components.Dispose();
            }
            // The base disposal is always called, whether or not the components container exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is two columns, at x = 20 and x = 490, with rows 50 px apart starting at y =
        /// 20. The left column holds ten fields, reaching y = 470 + 50 = 520. The right column
        /// holds four, reaching y = 170 + 50 = 220, and each field is 450 wide, so the right edge
        /// is 490 + 450 = 940. The panel is 734 × 279 and docked with AutoScroll, so it scrolls
        /// both ways to show them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLERowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlDBCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlHeaderExcel = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlRowExcel = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlHeaderLastExcel = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlRowLastExcel = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNextTablePart = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsUseDataGraphOnly = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsAutoNIT = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlNITTableFor = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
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
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderExcel);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowExcel);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderLastExcel);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowLastExcel);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNextTablePart);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsUseDataGraphOnly);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsAutoNIT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNITTableFor);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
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
            this.fieldControlSequence.TabIndex = 0;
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
            this.fieldControlName.TabIndex = 0;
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
            this.fieldControlNote.TabIndex = 0;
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
            this.fieldControlIsActive.TabIndex = 0;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlDBCode
            // 
            this.fieldControlDBCode.AllowNull = true;
            this.fieldControlDBCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGC0LDQsdC70LjRhtGLINCyINCh0KPQkdCU");
            this.fieldControlDBCode.IsFieldReadOnly = false;
            this.fieldControlDBCode.Location = new System.Drawing.Point(20, 220);
            this.fieldControlDBCode.Name = "fieldControlDBCode";
            this.fieldControlDBCode.Row = null;
            this.fieldControlDBCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDBCode.TabIndex = 0;
            this.fieldControlDBCode.Value = null;
            // 
            // fieldControlHeaderExcel
            // 
            this.fieldControlHeaderExcel.AllowNull = true;
            this.fieldControlHeaderExcel.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQutC+0LvQvdC60LggRXhjZWw=");
            this.fieldControlHeaderExcel.IsFieldReadOnly = false;
            this.fieldControlHeaderExcel.Location = new System.Drawing.Point(20, 270);
            this.fieldControlHeaderExcel.Name = "fieldControlHeaderExcel";
            this.fieldControlHeaderExcel.Row = null;
            this.fieldControlHeaderExcel.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHeaderExcel.TabIndex = 0;
            this.fieldControlHeaderExcel.Value = null;
            // 
            // fieldControlRowExcel
            // 
            this.fieldControlRowExcel.AllowNull = true;
            this.fieldControlRowExcel.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDRgdGC0YDQvtC60LggRXhjZWw=");
            this.fieldControlRowExcel.IsFieldReadOnly = false;
            this.fieldControlRowExcel.Location = new System.Drawing.Point(20, 320);
            this.fieldControlRowExcel.Name = "fieldControlRowExcel";
            this.fieldControlRowExcel.Row = null;
            this.fieldControlRowExcel.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowExcel.TabIndex = 0;
            this.fieldControlRowExcel.Value = null;
            // 
            // fieldControlHeaderLastExcel
            // 
            this.fieldControlHeaderLastExcel.AllowNull = true;
            this.fieldControlHeaderLastExcel.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQv9C+0YHQu9C10LTQvdC10Lkg0LrQvtC70L3QutC4IEV4Y2Vs");
            this.fieldControlHeaderLastExcel.IsFieldReadOnly = false;
            this.fieldControlHeaderLastExcel.Location = new System.Drawing.Point(20, 370);
            this.fieldControlHeaderLastExcel.Name = "fieldControlHeaderLastExcel";
            this.fieldControlHeaderLastExcel.Row = null;
            this.fieldControlHeaderLastExcel.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHeaderLastExcel.TabIndex = 0;
            this.fieldControlHeaderLastExcel.Value = null;
            // 
            // fieldControlRowLastExcel
            // 
            this.fieldControlRowLastExcel.AllowNull = true;
            this.fieldControlRowLastExcel.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQv9C+0YHQu9C10LTQvdC10Lkg0YHRgtGA0L7QutC4IEV4Y2Vs");
            this.fieldControlRowLastExcel.IsFieldReadOnly = false;
            this.fieldControlRowLastExcel.Location = new System.Drawing.Point(20, 420);
            this.fieldControlRowLastExcel.Name = "fieldControlRowLastExcel";
            this.fieldControlRowLastExcel.Row = null;
            this.fieldControlRowLastExcel.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowLastExcel.TabIndex = 0;
            this.fieldControlRowLastExcel.Value = null;
            // 
            // fieldControlControlCode
            // 
            this.fieldControlControlCode.AllowNull = true;
            this.fieldControlControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
            this.fieldControlControlCode.IsFieldReadOnly = false;
            this.fieldControlControlCode.Location = new System.Drawing.Point(20, 470);
            this.fieldControlControlCode.Name = "fieldControlControlCode";
            this.fieldControlControlCode.Row = null;
            this.fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControlCode.TabIndex = 0;
            this.fieldControlControlCode.Value = null;
            // 
            // fieldControlNextTablePart
            // 
            this.fieldControlNextTablePart.AllowNull = true;
            this.fieldControlNextTablePart.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQu9C10LTRg9GO0YnQsNGPINGH0LDRgdGC0Ywg0YLQsNCx0LvQuNGG0Ys=");
            this.fieldControlNextTablePart.IsFieldReadOnly = false;
            this.fieldControlNextTablePart.Location = new System.Drawing.Point(490, 20);
            this.fieldControlNextTablePart.Name = "fieldControlNextTablePart";
            this.fieldControlNextTablePart.Row = null;
            this.fieldControlNextTablePart.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNextTablePart.TabIndex = 0;
            this.fieldControlNextTablePart.Value = null;
            // 
            // fieldControlIsUseDataGraphOnly
            // 
            this.fieldControlIsUseDataGraphOnly.AllowNull = true;
            this.fieldControlIsUseDataGraphOnly.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQtNC70Y8g0L7RgtGB0YfRkdGC0LAg0LrQvtC90YLRgNC+0LvQtdC5IC0g0YLQvtC70YzQutC+INGBINC00LDQvdC90YvQvNC4");
            this.fieldControlIsUseDataGraphOnly.IsFieldReadOnly = false;
            this.fieldControlIsUseDataGraphOnly.Location = new System.Drawing.Point(490, 70);
            this.fieldControlIsUseDataGraphOnly.Name = "fieldControlIsUseDataGraphOnly";
            this.fieldControlIsUseDataGraphOnly.Row = null;
            this.fieldControlIsUseDataGraphOnly.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsUseDataGraphOnly.TabIndex = 0;
            this.fieldControlIsUseDataGraphOnly.Value = null;
            // 
            // fieldControlIsAutoNIT
            // 
            this.fieldControlIsAutoNIT.AllowNull = true;
            this.fieldControlIsAutoNIT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQstGC0L7QvNCw0YLQuNGH0LXRgdC60LjQuSDQvdCw0YDQsNGB0YLQsNGO0YnQuNC5INC40YLQvtCz");
            this.fieldControlIsAutoNIT.IsFieldReadOnly = false;
            this.fieldControlIsAutoNIT.Location = new System.Drawing.Point(490, 120);
            this.fieldControlIsAutoNIT.Name = "fieldControlIsAutoNIT";
            this.fieldControlIsAutoNIT.Row = null;
            this.fieldControlIsAutoNIT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsAutoNIT.TabIndex = 0;
            this.fieldControlIsAutoNIT.Value = null;
            // 
            // fieldControlNITTableFor
            // 
            this.fieldControlNITTableFor.AllowNull = true;
            this.fieldControlNITTableFor.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGA0LDRgdGC0LDRjtGJ0LDRjyDRgtCw0LHQu9C40YbQsCDQtNC70Y8=");
            this.fieldControlNITTableFor.IsFieldReadOnly = false;
            this.fieldControlNITTableFor.Location = new System.Drawing.Point(490, 170);
            this.fieldControlNITTableFor.Name = "fieldControlNITTableFor";
            this.fieldControlNITTableFor.Row = null;
            this.fieldControlNITTableFor.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNITTableFor.TabIndex = 0;
            this.fieldControlNITTableFor.Value = null;
            // 
            // LORRANIA_REPORT_TABLERowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "LORRANIA_REPORT_TABLERowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// These fields are public, so other code can reach an individual control directly.
        /// GetFieldControl returns the same instances by field name.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        /// <summary>
        /// Name, DBCode and ControlCode all use the string control. Name is the second column in
        /// every per-field walk.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        /// <summary>
        /// Note is the only column bound to the memo control.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
        /// <summary>
        /// IsActive, IsUseDataGraphOnly and IsAutoNIT are edited through FieldControlEnum, not a
        /// plain check box control.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlDBCode;
        /// <summary>
        /// HeaderExcel, RowExcel, HeaderLastExcel and RowLastExcel use the integer control, like
        /// Sequence. These five are the only integer-bound columns.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlHeaderExcel;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlRowExcel;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlHeaderLastExcel;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlRowLastExcel;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControlCode;
        /// <summary>
        /// NextTablePart and NITTableFor use FieldControlRow because they hold a reference to
        /// another row rather than a scalar value.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlNextTablePart;
        /// <summary>
        /// This is the second of the three enum-bound columns. It sits in the right-hand layout
        /// column, below NextTablePart.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsUseDataGraphOnly;
        /// <summary>
        /// This is the third enum-bound column, validated and localised after IsUseDataGraphOnly.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsAutoNIT;
        /// <summary>
        /// NITTableFor is the second row-reference column and is last in every per-field walk: set,
        /// read back, validate and localise.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlNITTableFor;
    }
}
