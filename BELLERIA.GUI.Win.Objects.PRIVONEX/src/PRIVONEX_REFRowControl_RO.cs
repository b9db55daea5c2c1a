/*
 * Shows one PRIVONEX_REF row as fourteen field controls in one scrolling panel: two document
 * controls, eight enum controls and four date-time controls. Construction fixes the mode and
 * struct names, builds the controls and localizes them. Init then builds the layout helper from
 * the row or from its parent collection, and only after that hands off to the base Init. The
 * overrides cover the row's lifecycle: ControlCollectionInit wires each control to the row and
 * registers it in FieldControls, ControlCollectionSetValues and ControlCollectionChangeValues bind
 * or rebind the controls to the row's fields, ControlCollectionValidate checks them in a fixed
 * order, and doControlCollectionClear tears them down again. Every method that names fields one by
 * one lists the same fourteen in the same order, so a new field needs a matching block in each of
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections;
using System.Resources;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;



using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;

using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.Constants;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Members used here but not declared in this file come from PieceRowControlBase, among them
    /// Row, FieldControls, documentControl_, layoutHelper_, ctl_OnDataChanged and
    /// fieldControl_OnSetError. This class supplies only the PRIVONEX_REF specifics on top of them.
    /// </summary>
    public class PRIVONEX_REFRowControl_RO : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
    {
      
        /// <summary>
        /// This parameterless form passes a null manager, so it skips localization and is mainly
        /// for the designer.
        /// </summary>
        public PRIVONEX_REFRowControl_RO()
            : this(null)
        { }

        /// <summary>
        /// The prefix starts empty and is changed only through setPropertiesPrefix. Nothing shown
        /// in this class reads it.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

        /// <summary>
        /// Designer container for non-visual components. Dispose(true) disposes it only when it has
        /// been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These mode and struct names are set before InitializeComponent and before any Init call,
        /// so everything later reads the "RO" and "PRIVONEX_REF" values. They must stay in step
        /// with the literals passed to LayoutHelper in Init.
        /// </summary>
        public PRIVONEX_REFRowControl_RO(IGUIObjectManager manager)
            : base(manager)
        {
            // ControlCollectionSetValues later copies this control's DocumentTypeMode and
            // DocumentStructName onto each of the fourteen field controls.
            this.documentTypeMode_ = "RO";
            this.documentStructName_ = "PRIVONEX_REF";

            // InitializeComponent creates every field control with this.GUIObjectManager and adds
            // it to PRIVONEXRowPanelMain, so all fourteen controls are non-null by the time the
            // Localize call below runs.
            InitializeComponent();

            // Localization is skipped in the designer and when there is no manager. This covers
            // the parameterless constructor, which passes a null manager.
            if (!this.DesignMode && manager != null)
            {
                // This localizes using the application's current culture, passing false, true,
                // false as its three flags. The true flag matches LocalizeInterface, which is the
                // branch that doLocalize acts on.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

         /// <summary>
         /// The layout helper must exist before base.Init runs, because propertiesFileName and
         /// propertiesFullFileName both read it. With no row, language and layout path come from
         /// the parent collection's document, so parentRowCollection must then be non-null. With a
         /// row, they come from the row itself.
         /// </summary>
         public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                // This branch is for the case where there is no row yet, so language and session
                // info are taken through the parent collection instead.
                this.layoutHelper_ = new LayoutHelper(global::BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_REF", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // Here the language is the row's own. rowToEdit.Manager must be non-null because
                // SessionInfo is read through it, and parentRowCollection is not read in this
                // branch.
                this.layoutHelper_ = new LayoutHelper(global::BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_REF", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            
            // This call comes last so the base sees a ready layoutHelper_.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// This stores the prefix as given, with no check for null.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            // Each call replaces the previous prefix. The field is protected, so subclasses read
            // it directly rather than through a getter.
            this.prop_extra_prefix = prefix;
        }

        /// <summary>
        /// This reads from layoutHelper_, which is assigned only in Init. Reading it before Init
        /// throws a NullReferenceException.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Each read goes to whichever helper is current, so when Init runs again and
                // replaces layoutHelper_, this property follows the new helper.
                return this.layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// This is the full path to the layout file, and like the property above, it needs Init to
        /// have run first.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                // FileName here and GetSettingsFileName above come from the same helper instance,
                // so both properties reflect the same Init call.
                return this.layoutHelper_.FileName;
            }
        }
        

        /// <summary>
        /// This binds each field control to its field on the row and stamps it with this control's
        /// mode and struct name. Row must be a PRIVONEX_REF, because each line casts it with as and
        /// then dereferences the result. The base call comes after all fourteen bindings so that it
        /// sees the controls already filled.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // If Row is null or not a PRIVONEX_REF, the as cast yields null and this first line
            // throws NullReferenceException before any control has been changed. The explicit
            // IField cast on each line hands the typed field to FieldValue as the interface.
            this.fieldControlStatReportRef.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_StatReportRef;
            // The names are copied from this row control rather than written as literals, so every
            // field control carries the same mode and struct name as its row control.
            this.fieldControlStatReportRef.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlStatReportRef.DocumentStructName = this.DocumentStructName;

            // FIELD_IsHavePrev is shown by a FieldControlEnum. The three binding steps are the
            // same whatever the control type.
            this.fieldControlIsHavePrev.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_IsHavePrev;
            this.fieldControlIsHavePrev.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsHavePrev.DocumentStructName = this.DocumentStructName;

            // ActiveFrom and ActiveTo are both FieldControlDateTime controls, bound here one after
            // the other.
            this.fieldControlActiveFrom.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_ActiveFrom;
            this.fieldControlActiveFrom.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlActiveFrom.DocumentStructName = this.DocumentStructName;

            this.fieldControlActiveTo.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_ActiveTo;
            this.fieldControlActiveTo.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlActiveTo.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsChangesApplied.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_IsChangesApplied;
            this.fieldControlIsChangesApplied.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsChangesApplied.DocumentStructName = this.DocumentStructName;

            // ApplaiedAt is the third FieldControlDateTime. The property name matches
            // FIELD_ApplaiedAt character for character.
            this.fieldControlApplaiedAt.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_ApplaiedAt;
            this.fieldControlApplaiedAt.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlApplaiedAt.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsHaveToChange.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_IsHaveToChange;
            this.fieldControlIsHaveToChange.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsHaveToChange.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsFormulaDepends.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_IsFormulaDepends;
            this.fieldControlIsFormulaDepends.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsFormulaDepends.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsControleDepends.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_IsControleDepends;
            this.fieldControlIsControleDepends.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsControleDepends.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsMethodicDepends.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_IsMethodicDepends;
            this.fieldControlIsMethodicDepends.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsMethodicDepends.DocumentStructName = this.DocumentStructName;

            this.fieldControlIsCopyPrepared.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_IsCopyPrepared;
            this.fieldControlIsCopyPrepared.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsCopyPrepared.DocumentStructName = this.DocumentStructName;

            // NewStatReportRef is the second FieldControlDocument, next to StatReportRef at the
            // top of this list.
            this.fieldControlNewStatReportRef.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_NewStatReportRef;
            this.fieldControlNewStatReportRef.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlNewStatReportRef.DocumentStructName = this.DocumentStructName;

            this.fieldControlCopyStatReportDate.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_CopyStatReportDate;
            this.fieldControlCopyStatReportDate.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlCopyStatReportDate.DocumentStructName = this.DocumentStructName;

            // This is the last of the fourteen bindings. A field added to PRIVONEX_REF needs its
            // own three-line block here and a matching entry in every other per-field method.
            this.fieldControlIsForceCreateCopy.FieldValue = (IField) (Row as PRIVONEX_REF).FIELD_IsForceCreateCopy;
            this.fieldControlIsForceCreateCopy.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsForceCreateCopy.DocumentStructName = this.DocumentStructName;
        
            // The base call comes after all fields are bound.
            base.ControlCollectionSetValues(Row);
        }

        // Getting FieldControl per field
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // The result starts null and stays null when no case matches.
            IFieldControl fieldControl = null;

            // Matching is exact and case-sensitive, as it is for any C# string switch. For
            // example, "ActiveTo" returns fieldControlActiveTo, while "activeTo" or
            // "fieldControlActiveTo" falls through every case and yields null.
            switch (fieldName)
            {
                case "StatReportRef": fieldControl = this.fieldControlStatReportRef; break;
                case "IsHavePrev": fieldControl = this.fieldControlIsHavePrev; break;
                case "ActiveFrom": fieldControl = this.fieldControlActiveFrom; break;
                case "ActiveTo": fieldControl = this.fieldControlActiveTo; break;
                case "IsChangesApplied": fieldControl = this.fieldControlIsChangesApplied; break;
                case "ApplaiedAt": fieldControl = this.fieldControlApplaiedAt; break;
                case "IsHaveToChange": fieldControl = this.fieldControlIsHaveToChange; break;
                case "IsFormulaDepends": fieldControl = this.fieldControlIsFormulaDepends; break;
                case "IsControleDepends": fieldControl = this.fieldControlIsControleDepends; break;
                case "IsMethodicDepends": fieldControl = this.fieldControlIsMethodicDepends; break;
                case "IsCopyPrepared": fieldControl = this.fieldControlIsCopyPrepared; break;
                case "NewStatReportRef": fieldControl = this.fieldControlNewStatReportRef; break;
                case "CopyStatReportDate": fieldControl = this.fieldControlCopyStatReportDate; break;
                case "IsForceCreateCopy": fieldControl = this.fieldControlIsForceCreateCopy; break;
            }

            // The controls come straight from the designer fields, not from FieldControls, so the
            // lookup does not depend on whether ControlCollectionInit has filled that map. Callers
            // must handle null for any name not listed above.
            return fieldControl;
        }


        /// <summary>
        /// This re-targets each field control to the matching field of a possibly different row,
        /// using the same fourteen fields in the same order as ControlCollectionSetValues. Row must
        /// be a PRIVONEX_REF. The base runs last.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Unlike ControlCollectionSetValues, this passes Row along with each field and does
            // not itself set FieldValue, DocumentTypeMode or DocumentStructName. A Row that is
            // null or not a PRIVONEX_REF makes this first line throw NullReferenceException before
            // any control is switched.
            this.fieldControlStatReportRef.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_StatReportRef, Row);
            this.fieldControlIsHavePrev.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_IsHavePrev, Row);
            this.fieldControlActiveFrom.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_ActiveFrom, Row);
            this.fieldControlActiveTo.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_ActiveTo, Row);
            this.fieldControlIsChangesApplied.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_IsChangesApplied, Row);
            this.fieldControlApplaiedAt.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_ApplaiedAt, Row);
            this.fieldControlIsHaveToChange.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_IsHaveToChange, Row);
            this.fieldControlIsFormulaDepends.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_IsFormulaDepends, Row);
            this.fieldControlIsControleDepends.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_IsControleDepends, Row);
            this.fieldControlIsMethodicDepends.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_IsMethodicDepends, Row);
            this.fieldControlIsCopyPrepared.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_IsCopyPrepared, Row);
            this.fieldControlNewStatReportRef.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_NewStatReportRef, Row);
            this.fieldControlCopyStatReportDate.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_CopyStatReportDate, Row);
            this.fieldControlIsForceCreateCopy.ChangeField((IField)(Row as PRIVONEX_REF).FIELD_IsForceCreateCopy, Row);
            
            // The base call comes after every field has been switched to the new row.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// This wires each field control to the current row in a fixed sequence: read its two
        /// tooltip strings, set its parent, call ControlInit, attach handlers, register it in
        /// FieldControls under the field's own Name, and subscribe it with the document control.
        /// FieldControls is keyed by field name, so running this twice without a clear in between
        /// would try to add the same keys again.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltips are read from this class's own resources, so the key names below must match
            // the entries stored for PRIVONEX_REFRowControl_RO. If a key is missing, GetString
            // returns null, and that null is passed on to ControlInit.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_REFRowControl_RO));
            string caption = string.Empty;
            string prefix = string.Empty;
            string commontip = string.Empty;
            // commontip and prefix are shared by all fields and overwritten just before each
            // ControlInit, even with null when a key is missing, so one field's tooltips never
            // reach the next field.
            commontip = resources.GetString("fieldControlStatReportRef.FieldCaptionToolTip");
            // The FieldEditToolTip entry ends up in prefix, which is the last argument to
            // ControlInit, after commontip.
            prefix = resources.GetString("fieldControlStatReportRef.FieldEditToolTip");
            // Row is cast with a direct cast rather than with as. A row of another type therefore
            // throws InvalidCastException at the ControlInit call below, and a null Row makes the
            // first field access there throw NullReferenceException.
            this.fieldControlStatReportRef.ParentControl = this;
            // The fourth argument is passed as true for every field here, as it is for all
            // fourteen fields. Whether null is accepted comes from each field's own AllowDBNull,
            // and the caption comes from the field's Caption, not from the designer text set in
            // InitializeComponent.
            this.fieldControlStatReportRef.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_StatReportRef, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_StatReportRef).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_StatReportRef).Caption, 
                    toolTip1,commontip,prefix );

            // ctl_OnDataChanged is attached with += on every run. It is paired with the -= in
            // doControlCollectionClear, so a clear between two runs keeps one such handler per
            // control.
            this.fieldControlStatReportRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlStatReportRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            // The key is FieldBase.Name taken from the row's field, not the control's own Name set
            // in InitializeComponent, so lookups in FieldControls must use field names.
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_StatReportRef).Name, this.fieldControlStatReportRef);
            
            // Subscription happens only when a document control exists. Without one, the field
            // control still works but is not registered for document-level updates.
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlStatReportRef, (((PRIVONEX_REF)Row).FIELD_StatReportRef));
            // The same sequence of tooltip reads, ParentControl, ControlInit, handler hookups, map
            // entry and subscription repeats for IsHavePrev and for each later field, in the order
            // used by ControlCollectionSetValues.
            commontip = resources.GetString("fieldControlIsHavePrev.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlIsHavePrev.FieldEditToolTip");
            this.fieldControlIsHavePrev.ParentControl = this;
            // IsHavePrev is backed by an enum control, yet ControlInit takes the same argument
            // list as for the document control above. Only the field and its AllowDBNull and
            // Caption differ.
            this.fieldControlIsHavePrev.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_IsHavePrev, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsHavePrev).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsHavePrev).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlIsHavePrev.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsHavePrev.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsHavePrev).Name, this.fieldControlIsHavePrev);
            
            // documentControl_ is cast to IObjectUISubscriber at each use. If it is set but does
            // not implement that interface, the explicit cast throws InvalidCastException.
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlIsHavePrev, (((PRIVONEX_REF)Row).FIELD_IsHavePrev));
            commontip = resources.GetString("fieldControlActiveFrom.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlActiveFrom.FieldEditToolTip");
            this.fieldControlActiveFrom.ParentControl = this;
            this.fieldControlActiveFrom.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_ActiveFrom, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_ActiveFrom).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_ActiveFrom).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlActiveFrom.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlActiveFrom.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            // The Add comes after ControlInit and the handler hookups. If ControlInit throws for
            // ActiveFrom, for example, StatReportRef and IsHavePrev are already in FieldControls,
            // while ActiveFrom and every later field are not.
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_ActiveFrom).Name, this.fieldControlActiveFrom);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlActiveFrom, (((PRIVONEX_REF)Row).FIELD_ActiveFrom));
            commontip = resources.GetString("fieldControlActiveTo.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlActiveTo.FieldEditToolTip");
            this.fieldControlActiveTo.ParentControl = this;
            this.fieldControlActiveTo.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_ActiveTo, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_ActiveTo).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_ActiveTo).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlActiveTo.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlActiveTo.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_ActiveTo).Name, this.fieldControlActiveTo);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlActiveTo, (((PRIVONEX_REF)Row).FIELD_ActiveTo));
            commontip = resources.GetString("fieldControlIsChangesApplied.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlIsChangesApplied.FieldEditToolTip");
            this.fieldControlIsChangesApplied.ParentControl = this;
            this.fieldControlIsChangesApplied.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_IsChangesApplied, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsChangesApplied).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsChangesApplied).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlIsChangesApplied.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsChangesApplied.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsChangesApplied).Name, this.fieldControlIsChangesApplied);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlIsChangesApplied, (((PRIVONEX_REF)Row).FIELD_IsChangesApplied));
            commontip = resources.GetString("fieldControlApplaiedAt.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlApplaiedAt.FieldEditToolTip");
            this.fieldControlApplaiedAt.ParentControl = this;
            this.fieldControlApplaiedAt.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_ApplaiedAt, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_ApplaiedAt).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_ApplaiedAt).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlApplaiedAt.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlApplaiedAt.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_ApplaiedAt).Name, this.fieldControlApplaiedAt);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlApplaiedAt, (((PRIVONEX_REF)Row).FIELD_ApplaiedAt));
            commontip = resources.GetString("fieldControlIsHaveToChange.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlIsHaveToChange.FieldEditToolTip");
            this.fieldControlIsHaveToChange.ParentControl = this;
            this.fieldControlIsHaveToChange.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_IsHaveToChange, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsHaveToChange).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsHaveToChange).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlIsHaveToChange.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsHaveToChange.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsHaveToChange).Name, this.fieldControlIsHaveToChange);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlIsHaveToChange, (((PRIVONEX_REF)Row).FIELD_IsHaveToChange));
            commontip = resources.GetString("fieldControlIsFormulaDepends.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlIsFormulaDepends.FieldEditToolTip");
            this.fieldControlIsFormulaDepends.ParentControl = this;
            this.fieldControlIsFormulaDepends.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_IsFormulaDepends, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsFormulaDepends).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsFormulaDepends).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlIsFormulaDepends.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsFormulaDepends.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsFormulaDepends).Name, this.fieldControlIsFormulaDepends);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlIsFormulaDepends, (((PRIVONEX_REF)Row).FIELD_IsFormulaDepends));
            commontip = resources.GetString("fieldControlIsControleDepends.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlIsControleDepends.FieldEditToolTip");
            this.fieldControlIsControleDepends.ParentControl = this;
            this.fieldControlIsControleDepends.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_IsControleDepends, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsControleDepends).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsControleDepends).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlIsControleDepends.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsControleDepends.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsControleDepends).Name, this.fieldControlIsControleDepends);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlIsControleDepends, (((PRIVONEX_REF)Row).FIELD_IsControleDepends));
            commontip = resources.GetString("fieldControlIsMethodicDepends.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlIsMethodicDepends.FieldEditToolTip");
            this.fieldControlIsMethodicDepends.ParentControl = this;
            // IsMethodicDepends is the last of the enum fields wired before the copy-related
            // fields that follow.
            this.fieldControlIsMethodicDepends.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_IsMethodicDepends, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsMethodicDepends).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsMethodicDepends).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlIsMethodicDepends.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsMethodicDepends.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsMethodicDepends).Name, this.fieldControlIsMethodicDepends);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlIsMethodicDepends, (((PRIVONEX_REF)Row).FIELD_IsMethodicDepends));
            commontip = resources.GetString("fieldControlIsCopyPrepared.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlIsCopyPrepared.FieldEditToolTip");
            this.fieldControlIsCopyPrepared.ParentControl = this;
            this.fieldControlIsCopyPrepared.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_IsCopyPrepared, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsCopyPrepared).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsCopyPrepared).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlIsCopyPrepared.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsCopyPrepared.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsCopyPrepared).Name, this.fieldControlIsCopyPrepared);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlIsCopyPrepared, (((PRIVONEX_REF)Row).FIELD_IsCopyPrepared));
            commontip = resources.GetString("fieldControlNewStatReportRef.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlNewStatReportRef.FieldEditToolTip");
            this.fieldControlNewStatReportRef.ParentControl = this;
            // NewStatReportRef is the second document control wired here, and its steps match
            // those for StatReportRef.
            this.fieldControlNewStatReportRef.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_NewStatReportRef, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_NewStatReportRef).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_NewStatReportRef).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlNewStatReportRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlNewStatReportRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_NewStatReportRef).Name, this.fieldControlNewStatReportRef);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlNewStatReportRef, (((PRIVONEX_REF)Row).FIELD_NewStatReportRef));
            commontip = resources.GetString("fieldControlCopyStatReportDate.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlCopyStatReportDate.FieldEditToolTip");
            this.fieldControlCopyStatReportDate.ParentControl = this;
            this.fieldControlCopyStatReportDate.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_CopyStatReportDate, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_CopyStatReportDate).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_CopyStatReportDate).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlCopyStatReportDate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCopyStatReportDate.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_CopyStatReportDate).Name, this.fieldControlCopyStatReportDate);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlCopyStatReportDate, (((PRIVONEX_REF)Row).FIELD_CopyStatReportDate));
            commontip = resources.GetString("fieldControlIsForceCreateCopy.FieldCaptionToolTip");
            prefix = resources.GetString("fieldControlIsForceCreateCopy.FieldEditToolTip");
            this.fieldControlIsForceCreateCopy.ParentControl = this;
            // IsForceCreateCopy is wired last, so its handlers, map entry and subscription are the
            // last ones added before the base call.
            this.fieldControlIsForceCreateCopy.ControlInit(this.GUIManager, Row, ((PRIVONEX_REF)Row).FIELD_IsForceCreateCopy, true, this.Manager, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsForceCreateCopy).AllowDBNull, ((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsForceCreateCopy).Caption, 
                    toolTip1,commontip,prefix );

            this.fieldControlIsForceCreateCopy.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlIsForceCreateCopy.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase) ((PRIVONEX_REF)Row).FIELD_IsForceCreateCopy).Name, this.fieldControlIsForceCreateCopy);
            
            // After this line, all fourteen field names are keys in FieldControls.
            if (this.documentControl_ != null) ((IObjectUISubscriber) this.documentControl_).SubScribe_Field(Row, this.fieldControlIsForceCreateCopy, (((PRIVONEX_REF)Row).FIELD_IsForceCreateCopy));
            
            // The base call runs after all fourteen controls are registered, so it sees the
            // complete FieldControls map.
            base.ControlCollectionInit();
        }
                        
        
        /// <summary>
        /// Every control in FieldControls is unhooked from this row control, taken off the main
        /// panel and disposed, and then the map is emptied. Any exception partway through makes the
        /// method return false instead of throwing, so the caller learns that the clear failed, and
        /// some controls may already be disposed while others remain.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // The flag starts true and changes only in the catch, so an empty FieldControls
            // returns true.
            bool clearSuccessfully = true;

            try
            {
                // The loop removes controls from the panel but not from FieldControls, so the map
                // being enumerated stays unchanged until Clear runs after the loop.
                foreach (System.Collections.DictionaryEntry fc in this.FieldControls)
                {
                    // Any value in the map that is not a FieldControlBase makes this cast throw
                    // InvalidCastException, which the catch turns into a false result.
                    FieldControlBase fieldcontrol = (FieldControlBase)fc.Value;
                    // Only the data-changed handler is detached here, before the control is
                    // disposed.
                    fieldcontrol.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
                    this.PRIVONEXRowPanelMain.Controls.Remove(((System.Windows.Forms.Control)fieldcontrol));
                    fieldcontrol.Dispose();
                }
                // The map is emptied so that a later ControlCollectionInit can add the same field
                // names again without hitting duplicate keys.
                this.FieldControls.Clear();
            }
            catch
            {
                // An exception from the cast, the panel removal, Dispose or Clear lands here and
                // is discarded; only the false result reports it.
                clearSuccessfully = false;
            }
 
            // The result is true only when every entry was processed and the map was emptied.
            return clearSuccessfully;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so validation stops at the first field that fails, and
        /// the fields after it are not validated in that pass. The order of these lines therefore
        /// decides which field reports first. AfterControlCollectionValidate is always called,
        /// whatever the result.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // When every control validates, each line keeps true and the method returns true.
            bool ControlCollectionValidated = true;

            // Each line is skipped once an earlier field has failed.
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlStatReportRef.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlIsHavePrev.ValidateFieldValue();
            // For example, when fieldControlIsHavePrev fails on the line above, this line and the
            // eleven after it skip their ValidateFieldValue calls, and the method returns false.
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlActiveFrom.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlActiveTo.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlIsChangesApplied.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlApplaiedAt.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlIsHaveToChange.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlIsFormulaDepends.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlIsControleDepends.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlIsMethodicDepends.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlIsCopyPrepared.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlNewStatReportRef.ValidateFieldValue();
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlCopyStatReportDate.ValidateFieldValue();
            // IsForceCreateCopy is validated only when the thirteen fields before it all passed.
            ControlCollectionValidated = ControlCollectionValidated && this.fieldControlIsForceCreateCopy.ValidateFieldValue();
            
            // This runs even when validation failed, before the result is returned.
            AfterControlCollectionValidate();
             return ControlCollectionValidated;
        }

        /// <summary>
        /// Entering the panel announces this row control as the active item. The call is skipped in
        /// the designer, where there is no live manager to receive it.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            // The argument marks the item as an IRowControl and carries this control, which
            // implements that interface.
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        /// <summary>
        /// The base class uses this panel as its container. It is the same panel that
        /// doControlCollectionClear removes field controls from.
        /// </summary>
        protected override Panel PanelMain
        {
            // The panel docks to fill and scrolls automatically. The fourteen controls, each 450
            // by 50, sit in two columns: ten at x 20 from y 20 to y 470 in steps of 50, and four
            // at x 490 from y 20 to y 170. The right column therefore reaches x 940 and the left
            // column y 520, both beyond the 734 by 279 panel, so AutoScroll lets the user reach
            // them.
            get { return this.PRIVONEXRowPanelMain; }
        }

        /// <summary>
        /// Localization runs the base first, then replaces the row's summary template and each
        /// field control's resource set. This only happens when interface localization is
        /// requested. The null checks allow the call to come before InitializeComponent has created
        /// the controls.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            // When LocalizeInterface is false, only the base call above has any effect.
            if (localizeParameters.LocalizeInterface)
            {
                // A new resource manager is created on each call, and this one instance is handed
                // to every field control below.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEX_REFRowControl_RO));
                
            // The summary template comes from this class's resources. When no row is bound yet,
            // this step is skipped, and the template is set on a later localize call.
            if (this.Row != null)
                this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                
                    if (this.fieldControlStatReportRef != null)
                    {
                        // The resource set is assigned before Localize is called, so the control
                        // reads its strings from this class's resources.
                        this.fieldControlStatReportRef.InterfaceResourceSet = resources;
                        this.fieldControlStatReportRef.Localize(localizeParameters);
                    }
                
                    // Each block repeats the same two steps for its own control. A null control is
                    // skipped, and the controls after it are still localized.
                    if (this.fieldControlIsHavePrev != null)
                    {
                        this.fieldControlIsHavePrev.InterfaceResourceSet = resources;
                        this.fieldControlIsHavePrev.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlActiveFrom != null)
                    {
                        this.fieldControlActiveFrom.InterfaceResourceSet = resources;
                        this.fieldControlActiveFrom.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlActiveTo != null)
                    {
                        this.fieldControlActiveTo.InterfaceResourceSet = resources;
                        this.fieldControlActiveTo.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlIsChangesApplied != null)
                    {
                        this.fieldControlIsChangesApplied.InterfaceResourceSet = resources;
                        this.fieldControlIsChangesApplied.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlApplaiedAt != null)
                    {
                        this.fieldControlApplaiedAt.InterfaceResourceSet = resources;
                        this.fieldControlApplaiedAt.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlIsHaveToChange != null)
                    {
                        this.fieldControlIsHaveToChange.InterfaceResourceSet = resources;
                        this.fieldControlIsHaveToChange.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlIsFormulaDepends != null)
                    {
                        this.fieldControlIsFormulaDepends.InterfaceResourceSet = resources;
                        this.fieldControlIsFormulaDepends.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlIsControleDepends != null)
                    {
                        this.fieldControlIsControleDepends.InterfaceResourceSet = resources;
                        this.fieldControlIsControleDepends.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlIsMethodicDepends != null)
                    {
                        this.fieldControlIsMethodicDepends.InterfaceResourceSet = resources;
                        this.fieldControlIsMethodicDepends.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlIsCopyPrepared != null)
                    {
                        this.fieldControlIsCopyPrepared.InterfaceResourceSet = resources;
                        this.fieldControlIsCopyPrepared.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlNewStatReportRef != null)
                    {
                        this.fieldControlNewStatReportRef.InterfaceResourceSet = resources;
                        this.fieldControlNewStatReportRef.Localize(localizeParameters);
                    }
                
                    if (this.fieldControlCopyStatReportDate != null)
                    {
                        this.fieldControlCopyStatReportDate.InterfaceResourceSet = resources;
                        this.fieldControlCopyStatReportDate.Localize(localizeParameters);
                    }
                
                    // fieldControlIsForceCreateCopy is the last of the fourteen, and like the
                    // others it receives the shared resources instance before its own Localize
                    // call.
                    if (this.fieldControlIsForceCreateCopy != null)
                    {
                        this.fieldControlIsForceCreateCopy.InterfaceResourceSet = resources;
                        this.fieldControlIsForceCreateCopy.Localize(localizeParameters);
                    }
                
            }
        }

        /// <summary>
        /// This disposes only the designer components container, then lets the base dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose is called whether disposing is true or false.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_REFRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlStatReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlIsHavePrev = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlActiveFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlActiveTo = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsChangesApplied = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlApplaiedAt = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsHaveToChange = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsFormulaDepends = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsControleDepends = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsMethodicDepends = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsCopyPrepared = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlNewStatReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlCopyStatReportDate = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsForceCreateCopy = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlStatReportRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsHavePrev);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveFrom);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveTo);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsChangesApplied);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlApplaiedAt);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsHaveToChange);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsFormulaDepends);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsControleDepends);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsMethodicDepends);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsCopyPrepared);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewStatReportRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCopyStatReportDate);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsForceCreateCopy);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlStatReportRef
            // 
            this.fieldControlStatReportRef.AllowNull = true;
            this.fieldControlStatReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
            this.fieldControlStatReportRef.IsFieldReadOnly = false;
            this.fieldControlStatReportRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlStatReportRef.Name = "fieldControlStatReportRef";
            this.fieldControlStatReportRef.Row = null;
            this.fieldControlStatReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStatReportRef.TabIndex = 0;
            this.fieldControlStatReportRef.Value = null;
            // 
            // fieldControlIsHavePrev
            // 
            this.fieldControlIsHavePrev.AllowNull = true;
            this.fieldControlIsHavePrev.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JXRgdGC0Ywg0L/RgNC10LTRi9C00YPRidCw0Y8g0LLQtdGA0YHQuNGPLg==");
            this.fieldControlIsHavePrev.IsFieldReadOnly = false;
            this.fieldControlIsHavePrev.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsHavePrev.Name = "fieldControlIsHavePrev";
            this.fieldControlIsHavePrev.Row = null;
            this.fieldControlIsHavePrev.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsHavePrev.TabIndex = 0;
            this.fieldControlIsHavePrev.Value = null;
            // 
            // fieldControlActiveFrom
            // 
            this.fieldControlActiveFrom.AllowNull = true;
            this.fieldControlActiveFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0YE=");
            this.fieldControlActiveFrom.IsFieldReadOnly = false;
            this.fieldControlActiveFrom.Location = new System.Drawing.Point(20, 120);
            this.fieldControlActiveFrom.Name = "fieldControlActiveFrom";
            this.fieldControlActiveFrom.Row = null;
            this.fieldControlActiveFrom.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveFrom.TabIndex = 0;
            this.fieldControlActiveFrom.Value = null;
            // 
            // fieldControlActiveTo
            // 
            this.fieldControlActiveTo.AllowNull = true;
            this.fieldControlActiveTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0L/Qvg==");
            this.fieldControlActiveTo.IsFieldReadOnly = false;
            this.fieldControlActiveTo.Location = new System.Drawing.Point(20, 170);
            this.fieldControlActiveTo.Name = "fieldControlActiveTo";
            this.fieldControlActiveTo.Row = null;
            this.fieldControlActiveTo.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveTo.TabIndex = 0;
            this.fieldControlActiveTo.Value = null;
            // 
            // fieldControlIsChangesApplied
            // 
            this.fieldControlIsChangesApplied.AllowNull = true;
            this.fieldControlIsChangesApplied.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdC00LXQvdCwINC/0YDQsNCy0LrQsCDQsNC00YDQtdGB0LDRhtC40Lg=");
            this.fieldControlIsChangesApplied.IsFieldReadOnly = false;
            this.fieldControlIsChangesApplied.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsChangesApplied.Name = "fieldControlIsChangesApplied";
            this.fieldControlIsChangesApplied.Row = null;
            this.fieldControlIsChangesApplied.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsChangesApplied.TabIndex = 0;
            this.fieldControlIsChangesApplied.Value = null;
            // 
            // fieldControlApplaiedAt
            // 
            this.fieldControlApplaiedAt.AllowNull = true;
            this.fieldControlApplaiedAt.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdC90LXQvdC+");
            this.fieldControlApplaiedAt.IsFieldReadOnly = false;
            this.fieldControlApplaiedAt.Location = new System.Drawing.Point(20, 270);
            this.fieldControlApplaiedAt.Name = "fieldControlApplaiedAt";
            this.fieldControlApplaiedAt.Row = null;
            this.fieldControlApplaiedAt.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApplaiedAt.TabIndex = 0;
            this.fieldControlApplaiedAt.Value = null;
            // 
            // fieldControlIsHaveToChange
            // 
            this.fieldControlIsHaveToChange.AllowNull = true;
            this.fieldControlIsHaveToChange.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JXRgdGC0Ywg0YHRgtGA0YPQutGC0YPRgNC90YvQtSDQuNC30LzQtdC90LXQvdC40Y8=");
            this.fieldControlIsHaveToChange.IsFieldReadOnly = false;
            this.fieldControlIsHaveToChange.Location = new System.Drawing.Point(20, 320);
            this.fieldControlIsHaveToChange.Name = "fieldControlIsHaveToChange";
            this.fieldControlIsHaveToChange.Row = null;
            this.fieldControlIsHaveToChange.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsHaveToChange.TabIndex = 0;
            this.fieldControlIsHaveToChange.Value = null;
            // 
            // fieldControlIsFormulaDepends
            // 
            this.fieldControlIsFormulaDepends.AllowNull = true;
            this.fieldControlIsFormulaDepends.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQvtGA0LzRg9C70YzQvdCw0Y8g0LfQsNCy0LjRgdC40LzQvtGB0YLRjA==");
            this.fieldControlIsFormulaDepends.IsFieldReadOnly = false;
            this.fieldControlIsFormulaDepends.Location = new System.Drawing.Point(20, 370);
            this.fieldControlIsFormulaDepends.Name = "fieldControlIsFormulaDepends";
            this.fieldControlIsFormulaDepends.Row = null;
            this.fieldControlIsFormulaDepends.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsFormulaDepends.TabIndex = 0;
            this.fieldControlIsFormulaDepends.Value = null;
            // 
            // fieldControlIsControleDepends
            // 
            this.fieldControlIsControleDepends.AllowNull = true;
            this.fieldControlIsControleDepends.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YLRgNC+0LvRjNC90LDRjyDQt9Cw0LLQuNGB0LjQvNC+0YHRgtGM");
            this.fieldControlIsControleDepends.IsFieldReadOnly = false;
            this.fieldControlIsControleDepends.Location = new System.Drawing.Point(20, 420);
            this.fieldControlIsControleDepends.Name = "fieldControlIsControleDepends";
            this.fieldControlIsControleDepends.Row = null;
            this.fieldControlIsControleDepends.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsControleDepends.TabIndex = 0;
            this.fieldControlIsControleDepends.Value = null;
            // 
            // fieldControlIsMethodicDepends
            // 
            this.fieldControlIsMethodicDepends.AllowNull = true;
            this.fieldControlIsMethodicDepends.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNC40YfQtdGB0LrQsNGPINC30LDQstC40YHQuNC80L7RgdGC0Yw=");
            this.fieldControlIsMethodicDepends.IsFieldReadOnly = false;
            this.fieldControlIsMethodicDepends.Location = new System.Drawing.Point(20, 470);
            this.fieldControlIsMethodicDepends.Name = "fieldControlIsMethodicDepends";
            this.fieldControlIsMethodicDepends.Row = null;
            this.fieldControlIsMethodicDepends.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsMethodicDepends.TabIndex = 0;
            this.fieldControlIsMethodicDepends.Value = null;
            // 
            // fieldControlIsCopyPrepared
            // 
            this.fieldControlIsCopyPrepared.AllowNull = true;
            this.fieldControlIsCopyPrepared.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC90LAg0LjQu9C4INC40YHQv9C+0LvRjNC30YPQtdGC0YHRjyDQutC+0L/QuNGP");
            this.fieldControlIsCopyPrepared.IsFieldReadOnly = false;
            this.fieldControlIsCopyPrepared.Location = new System.Drawing.Point(490, 20);
            this.fieldControlIsCopyPrepared.Name = "fieldControlIsCopyPrepared";
            this.fieldControlIsCopyPrepared.Row = null;
            this.fieldControlIsCopyPrepared.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsCopyPrepared.TabIndex = 0;
            this.fieldControlIsCopyPrepared.Value = null;
            // 
            // fieldControlNewStatReportRef
            // 
            this.fieldControlNewStatReportRef.AllowNull = true;
            this.fieldControlNewStatReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdC90L7QstC70ZHQvdC90LDRjyDQstC10YDRgdC40Y8g0L7RgtGH0ZHRgtCw");
            this.fieldControlNewStatReportRef.IsFieldReadOnly = false;
            this.fieldControlNewStatReportRef.Location = new System.Drawing.Point(490, 70);
            this.fieldControlNewStatReportRef.Name = "fieldControlNewStatReportRef";
            this.fieldControlNewStatReportRef.Row = null;
            this.fieldControlNewStatReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewStatReportRef.TabIndex = 0;
            this.fieldControlNewStatReportRef.Value = null;
            // 
            // fieldControlCopyStatReportDate
            // 
            this.fieldControlCopyStatReportDate.AllowNull = true;
            this.fieldControlCopyStatReportDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LrQvtC/0LjQuA==");
            this.fieldControlCopyStatReportDate.IsFieldReadOnly = false;
            this.fieldControlCopyStatReportDate.Location = new System.Drawing.Point(490, 120);
            this.fieldControlCopyStatReportDate.Name = "fieldControlCopyStatReportDate";
            this.fieldControlCopyStatReportDate.Row = null;
            this.fieldControlCopyStatReportDate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCopyStatReportDate.TabIndex = 0;
            this.fieldControlCopyStatReportDate.Value = null;
            // 
            // fieldControlIsForceCreateCopy
            // 
            this.fieldControlIsForceCreateCopy.AllowNull = true;
            this.fieldControlIsForceCreateCopy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40L3Rg9C00LjRgtC10LvRjNC90L4g0YHQvtC30LTQsNCy0LDRgtGMINC60L7Qv9C40Y4g0Lgg0YHRgdGL0LvQsNGC0YzRgdGPINC90LAg0L3QtdGR");
            this.fieldControlIsForceCreateCopy.IsFieldReadOnly = false;
            this.fieldControlIsForceCreateCopy.Location = new System.Drawing.Point(490, 170);
            this.fieldControlIsForceCreateCopy.Name = "fieldControlIsForceCreateCopy";
            this.fieldControlIsForceCreateCopy.Row = null;
            this.fieldControlIsForceCreateCopy.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsForceCreateCopy.TabIndex = 0;
            this.fieldControlIsForceCreateCopy.Value = null;
            // 
            // PRIVONEX_REFRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_REFRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region Fields

        /// <summary>
        /// This panel hosts all fourteen field controls and fills the row control.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;

        #region Field Controls
        
        /// <summary>
        /// FieldControlDocument bound to FIELD_StatReportRef, placed at the top of the left column
        /// at (20, 20). The field is public, so outside code can reach it directly as well as
        /// through GetFieldControl.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlStatReportRef;
        
        /// <summary>
        /// FieldControlEnum bound to FIELD_IsHavePrev, in the left column at y 70.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsHavePrev;
        
        /// <summary>
        /// FieldControlDateTime bound to FIELD_ActiveFrom, in the left column at y 120.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveFrom;
        
        /// <summary>
        /// FieldControlDateTime bound to FIELD_ActiveTo, in the left column at y 170.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveTo;
        
        /// <summary>
        /// FieldControlEnum bound to FIELD_IsChangesApplied, in the left column at y 220.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsChangesApplied;
        
        /// <summary>
        /// FieldControlDateTime bound to FIELD_ApplaiedAt, in the left column at y 270.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlApplaiedAt;
        
        /// <summary>
        /// FieldControlEnum bound to FIELD_IsHaveToChange, in the left column at y 320.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsHaveToChange;
        
        /// <summary>
        /// FieldControlEnum bound to FIELD_IsFormulaDepends, in the left column at y 370.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsFormulaDepends;
        
        /// <summary>
        /// FieldControlEnum bound to FIELD_IsControleDepends, in the left column at y 420.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsControleDepends;
        
        /// <summary>
        /// FieldControlEnum bound to FIELD_IsMethodicDepends, the last control in the left column
        /// at y 470.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsMethodicDepends;
        
        /// <summary>
        /// FieldControlEnum bound to FIELD_IsCopyPrepared, at the top of the right column at (490,
        /// 20).
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsCopyPrepared;
        
        /// <summary>
        /// FieldControlDocument bound to FIELD_NewStatReportRef, in the right column at y 70.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlNewStatReportRef;
        
        /// <summary>
        /// FieldControlDateTime bound to FIELD_CopyStatReportDate, in the right column at y 120.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCopyStatReportDate;
        
        /// <summary>
        /// FieldControlEnum bound to FIELD_IsForceCreateCopy, the last control in the right column
        /// at y 170.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsForceCreateCopy;

        #endregion
        #endregion
    }
}
