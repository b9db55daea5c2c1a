namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	#region Using directives

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using BELLERIA.Common;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.GUI.Win.Common;
	using BELLERIA.GUI.Win.Objects;

	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Fields;
	using BELLERIA.BLL.Objects.FDWorkPlace;

	using BELLERIA.GUI.Win.Fields;

	#endregion

	/// <summary>
	/// WP2_FILTERITEMRowControl - the row WP2_FILTERITEM, after the work space row control of FDUserSettings.
	/// </summary>	
	public class WP2_FILTERITEMRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		private System.Windows.Forms.Panel FDWorkPlaceRowPanelMain;
		public FieldControlString fieldControlName;

		public WP2_FILTERITEMRowControl()
			: this((IGUIObjectManager)null)
		{
		}

		/// <summary>
		/// Stored by setPropertiesPrefix but not read anywhere in this class.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Custom constructor using manager
		/// </summary>
		public WP2_FILTERITEMRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();
			// Localization needs a manager and runtime resources, so it is skipped in the designer
			// and for the parameterless constructor, which passes a null manager.
			if ((!DesignMode) && (manager != null))
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit == null)
			{
				// The language and layout path come from the parent collection's document when
				// there is no row yet, and from the row itself otherwise; with both rowToEdit and
				// parentRowCollection null this throws.
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_FILTERITEM", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_FILTERITEM", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}


			// The layout helper must exist before base.Init runs, because propertiesFileName and
			// propertiesFullFileName read layoutHelper_ without a null check.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

		}


		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}
		/// <summary>
		/// Name of layout properties file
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

		protected override void ControlCollectionSetValues(IRow Row)
		{
			// The row must be an FDUSWorkplace; any other row type fails this cast.

			fieldControlName.FieldValue = (IField)((WP2_FILTERITEM)Row).FIELD_TXTValue;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;

			// The fields are bound before the base call, so base logic sees the control already
			// pointing at the new row's field.
			base.ControlCollectionSetValues(Row);
		}

		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;
			// Unknown field names return null rather than throwing.
			switch (fieldName)
			{
				case "TXTValue":
					fieldControl = fieldControlName;
					break;
			}
			return fieldControl;
		}


		protected override void ControlCollectionChangeValues(IRow Row)
		{

			// Rebinds the existing controls to another row's fields instead of recreating them.
			fieldControlName.ChangeField(((WP2_FILTERITEM)Row).FIELD_TXTValue, Row);
			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERITEMRowControl));
			string fieldNamePlusSpace = string.Empty;
			string fieldCaptionToolTip = string.Empty;
			string fieldEditToolTip = string.Empty;


			{
				// Read-only state, null permission and caption come from the row's field
				// definition, not from the designer values set in InitializeComponent.
				// FieldControls is keyed by the field's Name; adding the same field twice without
				// clearing first would collide on that key.

				// The document control is optional; when present it is notified so it can track
				// this field control for the row.

			}

			{
				fieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
				fieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
				fieldControlName.XmlValue = "";
				fieldControlName.ParentControl = this;
				fieldControlName.ControlInit(this.GUIManager, Row, ((WP2_FILTERITEM)Row).FIELD_TXTValue, this.ReadOnly, this.Manager, ((WP2_FILTERITEM)Row).FIELD_TXTValue.AllowDBNull, ((WP2_FILTERITEM)Row).FIELD_TXTValue.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
				fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
				fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
				FieldControls.Add(((WP2_FILTERITEM)Row).FIELD_TXTValue.Name, fieldControlName);

				if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, ((WP2_FILTERITEM)Row).FIELD_TXTValue);

			}
			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				// Only the OnDataChanged handler is detached here; each control is removed from
				// the main panel and disposed before the dictionary is emptied.
				foreach (DictionaryEntry entry in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)entry.Value;
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.FDWorkPlaceRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}

				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		protected override bool ControlCollectionValidate()
		{
			bool result = true;

			// The && short-circuits, so once the application reference fails, the application code
			// is not validated at all and only the first invalid field reports its error.
			result = result && fieldControlName.ValidateFieldValue();
			// Runs whether validation passed or failed; the result returned is decided before this
			// call.
			AfterControlCollectionValidate();
			return result;
		}

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// Entering the panel in the designer must not raise item selection.
			if (DesignMode) return;

			// Announces this row as the active content item whenever focus enters the main panel.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#region IRowControl Members

		protected override Panel PanelMain
		{
			get
			{
				return FDWorkPlaceRowPanelMain;
			}
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_FILTERITEMRowControl));

			// The summary template is set only when a row is bound; without one it is applied on a
			// later localize call.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			// Localize can run from the constructor before a row exists, so each field control is
			// checked before use.
			{
			}

			if (fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}

		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the field controls are disposed by the
			// base class or by doControlCollectionClear.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDWorkPlaceRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.FDWorkPlaceRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDWorkPlaceRowPanelMain
			// 
			this.FDWorkPlaceRowPanelMain.AutoScroll = true;
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlName);
			this.FDWorkPlaceRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDWorkPlaceRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDWorkPlaceRowPanelMain.Name = "FDWorkPlaceRowPanelMain";
			this.FDWorkPlaceRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDWorkPlaceRowPanelMain.TabIndex = 0;
			this.FDWorkPlaceRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// 
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = null;
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// 
			// WP2_FILTERITEMRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDWorkPlaceRowPanelMain);
			this.Name = "WP2_FILTERITEMRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDWorkPlaceRowPanelMain, 0);
			this.FDWorkPlaceRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region Custom Code Methods

		/// <summary>
		/// Method which gets called inside Init method after the controls are initiated
		/// </summary>
		protected override void AfterInit_CustomCode()
		{

		}

		/// <summary>
		/// Method can contain code for additional checks before closing
		/// </summary>
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{

		}

		/// <summary>
		/// Method can contain code which will be triggered after the control's validation
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{

		}

		protected override void AfterFormDesign_CustomCode()
		{

		}

		/// <summary>
		/// Method which gets called inside SetButtons method in the end
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{

		}

		/// <summary>
		/// Method which gets called after a row is deleted
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{

		}
		/// <summary>
		/// Method which gets called during toolbar Edit button press
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{

		}

		/// <summary>
		/// Method which gets called during row selection (right after the selection changes to this row)
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{

		}

		protected override void BeforeEdit_CustomCode()
		{

		}
		#endregion




	}
}
