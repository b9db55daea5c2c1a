/*
 * Builds and drives the WinForms edit panel for one RALDEVIK_COMMENTS row in FINISH mode, with
 * five field controls: Sequence, CreatedDT, CreatedBY, TheComment and AditionalNote. The
 * constructor lays the controls out and localizes them when a manager is given. Init then builds
 * the layout helper from the row, or from the parent collection, and hands off to the base class.
 * ControlCollectionInit binds each control to its row field, wires its events and registers it by
 * field name. The set, change and validate methods walk the same five controls in the same order,
 * and doControlCollectionClear unregisters and disposes them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using BELLERIA.BLL.Common.Utils;
using static BELLERIA.GUI.Win.Common.MessageBox;
using System.Drawing;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Edit panel for one RALDEVIK_COMMENTS row in FINISH mode. Every method that takes or reads
    /// the row casts it to RALDEVIK_COMMENTS, so any other row type throws InvalidCastException.
    /// </summary>
    public class RALDEVIK_COMMENTSRowControl_FINISH : PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// Parameterless form for the designer: it passes a null manager, so the constructor below
        /// skips localization.
        /// </summary>
        public RALDEVIK_COMMENTSRowControl_FINISH() : this((IGUIObjectManager)null) { }
        
        public RALDEVIK_COMMENTSRowControl_FINISH(IGUIObjectManager manager)
            : base(manager)
        {
            // The mode and struct name are stored before InitializeComponent and Localize run, so
            // both already hold FINISH and RALDEVIK_COMMENTS while the child controls are created
            // and localized.
            this.documentTypeMode_ = "FINISH";
            this.documentStructName_ = "RALDEVIK_COMMENTS";
            InitializeComponent();
            if (!this.DesignMode && manager != null)
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// The layout helper is built before base.Init is called. The propertiesFileName and
        /// propertiesFullFileName getters dereference layoutHelper_, so reading them before Init
        /// throws NullReferenceException.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must then be non-null; otherwise they come from the
            // row itself.
            if (rowToEdit == null)
                this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_COMMENTS", "FINISH", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_COMMENTS", "FINISH", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Empty until setPropertiesPrefix stores a value; the setter keeps the prefix exactly as
        /// given, null included.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }
        
        protected override string propertiesFileName
        {
            get
            {
                return this.layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return this.layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Copies each RALDEVIK_COMMENTS field into its control and stamps the control with this
        /// panel's mode and struct name. The base implementation runs only after all five controls
        /// hold the new row's values.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
        	this.fieldControlSequence.FieldValue = ((RALDEVIK_COMMENTS)Row).FIELD_Sequence;
			this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
        	this.fieldControlCreatedDT.FieldValue = ((RALDEVIK_COMMENTS)Row).FIELD_CreatedDT;
			this.fieldControlCreatedDT.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlCreatedDT.DocumentStructName = this.DocumentStructName;
        	this.fieldControlCreatedBY.FieldValue = ((RALDEVIK_COMMENTS)Row).FIELD_CreatedBY;
			this.fieldControlCreatedBY.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlCreatedBY.DocumentStructName = this.DocumentStructName;
        	this.fieldControlTheComment.FieldValue = ((RALDEVIK_COMMENTS)Row).FIELD_TheComment;
			this.fieldControlTheComment.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlTheComment.DocumentStructName = this.DocumentStructName;
        	this.fieldControlAditionalNote.FieldValue = ((RALDEVIK_COMMENTS)Row).FIELD_AditionalNote;
			this.fieldControlAditionalNote.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlAditionalNote.DocumentStructName = this.DocumentStructName;
			base.ControlCollectionSetValues(Row);
        }
        
		/// <summary>
		/// Matching is exact and case-sensitive: "TheComment" returns fieldControlTheComment, while
		/// "thecomment" or any unknown name returns null. Callers must check for null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl result = null;
            switch (fieldName)
            {
            	case "Sequence":
            		result = fieldControlSequence;
            		break;
            	case "CreatedDT":
            		result = fieldControlCreatedDT;
            		break;
            	case "CreatedBY":
            		result = fieldControlCreatedBY;
            		break;
            	case "TheComment":
            		result = fieldControlTheComment;
            		break;
            	case "AditionalNote":
            		result = fieldControlAditionalNote;
            		break;
            }
            return result;
        }

        /// <summary>
        /// Hands each field and the row to its control's ChangeField, in the same order as the
        /// other per-field methods, then lets the base class finish.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
			this.fieldControlSequence.ChangeField(((RALDEVIK_COMMENTS)Row).FIELD_Sequence, Row);
			this.fieldControlCreatedDT.ChangeField(((RALDEVIK_COMMENTS)Row).FIELD_CreatedDT, Row);
			this.fieldControlCreatedBY.ChangeField(((RALDEVIK_COMMENTS)Row).FIELD_CreatedBY, Row);
			this.fieldControlTheComment.ChangeField(((RALDEVIK_COMMENTS)Row).FIELD_TheComment, Row);
			this.fieldControlAditionalNote.ChangeField(((RALDEVIK_COMMENTS)Row).FIELD_AditionalNote, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// For each field, this reads the two tooltip texts from the resources;
        /// ResourceManager.GetString gives null when a key is missing. It then binds the control to
        /// the row field and subscribes the shared change and error handlers. The control is
        /// registered in FieldControls under the field's Name and, when a document control exists,
        /// also subscribed there.
        /// </summary>
        protected override void ControlCollectionInit()
        {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_FINISH));
			string tooltipCapton = string.Empty;
			string tooltipEdit = string.Empty;
			string tooltipLink = string.Empty;
					tooltipCapton = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
					tooltipEdit = resources.GetString("fieldControlSequence.FieldEditToolTip");
			this.fieldControlSequence.ParentControl = (IRowControl)this;
			this.fieldControlSequence.ControlInit(
						this.GUIManager, 
						this.Row, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_Sequence, 
						true, 
						this.Manager, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_Sequence.AllowDBNull, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_Sequence.Caption, 
						this.toolTip1, 
						tooltipCapton, 
						tooltipEdit
					);
			this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((RALDEVIK_COMMENTS)this.Row).FIELD_Sequence.Name, this.fieldControlSequence);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlSequence, ((RALDEVIK_COMMENTS)this.Row).FIELD_Sequence);
			// Sequence, CreatedDT, CreatedBY and AditionalNote are forced read-only here,
			// overriding the false set in InitializeComponent. TheComment gets no such line, so
			// this method leaves it editable.
			this.fieldControlSequence.IsFieldReadOnly = true;
					tooltipCapton = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
					tooltipEdit = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
			this.fieldControlCreatedDT.ParentControl = (IRowControl)this;
			this.fieldControlCreatedDT.ControlInit(
						this.GUIManager, 
						this.Row, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedDT, 
						true, 
						this.Manager, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedDT.AllowDBNull, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedDT.Caption, 
						this.toolTip1, 
						tooltipCapton, 
						tooltipEdit
					);
			this.fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlCreatedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedDT.Name, this.fieldControlCreatedDT);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlCreatedDT, ((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedDT);
			this.fieldControlCreatedDT.IsFieldReadOnly = true;
					tooltipCapton = resources.GetString("fieldControlCreatedBY.FieldCaptionToolTip");
					tooltipEdit = resources.GetString("fieldControlCreatedBY.FieldEditToolTip");
			this.fieldControlCreatedBY.ParentControl = (IRowControl)this;
			this.fieldControlCreatedBY.ControlInit(
						this.GUIManager, 
						this.Row, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedBY, 
						true, 
						this.Manager, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedBY.AllowDBNull, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedBY.Caption, 
						this.toolTip1, 
						tooltipCapton, 
						tooltipEdit
					);
			this.fieldControlCreatedBY.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlCreatedBY.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedBY.Name, this.fieldControlCreatedBY);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlCreatedBY, ((RALDEVIK_COMMENTS)this.Row).FIELD_CreatedBY);
			this.fieldControlCreatedBY.IsFieldReadOnly = true;
					tooltipCapton = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
					tooltipEdit = resources.GetString("fieldControlTheComment.FieldEditToolTip");
			this.fieldControlTheComment.ParentControl = (IRowControl)this;
			this.fieldControlTheComment.ControlInit(
						this.GUIManager, 
						this.Row, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_TheComment, 
						true, 
						this.Manager, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_TheComment.AllowDBNull, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_TheComment.Caption, 
						this.toolTip1, 
						tooltipCapton, 
						tooltipEdit
					);
			this.fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlTheComment.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((RALDEVIK_COMMENTS)this.Row).FIELD_TheComment.Name, this.fieldControlTheComment);
			// Unlike the other four fields, TheComment is not made read-only after it is
			// registered.
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlTheComment, ((RALDEVIK_COMMENTS)this.Row).FIELD_TheComment);
					tooltipCapton = resources.GetString("fieldControlAditionalNote.FieldCaptionToolTip");
					tooltipEdit = resources.GetString("fieldControlAditionalNote.FieldEditToolTip");
			this.fieldControlAditionalNote.ParentControl = (IRowControl)this;
			this.fieldControlAditionalNote.ControlInit(
						this.GUIManager, 
						this.Row, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_AditionalNote, 
						true, 
						this.Manager, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_AditionalNote.AllowDBNull, 
						((RALDEVIK_COMMENTS)this.Row).FIELD_AditionalNote.Caption, 
						this.toolTip1, 
						tooltipCapton, 
						tooltipEdit
					);
			this.fieldControlAditionalNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlAditionalNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((RALDEVIK_COMMENTS)this.Row).FIELD_AditionalNote.Name, this.fieldControlAditionalNote);
			if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlAditionalNote, ((RALDEVIK_COMMENTS)this.Row).FIELD_AditionalNote);
			this.fieldControlAditionalNote.IsFieldReadOnly = true;
			// The base implementation runs only after all five controls are in FieldControls.
			base.ControlCollectionInit();
        }

        /// <summary>
        /// Returns false if anything throws. In that case FieldControls is not cleared, and
        /// controls handled before the failure are already removed and disposed.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            
			try
			{
				foreach (DictionaryEntry entry in this.FieldControls)
				{
					FieldControlBase FieldControl = ((FieldControlBase)entry.Value);
					// A new delegate for the same method and target compares equal, so this
					// removes the handler that ControlCollectionInit added. OnSetError is not
					// unsubscribed here.
					FieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.RALDEVIKRowPanelMain.Controls.Remove(FieldControl);
					// After disposal the fieldControl* fields still reference the disposed
					// controls; only the FieldControls entries are cleared.
					FieldControl.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch { result = false; }
            
            
            return result;
        }
        
        /// <summary>
        /// The &amp;&amp; chain short-circuits: if CreatedDT fails, ValidateFieldValue is never
        /// called for CreatedBY, TheComment or AditionalNote. The hook after the chain runs
        /// whatever the result.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool Validate = true;
            
			Validate = Validate && this.fieldControlSequence.ValidateFieldValue();
			Validate = Validate && this.fieldControlCreatedDT.ValidateFieldValue();
			Validate = Validate && this.fieldControlCreatedBY.ValidateFieldValue();
			Validate = Validate && this.fieldControlTheComment.ValidateFieldValue();
			Validate = Validate && this.fieldControlAditionalNote.ValidateFieldValue();
            AfterControlCollectionValidate();
            return Validate;
        }

        /// <summary>
        /// Focus entering the main panel marks this row control as the active item. This is skipped
        /// in the designer, where no manager is present.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowControl , this ));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get 
            { 
                return this.RALDEVIKRowPanelMain; 
            }
        }
        
        /// <summary>
        /// The base class localizes first. The interface part runs only when LocalizeInterface is
        /// set, and the Row check lets it run before any row has been bound.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        	base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				// Every field control gets the same resource set, so each one looks up its own
				// keys from this class's resources.
				ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_FINISH));
				if (this.Row != null)
					this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				if (this.fieldControlSequence != null)
				{
					this.fieldControlSequence.InterfaceResourceSet = resources;
					this.fieldControlSequence.Localize(localizeParameters);
				}
				if (this.fieldControlCreatedDT != null)
				{
					this.fieldControlCreatedDT.InterfaceResourceSet = resources;
					this.fieldControlCreatedDT.Localize(localizeParameters);
				}
				if (this.fieldControlCreatedBY != null)
				{
					this.fieldControlCreatedBY.InterfaceResourceSet = resources;
					this.fieldControlCreatedBY.Localize(localizeParameters);
				}
				if (this.fieldControlTheComment != null)
				{
					this.fieldControlTheComment.InterfaceResourceSet = resources;
					this.fieldControlTheComment.Localize(localizeParameters);
				}
				if (this.fieldControlAditionalNote != null)
				{
					this.fieldControlAditionalNote.InterfaceResourceSet = resources;
					this.fieldControlAditionalNote.Localize(localizeParameters);
				}
			}
		}

        #region Component Designer generated code
		private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
		public FieldControlInt fieldControlSequence;
		public FieldControlDateTime fieldControlCreatedDT;
		public FieldControlRow fieldControlCreatedBY;
		public FieldControlMemo fieldControlTheComment;
		public FieldControlMemo fieldControlAditionalNote;
	    #region Component Designer generated code
        
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the main panel and the five field controls, each built with GUIObjectManager.
        /// The controls are stacked at x=20 and y=20, 70, 120, 170 and 220, so each 50-pixel-high,
        /// 450-wide control sits directly below the previous one. The panel fills the control and
        /// scrolls when the content does not fit. All five start nullable, editable and with no
        /// row; ControlCollectionInit binds them later.
        /// </summary>
        private void InitializeComponent()
        {
        	ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_FINISH));
			this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new FieldControlInt(this.GUIObjectManager);
			this.fieldControlCreatedDT = new FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlCreatedBY = new FieldControlRow(this.GUIObjectManager);
			this.fieldControlTheComment = new FieldControlMemo(this.GUIObjectManager);
			this.fieldControlAditionalNote = new FieldControlMemo(this.GUIObjectManager);
			this.RALDEVIKRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBY);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlAditionalNote);
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.RALDEVIKRowPanelMain.TabIndex = 4;
			this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			this.fieldControlSequence.AllowNull = true;
					this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			this.fieldControlCreatedDT.AllowNull = true;
					this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC9");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedDT.TabIndex = 0;
			this.fieldControlCreatedDT.Value = null;
			this.fieldControlCreatedBY.AllowNull = true;
					this.fieldControlCreatedBY.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedBY.IsFieldReadOnly = false;
			this.fieldControlCreatedBY.Location = new System.Drawing.Point(20, 120);
			this.fieldControlCreatedBY.Name = "fieldControlCreatedBY";
			this.fieldControlCreatedBY.Row = null;
			this.fieldControlCreatedBY.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedBY.TabIndex = 0;
			this.fieldControlCreatedBY.Value = null;
			this.fieldControlTheComment.AllowNull = true;
					this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
			this.fieldControlTheComment.IsFieldReadOnly = false;
			this.fieldControlTheComment.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 0;
			this.fieldControlTheComment.Value = null;
			this.fieldControlAditionalNote.AllowNull = true;
					this.fieldControlAditionalNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90LDRjyDQuNC90YTQvtGA0LzQsNGG0LjRjyAo0Y/Rh9C10LnQutCwKQ==");
			this.fieldControlAditionalNote.IsFieldReadOnly = false;
			this.fieldControlAditionalNote.Location = new System.Drawing.Point(20, 220);
			this.fieldControlAditionalNote.Name = "fieldControlAditionalNote";
			this.fieldControlAditionalNote.Row = null;
			this.fieldControlAditionalNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAditionalNote.TabIndex = 0;
			this.fieldControlAditionalNote.Value = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_COMMENTSRowControl_FINISH";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
			this.RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
        }
        
        #endregion
        #endregion
    }
}
