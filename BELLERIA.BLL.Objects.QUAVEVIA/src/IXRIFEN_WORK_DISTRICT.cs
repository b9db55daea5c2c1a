/*
 * Defines a row type whose single required field references a district dictionary row, together
 * with its static constants and view-column helper, a typed collection for such rows, and a lazily
 * built resource accessor. The collection's NewRow builds a row through the constructor that takes
 * a Guid; like every constructor, it runs the before-hook, sets the type names, calls initRow and
 * then runs the after-hook. initRow creates the DistrictRef field, registers it and subscribes the
 * row to the document, with the onload flag raised for the whole setup. Summary derives display
 * text from DistrictRef, and loadFieldsBack rebinds the cached field after field data is reloaded.
 * The collection subscribes itself to the document once and raises its before-new-row and new-row
 * events only when the document is not loading. Captions and column titles come from
 * ResourceManager instances keyed by culture.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

using System.ComponentModel;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.Constants;
using BELLERIA.BLL.Objects;

using System.Data.Common;
using System.Data.SqlTypes;

using BELLERIA.Common;
using System.Globalization;
using System.Reflection;
using System.Resources;
using BELLERIA.BLL.Common;
using System.Linq.Expressions;


namespace BELLERIA.BLL.Objects.QUAVEVIA
{
    /// <summary>
    /// 
    /// </summary>
    public class IXRIFEN_WORK_DISTRICT : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Holds the same text as the typeName_ that every constructor assigns and the name that
        /// initRow passes to GetRowTemplate.
        /// </summary>
        public const string IXRIFEN_WORK_DISTRICTKey = "IXRIFEN_WORK_DISTRICT";
        /// <summary>
        /// 
        /// </summary>
        protected IRow rowtemplate;

        #region Fields
        #region Constants
        /// <summary>
        /// 
        /// </summary>
        public const string F_N_DistrictRef = "DistrictRef";

        #endregion

        #region Definition fields
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        public FieldRow FIELD_DistrictRef
        {
            // Returns the cached field object: the one initRow creates, or the instance
            // loadFieldsBack later takes from the field collection under DistrictRef.
            get
            {
                return DistrictRef_;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        public string DistrictRef_Summary
        {
        	// A null ViewValue yields an empty string, so this property never returns null.
        	get
	        { return FIELD_DistrictRef.ViewValue==null ? string.Empty : FIELD_DistrictRef.ViewValue.ToString(); }
        }
        /// <summary>
        /// Ссылка на документ
        /// </summary>
        public IRow DistrictRef
        {
            // Both accessors go through the FieldRow's Value, so the referenced row is held by the
            // field and not by this row.
            get
            {
                return DistrictRef_.Value;
            }
            set
            {
                // Assigning replaces the reference held by the field; the field was created with
                // Guid.Empty as its starting value.
                DistrictRef_.Value = value;
            }
        }
        #endregion

        #region FieldsAccess

        #endregion
        /// <summary>
        /// Stays null until initRow runs; every constructor calls initRow, so it is set once
        /// construction finishes.
        /// </summary>
        private FieldRow DistrictRef_ = null;
        #endregion
        
		
        /// <summary>
        /// Для создания новых строк реальных с заранее определенным внешним идентификатором
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        /// <param name="IDnew"></param>
        public IXRIFEN_WORK_DISTRICT(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            // Runs before the type names are set and before any field exists, so code placed here
            // sees only what the base constructor built.
            BeforeConstructor_ManualCode();
            
            // The names are assigned before initRow, so everything initRow calls already sees
            // them.
            typeName_ = "IXRIFEN_WORK_DISTRICT";
            documentTypeName_ = "QUAVEVIA";
            // Only this constructor, the one the collection's NewRow uses, marks the row as new;
            // the other constructors leave that flag as the base sets it.
            isNew = true;
            
            // Builds the fields first, because the ID write below needs FieldByName to find the ID
            // field.
            initRow(parent,parentRow);
            
            // initRow has already cleared onload at its end, so the flag is raised again just for
            // the ID write.
            onload = true;
            // For NewRow() this is a fresh Guid.NewGuid(); for NewRow(rowID) it is the caller's
            // Guid, stored as the row's ID.
            FieldByName("ID").FieldValue = IDnew;
            
			// Cleared before the after-hook, so that hook runs with onload false.
			onload = false;
            
            // Runs last, after the ID is in place.
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        public IXRIFEN_WORK_DISTRICT(IRowCollection parent, IRow parentRow)
           : base(parent, parentRow)
        {
            // This constructor neither marks the row as new nor writes an ID; those stay as the
            // base constructor and initRow leave them.
            BeforeConstructor_ManualCode();
            
            typeName_ = "IXRIFEN_WORK_DISTRICT";
            documentTypeName_ = "QUAVEVIA";
            
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        public IXRIFEN_WORK_DISTRICT(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
           : base(parent, parentRow, parentTreeRow)
        {
            // The collection's getTemplateRow uses this overload, passing its own ParentRow and
            // ParentTreeRow.
            BeforeConstructor_ManualCode();
            typeName_ = "IXRIFEN_WORK_DISTRICT";
            documentTypeName_ = "QUAVEVIA";
            

            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="document"></param>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_WORK_DISTRICT(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) 
           : base(document, parent, parentRow, parentTreeRow, template)
        {
            // The template flag goes to the base; initRow then reads isTemplate_ to skip fetching
            // the document's row template.
            BeforeConstructor_ManualCode();
            typeName_ = "IXRIFEN_WORK_DISTRICT";
            documentTypeName_ = "QUAVEVIA";
            
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="document"></param>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_WORK_DISTRICT(IDocument document, IRowCollection parent, IRow parentRow, bool template)
           : base(document, parent, parentRow, template)
        {
            // Same as the overload above, without a tree parent.
            BeforeConstructor_ManualCode();
            typeName_ = "IXRIFEN_WORK_DISTRICT";
            documentTypeName_ = "QUAVEVIA";
            
            
            
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="document"></param>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        /// <param name="template"></param>
        /// <param name="typeName"></param>
        public IXRIFEN_WORK_DISTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template
			, string typeName)
           : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            // Copy uses this overload with template false; typeName_ is set to the literal
            // afterwards, whatever typeName was passed to the base.
            BeforeConstructor_ManualCode();
            typeName_ = "IXRIFEN_WORK_DISTRICT";
            documentTypeName_ = "QUAVEVIA";
            
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="document"></param>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        /// <param name="template"></param>
        /// <param name="typeName"></param>
        public IXRIFEN_WORK_DISTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template
			, string typeName)
           : base(manager, document, parent, parentRow, template, typeName)
        {
            // Same as the overload above, without a tree parent.
            BeforeConstructor_ManualCode();
            typeName_ = "IXRIFEN_WORK_DISTRICT";
            documentTypeName_ = "QUAVEVIA";
            
            
            
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // Marks this row as belonging to a collection.
            rowDataType_ = RowDataType.Collection;
            // The caption is kept as a Base64 literal and decoded each time a row is built; the
            // collection's getTypeNameCaption decodes the identical literal.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGB0LvRg9C20LjQstCw0LXQvNGL0LUg0YDQsNC50L7QvdGL");
            // Only a real row that has a document fetches the template; template rows and rows
            // without a document keep rowtemplate null.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("IXRIFEN_WORK_DISTRICT");

            // особые поля - все объекты могут в них храниться, но блокируются
            fieldRemove("ParentRowID");


            // Raised for the whole field setup below and cleared only after the row has subscribed
            // to the document.
            onload = true;

            // An empty template makes Summary skip CalculatedSummary and build its text from
            // DistrictRef instead.
            summary_template_ = "";

            // ссылка на документ
            DistrictRef_ = new FieldRow(F_N_DistrictRef, new object[]{
				Guid.Empty,
				((IRow)this).Manager,
				"IXRIFEN_DISTRICT_DICT",
				"IXRIFEN_DISTRICT_DICT",
				this});
            // The array above passes an empty Guid, the manager, the name IXRIFEN_DISTRICT_DICT
            // twice and this row; the view columns tag the same column with that name as both
            // DocumentTypeName and RowTypeName.
            DistrictRef_.CodeName = "RowReference";
            // Declares that the reference is not allowed to be null.
            DistrictRef_.AllowDBNull = false;
            DistrictRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC50L7QvQ==");
            // Links the field back to its owning row, which was also given in the construction
            // array.
            DistrictRef_.ParentRow = this;
            
            #region Calculated fields
            #endregion // Calculated fields

            // Registers the field under F_N_DistrictRef; loadFieldsBack reads it back by that same
            // name, so the two must match.
            fieldAdd(F_N_DistrictRef, DistrictRef_);
            
            if (parent != null && !isTemplate_)
            {   
            }
            #region Collections
            #endregion // Collections
            #region Collective fields
            // Set only when the base field set contains ParentTreeRowID; a row without a tree
            // parent gets Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
            }
            #endregion
            // Подписаться на изменения параметров объекта для
            // документа
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this); // подписка для строки
            }
            // Cleared only after field creation and subscription are both done.
            onload = false;
        }

        #region Save/undo functions by user
        /// <summary>
        /// 
        /// </summary>
        /// <param name="recursive"></param>
        /// <returns></returns>
        public override bool Save(bool recursive)
        {
            // A template row skips the base save and reports true, yet both hooks still run.
            bool result = true;
            
            // The before-hook runs before the isTemplate_ check, so it is called for templates as
            // well.
            BeforeSave_ManualCode();
			if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
            // Receives the recursive flag, not the save result.
            AfterSave_ManualCode(recursive);
            
            return result;
        }

        /// <summary>
        /// Пошел в базу, обновил запись и нацелен на сохранение 
        /// Сохраняем изменения в БД в строках блоков и строку
        /// </summary>
        public override bool Save()
        {
            // Same flow as Save(bool): templates are not saved and return true.
            bool result = true;
            
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
            // The parameterless save passes false to the after-hook.
            AfterSave_ManualCode(false);
            
            return result;
        }
        #endregion
		#region UpdateIndexes
        #region GetByIndex
        /// <summary>
        /// 
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public override IRowCollection PieceByKey(string Key)
        {
            // Template rows and blank or whitespace keys return null before the switch.
            if (isTemplate_) return null;
            
            if (string.IsNullOrWhiteSpace(Key)) return null;

            // The switch has only a default branch, so every key reaching it ends at the null
            // return below.
            switch (Key)
            {
                default:
                    break;
            }
            return null;
        }

        #endregion
        #endregion // UpdateIndexes

        #region Summary
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        string IRow.Summary
        {
            // The explicit interface member forwards to the public override, so both routes return
            // the same text.
            get
			{
                return this.Summary;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public override string Summary
		{
			get
			{
                // A template row shows its TypeName instead of any data.
                if (isTemplate_)
                {
                    return TypeName;
                }
				string result = string.Empty;
                #region Условия для создания кастомного Summary
				// A non-blank summary template is tried first; its result is used only when it is
				// not blank, otherwise the text is built from the fields.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
                    // CalculatedSummary receives the template string itself.
                    result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) {
                      return result;
                    }
                }
				#endregion // Условия для создания кастомного Summary
                // добавление основных атрибутов
                result = string.Empty
            + (FIELD_DistrictRef.IsEmpty ? string.Empty : DistrictRef_Summary + " ")
                 + string.Empty;
                
				// Example: a DistrictRef whose ViewValue is "North" gives "North " with a trailing
				// space, which is not blank, so this fallback is skipped.
				if (string.IsNullOrWhiteSpace(result))
                {
                    // The fallback applies only when the row has at least one field key.
                    if (FieldKeys.Count > 0)
                    {
                        // A field called Name with a non-null value takes precedence over the
                        // reference text.
                        IField fld = FieldByName("Name");
                        if (fld != null && fld.FieldValue!=null)
                        {
                        	result = fld.FieldValue.ToString();
                        }
                        else
                        {
                        // The text is cut when it is 512 characters or longer: a 600-character
                        // summary keeps its first 511 characters, and a 511-character one is kept
                        // whole.
                        if (DistrictRef_Summary != null)
                            if (DistrictRef_Summary.Length < 512)
                                result = DistrictRef_Summary;
                            else
                                result = DistrictRef_Summary.Substring(0, 511);
                        }
                    }
                }

                #region Перегружаемый метод  для изменения строки Summary
			// The hook returns its argument as given, so the text built above is what callers get.
			result = GetSummary_ManualCode(result);
                #endregion // Перегружаемый метод  для изменения строки Summary
				return result;
			}
		}
		#endregion // Summary
		#region Copy
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override IRow Copy()
        {
            // The copy is a non-template row built through the manager overload with this row's
            // manager, document, collection and parents.
            IRow result = null;
            result = new IXRIFEN_WORK_DISTRICT(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
        	((IXRIFEN_WORK_DISTRICT)result).isCopy_ = true;
            // Marked as a copy before CopyTo fills in the values.
            CopyTo(result);
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="row"></param>
        public override void CopyTo(IRow row)
        {
            // Delegates entirely to the base; this type copies nothing of its own beyond it.
            base.CopyTo(row);
        }
        #endregion // Copy
        #region BackLoading
        /// <summary>
        /// Rebinds the cached DistrictRef_ to the instance now stored in the field collection
        /// before the base reload runs, so the properties above read the current field.
        /// </summary>
        protected override void loadFieldsBack()
        {
            // The cast assumes the entry registered under DistrictRef is a FieldRow, as initRow
            // creates it.
            DistrictRef_ = (FieldRow)fieldcollection[F_N_DistrictRef];
            base.loadFieldsBack(); 
        }
        /// <summary>
        /// No collection of its own to rebind; the base does all of the work.
        /// </summary>
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        public override bool IsHaveMultilanguageData
        {
            // This row type reports that it holds no multilanguage data.
            get { return false; }
        }
        public override bool IsLoggable
        {
            // This row type reports that it is not logged.
            get { return false; }
        }

        #endregion // BackLoading
		#region manual
        /// <summary>
        /// 
        /// </summary>
        /// <param name="row_in"></param>
        protected override void setCollectionInCopy(Row row_in)
        {
            // Defers entirely to the base for collections during copying.
            base.setCollectionInCopy(row_in);
        }

		/// <summary>
		/// Called first in every constructor, before any field exists.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{

		}
		
		/// <summary>
		/// Called last in every constructor, after initRow.
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{

		}

		
		/// <summary>
		/// Receives the summary built so far and returns it unchanged.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
                             

			return result;
		}

				/// <summary>
				/// Called at the start of both Save overloads, whether or not the row is a
				/// template.
				/// </summary>
				protected void BeforeSave_ManualCode()
		{
                             
		}

		
		/// <summary>
		/// The parameter carries the recursive flag from Save, false for the parameterless Save.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
                             

		}
		
        #endregion // manual

    }
    /// <summary>
    /// 
    /// </summary>
    public static class IXRIFEN_WORK_DISTRICT_Constants
    {
        /// <summary>
        /// 
        /// </summary>
        public const string IXRIFEN_WORK_DISTRICT_TypeName = "IXRIFEN_WORK_DISTRICT";

        #region Constants Fields
        /// <summary>
        /// 
        /// </summary>
        public const string DistrictRef = "DistrictRef";


		#region Filter constants
		/// <summary>
		/// Filters address the reference by the ID-suffixed name, not by the plain field name.
		/// </summary>
		public const string DistrictRef_Filter = "DistrictRef_ID";
		#endregion
        #endregion

        #region Captions QUAVEVIA
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public static string IXRIFEN_WORK_DISTRICT_Caption(System.Globalization.CultureInfo Culture)
        {
            // Reads from the Document resources defined below, not from the row-specific resource
            // set.
            ResourceManager resmgr = BELLERIA.BLL.Objects.QUAVEVIA.Resources.Document.ResourceManager;
            // A null culture makes ResourceManager fall back to the current UI culture.
            return resmgr.GetString("Caption", Culture);
        }        
		#endregion
        #region default columns of view
        #pragma warning disable 162
        /// <summary>
        /// 
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // The list begins with the system columns from RowViewHelper and ends with the
            // DistrictRef column.
            List<IFDJournalParameterColumn> defaultColumns;
            IFDJournalParameterColumn column = null;
            defaultColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            // Column titles for this view come from the IXRIFEN_WORK_DISTRICT resources, looked up
            // by field name.
            ResourceManager resources = BELLERIA.BLL.Objects.QUAVEVIA.Resources.IXRIFEN_WORK_DISTRICT.ResourceManager;
            // The column title is read from the IXRIFEN_WORK_DISTRICT resources under the field name,
            // and a null culture gives a null culture name.
            column = new FDJournalParameterColumn(DistrictRef, resources.GetString(DistrictRef, culture), ColumnSortType.AsString, culture!=null? culture.Name : null, false,
                true, DbType.String, typeof(FieldRow));
            // Both attributes name the referenced dictionary type, the same name given to the
            // FieldRow in initRow.
            column.CustomAttributeSet("DocumentTypeName", "IXRIFEN_DISTRICT_DICT");
            column.CustomAttributeSet("RowTypeName", "IXRIFEN_DISTRICT_DICT");
            // Appended after the system columns, so it is the last column in the list.
            defaultColumns.Add(column);
            return defaultColumns;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetViewColumns_viewIXRIFEN_WORK_DISTRICT(System.Globalization.CultureInfo culture)
        {
            // Builds the same column list as GetDefaultViewColumns; only the resource set for the
            // title differs.
            List<IFDJournalParameterColumn> defaultColumns;
            IFDJournalParameterColumn column = null;
            // The system column flags match those of the default view.
            defaultColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            // The same column as the default view, but its title comes from the
            // viewIXRIFEN_WORK_DISTRICT resources.
            ResourceManager resources = BELLERIA.BLL.Objects.QUAVEVIA.Resources.viewIXRIFEN_WORK_DISTRICT.ResourceManager;
            // With a null culture, the column's culture name is null and the title lookup uses the
            // current UI culture.
            column = new FDJournalParameterColumn(DistrictRef, resources.GetString(DistrictRef, culture), ColumnSortType.AsString, culture!=null? culture.Name : null, false,
                true, DbType.String, typeof(FieldRow));
            // Tags the column with the referenced dictionary type under the same two keys as the
            // default view.
            column.CustomAttributeSet("DocumentTypeName", "IXRIFEN_DISTRICT_DICT");
            column.CustomAttributeSet("RowTypeName", "IXRIFEN_DISTRICT_DICT");
            defaultColumns.Add(column);

            // Returns a new list on each call, so callers may change it freely.
            return defaultColumns;
        }
        #pragma warning restore 162
        #endregion
    }
    /// <summary>
    /// 
    /// </summary>
    public class IXRIFEN_WORK_DISTRICTCollection : RowCollection, IRowCollection
    {

        #region Инициализация коллекции строк 
        /// <summary>
        /// Guards against subscribing twice; each constructor calls initRowCollection once, so the
        /// flag matters only if registration is reached again.
        /// </summary>
        private bool registered = false;
        /// <summary>
        /// Конструктор для основных стоек 
        /// </summary>
        /// <param name="name">Имя коллекции строк 
        /// <param name="document">Объект, к которому относится данная коллекция строк 
        /// <param name="parentRow">Родительская стока, в которой данная коллекция находится дочерей 
        /// <param name="parentTreeRow">Родитель по дереву, в котором данная коллекция находится дочерей 
        public IXRIFEN_WORK_DISTRICTCollection(string name, Document document, IRow parentRow) 
           : base(name, document, parentRow)
        {
            // Every constructor ends the same way, after the base has set up the name, document
            // and parents.
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        public IXRIFEN_WORK_DISTRICTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
           : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        public IXRIFEN_WORK_DISTRICTCollection(string name, IRow row, IRow parentRow)
           : base(name, row, parentRow)
        {
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        public IXRIFEN_WORK_DISTRICTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
           : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }


        /// <summary>
        /// Конструктор для основных строк - Шаблонов
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_WORK_DISTRICTCollection(string name, Document document, IRow parentRow, bool template) 
           : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_WORK_DISTRICTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) 
           : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор для дочерних стоек - Шаблонов
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_WORK_DISTRICTCollection(string name, IRow row, IRow parentRow, bool template)
           : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_WORK_DISTRICTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
           : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        private void initRowCollection()
        {
            // Registration is the only initialization step.
            registerRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        private void registerRowCollection()
        {
            // A second call returns at once, so the document never gets this collection twice.
            if (registered)
            {
                return;
            }
            // Only a document that implements IObjectSubscriber is told about the collection.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            // Set even when the document is not a subscriber, so later calls never try again.
            registered = true;
        }
        #endregion

        public override int Version
        {
            get
            {
                // The version number is fixed at 1.
                return 1;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override string getTypeNameCaption()
        {
            // Decodes the same caption text that IXRIFEN_WORK_DISTRICT rows use.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGB0LvRg9C20LjQstCw0LXQvNGL0LUg0YDQsNC50L7QvdGL");
        }
        /// <summary>
        /// Удаление стойки - расширенная перегрузка по сравнению с кодом из основной DLL
        /// </summary>
        /// <param name="row">строка, которую нужно удалить
        /// <returns></returns>
        public override bool Remove(IRow row)
        {
            // A virtual collection rejects removal without calling the base.
            if (virtual_)
            {
                return false;
            }
            // Unlike NewRow, there is no exception for loading: a missing or read-only document
            // always blocks removal.
            if (document == null || document.ReadOnly)
            {
                return false;
            }



            if (row.IsNew)
            {
            }
            // Only after both checks pass is the row handed to the base removal.
            return base.Remove(row);
        }

        #region Создание новых строк
        /// <summary>
        /// Создание новой строки
        /// </summary>
        /// <returns></returns>
        IRow IRowCollection.NewRow()
        {
           // The interface overload returns the typed row through the public NewRow, so the same
           // checks apply.
           return NewRow();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        IRow IRowCollection.NewRow(Guid rowID)
        {
            // Forwards the caller's Guid unchanged.
            return NewRow(rowID);
        }

        /// <summary>
        /// Создаем новую строку по типовой структуре для класса, определенного вами 
        /// </summary>
        /// <returns></returns>
        public IXRIFEN_WORK_DISTRICT NewRow()
        {
            // Templates cannot create rows; the Guid overload repeats this check.
            if (isTemplate_) return null;
                // Each call gets a fresh Guid for the new row's ID.
                return NewRow(System.Guid.NewGuid());
        }

        /// <summary>
        /// Создаем новую строку по типовой структуре для класса, определенного вами, с указанным
        /// внешним идентификатором
        /// </summary>
        /// <param name="rowID">внешний идентификатор</param>
        /// <returns></returns>
        public IXRIFEN_WORK_DISTRICT NewRow(System.Guid rowID)
        {

            // The checks run in order (template, virtual, missing document, then read-only); each
            // failure returns null without building a row.
            if (isTemplate_)
            {
                return null;
            }
            if (virtual_)
            {
                return null;
            }
            if (document == null)
            {
                return null;
            }
            // Outside loading a read-only document blocks creation; loading still builds rows.
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                // Reached only outside loading, so a read-only document still gets rows while it
                // is loading.
                if (Document.ReadOnly)
                {
                    return null;
                }
            }

            // Decides whether handlers are told: false during loading, true otherwise.
            bool isRising = true;
            
            // While loading no before-new-row or new-row events are raised.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                isRising = false;
            }

            // The Guid overload of the constructor marks the row as new and writes rowID into its
            // ID field.
            IXRIFEN_WORK_DISTRICT row = new IXRIFEN_WORK_DISTRICT(this, ParentRow, rowID);
            
            if (isRising)
            {
                // Handlers get a chance to cancel before the row joins the collection.
                RowCancelArgs e = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, e);
                if (e.Cancel)
                {
                    // A cancellation passes its Reason to information listeners as an error.
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
                    // The cancelled row is disposed and never added, so the collection is
                    // unchanged.
                    row.Dispose(); row = null;
                    return null;
                }
            }

            // IsNew is set again here before Add, so the row counts as new when it joins.
            row.IsNew = true;
            // Added before the new-row events, so handlers already find the row in the collection.
            Add(row);


            if (document.DocumentStateMode != DocumentStateModeResult.loading)
                {
                }           
            if (isRising)
            {
                // The collection's event fires first, then the row's own event.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }
        #endregion
        /// <summary>
        /// 
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                // Each access builds a new, unattached row with this collection's parents; nothing
                // is cached or added.
                IXRIFEN_WORK_DISTRICT row_template = new IXRIFEN_WORK_DISTRICT(this, ParentRow, ParentTreeRow);
                return row_template;
            }
        }
        #region Индексаторы
        /// <summary>
        /// Индексатор 
        /// </summary>
        /// <param name="id">уникальный идентификатор строки по ключу ID
        /// <returns></returns>
        public IXRIFEN_WORK_DISTRICT this[Guid id]
        {
            get
            {
                // Template collections return null from every indexer instead of looking anything
                // up.
                if (isTemplate_)
                {
                    return null;
                }
                // The cast expects every entry in the collection to be an IXRIFEN_WORK_DISTRICT.
                return (IXRIFEN_WORK_DISTRICT)base[id];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="unfiltered"></param>
        /// <returns></returns>
        public IXRIFEN_WORK_DISTRICT this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                {
                    return null;
                }
                // The unfiltered flag is passed straight to the base lookup.
                return (IXRIFEN_WORK_DISTRICT)base[id, unfiltered];
            }
        }
        /// <summary>
        /// Индексатор
        /// </summary>
        /// <param name="index">Номер строки в коллекции
        /// <returns></returns>
        public IXRIFEN_WORK_DISTRICT this[int index]
        {
            get
            {
                if (isTemplate_)
                {
                    return null;
                }
                // The position is passed straight to the base indexer.
                return (IXRIFEN_WORK_DISTRICT)base[index];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="unfiltered"></param>
        /// <returns></returns>
        public IXRIFEN_WORK_DISTRICT this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                {
                    return null;
                }
                // Same as the positional indexer, with the unfiltered flag passed on.
                return (IXRIFEN_WORK_DISTRICT)base[index, unfiltered];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public IXRIFEN_WORK_DISTRICT this[string key]
        {
            get
            {
                if (isTemplate_)
                {
                    return null;
                }
                // The string key goes to the base indexer unchanged.
                return (IXRIFEN_WORK_DISTRICT)base[key];
            }
        }
        #endregion

        /// <summary>
        /// Возможность создавать новые строки
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                // The collection may hold more than one row.
                return true;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                // Rows in this collection may not have child rows.
                return false;
            }
        }

        /// <summary>
        /// Освобождение ресурсов, занятых дочерней строкой при ее удалении из коллекции
        /// </summary>
        /// <param name="row">Освобождаемая строка
        /// <returns></returns>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
                  }
            // Reports true for every row, new or not.
            return true;
        }

        #region Queryable
        // Queryable collection for working LINQ to object
        public IQueryable<IXRIFEN_WORK_DISTRICT> RowsQueryable
        {
            get
            {
                // Cast is deferred, so an entry of another type fails only when a query is
                // enumerated; each query runs in memory over Rows.
                return Rows.Cast<IXRIFEN_WORK_DISTRICT>().AsQueryable();

            }
        }
        #endregion


    }
}



//---------------------------

namespace BELLERIA.BLL.Objects.QUAVEVIA.Resources {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Document {
        /// <summary>
        /// Built on first use and then reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless the Culture setter is used; while null, lookups use the current UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Document() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // No lock is taken: calls that arrive together on first use may each build a
                // manager, and the one assigned last is kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name in this type's assembly,
                    // or lookups find no entries.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.QUAVEVIA.Resources.Document", typeof(Document).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переоыпределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns the override culture, null by default.
                return resourceCulture;
            }
            set {
                // Changes the culture for every later Caption lookup through this class.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Терапевтические участки.
        /// </summary>
        public static string Caption {
            get {
                // Uses the class-wide culture, unlike IXRIFEN_WORK_DISTRICT_Caption, which passes
                // its own culture to the same key.
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }
    }
}
