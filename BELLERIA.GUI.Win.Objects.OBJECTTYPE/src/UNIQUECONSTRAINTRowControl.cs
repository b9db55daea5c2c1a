/*
 * WinForms row editor for a UNIQUECONSTRAINT business row, showing its Name, PerParent and
 * TheComment fields in a string, an enum and a memo field control inside one docked panel. Init
 * first builds a LayoutHelper for the layout and settings file names and then hands off to the
 * base class. The base class then drives the overridden hooks: ControlCollectionInit binds each
 * control to its row field and registers it, and ControlCollectionSetValues and
 * ControlCollectionChangeValues rebind the controls to a row. ControlCollectionValidate checks the
 * controls, and doControlCollectionClear tears them down. Localization pushes this class's
 * resource set into every field control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Objects.OBJECTTYPE;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class UNIQUECONSTRAINTRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
		#region Внутренние класс котнейнер с инфрмацией о типе строки
		#endregion
		#region private свойства и поля
		/// <summary>
		/// Only ever assigned, through setPropertiesPrefix; starts empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		#endregion
		#region Обязательные элементы визуальной модификации PieceRowControl

		/// <summary>
		/// Основной контейнер элементов GUI
		/// </summary>
		private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
		/// <summary>
		/// Bound to the row's FIELD_Name and registered under that field's Name in
		/// ControlCollectionInit; GetFieldControl returns it for "Name".
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		/// <summary>
		/// Enum editor bound to FIELD_PerParent; GetFieldControl returns it for "PerParent".
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlPerParent;
		/// <summary>
		/// Memo editor bound to FIELD_TheComment; GetFieldControl returns it for "TheComment".
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
		
		#endregion
		#region Designer Generated Code
		/// <summary>
		/// Disposed in Dispose(true) only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Конструктор класса
		/// </summary>
		public UNIQUECONSTRAINTRowControl() : this(null)
		{
		}
		/// <summary>
		/// Конструктор класса
		/// </summary>
		public UNIQUECONSTRAINTRowControl(IGUIObjectManager manager) : base(manager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Расширенный дизайн поддалживается только в случае 
			// если задан менеджер GUIObjectManager
			if(!DesignMode && manager != null)
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false)); //DontShowNull = false, DontShowNodata = true, NoRedrawYet = false
		}


		/// <summary>
		/// Инициализация строки
		/// </summary>
		/// <param name="guiManager"></param>
		/// <param name="rowToEdit"></param>
		/// <param name="parentRowCollection"></param>
		/// <param name="documentControl"></param>
		/// <param name="readOnly"></param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection
			 , IDocumentControl documentControl,bool readOnly)
		{			
			
			//устанавливаем все настройки, имя файла формы
			//подготавливаем рабочие поля утилиты LayoutHelper
			if(rowToEdit == null)
			{
				// With no row to edit, the language and the layouts path come from the parent
				// collection's document, so parentRowCollection must then be non-null.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
					,"UNIQUECONSTRAINT",String.Empty
					,parentRowCollection.Document.Language
					,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// With a row, its own language and manager's layouts path are used, and
				// parentRowCollection is not read here.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
					,"UNIQUECONSTRAINT",String.Empty
					,rowToEdit.Language
					,rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			
			
			//вызываем методы базового класса
			base.Init(guiManager,rowToEdit,parentRowCollection,documentControl,readOnly);	
		}
		/// <summary>
		/// Only stores the prefix; it does not reload or re-localize anything.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{		
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Reads layoutHelper_, so it gives a usable name only after Init has assigned the helper.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Full path of the layout file, taken from the same helper that Init creates.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;				
			}
		}


		#endregion

		#region Обязательные процедуры PieceRowControlBase

		/// <summary>
		/// Rebinds each control to the matching field of Row and copies this control's
		/// DocumentTypeMode and DocumentStructName into it. Row must be a UNIQUECONSTRAINT, because
		/// the `as` cast is dereferenced at once. Base processing runs after all three controls are
		/// bound.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlName.FieldValue = (IField)(Row as UNIQUECONSTRAINT).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;

			fieldControlPerParent.FieldValue = (IField)(Row as UNIQUECONSTRAINT).FIELD_PerParent;
			fieldControlPerParent.DocumentTypeMode = DocumentTypeMode;
			fieldControlPerParent.DocumentStructName = DocumentStructName;

			fieldControlTheComment.FieldValue = (IField)(Row as UNIQUECONSTRAINT).FIELD_TheComment;
			fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheComment.DocumentStructName = DocumentStructName;
			

			base.ControlCollectionSetValues(Row);
		}


		/// <summary>
		/// Maps a field name to its control by exact, case-sensitive match; any other name, such as
		/// "name" or "Comment", returns null rather than throwing.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl res = null;

			switch (fieldName)
			{
				case "Name":
					res = fieldControlName;
					break;
				case "PerParent":
					res = fieldControlPerParent;
					break;
				case "TheComment":
					res = fieldControlTheComment;
					break;
				 
				default:
					break;
			}

			return res;
		}



		/// <summary>
		/// Swaps the field shown by each control through ChangeField, passing Row along, then lets
		/// the base class finish. Like SetValues, it needs Row to be a UNIQUECONSTRAINT.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlName.ChangeField(
				 (IField)(Row as UNIQUECONSTRAINT).FIELD_Name,Row);

			fieldControlPerParent.ChangeField(
				(IField)(Row as UNIQUECONSTRAINT).FIELD_PerParent,Row);

			fieldControlTheComment.ChangeField(
				(IField)(Row as UNIQUECONSTRAINT).FIELD_TheComment,Row);
			

			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Создание и инициализация полей
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UNIQUECONSTRAINTRowControl));
			string controlLocalizationName = string.Empty;
			string toolTipCaptionText = string.Empty;
			string toolTipEditText = string.Empty;	

      
			// Each field control repeats the same sequence: read its caption and edit tooltips
			// from resources, clear XmlValue and set the parent, and call ControlInit with the
			// field, the read-only flag and the field's AllowDBNull and Caption. It then hooks the
			// change and error events, adds the control to FieldControls under the field's Name,
			// and subscribes it with the document control if there is one.
			toolTipCaptionText = resources.GetString("fieldControlName.FieldCaptionToolTip");
			toolTipEditText = resources.GetString("fieldControlName.FieldEditToolTip");      
			// устанавливаем параметры
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(this.GUIManager
				,this.Row
				,((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_Name
				,this.ReadOnly, this.Manager
				,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_Name).AllowDBNull
				,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_Name).Caption
				,toolTip1
				,toolTipCaptionText
				,toolTipEditText
				);
			
			// Change and error events from every field control go to the shared base handlers
			// ctl_OnDataChanged and fieldControl_OnSetError.
			fieldControlName.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Registration key is the business field's Name, which is the key
			// doControlCollectionClear iterates over later.
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_Name).Name,fieldControlName);
			// A row control hosted without a document control skips the subscription; when
			// present, the document control must implement IObjectUISubscriber or the cast throws.
			if (this.documentControl_ != null)
				((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row,(BELLERIA.GUI.Win.Fields.IFieldControl)fieldControlName,((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_Name);      
			toolTipCaptionText = resources.GetString("fieldControlPerParent.FieldCaptionToolTip");
			toolTipEditText = resources.GetString("fieldControlPerParent.FieldEditToolTip");      
			// устанавливаем параметры
			fieldControlPerParent.XmlValue = "";
			fieldControlPerParent.ParentControl = this;
			fieldControlPerParent.ControlInit(this.GUIManager
				,this.Row
				,((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_PerParent
				,this.ReadOnly, this.Manager
				,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_PerParent).AllowDBNull
				,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_PerParent).Caption
				,toolTip1
				,toolTipCaptionText
				,toolTipEditText
				);
			
			fieldControlPerParent.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPerParent.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_PerParent).Name,fieldControlPerParent);
			if (this.documentControl_ != null)
				((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row,(BELLERIA.GUI.Win.Fields.IFieldControl)fieldControlPerParent,((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_PerParent);      
			toolTipCaptionText = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			toolTipEditText = resources.GetString("fieldControlTheComment.FieldEditToolTip");      
			// устанавливаем параметры
			fieldControlTheComment.XmlValue = "";
			fieldControlTheComment.ParentControl = this;
			fieldControlTheComment.ControlInit(this.GUIManager
				,this.Row
				,((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_TheComment
				,this.ReadOnly, this.Manager
				,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_TheComment).AllowDBNull
				,((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_TheComment).Caption
				,toolTip1
				,toolTipCaptionText
				,toolTipEditText
				);
			
			fieldControlTheComment.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheComment.OnSetError += new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_TheComment).Name,fieldControlTheComment);
			if (this.documentControl_ != null)
				((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row,(BELLERIA.GUI.Win.Fields.IFieldControl)fieldControlTheComment,((BELLERIA.BLL.Objects.OBJECTTYPE.UNIQUECONSTRAINT)this.Row).FIELD_TheComment);      

			// Base initialization runs only after all three controls are set up and registered.
			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			bool res = true;
			
			try
			{
				// For each registered control, this unhooks ctl_OnDataChanged, removes the control
				// from the main panel and disposes it.
				foreach(DictionaryEntry de in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase  fc = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
					fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					OBJECTTYPERowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				
				// Emptying FieldControls lets a later ControlCollectionInit register the controls
				// again.
				FieldControls.Clear();

			}
			catch
			{
				// Any exception ends the loop at that point and reports false, so
				// FieldControls.Clear is skipped and some controls may remain registered and
				// undisposed.
				res = false;
			}

			return res;
		}

		protected override bool ControlCollectionValidate()
		{
			bool res = true;

			
			// The && chain stops at the first failure: if Name fails, PerParent and TheComment are
			// not validated at all, so only the first bad field gets its own check.
			res = res && fieldControlName.ValidateFieldValue();
			res = res && fieldControlPerParent.ValidateFieldValue();
			res = res && fieldControlTheComment.ValidateFieldValue();
			// Called whatever the validation result is, before the result is returned.
			AfterControlCollectionValidate();

			return res;
		}

		
		#endregion

		#region Обработчики событий дочерних элементов

		
		/// <summary>
		/// Wired to the main panel's Enter event in InitializeComponent, so focusing any field
		/// inside it reports this row control as the selected item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// Nothing is raised at design time.
			if(this.DesignMode) return;

			//поднимаем событие активации контрола
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
		}

		#region UnderControls
		#endregion
		#endregion
		#region Свойства

		/// <summary>
		/// The base class gets the designer-built panel that holds all three field controls.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get{return this.OBJECTTYPERowPanelMain;}
		}
		
		#endregion
		#region Локализация
		/// <summary>
		/// The base class localizes first. Then the row's SummaryTemplate is set from this class's
		/// resources, and each existing field control gets the same resource set and the same
		/// parameters. The constructor calls this only when not in design mode and a manager is
		/// given.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager resources 
				= new System.ComponentModel.ComponentResourceManager(typeof(UNIQUECONSTRAINTRowControl));

			//всем данным задается своя локализация

			if(Row != null)	this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Null checks let localization run even if a field control has not been created.
			if(this.fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}
			if(this.fieldControlPerParent != null)
			{
				fieldControlPerParent.InterfaceResourceSet = resources;
				fieldControlPerParent.Localize(localizeParameters);
			}
			if(this.fieldControlTheComment != null)
			{
				fieldControlTheComment.InterfaceResourceSet = resources;
				fieldControlTheComment.Localize(localizeParameters);
			}
		}

		#endregion локализация


		#region Данные

		#region Элементы GUI
		
		#endregion
		#endregion
		#region Dispose
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then always defers to the
		/// base.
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

		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Инициализация компонентов RowControl
		/// </summary>
		private void InitializeComponent()
		{
			OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPerParent = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			OBJECTTYPERowPanelMain.SuspendLayout();
			base.SuspendLayout();
			// 
			// OBJECTTYPERowPanelMain
			// 
			this.OBJECTTYPERowPanelMain.AutoScroll = true;
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlName);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlPerParent);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.OBJECTTYPERowPanelMain.TabIndex = 0;
			this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// 
			// fieldControlPerParent
			// 
			this.fieldControlPerParent.AllowNull = true;
			this.fieldControlPerParent.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRgNC+0LTQuNGC0LXQu9GO");
			this.fieldControlPerParent.IsFieldReadOnly = false;
			this.fieldControlPerParent.Location = new System.Drawing.Point(20, 70);
			this.fieldControlPerParent.Name = "fieldControlPerParent";
			this.fieldControlPerParent.Row = null;
			this.fieldControlPerParent.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPerParent.TabIndex = 1;
			this.fieldControlPerParent.Value = null;
			// 
			// fieldControlTheComment
			// 
			this.fieldControlTheComment.AllowNull = true;
			this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			this.fieldControlTheComment.IsFieldReadOnly = false;
			this.fieldControlTheComment.Location = new System.Drawing.Point(20, 120);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 1;
			this.fieldControlTheComment.Value = null;
			// 
			// UNIQUECONSTRAINTRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.OBJECTTYPERowPanelMain);
			this.Name = "UNIQUECONSTRAINTRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
			OBJECTTYPERowPanelMain.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		#endregion
		#region Инициализация - загрузка - сохранение параметров

	
		#endregion

		#region Настройка пользовательского интерфейса в реальном времени

		#endregion
		#region Настройка меню доступных действий

		#endregion
		#region Удаление и монтаж объречных связей

		#endregion
		
		#region Прочие функции

		#endregion
		#region CustomCode

		/// <summary>
		/// Метод для выполнения дополнительных действий после инициализации
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// Метод для выполнения дополнительных действий перед закрытием окна
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}
		
		/// <summary>
		/// Empty extension point reached after validation; add row-specific checks here.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}

		/// <summary>
		/// Empty hook for adjusting the form after design-time layout is applied.
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}

		/// <summary>
		/// Empty hook run after buttons are set up.
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}
		/// <summary> Метод вызываемый после удаления строки. </summary>
		protected override void AfterDelete_CustomCode()
		{
		}

		/// <summary>
		/// Empty hook run after the row is edited.
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}
		/// <summary>
		/// Empty hook run after the row is selected.
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}
		/// <summary>
		/// Empty hook run before the row is edited.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{

		}
		#endregion
	}
}
