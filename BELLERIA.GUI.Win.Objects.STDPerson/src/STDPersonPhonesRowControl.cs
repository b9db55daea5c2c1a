/*
 * Edits one STDPersonPhones row through five field controls (Sequence, PersonPhoneNumber,
 * IsActual, IsPrimary, Note) placed on one docked, scrollable panel. Init first builds a
 * LayoutHelper, taking language and layout path from the row or, for a null row, from the parent
 * collection's document, and then calls the base Init. The overridden hooks share the
 * FieldControls map and the typed field members: ControlCollectionInit binds each control to its
 * row field, tooltips and handlers and registers it, ControlCollectionSetValues and
 * ControlCollectionChangeValues push row fields into the controls, ControlCollectionValidate
 * checks them in a fixed order, and doControlCollectionClear unhooks and disposes them. doLocalize
 * reapplies resource strings to the row summary and to every field control.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
	/// The field control members are public and created in InitializeComponent, so callers can
	/// reach them directly as well as through GetFieldControl.
	/// </summary>
	public class STDPersonPhonesRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		private System.Windows.Forms.Panel STDPersonRowPanelMain;
		private System.ComponentModel.IContainer components = null;
		protected string prop_extra_prefix = string.Empty;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPersonPhoneNumber;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActual;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsPrimary;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;

		/// <summary>
		/// Chains to the manager constructor with null, so that constructor skips localization.
		/// </summary>
		public STDPersonPhonesRowControl() : this(null)
		{
		}

		public STDPersonPhonesRowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();

			// Для дизайнера
			if (!base.DesignMode)
			{
        // Localization runs only outside design mode and only when a manager was supplied, using
        // the application's current culture.
        if (manager != null) this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
      }
    }

    public override void Init(IGUIManager guiManager, IRow rowToEdit,
      IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      // layoutHelper_ is assigned before base.Init runs, so anything base.Init reaches through
      // propertiesFileName or propertiesFullFileName finds it set. For a null rowToEdit, language
      // and layout path come from the parent collection's document, so parentRowCollection must
      // then be non-null.
      if (rowToEdit == null)  this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonPhones", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonPhones", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Both file-name properties read layoutHelper_, so they throw a NullReferenceException if
		/// used before Init has run.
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
		/// Each control gets its row field plus this control's DocumentTypeMode and
		/// DocumentStructName, and base.ControlCollectionSetValues runs only after all five are
		/// set. Row must be an STDPersonPhones: the as-cast gives null for any other row type, and
		/// the first field access then throws.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			this.fieldControlSequence.FieldValue = (Row as STDPersonPhones).FIELD_Sequence;
			this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
			this.fieldControlPersonPhoneNumber.FieldValue = (Row as STDPersonPhones).FIELD_PersonPhoneNumber;
			this.fieldControlPersonPhoneNumber.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlPersonPhoneNumber.DocumentStructName = this.DocumentStructName;
			this.fieldControlIsActual.FieldValue = (Row as STDPersonPhones).FIELD_IsActual;
			this.fieldControlIsActual.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlIsActual.DocumentStructName = this.DocumentStructName;
			this.fieldControlIsPrimary.FieldValue = (Row as STDPersonPhones).FIELD_IsPrimary;
			this.fieldControlIsPrimary.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlIsPrimary.DocumentStructName = this.DocumentStructName;
			this.fieldControlNote.FieldValue = (Row as STDPersonPhones).FIELD_Note;
			this.fieldControlNote.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlNote.DocumentStructName = this.DocumentStructName;

			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Names match exactly as written, case included; an unknown name such as "phone" falls
		/// through the switch and returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			switch (fieldName)
			{
				case "Sequence":
					result = fieldControlSequence;
					break;
				case "PersonPhoneNumber":
					result = fieldControlPersonPhoneNumber;
					break;
				case "IsActual":
					result = fieldControlIsActual;
					break;
				case "IsPrimary":
					result = fieldControlIsPrimary;
					break;
				case "Note":
					result = fieldControlNote;
					break;

			}

			return result;
		}

		/// <summary>
		/// Passes each field together with its owning row to the matching control's ChangeField, in
		/// the same order as ControlCollectionSetValues, before the base step.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			this.fieldControlSequence.ChangeField((Row as STDPersonPhones).FIELD_Sequence, Row);
			this.fieldControlPersonPhoneNumber.ChangeField((Row as STDPersonPhones).FIELD_PersonPhoneNumber, Row);
			this.fieldControlIsActual.ChangeField((Row as STDPersonPhones).FIELD_IsActual, Row);
			this.fieldControlIsPrimary.ChangeField((Row as STDPersonPhones).FIELD_IsPrimary, Row);
			this.fieldControlNote.ChangeField((Row as STDPersonPhones).FIELD_Note, Row);

			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Every field repeats the same steps: read its caption and edit tooltips from this
		/// control's resources, clear XmlValue, set ParentControl, call ControlInit with the
		/// field's AllowDBNull and Caption, attach the change and error handlers, register the
		/// control in FieldControls under the field's Name, and subscribe it to the document
		/// control when one exists. ToolTipEditMask keeps its empty value throughout.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPhonesRowControl));
			string ToolTipCaption = string.Empty;
			string ToolTipEditMask = string.Empty;
			string ToolTipEditValue = string.Empty;
      ToolTipCaption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
      ToolTipEditValue = resources.GetString("fieldControlSequence.FieldEditToolTip");
			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row, (Row as STDPersonPhones).FIELD_Sequence, ReadOnly, Manager,
				((FieldBase)(Row as STDPersonPhones).FIELD_Sequence).AllowDBNull, ((FieldBase)(Row as STDPersonPhones).FIELD_Sequence).Caption,
				toolTip1, ToolTipCaption, ToolTipEditValue);
			fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)(Row as STDPersonPhones).FIELD_Sequence).Name, fieldControlSequence);
      // The document-level subscription happens only when a document control was supplied to Init;
      // a row control without one still works through its own handlers.
      if (documentControl_ != null)
        (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlSequence, (Row as STDPersonPhones).FIELD_Sequence);
      ToolTipCaption = resources.GetString("fieldControlPersonPhoneNumber.FieldCaptionToolTip");
      ToolTipEditValue = resources.GetString("fieldControlPersonPhoneNumber.FieldEditToolTip");
			fieldControlPersonPhoneNumber.XmlValue = "";
			fieldControlPersonPhoneNumber.ParentControl = this;
			fieldControlPersonPhoneNumber.ControlInit(GUIManager, Row, (Row as STDPersonPhones).FIELD_PersonPhoneNumber, ReadOnly, Manager,
				((FieldBase)(Row as STDPersonPhones).FIELD_PersonPhoneNumber).AllowDBNull, ((FieldBase)(Row as STDPersonPhones).FIELD_PersonPhoneNumber).Caption,
				toolTip1, ToolTipCaption, ToolTipEditValue);
			fieldControlPersonPhoneNumber.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlPersonPhoneNumber.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)(Row as STDPersonPhones).FIELD_PersonPhoneNumber).Name, fieldControlPersonPhoneNumber);
      if (documentControl_ != null)
        (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlPersonPhoneNumber, (Row as STDPersonPhones).FIELD_PersonPhoneNumber);
      ToolTipCaption = resources.GetString("fieldControlIsActual.FieldCaptionToolTip");
      ToolTipEditValue = resources.GetString("fieldControlIsActual.FieldEditToolTip");
			fieldControlIsActual.XmlValue = "";
			fieldControlIsActual.ParentControl = this;
			fieldControlIsActual.ControlInit(GUIManager, Row, (Row as STDPersonPhones).FIELD_IsActual, ReadOnly, Manager,
				((FieldBase)(Row as STDPersonPhones).FIELD_IsActual).AllowDBNull, ((FieldBase)(Row as STDPersonPhones).FIELD_IsActual).Caption,
				toolTip1, ToolTipCaption, ToolTipEditValue);
			fieldControlIsActual.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlIsActual.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)(Row as STDPersonPhones).FIELD_IsActual).Name, fieldControlIsActual);
      if (documentControl_ != null)
        (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlIsActual, (Row as STDPersonPhones).FIELD_IsActual);
      ToolTipCaption = resources.GetString("fieldControlIsPrimary.FieldCaptionToolTip");
      ToolTipEditValue = resources.GetString("fieldControlIsPrimary.FieldEditToolTip");
			fieldControlIsPrimary.XmlValue = "";
			fieldControlIsPrimary.ParentControl = this;
			fieldControlIsPrimary.ControlInit(GUIManager, Row, (Row as STDPersonPhones).FIELD_IsPrimary, ReadOnly, Manager,
				((FieldBase)(Row as STDPersonPhones).FIELD_IsPrimary).AllowDBNull, ((FieldBase)(Row as STDPersonPhones).FIELD_IsPrimary).Caption,
				toolTip1, ToolTipCaption, ToolTipEditValue);
			fieldControlIsPrimary.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlIsPrimary.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)(Row as STDPersonPhones).FIELD_IsPrimary).Name, fieldControlIsPrimary);
      if (documentControl_ != null)
        (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlIsPrimary, (Row as STDPersonPhones).FIELD_IsPrimary);
      ToolTipCaption = resources.GetString("fieldControlNote.FieldCaptionToolTip");
      ToolTipEditValue = resources.GetString("fieldControlNote.FieldEditToolTip");
			fieldControlNote.XmlValue = "";
			fieldControlNote.ParentControl = this;
			fieldControlNote.ControlInit(GUIManager, Row, (Row as STDPersonPhones).FIELD_Note, ReadOnly, Manager,
				((FieldBase)(Row as STDPersonPhones).FIELD_Note).AllowDBNull, ((FieldBase)(Row as STDPersonPhones).FIELD_Note).Caption,
				toolTip1, ToolTipCaption, ToolTipEditValue);
			fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)(Row as STDPersonPhones).FIELD_Note).Name, fieldControlNote);
      if (documentControl_ != null)
        (this.documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, this.fieldControlNote, (Row as STDPersonPhones).FIELD_Note);

			// The base step runs only after all five controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Each registered control is unhooked from ctl_OnDataChanged, taken off the main panel and
		/// disposed, and the map is then cleared. An exception anywhere stops the loop, leaves the
		/// map uncleared and the later controls untouched, and makes the method return false
		/// instead of throwing.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;

			try
			{
				foreach (DictionaryEntry field in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase ControlRow = (BELLERIA.GUI.Win.Fields.FieldControlBase)field.Value;
					ControlRow.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					STDPersonRowPanelMain.Controls.Remove(ControlRow);
					ControlRow.Dispose();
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
		/// The &amp;&amp; chain short-circuits: if Sequence fails, ValidateFieldValue is never
		/// called for the other four controls. AfterControlCollectionValidate runs whatever the
		/// outcome.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;

			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlPersonPhoneNumber.ValidateFieldValue();
			result = result && fieldControlIsActual.ValidateFieldValue();
			result = result && fieldControlIsPrimary.ValidateFieldValue();
			result = result && fieldControlNote.ValidateFieldValue();
			AfterControlCollectionValidate();

			return result;
		}

		/// <summary>
		/// Entering the panel reports this row control as the active item; in design mode the event
		/// is not raised.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (base.DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override System.Windows.Forms.Panel PanelMain
		{
			get { return STDPersonRowPanelMain; }
		}

		/// <summary>
		/// Runs base localization first, then loads resources for this control type. The summary
		/// template is set only when a row is bound, and each field control gets the same resource
		/// set before it is localized. The null checks let this run even when a field control has
		/// not been created.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPhonesRowControl));
			if (Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			if (fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlPersonPhoneNumber != null)
			{
				fieldControlPersonPhoneNumber.InterfaceResourceSet = resources;
				fieldControlPersonPhoneNumber.Localize(localizeParameters);
			}
			if (fieldControlIsActual != null)
			{
				fieldControlIsActual.InterfaceResourceSet = resources;
				fieldControlIsActual.Localize(localizeParameters);
			}
			if (fieldControlIsPrimary != null)
			{
				fieldControlIsPrimary.InterfaceResourceSet = resources;
				fieldControlIsPrimary.Localize(localizeParameters);
			}
			if (fieldControlNote != null)
			{
				fieldControlNote.InterfaceResourceSet = resources;
				fieldControlNote.Localize(localizeParameters);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container components are disposed only on an explicit dispose; the base Dispose is
			// called either way.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlPersonPhoneNumber = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsActual = 
            new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsPrimary = 
            new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlNote = 
            new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.STDPersonRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDPersonRowPanelMain
                        // 
            this.STDPersonRowPanelMain.AutoScroll = true;
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlPersonPhoneNumber);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlIsActual);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlIsPrimary);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlNote);
            this.STDPersonRowPanelMain.Dock = DockStyle.Fill;
            this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
            this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDPersonRowPanelMain.TabIndex = 0;
            this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGB0LvQtdC00L7QstCw0YLQtdC70YzQvdC+0YHRgtGM");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlPersonPhoneNumber
            // 
            this.fieldControlPersonPhoneNumber.AllowNull = true;
            this.fieldControlPersonPhoneNumber.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgA==");
            this.fieldControlPersonPhoneNumber.IsFieldReadOnly = false;
            this.fieldControlPersonPhoneNumber.Location = new System.Drawing.Point(20, 70);
            this.fieldControlPersonPhoneNumber.Name = "fieldControlPersonPhoneNumber";
            this.fieldControlPersonPhoneNumber.Row = null;
            this.fieldControlPersonPhoneNumber.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPersonPhoneNumber.TabIndex = 1;
            this.fieldControlPersonPhoneNumber.Value = null;
            // 
            // fieldControlIsActual
            // 
            this.fieldControlIsActual.AllowNull = true;
            this.fieldControlIsActual.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0YPQsNC70YzQvdGL0Lk=");
            this.fieldControlIsActual.IsFieldReadOnly = false;
            this.fieldControlIsActual.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsActual.Name = "fieldControlIsActual";
            this.fieldControlIsActual.Row = null;
            this.fieldControlIsActual.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActual.TabIndex = 1;
            this.fieldControlIsActual.Value = null;
            // 
            // fieldControlIsPrimary
            // 
            this.fieldControlIsPrimary.AllowNull = true;
            this.fieldControlIsPrimary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90L7QuQ==");
            this.fieldControlIsPrimary.IsFieldReadOnly = false;
            this.fieldControlIsPrimary.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsPrimary.Name = "fieldControlIsPrimary";
            this.fieldControlIsPrimary.Row = null;
            this.fieldControlIsPrimary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsPrimary.TabIndex = 1;
            this.fieldControlIsPrimary.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 220);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            // 
            // STDPersonPhonesRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonRowPanelMain);
            this.Name = "STDPersonPhonesRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
            this.STDPersonRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region event handlers
		/// <summary>
		/// The overrides in this region are empty hooks, so this control adds no behavior at those
		/// points.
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
