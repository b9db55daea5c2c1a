/*
 * Edits one FieldMethods row in a WinForms row editor by binding two string field controls, one
 * for the row's FIELD_Caption and one for its FIELD_Code, inside the lifecycle that
 * PieceRowControlBase drives. Init builds the layout helper before base initialization, and the
 * properties file-name getters read that helper. ControlCollectionInit wires each control in the
 * same order: tooltips from resources, ControlInit, event hooks, registration in FieldControls
 * under the field's Name, and an optional document-control subscription. Values are then pushed
 * into the controls, validated, localized, and finally unhooked and disposed by
 * doControlCollectionClear.
 */
using System;
using BELLERIA.GUI.Win.Common;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public class FieldMethodsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		private System.Windows.Forms.Panel FDTypeListRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;

		/// <summary>
		/// Passes a null manager, so the main constructor skips localization;
		/// GUIObjectManager.GetFieldControl creates row controls through reflection, which needs
		/// this public parameterless constructor.
		/// </summary>
		public FieldMethodsRowControl() : this(null)
		{
		}
		
		protected string prop_extra_prefix = string.Empty;


		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FieldMethodsRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();

			// Localization runs only at run time and only when a manager was supplied.
			if(!DesignMode)
				if (manager != null) 
				{
					//Локализуем форму
					this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));	
				}
		}

		/// <summary>
		/// For a new row (rowToEdit null) the language and layout path come from the parent
		/// collection's document, so parentRowCollection must be non-null in that case;
		/// layoutHelper_ is assigned before base.Init is called.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,IDocumentControl documentControl, bool readOnly)
		{
			if(rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
					"FieldMethods",String.Empty,
					parentRowCollection.Document.Language,
					parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{

				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
					"FieldMethods",String.Empty,
					rowToEdit.Language,
					rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			base.Init(guiManager,rowToEdit,parentRowCollection,documentControl,readOnly);
		}

		public void setPropertiesPrefix(string prefix) 
		{
			prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName
		{
			// Dereferences layoutHelper_, which this class assigns in Init.
			get { return layoutHelper_.GetSettingsFileName();}
		}

		protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}

		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Row is cast with as, so anything other than a FieldMethods row gives null and the
			// member access throws.
			fieldControlCaption.FieldValue = (Row as FieldMethods).FIELD_Caption;
			fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
			fieldControlCaption.DocumentStructName = DocumentStructName;
			fieldControlCode.FieldValue = (Row as FieldMethods).FIELD_Code;
			fieldControlCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlCode.DocumentStructName = DocumentStructName;
			
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Получение ссылки на элемент интерфейса записи табличной части для заданного поля.
		/// </summary>
		/// <param name="fieldName">Имя поля.</param>
		/// <returns>Ссылка на элемент интерфейса записи табличной части для заданного поля.</returns>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;
			// Names are matched exactly and case-sensitively against "Caption" and "Code"; any
			// other name returns null.
			switch (fieldName)
			{
				case "Caption":
					fieldControl = fieldControlCaption;
					break;
				case "Code":
					fieldControl = fieldControlCode;
					break;
				
			}
			return fieldControl;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Hands each control the current field object together with the row it belongs to,
			// then lets the base class continue.
			fieldControlCaption.ChangeField((Row as FieldMethods).FIELD_Caption,Row);
			fieldControlCode.ChangeField((Row as FieldMethods).FIELD_Code,Row);
			
			
			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			// Tooltip texts are looked up per control under keys prefixed with that control's
			// name, e.g. "fieldControlCaption.FieldEditToolTip".
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldMethodsRowControl));

			String controlName_ = String.Empty; 
			String FieldCaptionToolTip = String.Empty; /// не локализуемые
			String FieldEditToolTip = String.Empty; /// не локализуемые
		
			FieldCaptionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
			FieldEditToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");
			
			this.fieldControlCaption.XmlValue = "";
			this.fieldControlCaption.ParentControl = this;
			this.fieldControlCaption.ControlInit(this.GUIManager,this.Row,((FieldMethods)this.Row).FIELD_Caption,this.ReadOnly,this.Manager,((FieldMethods)this.Row).FIELD_Caption.AllowDBNull,((FieldMethods)this.Row).FIELD_Caption.Caption,this.toolTip1,FieldCaptionToolTip,FieldEditToolTip); 
			this.fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlCaption.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			// The key is the field's Name taken from the row, not the literal used by
			// GetFieldControl.
			FieldControls.Add(((FieldMethods)this.Row).FIELD_Caption.Name, fieldControlCaption);
			// The subscription is made only when the row control was given a document control.
			if (documentControl_ != null) documentControl_.SubScribe_Field((this.Row), fieldControlCaption, ((FieldMethods)this.Row).FIELD_Caption);
			
			FieldCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
			FieldEditToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
			
			this.fieldControlCode.XmlValue = "";
			this.fieldControlCode.ParentControl = this;
			this.fieldControlCode.ControlInit(this.GUIManager,this.Row,((FieldMethods)this.Row).FIELD_Code,this.ReadOnly,this.Manager,((FieldMethods)this.Row).FIELD_Code.AllowDBNull,((FieldMethods)this.Row).FIELD_Code.Caption,this.toolTip1,FieldCaptionToolTip,FieldEditToolTip); 
			this.fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			FieldControls.Add(((FieldMethods)this.Row).FIELD_Code.Name, fieldControlCode);
			if (documentControl_ != null) documentControl_.SubScribe_Field((this.Row), fieldControlCode, ((FieldMethods)this.Row).FIELD_Code);
			
			
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Returns true only if every registered control was unhooked, removed from the panel and
		/// disposed, and the collection was cleared; any exception makes it return false and leaves
		/// FieldControls uncleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool clear = true;
			try
			{
				foreach (DictionaryEntry item in FieldControls)
				{
					FieldControlBase control = (FieldControlBase)item.Value;
					// Removing through a new delegate works because delegates compare equal by
					// target and method.
					control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					this.FDTypeListRowPanelMain.Controls.Remove(control);
					control.Dispose(); 
				}
				FieldControls.Clear();
			}
			catch
			{
				clear = false;
			}
			return clear;
			
		}
		protected override bool ControlCollectionValidate()
		{
			bool valid = true;
			// The && short-circuits, so when the caption fails validation the code control is not
			// validated.
			valid = valid && fieldControlCaption.ValidateFieldValue();
			valid = valid && fieldControlCode.ValidateFieldValue();
			// Runs whether or not validation passed.
			AfterControlCollectionValidate();
			return valid;
		}

		/// <summary>
		/// Entering the panel reports this row control as the selected item, except in the
		/// designer.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
		}

		protected override Panel PanelMain
		{
			get => FDTypeListRowPanelMain;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base class is localized first; the summary template is set only when a row is
			// attached.
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldMethodsRowControl));
			if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			if (fieldControlCaption != null)
			{
				// Each control gets the resource set before Localize so it can resolve its own
				// texts.
				fieldControlCaption.InterfaceResourceSet = resources;
				fieldControlCaption.Localize(localizeParameters); 
			}
			if (fieldControlCode != null)
			{
				fieldControlCode.InterfaceResourceSet = resources;
				fieldControlCode.Localize(localizeParameters); 
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				
			}
			base.Dispose( disposing );
		}
		
		#region Windows.Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDTypeListRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.FDTypeListRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDTypeListRowPanelMain
			// 
			this.FDTypeListRowPanelMain.AutoScroll = true;
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlCaption);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlCode);
			this.FDTypeListRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDTypeListRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDTypeListRowPanelMain.Name = "FDTypeListRowPanelMain";
			this.FDTypeListRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDTypeListRowPanelMain.TabIndex = 0;
			this.FDTypeListRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCaption
			// 
			this.fieldControlCaption.AllowNull = true;
			this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			this.fieldControlCaption.IsFieldReadOnly = false;
			this.fieldControlCaption.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 1;
			this.fieldControlCaption.Value = null;
			// 
			// fieldControlCode
			// 
			this.fieldControlCode.AllowNull = true;
			this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC00LU=");
			this.fieldControlCode.IsFieldReadOnly = false;
			this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCode.Name = "fieldControlCode";
			this.fieldControlCode.Row = null;
			this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCode.TabIndex = 1;
			this.fieldControlCode.Value = null;
			// 
			// FieldMethodsRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDTypeListRowPanelMain);
			this.Name = "FieldMethodsRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDTypeListRowPanelMain, 0);
			this.FDTypeListRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Действия после инициализации строки. Стандартный обработчик.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// Действия перед закрытием.
		/// </summary>
		/// <param name="args"></param>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}

		/// <summary>
		/// Действия после проверки значений полей записи.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}

		/// <summary>
		/// Действия после отображения состояния записи.
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}

		/// <summary>
		/// Действия после установки кнопок.
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}

		/// <summary>
		/// Действия после удаления записи.
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}

		/// <summary>
		/// Действия после изменения записи.
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}

		/// <summary>
		/// Действия после выбора записи. Стандартный обработчик.
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}


		
		/// <summary>
		/// Действия перед действием с записью. Стандартный обработчик.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}

		#endregion
	}
}
