/*
 * Edits a single RALDEVIK_TABLE_PREV business row through ten field controls stacked on one
 * scrolling panel, on top of PieceRowControlBase. The constructor builds the controls and, given a
 * manager, localizes them. Init then creates the LayoutHelper that the settings-file properties
 * read, and passes control to the base Init. ControlCollectionInit, ControlCollectionSetValues and
 * ControlCollectionChangeValues cast Row to RALDEVIK_TABLE_PREV and handle the ten controls in one
 * fixed order; ControlCollectionValidate checks them in that order too. FieldControls is the
 * shared state: it is filled under each field's business Name during init, then detached, disposed
 * and emptied by doControlCollectionClear.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Summary description for RALDEVIK_TABLE_PREVRowControl_RO.
	/// </summary>
	public class RALDEVIK_TABLE_PREVRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		#region CONTROLS
        /// <summary>
        /// Sole container of the field controls, docked to fill this control. PanelMain exposes it
        /// to the base class, its Enter event drives panelMain_Enter, and doControlCollectionClear
        /// removes the disposed controls from it.
        /// </summary>
        private Panel PRIVONEXRowPanelMain;

        /// <summary>
        /// Each public field control below pairs with one FIELD_ property of the row. The control
        /// class follows the field's kind: FieldControlRow for CreatedByRef and PreviouseTable,
        /// FieldControlDateTime for CreatedDT, FieldControlMemo for TheComment and
        /// FieldControlString for the other six. Because they are public, callers can reach them
        /// directly as well as through GetFieldControl.
        /// </summary>
        public FieldControlRow fieldControlCreatedByRef;

        public FieldControlDateTime fieldControlCreatedDT;

        /// <summary>
        /// First of the six string controls. The string controls differ only in the field they are
        /// bound to and their slot on the panel.
        /// </summary>
        public FieldControlString fieldControlNewControleCode;

        /// <summary>
        /// The one control that ControlCollectionInit marks read-only; InitializeComponent leaves
        /// it editable like every other field.
        /// </summary>
        public FieldControlRow fieldControlPreviouseTable;

        /// <summary>
        /// TheComment gets a memo control but the same 450 by 50 slot as the single-line fields.
        /// </summary>
        public FieldControlMemo fieldControlTheComment;

        public FieldControlString fieldControlOldPieceCode;

        public FieldControlString fieldControlNewPieceCode;

        /// <summary>
        /// OldControleCode and NewControleCode, like the other old and new pairs, are separate
        /// controls bound to separate fields. Nothing in this class copies values between them.
        /// </summary>
        public FieldControlString fieldControlOldControleCode;

        public FieldControlString fieldControlOldTableCode;

        public FieldControlString fieldControlNewCodeTable;
 
		#endregion
		
		/// <summary>
		/// Starts empty and changes only through setPropertiesPrefix, which stores whatever string
		/// it is given, null included.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		
		#region CONSTRUCTOR
		/// <summary>
		/// Designer entry point. It chains with a null manager, so InitializeComponent still builds
		/// the controls but the localization step in the other constructor is skipped.
		/// </summary>
		public RALDEVIK_TABLE_PREVRowControl_RO()
			: this(null)
		{
		}

		/// <summary>
		/// Designer container. Dispose releases it only on the disposing path and only when it is
		/// not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The base constructor gets the manager first. After that the mode and struct name fields
		/// are set, the controls are built, and localization runs if a manager was given.
		/// </summary>
		public RALDEVIK_TABLE_PREVRowControl_RO(IGUIObjectManager manager)
			: base(manager)
		{
			// The mode and struct name set here repeat the "RO" and "RALDEVIK_TABLE_PREV"
			// strings passed to LayoutHelper in Init. Keep the two places in step, or the layout
			// and settings files may not match this control.
			documentTypeMode_ = "RO";
			documentStructName_ = "RALDEVIK_TABLE_PREV";
			// Creates the panel and the ten field controls with Row and Value set to null, so the
			// controls start with no row attached. ControlInit in ControlCollectionInit later
			// hands each one its row and field.
			InitializeComponent();
            // Localization runs only at run time with a real manager. The parameterless
            // constructor passes null, so a designer-built instance never localizes.
            // InitializeComponent has already run at this point, so the field controls exist when
            // doLocalize touches them.
            if ((!DesignMode) && (manager != null))
            {
                // The culture is read from Application.CurrentCulture once, at construction. The
                // controls' text stays in that culture unless Localize is called again.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
		}
		#endregion
		
		#region INIT
		/// <summary>
		/// init
		/// </summary>
		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            // The layout helper must exist before base.Init, because propertiesFileName and
            // propertiesFullFileName read layoutHelper_. With no row to edit, language and layout
            // path come from the parent collection's document, so parentRowCollection must not be
            // null in that case.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_PREV", "RO", 
                    parentRowCollection.Document.Language, 
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_PREV", "RO", 
                    rowToEdit.Language,
                    rowToEdit.Manager.SessionInfo.PathLayouts);
            //
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		#endregion
		
		#region CONTROL settings
		/// <summary>
		/// setPropertiesPrefix
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			// The prefix is kept as given, with no check or trimming, and replaces any earlier
			// one.
			prop_extra_prefix = prefix;
		}
		#endregion
		
		#region PROPERTIES
		/// <summary>
		/// Both settings properties are worked out on each read from the helper built in Init.
		/// Calling Init again for a row with another language or layout path therefore changes what
		/// they return.
		/// </summary>
		protected override string propertiesFileName
		{
			// Nothing is cached in this class; the helper is asked again on every read.
			get { return layoutHelper_.GetSettingsFileName(); }
		}

		/// <summary>
		/// Where propertiesFileName asks the helper for its settings name, this property returns
		/// the helper's FileName instead.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}
		#endregion
		
		#region METHOD >> ControlCollectionSetValues
		/// <summary>
		/// Pushes the current row into the controls by setting FieldValue, then stamps each control
		/// with this control's document context. Row must not be null: the cast yields null, and
		/// the FIELD_ access then throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
            // Row must be a RALDEVIK_TABLE_PREV; any other row type throws
            // InvalidCastException on the first cast. Each field control gets its value first,
            // then the document mode and struct name of this control.
            fieldControlCreatedByRef.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef;
            // The same DocumentTypeMode and DocumentStructName pair goes to all ten controls, so
            // each of them reports the document context of this row control.
            fieldControlCreatedByRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedByRef.DocumentStructName = DocumentStructName;
            fieldControlCreatedDT.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT;
            fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedDT.DocumentStructName = DocumentStructName;
            fieldControlNewControleCode.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode;
            fieldControlNewControleCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlNewControleCode.DocumentStructName = DocumentStructName;
            // PreviouseTable gets its value the usual way here. Its read-only state is set only in
            // ControlCollectionInit, not in this method.
            fieldControlPreviouseTable.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable;
            fieldControlPreviouseTable.DocumentTypeMode = DocumentTypeMode;
            fieldControlPreviouseTable.DocumentStructName = DocumentStructName;
            fieldControlTheComment.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_TheComment;
            fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheComment.DocumentStructName = DocumentStructName;
            fieldControlOldPieceCode.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode;
            fieldControlOldPieceCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldPieceCode.DocumentStructName = DocumentStructName;
            fieldControlNewPieceCode.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode;
            fieldControlNewPieceCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlNewPieceCode.DocumentStructName = DocumentStructName;
            fieldControlOldControleCode.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode;
            fieldControlOldControleCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldControleCode.DocumentStructName = DocumentStructName;
            fieldControlOldTableCode.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode;
            fieldControlOldTableCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldTableCode.DocumentStructName = DocumentStructName;
            // Adding a field means adding a block here and matching entries in
            // ControlCollectionChangeValues, ControlCollectionInit, ControlCollectionValidate,
            // doLocalize, GetFieldControl and InitializeComponent. Any step that lacks the entry
            // will skip that field.
            fieldControlNewCodeTable.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable;
            fieldControlNewCodeTable.DocumentTypeMode = DocumentTypeMode;
            fieldControlNewCodeTable.DocumentStructName = DocumentStructName;
            // The base call comes last, after every field control has its value and mode.
            base.ControlCollectionSetValues(Row);
        }

		#endregion
		
        /// <summary>
        /// Names are matched exactly and case-sensitively against the bare field names, without the
        /// "fieldControl" prefix. An unknown or null name returns null, so callers must check the
        /// result.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            // The lookup reads the typed fields, not FieldControls, so it still answers before
            // ControlCollectionInit and after doControlCollectionClear. After a clear, it returns
            // a control that has already been disposed.
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;
            switch (fieldName)
            {
                // These keys are literals, while FieldControls is keyed by each business field's
                // Name at run time. Both lookups find the same control only while those Names
                // equal these strings. For example, GetFieldControl("createdByRef") returns null
                // because of the lower-case first letter.
                case "CreatedByRef":
                    result = this.fieldControlCreatedByRef;
                    break;
                case "CreatedDT":
                    result = this.fieldControlCreatedDT;
                    break;
                case "NewControleCode":
                    result = this.fieldControlNewControleCode;
                    break;
                case "PreviouseTable":
                    result = this.fieldControlPreviouseTable;
                    break;
                case "TheComment":
                    result = this.fieldControlTheComment;
                    break;
                case "OldPieceCode":
                    result = this.fieldControlOldPieceCode;
                    break;
                case "NewPieceCode":
                    result = this.fieldControlNewPieceCode;
                    break;
                case "OldControleCode":
                    result = this.fieldControlOldControleCode;
                    break;
                case "OldTableCode":
                    result = this.fieldControlOldTableCode;
                    break;
                case "NewCodeTable":
                    result = this.fieldControlNewCodeTable;
                    break;
            }
            return result;
        }

        #region METHOD >> ControlCollectionChangeValues
        /// <summary>
        /// Rebinds the existing controls to another row of the same type. Unlike
        /// ControlCollectionSetValues, it passes the row itself along with each field and leaves
        /// DocumentTypeMode and DocumentStructName on the controls untouched. A null Row or a row
        /// of another type fails here in the same way as there.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Each control is rebound to the matching field of the new row, cast the same way as
            // in ControlCollectionSetValues.
            fieldControlCreatedByRef.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_CreatedByRef, Row);
            fieldControlCreatedDT.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_CreatedDT, Row);
            fieldControlNewControleCode.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_NewControleCode, Row);
            fieldControlPreviouseTable.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_PreviouseTable, Row);
            fieldControlTheComment.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_TheComment, Row);
            fieldControlOldPieceCode.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_OldPieceCode, Row);
            fieldControlNewPieceCode.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_NewPieceCode, Row);
            fieldControlOldControleCode.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_OldControleCode, Row);
            fieldControlOldTableCode.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_OldTableCode, Row);
            fieldControlNewCodeTable.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV) Row).FIELD_NewCodeTable, Row);
            // As in ControlCollectionSetValues, the base call comes after all ten controls have
            // been rebound.
            base.ControlCollectionChangeValues(Row);
        }

		#endregion
		#region METHOD >> ControlCollectionInit
		/// <summary>
		/// Like the other methods, this relies on Row being a RALDEVIK_TABLE_PREV. Every field
		/// follows the same steps: load tooltips, set parent, ControlInit, hook events, register in
		/// FieldControls by field Name, then subscribe to the document control if there is one.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// set controls datasources and initialization
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVRowControl_RO));
			// Both tooltip strings are reused for every field and are overwritten before each
			// ControlInit.
			string captionToolTip = string.Empty;
			string editToolTip = string.Empty;
            
			//
            // "{FIELD_CreatedByRef.Name}" || "fieldControlCreatedByRef"
			//
            captionToolTip = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
            // ResourceManager.GetString returns null for a missing key, and that null goes to
            // ControlInit unchanged. The lookup uses the UI culture of the current thread.
            editToolTip = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");

            // ParentControl is set before ControlInit, so the control knows its owner during
            // initialization.
            fieldControlCreatedByRef.ParentControl = this;
            // ControlInit gets, in order, the GUI manager, the row, its field, a constant true,
            // Manager, the field's AllowDBNull and Caption, the shared toolTip1 and the two
            // tooltip texts. All ten controls share that single toolTip1.
            fieldControlCreatedByRef.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			// The same two handlers are attached to every control, so one change handler and one
			// error handler serve the whole row.
			fieldControlCreatedByRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedByRef.OnSetError +=new EventHandler(fieldControl_OnSetError);
            // FieldControls is keyed by the business field's Name, not by the control's Name.
            // doControlCollectionClear walks and empties this collection, so every control that
            // needs cleanup must be added here.
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
            // Subscription happens only when a document control was supplied. That object must
            // implement IObjectUISubscriber, or the cast throws.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedByRef, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef);
			//
            // "{FIELD_CreatedDT.Name}" || "fieldControlCreatedDT"
			//
            captionToolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            // Resource keys are the control's designer Name plus .FieldCaptionToolTip or
            // .FieldEditToolTip. Renaming a control without renaming its resource entries leaves
            // its tooltip texts null.
            editToolTip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");

            fieldControlCreatedDT.ParentControl = this;
            fieldControlCreatedDT.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCreatedDT.OnSetError +=new EventHandler(fieldControl_OnSetError);
            // Running ControlCollectionInit a second time without doControlCollectionClear in
            // between would add the same Names to FieldControls again and attach the handlers a
            // second time.
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedDT, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT);
			//
            // "{FIELD_NewControleCode.Name}" || "fieldControlNewControleCode"
			//
            captionToolTip = resources.GetString("fieldControlNewControleCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlNewControleCode.FieldEditToolTip");

            fieldControlNewControleCode.ParentControl = this;
            fieldControlNewControleCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			fieldControlNewControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewControleCode.OnSetError +=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode.Name, fieldControlNewControleCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNewControleCode, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode);
			//
            // "{FIELD_PreviouseTable.Name}" || "fieldControlPreviouseTable"
			//
            captionToolTip = resources.GetString("fieldControlPreviouseTable.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlPreviouseTable.FieldEditToolTip");

            fieldControlPreviouseTable.ParentControl = this;
            fieldControlPreviouseTable.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			fieldControlPreviouseTable.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlPreviouseTable.OnSetError +=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable.Name, fieldControlPreviouseTable);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlPreviouseTable, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable);
			// This comes after ControlInit, so the link to the earlier table stays read-only
			// whatever ControlInit or the designer set.
			fieldControlPreviouseTable.IsFieldReadOnly = true;
			//
            // "{FIELD_TheComment.Name}" || "fieldControlTheComment"
			//
            captionToolTip = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlTheComment.FieldEditToolTip");

            fieldControlTheComment.ParentControl = this;
            fieldControlTheComment.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_TheComment, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_TheComment.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_TheComment.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheComment.OnSetError +=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_TheComment.Name, fieldControlTheComment);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheComment, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_TheComment);
			//
            // "{FIELD_OldPieceCode.Name}" || "fieldControlOldPieceCode"
			//
            captionToolTip = resources.GetString("fieldControlOldPieceCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlOldPieceCode.FieldEditToolTip");

            fieldControlOldPieceCode.ParentControl = this;
            fieldControlOldPieceCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			fieldControlOldPieceCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldPieceCode.OnSetError +=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode.Name, fieldControlOldPieceCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldPieceCode, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode);
			//
            // "{FIELD_NewPieceCode.Name}" || "fieldControlNewPieceCode"
			//
            captionToolTip = resources.GetString("fieldControlNewPieceCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlNewPieceCode.FieldEditToolTip");

            fieldControlNewPieceCode.ParentControl = this;
            fieldControlNewPieceCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			fieldControlNewPieceCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewPieceCode.OnSetError +=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode.Name, fieldControlNewPieceCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNewPieceCode, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode);
			//
            // "{FIELD_OldControleCode.Name}" || "fieldControlOldControleCode"
			//
            captionToolTip = resources.GetString("fieldControlOldControleCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlOldControleCode.FieldEditToolTip");

            fieldControlOldControleCode.ParentControl = this;
            fieldControlOldControleCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			fieldControlOldControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldControleCode.OnSetError +=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode.Name, fieldControlOldControleCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldControleCode, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode);
			//
            // "{FIELD_OldTableCode.Name}" || "fieldControlOldTableCode"
			//
            captionToolTip = resources.GetString("fieldControlOldTableCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlOldTableCode.FieldEditToolTip");

            fieldControlOldTableCode.ParentControl = this;
            fieldControlOldTableCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			fieldControlOldTableCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOldTableCode.OnSetError +=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode.Name, fieldControlOldTableCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldTableCode, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode);
			//
            // "{FIELD_NewCodeTable.Name}" || "fieldControlNewCodeTable"
			//
            captionToolTip = resources.GetString("fieldControlNewCodeTable.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlNewCodeTable.FieldEditToolTip");

            fieldControlNewCodeTable.ParentControl = this;
            fieldControlNewCodeTable.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable.Caption, this.toolTip1, captionToolTip, editToolTip); ;
			fieldControlNewCodeTable.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlNewCodeTable.OnSetError +=new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable.Name, fieldControlNewCodeTable);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNewCodeTable, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable);

			// The base call comes after all ten controls are registered, so it sees a full
			// FieldControls collection.
			base.ControlCollectionInit();
		}
		#endregion
		#region METHOD ControlCollectionClear
		/// <summary>
		/// Each control is detached from OnDataChanged, removed from the main panel and disposed,
		/// and then the collection is emptied. If any step throws, the method returns false, and
		/// the entries not yet handled stay in FieldControls.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Stays true unless the catch runs, so the return value says whether the whole loop
			// and the final Clear finished without an exception.
			bool result = true;
			try
			{
			// FieldControls itself is not modified inside the loop, which lets the foreach run
			// while controls leave the panel. Clear waits until the loop is done.
			foreach(DictionaryEntry entry in FieldControls)
			{
				// Each value must derive from FieldControlBase. An entry of another type throws
				// InvalidCastException, which the catch turns into false.
				FieldControlBase field = (FieldControlBase)entry.Value;
				// A new delegate for the same method and target is equal to the one added in
				// ControlCollectionInit, so this removal detaches that handler.
				field.OnDataChanged  -= new FieldEventHandler(ctl_OnDataChanged);
				// Removal comes before Dispose, so the panel stops listing the control before it
				// is disposed. Remove does nothing if the control is not on this panel.
				this.PRIVONEXRowPanelMain.Controls.Remove(field);
				field.Dispose();
			}
			FieldControls.Clear();
			}
			catch
			{ result  = false; } 
			return result;
		}
		#endregion

		#region ControlCollectionValidate
		protected override bool ControlCollectionValidate()
		{
			// With all ten controls valid the result stays true; any false from a control makes
			// the method return false.
			bool result = true;
            // The && stops at the first field that fails, so later fields are not validated in
            // that pass. AfterControlCollectionValidate still runs either way.
            result = result && fieldControlCreatedByRef.ValidateFieldValue();
            result = result && fieldControlCreatedDT.ValidateFieldValue();
            result = result && fieldControlNewControleCode.ValidateFieldValue();
            result = result && fieldControlPreviouseTable.ValidateFieldValue();
            result = result && fieldControlTheComment.ValidateFieldValue();
            result = result && fieldControlOldPieceCode.ValidateFieldValue();
            result = result && fieldControlNewPieceCode.ValidateFieldValue();
            result = result && fieldControlOldControleCode.ValidateFieldValue();
            result = result && fieldControlOldTableCode.ValidateFieldValue();
            result = result && fieldControlNewCodeTable.ValidateFieldValue();
			// Nothing done in this call changes the value returned below.
			AfterControlCollectionValidate();
			return result;
		}
		#endregion

		/// <summary>
		/// Hooked to the panel's Enter event in InitializeComponent. Focus moving into any field on
		/// the panel raises Enter on the panel, and this handler then reports the whole row
		/// control, not the field, as the active IRowControl item.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// In the designer, entering the panel must not raise item selection.
			if (DesignMode)
				return;
			Rise_OnItemSelect( new ActiveItemArgument (ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

        /// <summary>
        /// Hands the base class the panel that holds all field controls. doControlCollectionClear
        /// uses the same panel field directly.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                return this.PRIVONEXRowPanelMain;
            }
        }

        #region METHOD >> doLocalize
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first. Interface text is then applied only when the
            // parameters ask for it. The constructor passes true in the third position of
            // LocalizeParameters.
            base.doLocalize(localizeParameters);
            //
            if (localizeParameters.LocalizeInterface)
            {
                //
                System.ComponentModel.ComponentResourceManager resources = 
                    new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVRowControl_RO));
                //
                
                if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                
                // The null checks let doLocalize run safely even when it is called before
                // InitializeComponent has created the controls.
                if (fieldControlCreatedByRef != null)
                {
                    
                    // One ComponentResourceManager for this type is created per doLocalize call
                    // and given to every control as its InterfaceResourceSet before that control
                    // localizes itself. All ten controls therefore read their text from this
                    // class's resources.
                    fieldControlCreatedByRef.InterfaceResourceSet = resources;
                    fieldControlCreatedByRef.Localize(localizeParameters);
                    
                }
                
                if (fieldControlCreatedDT != null)
                {
                    
                    fieldControlCreatedDT.InterfaceResourceSet = resources;
                    fieldControlCreatedDT.Localize(localizeParameters);
                    
                }
                
                if (fieldControlNewControleCode != null)
                {
                    
                    fieldControlNewControleCode.InterfaceResourceSet = resources;
                    fieldControlNewControleCode.Localize(localizeParameters);
                    
                }
                
                if (fieldControlPreviouseTable != null)
                {
                    
                    fieldControlPreviouseTable.InterfaceResourceSet = resources;
                    fieldControlPreviouseTable.Localize(localizeParameters);
                    
                }
                
                if (fieldControlTheComment != null)
                {
                    
                    fieldControlTheComment.InterfaceResourceSet = resources;
                    fieldControlTheComment.Localize(localizeParameters);
                    
                }
                
                if (fieldControlOldPieceCode != null)
                {
                    
                    fieldControlOldPieceCode.InterfaceResourceSet = resources;
                    fieldControlOldPieceCode.Localize(localizeParameters);
                    
                }
                
                if (fieldControlNewPieceCode != null)
                {
                    
                    fieldControlNewPieceCode.InterfaceResourceSet = resources;
                    fieldControlNewPieceCode.Localize(localizeParameters);
                    
                }
                
                if (fieldControlOldControleCode != null)
                {
                    
                    fieldControlOldControleCode.InterfaceResourceSet = resources;
                    fieldControlOldControleCode.Localize(localizeParameters);
                    
                }
                
                if (fieldControlOldTableCode != null)
                {
                    
                    fieldControlOldTableCode.InterfaceResourceSet = resources;
                    fieldControlOldTableCode.Localize(localizeParameters);
                    
                }
                
                if (fieldControlNewCodeTable != null)
                {
                    
                    fieldControlNewCodeTable.InterfaceResourceSet = resources;
                    // The last control gets the same treatment. A field left out of this method
                    // keeps whatever text it had before the call.
                    fieldControlNewCodeTable.Localize(localizeParameters);
                    
                }
                
            }
        }
        #endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here; base.Dispose always runs.
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Designer generated code
		/// <summary>
		/// Fields are stacked at x 20 with a 50-pixel step in y: 20, 70, ... 470, so the last one
		/// ends at 520. The panel is 279 high inside a 320-high control, so AutoScroll is what
		/// makes the lower fields reachable. Every TabIndex is 0, so tab order falls back to the
		/// order in which controls were added to the panel.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVRowControl_RO));
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlNewControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlPreviouseTable = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlOldPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNewPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlOldTableCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNewCodeTable = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRow
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPreviouseTable);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlTheComment);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldPieceCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewPieceCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldTableCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewCodeTable);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.PRIVONEXRowPanelMain.TabIndex = 4;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCreatedByRef
			// 
            this.fieldControlCreatedByRef.AllowNull = true;
            this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByRef.IsFieldReadOnly = false;
            this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
			this.fieldControlCreatedByRef.Row = null;
            this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByRef.TabIndex = 0;
			this.fieldControlCreatedByRef.Value = null;
			// 
			// fieldControlCreatedDT
			// 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
			this.fieldControlCreatedDT.Value = null;
			// 
			// fieldControlNewControleCode
			// 
            this.fieldControlNewControleCode.AllowNull = true;
            this.fieldControlNewControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0LrQvtC90YLRgNC+0LvRjyAo0LXRgdC70Lgg0LjQt9C80LXQvdGP0LvRgdGPKQ==");
            this.fieldControlNewControleCode.IsFieldReadOnly = false;
            this.fieldControlNewControleCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlNewControleCode.Name = "fieldControlNewControleCode";
			this.fieldControlNewControleCode.Row = null;
            this.fieldControlNewControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewControleCode.TabIndex = 0;
			this.fieldControlNewControleCode.Value = null;
			// 
			// fieldControlPreviouseTable
			// 
            this.fieldControlPreviouseTable.AllowNull = true;
            this.fieldControlPreviouseTable.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0YLQsNCx0LvQuNGG0LA=");
            this.fieldControlPreviouseTable.IsFieldReadOnly = false;
            this.fieldControlPreviouseTable.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPreviouseTable.Name = "fieldControlPreviouseTable";
			this.fieldControlPreviouseTable.Row = null;
            this.fieldControlPreviouseTable.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPreviouseTable.TabIndex = 0;
			this.fieldControlPreviouseTable.Value = null;
			// 
			// fieldControlTheComment
			// 
            this.fieldControlTheComment.AllowNull = true;
            this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            this.fieldControlTheComment.IsFieldReadOnly = false;
            this.fieldControlTheComment.Location = new System.Drawing.Point(20, 220);
            this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
            this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheComment.TabIndex = 0;
			this.fieldControlTheComment.Value = null;
			// 
			// fieldControlOldPieceCode
			// 
            this.fieldControlOldPieceCode.AllowNull = true;
            this.fieldControlOldPieceCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRh9Cw0YHRgtC4");
            this.fieldControlOldPieceCode.IsFieldReadOnly = false;
            this.fieldControlOldPieceCode.Location = new System.Drawing.Point(20, 270);
            this.fieldControlOldPieceCode.Name = "fieldControlOldPieceCode";
			this.fieldControlOldPieceCode.Row = null;
            this.fieldControlOldPieceCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldPieceCode.TabIndex = 0;
			this.fieldControlOldPieceCode.Value = null;
			// 
			// fieldControlNewPieceCode
			// 
            this.fieldControlNewPieceCode.AllowNull = true;
            this.fieldControlNewPieceCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0YfQsNGB0YLQuA==");
            this.fieldControlNewPieceCode.IsFieldReadOnly = false;
            this.fieldControlNewPieceCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlNewPieceCode.Name = "fieldControlNewPieceCode";
			this.fieldControlNewPieceCode.Row = null;
            this.fieldControlNewPieceCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewPieceCode.TabIndex = 0;
			this.fieldControlNewPieceCode.Value = null;
			// 
			// fieldControlOldControleCode
			// 
            this.fieldControlOldControleCode.AllowNull = true;
            this.fieldControlOldControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
            this.fieldControlOldControleCode.IsFieldReadOnly = false;
            this.fieldControlOldControleCode.Location = new System.Drawing.Point(20, 370);
            this.fieldControlOldControleCode.Name = "fieldControlOldControleCode";
			this.fieldControlOldControleCode.Row = null;
            this.fieldControlOldControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldControleCode.TabIndex = 0;
			this.fieldControlOldControleCode.Value = null;
			// 
			// fieldControlOldTableCode
			// 
            this.fieldControlOldTableCode.AllowNull = true;
            this.fieldControlOldTableCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRgtCw0LHQu9C40YbRiw==");
            this.fieldControlOldTableCode.IsFieldReadOnly = false;
            this.fieldControlOldTableCode.Location = new System.Drawing.Point(20, 420);
            this.fieldControlOldTableCode.Name = "fieldControlOldTableCode";
			this.fieldControlOldTableCode.Row = null;
            this.fieldControlOldTableCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldTableCode.TabIndex = 0;
			this.fieldControlOldTableCode.Value = null;
			// 
			// fieldControlNewCodeTable
			// 
            this.fieldControlNewCodeTable.AllowNull = true;
            this.fieldControlNewCodeTable.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0YLQsNCx0LvQuNGG0Ys=");
            this.fieldControlNewCodeTable.IsFieldReadOnly = false;
            this.fieldControlNewCodeTable.Location = new System.Drawing.Point(20, 470);
            this.fieldControlNewCodeTable.Name = "fieldControlNewCodeTable";
			this.fieldControlNewCodeTable.Row = null;
            this.fieldControlNewCodeTable.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewCodeTable.TabIndex = 0;
			this.fieldControlNewCodeTable.Value = null;
			// 
			// RALDEVIK_TABLE_PREVRowControl_RO
			//
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_TABLE_PREVRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

		#endregion
	}
}
