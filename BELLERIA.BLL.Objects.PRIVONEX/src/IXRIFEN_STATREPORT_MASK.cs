/*
 * Defines one row type of the PRIVONEX document with two fields: a data-type enumeration and an
 * Excel mask string capped at 250 characters. Every constructor sets the same fixed type and
 * document names and then calls initRow, which builds both fields and subscribes the row to a
 * document that implements IObjectSubscriber. The typed properties read and write through the
 * cached field references DataType_ and ExcelMask_, and loadFieldsBack re-points those references
 * at the objects in the field collection. Save, Summary and the constructors call the empty
 * *_ManualCode hooks at fixed points around their own work.
 */
namespace BELLERIA.BLL.Objects.PRIVONEX {
#region
    using System;
    using System.Data;
    using System.Linq.Expressions;

    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Objects.PRIVONEX.Resources;

    using SystemUtils = BELLERIA.Common.SystemUtils;
#endregion

    public class IXRIFEN_STATREPORT_MASK : Row, IRow, IRowEvents {
        /// <summary>
        /// Set in initRow only when the row has a document and is not a template; otherwise it
        /// stays null.
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// The same string is the key passed to fieldAdd and to fieldcollection in loadFieldsBack,
        /// so the three must stay equal.
        /// </summary>
        public const string F_N_DataType = "DataType"; // Код поля - тип данных

        // Поля экземпляра объекта
        private FieldEnum DataType_ = null; // Тип данных

        /// <summary>
        ///     Тип данных
        /// </summary>
        public FieldEnum FIELD_DataType {
            get {
                return DataType_;
            }
        }

        /// <summary>
        ///     Отображаемое значение_Тип данных
        /// </summary>
        public string DataType_Summary {
            get {
                // Reads the display value rather than the stored code; a null view value gives an
                // empty string instead of null, which Summary relies on.
                return DataType_.ViewValue == null ? string.Empty : DataType_.ViewValue.ToString();
            }
        }

        /// <summary>
        ///     Тип данных
        /// </summary>
        public enumIXRIFEN_RDATATYPE DataType {
            get {
                // Casts the stored integer straight to the enum. A new row starts with -1 from
                // initRow, so it yields enum value -1 until a real value is set.
                return (enumIXRIFEN_RDATATYPE)DataType_.Value;
            }
            set {
                DataType_.Value = (int)value;
            }
        }

        public const string F_N_ExcelMask = "ExcelMask"; // Код поля - Excel маска
        private FieldString ExcelMask_ = null; // Excel маска

        /// <summary>
        ///     Excel маска
        /// </summary>
        public FieldString FIELD_ExcelMask {
            get {
                return ExcelMask_;
            }
        }

        /// <summary>
        ///     Отображаемое значение_Excel маска
        /// </summary>
        public string ExcelMask_Summary {
            get {
                return ExcelMask_.ViewValue == null ? string.Empty : ExcelMask_.ViewValue.ToString();
            }
        }

        /// <summary>
        ///     Excel маска
        /// </summary>
        public string ExcelMask {
            get {
                return ExcelMask_.Value;
            }
            // Null, empty or whitespace-only input is stored as given, without trimming. Longer
            // text is cut to match the field's MaxLength of 250; for example, a 300-character mask
            // keeps only its first 250 characters.
            set {
                // Проверяем входное значение на null
                if (string.IsNullOrWhiteSpace(value)) {
                    ExcelMask_.Value = value;
                } else {
                    // Если длина пераданной строки больше допустимой то урезаем ее
                    ExcelMask_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
                }
            }
        }

