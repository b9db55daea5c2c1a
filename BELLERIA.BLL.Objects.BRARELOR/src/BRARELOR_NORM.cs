using System;
using System.Collections.Generic;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
namespace BELLERIA.BLL.Objects.BRARELOR
{
	///<summary>
	/// Main Class where described all static methods for Пользовательские документы documents "BRARELOR_NORM"
	///<summary>
	/// Соответствие норматива правилу
	///</summary>
	public class BRARELOR_NORM : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Row template of type BRARELOR_NORM, fetched in initRow only for non-template rows that
		/// have a document.
		/// </summary>
		protected IRow rowtemplate;
		#region FieldName

		/// <summary>
		/// Структурное имя поля Sequence типа Integer
		/// </summary>
		public const string F_N_Sequence = "Sequence";

		/// <summary>
		/// Структурное имя поля TheNormaRef типа RowReference
		/// </summary>
		public const string F_N_TheNormaRef = "TheNormaRef";

		/// <summary>
		/// Структурное имя поля TableRef типа RowReference
		/// </summary>
		public const string F_N_TableRef = "TableRef";

		/// <summary>
		/// Структурное имя поля HeaderRef типа RowReference
		/// </summary>
		public const string F_N_HeaderRef = "HeaderRef";

		/// <summary>
		/// Структурное имя поля RowRef типа RowReference
		/// </summary>
		public const string F_N_RowRef = "RowRef";

		/// <summary>
		/// Структурное имя поля IsActive типа Enumerator
		/// </summary>
		public const string F_N_IsActive = "IsActive";

		#endregion

		#region Fields

		private FieldInt Sequence_ = null;

		private FieldRow TheNormaRef_ = null;

		private FieldRow TableRef_ = null;

		private FieldRow HeaderRef_ = null;

		private FieldRow RowRef_ = null;

		private FieldEnum IsActive_ = null;

		/// <summary>
		/// Поле Sequence (Integer, null)  
		/// </summary>
		/// <Summary>
		/// Свойство выдает классы, при помощи которых работают с полем "Sequence"
		/// Объект поля
		/// Класс, позволяющий как задать значение, так и получить его. 
		/// Использует неявное преобразование данных. Поэтому можно присваивать напрямую.
		/// Integer x = ParentRow.Value;
		/// То же самое относится и к установке значения. Причем, если тип отличается, 
		/// то неявное преобразование не сработает, и вернется ошибка. Например, если написать 
		/// ParentRow.Value = 'fgfd'
		/// произойдет ошибка.
		///</summary>
		public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence
		{
			get
			{
				return Sequence_;
			}
		}

		/// <summary>
		/// Числовой
		/// </summary>
		public string Sequence_Summary
		{
			get
			{
				return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
			}
		}



		/// <summary>
		/// Значение поля Sequence (Integer, null).   
		/// </summary>
		/// <Summary>
		/// Свойство, обеспечивающее доступ к значениям поля "Sequence"  
		/// Признак: Помечать ли новые создаваемые строки автоматически инкрементируемым номером.
		/// Этот номер используется для расчета полей с типом "Инкрементатор"
		/// в других объектах, а так же может быть использован в отчетах.
		/// <Summary>
		/// Является ли поле обязательным для заполнения. Если является, поверяет данные на Null.
		/// Если никакого значения в ячейку не введено, то в ячейку вводится Null.
		/// True - объект должен быть заполнен
		/// False - объект может быть не заполнен 
		/// <Summary>
		///  Заголовок поля "Sequence" (Не Null значения: Nullable, null)
		///  Нулевое значение недопустимо для поля "Sequence".
		///</Summary>	
		///</summary>
		public int Sequence
		{
			get
			{
				return Sequence_.Value;
			}
			set
			{
				Sequence_.Value = value;
			}
		}

		/// <summary>
		/// Поле TheNormaRef (RowReference, not null)  
		/// </summary>
		/// <Summary>
		/// Свойство выдает классы, при помощи которых работают с полем "TheNormaRef"
		/// Объект поля
		/// Класс, позволяющий как задать значение, так и получить его. 
		/// Использует неявное преобразование данных. Поэтому можно присваивать напрямую.
		/// IRow x = ParentRow.Value;
		/// То же самое относится и к установке значения. Причем, если тип отличается, 
		/// то неявное преобразование не сработает, и вернется ошибка. Например, если написать 
		/// ParentRow.Value = 'fgfd'
		/// произойдет ошибка.
		///</summary>
		public BELLERIA.BLL.Fields.FieldRow FIELD_TheNormaRef
		{
			get
			{
				return TheNormaRef_;
			}
		}

