/*
 * Edits one STDMessageAccRec row through a single field control placed in a scrolling panel. Init
 * builds a LayoutHelper from the row, or from the parent collection's document for a new row, and
 * only then hands off to the base editor; both properties file name properties read that helper.
 * ControlCollectionInit binds the field control to the row's AccountRecieverRef field, wires its
 * change and error events and registers it in FieldControls. ControlCollectionSetValues and
 * ControlCollectionChangeValues push the row's field into the control, and
 * doControlCollectionClear detaches and disposes whatever was registered. Localization applies
 * this type's resource set to the row summary and to the field.
 */
namespace BELLERIA.GUI.Win.Objects.STDMessage
{
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.GUI.Common;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.BLL.Objects.STDMessage;
    using BELLERIA.Common;
    using BELLERIA.Resources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BELLERIA.BLL.Common;
    /// <summary>
    /// Row editor for one STDMessageAccRec row. It shows a single account reference field inside
    /// STDMessageRowPanelMain.
    /// </summary>
    public class STDMessageAccRecRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        private Panel STDMessageRowPanelMain;
        /// <summary>
        /// Public so that callers can reach it directly; GetFieldControl also returns it for the
        /// name AccountRecieverRef.
        /// </summary>
        public FieldControlRow fieldControlAccountRecieverRef;

        /// <summary>
        /// Passes a null manager, so the main constructor skips Localize.
        /// </summary>
        public STDMessageAccRecRowControl() : this(null)
        {
        }

        protected string prop_extra_prefix = string.Empty;

        #region Designer

