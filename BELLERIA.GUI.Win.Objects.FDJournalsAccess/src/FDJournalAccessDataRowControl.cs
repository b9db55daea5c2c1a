/*
 * Edits one FDJournalAccessData row in a WinForms row control built on PieceRowControlBase. The
 * constructor builds three field controls inside a panel that fills the control, then localizes
 * them. Init creates the layout helper that the properties file name getters read, then passes
 * control to base.Init. The overridden collection hooks do the rest: ControlCollectionInit binds
 * each field to the row, registers it in FieldControls and subscribes it to the document control.
 * ControlCollectionSetValues and ControlCollectionChangeValues push the row's fields into the
 * controls, ControlCollectionValidate checks them in a fixed order, and doControlCollectionClear
 * tears them down. Every step after construction assumes Row is an FDJournalAccessData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournalsAccess;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
    /// <summary>
    /// Editor for a single FDJournalAccessData row with three field controls: access time, the ID
    /// of the row touched, and the account.
    /// </summary>
    public class FDJournalAccessDataRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Holds all three field controls. It is returned by PanelMain, and
        /// doControlCollectionClear removes the field controls from it.
        /// </summary>
        private Panel FDJournalsAccessRowPanelMain;
        /// <summary>
        /// Created in InitializeComponent and passed GUIObjectManager. It stays null only if
        /// InitializeComponent has not run yet.
        /// </summary>
        public FieldControlDateTime fieldControlAccessDT;
        public FieldControlGuid fieldControlAccessRowID;
        public FieldControlRow fieldControlAccessAccount;
        /// <summary>
        /// The Windows Forms designer needs a parameterless constructor, so this one chains to the
        /// manager overload with null.
        /// </summary>
        public FDJournalAccessDataRowControl() : this(null)
        {
        }

        /// <summary>
        /// Starts empty and is replaced only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        /// <summary>
        /// base(manager) runs before InitializeComponent, so whatever the base constructor sets up
        /// is ready when the field controls are built with GUIObjectManager.
        /// </summary>
        public FDJournalAccessDataRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();
            // Localization runs only at run time with a manager. The parameterless constructor
            // passes null, so designer instances skip it.
            if (!DesignMode && manager != null)
            {
                // Runs after InitializeComponent, so doLocalize finds the field controls already
                // built and localizes all three.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }
        #endregion

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // The propertiesFileName getters dereference layoutHelper_, so it is built before
            // base.Init. For a new row (rowToEdit null), language and layout path come from
            // parentRowCollection, which must then be non-null.
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDJournalAccessData", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // When rowToEdit is given, parentRowCollection is not read here, and the language
                // comes from the row itself.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDJournalAccessData", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);


        }

        #region [ChangePropertiesFileNameAndPath]
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// layoutHelper_ is assigned only in Init, so reading this before Init dereferences an
        /// unset helper.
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
        #endregion


        #region ControlCollectionInit, ValidateControlCollection, CancelChanges, clear
        /// <summary>
        /// Row must be an FDJournalAccessData. The as-cast gives null for any other type and the
        /// field access then throws. Fields are filled before the base call.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlAccessDT.FieldValue = (Row as FDJournalAccessData).FIELD_AccessDT;
            // DocumentTypeMode and DocumentStructName are copied from this control on every call,
            // so the fields always carry the values current at that moment.
            fieldControlAccessDT.DocumentTypeMode = DocumentTypeMode;
            fieldControlAccessDT.DocumentStructName = DocumentStructName;
            fieldControlAccessRowID.FieldValue = (Row as FDJournalAccessData).FIELD_AccessRowID;
            fieldControlAccessRowID.DocumentTypeMode = DocumentTypeMode;
            fieldControlAccessRowID.DocumentStructName = DocumentStructName;
            fieldControlAccessAccount.FieldValue = (Row as FDJournalAccessData).FIELD_AccessAccount;
            fieldControlAccessAccount.DocumentTypeMode = DocumentTypeMode;
            fieldControlAccessAccount.DocumentStructName = DocumentStructName;

            // The base call comes last, after all three controls already hold the row's values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any other name returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl res = null;
            switch (fieldName)
            {
                case "AccessDT":
                    res = fieldControlAccessDT;
                    break;
                case "AccessRowID":
                    res = fieldControlAccessRowID;
                    break;
                case "AccessAccount":
                    res = fieldControlAccessAccount;
                    break;
            }
            return res;
        }

        /// <summary>
        /// Same cast precondition as ControlCollectionSetValues: Row must be an
        /// FDJournalAccessData.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each control receives both the field and the owning row.
            fieldControlAccessDT.ChangeField((Row as FDJournalAccessData).FIELD_AccessDT, Row);
            fieldControlAccessRowID.ChangeField((Row as FDJournalAccessData).FIELD_AccessRowID, Row);
            fieldControlAccessAccount.ChangeField((Row as FDJournalAccessData).FIELD_AccessAccount, Row);

            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Each field runs the same steps in order: tooltips, reset XmlValue, ControlInit,
        /// handlers, registration under the field's Name, then subscription.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // A new resource manager is created on each call. Tooltip keys follow the pattern
            // "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip".
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessDataRowControl));
            string fieldToolTip = String.Empty;
            string editToolTip = String.Empty;
            // ResourceManager.GetString returns null for an absent key, so either tooltip may
            // reach ControlInit as null.
            fieldToolTip = resources.GetString("fieldControlAccessDT.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlAccessDT.FieldEditToolTip");

            // Cleared on every initialization, before ControlInit, so a value left from an earlier
            // row does not carry into the new binding.
            fieldControlAccessDT.XmlValue = "";
            fieldControlAccessDT.ParentControl = this;
            // This is a direct cast, unlike the as-cast in ControlCollectionSetValues. A row of
            // another type throws InvalidCastException here, and a null Row fails on the field
            // access. AllowDBNull and Caption come from the row's field, so they override the
            // designer's AllowNull and FieldCaption values.
            fieldControlAccessDT.ControlInit(GUIManager, Row, ((FDJournalAccessData)(this.Row)).FIELD_AccessDT, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((FDJournalAccessData)(this.Row)).FIELD_AccessDT).AllowDBNull, (((BELLERIA.BLL.Fields.FieldBase)((FDJournalAccessData)(this.Row)).FIELD_AccessDT)).Caption, toolTip1, fieldToolTip, editToolTip);
            // All three controls share ctl_OnDataChanged and fieldControl_OnSetError, so a handler
            // that needs the source field must tell it apart from the event arguments.
            fieldControlAccessDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlAccessDT.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The key is the field's Name, not the control's Name. FieldControls is a non-generic
            // dictionary, and IDictionary.Add rejects a duplicate key with ArgumentException.
            // Running this method twice without doControlCollectionClear would therefore throw,
            // and the handlers would also be attached twice.
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FDJournalAccessData)(this.Row)).FIELD_AccessDT).Name, this.fieldControlAccessDT);
            // A field is subscribed to the document only when a document control was supplied.
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlAccessDT, ((FDJournalAccessData)(this.Row)).FIELD_AccessDT);
            fieldToolTip = resources.GetString("fieldControlAccessRowID.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlAccessRowID.FieldEditToolTip");

            fieldControlAccessRowID.XmlValue = "";
            fieldControlAccessRowID.ParentControl = this;
            // Same sequence as for AccessDT. The only change is the field, FIELD_AccessRowID.
            fieldControlAccessRowID.ControlInit(GUIManager, Row, ((FDJournalAccessData)(this.Row)).FIELD_AccessRowID, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((FDJournalAccessData)(this.Row)).FIELD_AccessRowID).AllowDBNull, (((BELLERIA.BLL.Fields.FieldBase)((FDJournalAccessData)(this.Row)).FIELD_AccessRowID)).Caption, toolTip1, fieldToolTip, editToolTip);
            fieldControlAccessRowID.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlAccessRowID.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FDJournalAccessData)(this.Row)).FIELD_AccessRowID).Name, this.fieldControlAccessRowID);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlAccessRowID, ((FDJournalAccessData)(this.Row)).FIELD_AccessRowID);
            fieldToolTip = resources.GetString("fieldControlAccessAccount.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlAccessAccount.FieldEditToolTip");

            fieldControlAccessAccount.XmlValue = "";
            fieldControlAccessAccount.ParentControl = this;
            // Same sequence again, for FIELD_AccessAccount.
            fieldControlAccessAccount.ControlInit(GUIManager, Row, ((FDJournalAccessData)(this.Row)).FIELD_AccessAccount, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((FDJournalAccessData)(this.Row)).FIELD_AccessAccount).AllowDBNull, (((BELLERIA.BLL.Fields.FieldBase)((FDJournalAccessData)(this.Row)).FIELD_AccessAccount)).Caption, toolTip1, fieldToolTip, editToolTip);
            fieldControlAccessAccount.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlAccessAccount.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FDJournalAccessData)(this.Row)).FIELD_AccessAccount).Name, this.fieldControlAccessAccount);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlAccessAccount, ((FDJournalAccessData)(this.Row)).FIELD_AccessAccount);

            // The base step runs only after all three fields are registered and subscribed.
            base.ControlCollectionInit();
        }

        // очистить все контролы;
        protected override bool doControlCollectionClear()
        {
            // Stays true unless an exception is caught.
            bool res = true;
            try
            {
                // On any exception the method returns false before Clear, so FieldControls keeps
                // its entries, some possibly already disposed.
                foreach (DictionaryEntry de in FieldControls)
                {
                    // Entries added by ControlCollectionInit are field controls. A value of
                    // another type would throw InvalidCastException here, and the method would
                    // then return false.
                    FieldControlBase fc = (FieldControlBase)de.Value;
                    // A newly created delegate still removes the earlier subscription, because
                    // delegates compare equal when their target and method match.
                    fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // Removing the control from the panel before Dispose takes it out of the
                    // visible layout first.
                    FDJournalsAccessRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                // Cleared after the loop, because removing entries from FieldControls while
                // enumerating it would break the enumeration.
                FieldControls.Clear();
            }
            catch
            {
                res = false;
            }
            return res;
        }

        protected override bool ControlCollectionValidate()
        {
            // Example: if AccessDT fails, res becomes false and the AccessRowID and AccessAccount
            // checks are never evaluated.
            bool res = true;
            // Short-circuits: once a field fails, later fields are not validated. So only the
            // first invalid field in this order is checked.
            res = res && fieldControlAccessDT.ValidateFieldValue();
            res = res && fieldControlAccessRowID.ValidateFieldValue();
            res = res && fieldControlAccessAccount.ValidateFieldValue();

            // Runs whatever the validation result.
            AfterControlCollectionValidate();
            // True only when all three fields validate.
            return res;
        }
        #endregion

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Focus entering the panel selects this control as a Piece item. Skipped in the
            // designer.
            Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the panel built in InitializeComponent.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return FDJournalsAccessRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // SummaryTemplate is set only when a row is bound. Every field control shares this
            // type's resource manager.
            base.doLocalize(localizeParameters);
            // The same manager that ControlCollectionInit uses for tooltips, so captions and
            // tooltips come from one resource set.
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessDataRowControl));
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // The null checks skip any field control not yet built when doLocalize is called.
            if (fieldControlAccessDT != null)
            {
                fieldControlAccessDT.InterfaceResourceSet = resources;
                fieldControlAccessDT.Localize(localizeParameters);
            }
            if (fieldControlAccessRowID != null)
            {
                fieldControlAccessRowID.InterfaceResourceSet = resources;
                fieldControlAccessRowID.Localize(localizeParameters);
            }
            if (fieldControlAccessAccount != null)
            {
                fieldControlAccessAccount.InterfaceResourceSet = resources;
                fieldControlAccessAccount.Localize(localizeParameters);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call. Components are released only
            // then, but base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fields stack 50 px apart (y = 20, 70, 120), equal to their 50 px height, inside a panel
        /// docked to fill the 734×320 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDJournalsAccessRowPanelMain = new System.Windows.Forms.Panel();

            this.fieldControlAccessDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlAccessRowID = new BELLERIA.GUI.Win.Fields.FieldControlGuid(this.GUIObjectManager);
            this.fieldControlAccessAccount = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);


            this.FDJournalsAccessRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDJournalsAccessRowPanelMain
            // 
            this.FDJournalsAccessRowPanelMain.AutoScroll = true;


            this.FDJournalsAccessRowPanelMain.Controls.Add(this.fieldControlAccessDT);
            this.FDJournalsAccessRowPanelMain.Controls.Add(this.fieldControlAccessRowID);
            this.FDJournalsAccessRowPanelMain.Controls.Add(this.fieldControlAccessAccount);


            this.FDJournalsAccessRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDJournalsAccessRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDJournalsAccessRowPanelMain.Name = "FDJournalsAccessRowPanelMain";
            this.FDJournalsAccessRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDJournalsAccessRowPanelMain.TabIndex = 0;
            this.FDJournalsAccessRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlAccessDT
            // 
            this.fieldControlAccessDT.AllowNull = true;
            this.fieldControlAccessDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LTQvtGB0YLRg9C/0LA=");
            this.fieldControlAccessDT.IsFieldReadOnly = false;
            this.fieldControlAccessDT.Location = new System.Drawing.Point(20, 20);
            this.fieldControlAccessDT.Name = "fieldControlAccessDT";
            this.fieldControlAccessDT.Row = null;
            this.fieldControlAccessDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAccessDT.TabIndex = 1;
            this.fieldControlAccessDT.Value = null;
            // 
            // fieldControlAccessRowID
            // 
            this.fieldControlAccessRowID.AllowNull = true;
            this.fieldControlAccessRowID.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("SUQg0YHRgtGA0L7QutC4");
            this.fieldControlAccessRowID.IsFieldReadOnly = false;
            this.fieldControlAccessRowID.Location = new System.Drawing.Point(20, 70);
            this.fieldControlAccessRowID.Name = "fieldControlAccessRowID";
            this.fieldControlAccessRowID.Row = null;
            this.fieldControlAccessRowID.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAccessRowID.TabIndex = 1;
            this.fieldControlAccessRowID.Value = null;
            // 
            // fieldControlAccessAccount
            // 
            this.fieldControlAccessAccount.AllowNull = true;
            this.fieldControlAccessAccount.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
            this.fieldControlAccessAccount.IsFieldReadOnly = false;
            this.fieldControlAccessAccount.Location = new System.Drawing.Point(20, 120);
            this.fieldControlAccessAccount.Name = "fieldControlAccessAccount";
            this.fieldControlAccessAccount.Row = null;
            this.fieldControlAccessAccount.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAccessAccount.TabIndex = 1;
            this.fieldControlAccessAccount.Value = null;



            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDJournalsAccessRowPanelMain);
            this.Name = "FDJournalAccessDataRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDJournalsAccessRowPanelMain, 0);
            this.FDJournalsAccessRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion



    #region AfterInit

    protected override void AfterInit_CustomCode()
    {
    }

    #endregion


    #region Before Close
    /// <summary>
    /// args is never changed here, so this hook never cancels the close.
    /// </summary>
    protected override void BeforeClose_CustomCode(CancelEventArgs args)
    {
    }
    #endregion

    #region "AfterControlCollectionValidate_CustomCode"
    protected override void AfterControlCollectionValidate_CustomCode()
    {
    }
    #endregion

    #region "AfterDesignForm_CustomCode"
    protected override void AfterFormDesign_CustomCode()
    {
    }
    #endregion

    #region "AfterSetButtons_CustomCode"
    protected override void AfterSetButtons_CustomCode()
    {
    }
    #endregion

    #region "AfterDelete_CustomCode"
    protected override void AfterDelete_CustomCode()
    {
    }
    #endregion

    #region "AfterEdit_CustomCode"
    protected override void AfterEdit_CustomCode()
    {
    }
    #endregion

    #region "AfterSelection_CustomCode"
    protected override void AfterSelection_CustomCode()
    {
    }
    #endregion

    #region "BeforeEdit_CustomCode"
    protected override void BeforeEdit_CustomCode()
    {
    }


    #endregion
    }
}