		/// <summary>
		/// Норматив
		/// </summary>
		public string TheNormaRef_Summary
		{
			get
			{
				return FIELD_TheNormaRef.ViewValue == null ? string.Empty : FIELD_TheNormaRef.ViewValue.ToString();
			}
		}



		/// <summary>
		/// Значение поля TheNormaRef (RowReference, not null).   
		/// </summary>
		/// <Summary>
		/// Свойство, обеспечивающее доступ к значениям поля "TheNormaRef"  
		/// <Summary>
		/// Является ли поле обязательным для заполнения. Если является, поверяет данные на Null.
		/// Если никакого значения в ячейку не введено, то в ячейку вводится Null.
		/// True - объект должен быть заполнен
		/// False - объект может быть не заполнен 
		/// <Summary>
		///  Заголовок поля "TheNormaRef" (Не Null значения: Nullable, null)
		///  Нулевое значение допустимо для поля "TheNormaRef". Другими словами поле может быть не заполнено
		///</Summary>	
		///</summary>
		public BELLERIA.BLL.Document.IRow TheNormaRef
		{
			get
			{
				return TheNormaRef_.Value;
			}
			set
			{
				TheNormaRef_.Value = value;
			}
		}

		/// <summary>
		/// Поле TableRef (RowReference, not null)  
		/// </summary>
		/// <Summary>
		/// Свойство выдает классы, при помощи которых работают с полем "TableRef"
		/// Объект поля
		/// Класс, позволяющий как задать значение, так и получить его. 
		/// Использует неявное преобразование данных. Поэтому можно присваивать напрямую.
		/// IRow x = ParentRow.Value;
		/// То же самое относится и к установке значения. Причем, если тип отличается, 
		/// то неявное преобразование не сработает, и вернется ошибка. Например, если написать 
		/// ParentRow.Value = 'fgfd'
		/// произойдет ошибка.
		///</summary>
		public BELLERIA.BLL.Fields.FieldRow FIELD_TableRef
		{
			get
			{
				return TableRef_;
			}
		}

		/// <summary>
		/// Таблица отчетности
		/// </summary>
		public string TableRef_Summary
		{
			get
			{
				return FIELD_TableRef.ViewValue == null ? string.Empty : FIELD_TableRef.ViewValue.ToString();
			}
		}



		/// <summary>
		/// Значение поля TableRef (RowReference, not null).   
		/// </summary>
		/// <Summary>
		/// Свойство, обеспечивающее доступ к значениям поля "TableRef"  
		/// <Summary>
		/// Является ли поле обязательным для заполнения. Если является, поверяет данные на Null.
		/// Если никакого значения в ячейку не введено, то в ячейку вводится Null.
		/// True - объект должен быть заполнен
		/// False - объект может быть не заполнен 
		/// <Summary>
		///  Заголовок поля "TableRef" (Не Null значения: Nullable, null)
		///  Нулевое значение допустимо для поля "TableRef". Другими словами поле может быть не заполнено
		///</Summary>	
		///</summary>
		public BELLERIA.BLL.Document.IRow TableRef
		{
			get
			{
				return TableRef_.Value;
			}
			set
			{
				TableRef_.Value = value;
			}
		}

		/// <summary>
		/// Поле HeaderRef (RowReference, not null)  
		/// </summary>
		/// <Summary>
		/// Свойство выдает классы, при помощи которых работают с полем "HeaderRef"
		/// Объект поля
		/// Класс, позволяющий как задать значение, так и получить его. 
		/// Использует неявное преобразование данных. Поэтому можно присваивать напрямую.
		/// IRow x = ParentRow.Value;
		/// То же самое относится и к установке значения. Причем, если тип отличается, 
		/// то неявное преобразование не сработает, и вернется ошибка. Например, если написать 
		/// ParentRow.Value = 'fgfd'
		/// произойдет ошибка.
		///</summary>
		public BELLERIA.BLL.Fields.FieldRow FIELD_HeaderRef
		{
			get
			{
				return HeaderRef_;
			}
		}

		/// <summary>
		/// Графа отчетности
		/// </summary>
		public string HeaderRef_Summary
		{
			get
			{
				return FIELD_HeaderRef.ViewValue == null ? string.Empty : FIELD_HeaderRef.ViewValue.ToString();
			}
		}



