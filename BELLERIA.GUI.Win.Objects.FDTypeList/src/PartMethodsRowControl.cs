/*
 * A WinForms row editor for a PartMethods row that shows two string field controls, Caption and
 * Code, inside a scrollable panel. Init builds a layout helper from the row, or from the parent
 * collection's document when there is no row, and then calls the base Init. ControlCollectionInit
 * binds each control to its row field, wires the change and error events, registers the control in
 * FieldControls by field name and subscribes it to the document control. The set, change, validate
 * and clear overrides then work on the same two controls. Localization loads this class's
 * resources into both controls and the row's summary template.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using FDTypeListBLL = BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.BLL.Objects;
using BELLERIA.Common;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	/// <summary>
	/// Строка работ.
	/// </summary>
	public class PartMethodsRowControl : PieceRowControlBase, IRowControl, BELLERIA.GUI.Win.IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Stores the prefix passed to setPropertiesPrefix and stays empty until that call.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		#region . Объявление полей .
		private Panel FDTypeListRowPanelMain;
		public FieldControlString fieldControlCaption;
		public FieldControlString fieldControlCode;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region . Конструктор .
		/// <summary>
		/// Конструктор.
		/// </summary>
		public PartMethodsRowControl() : this(null)
		{

		}
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="manager"></param>
		public PartMethodsRowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();
			// Localization is skipped in the designer and when the manager is null, which is
			// always the case for the parameterless constructor.
			if (!DesignMode)
				if (manager != null)
					Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));


		}
		#endregion
		#region . IRowControl Members .
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document, so parentRowCollection must not be null then. layoutHelper_ is assigned
			// before base.Init because the settings file name getters below dereference it.
			if (rowToEdit == null)	
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PartMethods", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PartMethods", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			base.Init(guiManager, rowToEdit,  parentRowCollection, documentControl, readOnly);

		}
		/// <summary>
		/// Устанавливает расширение префикса позиции
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Имя файла, в котором хранятся настройки
		/// </summary>
		protected override string propertiesFileName
		{
			get { return layoutHelper_.GetSettingsFileName(); }
		}
		/// <summary>
		/// Полное имя файла, в котором хранятся настройки
		/// </summary>
		protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}
		protected override void ControlCollectionSetValues(IRow Row)
		{
			
			
			// The row is cast with as, so a row that is not a PartMethods fails with a
			// NullReferenceException here, not an InvalidCastException.
			fieldControlCaption.FieldValue = (Row  as FDTypeListBLL.PartMethods).FIELD_Caption;
			
			fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
			fieldControlCaption.DocumentStructName = DocumentStructName;
			
			fieldControlCode.FieldValue = (Row  as FDTypeListBLL.PartMethods).FIELD_Code;
			
			fieldControlCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlCode.DocumentStructName = DocumentStructName;
			
			base.ControlCollectionSetValues(Row);
		}
		/// <summary>
		/// Maps a field name to its control; any name other than "Caption" or "Code" returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl result = null;
			switch (fieldName)
			{
								

				case "Caption": result = fieldControlCaption; break;
				

				case "Code": result = fieldControlCode; break;
				
			}
			return result;
		}
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			
			// Each control receives its field together with the owning row, so it can apply its
			// edit back to that row.
			fieldControlCaption.ChangeField((Row  as FDTypeListBLL.PartMethods).FIELD_Caption, Row);
			
			
			fieldControlCode.ChangeField((Row  as FDTypeListBLL.PartMethods).FIELD_Code, Row);
			
			
			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			// Tooltip texts come from this class's resources, under keys built from the control
			// name plus FieldCaptionToolTip or FieldEditToolTip.
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDTypeList.PartMethodsRowControl));
			string tmpToolTip = string.Empty;
			string tmpToolTip2 = string.Empty;
			string tmpFieldCaption = string.Empty;
			tmpToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
			tmpToolTip2 = resources.GetString("fieldControlCaption.FieldEditToolTip");
			
			fieldControlCaption.XmlValue = "";
			fieldControlCaption.ParentControl = this;
			fieldControlCaption.ControlInit(GUIManager
				, Row
				,  (Row  as FDTypeListBLL.PartMethods).FIELD_Caption, ReadOnly, Manager
				, (Row  as FDTypeListBLL.PartMethods).FIELD_Caption.AllowDBNull
				, (Row  as FDTypeListBLL.PartMethods).FIELD_Caption.Caption
				, toolTip1, tmpToolTip, tmpToolTip2);
			
			fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Registering under the field's Name lets doControlCollectionClear later find, detach
			// and dispose the control.
			FieldControls.Add((Row  as FDTypeListBLL.PartMethods).FIELD_Caption.Name, fieldControlCaption);
			// Without a document control, the field gets no document-level subscription and is
			// only wired to this row control.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCaption, (Row  as FDTypeListBLL.PartMethods).FIELD_Caption);
			
			tmpToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
			tmpToolTip2 = resources.GetString("fieldControlCode.FieldEditToolTip");
			
			fieldControlCode.XmlValue = "";
			fieldControlCode.ParentControl = this;
			fieldControlCode.ControlInit(GUIManager
				, Row
				,  (Row  as FDTypeListBLL.PartMethods).FIELD_Code, ReadOnly, Manager
				, (Row  as FDTypeListBLL.PartMethods).FIELD_Code.AllowDBNull
				, (Row  as FDTypeListBLL.PartMethods).FIELD_Code.Caption
				, toolTip1, tmpToolTip, tmpToolTip2);
			
			fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row  as FDTypeListBLL.PartMethods).FIELD_Code.Name, fieldControlCode);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCode, (Row  as FDTypeListBLL.PartMethods).FIELD_Code);
			
			
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Any exception stops the loop and returns false, and FieldControls may then be only
		/// partly cleared. The fieldControlCaption and fieldControlCode fields still refer to the
		/// disposed controls afterwards.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach (System.Collections.DictionaryEntry item in FieldControls)
				{
					FieldControlBase fc = (FieldControlBase)item.Value;
					// Unsubscribing with a new delegate instance works because delegates compare
					// equal by target and method. OnSetError is not detached here.
					fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					FDTypeListRowPanelMain.Controls.Remove(fc);

					fc.Dispose();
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
			
			// The && short-circuits, so when Caption fails, Code is not validated at all.
			// AfterControlCollectionValidate still runs, whatever the result.
			result = result && fieldControlCaption.ValidateFieldValue();
			
			result = result && fieldControlCode.ValidateFieldValue();
			
			AfterControlCollectionValidate();
			return result;
		}
		
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode) return;
			// Entering any control in the panel reports this row control as the active item of
			// type IRowControl.
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion
		#region . IControlLocalizator Members .
		
		protected override Panel PanelMain
		{
			get { return FDTypeListRowPanelMain; }
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDTypeList.PartMethodsRowControl));
			// Localize can run from the constructor before Init, so Row is checked before the
			// summary template is set. The field controls are checked for the same reason.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			
			if (fieldControlCaption != null)
			{
				fieldControlCaption.InterfaceResourceSet = resources;
				fieldControlCaption.Localize(localizeParameters);
			}
			
			if (fieldControlCode != null)
			{
				fieldControlCode.InterfaceResourceSet = resources;
				fieldControlCode.Localize(localizeParameters);
			}
			
		}

		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here. The panel and field controls are
			// child controls, which Control.Dispose in the base handles.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The field controls are built with GUIObjectManager and stacked at y=20 and y=70, each 50
		/// high, so they touch with no gap. Layout is suspended while the controls are added and is
		/// resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			FDTypeListRowPanelMain = new System.Windows.Forms.Panel();
			fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			FDTypeListRowPanelMain.SuspendLayout();
			SuspendLayout();
			// 
			// FDTypeListRowPanelMain
			// 

			FDTypeListRowPanelMain.AutoScroll = true;
			FDTypeListRowPanelMain.Controls.Add(fieldControlCaption);
			FDTypeListRowPanelMain.Controls.Add(fieldControlCode);
			FDTypeListRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			FDTypeListRowPanelMain.Location = new System.Drawing.Point(0, 0);
			FDTypeListRowPanelMain.Name = "FDTypeListRowPanelMain";
			FDTypeListRowPanelMain.Size = new System.Drawing.Size(734, 320);
			FDTypeListRowPanelMain.TabIndex = 0;
			FDTypeListRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
			// 
			// fieldControlCaption
			// 
			fieldControlCaption.AllowNull = true;
			fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			fieldControlCaption.IsFieldReadOnly = false;
			fieldControlCaption.Location = new System.Drawing.Point(20, 20);
			fieldControlCaption.Name = "fieldControlCaption";
			fieldControlCaption.Row = null;
			fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			fieldControlCaption.TabIndex = 1;
			fieldControlCaption.Value = null;
			// 
			// fieldControlCode
			// 
			fieldControlCode.AllowNull = true;
			fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC00LU=");
			fieldControlCode.IsFieldReadOnly = false;
			fieldControlCode.Location = new System.Drawing.Point(20, 70);
			fieldControlCode.Name = "fieldControlCode";
			fieldControlCode.Row = null;
			fieldControlCode.Size = new System.Drawing.Size(450, 50);
			fieldControlCode.TabIndex = 1;
			fieldControlCode.Value = null;
			// 
			// PartMethodsRowControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(FDTypeListRowPanelMain);
			Name = "PartMethodsRowControl";
			Size = new System.Drawing.Size(734, 320);
			Controls.SetChildIndex(FDTypeListRowPanelMain, 0);
			FDTypeListRowPanelMain.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
		
		#region CustomCode
	
		/// <summary>
		/// These overrides are empty, so each hook adds nothing to the base behaviour for this row
		/// type.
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
