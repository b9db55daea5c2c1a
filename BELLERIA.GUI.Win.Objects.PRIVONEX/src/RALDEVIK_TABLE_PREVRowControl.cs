/*
 * Provides a Windows Forms row control that edits one RALDEVIK_TABLE_PREV row through ten typed
 * field controls stacked on a scrolling panel. The constructor builds the child controls and, when
 * a manager is given at run time, localizes them. Init chooses a layout helper before handing over
 * to the base class. The overridden hooks then bind each field control to its row field
 * (ControlCollectionInit), copy values in (ControlCollectionSetValues), write them back
 * (ControlCollectionChangeValues), validate, localize, and tear the controls down
 * (doControlCollectionClear). These steps share state: the FieldControls dictionary, the current
 * Row and layoutHelper_.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Common;
using static BELLERIA.Common.IconManager;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Интерфейс(контрол) коллекции типа "Элемент Формы" (PRIVONEX : RALDEVIK_TABLE_PREV)
	/// </summary>
	public class RALDEVIK_TABLE_PREVRowControl : PieceRowControlBase, IRowControl
	{
		#region Поля элемента коллекции
		/// <summary>
		/// Docked panel that holds all ten field controls; the base class reaches it through the
		/// PanelMain override, and doControlCollectionClear removes controls from it.
		/// </summary>
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		/// <summary>
		/// Поле "Создан" (CreatedByRef) Объект "Сотрудник"
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
		/// <summary>
		/// Поле "Дата внесения" (CreatedDT) без функций
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
		/// <summary>
		/// Поле "Предыдуищая таблица" (PreviouseTable) Объект "Таблица"
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlPreviouseTable;
		/// <summary>
		/// Поле "Новый код контроля (если изменялся)" (NewControleCode) без функций
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewControleCode;
		/// <summary>
		/// Поле "Старый код контроля" (OldControleCode) без функций
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldControleCode;
		/// <summary>
		/// Поле "Новый код части" (NewPieceCode) без функций
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewPieceCode;
		/// <summary>
		/// Поле "Старый код части" (OldPieceCode) без функций
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldPieceCode;
		/// <summary>
		/// Поле "Комментарий" (TheComment) без функций
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
		/// <summary>
		/// Поле "Новый код таблицы" (NewCodeTable) без функций
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewCodeTable;
		/// <summary>
		/// Поле "Старый код таблицы" (OldTableCode) без функций
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldTableCode;
		#endregion
		/// <summary>
		/// Конструктор
		/// </summary>
		public RALDEVIK_TABLE_PREVRowControl() : this(null) { }
		/// <summary>
		/// Префикс для свойств элемента управления
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Only the Dispose override reads this container, and it disposes the container only when
		/// it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The parameterless constructor forwards null here, so a control built that way is not
		/// localized at construction.
		/// </summary>
		public RALDEVIK_TABLE_PREVRowControl(IGUIObjectManager manager) : base(manager)
		{
			// Creates the panel and the field controls first, so the Localize call below finds
			// every field non-null.
			InitializeComponent();
			// Localization is skipped in the designer and when no manager was supplied; it uses
			// the application's current culture with the three flags as given.
			if (!DesignMode && manager != null)
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}
		/// <summary>
		/// Инициализация элемента управления
		/// </summary>
		/// <param name="guiManager">GUI-менеджер, который связан с базой</param>
		/// <param name="rowToEdit">Объект данных (null, если создание нового объекта)</param>
		/// <param name="parentRowCollection">Родительская коллекция объекта</param>
		/// <param name="documentControl">Элемент управления документом</param>
		/// <param name="readOnly">Признак открытия на просмотр</param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit means a new object, so the language and layout path come from the
			// parent collection's document; in that case parentRowCollection must not be null or
			// this line throws NullReferenceException.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_PREV", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_TABLE_PREV", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// layoutHelper_ is assigned before base.Init, so anything read through
			// propertiesFileName or propertiesFullFileName during base initialization finds a
			// helper instead of null.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		/// <summary>
		/// Only stores the prefix in the protected prop_extra_prefix field; a later call overwrites
		/// the earlier value, and no other member shown here reads it.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}
		/// <summary>
		/// Delegates to layoutHelper_, which this class assigns only in Init, so reading the
		/// property before Init dereferences whatever the field then holds.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				// The settings file name is whatever the layout helper derives for the
				// "RALDEVIK_TABLE_PREV" row-control layout in the chosen language and path.
				return layoutHelper_.GetSettingsFileName();
			}
		}
		/// <summary>
		/// Unlike propertiesFileName, this returns the helper's FileName property rather than the
		/// result of GetSettingsFileName.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				// Same dependency on Init having assigned layoutHelper_ as propertiesFileName.
				return layoutHelper_.FileName;
			}
		}
		#region Подготовка и внесение значений элементов управления
		/// <summary>
		/// Подготовка значений элементов управления
		/// </summary>
		/// <param name="Row">Поля объекта</param>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Every cast here assumes the row is a RALDEVIK_TABLE_PREV; with another row type
			// the as-cast returns null and the property access throws.
			fieldControlCreatedByRef.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_CreatedByRef;
			// Each field control gets the row control's current DocumentTypeMode and
			// DocumentStructName right after its value, so all ten fields share the same document
			// context.
			fieldControlCreatedByRef.DocumentTypeMode = DocumentTypeMode;
			// The same two-property pattern repeats for each of the ten fields below; a new field
			// needs all three assignments to behave like the others.
			fieldControlCreatedByRef.DocumentStructName = DocumentStructName;
			fieldControlCreatedDT.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_CreatedDT;
			fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = DocumentStructName;
			fieldControlPreviouseTable.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_PreviouseTable;
			fieldControlPreviouseTable.DocumentTypeMode = DocumentTypeMode;
			fieldControlPreviouseTable.DocumentStructName = DocumentStructName;
			fieldControlNewControleCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_NewControleCode;
			fieldControlNewControleCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlNewControleCode.DocumentStructName = DocumentStructName;
			fieldControlOldControleCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_OldControleCode;
			fieldControlOldControleCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlOldControleCode.DocumentStructName = DocumentStructName;
			fieldControlNewPieceCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_NewPieceCode;
			fieldControlNewPieceCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlNewPieceCode.DocumentStructName = DocumentStructName;
			fieldControlOldPieceCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_OldPieceCode;
			fieldControlOldPieceCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlOldPieceCode.DocumentStructName = DocumentStructName;
			fieldControlTheComment.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_TheComment;
			fieldControlTheComment.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheComment.DocumentStructName = DocumentStructName;
			fieldControlNewCodeTable.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_NewCodeTable;
			fieldControlNewCodeTable.DocumentTypeMode = DocumentTypeMode;
			fieldControlNewCodeTable.DocumentStructName = DocumentStructName;
			fieldControlOldTableCode.FieldValue = (Row as RALDEVIK_TABLE_PREV).FIELD_OldTableCode;
			fieldControlOldTableCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlOldTableCode.DocumentStructName = DocumentStructName;
			// The base call runs after all ten fields are filled, so base-class logic sees
			// controls that already hold the row's values.
			base.ControlCollectionSetValues(Row);
		}
		/// <summary>
		/// Доступ к полю
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null when fieldName matches none of the cases, so callers must check for null.
			IFieldControl ret = null;
			// The string switch compares exactly and is case-sensitive: "CreatedDT" returns
			// fieldControlCreatedDT, but "createddt" or "CreatedDt" falls through and returns
			// null.
			switch (fieldName)
			{
				case "CreatedByRef": ret = fieldControlCreatedByRef; break;
				case "CreatedDT": ret = fieldControlCreatedDT; break;
				case "PreviouseTable": ret = fieldControlPreviouseTable; break;
				case "NewControleCode": ret = fieldControlNewControleCode; break;
				case "OldControleCode": ret = fieldControlOldControleCode; break;
				case "NewPieceCode": ret = fieldControlNewPieceCode; break;
				case "OldPieceCode": ret = fieldControlOldPieceCode; break;
				case "TheComment": ret = fieldControlTheComment; break;
				case "NewCodeTable": ret = fieldControlNewCodeTable; break;
				case "OldTableCode": ret = fieldControlOldTableCode; break;
			}
			// Only these ten names resolve; the lookup does not consult the FieldControls
			// dictionary filled in ControlCollectionInit.
			return ret;
		}
		/// <summary>
		/// Внесение значений элементов управления в объект данных
		/// </summary>
		/// <param name="Row">Поля объекта</param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// ChangeField receives both the target row field and the row itself, pushing the
			// control's edited value back into the data object; the as-cast requires Row to be a
			// RALDEVIK_TABLE_PREV.
			fieldControlCreatedByRef.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_CreatedByRef, Row);
			fieldControlCreatedDT.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_CreatedDT, Row);
			fieldControlPreviouseTable.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_PreviouseTable, Row);
			fieldControlNewControleCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_NewControleCode, Row);
			fieldControlOldControleCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_OldControleCode, Row);
			fieldControlNewPieceCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_NewPieceCode, Row);
			fieldControlOldPieceCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_OldPieceCode, Row);
			fieldControlTheComment.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_TheComment, Row);
			fieldControlNewCodeTable.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_NewCodeTable, Row);
			fieldControlOldTableCode.ChangeField((Row as RALDEVIK_TABLE_PREV).FIELD_OldTableCode, Row);
			// Base write-back runs only after all ten fields are written; an exception in any
			// ChangeField above stops the remaining fields and the base call.
			base.ControlCollectionChangeValues(Row);
		}
		/// <summary>
		/// Инициализация элементов управления
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Resources are looked up from this control type's resource set;
			// ResourceManager.GetString returns null for a missing key, so a field can receive
			// null tooltip text.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVRowControl));
			// The tooltip strings are declared once and overwritten at the start of each field
			// block, so each ControlInit sees only its own field's texts.
			string CaptionStr = string.Empty;
			string CaptionToolTipStr = string.Empty;
			string FieldToolTipStr = string.Empty;
			#region Инициализация поля Создан (CreatedByRef)
			//Поле "Создан" (CreatedByRef) Объект "Сотрудник"
			CaptionToolTipStr = resources.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
			// Each field has a pair of resource keys, "<control name>.FieldCaptionToolTip" and
			// "<control name>.FieldEditToolTip", so renaming a control requires renaming its
			// resource keys too.
			FieldToolTipStr = resources.GetString("fieldControlCreatedByRef.FieldEditToolTip");
			fieldControlCreatedByRef.XmlValue = @"";
			// Links the field control back to this row control before ControlInit runs.
			fieldControlCreatedByRef.ParentControl = this;
			// ControlInit is given the row, the field object, the ReadOnly flag, the manager,
			// nullability from the field's AllowDBNull and the caption from the field's metadata,
			// plus the shared toolTip1 and the two tooltip strings. The hard cast throws
			// InvalidCastException if Row is another type.
			fieldControlCreatedByRef.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			// Edits in this field are routed to ctl_OnDataChanged, the same handler used by all
			// ten fields.
			fieldControlCreatedByRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			// Field errors are routed to fieldControl_OnSetError; doControlCollectionClear does
			// not detach this handler, only OnDataChanged.
			fieldControlCreatedByRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			// Registers the control under the row field's Name. Adding to the IDictionary rejects
			// a duplicate key, so a second call needs FieldControls emptied first, as
			// doControlCollectionClear does.
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
			// Subscription happens only when a document control was supplied; the cast to
			// IObjectUISubscriber throws InvalidCastException if that document control does not
			// implement it.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedByRef, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedByRef);
			#endregion
			#region Инициализация поля Дата внесения (CreatedDT)
			//Поле "Дата внесения" (CreatedDT) без функций
			CaptionToolTipStr = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			FieldToolTipStr = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
			fieldControlCreatedDT.XmlValue = @"";
			fieldControlCreatedDT.ParentControl = this;
			fieldControlCreatedDT.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedDT.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedDT, ((RALDEVIK_TABLE_PREV)Row).FIELD_CreatedDT);
			#endregion
			#region Инициализация поля Предыдуищая таблица (PreviouseTable)
			//Поле "Предыдуищая таблица" (PreviouseTable) Объект "Таблица"
			CaptionToolTipStr = resources.GetString("fieldControlPreviouseTable.FieldCaptionToolTip");
			FieldToolTipStr = resources.GetString("fieldControlPreviouseTable.FieldEditToolTip");
			fieldControlPreviouseTable.XmlValue = @"";
			fieldControlPreviouseTable.ParentControl = this;
			fieldControlPreviouseTable.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			fieldControlPreviouseTable.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlPreviouseTable.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable.Name, fieldControlPreviouseTable);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlPreviouseTable, ((RALDEVIK_TABLE_PREV)Row).FIELD_PreviouseTable);
			// Only PreviouseTable is forced read-only, regardless of the ReadOnly argument. The
			// assignment comes after ControlInit, so it overrides whatever ControlInit set for
			// this field within this method.
			fieldControlPreviouseTable.IsFieldReadOnly = true; // Property
			#endregion
			#region Инициализация поля Новый код контроля (если изменялся) (NewControleCode)
			//Поле "Новый код контроля (если изменялся)" (NewControleCode) без функций
			CaptionToolTipStr = resources.GetString("fieldControlNewControleCode.FieldCaptionToolTip");
			FieldToolTipStr = resources.GetString("fieldControlNewControleCode.FieldEditToolTip");
			fieldControlNewControleCode.XmlValue = @"";
			fieldControlNewControleCode.ParentControl = this;
			fieldControlNewControleCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			fieldControlNewControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlNewControleCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode.Name, fieldControlNewControleCode);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNewControleCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewControleCode);
			#endregion
			#region Инициализация поля Старый код контроля (OldControleCode)
			//Поле "Старый код контроля" (OldControleCode) без функций
			CaptionToolTipStr = resources.GetString("fieldControlOldControleCode.FieldCaptionToolTip");
			FieldToolTipStr = resources.GetString("fieldControlOldControleCode.FieldEditToolTip");
			fieldControlOldControleCode.XmlValue = @"";
			fieldControlOldControleCode.ParentControl = this;
			fieldControlOldControleCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			fieldControlOldControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlOldControleCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode.Name, fieldControlOldControleCode);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldControleCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldControleCode);
			#endregion
			#region Инициализация поля Новый код части (NewPieceCode)
			//Поле "Новый код части" (NewPieceCode) без функций
			CaptionToolTipStr = resources.GetString("fieldControlNewPieceCode.FieldCaptionToolTip");
			FieldToolTipStr = resources.GetString("fieldControlNewPieceCode.FieldEditToolTip");
			fieldControlNewPieceCode.XmlValue = @"";
			fieldControlNewPieceCode.ParentControl = this;
			fieldControlNewPieceCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			fieldControlNewPieceCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlNewPieceCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode.Name, fieldControlNewPieceCode);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNewPieceCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewPieceCode);
			#endregion
			#region Инициализация поля Старый код части (OldPieceCode)
			//Поле "Старый код части" (OldPieceCode) без функций
			CaptionToolTipStr = resources.GetString("fieldControlOldPieceCode.FieldCaptionToolTip");
			FieldToolTipStr = resources.GetString("fieldControlOldPieceCode.FieldEditToolTip");
			fieldControlOldPieceCode.XmlValue = @"";
			fieldControlOldPieceCode.ParentControl = this;
			fieldControlOldPieceCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			fieldControlOldPieceCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlOldPieceCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode.Name, fieldControlOldPieceCode);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldPieceCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldPieceCode);
			#endregion
			#region Инициализация поля Комментарий (TheComment)
			//Поле "Комментарий" (TheComment) без функций
			CaptionToolTipStr = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
			FieldToolTipStr = resources.GetString("fieldControlTheComment.FieldEditToolTip");
			fieldControlTheComment.XmlValue = @"";
			fieldControlTheComment.ParentControl = this;
			fieldControlTheComment.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_TheComment, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_TheComment.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_TheComment.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheComment.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_TheComment.Name, fieldControlTheComment);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheComment, ((RALDEVIK_TABLE_PREV)Row).FIELD_TheComment);
			#endregion
			#region Инициализация поля Новый код таблицы (NewCodeTable)
			//Поле "Новый код таблицы" (NewCodeTable) без функций
			CaptionToolTipStr = resources.GetString("fieldControlNewCodeTable.FieldCaptionToolTip");
			FieldToolTipStr = resources.GetString("fieldControlNewCodeTable.FieldEditToolTip");
			fieldControlNewCodeTable.XmlValue = @"";
			fieldControlNewCodeTable.ParentControl = this;
			fieldControlNewCodeTable.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			fieldControlNewCodeTable.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlNewCodeTable.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable.Name, fieldControlNewCodeTable);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNewCodeTable, ((RALDEVIK_TABLE_PREV)Row).FIELD_NewCodeTable);
			#endregion
			#region Инициализация поля Старый код таблицы (OldTableCode)
			//Поле "Старый код таблицы" (OldTableCode) без функций
			CaptionToolTipStr = resources.GetString("fieldControlOldTableCode.FieldCaptionToolTip");
			FieldToolTipStr = resources.GetString("fieldControlOldTableCode.FieldEditToolTip");
			fieldControlOldTableCode.XmlValue = @"";
			fieldControlOldTableCode.ParentControl = this;
			fieldControlOldTableCode.ControlInit(GUIManager, Row, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode, ReadOnly, Manager, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode.AllowDBNull, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode.Caption, toolTip1, CaptionToolTipStr, FieldToolTipStr);
			fieldControlOldTableCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlOldTableCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode.Name, fieldControlOldTableCode);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOldTableCode, ((RALDEVIK_TABLE_PREV)Row).FIELD_OldTableCode);
			#endregion
			// The base initialization runs only after all ten fields are bound, registered and
			// subscribed.
			base.ControlCollectionInit();
		}
		/// <summary>
		/// Процедура очистки полей
		/// </summary>
		/// <returns>Признак успешной очистки</returns>
		protected override bool doControlCollectionClear()
		{
			// Starts optimistic; only an exception during teardown turns the result false.
			bool ret = true;
			try
			{
				// Iterates the dictionary without modifying it during the loop; the controls are
				// removed from the panel, not from FieldControls, so the enumeration stays valid.
				foreach (DictionaryEntry de in FieldControls)
				{
					// The cast assumes every registered value derives from FieldControlBase; any
					// other value throws and is reported as false by the catch below.
					FieldControlBase fieldControl = (FieldControlBase)de.Value;
					// Detaches the change handler so a disposed field can no longer call back into
					// this row control.
					fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// The control leaves the panel before it is disposed.
					PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				// FieldControls is emptied after the loop, because changing a dictionary while
				// enumerating it would throw InvalidOperationException.
				FieldControls.Clear();
			}
			catch
			{
				// On failure, controls handled before the exception stay removed and disposed,
				// while FieldControls keeps all its entries because Clear was never reached.
				ret = false;
			}
			return ret;
		}
		/// <summary>
		/// Проверка значений с пользовательских полей объекта
		/// </summary>
		/// <returns>Признак успешной проверки</returns>
		protected override bool ControlCollectionValidate()
		{
			// The && chain short-circuits: once one field fails, ValidateFieldValue is not called
			// on later fields. For example, if CreatedDT fails, the eight fields after it are not
			// checked.
			bool ret = true;
			ret = ret && fieldControlCreatedByRef.ValidateFieldValue();
			ret = ret && fieldControlCreatedDT.ValidateFieldValue();
			ret = ret && fieldControlPreviouseTable.ValidateFieldValue();
			ret = ret && fieldControlNewControleCode.ValidateFieldValue();
			ret = ret && fieldControlOldControleCode.ValidateFieldValue();
			ret = ret && fieldControlNewPieceCode.ValidateFieldValue();
			ret = ret && fieldControlOldPieceCode.ValidateFieldValue();
			ret = ret && fieldControlTheComment.ValidateFieldValue();
			ret = ret && fieldControlNewCodeTable.ValidateFieldValue();
			ret = ret && fieldControlOldTableCode.ValidateFieldValue();
			// Runs whether validation passed or failed, and before the result is returned.
			AfterControlCollectionValidate();
			return ret;
		}
		#endregion
		#region События, не являющиеся частью методов обработки пользовательского интерфейса
		/// <summary>
		/// Получение фокуса панелью
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// In the designer, entering the panel raises no selection event.
			if (DesignMode)
				return;
			// Announces this row control as the active IRowControl item whenever the panel
			// receives focus.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion
		#region Локализация UI
		/// <summary>
		/// Gives base-class code the panel that holds the field controls.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return PRIVONEXRowPanelMain;
			}
		}
		/// <summary>
		/// The base localization runs first; this override then applies this type's own resources
		/// to the row and to each field.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			// A fresh resource manager for this type is created on every localization pass.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_PREVRowControl));
			// The row's SummaryTemplate comes from the "SummaryTemplate" resource key and is set
			// only when a row is bound.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each field is null-checked before use, and InterfaceResourceSet is assigned before
			// Localize so the field reads its texts from this control's resources.
			if (fieldControlCreatedByRef != null)
			{
				fieldControlCreatedByRef.InterfaceResourceSet = resources;
				fieldControlCreatedByRef.Localize(localizeParameters);
			}
			if (fieldControlCreatedDT != null)
			{
				fieldControlCreatedDT.InterfaceResourceSet = resources;
				fieldControlCreatedDT.Localize(localizeParameters);
			}
			if (fieldControlPreviouseTable != null)
			{
				fieldControlPreviouseTable.InterfaceResourceSet = resources;
				fieldControlPreviouseTable.Localize(localizeParameters);
			}
			if (fieldControlNewControleCode != null)
			{
				fieldControlNewControleCode.InterfaceResourceSet = resources;
				fieldControlNewControleCode.Localize(localizeParameters);
			}
			if (fieldControlOldControleCode != null)
			{
				fieldControlOldControleCode.InterfaceResourceSet = resources;
				fieldControlOldControleCode.Localize(localizeParameters);
			}
			if (fieldControlNewPieceCode != null)
			{
				fieldControlNewPieceCode.InterfaceResourceSet = resources;
				fieldControlNewPieceCode.Localize(localizeParameters);
			}
			if (fieldControlOldPieceCode != null)
			{
				fieldControlOldPieceCode.InterfaceResourceSet = resources;
				fieldControlOldPieceCode.Localize(localizeParameters);
			}
			if (fieldControlTheComment != null)
			{
				fieldControlTheComment.InterfaceResourceSet = resources;
				fieldControlTheComment.Localize(localizeParameters);
			}
			if (fieldControlNewCodeTable != null)
			{
				fieldControlNewCodeTable.InterfaceResourceSet = resources;
				fieldControlNewCodeTable.Localize(localizeParameters);
			}
			if (fieldControlOldTableCode != null)
			{
				fieldControlOldTableCode.InterfaceResourceSet = resources;
				fieldControlOldTableCode.Localize(localizeParameters);
			}
		}
		#endregion
		/// <summary>
		/// Disposes the components container only on an explicit dispose and only when it exists;
		/// the base Dispose always runs afterward.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Builds the panel and the ten field controls with GUIObjectManager. Captions are set from
		/// encoded literals through SystemUtils.StringFromBase64String. Fields sit 50 px apart,
		/// from y=20 to y=470, inside a 734×320 panel with AutoScroll. OldPieceCode, for example,
		/// starts at y=320, the panel's bottom edge, so it and the fields after it are reached by
		/// scrolling.
		/// </summary>
		private void InitializeComponent()
		{
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlPreviouseTable = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlNewControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlOldControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlNewPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlOldPieceCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlNewCodeTable = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlOldTableCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPreviouseTable);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewControleCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldControleCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewPieceCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldPieceCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewCodeTable);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldTableCode);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.PRIVONEXRowPanelMain.TabIndex = 0;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCreatedByRef
			// 
			this.fieldControlCreatedByRef.AllowNull = true;
			this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedByRef.IsFieldReadOnly = false;
			this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
			this.fieldControlCreatedByRef.Row = null;
			this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedByRef.TabIndex = 1;
			this.fieldControlCreatedByRef.Value = null;
			// 
			// fieldControlCreatedDT
			// 
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedDT.TabIndex = 1;
			this.fieldControlCreatedDT.Value = null;
			// 
			// fieldControlPreviouseTable
			// 
			this.fieldControlPreviouseTable.AllowNull = true;
			this.fieldControlPreviouseTable.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0YLQsNCx0LvQuNGG0LA=");
			this.fieldControlPreviouseTable.IsFieldReadOnly = false;
			this.fieldControlPreviouseTable.Location = new System.Drawing.Point(20, 120);
			this.fieldControlPreviouseTable.Name = "fieldControlPreviouseTable";
			this.fieldControlPreviouseTable.Row = null;
			this.fieldControlPreviouseTable.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPreviouseTable.TabIndex = 1;
			this.fieldControlPreviouseTable.Value = null;
			// 
			// fieldControlNewControleCode
			// 
			this.fieldControlNewControleCode.AllowNull = true;
			this.fieldControlNewControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0LrQvtC90YLRgNC+0LvRjyAo0LXRgdC70Lgg0LjQt9C80LXQvdGP0LvRgdGPKQ==");
			this.fieldControlNewControleCode.IsFieldReadOnly = false;
			this.fieldControlNewControleCode.Location = new System.Drawing.Point(20, 170);
			this.fieldControlNewControleCode.Name = "fieldControlNewControleCode";
			this.fieldControlNewControleCode.Row = null;
			this.fieldControlNewControleCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNewControleCode.TabIndex = 1;
			this.fieldControlNewControleCode.Value = null;
			// 
			// fieldControlOldControleCode
			// 
			this.fieldControlOldControleCode.AllowNull = true;
			this.fieldControlOldControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
			this.fieldControlOldControleCode.IsFieldReadOnly = false;
			this.fieldControlOldControleCode.Location = new System.Drawing.Point(20, 220);
			this.fieldControlOldControleCode.Name = "fieldControlOldControleCode";
			this.fieldControlOldControleCode.Row = null;
			this.fieldControlOldControleCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOldControleCode.TabIndex = 1;
			this.fieldControlOldControleCode.Value = null;
			// 
			// fieldControlNewPieceCode
			// 
			this.fieldControlNewPieceCode.AllowNull = true;
			this.fieldControlNewPieceCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0YfQsNGB0YLQuA==");
			this.fieldControlNewPieceCode.IsFieldReadOnly = false;
			this.fieldControlNewPieceCode.Location = new System.Drawing.Point(20, 270);
			this.fieldControlNewPieceCode.Name = "fieldControlNewPieceCode";
			this.fieldControlNewPieceCode.Row = null;
			this.fieldControlNewPieceCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNewPieceCode.TabIndex = 1;
			this.fieldControlNewPieceCode.Value = null;
			// 
			// fieldControlOldPieceCode
			// 
			this.fieldControlOldPieceCode.AllowNull = true;
			this.fieldControlOldPieceCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRh9Cw0YHRgtC4");
			this.fieldControlOldPieceCode.IsFieldReadOnly = false;
			this.fieldControlOldPieceCode.Location = new System.Drawing.Point(20, 320);
			this.fieldControlOldPieceCode.Name = "fieldControlOldPieceCode";
			this.fieldControlOldPieceCode.Row = null;
			this.fieldControlOldPieceCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOldPieceCode.TabIndex = 1;
			this.fieldControlOldPieceCode.Value = null;
			// 
			// fieldControlTheComment
			// 
			this.fieldControlTheComment.AllowNull = true;
			this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlTheComment.IsFieldReadOnly = false;
			this.fieldControlTheComment.Location = new System.Drawing.Point(20, 370);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 1;
			this.fieldControlTheComment.Value = null;
			// 
			// fieldControlNewCodeTable
			// 
			this.fieldControlNewCodeTable.AllowNull = true;
			this.fieldControlNewCodeTable.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0YLQsNCx0LvQuNGG0Ys=");
			this.fieldControlNewCodeTable.IsFieldReadOnly = false;
			this.fieldControlNewCodeTable.Location = new System.Drawing.Point(20, 420);
			this.fieldControlNewCodeTable.Name = "fieldControlNewCodeTable";
			this.fieldControlNewCodeTable.Row = null;
			this.fieldControlNewCodeTable.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNewCodeTable.TabIndex = 1;
			this.fieldControlNewCodeTable.Value = null;
			// 
			// fieldControlOldTableCode
			// 
			this.fieldControlOldTableCode.AllowNull = true;
			this.fieldControlOldTableCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRgtCw0LHQu9C40YbRiw==");
			this.fieldControlOldTableCode.IsFieldReadOnly = false;
			this.fieldControlOldTableCode.Location = new System.Drawing.Point(20, 470);
			this.fieldControlOldTableCode.Name = "fieldControlOldTableCode";
			this.fieldControlOldTableCode.Row = null;
			this.fieldControlOldTableCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOldTableCode.TabIndex = 1;
			this.fieldControlOldTableCode.Value = null;
			// 
			// RALDEVIK_TABLE_PREVRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "RALDEVIK_TABLE_PREVRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		#region Методы, генерируемые при утилизации схемы, размещаемые вручную
		/// <summary>
		/// Код, выполняемый в конце метода инициализации
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}
		/// <summary>
		/// Код, выполняемый в методе DoClosing перед закрытием элемента управления
		/// </summary>
		/// <param name="args">Аргументы события</param>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}
		/// <summary>
		/// Код, выполняемый в конце метода ControlCollectionValidate
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}
		/// <summary>
		/// Код, выполняемый в конце метода формирования формы
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}
		/// <summary>
		/// Код, выполняемый в конце метода SetButtons
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}
		/// <summary>
		/// Код, выполняемый после успешного удаления выбранной записи
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}
		/// <summary>
		/// Код, выполняемый после успешного переключения записи в режим редактирования
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}
		/// <summary>
		/// Код, выполняемый в конце метода DoSelect
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}
		/// <summary>
		/// Код, выполняемый перед непосредственным переключением записи в режим редактирования
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
		#endregion
	}
}