		/// <summary>
		/// Значение поля HeaderRef (RowReference, not null).   
		/// </summary>
		/// <Summary>
		/// Свойство, обеспечивающее доступ к значениям поля "HeaderRef"  
		/// <Summary>
		/// Является ли поле обязательным для заполнения. Если является, поверяет данные на Null.
		/// Если никакого значения в ячейку не введено, то в ячейку вводится Null.
		/// True - объект должен быть заполнен
		/// False - объект может быть не заполнен 
		/// <Summary>
		///  Заголовок поля "HeaderRef" (Не Null значения: Nullable, null)
		///  Нулевое значение допустимо для поля "HeaderRef". Другими словами поле может быть не заполнено
		///</Summary>	
		///</summary>
		public BELLERIA.BLL.Document.IRow HeaderRef
		{
			get
			{
				return HeaderRef_.Value;
			}
			set
			{
				HeaderRef_.Value = value;
			}
		}

		/// <summary>
		/// Поле RowRef (RowReference, not null)  
		/// </summary>
		/// <Summary>
		/// Свойство выдает классы, при помощи которых работают с полем "RowRef"
		/// Объект поля
		/// Класс, позволяющий как задать значение, так и получить его. 
		/// Использует неявное преобразование данных. Поэтому можно присваивать напрямую.
		/// IRow x = ParentRow.Value;
		/// То же самое относится и к установке значения. Причем, если тип отличается, 
		/// то неявное преобразование не сработает, и вернется ошибка. Например, если написать 
		/// ParentRow.Value = 'fgfd'
		/// произойдет ошибка.
		///</summary>
		public BELLERIA.BLL.Fields.FieldRow FIELD_RowRef
		{
			get
			{
				return RowRef_;
			}
		}

		/// <summary>
		/// Строка отчетности
		/// </summary>
		public string RowRef_Summary
		{
			get
			{
				return FIELD_RowRef.ViewValue == null ? string.Empty : FIELD_RowRef.ViewValue.ToString();
			}
		}



		/// <summary>
		/// Значение поля RowRef (RowReference, not null).   
		/// </summary>
		/// <Summary>
		/// Свойство, обеспечивающее доступ к значениям поля "RowRef"  
		/// <Summary>
		/// Является ли поле обязательным для заполнения. Если является, поверяет данные на Null.
		/// Если никакого значения в ячейку не введено, то в ячейку вводится Null.
		/// True - объект должен быть заполнен
		/// False - объект может быть не заполнен 
		/// <Summary>
		///  Заголовок поля "RowRef" (Не Null значения: Nullable, null)
		///  Нулевое значение допустимо для поля "RowRef". Другими словами поле может быть не заполнено
		///</Summary>	
		///</summary>
		public BELLERIA.BLL.Document.IRow RowRef
		{
			get
			{
				return RowRef_.Value;
			}
			set
			{
				RowRef_.Value = value;
			}
		}

		/// <summary>
		/// Поле IsActive (Enumerator, not null)  
		/// </summary>
		/// <Summary>
		/// Свойство выдает классы, при помощи которых работают с полем "IsActive"
		/// Объект поля
		/// Класс, позволяющий как задать значение, так и получить его. 
		/// Использует неявное преобразование данных. Поэтому можно присваивать напрямую.
		/// enumBoolean x = ParentRow.Value;
		/// То же самое относится и к установке значения. Причем, если тип отличается, 
		/// то неявное преобразование не сработает, и вернется ошибка. Например, если написать 
		/// ParentRow.Value = 'fgfd'
		/// произойдет ошибка.
		///</summary>
		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsActive
		{
			get
			{
				return IsActive_;
			}
		}

		/// <summary>
		/// Перечисление. Для определения состояние Да/Нет
		/// </summary>
		public string IsActive_Summary
		{
			get
			{
				return FIELD_IsActive.ViewValue == null ? string.Empty : FIELD_IsActive.ViewValue.ToString();
			}
		}



