namespace BELLERIA.BLL.Objects.GALNEVO
{
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects.GALNEVO;
    using BELLERIA.BLL.Fields;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.ComponentModel;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Common;
    using System.Data;
    
    

    

    /// <summary>
    /// Ссылки на отчеты
    /// </summary>
    public class IXRIFEN_EXPORT_SET_REPORTS : Row, IRow, IRowEvents
    {
		/// <summary>
		/// Полиморфная ссылка на состав раздела
		/// </summary>
		protected IRow rowtemplate = null;
		
        
        /// <summary>
        /// Строковая константа имени поля. Последовательность обработки в наборе
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        /// <summary>
        /// Строковая константа имени поля. Отчет
        /// </summary>
        public const string F_N_ExportReportRef = "ExportReportRef";
        
		
		
		/// <summary>
		/// Поле последовательности обработки
		/// </summary>
        private FieldInt Sequence_ = null;
        /// <summary>
        /// Поле ссылки на отчет
        /// </summary>
        private FieldRow ExportReportRef_ = null;


		/// <summary>
		/// Поле. Последовательность обработки в наборе.
		/// </summary>
		/// <NoTests>NoTests</NoTests>
		public FieldInt FIELD_Sequence
        {
            get {
                return Sequence_;
            }
        }

		/// <summary>
        /// Представление поля Последовательность обработки в наборе
        /// </summary> 
        public string Sequence_Summary
        {
            get
			{
				return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
			}
        }
        /// <summary>
        /// Значение поля Последовательность обработки в наборе
        /// </summary>
        public Int32 Sequence
        {
            get {
                return Sequence_.Value;
            }
            // Setting the value goes through the field, so field change handling applies. NewRow
            // overwrites this with the numerator's value.
            set { Sequence_.Value = value; }
        }
		/// <summary>
		/// Поле. Отчет.
		/// </summary>
		/// <NoTests>NoTests</NoTests>
		public FieldRow FIELD_ExportReportRef
        {
            get {
                return ExportReportRef_;
            }
        }

		/// <summary>
        /// Представление поля Отчет
        /// </summary> 
        public string ExportReportRef_Summary
        {
            get
			{
				return FIELD_ExportReportRef.ViewValue == null ? string.Empty : FIELD_ExportReportRef.ViewValue.ToString();
			}
        }
        /// <summary>
        /// Значение поля Отчет
        /// </summary>
        public IRow ExportReportRef
        {
            get {
                return ExportReportRef_.Value;
            }
            set { ExportReportRef_.Value = value; }
        }

        /// <summary>
        /// Конструктор создания нового экземпляра 
        /// </summary>
        /// <param name="parent">Коллекция, в которую включается объект</param>
        /// <param name="parentRow">Строка, в которой содержится коллекция</param>
        /// <param name="IDnew">Идентификатор объекта</param>
        public IXRIFEN_EXPORT_SET_REPORTS(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
           
            BeforeConstructor_ManualCode();
			
			
            typeName_ = "IXRIFEN_EXPORT_SET_REPORTS";
            documentTypeName_ = "GALNEVO";
            // isNew is set before initRow, so the fields are built for a row that has not been
            // persisted.
            isNew = true;
            
            initRow(parent, parentRow);
            
            // ID is assigned while onload is set, so this assignment is treated as part of loading
            // rather than as a user edit.
            onload = true;
            
            FieldByName("ID").FieldValue = IDnew;
            
            onload = false;
            
            AfterConstructor_ManualCode();
            
        }
        
        /// <summary>
        /// Конструктор создания нового экземпляра. 
        /// </summary>
        /// <param name="parent">Коллекция, в которую включается объект</param>
        /// <param name="parentRow">Строка, в которой содержится коллекция</param>
        public IXRIFEN_EXPORT_SET_REPORTS(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
           
            BeforeConstructor_ManualCode();
			
			
            typeName_ = "IXRIFEN_EXPORT_SET_REPORTS";
            documentTypeName_ = "GALNEVO";

            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
		    
        }

