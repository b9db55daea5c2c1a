/*
 * Defines one row type of the FDGenerationPack document, each row holding a single required
 * reference field, WPRef, that points at an FDWorkPlace document, plus a static class with its
 * field names and default journal columns. Every constructor runs the same sequence: the before
 * hook, the type names, initRow to build and register the field, then the after hook. Save,
 * Summary and Copy wrap the base Row logic around empty manual-code hooks. loadFieldsBack re-binds
 * the cached WPRef_ field after the base reloads its field collection, so the WPRef getters keep
 * reading the live field.
 */
namespace BELLERIA.BLL.Objects.FDGenerationPack {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Resources;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.Constants;
    
    // DOCUMENT - FDGenerationPack
    // TABLE - FDGenPackWP
    
    /// <summary>
    /// строка коллекции - FDGenPackWP
    /// </summary>
    public class FDGenPackWP : Row, IRow, IRowEvents {

        /// <summary>
        /// Assigned only in initRow, and only when the row has a document and is not a template;
        /// template rows and detached rows leave it null.
        /// </summary>
        protected IRow rowtemplate; 
        
        #region Поля класса - FDGenPackWP
    
        /// <summary>
        /// Used as the GalbeTec field name, while the field is stored and looked up under
        /// FDGenPackWP_Constants.WPRef; both hold the same text and must stay equal, or FieldByName
        /// and loadFieldsBack would see different keys.
        /// </summary>
        public const string F_N_WPRef = "WPRef";

        /// <summary>
        /// Exposes the field object itself, so callers can read IsEmpty, ViewValue or attributes
        /// rather than only the referenced document.
        /// </summary>
        public GalbeTec FIELD_WPRef { 
            get { return WPRef_; }
        }

        /// <summary>
        /// Never returns null: a null ViewValue becomes an empty string, otherwise
        /// ViewValue.ToString() is used.
        /// </summary>
        public string WPRef_Summary { 
            get { return 
                FIELD_WPRef.ViewValue == null ? string.Empty : FIELD_WPRef.ViewValue.ToString(); 
            }
        }

        /// <summary>
        /// Both accessors go straight to the field's Value, so reads and writes use whatever state
        /// the field object currently holds.
        /// </summary>
        public IDocument WPRef {
            get { return WPRef_.Value; }
            set { WPRef_.Value = value; }
        }

        /// <summary>
        /// Cached field instance; set in initRow and replaced in loadFieldsBack after a reload.
        /// </summary>
        private GalbeTec WPRef_ = null;
        
        #endregion Поля класса - FDGenPackWP
        
        #region конструкторы
        
