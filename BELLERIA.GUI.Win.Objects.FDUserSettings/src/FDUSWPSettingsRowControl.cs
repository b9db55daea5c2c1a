/*
 * Edits one FDUSWPSettings row through five field controls: an enum control for TheType, string
 * controls for MainKey, ExtraKey and CallerID, and a memo control for TheSettingsJSON.
 * InitializeComponent creates and places the controls. Init builds the layout helper from the row
 * or its parent collection, then calls base.Init. ControlCollectionInit binds each control to its
 * row field, hooks its events and registers it in FieldControls. ControlCollectionSetValues and
 * ControlCollectionChangeValues push row values into the controls, ControlCollectionValidate
 * checks them, doControlCollectionClear detaches and disposes them, and doLocalize gives every
 * control this class's resource set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDUserSettings;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
	/// <summary>
	/// Описание контрола табличной части Настройки в объекте Настройки в профиле
	/// </summary>
	public class FDUSWPSettingsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Docked panel that holds all five field controls; the base class reaches it through
		/// PanelMain, and doControlCollectionClear removes the controls from it.
		/// </summary>
		private System.Windows.Forms.Panel FDUserSettingsRowPanelMain;

		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix; it stays empty until that method is
		/// called.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Chains with a null manager, so the main constructor skips localization.
		/// </summary>
		public FDUSWPSettingsRowControl()
			: this(null)
		{ }
		/// <summary>
		/// Конструктор
		/// </summary>
		public FDUSWPSettingsRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();

			// Localization runs only at run time and only when a manager is supplied, using the
			// current application culture.
			if (!DesignMode)
			{
				if (manager != null)
				{
					Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				}
			}
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit takes the language and layouts path from the parent collection's
			// document instead of the row, so parentRowCollection must not be null in that case.
			if (rowToEdit == null)
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDUSWPSettings", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDUSWPSettings", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			// layoutHelper_ is set before base.Init because propertiesFileName and
			// propertiesFullFileName read their values from it.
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
		/// Row must be an FDUSWPSettings: for any other type the as-cast yields null and the first
		/// field access throws. Each control receives its field plus DocumentTypeMode and
		/// DocumentStructName before the base class runs.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlTheType.FieldValue = (Row as FDUSWPSettings).FIELD_TheType;
			fieldControlTheType.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheType.DocumentStructName = DocumentStructName;
			
			fieldControlMainKey.FieldValue = (Row as FDUSWPSettings).FIELD_MainKey;
			fieldControlMainKey.DocumentTypeMode = DocumentTypeMode;
			fieldControlMainKey.DocumentStructName = DocumentStructName;
			
			fieldControlExtraKey.FieldValue = (Row as FDUSWPSettings).FIELD_ExtraKey;
			fieldControlExtraKey.DocumentTypeMode = DocumentTypeMode;
			fieldControlExtraKey.DocumentStructName = DocumentStructName;
			
			fieldControlCallerID.FieldValue = (Row as FDUSWPSettings).FIELD_CallerID;
			fieldControlCallerID.DocumentTypeMode = DocumentTypeMode;
			fieldControlCallerID.DocumentStructName = DocumentStructName;
			
			fieldControlTheSettingsJSON.FieldValue = (Row as FDUSWPSettings).FIELD_TheSettingsJSON;
			fieldControlTheSettingsJSON.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheSettingsJSON.DocumentStructName = DocumentStructName;
			
			
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Maps a field name to its control with an exact, case-sensitive match; any other name,
		/// including null, returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl retval_FieldControl = null;
			
			switch (fieldName)
			{
				case "TheType":
					retval_FieldControl = fieldControlTheType;
					break;
				case "MainKey":
					retval_FieldControl = fieldControlMainKey;
					break;
				case "ExtraKey":
					retval_FieldControl = fieldControlExtraKey;
					break;
				case "CallerID":
					retval_FieldControl = fieldControlCallerID;
					break;
				case "TheSettingsJSON":
					retval_FieldControl = fieldControlTheSettingsJSON;
					break;
			}
			return retval_FieldControl;
		}

		/// <summary>
		/// Passes each field and the row to its control's ChangeField, in the same order as
		/// ControlCollectionSetValues, and then lets the base class finish.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlTheType.ChangeField((Row as FDUSWPSettings).FIELD_TheType, Row);
			fieldControlMainKey.ChangeField((Row as FDUSWPSettings).FIELD_MainKey, Row);
			fieldControlExtraKey.ChangeField((Row as FDUSWPSettings).FIELD_ExtraKey, Row);
			fieldControlCallerID.ChangeField((Row as FDUSWPSettings).FIELD_CallerID, Row);
			fieldControlTheSettingsJSON.ChangeField((Row as FDUSWPSettings).FIELD_TheSettingsJSON, Row);
			
			
			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			// One resource manager serves all five controls; GetString returns null for a missing
			// key, and that null reaches ControlInit as the tooltip text.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FDUSWPSettingsRowControl));
			string sToolTip = string.Empty;
			string eToolTip = string.Empty;
			string emsg = string.Empty;
			
				eToolTip = resources.GetString("fieldControlTheType.FieldCaptionToolTip");
				emsg = resources.GetString("fieldControlTheType.FieldEditToolTip");
				
				// Each of the five blocks follows the same order: clear XmlValue, set the parent,
				// initialize with the field's AllowDBNull and Caption, hook OnDataChanged and
				// OnSetError, register under the field's Name, and subscribe to the document
				// control when there is one.
				fieldControlTheType.XmlValue = "";
				fieldControlTheType.ParentControl = this;
				fieldControlTheType.ControlInit(
					GUIManager
					,Row
					,((FDUSWPSettings)Row).FIELD_TheType
					,ReadOnly
					,Manager
					,((FDUSWPSettings)Row).FIELD_TheType.AllowDBNull
					,((FDUSWPSettings)Row).FIELD_TheType.Caption
					,toolTip1
					,eToolTip
					,emsg
				);

				fieldControlTheType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
				fieldControlTheType.OnSetError += new EventHandler(fieldControl_OnSetError);
				FieldControls.Add(((FDUSWPSettings)Row).FIELD_TheType.Name, fieldControlTheType);
				// When documentControl_ is null the control is still registered in FieldControls
				// but not subscribed to the document.
				if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheType, ((FDUSWPSettings)Row).FIELD_TheType);
				
				eToolTip = resources.GetString("fieldControlMainKey.FieldCaptionToolTip");
				emsg = resources.GetString("fieldControlMainKey.FieldEditToolTip");
				
				fieldControlMainKey.XmlValue = "";
				fieldControlMainKey.ParentControl = this;
				fieldControlMainKey.ControlInit(
					GUIManager
					,Row
					,((FDUSWPSettings)Row).FIELD_MainKey
					,ReadOnly
					,Manager
					,((FDUSWPSettings)Row).FIELD_MainKey.AllowDBNull
					,((FDUSWPSettings)Row).FIELD_MainKey.Caption
					,toolTip1
					,eToolTip
					,emsg
				);

				fieldControlMainKey.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
				fieldControlMainKey.OnSetError += new EventHandler(fieldControl_OnSetError);
				FieldControls.Add(((FDUSWPSettings)Row).FIELD_MainKey.Name, fieldControlMainKey);
				if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlMainKey, ((FDUSWPSettings)Row).FIELD_MainKey);
				
				eToolTip = resources.GetString("fieldControlExtraKey.FieldCaptionToolTip");
				emsg = resources.GetString("fieldControlExtraKey.FieldEditToolTip");
				
				fieldControlExtraKey.XmlValue = "";
				fieldControlExtraKey.ParentControl = this;
				fieldControlExtraKey.ControlInit(
					GUIManager
					,Row
					,((FDUSWPSettings)Row).FIELD_ExtraKey
					,ReadOnly
					,Manager
					,((FDUSWPSettings)Row).FIELD_ExtraKey.AllowDBNull
					,((FDUSWPSettings)Row).FIELD_ExtraKey.Caption
					,toolTip1
					,eToolTip
					,emsg
				);

				fieldControlExtraKey.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
				fieldControlExtraKey.OnSetError += new EventHandler(fieldControl_OnSetError);
				FieldControls.Add(((FDUSWPSettings)Row).FIELD_ExtraKey.Name, fieldControlExtraKey);
				if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExtraKey, ((FDUSWPSettings)Row).FIELD_ExtraKey);
				
				eToolTip = resources.GetString("fieldControlCallerID.FieldCaptionToolTip");
				emsg = resources.GetString("fieldControlCallerID.FieldEditToolTip");
				
				fieldControlCallerID.XmlValue = "";
				fieldControlCallerID.ParentControl = this;
				fieldControlCallerID.ControlInit(
					GUIManager
					,Row
					,((FDUSWPSettings)Row).FIELD_CallerID
					,ReadOnly
					,Manager
					,((FDUSWPSettings)Row).FIELD_CallerID.AllowDBNull
					,((FDUSWPSettings)Row).FIELD_CallerID.Caption
					,toolTip1
					,eToolTip
					,emsg
				);

				fieldControlCallerID.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
				fieldControlCallerID.OnSetError += new EventHandler(fieldControl_OnSetError);
				FieldControls.Add(((FDUSWPSettings)Row).FIELD_CallerID.Name, fieldControlCallerID);
				if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCallerID, ((FDUSWPSettings)Row).FIELD_CallerID);
				
				eToolTip = resources.GetString("fieldControlTheSettingsJSON.FieldCaptionToolTip");
				emsg = resources.GetString("fieldControlTheSettingsJSON.FieldEditToolTip");
				
				fieldControlTheSettingsJSON.XmlValue = "";
				fieldControlTheSettingsJSON.ParentControl = this;
				fieldControlTheSettingsJSON.ControlInit(
					GUIManager
					,Row
					,((FDUSWPSettings)Row).FIELD_TheSettingsJSON
					,ReadOnly
					,Manager
					,((FDUSWPSettings)Row).FIELD_TheSettingsJSON.AllowDBNull
					,((FDUSWPSettings)Row).FIELD_TheSettingsJSON.Caption
					,toolTip1
					,eToolTip
					,emsg
				);

				fieldControlTheSettingsJSON.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
				fieldControlTheSettingsJSON.OnSetError += new EventHandler(fieldControl_OnSetError);
				FieldControls.Add(((FDUSWPSettings)Row).FIELD_TheSettingsJSON.Name, fieldControlTheSettingsJSON);
				if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTheSettingsJSON, ((FDUSWPSettings)Row).FIELD_TheSettingsJSON);
				

			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			bool retval = true;
			
			try
			{
				// Each entry is unhooked from ctl_OnDataChanged, removed from the panel and
				// disposed. The map is cleared only after the loop, so the enumeration is not
				// disturbed.
				foreach (System.Collections.DictionaryEntry de in FieldControls)
				{
					FieldControlBase oneControl = de.Value as FieldControlBase;
					oneControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					FDUserSettingsRowPanelMain.Controls.Remove(oneControl);
					oneControl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				// Any exception makes the method return false; entries after the failing one are
				// left in place and FieldControls is not cleared. An entry that is not a
				// FieldControlBase becomes null through the as-cast and throws here.
				retval = false;
			}
			
			return retval;
		}

		protected override bool ControlCollectionValidate()
		{
			bool retval = true;
			// The && chain stops at the first failing control, so later controls are not
			// validated: if MainKey fails, ExtraKey, CallerID and TheSettingsJSON are skipped.
			// AfterControlCollectionValidate runs either way.
			retval = retval && fieldControlTheType.ValidateFieldValue();
			retval = retval && fieldControlMainKey.ValidateFieldValue();
			retval = retval && fieldControlExtraKey.ValidateFieldValue();
			retval = retval && fieldControlCallerID.ValidateFieldValue();
			retval = retval && fieldControlTheSettingsJSON.ValidateFieldValue();
			AfterControlCollectionValidate();
			return retval;
		}

		/// <summary>
		/// Wired to the panel's Enter event: when focus moves into this row, the control reports
		/// itself as the active item, except in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode)
				return;
			
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class the panel that holds the field controls.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get { return FDUserSettingsRowPanelMain; }
		}

		#region BELLERIA.GUI.Win.Common.IControlLocalizator Members

		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// Base localization runs first. The row's SummaryTemplate and each control's resource
			// set then come from this control's resources. A null Row or null control is skipped.
			base.doLocalize(localizeParameters);

			ComponentResourceManager resources = new ComponentResourceManager(typeof(FDUSWPSettingsRowControl));
			
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			if (fieldControlTheType != null)
			{
				fieldControlTheType.InterfaceResourceSet = resources;
				fieldControlTheType.Localize(localizeParameters);
			}
			
			if (fieldControlMainKey != null)
			{
				fieldControlMainKey.InterfaceResourceSet = resources;
				fieldControlMainKey.Localize(localizeParameters);
			}
			
			if (fieldControlExtraKey != null)
			{
				fieldControlExtraKey.InterfaceResourceSet = resources;
				fieldControlExtraKey.Localize(localizeParameters);
			}
			
			if (fieldControlCallerID != null)
			{
				fieldControlCallerID.InterfaceResourceSet = resources;
				fieldControlCallerID.Localize(localizeParameters);
			}
			
			if (fieldControlTheSettingsJSON != null)
			{
				fieldControlTheSettingsJSON.InterfaceResourceSet = resources;
				fieldControlTheSettingsJSON.Localize(localizeParameters);
			}
			
		}

		#endregion //BELLERIA.GUI.Win.Common.IControlLocalizator

		/// <summary>
		/// Disposes the designer container only when called with disposing true, then lets the base
		/// class dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Карстомные классы и функции
		/// <summary>
		/// Creates the panel and the five controls, each built with GUIObjectManager. It stacks
		/// them at x 20 in 450 by 50 slots, 50 pixels apart, from y 20 to y 220. Layout is
		/// suspended while the properties are set, and the captions are decoded from Base64 text.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDUserSettingsRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTheType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
			this.fieldControlMainKey = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlExtraKey = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlCallerID = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlTheSettingsJSON = new BELLERIA.GUI.Win.Fields.FieldControlMemo(GUIObjectManager);
			this.FDUserSettingsRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDUserSettingsRowPanelMain
			// 
			this.FDUserSettingsRowPanelMain.AutoScroll = true;
			this.FDUserSettingsRowPanelMain.Controls.Add(this.fieldControlTheType);
			this.FDUserSettingsRowPanelMain.Controls.Add(this.fieldControlMainKey);
			this.FDUserSettingsRowPanelMain.Controls.Add(this.fieldControlExtraKey);
			this.FDUserSettingsRowPanelMain.Controls.Add(this.fieldControlCallerID);
			this.FDUserSettingsRowPanelMain.Controls.Add(this.fieldControlTheSettingsJSON);
			this.FDUserSettingsRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDUserSettingsRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDUserSettingsRowPanelMain.Name = "FDUserSettingsRowPanelMain";
			this.FDUserSettingsRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDUserSettingsRowPanelMain.TabIndex = 0;
			this.FDUserSettingsRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlTheType
			// 
			this.fieldControlTheType.AllowNull = true;
			this.fieldControlTheType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
			this.fieldControlTheType.IsFieldReadOnly = false;
			this.fieldControlTheType.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTheType.Name = "fieldControlTheType";
			this.fieldControlTheType.Row = null;
			this.fieldControlTheType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheType.TabIndex = 1;
			this.fieldControlTheType.Value = null;
			// 
			// fieldControlMainKey
			// 
			this.fieldControlMainKey.AllowNull = true;
			this.fieldControlMainKey.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90L7QuSDQutC70Y7Rhw==");
			this.fieldControlMainKey.IsFieldReadOnly = false;
			this.fieldControlMainKey.Location = new System.Drawing.Point(20, 70);
			this.fieldControlMainKey.Name = "fieldControlMainKey";
			this.fieldControlMainKey.Row = null;
			this.fieldControlMainKey.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMainKey.TabIndex = 1;
			this.fieldControlMainKey.Value = null;
			// 
			// fieldControlExtraKey
			// 
			this.fieldControlExtraKey.AllowNull = true;
			this.fieldControlExtraKey.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQuSDQutC70Y7Rhw==");
			this.fieldControlExtraKey.IsFieldReadOnly = false;
			this.fieldControlExtraKey.Location = new System.Drawing.Point(20, 120);
			this.fieldControlExtraKey.Name = "fieldControlExtraKey";
			this.fieldControlExtraKey.Row = null;
			this.fieldControlExtraKey.Size = new System.Drawing.Size(450, 50);
			this.fieldControlExtraKey.TabIndex = 1;
			this.fieldControlExtraKey.Value = null;
			// 
			// fieldControlCallerID
			// 
			this.fieldControlCallerID.AllowNull = true;
			this.fieldControlCallerID.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQtNC10L3RgtC40YTQuNC60LDRgtC+0YAg0LLRi9C30L7QstCw");
			this.fieldControlCallerID.IsFieldReadOnly = false;
			this.fieldControlCallerID.Location = new System.Drawing.Point(20, 170);
			this.fieldControlCallerID.Name = "fieldControlCallerID";
			this.fieldControlCallerID.Row = null;
			this.fieldControlCallerID.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCallerID.TabIndex = 1;
			this.fieldControlCallerID.Value = null;
			// 
			// fieldControlTheSettingsJSON
			// 
			this.fieldControlTheSettingsJSON.AllowNull = true;
			this.fieldControlTheSettingsJSON.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutCw");
			this.fieldControlTheSettingsJSON.IsFieldReadOnly = false;
			this.fieldControlTheSettingsJSON.Location = new System.Drawing.Point(20, 220);
			this.fieldControlTheSettingsJSON.Name = "fieldControlTheSettingsJSON";
			this.fieldControlTheSettingsJSON.Row = null;
			this.fieldControlTheSettingsJSON.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheSettingsJSON.TabIndex = 1;
			this.fieldControlTheSettingsJSON.Value = null;
			// 
			// FDUSWPSettingsRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDUserSettingsRowPanelMain);
			this.Name = "FDUSWPSettingsRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDUserSettingsRowPanelMain, 0);
			this.FDUserSettingsRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion // карстомные классы и функции

		#region Custom Code

		/// <summary>
		/// Each hook override below has an empty body, so these overrides add no behavior of their
		/// own.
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

		#endregion // Custom Code
 
		#region Controls
		/// <summary>
		/// Public fields created in InitializeComponent and bound to their row fields in
		/// ControlCollectionInit.
		/// </summary>
		public FieldControlEnum fieldControlTheType;
		
		public FieldControlString fieldControlMainKey;
		
		public FieldControlString fieldControlExtraKey;
		
		public FieldControlString fieldControlCallerID;
		
		public FieldControlMemo fieldControlTheSettingsJSON;

		#endregion //Controls
	}
}