		/// <summary>
		/// Значение поля IsActive (Enumerator, not null).   
		/// </summary>
		/// <Summary>
		/// Свойство, обеспечивающее доступ к значениям поля "IsActive"  
		/// <Summary>
		/// Является ли поле обязательным для заполнения. Если является, поверяет данные на Null.
		/// Если никакого значения в ячейку не введено, то в ячейку вводится Null.
		/// True - объект должен быть заполнен
		/// False - объект может быть не заполнен 
		/// <Summary>
		///  Заголовок поля "IsActive" (Не Null значения: Nullable, null)
		///  Нулевое значение допустимо для поля "IsActive". Другими словами поле может быть не заполнено
		///</Summary>	
		///</summary>
		public enumBoolean IsActive
		{
			get
			{
				return (enumBoolean)IsActive_.Value;
			}
			set
			{
				IsActive_.Value = (int)value;
			}
		}

		#endregion

		/// <summary>
		/// Creates a new row with the given ID. The ID is written while onload is set, so the
		/// assignment happens in loading mode rather than as a user edit.
		/// </summary>
		public BRARELOR_NORM(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "BRARELOR_NORM";
			documentTypeName_ = "BRARELOR";
			// The row is marked new before initRow runs, so the fields are created for a new row.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public BRARELOR_NORM(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "BRARELOR_NORM";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public BRARELOR_NORM(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "BRARELOR_NORM";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public BRARELOR_NORM(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "BRARELOR_NORM";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public BRARELOR_NORM(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "BRARELOR_NORM";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public BRARELOR_NORM(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "BRARELOR_NORM";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для создания объекта в базе данных.
		/// <summary>
		/// Менеджер данных
		/// <summary>
		/// Коллекция строк к которой будет принадлежит объект.
		/// <summary>
		/// Объект, представляющий строку базы данных, к которой относится объект. 
		/// Тип объекта описывается в самом объекте
		/// <summary>
		/// Шаблон ли это для создания объекта.
		/// <summary>
		/// Имя завпрашиваемого объекта. Оно используется в фабриках объектов FDDataManager
		/// для определения фабрики, производящей объект. Задается в св-ве TypeName объектов.
		public BRARELOR_NORM(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "BRARELOR_NORM";
			documentTypeName_ = "BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Заполнение объекта значениями по умолчанию
		/// <summary>
		/// Коллекция к которой принадлежит текущая строка.
		/// <summary>
		/// Строка объекта, с которой текущий объект связан через родителя.
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;

			current_caption_ = SystemUtils.StringFromBase64String("0J3QvtGA0LzQsNGC0LjQstC90YvQtSDQv9C+0LrQsNC30LDRgtC10LvQuA==");

			// Template rows and rows without a document get no row template.
			if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("BRARELOR_NORM");

			// ParentRowID is dropped from the field set, so this row keeps no parent-row ID field.
			fieldRemove("ParentRowID");

			// Every field below is created and added while onload is set. It is cleared again at
			// the end of initRow.
			onload = true;

			summary_template_ = "";

			// Sequence starts at 0 and does not allow DB null.
			object[] paramsSequence = { 0 };
			Sequence_ = new FieldInt(F_N_Sequence, paramsSequence);
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;			
			Sequence_.Caption = SystemUtils.StringFromBase64String("4oSW");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);

			// References rows of SELROTRO. The empty Guid is the starting value, meaning
			// no row is chosen yet.
			object[] paramsTheNormaRef = { System.Guid.Empty, (this as IRow).Manager, "SELROTRO", "SELROTRO",
			this};
			TheNormaRef_ = new FieldRow(F_N_TheNormaRef, paramsTheNormaRef);
			TheNormaRef_.CodeName = "RowReference";
			TheNormaRef_.AllowDBNull = false;			
			TheNormaRef_.Caption = SystemUtils.StringFromBase64String("0J3QvtGA0LzQsNGC0LjQsg==");
			TheNormaRef_.ParentRow = this;
			fieldAdd(F_N_TheNormaRef, TheNormaRef_);

			// Points to LORRANIA_REPORT_TABLE rows inside PRIVONEX. Its lookup is narrowed by
			// TableRef_OnFieldFilter.
			object[] paramsTableRef = { System.Guid.Empty, (this as IRow).Manager, "LORRANIA_REPORT_TABLE", "PRIVONEX", this};
			TableRef_ = new FieldRow(F_N_TableRef, paramsTableRef);
			TableRef_.CodeName = "RowReference";
			TableRef_.AllowDBNull = false;			
			TableRef_.Caption = SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
			TableRef_.ParentRow = this;
			fieldAdd(F_N_TableRef, TableRef_);
			// The filter handler is attached after the field is added, so each lookup adds the
			// constraint from the row's current state.
			TableRef_.OnFieldFilter += TableRef_OnFieldFilter;

			// Column reference. Its lookup is narrowed by HeaderRef_OnFieldFilter to the chosen
			// table.
			object[] paramsHeaderRef = { System.Guid.Empty, (this as IRow).Manager, "LORRANIA_REPORT_TABLE_HEADER", "PRIVONEX", this};
			HeaderRef_ = new FieldRow(F_N_HeaderRef, paramsHeaderRef);
			HeaderRef_.CodeName = "RowReference";
			HeaderRef_.AllowDBNull = false;			
			HeaderRef_.Caption = SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQvtGC0YfRkdGC0L3QvtGB0YLQuA==");
			HeaderRef_.ParentRow = this;
			fieldAdd(F_N_HeaderRef, HeaderRef_);
			HeaderRef_.OnFieldFilter += HeaderRef_OnFieldFilter;

			// Report row reference. Its lookup is narrowed by RowRef_OnFieldFilter to the chosen
			// table.
			object[] paramsRowRef = { System.Guid.Empty, (this as IRow).Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this};
			RowRef_ = new FieldRow(F_N_RowRef, paramsRowRef);
			RowRef_.CodeName = "RowReference";
			RowRef_.AllowDBNull = false;			
			RowRef_.Caption = SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
			RowRef_.ParentRow = this;
			fieldAdd(F_N_RowRef, RowRef_);
			RowRef_.OnFieldFilter += RowRef_OnFieldFilter;

			// IsActive starts at -1, before any value from the Boolean enumerator is chosen.
			object[] paramsIsActive = { -1 };
			IsActive_ = new FieldEnum(F_N_IsActive, paramsIsActive);
			// Without a manager the field gets no value table for the Boolean enumerator.
			if (Manager != null) IsActive_.DataTable = (this as IRow).Manager.EnumeratorToDataTable("Boolean", false);
			IsActive_.CodeName = "Boolean";
			IsActive_.AllowDBNull = false;			
			IsActive_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90L4=");
			IsActive_.ParentRow = this;
			fieldAdd(F_N_IsActive, IsActive_);

			if (parent != null && !isTemplate_) { }

			// Only set when the base class defined a ParentTreeRowID field. A missing tree parent
			// is stored as Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
			}

