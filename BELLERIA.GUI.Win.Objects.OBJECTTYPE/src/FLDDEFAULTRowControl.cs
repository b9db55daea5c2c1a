/*
 * Provides the WinForms editor for one FLDDEFAULT row, showing its Target field in a
 * FieldControlRow and its EventCode field in a FieldControlMemo inside a single docked panel. The
 * constructor builds the controls and localizes them only when a manager is supplied. Init must
 * run before the settings-file properties are read, because it creates the layout helper they rely
 * on. The overrides then bind the two controls to the row's fields, register them in the shared
 * FieldControls collection by field name, push and validate values, and later unsubscribe and
 * dispose them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Row control for FLDDEFAULT rows; every override that reads Row casts it to FLDDEFAULT.
    /// </summary>
    public class FLDDEFAULTRowControl : PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// Docked container for both field editors; its Enter event reports this row control as the
        /// selected item.
        /// </summary>
        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTarget;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlEventCode;
      

        /// <summary>
        /// Chains with a null manager, so the constructor skips localization, as in the designer.
        /// </summary>
        public FLDDEFAULTRowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Stored by setPropertiesPrefix; the shown code does not read it.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls are created before the localization check, so doLocalize finds both field
        /// editors already constructed.
        /// </summary>
        public FLDDEFAULTRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            // Локализация только в случае наличия данных
            if (!DesignMode && !(manager == null))
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// The language and layout path come from the edited row when there is one, otherwise from
        /// the parent collection's document; with a null rowToEdit, parentRowCollection and its
        /// Document must therefore be non-null.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FLDDEFAULT", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FLDDEFAULT", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // layoutHelper_ is assigned before the base Init runs, and the two property getters
            // below dereference it.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Valid only after Init has created layoutHelper_.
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

        /// <summary>
        /// The cast with "as" yields null for a row of another type, which would fail on the first
        /// field access; each editor also takes the control's document mode and struct name before
        /// the base runs.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlTarget.FieldValue = (Row as FLDDEFAULT).FIELD_Target;
            fieldControlTarget.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlTarget.DocumentStructName = this.DocumentStructName;
            fieldControlEventCode.FieldValue = (Row as FLDDEFAULT).FIELD_EventCode;
            fieldControlEventCode.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlEventCode.DocumentStructName = this.DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "Target" returns the row editor, while "target" or
        /// any unknown name returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl res = null;
            switch (fieldName)
            {
                case "Target":
                    res = fieldControlTarget;
                    break;
                case "EventCode":
                    res = fieldControlEventCode;
                    break;
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// Updates both editors with the fields of a possibly different row, then lets the base
        /// continue.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlTarget.ChangeField((Row as FLDDEFAULT).FIELD_Target, Row);
            fieldControlEventCode.ChangeField((Row as FLDDEFAULT).FIELD_EventCode, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// For each field the steps repeat: read its tooltips from this control's resources, clear
        /// XmlValue, set the parent, initialise with the field's AllowDBNull and Caption, hook the
        /// change and error events, and register the editor under the field's Name.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FLDDEFAULTRowControl));

            string fieldCaptionToolTip = string.Empty;

            string fieldEditToolTip = string.Empty;

            fieldCaptionToolTip = resources.GetString("fieldControlTarget.FieldCaptionToolTip");

            fieldEditToolTip = resources.GetString("fieldControlTarget.FieldEditToolTip");

            fieldControlTarget.XmlValue = "";
            fieldControlTarget.ParentControl = this;
            fieldControlTarget.ControlInit(this.GUIManager, Row, ((FLDDEFAULT)Row).FIELD_Target, ReadOnly,
                Manager, ((FieldBase)((FLDDEFAULT)Row).FIELD_Target).AllowDBNull, ((FieldBase)((FLDDEFAULT)Row).FIELD_Target).Caption,
                toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            fieldControlTarget.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTarget.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FieldBase)((FLDDEFAULT)Row).FIELD_Target).Name, fieldControlTarget);
            // Document-level field subscription happens only when a document control was supplied
            // to Init.
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlTarget, ((FLDDEFAULT)Row).FIELD_Target);
            fieldCaptionToolTip = resources.GetString("fieldControlEventCode.FieldCaptionToolTip");

            fieldEditToolTip = resources.GetString("fieldControlEventCode.FieldEditToolTip");

            fieldControlEventCode.XmlValue = "";
            fieldControlEventCode.ParentControl = this;
            fieldControlEventCode.ControlInit(this.GUIManager, Row, ((FLDDEFAULT)Row).FIELD_EventCode, ReadOnly,
                Manager, ((FieldBase)((FLDDEFAULT)Row).FIELD_EventCode).AllowDBNull, ((FieldBase)((FLDDEFAULT)Row).FIELD_EventCode).Caption,
                toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            fieldControlEventCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlEventCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FieldBase)((FLDDEFAULT)Row).FIELD_EventCode).Name, fieldControlEventCode);
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlEventCode, ((FLDDEFAULT)Row).FIELD_EventCode);
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Detaches, removes and disposes every registered editor, then empties the collection; any
        /// exception stops the pass and reports false, possibly leaving some editors already
        /// disposed.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool res = true;

            try
            {
                foreach (DictionaryEntry dictEntry in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)dictEntry.Value;
                    // A new delegate for the same handler still removes the earlier subscription,
                    // because delegate removal compares target and method.
                    fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so EventCode is not validated when Target fails;
        /// AfterControlCollectionValidate is called either way.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool res = true;
            res = res && fieldControlTarget.ValidateFieldValue();
            res = res && fieldControlEventCode.ValidateFieldValue();
            AfterControlCollectionValidate();
            return res;
        }


        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // Suppresses the selection event while the designer hosts the control.
            if (DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain
        {
            get { return OBJECTTYPERowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localizes first, then the row's summary template and both editors take this
            // control's resource set.
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLDDEFAULTRowControl));

            // Заголовок формы
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // поля
            if (fieldControlTarget != null)
            {
                fieldControlTarget.InterfaceResourceSet = resources;
                fieldControlTarget.Localize(localizeParameters);
            }
            if (fieldControlEventCode != null)
            {
                fieldControlEventCode.InterfaceResourceSet = resources;
                fieldControlEventCode.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Releases the designer component container before the base disposal.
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
        /// Editors are constructed with GUIObjectManager and stacked 50 pixels apart, at Y 20 and
        /// 70, matching their 50-pixel height; layout stays suspended until both are configured.
        /// </summary>
        private void InitializeComponent()
        {
            OBJECTTYPERowPanelMain = new Panel();
            fieldControlTarget = new FieldControlRow(this.GUIObjectManager);
            fieldControlEventCode = new FieldControlMemo(this.GUIObjectManager);
            OBJECTTYPERowPanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            OBJECTTYPERowPanelMain.AutoScroll = true;
            OBJECTTYPERowPanelMain.Controls.Add(fieldControlTarget);
            OBJECTTYPERowPanelMain.Controls.Add(fieldControlEventCode);
            OBJECTTYPERowPanelMain.Dock = DockStyle.Fill;
            OBJECTTYPERowPanelMain.Location = new Point(0, 0);
            OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            OBJECTTYPERowPanelMain.Size = new Size(734, 320);
            OBJECTTYPERowPanelMain.TabIndex = 0;
            OBJECTTYPERowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
            // 
            // fieldControlTarget
            // 
            fieldControlTarget.AllowNull = true;
            fieldControlTarget.FieldCaption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
            fieldControlTarget.IsFieldReadOnly = false;
            fieldControlTarget.Location = new Point(20, 20);
            fieldControlTarget.Name = "fieldControlTarget";
            fieldControlTarget.Row = null;
            fieldControlTarget.Size = new Size(450, 50);
            fieldControlTarget.TabIndex = 1;
            fieldControlTarget.Value = null;
            // 
            // fieldControlEventCode
            // 
            fieldControlEventCode.AllowNull = true;
            fieldControlEventCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0");
            fieldControlEventCode.IsFieldReadOnly = false;
            fieldControlEventCode.Location = new Point(20, 70);
            fieldControlEventCode.Name = "fieldControlEventCode";
            fieldControlEventCode.Row = null;
            fieldControlEventCode.Size = new Size(450, 50);
            fieldControlEventCode.TabIndex = 1;
            fieldControlEventCode.Value = null;
            // 
            // FLDDEFAULTRowControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(OBJECTTYPERowPanelMain);
            Name = "FLDDEFAULTRowControl";
            Size = new Size(734, 320);
            Controls.SetChildIndex(OBJECTTYPERowPanelMain, 0);
            OBJECTTYPERowPanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Extension hooks left empty for this row type.
        /// </summary>
        protected override void AfterInit_CustomCode() { }
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { }
        protected override void AfterControlCollectionValidate_CustomCode() { }
        protected override void AfterFormDesign_CustomCode() { }
        protected override void AfterSetButtons_CustomCode() { }
        protected override void AfterDelete_CustomCode() { }
        protected override void AfterEdit_CustomCode() { }
        protected override void AfterSelection_CustomCode() { }
        protected override void BeforeEdit_CustomCode() { }
    }
}
