/*
 * Binds one RALDEVIK_COLORS row to a Windows Forms editor made of five string field controls. Init
 * builds a layout helper from the row, or from the parent collection's document when no row is
 * given, and then defers to the base class; the two properties file names are read through that
 * helper. ControlCollectionInit attaches each field control to the row, tooltips, change and error
 * handlers, the FieldControls map and, when a document control is present, its field subscription.
 * ControlCollectionSetValues and ControlCollectionChangeValues push the row's fields into the
 * controls, ControlCollectionValidate checks them, doControlCollectionClear unhooks and disposes
 * them, and doLocalize reloads resources for the row summary and the fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.Common;
using static BELLERIA.Common.IconManager;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.DocumentControlBase;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Edits one RALDEVIK_COLORS row through five string field controls held in a single docked
    /// panel. Each field's value, validation, localization and subscription are wired in the same
    /// fixed order.
    /// </summary>
    public class RALDEVIK_COLORSRowControl : PieceRowControlBase, IRowControl, IActiveItem, BELLERIA.GUI.Win.IControlLocalizator
    {
        #region Controls

        /// <summary>
        /// Docked panel that holds the five field controls; PanelMain returns it and
        /// doControlCollectionClear removes field controls from it.
        /// </summary>
        private Panel RALDEVIKRowPanelMain;
        /// <summary>
        /// These five controls are created in InitializeComponent and tied to the row only later,
        /// in ControlCollectionInit; GetFieldControl maps the short field names to them.
        /// </summary>
        public FieldControlString fieldControlPieceCode;
        public FieldControlString fieldControlTableCode;
        public FieldControlString fieldControlHeaderCode;
        public FieldControlString fieldControlRowCode;
        public FieldControlString fieldControlColorCode;

        #endregion Controls

        /// <summary>
        /// Passes a null manager, so the constructor below builds the child controls but returns
        /// before localizing.
        /// </summary>
        public RALDEVIK_COLORSRowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Starts empty and is replaced by setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RALDEVIK_COLORSRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // Runs before the early return, so the child controls exist even in the designer or
            // without a manager.
            InitializeComponent();
            if (DesignMode || manager == null)
                return;

            // Reached only outside the designer and with a non-null manager, using the
            // application's current culture.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row, the language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case; otherwise they come
            // from the row itself. Both branches use the same layout type, the name
            // "RALDEVIK_COLORS" and an empty string.
            if (rowToEdit == null)
                layoutHelper_ =
                    new LayoutHelper(
                        LayoutHelper.LayoutTypeEnum.RowControl, 
                        "RALDEVIK_COLORS", 
                        string.Empty, 
                        parentRowCollection.Document.Language, 
                        parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ =
                    new LayoutHelper(
                        LayoutHelper.LayoutTypeEnum.RowControl, 
                        "RALDEVIK_COLORS", 
                        string.Empty, 
                        rowToEdit.Language, 
                        rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is set before the base call, so the properties file name getters,
            // which dereference it, work if they are read during base initialization.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Valid only after Init has set layoutHelper_; before that the getter dereferences null.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The `as` cast gives null for any row that is not a RALDEVIK_COLORS, and the member
            // access then throws NullReferenceException. Each field gets its value and document
            // context before the base class runs.
            fieldControlPieceCode.FieldValue = (Row as RALDEVIK_COLORS).FIELD_PieceCode;
            fieldControlPieceCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlPieceCode.DocumentStructName = DocumentStructName;
            fieldControlTableCode.FieldValue = (Row as RALDEVIK_COLORS).FIELD_TableCode;
            fieldControlTableCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlTableCode.DocumentStructName = DocumentStructName;
            fieldControlHeaderCode.FieldValue = (Row as RALDEVIK_COLORS).FIELD_HeaderCode;
            fieldControlHeaderCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlHeaderCode.DocumentStructName = DocumentStructName;
            fieldControlRowCode.FieldValue = (Row as RALDEVIK_COLORS).FIELD_RowCode;
            fieldControlRowCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlRowCode.DocumentStructName = DocumentStructName;
            fieldControlColorCode.FieldValue = (Row as RALDEVIK_COLORS).FIELD_ColorCode;
            fieldControlColorCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlColorCode.DocumentStructName = DocumentStructName;
            // The base class runs only after all five controls hold their values and document
            // context.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Matching is exact and case-sensitive on the short field names: "ColorCode" returns
        /// fieldControlColorCode, while "colorcode" or any unknown name falls to default and
        /// returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl result = null;

            switch (fieldName)
            {
                case "PieceCode":
                    result = this.fieldControlPieceCode;
                    break;
                case "TableCode":
                    result = this.fieldControlTableCode;
                    break;
                case "HeaderCode":
                    result = this.fieldControlHeaderCode;
                    break;
                case "RowCode":
                    result = this.fieldControlRowCode;
                    break;
                case "ColorCode":
                    result = this.fieldControlColorCode;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Each control gets both the field and the whole row; the row must be a RALDEVIK_COLORS
        /// for the casts to succeed, and the base class runs last.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            this.fieldControlPieceCode.ChangeField((Row as RALDEVIK_COLORS).FIELD_PieceCode, Row);
            this.fieldControlTableCode.ChangeField((Row as RALDEVIK_COLORS).FIELD_TableCode, Row);
            this.fieldControlHeaderCode.ChangeField((Row as RALDEVIK_COLORS).FIELD_HeaderCode, Row);
            this.fieldControlRowCode.ChangeField((Row as RALDEVIK_COLORS).FIELD_RowCode, Row);
            this.fieldControlColorCode.ChangeField((Row as RALDEVIK_COLORS).FIELD_ColorCode, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// The same sequence repeats for each of the five fields: tooltips from resource keys named
        /// "&lt;controlName&gt;.FieldCaptionToolTip" and "&lt;controlName&gt;.FieldEditToolTip",
        /// XmlValue and parent set, ControlInit, handler wiring, registration in FieldControls,
        /// then the optional subscription. ResourceManager.GetString returns null for a missing
        /// key, and that null is passed on as the tooltip.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSRowControl));

            string filter = string.Empty;
            string captionToolTip = string.Empty;
            string editToolTip = string.Empty;

            captionToolTip = resources.GetString("fieldControlPieceCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlPieceCode.FieldEditToolTip");
            this.fieldControlPieceCode.XmlValue = "";
            this.fieldControlPieceCode.ParentControl = this;
            // Nullability and caption are taken from the row's field metadata, not from the
            // AllowNull and FieldCaption values set in InitializeComponent.
            this.fieldControlPieceCode.ControlInit(this.GUIManager, this.Row, ((RALDEVIK_COLORS)this.Row).FIELD_PieceCode, ReadOnly, this.Manager, ((RALDEVIK_COLORS)this.Row).FIELD_PieceCode.AllowDBNull, ((RALDEVIK_COLORS)this.Row).FIELD_PieceCode.Caption, this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlPieceCode.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlPieceCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // FieldControls is keyed by the field's Name; an IDictionary Add throws
            // ArgumentException on an existing key, so doControlCollectionClear has to run before
            // this method is called again for the same control set.
            FieldControls.Add(((RALDEVIK_COLORS)Row).FIELD_PieceCode.Name, this.fieldControlPieceCode);
            // Subscribes only when a document control exists; the cast throws InvalidCastException
            // if that control does not implement IObjectUISubscriber.
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlPieceCode, ((RALDEVIK_COLORS)Row).FIELD_PieceCode);

            captionToolTip = resources.GetString("fieldControlTableCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlTableCode.FieldEditToolTip");
            this.fieldControlTableCode.XmlValue = "";
            this.fieldControlTableCode.ParentControl = this;
            this.fieldControlTableCode.ControlInit(this.GUIManager, this.Row, ((RALDEVIK_COLORS)this.Row).FIELD_TableCode, ReadOnly, this.Manager, ((RALDEVIK_COLORS)this.Row).FIELD_TableCode.AllowDBNull, ((RALDEVIK_COLORS)this.Row).FIELD_TableCode.Caption, this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlTableCode.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTableCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_COLORS)Row).FIELD_TableCode.Name, this.fieldControlTableCode);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlTableCode, ((RALDEVIK_COLORS)Row).FIELD_TableCode);

            captionToolTip = resources.GetString("fieldControlHeaderCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlHeaderCode.FieldEditToolTip");
            this.fieldControlHeaderCode.XmlValue = "";
            this.fieldControlHeaderCode.ParentControl = this;
            this.fieldControlHeaderCode.ControlInit(this.GUIManager, this.Row, ((RALDEVIK_COLORS)this.Row).FIELD_HeaderCode, ReadOnly, this.Manager, ((RALDEVIK_COLORS)this.Row).FIELD_HeaderCode.AllowDBNull, ((RALDEVIK_COLORS)this.Row).FIELD_HeaderCode.Caption, this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlHeaderCode.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlHeaderCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_COLORS)Row).FIELD_HeaderCode.Name, this.fieldControlHeaderCode);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlHeaderCode, ((RALDEVIK_COLORS)Row).FIELD_HeaderCode);

            captionToolTip = resources.GetString("fieldControlRowCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlRowCode.FieldEditToolTip");
            this.fieldControlRowCode.XmlValue = "";
            this.fieldControlRowCode.ParentControl = this;
            this.fieldControlRowCode.ControlInit(this.GUIManager, this.Row, ((RALDEVIK_COLORS)this.Row).FIELD_RowCode, ReadOnly, this.Manager, ((RALDEVIK_COLORS)this.Row).FIELD_RowCode.AllowDBNull, ((RALDEVIK_COLORS)this.Row).FIELD_RowCode.Caption, this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlRowCode.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlRowCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_COLORS)Row).FIELD_RowCode.Name, this.fieldControlRowCode);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlRowCode, ((RALDEVIK_COLORS)Row).FIELD_RowCode);

            captionToolTip = resources.GetString("fieldControlColorCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlColorCode.FieldEditToolTip");
            this.fieldControlColorCode.XmlValue = "";
            this.fieldControlColorCode.ParentControl = this;
            this.fieldControlColorCode.ControlInit(this.GUIManager, this.Row, ((RALDEVIK_COLORS)this.Row).FIELD_ColorCode, ReadOnly, this.Manager, ((RALDEVIK_COLORS)this.Row).FIELD_ColorCode.AllowDBNull, ((RALDEVIK_COLORS)this.Row).FIELD_ColorCode.Caption, this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlColorCode.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlColorCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_COLORS)Row).FIELD_ColorCode.Name, this.fieldControlColorCode);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, this.fieldControlColorCode, ((RALDEVIK_COLORS)Row).FIELD_ColorCode);
            // The base class is called only after all five fields are registered in FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Returns true when all controls were detached and the map cleared; any exception stops
        /// the loop, returns false and leaves FieldControls uncleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                // The loop only removes controls from the panel, not from FieldControls, so the
                // enumeration stays valid; the map is cleared after the loop.
                foreach (DictionaryEntry de in FieldControls)
                {
                    FieldControlBase ctrl = (FieldControlBase)de.Value;
                    // A new delegate over the same target and method compares equal, so this
                    // removes the handler that ControlCollectionInit added.
                    ctrl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    RALDEVIKRowPanelMain.Controls.Remove(ctrl);
                    // A disposed control stays in its public field; the field is not set to null.
                    ctrl.Dispose();
                }
                FieldControls.Clear();

            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits: if TableCode fails, HeaderCode, RowCode and
        /// ColorCode are not validated at all, so only the first failing control runs its check.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;

            result = result && fieldControlPieceCode.ValidateFieldValue();
            result = result && fieldControlTableCode.ValidateFieldValue();
            result = result && fieldControlHeaderCode.ValidateFieldValue();
            result = result && fieldControlRowCode.ValidateFieldValue();
            result = result && fieldControlColorCode.ValidateFieldValue();
            // Runs whether validation passed or failed.
            AfterControlCollectionValidate();

            return result;
        }

        /// <summary>
        /// Enter on the panel fires when focus moves into any of its child controls, announcing
        /// this row control as the active item; it is skipped in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #region IControlLocalizator Member

        /// <summary>
        /// Hands the base class the panel that actually contains the fields.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return RALDEVIKRowPanelMain; }
        }

        /// <summary>
        /// Base localization runs first; a fresh resource manager for this type is then shared by
        /// the summary template and all five fields.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COLORSRowControl));
            // The summary template is set only when a row is bound, so localizing before Init
            // skips it.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // Each field is localized only if its control exists; the same resource set is
            // assigned before every Localize call.
            if (fieldControlPieceCode != null)
            {
                fieldControlPieceCode.InterfaceResourceSet = resources;
                fieldControlPieceCode.Localize(localizeParameters);
            }

            if (fieldControlTableCode != null)
            {
                fieldControlTableCode.InterfaceResourceSet = resources;
                fieldControlTableCode.Localize(localizeParameters);
            }

            if (fieldControlHeaderCode != null)
            {
                fieldControlHeaderCode.InterfaceResourceSet = resources;
                fieldControlHeaderCode.Localize(localizeParameters);
            }

            if (fieldControlRowCode != null)
            {
                fieldControlRowCode.InterfaceResourceSet = resources;
                fieldControlRowCode.Localize(localizeParameters);
            }

            if (fieldControlColorCode != null)
            {
                fieldControlColorCode.InterfaceResourceSet = resources;
                fieldControlColorCode.Localize(localizeParameters);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, and only if it was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IControlLocalizator Member

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlTableCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlHeaderCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlRowCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlColorCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIKRowPanelMain
            // 
            this.RALDEVIKRowPanelMain.AutoScroll = true;
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlPieceCode);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTableCode);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlHeaderCode);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlRowCode);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlColorCode);
            this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.RALDEVIKRowPanelMain.TabIndex = 0;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlPieceCode
            // 
            this.fieldControlPieceCode.AllowNull = true;
            this.fieldControlPieceCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGA0LDQt9C00LXQu9Cw");
            this.fieldControlPieceCode.IsFieldReadOnly = false;
            this.fieldControlPieceCode.Location = new System.Drawing.Point(20, 20);
            this.fieldControlPieceCode.Name = "fieldControlPieceCode";
            this.fieldControlPieceCode.Row = null;
            this.fieldControlPieceCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPieceCode.TabIndex = 1;
            this.fieldControlPieceCode.Value = null;
            // 
            // fieldControlTableCode
            // 
            this.fieldControlTableCode.AllowNull = true;
            this.fieldControlTableCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGC0LDQsdC70LjRhtGL");
            this.fieldControlTableCode.IsFieldReadOnly = false;
            this.fieldControlTableCode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTableCode.Name = "fieldControlTableCode";
            this.fieldControlTableCode.Row = null;
            this.fieldControlTableCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTableCode.TabIndex = 1;
            this.fieldControlTableCode.Value = null;
            // 
            // fieldControlHeaderCode
            // 
            this.fieldControlHeaderCode.AllowNull = true;
            this.fieldControlHeaderCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC30LDQs9C+0LvQvtCy0LrQsA==");
            this.fieldControlHeaderCode.IsFieldReadOnly = false;
            this.fieldControlHeaderCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlHeaderCode.Name = "fieldControlHeaderCode";
            this.fieldControlHeaderCode.Row = null;
            this.fieldControlHeaderCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHeaderCode.TabIndex = 1;
            this.fieldControlHeaderCode.Value = null;
            // 
            // fieldControlRowCode
            // 
            this.fieldControlRowCode.AllowNull = true;
            this.fieldControlRowCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuA==");
            this.fieldControlRowCode.IsFieldReadOnly = false;
            this.fieldControlRowCode.Location = new System.Drawing.Point(20, 170);
            this.fieldControlRowCode.Name = "fieldControlRowCode";
            this.fieldControlRowCode.Row = null;
            this.fieldControlRowCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowCode.TabIndex = 1;
            this.fieldControlRowCode.Value = null;
            // 
            // fieldControlColorCode
            // 
            this.fieldControlColorCode.AllowNull = true;
            this.fieldControlColorCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGG0LLQtdGC0LA=");
            this.fieldControlColorCode.IsFieldReadOnly = false;
            this.fieldControlColorCode.Location = new System.Drawing.Point(20, 220);
            this.fieldControlColorCode.Name = "fieldControlColorCode";
            this.fieldControlColorCode.Row = null;
            this.fieldControlColorCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlColorCode.TabIndex = 1;
            this.fieldControlColorCode.Value = null;
            // 
            // RALDEVIK_COLORSRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_COLORSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #region CustomCode

        /// <summary>
        /// These CustomCode overrides all have empty bodies, so this control adds no behaviour at
        /// any of these steps; row-specific logic belongs inside them.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Leaves args untouched, so this override never cancels the close.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Empty hook for the point after field validation; it cannot change the result
        /// ControlCollectionValidate returns.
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

        #endregion CustomCode
    }
}
