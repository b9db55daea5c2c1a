/*
 * Defines a row type for the FDGenerationPack document with two fields: a required reference to a
 * "GENERATOR_TARGET" row of a "GENPACKAGE" document, and an optional assembly name of at most 250
 * characters. The constants class builds the journal's default view columns, whose attributes
 * mirror the reference set up in initRow. Every constructor runs the same sequence: the
 * before-hook, setting the type names, initRow (which builds and registers the fields and
 * subscribes the row to its document), then the after-hook. Summary, Copy and Save build on the
 * base Row, and loadFieldsBack re-reads the typed field references from the base field collection
 * by key.
 */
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
#region FDGenPackLibs_Constants

    /// <summary>
    /// Column keys and filter names for the journal view. The reference column filters on its ID
    /// column (Target_ID), while the string column filters on the column itself.
    /// </summary>
    public static class FDGenPackLibs_Constants
    {

        static public string FDGenPackLibs_Caption(CultureInfo Culture)
        {
            // It reads "Caption" from this row type's own resource set, not from the Document
            // resource set that FDGenPackDoc_Caption reads.
            var resources = BELLERIA.BLL.Objects.FDGenerationPack.Resources.FDGenPackLibs_DefView.ResourceManager;
            return resources.GetString("Caption", Culture);
        }
        public const string FDGenPackLibs_TypeName = "FDGenPackLibs";
        public const string Target = "Target";
        public const string Target_Filter = "Target_ID";
        public const string AssemblyName = "AssemblyName";
        public const string AssemblyName_Filter = "AssemblyName";


        /// <summary>
        /// Starts from the system columns returned by RowViewHelper and appends Target, then
        /// AssemblyName. Both are sorted ascending and carry the culture name, or null when no
        /// culture is given. Each header is looked up in the FDGenPackLibs_DefView resources under
        /// the column key.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn col = null;
            List<IFDJournalParameterColumn> list = RowViewHelper.DefaultSystemRowViewColumns(culture);


            var resources = BELLERIA.BLL.Objects.FDGenerationPack.Resources.FDGenPackLibs_DefView.ResourceManager;
            col = new FDJournalParameterColumn(Target, resources.GetString(Target, culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
                // These two attributes limit the column to the document type and row type that
                // initRow passes to the Target FieldRow. If one side changes without the other,
                // the view and the field point at different rows.
                col.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");    
                col.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");    
            list.Add(col);
            col = new FDJournalParameterColumn("AssemblyName", resources.GetString("AssemblyName", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
            list.Add(col);
            return list;
        }
    }

#endregion
#region FDGenPackLibs

    public class FDGenPackLibs : Row, IRow, IRowEvents
    {
        protected IRow rowtemplate;
			public const string F_N_Target = "Target";
			public const string F_N_AssemblyName = "AssemblyName";

			/// <summary>
			/// Backing field for Target. It is created in initRow and replaced in loadFieldsBack,
			/// and every Target accessor reads through it.
			/// </summary>
			private FieldRow Target_ = null;
			public FieldRow FIELD_Target
			{
				get
				{
					return Target_;
				}
			}

			/// <summary>
			/// Gives an empty string when the field has no view value, so callers never receive
			/// null from it.
			/// </summary>
			public string Target_Summary
			{
				get
				{

					return Target_.ViewValue == null ? string.Empty : Target_.ViewValue.ToString();
				}
			}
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
			private FieldString AssemblyName_ = null;
			public FieldString FIELD_AssemblyName
			{
				get
				{
					return AssemblyName_;
				}
			}

			public string AssemblyName_Summary
			{
				get
				{

					return AssemblyName_.ViewValue == null ? string.Empty : AssemblyName_.ViewValue.ToString();
				}
			}
			/// <summary>
			/// Passes straight through to the FieldString value; the setter below is the only place
			/// that trims length.
			/// </summary>
			public string AssemblyName
			{
				get
				{
					return AssemblyName_.Value;
				}
				set
				{
                    // Null, empty or whitespace-only values are stored unchanged. Anything else is
                    // cut to its first 250 characters, matching MaxLength in initRow. For example,
                    // a 300-character name is stored as its first 250 characters, and "  " is
                    // stored as "  ".
                    if (string.IsNullOrWhiteSpace(value))
                    {
					AssemblyName_.Value = value;
                    }
                    else
                    {
                        AssemblyName_.Value =  (value.Length > 250) ? value.Substring(0,250) : value;
                    }
				}
			}




        #region constructors and initialization

        /// Создает новую сущность 
        public FDGenPackLibs(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackLibs";
            documentTypeName_ = "FDGenerationPack";
            // Only this constructor marks the row as new before initRow and assigns a
            // caller-supplied ID. The collection's NewRow path uses it.
            isNew = true;
            initRow(parent, parentRow);
            // The ID is written while onload is true, so the assignment happens while the row is
            // flagged as loading.
            onload = true;
            base.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// Инициализирует экземпляр сущности  для добавления в коллекцию rows
        public FDGenPackLibs(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            // This and the remaining constructors set neither isNew nor the ID; they keep whatever
            // the base constructor leaves.
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackLibs";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        /// Инициализирует экземпляр сущности 
        public FDGenPackLibs(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackLibs";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        /// Инициализирует экземпляр сущности  для добавления в коллекцию rows
        public FDGenPackLibs(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackLibs";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        /// Инициализирует экземпляр сущности  для добавления в коллекцию rows
        public FDGenPackLibs(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackLibs";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }        

        /// Создает новую сущность 

        public FDGenPackLibs(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            // Copy uses this overload. The typeName argument goes to the base constructor, but
            // typeName_ is then overwritten with "FDGenPackLibs".
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackLibs";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }


        public FDGenPackLibs(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackLibs";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }


        /// Инициализирует значения объекта начальными значениями 
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // initRow needs document_ and isTemplate_ already set by the base constructor, because
            // it reads both.
            rowDataType_ = RowDataType.Collection;
            // The caption is kept as a Base64 string and decoded by SystemUtils.
            current_caption_ = SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60Lg=");   
            // A row template is fetched only for a row that belongs to a document and is not
            // itself a template.
            if ((document_ != null) && !(isTemplate_))
                rowtemplate = Document.GetRowTemplate("FDGenPackLibs");
            // Drops the ParentRowID field from the field set the base created.
            base.fieldRemove("ParentRowID");            
            // onload stays true for the whole of field creation and is cleared at the end of
            // initRow.
            onload = true;
            summary_template_ = "";
            // Инициализация полей строки
				Target_  = new FieldRow(F_N_Target, new object[]{System.Guid.Empty, ((IRow)this).Manager, "GENERATOR_TARGET", "GENPACKAGE", this});
				Target_.CodeName = "RowReference";
				// Target is required, while AssemblyName below allows null.
				Target_.AllowDBNull = false;
				Target_.Caption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
				Target_.ParentRow = this;
			// loadFieldsBack finds this field again by F_N_Target, so the key used here and the
			// key used there must stay the same.
			base.fieldAdd(F_N_Target, Target_);
				AssemblyName_  = new FieldString(F_N_AssemblyName, new object[]{""});
				// Matches the 250-character truncation in the AssemblyName setter.
				AssemblyName_.MaxLength = 250;
				AssemblyName_.CodeName = "String";
				AssemblyName_.AllowDBNull = true;
				AssemblyName_.Caption = SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
				AssemblyName_.ParentRow = this;
			base.fieldAdd(F_N_AssemblyName, AssemblyName_);
			// Инициализация коллекций строки
            if (parent != null && !(isTemplate_))
            {
                
            }
            // Установка дополнительных свойств
            if (base.FieldByName("ParentTreeRowID") != null)
            {
                // Set only when the base row has a ParentTreeRowID field. It takes the tree
                // parent's ID, or Guid.Empty at the top of the tree.
                base.FieldByName("ParentTreeRowID").FieldValue = (base.ParentTreeRow == null) ? Guid.Empty : base.ParentTreeRow.ID;
            }            
            // Registers the row with its document only when the document implements
            // IObjectSubscriber.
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
            // For a template row the base save is skipped and true is returned, but both hooks
            // still run.
            bool result = true;
            BeforeSave_ManualCode();
            if (!(isTemplate_))
            {
                result = base.Save(recursive);
            }
            // The after-hook receives the recursive flag, not the save result.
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
            // The parameterless Save passes false to the after-hook.
            AfterSave_ManualCode(false);
            return result;            
        }
        /// <summary>
        /// Returns null for template rows and for blank keys. This row declares no child
        /// collections, so every other key reaches the default branch and also returns null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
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
        /// Краткое представление сущности 
        /// </summary>
        /// <returns>Краткое представление в формате string</returns>
        /// <remarks>Краткое представление возвращается в виде строки</remarks>
        public override string Summary
        {
            get
            {
                // A template row is summarised by its type name alone.
                if (isTemplate_)
                    return TypeName;
                string result = string.Empty;
                // initRow sets the template to an empty string, so this branch runs only if the
                // template is assigned later.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // Joins each non-empty field's view text followed by a space. For example, Target
                // "Lib A" and AssemblyName "X.dll" give "Lib A X.dll ".
                result = string.Empty + (FIELD_Target.IsEmpty ? string.Empty : Target_Summary + " ") + (FIELD_AssemblyName.IsEmpty ? string.Empty : AssemblyName_Summary + " ") + string.Empty;
                if (string.IsNullOrWhiteSpace(result))
                {
                    // Fallback used when both fields are empty: a base field named "Name" if
                    // present and non-null, otherwise the Target summary. A Target summary of 512
                    // or more characters is cut to its first 511.
                    if (FieldKeys.Count > 0)
                    {
                        IField f = FieldByName("Name");
                        if (f != null && f.FieldValue != null)
                        {
                            result = f.FieldValue.ToString();
                        }
                        else
                        {
                            if (!((Target_Summary) == null))result = (Target_Summary.Length < 512) ? Target_Summary : Target_Summary.Substring(0, 511);
                                                        
                        }
                    }
                }
                // Every non-template path, including the fallback, passes through this hook before
                // returning.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }
        /// <summary>
        /// Копирует сущность  вместе с дочерними коллекциями
        /// </summary>
        /// <returns>Копию объекта сущности </returns>
        /// <remarks>Копируются также все дочерние строки и коллекции</remarks>
        public override IRow Copy()
        {
            // Builds a non-template row sharing this row's manager, document, parent collection
            // and parent rows. The copy flag is set before CopyTo fills in the fields.
            IRow copyRow = new FDGenPackLibs(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDGenPackLibs)copyRow).isCopy_ = true;
            CopyTo(copyRow);
            return copyRow;
        }

        /// Копирует сущность  вместе с дочерними коллекциями внутрь строки row
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        /// Загружает поля документа
        protected override void loadFieldsBack()
        {
            // Re-reads the typed references from the reloaded field collection before the base
            // continues. The casts throw if a stored field has a different type.
            Target_ = (FieldRow)fieldcollection[F_N_Target];
            AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
            base.loadFieldsBack();
        }
        /// Загружает дочерние коллекции документа
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
        /// <summary>
        /// This row reports no multilanguage data and, in IsLoggable below, no logging.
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
        /// Копирует дочерние строки и коллекции сущности 
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        #endregion
        #region ManualCode
        /// <summary>
        /// These hooks are empty extension points, called from the constructors, Save and Summary.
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
