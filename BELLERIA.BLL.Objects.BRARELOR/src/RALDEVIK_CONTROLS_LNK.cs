/*
 * Defines a link row type, its constants and its default journal columns. Every constructor sets
 * the type names, then calls initRow. initRow creates the required ReportRef document reference,
 * adds it to the row's fields and subscribes the row to its document. Save wraps the base save in
 * before and after hooks and skips persistence for template rows. Summary builds display text from
 * a summary template, then the reference text, then a Name field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.BRARELOR
{
	/// <summary>
	/// Link from a control rule to a statistical report. Its only field of its own is a required
	/// reference to a PRIVONEX document.
	/// </summary>
	public class RALDEVIK_CONTROLS_LNK : Row, IRow, IRowEvents
	{					
		/// <summary>
		/// Looked up in initRow only for non-template rows that have a document; otherwise it stays
		/// null.
		/// </summary>
		protected  IRow rowtemplate;
       		
        public const string F_N_ReportRef = "ReportRef";
        /// <summary>
        /// Exposes the field object itself; ReportRef below reads and writes the referenced
        /// document through its Value.
        /// </summary>
        public GalbeTec FIELD_ReportRef { get { return ReportRef_; } }
		public String ReportRef_Summary
        {
            // Never returns null: a missing ViewValue becomes an empty string.
            get { return ((FieldBase)FIELD_ReportRef).ViewValue == null ? string.Empty : ((FieldBase)FIELD_ReportRef).ViewValue.ToString(); }
        }
		public IDocument ReportRef { get { return ReportRef_.Value; } set { ReportRef_.Value = value; } }
		private GalbeTec ReportRef_=null;

        /// <summary>
        /// The only constructor that marks the row as new. It writes IDnew into the ID field with
        /// onload raised around the write.
        /// </summary>
        public RALDEVIK_CONTROLS_LNK (IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS_LNK";
            documentTypeName_ = @"BRARELOR";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
			AfterConstructor_ManualCode();
        }
        public RALDEVIK_CONTROLS_LNK (IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS_LNK";
            documentTypeName_ = @"BRARELOR";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        public RALDEVIK_CONTROLS_LNK(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS_LNK";
            documentTypeName_ = @"BRARELOR";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        public RALDEVIK_CONTROLS_LNK (IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_CONTROLS_LNK";
			documentTypeName_ = @"BRARELOR";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        public RALDEVIK_CONTROLS_LNK (IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS_LNK";
            documentTypeName_ = @"BRARELOR";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }

        public RALDEVIK_CONTROLS_LNK(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS_LNK";
            documentTypeName_ = @"BRARELOR";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        public RALDEVIK_CONTROLS_LNK (IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS_LNK";
            documentTypeName_ = @"BRARELOR";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // Sets the row data type and caption, then fetches the row template for non-template
            // rows that have a document.
            rowDataType_ = RowDataType.Collection;                  
			current_caption_ = SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC+0YLRh9GR0YLRiw==");
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("RALDEVIK_CONTROLS_LNK");			
            onload = true;
			summary_template_ =  "";
            // The GalbeTec constructor receives the target document type name, this row and an
            // empty Guid.
            object[] param1 = new object[] {@"PRIVONEX", this, Guid.Empty};
            this.ReportRef_ = new GalbeTec(F_N_ReportRef, param1);
            this.ReportRef_.CodeName = "DocumentReference";
            // AllowDBNull false makes the report reference a required value.
            this.ReportRef_.AllowDBNull = false;
            this.ReportRef_.Caption = SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
            this.ReportRef_.ParentRow = this;
            this.fieldAdd(F_N_ReportRef, this.ReportRef_);
             // When the row has a ParentTreeRowID field, it gets the parent tree row's ID, or
             // Guid.Empty when there is no tree parent.
             if (parent != null && !isTemplate_) { } if (this.FieldByName("ParentTreeRowID") != null) this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;

             // Subscription happens after all fields exist, so a subscriber sees the complete
             // field set.
             if (Document is IObjectSubscriber)
                 ((IObjectSubscriber)Document).SubScribe_Row(this);  
             onload = false;

		}                   

		  
		// Сохранение строки
        public override bool Save (bool recursive)
		{
			bool res = true;
			BeforeSave_ManualCode();
        	// Template rows are never persisted, yet both hooks still run and the method returns
        	// true.
        	if (!isTemplate_) {
            	res = base.Save (recursive);
			}
			AfterSave_ManualCode(recursive);
            return res;
		}
		// Сохранение строки
		public override bool Save()
		{
			bool res = true;
			BeforeSave_ManualCode();
			if (!isTemplate_) {
				res = base.Save();
			}
			// The parameterless overload always passes false to the after-save hook.
			AfterSave_ManualCode(false);
			return res;
		}

		/// <summary>
		/// Внимание! Данный метод только для использования в коде, да и то лишь в редких случаях!
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
            // This row type has no child collections, so every key, blank or not, yields null.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

			return null;
		}


         

		string IRow.Summary { get { return Summary; } }
		public override string Summary
		{
			get { 
				// Template rows use their type name as the summary.
				if (isTemplate_) return TypeName; 
          
				string result = string.Empty;

				// summary_template_ is set to an empty string in initRow, so this branch runs only
				// if something assigns a template later.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) { return result; }
				}
                    
				// A filled reference yields its display text plus a trailing space, for example
				// "Report 12 ".
				result = string.Empty + (((FieldBase)FIELD_ReportRef).IsEmpty ? string.Empty : ReportRef_Summary + " ");

				// опознавательные строки, без них не будет создана новая строка
				result = result + string.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					// With an empty reference, the summary falls back to the value of a Name field
					// when such a field is found and is not null.
					if (FieldKeys.Count > 0)
					{
					    IField name = this.FieldByName("Name");
					    if (name != null&&name.FieldValue!=null)
					    {
					        result = name.FieldValue.ToString();
					    }
					    else
					    {
					        if(ReportRef_Summary!=null)
					          if (ReportRef_Summary.Length < 512) result = ReportRef_Summary;
					        else result = ReportRef_Summary.Substring(0, 511);
					    }
				}
				}
				// The manual-code hook gets the last word; as written, it returns the text
				// unchanged.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		// создание заготовки под новую строку
		public override IRow Copy()
		{
			// Builds a non-template row with the same manager, document, parent and tree parent.
			// It flags the row as a copy before CopyTo fills it from this row.
			IRow rw = new RALDEVIK_CONTROLS_LNK (manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((RALDEVIK_CONTROLS_LNK)rw).isCopy_ = true;
			CopyTo(rw);
			return rw;
		}
		// Копирование строки
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}	
		// Загрузка полей из БД
        protected override void loadFieldsBack()
        {
            // Rebinds the typed field to the object held in fieldcollection before the base load
            // runs. After loading, FIELD_ReportRef and ReportRef point at the loaded field.
            ReportRef_ = ((GalbeTec)fieldcollection[F_N_ReportRef]);
            

            base.loadFieldsBack();
         

        }			
		// Загрузка коллекций из БД
		protected override void loadCollectionBack()
		{

			base.loadCollectionBack();
		}

        /// <summary>
        /// These rows carry no multilingual data and are not logged.
        /// </summary>
        public override bool IsHaveMultilanguageData { get { return false; } }
        public override bool IsLoggable { get { return false; } }
		// Копировать в строку значения полей из текущей строки.
		protected override void setCollectionInCopy (Row row_in)
		{
			base.setCollectionInCopy (row_in);
		}
		#region Interface INotifyParent Members

      

		#endregion

        #region Manual Code
		/// <summary>
		/// The manual-code hooks are empty, so constructors, Save and Summary behave exactly as the
		/// generated code does.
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
	public static class RALDEVIK_CONTROLS_LNK_Constants
	{
	    public const string RALDEVIK_CONTROLS_LNK_TypeName = "RALDEVIK_CONTROLS_LNK";
		
		public static string RALDEVIK_CONTROLS_LNK_Caption(System.Globalization.CultureInfo Culture)
		{
            return BELLERIA.BLL.Objects.BRARELOR.Resources.Document.ResourceManager.GetString("Caption", Culture);
		}
		
		public const string ReportRef = "ReportRef";
		/// <summary>
		/// The reference filters on the "_ID" column, like the enum fields of RALDEVIK_CONTROLS.
		/// </summary>
		public const string ReportRef_Filter = "ReportRef_ID";
		/// <summary>
		/// Starts from the system columns with the first flag true, unlike the RALDEVIK_CONTROLS
		/// lists. It adds a single ReportRef column whose DocumentTypeName limits it to PRIVONEX
		/// documents.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			var rm = BELLERIA.BLL.Objects.BRARELOR.Resources.RALDEVIK_CONTROLS_LNK.ResourceManager;
            column = new FDJournalParameterColumn(ReportRef, rm.GetString(ReportRef, culture),
                                                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
            column.CustomAttributeSet("DocumentTypeName", @"PRIVONEX");
            columns.Add(column);
            return columns;
        }
	}

}
