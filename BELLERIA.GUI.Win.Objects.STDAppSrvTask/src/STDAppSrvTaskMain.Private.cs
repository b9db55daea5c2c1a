/*
 * Edits one STDAppSrvTaskMain row through twelve field controls laid out on a scrolling panel. The
 * constructor builds and localizes the controls. Init then creates layoutHelper_, which both
 * properties file names depend on, before it hands over to the base class. The protected overrides
 * are the per-field steps. ControlCollectionInit ties each control to its field, adds it to the
 * shared FieldControls table and subscribes it to the document. ControlCollectionSetValues and
 * ControlCollectionChangeValues move values between row and controls, ControlCollectionValidate
 * checks them in a fixed order, and doControlCollectionClear disposes the controls and empties the
 * table so they can be set up again.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.ComponentModel;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDAppSrvTask;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

using System.Collections.Generic;


namespace BELLERIA.GUI.Win.Objects.STDAppSrvTask
{
    public partial class STDAppSrvTaskMainRowControl
    {

        #region ctor

        //обязательный конструктор
        public STDAppSrvTaskMainRowControl()
            : this(null)
        {
        }

        //конструктор
        public STDAppSrvTaskMainRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // The field controls must exist before Localize, because doLocalize pushes resources
            // into each of them.
            InitializeComponent();
            // The parameterless constructor passes a null manager, as the designer does. In that
            // case, and in design mode, localization is skipped.
            if (!DesignMode && manager != null)
            {
                // The culture is read once, here, and the three flags go to Localize unchanged.
                // The field controls then receive this type's resources in doLocalize.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        #endregion ctor

        #region IRowControl Members

        /// <summary>
        /// Builds the layout helper and then hands over to the base class. layoutHelper_ has to be
        /// set before base.Init, because propertiesFileName and propertiesFullFileName read it
        /// without a null check.
        /// </summary>
        public override void Init(
            IGUIManager guiManager,
			IRow rowToEdit,
			IRowCollection parentRowCollection,
            IDocumentControl documentControl,
            bool readOnly
            )
        {
            
            // A new record has no row yet, so the language and layout path come from the parent
            // collection's document. In that case parentRowCollection must not be null, or this
            // throws NullReferenceException.
            if(rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDAppSrvTaskMain", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDAppSrvTaskMain", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // All five arguments are passed on unchanged. The only work this override adds is
            // choosing where the layout helper gets its language and layout path.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        #endregion IRowControl Members

        #region Methods
        /// <summary>
        /// Stores the prefix exactly as given, with no check, so null or an empty string is
        /// accepted. Each call replaces the previous value.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        #endregion Methods



        #region Control collection init

        //для записи имени конфигурационного файла в библиотеку наследника
        protected override string propertiesFileName 
        {
            // The getter asks the helper on every read and keeps no copy, so a new layoutHelper_
            // built by a later Init call is picked up at once.
            get 
            {
                // This throws NullReferenceException if it is read before Init has created
                // layoutHelper_.
                return layoutHelper_.GetSettingsFileName();
            }
        }
        /// <summary>
        /// There is no setter, so this path changes only when Init builds a new layoutHelper_.
        /// </summary>
        protected override string propertiesFullFileName
        {
            // This returns the helper's FileName, while propertiesFileName returns the name from
            // GetSettingsFileName. The two come from different members of the same helper.
            get
            {
                // Same precondition as propertiesFileName: Init must have run first.
                return layoutHelper_.FileName;
            }
        }

        // связывание записи полей на соответствующую форму
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The "as" cast gives null for a row that is not STDAppSrvTaskMain, so a wrong row
            // type fails here with NullReferenceException rather than InvalidCastException. Every
            // control gets the same DocumentTypeMode and DocumentStructName. The base class binds
            // only after all twelve fields are set.
            this.fieldControlCreationDT.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_CreationDT;
            // A null Row fails the same way, on the first FieldValue line above. Every later line
            // casts the same Row, so a bad or missing row stops the method before any control has
            // received a new field.
            this.fieldControlCreationDT.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlCreationDT.DocumentStructName = DocumentStructName;
            // The three reference fields, CreationAccountRef here and LIBRef and TaskTypeRef
            // below, are FieldControlRow controls, while ScheduleRef is a FieldControlDocument.
            // All four are bound here exactly like the simple fields.
            this.fieldControlCreationAccountRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_CreationAccountRef;
            this.fieldControlCreationAccountRef.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlCreationAccountRef.DocumentStructName = DocumentStructName;
            // IsActive and IsLOG are FieldControlEnum controls, and this method gives them no
            // special handling.
            this.fieldControlIsActive.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_IsActive;
            this.fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlIsActive.DocumentStructName = DocumentStructName;
            this.fieldControlLIBRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_LIBRef;
            this.fieldControlLIBRef.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlLIBRef.DocumentStructName = DocumentStructName;
            this.fieldControlCLASSName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_CLASSName;
            this.fieldControlCLASSName.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlCLASSName.DocumentStructName = DocumentStructName;
            this.fieldControlScheduleRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_ScheduleRef;
            this.fieldControlScheduleRef.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlScheduleRef.DocumentStructName = DocumentStructName;
            this.fieldControlFirstStartDT.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_FirstStartDT;
            this.fieldControlFirstStartDT.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlFirstStartDT.DocumentStructName = DocumentStructName;
            this.fieldControlLastStartDT.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_LastStartDT;
            this.fieldControlLastStartDT.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlLastStartDT.DocumentStructName = DocumentStructName;
            // fieldControlName is bound to FIELD_Name, the row's field called Name, and not to
            // anything about the control's own Name property.
            this.fieldControlName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_Name;
            this.fieldControlName.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlName.DocumentStructName = DocumentStructName;
            // TheNote uses FieldControlMemo, the only memo control in the set.
            this.fieldControlTheNote.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_TheNote;
            this.fieldControlTheNote.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlTheNote.DocumentStructName = DocumentStructName;
            this.fieldControlIsLOG.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_IsLOG;
            this.fieldControlIsLOG.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlIsLOG.DocumentStructName = DocumentStructName;
            this.fieldControlTaskTypeRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_TaskTypeRef;
            this.fieldControlTaskTypeRef.DocumentTypeMode = DocumentTypeMode;
            // This is the last of the twelve. The base call below runs only if none of the casts
            // above threw.
            this.fieldControlTaskTypeRef.DocumentStructName = DocumentStructName;
            // связывание в базовом классе
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// The lookup uses hard-coded field names with ordinal, case-sensitive matching. "isactive"
        /// or any unknown name returns null. This is separate from the FieldControls table, which
        /// is keyed by each field's own Name.
        /// </summary>
        public override IFieldControl GetFieldControl(String fieldName)
        {
            // Starts as null, so any name not listed below falls through the switch, and null is
            // returned.
            IFieldControl fldControl = null;

            // A null fieldName matches no case and does not throw, so it also yields null.
            switch (fieldName)
            {
                // Keys are the field names without the fieldControl prefix. Passing a control name
                // such as "fieldControlName" returns null.
                case  "CreationDT"           : fldControl = this.fieldControlCreationDT        ; break;
                case  "CreationAccountRef"   : fldControl = this.fieldControlCreationAccountRef; break;
                case  "IsActive"             : fldControl = this.fieldControlIsActive          ; break;
                case  "LIBRef"               : fldControl = this.fieldControlLIBRef            ; break;
                case  "CLASSName"            : fldControl = this.fieldControlCLASSName         ; break;
                case  "ScheduleRef"          : fldControl = this.fieldControlScheduleRef       ; break;
                case  "FirstStartDT"         : fldControl = this.fieldControlFirstStartDT      ; break;
                case  "LastStartDT"          : fldControl = this.fieldControlLastStartDT       ; break;
                // "Name" returns the control for the row's Name field and has nothing to do with
                // the Name property of any control.
                case  "Name"                 : fldControl = this.fieldControlName              ; break;
                case  "TheNote"              : fldControl = this.fieldControlTheNote           ; break;
                case  "IsLOG"                : fldControl = this.fieldControlIsLOG             ; break;
                case  "TaskTypeRef"          : fldControl = this.fieldControlTaskTypeRef       ; break;

            }

            // The concrete control comes back typed as IFieldControl, and callers must test for
            // null before using it.
            return fldControl;
        }

        // перенос данных в запись
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Every control writes back, including those marked read-only in
            // ControlCollectionInit. A wrong row type throws here for the same reason as in
            // ControlCollectionSetValues.
            this.fieldControlCreationDT.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_CreationDT, Row);
            // The target field is read from the Row argument and not from the FieldValue bound in
            // ControlCollectionSetValues. Values therefore go into whatever row is passed here,
            // which need not be the row the controls were bound to.
            this.fieldControlCreationAccountRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_CreationAccountRef, Row);
            this.fieldControlIsActive.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_IsActive, Row);
            this.fieldControlLIBRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_LIBRef, Row);
            this.fieldControlCLASSName.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_CLASSName, Row);
            this.fieldControlScheduleRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_ScheduleRef, Row);
            this.fieldControlFirstStartDT.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_FirstStartDT, Row);
            this.fieldControlLastStartDT.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_LastStartDT, Row);
            this.fieldControlName.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_Name, Row);
            this.fieldControlTheNote.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_TheNote, Row);
            this.fieldControlIsLOG.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_IsLOG, Row);
            // After the last field, the base class gets the same Row for its own transfer. If any
            // ChangeField above throws, the base call is skipped, and earlier fields are left
            // written while later ones are not.
            this.fieldControlTaskTypeRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as STDAppSrvTaskMain).FIELD_TaskTypeRef, Row);
            // перенос данных в базовом классе
            base.ControlCollectionChangeValues(Row);
        }

        // инциализация элементов управления
        protected override void ControlCollectionInit()
        {
            // All captions and tooltips come from this type's resources. GetString returns null
            // for a missing key, and that null is passed on to ControlInit as the tooltip.
            System.ComponentModel.ComponentResourceManager __controlResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.STDAppSrvTask.STDAppSrvTaskMainRowControl));
            // These start empty, but sToolTipCaption and sToolTipHelp are overwritten by GetString
            // before the first ControlInit. The empty defaults therefore never reach a control.
            String sToolTipCaption = String.Empty;
            String sToolTipHelp = String.Empty;
            String sFullToolTip = String.Empty;
            // Resource keys are the control's Name plus a suffix, for example
            // "fieldControlCreationDT.FieldCaptionToolTip". If a control is renamed without
            // renaming its keys, both lookups return null.
            sToolTipCaption = __controlResourceManager.GetString("fieldControlCreationDT.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlCreationDT.FieldEditToolTip");
                // XmlValue and ParentControl are both set before ControlInit, and every field
                // below follows the same order.
                this.fieldControlCreationDT.XmlValue = "";
                this.fieldControlCreationDT.ParentControl = this;
                // This uses a hard cast, so a row of the wrong type throws InvalidCastException.
                // Null permission and caption come from the field itself, together with the
                // control-wide ReadOnly flag.
                this.fieldControlCreationDT.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_CreationDT, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_CreationDT.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_CreationDT.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                // doControlCollectionClear detaches this handler by building an equal delegate,
                // which works because delegates compare by target and method.
                this.fieldControlCreationDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                // doControlCollectionClear detaches only OnDataChanged. This OnSetError
                // subscription is not removed there and is still attached when the control is
                // disposed.
                this.fieldControlCreationDT.OnSetError += new EventHandler(fieldControl_OnSetError);
                // FieldControls is a non-generic dictionary. Under the IDictionary.Add contract a
                // second add with the same key throws ArgumentException, so this initialization
                // cannot run again until doControlCollectionClear has emptied the table.
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_CreationDT.Name, this.fieldControlCreationDT);
                // Subscription to the document happens only when Init received a document control.
                // Without one, the field still works but is not registered with the document.
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlCreationDT, ((STDAppSrvTaskMain)this.Row).FIELD_CreationDT);
                // This is set after ControlInit, so it overrides the ReadOnly flag passed in.
                // Creation date and time, creation account and first start date stay locked even
                // when the row is editable.
                this.fieldControlCreationDT.IsFieldReadOnly = true;
            // The two tooltip variables are reused, and each field overwrites both. A missing key
            // for one field gives null for that field and never carries over the previous field's
            // text.
            sToolTipCaption = __controlResourceManager.GetString("fieldControlCreationAccountRef.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlCreationAccountRef.FieldEditToolTip");
                this.fieldControlCreationAccountRef.XmlValue = "";
                this.fieldControlCreationAccountRef.ParentControl = this;
                this.fieldControlCreationAccountRef.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_CreationAccountRef, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_CreationAccountRef.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_CreationAccountRef.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlCreationAccountRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlCreationAccountRef.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_CreationAccountRef.Name, this.fieldControlCreationAccountRef);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlCreationAccountRef, ((STDAppSrvTaskMain)this.Row).FIELD_CreationAccountRef);
                this.fieldControlCreationAccountRef.IsFieldReadOnly = true;
            sToolTipCaption = __controlResourceManager.GetString("fieldControlIsActive.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlIsActive.FieldEditToolTip");
                this.fieldControlIsActive.XmlValue = "";
                this.fieldControlIsActive.ParentControl = this;
                // IsActive gets no IsFieldReadOnly assignment after ControlInit, so its read-only
                // state is whatever ControlInit made of this.ReadOnly.
                this.fieldControlIsActive.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_IsActive, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_IsActive.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_IsActive.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_IsActive.Name, this.fieldControlIsActive);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlIsActive, ((STDAppSrvTaskMain)this.Row).FIELD_IsActive);
            sToolTipCaption = __controlResourceManager.GetString("fieldControlLIBRef.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlLIBRef.FieldEditToolTip");
                this.fieldControlLIBRef.XmlValue = "";
                this.fieldControlLIBRef.ParentControl = this;
                this.fieldControlLIBRef.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_LIBRef, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_LIBRef.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_LIBRef.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlLIBRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlLIBRef.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_LIBRef.Name, this.fieldControlLIBRef);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlLIBRef, ((STDAppSrvTaskMain)this.Row).FIELD_LIBRef);
            sToolTipCaption = __controlResourceManager.GetString("fieldControlCLASSName.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlCLASSName.FieldEditToolTip");
                this.fieldControlCLASSName.XmlValue = "";
                this.fieldControlCLASSName.ParentControl = this;
                this.fieldControlCLASSName.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_CLASSName, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_CLASSName.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_CLASSName.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlCLASSName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlCLASSName.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_CLASSName.Name, this.fieldControlCLASSName);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlCLASSName, ((STDAppSrvTaskMain)this.Row).FIELD_CLASSName);
            sToolTipCaption = __controlResourceManager.GetString("fieldControlScheduleRef.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlScheduleRef.FieldEditToolTip");
                this.fieldControlScheduleRef.XmlValue = "";
                this.fieldControlScheduleRef.ParentControl = this;
                // ScheduleRef is the only FieldControlDocument, and it is set up with the same
                // ControlInit arguments as the simple fields.
                this.fieldControlScheduleRef.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_ScheduleRef, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_ScheduleRef.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_ScheduleRef.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlScheduleRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlScheduleRef.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_ScheduleRef.Name, this.fieldControlScheduleRef);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlScheduleRef, ((STDAppSrvTaskMain)this.Row).FIELD_ScheduleRef);
            sToolTipCaption = __controlResourceManager.GetString("fieldControlFirstStartDT.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlFirstStartDT.FieldEditToolTip");
                this.fieldControlFirstStartDT.XmlValue = "";
                this.fieldControlFirstStartDT.ParentControl = this;
                this.fieldControlFirstStartDT.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_FirstStartDT, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_FirstStartDT.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_FirstStartDT.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlFirstStartDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlFirstStartDT.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_FirstStartDT.Name, this.fieldControlFirstStartDT);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlFirstStartDT, ((STDAppSrvTaskMain)this.Row).FIELD_FirstStartDT);
                this.fieldControlFirstStartDT.IsFieldReadOnly = true;
            sToolTipCaption = __controlResourceManager.GetString("fieldControlLastStartDT.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlLastStartDT.FieldEditToolTip");
                this.fieldControlLastStartDT.XmlValue = "";
                this.fieldControlLastStartDT.ParentControl = this;
                // Unlike FirstStartDT and CreationDT, LastStartDT is not forced to read-only
                // afterwards, so it follows the row control's ReadOnly flag.
                this.fieldControlLastStartDT.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_LastStartDT, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_LastStartDT.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_LastStartDT.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlLastStartDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlLastStartDT.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_LastStartDT.Name, this.fieldControlLastStartDT);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlLastStartDT, ((STDAppSrvTaskMain)this.Row).FIELD_LastStartDT);
            sToolTipCaption = __controlResourceManager.GetString("fieldControlName.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlName.FieldEditToolTip");
                this.fieldControlName.XmlValue = "";
                this.fieldControlName.ParentControl = this;
                this.fieldControlName.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_Name, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_Name.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_Name.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_Name.Name, this.fieldControlName);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlName, ((STDAppSrvTaskMain)this.Row).FIELD_Name);
            sToolTipCaption = __controlResourceManager.GetString("fieldControlTheNote.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlTheNote.FieldEditToolTip");
                this.fieldControlTheNote.XmlValue = "";
                this.fieldControlTheNote.ParentControl = this;
                this.fieldControlTheNote.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_TheNote, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_TheNote.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_TheNote.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlTheNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlTheNote.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_TheNote.Name, this.fieldControlTheNote);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlTheNote, ((STDAppSrvTaskMain)this.Row).FIELD_TheNote);
            sToolTipCaption = __controlResourceManager.GetString("fieldControlIsLOG.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlIsLOG.FieldEditToolTip");
                this.fieldControlIsLOG.XmlValue = "";
                this.fieldControlIsLOG.ParentControl = this;
                this.fieldControlIsLOG.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_IsLOG, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_IsLOG.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_IsLOG.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlIsLOG.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlIsLOG.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_IsLOG.Name, this.fieldControlIsLOG);
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlIsLOG, ((STDAppSrvTaskMain)this.Row).FIELD_IsLOG);
            sToolTipCaption = __controlResourceManager.GetString("fieldControlTaskTypeRef.FieldCaptionToolTip");
            sToolTipHelp = __controlResourceManager.GetString("fieldControlTaskTypeRef.FieldEditToolTip");
                this.fieldControlTaskTypeRef.XmlValue = "";
                this.fieldControlTaskTypeRef.ParentControl = this;
                // TaskTypeRef is registered last, so after this FieldControls holds twelve
                // entries, provided the twelve field Names differ. A repeated Name would make Add
                // throw.
                this.fieldControlTaskTypeRef.ControlInit(this.GUIManager, this.Row, ((STDAppSrvTaskMain)this.Row).FIELD_TaskTypeRef, this.ReadOnly, this.Manager,
                    ((STDAppSrvTaskMain)this.Row).FIELD_TaskTypeRef.AllowDBNull, ((STDAppSrvTaskMain)this.Row).FIELD_TaskTypeRef.Caption, toolTip1, sToolTipCaption, sToolTipHelp);
                this.fieldControlTaskTypeRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlTaskTypeRef.OnSetError += new EventHandler(fieldControl_OnSetError);
                this.FieldControls.Add(((STDAppSrvTaskMain)this.Row).FIELD_TaskTypeRef.Name, this.fieldControlTaskTypeRef);
                // Subscriptions reach the document in registration order, with CreationDT first
                // and TaskTypeRef last.
                if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlTaskTypeRef, ((STDAppSrvTaskMain)this.Row).FIELD_TaskTypeRef);
            // The base initialization runs last, after all twelve controls are registered and
            // subscribed.
            base.ControlCollectionInit();
        }

        //очистка данных
        protected override bool doControlCollectionClear()
        {
            // Starts true and turns false only in the catch, so an empty FieldControls table still
            // reports success.
            bool lReturn = true;
            try
            {
                // Controls are removed from the panel and disposed, but the dictionary is only
                // cleared after the loop, so the enumeration is never modified while it runs.
                foreach (DictionaryEntry entry in this.FieldControls)
                {
                    // The hard cast expects every value to be a FieldControlBase. Any other value
                    // throws InvalidCastException, which the catch turns into a false result.
                    BELLERIA.GUI.Win.Fields.FieldControlBase lvControl = ((BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value);
                    lvControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // Removal uses STDAppSrvTaskRowPanelMain, the same panel that PanelMain
                    // returns and InitializeComponent fills. A control that is not on that panel
                    // is left as it is by Remove.
                    STDAppSrvTaskRowPanelMain.Controls.Remove(lvControl);
                    // Dispose comes after removal, so the panel never lists a disposed control.
                    // Fields such as fieldControlCreationDT still refer to the disposed objects
                    // afterwards.
                    lvControl.Dispose();
                }
                this.FieldControls.Clear();
            }
            catch 
            {
                // Any exception stops the loop part way through. Controls not yet visited stay on
                // the panel, and FieldControls is not cleared, so the result must be checked
                // before ControlCollectionInit runs again.
                lReturn = false;
            }
            // True means every entry was detached, removed and disposed and the table was cleared.
            // False means the loop or Clear threw.
            return lReturn;
        }

        // проверка записи
        protected override bool ControlCollectionValidate()
        {
            // The && short-circuits, so checking stops at the first invalid field. Later fields do
            // not run ValidateFieldValue and show no error of their own.
            bool lValid = true;
            // The order follows the layout, left column first. For example, if LIBRef is invalid,
            // CreationDT, CreationAccountRef and IsActive are checked, LIBRef fails, and the
            // remaining eight fields are never validated.
            lValid = lValid && this.fieldControlCreationDT.ValidateFieldValue();
            lValid = lValid && this.fieldControlCreationAccountRef.ValidateFieldValue();
            lValid = lValid && this.fieldControlIsActive.ValidateFieldValue();
            lValid = lValid && this.fieldControlLIBRef.ValidateFieldValue();
            lValid = lValid && this.fieldControlCLASSName.ValidateFieldValue();
            lValid = lValid && this.fieldControlScheduleRef.ValidateFieldValue();
            lValid = lValid && this.fieldControlFirstStartDT.ValidateFieldValue();
            lValid = lValid && this.fieldControlLastStartDT.ValidateFieldValue();
            lValid = lValid && this.fieldControlName.ValidateFieldValue();
            lValid = lValid && this.fieldControlTheNote.ValidateFieldValue();
            lValid = lValid && this.fieldControlIsLOG.ValidateFieldValue();
            // TaskTypeRef is validated only when all eleven fields before it passed.
            lValid = lValid && this.fieldControlTaskTypeRef.ValidateFieldValue();
            // This runs whether or not validation passed. It cannot change the returned result.
            AfterControlCollectionValidate();
            // This is true only if every one of the twelve ValidateFieldValue calls returned true.
            return lValid;
        }
        #endregion Control collection init

        /// <summary>
        /// InitializeComponent wires this to the panel's Enter event, which fires whenever focus
        /// moves into any field control on the panel.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // The designer raises Enter too. Selection is reported only at runtime.
            if (DesignMode) return;
            // This reports the whole row control as the active item whenever focus enters the
            // panel.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        /// <summary>
        /// The base class reaches the field panel through this property, and
        /// doControlCollectionClear removes controls from the same panel.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain { get { return STDAppSrvTaskRowPanelMain; } }


        #region Localization
        /// <summary>
        /// Nothing here reads layoutHelper_ and every step is null-guarded, so this works both from
        /// the constructor and after Init.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base class localizes first, and the fields are then given this type's resources.
            base.doLocalize(localizeParameters);

            // A new resource manager is made on each call and then shared by all twelve controls,
            // so they all read from this type's resources.
            System.ComponentModel.ComponentResourceManager objControlResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.STDAppSrvTask.STDAppSrvTaskMainRowControl));
            // The summary template is set only when a row is bound. When the constructor
            // localizes, a missing row simply skips this step.
            if (this.Row != null)
            {
              // GetString returns null for a missing "SummaryTemplate" key, and that null replaces
              // whatever template the row had.
              this.Row.SummaryTemplate = objControlResourceManager.GetString("SummaryTemplate");
            }
            // Each field is checked for null, so this can run whether or not the field controls
            // exist yet.
            if (this.fieldControlCreationDT != null) 
            {
                // Each control first gets the shared resource manager and is then localized with
                // the same parameters this method received.
                this.fieldControlCreationDT.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlCreationDT.Localize(localizeParameters);
            }
            if (this.fieldControlCreationAccountRef != null) 
            {
                this.fieldControlCreationAccountRef.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlCreationAccountRef.Localize(localizeParameters);
            }
            if (this.fieldControlIsActive != null) 
            {
                this.fieldControlIsActive.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlIsActive.Localize(localizeParameters);
            }
            if (this.fieldControlLIBRef != null) 
            {
                this.fieldControlLIBRef.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlLIBRef.Localize(localizeParameters);
            }
            if (this.fieldControlCLASSName != null) 
            {
                this.fieldControlCLASSName.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlCLASSName.Localize(localizeParameters);
            }
            if (this.fieldControlScheduleRef != null) 
            {
                this.fieldControlScheduleRef.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlScheduleRef.Localize(localizeParameters);
            }
            if (this.fieldControlFirstStartDT != null) 
            {
                this.fieldControlFirstStartDT.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlFirstStartDT.Localize(localizeParameters);
            }
            if (this.fieldControlLastStartDT != null) 
            {
                this.fieldControlLastStartDT.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlLastStartDT.Localize(localizeParameters);
            }
            if (this.fieldControlName != null) 
            {
                this.fieldControlName.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlName.Localize(localizeParameters);
            }
            if (this.fieldControlTheNote != null) 
            {
                this.fieldControlTheNote.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlTheNote.Localize(localizeParameters);
            }
            if (this.fieldControlIsLOG != null) 
            {
                this.fieldControlIsLOG.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlIsLOG.Localize(localizeParameters);
            }
            // As with every field above, a null control is skipped silently, with no error raised.
            if (this.fieldControlTaskTypeRef != null) 
            {
                this.fieldControlTaskTypeRef.InterfaceResourceSet = objControlResourceManager;
                this.fieldControlTaskTypeRef.Localize(localizeParameters);
            }
        }
        #endregion Localization

        #region - support methods (Designer) -
        /// <summary>
        /// Field controls are built with this.GUIObjectManager, and the panel is docked to fill
        /// with AutoScroll on. The content is larger than the 734x320 panel. The left column runs
        /// from y=20 to 470+50=520, and the right column runs from x=490 to 490+450=940.
        /// SetChildIndex puts the panel at z-order 0, so it is docked last and fills whatever space
        /// the other docked children leave. The designer sets IsFieldReadOnly to false on every
        /// field, but ControlInit later forces three fields to read-only.
        /// </summary>
        private void InitializeComponent()
        {

            
                    this.STDAppSrvTaskRowPanelMain                = new Panel();
                    this.fieldControlCreationDT          = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
                    this.fieldControlCreationAccountRef  = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
                    this.fieldControlIsActive            = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
                    this.fieldControlLIBRef              = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
                    this.fieldControlCLASSName           = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
                    this.fieldControlScheduleRef         = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
                    this.fieldControlFirstStartDT        = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
                    this.fieldControlLastStartDT         = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
                    this.fieldControlName                = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
                    this.fieldControlTheNote             = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
                    this.fieldControlIsLOG               = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
                    this.fieldControlTaskTypeRef         = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
                this.STDAppSrvTaskRowPanelMain.SuspendLayout();
                this.SuspendLayout();
                            this.STDAppSrvTaskRowPanelMain.AutoScroll = true;
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlCreationDT);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlCreationAccountRef);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlIsActive);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlLIBRef);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlCLASSName);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlScheduleRef);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlFirstStartDT);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlLastStartDT);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlName);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlTheNote);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlIsLOG);
                    this.STDAppSrvTaskRowPanelMain.Controls.Add(this.fieldControlTaskTypeRef);
                    this.STDAppSrvTaskRowPanelMain.Dock = DockStyle.Fill;
                    this.STDAppSrvTaskRowPanelMain.Location = new System.Drawing.Point(0, 0);
                    this.STDAppSrvTaskRowPanelMain.Name     = "STDAppSrvTaskRowPanelMain";
                    this.STDAppSrvTaskRowPanelMain.Size     = new System.Drawing.Size(734, 320);
                    this.STDAppSrvTaskRowPanelMain.TabIndex = 0;
                    this.STDAppSrvTaskRowPanelMain.Enter += new EventHandler(this.panelMain_Enter);
                
                            this.fieldControlCreationDT.AllowNull     = true;
                    this.fieldControlCreationDT.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAv0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
                    this.fieldControlCreationDT.IsFieldReadOnly = false;
                    this.fieldControlCreationDT.Location      = new System.Drawing.Point(20, 20);
                    this.fieldControlCreationDT.Name          = "fieldControlCreationDT";
                    this.fieldControlCreationDT.Row           = null;
                    this.fieldControlCreationDT.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlCreationDT.TabIndex      = 1;
                    this.fieldControlCreationDT.Value         = null;
                
                            this.fieldControlCreationAccountRef.AllowNull     = true;
                    this.fieldControlCreationAccountRef.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
                    this.fieldControlCreationAccountRef.IsFieldReadOnly = false;
                    this.fieldControlCreationAccountRef.Location      = new System.Drawing.Point(20, 70);
                    this.fieldControlCreationAccountRef.Name          = "fieldControlCreationAccountRef";
                    this.fieldControlCreationAccountRef.Row           = null;
                    this.fieldControlCreationAccountRef.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlCreationAccountRef.TabIndex      = 1;
                    this.fieldControlCreationAccountRef.Value         = null;
                
                            this.fieldControlIsActive.AllowNull     = true;
                    this.fieldControlIsActive.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LA=");
                    this.fieldControlIsActive.IsFieldReadOnly = false;
                    this.fieldControlIsActive.Location      = new System.Drawing.Point(20, 120);
                    this.fieldControlIsActive.Name          = "fieldControlIsActive";
                    this.fieldControlIsActive.Row           = null;
                    this.fieldControlIsActive.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlIsActive.TabIndex      = 1;
                    this.fieldControlIsActive.Value         = null;
                
                            this.fieldControlLIBRef.AllowNull     = true;
                    this.fieldControlLIBRef.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
                    this.fieldControlLIBRef.IsFieldReadOnly = false;
                    this.fieldControlLIBRef.Location      = new System.Drawing.Point(20, 170);
                    this.fieldControlLIBRef.Name          = "fieldControlLIBRef";
                    this.fieldControlLIBRef.Row           = null;
                    this.fieldControlLIBRef.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlLIBRef.TabIndex      = 1;
                    this.fieldControlLIBRef.Value         = null;
                
                            this.fieldControlCLASSName.AllowNull     = true;
                    this.fieldControlCLASSName.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
                    this.fieldControlCLASSName.IsFieldReadOnly = false;
                    this.fieldControlCLASSName.Location      = new System.Drawing.Point(20, 220);
                    this.fieldControlCLASSName.Name          = "fieldControlCLASSName";
                    this.fieldControlCLASSName.Row           = null;
                    this.fieldControlCLASSName.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlCLASSName.TabIndex      = 1;
                    this.fieldControlCLASSName.Value         = null;
                
                            this.fieldControlScheduleRef.AllowNull     = true;
                    this.fieldControlScheduleRef.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0L/QuNGB0LDQvdC40LU=");
                    this.fieldControlScheduleRef.IsFieldReadOnly = false;
                    this.fieldControlScheduleRef.Location      = new System.Drawing.Point(20, 270);
                    this.fieldControlScheduleRef.Name          = "fieldControlScheduleRef";
                    this.fieldControlScheduleRef.Row           = null;
                    this.fieldControlScheduleRef.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlScheduleRef.TabIndex      = 1;
                    this.fieldControlScheduleRef.Value         = null;
                
                            this.fieldControlFirstStartDT.AllowNull     = true;
                    this.fieldControlFirstStartDT.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAv0LLRgNC10LzRjyDQv9C10YDQstC+0LPQviDRgdGC0LDRgNGC0LA=");
                    this.fieldControlFirstStartDT.IsFieldReadOnly = false;
                    this.fieldControlFirstStartDT.Location      = new System.Drawing.Point(20, 320);
                    this.fieldControlFirstStartDT.Name          = "fieldControlFirstStartDT";
                    this.fieldControlFirstStartDT.Row           = null;
                    this.fieldControlFirstStartDT.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlFirstStartDT.TabIndex      = 1;
                    this.fieldControlFirstStartDT.Value         = null;
                
                            this.fieldControlLastStartDT.AllowNull     = true;
                    this.fieldControlLastStartDT.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAv0LLRgNC10LzRjyDQv9C+0YHQu9C10LTQvdC10LPQviDRgdGC0LDRgNGC0LA=");
                    this.fieldControlLastStartDT.IsFieldReadOnly = false;
                    this.fieldControlLastStartDT.Location      = new System.Drawing.Point(20, 370);
                    this.fieldControlLastStartDT.Name          = "fieldControlLastStartDT";
                    this.fieldControlLastStartDT.Row           = null;
                    this.fieldControlLastStartDT.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlLastStartDT.TabIndex      = 1;
                    this.fieldControlLastStartDT.Value         = null;
                
                            this.fieldControlName.AllowNull     = true;
                    this.fieldControlName.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
                    this.fieldControlName.IsFieldReadOnly = false;
                    this.fieldControlName.Location      = new System.Drawing.Point(20, 420);
                    this.fieldControlName.Name          = "fieldControlName";
                    this.fieldControlName.Row           = null;
                    this.fieldControlName.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlName.TabIndex      = 1;
                    this.fieldControlName.Value         = null;
                
                            this.fieldControlTheNote.AllowNull     = true;
                    this.fieldControlTheNote.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
                    this.fieldControlTheNote.IsFieldReadOnly = false;
                    this.fieldControlTheNote.Location      = new System.Drawing.Point(20, 470);
                    this.fieldControlTheNote.Name          = "fieldControlTheNote";
                    this.fieldControlTheNote.Row           = null;
                    this.fieldControlTheNote.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlTheNote.TabIndex      = 1;
                    this.fieldControlTheNote.Value         = null;
                
                            this.fieldControlIsLOG.AllowNull     = true;
                    this.fieldControlIsLOG.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGB0YLQuCDQttGD0YDQvdCw0Lsg0LfQsNC/0YPRgdC60L7Qsg==");
                    this.fieldControlIsLOG.IsFieldReadOnly = false;
                    this.fieldControlIsLOG.Location      = new System.Drawing.Point(490, 20);
                    this.fieldControlIsLOG.Name          = "fieldControlIsLOG";
                    this.fieldControlIsLOG.Row           = null;
                    this.fieldControlIsLOG.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlIsLOG.TabIndex      = 1;
                    this.fieldControlIsLOG.Value         = null;
                
                            this.fieldControlTaskTypeRef.AllowNull     = true;
                    this.fieldControlTaskTypeRef.FieldCaption  = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC30LDQtNCw0YfQuA==");
                    this.fieldControlTaskTypeRef.IsFieldReadOnly = false;
                    this.fieldControlTaskTypeRef.Location      = new System.Drawing.Point(490, 70);
                    this.fieldControlTaskTypeRef.Name          = "fieldControlTaskTypeRef";
                    this.fieldControlTaskTypeRef.Row           = null;
                    this.fieldControlTaskTypeRef.Size          = new System.Drawing.Size(450, 50);
                    this.fieldControlTaskTypeRef.TabIndex      = 1;
                    this.fieldControlTaskTypeRef.Value         = null;
                
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode       = AutoScaleMode.Font;
                this.Controls.Add(this.STDAppSrvTaskRowPanelMain);
                this.Name = "STDAppSrvTaskMainRowControl";
                this.Size = new System.Drawing.Size(734, 320);
                this.Controls.SetChildIndex(this.STDAppSrvTaskRowPanelMain, 0);
                this.STDAppSrvTaskRowPanelMain.ResumeLayout(false);
                this.ResumeLayout(false);
        }

        /// <summary>
        /// These overrides are empty. Each one replaces the base implementation without calling it,
        /// so whatever the base version does is not run for this form.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        /// <summary>
        /// The arguments are left untouched, so Cancel keeps the value it arrived with, and this
        /// hook never cancels the close by itself.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }
        /// <summary>
        /// This is empty, so it adds nothing to validation, and ControlCollectionValidate has
        /// already fixed its result before AfterControlCollectionValidate runs.
        /// </summary>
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

} // namespace BELLERIA.GUI.Win.Objects STDAppSrvTask
