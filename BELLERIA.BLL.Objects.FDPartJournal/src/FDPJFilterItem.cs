using System;
using System.Data.Common;
using System.Linq.Expressions;
using System.Linq;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDPartJournal
{
	/// <summary>
	/// Filter condition row of the part journal document. Each reference lookup is narrowed to rows
	/// that belong to the current document, and the summary is built from whichever fields are
	/// filled in.
	/// </summary>
	public class FDPJFilterItem : Row, IRow, IRowEvents
    {
        #region Data types
		#region Field keys
        /// <summary>
        /// Внутренний индекс "Порядок"
        /// </summary>
        public const string F_N_sequence = "sequence";
        /// <summary>
        /// Внутренний индекс "Поле журнала"
        /// </summary>
        public const string F_N_JColumnRef = "JColumnRef";
        /// <summary>
        /// Внутренний индекс "Стандартное поле для сравнения"
        /// </summary>
        public const string F_N_StdLinkFields = "StdLinkFields";
        /// <summary>
        /// Внутренний индекс "Условие"
        /// </summary>
        public const string F_N_Condition = "Condition";
        /// <summary>
        /// Внутренний индекс "Часть"
        /// </summary>
        public const string F_N_PartRef = "PartRef";
        /// <summary>
        /// Внутренний индекс "Поле"
        /// </summary>
        public const string F_N_FieldRef = "FieldRef";
        /// <summary>
        /// Внутренний индекс "Стандартное поле части"
        /// </summary>
        public const string F_N_STDPartFieldRef = "STDPartFieldRef";
        /// <summary>
        /// Внутренний индекс "Стандартное поле документа"
        /// </summary>
        public const string F_N_STDDocumentField = "STDDocumentField";
        /// <summary>
        /// Внутренний индекс "Переменная окружения"
        /// </summary>
        public const string F_N_EnvVariable = "EnvVariable";
        /// <summary>
        /// Внутренний индекс "Состояние"
        /// </summary>
        public const string F_N_TheStatus = "TheStatus";
        /// <summary>
        /// Внутренний индекс "Значение"
        /// </summary>
        public const string F_N_TXTValue = "TXTValue";
        /// <summary>
        /// Внутренний индекс "В предделах документа"
        /// </summary>
        public const string F_N_IsByDocument = "IsByDocument";
        /// <summary>
        /// Внутренний индекс "По родительской строке"
        /// </summary>
        public const string F_N_IsByParent = "IsByParent";
        /// <summary>
        /// Внутренний индекс "Комментарий"
        /// </summary>
        public const string F_N_Comment = "Comment";
		#endregion
		#region Field declaration
		protected IRow rowtemplate;
		private FieldInt sequence_ = null;
		private FieldRow JColumnRef_ = null;
		private FieldEnum StdLinkFields_ = null;
		private FieldEnum Condition_ = null;
		private FieldRow PartRef_ = null;
		private FieldRow FieldRef_ = null;
		private FieldEnum STDPartFieldRef_ = null;
		private FieldEnum STDDocumentField_ = null;
		private FieldEnum EnvVariable_ = null;
		private FieldRow TheStatus_ = null;
		private FieldString TXTValue_ = null;
		private FieldEnum IsByDocument_ = null;
		private FieldEnum IsByParent_ = null;
		private FieldMemo Comment_ = null;
		#endregion
		#region Helpers properties
        /// <summary>
        /// Поле "Порядок" с типом Целочисленный
        /// </summary>
		public FieldInt FIELD_sequence
		{
			get
			{
				return sequence_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Порядок"
        /// </summary>
		public string sequence_Summary
		{
			// Returns an empty string when the field has no view value, so the summary never has
			// to deal with null.
			get { return ((FIELD_sequence as Fields.FieldBase).ViewValue == null) ? string.Empty : (FIELD_sequence as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Порядок" с типом Целое число
        /// </summary>
		public int sequence
		{
			get
			{
				return sequence_.Value;
			}
			set
			{
				// The Value setter replaces the stored integer directly, with no range check in
				// this class.
				sequence_.Value = (int )value;
			}
		}

        /// <summary>
        /// Поле "Поле журнала" с типом Строка
        /// </summary>
		public FieldRow FIELD_JColumnRef
		{
			get
			{
				return JColumnRef_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Поле журнала"
        /// </summary>
		public string JColumnRef_Summary
		{
			get { return (FIELD_JColumnRef as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_JColumnRef as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Ссылка на колонку журнала" 
        /// </summary>
		public IRow JColumnRef
		{
			get
			{
				return JColumnRef_.Value;
			}
			set
			{
				JColumnRef_.Value = value;
			}
		}

        /// <summary>
        /// Поле "Стандартное поле для сравнения" с типом Перечисление
        /// </summary>
		public FieldEnum FIELD_StdLinkFields
		{
			get
			{
				return StdLinkFields_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Стандартное поле для сравнения"
        /// </summary>
		public string StdLinkFields_Summary
		{
			get { return (FIELD_StdLinkFields as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_StdLinkFields as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Стандартное поле для сравнения" 
        /// </summary>
		public enumStandardViewFields StdLinkFields
		{
			get
			{
				// The stored integer is cast to the enum without validation. The initial -1 comes
				// back as an enum value whether or not it is defined.
				return (enumStandardViewFields)StdLinkFields_.Value;
			}
			set
			{
				StdLinkFields_.Value = (int)value;
			}
		}

        /// <summary>
        /// Поле "Условие" с типом Перечисление
        /// </summary>
		public FieldEnum FIELD_Condition
		{
			get
			{
				return Condition_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Условие"
        /// </summary>
		public string Condition_Summary
		{
			get { return (FIELD_Condition as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_Condition as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Условие" 
        /// </summary>
		public enumFilterOperator Condition
		{
			get
			{
				// Condition is created with AllowDBNull false but starts at -1, so callers can
				// read -1 before an operator is chosen.
				return (enumFilterOperator)Condition_.Value;
			}
			set
			{
				Condition_.Value = (int)value;
			}
		}

        /// <summary>
        /// Поле "Часть" с типом Строка
        /// </summary>
		public FieldRow FIELD_PartRef
		{
			get
			{
				return PartRef_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Часть"
        /// </summary>
		public string PartRef_Summary
		{
			get { return (FIELD_PartRef as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_PartRef as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Ссылка на часть" 
        /// </summary>
		public IRow PartRef
		{
			get
			{
				return PartRef_.Value;
			}
			set
			{
				PartRef_.Value = value;
			}
		}

        /// <summary>
        /// Поле "Поле" с типом Строка
        /// </summary>
		public FieldRow FIELD_FieldRef
		{
			get
			{
				return FieldRef_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Поле"
        /// </summary>
		public string FieldRef_Summary
		{
			get { return (FIELD_FieldRef as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_FieldRef as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Ссылка на поле" 
        /// </summary>
		public IRow FieldRef
		{
			get
			{
				return FieldRef_.Value;
			}
			set
			{
				FieldRef_.Value = value;
			}
		}

        /// <summary>
        /// Поле "Стандартное поле части" с типом Перечисление
        /// </summary>
		public FieldEnum FIELD_STDPartFieldRef
		{
			get
			{
				return STDPartFieldRef_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Стандартное поле части"
        /// </summary>
		public string STDPartFieldRef_Summary
		{
			get { return (FIELD_STDPartFieldRef as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_STDPartFieldRef as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Стандартное поле части" 
        /// </summary>
		public enumStandardRowFields STDPartFieldRef
		{
			get
			{
				return (enumStandardRowFields)STDPartFieldRef_.Value;
			}
			set
			{
				STDPartFieldRef_.Value = (int)value;
			}
		}

        /// <summary>
        /// Поле "Стандартное поле документа" с типом Перечисление
        /// </summary>
		public FieldEnum FIELD_STDDocumentField
		{
			get
			{
				return STDDocumentField_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Стандартное поле документа"
        /// </summary>
		public string STDDocumentField_Summary
		{
			get { return (FIELD_STDDocumentField as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_STDDocumentField as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Стандартное поле документа" 
        /// </summary>
		public enumStandardDocumentFields STDDocumentField
		{
			get
			{
				return (enumStandardDocumentFields)STDDocumentField_.Value;
			}
			set
			{
				STDDocumentField_.Value = (int)value;
			}
		}

        /// <summary>
        /// Поле "Переменная окружения" с типом Перечисление
        /// </summary>
		public FieldEnum FIELD_EnvVariable
		{
			get
			{
				return EnvVariable_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Переменная окружения"
        /// </summary>
		public string EnvVariable_Summary
		{
			get { return (FIELD_EnvVariable as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_EnvVariable as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Переменная окружения" 
        /// </summary>
		public enumEnvironmentVariables EnvVariable
		{
			get
			{
				return (enumEnvironmentVariables)EnvVariable_.Value;
			}
			set
			{
				EnvVariable_.Value = (int)value;
			}
		}

        /// <summary>
        /// Поле "Состояние" с типом Строка
        /// </summary>
		public FieldRow FIELD_TheStatus
		{
			get
			{
				return TheStatus_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Состояние"
        /// </summary>
		public string TheStatus_Summary
		{
			get { return (FIELD_TheStatus as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_TheStatus as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Состояние" 
        /// </summary>
		public IRow TheStatus
		{
			get
			{
				return TheStatus_.Value;
			}
			set
			{
				TheStatus_.Value = value;
			}
		}

        /// <summary>
        /// Поле "Значение" с типом Строка
        /// </summary>
		public FieldString FIELD_TXTValue
		{
			get
			{
				return TXTValue_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Значение"
        /// </summary>
		public string TXTValue_Summary
		{
			get { return (FIELD_TXTValue as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_TXTValue as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Значение" с типом Строка
        /// </summary>
		public string TXTValue
		{
			get
			{
				return TXTValue_.Value;
			}
			set
			{
				if( string.IsNullOrWhiteSpace(value) )
				{
					TXTValue_.Value = value;
				}
				else
				{
					// Non-blank input longer than 512 characters is cut to its first 512, the same
					// limit set as MaxLength on the field. A 600-character string keeps characters
					// 0 to 511. Null, empty or whitespace-only input is stored unchanged, which
					// avoids calling Length on null.
					TXTValue_.Value = value.Length > 512 ? value.Substring(0,512) : value;
				}
			}
		}

        /// <summary>
        /// Поле "В предделах документа" с типом Перечисление
        /// </summary>
		public FieldEnum FIELD_IsByDocument
		{
			get
			{
				return IsByDocument_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "В предделах документа"
        /// </summary>
		public string IsByDocument_Summary
		{
			get { return (FIELD_IsByDocument as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_IsByDocument as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "В предделах документа" 
        /// </summary>
		public enumBoolean IsByDocument
		{
			get
			{
				return (enumBoolean)IsByDocument_.Value;
			}
			set
			{
				IsByDocument_.Value = (int)value;
			}
		}

        /// <summary>
        /// Поле "По родительской строке" с типом Перечисление
        /// </summary>
		public FieldEnum FIELD_IsByParent
		{
			get
			{
				return IsByParent_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "По родительской строке"
        /// </summary>
		public string IsByParent_Summary
		{
			get { return (FIELD_IsByParent as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_IsByParent as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "По родительской строке" 
        /// </summary>
		public enumBoolean IsByParent
		{
			get
			{
				return (enumBoolean)IsByParent_.Value;
			}
			set
			{
				IsByParent_.Value = (int)value;
			}
		}

        /// <summary>
        /// Поле "Комментарий" с типом Текст большой длины
        /// </summary>
		public FieldMemo FIELD_Comment
		{
			get
			{
				return Comment_;
			}
		}

        /// <summary>
        /// Строковое представление свойства "Комментарий"
        /// </summary>
		public string Comment_Summary
		{
			get { return (FIELD_Comment as Fields.FieldBase).ViewValue == null ? string.Empty : (FIELD_Comment as Fields.FieldBase).ViewValue.ToString(); }
		}

        /// <summary>
        /// Свойство "Комментарий" с типом Текст большой длины
        /// </summary>
		public string Comment
		{
			get
			{
				return ((FieldString )Comment_).Value;
			}
			set
			{
				((FieldString )Comment_).Value = value;
			}
		}
		#endregion
        #endregion
        #region ManualCode
		
        protected void BeforeConstructor_ManualCode()
		{
			
		}
		
		protected void AfterConstructor_ManualCode()
		{

        }
        
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		
		protected void BeforeSave_ManualCode()
		{
			
		}
		
		protected void AfterSave_ManualCode(bool result)
		{
			
		}
		#endregion
		#region Constructors
        /// <summary>
        /// Конструктор строки типа "Фильтр журнала позиции"
        /// Используется для создания нового экземпляра объекта
        /// </summary>
        /// <param name="parent">Коллекция родительского документа, в которую входит строка</param>
        /// <param name="parentRow">Ссылка на строку верхнего уровня, если строка лежит в табличной части</param>
        public FDPJFilterItem(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
            typeName_ = "FDPJFilterItem";
            documentTypeName_ = "FDPartJournal";
            // Only this constructor marks the row as new. The other constructors leave isNew as
            // the base class set it.
            isNew = true;
			initRow(parent, parentRow);
			// The ID is written between onload true and false so that setting the key of a new row
			// is treated as loading, not as a change.
			onload = true;
            base.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		
        /// <summary>
        /// Конструктор объекта без создания экземпляра строки:
        /// Используется, если нужно обратиться к методам объекта без создания экземпляра строки 
        /// </summary>
        /// <param name="parent">Коллекция родительского документа, в которую входит строка</param>
        /// <param name="parentRow">Ссылка на строку верхнего уровня, если строка лежит в табличной части</param>
		public FDPJFilterItem(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJFilterItem";
            documentTypeName_ = "FDPartJournal";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
        /// <summary>
        /// Конструктор объекта без создания экземпляра строки:
        /// Используется, если нужно обратиться к методам объекта без создания экземпляра строки и передается строка, в которую входит текущая
        /// </summary>
        /// <param name="parent">Коллекция родительского документа, в которую входит строка</param>
        /// <param name="parentRow">Ссылка на строку верхнего уровня, если строка лежит в табличной части</param>
		public FDPJFilterItem(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJFilterItem";
            documentTypeName_ = "FDPartJournal";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор объекта без создания экземпляра строки:
		/// Используется, если нужно обратиться к методам объекта без создания экземпляра строки 
		/// </summary>
		/// <param name="document">Документ, которому принадлежит строка</param>
		/// <param name="parent">Коллекция родительского документа, в которую входит строка</param>
		/// <param name="parentRow">Ссылка на строку верхнего уровня, если строка лежит в табличной части</param>
		public FDPJFilterItem(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJFilterItem";
            documentTypeName_ = "FDPartJournal";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор объекта без создания экземпляра строки:
		/// Используется, если нужно обратиться к методам объекта без создания экземпляра строки 
		/// </summary>
		/// <param name="document">Документ, которому принадлежит строка</param>
		/// <param name="parent">Коллекция родительского документа, в которую входит строка</param>
		/// <param name="parentRow">Ссылка на строку верхнего уровня, если строка лежит в табличной части</param>
		public FDPJFilterItem(IDocument document, IRowCollection parent, IRow parentRow, Boolean template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJFilterItem";
            documentTypeName_ = "FDPartJournal";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public FDPJFilterItem(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template, String typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJFilterItem";
            documentTypeName_ = "FDPartJournal";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public FDPJFilterItem(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, Boolean template, String typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDPJFilterItem";
            documentTypeName_ = "FDPartJournal";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		#endregion
        #region Microsoft VS Generated Code
        /// <summary>
        /// Initialyze row function 
        /// </summary>
        /// <param name="parent">Parent collection of row</param>
        /// <param name="parentRow">Current row of parent collection</param>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGA");
			// A row template is looked up only when the row has a document and is not itself a
			// template, so template rows never try to resolve a template for themselves.
			if(document_ != null && !isTemplate_)
				rowtemplate = base.Document.GetRowTemplate("FDPJFilterItem");		
			
			// onload stays true from here until the end of initRow, so field creation, default
			// assignment and the ParentTreeRowID setup happen in load mode. Any early return added
			// before the end would leave the row stuck in that mode.
			onload = true;
			summary_template_ = "";

			#region Init Fields
			Object[] param_sequence = {0};
			sequence_ = new FieldInt(F_N_sequence, param_sequence);
			sequence_.CodeName = "Int";
            sequence_.AllowDBNull = false;  
			// The caption is decoded from base64 at construction time.
			sequence_.Caption = SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
			sequence_.ParentRow = this;
			fieldAdd(F_N_sequence, sequence_);


			// The reference targets JournalColumn rows of the FDJournal type.
			// JColumnRef_OnFieldFilter, subscribed below, narrows them further.
			Object[] param_JColumnRef = {Guid.Empty, (this as IRow).Manager, "JournalColumn", "FDJournal", this};
			JColumnRef_ = new FieldRow(F_N_JColumnRef, param_JColumnRef);
			JColumnRef_.CodeName = "RowReference";
            JColumnRef_.AllowDBNull = true;  
			JColumnRef_.Caption = SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LAg0LbRg9GA0L3QsNC70LA=");
			JColumnRef_.ParentRow = this;
			fieldAdd(F_N_JColumnRef, JColumnRef_);
			JColumnRef_.OnFieldFilter += new FieldFilterEvent(JColumnRef_OnFieldFilter);


			Object[] param_StdLinkFields = {-1};
			StdLinkFields_ = new FieldEnum(F_N_StdLinkFields, param_StdLinkFields);
			// Enum lookup tables are filled only when a Manager is present. A row built without
			// one has enum fields with no DataTable.
			if(Manager != null) 
				StdLinkFields_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("StandardViewFields", true);
			StdLinkFields_.CodeName = "StandardViewFields";
            StdLinkFields_.AllowDBNull = true;  
			StdLinkFields_.Caption = SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90L7QtSDQv9C+0LvQtSDRgdCy0Y/Qt9C4INC/0YDQtdC00YHRgtCw0LLQu9C10L3QuNGP");
			StdLinkFields_.ParentRow = this;
			fieldAdd(F_N_StdLinkFields, StdLinkFields_);


			Object[] param_Condition = {-1};
			Condition_ = new FieldEnum(F_N_Condition, param_Condition);
			if(Manager != null) 
				Condition_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("FilterOperator", false);
			Condition_.CodeName = "FilterOperator";
            Condition_.AllowDBNull = false;  
			Condition_.Caption = SystemUtils.StringFromBase64String("0KPRgdC70L7QstC40LU=");
			Condition_.ParentRow = this;
			fieldAdd(F_N_Condition, Condition_);


			Object[] param_PartRef = {Guid.Empty, (this as IRow).Manager, "PART", "OBJECTTYPE", this};
			PartRef_ = new FieldRow(F_N_PartRef, param_PartRef);
			PartRef_.CodeName = "RowReference";
            PartRef_.AllowDBNull = true;  
			PartRef_.Caption = SystemUtils.StringFromBase64String("0KfQsNGB0YLRjA==");
			PartRef_.ParentRow = this;
			fieldAdd(F_N_PartRef, PartRef_);
			PartRef_.OnFieldFilter += new FieldFilterEvent(PartRef_OnFieldFilter);


			Object[] param_FieldRef = {Guid.Empty, (this as IRow).Manager, "FIELD", "OBJECTTYPE", this};
			FieldRef_ = new FieldRow(F_N_FieldRef, param_FieldRef);
			FieldRef_.CodeName = "RowReference";
            FieldRef_.AllowDBNull = true;  
			FieldRef_.Caption = SystemUtils.StringFromBase64String("0J/QvtC70LU=");
			FieldRef_.ParentRow = this;
			fieldAdd(F_N_FieldRef, FieldRef_);
			FieldRef_.OnFieldFilter += new FieldFilterEvent(FieldRef_OnFieldFilter);


			Object[] param_STDPartFieldRef = {-1};
			STDPartFieldRef_ = new FieldEnum(F_N_STDPartFieldRef, param_STDPartFieldRef);
			if(Manager != null) 
				STDPartFieldRef_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("StandardRowFields", true);
			STDPartFieldRef_.CodeName = "StandardRowFields";
            STDPartFieldRef_.AllowDBNull = true;  
			STDPartFieldRef_.Caption = SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90L7QtSDQv9C+0LvQtSDRh9Cw0YHRgtC4");
			STDPartFieldRef_.ParentRow = this;
			fieldAdd(F_N_STDPartFieldRef, STDPartFieldRef_);


			Object[] param_STDDocumentField = {-1};
			STDDocumentField_ = new FieldEnum(F_N_STDDocumentField, param_STDDocumentField);
			if(Manager != null) 
				STDDocumentField_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("StandardDocumentFields", true);
			STDDocumentField_.CodeName = "StandardDocumentFields";
            STDDocumentField_.AllowDBNull = true;  
			STDDocumentField_.Caption = SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90L7QtSDQv9C+0LvQtSDQtNC+0LrRg9C80LXQvdGC0LA=");
			STDDocumentField_.ParentRow = this;
			fieldAdd(F_N_STDDocumentField, STDDocumentField_);


			Object[] param_EnvVariable = {-1};
			EnvVariable_ = new FieldEnum(F_N_EnvVariable, param_EnvVariable);
			if(Manager != null) 
				EnvVariable_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("EnvironmentVariables", true);
			EnvVariable_.CodeName = "EnvironmentVariables";
            EnvVariable_.AllowDBNull = true;  
			EnvVariable_.Caption = SystemUtils.StringFromBase64String("0J/QtdGA0LXQvNC10L3QvdCw0Y8g0L7QutGA0YPQttC10L3QuNGP");
			EnvVariable_.ParentRow = this;
			fieldAdd(F_N_EnvVariable, EnvVariable_);


			Object[] param_TheStatus = {Guid.Empty, (this as IRow).Manager, "FDSTATUS", "FDSTATUS", this};
			TheStatus_ = new FieldRow(F_N_TheStatus, param_TheStatus);
			TheStatus_.CodeName = "RowReference";
            TheStatus_.AllowDBNull = true;  
			TheStatus_.Caption = SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1");
			TheStatus_.ParentRow = this;
			fieldAdd(F_N_TheStatus, TheStatus_);


			Object[] param_TXTValue = {string.Empty};
			TXTValue_ = new FieldString(F_N_TXTValue, param_TXTValue);
			// This limit matches the truncation in the TXTValue setter. Change both together.
			TXTValue_.MaxLength = 512;
			TXTValue_.CodeName = "String";
            TXTValue_.AllowDBNull = true;  
			TXTValue_.Caption = SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtQ==");
			TXTValue_.ParentRow = this;
			fieldAdd(F_N_TXTValue, TXTValue_);


			Object[] param_IsByDocument = {-1};
			IsByDocument_ = new FieldEnum(F_N_IsByDocument, param_IsByDocument);
			if(Manager != null) 
				IsByDocument_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("Boolean", false);
			IsByDocument_.CodeName = "Boolean";
            IsByDocument_.AllowDBNull = false;  
			IsByDocument_.Caption = SystemUtils.StringFromBase64String("0JIg0L/RgNC10LTQtdC70LDRhSDQtNC+0LrRg9C80LXQvdGC0LA=");
			IsByDocument_.ParentRow = this;
			fieldAdd(F_N_IsByDocument, IsByDocument_);
			// The initial value is assigned while onload is still true, so it counts as loaded
			// data rather than a user edit.
			IsByDocument_.AssignValue(0);


			Object[] param_IsByParent = {-1};
			IsByParent_ = new FieldEnum(F_N_IsByParent, param_IsByParent);
			if(Manager != null) 
				IsByParent_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("Boolean", false);
			IsByParent_.CodeName = "Boolean";
            IsByParent_.AllowDBNull = false;  
			IsByParent_.Caption = SystemUtils.StringFromBase64String("0J/QviDRgNC+0LTQuNGC0LXQu9GM0YHQutC+0Lkg0YHRgtGA0L7QutC1");
			IsByParent_.ParentRow = this;
			fieldAdd(F_N_IsByParent, IsByParent_);
			// Unlike IsByDocument, which starts at 0, this flag starts at -1, the same value the
			// enum fields are constructed with. Keep the two defaults distinct unless the Boolean
			// enumerator's values are meant to change.
			IsByParent_.AssignValue(-1);


			Object[] param_Comment = {string.Empty};
			Comment_ = new FieldMemo(F_N_Comment, param_Comment);
			Comment_.CodeName = "Memo";
            Comment_.AllowDBNull = true;  
			Comment_.Caption = SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			Comment_.ParentRow = this;
			fieldAdd(F_N_Comment, Comment_);


			#endregion
			if(parent != null && !isTemplate_ )
			{
				#region Set Relations
				#endregion
			}
			#region ParentTreeRowID connect
			if(FieldByName("ParentTreeRowID") != null)
			{
				// Copies the tree parent's ID into the ParentTreeRowID field when that field
				// exists. Without a tree parent, Guid.Empty is written.
				FieldByName("ParentTreeRowID").FieldValue = ( ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID );
			}
			#endregion
            #region Subscriber For Document
            // The row registers itself with its document only when the document implements
            // IObjectSubscriber. Otherwise nothing is registered.
            if( Document is IObjectSubscriber )
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }
            #endregion
			onload = false;
		}
		#endregion

        #region Events
		#region Header FIELD_OnFieldFilter

		private void JColumnRef_OnFieldFilter(object sender, BELLERIA.BLL.Document.Events.FieldFilterArgs e)
		{
			#region Document filter
			// Gets or creates the AND group under this fixed key in the lookup filter. Reusing the
			// key lets repeated filter events target the same group.
			var JColumnRef_Group = e.GetGroup("60ca24711ad24056951051153a8b4461", FDFilterGroup_operand.AND, true);

			BELLERIA.IFDFilterGroup JColumnRef_filter_FDPartJournal_FDJournal = null;
			
			JColumnRef_filter_FDPartJournal_FDJournal = JColumnRef_Group.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "20f16932a78c44df90bbc08dad01d75c");
			object JColumnRef_filter_FDPartJournal_FDJournal_value = PropertiesHelper.GetDocument(this);					
			JColumnRef_filter_FDPartJournal_FDJournal_value = PropertiesHelper.GetRowCollection(JColumnRef_filter_FDPartJournal_FDJournal_value, "FDPartJournal");
			// Follows document, then the FDPartJournal collection, then its Journal field. If any
			// step yields null, the null passes straight to AddFilter below.
			JColumnRef_filter_FDPartJournal_FDJournal_value = PropertiesHelper.GetField(JColumnRef_filter_FDPartJournal_FDJournal_value, "Journal");
			if (JColumnRef_filter_FDPartJournal_FDJournal_value != null)
			{
				// The filter compares against the ID of the document referenced by the Journal
				// field, so only columns belonging to that journal are offered.
				JColumnRef_filter_FDPartJournal_FDJournal_value = ((JColumnRef_filter_FDPartJournal_FDJournal_value as BELLERIA.BLL.Fields.GalbeTec).DocumentInfo.ID);
			}
					
			// Columns are matched on DocumentID equal to the journal document's ID.
			JColumnRef_filter_FDPartJournal_FDJournal.AddFilter("DocumentID", FDFilter_operand.equal, JColumnRef_filter_FDPartJournal_FDJournal_value);
			#endregion
		}

		private void PartRef_OnFieldFilter(object sender, BELLERIA.BLL.Document.Events.FieldFilterArgs e)
		{
			#region Document filter
			var PartRef_Group = e.GetGroup("a5cd573606424ad4bd5a93363206e892", FDFilterGroup_operand.AND, true);

			BELLERIA.IFDFilterGroup PartRef_filter_FDPartJournal_PART = null;
			
			PartRef_filter_FDPartJournal_PART = PartRef_Group.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "f71e5af534334470b0062678152807b4");
			object PartRef_filter_FDPartJournal_PART_value = PropertiesHelper.GetDocument(this);					
			PartRef_filter_FDPartJournal_PART_value = PropertiesHelper.GetRowCollection(PartRef_filter_FDPartJournal_PART_value, "FDPartJournal");
			PartRef_filter_FDPartJournal_PART_value = PropertiesHelper.GetField(PartRef_filter_FDPartJournal_PART_value, "PART");
			if (PartRef_filter_FDPartJournal_PART_value != null)
			{
				// Takes the DocumentID of the row stored in the journal's PART field, so the
				// offered parts come from the same document as that part.
				PartRef_filter_FDPartJournal_PART_value = ((PartRef_filter_FDPartJournal_PART_value as BELLERIA.BLL.Fields.FieldRow).RowInfo.DocumentID);
			}
					
			PartRef_filter_FDPartJournal_PART.AddFilter("DocumentID", FDFilter_operand.equal, PartRef_filter_FDPartJournal_PART_value);
			#endregion
		}

		private void FieldRef_OnFieldFilter(object sender, BELLERIA.BLL.Document.Events.FieldFilterArgs e)
		{
			#region Document filter
			var FieldRef_Group = e.GetGroup("413012c432f94681b89337a7f5c150af", FDFilterGroup_operand.AND, true);

			BELLERIA.IFDFilterGroup FieldRef_filter_FDPartJournal_PART = null;
			
			FieldRef_filter_FDPartJournal_PART = FieldRef_Group.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "b8432094408946e98c8c5463b236d6d4");
			// Reads this row's own PartRef field, so the list of fields depends on the part chosen
			// first. The value is used after PartRef has been set.
			object FieldRef_filter_FDPartJournal_PART_value = PropertiesHelper.GetField(this, F_N_PartRef);
			if (FieldRef_filter_FDPartJournal_PART_value != null)
			{
				// The chosen part row's ID becomes the parent key that candidate fields must
				// carry.
				FieldRef_filter_FDPartJournal_PART_value = ((FieldRef_filter_FDPartJournal_PART_value as BELLERIA.BLL.Fields.FieldRow).RowInfo.ID);
			}
					
			// Only FIELD rows whose Row_ParentRowID equals the selected part's ID are offered.
			// With no part selected, the unresolved value is passed as it is.
			FieldRef_filter_FDPartJournal_PART.AddFilter("Row_ParentRowID", FDFilter_operand.equal, FieldRef_filter_FDPartJournal_PART_value);
			#endregion
		}
		#endregion
		#endregion
        #region External methods
		/// <summary>
		/// Метод для сохранения изменений в строке
		/// </summary>
		/// <param name="recursive">Сохранять ли дочерние строки (для создания разных вариантов сохранения: общий коннект или частями)</param>
		/// <returns>Удачно сохранилась строка или нет</returns>
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			// A template row is never written. In that case the method still runs both hooks and
			// reports success, so callers get true.
			if( !isTemplate_ )
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Метод для сохранения изменений в строке
		/// </summary>
		/// <returns>Удачно сохранилась строка или нет</returns>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			// Same rule as the recursive overload: templates skip the base save and return true.
			if( !isTemplate_ )
			{
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}
        #endregion
        #region Internal methods
		public override IRowCollection PieceByKey(string Key)
		{       
			// Template rows never expose a sub-collection. This row type has no keyed collections,
			// so every key ends in null.
			if( isTemplate_ ) 
				return null;
			
			if( String.IsNullOrWhiteSpace(Key) ) 
				return null;
			
			return null;
		}

		string IRow.Summary
		{
			get 
			{ 
				return Summary; 
			}
		}

		public override string Summary
        {
			get 
			{
				// A template row is summarised by its type name only.
				if( isTemplate_ )
				{
					return base.TypeName;
				}
				else
				{
					string result = string.Empty;

					#region Summary template
					// A non-empty summary template takes priority. Its result is used only if it
					// is not blank; a blank result falls through to the field-based text.
					if(!string.IsNullOrWhiteSpace(summary_template_))
					{
						result = CalculatedSummary(summary_template_);
						if(!string.IsNullOrWhiteSpace(result))
						{
							return result;
						}
					}
					#endregion

					#region Simple from fields
					// Joins the non-empty fields, each followed by a space, in a fixed order.
					// StdLinkFields, IsByDocument and IsByParent are left out. For example,
					// sequence 3 with condition text "equal" gives "3 equal ".
					result = string.Empty
						+ ((FIELD_sequence as Fields.FieldBase).IsEmpty ? string.Empty : sequence_Summary + " ") //Порядок
						+ ((FIELD_JColumnRef as Fields.FieldBase).IsEmpty ? string.Empty : JColumnRef_Summary + " ") //Поле журнала
						+ ((FIELD_Condition as Fields.FieldBase).IsEmpty ? string.Empty : Condition_Summary + " ") //Условие
						+ ((FIELD_PartRef as Fields.FieldBase).IsEmpty ? string.Empty : PartRef_Summary + " ") //Часть
						+ ((FIELD_FieldRef as Fields.FieldBase).IsEmpty ? string.Empty : FieldRef_Summary + " ") //Поле
						+ ((FIELD_STDPartFieldRef as Fields.FieldBase).IsEmpty ? string.Empty : STDPartFieldRef_Summary + " ") //Стандартное поле части
						+ ((FIELD_STDDocumentField as Fields.FieldBase).IsEmpty ? string.Empty : STDDocumentField_Summary + " ") //Стандартное поле документа
						+ ((FIELD_EnvVariable as Fields.FieldBase).IsEmpty ? string.Empty : EnvVariable_Summary + " ") //Переменная окружения
						+ ((FIELD_TheStatus as Fields.FieldBase).IsEmpty ? string.Empty : TheStatus_Summary + " ") //Состояние
						+ ((FIELD_TXTValue as Fields.FieldBase).IsEmpty ? string.Empty : TXTValue_Summary + " ") //Значение
						+ ((FIELD_Comment as Fields.FieldBase).IsEmpty ? string.Empty : Comment_Summary + " ") //Комментарий
						+ string.Empty;
					#endregion

					#region Default summary
					if( string.IsNullOrWhiteSpace(result) )
					{
						// Fallback used only when every listed field is empty. The Name field is
						// tried first, then the sequence text.
						if(FieldKeys.Count > 0)
						{
							if(this.FieldByName("Name") != null && this.FieldByName("Name").FieldValue != null)
							{
								result = this.FieldByName("Name").FieldValue.ToString();
							}
							else
							{
								// The sequence text is used whole when it is shorter than 512
								// characters. Otherwise it is cut to its first 511.
								if(sequence_Summary != null)
									result = sequence_Summary.Length < 512 ? sequence_Summary : sequence_Summary.Substring(0, 511);						
							}
						}
					}
                    #endregion                    
					// Every non-template summary passes through this hook, whichever branch
					// produced it.
					result = GetSummary_ManualCode(result);
					return result;
				}
			}
		}
        #endregion
        #region Copy methods
        /// <summary>
        /// Создает поточную копию строки без сохранения в БД
        /// </summary>
        /// <returns>Копия строки</returns>
		public override IRow Copy()
		{
			// The copy is built with template set to false, under the same manager, document,
			// parents and type name. It is not saved.
			IRow result = new FDPJFilterItem(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
			(result as FDPJFilterItem).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Копирует данные в  строку
		/// </summary>
		/// <param name="row">Строка, в которую копируются данные</param>
		public override void CopyTo(IRow row)
        {			
			#region Set Fields
			// All field values are copied by the base class. This row has no relation rows or
			// collections of its own to copy.
			base.CopyTo(row);
			#endregion
			#region Set Relations rows
			#endregion
			#region Set Relations collections
			#endregion
		}
        #endregion
        #region Load methods
        /// <summary>
        /// Загружает значение полей из строки в строку
        /// </summary>
		protected override void loadFieldsBack()
		{
			// Rebinds the typed references to the entries now in fieldcollection, so the
			// properties use the current field objects. Each cast must match the type the field
			// was created with in initRow.
			sequence_ = (FieldInt)fieldcollection[F_N_sequence];
			JColumnRef_ = (FieldRow)fieldcollection[F_N_JColumnRef];
			StdLinkFields_ = (FieldEnum)fieldcollection[F_N_StdLinkFields];
			Condition_ = (FieldEnum)fieldcollection[F_N_Condition];
			PartRef_ = (FieldRow)fieldcollection[F_N_PartRef];
			FieldRef_ = (FieldRow)fieldcollection[F_N_FieldRef];
			STDPartFieldRef_ = (FieldEnum)fieldcollection[F_N_STDPartFieldRef];
			STDDocumentField_ = (FieldEnum)fieldcollection[F_N_STDDocumentField];
			EnvVariable_ = (FieldEnum)fieldcollection[F_N_EnvVariable];
			TheStatus_ = (FieldRow)fieldcollection[F_N_TheStatus];
			TXTValue_ = (FieldString)fieldcollection[F_N_TXTValue];
			IsByDocument_ = (FieldEnum)fieldcollection[F_N_IsByDocument];
			IsByParent_ = (FieldEnum)fieldcollection[F_N_IsByParent];
			Comment_ = (FieldMemo)fieldcollection[F_N_Comment];
			
			
			// The base class reloads its own fields after the typed references have been rebound
			// here.
			base.loadFieldsBack();
		}

        /// <summary>
        /// Загружает содержимое коллекций из строки в строку
        /// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
        #endregion

        #region Props
		public override bool IsHaveMultilanguageData
		{
			// The row reports no multilingual data.
			get { return false; }
		}
		public override bool IsLoggable
		{
			// Changes to this row are not marked for logging.
			get { return false; }
		}
		
        #endregion
        #region Recalc links
        /// <summary>
        /// Создает копии коллекций по ссылкам из строки в строку
        /// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#endregion
    }
}