        /// <summary>
        /// The only constructor that marks the row as new and assigns a primary key. All other
        /// constructors leave the ID to the base class or to a later load.
        /// </summary>
        public IXRIFEN_STATREPORT_MASK(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow) {
            BeforeConstructor_ManualCode();

            // Устанавливаем имя типа строки
            typeName_ = "IXRIFEN_STATREPORT_MASK";
            // Установливаем код родительского документа
            documentTypeName_ = "PRIVONEX";
            isNew = true;
            initRow(parent, parentRow);

            // Установливаем первичный ключ
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Unlike the Guid overload, this one neither sets isNew nor writes an ID.
        /// </summary>
        public IXRIFEN_STATREPORT_MASK(IRowCollection parent, IRow parentRow) : base(parent, parentRow) {
            BeforeConstructor_ManualCode();

            // Устанавливаем имя типа строки
            typeName_ = "IXRIFEN_STATREPORT_MASK";
            // Установливаем код родительского документа
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public IXRIFEN_STATREPORT_MASK(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(
            parent,
            parentRow,
            parentTreeRow
        ) {
            BeforeConstructor_ManualCode();

            // Устанавливаем имя типа строки
            typeName_ = "IXRIFEN_STATREPORT_MASK";
            // Установливаем код родительского документа
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public IXRIFEN_STATREPORT_MASK(
            IDocument document,
            IRowCollection parent,
            IRow parentRow,
            IRow parentTreeRow,
            bool template
        ) : base(document, parent, parentRow, parentTreeRow, template) {
            BeforeConstructor_ManualCode();

            // Устанавливаем имя типа строки
            typeName_ = "IXRIFEN_STATREPORT_MASK";
            // Установливаем код родительского документа
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public IXRIFEN_STATREPORT_MASK(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(
            document,
            parent,
            parentRow,
            template
        ) {
            BeforeConstructor_ManualCode();

            // Устанавливаем имя типа строки
            typeName_ = "IXRIFEN_STATREPORT_MASK";
            // Установливаем код родительского документа
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Passes typeName to the base constructor, but typeName_ is then overwritten with the
        /// fixed row type name below.
        /// </summary>
        public IXRIFEN_STATREPORT_MASK(
            IDocumentManager manager,
            IDocument document,
            IRowCollection parent,
            IRow parentRow,
            IRow parentTreeRow,
            bool template,
            string typeName
        ) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName) {
            BeforeConstructor_ManualCode();

            // Устанавливаем имя типа строки
            typeName_ = "IXRIFEN_STATREPORT_MASK";
            // Установливаем код родительского документа
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public IXRIFEN_STATREPORT_MASK(
            IDocumentManager manager,
            IDocument document,
            IRowCollection parent,
            IRow parentRow,
            bool template,
            string typeName
        ) : base(manager, document, parent, parentRow, template, typeName) {
            BeforeConstructor_ManualCode();

            // Устанавливаем имя типа строки
            typeName_ = "IXRIFEN_STATREPORT_MASK";
            // Установливаем код родительского документа
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The order matters. The template lookup and the removal of ParentRowID come before onload
        /// is raised. Fields are added and ParentTreeRowID is filled while onload is raised, and
        /// the document subscription happens last, once both fields exist.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow) {
            rowDataType_ = RowDataType.Collection;
            current_caption_ = SystemUtils.StringFromBase64String("0JzQsNGB0LrQuCDQstCy0L7QtNCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
            if (document_ != null)
                if (!isTemplate_)
                    rowtemplate = base.Document.GetRowTemplate("IXRIFEN_STATREPORT_MASK");
            // Drops the ParentRowID field from the base field set, so FieldByName("ParentRowID")
            // finds nothing on this row type.
            fieldRemove("ParentRowID");
            onload = true;
            // Задаем шаблон отображения сводки
            summary_template_ = String.Empty;
            {
                // Определяем и добавляем поля
                // Конструктор поля 'DataType'
                var enumobj_0 = new object[] { -1 };
                // The initial value -1 is what the DataType property returns on a fresh row.
                DataType_ = new FieldEnum(F_N_DataType, enumobj_0);
                // The lookup table for display values is attached only when a manager is
                // available. Without one, the field holds only the raw integer.
                if (Manager != null)
                    DataType_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("IXRIFEN_RDATATYPE", true);
                ((FieldBase)DataType_).CodeName = "IXRIFEN_RDATATYPE";
                DataType_.AllowDBNull = true;
                DataType_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");
                DataType_.ParentRow = this;
                fieldAdd(F_N_DataType, DataType_);

                // Конструктор поля 'ExcelMask'
                var strobj_1 = new object[] { string.Empty };
                // The field's MaxLength and the 250-character cut in the ExcelMask setter use the
                // same limit.
                ExcelMask_ = new FieldString(F_N_ExcelMask, strobj_1);
                ExcelMask_.MaxLength = 250;
                ((FieldBase)ExcelMask_).CodeName = "String";
                ExcelMask_.AllowDBNull = true;
                ExcelMask_.Caption = SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw");
                ExcelMask_.ParentRow = this;
                fieldAdd(F_N_ExcelMask, ExcelMask_);
            }

            // Only fills the tree-parent link if the base created that field; a row with no tree
            // parent gets Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null) {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            if (Document is IObjectSubscriber) {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        ///     Сохраняет строку в БД с учетом сохранения дочерних коллекций
        /// </summary>
        /// <param name="recursive">
        ///     <b>true</b> - любые изменения будут сохранены, также
        ///     будут сохранены данные в коллекциях строки;
        ///     <b>false</b> - только изменения в строке будут сохранены
        /// </param>
        public override bool Save(bool recursive) {
            // A template row never reaches base.Save and reports true. Both hooks still run in
            // either case.
            bool result = true;

            BeforeSave_ManualCode();

            if (!isTemplate_) {
                result = base.Save(recursive);
            }

            AfterSave_ManualCode(recursive);

            return result;
        }

        /// <summary>
        ///     Сохраняет строку в БД без сохранения дочерних коллекций
        /// </summary>
        public override bool Save() {
            bool result = true;

            BeforeSave_ManualCode();

            if (!isTemplate_) {
                result = base.Save();
            }

            // The non-recursive save passes false to the after-save hook, matching Save(false).
            AfterSave_ManualCode(false);

            return result;
        }

        /// <summary>
        /// Every path returns null, whatever the key, so this row type exposes no child collection
        /// by key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key) {
            if (isTemplate_) {
                return null;
            }

            if (string.IsNullOrWhiteSpace(Key)) {
                return null;
            }

            return null;
        }

        string IRow.Summary {
            get {
                return Summary;
            }
        }

        /// <summary>
        ///     Сводка - строковое представление объекта строки
        /// </summary>
        public override string Summary {
            // Template rows return the type name. Otherwise a non-empty calculated template result
            // wins. Failing that, the value of a "Name" field is used if one exists and is
            // non-null, and if not, the display text of DataType.
            get {
                if (isTemplate_) {
                    return base.TypeName;
                }

                string result = string.Empty;

                // Шаблон сводки

                if (!string.IsNullOrWhiteSpace(summary_template_)) {
                    result = CalculatedSummary(summary_template_);

                    if (!string.IsNullOrWhiteSpace(result)) {
                        return result;
                    }
                }

                // This always yields an empty string, so the fallback block below always runs when
                // the template gave nothing.
                result = string.Empty + string.Empty;

                if (string.IsNullOrWhiteSpace(result)) {
                    if (FieldKeys.Count > 0) {
                        IField name = FieldByName("Name");

                        if ((name != null) && (name.FieldValue != null)) {
                            result = name.FieldValue.ToString();
                        } else {
                            // DataType_Summary is never null, so this check always passes. Text of
                            // 512 characters or more is cut to 511; for example, 600 characters
                            // become the first 511.
                            if (DataType_Summary != null)
                                if (DataType_Summary.Length < 512)
                                    result = DataType_Summary;
                                else
                                    result = DataType_Summary.Substring(0, 511);
                        }
                    }
                }

                // The hook receives the computed text and returns it unchanged as written.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        ///     Создает копию строки
        /// </summary>
        public override IRow Copy() {
            // The copy reuses this row's manager, document, parent links and type name, is created
            // as a non-template row, and is flagged as a copy before the base CopyTo fills its
            // fields.
            IRow rowNew = new
                IXRIFEN_STATREPORT_MASK(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((IXRIFEN_STATREPORT_MASK)rowNew).isCopy_ = true;
            CopyTo(rowNew);
            return rowNew;
        }

        /// <summary>
        ///     Копирует значения полей строки в другую строку с типом <see cref="IXRIFEN_STATREPORT_MASK" />
        /// </summary>
        /// <param name="row">
        ///     Строка, в которую необходимо скопировать данные
        /// </param>
        /// <remarks>
        ///     Если тип row отличается от <see cref="IXRIFEN_STATREPORT_MASK" />,
        ///     то копирование выполнено не будет и будет сгенерировано исключение
        /// </remarks>
        public override void CopyTo(IRow row) {
            base.CopyTo(row);
        }

        /// <summary>
        ///     Загружает значения полей строки из отдельных FieldBase полей
        /// </summary>
        protected override void loadFieldsBack() {
            // Тип данных
            DataType_ = (FieldEnum)fieldcollection[F_N_DataType];
            // Excel маска
            ExcelMask_ = (FieldString)fieldcollection[F_N_ExcelMask];
            base.loadFieldsBack();
        }

        /// <summary>
        ///     Загружает значения коллекций строки из отдельных подстрок
        /// </summary>
        protected override void loadCollectionBack() {
            base.loadCollectionBack();
        }

        /// <summary>
        ///     содержит ли данный объект мультиязыковые данные
        /// </summary>
        public override bool IsHaveMultilanguageData {
            get {
                return false;
            }
        }

        /// <summary>
        /// Always false, so this row type reports itself as not loggable.
        /// </summary>
        public override bool IsLoggable {
            get {
                return false;
            }
        }

        protected override void setCollectionInCopy(Row row_in) {
            base.setCollectionInCopy(row_in);
        }

        /// <summary>
        /// Runs first in every constructor, before typeName_, documentTypeName_ and the fields are
        /// set, so its code cannot rely on them.
        /// </summary>
        protected void BeforeConstructor_ManualCode() {
        }

        protected void AfterConstructor_ManualCode() {
        }

        protected string GetSummary_ManualCode(string result) {
            return result;
        }

        protected void BeforeSave_ManualCode() {
        }

        /// <summary>
        /// The parameter named result actually receives the recursive flag of the save, not its
        /// outcome.
        /// </summary>
        protected void AfterSave_ManualCode(bool result) {
        }
    }
}
