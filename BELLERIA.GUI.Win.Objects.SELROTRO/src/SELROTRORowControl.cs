/*
 * Displays and edits one SELROTRO row through six field controls stacked in a scrolling panel. The
 * constructor builds the controls and, when a manager is given, localizes them. Init then picks
 * the layout file before the base class takes over. Data moves through a fixed cycle:
 * ControlCollectionInit wires each control to its row field and registers it in FieldControls.
 * ControlCollectionSetValues pushes row values into the controls, ControlCollectionValidate checks
 * them, and ControlCollectionChangeValues writes them back to the row. doControlCollectionClear
 * undoes the registration. Every one of these steps assumes Row is a SELROTRO object, because each
 * one casts Row to that type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.SELROTRO
{
    /// <summary>
    /// Editing panel for one SELROTRO row. It binds six field controls to the row's fields,
    /// validates them, and takes its layout file and captions from outside the designer code.
    /// </summary>
    public class SELROTRORowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {

        /// <summary>
        /// Hosts all six field controls; doControlCollectionClear removes controls from it, and the
        /// PanelMain override hands it to the base class.
        /// </summary>
        private Panel SELROTRORowPanelMain;
        /// <summary>
        /// The field controls are created in InitializeComponent, and doLocalize null-checks them
        /// because localization can run at a point where a control may not exist yet.
        /// </summary>
        public FieldControlInt fieldControlSequence;
        public FieldControlString fieldControlName;
        public FieldControlMemo fieldControlTheNote;
        public FieldControlDecimal fieldControlLowValue;
        public FieldControlDecimal fieldControlHighValue;
        public FieldControlEnum fieldControlIsSummary;

        /// <summary>
        /// Passes a null manager, so the constructor below skips localization for controls built
        /// this way.
        /// </summary>
        public SELROTRORowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before Localize, because Localize sets resources on the
        /// field controls that InitializeComponent creates.
        /// </summary>
        public SELROTRORowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            // Localization needs a manager and a real runtime, so it is skipped in the designer
            // and when manager is null.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// layoutHelper_ is assigned before base.Init, so the properties file-name overrides that
        /// read it already have a helper if base.Init asks for them.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A new row has no language or manager of its own, so both come from the parent
            // collection's document; in that case parentRowCollection must not be null.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SELROTRO", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SELROTRO", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Stores the prefix in prop_extra_prefix.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both properties read layoutHelper_, so they only give a useful result after Init has
        /// built the helper.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Row must be a SELROTRO object: the as-cast gives null for any other type, and the field
        /// access then throws. Each control receives its field object together with the document
        /// mode and structure name from the base class.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {

            fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = base.DocumentTypeMode;
            fieldControlSequence.DocumentStructName = base.DocumentStructName;

            fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_Name;
            fieldControlName.DocumentTypeMode = base.DocumentTypeMode;
            fieldControlName.DocumentStructName = base.DocumentStructName;

            fieldControlTheNote.FieldValue = (Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_TheNote;
            fieldControlTheNote.DocumentTypeMode = base.DocumentTypeMode;
            fieldControlTheNote.DocumentStructName = base.DocumentStructName;

            fieldControlLowValue.FieldValue = (Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_LowValue;
            fieldControlLowValue.DocumentTypeMode = base.DocumentTypeMode;
            fieldControlLowValue.DocumentStructName = base.DocumentStructName;

            fieldControlHighValue.FieldValue = (Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_HighValue;
            fieldControlHighValue.DocumentTypeMode = base.DocumentTypeMode;
            fieldControlHighValue.DocumentStructName = base.DocumentStructName;

            fieldControlIsSummary.FieldValue = (Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_IsSummary;
            fieldControlIsSummary.DocumentTypeMode = base.DocumentTypeMode;
            fieldControlIsSummary.DocumentStructName = base.DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Matches the field name exactly and with case sensitivity, so "sequence" or an unknown
        /// name returns null and the caller has to handle that.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl Result = null;

            switch (fieldName)
            {
                case "Sequence": Result = fieldControlSequence; break;
                case "Name": Result = fieldControlName; break;
                case "TheNote": Result = fieldControlTheNote; break;
                case "LowValue": Result = fieldControlLowValue; break;
                case "HighValue": Result = fieldControlHighValue; break;
                case "IsSummary": Result = fieldControlIsSummary; break;
            }

            return Result;
        }

        /// <summary>
        /// Each control writes its edited value into the matching field of the given row. The base
        /// call comes last, after all six fields are updated.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_Sequence, Row);
            fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_Name, Row);
            fieldControlTheNote.ChangeField((Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_TheNote, Row);
            fieldControlLowValue.ChangeField((Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_LowValue, Row);
            fieldControlHighValue.ChangeField((Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_HighValue, Row);
            fieldControlIsSummary.ChangeField((Row as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).FIELD_IsSummary, Row);

            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// For each field the order is: read the two tooltips from resources, clear XmlValue, set
        /// ParentControl, call ControlInit with the field's own AllowDBNull and Caption, attach the
        /// change and error handlers, register the control in FieldControls under the field's Name,
        /// and subscribe it to the document control. ResourceManager.GetString returns null for a
        /// missing key, so a field without tooltip resources gets null tooltip texts.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELROTRORowControl));
            string className = string.Empty;
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;

            fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            fieldControlSequence.XmlValue = "";
            
            fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_Sequence,
                this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_Sequence.Name, fieldControlSequence);
            // The subscription runs only when a document control exists. That document control
            // must implement IObjectUISubscriber, otherwise the as-cast gives null and the call
            // throws.
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlSequence, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)this.Row).FIELD_Sequence);

            fieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";
            
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_Name,
                this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_Name.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_Name.Name, fieldControlName);
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlName, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)this.Row).FIELD_Name);

            fieldCaptionToolTip = resources.GetString("fieldControlTheNote.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlTheNote.FieldEditToolTip");
            fieldControlTheNote.XmlValue = "";
            
            fieldControlTheNote.ParentControl = this;
            fieldControlTheNote.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_TheNote,
                this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_TheNote.AllowDBNull, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_TheNote.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlTheNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheNote.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_TheNote.Name, fieldControlTheNote);
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlTheNote, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)this.Row).FIELD_TheNote);

            fieldCaptionToolTip = resources.GetString("fieldControlLowValue.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlLowValue.FieldEditToolTip");
            fieldControlLowValue.XmlValue = "";
            
            fieldControlLowValue.ParentControl = this;
            fieldControlLowValue.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_LowValue,
                this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_LowValue.AllowDBNull, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_LowValue.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlLowValue.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlLowValue.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_LowValue.Name, fieldControlLowValue);
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlLowValue, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)this.Row).FIELD_LowValue);

            fieldCaptionToolTip = resources.GetString("fieldControlHighValue.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlHighValue.FieldEditToolTip");
            fieldControlHighValue.XmlValue = "";
            
            fieldControlHighValue.ParentControl = this;
            fieldControlHighValue.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_HighValue,
                this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_HighValue.AllowDBNull, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_HighValue.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlHighValue.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlHighValue.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_HighValue.Name, fieldControlHighValue);
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlHighValue, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)this.Row).FIELD_HighValue);

            fieldCaptionToolTip = resources.GetString("fieldControlIsSummary.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsSummary.FieldEditToolTip");
            fieldControlIsSummary.XmlValue = "";
            
            fieldControlIsSummary.ParentControl = this;
            fieldControlIsSummary.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_IsSummary,
                this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_IsSummary.AllowDBNull, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_IsSummary.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIsSummary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsSummary.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)Row).FIELD_IsSummary.Name, fieldControlIsSummary);
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(this.Row, fieldControlIsSummary, ((BELLERIA.BLL.Objects.SELROTRO.SELROTRO)this.Row).FIELD_IsSummary);

            // The base call runs only after all six controls are registered, so base logic that
            // walks FieldControls sees the full set.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Walks the registered controls. For each one it detaches the change handler, removes it
        /// from the panel and disposes it, and then empties the map. A delegate built with new
        /// FieldEventHandler(ctl_OnDataChanged) compares equal to the one added during init, so the
        /// -= detaches it. If any step throws, the method returns false. In that case the controls
        /// handled before the failure stay removed and disposed, and FieldControls is not cleared.
        /// For example, if the third control's Dispose throws, the first two are gone while all six
        /// keys remain.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool Result = true;

            try
            {
                foreach (System.Collections.DictionaryEntry obj in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)obj.Value;
                    fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    SELROTRORowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }

                FieldControls.Clear();
            }
            catch
            {
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so validation stops at the first failure. If Name fails,
        /// TheNote, LowValue, HighValue and IsSummary are not validated at all.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool Result = true;
            Result = Result && fieldControlSequence.ValidateFieldValue();
            Result = Result && fieldControlName.ValidateFieldValue();
            Result = Result && fieldControlTheNote.ValidateFieldValue();
            Result = Result && fieldControlLowValue.ValidateFieldValue();
            Result = Result && fieldControlHighValue.ValidateFieldValue();
            Result = Result && fieldControlIsSummary.ValidateFieldValue();

            // Runs whatever the result is, so the after-validate step also happens when a field is
            // invalid.
            this.AfterControlCollectionValidate();

            return Result;
        }

        /// <summary>
        /// Runs when focus enters the main panel and reports this row control as the selected item
        /// to subscribers of Rise_OnItemSelect.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Lets the base class work with this control's main panel.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return this.SELROTRORowPanelMain; }
        }

        /// <summary>
        /// The base class localizes first. After that, this control sets the row's summary template
        /// and the per-field resources from its own resource set, which is loaded fresh on each
        /// call.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELROTRORowControl));

            // Runs only when a row is bound; GetString returns null if the SummaryTemplate key is
            // missing.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // Each field control gets this control's resource set before localizing, so its
            // captions and tooltips come from the SELROTRORowControl resources. The null
            // checks let this run for any field not yet created.
            if (fieldControlSequence != null)
            {
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
            if (fieldControlTheNote != null)
            {
                fieldControlTheNote.InterfaceResourceSet = resources;
                fieldControlTheNote.Localize(localizeParameters);
            }
            if (fieldControlLowValue != null)
            {
                fieldControlLowValue.InterfaceResourceSet = resources;
                fieldControlLowValue.Localize(localizeParameters);
            }
            if (fieldControlHighValue != null)
            {
                fieldControlHighValue.InterfaceResourceSet = resources;
                fieldControlHighValue.Localize(localizeParameters);
            }
            if (fieldControlIsSummary != null)
            {
                fieldControlIsSummary.InterfaceResourceSet = resources;
                fieldControlIsSummary.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose (disposing true) and only
        /// when it exists, and the base always gets the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the panel and the six controls, passing this.GUIObjectManager to each. The
        /// controls are stacked 50 pixels apart (y = 20, 70, …, 270), each 450 by 50, so the last
        /// one ends at 320. That matches the 734 by 320 panel, which fills the control and scrolls
        /// when the contents are larger. Captions set here are only defaults; ControlInit later
        /// supplies each field's own Caption.
        /// </summary>
        private void InitializeComponent()
        {
            SELROTRORowPanelMain = new System.Windows.Forms.Panel();
            fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            fieldControlLowValue = new BELLERIA.GUI.Win.Fields.FieldControlDecimal(this.GUIObjectManager);
            fieldControlHighValue = new BELLERIA.GUI.Win.Fields.FieldControlDecimal(this.GUIObjectManager);
            fieldControlIsSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            SELROTRORowPanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // SELROTRORowPanelMain
            // 
            SELROTRORowPanelMain.AutoScroll = true;
            SELROTRORowPanelMain.Controls.Add(fieldControlSequence);
            SELROTRORowPanelMain.Controls.Add(fieldControlName);
            SELROTRORowPanelMain.Controls.Add(fieldControlTheNote);
            SELROTRORowPanelMain.Controls.Add(fieldControlLowValue);
            SELROTRORowPanelMain.Controls.Add(fieldControlHighValue);
            SELROTRORowPanelMain.Controls.Add(fieldControlIsSummary);
            SELROTRORowPanelMain.Dock = DockStyle.Fill;
            SELROTRORowPanelMain.Location = new System.Drawing.Point(0, 0);
            SELROTRORowPanelMain.Name = "SELROTRORowPanelMain";
            SELROTRORowPanelMain.Size = new System.Drawing.Size(734, 320);
            SELROTRORowPanelMain.TabIndex = 0;
            SELROTRORowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            fieldControlSequence.AllowNull = true;
            fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            fieldControlSequence.IsFieldReadOnly = false;
            fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            fieldControlSequence.Name = "fieldControlSequence";
            fieldControlSequence.Row = null;
            fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            fieldControlSequence.TabIndex = 1;
            fieldControlSequence.Value = null;
            // 
            // fieldControlName
            // 
            fieldControlName.AllowNull = true;
            fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            fieldControlName.IsFieldReadOnly = false;
            fieldControlName.Location = new System.Drawing.Point(20, 70);
            fieldControlName.Name = "fieldControlName";
            fieldControlName.Row = null;
            fieldControlName.Size = new System.Drawing.Size(450, 50);
            fieldControlName.TabIndex = 1;
            fieldControlName.Value = null;
            // 
            // fieldControlTheNote
            // 
            fieldControlTheNote.AllowNull = true;
            fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
            fieldControlTheNote.IsFieldReadOnly = false;
            fieldControlTheNote.Location = new System.Drawing.Point(20, 120);
            fieldControlTheNote.Name = "fieldControlTheNote";
            fieldControlTheNote.Row = null;
            fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
            fieldControlTheNote.TabIndex = 1;
            fieldControlTheNote.Value = null;
            // 
            // fieldControlLowValue
            // 
            fieldControlLowValue.AllowNull = true;
            fieldControlLowValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QuNC20L3QtdC1INC30L3QsNGH0LXQvdC40LU=");
            fieldControlLowValue.IsFieldReadOnly = false;
            fieldControlLowValue.Location = new System.Drawing.Point(20, 170);
            fieldControlLowValue.Name = "fieldControlLowValue";
            fieldControlLowValue.Row = null;
            fieldControlLowValue.Size = new System.Drawing.Size(450, 50);
            fieldControlLowValue.TabIndex = 1;
            fieldControlLowValue.Value = null;
            // 
            // fieldControlHighValue
            // 
            fieldControlHighValue.AllowNull = true;
            fieldControlHighValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YXQvdC10LUg0LfQvdCw0YfQtdC90LjQtQ==");
            fieldControlHighValue.IsFieldReadOnly = false;
            fieldControlHighValue.Location = new System.Drawing.Point(20, 220);
            fieldControlHighValue.Name = "fieldControlHighValue";
            fieldControlHighValue.Row = null;
            fieldControlHighValue.Size = new System.Drawing.Size(450, 50);
            fieldControlHighValue.TabIndex = 1;
            fieldControlHighValue.Value = null;
            // 
            // fieldControlIsSummary
            // 
            fieldControlIsSummary.AllowNull = true;
            fieldControlIsSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQu9GPINCy0YHQtdGFINC/0LXRgNC40L7QtNC+0LIg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
            fieldControlIsSummary.IsFieldReadOnly = false;
            fieldControlIsSummary.Location = new System.Drawing.Point(20, 270);
            fieldControlIsSummary.Name = "fieldControlIsSummary";
            fieldControlIsSummary.Row = null;
            fieldControlIsSummary.Size = new System.Drawing.Size(450, 50);
            fieldControlIsSummary.TabIndex = 1;
            fieldControlIsSummary.Value = null;
            // 
            // SELROTRORowControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(SELROTRORowPanelMain);
            Name = "SELROTRORowControl";
            Size = new System.Drawing.Size(734, 320);
            Controls.SetChildIndex(SELROTRORowPanelMain, 0);
            SELROTRORowPanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        #region CustomCodeSegment

        /// <summary>
        /// This and the following hooks are empty overrides, so they add no behaviour; code placed
        /// in them runs at whatever point the base class calls them.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Left empty, so the AfterControlCollectionValidate call in ControlCollectionValidate adds
        /// nothing specific to SELROTRO rows.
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

        /// <summary>
        /// Empty like the others, so editing a SELROTRO row uses only the base class behaviour.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {

        }

        #endregion
    }
}
