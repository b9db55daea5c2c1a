/*
 * Edits one RALDEVIK_PIECE row through six field controls on a single scrolling panel. Init builds
 * a LayoutHelper from the row, or from the parent collection's document for a new row, and then
 * passes control to the base. The overridden collection hooks share the FieldControls dictionary
 * and the row's FIELD_ properties. ControlCollectionInit wires each control to its field,
 * registers it and subscribes it. ControlCollectionSetValues and ControlCollectionChangeValues
 * point the existing controls at a row's fields, and doControlCollectionClear unhooks and disposes
 * them. Validation and localization visit the six controls in a fixed order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.PRIVONEX;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Edit panel for one RALDEVIK_PIECE row. It binds six field controls to the row's fields,
    /// validates them in a fixed order and localizes their captions, tooltips and the row's summary
    /// template.
    /// </summary>
    public class RALDEVIK_PIECERowControl : PieceRowControlBase
    {
        /// <summary>
        /// Returned through PanelMain and used as the parent that doControlCollectionClear removes
        /// field controls from.
        /// </summary>
        private Panel PRIVONEXRowPanelMain;
      /// <summary>
      /// The six field controls are created in InitializeComponent. Each one matches a FIELD_
      /// property of RALDEVIK_PIECE, and GetFieldControl maps field names to them.
      /// </summary>
      public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
      public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
      public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
      public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
      public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
      public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelSheet;


        /// <summary>
        /// Chains with a null manager, so the constructor below skips Localize.
        /// </summary>
        public RALDEVIK_PIECERowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Starts empty and is changed only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        public RALDEVIK_PIECERowControl(IGUIObjectManager manager):base(manager)
        {
         // The controls have to exist before Localize runs, because doLocalize sets resources on
         // each of them.
         InitializeComponent();
         // Localization is skipped in the designer and when the parameterless constructor passes a
         // null manager.
         if (!DesignMode && manager != null)
         {
            // Application.CurrentCulture is the culture of the calling thread, so captions follow
            // the UI thread's culture at construction time.
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
         }
        }


        /// <summary>
        /// Both branches use the same layout type, the name "RALDEVIK_PIECE" and an empty third
        /// argument. Only the source of the language and the layouts path differs.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit
         , IRowCollection parentRowCollection, IDocumentControl documentControl
         , bool readOnly)
        {
            // A new row has no language or session of its own, so both come from the parent
            // collection's document. In that case parentRowCollection must not be null.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_PIECE", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // An existing row supplies its own Language and Manager, so parentRowCollection
                // may be null on this path.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_PIECE", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
     
     // layoutHelper_ has to be assigned before base.Init, because propertiesFileName and
     // propertiesFullFileName dereference it and throw while it is still null.
     base.Init(guiManager,rowToEdit,parentRowCollection,documentControl,readOnly);
        }

        /// <summary>
        /// Replaces the empty default of prop_extra_prefix.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            // This only stores the prefix. Nothing else in this class changes because of it.
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Valid only after Init has created layoutHelper_.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Throws NullReferenceException if read before Init.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Same precondition as propertiesFileName. This returns the helper's FileName rather than
        /// its settings file name.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }


        /// <summary>
        /// Each block sets the control's FieldValue to the row's field and copies DocumentTypeMode
        /// and DocumentStructName from this control, so all six children share the parent's mode
        /// and struct name.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {

            // The variable is typed as FieldControlBase so the same three assignments work for the
            // Int, String, Memo and Enum controls.
            BELLERIA.GUI.Win.Fields.FieldControlBase field_control_base = null;

            field_control_base = this.fieldControlSequence;
            // The hard cast throws InvalidCastException unless Row is a RALDEVIK_PIECE, and a
            // null Row fails on the FIELD_ access. Row must be a bound piece.
            BELLERIA.BLL.Fields.FieldBase fieldSequence = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Sequence;
            field_control_base.FieldValue = fieldSequence;
            field_control_base.DocumentTypeMode = DocumentTypeMode;
            field_control_base.DocumentStructName = DocumentStructName;

            // Same three steps as for Sequence, applied to the Name field.
            field_control_base = this.fieldControlName;
            BELLERIA.BLL.Fields.FieldBase fieldName = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Name;
            field_control_base.FieldValue = fieldName;
            field_control_base.DocumentTypeMode = DocumentTypeMode;
            field_control_base.DocumentStructName = DocumentStructName;

            field_control_base = this.fieldControlCode;
            BELLERIA.BLL.Fields.FieldBase fieldCode = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Code;
            field_control_base.FieldValue = fieldCode;
            field_control_base.DocumentTypeMode = DocumentTypeMode;
            field_control_base.DocumentStructName = DocumentStructName;

            // The Memo control takes its value from FIELD_Note in the same way as the others.
            field_control_base = this.fieldControlNote;
            BELLERIA.BLL.Fields.FieldBase fieldNote = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Note;
            field_control_base.FieldValue = fieldNote;
            field_control_base.DocumentTypeMode = DocumentTypeMode;
            field_control_base.DocumentStructName = DocumentStructName;

            field_control_base = this.fieldControlIsActive;
            BELLERIA.BLL.Fields.FieldBase fieldIsActive = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_IsActive;
            field_control_base.FieldValue = fieldIsActive;
            field_control_base.DocumentTypeMode = DocumentTypeMode;
            field_control_base.DocumentStructName = DocumentStructName;

            field_control_base = this.fieldControlExcelSheet;
            // The last block. After it, every control refers to a field of the same row.
            BELLERIA.BLL.Fields.FieldBase fieldExcelSheet = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_ExcelSheet;
            field_control_base.FieldValue = fieldExcelSheet;
            field_control_base.DocumentTypeMode = DocumentTypeMode;
            field_control_base.DocumentStructName = DocumentStructName;

            // The base runs only after all six controls point at the new row's fields.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Matching is exact and case-sensitive against the field names. Any other name returns
        /// null, so callers must handle a null result.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null unless one of the cases below matches.
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;
            // For example, "Code" returns fieldControlCode, while "code" or "FIELD_Code" fall
            // through and return null.
            switch (fieldName)
            {
                case "Sequence":
                    result = fieldControlSequence;
                    break;
                case "Name":
                    result = fieldControlName;
                    break;
                case "Code":
                    result = fieldControlCode;
                    break;
                case "Note":
                    result = fieldControlNote;
                    break;
                case "IsActive":
                    result = fieldControlIsActive;
                    break;
                case "ExcelSheet":
                    result = fieldControlExcelSheet;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rebinds each existing control to the matching field of another row, without creating
        /// controls again.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        { 
// Uses ChangeField with the row instead of setting FieldValue, and leaves DocumentTypeMode and
// DocumentStructName as ControlCollectionSetValues left them. The same rule holds as there: Row
// must be a RALDEVIK_PIECE.
BELLERIA.BLL.Fields.FieldBase field = null;

      field = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Sequence;
      // ChangeField receives both the field and the row it belongs to.
      this.fieldControlSequence.ChangeField(field, Row);

      field = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Name;
      this.fieldControlName.ChangeField(field, Row);

      field = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Code;
      this.fieldControlCode.ChangeField(field, Row);

      field = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_Note;
      // The Memo control is rebound like the others.
      this.fieldControlNote.ChangeField(field, Row);

      field = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_IsActive;
      this.fieldControlIsActive.ChangeField(field, Row);

      field = ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE).FIELD_ExcelSheet;
      // After this, all six controls refer to fields of the new row.
      this.fieldControlExcelSheet.ChangeField(field, Row);

            // As in ControlCollectionSetValues, the base call follows the per-field work.
            base.ControlCollectionChangeValues(Row);
        }


  

        /// <summary>
        /// Reads the base's Row, ReadOnly, Manager and GUIManager. Row is cast directly, so it must
        /// be a non-null RALDEVIK_PIECE. Each of the six blocks follows the same steps: look up
        /// both tooltips, clear XmlValue, set ParentControl, call ControlInit, attach both
        /// handlers, register the control, and subscribe it if a document control exists.
        /// </summary>
        protected override void ControlCollectionInit()
        {
          // The resources are looked up for this type. GetString returns null for a missing key,
          // so a field with no tooltip entry gets null tooltips rather than an error.
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECERowControl));

          string supportedLanguages = String.Empty;
          // Both tooltip variables are overwritten at the start of every block, so a tooltip from
          // one field never carries over to the next.
          string fieldCaptionToolTip = String.Empty;
          string fieldEditToolTip = String.Empty;


          fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
          fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
          // XmlValue is reset to empty before ControlInit binds the control.
          fieldControlSequence.XmlValue = "";
          fieldControlSequence.ParentControl = this;
          // AllowDBNull and Caption come from the BLL field rather than from the AllowNull and
          // FieldCaption set in InitializeComponent. toolTip1 is shared by all six controls.
          fieldControlSequence.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Sequence, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
          // ctl_OnDataChanged is shared by all six controls. doControlCollectionClear removes it
          // again.
          fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
          fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
          // Controls are keyed by the field's Name. IDictionary.Add throws on a duplicate key, so
          // this method cannot run a second time until doControlCollectionClear has emptied
          // FieldControls.
          FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Sequence.Name, fieldControlSequence);

          // The field is subscribed only when a document control was supplied; otherwise no
          // document-level listener is told about it.
          if (documentControl_ != null)
             ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Sequence);

           // Same sequence for Name, using its own resource keys.
           fieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
           fieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
           fieldControlName.XmlValue = "";
           fieldControlName.ParentControl = this;
           fieldControlName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Name, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Name.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
           fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
           fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
           FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Name.Name, fieldControlName);

           if (documentControl_ != null)
               ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Name);

           // Same sequence for Code.
           fieldCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
           fieldEditToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
           fieldControlCode.XmlValue = "";
           fieldControlCode.ParentControl = this;
           fieldControlCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Code, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Code.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Code.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
           fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
           fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
           FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Code.Name, fieldControlCode);

           if (documentControl_ != null)
               ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCode, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Code);

           // Same sequence for the Memo control bound to FIELD_Note.
           fieldCaptionToolTip = resources.GetString("fieldControlNote.FieldCaptionToolTip");
           fieldEditToolTip = resources.GetString("fieldControlNote.FieldEditToolTip");
           fieldControlNote.XmlValue = "";
           fieldControlNote.ParentControl = this;
           fieldControlNote.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Note, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Note.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Note.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
           fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
           fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
           FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Note.Name, fieldControlNote);

           if (documentControl_ != null)
               ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNote, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_Note);

           // Same sequence for the Enum control bound to FIELD_IsActive.
           fieldCaptionToolTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
           fieldEditToolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
           fieldControlIsActive.XmlValue = "";
           fieldControlIsActive.ParentControl = this;
           fieldControlIsActive.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_IsActive, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_IsActive.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_IsActive.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
           fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
           fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
           FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_IsActive.Name, fieldControlIsActive);

           if (documentControl_ != null)
               ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsActive, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_IsActive);

           // Same sequence for ExcelSheet, the last of the six.
           fieldCaptionToolTip = resources.GetString("fieldControlExcelSheet.FieldCaptionToolTip");
           fieldEditToolTip = resources.GetString("fieldControlExcelSheet.FieldEditToolTip");
           fieldControlExcelSheet.XmlValue = "";
           fieldControlExcelSheet.ParentControl = this;
           fieldControlExcelSheet.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_ExcelSheet, ReadOnly, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_ExcelSheet.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_ExcelSheet.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
           fieldControlExcelSheet.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
           fieldControlExcelSheet.OnSetError += new EventHandler(fieldControl_OnSetError);
           FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_ExcelSheet.Name, fieldControlExcelSheet);

           if (documentControl_ != null)
               ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelSheet, ((BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_PIECE)Row).FIELD_ExcelSheet);

            // The base call comes last, after every field control has been initialized and
            // registered in FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Returns true when every control was released and FieldControls was emptied, and false if
        /// any step threw.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;

            try
            {
                // Each control is unhooked, detached from the panel and disposed inside the loop.
                // The dictionary is cleared only after the loop, because changing it during
                // foreach throws.
                foreach (DictionaryEntry de in FieldControls)
                {
                    // The cast assumes every entry is a FieldControlBase, which holds for all six
                    // controls added by ControlCollectionInit.
                    BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
                    // Removing a new delegate works because delegates compare equal by target and
                    // method, so this detaches the handler added in ControlCollectionInit.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the panel before it is disposed.
                    this.PRIVONEXRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                // After this, ControlCollectionInit can add the same field names again without a
                // duplicate-key exception.
                FieldControls.Clear();
            }
            catch
            {
                // Any exception stops the loop and reports false. Controls not yet reached stay in
                // FieldControls and on the panel.
                result = false;
            }

            // Callers receive false after a partial clear, and FieldControls may still hold
            // entries at that point.
            return result;
        }

        /// <summary>
        /// The result is true only if all six controls validate. For example, if Sequence passes
        /// and Name fails, the result becomes false, Code through ExcelSheet are skipped, and false
        /// is returned.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            // The && short-circuits, so once one field fails, the fields after it are not
            // validated and show no error of their own until this runs again. Their order here
            // decides which failure the user sees first.
            result = result && fieldControlSequence.ValidateFieldValue();
            result = result && fieldControlName.ValidateFieldValue();
            result = result && fieldControlCode.ValidateFieldValue();
            result = result && fieldControlNote.ValidateFieldValue();
            result = result && fieldControlIsActive.ValidateFieldValue();
            result = result && fieldControlExcelSheet.ValidateFieldValue();

            // Runs whether or not validation passed; its outcome does not change the returned
            // result.
            AfterControlCollectionValidate();

            return result;
        }

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent. It fires when focus moves into
        /// the panel or any of its field controls.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer no selection event is raised.
            if (DesignMode)
                return;
            // Entering the panel reports this row control as the active item.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the panel that holds the field controls.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                return PRIVONEXRowPanelMain;
            }
        }

        /// <summary>
        /// The base is localized first. Then the row's summary template is set, and then each
        /// control is given this type's resources before it localizes itself.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            // The same resource lookup by type as in ControlCollectionInit, so captions, tooltips
            // and the summary template come from one resource set.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECERowControl));

            // Localization can run before a row is bound, so the summary template is set only when
            // a row exists.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // Each control is checked for null before use so that localizing never fails on a
            // missing control.
            if (fieldControlSequence != null)
            {
                // InterfaceResourceSet has to be set before Localize so the control reads from
                // this type's resources.
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }

            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                // Same order for Name: resources first, then Localize.
                fieldControlName.Localize(localizeParameters);
            }

            if (fieldControlCode != null)
            {
                fieldControlCode.InterfaceResourceSet = resources;
                fieldControlCode.Localize(localizeParameters);
            }

            if (fieldControlNote != null)
            {
                fieldControlNote.InterfaceResourceSet = resources;
                // The Memo control is localized the same way.
                fieldControlNote.Localize(localizeParameters);
            }

            if (fieldControlIsActive != null)
            {
                fieldControlIsActive.InterfaceResourceSet = resources;
                fieldControlIsActive.Localize(localizeParameters);
            }

            if (fieldControlExcelSheet != null)
            {
                fieldControlExcelSheet.InterfaceResourceSet = resources;
                // ExcelSheet is localized last. No control depends on another's localization.
                fieldControlExcelSheet.Localize(localizeParameters);
            }
        }

      /// <summary>
      /// Stays null unless something assigns it. Dispose checks for null before disposing it.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is disposed only for an explicit dispose. base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

        }

        /// <summary>
        /// The six field controls are stacked 50 pixels apart with a height of 50, starting at y =
        /// 20. The last one spans 270 to 320, which is the panel's full height of 320. AutoScroll
        /// exposes the lower fields when the control is made shorter.
        /// </summary>
        private void InitializeComponent()
        {
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlExcelSheet = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelSheet);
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
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 170);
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
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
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
            this.fieldControlExcelSheet.TabIndex = 1;
            this.fieldControlExcelSheet.Value = null;
            // 
            // RALDEVIK_PIECERowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_PIECERowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

      }

        /// <summary>
        /// These hooks are called by the base class at the named stages. Here they are empty, so
        /// this control adds nothing at those points.
        /// </summary>
        protected override void AfterInit_CustomCode()
      {
      }

        /// <summary>
        /// Leaving this empty leaves args.Cancel unchanged, so this control neither blocks nor
        /// forces a close.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
      {
      }

        /// <summary>
        /// No custom checks are added after validation. ControlCollectionValidate returns its
        /// result regardless.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
      {
      }

        /// <summary>
        /// Empty, so the layout from InitializeComponent stays unchanged after form design.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
      {
      }

        /// <summary>
        /// Empty. Button state stays whatever the base set.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
      {
      }

        /// <summary>
        /// Nothing runs here after a delete.
        /// </summary>
        protected override void AfterDelete_CustomCode()
      {
      }

        /// <summary>
        /// Nothing runs here after an edit.
        /// </summary>
        protected override void AfterEdit_CustomCode()
      {
      }

        /// <summary>
        /// Nothing runs here after a selection. panelMain_Enter still reports the active item.
        /// </summary>
        protected override void AfterSelection_CustomCode()
      {
      }

        /// <summary>
        /// Empty, so an edit starts with no extra preparation from this control.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
      {
      }

    }
}