        private IContainer components = null;
        public STDMessageAccRecRowControl(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();

            if (!DesignMode && manager != null)
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        #endregion

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A new row has no row yet, so language and layout path come from the parent
            // collection's document. The layout must exist before base.Init, which reads the
            // properties file names.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageAccRec", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageAccRec", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Only stores the prefix in prop_extra_prefix, which starts as an empty string.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Reads layoutHelper_, which Init rebuilds on every call, so a second Init with a row in
        /// another language yields a different file name.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Gives the helper's full FileName, while propertiesFileName asks the helper for the
        /// settings file name.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        /// <summary>
        /// The cast assumes every row given to this editor is an STDMessageAccRec; any other row
        /// type throws InvalidCastException.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlAccountRecieverRef.FieldValue = ((BELLERIA.BLL.Objects.STDMessage.STDMessageAccRec)(Row)).FIELD_AccountRecieverRef;
            // Copied on every value set, so the field follows the editor's current document type
            // and structure rather than what they were at init.
            fieldControlAccountRecieverRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlAccountRecieverRef.DocumentStructName = DocumentStructName;


            // The base runs after the field holds the row's value.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Returns null for any field name other than AccountRecieverRef.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl ctl = null;
            switch (fieldName)
            {
                // The match is exact and case-sensitive: "accountRecieverRef" falls through and
                // returns null.
                case "AccountRecieverRef": ctl = fieldControlAccountRecieverRef; break;
            }
            return ctl;
        }

        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Hands the row's own field object to the control together with the row.
            fieldControlAccountRecieverRef.ChangeField(((BELLERIA.BLL.Objects.STDMessage.STDMessageAccRec)(Row)).FIELD_AccountRecieverRef, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// The field must be registered in FieldControls under the field's Name, because
        /// doControlCollectionClear later walks that dictionary to detach and dispose controls.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(STDMessageAccRecRowControl));


            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
            string layoutResourceId = string.Empty;

            // ResourceManager.GetString returns null for a missing key, so a missing tooltip
            // arrives at ControlInit as null rather than empty.
            fieldCaptionToolTip = resourceManager.GetString("fieldControlAccountRecieverRef.FieldCaptionToolTip");
            fieldEditToolTip = resourceManager.GetString("fieldControlAccountRecieverRef.FieldEditToolTip");
            // Cleared before ControlInit so no XML from an earlier row stays in the control.
            fieldControlAccountRecieverRef.XmlValue = "";
            fieldControlAccountRecieverRef.ParentControl = this;
            // AllowDBNull and Caption come from the field object itself, so they take the place of
            // the AllowNull and FieldCaption values set in InitializeComponent.
            fieldControlAccountRecieverRef.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDMessage.STDMessageAccRec)(Row)).FIELD_AccountRecieverRef, ReadOnly, Manager, ((FieldBase)(((BELLERIA.BLL.Objects.STDMessage.STDMessageAccRec)(Row)).FIELD_AccountRecieverRef)).AllowDBNull, ((FieldBase)(((BELLERIA.BLL.Objects.STDMessage.STDMessageAccRec)(Row)).FIELD_AccountRecieverRef)).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlAccountRecieverRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlAccountRecieverRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((FieldBase)(((BELLERIA.BLL.Objects.STDMessage.STDMessageAccRec)(Row)).FIELD_AccountRecieverRef)).Name, fieldControlAccountRecieverRef);


            // Subscription happens only when a document control exists. An editor used without a
            // document gets no document-side field updates.
            if (documentControl_ != null)
                ((IObjectUISubscriber)(documentControl_)).SubScribe_Field(Row, fieldControlAccountRecieverRef, ((BELLERIA.BLL.Objects.STDMessage.STDMessageAccRec)(Row)).FIELD_AccountRecieverRef);
            



            // The base is called after the field is registered and subscribed.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Any exception during teardown is swallowed and reported only as false. FieldControls is
        /// then left partly cleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool ok = true;
            try
            {
                // Entries are only read inside the loop; the dictionary is cleared once
                // afterwards, since changing it while enumerating would throw.
                foreach (System.Collections.DictionaryEntry kc in FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)kc.Value;
                    // Detaches the handler added in ControlCollectionInit before disposing, so the
                    // released control keeps no reference to this editor.
                    ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

                    // Removed from the panel before Dispose so the panel no longer holds a
                    // disposed child.
                    STDMessageRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                ok = false;
            }
            return ok;
        }

        protected override bool ControlCollectionValidate()
        {
            bool ok = true;
            // AfterControlCollectionValidate runs even when validation fails; only the return
            // value carries the result.
            ok = ok && fieldControlAccountRecieverRef.ValidateFieldValue();

            AfterControlCollectionValidate();

            // With one field, the result is exactly that field's validation result.
            return ok;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            // Enter can fire in the designer, where there is no manager to receive the event.
            if (DesignMode)
                return;
            // Entering the panel reports this editor, typed as IRowControl, as the active item.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Exposes the panel that holds the field control.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return this.STDMessageRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base is localised first, then this type's own resources are applied on top.
            base.doLocalize(localizeParameters);
            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageAccRecRowControl));
            // Localize can run from the constructor before a row or field exists, hence the null
            // checks.
            if (Row is not null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            if (fieldControlAccountRecieverRef is not null)
            {
                // The resource set is assigned before Localize, so the field resolves its texts
                // from this type's resources.
                fieldControlAccountRecieverRef.InterfaceResourceSet = resources;
                fieldControlAccountRecieverRef.Localize(localizeParameters);
            }
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel fills the control with the field at 20,20; the field's Row and Value stay null
        /// until ControlCollectionInit binds them.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDMessageRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlAccountRecieverRef = new FieldControlRow(this.GUIObjectManager);
            this.STDMessageRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDMessageRowPanelMain
            // 
            this.STDMessageRowPanelMain.AutoScroll = true;
            this.STDMessageRowPanelMain.Controls.Add(this.fieldControlAccountRecieverRef);
            this.STDMessageRowPanelMain.Dock = DockStyle.Fill;
            this.STDMessageRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDMessageRowPanelMain.Name = "STDMessageRowPanelMain";
            this.STDMessageRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDMessageRowPanelMain.TabIndex = 0;
            this.STDMessageRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlAccountRecieverRef
            // 
            this.fieldControlAccountRecieverRef.AllowNull = true;
            this.fieldControlAccountRecieverRef.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
            this.fieldControlAccountRecieverRef.IsFieldReadOnly = false;
            this.fieldControlAccountRecieverRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlAccountRecieverRef.Name = "fieldControlAccountRecieverRef";
            this.fieldControlAccountRecieverRef.Row = null;
            this.fieldControlAccountRecieverRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAccountRecieverRef.TabIndex = 1;
            this.fieldControlAccountRecieverRef.Value = null;
            // 
            // STDMessageAccRecRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.STDMessageRowPanelMain);
            this.Name = "STDMessageAccRecRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDMessageRowPanelMain, 0);
            this.STDMessageRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// This hook and the ones below are left empty, so this editor adds nothing at these steps.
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