        /// <summary>
        /// Новая строка 
        /// </summary>
        public FDGenPackWP(IRowCollection parent, IRow parentRow, Guid IDnew): base(parent,parentRow)
        {
            // The before hook runs first, so it sees the row before the type names and fields are
            // set.
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackWP";
            documentTypeName_ = "FDGenerationPack";
            // isNew is set before initRow, so the row is already marked new while its fields are
            // built and it is registered with the document.
            isNew = true;
            initRow(parent, parentRow);
            // initRow lowers onload when it finishes, so the flag is raised again just for the ID
            // write and then cleared.
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор для второстепенных - только для чтения объектов.
        /// </summary>
        public FDGenPackWP(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            // Unlike the new-row constructor, this one neither marks the row new nor writes an ID.
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackWP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
         
        /// <summary>
        /// The collection's getTemplateRow builds its template row through this constructor.
        /// </summary>
        public FDGenPackWP(IRowCollection parent, IRow parentRow, IRow parentTreeRow) 
                : base(parent, parentRow, parentTreeRow) {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackWP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        public FDGenPackWP(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) 
                : base(document, parent, parentRow, parentTreeRow, template) {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackWP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        public FDGenPackWP(IDocument document, IRowCollection parent, IRow parentRow, bool template) 
                : base(document, parent, parentRow, template) {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackWP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Copy uses this overload with template false, so a copy is built as an ordinary row under
        /// the same manager, document and parents.
        /// </summary>
        public FDGenPackWP(
            IDocumentManager manager, 
            IDocument document, 
            IRowCollection parent, 
            IRow parentRow, 
            IRow parentTreeRow, 
            bool template, 
            string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName) {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackWP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        public FDGenPackWP(
            IDocumentManager manager, 
            IDocument document, 
            IRowCollection parent, 
            IRow parentRow, 
            bool template, 
            string typeName) : base(manager, document, parent, parentRow, template, typeName) {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackWP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        #endregion конструкторы
        
        /// <summary>
        /// инициализация
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow) {
            // можно переопределить параметры в default конструкторе
            rowDataType_ = RowDataType.Collection;
            
            // The caption is kept Base64-encoded and decoded at run time; the WPRef field caption
            // below uses the same encoded text.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQoNCc");
            if ((document_ != null) && (!isTemplate_)) {
                rowtemplate = Document.GetRowTemplate("FDGenPackWP");
            }
            
            // Drops the ParentRowID field inherited from the base row, so rows of this type carry
            // no such column.
            this.fieldRemove("ParentRowID");
            
            // onload stays raised while the field is built and attached, and is lowered again at
            // the end of initRow.
            onload = true;

            // основное SUMMARY
            summary_template_ = @"";
            
            // GalbeTec receives the target document type "FDWorkPlace", this row and Guid.Empty as
            // its init arguments.
            object[] fdinit = new object[] { "FDWorkPlace", this, Guid.Empty };
            WPRef_ = new GalbeTec(F_N_WPRef, fdinit);
            WPRef_.CodeName = @"DocumentReference";
            // The reference is required: the field does not accept a database null.
            WPRef_.AllowDBNull = false;
            WPRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQoNCc");
            WPRef_.ParentRow = this;
            fieldAdd(FDGenPackWP_Constants.WPRef, WPRef_);

            if ((parent != null) && (!isTemplate_)) {
            }
            
            // Set only if the base created a ParentTreeRowID field; a row with no tree parent gets
            // Guid.Empty.
            if (this.FieldByName("ParentTreeRowID") != null) {
                this.FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            #region Регистрация строк
            // The row registers itself with the document when the document subscribes, in the same
            // way the collections register themselves.
            if (Document is IObjectSubscriber) {
                ((IObjectSubscriber)(Document)).SubScribe_Row(this);
            }
            #endregion Регистрация строк
            onload = false;
        }
        

        #region holder.Save()
        // не меняется от изменений DESIGN
        public override bool Save(bool recursive)
        {
            // Starts as true, so a template row, which skips the base save, still reports success.
            bool save_result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                save_result = base.Save(recursive);
            }
            // The after hook receives the recursive flag, not save_result; the parameterless Save
            // passes false.
            AfterSave_ManualCode(recursive);
            return save_result;
        }
        
        public override bool Save()
        {
            bool save_result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                save_result = base.Save();
            }
            AfterSave_ManualCode(false);
            return save_result;
        }
        
        #region PieceByKey
        /// <summary>       
        /// ФУНКЦИЯ НЕ ГАРАНТИРУЕТ ЧИТЫЙ ВОЗВРАТ В возвращаемом RowCollection
        /// в случае подстроки - 
        ///   необходимо будет пройти все MasterParentID и руководителей для них пока не попадётся необходимая HolderID
        /// Аргументы Ключ Возвращает внутренний (а не внешний !!!) список
        /// </summary>
        public override IRowCollection PieceByKey(string Key) {
            // Every path returns null: template rows, blank keys and all other keys alike.
            if (isTemplate_) { return null; }
            if (string.IsNullOrWhiteSpace(Key)) { return null; }
            
            return null;        // нет по ключу Key
        }
        #endregion PieceByKey
        #endregion holder.Save()
        #region Summary
        
        string IRow.Summary { get { return this.Summary; } }    
        public override string Summary { get {
            // Order of precedence: type name for templates, then the calculated template summary,
            // then the WPRef text, then the Name field, then the clipped WPRef text.
            if (isTemplate_) { return TypeName; }
            string result = string.Empty;
            // summary_template_ is set to an empty string in initRow, so this branch is skipped
            // unless something else assigns it.
            if (!string.IsNullOrWhiteSpace(summary_template_)) { 
                result = CalculatedSummary(summary_template_);
                if (!string.IsNullOrWhiteSpace(result)) { 
                    return result;
                }
            }
            
            // When the field has a value the text carries a trailing space, e.g. a ViewValue of
            // "A1" gives "A1 ".
            result = string.Empty
                 + (FIELD_WPRef.IsEmpty ? string.Empty : (WPRef_Summary + " "))
                 + string.Empty;
                
            
            // Fallback runs only if the result is still blank and the row has at least one field.
            if (string.IsNullOrWhiteSpace(result)) { 
                if (this.FieldKeys.Count > 0) {
                    IField field = this.FieldByName("Name");
                    if (field != null && (field.FieldValue != null)) result = field.FieldValue.ToString();
                    else { 
                        // WPRef_Summary is never null; a text of 600 characters is cut to its
                        // first 511, a 511-character one is kept whole.
                        if (WPRef_Summary != null)
                            if (WPRef_Summary.Length < 512) result = (WPRef_Summary);
                            else result = (WPRef_Summary).Substring(0, 511);
                    }
                }
            }
                
            // The hook currently returns its input unchanged, so the result above is final.
            result = GetSummary_ManualCode(result);
    
            return result;
            }
        }
        
        #endregion Summary

        #region copy
        
        /// <summary>
        /// создать копию строки но как новую строку (сохранить в новую строку в коллекцию можно только через 
        /// NewRow()!!!
        /// </summary>
        public override IRow Copy()
        {
            // The copy keeps the source's manager, document, collection and parents but is not
            // added to the collection.
            IRow row = new FDGenPackWP(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, 
                // ВНИМАНИЕ - !!!! НЕ ИСПРАВЛЯТЬ - ТАК ДОЛЖНО БЫТЬ
                // Если попросили создать новую строку - создать по правилам  
                        false, TypeName);
            ((FDGenPackWP)(row)).isCopy_ = true;
            // Field values are copied after isCopy_ is set, so the base copy logic already sees
            // the row as a copy.
            CopyTo(row);
            #region добавить - почистить в коллекциях коллекции 
            #endregion добавить - почистить в коллекциях коллекции             
            return row; 
        }
        
        /// <summary>
        /// перегрузка копирования
        /// </summary>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
            #region добавить - заполнить данные и в коллекциях
            #endregion добавить - заполнить данные и в коллекциях
        }
        #endregion copy
        #region Функции для реализации основного скелетного - загрузка - выгрузка и сериализация
        /// <summary>
        /// перезагрузка полей и коллекций строки
        /// <remarks>Код предоставляется методом Save (), перезагружать после выгрузки, когда вся строка сохранена</remarks>
        /// </summary>
        protected override void loadFieldsBack() {
            // Re-binds the cached field before the base reload; a value of another type under this
            // key would make the cast throw InvalidCastException.
            WPRef_ = (GalbeTec)(fieldcollection[FDGenPackWP_Constants.WPRef]);
            base.loadFieldsBack();
        }
        
        /// <summary>
        /// перезагрузка коллекций строки
        /// <remarks>Код предоставляется методом PackCollectionsInGridInFields (), перезагружать до упаковки</remarks>
        /// </summary>
        protected override void loadCollectionBack() {
            base.loadCollectionBack();
            
        }
        
        #endregion Функции для реализации основного скелетного - загрузка - выгрузка и сериализация
        #region IsHaveMultilanguageData - есть ли мультиязычные данные в строке
        
        /// <summary>
        /// This row declares no multilanguage data.
        /// </summary>
        public override bool IsHaveMultilanguageData {
            get { return false; }
        }
        #endregion IsHaveMultilanguageData - есть ли мультиязычные данные в строке
        
        /// <summary>
        /// Ведётся ли протоколирование по этой строке
        /// </summary>
        public override bool IsLoggable { 
            // Changes to this row are not logged.
            get {
                return false;
            }
        }
        
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        
        protected void BeforeConstructor_ManualCode() { 
            
        }
        
        protected void AfterConstructor_ManualCode() { 
            
        }
        
        protected string GetSummary_ManualCode(string result)
        {
            #region Мои переопределения - Построитель summary

            #endregion Мои переопределения - Построитель summary
            return result;
        }
        
        #region BeforeSave_ManualCode AfterSave_ManualCode
        protected void BeforeSave_ManualCode() {
            
        }
        
        protected void AfterSave_ManualCode(bool result) {
            
        }
        #endregion BeforeSave_ManualCode AfterSave_ManualCode
    }
    #region Констатны строки и коллекции - как подобие C++ макроса
    // Для удобного изменения имён полей и других частей кода без их разыскивания по всему коду.
    // При удалении и добавлении полей и таблиц они так же обновляются - явно указывать значения
    // не рекомендуется - ничего не даст и будет требовать всегода держать в поряде записи кода
    // и констант, это довольно долго - поэтому - так.
    // 
    /// <summary>
    /// Имена и постоянные строки для объекта FDGenPackWP
    /// </summary>
    public static class FDGenPackWP_Constants {
        /// <summary>
        /// Type name of the row, matching the typeName_ set in every constructor.
        /// </summary>
        public const string FDGenPackWP_TypeName = @"FDGenPackWP";
        public const string WPRef = @"WPRef";
        /// <summary>
        /// Filter name used for the WPRef column, distinct from the field name itself.
        /// </summary>
        public const string WPRef_Filter = @"WPRef_ID";

        /// <summary>
        /// Reads the "Caption" resource for the given culture; a null culture makes ResourceManager
        /// use the current UI culture.
        /// </summary>
        public static string FDGenPackWP_Caption(CultureInfo Culture) {
            ResourceManager resources = BELLERIA.BLL.Objects.FDGenerationPack.Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture);
        }

        /// <summary>
        /// Starts from the system default columns, then appends one column for WPRef.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture) {
            List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager resources = BELLERIA.BLL.Objects.FDGenerationPack.Resources.FDGenPackWP_DefView.ResourceManager;
            // Header text comes from the view resources keyed by the field name; the column has no
            // sort and is typed as a string column backed by GalbeTec, with a culture name only
            // when a culture is given.
            IFDJournalParameterColumn column = new BELLERIA.BLL.Common.FDJournalParameterColumn(WPRef, resources.GetString(WPRef, culture), ColumnSortType.None, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(GalbeTec));
            // Tags the column with the referenced document type, matching the "FDWorkPlace" passed
            // to the field in initRow.
            column.CustomAttributeSet("DocumentTypeName", "FDWorkPlace");
            result.Add(column);
            return result;
        }
    }
    #endregion Константны строки и коллекции 
}