		/// <summary>
		/// Конструктор берет данные из полей документа.
		/// </summary>
		public IXRIFEN_EXPORT_SET_REPORTS(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
           
            BeforeConstructor_ManualCode();
			
			
            typeName_ = "IXRIFEN_EXPORT_SET_REPORTS";
            documentTypeName_ = "GALNEVO";

            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
		    
        }
        
        /// <summary>
        /// Конструктор берет данные из полей документа.
        /// </summary>
		public IXRIFEN_EXPORT_SET_REPORTS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
           
            BeforeConstructor_ManualCode();
			
			
            typeName_ = "IXRIFEN_EXPORT_SET_REPORTS";
            documentTypeName_ = "GALNEVO";

            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
		    
        }
        
        /// <summary>
        /// Конструктор обновляет существующий в коллекции.
        /// </summary>
        public IXRIFEN_EXPORT_SET_REPORTS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
           
            BeforeConstructor_ManualCode();
			
			
            typeName_ = "IXRIFEN_EXPORT_SET_REPORTS";
            documentTypeName_ = "GALNEVO";

            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
		    
        }
        

		/// <summary>
		/// Конструктор берет данные из полей документа,для создания объекта коллекции.
		/// </summary>
		public IXRIFEN_EXPORT_SET_REPORTS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document,  parent, parentRow, parentTreeRow, template, typeName)
        {
           
            BeforeConstructor_ManualCode();
			
			
            typeName_ = "IXRIFEN_EXPORT_SET_REPORTS";
            documentTypeName_ = "GALNEVO";

            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
		    
        }
        
        /// <summary>
        /// Конструктор обновляет существующий в коллекции.
        /// </summary>
        public IXRIFEN_EXPORT_SET_REPORTS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document,  parent, parentRow, template, typeName)
        {
           
            BeforeConstructor_ManualCode();
			
			
            typeName_ = "IXRIFEN_EXPORT_SET_REPORTS";
            documentTypeName_ = "GALNEVO";

            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
		    
        }
        
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, IRow parentRow)
        {
           
		
            rowDataType_ = RowDataType.Collection;
            
            
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgtGL");
            
			// A template row, or a row that has no document, gets no row template. rowtemplate
			// then stays null.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("IXRIFEN_EXPORT_SET_REPORTS");

			
			
            // The onload flag is held on while the fields are built and bound. It must be cleared
            // again at the end, after subscription.
            onload = true;
            summary_template_ = "";
            
			Sequence_ = new FieldInt(F_N_Sequence, 0);
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = true; 
			Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg=="); 
			Sequence_.ParentRow = this;
			
			
			fieldAdd(F_N_Sequence, Sequence_);
			
			
			
			
			ExportReportRef_ = new FieldRow(F_N_ExportReportRef, Guid.Empty, ((IRow)this).Manager, "IXRIFEN_EXPORT_REPORTS", "GALNEVO", this);
         
			// This limits the selectable reports to rows whose DocumentID equals this row's
			// DocumentID, so only reports of the same document can be linked.
			ExportReportRef_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, DocumentID);
			
			
			ExportReportRef_.CodeName = "RowReference";
			// Unlike Sequence, the report reference does not allow DB null.
			ExportReportRef_.AllowDBNull = false; 
			ExportReportRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg=="); 
			ExportReportRef_.ParentRow = this;
			
			
			fieldAdd(F_N_ExportReportRef, ExportReportRef_);

			ExportReportRef_.OnFieldFilter += new FieldFilterEvent(ExportReportRef_OnFieldFilter);

			
            

			// Not every row type carries ParentTreeRowID. When it is present, it is set to
			// Guid.Empty for a row without a tree parent.
			if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
		      
            
            // The row subscribes to the document only after its fields are registered, so a
            // subscriber sees a complete row.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            
            
            onload = false;
        }
        
		private void ExportReportRef_OnFieldFilter(object sender, FieldFilterArgs e)
		{
			// The group keys are fixed identifiers. Reusing them lets each filter event find the
			// same group again through GetGroup instead of stacking a new one.
			IFDFilterGroup FDFilterGroup_corp_filter_cond =
                                e.GetGroup("a46e06d1e9fa42f081d335347acd0079", FDFilterGroup_operand.AND, true);
			IFDFilterGroup FDFilterGroup_filter_usr =
                                FDFilterGroup_corp_filter_cond.AddFilterGroup( 
                                    FDFilterGroup_operand.AND, 1, string.Empty, "35ff56d4191c421093c08ca919445d3f");

                            var FDFilter_filter2 =
                                    FDFilterGroup_filter_usr.AddFilter( "RowID", FDFilter_operand.not_in_block, null);
                                    // Rows of this collection whose ParentRowID equals the owning
                                    // set's ID give the ExportReportRef values to exclude. Any
                                    // report already linked from the same set drops out of the
                                    // choice, so the same report cannot be picked twice in one
                                    // set. The cast expects the parent row to be a
                                    // IXRIFEN_EXPORT_SET and throws if it is anything else.
                                    FDFilter_filter2.AddFilterValuesList("IXRIFEN_EXPORT_SET_REPORTS", F_N_ExportReportRef,
                                                        "ParentRowID", FDFilter_operand.equal, ((IXRIFEN_EXPORT_SET)ParentRow).ID);
		}

        /// <summary>
        /// Сохранение экземпляра.
        /// </summary>
        /// <param name="recursive">Признак рекурсивного сохранения экземпляров входящих в него коллекций.</param>
        public override bool Save(bool recursive)
        {
            bool result = true;
                
            BeforeSave_ManualCode();
                    
            // A template row is never written. The manual hooks still run, and true is returned.
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
                
                    
            AfterSave_ManualCode(recursive);
                
            return result;
                
        }
        
        
        /// <summary>
        /// Сохранение экземпляра.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
                
            BeforeSave_ManualCode();
                    
            if (!isTemplate_)
            {
                result = base.Save();
            }
                
                    
            // The plain Save passes false to the after-save hook, as a non-recursive save.
            AfterSave_ManualCode(false);
                
            return result;
                    
        }
        
                
		/// <summary>
		/// Получение коллекции строк в разделе по родителю
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			// Template rows, and a key that is null or whitespace, return null.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;

                    return null;

		}

		/// <summary>
        /// Возвращает значение для вывода в гриде или в навигации истории
        /// </summary>
        string IRow.Summary
        {
            get {
				return Summary;
			}
		}

		/// <summary>
        /// Возвращает значение для вывода в гриде или в навигации истории
        /// </summary>
		/// <NoTests>NoTests</NoTests>
		public override string Summary
        {
            get
            {
				// For a template, the summary is just the type name.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
                // A non-empty calculated summary from the template wins. An empty result falls
                // through to the field-based text.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                        result = CalculatedSummary(summary_template_);
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            return result;
                        }
                }

                // Each non-empty field adds its text and a trailing space. For example, Sequence 3
                // and report "A" give "3 A ".
                result = string.Empty 
                   + (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ")
                   + (FIELD_ExportReportRef.IsEmpty ? string.Empty : ExportReportRef_Summary + " ")
                    + string.Empty;
                   
                   if (string.IsNullOrWhiteSpace(result))
                   {
                            
                            if (FieldKeys.Count > 0)
                            {
                                IField field = FieldByName("Name");
                                if (field != null && field.FieldValue != null)
                                {
                                        result = field.FieldValue.ToString();
                                }
                                else 
                                {
                                    // As a fallback, at most 511 characters of the sequence text
                                    // are kept. For example, a 600-character text is cut to 511.
                                    if (Sequence_Summary != null)
                                        if (Sequence_Summary.Length < 512)
                                            result = Sequence_Summary;
                                        else
                                            result = Sequence_Summary.Substring(0, 511);
                                }
                            }
                   }
                
                    result = GetSummary_ManualCode(result);
                
                    return result;
            }
        }
        
        
        /// <summary>
        /// Создание копии экземпляра. Используется только при копировании в одном документе (Создает новый экземпляр)
        /// </summary>
        public override IRow Copy()
        {
			// The copy is built through the template-flag constructor with false, marked as a
			// copy, and then filled by CopyTo. Since no ID is given here, the copy does not take
			// this row's ID from this call.
			IRow row = new IXRIFEN_EXPORT_SET_REPORTS(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, TypeName);
            ((IXRIFEN_EXPORT_SET_REPORTS)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }
        
        /// <summary>
        /// Копирование данных текущего экземпляра в другой экземпляр
        /// </summary>
        /// <param name="row">Принимающий данные экземпляр</param>
        public override void CopyTo(IRow row)
        {
		    base.CopyTo(row);
        }

		
		/// <summary>
		/// Связывает открепленные поля с полями в row 
		/// </summary>
        protected override void loadFieldsBack()
        {
			// The typed references are rebound to the instances in fieldcollection, after fields
			// have been detached and restored. Otherwise the properties would read stale field
			// objects.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];


			ExportReportRef_ = (FieldRow)fieldcollection[F_N_ExportReportRef];


            base.loadFieldsBack();
        }
		/// <summary>
        /// Связывает открепленные коллекции
        /// </summary>
        protected override void loadCollectionBack()
        {
			
            base.loadCollectionBack();
        }

		public override bool IsHaveMultilanguageData
        {
			[System.Diagnostics.DebuggerNonUserCode]
            get
            {
				return false;
			}
        }

		public override bool IsLoggable
        {
			[System.Diagnostics.DebuggerNonUserCode]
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
        /// Here methods' signatures for Business Logic of _REPORTS.
        ///
        /// These methods are using in Constructor for initialisations to create exemplar of IXRIFEN_EXPORT_SET_REPORTS
        ///  
        /// </summary>
        
        #region ManualCode
        // Метод вызывается в первую очередь конструктора класса
        protected void BeforeConstructor_ManualCode()
        {
			
        }
        
		// Метод вызывается в последнюю очередь конструктора класса
		protected void AfterConstructor_ManualCode()
        {
        }
        
        // Метод вызывается для переопределения имя строки в журнале
        protected string GetSummary_ManualCode(string result)
        {
            return result;

        }
        
        
        // Метод вызывается перед записью объекта в БД.
        protected void BeforeSave_ManualCode()
        {
			
        }
        
        // Метод вызывается после записи объекта в БД. В параметр признак рекурсивного вызова.
        protected void AfterSave_ManualCode(bool result)
        {
        }

         #endregion ManualCode

     }

	/// <summary>
	/// Константы
	/// </summary>
	public static class IXRIFEN_EXPORT_SET_REPORTS_Constants
    {
		/// <summary>
        /// Название строки
        /// </summary>
        public const string  IXRIFEN_EXPORT_SET_REPORTS_TypeName = "IXRIFEN_EXPORT_SET_REPORTS";
        
        /// <summary>
        /// Sequence
        /// </summary>
        public const string Sequence = "Sequence";
        /// <summary>
        /// Sequence
        /// </summary>
        public const string Sequence_Filter = "Sequence";
        /// <summary>
        /// ExportReportRef
        /// </summary>
        public const string ExportReportRef = "ExportReportRef";
        /// <summary>
        /// ExportReportRef
        /// </summary>
        public const string ExportReportRef_Filter = "ExportReportRef_ID";
        
        /// <summary>
        /// Название строки
        /// </summary>
        /// <param name="Culture">Культура в которой отображается заголовок.</param>
        /// <returns></returns>
        public static string IXRIFEN_EXPORT_SET_REPORTS_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resource_manager = BELLERIA.BLL.Objects.GALNEVO.Resources.Document.ResourceManager;
            return resource_manager.GetString("Caption", Culture);
        }

        /// <summary>
        /// Список колонок для журнала
        /// </summary>
        /// <param name="culture">Культура</param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn journalColumn = null;

            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            
            System.Resources.ResourceManager resource_manager =
                BELLERIA.BLL.Objects.GALNEVO.Resources.IXRIFEN_EXPORT_SET_REPORTS.ResourceManager;
            // Sequence sorts as a number in the journal. Its column is declared as
            // Int64, while the field holds Int32.
            journalColumn = new FDJournalParameterColumn(
                        "Sequence",
                        resource_manager.GetString("Sequence",
                        culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false,
                        true, DbType.Int64, typeof(FieldInt));
    
            columns.Add(journalColumn);


            journalColumn = new FDJournalParameterColumn(
    "ExportReportRef",
    resource_manager.GetString("ExportReportRef",
    culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false,
    true, DbType.String, typeof(FieldRow));
                    // These attributes tell the journal which document and row type the reference
                    // column points to.
                    journalColumn.CustomAttributeSet("DocumentTypeName", "GALNEVO");
                    journalColumn.CustomAttributeSet("RowTypeName", "IXRIFEN_EXPORT_REPORTS");
                   

            columns.Add(journalColumn);

            

            return columns;
        }
    }
    
	/// <summary>
    /// Линейная структура
    /// </summary>
    public class IXRIFEN_EXPORT_SET_REPORTSCollection : RowCollection, IRowCollection
    {
		private bool registered = false;
		
        
        /// <summary>
        /// Конструктор создает коллекцию
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="document">Документ</param>
        /// <param name="parentRow">Строка родителя</param>
        public IXRIFEN_EXPORT_SET_REPORTSCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            
              initRowCollection();
			
        }

        /// <summary>
        /// Конструктор создает коллекцию
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="document">Документ</param>
        /// <param name="parentRow">Строка родителя</param>
        /// <param name="parentTreeRow">Строка родителя для дерева</param>
        public IXRIFEN_EXPORT_SET_REPORTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            
              initRowCollection();
			
        }
        
        /// <summary>
        /// Конструктор создает коллекцию
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="row">Документ</param>
        /// <param name="parentRow">Строка родителя</param>
        public IXRIFEN_EXPORT_SET_REPORTSCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            
              initRowCollection();
			
        }

        /// <summary>
        /// Конструктор создает коллекцию
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="row">Документ</param>
        /// <param name="parentRow">Строка родителя</param>
        /// <param name="parentTreeRow">Строка родителя для дерева</param>
        public IXRIFEN_EXPORT_SET_REPORTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            
              initRowCollection();
			
        }
        
        /// <summary>
        /// Конструктор создает коллекцию
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="document">Документ</param>
        /// <param name="parentRow">Строка родителя</param>
        /// <param name="template">Признак начальной инициализации</param>
        public IXRIFEN_EXPORT_SET_REPORTSCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            
              initRowCollection();
			
        }
        
        /// <summary>
        /// Конструктор создает коллекцию
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="document">Документ</param>
        /// <param name="parentRow">Строка родителя</param>
        /// <param name="template">Признак начальной инициализации</param>
        /// <param name="parentTreeRow">Строка родителя для дерева</param>
        public IXRIFEN_EXPORT_SET_REPORTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            
              initRowCollection();
			
        }
        
        /// <summary>
        /// Конструктор создает коллекцию
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="row">Документ</param>
        /// <param name="parentRow">Строка родителя</param>
        /// <param name="template">Признак начальной инициализации</param>
        public IXRIFEN_EXPORT_SET_REPORTSCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            
              initRowCollection();
			
        }

        /// <summary>
        /// Конструктор создает коллекцию
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="row">Документ</param>
        /// <param name="parentRow">Строка родителя</param>
        /// <param name="parentTreeRow">Строка родителя для дерева</param>
        /// <param name="template">Признак начальной инициализации</param>
        public IXRIFEN_EXPORT_SET_REPORTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            
              initRowCollection();
			
        }

        
        private void initRowCollection()
        {
            registerRowCollection();
        }
        
		
		private void registerRowCollection()
		{
		  // The flag keeps a collection built through several constructors from subscribing to the
		  // document twice.
		  if (registered) return;
		
		  if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
		  registered = true;
        }
        
        
        /// <summary>
        /// Количество полей в конструкторе
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }
        
        
        /// <summary>
        /// Возвращает имя линейного раздела
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgtGL");
        }
        
        
        /// <summary>
        ///  Если документ не шаблон,Удаляет строк по ключу. 
        /// </summary>
        public override bool Remove(IRow row)
        {
            // Virtual collections and read-only documents refuse removal. In those cases no number
            // is released.
            if (virtual_) return false;
         
		    if (document == null || document.ReadOnly) return false;
		
		    if (row.IsNew)
            {
                long newnumber;
                // Sequence allows DB null, so the value is parsed from its text rather than cast.
                // If parsing fails, nothing is released and removal still goes ahead.
                if (long.TryParse(((IXRIFEN_EXPORT_SET_REPORTS)row).FIELD_Sequence.FieldValue.ToString(), out newnumber))
                {
				    // The number is released only for a row that was never saved, so a persisted
				    // row's position is not handed out again. Release needs the same numerator
				    // identifier that NewRow used to take the number. The identifiers must stay in
				    // step across NewRow, Remove and FreeRowResources, or released numbers go back
				    // to a different sequence.
				    Document.Manager.NumeratorReleaseNumber(row, new Guid("0697b4ed-3e14-4adb-a4b6-1b25fa92d681"), newnumber);
                }
            }

			return base.Remove(row);
        }

		
		IRow IRowCollection.NewRow()
        {
            return NewRow();
        }
        
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }
        
        
        /// <summary>
        /// Создание новой строки раздела. Не добавлять в коллекцию.
        /// </summary>
        /// <returns>Строка</returns>
        public new IXRIFEN_EXPORT_SET_REPORTS NewRow()
        {
            // Template collections never create rows.
            if (isTemplate_) return null;            
			
			return  NewRow(Guid.NewGuid());
			
		}
		
		/// <summary>
        /// Создание новой строки раздела. Не добавлять в коллекцию.
        /// </summary>
        /// <returns>Строка</returns>
        public new IXRIFEN_EXPORT_SET_REPORTS NewRow(Guid rowID)
        {
			if (isTemplate_) return null;
			
			if (virtual_) return null;
			// Without a document no row can be created. While loading the read-only check is
			// skipped, so stored rows can be added even to a read-only document.
			if (document == null) return null;
			
            	if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }

            Boolean handleEvents = true;

            // While loading the before-new-row and new-row events are not raised, and no sequence
            // number is taken.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                handleEvents = false;
            }

            IXRIFEN_EXPORT_SET_REPORTS row = new IXRIFEN_EXPORT_SET_REPORTS(this, base.ParentRow, rowID);
            
            if (handleEvents)
            {
                // Перед строкой
                RowCancelArgs e = new RowCancelArgs(row); 

                Rise_OnBeforeNewRow(this, e); //  В библиотеке

                // A cancelled row is disposed and null is returned, and the reason is passed on as
                // a warning. Callers must handle a null result.
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }


            
            row.IsNew = true;            
            // The row is added to the collection here, even though the summary says not to add it.
            Add(row);
            
            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
                row.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new Guid("0697b4ed-3e14-4adb-a4b6-1b25fa92d681"), "%P");
            
            if (handleEvents)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                // Both the collection's event and the row's own event are raised, in that order,
                // after numbering. Handlers therefore see the final Sequence.
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            
            return row;
        }
        
        /// <summary>
        /// Шаблонная строка раздела
        /// </summary>
        public override IRow getTemplateRow
        {
			get {
				IXRIFEN_EXPORT_SET_REPORTS temprow;
				// Every read of this property builds a new row instance.
				temprow = new IXRIFEN_EXPORT_SET_REPORTS(this, ParentRow, ParentTreeRow);
				
				return temprow;
			}
        }
        
        /// <summary>
        /// Свойство типизированной коллекции ChildCollection
        /// </summary>
        public new IXRIFEN_EXPORT_SET_REPORTS this[Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                return (IXRIFEN_EXPORT_SET_REPORTS)base[id];
            }
        }
        
        /// <summary>
        /// Свойство типизированной коллекции ChildCollection
        /// </summary>
        /// <param name="id">id строки в коллекции</param>
        /// <param name="unfiltered">true -  возвращает строки с учетом фильтра строк в разделе</param>
        public new IXRIFEN_EXPORT_SET_REPORTS this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (IXRIFEN_EXPORT_SET_REPORTS)base[id, unfiltered];
            }
        }
        
        /// <summary>
        /// Свойство типизированной коллекции ChildCollection
        /// </summary>
        public new IXRIFEN_EXPORT_SET_REPORTS this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                return (IXRIFEN_EXPORT_SET_REPORTS)base[index];
            }
        }
        
        /// <summary>
        /// Свойство типизированной коллекции ChildCollection
        /// </summary>
        /// <param name="index">Индекс строки в коллекции строк</param>
        /// <param name="unfiltered">true -  возвращает строки с учетом фильтра строк в разделе</param>
        public new IXRIFEN_EXPORT_SET_REPORTS this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (IXRIFEN_EXPORT_SET_REPORTS)base[index, unfiltered];
            }
        }
        
        /// <summary>
        /// Свойство типизированной коллекции
        /// </summary>
        public new IXRIFEN_EXPORT_SET_REPORTS this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (IXRIFEN_EXPORT_SET_REPORTS)base[key];
            }
        }
		
		
		
		
		/// <summary>
        /// Признак разрешения вставки нескольких строк
        /// </summary>
        public override bool AllowMultiRows
        {
            get { return true; }
        }

        /// <summary>
        /// Признак разрешения вложенных страниц
        /// </summary>
        public override bool AllowChildRows
        {
			[System.Diagnostics.DebuggerNonUserCode]
			get { return false; }
        }




        /// <summary>
        /// Освобождение ресурсов ассоциированных с данной строкой
        /// </summary>
        /// <param name="row">Строка</param>
        protected override bool FreeRowResources(IRow row)
        {
            // This follows the same rule as Remove: only an unsaved row gives its number back.
            // Saved rows keep theirs. The method always reports success.
            if (row.IsNew)
            {
                long newnumber;
                if (long.TryParse(((IXRIFEN_EXPORT_SET_REPORTS)row).FIELD_Sequence.FieldValue.ToString(), out newnumber))
                {
				    Document.Manager.NumeratorReleaseNumber(row, new Guid("0697b4ed-3e14-4adb-a4b6-1b25fa92d681"), newnumber);
                }
            }
            
            return true;
        }



        /// <summary>
        /// запрос для поиска строчек коллекции
        /// </summary>
        public IQueryable<IXRIFEN_EXPORT_SET_REPORTS> RowsQueryable
        {
            get
            {
                // This is a snapshot of Rows, queried in memory. Rows added later are not seen by
                // a query that has already been built.
                return (from IXRIFEN_EXPORT_SET_REPORTS row in Rows select row).AsQueryable();
            }
        }


    }
}
