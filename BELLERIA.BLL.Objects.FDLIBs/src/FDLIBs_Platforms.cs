using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using System.Data.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDLIBs
{
    #region Класс FDLIBs_Platforms - строка таблицы FDLIBs_Platforms

    /// <summary>
    /// Строка таблицы FDLIBs_Platforms.
    /// </summary>
    /// <remarks>This class supports the BELLERIA business logic, and is not intended for use in code.</remarks>
    public class FDLIBs_Platforms : Row, IRow, IRowEvents
    {
        protected IRow rowtemplate;

        #region Имена полей
        /// <summary>
        /// Имя поля Target
        /// </summary>
        public const string F_N_Target = "Target";

        /// <summary>
        /// Имя поля AssemblyName
        /// </summary>
        public const string F_N_AssemblyName = "AssemblyName";

        /// <summary>
        /// Имя поля ClassName
        /// </summary>
        public const string F_N_ClassName = "ClassName";

        /// <summary>
        /// Имя поля ClassConfig
        /// </summary>
        public const string F_N_ClassConfig = "ClassConfig";

        /// <summary>
        /// Имя поля HashName
        /// </summary>
        public const string F_N_HashName = "HashName";

        /// <summary>
        /// Имя поля HashData
        /// </summary>
        public const string F_N_HashData = "HashData";

        #endregion

        #region Поля строки
        #region Target
        /// <summary>
        /// Field Target
        /// </summary>
        private Fields.FieldRow Target_ = null;

        /// <summary>
        /// Поле строки Target
        /// </summary>
        public Fields.FieldRow FIELD_Target
        {
            get
            {
                return Target_;
            }
        }

        /// <summary>
        /// Краткая строка выведения поля Target
        /// </summary>
        public string Target_Summary
        {
            get
            {
                return FIELD_Target.ViewValue == null ?
                    String.Empty :
                    FIELD_Target.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Значение поля Target
        /// </summary>
        public IRow Target
        {
            get
            {
                return Target_.Value;
            }
            set
            {
                Target_.Value = value;
            }
        }
        #endregion

        #region AssemblyName
        /// <summary>
        /// Field AssemblyName
        /// </summary>
        private Fields.FieldString AssemblyName_ = null;

        /// <summary>
        /// Поле строки AssemblyName
        /// </summary>
        public Fields.FieldString FIELD_AssemblyName
        {
            get
            {
                return AssemblyName_;
            }
        }

        /// <summary>
        /// Краткая строка выведения поля AssemblyName
        /// </summary>
        public string AssemblyName_Summary
        {
            get
            {
                return FIELD_AssemblyName.ViewValue == null ?
                    String.Empty :
                    FIELD_AssemblyName.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Значение поля AssemblyName
        /// </summary>
        public string AssemblyName
        {
            get
            {
                return AssemblyName_.Value;
            }
            set
            {
                // Null, empty and whitespace-only values are stored as given, untrimmed. Anything
                // else is cut to 250 characters, the MaxLength set in initRow. For example, a
                // 300-character name keeps its first 250 characters.
                if (string.IsNullOrWhiteSpace(value))
                    AssemblyName_.Value = value;
                else
                    AssemblyName_.Value = value.Length > 250 ?
                       value.Substring(0, 250) : value;
            }
        }
        #endregion

        #region ClassName
        /// <summary>
        /// Field ClassName
        /// </summary>
        private Fields.FieldString ClassName_ = null;

        /// <summary>
        /// Поле строки ClassName
        /// </summary>
        public Fields.FieldString FIELD_ClassName
        {
            get
            {
                return ClassName_;
            }
        }

        /// <summary>
        /// Краткая строка выведения поля    ClassName
        /// </summary>
        public string ClassName_Summary
        {
            get
            {
                return FIELD_ClassName.ViewValue == null ?
                    String.Empty :
                    FIELD_ClassName.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Значение поля ClassName
        /// </summary>
        public string ClassName
        {
            get
            {
                return ClassName_.Value;
            }
            set
            {
                // The same rule applies here with a limit of 255, matching ClassName_.MaxLength.
                // If this limit changes, that field setting must change with it.
                if (string.IsNullOrWhiteSpace(value))
                    ClassName_.Value = value;
                else
                    ClassName_.Value = value.Length > 255 ?
                    value.Substring(0, 255) : value;
            }
        }
        #endregion

        #region ClassConfig
        /// <summary>
        /// Field ClassConfig
        /// </summary>
        private Fields.FieldMemo ClassConfig_ = null;

        /// <summary>
        /// Поле строки ClassConfig
        /// </summary>
        public Fields.FieldMemo FIELD_ClassConfig
        {
            get
            {
                return ClassConfig_;
            }
        }

        /// <summary>
        /// Краткая строка выведения поля   ClassConfig
        /// </summary>
        public string ClassConfig_Summary
        {
            get
            {
                return FIELD_ClassConfig.ViewValue == null ?
                    String.Empty :
                    FIELD_ClassConfig.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Значение поля ClassConfig
        /// </summary>
        public string ClassConfig
        {
            get
            {
                return ClassConfig_.Value;
            }
            set
            {
                ClassConfig_.Value = value;
            }
        }
        #endregion

        #region HashName
        /// <summary>
        /// Field HashName
        /// </summary>
        private Fields.FieldString HashName_ = null;

        /// <summary>
        /// Поле строки HashName
        /// </summary>
        public Fields.FieldString FIELD_HashName
        {
            get
            {
                return HashName_;
            }
        }

        /// <summary>
        /// Краткая строка выведения поля   HashName
        /// </summary>
        public string HashName_Summary
        {
            get
            {
                return FIELD_HashName.ViewValue == null ?
                    String.Empty :
                    FIELD_HashName.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Значение поля HashName
        /// </summary>
        public string HashName
        {
            get
            {
                return HashName_.Value;
            }
            set
            {
                // This is cut to 250 characters, matching HashName_.MaxLength. The field does not
                // allow DB null, yet a null or blank value still passes through untouched here.
                if (string.IsNullOrWhiteSpace(value))
                    HashName_.Value = value;
                else
                    HashName_.Value = value.Length > 250 ?
                        value.Substring(0, 250) : value;
            }
        }
        #endregion

        #region HashData
        /// <summary>
        /// Field HashData
        /// </summary>
        private Fields.FieldMemo HashData_ = null;

        /// <summary>
        /// Поле строки HashData
        /// </summary>
        public Fields.FieldMemo FIELD_HashData
        {
            get
            {
                return HashData_;
            }
        }

        /// <summary>
        /// Краткая строка выведения поля   HashData
        /// </summary>
        public string HashData_Summary
        {
            get
            {
                return FIELD_HashData.ViewValue == null ?
                    String.Empty :
                    FIELD_HashData.ViewValue.ToString();
            }
        }

        /// <summary>
        /// Значение поля HashData
        /// </summary>
        public string HashData
        {
            get
            {
                return HashData_.Value;
            }
            set
            {
                HashData_.Value = value;
            }
        }
        #endregion
        #endregion

        #region Конструкторы класса FDLIBs_Platforms

        /// <summary>
        /// Конструктор объекта
        /// </summary>
        /// <param name="parent">Родительская коллекция, которой принадлежит строка</param>
        /// <param name="parentRow">Родительская строка</param>
        /// <param name="IDnew">Guid для нового объекта</param>
        public FDLIBs_Platforms(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            #region Подготовка
            // The manual-code hook runs before the type names and fields exist, so it must not
            // touch any field property.
            BeforeConstructor_ManualCode();
            typeName_ = "FDLIBs_Platforms";
            documentTypeName_ = "FDLIBs";
            isNew = true;
            // initRow creates every field object. Until it runs, all the FIELD_ properties and
            // value accessors return null and throw when dereferenced.
            initRow(parent, parentRow);
            // While onload is true, assigning the ID is treated as loading rather than an edit. It
            // is reset right after so that later changes count as user edits.
            onload = true;
            // Only this constructor sets isNew and assigns the caller's Guid. The other
            // constructors leave the ID to the base class.
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            #endregion

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор объекта создает новый Guid автоматически
        /// </summary>
        /// <param name="parent">Родительская коллекция, которой принадлежит строка</param>
        /// <param name="parentRow">Родительская строка</param>
        public FDLIBs_Platforms(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDLIBs_Platforms";
            documentTypeName_ = "FDLIBs";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDLIBs_Platforms(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDLIBs_Platforms";
            documentTypeName_ = "FDLIBs";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор для инициализации из документа
        /// </summary>
        /// <param name="document">Document</param>
        /// <param name="parent">IRowCollection parent</param>
        /// <param name="parentRow">IRow parentRow</param>
        /// <param name="parentTreeRow">IRow parentTreeRow</param>
        /// <param name="template">Является ли шаблоном</param>
        public FDLIBs_Platforms(IDocument document, IRowCollection parent, IRow parentRow, 
            IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDLIBs_Platforms";
            documentTypeName_ = "FDLIBs";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор для инициализации из документа
        /// </summary>
        /// <param name="document">Document</param>
        /// <param name="parent">IRowCollection parent</param>
        /// <param name="parentRow">IRow parentRow</param>
        /// <param name="template">Является ли шаблоном</param>
        public FDLIBs_Platforms(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDLIBs_Platforms";
            documentTypeName_ = "FDLIBs";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор для инициализации из документа
        /// </summary>
        /// <param name="manager">IDocumentManager</param>
        /// <param name="document">IDocument</param>
        /// <param name="parent">IRowCollection parent</param>
        /// <param name="parentRow">IRow parentRow</param>
        /// <param name="parentTreeRow">IRow parentTreeRow</param>
        /// <param name="template">Является ли шаблоном</param>
        /// <param name="typeName">string typeName</param>
        public FDLIBs_Platforms(IDocumentManager manager, IDocument document, IRowCollection parent, 
            IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDLIBs_Platforms";
            documentTypeName_ = "FDLIBs";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор для инициализации из документа
        /// </summary>
        /// <param name="manager">IDocumentManager</param>
        /// <param name="document">IDocument</param>
        /// <param name="parent">IRowCollection parent</param>
        /// <param name="parentRow">IRow parentRow</param>
        /// <param name="template">Является ли шаблоном</param>
        /// <param name="typeName">string typeName</param>
        public FDLIBs_Platforms(IDocumentManager manager, IDocument document, IRowCollection parent, 
            IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDLIBs_Platforms";
            documentTypeName_ = "FDLIBs";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        #endregion

        #region Инициализация экземпляра строки

        /// <summary>
        /// Инициализация объекта
        /// </summary>
        /// <param name="parent">Родительская коллекция, которой принадлежит строка</param>
        /// <param name="parentRow">Родительская строка</param>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/Qu9Cw0YLRhNC+0YDQvNGL");
            // A template row is its own template, so only a non-template row inside a document
            // fetches the shared template.
            if ((this.document_ != null) && (!isTemplate_))
                rowtemplate = this.Document.GetRowTemplate("FDLIBs_Platforms");
            // onload stays true for the whole field build-up, so default values and the
            // parent-tree ID are not recorded as changes. It is cleared at the end of the method.
            onload = true;
            summary_template_ = "";

            #region Target
            // Target references a row of type GENERATOR_TARGET in document type GENPACKAGE. These
            // names must match the journal column attributes in GetDefaultViewColumns.
            Target_ = new FieldRow((string)F_N_Target, Guid.Empty, this.Manager, (string)("GENERATOR_TARGET"), (string)("GENPACKAGE"), this);
            Target_.CodeName = "RowReference";
            // AllowDBNull is false here, as it is for HashName and HashData. These three columns
            // are required, while the others may be null.
            Target_.AllowDBNull = false;
            Target_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
            Target_.ParentRow = this;
            fieldAdd(F_N_Target, Target_);
            #endregion

            #region AssemblyName
            AssemblyName_ = new FieldString((string)F_N_AssemblyName, (string)"");
            AssemblyName_.MaxLength = 250;
            AssemblyName_.CodeName = "String";
            AssemblyName_.AllowDBNull = true;
            AssemblyName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
            AssemblyName_.ParentRow = this;
            fieldAdd(F_N_AssemblyName, AssemblyName_);
            #endregion

            #region ClassName
            ClassName_ = new FieldString((string)F_N_ClassName, (string)"");
            ClassName_.MaxLength = 255;
            ClassName_.CodeName = "String";
            ClassName_.AllowDBNull = true;
            ClassName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
            ClassName_.ParentRow = this;
            fieldAdd(F_N_ClassName, ClassName_);
            #endregion

            #region ClassConfig
            ClassConfig_ = new FieldMemo((string)F_N_ClassConfig, (string)(""));
            ClassConfig_.CodeName = "Memo";
            ClassConfig_.AllowDBNull = true;
            ClassConfig_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
            ClassConfig_.ParentRow = this;
            fieldAdd(F_N_ClassConfig, ClassConfig_);
            #endregion

            #region HashName
            HashName_ = new FieldString((string)F_N_HashName, (string)"");
            HashName_.MaxLength = 250;
            HashName_.CodeName = "String";
            HashName_.AllowDBNull = false;
            HashName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("SGFzaCBuYW1l");
            HashName_.ParentRow = this;
            fieldAdd(F_N_HashName, HashName_);
            #endregion

            #region HashData
            HashData_ = new FieldMemo((string)F_N_HashData, (string)(""));
            HashData_.CodeName = "Memo";
            HashData_.AllowDBNull = false;
            HashData_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("SGFzaCBkYXRh");
            HashData_.ParentRow = this;
            fieldAdd(F_N_HashData, HashData_);
            #endregion

            // The ParentTreeRowID field exists only in some row layouts, so it is looked up first.
            // Without a tree parent it gets Guid.Empty instead of null.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null) ? Guid.Empty : this.ParentTreeRow.ID;
            }

            // Subscribing last means the document only ever sees a row whose fields are all
            // registered.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            onload = false;
        }
        #endregion

        #region Save

        /// <summary>
        /// Сохранить объект в БД, в том числе в таблицах 1:M, в случае неудачи, сгенерировать исключение DBConcarencyException и работать далее через ManagerDataException
        /// </summary>
        /// <param name="recursive">Если true - то вместе со строками 1:M (рекурсивно вглубь)</param>
        public override bool Save(bool recursive)
        {
            bool retval = true;
            this.BeforeSave_ManualCode();
            // A template row is never written to the database, and Save reports true for it. The
            // after-save hook still runs in both cases.
            if (!isTemplate_)
            {
                retval = base.Save(recursive);
            }
            this.AfterSave_ManualCode(recursive);
            return retval;
        }

        /// <summary>
        /// Сохранить объект в БД, в том числе в таблицах 1:M, в случае неудачи, сгенерировать исключение DBConcarencyException и работать далее через ManagerDataException
        /// </summary>
        public override bool Save()
        {
            bool retval = true;
            this.BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                retval = base.Save();
            }
            // The parameterless overload passes false to the hook, meaning the row was saved
            // without its 1:M children.
            this.AfterSave_ManualCode(false);
            return retval;
        }

        #endregion

        #region Получить строки подчиненных коллекций из родительского контекста, например, из документа
        /// <summary>
        /// Получить строки подчиненных коллекций из родительского контекста по переданному ключу, например, из документа
        /// </summary>
        /// <param name="Key">Ключ родительского контекста (из какой коллекции пытаемся получить данные)</param>
        public override IRowCollection PieceByKey(string Key)
        {
            // This row type has no subordinate collections, so every key returns null, even a
            // non-blank one.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

            IRowCollection retval = null;

            return retval;
        }

        #endregion

        #region Другие свойства и методы строки
        string IRow.Summary
        {
            get
            {
                return this.Summary;
            }
        }

        /// <summary>
        /// Замещение базового Summary - вывод таблица --- строка
        /// </summary>
        public override string Summary
        {
            get
            {
                // A template row has no data, so its type name stands in for the summary.
                if (isTemplate_) return this.TypeName;

                string retvalue = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    // A non-blank result from the summary template wins. A blank result falls
                    // through to the built-in summary.
                    retvalue = this.CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(retvalue))
                    {
                        return retvalue;
                    }

                }
                // This gives the Target view text followed by a space, or an empty string when
                // Target is empty.
                retvalue = string.Empty +
                           (Target_.IsEmpty ? string.Empty : Target_Summary + " ") + string.Empty;
                if (string.IsNullOrWhiteSpace(retvalue))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField fi;
                        // The "Name" field is looked up by string because this row type declares
                        // no such field. It is present only when the base class or the schema
                        // supplies one.
                        fi = this.FieldByName("Name");
                        if ((fi != null) && (fi.FieldValue != null))
                        {
                            retvalue = fi.FieldValue.ToString();
                        }
                        else
                        {
                            if (Target_Summary != null)
                                retvalue = (Target_Summary.Length < 512) ? Target_Summary : Target_Summary.Substring(0, 511);
                        }
                    }
                }
                // Every non-template path ends in the manual hook, which may replace the computed
                // text.
                retvalue = GetSummary_ManualCode(retvalue);

                return retvalue;
            }
        }

        /// <summary>
        /// Создать копию существующего объекта
        /// </summary>
        /// <returns>возвращает копию объекта</returns>
        public override IRow Copy()
        {
            // The copy joins the same manager, document and parent collection as a non-template
            // row. It is marked as a copy before CopyTo so that field loading can tell the two
            // apart.
            IRow retval = new FDLIBs_Platforms(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, TypeName);
            ((FDLIBs_Platforms)retval).isCopy_ = true;
            this.CopyTo(retval);
            return retval;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        #endregion

        #region FieldsAndCollections
        /// <summary>
        /// Загрузка полей строки из имеющихся в строке значений
        /// </summary>
        protected override void loadFieldsBack()
        {
            // Field objects are re-read from fieldcollection after their values have been loaded.
            // The keys must match the F_N_ names used in fieldAdd, or the casts return null or
            // throw.
            Target_ = (FieldRow)fieldcollection[F_N_Target];
            AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
            ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
            ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];
            HashName_ = (FieldString)fieldcollection[F_N_HashName];
            HashData_ = (FieldMemo)fieldcollection[F_N_HashData];

            // The typed references are rebound before the base logic runs, so base code that
            // reaches them through the properties sees the current objects.
            base.loadFieldsBack();
        }

        /// <summary>
        /// Загрузка коллекций строки из имеющихся в строке значений
        /// </summary>
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
        #endregion

        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        #region Перегрузка методов для ссылочного типа
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        #endregion
        #region partial methodes

        #region Конструкторы
        protected void BeforeConstructor_ManualCode()
        {
        }

        protected void AfterConstructor_ManualCode()
        {
        }
        #endregion Конструкторы

        #region Получение Summary (GetSummary) ------------------------------------------------------------
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
        #endregion Получение Summary (GetSummary) ------------------------------------------------------------

        #region Save()
        protected void BeforeSave_ManualCode()
        {
        }
        protected void AfterSave_ManualCode(bool result)
        {
        }
        #endregion Save()

        #endregion partial methodes
    }



    #endregion

    #region Класс FDLIBs_Platforms_Constants - Константы FDLIBs_Platforms

    /// <summary>
    /// Класс содержит все необходимые имена и поля, представляющие собой информацию о строке в других модулях,
    /// например, в SQL-запросах
    /// </summary>
    /// <remarks>This class supports the BELLERIA business logic, and is not intended for use in code.</remarks>
    public static class FDLIBs_Platforms_Constants
    {
        #region Метод для работы с  множественными именами FDLIBs_Platforms
        ///<summary>
        ///<param>Коды наименований FDLIBs_Platforms - пока только для одного языка</param>
        ///</summary>
        public const string FDLIBs_Platforms_TypeName = "FDLIBs_Platforms";

        #endregion

        #region Поля ссылочного типа - Идентификаторы, имена, константы

        #region Target
        /// <summary>
        /// Имя поля в строке
        /// </summary>
        public const string Target = "Target";

        /// <summary>
        /// Имя поля в построителе запросов
        /// </summary>
        public const string Target_Filter = "Target_ID";

        #endregion

        #endregion

        #region Значения полей Перечисляемого типа
        #endregion

        #region Параметры для представления FDLIBs_Platforms
        #region Наименование строки таблицы

        /// <summary>
        /// Наименование строки таблицы для указанной культуры
        /// </summary>
        public static string FDLIBs_Platforms_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resources = BELLERIA.BLL.Objects.FDLIBs.Resources.Document.ResourceManager;
            // This uses the explicitly passed culture, not the static Document.Culture. A null
            // culture falls back to the current UI culture.
            return resources.GetString("Caption", (System.Globalization.CultureInfo)Culture);
        }
        #endregion Наименование строки таблицы
        #endregion Параметры для представления FDLIBs_Platforms


        #region AssemblyName
        /// <summary>
        /// Имя поля в строке
        /// </summary>
        public const string AssemblyName = "AssemblyName";

        /// <summary>
        /// Имя поля в построителе запросов
        /// </summary>
        public const string AssemblyName_Filter = "AssemblyName";

        #endregion


        #region ClassName
        /// <summary>
        /// Имя поля в строке
        /// </summary>
        public const string ClassName = "ClassName";

        /// <summary>
        /// Имя поля в построителе запросов
        /// </summary>
        public const string ClassName_Filter = "ClassName";

        #endregion


        #region ClassConfig
        /// <summary>
        /// Имя поля в строке
        /// </summary>
        public const string ClassConfig = "ClassConfig";

        /// <summary>
        /// Имя поля в построителе запросов
        /// </summary>
        public const string ClassConfig_Filter = "ClassConfig";

        #endregion


        #region HashName
        /// <summary>
        /// Имя поля в строке
        /// </summary>
        public const string HashName = "HashName";

        /// <summary>
        /// Имя поля в построителе запросов
        /// </summary>
        public const string HashName_Filter = "HashName";

        #endregion


        #region HashData
        /// <summary>
        /// Имя поля в строке
        /// </summary>
        public const string HashData = "HashData";

        /// <summary>
        /// Имя поля в построителе запросов
        /// </summary>
        public const string HashData_Filter = "HashData";

        #endregion


        /// <summary>
        /// Получить стандартные колонки для вывода
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // System columns come first, followed by one column per field in declaration order.
            System.Collections.Generic.List<IFDJournalParameterColumn> retVal = RowViewHelper.DefaultSystemRowViewColumns(culture);
            System.Resources.ResourceManager resources =
              BELLERIA.BLL.Objects.FDLIBs.Resources.FDLIBs_Platforms_DefView.ResourceManager;

            #region Target
            // Each column uses the field name both as its key and as its resource key. A resource
            // that is missing for the culture yields a null header.
            column = new FDJournalParameterColumn(
              Target,
              resources.GetString(Target, culture),
                ColumnSortType.None,
                culture?.Name,
              false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            // These attributes tell the journal which document and row type the reference points
            // to. They must match the FieldRow created in initRow.
            column.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
            column.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
            retVal.Add(column);
            #endregion

            #region AssemblyName
            column = new FDJournalParameterColumn(
              AssemblyName,
              resources.GetString(AssemblyName, culture),
                ColumnSortType.None,
                culture?.Name,
              false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            retVal.Add(column);
            #endregion

            #region ClassName
            column = new FDJournalParameterColumn(
              ClassName,
              resources.GetString(ClassName, culture),
                ColumnSortType.None,
                culture?.Name,
              false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            retVal.Add(column);
            #endregion

            #region ClassConfig
            column = new FDJournalParameterColumn(
              ClassConfig,
              resources.GetString(ClassConfig, culture),
                ColumnSortType.None,
                culture?.Name,
              false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
            retVal.Add(column);
            #endregion

            #region HashName
            column = new FDJournalParameterColumn(
              HashName,
              resources.GetString(HashName, culture),
                ColumnSortType.None,
                culture?.Name,
              false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            retVal.Add(column);
            #endregion

            #region HashData
            column = new FDJournalParameterColumn(
              HashData,
              resources.GetString(HashData, culture),
                ColumnSortType.None,
                culture?.Name,
              false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
            retVal.Add(column);
            #endregion


            return retVal;
        }
    }

    #endregion

    #region Класс FDLIBs_PlatformsCollection - коллекция строк FDLIBs_Platforms

    /// <summary>
    /// Коллекция строк класса FDLIBs_Platforms - таблица FDLIBs_Platforms
    /// </summary>
    /// <remarks>This class supports the BELLERIA business logic, and is not intended for use in code.</remarks>
    public class FDLIBs_PlatformsCollection : RowCollection, IRowCollection
    {
        private bool registered = false;

        #region Конструкторы

        /// <summary>
        /// Конструктор объекта
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="document">Документ, в котором лежит коллекция</param>
        /// <param name="parentRow">Родительская строка коллекции</param>
        public FDLIBs_PlatformsCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Инициализация с родительской строкой дерева
        /// </summary>
        public FDLIBs_PlatformsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) 
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Инициализация с родительской строкой
        /// </summary>
        public FDLIBs_PlatformsCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Инициализация с родительской строкой дерева
        /// </summary>
        public FDLIBs_PlatformsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) 
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор объекта
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="document">Документ, в котором лежит коллекция</param>
        /// <param name="parentRow">Родительская строка коллекции</param>
        /// <param name="template">Является ли шаблоном</param>
        public FDLIBs_PlatformsCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Инициализация с родительской строкой дерева
        /// </summary>
        public FDLIBs_PlatformsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) 
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Инициализация с родительской строкой
        /// </summary>
        public FDLIBs_PlatformsCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Инициализация с родительской строкой дерева
        /// </summary>
        public FDLIBs_PlatformsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) 
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        #endregion

        #region Инициализация различных частей и свойство - Версия Типа
        private void initRowCollection()
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            // The registered flag ensures the document subscribes this collection only once,
            // whichever constructor runs.
            if (registered) return;
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override Int32 Version
        {
            // Version is a fixed 1 for this collection type.
            get { return 1; }
        }
        #endregion

        #region Работа с коллекцией
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/Qu9Cw0YLRhNC+0YDQvNGL");
        }

        /// <summary>
        /// Удаление строки из таблицы
        /// </summary>
        /// <param name="row">Строка для удаления</param>
        public override bool Remove(IRow row)
        {
            // Removal fails with false, not an exception, for virtual collections, for collections
            // without a document and for read-only documents.
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly)
                return false;
            return base.Remove(row);
        }

        #region Новая строка

        /// <summary>
        /// IRowCollection method NewRow
        /// </summary>
        /// <returns></returns>
        IRow IRowCollection.NewRow()
        {
            return (IRow)NewRow();
        }

        /// <summary>
        /// IRowCollection method NewRow
        /// </summary>
        /// <returns></returns>
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return (IRow)NewRow(rowID);
        }

        /// <summary>
        /// Новая строка коллекции - функция вызывает метод коллекции NewRow(Guid Id) с генерацией ID
        /// </summary>
        /// <returns>Новый объект строки коллекции</returns>
        public FDLIBs_Platforms NewRow()
        {
            // Each call draws a fresh Guid, so two calls never share an ID. Pass an ID to the
            // overload instead when an existing one must be reused.
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Новая строка коллекции - функция без внесения строки в таблицу БД или кэш.
        /// Если указанный ID уже есть в коллекции в кэше, то возвращается существующий.
        /// </summary>
        /// <param name="rowID">Идентификатор будущего объекта</param>
        /// <returns>Новый объект строки</returns>
        public FDLIBs_Platforms NewRow(Guid rowID)
        {
            // A template or virtual collection, or one without a document, never creates rows.
            // Each of these cases returns null rather than throwing.
            if (isTemplate_) return null;
            if (virtual_) return null; 
            if (document == null) return null;

            // New rows are refused only when the document is read-only and not loading; a
            // read-only document that is loading still gets its row.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && ((base.Document).ReadOnly))
            {
                return null;
            }

            // Before-new-row and new-row events fire only while not loading. While loading the row
            // is added silently, and no handler can cancel it.
            bool strongEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                strongEvents = false;
            }

            // The row is built before any handler sees it, so a cancelling handler gets a fully
            // initialised row that must then be disposed.
            FDLIBs_Platforms result = new FDLIBs_Platforms((IRowCollection)this, base.ParentRow, rowID);

            #region OnBeforeNewRow
            if (strongEvents)
            {
                RowCancelArgs e_1 = new RowCancelArgs(result);
                Rise_OnBeforeNewRow(this, e_1);
                // A cancel reports the handler's Reason as a warning, disposes the half-made row
                // and returns null. Callers must therefore treat null as "not created", not as an
                // error.
                if (e_1.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(e_1.Reason, InfoEventArg.InfoEventType.warning));
                    result.Dispose(); result=null;
                                      
                    return null;
                }
            }
            // IsNew is set after the cancel check and before Add, so the collection only ever
            // receives rows marked new.
            result.IsNew = true;
            #endregion

            // Add comes before the new-row events, so handlers already find the row inside the
            // collection.
            Add(result);

            #region OnNewRow
            if (strongEvents)
            {
                // The collection event is raised first, then the row's own event, both with the
                // same row as argument.
                Rise_OnNewRow(this, new RowArgs(result));
                result.Rise_OnNewRow(result, new RowArgs(result));
            }
            #endregion

            return result;
        }

        public override IRow getTemplateRow 
        {
            get
            {
                // Each call builds a new row with no ID and no events, and that row is not added
                // to the collection.
                FDLIBs_Platforms resultRow = new FDLIBs_Platforms((IRowCollection)this, base.ParentRow, base.ParentTreeRow);
                return resultRow;
            }
        }

        #endregion

        #region Реализация индексатора коллекции
        /// <summary>
        /// Получить объект по первичному ключу
        /// </summary>
        public new FDLIBs_Platforms this[Guid id]
        {
            get
            {
                // A template collection answers null for every lookup instead of casting base
                // results.
                if (isTemplate_) return null;
                return (FDLIBs_Platforms)base[id];
            }
        }
        /// <summary>
        /// Получить объект по первичному ключу
        /// </summary>
        /// <param name="unfiltered">Нужно ли строку удалять фильтрация?</param>
        public new FDLIBs_Platforms this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDLIBs_Platforms)base[id, unfiltered];
            }
        }

        /// <summary>
        /// Получить объект по индексу в коллекции
        /// </summary>
        public new FDLIBs_Platforms this[Int32 index]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDLIBs_Platforms)base[index];
            }
        }
        /// <summary>
        /// Получить объект по индексу в коллекции
        /// </summary>
        /// <param name="unfiltered">Нужно ли строку удалять фильтрация?</param>
        public new FDLIBs_Platforms this[Int32 index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDLIBs_Platforms)base[index, unfiltered];
            }
        }
        /// <summary>
        /// Получить объект по ключу коллекции
        /// </summary>
        public new FDLIBs_Platforms this[String key]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDLIBs_Platforms)base[key];
            }
        }
        /// <summary>
        /// Можно ли работать с этой таблицей? Признак, того, что таблица 1 на 1
        /// </summary>
        public override bool AllowMultiRows
        {
            // Several rows of this type may exist under one parent. Tree navigation is switched
            // off below.
            get { return true; }
        }

        /// <summary>
        /// Должен ли здесь работать API дерева 
        /// </summary>
        public override bool AllowChildRows
        {
            get { return false; }
        }
        #endregion

        protected override bool FreeRowResources(IRow row)
        {
            // Rows of this type hold no resources of their own, so releasing them always succeeds.
            return true;
        }

        /// <summary>
        /// Запрос LINQ
        /// </summary>
        public System.Linq.IQueryable<FDLIBs_Platforms> RowsQueryable
        {
            get
            {
                System.Collections.Generic.IEnumerable<FDLIBs_Platforms> retval = this.Rows.Cast<FDLIBs_Platforms>();
                // Cast is deferred, so a row of another type in Rows only fails when the query is
                // enumerated.
                return (retval == null) ? null : retval.AsQueryable();
            }
        }
        #endregion
    }
    #endregion
}


namespace BELLERIA.BLL.Objects.FDLIBs.Resources {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить страницу, измените файл ресурса, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Document {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Document() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created lazily without locking, so two threads may each build
                // one, and the last assignment is the one kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDLIBs.Resources.Document", typeof(Document).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Ищет локализованную строку Caption.
        /// </summary>
        public static string Caption {
            get {
                // This uses the static Culture, which stays null until set, so by default the
                // current UI culture applies.
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }
    }
}
