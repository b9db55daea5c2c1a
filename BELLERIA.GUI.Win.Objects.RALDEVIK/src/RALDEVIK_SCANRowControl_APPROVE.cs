/*
 * Builds an editor panel for one RALDEVIK_SCAN row in "APPROVE" mode, with four field controls for
 * creation time, creator, image and note. The constructor lays out the controls and, when a
 * manager is given, localizes them. Init must run before the rest: it builds the layout helper
 * that the settings-file properties read, then hands off to the base class. The base class then
 * drives the overrides here to bind, rebind, validate, clear and localize the four controls. The
 * four controls are tracked in the shared FieldControls collection, keyed by field name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.BLL.Objects.RALDEVIK;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Represents a control for editing a scan row.
    /// </summary>
    /// <relates>System.Windows.Forms.UserControl</relates>
    public class RALDEVIK_SCANRowControl_APPROVE : PieceRowControlBase, IRowControl
    {
        #region Designer
        #region User Controls
        /// <summary>
        /// The parameterless constructor passes a null manager, so the localization step in the
        /// main constructor is skipped.
        /// </summary>
        public RALDEVIK_SCANRowControl_APPROVE() : this(null)
        {
        }
        #endregion
        #region Windows Form Designer generated code

        private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
        public BELLERIA.GUI.Win.Fields.FieldControlImage fieldControlTheImage;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheNote;

        /// <summary>
        /// Holds the value given to setPropertiesPrefix; it is empty until that call.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public RALDEVIK_SCANRowControl_APPROVE(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
        {
            // Mode and struct name are set before InitializeComponent, so they are already in
            // place when the child controls are created and bound.
            this.documentTypeMode_ = "APPROVE";
            this.documentStructName_ = "RALDEVIK_SCAN";
            InitializeComponent();
            // Localization needs a manager and is skipped in the designer; the default constructor
            // always lands in the skipped branch.
            if (!DesignMode && manager != null)
            {
                // Localize 
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }
        #endregion

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,
            IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case.
            if (rowToEdit == null)
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "RALDEVIK_SCAN", "APPROVE", parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "RALDEVIK_SCAN", "APPROVE", rowToEdit.Language,
                    rowToEdit.Manager.SessionInfo.PathLayouts);

            // The layout helper is assigned before base.Init, because both settings-file
            // properties below read it and fail if Init has not run.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Sets the prefix for saving properties.
        /// </summary>
        /// <param name="prefix">The prefix for saving properties.</param>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Resolved by the layout helper built in Init for the "RALDEVIK_SCAN"/"APPROVE" pair.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return this.layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Full path of the layout file, as held by the same layout helper.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return this.layoutHelper_.FileName;
            }
        }


        /// <summary>
        /// Row must be a RALDEVIK_SCAN; any other type makes the as-cast return null and the first
        /// member access throw.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Each control gets its field's value plus the mode and struct name, so every control
            // carries the same document context as this row control.
            this.fieldControlCreatedDT.FieldValue = (Row as RALDEVIK_SCAN).FIELD_CreatedDT;
            this.fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;
            this.fieldControlCreatedBy.FieldValue = (Row as RALDEVIK_SCAN).FIELD_CreatedBy;
            this.fieldControlCreatedBy.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlCreatedBy.DocumentStructName = this.DocumentStructName;
            this.fieldControlTheImage.FieldValue = (Row as RALDEVIK_SCAN).FIELD_TheImage;
            this.fieldControlTheImage.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlTheImage.DocumentStructName = this.DocumentStructName;
            this.fieldControlTheNote.FieldValue = (Row as RALDEVIK_SCAN).FIELD_TheNote;
            this.fieldControlTheNote.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlTheNote.DocumentStructName = this.DocumentStructName;
            

            // The base call comes after the four fields are filled.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a bare field name to its control using exact, case-sensitive matches; for example
        /// "TheNote" returns the memo control, while "thenote" or any unknown name returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl t = null;

            switch (fieldName)
            {
                case "CreatedDT":
                    t = this.fieldControlCreatedDT;
                    break;
                case "CreatedBy":
                    t = this.fieldControlCreatedBy;
                    break;
                case "TheImage":
                    t = this.fieldControlTheImage;
                    break;
                case "TheNote":
                    t = this.fieldControlTheNote;
                    break;
            }

            return t;
        }

        /// <summary>
        /// Calls ChangeField on each control with its RALDEVIK_SCAN field and the row, then passes
        /// the row on to the base class.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            this.fieldControlCreatedDT.ChangeField((Row as RALDEVIK_SCAN).FIELD_CreatedDT, Row);
            this.fieldControlCreatedBy.ChangeField((Row as RALDEVIK_SCAN).FIELD_CreatedBy, Row);
            this.fieldControlTheImage.ChangeField((Row as RALDEVIK_SCAN).FIELD_TheImage, Row);
            this.fieldControlTheNote.ChangeField((Row as RALDEVIK_SCAN).FIELD_TheNote, Row);
            

            base.ControlCollectionChangeValues(Row);
        }



        /// <summary>
        /// Each field goes through the same steps: set the parent, call ControlInit, attach the
        /// change and error handlers, register the control in FieldControls under the field's Name,
        /// and subscribe it to the document control when one exists.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Captions and edit tooltips are read from this type's resources by keys built from
            // the control name plus ".FieldCaptionToolTip" or ".FieldEditToolTip".
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_SCANRowControl_APPROVE));
            string caption_ = string.Empty;
            string tooltip_ = string.Empty;
            string readonly_tooltip_ = string.Empty;

            
            // Create control and events for CreatedDT field
            caption_ = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
            readonly_tooltip_ = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
            this.fieldControlCreatedDT.ParentControl = this;
            // The fourth argument is hard-coded true here, and IsFieldReadOnly is set to true
            // below. This keeps the creation time read-only even when the row control itself is
            // editable.
            this.fieldControlCreatedDT.ControlInit(this.GUIManager, this.Row, ((RALDEVIK_SCAN)this.Row).FIELD_CreatedDT, true, this.Manager,
                ((RALDEVIK_SCAN)this.Row).FIELD_CreatedDT.AllowDBNull, ((RALDEVIK_SCAN)this.Row).FIELD_CreatedDT.Caption,
                this.toolTip1, caption_, readonly_tooltip_);
            this.fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCreatedDT.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            this.FieldControls.Add(((RALDEVIK_SCAN)this.Row).FIELD_CreatedDT.Name, this.fieldControlCreatedDT);
            
            // Without a document control the field is still registered locally but gets no
            // subscription.
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlCreatedDT, ((RALDEVIK_SCAN)this.Row).FIELD_CreatedDT);
            
            
            this.fieldControlCreatedDT.IsFieldReadOnly = true;
            
            // Create control and events for CreatedBy field
            caption_ = resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
            readonly_tooltip_ = resources.GetString("fieldControlCreatedBy.FieldEditToolTip");
            this.fieldControlCreatedBy.ParentControl = this;
            // Like CreatedDT, the creator field is forced read-only whatever this.ReadOnly holds.
            this.fieldControlCreatedBy.ControlInit(this.GUIManager, this.Row, ((RALDEVIK_SCAN)this.Row).FIELD_CreatedBy, true, this.Manager,
                ((RALDEVIK_SCAN)this.Row).FIELD_CreatedBy.AllowDBNull, ((RALDEVIK_SCAN)this.Row).FIELD_CreatedBy.Caption,
                this.toolTip1, caption_, readonly_tooltip_);
            this.fieldControlCreatedBy.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCreatedBy.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            this.FieldControls.Add(((RALDEVIK_SCAN)this.Row).FIELD_CreatedBy.Name, this.fieldControlCreatedBy);
            
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlCreatedBy, ((RALDEVIK_SCAN)this.Row).FIELD_CreatedBy);
            
            
            this.fieldControlCreatedBy.IsFieldReadOnly = true;
            
            // Create control and events for TheImage field
            caption_ = resources.GetString("fieldControlTheImage.FieldCaptionToolTip");
            readonly_tooltip_ = resources.GetString("fieldControlTheImage.FieldEditToolTip");
            this.fieldControlTheImage.ParentControl = this;
            // Image and note pass this.ReadOnly instead, so they are editable only when the row
            // control is.
            this.fieldControlTheImage.ControlInit(this.GUIManager, this.Row, ((RALDEVIK_SCAN)this.Row).FIELD_TheImage, this.ReadOnly, this.Manager,
                ((RALDEVIK_SCAN)this.Row).FIELD_TheImage.AllowDBNull, ((RALDEVIK_SCAN)this.Row).FIELD_TheImage.Caption,
                this.toolTip1, caption_, readonly_tooltip_);
            this.fieldControlTheImage.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTheImage.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            this.FieldControls.Add(((RALDEVIK_SCAN)this.Row).FIELD_TheImage.Name, this.fieldControlTheImage);
            
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlTheImage, ((RALDEVIK_SCAN)this.Row).FIELD_TheImage);
            
            // Create control and events for TheNote field
            caption_ = resources.GetString("fieldControlTheNote.FieldCaptionToolTip");
            readonly_tooltip_ = resources.GetString("fieldControlTheNote.FieldEditToolTip");
            this.fieldControlTheNote.ParentControl = this;
            this.fieldControlTheNote.ControlInit(this.GUIManager, this.Row, ((RALDEVIK_SCAN)this.Row).FIELD_TheNote, this.ReadOnly, this.Manager,
                ((RALDEVIK_SCAN)this.Row).FIELD_TheNote.AllowDBNull, ((RALDEVIK_SCAN)this.Row).FIELD_TheNote.Caption,
                this.toolTip1, caption_, readonly_tooltip_);
            this.fieldControlTheNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTheNote.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            this.FieldControls.Add(((RALDEVIK_SCAN)this.Row).FIELD_TheNote.Name, this.fieldControlTheNote);
            
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, this.fieldControlTheNote, ((RALDEVIK_SCAN)this.Row).FIELD_TheNote);
            

            // The base initialization runs only after all four controls are registered in
            // FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Each registered control has its change handler detached, is removed from the panel and
        /// is disposed. The collection is emptied only if every step succeeds.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool returnResult_ = true;

            try
            {
                foreach (DictionaryEntry c in this.FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)c.Value;
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    this.RALDEVIKRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                this.FieldControls.Clear();
            }
            catch
            {
                // Any exception stops the loop, leaves FieldControls unchanged and reports false
                // instead of throwing.
                returnResult_ = false;
            }
            return returnResult_;
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first control that fails. For example, if CreatedBy is
        /// invalid, TheImage and TheNote are not checked, and the result is false.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool returnResult_ = true;
            
            returnResult_ = returnResult_ && this.fieldControlCreatedDT.ValidateFieldValue();
            returnResult_ = returnResult_ && this.fieldControlCreatedBy.ValidateFieldValue();
            returnResult_ = returnResult_ && this.fieldControlTheImage.ValidateFieldValue();
            returnResult_ = returnResult_ && this.fieldControlTheNote.ValidateFieldValue();

            // AfterControlCollectionValidate runs whatever the validation result is, before that
            // result is returned.
            this.AfterControlCollectionValidate();
            return returnResult_;
        }

        /// <summary>
        /// Handler for focus entering the main panel. It tells listeners that this row control is
        /// now the active item, and does nothing in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #region Component Designer generated code

        /// <summary>
        /// Exposes the inner docked panel to the base class as the container for the field
        /// controls.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return this.RALDEVIKRowPanelMain;
            }
        }
        #endregion

        #region Localization

        /// <summary>
        /// The base class localizes first. This override adds more only when interface localization
        /// is asked for.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_SCANRowControl_APPROVE));
                
                // The row's summary template comes from the "SummaryTemplate" resource of this
                // type.
                if (this.Row != null)
                    this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");                
                
                // Each control receives this type's resource set before it localizes itself. The
                // null checks let this run safely before the controls exist.
                if (this.fieldControlCreatedDT != null)
                {
                    this.fieldControlCreatedDT.InterfaceResourceSet = resources;
                    this.fieldControlCreatedDT.Localize(localizeParameters);
                }
                
                if (this.fieldControlCreatedBy != null)
                {
                    this.fieldControlCreatedBy.InterfaceResourceSet = resources;
                    this.fieldControlCreatedBy.Localize(localizeParameters);
                }
                
                if (this.fieldControlTheImage != null)
                {
                    this.fieldControlTheImage.InterfaceResourceSet = resources;
                    this.fieldControlTheImage.Localize(localizeParameters);
                }
                
                if (this.fieldControlTheNote != null)
                {
                    this.fieldControlTheNote.InterfaceResourceSet = resources;
                    this.fieldControlTheNote.Localize(localizeParameters);
                }
			}
        }

        /// <summary>
        /// Disposes the components container if present; child controls are released through
        /// base.Dispose.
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
        /// Creates the panel and the four field controls with the GUI object manager. The controls
        /// are stacked at x 20 and y 20, 70, 120 and 170, each 450 by 50, inside a panel that fills
        /// the control and scrolls. IsFieldReadOnly false set here is later overridden for the
        /// first two fields in ControlCollectionInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_SCANRowControl_APPROVE));
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlTheImage = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
			this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIKRowPanelMain
            // 
			this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.fieldControlCreatedDT,
			this.fieldControlCreatedBy,
			this.fieldControlTheImage,
			this.fieldControlTheNote});
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.RALDEVIKRowPanelMain.TabIndex = 4;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCreatedDT
            // 
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedDT.TabIndex = 0;
			this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlCreatedBy
            // 
			this.fieldControlCreatedBy.AllowNull = true;
			this.fieldControlCreatedBy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedBy.IsFieldReadOnly = false;
			this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
			this.fieldControlCreatedBy.Row = null;
			this.fieldControlCreatedBy.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedBy.TabIndex = 0;
			this.fieldControlCreatedBy.Value = null;
            // 
            // fieldControlTheImage
            // 
			this.fieldControlTheImage.AllowNull = true;
			this.fieldControlTheImage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutCw0L0=");
			this.fieldControlTheImage.IsFieldReadOnly = false;
			this.fieldControlTheImage.Location = new System.Drawing.Point(20, 120);
			this.fieldControlTheImage.Name = "fieldControlTheImage";
			this.fieldControlTheImage.Row = null;
			this.fieldControlTheImage.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheImage.TabIndex = 0;
			this.fieldControlTheImage.Value = null;
            // 
            // fieldControlTheNote
            // 
			this.fieldControlTheNote.AllowNull = true;
			this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlTheNote.IsFieldReadOnly = false;
			this.fieldControlTheNote.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheNote.Name = "fieldControlTheNote";
			this.fieldControlTheNote.Row = null;
			this.fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheNote.TabIndex = 0;
			this.fieldControlTheNote.Value = null;
            // 
            // RALDEVIK_SCANRowControl_APPROVE
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_SCANRowControl_APPROVE";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
