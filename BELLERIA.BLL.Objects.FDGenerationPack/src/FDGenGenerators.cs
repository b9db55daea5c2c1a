/*
 * Defines a row type with two enum fields, a generator choice and a full-generation flag, stored
 * as a collection part of a parent document. It also defines a static helper with the field names
 * and default grid columns. Every constructor runs the same sequence: the before hook, fixed type
 * and document names, initRow to build and register both fields, then the after hook. initRow also
 * subscribes the row to its document when that document implements IObjectSubscriber. Template
 * rows skip saving and build no summary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using BELLERIA.Constants;

using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.FDGenerationPack

{
//<Row>

    public class FDGenGenerators : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Field names used both to register the fields and to look them up again in
        /// loadFieldsBack, so they must stay equal to the registered keys.
        /// </summary>
        public const string F_N_Generator = "Generator";
        public const string F_N_FullGeneration = "FullGeneration";

        /// <summary>
        /// Template row fetched from the document for non-template rows; it stays null for
        /// templates or when no document is attached.
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// Typed reference to the Generator field, created in initRow and re-bound in
        /// loadFieldsBack; the properties below dereference it without a null check, so they must
        /// not run before initRow.
        /// </summary>
        private FieldEnum Generator_ = null;
        public FieldEnum FIELD_Generator { get { return Generator_; } }
        /// <summary>
        /// Yields an empty string when the field has no view value, so callers can concatenate it
        /// without null checks.
        /// </summary>
        public string Generator_Summary { get { return FIELD_Generator.ViewValue == null ? string.Empty : FIELD_Generator.ViewValue.ToString(); } }
        /// <summary>
        /// Exposes the stored value as the enumFDGenerator enum; the setter writes the enum back as
        /// its int value.
        /// </summary>
        public enumFDGenerator Generator
        {
            get { return (enumFDGenerator)Generator_.Value; }
            set { Generator_.Value = (int)value; }
        }

        private FieldEnum FullGeneration_ = null;
        public FieldEnum FIELD_FullGeneration { get { return FullGeneration_; } }
        public string FullGeneration_Summary { get { return FIELD_FullGeneration.ViewValue == null ? string.Empty : FIELD_FullGeneration.ViewValue.ToString(); } }
        public enumBoolean FullGeneration
        {
            get { return (enumBoolean)FullGeneration_.Value; }
            set { FullGeneration_.Value = (int)value; }
        }

        /// <summary>
        /// Creates a brand-new row: isNew is set, and the supplied Guid becomes the row ID.
        /// </summary>
        public FDGenGenerators(IRowCollection parent, IRow parentRow, System.Guid IDnew) : base(parent, parentRow)

        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenGenerators";
            documentTypeName_ = "FDGenerationPack";
            // isNew is set only by this constructor; the other constructors leave it to the base
            // class.
            isNew = true;

            initRow(parent, parentRow);

            /// Задаем идентификатор строки
            onload = true;
            // The ID is written while onload is true, so the assignment happens in loading mode
            // rather than as an ordinary edit.
            FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();

        }

        /// <summary>
        /// The remaining constructors differ only in which base constructor they call; each one
        /// then follows the same hook, name, initRow, hook sequence.
        /// </summary>
        public FDGenGenerators(IRowCollection parent, IRow parentRow) : base(parent, parentRow)

        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenGenerators";
            documentTypeName_ = "FDGenerationPack";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();

        }

        public FDGenGenerators(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)

        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenGenerators";
            documentTypeName_ = "FDGenerationPack";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();

        }

        public FDGenGenerators(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)

        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenGenerators";
            documentTypeName_ = "FDGenerationPack";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();

        }

        public FDGenGenerators(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)

        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenGenerators";
            documentTypeName_ = "FDGenerationPack";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();

        }

        public FDGenGenerators(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)

        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenGenerators";
            documentTypeName_ = "FDGenerationPack";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();

        }

        public FDGenGenerators(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)

        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDGenGenerators";
            documentTypeName_ = "FDGenerationPack";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();

        }


        /// <summary>
        /// Builds the field set for the row and must run after typeName_ and documentTypeName_ are
        /// assigned. It creates each field, fills its enum lookup table from the manager when one
        /// exists, and registers it under its constant name.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)

        {
            rowDataType_ = RowDataType.Collection;
            
            // The caption is kept Base64-encoded in code and decoded at runtime.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0YLQvtGA0Ys=");
            // Only real rows attached to a document fetch a template; template rows would
            // otherwise look themselves up.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDGenGenerators");

            // onload stays true from here to the end of initRow, so that field creation and
            // default assignments run in loading mode.
            onload = true;
            // An empty summary template makes Summary skip CalculatedSummary and go straight to
            // the field-based text.
            summary_template_ = "";

            // Both fields start with -1 as their initial value, and AllowDBNull is false for each.
            Generator_ = new FieldEnum(F_N_Generator, new object[]{ -1});
            // Without a manager the field has no lookup table, so the view value of the enum may
            // not resolve to text.
            if (Manager != null) Generator_.DataTable = Manager.EnumeratorToDataTable("FDGenerator", false);
            Generator_.CodeName = "FDGenerator";
            Generator_.AllowDBNull = false;
            Generator_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0YLQvtGA");
            Generator_.ParentRow = this;
            fieldAdd(F_N_Generator, Generator_);
            FullGeneration_ = new FieldEnum(F_N_FullGeneration, new object[]{ -1});
            if (Manager != null) FullGeneration_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            FullGeneration_.CodeName = "Boolean";
            FullGeneration_.AllowDBNull = false;
            FullGeneration_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70L3QsNGPINCz0LXQvdC10YDQsNGG0LjRjw==");
            FullGeneration_.ParentRow = this;
            fieldAdd(F_N_FullGeneration, FullGeneration_);

            // FullGeneration receives -1 again through AssignValue; Generator keeps only the -1
            // given to its constructor.
            FullGeneration_.AssignValue(-1);

            if (parent != null && !isTemplate_)
            {
            }

            // Установка ID родительской записи дерева
            if (FieldByName("ParentTreeRowID") != null)
            {
                // A row with no tree parent stores Guid.Empty, so the field is set even for root
                // rows.
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
            }
            // The document is asked to subscribe this row while onload is still true.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }
            onload = false;

        }

        /// <summary>
        /// Template rows never reach base.Save and always report true, but both manual hooks still
        /// run for them.
        /// </summary>
        public override bool Save(bool recursive)

        {
            bool ret = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                ret = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return ret;
        }

        /// <summary>
        /// Same flow as Save(bool), with false passed to the after hook.
        /// </summary>
        public override bool Save()

        {
            bool ret = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                ret = base.Save();
            }
            AfterSave_ManualCode(false);
            return ret;
        }

        /// <summary>
        /// Always returns null: for templates, for a blank key, and for any other key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)

        {

            if (isTemplate_) return null;

            if (string.IsNullOrWhiteSpace(Key)) return null;
            string rcName = Key;


            return null;
        }

        /// <summary>
        /// The explicit IRow.Summary forwards to the overridden property, so both access paths give
        /// the same text.
        /// </summary>
        string IRow.Summary
        { 
            get
            { 
                return Summary;
            }
        }

        /// <summary>
        /// The summary is built in order: the configured template, then the Generator text, then a
        /// Name field, then the Generator text cut to length, and finally the manual hook.
        /// </summary>
        public override string Summary

        {
            get
            {
                // For a template the type name is returned, e.g. "FDGenGenerators".
                if (isTemplate_)
                    return TypeName;

                string result = string.Empty;

                // A template result that is empty or whitespace is discarded and the field-based
                // fallback is used instead.
                if (!string.IsNullOrWhiteSpace (summary_template_))
                {
                    result = CalculatedSummary (summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // With Generator set and a view text of "X", the result is "X " with a trailing
                // space; an empty field gives an empty string.
                result = string.Empty 
                    + (FIELD_Generator.IsEmpty ? string.Empty : Generator_Summary + " ") + string.Empty;
                if (string.IsNullOrWhiteSpace(result))
                {
                    // The Name field is used only if such a field exists and holds a value;
                    // otherwise the Generator text is used.
                    if (FieldKeys.Count > 0)
                    {
                        IField fld = FieldByName("Name");
                        if (fld != null && fld.FieldValue != null)
                        {
                            result = fld.FieldValue.ToString();
                        }
                        else
                        {
                            // A text shorter than 512 characters is used as is; a 600-character
                            // text gives its first 511 characters.
                            if (Generator_Summary != null)
                    if (Generator_Summary.Length < 512) result = Generator_Summary; else result = Generator_Summary.Substring(0, 511); // Максимальная длина представления 512 символов
                        }
                    }
                }
                result = GetSummary_ManualCode (result);
                return result;
            }
        }

        /// <summary>
        /// The copy is created with the same manager, document, parent and tree parent, with
        /// template set to false. It is flagged isCopy_ before CopyTo fills it.
        /// </summary>
        public override IRow Copy()

        {
            IRow t = new FDGenGenerators(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            (t as FDGenGenerators).isCopy_ = true;
            // CopyTo only delegates to the base class, so copying the field values is left
            // entirely to Row.
            CopyTo(t);
            return t;
        }

        public override void CopyTo(IRow row)

        {
            base.CopyTo (row);
        }

        /// <summary>
        /// Re-binds the typed field references to the objects now held in fieldcollection, so the
        /// properties read the loaded fields rather than the ones created in initRow.
        /// </summary>
        protected override void loadFieldsBack()

        {
            Generator_ = (FieldEnum)fieldcollection[F_N_Generator];
            FullGeneration_ = (FieldEnum)fieldcollection[F_N_FullGeneration];

            base.loadFieldsBack ();
        }

        protected override void loadCollectionBack()

        {
            base.loadCollectionBack ();
        }
        
        /// <summary>
        /// This row declares no multilanguage data and is excluded from logging.
        /// </summary>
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

        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)

        {
            base.setCollectionInCopy(row_in);

        }
        #region Код методов созданных пользователем

        protected void BeforeConstructor_ManualCode()
        {

        }

        protected void AfterConstructor_ManualCode()
        {

        }

        /// <summary>
        /// Receives the computed summary and returns it unchanged; it is the last step of Summary.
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
        #endregion Код методов созданных пользователем

    }
//</Row>
}

namespace BELLERIA.BLL.Objects.FDGenerationPack  

{

//<NSz Методы и константы имет смысл выполнять внутри этого namespace />

  public static class FDGenGenerators_Constants

    {

    // Строковая константа типа строки

    public const string FDGenGenerators_TypeName = "FDGenGenerators"; 

    // Наименование поля Генератор : Enum(FDGenerator)
    public const string Generator  = "Generator";
    /// <summary>
    /// Filter names are the field name with "_ID" appended.
    /// </summary>
    public const string Generator_Filter = "Generator_ID";

    // Наименование поля Полная генерация : Enum(Boolean)
    public const string FullGeneration  = "FullGeneration";
    public const string FullGeneration_Filter = "FullGeneration_ID";

    // Представление этого документа
    public static string FDGenGenerators_Caption(System.Globalization.CultureInfo Culture)
    {
        // The caption comes from the document resources for the given culture.
        System.Resources.ResourceManager Langs = BELLERIA.BLL.Objects.FDGenerationPack.Resources.Document.ResourceManager;
        return Langs.GetString("Caption", Culture);
    }

                /// <summary>
                /// Получить список колонок грида.
                /// </summary>
                public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
                {
                // Holds each column while it is configured; the list starts with the default
                // system columns.
                IFDJournalParameterColumn c = null;
                // Системные колонки
                List<IFDJournalParameterColumn> list = BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
                
                System.Resources.ResourceManager Lng = BLL.Objects.FDGenerationPack.Resources.FDGenGenerators_DefView.ResourceManager;

                // Each column is keyed by its field name, takes its caption from the default-view
                // resources with the same key, and is tagged with its enum name. A null culture
                // gives the column a null culture name.
                c = new BLL.Common.FDJournalParameterColumn(Generator, Lng.GetString(Generator, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));c.CustomAttributeSet("EnumName", "FDGenerator");list.Add(c);

                c = new BLL.Common.FDJournalParameterColumn(FullGeneration, Lng.GetString(FullGeneration, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));c.CustomAttributeSet("EnumName", "Boolean");
                list.Add(c);
                return list;
                }

  }

//<NSz />

}
