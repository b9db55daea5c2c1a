/*
 * Presents one RALDEVIK_PIECE row for editing through six field controls (Name, Code, Note,
 * IsActive, Sequence, ExcelSheet) on a scrolling panel. Construction sets the mode "EDIT" and the
 * struct name, builds the controls, and localizes them only when a manager is supplied. Init then
 * creates a LayoutHelper, from the row or, when the row is null, from the parent collection's
 * document, and only after that calls the base Init, so the properties-file getters work only once
 * Init has run. The ControlCollection overrides bind, refill, rebind, validate and tear down the
 * six controls, always in the same field order. The SetValues, ChangeValues and Init overrides
 * each end with the matching base call. Other code can reach a control by field name through
 * GetFieldControl or through the FieldControls collection that ControlCollectionInit fills.
 */
using System;
using System.ComponentModel;
using System.Collections;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.Constants;
using static BELLERIA.Common.IconManager;
using System.Drawing;
using System.Text;

using BELLERIA.GUI.Win.Objects.PRIVONEX;
using BELLERIA.Resources;
using System.Collections.Generic;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.BLL.Common.Utils;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Edit panel for one RALDEVIK_PIECE row. It holds six field controls (Name, Code, Note,
    /// IsActive, Sequence, ExcelSheet) in a single scrolling panel.
    /// </summary>
    public class RALDEVIK_PIECERowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {

        /// <summary>
        /// Hosts all six field controls and is docked to fill the row control. PanelMain exposes it
        /// to the base class, and doControlCollectionClear removes each field control from it
        /// before disposing that control.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        /// <summary>
        /// Each field control is created in InitializeComponent with the GUIObjectManager, and is
        /// only bound to the row's field later, in ControlCollectionInit.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
        /// <summary>
        /// IsActive is edited through FieldControlEnum. Its value, AllowDBNull and Caption all come
        /// from FIELD_IsActive.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        /// <summary>
        /// Sequence and ExcelSheet both use FieldControlInt, so each is bound to its own integer
        /// field of the row.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelSheet;

        /// <summary>
        /// Chains with a null manager, which disables localization in the other constructor.
        /// </summary>
        public RALDEVIK_PIECERowControl_EDIT()
          : this((IGUIObjectManager)null)
        {

        }
        /// <summary>
        /// Starts empty and is replaced only through setPropertiesPrefix. It is protected, so
        /// subclasses can read it.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Dispose disposes this container only when it is non-null, and nothing in
        /// InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of steps here matters. The base constructor runs first, then the two identity
        /// strings are set, then the controls are built, and localization comes last. If
        /// localization ran before InitializeComponent, doLocalize's null checks would skip every
        /// field control.
        /// </summary>
        public RALDEVIK_PIECERowControl_EDIT(IGUIObjectManager manager)
          : base(manager)
        {
            // Both values are set before InitializeComponent. ControlCollectionSetValues copies
            // them onto every field control.
            documentTypeMode_ = "EDIT";
            // This struct name matches the "RALDEVIK_PIECE" that Init passes to LayoutHelper and
            // the row type that every cast in this class expects.
            documentStructName_ = "RALDEVIK_PIECE";

            InitializeComponent();

            // The designer builds the control through the parameterless constructor with a null
            // manager, so localization is skipped there.
            if (!this.DesignMode && manager!=null)
            {
                // The three flags are passed as false, true, false. doLocalize only does its field
                // and SummaryTemplate work when LocalizeInterface is true.
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Every call builds a new LayoutHelper, with layout type RowControl, struct
        /// "RALDEVIK_PIECE" and mode "EDIT", which replaces any earlier one. Calling Init again
        /// therefore also changes what both properties-file getters return.
        /// </summary>
        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case.
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_PIECE", "EDIT",
                 parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);

            }
            else
            {
                // This branch takes the same arguments as the null-row branch, except that the
                // language and the layouts path come from the row itself and from its Manager's
                // SessionInfo.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_PIECE", "EDIT",
                 rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            }
            // layoutHelper_ is assigned before base.Init, and both properties-file getters read
            // it. Neither getter can be used until Init has run.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }




        /// <summary>
        /// Stores the prefix as given, with no check. A null value is accepted and replaces the
        /// empty default.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Reads layoutHelper_, which is only set in Init.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Gives a NullReferenceException if it is read before Init, because layoutHelper_
                // is still null then.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Reads the same LayoutHelper as propertiesFileName, but returns its FileName instead of
        /// the settings file name. The two getters change together whenever Init builds a new
        /// helper.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Row must be a RALDEVIK_PIECE. With the 'as' cast, any other row type gives null, and
        /// the first field access throws.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Each field goes through three steps: its value is copied from the row, then the
            // panel's own DocumentTypeMode and DocumentStructName are copied onto it. Row is cast
            // once per field, and every cast yields the same reference.
            this.fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Name;
             this.fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
             this.fieldControlName.DocumentStructName = this.DocumentStructName;
            this.fieldControlCode.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Code;
             this.fieldControlCode.DocumentTypeMode = this.DocumentTypeMode;
             this.fieldControlCode.DocumentStructName = this.DocumentStructName;
            this.fieldControlNote.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Note;
             this.fieldControlNote.DocumentTypeMode = this.DocumentTypeMode;
             this.fieldControlNote.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_IsActive;
             this.fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
             this.fieldControlIsActive.DocumentStructName = this.DocumentStructName;
            this.fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Sequence;
             this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
             this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
            this.fieldControlExcelSheet.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_ExcelSheet;
             this.fieldControlExcelSheet.DocumentTypeMode = this.DocumentTypeMode;
             this.fieldControlExcelSheet.DocumentStructName = this.DocumentStructName;
             // The base call comes after all six fields are loaded.
             base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Matches exact, case-sensitive field names. Any other name returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            // result starts as null. A null fieldName matches no case in a string switch, so it
            // also returns null here.
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;
            switch (fieldName)
            {
             // These keys are fixed literals. FieldControls, filled in ControlCollectionInit, is
             // keyed by each field's Name property, so a lookup by one of these literals finds the
             // same control in both places only when the field's Name equals that literal.
             case "Name": result = this.fieldControlName;break;
             case "Code": result = this.fieldControlCode;break;
             case "Note": result = this.fieldControlNote;break;
             case "IsActive": result = this.fieldControlIsActive;break;
             case "Sequence": result = this.fieldControlSequence;break;
             case "ExcelSheet": result = this.fieldControlExcelSheet;break;

            }

            return result;
        }

        /// <summary>
        /// Each control gets its matching row field and the row itself. As in SetValues, Row must
        /// be a RALDEVIK_PIECE.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Unlike ControlCollectionSetValues, which assigns FieldValue, this passes both the
            // field object and the row to ChangeField for each control, in the same field order.
            this.fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Name, Row);
            this.fieldControlCode.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Code, Row);
            this.fieldControlNote.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Note, Row);
            this.fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_IsActive, Row);
            this.fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Sequence, Row);
            this.fieldControlExcelSheet.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_ExcelSheet, Row);
             // The base call runs after all six controls have been given the new row's fields.
             base.ControlCollectionChangeValues(Row);
        }

        
         /// <summary>
         /// Every field goes through the same steps. It gets its tooltip text from the resource
         /// keys "&lt;control name&gt;.FieldCaptionToolTip" and ".FieldEditToolTip", then
         /// ControlInit with the field's AllowDBNull and Caption. Next it receives the shared
         /// change and error handlers and is registered in FieldControls under the field's Name.
         /// Last, it is subscribed to the document control if one exists. ResourceManager.GetString
         /// returns null for a missing key.
         /// </summary>
         protected override void ControlCollectionInit()
        {
#pragma warning disable CS0219
            // A new resource manager is created on each call, for this control's type, which is
            // the same type doLocalize and InitializeComponent use. Both tooltip texts for every
            // field are read from it.
            ComponentResourceManager resources_ = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECERowControl_EDIT));
            string strToolTip = string.Empty;
            string strCaption =string.Empty;
            string strEditToolTip =string.Empty;
            strCaption = resources_.GetString("fieldControlName.FieldCaptionToolTip");
            strEditToolTip =  resources_.GetString("fieldControlName.FieldEditToolTip");
            this.fieldControlName.ParentControl = this;
            // this.Row is cast with a hard cast here, unlike the 'as' casts in SetValues and
            // ChangeValues. A row of another type throws InvalidCastException, and a null row
            // throws NullReferenceException at the first FIELD_ access. ReadOnly and GUIManager
            // are the values Init supplied.
            this.fieldControlName.ControlInit(this.GUIManager, this.Row,((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Name, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Name.Caption, this.toolTip1, strCaption,strEditToolTip);
            // If this method runs a second time without doControlCollectionClear, each control
            // gets a second OnDataChanged subscription and a second OnSetError subscription.
            this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Name.Name, this.fieldControlName);
            // Subscription happens only when a document control was supplied to Init.
            if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlName, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Name);
            // The same five steps now repeat for Code, Note, IsActive, Sequence and ExcelSheet.
            // strCaption and strEditToolTip are overwritten before each ControlInit, so every
            // control receives only its own field's texts.
            strCaption = resources_.GetString("fieldControlCode.FieldCaptionToolTip");
            strEditToolTip =  resources_.GetString("fieldControlCode.FieldEditToolTip");
            this.fieldControlCode.ParentControl = this;
            this.fieldControlCode.ControlInit(this.GUIManager, this.Row,((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Code, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Code.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Code.Caption, this.toolTip1, strCaption,strEditToolTip);
            this.fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Code.Name, this.fieldControlCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlCode, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Code);
            strCaption = resources_.GetString("fieldControlNote.FieldCaptionToolTip");
            strEditToolTip =  resources_.GetString("fieldControlNote.FieldEditToolTip");
            this.fieldControlNote.ParentControl = this;
            this.fieldControlNote.ControlInit(this.GUIManager, this.Row,((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Note, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Note.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Note.Caption, this.toolTip1, strCaption,strEditToolTip);
            this.fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlNote.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Note.Name, this.fieldControlNote);
            if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlNote, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Note);
            strCaption = resources_.GetString("fieldControlIsActive.FieldCaptionToolTip");
            strEditToolTip =  resources_.GetString("fieldControlIsActive.FieldEditToolTip");
            this.fieldControlIsActive.ParentControl = this;
            this.fieldControlIsActive.ControlInit(this.GUIManager, this.Row,((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_IsActive, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_IsActive.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_IsActive.Caption, this.toolTip1, strCaption,strEditToolTip);
            this.fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsActive.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_IsActive.Name, this.fieldControlIsActive);
            if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlIsActive, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_IsActive);
            strCaption = resources_.GetString("fieldControlSequence.FieldCaptionToolTip");
            strEditToolTip =  resources_.GetString("fieldControlSequence.FieldEditToolTip");
            this.fieldControlSequence.ParentControl = this;
            this.fieldControlSequence.ControlInit(this.GUIManager, this.Row,((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Sequence, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Sequence.Caption, this.toolTip1, strCaption,strEditToolTip);
            this.fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlSequence.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Sequence.Name, this.fieldControlSequence);
            if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlSequence, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_Sequence);
            strCaption = resources_.GetString("fieldControlExcelSheet.FieldCaptionToolTip");
            strEditToolTip =  resources_.GetString("fieldControlExcelSheet.FieldEditToolTip");
            this.fieldControlExcelSheet.ParentControl = this;
            this.fieldControlExcelSheet.ControlInit(this.GUIManager, this.Row,((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_ExcelSheet, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_ExcelSheet.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_ExcelSheet.Caption, this.toolTip1, strCaption,strEditToolTip);
            this.fieldControlExcelSheet.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlExcelSheet.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_ExcelSheet.Name, this.fieldControlExcelSheet);
            if (documentControl_ != null) documentControl_.SubScribe_Field(this.Row, this.fieldControlExcelSheet, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)this.Row).FIELD_ExcelSheet);
            // The base call runs after all six controls are registered in FieldControls.
            base.ControlCollectionInit();

         }


         /// <summary>
         /// Clearing happens after the loop, since changing FieldControls while it is being
         /// enumerated would throw. If any step throws, the method returns false, and the controls
         /// not yet handled stay registered.
         /// </summary>
         protected override bool doControlCollectionClear()
        {
            // Stays true unless an exception reaches the catch block, which is the only place that
            // sets it to false.
            bool result = true;
            try
            {
                foreach (DictionaryEntry deControl in FieldControls)
                {
                    // The direct cast throws InvalidCastException for any value that is not a
                    // FieldControlBase, and the catch then turns that into a false result.
                    BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)deControl.Value;
                    // A new delegate over the same target and method equals the one added in
                    // ControlCollectionInit, so this removal does detach that handler.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // Each control is taken out of the panel before it is disposed, so the panel
                    // keeps no reference to a disposed child. The panel itself stays in place.
                    this.PRIVONEXRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                // The catch takes every exception, so the caller gets only false and no details.
                // Any controls already removed and disposed stay that way.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits: once a field fails, the fields after it are not
        /// validated. AfterControlCollectionValidate still runs on every call, whatever the
        /// outcome.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // For example, if Name passes and Code fails, result becomes false at Code, and the
            // ValidateFieldValue calls for Note through ExcelSheet never run.
            bool result = true;
            result = result && this.fieldControlName.ValidateFieldValue();
            result = result && this.fieldControlCode.ValidateFieldValue();
            result = result && this.fieldControlNote.ValidateFieldValue();
            result = result && this.fieldControlIsActive.ValidateFieldValue();
            result = result && this.fieldControlSequence.ValidateFieldValue();
            result = result && this.fieldControlExcelSheet.ValidateFieldValue();

            // Whatever AfterControlCollectionValidate does, it is not folded into result, so it
            // cannot turn a pass into a fail here.
            AfterControlCollectionValidate();
            return result;
        }

         /// <summary>
         /// When focus enters the panel, this row is announced as the active item. Nothing is
         /// raised in the designer.
         /// </summary>
         private void panelMain_Enter(object sender, EventArgs e)
        {
            // Selection events are not raised while the control is hosted in the designer.
            if (this.DesignMode)
                return;
            // The argument names this panel as an IRowControl item, so handlers get this row
            // control, not a single field.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
       }

        /// <summary>
        /// Gives the base class the panel that holds the field controls, so shared code can reach
        /// them without knowing this control's field names.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain { get { return PRIVONEXRowPanelMain; } }

         /// <summary>
         /// The base class localizes first. Field controls and the row's SummaryTemplate are only
         /// touched when the interface itself is being localized.
         /// </summary>
         protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base class localizes first, so anything it sets can be overridden by the
            // field-level localization that follows.
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                // A new resource manager is created on each call. It is shared by the
                // SummaryTemplate lookup and by all six field controls.
                System.ComponentModel.ComponentResourceManager resources_ = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECERowControl_EDIT));
                // SummaryTemplate is written only when a row is attached.
                if (Row != null)
                    Row.SummaryTemplate = resources_.GetString("SummaryTemplate");

                // Each field control shares one resource manager and is localized only if it
                // exists.
                if (this.fieldControlName != null)
                {
                    // InterfaceResourceSet is set before Localize, so that when the field control
                    // localizes itself it reads from this row control's resources.
                    this.fieldControlName.InterfaceResourceSet = resources_;
                    this.fieldControlName.Localize(localizeParameters);
                }
                if (this.fieldControlCode != null)
                {
                    this.fieldControlCode.InterfaceResourceSet = resources_;
                    this.fieldControlCode.Localize(localizeParameters);
                }
                if (this.fieldControlNote != null)
                {
                    this.fieldControlNote.InterfaceResourceSet = resources_;
                    this.fieldControlNote.Localize(localizeParameters);
                }
                if (this.fieldControlIsActive != null)
                {
                    this.fieldControlIsActive.InterfaceResourceSet = resources_;
                    this.fieldControlIsActive.Localize(localizeParameters);
                }
                if (this.fieldControlSequence != null)
                {
                    this.fieldControlSequence.InterfaceResourceSet = resources_;
                    this.fieldControlSequence.Localize(localizeParameters);
                }
                if (this.fieldControlExcelSheet != null)
                {
                    this.fieldControlExcelSheet.InterfaceResourceSet = resources_;
                    this.fieldControlExcelSheet.Localize(localizeParameters);
                }


            }

        }
        /// <summary>
        /// Only the designer component container is disposed here. The field controls are disposed
        /// in doControlCollectionClear.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This is the standard disposing pattern: managed resources are freed only when
            // disposing is true. base.Dispose runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


  
        /// <summary>
        /// Each field sits 50 pixels below the previous one, starting at y=20, so the ExcelSheet
        /// control at 270 ends at 320. The panel has AutoScroll set, so it scrolls whenever its
        /// visible height is less than that. Because the field controls are built with
        /// GUIObjectManager, this must run after the base constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECERowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlExcelSheet = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelSheet);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 0;
            this.fieldControlName.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 0;
            this.fieldControlCode.Value = null;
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
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 220);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlExcelSheet
            // 
            this.fieldControlExcelSheet.AllowNull = true;
            this.fieldControlExcelSheet.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDRgdGC0YDQsNC90LjRhtGLIEV4Y2Vs");
            this.fieldControlExcelSheet.IsFieldReadOnly = false;
            this.fieldControlExcelSheet.Location = new System.Drawing.Point(20, 270);
            this.fieldControlExcelSheet.Name = "fieldControlExcelSheet";
            this.fieldControlExcelSheet.Row = null;
            this.fieldControlExcelSheet.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelSheet.TabIndex = 0;
            this.fieldControlExcelSheet.Value = null;
            // 
            // RALDEVIK_PIECERowControl_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_PIECERowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

       


    }
}
