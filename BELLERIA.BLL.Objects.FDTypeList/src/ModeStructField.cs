using System;
using System.Data;
using BELLERIA;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary>
    /// Класс строки ModeStructField, описывает мету таблицы ModeStructField
    /// </summary>
    /// <remarks>
    /// Порядок ввода полей. В процессе выполнения пересчитывается Порядок
    /// </remarks>
    public class ModeStructField : Row, IRow
    {
        #region FIELDS

        #region Sequence
        /// <summary>
        /// Внутренее поле для поля Sequence
        /// </summary>
        private FieldInt Sequence_ = null;
        /// <summary>
        /// Ключ поля Sequence
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        /// <summary>
        /// Строковое значение для поля Sequence (значение сгенерированного резюме)
        /// </summary>
        public string Sequence_Summary
        {
            get
            {
                return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Поле Sequence
        /// </summary>
        public FieldInt FIELD_Sequence
        {
            get
            {
                return Sequence_;
            }
        }
        /// <summary>
        /// Прямое обращение к значению поля Sequence
        /// </summary>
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


        #endregion

        #region TheField
        /// <summary>
        /// Внутренее поле для поля Поле структуры
        /// </summary>
        private FieldRow TheField_ = null;
        /// <summary>
        /// Ключ поля Поле структуры
        /// </summary>
        public const string F_N_TheField = "TheField";
        /// <summary>
        /// Строковое значение для поля Поле структуры (значение сгенерированного резюме)
        /// </summary>
        public string TheField_Summary
        {
            get
            {
                return FIELD_TheField.ViewValue == null ? string.Empty : FIELD_TheField.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Поле Поле структуры
        /// </summary>
        public FieldRow FIELD_TheField
        {
            get
            {
                return TheField_;
            }
        }
        /// <summary>
        /// Прямое обращение к значению поля Поле структуры
        /// </summary>
        public IRow TheField
        {
            get
            {
                return TheField_.Value;
            }
            set
            {
                TheField_.Value = value;
            }
        }


        #endregion

        #region AllowRead
        /// <summary>
        /// Внутренее поле для поля Разрешен просмотр?
        /// </summary>
        private FieldEnum AllowRead_ = null;
        /// <summary>
        /// Ключ поля Разрешен просмотр?
        /// </summary>
        public const string F_N_AllowRead = "AllowRead";
        /// <summary>
        /// Строковое значение для поля Разрешен просмотр? (значение сгенерированного резюме)
        /// </summary>
        public string AllowRead_Summary
        {
            get
            {
                return FIELD_AllowRead.ViewValue == null ? string.Empty : FIELD_AllowRead.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Поле Разрешен просмотр?
        /// </summary>
        public FieldEnum FIELD_AllowRead
        {
            get
            {
                return AllowRead_;
            }
        }
        /// <summary>
        /// Прямое обращение к значению поля Разрешен просмотр?
        /// </summary>
        public enumBoolean AllowRead
        {
            get
            {
                return (enumBoolean)AllowRead_.Value;
            }
            set
            {
                AllowRead_.Value = (Int32)value;
            }
        }


        #endregion

        #region AllowModify
        /// <summary>
        /// Внутренее поле для поля Разрешено изменять?
        /// </summary>
        private FieldEnum AllowModify_ = null;
        /// <summary>
        /// Ключ поля Разрешено изменять?
        /// </summary>
        public const string F_N_AllowModify = "AllowModify";
        /// <summary>
        /// Строковое значение для поля Разрешено изменять? (значение сгенерированного резюме)
        /// </summary>
        public string AllowModify_Summary
        {
            get
            {
                return FIELD_AllowModify.ViewValue == null ? string.Empty : FIELD_AllowModify.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Поле Разрешено изменять?
        /// </summary>
        public FieldEnum FIELD_AllowModify
        {
            get
            {
                return AllowModify_;
            }
        }
        /// <summary>
        /// Прямое обращение к значению поля Разрешено изменять?
        /// </summary>
        public enumBoolean AllowModify
        {
            get
            {
                return (enumBoolean)AllowModify_.Value;
            }
            set
            {
                AllowModify_.Value = (Int32)value;
            }
        }


        #endregion

        #region StructFieldMethods
        /// <summary>
        /// Заголовок коллекции StructFieldMethods
        /// </summary>
        public string StructFieldMethodsCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
        /// <summary>
        /// Ключ коллекции
        /// </summary>
        public const string StructFieldMethodsKey = "StructFieldMethods";
        private StructFieldMethodsCollection StructFieldMethodsCollection_ = null;
        /// <summary>
        /// Получить доступ к коллекции 
        /// </summary>
        public StructFieldMethodsCollection StructFieldMethodsCollection
        {
            get
            {
                return StructFieldMethodsCollection_;
            }
        }
        #endregion
        #endregion

        protected IRow rowtemplate;
        /// <summary>
        /// Конструктор создания нового объекта из вне
        /// </summary>
        public ModeStructField(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            // The type and document names are set before initRow, because initRow asks the
            // document for the row template by this type name.
            typeName_ = "ModeStructField";
            documentTypeName_ = "FDTypeList";
            isNew = true;
            // initRow must run before the ID is written, because it creates the field collection
            // that FieldByName("ID") reads from.
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор без создания нового объекта
        /// </summary>
        public ModeStructField(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "ModeStructField";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор без создания нового объекта
        /// </summary>
        public ModeStructField(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "ModeStructField";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор без создания нового объекта
        /// </summary>
        public ModeStructField(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "ModeStructField";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор без создания нового объекта
        /// </summary>
        public ModeStructField(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, Boolean template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "ModeStructField";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор без создания нового объекта(только для создания шаблона)
        /// </summary>        
        public ModeStructField(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow,
            IRow parentTreeRow, Boolean template, String typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "ModeStructField";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор без создания нового объекта(только для создания шаблона)
        /// </summary>          
        public ModeStructField(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, Boolean template,
            String typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "ModeStructField";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Builds the four fields and the methods collection for this row. Every constructor runs
        /// it after the base constructor, so the template flag, document and manager are already
        /// set when it starts.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQv9C+0LvRjw==");

            // Template rows never look up a template of their own. Non-template rows with no
            // document also skip it, so rowtemplate stays null.
            if (document_ != null && !isTemplate_)
                rowtemplate = this.Document.GetRowTemplate("ModeStructField");
            // onload stays true until the end of this method, so the default values and the
            // ParentTreeRowID written below are taken as loaded data, not as changes.
            onload = true;
            summary_template_ = "";
            //Sequence

            object[] fieldValueSequence = { 0 };

            Sequence_ = new FieldInt(F_N_Sequence, fieldValueSequence);
            Sequence_.CodeName = "Int";

            Sequence_.AllowDBNull = false;
            Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);


            //TheField

            object[] fieldValueTheField = { Guid.Empty, this.Manager, "PartListField", "FDTypeList", this };

            TheField_ = new FieldRow(F_N_TheField, fieldValueTheField);

            // The default filter limits choices to rows whose DocumentID equals this row's
            // DocumentID, taken at the moment the row is built.
            TheField_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, this.DocumentID);
            TheField_.CodeName = "RowReference";
            TheField_.AllowDBNull = false;
            TheField_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
            TheField_.ParentRow = this;
            fieldAdd(F_N_TheField, TheField_);

            // Добавить в фильтр поля из секции register
            TheField_.OnFieldFilter += TheField_OnFieldFilter;

            //AllowRead

            object[] fieldValueAllowRead = { -1 };

            AllowRead_ = new FieldEnum(F_N_AllowRead, fieldValueAllowRead);
            if (Manager != null)
            {
                AllowRead_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", true);
            }

            // CodeName 
            AllowRead_.CodeName = "Boolean";

            AllowRead_.AllowDBNull = true;
            AllowRead_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQv9GA0L7RgdC80L7RgtGA");
            AllowRead_.ParentRow = this;
            fieldAdd(F_N_AllowRead, AllowRead_);


            //AllowModify

            object[] fieldValueAllowModify = { -1 };

            AllowModify_ = new FieldEnum(F_N_AllowModify, fieldValueAllowModify);
            if (Manager != null)
            {
                AllowModify_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", true);
            }

            // CodeName 
            AllowModify_.CodeName = "Boolean";

            AllowModify_.AllowDBNull = true;
            AllowModify_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC40LfQvNC10L3Rj9GC0Yw=");
            AllowModify_.ParentRow = this;
            fieldAdd(F_N_AllowModify, AllowModify_);

            // The methods collection exists only for non-template rows that have a parent
            // collection. In any other case it stays null, and PieceByKey returns null for it.
            if (parent != null && !isTemplate_)
            {
                StructFieldMethodsCollection_ = new StructFieldMethodsCollection(StructFieldMethodsKey, (Document)parent.Document, this);
                PieceCollectionAdd(StructFieldMethodsKey, StructFieldMethodsCollection_);
            }
            // Для добавки из ViewRowParameter
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null) ? Guid.Empty : this.ParentTreeRow.ID;
            }
            // Подписка документа на ключевые события
            if (this.Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)this.Document).SubScribe_Row(this);
            }
            onload = false;

        }

        /// <summary>
        /// Limits the choices for TheField to fields of the structure named by the parent
        /// TypeModeStruct, leaving out fields that another ModeStructField under the same parent
        /// already uses. This expects ParentRow to be a TypeModeStruct; the cast throws for any
        /// other parent type.
        /// </summary>
        void TheField_OnFieldFilter(object sender, FieldFilterArgs e)
        {
            // The group keys are fixed strings, so each time the filter runs it reuses the same
            // groups rather than stacking new ones.
            IFDFilterGroup groupdefault = e.GetGroup("bb887cbafe694d1f9b089c2e44e91364", FDFilterGroup_operand.AND, true);
            IFDFilterGroup group = groupdefault.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "ee55bb7898064e0392629fc697ee6fb1");
            group.AddFilter("Row_ParentRowID", FDFilter_operand.equal, ((TypeModeStruct)ParentRow).FIELD_Struct.RowID);
            group.AddFilter("RowID", FDFilter_operand.not_in_block, null)
                .AddFilterValuesList("ModeStructField", ModeStructField.F_N_TheField, "ParentRowID", FDFilter_operand.equal, ((TypeModeStruct)ParentRow).ID);
        }

        /// <summary>
        /// Метод сохранения строки в базу данных
        /// </summary>
        /// <returns>Возвращает результат сохранения
        /// true - успешное сохранение
        /// false - произошла ошибка</returns>
        public override Boolean Save(Boolean recursive)
        {
            Boolean saveResult = true;
            //Добавить особый алгоритм перед сохранением
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                saveResult = base.Save(recursive);
            }
            //Добавить особый алгоритм после сохранения
            AfterSave_ManualCode(recursive);
            return saveResult;
        }

        /// <summary>
        /// Метод сохранения строки в базу данных
        /// </summary>
        /// <returns>Возвращает результат сохранения
        /// true - успешное сохранение
        /// false - произошла ошибка</returns>
        public override Boolean Save()
        {
            Boolean saveResult = true;

            //Добавить особый алгоритм перед сохранением
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                saveResult = base.Save();
            }
            //Добавить особый алгоритм после сохранения
            AfterSave_ManualCode(false);
            return saveResult;
        }

        /// <summary>
        /// Переопределенный метод для получения табличной части по ключу линии рабочего процесса
        /// </summary>
        /// <param name="Key">Ключ линии рабочего процесса</param>
        /// <returns>Коллекция строк табличной части, null в случае отсутствия коллекции по данному ключу </returns>
        public override IRowCollection PieceByKey(String Key)
        {
            if (isTemplate_)
                return null;
            if (String.IsNullOrWhiteSpace(Key))
                return null;

            switch (Key)
            {
                case StructFieldMethodsKey: return StructFieldMethodsCollection_;
            }

            return null;
        }

        String IRow.Summary => Summary;

        /// <summary>
        /// Переопределенное резюме, вы можете определить, как будет формироваться резюме
        /// </summary>
        /// <returns></returns>
        public override String Summary
        {
            //Формирование резюме
            get
            {
                if (isTemplate_)
                    return base.TypeName;

                //
                // Если задан параметр резюме - Шаблон, суммарное значение полей
                //
                String result = String.Empty;
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }


                // A filled TheField leaves a trailing space, for example "Field A ". The
                // whitespace check below still treats that result as present.
                result = string.Empty
                           + (this.FIELD_TheField.IsEmpty ? string.Empty : TheField_Summary + " ")
                              + string.Empty;

                if (String.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        var nameField = FieldByName("Name");
                        if (nameField != null && nameField.FieldValue != null)
                        {
                            result = nameField.FieldValue.ToString();
                        }
                        else
                        {
                            // The sequence text is cut to 511 characters when it reaches 512 or
                            // more.
                            if (Sequence_Summary != null)
                                if (Sequence_Summary.Length < 512)
                                    result = Sequence_Summary;
                                else
                                    result = Sequence_Summary.Substring(0, 511);
                        }
                    }
                }

                //Добавить особый алгоритм при получении резюме строки 
                result = this.GetSummary_ManualCode(result);

                return result;
            }
        }

        /// <summary>
        /// Копирование строки
        /// </summary>
        /// <returns></returns>
        public override IRow Copy()
        {
             IRow row = new ModeStructField(manager_, document_, (this.parent_), (this.ParentRow), (this.ParentTreeRow), false, this.TypeName);
            ((ModeStructField)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        /// <summary>
        /// Копирует все свойства и содержимое текущей строки в другую строку
        /// </summary>
        /// <param name="row">Строка в которую копируется данные</param>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Метод для получения доступа к полям строки данных
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
            TheField_ = (FieldRow)fieldcollection[F_N_TheField];
            AllowRead_ = (FieldEnum)fieldcollection[F_N_AllowRead];
            AllowModify_ = (FieldEnum)fieldcollection[F_N_AllowModify];
            base.loadFieldsBack();
        }
        /// <summary>
        /// Метод для получения доступа к коллекциям строк
        /// </summary>
        protected override void loadCollectionBack()        {   StructFieldMethodsCollection_ = (StructFieldMethodsCollection)PieceCollection_[StructFieldMethodsKey];
            base.loadCollectionBack();
        }

        /// <summary>
        /// Cвойство, сообщает о наличии мультиязычной текстовой информации
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Выкл ведения журнала в настройках строки
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Сет методы при копировании объекта
        /// </summary>
        /// <param name="row_in"></param>
        protected override void setCollectionInCopy(Row row_in)
        {
            ((row_in as ModeStructField).StructFieldMethodsCollection_) = (this.StructFieldMethodsCollection_);
            base.setCollectionInCopy(row_in);
        }

        //Методы и структура для ручного переопределения пользователем
        #region Методы для ручного переопределения пользователем

        /// <summary>
        /// Метод для ручного переопределения пользователем. Метод выполняется перед выполнением основного блока конструктора
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }
        /// <summary>
        /// Метод для ручного переопределения пользователем. Метод выполняется после выполнения основного блока конструктора
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
        }
        /// <summary>
        /// Метод для ручного переопределения пользователем, закладка для формирования резюме строки
        /// </summary>
        /// <param name="result">Резюме строки</param>
        /// <returns></returns>
        protected string GetSummary_ManualCode(string result)
        {

            return result;
        }

        /// <summary>
        /// Метод для ручного переопределения пользователем. Метод выполняется перед сохранением строки
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
        }
        /// <summary>
        /// Метод для ручного переопределения пользователем. Метод выполняется после сохранения строки
        /// </summary>
        protected void AfterSave_ManualCode(Boolean result)
        {
        }
        #endregion

    }

}
