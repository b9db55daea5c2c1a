/*
 * Provides a Windows Forms editor for a single PRIVONEX_DTABLES row. It puts six field controls on
 * one docked panel and overrides the hooks of PieceRowControlBase to bind them to the row's
 * fields. The constructor builds the controls and localizes them. Init then chooses a layout
 * helper before handing off to the base class. The per-field overrides (set values, change values,
 * init, validate, localize) each walk the same six controls in the same order and finish by
 * calling the base implementation. The shared state is the six control fields, the FieldControls
 * dictionary filled during init and emptied by doControlCollectionClear, and layoutHelper_, which
 * the two properties-file name overrides read.
 */
#pragma warning disable 1591
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public class PRIVONEX_DTABLESRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
    {
        /// <summary>
        /// Hosts all six field controls and is returned by PanelMain. It is docked to fill the
        /// 734x320 control with AutoScroll on, and the field controls are stacked at x=20 in
        /// 50-pixel steps from y=20 down to y=270, each 450x50. doControlCollectionClear removes
        /// the controls from this panel's Controls collection.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// These six public controls are created in InitializeComponent with the GUI object
        /// manager. Two are row-reference controls (CreatedByRef, PreviouseTable), one is a
        /// date-time control, two are string controls and one is a memo control.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControleCode;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlPreviouseTable;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldPieceCode;

        /// <summary>
        /// Chains to the manager constructor with null, so the check after InitializeComponent
        /// returns early and this path never localizes.
        /// </summary>
        public PRIVONEX_DTABLESRowControl() : this(null) { }
        /// <summary>
        /// Holds whatever setPropertiesPrefix last stored, starting as an empty string; no member
        /// in this class reads it back.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;
		/// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		

		/// Class constructor
		public PRIVONEX_DTABLESRowControl(IGUIObjectManager manager) : base(manager)
		{
			// 
			// Required for Windows.Forms Class Composition Designer support
			// 
			InitializeComponent();

            // In the designer, or without a manager, the control keeps its designer captions and
            // skips localization.
            if (DesignMode || manager == null) return;
            // Localizes against the current application culture; the three boolean flags are
            // passed as they stand to LocalizeParameters.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true,false));
		}

        /// <summary>
        /// Builds the layout helper for the "PRIVONEX_DTABLES" row layout with an empty second key,
        /// then defers to the base Init. For a new row (rowToEdit null), the language and layouts
        /// path come from the parent collection's document, so parentRowCollection must be non-null
        /// in that case. For an existing row they come from the row itself.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_DTABLES", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PRIVONEX_DTABLES", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // Runs only after layoutHelper_ is assigned, so anything base.Init does through
            // propertiesFileName or propertiesFullFileName already has a helper to read.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

		/// <summary>
		/// Only stores the prefix in prop_extra_prefix; it changes nothing else in this control.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
            prop_extra_prefix = prefix;
		}	

        /// <summary>
        /// Forwards to the layout helper built in Init, so it gives a file name only once Init has
        /// assigned layoutHelper_.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Returns the helper's FileName, the full-path counterpart of propertiesFileName, with the
        /// same dependency on Init.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Pushes each field of the row into its control, then copies this control's
        /// DocumentTypeMode and DocumentStructName onto that control. The "as" cast yields null for
        /// a row of any other type, and the following member access then throws
        /// NullReferenceException. Row must therefore be a PRIVONEX_DTABLES.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlCreatedByRef.FieldValue = (Row as PRIVONEX_DTABLES).FIELD_CreatedByRef;
            fieldControlCreatedByRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedByRef.DocumentStructName = DocumentStructName;
            fieldControlCreatedDT.FieldValue = (Row as PRIVONEX_DTABLES).FIELD_CreatedDT;
            fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedDT.DocumentStructName = DocumentStructName;
            fieldControlControleCode.FieldValue = (Row as PRIVONEX_DTABLES).FIELD_ControleCode;
            fieldControlControleCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlControleCode.DocumentStructName = DocumentStructName;
            fieldControlPreviouseTable.FieldValue = (Row as PRIVONEX_DTABLES).FIELD_PreviouseTable;
            fieldControlPreviouseTable.DocumentTypeMode = DocumentTypeMode;
            fieldControlPreviouseTable.DocumentStructName = DocumentStructName;
            fieldControlTheComment.FieldValue = (Row as PRIVONEX_DTABLES).FIELD_TheComment;
            fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheComment.DocumentStructName = DocumentStructName;
            fieldControlOldPieceCode.FieldValue = (Row as PRIVONEX_DTABLES).FIELD_OldPieceCode;
            fieldControlOldPieceCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlOldPieceCode.DocumentStructName = DocumentStructName;
            // Runs after all six controls have their values, so the base step sees a fully
            // populated control set.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a field name to its control with an exact, case-sensitive match and returns null
        /// for any other name. For example, "TheComment" returns fieldControlTheComment, while
        /// "thecomment" or "Comment" returns null. It reads the six fields directly rather than the
        /// FieldControls dictionary.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl resFieldControl = null;
            switch(fieldName)
            {
                case "CreatedByRef":
                    resFieldControl = fieldControlCreatedByRef;
                    break;
                case "CreatedDT":
                    resFieldControl = fieldControlCreatedDT;
                    break;
                case "ControleCode":
                    resFieldControl = fieldControlControleCode;
                    break;
                case "PreviouseTable":
                    resFieldControl = fieldControlPreviouseTable;
                    break;
                case "TheComment":
                    resFieldControl = fieldControlTheComment;
                    break;
                case "OldPieceCode":
                    resFieldControl = fieldControlOldPieceCode;
                    break;
            }
            return resFieldControl;
        }

        /// <summary>
        /// Hands each control its field together with the whole row through ChangeField, in the
        /// same order as ControlCollectionSetValues. The same "as"-cast rule applies, so a row of
        /// another type throws NullReferenceException.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlCreatedByRef.ChangeField((Row as PRIVONEX_DTABLES).FIELD_CreatedByRef, Row);
            fieldControlCreatedDT.ChangeField((Row as PRIVONEX_DTABLES).FIELD_CreatedDT, Row);
            fieldControlControleCode.ChangeField((Row as PRIVONEX_DTABLES).FIELD_ControleCode, Row);
            fieldControlPreviouseTable.ChangeField((Row as PRIVONEX_DTABLES).FIELD_PreviouseTable, Row);
            fieldControlTheComment.ChangeField((Row as PRIVONEX_DTABLES).FIELD_TheComment, Row);
            fieldControlOldPieceCode.ChangeField((Row as PRIVONEX_DTABLES).FIELD_OldPieceCode, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Each field is initialized in the same fixed order: it reads the tooltips, resets the XML
        /// value, sets the parent, runs ControlInit from the field's own nullability and caption,
        /// wires the events, registers the control by field name, and subscribes it to the
        /// document. Row must already be a PRIVONEX_DTABLES, because the direct casts throw
        /// InvalidCastException for any other type.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            
            // Reads the tooltip strings from this type's resources. ResourceManager.GetString
            // returns null for a missing key, and that null is then passed on to ControlInit
            // unchanged.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DTABLESRowControl));
            // These two locals are reused for each field and overwritten before that field's
            // ControlInit, so each control receives only its own tooltips.
            string toolTipCaption = string.Empty;
            string toolTipEdit = string.Empty;
            string message = string.Empty;
            // 
            // fieldControlCreatedByRef
            // 
            toolTipCaption = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");

            // Clears the XML value before ControlInit so the control starts from the row's field
            // rather than from earlier XML content.
            fieldControlCreatedByRef.XmlValue = "";
            fieldControlCreatedByRef.ParentControl = this;
            fieldControlCreatedByRef.ControlInit(GUIManager, Row, ((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef, ReadOnly, Manager, ((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef.AllowDBNull, ((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
            this.fieldControlCreatedByRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCreatedByRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // Keys the control by the field's Name, not by the control's name. IDictionary.Add
            // throws ArgumentException on a key already present, so FieldControls must be emptied,
            // as doControlCollectionClear does, before this init runs again.
            this.FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
            // Subscribes the control to the document only when a document control exists. The cast
            // requires documentControl_ to implement IObjectUISubscriber, otherwise it throws
            // InvalidCastException.
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedByRef, ((PRIVONEX_DTABLES)Row).FIELD_CreatedByRef);
            // 
            // fieldControlCreatedDT
            // 
            toolTipCaption = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");

            fieldControlCreatedDT.XmlValue = "";
            fieldControlCreatedDT.ParentControl = this;
            fieldControlCreatedDT.ControlInit(GUIManager, Row, ((PRIVONEX_DTABLES)Row).FIELD_CreatedDT, ReadOnly, Manager, ((PRIVONEX_DTABLES)Row).FIELD_CreatedDT.AllowDBNull, ((PRIVONEX_DTABLES)Row).FIELD_CreatedDT.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
            this.fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCreatedDT.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedDT, ((PRIVONEX_DTABLES)Row).FIELD_CreatedDT);
            // 
            // fieldControlControleCode
            // 
            toolTipCaption = resources.GetString("fieldControlControleCode.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlControleCode.FieldEditToolTip");

            fieldControlControleCode.XmlValue = "";
            fieldControlControleCode.ParentControl = this;
            fieldControlControleCode.ControlInit(GUIManager, Row, ((PRIVONEX_DTABLES)Row).FIELD_ControleCode, ReadOnly, Manager, ((PRIVONEX_DTABLES)Row).FIELD_ControleCode.AllowDBNull, ((PRIVONEX_DTABLES)Row).FIELD_ControleCode.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
            this.fieldControlControleCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlControleCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_ControleCode.Name, fieldControlControleCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlControleCode, ((PRIVONEX_DTABLES)Row).FIELD_ControleCode);
            // 
            // fieldControlPreviouseTable
            // 
            toolTipCaption = resources.GetString("fieldControlPreviouseTable.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlPreviouseTable.FieldEditToolTip");

            fieldControlPreviouseTable.XmlValue = "";
            fieldControlPreviouseTable.ParentControl = this;
            fieldControlPreviouseTable.ControlInit(GUIManager, Row, ((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable, ReadOnly, Manager, ((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable.AllowDBNull, ((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
            this.fieldControlPreviouseTable.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlPreviouseTable.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable.Name, fieldControlPreviouseTable);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlPreviouseTable, ((PRIVONEX_DTABLES)Row).FIELD_PreviouseTable);
            // 
            // fieldControlTheComment
            // 
            toolTipCaption = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlTheComment.FieldEditToolTip");

            fieldControlTheComment.XmlValue = "";
            fieldControlTheComment.ParentControl = this;
            fieldControlTheComment.ControlInit(GUIManager, Row, ((PRIVONEX_DTABLES)Row).FIELD_TheComment, ReadOnly, Manager, ((PRIVONEX_DTABLES)Row).FIELD_TheComment.AllowDBNull, ((PRIVONEX_DTABLES)Row).FIELD_TheComment.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
            this.fieldControlTheComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTheComment.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_TheComment.Name, fieldControlTheComment);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheComment, ((PRIVONEX_DTABLES)Row).FIELD_TheComment);
            // 
            // fieldControlOldPieceCode
            // 
            toolTipCaption = resources.GetString("fieldControlOldPieceCode.FieldCaptionToolTip");
            toolTipEdit = resources.GetString("fieldControlOldPieceCode.FieldEditToolTip");

            fieldControlOldPieceCode.XmlValue = "";
            fieldControlOldPieceCode.ParentControl = this;
            fieldControlOldPieceCode.ControlInit(GUIManager, Row, ((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode, ReadOnly, Manager, ((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode.AllowDBNull, ((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode.Caption, this.toolTip1, toolTipCaption, toolTipEdit);
            this.fieldControlOldPieceCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlOldPieceCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode.Name, fieldControlOldPieceCode);
            if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldPieceCode, ((PRIVONEX_DTABLES)Row).FIELD_OldPieceCode);
            // Called only after all six controls are initialized and registered in FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Detaches OnDataChanged from every registered control, removes it from the panel and
        /// disposes it, then empties the dictionary. Clear runs after the loop because changing the
        /// dictionary while enumerating it would invalidate the enumerator.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry pair in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)pair.Value;
                    fieldControl.OnDataChanged -= ctl_OnDataChanged;
                    PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                FieldControls.Clear();
            }
            catch

            {
                // Any exception is swallowed and reported only as false. Controls handled before
                // the failure are already removed and disposed, and FieldControls is not cleared.
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Combines the six results with short-circuit &amp;&amp;, so once one control fails the
        /// later controls are not validated. For example, if CreatedDT fails, ControleCode,
        /// PreviouseTable, TheComment and OldPieceCode are skipped and the result is false.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            result = result && fieldControlCreatedByRef.ValidateFieldValue();
            result = result && fieldControlCreatedDT.ValidateFieldValue();
            result = result && fieldControlControleCode.ValidateFieldValue();
            result = result && fieldControlPreviouseTable.ValidateFieldValue();
            result = result && fieldControlTheComment.ValidateFieldValue();
            result = result && fieldControlOldPieceCode.ValidateFieldValue();
            // Runs on every call, whether validation passed or failed.
            AfterControlCollectionValidate();            
            return result;
        }

        /// Sets current control when any components inside it has entered
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // When focus enters the panel (wired in InitializeComponent), raises item selection
            // with this control as an IRowControl, except in the designer.
            if (DesignMode)
                return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        } 		

		#region Load/Create details from/to layout

        /// <summary>
        /// Gives the base class the panel that holds the field controls.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return this.PRIVONEXRowPanelMain;
            }
        }

		#endregion Load/Create details from/to layout.


        /// <summary>
        /// Lets the base localize first, then loads this type's resources once and shares them with
        /// every field control. SummaryTemplate is set only when a row is attached. Each control
        /// receives the resource set before its own Localize call, and the null checks let this run
        /// even when a control field is not assigned.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);            
            System.ComponentModel.ComponentResourceManager documentResources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_DTABLESRowControl));

            //работаем с шаблоном локализации документа.
            if (Row != null)
                Row.SummaryTemplate = documentResources.GetString("SummaryTemplate");

            if (fieldControlCreatedByRef != null)
            {
                fieldControlCreatedByRef.InterfaceResourceSet = documentResources;
                fieldControlCreatedByRef.Localize(localizeParameters);
            }
            if (fieldControlCreatedDT != null)
            {
                fieldControlCreatedDT.InterfaceResourceSet = documentResources;
                fieldControlCreatedDT.Localize(localizeParameters);
            }
            if (fieldControlControleCode != null)
            {
                fieldControlControleCode.InterfaceResourceSet = documentResources;
                fieldControlControleCode.Localize(localizeParameters);
            }
            if (fieldControlPreviouseTable != null)
            {
                fieldControlPreviouseTable.InterfaceResourceSet = documentResources;
                fieldControlPreviouseTable.Localize(localizeParameters);
            }
            if (fieldControlTheComment != null)
            {
                fieldControlTheComment.InterfaceResourceSet = documentResources;
                fieldControlTheComment.Localize(localizeParameters);
            }
            if (fieldControlOldPieceCode != null)
            {
                fieldControlOldPieceCode.InterfaceResourceSet = documentResources;
                fieldControlOldPieceCode.Localize(localizeParameters);
            }
        }

		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only when disposing is true; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent()
		{
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlPreviouseTable = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlOldPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPreviouseTable);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlTheComment);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldPieceCode);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.PRIVONEXRowPanelMain.TabIndex = 0;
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
            this.fieldControlCreatedByRef.TabIndex = 1;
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
            this.fieldControlCreatedDT.TabIndex = 1;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlControleCode
            // 
            this.fieldControlControleCode.AllowNull = true;
            this.fieldControlControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70Y8=");
            this.fieldControlControleCode.IsFieldReadOnly = false;
            this.fieldControlControleCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlControleCode.Name = "fieldControlControleCode";
            this.fieldControlControleCode.Row = null;
            this.fieldControlControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControleCode.TabIndex = 1;
            this.fieldControlControleCode.Value = null;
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
            this.fieldControlPreviouseTable.TabIndex = 1;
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
            this.fieldControlTheComment.TabIndex = 1;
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
            this.fieldControlOldPieceCode.TabIndex = 1;
            this.fieldControlOldPieceCode.Value = null;
            // 
            // PRIVONEX_DTABLESRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_DTABLESRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// This and the following customization hooks are left empty; code added to one runs
        /// wherever the base class invokes that hook.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {

        }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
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


    }
}
