/*
 * Defines the FDDataBaseConfig row, which holds a required Name string capped at 250 characters
 * and a nullable Naote memo. Every constructor follows the same order: base constructor, type
 * names, optional manual hook, then initRow. initRow removes the inherited ParentRowID field, adds
 * both fields, fills ParentTreeRowID when present and, if the document is an IObjectSubscriber,
 * subscribes the row so its events reach the document. Summary builds a display string from
 * summary_template_ or from Name. The partial FDDataBaseConfig_Constants class supplies the type
 * name, field keys, caption and default journal columns that Document uses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System.Runtime.CompilerServices;


namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
    /// <summary>
    /// Строка таблицы "FDDataBaseConfig".
    /// </summary>
    public class FDDataBaseConfig : BELLERIA.BLL.Document.Row, IRow, IRowEvents
    {
        /// <summary>
        /// Set in initRow only for non-template rows that already have a document; otherwise it
        /// stays null.
        /// </summary>
        protected IRow rowtemplate;
        /// <summary>
        /// Key used both to add the field in initRow and to read it back in loadFieldsBack and
        /// Summary; all three must agree.
        /// </summary>
        public const string F_N_Name = "Name";
        ///<summary>
        /// Наименование БД - FieldString - string
        ///</summary>        
        public FieldString FIELD_Name { get { return this.Name_; } }

        /// <summary>
        /// Строковое представление поля - Наименование БД - выбирает ViewValue или Value
        /// </summary>
        public string Name_Summary { get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); } }
        
        ///<summary>
        /// Наименование БД - FieldString - string
        ///</summary>
        public string Name
        {
            get { return Name_.Value; }
            // Null or blank values are stored unchanged; longer values are cut to 250 characters
            // to match Name_.MaxLength. For example, a 300-character string keeps its first 250
            // characters.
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
        /// <summary>
        /// Field key for Naote, used the same way as F_N_Name in initRow and loadFieldsBack.
        /// </summary>
        public const string F_N_Naote = "Naote";
        ///<summary>
        /// Описание - FieldMemo - string
        ///</summary>        
        public FieldMemo FIELD_Naote { get { return this.Naote_; } }

        /// <summary>
        /// Строковое представление поля - Описание - выбирает ViewValue или Value
        /// </summary>
        public string Naote_Summary { get { return FIELD_Naote.ViewValue == null ? string.Empty : FIELD_Naote.ViewValue.ToString(); } }
        
        ///<summary>
        /// Описание - FieldMemo - string
        ///</summary>
        public string Naote
        {
            get { return Naote_.Value; }
            // Unlike Name, no length limit is applied here.
            set { Naote_.Value = value; }
        }
        /// <summary>
        /// Created in initRow and rebound in loadFieldsBack; the typed properties above read
        /// through them.
        /// </summary>
        private FieldString Name_ = null;
        private FieldMemo Naote_ = null;

        /// <summary>
        /// Initialize new row structure in temp collection 
        /// </summary>                
        public FDDataBaseConfig(IRowCollection parent,  IRow parentRow= null, Guid IDnew = new Guid())
            : base(parent, parentRow)
        {
            // New-row constructor: marks the row as new and, once the fields exist, writes IDnew
            // into the ID field. IDnew defaults to Guid.Empty, because new Guid() is all zeros.
            // The ID is written while onload is set, the same flag initRow raises while building
            // fields.
            BeforeConstructor_ManualCode();
            typeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            documentTypeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Initialize row structure in parent collection
        /// </summary>
        public FDDataBaseConfig(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            // Existing-row constructor: the row is not marked new and no ID is assigned here.
            BeforeConstructor_ManualCode();
            typeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            documentTypeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Initialize row structure in parent collection with parentTreeRow 
        /// </summary>
        public FDDataBaseConfig(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            // ParentTreeRow is given to the base, and initRow copies its ID into ParentTreeRowID.
            BeforeConstructor_ManualCode();
            typeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            documentTypeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The template flag goes to the base; initRow skips the row-template lookup and Save skips
        /// persistence when isTemplate_ is set.
        /// </summary>
        public FDDataBaseConfig(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            documentTypeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }

        public FDDataBaseConfig(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            documentTypeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Document.initDocument uses this overload with template true for the template row, and
        /// Copy uses it with template false. The typeName argument reaches the base, but typeName_
        /// is then overwritten with the constant.
        /// </summary>
        public FDDataBaseConfig(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            documentTypeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Same as the previous overload, without a tree parent.
        /// </summary>
        public FDDataBaseConfig(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            documentTypeName_ = FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName;
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            // The caption is taken from a Base64 literal through SystemUtils.
            current_caption_ = SystemUtils.StringFromBase64String("RkREYXRhQmFzZUNvbmZpZw==");
            
            // A document-backed, non-template row fetches the template the document registered
            // under this type name.
            if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate(FDDataBaseConfig_Constants.FDDataBaseConfig_TypeName);

            // Удаляет поле
            this.fieldRemove("ParentRowID");
            
            // onload stays true while the fields are built and the row is subscribed, and is reset
            // at the end of initRow.
            onload = true;

            // With an empty template, Summary always skips CalculatedSummary and builds the text
            // from Name.
            summary_template_ = "";
            
            #region Создание структуры поля Name - Наименование БД
            // Name starts as an empty string, is limited to 250 characters (matching the setter's
            // cut) and disallows database nulls.
            Name_ = new FieldString(F_N_Name, new object[] { String.Empty });
            Name_.MaxLength = 250;
            Name_.CodeName = "String";
            Name_.AllowDBNull = false;
            Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            // ParentRow is set before the field is added; Document_Field_OnDispose relies on it to
            // find the owning row.
            Name_.ParentRow = this;
            this.fieldAdd(F_N_Name, Name_);
            #endregion

            #region Создание структуры поля Naote - Описание
            // Naote is a memo with no MaxLength and allows database nulls.
            Naote_ = new FieldMemo(F_N_Naote, new object[] { String.Empty });
            Naote_.CodeName = "Memo";
            Naote_.AllowDBNull = true;
            Naote_.Caption = SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
            Naote_.ParentRow = this;
            this.fieldAdd(F_N_Naote, Naote_);
            #endregion
            
            if (parent != null && !isTemplate_)
            {
                
            }

            // ParentTreeRowID exists only if the base created it; it receives the tree parent's
            // ID, or Guid.Empty when there is no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = base.ParentTreeRow == null ? Guid.Empty : base.ParentTreeRow.ID;
            }

            // Subscription happens after both fields are added, so Document.SubScribe_Row's loop
            // over row.Fields registers Name and Naote as well.
            if (base.Document is IObjectSubscriber)
            {
                (base.Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        /// The manual hooks run for every row, but template rows skip base.Save and report true.
        /// AfterSave_ManualCode receives the recursive flag, not the save result.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return result;
        }

        /// <summary>
        /// Same flow as Save(recursive), passing false to the after-save hook.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;

        }

        /// <summary>
        /// Выдать ссылку на таблицу строк по ключю
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            // This row has no child collections, so every key, including blank ones, yields null.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
                default: return null;
            }

        }

        /// <summary>
        /// The explicit interface property returns the overridden Summary.
        /// </summary>
        string IRow.Summary
        {
            get { return Summary; }
        }

        /// <summary>
        /// Строковое представление текущей строки
        /// </summary>
        public override string Summary
        {
            get
            {
                // Template rows summarise as their type name. Otherwise a non-empty
                // summary_template_ is tried first, and an empty calculation falls through to the
                // Name-based text.
                if (isTemplate_) return TypeName;
                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // Name "Main" gives "Main " with a trailing space; an empty Name gives "", which
                // triggers the fallback below.
                result = string.Empty + (Name_.IsEmpty ? string.Empty : Name_Summary + " ") + string.Empty;
                if (string.IsNullOrWhiteSpace(result))
                {
                    // The fallback reads Name's raw value. The truncating branch runs only when
                    // that field is missing or its value is null.
                    if (FieldKeys.Count > 0)
                    {
                        IField field = FieldByName(F_N_Name);
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else
                        {
                            // Summaries of 512 or more characters are cut to 511; for example, 600
                            // characters become 511.
                            if (Name_Summary != null)
                                if (Name_Summary.Length < 512)
                                    result = Name_Summary;
                                else
                                    result = Name_Summary.Substring(0, 511);
                        }
                    }
                }
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        /// copy
        /// </summary>
        public override IRow Copy()
        {
             // The copy is built through the manager/document constructor with the same parents
             // and template false, so its initRow also subscribes it to the document. It is
             // flagged with isCopy_ before CopyTo fills it.
             IRow row = new FDDataBaseConfig(manager_, document_, parent_, ParentRow, base.ParentTreeRow, false, base.TypeName);
            (row as FDDataBaseConfig).isCopy_ = true;
            this.CopyTo(row);
            return row;
        }
      
        /// <summary>
        /// copy
        /// </summary>
        public override void CopyTo(IRow row)
        {
            // Copying is left entirely to the base row.
            base.CopyTo(row);            
        }

        /// <summary>
        /// Подгрузка связанных строк и коллекций
        /// </summary>
        protected override void loadFieldsBack()
        {
            // The typed backing fields are rebound from fieldcollection by key. The casts assume
            // the stored fields are of the types created in initRow; without this step, Name and
            // Naote would keep referring to the fields initRow created.
            Name_ = (FieldString)fieldcollection[F_N_Name];
            Naote_ = (FieldMemo)fieldcollection[F_N_Naote];
            // Связанных не ведомых.        
            base.loadFieldsBack();
        }

        /// <summary>
        /// Подгрузка связанных строк и коллекций
        /// </summary>
        protected override void loadCollectionBack()
        {
            // Связанных ведомых.
            base.loadCollectionBack();
        }

        /// <summary>
        /// Требуется ли локализация для Строки
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Возвращает true , если объект строки подлежит журированию
        /// </summary>
        public override bool IsLoggable { get { return false; } }
        /// <summary>
        /// Установка свойства коллекции
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        #region ManualCode

        /// <summary>
        /// Вызывается до конструктора
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
            
        }

        /// <summary>
        /// После конструктора
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
            
        }

        /// <summary>
        /// При создании строки состояния, результат по умолчанию содержит строку с интервалом значений полей строки статуса
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            
            // The summary passes through unchanged.
            return result;
        }

        /// <summary>
        /// Перед сохранением
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
            
        }

        /// <summary>
        /// После сохранения
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
            
        }
        #endregion
    }
    
    public static partial class FDDataBaseConfig_Constants
    {
        /// <summary>
        /// The type name equals Document.FDDataBaseConfigKey, so the same string selects this part
        /// in the document and in Document_Constants. Field names match F_N_Name and F_N_Naote, and
        /// each _Filter constant holds the same value.
        /// </summary>
        public const string FDDataBaseConfig_TypeName = "FDDataBaseConfig";
        public const string Name = "Name";
        public const string Name_Filter = "Name";
        public const string Naote = "Naote";
        public const string Naote_Filter = "Naote";
    }

    public static partial class FDDataBaseConfig_Constants
    {
        /// <summary>
        /// Заголовок объекта - строки таблицы
        /// </summary>
        public static string FDDataBaseConfig_Caption(System.Globalization.CultureInfo Culture)
        {
            // Reads the Document resource key "Caption", so this returns the same text as
            // Document_Constants.Caption.
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDDataBaseConfig.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
        
        /// <summary>  
        /// Выдать список колонок журнала умолчанию для строки
        /// </summary>  
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // The list starts with the system columns from RowViewHelper, and the Name and Naote
            // columns are appended after them in that order.
            List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDDataBaseConfig.Resources.FDDataBaseConfig_DefView.ResourceManager;
            
            // The caption comes from FDDataBaseConfig_DefView resources, and the culture name is
            // null when no culture is given. Both columns sort as strings and declare
            // DbType.String, differing only in their field type.
            column = new FDJournalParameterColumn(FDDataBaseConfig_Constants.Name, rm.GetString("Name", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(FieldString));
            result.Add(column);            
            column = new FDJournalParameterColumn(FDDataBaseConfig_Constants.Naote, rm.GetString("Naote", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(FieldMemo));
            result.Add(column);
            
            return result;
        }
    }
    
}
