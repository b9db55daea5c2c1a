/*
 * Shows and edits one FDLIBs_Platforms row through six field controls placed in a panel that fills
 * the control. Init builds a layout helper before calling the base Init, and the two
 * properties-file properties read that helper. ControlCollectionInit binds each control to its row
 * field, tooltips and handlers, and registers it in FieldControls under the field name. The
 * set-values, change-values, validate and clear overrides then act on the same six controls, each
 * ending in or calling back into the base class. Localization gives one resource set to every
 * control.
 */
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.FDLIBs
{
	/// <summary>
	/// Each of the six row fields has its own typed field control. Whenever a method needs the row
	/// as a specific type, it assumes Row is an FDLIBs_Platforms.
	/// </summary>
	public class FDLIBs_PlatformsRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
		/// <summary>
		/// Chains to the manager constructor with null, so localization is skipped.
		/// </summary>
		public FDLIBs_PlatformsRowControl()
			: this(null)
		{
		}

		/// <summary>
		/// InitializeComponent runs first, so the field controls already exist when Localize
		/// reaches doLocalize.
		/// </summary>
		public FDLIBs_PlatformsRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();
			// Localization runs only at run time and only when a manager was supplied.
			if (!this.DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// The layout helper must exist before base.Init, and both properties-file properties read
		/// it. A null rowToEdit means there is no row yet, so the language and layout path come
		/// from the parent collection's document. In that case parentRowCollection must not be
		/// null.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDLIBs_Platforms", string.Empty, parentRowCollection.Document.Language,
					parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDLIBs_Platforms", string.Empty, rowToEdit.Language,
					rowToEdit.Manager.SessionInfo.PathLayouts);

			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix. It starts empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Overwrites the stored prefix with the argument as given, including null or empty.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Both properties read layoutHelper_, so they rely on Init having set it for the current
		/// row.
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
		/// Each control receives its field object plus the document type mode and struct name, and
		/// then the base class continues. The `as` cast gives null for a row of another type, so
		/// the first field access would throw NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlTarget.FieldValue = (Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_Target;
			fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
			fieldControlTarget.DocumentStructName = DocumentStructName;
			fieldControlAssemblyName.FieldValue = (Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_AssemblyName;
			fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
			fieldControlAssemblyName.DocumentStructName = DocumentStructName;
			fieldControlClassName.FieldValue = (Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_ClassName;
			fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
			fieldControlClassName.DocumentStructName = DocumentStructName;
			fieldControlClassConfig.FieldValue = (Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_ClassConfig;
			fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
			fieldControlClassConfig.DocumentStructName = DocumentStructName;
			fieldControlHashName.FieldValue = (Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_HashName;
			fieldControlHashName.DocumentTypeMode = DocumentTypeMode;
			fieldControlHashName.DocumentStructName = DocumentStructName;
			fieldControlHashData.FieldValue = (Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_HashData;
			fieldControlHashData.DocumentTypeMode = DocumentTypeMode;
			fieldControlHashData.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matches fixed names rather than reading FieldControls, so it answers even before
		/// ControlCollectionInit has run. Matching is case-sensitive. For example, "HashName"
		/// returns fieldControlHashName, while "hashname" or an unknown name returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl result = null;
			switch (fieldName)
			{
				case "Target":
					result = fieldControlTarget;
					break;
				case "AssemblyName":
					result = fieldControlAssemblyName;
					break;
				case "ClassName":
					result = fieldControlClassName;
					break;
				case "ClassConfig":
					result = fieldControlClassConfig;
					break;
				case "HashName":
					result = fieldControlHashName;
					break;
				case "HashData":
					result = fieldControlHashData;
					break;
			}
			return result;
		}
		/// <summary>
		/// Passes each field of the given row, together with the row itself, to its control's
		/// ChangeField, in the same order as the fields appear. The base call comes after all six.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlTarget.ChangeField((Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_Target, Row);
			fieldControlAssemblyName.ChangeField((Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_AssemblyName, Row);
			fieldControlClassName.ChangeField((Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_ClassName, Row);
			fieldControlClassConfig.ChangeField((Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_ClassConfig, Row);
			fieldControlHashName.ChangeField((Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_HashName, Row);
			fieldControlHashData.ChangeField((Row as BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms).FIELD_HashData, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Unlike the `as` casts elsewhere, this direct cast throws InvalidCastException if Row is
		/// not an FDLIBs_Platforms. Every field follows the same steps: look up its two tooltip
		/// strings, reset XmlValue, set the parent, and call ControlInit. It then attaches the
		/// data-changed and error handlers, adds the control to FieldControls, and subscribes it to
		/// the document control.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// The tooltip keys are the control name plus a suffix, for example
			// "fieldControlTarget.FieldCaptionToolTip", so renaming a control means renaming its
			// resource keys.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBs_PlatformsRowControl));
			string captionToolTip = string.Empty;
			string editToolTip = string.Empty;
			BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms platformsRow = (BELLERIA.BLL.Objects.FDLIBs.FDLIBs_Platforms)Row;
			#region FIELD_Target
			captionToolTip = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlTarget.FieldEditToolTip");
			fieldControlTarget.XmlValue = "";
			fieldControlTarget.ParentControl = this;
			// Nullability and caption come from the row field's AllowDBNull and Caption. They
			// override the designer's AllowNull and FieldCaption set in InitializeComponent.
			fieldControlTarget.ControlInit(this.GUIManager, this.Row, platformsRow.FIELD_Target, ReadOnly, Manager,
				platformsRow.FIELD_Target.AllowDBNull, platformsRow.FIELD_Target.Caption, toolTip1, captionToolTip, editToolTip);
			fieldControlTarget.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTarget.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// The key is the field's Name, which doControlCollectionClear later walks to detach
			// the controls.
			FieldControls.Add(platformsRow.FIELD_Target.Name, fieldControlTarget);
			// Subscription with the document control is optional, and it is skipped when no
			// document control was given.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTarget, platformsRow.FIELD_Target);
			#endregion

			#region FIELD_AssemblyName
			captionToolTip = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
			fieldControlAssemblyName.XmlValue = "";
			fieldControlAssemblyName.ParentControl = this;
			fieldControlAssemblyName.ControlInit(this.GUIManager, this.Row, platformsRow.FIELD_AssemblyName, ReadOnly, Manager,
				platformsRow.FIELD_AssemblyName.AllowDBNull, platformsRow.FIELD_AssemblyName.Caption, toolTip1, captionToolTip, editToolTip);
			fieldControlAssemblyName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAssemblyName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(platformsRow.FIELD_AssemblyName.Name, fieldControlAssemblyName);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlAssemblyName, platformsRow.FIELD_AssemblyName);
			#endregion

			#region FIELD_ClassName
			captionToolTip = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlClassName.FieldEditToolTip");
			fieldControlClassName.XmlValue = "";
			fieldControlClassName.ParentControl = this;
			fieldControlClassName.ControlInit(this.GUIManager, this.Row, platformsRow.FIELD_ClassName, ReadOnly, Manager,
				platformsRow.FIELD_ClassName.AllowDBNull, platformsRow.FIELD_ClassName.Caption, toolTip1, captionToolTip, editToolTip);
			fieldControlClassName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(platformsRow.FIELD_ClassName.Name, fieldControlClassName);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlClassName, platformsRow.FIELD_ClassName);
			#endregion

			#region FIELD_ClassConfig
			captionToolTip = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
			fieldControlClassConfig.XmlValue = "";
			fieldControlClassConfig.ParentControl = this;
			fieldControlClassConfig.ControlInit(this.GUIManager, this.Row, platformsRow.FIELD_ClassConfig, ReadOnly, Manager,
				platformsRow.FIELD_ClassConfig.AllowDBNull, platformsRow.FIELD_ClassConfig.Caption, toolTip1, captionToolTip, editToolTip);
			fieldControlClassConfig.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassConfig.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(platformsRow.FIELD_ClassConfig.Name, fieldControlClassConfig);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlClassConfig, platformsRow.FIELD_ClassConfig);
			#endregion

			#region FIELD_HashName
			captionToolTip = resources.GetString("fieldControlHashName.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlHashName.FieldEditToolTip");
			fieldControlHashName.XmlValue = "";
			fieldControlHashName.ParentControl = this;
			fieldControlHashName.ControlInit(this.GUIManager, this.Row, platformsRow.FIELD_HashName, ReadOnly, Manager,
				platformsRow.FIELD_HashName.AllowDBNull, platformsRow.FIELD_HashName.Caption, toolTip1, captionToolTip, editToolTip);
			fieldControlHashName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlHashName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(platformsRow.FIELD_HashName.Name, fieldControlHashName);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlHashName, platformsRow.FIELD_HashName);
			#endregion

			#region FIELD_HashData
			captionToolTip = resources.GetString("fieldControlHashData.FieldCaptionToolTip");
			editToolTip = resources.GetString("fieldControlHashData.FieldEditToolTip");
			fieldControlHashData.XmlValue = "";
			fieldControlHashData.ParentControl = this;
			fieldControlHashData.ControlInit(this.GUIManager, this.Row, platformsRow.FIELD_HashData, ReadOnly, Manager,
				platformsRow.FIELD_HashData.AllowDBNull, platformsRow.FIELD_HashData.Caption, toolTip1, captionToolTip, editToolTip);
			fieldControlHashData.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlHashData.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(platformsRow.FIELD_HashData.Name, fieldControlHashData);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlHashData, platformsRow.FIELD_HashData);
			#endregion

			// The base call runs only after all six controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// For each registered control it detaches the data-changed handler, removes the control
		/// from the main panel and disposes it. A fresh delegate for the same method and target is
		/// equal to the attached one, so the -= actually removes it.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool Result = true;
			try
			{
				foreach (System.Collections.DictionaryEntry var in FieldControls)
				{
					FieldControlBase Value = (FieldControlBase)var.Value;
					Value.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					FDLIBsRowPanelMain.Controls.Remove(Value);
					Value.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				Result = false;
			}
			return Result;
		}
		/// <summary>
		/// The &amp;&amp; short-circuits, so validation stops at the first failing field. For
		/// example, if AssemblyName fails, ClassName through HashData are not validated.
		/// AfterControlCollectionValidate still runs whatever the result.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool Result = true;
			Result = Result && fieldControlTarget.ValidateFieldValue();
			Result = Result && fieldControlAssemblyName.ValidateFieldValue();
			Result = Result && fieldControlClassName.ValidateFieldValue();
			Result = Result && fieldControlClassConfig.ValidateFieldValue();
			Result = Result && fieldControlHashName.ValidateFieldValue();
			Result = Result && fieldControlHashData.ValidateFieldValue();
			AfterControlCollectionValidate();
			return Result;
		}

		/// <summary>
		/// Entering the panel reports this control as the active IRowControl item, except in the
		/// designer.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Exposes the designer panel that holds the six field controls and that
		/// doControlCollectionClear removes them from.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain { get { return FDLIBsRowPanelMain; } }
		#region Localizer
		/// <summary>
		/// After the base localization, one resource manager for this type supplies the row's
		/// summary template and every control's strings. The null checks let this run when the row
		/// or any control is absent.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDLIBs_PlatformsRowControl));
			if (Row != null)
				Row.SummaryTemplate = resourceSet.GetString("SummaryTemplate");
			if (fieldControlTarget != null)
			{
				fieldControlTarget.InterfaceResourceSet = resourceSet;
				fieldControlTarget.Localize(localizeParameters);
			}
			if (fieldControlAssemblyName != null)
			{
				fieldControlAssemblyName.InterfaceResourceSet = resourceSet;
				fieldControlAssemblyName.Localize(localizeParameters);
			}
			if (fieldControlClassName != null)
			{
				fieldControlClassName.InterfaceResourceSet = resourceSet;
				fieldControlClassName.Localize(localizeParameters);
			}
			if (fieldControlClassConfig != null)
			{
				fieldControlClassConfig.InterfaceResourceSet = resourceSet;
				fieldControlClassConfig.Localize(localizeParameters);
			}
			if (fieldControlHashName != null)
			{
				fieldControlHashName.InterfaceResourceSet = resourceSet;
				fieldControlHashName.Localize(localizeParameters);
			}
			if (fieldControlHashData != null)
			{
				fieldControlHashData.InterfaceResourceSet = resourceSet;
				fieldControlHashData.Localize(localizeParameters);
			}
		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is only disposed when disposing is true, which means it was called from
			// managed code and not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDLIBsRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlHashName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlHashData = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.FDLIBsRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDLIBsRowPanelMain
			// 
			this.FDLIBsRowPanelMain.AutoScroll = true;
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlTarget);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlAssemblyName);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlClassName);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlClassConfig);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlHashName);
			this.FDLIBsRowPanelMain.Controls.Add(this.fieldControlHashData);
			this.FDLIBsRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDLIBsRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDLIBsRowPanelMain.Name = "FDLIBsRowPanelMain";
			this.FDLIBsRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDLIBsRowPanelMain.TabIndex = 0;
			this.FDLIBsRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlTarget
			// 
			this.fieldControlTarget.AllowNull = true;
			this.fieldControlTarget.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			this.fieldControlTarget.IsFieldReadOnly = false;
			this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTarget.Name = "fieldControlTarget";
			this.fieldControlTarget.Row = null;
			this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTarget.TabIndex = 1;
			this.fieldControlTarget.Value = null;
			// 
			// fieldControlAssemblyName
			// 
			this.fieldControlAssemblyName.AllowNull = true;
			this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			this.fieldControlAssemblyName.IsFieldReadOnly = false;
			this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
			this.fieldControlAssemblyName.Row = null;
			this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAssemblyName.TabIndex = 1;
			this.fieldControlAssemblyName.Value = null;
			// 
			// fieldControlClassName
			// 
			this.fieldControlClassName.AllowNull = true;
			this.fieldControlClassName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			this.fieldControlClassName.IsFieldReadOnly = false;
			this.fieldControlClassName.Location = new System.Drawing.Point(20, 120);
			this.fieldControlClassName.Name = "fieldControlClassName";
			this.fieldControlClassName.Row = null;
			this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlClassName.TabIndex = 1;
			this.fieldControlClassName.Value = null;
			// 
			// fieldControlClassConfig
			// 
			this.fieldControlClassConfig.AllowNull = true;
			this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			this.fieldControlClassConfig.IsFieldReadOnly = false;
			this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 170);
			this.fieldControlClassConfig.Name = "fieldControlClassConfig";
			this.fieldControlClassConfig.Row = null;
			this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
			this.fieldControlClassConfig.TabIndex = 1;
			this.fieldControlClassConfig.Value = null;
			// 
			// fieldControlHashName
			// 
			this.fieldControlHashName.AllowNull = true;
			this.fieldControlHashName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("SGFzaCBuYW1l");
			this.fieldControlHashName.IsFieldReadOnly = false;
			this.fieldControlHashName.Location = new System.Drawing.Point(20, 220);
			this.fieldControlHashName.Name = "fieldControlHashName";
			this.fieldControlHashName.Row = null;
			this.fieldControlHashName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlHashName.TabIndex = 1;
			this.fieldControlHashName.Value = null;
			// 
			// fieldControlHashData
			// 
			this.fieldControlHashData.AllowNull = true;
			this.fieldControlHashData.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("SGFzaCBkYXRh");
			this.fieldControlHashData.IsFieldReadOnly = false;
			this.fieldControlHashData.Location = new System.Drawing.Point(20, 270);
			this.fieldControlHashData.Name = "fieldControlHashData";
			this.fieldControlHashData.Row = null;
			this.fieldControlHashData.Size = new System.Drawing.Size(450, 50);
			this.fieldControlHashData.TabIndex = 1;
			this.fieldControlHashData.Value = null;
			// 
			// FDLIBs_PlatformsRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDLIBsRowPanelMain);
			this.Name = "FDLIBs_PlatformsRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDLIBsRowPanelMain, 0);
			this.FDLIBsRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// The custom-code hooks are left empty, so at these points the control adds nothing to the
		/// base class.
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
		#region Windows Form Designer generated code

		/// <summary>
		/// Created and filled in InitializeComponent. doControlCollectionClear removes its child
		/// controls.
		/// </summary>
		private System.Windows.Forms.Panel FDLIBsRowPanelMain;
		/// <summary>
		/// Public so other code can reach them directly. Target uses a row-reference control,
		/// ClassConfig and HashData use memo controls, and the rest use string controls.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTarget;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlAssemblyName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlClassName;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlClassConfig;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlHashName;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlHashData;
		/// <summary>
		/// Stays null unless something assigns it, and Dispose checks for that.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

	}
}
