/*
 * Defines a tree-type row that ties a workplace document to one library row, holding an integer
 * sequence and a reference to an "FDLIBs" row, plus a static class of field names and default
 * journal columns for it. Every constructor sets the fixed type names and then calls initRow,
 * which creates the two field objects, registers them, hooks the library filter and subscribes the
 * row to the document when the document supports subscription. The typed properties read and write
 * through those field objects, so initRow, or loadFieldsBack after a reload, must have run before
 * any property is used. Save, Summary and the constructors route through manual-code hooks that
 * are empty here.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Xml.Serialization;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDWorkPlace.Resources;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.Constants;
 
 

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// объект типа БИБЛИОТЕКИ для Документоа с категорией Default
    /// </summary>
    public class WP2_2Libs : Row, IRow, IRowEvents
    {
        // Сгенерированный код
        protected IRow rowtemplate;
        /// <summary>
        /// These names are the keys under which initRow registers the fields with fieldAdd and
        /// under which loadFieldsBack finds them again in fieldcollection, so both sides depend on
        /// the same strings.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        public const string F_N_LibRef = "LibRef";
        
        #region Поля строки объекта

        // Поле 'Sequence'
        /// <summary>
        /// Поле документа 'Sequence'
        /// </summary> 
        public FieldInt FIELD_Sequence
        {
            get
            {
                // Returns null until initRow or loadFieldsBack has assigned the backing field.
                return (FieldInt)Sequence_;
            }
        }

        /// <summary>
        /// Последнее вычисленное: представление 'Sequence'
        /// </summary> 
        public string Sequence_Summary
        {
            get
            {
                // Gives the field's view value as text, or an empty string when there is none;
                // Summary builds on this.
                return FIELD_Sequence.ViewValue != null ? FIELD_Sequence.ViewValue.ToString() : string.Empty;
            }
        }




        /// <summary>
        /// Created in initRow and replaced in loadFieldsBack, so the instance can change after a
        /// reload.
        /// </summary>
        private FieldInt Sequence_ = null;

		/// <summary>
		/// Значение поля 'Sequence'. 
		/// </summary>

		public int Sequence 
		{ 
			get 
			{
				// Reading or writing before initRow has assigned Sequence_ throws
				// NullReferenceException.
				return Sequence_.Value;
			} 
			set 
			{ 
				Sequence_.Value = value; 
			} 
		} 


        // Поле 'LibRef'
        /// <summary>
        /// Поле документа 'Библиотека'
        /// </summary> 
        public FieldRow FIELD_LibRef
        {
            get
            {
                return (FieldRow)LibRef_;
            }
        }

        /// <summary>
        /// Последнее вычисленное: представление 'Библиотека'
        /// </summary> 
        public string LibRef_Summary
        {
            get
            {
                // Same pattern as Sequence_Summary: the referenced row's view value as text, or an
                // empty string.
                return FIELD_LibRef.ViewValue != null ? FIELD_LibRef.ViewValue.ToString() : string.Empty;
            }
        }




        /// <summary>
        /// Created in initRow with Guid.Empty as its initial value and replaced in loadFieldsBack.
        /// </summary>
        private FieldRow LibRef_ = null;

		/// <summary>
		/// Значение поля 'Библиотека'. 
		/// </summary>

		public IRow LibRef 
		{ 
			get 
			{
				// Returns the referenced library row through the field object, so it depends on
				// initRow having run.
				return LibRef_.Value;
			} 
			set 
			{ 
				LibRef_.Value = value; 
			} 
		} 

        // Поля строки КОНЕЦ
        #endregion


        /// <summary>
        /// конструктор
        /// </summary>
        public WP2_2Libs(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            // The hook runs before typeName_ and documentTypeName_ are set, so code placed in it
            // cannot rely on them.
            BeforeConstructor_ManualCode();
            typeName_ = "WP2_2Libs";
            documentTypeName_ = "FDWorkPlace";
            // Only this constructor marks the row as new; NewRow in the collection uses it and
            // passes a fresh Guid.NewGuid() as IDnew.
            isNew = true;
            // Сгенерированный код
            initRow(parent, parentRow);
            onload = true;
            // The ID is written while onload is set, the same flag initRow raises around its own
            // field setup.
            base.FieldByName("ID").FieldValue = IDnew;
            onload = false;


            //
            AfterConstructor_ManualCode();
        }




        /// <summary>
        /// конструктор
        /// </summary>
        public WP2_2Libs(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "WP2_2Libs";
            documentTypeName_ = "FDWorkPlace";
            //
            // Сгенерированный код
            initRow(parent, parentRow);
            //
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// конструктор
        /// </summary>
        public WP2_2Libs(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            // The tree parent goes to the base constructor; initRow later copies ParentTreeRow.ID
            // into ParentTreeRowID when that field exists.
            BeforeConstructor_ManualCode();
            typeName_ = "WP2_2Libs";
            documentTypeName_ = "FDWorkPlace";
            //
            // Сгенерированный код
            initRow(parent, parentRow);
            //
            AfterConstructor_ManualCode();
        }
        //
        /// <summary>
        /// конструктор
        /// </summary>
        public WP2_2Libs(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            // When template is true, initRow skips the template lookup, Save skips base.Save and
            // Summary returns only the type name.
            BeforeConstructor_ManualCode();
            typeName_ = "WP2_2Libs";
            documentTypeName_ = "FDWorkPlace";
            //
            // Сгенерированный код
            initRow(parent, parentRow);
            //
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// конструктор
        /// </summary>
        public WP2_2Libs(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "WP2_2Libs";
            documentTypeName_ = "FDWorkPlace";
            //
            // Сгенерированный код
            initRow(parent, parentRow);
            //
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// конструктор
        /// </summary>
        public WP2_2Libs(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            // After the base constructor returns, typeName_ is set to the fixed name whatever
            // typeName was passed; Copy uses this overload.
            BeforeConstructor_ManualCode();
            typeName_ = "WP2_2Libs";
            documentTypeName_ = "FDWorkPlace";
            //
            // Сгенерированный код
            initRow(parent, parentRow);
            //
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// конструктор
        /// </summary>
        public WP2_2Libs(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "WP2_2Libs";
            documentTypeName_ = "FDWorkPlace";
            //
            // Сгенерированный код
            initRow(parent, parentRow);
            //
            AfterConstructor_ManualCode();
        }

        // Сгенерированный код
        void initRow(IRowCollection parent, IRow parentRow)
        {
            //
            // Установка типа объекта
            rowDataType_ = RowDataType.Tree;
            // Установка заголовка объекта (отображатся в закладке справочника)
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQtSDQsdC40LHQu9C40L7RgtC10LrQuA==");
            //
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("WP2_2Libs");
            //
            fieldRemove("ParentRowID");
            //
            //
            // Признак начала события инициализации полей документа при загрузке
            onload = true;
            //
            // Инициализация шаблона обобщения строки (используется для автоопределения обобщения)
            summary_template_ = "";
            //
            // Инициализация поля Sequence
            // Тип: FieldInt Имя типа: Int
            Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, 0);
            // Sequence may not be DB null; its caption is stored as Base64 and decoded at run time
            // by SystemUtils.
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = false;
            Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            // Binding the field to this row must happen before fieldAdd so the field knows its
            // owner.
            Sequence_.ParentRow = this;
            //
            fieldAdd(F_N_Sequence, Sequence_);
            //
            //
            //
            // Инициализация поля LibRef
            // Тип: FieldRow Имя типа: RowReference
            LibRef_ = new BELLERIA.BLL.Fields.FieldRow(F_N_LibRef, Guid.Empty, Manager, "FDLIBs", "FDLIBs", this);
            // The two "FDLIBs" arguments match the DocumentTypeName and RowTypeName attributes
            // that GetDefaultViewColumns sets on the LibRef column.
            LibRef_.CodeName = "RowReference";
            LibRef_.AllowDBNull = false;
            LibRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
            LibRef_.ParentRow = this;
            //
            fieldAdd(F_N_LibRef, LibRef_);
            // The handler is attached after registration; each time the field raises
            // OnFieldFilter, LibRef_OnFieldFilter adds its conditions to the supplied filter.
            LibRef_.OnFieldFilter += new BELLERIA.BLL.Document.Events.FieldFilterEvent(LibRef_OnFieldFilter);
            //
            if (parent != null && !isTemplate_)
            { }
            //
            if (FieldByName("ParentTreeRowID") != null)
            {
                // Rows without a tree parent store Guid.Empty; the assignment happens while onload
                // is still true.
                FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
            }
            //

            if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
            }
            //
            // Снимаем признак начала события инициализации полей документа при загрузке
            onload = false;
        }


        // Функция 'LibRef' для поля  LibRef
        // Функция фильтрации библиотек 
        private void LibRef_OnFieldFilter(object sender, FieldFilterArgs e)
        {

            // The filter allows only library rows whose RowID is not in the list of LibRef values held
            // by WP2_2Libs rows with this row's DocumentID. The group and child group are
            // addressed by fixed keys, so changing these strings addresses different groups.
            var gr = e.GetGroup("fb6a1e3c2aae4e6f9158c9d352854c24", FDFilterGroup_operand.AND, true);
            IFDFilterGroup gcontrols = null;
            object foreignobject = null;
            Guid ForeignRowId = Guid.Empty;


            {
                // The child group sits under the group fetched by key and both use AND, so its
                // condition narrows the whole filter; DocumentID is read when the event fires, not
                // when the handler is attached.
                var gchild = gr.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "cb6bd5bf504c46579bab85c0678600d9");
                gchild.AddFilter("RowID", FDFilter_operand.not_in_block, null).AddFilterValuesList("WP2_2Libs", F_N_LibRef, "DocumentID", FDFilter_operand.equal, DocumentID);
            }
        }


        /// <summary>
        /// Сохранить в БД
        /// </summary>
        public override bool Save(bool recursive)
        {
            // A template row reports success without touching the database, but both hooks still
            // run.
            bool result = true;
            //
            BeforeSave_ManualCode();
            //
            if (!isTemplate_)
            {
                // Дополнительная настройка перед сохранением
                result = base.Save(recursive);
                //
            }
            // The hook receives the recursive flag, not the outcome of base.Save.
            AfterSave_ManualCode(recursive);
            return result;
        }

        public override bool Save()
        {
            // Mirrors Save(bool) and passes false to the after-save hook.
            bool result = true;
            //
            BeforeSave_ManualCode();
            //
            if (!isTemplate_)
            {
                // Дополнительная настройка перед сохранением
                result = base.Save();
                //
            }
            AfterSave_ManualCode(false);
            return result;
        }


        /// <summary>
        /// Коллекция строк по ключу
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            // Returns null for every key, whether the row is a template, the key is blank or
            // neither.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;
            return null;
        }
        

        /// <summary>
        /// Сводка
        /// </summary>
        string IRow.Summary
        {
            get
            {
                // Callers going through IRow get the same text as the public override.
                return this.Summary;
            }
        
        }

        /// <summary>
        /// Сводка 
        /// </summary>
        public override string Summary
        {
            get
            {
                // Template rows have no data, so the type name stands in as their summary.
                if (isTemplate_) return TypeName;

                string result = string.Empty;
                //
                // если задан шаблон обобщения... и результат не пустой 
                // ... возвращаем обобщения по шаблону
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    // initRow sets summary_template_ to an empty string, so this branch only runs
                    // if it is set elsewhere.
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // иначе формируем обобщение из основыных полей
                    result = string.Empty + (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ")  + (FIELD_LibRef.IsEmpty ? string.Empty : LibRef_Summary + " ")  + (string.Empty);
                //
                // если результат оказался пустым, формируем обобщение из первого доступного поля не пустого значения типа string
                if (string.IsNullOrWhiteSpace(result))
                {
                    // Reached only when both main fields are empty. If Sequence showed "3" and the
                    // library "Main", the earlier line would instead give "3 Main " with a
                    // trailing space, and an empty field adds nothing.
                    if (FieldKeys.Count > 0)
                    {
                        IField field = null;
                        //
                        // ищем поле Наименовние 
                        field = FieldByName("Name");
                        //
                        if (field != null && field.FieldValue != null)
                        {
                            // A field named Name is used if the row has one with a non-null value;
                            // this class registers no such field itself.
                            result = field.FieldValue.ToString();
                        }
                        //
                        // иначе используем поле 'Sequence' для обобщения
                        else
                        {
                            // Long text is cut to 511 characters: a 600-character value becomes
                            // its first 511. Sequence_Summary never returns null, so the null
                            // check always passes.
                            if (Sequence_Summary != null)
                                if (Sequence_Summary.Length < 512)
                                    result = Sequence_Summary;
                                else
                                    result = Sequence_Summary.Substring(0, 511);
                        }
                    }
                }

                // The hook returns its input unchanged here, so this is the final summary.
                result = GetSummary_ManualCode(result);
                //
                return result;
            }
        }


        /// <summary>
        /// Создать копию объекта
        /// </summary>
        public override IRow Copy()
        {
            IRow newrow;
            // The copy gets a new row under the same manager, document, collection and parents,
            // created as a non-template.
            newrow = new WP2_2Libs(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            //
            ((WP2_2Libs)newrow).isCopy_ = true;

            // isCopy_ is set before CopyTo runs, and copying the data is left entirely to the base
            // class.
            this.CopyTo(newrow);
            return newrow;
        }

        /// <summary>
        /// Скопировать данные объекта в другую копию объекта
        /// </summary>
        /// <param name="row">Объект в который копируем данные</param>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
         

        // Сгенерированный код
        /// <summary>
        /// загрузка поля объекта из коллекции полей
        /// </summary>
        protected override void loadFieldsBack()
        {
            // Re-binds the typed fields to the objects now held in fieldcollection; the explicit
            // casts throw InvalidCastException if a field of another type is stored under these
            // keys.
            Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
            LibRef_ = (FieldRow)fieldcollection[F_N_LibRef];
			 
            // The typed fields are re-bound before the base runs its own reload steps.
            base.loadFieldsBack();
        }

        /// <summary>
        /// загрузка объекта из коллекции
        /// </summary>
        protected override void loadCollectionBack()
        {

            base.loadCollectionBack();
        }

        /// <summary>
        /// Строка содержит многоязычные данные
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                // The row declares no multilanguage data, whatever its field values are.
                return false;
            }
        }

        /// <summary>
        /// Безусловное логгирование
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                // Unconditional logging is off for this row type.
                return false;
            }
        }

		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			base.setCollectionInCopy (row_in);
		}

        /// <summary>
        /// The manual-code hooks are empty: constructors call BeforeConstructor first and
        /// AfterConstructor after initRow, Save brackets base.Save with the save hooks, and Summary
        /// passes its result through GetSummary.
        /// </summary>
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

        /// <summary>
        /// The parameter named result carries the recursive flag from Save (false from the
        /// parameterless overload).
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
        }
    }

    /// <summary>
    /// Holds the names other code uses to address this row type's fields, filters and view columns
    /// without an instance.
    /// </summary>
    public static class WP2_2Libs_Constants
    {
        // Сгенерированный код
        /// <summary>
        /// Имя типа объекта
        /// </summary>
        public const string WP2_2Libs_TypeName = "WP2_2Libs";
        public const string Sequence = "Sequence";
        /// <summary>
        /// Sequence is filtered under its own field name.
        /// </summary>
        public const string Sequence_Filter = Sequence;
        public const string LibRef = "LibRef";
        /// <summary>
        /// A reference field is filtered by its id column, so this yields "LibRef_ID".
        /// </summary>
        public const string LibRef_Filter = "LibRef" + "_ID";

        public static string WP2_2Libs_Caption(System.Globalization.CultureInfo Culture)
        {
            // Reads the "Caption" resource of the document; with a null culture ResourceManager
            // falls back to the current UI culture.
            System.Resources.ResourceManager rm = FDWorkPlace.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }

        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn c = null;
            // The system columns come first and this type's two columns are appended after them.
            System.Collections.Generic.List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture);

            System.Resources.ResourceManager rm = WP2_2Libs_DefView.ResourceManager;

            // The field name is also the resource key for the header; the column sorts ascending
            // and is declared Int64, although the field holds an int.
            c = new FDJournalParameterColumn(Sequence, rm.GetString(Sequence, culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));
            result.Add(c);

            // The reference column is declared as a string with no sort; the two attributes tell
            // the journal which document and row type it points to.
            c = new FDJournalParameterColumn(LibRef, rm.GetString(LibRef, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
            c.CustomAttributeSet("DocumentTypeName", "FDLIBs");
            c.CustomAttributeSet("RowTypeName", "FDLIBs");
            result.Add(c);

            return result;
        }
    }

}
