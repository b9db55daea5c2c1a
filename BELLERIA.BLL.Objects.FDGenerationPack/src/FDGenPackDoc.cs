using System;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using System.Collections.Generic;
   using BELLERIA.BLL.Objects.FDGenerationPack.Resources;
using System.Data;
using System.Globalization;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
#region FDGenPackDoc_Constants

    /// <summary>
    /// Static helpers for the FDGenPackDoc row type: its localized caption, the field-name
    /// constants and the default journal view columns.
    /// </summary>
    public static class FDGenPackDoc_Constants
    {

        /// Типы документов, допустимых для формирования интерфейсов
            static public string FDGenPackDoc_Caption(CultureInfo Culture)
            {
                // The caption comes from the shared Document resource set and not from a per-row
                // resource.
                var resources = BELLERIA.BLL.Objects.FDGenerationPack.Resources.Document.ResourceManager;
                return resources.GetString("Caption", Culture);
            }
        public const string FDGenPackDoc_TypeName = "FDGenPackDoc"; 
        public const string DocumentRef = "DocumentRef";
        /// <summary>
        /// The filter key carries an _ID suffix because the column holds a document reference, and
        /// filtering works on the referenced ID.
        /// </summary>
        public const string DocumentRef_Filter = "DocumentRef_ID";


        /// <summary>
        /// Builds the default journal columns: the system columns from RowViewHelper first, then
        /// one column for the document reference, sorted ascending.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn col = null;
            List<IFDJournalParameterColumn> list = RowViewHelper.DefaultSystemRowViewColumns(culture);


            var resources = BELLERIA.BLL.Objects.FDGenerationPack.Resources.FDGenPackDoc_DefView.ResourceManager;
            // A null culture passes a null culture name to the column rather than throwing.
            col = new FDJournalParameterColumn(DocumentRef, resources.GetString(DocumentRef, culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(GalbeTec));
                // The attribute limits the referenced document type to "OBJECTTYPE". It must match
                // the type passed to the GalbeTec in initRow.
                col.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");    
            list.Add(col);
            return list;
        }
    }

