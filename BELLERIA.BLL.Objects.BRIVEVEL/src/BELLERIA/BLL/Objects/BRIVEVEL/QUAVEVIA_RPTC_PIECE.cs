using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text;
using System.Data;
using System.Data.Common;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.BRIVEVEL;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
	/// <summary>
	/// QUAVEVIA_RPTC_PIECE Объект
	///Представление данных из МЭИ
	/// </summary>
	public class QUAVEVIA_RPTC_PIECE : Row, IRow, IRowEvents
	{
		protected IRow rowtemplate;		

		#region Имена полей объекта
		/// <summary>
		/// Код поля "PieceRef" (Документ МЭИ. Представление данных из МЭИ)
		/// </summary>
		public const string F_N_PieceRef = "PieceRef";
		/// <summary>
		/// Код поля "Code" (Код документа МЭИ. Представление данных из МЭИ)
		/// </summary>
		public const string F_N_Code = "Code";
		#endregion

		#region Ключи коллекций строк - табличных частей
		public const string QUAVEVIA_RPTC_TABLEKey = "QUAVEVIA_RPTC_TABLE";
		#endregion

		#region Поля объекта
		private FieldRow PieceRef_ = null;
		/// <summary>
		/// Поле "PieceRef" (Документ МЭИ. Представление данных из МЭИ)
		/// </summary>
		public BELLERIA.BLL.Fields.FieldRow FIELD_PieceRef
		{
			get { return PieceRef_; }
		}
		/// <summary>
		/// Отображаемое значение поля "Документ МЭИ" (Документ МЭИ. Представление данных из МЭИ)
		/// </summary>
		public string PieceRef_Summary
		{
			// Falls back to an empty string when the field has no display value, so callers
			// concatenating summaries never see null.
			get { return FIELD_PieceRef.ViewValue == null ? string.Empty : FIELD_PieceRef.ViewValue.ToString(); }
		}
		/// <summary>
		/// Значение поля "PieceRef" (Документ МЭИ. Представление данных из МЭИ)
		/// </summary>
		public IRow PieceRef
		{
			get { return PieceRef_.Value; }
			set { PieceRef_.Value = value; }
		}

		private FieldString Code_ = null;
		/// <summary>
		/// Поле "Code" (Код документа МЭИ. Представление данных из МЭИ)
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_Code
		{
			get { return Code_; }
		}
		/// <summary>
		/// Отображаемое значение поля "Код" (Код документа МЭИ. Представление данных из МЭИ)
		/// </summary>
		public string Code_Summary
		{
			get { return FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString(); }
		}
		/// <summary>
		/// Значение поля "Code" (Код документа МЭИ. Представление данных из МЭИ)
		/// </summary>
		public string Code
		{
			// Reads the stored value as is; truncation only happens on assignment through this
			// setter, not when the field is set directly.
			get { return Code_.Value; }
			set {
				// Null, empty and whitespace-only values are stored unchanged, so Code can hold
				// null or blanks; only non-blank text is length-checked.
				if (string.IsNullOrWhiteSpace(value))
				{
					Code_.Value = value;
				}
				else
					Code_.Value = value.Length>250? value.Substring(0, 250):value;
			}
		}
		#endregion
        
		#region Коллекции табличных частей
		private QUAVEVIA_RPTC_TABLECollection QUAVEVIA_RPTC_TABLECollection_ = null;
		public QUAVEVIA_RPTC_TABLECollection QUAVEVIA_RPTC_TABLECollection
		{
			get { return QUAVEVIA_RPTC_TABLECollection_; }
		}
		/// <summary>
		/// The caption is stored Base64-encoded and decoded when the row is created.
		/// </summary>
		public string QUAVEVIA_RPTC_TABLECaption = SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtCw");
		#endregion

		#region Конструкторы

		/// <summary>
		/// Создает новую строку QUAVEVIA_RPTC_PIECE.
		/// </summary>
		/// <param name="parent">Родительская коллекция строк</param>
		/// <param name="parentRow">Владелец строки</param>
		public QUAVEVIA_RPTC_PIECE(IRowCollection parent, IRow parentRow, System.Guid IDnew)
			: base(parent, parentRow)
		{
			// Each constructor runs the same sequence: the hook before, the fixed type and
			// document names, initRow, then the hook after. initRow must follow the name
			// assignments because the template lookup and subscriptions rely on them.
			BeforeConstructor_ManualCode();
				typeName_ = "QUAVEVIA_RPTC_PIECE";
				documentTypeName_ = "BRIVEVEL";
				// Only this constructor marks the row as new and assigns the given identifier; the
				// others leave IsNew and ID to the base class or to loading.
				isNew = true;
				initRow(parent, parentRow);
				// The onload flag brackets the ID assignment so it is treated as loading rather
				// than as a user edit.
				onload = true;
				this.FieldByName("ID").FieldValue = IDnew;
				onload = false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Создает новую строку QUAVEVIA_RPTC_PIECE.
		/// </summary>
		/// <param name="parent">Родительская коллекция строк</param>
		/// <param name="parentRow">Владелец строки</param>
		public QUAVEVIA_RPTC_PIECE(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
				typeName_ = "QUAVEVIA_RPTC_PIECE";
				documentTypeName_ = "BRIVEVEL";
				initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создает новую строку QUAVEVIA_RPTC_PIECE.
		/// </summary>
		/// <param name="parent">Родительская коллекция строк</param>
		/// <param name="parentRow">Владелец строки</param>
		/// <param name="parentTreeRow">Владелец строки - элемент дерева</param>
		public QUAVEVIA_RPTC_PIECE(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
				typeName_ = "QUAVEVIA_RPTC_PIECE";
				documentTypeName_ = "BRIVEVEL";
				initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создает новую строку QUAVEVIA_RPTC_PIECE.
		/// </summary>
		/// <param name="document">Объект "Документ", которому принадлежит строка</param>
		/// <param name="parent">Родительская коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка-элемент дерева</param>
		/// <param name="template">Признак создания строки-шаблона</param>
		public QUAVEVIA_RPTC_PIECE(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
				typeName_ = "QUAVEVIA_RPTC_PIECE";
				documentTypeName_ = "BRIVEVEL";
				initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создает новую строку QUAVEVIA_RPTC_PIECE.
		/// </summary>
		/// <param name="document">Объект "Документ", которому принадлежит строка</param>
		/// <param name="parent">Родительская коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="template">Признак создания строки-шаблона</param>
		public QUAVEVIA_RPTC_PIECE(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
				typeName_ = "QUAVEVIA_RPTC_PIECE";
				documentTypeName_ = "BRIVEVEL";
				initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создает новую строку QUAVEVIA_RPTC_PIECE.
		/// </summary>
		/// <param name="manager">Менеджер документов</param>
		/// <param name="document">Объект "Документ", которому принадлежит строка</param>
		/// <param name="parent">Родительская коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская строка-элемент дерева</param>
		/// <param name="template">Признак создания строки-шаблона</param>
		/// <param name="typeName">Имя типа</param>
		public QUAVEVIA_RPTC_PIECE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
				typeName_ = "QUAVEVIA_RPTC_PIECE";
				documentTypeName_ = "BRIVEVEL";
				initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создает новую строку QUAVEVIA_RPTC_PIECE.
		/// </summary>
		/// <param name="manager">Менеджер документов</param>
		/// <param name="document">Объект "Документ", которому принадлежит строка</param>
		/// <param name="parent">Родительская коллекция строк</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="template">Признак создания строки-шаблона</param>
		/// <param name="typeName">Имя типа</param>
		public QUAVEVIA_RPTC_PIECE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
				typeName_ = "QUAVEVIA_RPTC_PIECE";
				documentTypeName_ = "BRIVEVEL";
				initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		#endregion

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			
			current_caption_ = SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7INC+0YLRh9GR0YLQsA==");
			// Template rows and rows without a document get no template reference, so rowtemplate
			// may stay null.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("QUAVEVIA_RPTC_PIECE");
			// Field creation happens inside onload, so initial values set here count as loading,
			// not as changes; onload is cleared at the end of initRow.
			onload = true;
			summary_template_ = "";
			
			#region Создание полей объекта
			// The reference targets RALDEVIK_PIECE rows of PRIVONEX documents and starts
			// at Guid.Empty, which means no section is chosen.
			PieceRef_ = new FieldRow(F_N_PieceRef, System.Guid.Empty, Manager, "RALDEVIK_PIECE", "PRIVONEX", this);
			PieceRef_.CodeName = "RowReference";PieceRef_.AllowDBNull = true;
			PieceRef_.Caption = SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7");
			PieceRef_.ParentRow = this;
			fieldAdd(F_N_PieceRef, PieceRef_);
			// Wiring the filter means the section picker only offers choices that
			// PieceRef_OnFieldFilter allows.
			PieceRef_.OnFieldFilter += PieceRef_OnFieldFilter;
			Code_ = new FieldString(F_N_Code, string.Empty);
			Code_.MaxLength = 250;Code_.CodeName = "String";Code_.AllowDBNull = true;
			Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
			// Template rows and rows with no parent collection get no nested table, so
			// QUAVEVIA_RPTC_TABLECollection can be null and PieceByKey returns null for them.
			if (parent != null && !isTemplate_)
			{
				QUAVEVIA_RPTC_TABLECollection_ = new QUAVEVIA_RPTC_TABLECollection(QUAVEVIA_RPTC_TABLEKey, (Document)parent.Document, this);
				PieceCollectionAdd(QUAVEVIA_RPTC_TABLEKey, QUAVEVIA_RPTC_TABLECollection_);
			}
			#endregion
			
			#region Установка идентификаторов владельцев строки - элемента дерева
			// The field is optional and only set when it exists; a row with no tree parent gets
			// Guid.Empty.
			if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue =
						ParentTreeRow == null ?
							System.Guid.Empty : ParentTreeRow.ID;
			}
			#endregion
			
			#region Подписка на события
			// Subscription happens only when the document implements IObjectSubscriber; other
			// documents get no row-level events from here.
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				(Document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_Row(this);
			}
			#endregion

			onload = false;
		}

        #region ------------- Фильтрация полей записей в справочниках -------------
        /// <summary>
        /// Narrows the section picker for PieceRef. The cast assumes the parent row is
        /// QUAVEVIA_RPTCHECK; any other parent throws InvalidCastException.
        /// </summary>
        void PieceRef_OnFieldFilter(object sender, FieldFilterArgs e)
		{
			// The OR group is fetched by a fixed key, and true presumably creates it when absent,
			// so repeated calls reuse the same group.
			IFDFilterGroup ordGroup = e.GetGroup("07c0e5b7e13f4cb0a02be71389d538de", FDFilterGroup_operand.OR, true);

			#region Настройка фильтров
			IFDFilterGroup group = null;
			group = ordGroup.AddFilterGroup(FDFilterGroup_operand.OR, 1, string.Empty, "6607e778eddc47a8b4fba17dc8182a3d");
			// Adds a RowID IN condition whose value list comes from the PieceRef values of
			// QUAVEVIA_RPTC_PIECE rows sharing this row's parent.
			group.AddFilter("RowID", FDFilter_operand.in_block, 
			null).AddFilterValuesList("QUAVEVIA_RPTC_PIECE", F_N_PieceRef,
			"ParentRowID", FDFilter_operand.equal, ((QUAVEVIA_RPTCHECK)this.ParentRow).ID);
			var ReportRef = ((QUAVEVIA_RPTCHECK)this.ParentRow).FIELD_ReportRef.DocumentID;
			// Within the group, sections are limited to the report document chosen in the parent's
			// ReportRef field, so only that report's sections are offered.
			group.AddFilter("DocumentID", FDFilter_operand.equal, ReportRef);	
			#endregion
		}
        #endregion

		#region Методы
		#region Типовые методы
		/// <summary>
		/// Записать объект в БД.
		/// </summary>
		/// <param name="recursive">Записать одновременно со связанными объектами</param>
		/// <returns>Успешность операции</returns>
		public override bool Save(bool recursive)
		{
			bool b = true;
			BeforeSave_ManualCode();
			// Template rows are never written; Save then returns true without touching the
			// database, and both hooks still run.
			if (!isTemplate_)
			{
				b = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return b;
		}

		/// <summary>
		/// Записать объект в БД.
		/// </summary>
		/// <returns>Успешность операции</returns>
		public override bool Save()
		{
			bool b = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				b = base.Save();
			}
			// The parameterless overload passes false to the after hook, matching a non-recursive
			// save.
			AfterSave_ManualCode(false);
			return b;
		}

        /// <summary>
        /// Получить коллекцию-приемник вложенной коллекции для текущей строки
        /// </summary>
        /// <param name="Key">Ключ приемника</param>
        /// <returns>Коллекция-приемник или <b>null</b> если ключ не найден</returns>
        public override IRowCollection PieceByKey(string Key)
        {
            // Templates own no nested tables, and blank or unknown keys also return null.
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
                case QUAVEVIA_RPTC_TABLEKey:
                    return QUAVEVIA_RPTC_TABLECollection_;
            }
            return null;
        }

		/// <summary>
		/// Отображаемое в журналах значение
		/// </summary>
		string IRow.Summary
        {
            get { return Summary; }
        }

		/// <summary>
		/// Отображаемое в журналах значение
		/// </summary>
		public override string Summary
		{
			get
			{
				// A template row's summary is only its type name.
				if (isTemplate_)
					return TypeName;
				string result = string.Empty;
				// A non-empty summary template takes priority; if it yields blank text, the
				// field-based summary is used instead.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
						return result;
				}

                // Builds the summary from the section's display value plus a trailing space, or
                // empty when no section is set.
                result = string.Empty +
				(FIELD_PieceRef.IsEmpty
                ? string.Empty
                : PieceRef_Summary + " ") + // Документ МЭИ:
                string.Empty;

                if (string.IsNullOrWhiteSpace(result))
                {
					// The fallback runs only when the row has fields: a Name field if present,
					// otherwise the section text cut to 511 characters when it reaches 512 or
					// more.
					if (FieldKeys.Count > 0)
					{
						IField def = FieldByName("Name");
						if (def != null && def.FieldValue != null)
							result = def.FieldValue.ToString();
						else
							if (this.PieceRef_Summary != null)
								result = this.PieceRef_Summary.Length < 512 ? this.PieceRef_Summary : this.PieceRef_Summary.Substring(0, 511);
					}
				}

                result = GetSummary_ManualCode(result);
                return result;
			}
		}

		/// <summary>
		/// Создает копию строки.
		/// </summary>
		public override IRow Copy()
		{
			// The copy keeps the same manager, document, parent collection and owners, is never a
			// template, and is flagged isCopy_ before the fields are copied.
			IRow r = new QUAVEVIA_RPTC_PIECE(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, TypeName) { isCopy_ = true };
			CopyTo(r);
			return r;
		}

		/// <summary>
		/// Копирует значения полей только своего объекта в другой.
		/// </summary>
		/// <param name="row">Объект, в который копируются поля</param>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Rebinds the typed field references to the field collection entries, keyed by field name,
		/// so they point at the current field objects.
		/// </summary>
		protected override void loadFieldsBack()
		{
			PieceRef_ = (FieldRow)fieldcollection[F_N_PieceRef];
			Code_ = (FieldString)fieldcollection[F_N_Code];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// Restores the typed nested-table reference from the piece collection keyed by
			// QUAVEVIA_RPTC_TABLEKey.
			QUAVEVIA_RPTC_TABLECollection_ = (QUAVEVIA_RPTC_TABLECollection)PieceCollection_[QUAVEVIA_RPTC_TABLEKey];
			
			base.loadCollectionBack();
		}

		
		#region Многоязыковые свойства
		public override bool IsHaveMultilanguageData { get { return false; } }
		#endregion

		
		
		public override bool IsLoggable { get { return false; } }

		/// <summary>
		/// Скопировать в строку-копию ссылки на объекты коллекций
		/// </summary>
		/// <param name="row_in">Строка-копия</param>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE).QUAVEVIA_RPTC_TABLECollection_ = QUAVEVIA_RPTC_TABLECollection_;
			// The copy shares the same nested-table collection object, not a duplicate, so changes
			// to the table through either row affect both.
			base.setCollectionInCopy(row_in);
		} 

		
		#endregion


		#region Методы, определяемые пользователем

		/// <summary>
		/// Метод вызывается до обработки конструктора BeforeConstructor_ManualCode()
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Метод вызывается после обработки конструктора AfterConstructor_ManualCode()
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Метод вызывается после получения строковой интерпретации строки
		/// </summary>
		/// <param name="result">Результат выполнения метода Summary</param>
		/// <returns>Корректировка результата выполнения Summary и возвращение результата</returns>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		/// <summary>
		/// Метод вызывается до записи строки в БД
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}
		/// <summary>
		/// Метод вызывается после записи строки в БД
		/// </summary>
		/// <param name="result">Результат выполнения метода Save. True - успешно, false - неуспешно</param>
		protected void AfterSave_ManualCode(bool result)
		{
		}

	#endregion
		#endregion

	}
	
	#region Константы

	/// <summary> 
	/// Константы строки <see cref="QUAVEVIA_RPTC_PIECE"/> объекта <see cref="BRIVEVEL"/>.
	/// <para>Представление данных из МЭИ</para>
	/// </summary>
	public static class QUAVEVIA_RPTC_PIECE_Constants
	{
		/// <summary>
		/// Наименование типа строки объекта "Представление данных из МЭИ"
		/// </summary>
		public const string QUAVEVIA_RPTC_PIECE_TypeName = "QUAVEVIA_RPTC_PIECE";

		/// <summary>
		/// Имя поля объекта
		/// <para>Documentation string: Документ МЭИ</para>
		/// Имя: <b>PieceRef</b>, 
		/// Тип: <b>FieldRow</b>
		/// </summary>
		public const string PieceRef = "PieceRef";

		/// <summary>
		/// Имя параметра для фильтра 
		/// <para>Documentation string: Документ МЭИ</para>
		/// Имя параметра: <b>PieceRef_ID</b>, 
		/// Имя поля: <b>ID</b>,
		/// Тип поля: <b>Guid</b>
		/// </summary>
		public const string PieceRef_Filter = "PieceRef_ID";

		/// <summary>
		/// Имя поля объекта
		/// <para>Documentation string: Код документа МЭИ</para>
		/// Имя: <b>Code</b>, 
		/// Тип: <b>FieldString</b>
		/// </summary>
		public const string Code = "Code";

		/// <summary>
		/// Имя параметра для фильтра 
		/// <para>Documentation string: Код документа МЭИ</para>
		/// Имя параметра: <b>Code</b>, 
		/// Тип данных: <b>string</b>
		/// </summary>
		public const string Code_Filter = "Code";

		/// <summary>
		/// Русское наименование типа объекта "Представление данных из МЭИ" во множественном числе, например "Задачи", "Книги".
		/// </summary>
		public static string QUAVEVIA_RPTC_PIECE_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.BRIVEVEL.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}
		/// <summary>
		/// Получить описание колонок по умолчанию в "Журнал ваши настройки" для объекта "Представление данных из МЭИ".
		/// </summary>
		/// <param name="culture">Культура дополнительных строковых свойств колонок</param>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn param = null;
			System.Collections.Generic.List<IFDJournalParameterColumn> lst = RowViewHelper.DefaultSystemRowViewColumns(culture,false, false);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.BRIVEVEL.Resources.QUAVEVIA_RPTC_PIECE.ResourceManager;
			param = new FDJournalParameterColumn(PieceRef,
				rm.GetString(PieceRef, culture),
				ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			// These attributes tell the journal column which document type and row type the
			// reference points to.
			param.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			param.CustomAttributeSet("RowTypeName", "RALDEVIK_PIECE");
			lst.Add(param);
			param = new FDJournalParameterColumn("Code",
				rm.GetString("Code", culture),
				ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			lst.Add(param);

			#region Завершение (подчистка заранее объявленных переменных)
			// Clearing the locals does not affect the returned list.
			param = null;
			rm = null;
			#endregion

			return lst;
		}
	}
	#endregion
}
