namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	using System;
	using System.Data;
	using BELLERIA.BLL.Fields;
	using BELLERIA.BLL.Document.Events;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Common;
	using BELLERIA.Common;
	using BELLERIA.BLL.Common.Utils;

	/// <summary>
	/// Документ "CONSTRAINTFIELD" (Поле ограничения)
	/// </summary>
	public class CONSTRAINTFIELD : Row
		, IRow, IRowEvents
	{
		/// <summary>
		/// для доступа к методам Get..Field из шаблонной строки
		/// </summary>
		protected IRow rowtemplate = null;
		/// <summary>
		/// хранит имена полей документа.
		/// Эти константы используются при обращении по имени к коллекции полей строки.
		/// </summary>
		public const string F_N_TheField = "TheField";
		public const string F_N_TheCondition = "TheCondition";

		/// <summary>
		/// хранит коллекцию полей строки документа.
		/// Вы можете использовать эти внутренние переменные просто для получения объекта поля.
		/// </summary>
		private FieldRow TheField_ = null;
		/// <summary>
		/// <return>Возвращает собственный объект-поле "Поле", тип поля "RowReference"</return>
		/// </summary>
		public FieldRow FIELD_TheField
		{
			get { return TheField_; }
		}
		/// <summary>
		/// Хранит представление поля "TheField" для отображения в коллекциях документа
		/// </summary>
		public string TheField_Summary
		{
			get { return TheField_.ViewValue == null ? string.Empty : TheField_.ViewValue.ToString(); }
		}

		/// <summary>
		/// Возвращает или задает значение типа "IRow": Поле
		/// </summary>
		public IRow TheField
		{
			get { return (IRow)TheField_.Value; }
			set { TheField_.Value = value; }
		}
		private FieldEnum TheCondition_ = null;
		/// <summary>
		/// <return>Возвращает собственный объект-поле "Условие", тип поля "Enumeration"</return>
		/// </summary>
		public FieldEnum FIELD_TheCondition
		{
			get { return TheCondition_; }
		}
		/// <summary>
		/// Хранит представление поля "TheCondition" для отображения в коллекциях документа
		/// </summary>
		public string TheCondition_Summary
		{
			get { return TheCondition_.ViewValue == null ? string.Empty : TheCondition_.ViewValue.ToString(); }
		}

		/// <summary>
		/// Возвращает или задает значение типа "enumFieldConstrainTtype": Условие
		/// <return>Константный список строк для строкового перечислимого типа index-строка</return>
		/// </summary>
		public enumFieldConstrainTtype TheCondition
		{
			get { return (enumFieldConstrainTtype)TheCondition_.Value; }
			set { TheCondition_.Value = (int)value; }
		}


		/// <summary>
		/// Конструктор для создания новой строки.
		/// </summary>
		public CONSTRAINTFIELD(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "CONSTRAINTFIELD";
			documentTypeName_ = "OBJECTTYPE";

			isNew = true;
			initRow(parent, parentRow);
			// While onload is set, assigning the ID does not notify other parties about a row that
			// is still being built.
			onload = true; //чтобы не отправить уведомление третьим лицам: у нас все еще создается новая строка
			// A new row gets its identifier only in this constructor; the unbound constructors
			// keep whatever ID the base row sets.
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создает новую несвязанную строку
		/// </summary>
		public CONSTRAINTFIELD(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "CONSTRAINTFIELD";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}


		#region MANUAL CONSTRUCTORS
		public CONSTRAINTFIELD(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "CONSTRAINTFIELD";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		public CONSTRAINTFIELD(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "CONSTRAINTFIELD";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		public CONSTRAINTFIELD(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "CONSTRAINTFIELD";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);


			AfterConstructor_ManualCode();
		}

		public CONSTRAINTFIELD(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "CONSTRAINTFIELD";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);


			AfterConstructor_ManualCode();

		}

		public CONSTRAINTFIELD(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "CONSTRAINTFIELD";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);


			AfterConstructor_ManualCode();

		}

		#endregion

		/// <summary>
		/// Выполняется при создании объекта-строки документа для инициализации полей и другого
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;

			// The caption is kept encoded and decoded when the row is set up; the collection
			// caption uses the same string.
			current_caption_ = SystemUtils.StringFromBase64String("0J/QvtC70Y8g0L7Qs9GA0LDQvdC40YfQtdC90LjRjw==");

			// Template rows and rows without a document get no template reference, so rowtemplate
			// stays null for them.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("CONSTRAINTFIELD");

			// This stays set through all field setup, so the default values assigned below raise
			// no change notifications. It is cleared at the end of the method.
			onload = true;

			summary_template_ = "";

			TheField_ = new FieldRow(F_N_TheField, Guid.Empty, this.Manager, "FIELD", "OBJECTTYPE", this);
			// This base filter keeps the reference to FIELD rows of the same document as this row.
			// The handler added below narrows the choice further.
			TheField_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, this.DocumentID);
			TheField_.CodeName = "RowReference";
			TheField_.AllowDBNull = false;
			TheField_.Caption = SystemUtils.StringFromBase64String("0J/QvtC70LU=");
			TheField_.ParentRow = this;
			fieldAdd(F_N_TheField, TheField_);
			// The filter handler is attached after fieldAdd, so the field is already registered on
			// the row by the time a filter request can reach the handler.
			TheField_.OnFieldFilter += new FieldFilterEvent(TheField_OnFieldFilter);

			TheCondition_ = new FieldEnum(F_N_TheCondition, -1);
			if (Manager != null)
				TheCondition_.DataTable = this.Manager.EnumeratorToDataTable("FieldConstrainTtype", false);
			TheCondition_.CodeName = "FieldConstrainTtype";
			TheCondition_.AllowDBNull = false;
			TheCondition_.Caption = SystemUtils.StringFromBase64String("0KPRgdC70L7QstC40LU=");
			TheCondition_.ParentRow = this;
			fieldAdd(F_N_TheCondition, TheCondition_);
			// Every row starts with condition index 0, and AllowDBNull is false, so the condition
			// never stays unset.
			TheCondition_.AssignValue(0);

			if ((parent != null) && (!isTemplate_))
			{
			}

			if (FieldByName("ParentTreeRowID") != null)
			{
				// A row with no tree parent stores Guid.Empty rather than null, so the column
				// always holds a Guid.
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
			}

			// This subscribes only when the document implements IObjectSubscriber. Other documents
			// get no row subscription.
			if ((Document is IObjectSubscriber))
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}

			onload = false;
		}

		#region CALCULATIONS

		/// <summary>
		/// Limits the selectable fields to those whose parent row is this row's grandparent. It
		/// also drops any field already picked in TheField by a sibling CONSTRAINTFIELD row under
		/// the same parent, so one field can appear in a constraint only once. The row needs both a
		/// parent and a grandparent; GetParentRow() is called on each.
		/// </summary>
		private void TheField_OnFieldFilter(object sender, FieldFilterArgs e)
		{
            // Passing true gets the existing group with this key, so repeated filter requests
            // reuse one root group.
            IFDFilterGroup oRowFilterGroup = e.GetGroup("6ccfb414bf92468fad1cd4a2b360e6bd", FDFilterGroup_operand.AND, true);

			var oGetRuleFilterGroup_1 = oRowFilterGroup.AddFilterGroup(FDFilterGroup_operand.AND, 1, "", "aeed9d8d7f73432b8f3d86abc0545141");

			oGetRuleFilterGroup_1.AddFilter("Row_ParentRowID", FDFilter_operand.equal, this.ParentRow.ParentRow.ID);

			// A NOT filter with a value list taken from sibling rows. For example, if siblings
			// already hold fields A and B, only fields other than A and B can be chosen.
			oGetRuleFilterGroup_1.AddFilter("RowID", FDFilter_operand.not_equal, null)
				.AddFilterValuesList("CONSTRAINTFIELD", F_N_TheField, "ParentRowID", FDFilter_operand.equal, this.ParentRowID);

		}

		#endregion

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);


		}
		/// <summary>
		/// Сохраняет строку (и всю ветку строк для раздела) (если нет исключения на сохранение в if (!isTemplate_))
		/// </summary>
		/// <remarks>
		/// Возвращает признак сохранения строки (если истина, то сохранение успешно произведено)
		/// </remarks>
		public override bool Save(bool recursive)
		{
			// A template row is never written. Save still runs both manual hooks and returns true.
			bool resultrowsaving = true;

			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				// The recursive flag goes to the base save, which saves the whole branch of rows
				// for a section.
				resultrowsaving = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);

			return resultrowsaving;
		}

		/// <summary>
		/// Сохраняет строку (если нет исключения на сохранение в if (!isTemplate_))
		/// </summary>
		/// <remarks>
		/// Возвращает признак сохранения строки (если истина, то сохранение успешно произведено)
		/// </remarks>
		public override bool Save()
		{
			bool resultrowsaving = true;

			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				resultrowsaving = base.Save();
			}


			// The non-recursive overload always passes false to the after-save hook.
			AfterSave_ManualCode(false);

			return resultrowsaving;
		}

		/// <returns>
		/// Возвращает результат - коллекцию строк
		/// </returns>
		public override IRowCollection PieceByKey(string Key)
		{
			// A CONSTRAINTFIELD row has no child collections, so every key, including a valid one,
			// returns null.
			if (isTemplate_)
				return null;

			if (String.IsNullOrWhiteSpace(Key))
				return null;

			switch (Key)
			{
				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Обертка для интерфейса IRow
		/// </summary>
		string IRow.Summary
		{
			get
			{
				return this.Summary;
			}
		}

		/// <summary>
		/// Формирует и возвращает значение для основного представления строки объекта, которое выводится в поле типа RowReference для перехода к объекту.
		/// </summary>
		/// <return>
		/// Возвращает текстовое значение
		/// </return>
		/// <remarks>
		/// Если формируемое значение по каким либо причинам окажется пустой строкой, в связанном поле будет выводиться значение по умолчанию.
		/// Также для базовой строки документа существует возможность расчета значения представления (в скрипте).
		/// </remarks>
		public override string Summary
		{
			get
			{
				// Template rows show their type name instead of field values.
				if (isTemplate_)
					return TypeName;

				string result = string.Empty;

				if (!String.IsNullOrWhiteSpace(summary_template_))
				{
					// A non-blank summary template takes priority. If it produces only whitespace,
					// the summary is built from the fields below.
					result = CalculatedSummary(summary_template_);
					if (!String.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// Each non-empty part adds a trailing space. For example, a field "Code" with
				// condition "Equal" gives "Code Equal ".
				result = string.Empty
					+ (FIELD_TheField.IsEmpty ? string.Empty : TheField_Summary + " ")
					+ (FIELD_TheCondition.IsEmpty ? string.Empty : TheCondition_Summary + " ")
					+ string.Empty;

				if (String.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{//нет значения представления, расчитываем по умолчанию - берём первое поле
						// This row type defines no "Name" field. The fallback therefore reaches
						// the TheField summary unless a base field with that name exists.
						IField fd = FieldByName("Name");
						if (fd != null && fd.FieldValue != null)
						{
							result = fd.FieldValue.ToString();
						}
						else
						{
                            // Long text is cut to its first 511 characters. A 600-character
                            // summary becomes 511 characters; a 511-character summary is returned
                            // unchanged.
                            if (TheField_Summary != null)
                                if (TheField_Summary.Length < 512)
                                    result = TheField_Summary;
                                else
                                    result = TheField_Summary.Substring(0, 511);

						}
					}
				}

				result = GetSummary_ManualCode(result);

				return result;
			}
		}

		/// <summary>
		/// Копирует строку
		/// </summary>
		/// <returns>
		/// Новая строка
		/// </returns>
		public override IRow Copy()
		{
			// The copy takes the same manager, document, parents and type name as this row and is
			// not a template.
			IRow newRow = new CONSTRAINTFIELD(manager_, document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((CONSTRAINTFIELD)newRow).isCopy_ = true;
			this.CopyTo(newRow);

			return newRow;
		}

        /// <summary>
		/// Копирует строку в заданную строку row
		/// </summary>
		public override void CopyTo(IRow row)
        {
            base.CopyTo(row);

        }

        #region rowserialization

        protected override void loadFieldsBack()
        {
            // After deserialization the typed references must point at the field objects in
            // fieldcollection. Otherwise the properties would still read the fields created in
            // initRow. The casts throw if a stored field has a different type.
            TheField_ = (FieldRow)fieldcollection[F_N_TheField];
            TheCondition_ = (FieldEnum)fieldcollection[F_N_TheCondition];

            // The references are restored before the base reload runs, so any base logic that
            // reads these fields finds them in place.
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        #endregion

        /// <summary>
        /// Признак наличия в объекте хотя бы одного многоязычного поля
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }

        /// <summary>
        /// Признак ведения журнала по документу/строке (т.е. будет ли расчитываться значение в колонках владельца документа типа "LogNote")
        /// </summary>
        public override bool IsLoggable
        {
            get { return false; }
        }

		#region MANUAL METHODS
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

	#region CONSTRAINTFIELD Constants
	/// <summary>
	/// Набор констант для типа документа "CONSTRAINTFIELD" (Поле ограничения)
	/// </summary>
	public static class CONSTRAINTFIELD_Constants
	{

		/// <summary>
		/// CONSTRAINTFIELD: Идентификатор типа строки документа
		/// </summary>
		public const string CONSTRAINTFIELD_TypeName = "CONSTRAINTFIELD";

		/// <summary>
		/// <para>TheField: Field: Поле</para>
		/// <para>RowReference: </para>
		/// </summary>
		public const string TheField = "TheField";
		/// <summary>
		/// <para>TheField_Filter: FieldFilter: </para> 		/// </summary>
		public const string TheField_Filter = "TheField_ID";

		/// <summary>
		/// <para>TheCondition: Enumeration: Условие</para>
		/// <para>Enumeration[index:data]: FieldConstrainTtype</para>
		/// </summary>
		public const string TheCondition = "TheCondition";
		/// <summary>
		/// <para>TheCondition_Filter: Физический столбец по полю: &quot;TheCondition&quot; ("Условие"): Enumeration</para> 		/// </summary>
		public const string TheCondition_Filter = "TheCondition_ID";


		/// <summary>
		/// CONSTRAINTFIELD: Идентификатор поля для значения представления "Поле ограничения"
		/// </summary>
		/// <param name="Culture">Выбор языка</param>
		public static string CONSTRAINTFIELD_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}


		/// <summary>
		///  Возвращает список колонок представления по умолчанию (используется при создании нового представления)
		///
		/// </summary>
		/// <param name="culture">Выбор языка</param>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn oParameterColumn = null;
			// The system columns come first in the list, and the two columns of this row type
			// follow them.
			System.Collections.Generic.List<IFDJournalParameterColumn> oResultList = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

			System.Resources.ResourceManager rm = Resources.CONSTRAINTFIELD_DefView.ResourceManager;

            // The reference column records the document and row type it points to, so a view can
            // resolve and show FIELD rows.
            oParameterColumn = new FDJournalParameterColumn("TheField", rm.GetString("TheField", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            oParameterColumn.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
            oParameterColumn.CustomAttributeSet("RowTypeName", "FIELD");
            oResultList.Add(oParameterColumn);

            oParameterColumn = new FDJournalParameterColumn("TheCondition", rm.GetString("TheCondition", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            // The enum name lets the view column map stored indexes to the values of
            // FieldConstrainTtype.
            oParameterColumn.CustomAttributeSet("EnumName", "FieldConstrainTtype");
            oResultList.Add(oParameterColumn);

            return oResultList;
		}


	}
	#endregion

}
