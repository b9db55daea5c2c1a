/*
 * Edits one record through a single document-reference field control placed on a scrolling panel
 * that fills the control. The constructor builds the controls and, outside design mode and with a
 * manager, localizes them. Init builds the layout helper from the row's or the parent collection's
 * language and layout path before handing over to the base Init, and both settings file names are
 * read from that helper. The overrides below are base-class hooks: one wires the field to the row,
 * one copies values in, one switches to another row, one validates and one tears the field down.
 * The hooks that read the row cast it to FDJournalAccessMain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using System.ComponentModel;

using BELLERIA.BLL.Objects.FDJournalsAccess;
using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;


namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
    /// <summary>
    /// Editor for one record with a single field, the referenced journal.
    /// </summary>
    public class FDJournalAccessMainRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Holds the field control. PanelMain returns it, and its Enter event reports this row
        /// control as the active item.
        /// </summary>
        private System.Windows.Forms.Panel FDJournalsAccessRowPanelMain;

		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlJournalRef;
		
        public FDJournalAccessMainRowControl()
            : this(null)
        {
        }
        protected string prop_extra_prefix = string.Empty;

        public FDJournalAccessMainRowControl(IGUIObjectManager manager)
            : base(manager)
        {

            InitializeComponent();
            // Localization is skipped when no manager is given, as with the parameterless
            // constructor, which passes null.
            if (!DesignMode && manager != null)
                Localize(new BELLERIA.GUI.Win.LocalizeParameters(
                    System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// When rowToEdit is null, parentRowCollection and its Document must not be null, because
        /// they then supply the language and layout path.
        /// </summary>
        public override void Init(
                    IGUIManager guiManager,
                    IRow rowToEdit,
                    IRowCollection parentRowCollection,
                    IDocumentControl documentControl,
                    bool readOnly)
        {
            // The layout settings use the parent collection's document language and layout path
            // when no row is given, otherwise those of the row itself.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, 
                    "FDJournalAccessMain", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, 
                    "FDJournalAccessMain", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // The layout helper is assigned first, so it is already in place if the base Init
            // reads the settings file names.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Reads layoutHelper_, so it throws a NullReferenceException if nothing has assigned the
        /// helper yet, as happens before Init.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }

        }
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }

        }

        /// <summary>
        /// Copies the row's journal reference and the document type settings into the field
        /// control.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            (this.fieldControlJournalRef).FieldValue = ((FDJournalAccessMain)Row).FIELD_JournalRef;
            (this.fieldControlJournalRef).DocumentTypeMode = DocumentTypeMode;
            (this.fieldControlJournalRef).DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }
        #region IRowControl Members

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;

            // Matching is exact and case-sensitive; any name other than "JournalRef" returns null.
            switch (fieldName)
            {
                case "JournalRef":
                    result = fieldControlJournalRef;
                    break;
            }
            return result;
        }

        #endregion
        /// <summary>
        /// Rebinds the existing field control to another row's JournalRef without recreating it;
        /// the row must be an FDJournalAccessMain, or the cast throws.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            (this.fieldControlJournalRef).ChangeField(((FDJournalAccessMain)Row).FIELD_JournalRef, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Binds the field to the current Row by clearing its XML value, setting this control as
        /// its parent, registering it, subscribing to its events and storing it in FieldControls.
        /// Row must be an FDJournalAccessMain, or the casts throw InvalidCastException.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Resources are looked up by this control's type. ResourceManager.GetString returns
            // null for a missing key, so an absent tooltip reaches ControlInit as null.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessMainRowControl));

			string editToolTip = string.Empty;
			string captionToolTip = string.Empty;
            string fieldToolTip = string.Empty;

			captionToolTip = resources.GetString("fieldControlJournalRef.FieldCaptionToolTip");
			fieldToolTip = resources.GetString("fieldControlJournalRef.FieldEditToolTip");

			fieldControlJournalRef.XmlValue = "";
			fieldControlJournalRef.ParentControl = this;
			// Registers the field with its row, read-only state, null permission and caption taken
			// from the row's field definition, plus the tooltips from this control's resources.
			fieldControlJournalRef.ControlInit(this.GUIManager, Row, ((FDJournalAccessMain)Row).FIELD_JournalRef, this.ReadOnly, this.Manager, ((FDJournalAccessMain)Row).FIELD_JournalRef.AllowDBNull, ((FDJournalAccessMain)Row).FIELD_JournalRef.Caption, toolTip1, captionToolTip, fieldToolTip);

			fieldControlJournalRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlJournalRef.OnSetError +=new EventHandler(fieldControl_OnSetError);

			// Field controls are keyed by field name; GetFieldControl answers only for
			// "JournalRef".
			FieldControls.Add(((FDJournalAccessMain)Row).FIELD_JournalRef.Name, fieldControlJournalRef);
			// When a document control is present, it is subscribed to this field of this row;
			// without one, the field is only registered locally.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlJournalRef, ((FDJournalAccessMain)Row).FIELD_JournalRef);
            
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Detaches, removes and disposes every field control, then empties the collection. Any
        /// exception is swallowed and reported only as a false result.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;

            try
            {
                // Each value is cast to FieldControlBase. A value of another type throws and ends
                // the loop, so FieldControls is not cleared and the result is false.
                foreach (DictionaryEntry controlItem in FieldControls)
                {
                    FieldControlBase controlFdbField = (FieldControlBase)controlItem.Value;
                    // Only the data-changed handler is removed here; the error handler added in
                    // ControlCollectionInit stays attached.
                    controlFdbField.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The field is taken off the panel before it is disposed, so the panel no
                    // longer holds a disposed child.
                    this.FDJournalsAccessRowPanelMain.Controls.Remove(controlFdbField);
                    controlFdbField.Dispose();
                }
                FieldControls.Clear();
            }
            catch { result = false; }

            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            // AfterControlCollectionValidate runs even when the field fails validation.
            result = result && fieldControlJournalRef.ValidateFieldValue();

            this.AfterControlCollectionValidate();

            return result;
        }

        #region Behavior

        /// <summary>
        /// Активация
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // Entering the panel in the designer raises nothing; at run time it reports this row
            // control as the active IRowControl item.
            if (this.DesignMode) return;
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the panel that holds the field control.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return this.FDJournalsAccessRowPanelMain; }
        }
        #endregion         
    
		#region ILocalizable Members

        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// Base localization runs first; then this control's own resources supply the summary
			// template and the field's texts.
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessMainRowControl));
			// The row's summary template comes from this control's resources, so it follows the
			// current language.
			if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			
			// The field may be missing while the base constructor localizes, so it is checked
			// before use.
			if (fieldControlJournalRef != null)
			{
			// The field receives this control's resource set before Localize, so its own
			// localization can read captions and tooltips from it.
			fieldControlJournalRef.InterfaceResourceSet = resources;
			(fieldControlJournalRef as BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters);
			}
		}
        #endregion

        /// <summary>
        /// Disposed only when non-null; InitializeComponent adds nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, when disposing is true; the
            // base Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The field is created before the panel and added to it, and the panel is docked to fill.
        /// The caption set here is a default that localization can later replace. SetChildIndex
        /// puts the panel at the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
			fieldControlJournalRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.FDJournalsAccessRowPanelMain = new System.Windows.Forms.Panel();
			this.FDJournalsAccessRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDJournalsAccessRowPanelMain
			// 
			this.FDJournalsAccessRowPanelMain.AutoScroll = true;
			this.FDJournalsAccessRowPanelMain.Controls.Add(fieldControlJournalRef);
			this.FDJournalsAccessRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDJournalsAccessRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDJournalsAccessRowPanelMain.Name = "FDJournalsAccessRowPanelMain";
			this.FDJournalsAccessRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDJournalsAccessRowPanelMain.TabIndex = 0;
			this.FDJournalsAccessRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlJournalRef
			// 
			fieldControlJournalRef.AllowNull = true;
			fieldControlJournalRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7");
			fieldControlJournalRef.IsFieldReadOnly = false;
			fieldControlJournalRef.Location = new System.Drawing.Point(20, 20);
			fieldControlJournalRef.Name = "fieldControlJournalRef";
			fieldControlJournalRef.Value = null;
            fieldControlJournalRef.Row = null;
			fieldControlJournalRef.Size = new System.Drawing.Size(450, 50);
			fieldControlJournalRef.TabIndex = 1;
			// 
			// FDJournalAccessMainRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDJournalsAccessRowPanelMain);
			this.Name = "FDJournalAccessMainRowControl";
			this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDJournalsAccessRowPanelMain, 0);
            this.FDJournalsAccessRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Абстрактные методы класса

		/// <summary>
		/// The overrides below are empty hooks required by the base class; each marks a point where
		/// custom behaviour can be added.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// Left empty, so args keeps whatever cancel state the caller gave it.
		/// </summary>
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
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
		#endregion
	}
}
