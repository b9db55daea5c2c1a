/*
 * Defines the FDPosition row of the STDPosition document. It has three fields (localized Name,
 * localized memo Note and plain PositionCode) with typed accessors and length-limited setters,
 * plus constructors, save, copy and summary logic. Every constructor sets the row and document
 * type names and then calls initRow, which builds and registers the fields and subscribes the row
 * with its document. Template rows skip the base save and return their type name as summary. The
 * ManualCode hooks called from constructors, Save and Summary are empty, so each returns its input
 * unchanged.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDPosition
{
    public class FDPosition : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {

        public const string F_N_Name = "Name";
        public const string F_N_Note = "Note";
        public const string F_N_PositionCode = "PositionCode";

        #region Константы
/// <summary>
/// Set in initRow to the document's registered "FDPosition" row template, only when the row has a
/// document and is not itself a template. Otherwise it stays null.
/// </summary>
protected IRow rowtemplate;
        #endregion Константы

        #region Именованные поля для быстрого обращения
        /// <summary>Название</summary>
        public FieldStringLocalized FIELD_Name
        {
            get { return Name_; }
        }
        /// <summary>Название</summary>
        public string Name_Summary
        {
            // The summary accessors return String.Empty instead of null when the field's ViewValue
            // is null.
            get { return Name_.ViewValue == null ? String.Empty : Name_.ViewValue.ToString(); }
        }
        /// <summary>Название</summary>
        public string Name
        {
            get
            {
                return Name_.Value;
            }
            // Null, empty or whitespace values are stored as given. Longer values are cut to 1024
            // characters, matching Name_.MaxLength, so a 1500-character name keeps its first 1024.
            set
            {
                if (String.IsNullOrWhiteSpace(value))
                {
                    Name_.Value = value;
                    return;
                }
	                Name_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
            }
        }

        private FieldStringLocalized Name_ = null;
        /// <summary>Описание</summary>
        public FieldMemoLocalized FIELD_Note
        {
            get { return Note_; }
        }
        /// <summary>Описание</summary>
        public string Note_Summary
        {
            get { return Note_.ViewValue == null ? String.Empty : Note_.ViewValue.ToString(); }
        }
        /// <summary>Описание</summary>
        public string Note
        {
            get
            {
                return Note_.Value;
            }
            set
            {
                // This setter applies no length limit to Note.
                Note_.Value = value;
            }
        }

        private FieldMemoLocalized Note_ = null;
        /// <summary>Код должности</summary>
        public FieldString FIELD_PositionCode
        {
            get { return PositionCode_; }
        }
        /// <summary>Код должности</summary>
        public string PositionCode_Summary
        {
            get { return PositionCode_.ViewValue == null ? String.Empty : PositionCode_.ViewValue.ToString(); }
        }
        /// <summary>Код должности</summary>
        public string PositionCode
        {
            get
            {
                return PositionCode_.Value;
            }
            // Same rule as Name with a limit of 128, matching PositionCode_.MaxLength: a
            // 200-character code keeps its first 128.
            set
            {
                if (String.IsNullOrWhiteSpace(value))
                {
                    PositionCode_.Value = value;
                    return;
                }
                PositionCode_.Value = value.Length > 128 ? value.Substring(0, 128) : value;
            }
        }

        private FieldString PositionCode_ = null;
        #endregion Именованные поля для быстрого обращения

        #region Конструкторы объекта
        /// <summary>
        /// Constructor for a new row with a given ID. It marks the row new, runs initRow, then
        /// writes IDnew into the "ID" field while onload is true, the same flag initRow uses while
        /// building fields.
        /// </summary>
        public FDPosition(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            #region Инициализация начальных свойств объекта
            typeName_ = "FDPosition";
            documentTypeName_ = "STDPosition";
            isNew = true;
            #endregion Инициализация начальных свойств

            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Like the other constructors below, this one differs from its siblings only in the base
        /// constructor it calls.
        /// </summary>
        public FDPosition(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            #region Инициализация начальных свойств объекта
            typeName_ = "FDPosition";
            documentTypeName_ = "STDPosition";
            #endregion Инициализация начальных свойств объекта

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDPosition( IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            #region Инициализация начальных свойств объекта
            typeName_ = "FDPosition";
            documentTypeName_ = "STDPosition";
            #endregion Инициализация начальных свойств

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDPosition(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            #region Инициализация начальных свойств объекта
            typeName_ = "FDPosition";
            documentTypeName_ = "STDPosition";
            #endregion Инициализация начальных свойств объекта
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDPosition(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            #region Инициализация начальных свойств объекта
            typeName_ = "FDPosition";
            documentTypeName_ = "STDPosition";
            #endregion Инициализация начальных свойств объекта
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// The typeName argument goes only to the base constructor; typeName_ is then set to
        /// "FDPosition" regardless.
        /// </summary>
        public FDPosition(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            #region Инициализация начальных свойств объекта
            typeName_ = "FDPosition";
            documentTypeName_ = "STDPosition";
            #endregion Инициализация начальных свойств объекта
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDPosition(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            #region Инициализация начальных свойств объекта
            typeName_ = "FDPosition";
            documentTypeName_ = "STDPosition";
            #endregion Инициализация начальных свойств объекта
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>Функция инициализации полей объекта</summary>
        private void initRow( IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            current_caption_ = SystemUtils.StringFromBase64String("0JTQvtC70LbQvdC+0YHRgtGM"); // "Должность"
            // Template rows, and rows with no document, skip the template lookup.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDPosition");
            // The "ParentRowID" field is removed, so this row type does not carry it.
            fieldRemove("ParentRowID");
            // onload stays true while the fields are created and the row subscribes, and is reset
            // at the end of the method.
            onload = true;
            #region Создание полей Строки документа
            // An empty template makes Summary skip CalculatedSummary and build the Name-based
            // text.
            summary_template_ = @"";
            Name_ = new FieldStringLocalized(F_N_Name, string.Empty);
            Name_.MaxLength = 1024;
            Name_.CodeName = "MultiLanguageString";
            // Name is required (AllowDBNull false) and limited to 1024 characters; Note and
            // PositionCode accept database nulls.
            Name_.AllowDBNull = false;
            Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1"); // "Наименование"
            // Each field gets this row as ParentRow before fieldAdd. Document_Field_OnDispose uses
            // ParentRow to unsubscribe a field.
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);
            Note_ = new FieldMemoLocalized(F_N_Note, string.Empty);
            Note_.CodeName = "MultiLanguageMemo";
            Note_.AllowDBNull = true;
            Note_.Caption = SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ=="); // "Описание"
            Note_.ParentRow = this;
            fieldAdd(F_N_Note, Note_);
            PositionCode_ = new FieldString(F_N_PositionCode, string.Empty);
            PositionCode_.MaxLength = 128;
            PositionCode_.CodeName = "String";
            PositionCode_.AllowDBNull = true;
            PositionCode_.Caption = SystemUtils.StringFromBase64String("0J7QmtCf0JTQotCg");
            PositionCode_.ParentRow = this;
            fieldAdd(F_N_PositionCode, PositionCode_);

            if (parent != null && !isTemplate_)
            {
                
            }
            // Only set when the row has a ParentTreeRowID field: it gets the tree parent's ID, or
            // Guid.Empty when there is no tree parent.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            // Subscribing comes last so the document sees all three fields, because SubScribe_Row
            // walks row.Fields.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }
            
            #endregion Создание полей Строки документа
            onload = false;
        }

        /// <summary>
        /// Both Save overloads run the before and after hooks even for template rows, but only
        /// non-template rows call the base save, so a template always reports true. The
        /// parameterless overload passes false to AfterSave_ManualCode.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool Res = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                Res = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return Res;
        }
        public override bool Save()
        {
            bool Res = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                Res = base.Save();
            }
            AfterSave_ManualCode(false);
            return Res;
        }

        #endregion Конструкторы

        #region Методы для работы с PieceCollection
/// <summary>
/// Template rows and blank keys return null. The switch has no cases, so no key maps to a child
/// collection and every call returns null.
/// </summary>
public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;

            if (String.IsNullOrWhiteSpace(Key))
                return null;

            string M = Key;
            #region Извлечение подчиненных массивов строк
            switch (M)
            {
                default:
                    break;
            }
            #endregion Извлечение подчиненных массивов строк
            return null;
        }
        #endregion Методы для работы с PieceCollection

        #region Методы для работы с полями и Summary объекта
        string IRow.Summary
        {
            get { return Summary; }
        }

        /// <summary>Краткое содержание объекта.</summary>
        /// <value>Выходная строка.</value>
        /// <remarks>Формируется по пользовательскому шаблону summary_template_, если используется пользовательский шаблон, иначе автоматически.</remarks>
        public override string Summary
        {            get
            {
                if (isTemplate_)
                    return TypeName;

                string Res = string.Empty;
                // A non-empty summary_template_ is evaluated first and used only if its result is
                // not blank. initRow sets it empty, so this branch runs only if the template is
                // changed later.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    Res = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(Res))
                    {
                        return Res;
                    }
                }
                // The default text is the Name view text plus a trailing space, or empty when
                // Name_ is empty; for example, Name "Clerk" gives "Clerk ".
                Res = string.Empty +
                (Name_.IsEmpty ? string.Empty : Name_Summary + " ")  +
                string.Empty;
                // If that text is blank and the row has fields, the raw Name field value is used.
                // Otherwise Name_Summary is used, cut to 511 characters when it is 512 or longer,
                // so 600 characters become 511.
                if (string.IsNullOrWhiteSpace(Res))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField F = FieldByName(F_N_Name);
                        if (F != null && F.FieldValue != null)
                        {
                            Res = F.FieldValue.ToString();
                        }
                        else
                        {
                            if (Name_Summary != null)
                                if (Name_Summary.Length < 512) Res = Name_Summary; else Res = Name_Summary.Substring(0, 511);
                        }
                    }
                }
                // Every non-template result passes through GetSummary_ManualCode, which returns it
                // unchanged.
                Res = GetSummary_ManualCode(Res); 
                return Res;
            }
        }

        /// <summary>
        /// Builds a new non-template row with the same manager, document, collection and parent
        /// rows. It is flagged as a copy before CopyTo fills its values.
        /// </summary>
        public override IRow Copy()
        {
            IRow row = new FDPosition(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            (row as FDPosition).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        #endregion Методы для работы с полями и Summary объекта
        #region LoadBack
        /// <summary>
        /// After a reload, the typed references are re-read by name from fieldcollection so the
        /// accessors point at the restored field objects. The casts throw if a field has another
        /// type.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Name_ = (FieldStringLocalized)fieldcollection[F_N_Name];
            Note_ = (FieldMemoLocalized)fieldcollection[F_N_Note];
            PositionCode_ = (FieldString)fieldcollection[F_N_PositionCode];
            base.loadFieldsBack();
        }
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
        #endregion LoadBack
        #region Работа с мультиязычными данными
        /// <summary>
        /// Returns true, in line with the localized Name and Note fields.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
            	return true;
            }
        }
        #endregion Работа с мультиязычными данными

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

        /// <summary>
        /// These hooks have empty bodies; GetSummary_ManualCode returns its argument as is.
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
