/*
 * Edits one RegisteredProceduresList row through three field controls placed in a docked,
 * scrolling panel. InitializeComponent creates the controls with the manager that the base
 * constructor received. Init builds a layout helper from the row or the parent collection and then
 * hands over to PieceRowControlBase. The overridden hooks bind each field control to its row
 * field, copy the values back, validate, clear and localize. The controls are registered in
 * FieldControls under their field names, and doControlCollectionClear takes them out of the panel
 * and disposes them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Editor for one RegisteredProceduresList row with three fields: Name (string), Comment (memo)
    /// and IsAllowed (enum).
    /// </summary>
    public class RegisteredProceduresListRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IControlLocalizator
    {
        #region Constructor

        /// <summary>
        /// Passes a null manager, so the constructor skips localization. This is the path the
        /// designer takes.
        /// </summary>
        public RegisteredProceduresListRowControl() : this(null)
        {

        }

        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// The base constructor runs before InitializeComponent, so this.GUIObjectManager is
        /// whatever the base set from manager when the field controls are constructed.
        /// </summary>
        public RegisteredProceduresListRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();

            // Localizes only at run time and only with a manager, because the designer has no
            // culture resources or manager.
            if (!DesignMode && manager != null)
            {
                // No row is set yet, so if doLocalize runs here its Row check skips the summary
                // template, and only the field controls are localized.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        #endregion


        #region Init

        /// <summary>
        /// layoutHelper_ must be assigned before base.Init, because propertiesFileName and
        /// propertiesFullFileName dereference it.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null row means a new entry, so the language and layout path come from the parent
            // collection's document. In that case parentRowCollection must not be null.
            if (rowToEdit == null)
            {   // Вывод нового документа
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RegisteredProceduresList", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {   // Просмотр/редактирование документа из БД, список по конкретному контексту
                // An existing row supplies its own language and manager, so the parent collection
                // may be null on this path.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RegisteredProceduresList", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // readOnly is passed through unchanged, and the base decides how the field controls
            // use it.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        #endregion

        #region Init settings

        /// <summary>
        /// Stores the argument as given; null is stored without a check.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// This and propertiesFullFileName both delegate to the helper from Init, and each Init
        /// call builds a new helper, so their values follow the last row or collection passed in.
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

        #region ControlCollection

        /// <summary>
        /// Every cast assumes the row is a RegisteredProceduresList. Any other row type yields null
        /// and throws on the field access.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // For each field, the value comes first, then this control's DocumentTypeMode and
            // DocumentStructName are copied into the field control.
            fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.RegisteredProceduresList).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;

            fieldControlComment.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.RegisteredProceduresList).FIELD_Comment;
            fieldControlComment.DocumentTypeMode = DocumentTypeMode;
            fieldControlComment.DocumentStructName = DocumentStructName;

            fieldControlIsAllowed.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.RegisteredProceduresList).FIELD_IsAllowed;
            fieldControlIsAllowed.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsAllowed.DocumentStructName = DocumentStructName;

            // The base runs only after all three field controls hold the new row's values.
            base.ControlCollectionSetValues(Row);
        }


        /// <summary>
        /// The keys are the field names used in the switch. An unknown name returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null unless one of the three exact, case-sensitive names matches, so "name" or
            // "Name " returns null.
            IFieldControl fieldControl = null;

            // These string keys must be kept in step with the field names registered in
            // ControlCollectionInit if a field is added or renamed.
            switch (fieldName)
            {
                case "Name": fieldControl = fieldControlName; break;
                case "Comment": fieldControl = fieldControlComment; break;
                case "IsAllowed": fieldControl = fieldControlIsAllowed; break;
            }

            return fieldControl;
        }

        /// <summary>
        /// Pushes each control's value back into the matching field of the row. This uses the same
        /// cast assumption as ControlCollectionSetValues.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each field control gets both the target field and the row, so it writes into the row
            // passed here and not into the one it was bound to at init.
            fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.RegisteredProceduresList).FIELD_Name, Row);

            fieldControlComment.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.RegisteredProceduresList).FIELD_Comment, Row);

            fieldControlIsAllowed.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.RegisteredProceduresList).FIELD_IsAllowed, Row);

            // The base runs after the three fields have been written back.
            base.ControlCollectionChangeValues(Row);
        }


        /// <summary>
        /// Each field is set up the same way: tooltips from resources, ControlInit, event hookups,
        /// then registration under its field name. It is subscribed to the document control only
        /// when one is present.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltip texts are looked up in this control's own resources; a missing key makes
            // GetString return null, and that null is passed on as the caption or hint.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisteredProceduresListRowControl));
            string prop_name = string.Empty;
            string caption = string.Empty;
            string hint = string.Empty;
            // A direct cast, unlike the as casts above, so a row of another type fails here with
            // InvalidCastException before any field control is touched.
            BELLERIA.BLL.Objects.FDTypeList.RegisteredProceduresList row = (BELLERIA.BLL.Objects.FDTypeList.RegisteredProceduresList)Row;

            // fieldControlName 

            caption = resources.GetString("fieldControlName" + ".FieldCaptionToolTip");
            hint = resources.GetString("fieldControlName" + ".FieldEditToolTip");
            // prop_name is never reassigned in this method, so every field control gets an empty
            // XmlValue.
            fieldControlName.XmlValue = prop_name;
            fieldControlName.ParentControl = this;
            // Null permission and caption come from the row's field definition, not from the
            // designer's AllowNull and FieldCaption values set in InitializeComponent.
            fieldControlName.ControlInit(GUIManager, Row, row.FIELD_Name, ReadOnly, Manager, row.FIELD_Name.AllowDBNull, row.FIELD_Name.Caption, toolTip1, caption, hint);
            fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The registration key is the field's own Name, and doControlCollectionClear later
            // walks this same collection.
            FieldControls.Add(row.FIELD_Name.Name, fieldControlName);
            // Without a document control the field still works locally but is not subscribed for
            // document-level notifications.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, row.FIELD_Name);


            // fieldControlComment 

            caption = resources.GetString("fieldControlComment" + ".FieldCaptionToolTip");
            hint = resources.GetString("fieldControlComment" + ".FieldEditToolTip");
            fieldControlComment.XmlValue = prop_name;
            fieldControlComment.ParentControl = this;
            fieldControlComment.ControlInit(GUIManager, Row, row.FIELD_Comment, ReadOnly, Manager, row.FIELD_Comment.AllowDBNull, row.FIELD_Comment.Caption, toolTip1, caption, hint);
            fieldControlComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlComment.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(row.FIELD_Comment.Name, fieldControlComment);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlComment, row.FIELD_Comment);


            // fieldControlIsAllowed 

            caption = resources.GetString("fieldControlIsAllowed" + ".FieldCaptionToolTip");
            hint = resources.GetString("fieldControlIsAllowed" + ".FieldEditToolTip");
            fieldControlIsAllowed.XmlValue = prop_name;
            fieldControlIsAllowed.ParentControl = this;
            fieldControlIsAllowed.ControlInit(GUIManager, Row, row.FIELD_IsAllowed, ReadOnly, Manager, row.FIELD_IsAllowed.AllowDBNull, row.FIELD_IsAllowed.Caption, toolTip1, caption, hint);
            fieldControlIsAllowed.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsAllowed.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(row.FIELD_IsAllowed.Name, fieldControlIsAllowed);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsAllowed, row.FIELD_IsAllowed);


            // The base is called only after all three controls are registered.
            base.ControlCollectionInit();
        }


        /// <summary>
        /// Returns false if any step throws. FieldControls is then left uncleared and may still
        /// hold controls that were already disposed.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;

            try
            {
                // Each entry's value is cast to FieldControlBase, so anything else registered in
                // FieldControls throws and sends control to the catch.
                foreach (System.Collections.DictionaryEntry de in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)de.Value;
                    fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // The control is removed from the panel before it is disposed, so the panel
                    // never holds a disposed child.
                    FDTypeListRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }

                // Clearing happens after the loop, because changing the collection inside the
                // foreach would throw.
                FieldControls.Clear();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Validation short-circuits: after the first failing field, the remaining fields are not
        /// validated. AfterControlCollectionValidate runs whatever the result.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;

            // Example: if Name fails, result becomes false, and neither Comment nor IsAllowed is
            // checked, so only Name can show its error.
            result = result && fieldControlName.ValidateFieldValue();
            result = result && fieldControlComment.ValidateFieldValue();
            result = result && fieldControlIsAllowed.ValidateFieldValue();

            AfterControlCollectionValidate();

            return result;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Entering the panel reports this row control as the selected item. This is suppressed in
        /// the designer.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return;

            // Reports the row control type, while the hosting tab reports itself as a row
            // collection control.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }


        #endregion
        /// <summary>
        /// Gives the base the docked panel that holds the three field controls.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return FDTypeListRowPanelMain; }
        }

        #region Localize

        /// <summary>
        /// Each member is null-checked because Row may be unset before Init, and the field controls
        /// may not exist yet.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localizes first, and this class then adds its own resources on top.
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisteredProceduresListRowControl));

            // The row's summary text comes from this control's resources, so it follows the
            // current localization.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // The same resource manager is handed to each field control before it localizes, so
            // all three read from this control's resources.
            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }

            if (fieldControlComment != null)
            {
                fieldControlComment.InterfaceResourceSet = resources;
                fieldControlComment.Localize(localizeParameters);
            }

            if (fieldControlIsAllowed != null)
            {
                fieldControlIsAllowed.InterfaceResourceSet = resources;
                fieldControlIsAllowed.Localize(localizeParameters);
            }
        }

        #endregion

        /// <summary>
        /// Fills the control and scrolls, so the three controls stacked at y = 20, 70 and 120 stay
        /// reachable when the control is smaller than 734 × 320.
        /// </summary>
        private System.Windows.Forms.Panel FDTypeListRowPanelMain;

        /// <summary>
        /// Public, so code outside the class can reach the field controls directly; GetFieldControl
        /// gives the same objects by name.
        /// </summary>
        public FieldControlString fieldControlName;
        public FieldControlMemo fieldControlComment;
        public FieldControlEnum fieldControlIsAllowed;

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed only when disposing is true; the base then disposes
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDTypeListRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlIsAllowed = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.FDTypeListRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDTypeListRowPanelMain
            // 
            this.FDTypeListRowPanelMain.AutoScroll = true;
            this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlName);
            this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlComment);
            this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlIsAllowed);
            this.FDTypeListRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDTypeListRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDTypeListRowPanelMain.Name = "FDTypeListRowPanelMain";
            this.FDTypeListRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDTypeListRowPanelMain.TabIndex = 0;
            this.FDTypeListRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlComment
            // 

            this.fieldControlComment.AllowNull = true;
            this.fieldControlComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
            this.fieldControlComment.IsFieldReadOnly = false;
            this.fieldControlComment.Location = new System.Drawing.Point(20, 70);
            this.fieldControlComment.Name = "fieldControlComment";
            this.fieldControlComment.Row = null;
            this.fieldControlComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlComment.TabIndex = 1;
            this.fieldControlComment.Value = null;
            // 
            // fieldControlIsAllowed
            // 

            this.fieldControlIsAllowed.AllowNull = true;
            this.fieldControlIsAllowed.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdCw");
            this.fieldControlIsAllowed.IsFieldReadOnly = false;
            this.fieldControlIsAllowed.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsAllowed.Name = "fieldControlIsAllowed";
            this.fieldControlIsAllowed.Row = null;
            this.fieldControlIsAllowed.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsAllowed.TabIndex = 1;
            this.fieldControlIsAllowed.Value = null;
            // 
            // RegisteredProceduresListRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDTypeListRowPanelMain);
            this.Name = "RegisteredProceduresListRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDTypeListRowPanelMain, 0);
            this.FDTypeListRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region Customization (define additional behavior)

        /// <summary>
        /// Like the other customization overrides below, this one has an empty body, so it adds no
        /// behavior for this row type.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        /// <summary>
        /// No extra validation follows the three field checks for this row type.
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
}
