/*
 * Edits a single STDScheduleTypeMain row in Windows Forms through three field controls (a name
 * string, a code string and a memo note) placed in one docked, auto-scrolling panel. The
 * constructor builds the controls and localizes them when a manager is given. Init creates a
 * layout helper from the row's, or the parent document's, language and layout path, then hands
 * over to the base class. The ControlCollection overrides bind each field control to its row field
 * and register it in FieldControls. They also copy row values in, push changes back, validate the
 * fields in order, and unhook and dispose the controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
namespace BELLERIA.GUI.Win.Objects.STDSheduleType
{
	/// <summary>
	/// Implements the base class's row-control hooks for the STDScheduleTypeMain row type; most
	/// lifecycle logic lives in PieceRowControlBase, and this class only supplies the per-field
	/// wiring.
	/// </summary>
	public class STDScheduleTypeMainRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Hosts all three field controls; exposed to the base class through PanelMain, and its
		/// Enter event raises item selection.
		/// </summary>
		private System.Windows.Forms.Panel STDSheduleTypeRowPanelMain;
		/// <summary>
		/// Created in InitializeComponent with GUIObjectManager, then bound to the row and
		/// registered in FieldControls by ControlCollectionInit.
		/// </summary>
		public  BELLERIA.GUI.Win.Fields.FieldControlString fieldControlScheduleTypeName;
		public  BELLERIA.GUI.Win.Fields.FieldControlString fieldControlScheduleTypeCode;
		public  BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlScheduleTypeNote;

		/// <summary>
		/// Chains with a null manager, which makes the main constructor skip localization.
		/// </summary>
		public STDScheduleTypeMainRowControl() : this(null)
		{
		}

		/// <summary>
		/// Holds the value passed to setPropertiesPrefix; starts empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		private System.ComponentModel.IContainer components = null;

		public STDScheduleTypeMainRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();

			// Localization needs both a non-null manager and a runtime (non-designer) context;
			// with either missing the captions keep their designer values.
			if ((!DesignMode) && manager != null)
			{
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit takes language and layout path from the parent collection's
			// document; in that case parentRowCollection must not be null, or this dereference
			// throws.
			if (rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, @"STDScheduleTypeMain", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, @"STDScheduleTypeMain", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// layoutHelper_ is assigned before base.Init because propertiesFileName and
			// propertiesFullFileName dereference it and would throw while it is still null.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}



		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName
		{
			get
			{
				// The settings file name comes from the layout helper built in Init, keyed on
				// "STDScheduleTypeMain" and the row's language.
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

		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// The "as" cast yields null for a row of another type, so the member access then
			// throws a NullReferenceException; each control also receives the current
			// DocumentTypeMode and DocumentStructName.
			fieldControlScheduleTypeName.FieldValue = (Row as BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain).FIELD_ScheduleTypeName;
			fieldControlScheduleTypeName.DocumentTypeMode = DocumentTypeMode;
			fieldControlScheduleTypeName.DocumentStructName = DocumentStructName;
			fieldControlScheduleTypeCode.FieldValue = (Row as BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain).FIELD_ScheduleTypeCode;
			fieldControlScheduleTypeCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlScheduleTypeCode.DocumentStructName = DocumentStructName;
			fieldControlScheduleTypeNote.FieldValue = (Row as BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain).FIELD_ScheduleTypeNote;
			fieldControlScheduleTypeNote.DocumentTypeMode = DocumentTypeMode;
			fieldControlScheduleTypeNote.DocumentStructName = DocumentStructName;
			// Base processing runs only after all three controls hold the row's values.
			base.ControlCollectionSetValues(Row);
		}

		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;
			// Keys are the bare field names; any other name, including null, falls through and
			// returns null.
			switch (fieldName)
			{
				case "ScheduleTypeName":
					fieldControl = fieldControlScheduleTypeName;
					break;
				case "ScheduleTypeCode":
					fieldControl = fieldControlScheduleTypeCode;
					break;
				case "ScheduleTypeNote":
					fieldControl = fieldControlScheduleTypeNote;
					break;
			}
			return fieldControl;
		}

		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Each control receives both its field and the owning row, so the row as a whole is
			// passed alongside the field being changed.
			fieldControlScheduleTypeName.ChangeField((Row as BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain).FIELD_ScheduleTypeName, Row);
			fieldControlScheduleTypeCode.ChangeField((Row as BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain).FIELD_ScheduleTypeCode, Row);
			fieldControlScheduleTypeNote.ChangeField((Row as BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain).FIELD_ScheduleTypeNote, Row);
			base.ControlCollectionChangeValues(Row);

		}

		protected override void ControlCollectionInit()
		{

			// Tooltip texts come from this type's resources; ResourceManager.GetString returns
			// null for a missing key, and that null is passed straight to ControlInit.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STDScheduleTypeMainRowControl));
			string fieldCaption = string.Empty;
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;
			fieldCaptionToolTip = resources.GetString("fieldControlScheduleTypeName.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlScheduleTypeName.FieldEditToolTip");
																																							    // Each field repeats the same sequence: clear
																																							    // XmlValue, set the parent, initialize with the
																																							    // field's AllowDBNull and Caption, hook the change
																																							    // and error events, register, and subscribe. Here a
																																							    // direct cast is used, so a row of the wrong type
																																							    // throws InvalidCastException rather than a
																																							    // NullReferenceException.
																																							    fieldControlScheduleTypeName.XmlValue = "";
                    fieldControlScheduleTypeName.ParentControl = this;
                    fieldControlScheduleTypeName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeName, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeName.AllowDBNull, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeName.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
                    fieldControlScheduleTypeName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
                    // The registration key is the row field's Name; document-level subscription
                    // happens only when a document control was supplied.
                    fieldControlScheduleTypeName.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeName.Name, fieldControlScheduleTypeName); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlScheduleTypeName, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeName);
fieldCaptionToolTip = resources.GetString("fieldControlScheduleTypeCode.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlScheduleTypeCode.FieldEditToolTip");
																																						    fieldControlScheduleTypeCode.XmlValue = "";
                    fieldControlScheduleTypeCode.ParentControl = this;
                    fieldControlScheduleTypeCode.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeCode, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeCode.AllowDBNull, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeCode.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
                    fieldControlScheduleTypeCode.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
                    fieldControlScheduleTypeCode.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeCode.Name, fieldControlScheduleTypeCode); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlScheduleTypeCode, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeCode);
fieldCaptionToolTip = resources.GetString("fieldControlScheduleTypeNote.FieldCaptionToolTip");
fieldEditToolTip = resources.GetString("fieldControlScheduleTypeNote.FieldEditToolTip");
																																							    fieldControlScheduleTypeNote.XmlValue = "";
                    fieldControlScheduleTypeNote.ParentControl = this;
                    fieldControlScheduleTypeNote.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeNote, ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeNote.AllowDBNull, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeNote.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
                    fieldControlScheduleTypeNote.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
                    fieldControlScheduleTypeNote.OnSetError += new EventHandler(fieldControl_OnSetError); FieldControls.Add(((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeNote.Name, fieldControlScheduleTypeNote); if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlScheduleTypeNote, ((BELLERIA.BLL.Objects.STDSheduleType.STDScheduleTypeMain)Row).FIELD_ScheduleTypeNote);
// The base class runs after all three controls are registered, so it sees the full FieldControls
// collection.
base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			bool res = true;
			try
			{

				// Walks every registered control, detaching its OnDataChanged handler, removing it
				// from the panel and disposing it.
				foreach (System.Collections.DictionaryEntry f in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)f.Value;
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.STDSheduleTypeRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				// Any exception makes the method return false instead of rethrowing; when that
				// happens, FieldControls.Clear is skipped and entries may remain.
				res = false;

			}
			return res;
		}

		protected override bool ControlCollectionValidate()
		{
			bool res = true;

			// The && short-circuits, so after the first failing field the later ones are not
			// validated. For example, if the name fails, the code and note checks never run.
			res = (res && fieldControlScheduleTypeName.ValidateFieldValue());
			res = (res && fieldControlScheduleTypeCode.ValidateFieldValue());
			res = (res && fieldControlScheduleTypeNote.ValidateFieldValue());
			// Runs whether or not validation passed; the result still reflects only the field
			// checks.
			AfterControlCollectionValidate();
			return res;
		}

		#region STDScheduleTypeMainRowControl custom code

		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Skips raising selection events while the control is hosted by the designer.
			if (DesignMode)
				return;

			// Reports this row control as the active IRowControl item.
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));

		}
		#endregion STDScheduleTypeMainRowControl custom code


		#region IControlLocalizator Members

		/// <summary>
		/// Gives the base class the panel that holds the field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return STDSheduleTypeRowPanelMain;
			}
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STDScheduleTypeMainRowControl));
			// SummaryTemplate is set only when a row is bound; each field control then gets the
			// same resource set before it localizes, so captions and tooltips resolve from this
			// type's resources.
			if (Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			if (this.fieldControlScheduleTypeName != null)
			{
				this.fieldControlScheduleTypeName.InterfaceResourceSet = resources;
				this.fieldControlScheduleTypeName.Localize(localizeParameters);
			}
			if (this.fieldControlScheduleTypeCode != null)
			{
				this.fieldControlScheduleTypeCode.InterfaceResourceSet = resources;
				this.fieldControlScheduleTypeCode.Localize(localizeParameters);
			}
			if (this.fieldControlScheduleTypeNote != null)
			{
				this.fieldControlScheduleTypeNote.InterfaceResourceSet = resources;
				this.fieldControlScheduleTypeNote.Localize(localizeParameters);
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is released only on an explicit dispose and when it was created;
			// base.Dispose runs in every case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}






		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.STDSheduleTypeRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlScheduleTypeName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlScheduleTypeCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlScheduleTypeNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.STDSheduleTypeRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDSheduleTypeRowPanelMain
			// 
			this.STDSheduleTypeRowPanelMain.AutoScroll = true;
			this.STDSheduleTypeRowPanelMain.Controls.Add(this.fieldControlScheduleTypeName);
			this.STDSheduleTypeRowPanelMain.Controls.Add(this.fieldControlScheduleTypeCode);
			this.STDSheduleTypeRowPanelMain.Controls.Add(this.fieldControlScheduleTypeNote);
			this.STDSheduleTypeRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDSheduleTypeRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDSheduleTypeRowPanelMain.Name = "STDSheduleTypeRowPanelMain";
			this.STDSheduleTypeRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDSheduleTypeRowPanelMain.TabIndex = 0;
			this.STDSheduleTypeRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlScheduleTypeName
			// 
			this.fieldControlScheduleTypeName.AllowNull = true;
			this.fieldControlScheduleTypeName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.fieldControlScheduleTypeName.IsFieldReadOnly = false;
			this.fieldControlScheduleTypeName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlScheduleTypeName.Name = "fieldControlScheduleTypeName";
			this.fieldControlScheduleTypeName.Row = null;
			this.fieldControlScheduleTypeName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlScheduleTypeName.TabIndex = 1;
			this.fieldControlScheduleTypeName.Value = null;
			// 
			// fieldControlScheduleTypeCode
			// 
			this.fieldControlScheduleTypeCode.AllowNull = true;
			this.fieldControlScheduleTypeCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			this.fieldControlScheduleTypeCode.IsFieldReadOnly = false;
			this.fieldControlScheduleTypeCode.Location = new System.Drawing.Point(20, 70);
			this.fieldControlScheduleTypeCode.Name = "fieldControlScheduleTypeCode";
			this.fieldControlScheduleTypeCode.Row = null;
			this.fieldControlScheduleTypeCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlScheduleTypeCode.TabIndex = 1;
			this.fieldControlScheduleTypeCode.Value = null;
			// 
			// fieldControlScheduleTypeNote
			// 
			this.fieldControlScheduleTypeNote.AllowNull = true;
			this.fieldControlScheduleTypeNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			this.fieldControlScheduleTypeNote.IsFieldReadOnly = false;
			this.fieldControlScheduleTypeNote.Location = new System.Drawing.Point(20, 120);
			this.fieldControlScheduleTypeNote.Name = "fieldControlScheduleTypeNote";
			this.fieldControlScheduleTypeNote.Row = null;
			this.fieldControlScheduleTypeNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlScheduleTypeNote.TabIndex = 1;
			this.fieldControlScheduleTypeNote.Value = null;
			// 
			// STDScheduleTypeMainRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDSheduleTypeRowPanelMain);
			this.Name = "STDScheduleTypeMainRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDSheduleTypeRowPanelMain, 0);
			this.STDSheduleTypeRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
			
        }

		/// <summary>
		/// The custom-code hooks below are empty overrides, so this row type adds no behaviour at
		/// those base-class points.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{ }
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{ }
		protected override void AfterControlCollectionValidate_CustomCode()
		{ }
		protected override void AfterFormDesign_CustomCode()
		{ }
		protected override void AfterSetButtons_CustomCode()
		{ }
		protected override void AfterDelete_CustomCode()
		{ }
		protected override void AfterEdit_CustomCode()
		{ }
		protected override void AfterSelection_CustomCode()
		{ }
		protected override void BeforeEdit_CustomCode()
		{ }
		#endregion Component Designer generated code


	}

}
