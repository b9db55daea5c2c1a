/*
 * Defines a Filters row with four fields, Name, TheCaption, TheComment and Journal, plus static
 * caption and view-column helpers in Filters_Constants. Every constructor follows the same
 * sequence: the before hook, setting the type and document type names, initRow to build and
 * register the fields, then the after hook. The Guid constructor also marks the row new and writes
 * the ID while onload is raised. Typed properties read and write through the field objects, which
 * loadFieldsBack rebinds from fieldcollection by name. Summary prefers a computed template, then
 * the Name text, while Save skips the base save for template rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
#nullable enable
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.FDFilter.Resources;
using BELLERIA.BLL.Objects.FDJournal;
using static BELLERIA.BLL.Objects.FDFilter.Filters_Constants;
using System.Globalization;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDFilter
{
    /// <summary>
    /// Фильтр
    /// </summary>
    public class Filters : Row, IRow, IRowEvents
	{
		#region Members

		/// <summary>
		/// Filled in initRow from the document's Filters template, only for a non-template row that
		/// has a document; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

        #region Fields FIELDs

        #region Objects

        /// <summary>
        /// These keys register the fields with fieldAdd and fetch them back in loadFieldsBack, so
        /// both sides depend on the same strings.
        /// </summary>
        public const string F_N_Name = "Name";
        public const string F_N_TheCaption = "TheCaption";
        public const string F_N_TheComment = "TheComment";
        public const string F_N_Journal = "Journal";

        /// <summary>
        /// Null until initRow creates them; loadFieldsBack later rebinds them. The properties below
        /// dereference them without a null check.
        /// </summary>
        private FieldString Name_ = null;
        private FieldStringLocalized TheCaption_ = null;
        private FieldMemoLocalized TheComment_ = null;
        private GalbeTec Journal_ = null;

        #endregion
        
        #endregion

        #endregion

        #region Properties

        public FieldString FIELD_Name => Name_;

        /// <summary>
        /// Gives an empty string when ViewValue is null, otherwise its ToString.
        /// </summary>
        public string Name_Summary => FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();

        public string Name
        {
            get
            {
                return Name_.Value;
            }
            set
            {
                // Null, empty and whitespace-only values are stored as given; any other value is
                // cut to its first 255 characters, matching MaxLength set in initRow. Example: a
                // 300-character name is stored as characters 0 to 254.
                if (String.IsNullOrWhiteSpace(value))
                    Name_.Value = value;
                else
                    Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }

        public FieldStringLocalized FIELD_TheCaption => TheCaption_;

        public string TheCaption_Summary => FIELD_TheCaption.ViewValue == null ? string.Empty : FIELD_TheCaption.ViewValue.ToString();

        public string TheCaption
        {
            get
            {
                return TheCaption_.Value;
            }
            set
            {
                // Same 255-character truncation as Name, matching TheCaption_.MaxLength.
                if (String.IsNullOrWhiteSpace(value))
                    TheCaption_.Value = value;
                else
                    TheCaption_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }

        public FieldMemoLocalized FIELD_TheComment => TheComment_;

        public string TheComment_Summary => FIELD_TheComment.ViewValue == null ? string.Empty : FIELD_TheComment.ViewValue.ToString();

        public string TheComment
        {
            get
            {
                return TheComment_.Value;
            }
            set
            {
                // Stored unchanged: TheComment_ gets no MaxLength in initRow and this setter does
                // not truncate.
                TheComment_.Value = value;
            }
        }

        public GalbeTec FIELD_Journal => Journal_;

        public string Journal_Summary => FIELD_Journal.ViewValue == null ? string.Empty : FIELD_Journal.ViewValue.ToString();

        public IDocument Journal
        {
            get
            {
                // Reads and writes the referenced document through Journal_, while Journal_Summary
                // gives the field's ViewValue as text.
                return Journal_.Value;
            }
            set
            {
                Journal_.Value = value;
            }
        }

        #endregion

        #region Constructors
		        
		/// <summary>
		/// Конструктор Row вызывается при создании нового Row, или при открытии Row на редактирование из коллекции.
		/// </summary>
		public Filters(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
            // The hooks bracket everything. typeName_, documentTypeName_ and isNew are assigned
            // before initRow builds the fields.
            BeforeConstructor_ManualCode();
            typeName_ = Filters_TypeName;
            documentTypeName_ = "FDFilter";
			isNew = true;

			initRow(parent, parentRow);
            
            onload = true;//загружаем, то есть не проверяем поля как при редактировании, тоесть это режим загрузки
			
			// The ID is written through the base field lookup after initRow, so the caller's Guid
			// becomes the row's ID.
			base.FieldByName("ID").FieldValue = IDnew;

            onload = false;//Отключаем режим загрузки

            AfterConstructor_ManualCode();
		}

        /// <summary>
        /// Unlike the Guid constructor, this one does not touch isNew or the ID.
        /// </summary>
        public Filters(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = Filters_TypeName;
            documentTypeName_ = "FDFilter";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The tree parent goes to the base; initRow later copies its ID into ParentTreeRowID when
        /// that field exists.
        /// </summary>
        public Filters(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = Filters_TypeName;
            documentTypeName_ = "FDFilter";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The template flag goes to the base. initRow and Save branch on isTemplate_, skipping the
        /// template fetch and the base save for template rows.
        /// </summary>
        public Filters(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = Filters_TypeName;
            documentTypeName_ = "FDFilter";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public Filters(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = Filters_TypeName;
            documentTypeName_ = "FDFilter";
    
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Copy uses this overload. typeName_ is set to Filters_TypeName after the base
        /// constructor, whatever typeName was passed.
        /// </summary>
        public Filters(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow,
            bool template, string typeName)
            : base(manager,document,parent,parentRow,parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = Filters_TypeName;
            documentTypeName_ = "FDFilter";
 
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public Filters(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,
            bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = Filters_TypeName;
            documentTypeName_ = "FDFilter";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        #endregion
		        
		#region initRow

		/// <summary>
		/// Базовая инициализация Row.
		/// </summary>
		/// <param name="parent">Парентная коллекция</param>
		/// <param name="parentRow">Парентная строка</param>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			//Базовый класс
			rowDataType_ = RowDataType.Row;
			// This caption, the field captions and Name's validation pattern are stored as Base64
			// literals and passed through SystemUtils.StringFromBase64String.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGA");
            
			// Only a non-template row with a document asks it for the Filters template row.
			if (document_ != null && isTemplate_ == false)
				rowtemplate = (IRow)Document.GetRowTemplate("Filters");
            
			// Removes the base ParentRowID field, while ParentTreeRowID is kept and filled below
			// when it exists.
			fieldRemove("ParentRowID");
            
			onload = true;//загружаем, то есть не проверяем поля как при редактировании, тоесть это режим загрузки
			isdefault_objectname = true;
			// An empty summary template makes Summary fall through to the Name text.
			summary_template_ = "";
            #region Objects

            // Each field is built from an argument array, configured, tied to this row through
            // ParentRow and registered under its name constant.
            object[] p = {string.Empty};
            Name_ = new FieldString(F_N_Name, p);
			Name_.MaxLength = 255;
            Name_.CodeName = "SystemCode";
			// Name is the only field with AllowDBNull false; the other three allow null.
			Name_.AllowDBNull = false;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
            
			// The pattern is assigned after fieldAdd, once the field is already registered.
			Name_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
            object[] p0 = {string.Empty};
            TheCaption_ = new FieldStringLocalized(F_N_TheCaption, p0);
			TheCaption_.MaxLength = 255;
            TheCaption_.CodeName = "MultiLanguageString";
			TheCaption_.AllowDBNull = true;
			TheCaption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			TheCaption_.ParentRow = this;
			fieldAdd(F_N_TheCaption, TheCaption_);
            
            object[] p1 = {string.Empty};
            TheComment_ = new FieldMemoLocalized(F_N_TheComment, p1);
            TheComment_.CodeName = "MultiLanguageMemo";
			TheComment_.AllowDBNull = true;
			TheComment_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			TheComment_.ParentRow = this;
			fieldAdd(F_N_TheComment, TheComment_);
            
            // Journal's arguments differ from the others: the FDJournal type name, this row and
            // Guid.Empty. The same type name appears in the view columns' DocumentTypeName
            // attribute.
            object[] p2 = {"FDJournal", this, Guid.Empty};
            Journal_ = new GalbeTec(F_N_Journal, p2);
            Journal_.CodeName = "DocumentReference";
			Journal_.AllowDBNull = true;
			Journal_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7");
			Journal_.ParentRow = this;
			fieldAdd(F_N_Journal, Journal_);

            #endregion

            //Конец
            if (parent != null && isTemplate_ == false)
			{
			}
			if (FieldByName("ParentTreeRowID") != null)
			{
				// Writes the tree parent's ID, or Guid.Empty when there is none, and only if the
				// base defined the field.
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			// The row is subscribed to an IObjectSubscriber document only after all four fields
			// are added.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)(object)Document).SubScribe_Row(this);

			// onload is cleared only at the end, so all the field setup above runs in loading
			// mode.
			onload = false;
		}

		#endregion 

		#region Validation
        

		#endregion
        
		#region Save/Delete
        
		public override bool Save(bool recursive)
		{
			bool result = true;
            BeforeSave_ManualCode();

            // The hooks run for template rows too, but only a non-template row reaches base.Save;
            // a template row returns true.
            if (isTemplate_ == false)
            {
                result = base.Save(recursive);
            }

            AfterSave_ManualCode( recursive);

            return result;
        }

		public override bool Save()
		{
			// Save with no parameters
			bool result = true;
            // Same flow as Save(bool), calling the parameterless base save.
            BeforeSave_ManualCode();

            if (isTemplate_ == false)
            {
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;
		}

		#endregion 
        
		#region TryParseRowID

		public override IRowCollection PieceByKey(string Key)
		{
			//Если запись ReadOnly, то просто выходим 
			if (isTemplate_)
				return null;

            if (String.IsNullOrWhiteSpace(Key))
                return null;

            switch (Key)
            {
            }
            return null;
        }

        #endregion

        #region IRow summary

        string IRow.Summary => Summary;

        public override string Summary
        {
            get
            {
                // Template rows show their type name instead of field data.
                if (isTemplate_)
                    return TypeName;

                string resultsum = string.Empty;
                //Если есть шаблон, считаем его иначе генерируем текст
                if (!String.IsNullOrWhiteSpace(summary_template_)) //Шаблон суммари определен в фидл
                {
                    // A non-blank template result returns at once and skips GetSummary_ManualCode.
                    resultsum = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(resultsum))
                    {
                        return resultsum;
                    }
                }
                //Текст по умолчанию
                resultsum = string.Empty + ((Name_.IsEmpty) ? string.Empty : Name_Summary + " ") + string.Empty;

                if (String.IsNullOrWhiteSpace(resultsum))
                {
                    // Fallback for blank text: use Name's raw FieldValue. If that is null, use
                    // Name_Summary, cut to its first 511 characters when it is 512 or longer.
                    if (FieldKeys.Count > 0)
                    {
                        IField field = FieldByName(F_N_Name);
                        if (field != null && field.FieldValue != null)
                        {
                            resultsum = field.FieldValue.ToString();
                        }
                        else
                        {
                            if (Name_Summary != null)
                                if (Name_Summary.Length < 512)
                                    resultsum = Name_Summary;
                                else
                                    resultsum = Name_Summary.Substring(0, 511);
                        }
                    }
                }

                // Only the default and fallback texts pass through this hook, which currently
                // returns its input unchanged.
                resultsum = GetSummary_ManualCode(resultsum);

                return resultsum;
            }
        }

		#endregion
        
		#region Copy

		/// <summary>
		/// Создание объекта документа, полная копия
		/// </summary>
		/// <returns>Возвращает новый объект того же типа</returns>
		public override IRow Copy()
		{
			// Builds a non-template Filters with the same manager, document, collection and
			// parents, and marks it as a copy before CopyTo fills it. The copy is not added to any
			// collection here.
			IRow row = new Filters(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((Filters)row).isCopy_ = true;
			CopyTo(row);
			return row;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		#endregion
        
		#region LoadFieldsAndCollectionBack

		/// <summary>
		/// Загрузка значений их базы данных и заполнение коллекций.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Rebinds the typed fields to the instances stored in fieldcollection before the base
			// load, so the properties use the loaded fields. A stored field of another type makes
			// the cast throw.
			Name_ = (FieldString)fieldcollection[F_N_Name];
			TheCaption_ = (FieldStringLocalized)fieldcollection[F_N_TheCaption];
			TheComment_ = (FieldMemoLocalized)fieldcollection[F_N_TheComment];
			Journal_ = (GalbeTec)fieldcollection[F_N_Journal];
            base.loadFieldsBack();
		}

		/// <summary>
		/// Загрузка коллекций из документа.
		/// </summary>
		protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
		}
        
        #endregion


        #region Multilanguage

        /// <summary>
        /// Reports multilanguage data, in line with the two localized fields TheCaption and
        /// TheComment.
        /// </summary>
        public override bool IsHaveMultilanguageData => true;

        #endregion
        
        #region LoggableObject
        
        public override bool IsLoggable => false;

		#endregion

		#region SetCollectionInCopy

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#endregion

		#region AfterConstructor_ManualCode

		/// <summary>
		/// Код вызывается перед конструктором, не переписывается, для расширения.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
        {
            // BEFORE CONSTRUCTOR - start
            // BEFORE CONSTRUCTOR - end
        }

        /// <summary>
        /// Код вызывается после конструктора, не переписывается, для расширения.
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
            // AFTER CONSTRUCTOR - start
            // AFTER CONSTRUCTOR - end
        }

		/// <summary>
		/// Код вызывается после GetSummary, не переписывается, для расширения.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			// AFTER GET SUMMARY - start

            return result;
            // AFTER GET SUMMARY - end
        }

		/// <summary>
		/// Код вызывается перед попыткой записи Save(), не переписывается, для расширения.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
			// BEFORE SAVE - start
			// BEFORE SAVE - end
		}

		/// <summary>
		/// Код вызывается после попытки записи Save(), не переписывается, для расширения.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
			// AFTER SAVE - start
            // AFTER SAVE - end	
        }
        #endregion
	}

	/// <summary>
	/// Holds the type name, the field and filter keys, and the journal view column definitions for
	/// Filters rows.
	/// </summary>
	public static class Filters_Constants
	{

        #region TypeName

        public  const string Filters_TypeName = "Filters";

		#endregion


		#region Objects


		public const string Name = "Name";
		public const string Name_Filter = "Name";
		public const string TheCaption = "TheCaption";
		public const string TheCaption_Filter = "TheCaption";
		public const string TheComment = "TheComment";
		public const string TheComment_Filter = "TheComment";
		public const string Journal = "Journal";
		/// <summary>
		/// Journal filters by Journal_ID, while every other field filters by its own name.
		/// </summary>
		public const string Journal_Filter = "Journal_ID";
        #endregion


        #region Document Filter

        #endregion

        #region Captions

        public static string Filters_Caption(CultureInfo Culture)
		{
			System.Resources.ResourceManager resourceManager = global::BELLERIA.BLL.Objects.FDFilter.Resources.Document.ResourceManager;
			// Reads the Caption entry for the culture from the Document resources;
			// ResourceManager.GetString returns null when the entry is absent and uses the current
			// UI culture when culture is null.
			return resourceManager.GetString("Caption",Culture);
		}

		/// <summary>
		/// Параметры колонок представления по умолчанию.
		/// </summary>
		/// <param name="culture">Культура</param>
		/// <returns></returns>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn c = null; 
			// Starts from the system columns and appends Name, TheCaption, TheComment and Journal
			// in that order, with captions from Filters_DefView. A null culture leaves each
			// column's culture name null.
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture);
			System.Resources.ResourceManager resourceManager = global::BELLERIA.BLL.Objects.FDFilter.Resources.Filters_DefView.ResourceManager;
			c = new FDJournalParameterColumn("Name",resourceManager.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
			columns.Add(c);
			c = new FDJournalParameterColumn("TheCaption",resourceManager.GetString("TheCaption", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
			columns.Add(c);
			c = new FDJournalParameterColumn("TheComment",resourceManager.GetString("TheComment", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
			columns.Add(c);
			// Journal uses the Journal constant as both its key and its resource name, is tagged
			// with the FDJournal document type, and sorts as a string.
			c = new FDJournalParameterColumn(Journal, resourceManager.GetString(Journal, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(GalbeTec));
            c.CustomAttributeSet("DocumentTypeName","FDJournal");
            columns.Add(c);

            return columns;
		}

		public static List<IFDJournalParameterColumn> GetViewColumns_viewFilters(CultureInfo culture)
		{
			IFDJournalParameterColumn c = null; 
			// Same pattern with viewFilters resources, but only Name, Journal and TheCaption, in
			// that order, without TheComment.
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture);
			System.Resources.ResourceManager resourceManager = global::BELLERIA.BLL.Objects.FDFilter.Resources.viewFilters.ResourceManager;
			c = new FDJournalParameterColumn("Name",resourceManager.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
			columns.Add(c);
			c = new FDJournalParameterColumn(Journal, resourceManager.GetString(Journal, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(GalbeTec));
            c.CustomAttributeSet("DocumentTypeName","FDJournal");
            columns.Add(c);
			c = new FDJournalParameterColumn("TheCaption",resourceManager.GetString("TheCaption", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
			columns.Add(c);

			return columns;
		}

		#endregion


	}
}
