/*
 * Defines one row of an application version, built from seven fields: major, minor and release
 * integers, a code, a name, a localized caption and localized notes. Every constructor calls
 * initRow. That method creates the fields and registers them with fieldAdd, attaches a nested
 * FDApplicationVersionCollection whose rows have this row as their tree parent, and subscribes the
 * row to the document. Constructors that take a Guid additionally mark the row new and write the
 * ID. Summary builds display text from the version fields, with fallbacks. Save, Copy and the
 * load-back overrides keep the typed field and collection references in step with the base row's
 * stores. Empty *_ManualCode hooks sit around construction, saving and summary building.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDApplication
{
    public class FDApplicationVersion : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Filled by initRow only when the row has a document and is not a template. Otherwise it
        /// stays null.
        /// </summary>
        protected IRow rowtemplate;
        /// <summary>
        ///  Версия (объявление переменных)
        /// </summary>

        public const string F_N_VersionMajor = "VersionMajor";

        /// <summary>
        ///  Версия 2 (объявление переменных)
        /// </summary>

        public const string F_N_VersionMinor = "VersionMinor";

        /// <summary>
        ///  Сборка (объявление переменных)
        /// </summary>

        public const string F_N_VersionRelease = "VersionRelease";

        /// <summary>
        ///  Код (объявление переменных)
        /// </summary>

        public const string F_N_VersionCode = "VersionCode";

        /// <summary>
        ///  Название (объявление переменных)
        /// </summary>

        public const string F_N_Name = "Name";

        /// <summary>
        ///  Заголовок (объявление переменных)
        /// </summary>

        public const string F_N_Caption = "Caption";

        /// <summary>
        ///  Примечания (объявление переменных)
        /// </summary>

        public const string F_N_Notes = "Notes";

        /// <summary>
/// Key (объявление поля)
/// </summary>

        public const string FDApplicationVersionKey = "FDApplicationVersion";

        /// <summary>
        /// Caption (объявление поля)
        /// </summary>

        public const string FDApplicationVersionCaption = "FDApplicationVersion";


        /// <summary>
/// Поле 'Версия'
/// </summary>

        private FieldInt VersionMajor_ = null;

        /// <summary>
/// Поле 'Версия'
/// </summary>
        public FieldInt FIELD_VersionMajor
        {
            // Returns the FieldInt created in initRow, or the one rebound by loadFieldsBack. It is
            // null before initRow runs.
            get { return VersionMajor_; }
        }

        /// <summary>
/// Строковое представление Версия (Версия)
/// </summary>
        public string VersionMajor_Summary
        {
            // The field's ViewValue rendered as text, or an empty string when ViewValue is null.
            get { return FIELD_VersionMajor.ViewValue == null ? string.Empty : FIELD_VersionMajor.ViewValue.ToString(); }
        }

        /// <summary>
/// Значение поля 'Версия'
/// </summary>
        public int VersionMajor
        {
            // Reads and writes go straight through to the field object, so any change handling is
            // done by FieldInt.
            get { return VersionMajor_.Value; }
            set { VersionMajor_.Value = value; }
        }

        /// <summary>
/// Поле 'Версия 2'
/// </summary>

        private FieldInt VersionMinor_ = null;

        /// <summary>
/// Поле 'Версия 2'
/// </summary>
        public FieldInt FIELD_VersionMinor
        {
            get { return VersionMinor_; }
        }

        /// <summary>
/// Строковое представление Версия 2 (Версия)
/// </summary>
        public string VersionMinor_Summary
        {
            get { return FIELD_VersionMinor.ViewValue == null ? string.Empty : FIELD_VersionMinor.ViewValue.ToString(); }
        }

        /// <summary>
/// Значение поля 'Версия 2'
/// </summary>
        public int VersionMinor
        {
            get { return VersionMinor_.Value; }
            set { VersionMinor_.Value = value; }
        }

        /// <summary>
/// Поле 'Сборка'
/// </summary>

        private FieldInt VersionRelease_ = null;

        /// <summary>
/// Поле 'Сборка'
/// </summary>
        public FieldInt FIELD_VersionRelease
        {
            get { return VersionRelease_; }
        }

        /// <summary>
/// Строковое представление Сборка (Версия)
/// </summary>
        public string VersionRelease_Summary
        {
            get { return FIELD_VersionRelease.ViewValue == null ? string.Empty : FIELD_VersionRelease.ViewValue.ToString(); }
        }

        /// <summary>
/// Значение поля 'Сборка'
/// </summary>
        public int VersionRelease
        {
            get { return VersionRelease_.Value; }
            set { VersionRelease_.Value = value; }
        }

        /// <summary>
/// Поле 'Код'
/// </summary>

        private FieldString VersionCode_ = null;

        /// <summary>
/// Поле 'Код'
/// </summary>
        public FieldString FIELD_VersionCode
        {
            get { return VersionCode_; }
        }

        /// <summary>
/// Строковое представление Код (Версия)
/// </summary>
        public string VersionCode_Summary
        {
            get { return FIELD_VersionCode.ViewValue == null ? string.Empty : FIELD_VersionCode.ViewValue.ToString(); }
        }

        /// <summary>
/// Значение поля 'Код' (не длиннее 32 символов)
/// </summary>
        public string VersionCode
        {
            get { return VersionCode_.Value; }
            set
            {
                // Null, empty or whitespace values are stored as given, with no trimming.
                if (string.IsNullOrWhiteSpace(value))
                {
                    VersionCode_.Value = value;
                }
                else
                {
                    // Longer values are cut silently. For example, a 40-character code keeps its
                    // first 32 characters, matching the field's MaxLength of 32.
                    VersionCode_.Value = value.Length > 32 ? value.Substring(0, 32) : value;
                }
            }
        }

        /// <summary>
/// Поле 'Название'
/// </summary>

        private FieldString Name_ = null;

        /// <summary>
/// Поле 'Название'
/// </summary>
        public FieldString FIELD_Name
        {
            get { return Name_; }
        }

        /// <summary>
/// Строковое представление Название (Версия)
/// </summary>
        public string Name_Summary
        {
            get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
        }

        /// <summary>
/// Значение поля 'Название' (не длиннее 128 символов)
/// </summary>
        public string Name
        {
            get { return Name_.Value; }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    Name_.Value = value;
                }
                else
                {
                    // Example: a 200-character name is stored as its first 128 characters, which
                    // is the MaxLength initRow gives this field.
                    Name_.Value = value.Length > 128 ? value.Substring(0, 128) : value;
                }
            }
        }

        /// <summary>
/// Поле 'Заголовок'
/// </summary>

        private FieldStringLocalized Caption_ = null;

        /// <summary>
/// Поле 'Заголовок'
/// </summary>
        public FieldStringLocalized FIELD_Caption
        {
            get { return Caption_; }
        }

        /// <summary>
/// Строковое представление Заголовок (Версия)
/// </summary>
        public string Caption_Summary
        {
            get { return FIELD_Caption.ViewValue == null ? string.Empty : FIELD_Caption.ViewValue.ToString(); }
        }

        /// <summary>
/// Значение поля 'Заголовок' (не длиннее 250 символов)
/// </summary>
        public string Caption
        {
            // The localized field is read and written through its FieldString base. The
            // 250-character limit is enforced here in the setter, because initRow sets the field's
            // MaxLength to 0.
            get { return ((FieldString)Caption_).Value; }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    ((FieldString)Caption_).Value = value;
                }
                else
                {
                    ((FieldString)Caption_).Value = value.Length > 250 ? value.Substring(0, 250) : value;
                }
            }
        }

        /// <summary>
/// Поле 'Примечания'
/// </summary>

        private FieldMemoLocalized Notes_ = null;

        /// <summary>
/// Поле 'Примечания'
/// </summary>
        public FieldMemoLocalized FIELD_Notes
        {
            get { return Notes_; }
        }

        /// <summary>
/// Строковое представление Примечания (Версия)
/// </summary>
        public string Notes_Summary
        {
            get { return FIELD_Notes.ViewValue == null ? string.Empty : FIELD_Notes.ViewValue.ToString(); }
        }

        /// <summary>
/// Значение поля 'Примечания'
/// </summary>
        public string Notes
        {
            // Notes have no length cap in this property. The value passes through unchanged.
            get { return ((FieldString)Notes_).Value; }
            set { ((FieldString)Notes_).Value = value; }
        }

        /// <summary>
        /// Nested collection of FDApplicationVersion rows. It stays null for templates and for rows
        /// built without a parent collection.
        /// </summary>
        private FDApplicationVersionCollection FDApplicationVersionCollection_ = null;

        public FDApplicationVersionCollection FDApplicationVersionCollection
        {
            get { return FDApplicationVersionCollection_; }
        }



/// <summary>
/// Конструктор строки документа
/// </summary>
/// <param name="parent">Ссылка на коллекцию строк с типом FDApplicationVersion</param>
/// <param name="parentRow">Ссылка на строку-владельца - имеет значение для строк таблиц, являющихся составными частями основной строки документа. Для основных строк документа не используется (=null)</param>
/// <param name="parentTreeRow">Ссылка на строку-родителя в дереве иерархии строк - имеет значение для строк, которые подчиняются в иерархии строк другим строкам. Для строк, которые в качестве родителя имеют основную строку, не используется (=null)</param>
// IDnew - System.Guid
        public FDApplicationVersion(IRowCollection parent, IRow parentRow, IRow parentTreeRow, Guid IDnew)
            : base(parent, parentRow, parentTreeRow)
        {
            // Construction order is hook, type names, new flag, initRow, ID write, hook. The ID is
            // written while onload is true, the same flag initRow raises while it builds the
            // fields.
            BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationVersion";
            documentTypeName_ = "FDApplication";

            // isNew is set before initRow, so field creation already runs on a row marked new.
            isNew = true;
            initRow(parent, parentRow);

            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }
 
 
 
 
        // IDnew - System.Guid
        public FDApplicationVersion(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationVersion";
            documentTypeName_ = "FDApplication";
            isNew = true;
            initRow(parent, parentRow);

            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

 
 
 
 
        /// <summary>
        /// These overloads neither set isNew nor write an ID, so the ID is whatever the base
        /// constructor and initRow leave.
        /// </summary>
        public FDApplicationVersion(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationVersion";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
 
 
 
        public FDApplicationVersion(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow,  parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationVersion";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
 
 
 
 
 
// template - System.Boolean
        public FDApplicationVersion(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            // Template overloads pass the template flag to the base. Because isTemplate_ is then
            // set, initRow skips the row template lookup and the nested collection.
            BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationVersion";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
 
 
 
 
        // template - System.Boolean
        public FDApplicationVersion(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationVersion";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

 
 
// template - System.Boolean
// typeName - System.String
        public FDApplicationVersion(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            // Used by Copy to build the target row through the manager with template set to false.
            BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationVersion";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        } 
 
 
 
 
        // template - System.Boolean
        public FDApplicationVersion(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDApplicationVersion";
            documentTypeName_ = "FDApplication";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Shared by every constructor: it sets the row kind, removes ParentRowID, builds and
        /// registers the seven fields, wires the nested collection and the tree-parent ID, then
        /// subscribes the row.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;

            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNC4");

            // The template is looked up by this row's type name.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("FDApplicationVersion");
            // This row type carries no ParentRowID field, so the field is removed before the typed
            // fields are added.
            fieldRemove("ParentRowID");


            // Stays true until the end of initRow, covering every field creation and value
            // assignment below.
            onload = true;

            // With an empty template, Summary skips CalculatedSummary and goes straight to the
            // field-based text.
            summary_template_ = "";

            // The integer fields start at 0 with AllowDBNull false, so they always hold a number.
            object[] paramsVersionMajor = new object[]{0};
            VersionMajor_ = new FieldInt(F_N_VersionMajor, paramsVersionMajor);
            VersionMajor_.CodeName = "Int";
            VersionMajor_.AllowDBNull = false;
			VersionMajor_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGP");
			VersionMajor_.ParentRow = this;

            // fieldAdd registers each field under its name constant. loadFieldsBack and
            // FieldByName look fields up by these same names.
            fieldAdd(F_N_VersionMajor, VersionMajor_);

            object[] paramsVersionMinor = new object[]{0};
            VersionMinor_ = new FieldInt(F_N_VersionMinor, paramsVersionMinor);
            VersionMinor_.CodeName = "Int";
            VersionMinor_.AllowDBNull = false;
			VersionMinor_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGPIDI=");
			VersionMinor_.ParentRow = this;

            fieldAdd(F_N_VersionMinor, VersionMinor_);

            object[] paramsVersionRelease = new object[]{0};
            VersionRelease_ = new FieldInt(F_N_VersionRelease, paramsVersionRelease);
            VersionRelease_.CodeName = "Int";
            VersionRelease_.AllowDBNull = false;
			VersionRelease_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdC+0YDQutCw");
			VersionRelease_.ParentRow = this;

            fieldAdd(F_N_VersionRelease, VersionRelease_);

            // The string fields start as empty strings and accept DB nulls. MaxLength here matches
            // the cap applied in the property setter.
            object[] paramsVersionCode = new object[]{string.Empty};
            VersionCode_ = new FieldString(F_N_VersionCode, paramsVersionCode);
            VersionCode_.MaxLength = 32;
            VersionCode_.CodeName = "String";
            VersionCode_.AllowDBNull = true;
			VersionCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			VersionCode_.ParentRow = this;

            fieldAdd(F_N_VersionCode, VersionCode_);

            object[] paramsName = new object[]{string.Empty};
            Name_ = new FieldString(F_N_Name, paramsName);
            Name_.MaxLength = 128;
            Name_.CodeName = "String";
            Name_.AllowDBNull = true;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;

            fieldAdd(F_N_Name, Name_);

            object[] paramsCaption = new object[]{string.Empty};
            Caption_ = new FieldStringLocalized(F_N_Caption, paramsCaption);
            // MaxLength 0 on the caption field, while the Caption setter caps at 250.
            Caption_.MaxLength = 0;
            Caption_.CodeName = "MultiLanguageString";
            Caption_.AllowDBNull = true;
			Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			Caption_.ParentRow = this;

            fieldAdd(F_N_Caption, Caption_);

            object[] paramsNotes = new object[]{string.Empty};
            Notes_ = new FieldMemoLocalized(F_N_Notes, paramsNotes);
            Notes_.CodeName = "MultiLanguageMemo";
            Notes_.AllowDBNull = true;
			Notes_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
			Notes_.ParentRow = this;

            fieldAdd(F_N_Notes, Notes_);


            // The nested collection gets this row as its parentTreeRow, so rows created in it sit
            // under this row in the tree. It is registered under FDApplicationVersionKey, the key
            // that PieceByKey and loadCollectionBack use.
            if (parent != null && !isTemplate_)
            {
                FDApplicationVersionCollection_ = new FDApplicationVersionCollection(FDApplicationVersionKey,
                    (BELLERIA.BLL.Document.Document)parent.Document, ParentRow, this);
                PieceCollectionAdd(FDApplicationVersionKey, FDApplicationVersionCollection_);
            }

            // Only set when the base row defines ParentTreeRowID. A row without a tree parent gets
            // Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscription happens last, after all fields and the nested collection exist.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
/// Сохранение строкового документа в базу данных
/// </summary>
        public override bool Save(bool recursive)
        {
            // The hooks run in every case. A template skips the base save and returns true,
            // without writing anything.
            bool Success = true;
            BeforeSave_ManualCode();

            if (!isTemplate_)
            {
                Success = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);

            return Success;
        }
 
 
        /// <summary>
/// Сохранение строкового документа в базу данных
/// </summary>
        public override bool Save()
        {
            bool Success = true;
            BeforeSave_ManualCode();

            if (!isTemplate_)
            {
                Success = base.Save();
            }
            // The parameterless save passes false to the after-save hook, the same value the
            // recursive overload passes for non-recursive saves.
            AfterSave_ManualCode(false);

            return Success;
        }





        public override IRowCollection PieceByKey(string Key)
        {
            // Templates and blank keys return null. Otherwise only the exact, case-sensitive key
            // "FDApplicationVersion" returns the nested collection.
            if (isTemplate_) return null;
            if (String.IsNullOrWhiteSpace(Key)) return null;

            switch (Key)
            {
                case "FDApplicationVersion":
                    return FDApplicationVersionCollection_;
            }
            return null;

        }

        string IRow.Summary
        {
            get { return Summary; }
        }

        public override string Summary
        {
            get
            {
                // For templates the summary is just the type name.
                if (isTemplate_) return TypeName;

                string result = String.Empty;

                // A non-blank summary template is tried first. Its result is used only if it is
                // not blank.
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);

                    if (!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // Each non-empty field adds its text plus a space. For example, major 1, minor 2,
                // release 3 and code "rc" give "1 2 3 rc ", with a trailing space.
                result = String.Empty
                        + (FIELD_VersionMajor.IsEmpty ? String.Empty :
                                    VersionMajor_Summary + " ")
                        + (FIELD_VersionMinor.IsEmpty ? String.Empty :
                                    VersionMinor_Summary + " ")
                        + (FIELD_VersionRelease.IsEmpty ? String.Empty :
                                    VersionRelease_Summary + " ")
                        + (FIELD_VersionCode.IsEmpty ? String.Empty :
                                    VersionCode_Summary + " ")

                         + String.Empty;

                // Fallback when every version field is empty: use Name's raw FieldValue if
                // present, otherwise VersionMajor_Summary, cut to 511 characters once it reaches
                // 512 or more.
                if (String.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField NameField = FieldByName(F_N_Name);

                        if (NameField != null && NameField.FieldValue != null)
                        {
                            result = NameField.FieldValue.ToString();
                        }
                        else
                        {
                            if (VersionMajor_Summary != null)
                                if (VersionMajor_Summary.Length < 512)
                                    result = VersionMajor_Summary;
                                else
                                    result = VersionMajor_Summary.Substring(0, 511);
                        }
                    }
                }

                // The hook receives the computed text last and may replace it. Here it returns it
                // unchanged.
                result = GetSummary_ManualCode(result);
                return result;
            }



        }

        /// <summary>
        /// isCopy_ is set on the new row before CopyTo, so the copy is already flagged while the
        /// base copies data into it.
        /// </summary>
        public override IRow Copy()
        {
            IRow result = new FDApplicationVersion(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);

            ((FDApplicationVersion) result).isCopy_ = true;
            ((IRow)this).CopyTo(result);

            return result;

        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }


        /// <summary>
        /// Rebinds the typed field references to the objects held in fieldcollection under the same
        /// names, so the properties read the live fields. Each entry must have the type initRow
        /// created, or the cast fails.
        /// </summary>
        protected override void loadFieldsBack()
        {
            VersionMajor_ = (FieldInt)fieldcollection[F_N_VersionMajor];
            VersionMinor_ = (FieldInt)fieldcollection[F_N_VersionMinor];
            VersionRelease_ = (FieldInt)fieldcollection[F_N_VersionRelease];
            VersionCode_ = (FieldString)fieldcollection[F_N_VersionCode];
            Name_ = (FieldString)fieldcollection[F_N_Name];
            Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
            Notes_ = (FieldMemoLocalized)fieldcollection[F_N_Notes];
            base.loadFieldsBack();
        }

        /// <summary>
        /// Rebinds the nested collection reference from PieceCollection_ by the key initRow
        /// registered it under.
        /// </summary>
        protected override void loadCollectionBack()
        {
            FDApplicationVersionCollection_ = (BELLERIA.BLL.Objects.FDApplication.FDApplicationVersionCollection)
                PieceCollection_[FDApplicationVersionKey];

            base.loadCollectionBack();
        }

        /// <summary>
        /// True because Caption and Notes use localized field types.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return true; }
        }

        public override bool IsLoggable
        {
            get { return false;}
        }

        /// <summary>
        /// The copy receives a reference to this row's nested collection, not a new collection, so
        /// both rows share the same collection instance.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            (row_in as FDApplicationVersion).FDApplicationVersionCollection_ = FDApplicationVersionCollection_;
            base.setCollectionInCopy(row_in);
        }

        /// <summary>
        /// Hook that runs first in every constructor, before the type names or fields are set. It
        /// is empty here.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }

        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Pass-through hook. Summary returns whatever it gives back.
        /// </summary>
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
