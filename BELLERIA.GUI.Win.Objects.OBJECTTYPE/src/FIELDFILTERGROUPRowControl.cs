/*
 * Edits one FIELDFILTERGROUP row in a WinForms panel through three field controls: an integer
 * Sequence, an enum GroupConcat and a memo Comment. Init builds a LayoutHelper before the base
 * Init runs, because the two settings file name properties read it. ControlCollectionInit binds
 * each control to its row field, hooks change and error events, registers the control in
 * FieldControls by field name and, when a document control is present, subscribes it there.
 * ControlCollectionSetValues then pushes row values into the controls, and
 * ControlCollectionChangeValues writes edits back. doControlCollectionClear unhooks, removes and
 * disposes whatever FieldControls holds, and doLocalize hands the class resources to each control.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class FIELDFILTERGROUPRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Hosts the three field controls, fills the control and is returned by PanelMain;
		/// doControlCollectionClear removes the controls from it before disposing them.
		/// </summary>
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;

        /// <summary>
        /// Created in InitializeComponent with GUIObjectManager, so they exist before any Init or
        /// localization call.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlGroupConcat;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlComment;

	    /// <summary>
	    /// Passes a null manager, which makes the main constructor skip localization.
	    /// </summary>
	    public FIELDFILTERGROUPRowControl() : this(null) { }

        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FIELDFILTERGROUPRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Localization runs only at run time with a manager, using the application's current
			// culture.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

        #region override base member
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means a new row, so language and layout path come from the parent
            // collection's document, and parentRowCollection must then be non-null.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FIELDFILTERGROUP", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FIELDFILTERGROUP", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // Runs last because the property overrides below read layoutHelper_, which is set just
            // above.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

		/// <summary>
		/// Each cast assumes Row is a FIELDFILTERGROUP; another row type yields null and a
		/// NullReferenceException on the first field access. Every control gets its value plus the
		/// document mode and struct name before the base call.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			fieldControlGroupConcat.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_GroupConcat;
			fieldControlGroupConcat.DocumentTypeMode = DocumentTypeMode;
			fieldControlGroupConcat.DocumentStructName = DocumentStructName;
			fieldControlComment.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Comment;
			fieldControlComment.DocumentTypeMode = DocumentTypeMode;
			fieldControlComment.DocumentStructName = DocumentStructName;
 			base.ControlCollectionSetValues(Row);
		}

        /// <summary>
        /// Matching is exact and case-sensitive, so "sequence" or any unknown name returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl result = null;
			switch(fieldName)
			{
				case "Sequence":
					result = fieldControlSequence;
					break;
				case "GroupConcat":
					result = fieldControlGroupConcat;
					break;
				case "Comment":
					result = fieldControlComment;
					break;
			}
			return result;
		}

        /// <summary>
        /// Copies each control's edit into the matching row field via ChangeField, in the same
        /// order as SetValues, then lets the base class finish.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Sequence, Row);
			fieldControlGroupConcat.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_GroupConcat, Row);
			fieldControlComment.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Comment, Row);
 			base.ControlCollectionChangeValues(Row);
		}

        protected override void ControlCollectionInit()
        {
            // Resource keys are the control name plus ".FieldCaptionToolTip" or
            // ".FieldEditToolTip", e.g. "fieldControlSequence.FieldEditToolTip".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPRowControl));
            string sFieldHelpString = string.Empty;
            string sFieldEditToolTip = string.Empty;

            sFieldHelpString = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            sFieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");

            fieldControlSequence.XmlValue = "";
            fieldControlSequence.ParentControl = this;
            // Nullability and caption come from the row field's FieldBase, so the row must be set
            // before this runs.
            fieldControlSequence.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Sequence, ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Sequence as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,
                                              ((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Sequence as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, sFieldHelpString, sFieldEditToolTip);
            fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The key is the field's FieldBase name; doControlCollectionClear later walks this
            // collection to unhook and dispose the control.
            FieldControls.Add(((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Sequence as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlSequence);

            // Without a document control the field is still edited but not subscribed for
            // document-level updates.
            if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Sequence);

            sFieldHelpString = resources.GetString("fieldControlGroupConcat.FieldCaptionToolTip");
            sFieldEditToolTip = resources.GetString("fieldControlGroupConcat.FieldEditToolTip");

            fieldControlGroupConcat.XmlValue = "";
            fieldControlGroupConcat.ParentControl = this;
            fieldControlGroupConcat.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_GroupConcat, ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_GroupConcat as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,
                                              ((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_GroupConcat as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, sFieldHelpString, sFieldEditToolTip);
            fieldControlGroupConcat.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlGroupConcat.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_GroupConcat as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlGroupConcat);

            if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlGroupConcat, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_GroupConcat);

            sFieldHelpString = resources.GetString("fieldControlComment.FieldCaptionToolTip");
            sFieldEditToolTip = resources.GetString("fieldControlComment.FieldEditToolTip");

            fieldControlComment.XmlValue = "";
            fieldControlComment.ParentControl = this;
            fieldControlComment.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Comment, ReadOnly, Manager, ((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Comment as BELLERIA.BLL.Fields.FieldBase).AllowDBNull,
                                              ((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Comment as BELLERIA.BLL.Fields.FieldBase).Caption, toolTip1, sFieldHelpString, sFieldEditToolTip);
            fieldControlComment.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlComment.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Comment as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlComment);

            if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlComment, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELDFILTERGROUP).FIELD_Comment);

            // Called after all three controls are registered so the base class sees the full
            // FieldControls collection.
            base.ControlCollectionInit();
        }
        
        /// <summary>
        /// Returns false if any step throws; controls handled before the failure stay disposed, and
        /// FieldControls is then not cleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool res = true;
            try
            {
				foreach (DictionaryEntry de in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase control = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
					// Unhooks the change handler added in ControlCollectionInit before disposal.
					control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					this.OBJECTTYPERowPanelMain.Controls.Remove(control);
					control.Dispose();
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
		/// Returns true only when all three controls validate.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;

			// The && short-circuits: if Sequence fails, GroupConcat and Comment are not validated
			// at all.
			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlGroupConcat.ValidateFieldValue();
			result = result && fieldControlComment.ValidateFieldValue();

			// Runs whatever the validation result, before it is returned.
			AfterControlCollectionValidate();
			return result;
		}

		#endregion

		#region event member

		/// <summary>
		/// Entering the panel reports this row control as the active item; the design-time check
		/// keeps the designer from raising it.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion
		
		#region protected property

		protected override System.Windows.Forms.Panel PanelMain
		{
			get { return OBJECTTYPERowPanelMain; }
		}

		#endregion
		
		#region protected override method


		/// <summary>
		/// Sets the row's SummaryTemplate from this class's resources, then gives each control that
		/// resource set before it localizes, so its texts come from the same resources.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPRowControl));

			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			if (fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlGroupConcat != null)
			{
				fieldControlGroupConcat.InterfaceResourceSet = resources;
				fieldControlGroupConcat.Localize(localizeParameters);
			}
			if (fieldControlComment != null)
			{
				fieldControlComment.InterfaceResourceSet = resources;
				fieldControlComment.Localize(localizeParameters);
			}
		}
		#endregion

        #region dispose code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the field controls go through
			// doControlCollectionClear or the base class.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlGroupConcat = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlGroupConcat);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlComment);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlGroupConcat
            // 
            this.fieldControlGroupConcat.AllowNull = true;
            this.fieldControlGroupConcat.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgdC70L7QstC40LUg0LPRgNGD0L/Qv9GL");
            this.fieldControlGroupConcat.IsFieldReadOnly = false;
            this.fieldControlGroupConcat.Location = new System.Drawing.Point(20, 70);
            this.fieldControlGroupConcat.Name = "fieldControlGroupConcat";
            this.fieldControlGroupConcat.Row = null;
            this.fieldControlGroupConcat.Size = new System.Drawing.Size(450, 50);
            this.fieldControlGroupConcat.TabIndex = 1;
            this.fieldControlGroupConcat.Value = null;
            // 
            // fieldControlComment
            // 
            this.fieldControlComment.AllowNull = true;
            this.fieldControlComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            this.fieldControlComment.IsFieldReadOnly = false;
            this.fieldControlComment.Location = new System.Drawing.Point(20, 120);
            this.fieldControlComment.Name = "fieldControlComment";
            this.fieldControlComment.Row = null;
            this.fieldControlComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlComment.TabIndex = 1;
            this.fieldControlComment.Value = null;
            // 
            // FIELDFILTERGROUPRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "FIELDFILTERGROUPRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
        #region Custom code

		/// <summary>
		/// Empty overrides of base-class hooks; code placed in any of them runs whenever the base
		/// class invokes that hook.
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
        #endregion
	}
}