#endregion
#region FDGenPackDoc

    /// Типы документов, допустимых для формирования интерфейсов
    public class FDGenPackDoc : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Set only when the row belongs to a document and is not a template. It stays null
        /// otherwise.
        /// </summary>
        protected IRow rowtemplate;
			public const string F_N_DocumentRef = "DocumentRef";

			private GalbeTec DocumentRef_ = null;
			public GalbeTec FIELD_DocumentRef
			{
				get
				{
					return DocumentRef_;
				}
			}

			public string DocumentRef_Summary
			{
				get
				{

					// Returns an empty string rather than null when the reference has no display
					// value. Summary relies on this.
					return DocumentRef_.ViewValue == null ? string.Empty : DocumentRef_.ViewValue.ToString();
				}
			}
			public IDocument DocumentRef
			{
				get
				{
					return DocumentRef_.Value;
				}
				set
				{
					// Writes straight to the field, so any validation or change tracking the field
					// has applies here.
					DocumentRef_.Value = value;
				}
			}




        #region constructors and initialization

        /// Создает новую сущность Типы документов, допустимых для формирования интерфейсов
        public FDGenPackDoc(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            // Every constructor runs the same sequence: manual hook, type names, initRow, manual
            // hook. initRow reads state set by the base constructor, so it has to run after it.
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackDoc";
            documentTypeName_ = "FDGenerationPack";
            // isNew is set before initRow, unlike in the other constructors, so a row built with a
            // fresh ID starts out as new.
            isNew = true;
            initRow(parent, parentRow);
            // The ID is written with onload raised, so the assignment is treated as loading and
            // not as a user edit.
            onload = true;
            base.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// Инициализирует экземпляр сущности Типы документов, допустимых для формирования интерфейсов для добавления в коллекцию rows
        public FDGenPackDoc(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackDoc";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        /// Инициализирует экземпляр сущности Типы документов, допустимых для формирования интерфейсов
        public FDGenPackDoc(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackDoc";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        /// Инициализирует экземпляр сущности Типы документов, допустимых для формирования интерфейсов для добавления в коллекцию rows
        public FDGenPackDoc(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackDoc";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        /// Инициализирует экземпляр сущности Типы документов, допустимых для формирования интерфейсов для добавления в коллекцию rows
        public FDGenPackDoc(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackDoc";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }        

        /// Создает новую сущность Типы документов, допустимых для формирования интерфейсов

        public FDGenPackDoc(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackDoc";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }


        public FDGenPackDoc(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackDoc";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }


        /// Инициализирует значения объекта начальными значениями 
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // initRow replaces the base field set: it drops ParentRowID, adds the row's own fields
            // and subscribes the row to the document. All field writes happen with onload raised.
            rowDataType_ = RowDataType.Collection;
            current_caption_ = SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGL");   
            if ((document_ != null) && !(isTemplate_))
                rowtemplate = Document.GetRowTemplate("FDGenPackDoc");
            // This row type does not store ParentRowID as a field, so it is removed before the
            // row's own fields are added.
            base.fieldRemove("ParentRowID");            
            onload = true;
            // With an empty template, Summary always falls through to the built-in field
            // concatenation.
            summary_template_ = "";
            // Инициализация полей строки
				DocumentRef_  = new GalbeTec(F_N_DocumentRef, new object[]{"OBJECTTYPE", this, Guid.Empty});
				DocumentRef_.CodeName = "DocumentReference";
				// A document reference is required. The field rejects a DB null.
				DocumentRef_.AllowDBNull = false;
				DocumentRef_.Caption = SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3Rgg==");
				DocumentRef_.ParentRow = this;
			base.fieldAdd(F_N_DocumentRef, DocumentRef_);
			// Инициализация коллекций строки
            if (parent != null && !(isTemplate_))
            {
                
            }
            // Установка дополнительных свойств
            if (base.FieldByName("ParentTreeRowID") != null)
            {
                // Fills ParentTreeRowID only when the base row defines that field. A row with no
                // tree parent gets Guid.Empty.
                base.FieldByName("ParentTreeRowID").FieldValue = (base.ParentTreeRow == null) ? Guid.Empty : base.ParentTreeRow.ID;
            }            
            // Subscription is optional: only documents that implement IObjectSubscriber receive
            // row events.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            onload = false;
        }
		/// <summary>
        /// Записывает текущую строку и ее дочерние строки в источник данных
        /// </summary>
        /// <param name="recursive">Необходимо ли сохранять дочерние сущности</param>
        /// <returns>Прошло ли сохранение успешно</returns>
        /// <remarks>
        /// При recursive == true все дочерние сущности также будут сохранены
        /// При recursive == false сохраняется только текущая строка с полями
        /// </remarks>
        public override bool Save(bool recursive)
        {
            // Templates are never written to storage, but the save hooks still run and the result
            // is true.
            bool result = true;
            BeforeSave_ManualCode();
            if (!(isTemplate_))
            {
                result = base.Save(recursive);
            }
            // AfterSave_ManualCode receives the recursive flag and not the save result.
            AfterSave_ManualCode(recursive);
            return result;
        }
        
        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!(isTemplate_))
            {
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;            
        }
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            // This row has no child collections, so every key, including an empty one, resolves to
            // null.
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            string Prefix;
            string RestOfKey = Key;
                        Prefix = "";
            switch (Prefix.ToUpper())
            {
                default:
					return null;
            }
        }
        #endregion
        #region methods and properties
        string IRow.Summary
        {
            get
            {
                return Summary;
            }
        }
        /// <summary>
        /// Краткое представление сущности Типы документов, допустимых для формирования интерфейсов
        /// </summary>
        /// <returns>Краткое представление в формате string</returns>
        /// <remarks>Краткое представление возвращается в виде строки</remarks>
        public override string Summary
        {
            get
            {
                // A template row has no data, so its summary is just the type name.
                if (isTemplate_)
                    return TypeName;
                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // When the reference is set, the summary is its display text plus a trailing
                // space. For example, a view value "Invoice" gives "Invoice ".
                result = string.Empty + (FIELD_DocumentRef.IsEmpty ? string.Empty : DocumentRef_Summary + " ") + string.Empty;
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField f = FieldByName("Name");
                        if (f != null && f.FieldValue != null)
                        {
                            result = f.FieldValue.ToString();
                        }
                        else
                        {
                            // Fallback used when there is no Name field. It caps the text at 511
                            // characters: a summary of 600 characters is cut to 511, and one of
                            // 511 or fewer is kept whole.
                            if (!((DocumentRef_Summary) == null))result = (DocumentRef_Summary.Length < 512) ? DocumentRef_Summary : DocumentRef_Summary.Substring(0, 511);
                                                        
                        }
                    }
                }
                result = GetSummary_ManualCode(result);
                return result;
            }
        }
        /// <summary>
        /// Копирует сущность Типы документов, допустимых для формирования интерфейсов вместе с дочерними коллекциями
        /// </summary>
        /// <returns>Копию объекта сущности Типы документов, допустимых для формирования интерфейсов</returns>
        /// <remarks>Копируются также все дочерние строки и коллекции</remarks>
        public override IRow Copy()
        {
            // The copy is built as a non-template row in the same document, collection and
            // parents. The fields are then filled by CopyTo.
            IRow copyRow = new FDGenPackDoc(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDGenPackDoc)copyRow).isCopy_ = true;
            CopyTo(copyRow);
            return copyRow;
        }

        /// Копирует сущность Типы документов, допустимых для формирования интерфейсов вместе с дочерними коллекциями внутрь строки row
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        /// Загружает поля документа
        protected override void loadFieldsBack()
        {
            // After the base field collection is reloaded, the typed reference is pointed back at
            // the stored field. Without this it would keep pointing at a stale instance.
            DocumentRef_ = (GalbeTec)fieldcollection[F_N_DocumentRef];
            base.loadFieldsBack();
        }
        /// Загружает дочерние коллекции документа
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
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
                // Changes to this row type are not written to the change log.
                return false;
            }
        }
        /// Копирует дочерние строки и коллекции сущности Типы документов, допустимых для формирования интерфейсов
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        #endregion
        #region ManualCode
        /// <summary>
        /// Empty hooks left for hand-written code. Generated methods call them at fixed points.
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
        #endregion
    }
    #endregion
}
