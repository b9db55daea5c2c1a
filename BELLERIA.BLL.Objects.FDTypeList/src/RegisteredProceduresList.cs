/*
 * Represents one registered-procedure row of the FDTypeList document with three typed fields: a
 * required, length-limited and pattern-checked Name, a nullable localized Comment and an
 * enumerated IsAllowed. Every constructor runs the empty ManualCode hooks around initRow. initRow
 * builds and adds the fields while onload is set, then subscribes the row to a document that
 * implements IObjectSubscriber. The FIELD_ properties, plain value properties and _Summary texts
 * all read the private field references that loadFieldsBack rebinds from the field collection.
 * Save and Summary take shortcuts for template rows, and PieceByKey returns no collection for any
 * key.
 */
namespace BELLERIA.BLL.Objects.FDTypeList
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.Constants;
    using BELLERIA.BLL.Common;

    public class RegisteredProceduresList : Row, IRow, IRowEvents
    {
        //// Типизированные описатели полей.
        //// Используются при обращении к полям строки.
        //// Пример: TableRow.FIELD_ValueDateFrom.Value = DateTime.Now;
        public FieldString FIELD_Name
        {
            get
            {
                return ((FieldString)Name_);
            }
        }

        /// <summary>
        /// Returns the field's view text, turning a null ViewValue into an empty string rather than
        /// null; Comment_Summary and IsAllowed_Summary below follow the same rule.
        /// </summary>
        public string Name_Summary
        {
            get
            {
                return ((FieldBase)FIELD_Name).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Name).ViewValue.ToString();
            }
        }
        public string Name
        {
            get
            {
                return Name_.Value;
            }
            // Null, empty or whitespace values are stored unchanged; anything else is cut to its
            // first 250 characters, matching the MaxLength set in initRow, so a 300-character name
            // keeps characters 0 to 249.
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    Name_.Value = value;
                }
                else
                {
                    Name_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
                }
            }
        }
        public FieldMemoLocalized FIELD_Comment
        {
            get
            {
                return ((FieldMemoLocalized)Comment_);
            }
        }

        public string Comment_Summary
        {
            get
            {
                return ((FieldBase)FIELD_Comment).ViewValue == null ? string.Empty : ((FieldBase)FIELD_Comment).ViewValue.ToString();
            }
        }
        /// <summary>
        /// Reads and writes through a FieldString cast of the localized memo field rather than
        /// through FieldMemoLocalized itself.
        /// </summary>
        public string Comment
        {
            get
            {
                return ((FieldString)Comment_).Value;
            }
            set
            {
                ((FieldString)Comment_).Value = value;
            }
        }
        public FieldEnum FIELD_IsAllowed
        {
            get
            {
                return ((FieldEnum)IsAllowed_);
            }
        }

        public string IsAllowed_Summary
        {
            get
            {
                return ((FieldBase)FIELD_IsAllowed).ViewValue == null ? string.Empty : ((FieldBase)FIELD_IsAllowed).ViewValue.ToString();
            }
        }
        /// <summary>
        /// Converts between the field's int value and enumBoolean with plain casts, so any int in
        /// the field, including the initial -1, comes back as that numeric enumBoolean value
        /// whether or not a member is defined for it.
        /// </summary>
        public enumBoolean IsAllowed
        {
            get
            {
                return (enumBoolean)IsAllowed_.Value;
            }
            set
            {
                IsAllowed_.Value = (int)value;
            }
        }

        //// Названия колонок, полей строки документа.
        //// Используемые при обращении к полям строки по их имени.
        //// Примеры: TableRow["Code"]="345"; или AnyRow.FieldValues("Code");
        //// Именование: F_N_(Имя поля)/F_C_(Имя поля)/F_I_(Имя поля). N - Name(Внутреннее имя), C - Caption(внешнее имя), I - Index(индекс).
        public const string F_N_Name = "Name";
        /// <summary>
        /// These names key the field collection; fieldAdd in initRow, the lookups in loadFieldsBack
        /// and the Name lookup in Summary all use them, so renaming one must be matched everywhere.
        /// </summary>
        public const string F_N_Comment = "Comment";
        public const string F_N_IsAllowed = "IsAllowed";

        //// Объявление полей объекта (ссылка на реальное поле)
        //// и их инициализация
        private FieldString Name_ = null;
        private FieldMemoLocalized Comment_ = null;
        private FieldEnum IsAllowed_ = null;
        /// <summary>
        /// Holds the document's template row for this type name, fetched in initRow; it stays null
        /// for template rows and for rows built without a document.
        /// </summary>
        protected IRow rowtemplate;

        #region Конструкторы по умолчанию

        /// <summary>
        /// Creates a new row with a caller-chosen ID. isNew is set before initRow, and the ID is
        /// written to the ID field while onload is raised, the same flag initRow raises during
        /// field setup.
        /// </summary>
        public RegisteredProceduresList(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RegisteredProceduresList";
            documentTypeName_ = "FDTypeList";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Unlike the ID constructor, this one and the remaining constructors neither set isNew nor
        /// write an ID, leaving both to the base constructor.
        /// </summary>
        public RegisteredProceduresList(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RegisteredProceduresList";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public RegisteredProceduresList(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RegisteredProceduresList";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public RegisteredProceduresList(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RegisteredProceduresList";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public RegisteredProceduresList(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RegisteredProceduresList";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Copy uses this constructor. typeName is handed to the base, but typeName_ is still
        /// overwritten with the fixed name afterwards.
        /// </summary>
        public RegisteredProceduresList(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RegisteredProceduresList";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public RegisteredProceduresList(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RegisteredProceduresList";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            // The row caption uses the same literal as the type caption in
            // RegisteredProceduresListCollection, so the two must be changed together.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNGA0LXQs9C40YHRgtGA0LjRgNC+0LLQsNC90L3Ri9C1INC/0YDQvtGG0LXQtNGD0YDRiw==");
            // The template lookup needs a document and is skipped when this row is itself a
            // template.
            if (document_ != null && !isTemplate_) rowtemplate = this.Document.GetRowTemplate("RegisteredProceduresList");
            // ParentRowID is removed before onload is raised, so this row type carries no such
            // field.
            fieldRemove("ParentRowID");
            onload = true;
            this.summary_template_ = "";
            // Field defaults are passed as option arrays: an empty string for Name and Comment,
            // and -1 for IsAllowed.
            var options_Name = new object[] { string.Empty };
            Name_ = new FieldString(F_N_Name, options_Name);
            ((FieldBase)Name_).MaxLength = 250;
            ((FieldBase)Name_).CodeName = "SystemCode";
            ((FieldBase)Name_).AllowDBNull = false;
            ((FieldBase)Name_).Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            ((FieldBase)Name_).ParentRow = this;
            fieldAdd(F_N_Name, (FieldBase)Name_);

            ((FieldBase)Name_).ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
            var options_Comment = new object[] { string.Empty };
            Comment_ = new FieldMemoLocalized(F_N_Comment, options_Comment);
            ((FieldBase)Comment_).CodeName = "MultiLanguageMemo";
            ((FieldBase)Comment_).AllowDBNull = true;
            ((FieldBase)Comment_).Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
            ((FieldBase)Comment_).ParentRow = this;
            fieldAdd(F_N_Comment, (FieldBase)Comment_);

            var options_IsAllowed = new object[] { -1 };
            IsAllowed_ = new FieldEnum(F_N_IsAllowed, options_IsAllowed);
            // The enumerator table is attached only when a Manager exists; without one IsAllowed
            // has no lookup table, though its CodeName is still set below.
            if (Manager != null) IsAllowed_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            ((FieldBase)IsAllowed_).CodeName = "Boolean";
            ((FieldBase)IsAllowed_).AllowDBNull = false;
            ((FieldBase)IsAllowed_).Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdCw");
            ((FieldBase)IsAllowed_).ParentRow = this;
            fieldAdd(F_N_IsAllowed, (FieldBase)IsAllowed_);
            ((FieldBase)IsAllowed_).AssignValue(-1);
            
            if (parent != null && !isTemplate_)
            {
            }
            // ParentTreeRowID is written only if the row has such a field. It takes the tree
            // parent's ID, or Guid.Empty when there is no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
            }
            // Document subscription comes after every field is in place and before onload is
            // cleared.
            if (this.Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)this.Document).SubScribe_Row(this);
            }

            // Clearing onload ends the setup phase; every constructor reaches this point through
            // initRow.
            onload = false;
        }
        #endregion

        /// <summary>
        /// Сохранение строки в БД.
        /// 
        /// Если строка создана в приложении, то ей генерится новый
        /// уникальный идентификатор и вставляется в БД.
        /// 
        /// Если строка была загружена из БД, то она обновляется в БД.
        /// 
        /// Метод, также, сохраняет состояния строк-коллекций.
        /// </summary>
        /// <param name="recursive">Сохранять подчиненные строки</param>
        /// <returns></returns>
        public override bool Save(bool recursive)
        {
            // Template rows skip base.Save and report true. The hooks run in both cases, and
            // AfterSave_ManualCode receives the recursive flag, not the save result.
            bool resultSaveVariable = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                resultSaveVariable = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return resultSaveVariable;
        }

        public override bool Save()
        {
            // Same flow as Save(bool), passing false to AfterSave_ManualCode.
            bool resultSaveVariable = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                resultSaveVariable = base.Save();
            }
            AfterSave_ManualCode(false);
            return resultSaveVariable;
        }

        /// <summary>
        /// Получить строку коллекции по ключу.
        /// </summary>
        /// <param name="Key">Ключ</param>
        /// <returns>Строка коллекции</returns>
        public override IRowCollection PieceByKey(string Key)
        {
            // Every path returns null: template rows and blank keys exit early, and the switch has
            // only a default case.
            if (isTemplate_) return null;
            if (String.IsNullOrWhiteSpace(Key)) return null;
            string prefix;
            string localKey = Key;
            switch (prefix = Key)
            {
                default:
                    return null;
            }
        }

        #region IRow Members
        string IRow.Summary
        {
            get
            {
                return this.Summary;
            }
        }
        public override string Summary
        {
            get
            {
                // Template rows use their type name as the summary.
                if (isTemplate_) return base.TypeName;
                string result = string.Empty;
                // summary_template_ is set to an empty string in initRow, so this branch runs only
                // if it is assigned elsewhere; a blank calculated result falls through to the
                // field-based text.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(this.summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // Joins the non-empty Name and IsAllowed view texts, each followed by a space;
                // with Name text "P1" and IsAllowed text "X" the result is "P1 X ". Comment never
                // takes part.
                result = string.Empty + (((FieldBase)FIELD_Name).IsEmpty ? string.Empty : Name_Summary + " ") + (((FieldBase)FIELD_IsAllowed).IsEmpty ? string.Empty : IsAllowed_Summary + " ") + string.Empty;
                if (string.IsNullOrWhiteSpace(result))
                {
                    // If both texts were empty and the row has fields, the raw FieldValue of the
                    // Name field is preferred over its view text.
                    if (FieldKeys.Count > 0)
                    {
                        var field = FieldByName(F_N_Name);
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else
                        {
                            // Without a Name value the view text is used instead, cut to 511
                            // characters when it is 512 or longer, so a 600-character text keeps
                            // its first 511.
                            if (Name_Summary != null) if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511);
                        }
                    }
                }
                // Every result passes through this hook, which returns it unchanged.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        public override IRow Copy()
        {
            // The copy is a non-template row built with the same manager, document, parent
            // collection, parent rows and type name; isCopy_ is set before CopyTo fills it.
            IRow row = new RegisteredProceduresList(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            ((RegisteredProceduresList)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        protected override void loadFieldsBack()
        {
            // Rebinds the typed references to the field objects now held in fieldcollection under
            // the F_N_ names; any field added in initRow needs a matching line here, or its typed
            // properties keep pointing at the old object.
            this.Name_ = (FieldString)this.fieldcollection[F_N_Name];
            this.Comment_ = (FieldMemoLocalized)this.fieldcollection[F_N_Comment];
            this.IsAllowed_ = (FieldEnum)this.fieldcollection[F_N_IsAllowed];
            base.loadFieldsBack();
        }
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Reports multilanguage data, matching the localized Comment field.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Rows of this type report themselves as not loggable.
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        #endregion

        /// <summary>
        /// These hooks are empty and are called at fixed points: constructors call the first two
        /// around initRow, Summary passes its text through GetSummary_ManualCode, and both Save
        /// overloads call the save hooks around base.Save.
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

        protected void AfterSave_ManualCode(bool result)
        {
        }
    }
}