			// The row subscribes to its document only once all of its fields exist.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}

			onload = false;
		}

		/// <summary>
		/// Поле TableRef
		/// </summary>
		private void TableRef_OnFieldFilter(object sender, FieldFilterArgs e)
		{
			// The outer AND group is found by its key, and the last argument lets it be created if
			// it is missing, so repeated lookups reuse one group.
			IFDFilterGroup grFilters = e.GetGroup("e043ba64db544d4a807090da7379b9c6", FDFilterGroup_operand.AND, true);

			IFDFilterGroup grFilter = null;
			// Limits tables to those whose DocumentID is in the list of ReportTemplate values held
			// by the BRARELOR document with this row's DocumentID. Only tables of the chosen
			// template can be picked.
			grFilter = grFilters.AddFilterGroup(FDFilterGroup_operand.AND, 1, String.Empty, @"56dfb076c712419fb71672e895ef2081");
			grFilter.AddFilter(
				left_value: "DocumentID"
				, operand: FDFilter_operand.in_block
				, right_value: null)
				.AddFilterValuesList("BRARELOR", "ReportTemplate", "DocumentID", FDFilter_operand.equal, DocumentID);
		}

		private void HeaderRef_OnFieldFilter(object sender, FieldFilterArgs e)
		{
			// Offers only columns whose parent row is the currently chosen table. The value is
			// read at lookup time, so a changed table changes the list.
			IFDFilterGroup grFilters = e.GetGroup("e58b83393d1849b995e38f03c24499ca", FDFilterGroup_operand.AND, true);

			IFDFilterGroup grFilter = null;
			grFilter = grFilters.AddFilterGroup(FDFilterGroup_operand.AND, 1, String.Empty, @"7539e823f85640d0aa1f5b0a9e67e656");
			// With no table chosen, the filter compares against TableRef's empty reference.
			grFilter
				.AddFilter(left_value: "Row_ParentRowID", operand: FDFilter_operand.equal, FIELD_TableRef.RowID);
		}

		private void RowRef_OnFieldFilter(object sender, FieldFilterArgs e)
		{
			// Same rule as for columns: only report rows belonging to the chosen table are
			// offered.
			IFDFilterGroup grFilters = e.GetGroup("62cfaa2f1d1c417a9c1cbd6e94d3f83f", FDFilterGroup_operand.AND, true);

			IFDFilterGroup grFilter = null;
			grFilter = grFilters.AddFilterGroup(FDFilterGroup_operand.AND, 1, String.Empty, @"39a48cfdae634d5f8c8c73545f3d9ebd");
			grFilter
				.AddFilter(left_value: "Row_ParentRowID", operand: FDFilter_operand.equal, FIELD_TableRef.RowID);
		}

		/// <summary>
		/// Сохранение строки в базе данных (в транзакции) и разрешение сохранения зависимых объектов
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;

			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);

			return result;
		}

		public override bool Save()
		{
			bool result = true;

			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}

			// The overload without arguments passes false to the after-save hook.
			AfterSave_ManualCode(false);

			return result;
		}

		/// <summary>
		/// This row has no child collections, so every key, including null or blank, yields null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (String.IsNullOrWhiteSpace(Key)) return null;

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
				// A template row is summarised by its type name alone.
				if (isTemplate_)
					return TypeName;

				///Сначала подставляется шаблон summary. Если он присутствует, то проверяется его выполнение.
				///Если шаблона нет, то summary формируется из всех тех полей, которые заполнены.
				///Если нет ни шаблона, ни заполненных полей, то проверяется наличие поля 'Наименование'.
				///Если оно заполнено - выводится значение, если нет - значение поля Sequence.
				string res = string.Empty;

				// A non-blank summary template wins. If it evaluates to blank, the summary falls
				// back to the filled fields.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					res = this.CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(res))
					{
						return res;
					}
				}

					// Each non-empty field adds its display text and a trailing space, in
					// declaration order. For example, Sequence 3 and IsActive filled give "3
					// <IsActive text> ".
					res = string.Empty
				+ (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + @" ")
				       	+ (FIELD_TheNormaRef.IsEmpty ? string.Empty : TheNormaRef_Summary + @" ")
				       	+ (FIELD_TableRef.IsEmpty ? string.Empty : TableRef_Summary + @" ")
				       	+ (FIELD_HeaderRef.IsEmpty ? string.Empty : HeaderRef_Summary + @" ")
				       	+ (FIELD_RowRef.IsEmpty ? string.Empty : RowRef_Summary + @" ")
				       	+ (FIELD_IsActive.IsEmpty ? string.Empty : IsActive_Summary + @" ")
				       	+ string.Empty;
				

				// Reached only when neither the template nor any field produced text.
				if (string.IsNullOrWhiteSpace(res))
				{
					if (FieldKeys.Count > 0)
					{
						// A Name field is used if present and non-null. Otherwise the Sequence
						// text is used.
						BELLERIA.BLL.Document.IField field = FieldByName("Name");/// пытаемся взять наименование объекта. Если поле Наименование объекта присутствует в объекте, то
						/// берем само Наименование, если нет - подставляем значение поля Sequence
						if (field != null && field.FieldValue != null)
						{
							res = field.FieldValue.ToString();
						}
						else
						{
							// The Sequence text is kept whole when it is under 512 characters.
							// Otherwise only its first 511 are kept, so a text of 600 characters
							// becomes 511.
							if (null != Sequence_Summary)
								if (Sequence_Summary.Length < 512)
									res = Sequence_Summary;
								else
									res = Sequence_Summary.Substring(0, 511);
						}
					}
				}
				
				res = GetSummary_ManualCode(res);
				return res;
			}
		}

		/// <summary>
		/// Просмотр наличия нескольких языков в строковых полях
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get { return false; }
		}

		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}


		public override IRow Copy()
		{
			IRow row_ = null;
			// The copy is built with the same manager, document, collection, parents and type
			// name, as a non-template row.
			row_ = new BRARELOR_NORM(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);

			((BRARELOR_NORM)row_).isCopy_ = true;

			((IRow)this).CopyTo(row_);

			return row_;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// Rebinds the typed field references to the entries in fieldcollection. Every field added
		/// in initRow must appear here, or its property keeps pointing at the old field object.
		/// </summary>
		protected override void loadFieldsBack()
		{
			this.Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
			this.TheNormaRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_TheNormaRef];
			this.TableRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_TableRef];
			this.HeaderRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_HeaderRef];
			this.RowRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_RowRef];
			this.IsActive_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsActive];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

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

	}
}
