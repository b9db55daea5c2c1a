/*
 * Defines the WP2_FDApplication row of an FDWorkPlace document, plus static helpers for its type
 * name, caption and view columns. Every constructor sets the row's type names and calls initRow.
 * initRow adds an integer Sequence, an FDApplication reference with a lookup filter handler, and a
 * Boolean enum ShowInWP, then subscribes the row to an IObjectSubscriber document. The constructor
 * that takes an ID is the one WP2_FDApplicationCollection.NewRow uses, and that collection assigns
 * Sequence from a numerator. Summary builds display text from a template, from the field
 * summaries, or from fallbacks. WP2_FDApplication_Constants supplies the journal columns of two
 * views and the names used for filtering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
	public class WP2_FDApplication : Row, IRow, IRowEvents
	{
		
		/// <summary>
		/// Set in initRow only for non-template rows that have a document, from the document's
		/// template row for "WP2_FDApplication".
		/// </summary>
		protected IRow rowtemplate;


        
        #region Поля

        
        /// <summary>
        /// The typed backing fields stay null until initRow creates them; loadFieldsBack later
        /// rebinds them to the entries of fieldcollection.
        /// </summary>
        FieldInt Sequence_ = null;
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence
        { 
            get
            {
                return Sequence_;
            }
        }
        
        GalbeTec FDApplicationRef_ = null;
        public BELLERIA.BLL.Fields.GalbeTec FIELD_FDApplicationRef
        { 
            get
            {
                return FDApplicationRef_;
            }
        }
        
        FieldEnum ShowInWP_ = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_ShowInWP
        { 
            get
            {
                return ShowInWP_;
            }
        }

        #endregion
        #region Статические вспомогательные
        
        public const string F_N_Sequence = "Sequence";
        
        public const string F_N_FDApplicationRef = "FDApplicationRef";
        
        public const string F_N_ShowInWP = "ShowInWP";
        #endregion
        #region Дополнительные вспомогательные
        
        
        
        
        
        #endregion
        #region Свойства - значения
        
        public int Sequence
        {
            get
            {
                return Sequence_.Value;
            }
            set
            {
                Sequence_.Value = value;
            }
        }
        /// <summary>
        /// Each _Summary property returns an empty string when the field's ViewValue is null, and
        /// its ToString text otherwise.
        /// </summary>
        public string Sequence_Summary
        {
            get
            {
                return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
            }
        }
        
        public IDocument FDApplicationRef
        {
            get
            {
                return FDApplicationRef_.Value;
            }
            set
            {
                FDApplicationRef_.Value = value;
            }
        }
        public string FDApplicationRef_Summary
        {
            get
            {
                return FIELD_FDApplicationRef.ViewValue == null ? string.Empty : FIELD_FDApplicationRef.ViewValue.ToString();
            }
        }
        
        /// <summary>
        /// The enum is kept in the FieldEnum as its Int32 value and cast back to enumBoolean on
        /// read.
        /// </summary>
        public enumBoolean ShowInWP
        {
            get
            {
                return (enumBoolean)ShowInWP_.Value;
            }
            set
            {
                ShowInWP_.Value = (Int32)value;
            }
        }
        public string ShowInWP_Summary
        {
            get
            {
                return FIELD_ShowInWP.ViewValue == null ? string.Empty : FIELD_ShowInWP.ViewValue.ToString();
            }
        }
        #endregion
		#region Конструкторы
		/// <summary>
		/// Used for brand-new rows: it sets isNew and writes IDnew into the ID field with onload
		/// raised, then lowers onload again.
		/// </summary>
		public WP2_FDApplication(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
            typeName_ = "WP2_FDApplication";
            documentTypeName_ = "FDWorkPlace";			
			isNew = true;
            initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;//возможен только для таблиц с первичным ключом uniqueidentifier
			onload = false;
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Unlike the ID constructor, this one and the ones below leave isNew and the ID field to
		/// the base class.
		/// </summary>
		public WP2_FDApplication(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_FDApplication";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public WP2_FDApplication(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_FDApplication";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public WP2_FDApplication(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_FDApplication";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public WP2_FDApplication(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_FDApplication";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Copy uses this overload to pass its manager, document and parents through to the base
		/// constructor.
		/// </summary>
		public WP2_FDApplication(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, 
			IRow parentTreeRow, bool template, string typeName) : 
				base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_FDApplication";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public WP2_FDApplication(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, 
			bool template, string typeName) : 
				base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_FDApplication";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Builds the row's own fields. onload stays true from field setup until the end, and each
		/// field gets ParentRow set to this row before fieldAdd registers it under its F_N_ name.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGLINC/0YDQuNC70L7QttC10L3QuNC5");
            if ((document_ != null) && (!isTemplate_)) rowtemplate = base.Document.GetRowTemplate("WP2_FDApplication");
            // The inherited ParentRowID field is dropped from this row type.
            fieldRemove("ParentRowID");
			onload = true;
			summary_template_ = "";
            
			
			// Sequence starts at 0; the collection replaces it with a numerator value outside
			// loading.
			Sequence_ = new FieldInt(F_N_Sequence, new object[1]{0});			
			Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = false;
            Sequence_.Caption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, (FieldBase)Sequence_);
			 
			// Arguments are the referenced document type "FDApplication", this row, and Guid.Empty
			// as the starting value.
			FDApplicationRef_ = new GalbeTec(F_N_FDApplicationRef, new object[3]{"FDApplication", this, Guid.Empty});			
			FDApplicationRef_.CodeName = "DocumentReference";
            FDApplicationRef_.AllowDBNull = false;
            FDApplicationRef_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
            FDApplicationRef_.ParentRow = this;
            fieldAdd(F_N_FDApplicationRef, (FieldBase)FDApplicationRef_);
			// Attaching the handler ties the reference's lookup list to
			// FDApplicationRef_OnFieldFilter below.
			FDApplicationRef_.OnFieldFilter += new BELLERIA.BLL.Document.Events.FieldFilterEvent(FDApplicationRef_OnFieldFilter);
			ShowInWP_ = new FieldEnum(F_N_ShowInWP, new object[1]{-1});			
			// The Boolean lookup table is loaded only when a Manager exists; the CodeName
			// assignment follows on the same line.
			if (Manager != null) ShowInWP_.DataTable= ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);			ShowInWP_.CodeName = "Boolean";
            ShowInWP_.AllowDBNull = false;
            ShowInWP_.Caption = SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQsNGC0Ywg0LIg0LzQtdC90Y4=");
            ShowInWP_.ParentRow = this;
            fieldAdd(F_N_ShowInWP, (FieldBase)ShowInWP_);
			// The starting value -1 is assigned again after the field is registered.
			ShowInWP_.AssignValue(-1);
			
			// Skipped when the base row has no ParentTreeRowID field; otherwise gets the tree
			// parent's ID, or Guid.Empty when there is no tree parent.
			IField fieldParentTreeRowID = FieldByName("ParentTreeRowID");
            if (fieldParentTreeRowID != null)
            {
            	fieldParentTreeRowID.FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            
			// Subscribes each row to the document, as the collection does for itself.
			if (base.Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)base.Document).SubScribe_Row(this);
            }
			
			onload = false;
			
			
		}
		
		#endregion
		#region Events_Remote_
		
		#region FieldFilter
        /// <summary>
        /// Adds an AND group under the group with the fixed key. It holds a DocumentID not_equal
        /// filter whose value list comes from the FDApplicationRef column of WP2_FDApplication rows
        /// whose DocumentID equals this row's DocumentID.
        /// </summary>
        private void FDApplicationRef_OnFieldFilter(object sender, FieldFilterArgs e)
        {
        	{
				IFDFilterGroup frPersonFDApplication = e.GetGroup("3452f124ccc64f16bd1e7629e1bb9d7c", FDFilterGroup_operand.AND, true);
				IFDFilterGroup frPersonFDApplication_FilterGroup0 = null;
				frPersonFDApplication_FilterGroup0 = frPersonFDApplication.AddFilterGroup(FDFilterGroup_operand.AND, 1, "", "f0cd131b82034075806f2b4e30bfc9ff");
				frPersonFDApplication_FilterGroup0.AddFilter("DocumentID", FDFilter_operand.not_equal, null).AddFilterValuesList("WP2_FDApplication", F_N_FDApplicationRef, "DocumentID", FDFilter_operand.equal, DocumentID);
        	}
        }
        #endregion
		
		#endregion
		#region Версия
		







		#endregion
		#region Методы
		

		
		/// <summary>
		/// Template rows skip the base save but still run both hooks, and report true.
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
		/// Same flow as Save(bool); the AfterSave hook always receives false here.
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
		/// Returns null for every key; template rows and blank keys exit before the rest.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key))  return null;
		    string paramKey = Key;
			return null;
		}
		

        string BELLERIA.BLL.Document.IRow.Summary
        {
            get { return this.Summary; }
        }
        
        /// <summary>
        /// Templates return the type name. A non-blank summary_template_ is tried next through
        /// CalculatedSummary; initRow sets it to "", so by default this step is skipped.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_) return base.TypeName;

                string rowsummary = string.Empty;
                if ((!String.IsNullOrWhiteSpace(summary_template_)))
                {

                    rowsummary = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(rowsummary))
                    {
                        return rowsummary;
                    }

                }

                // Each non-empty field adds its summary and a trailing space. Example: if only
                // Sequence is non-empty and shows 3, the result is "3 ".
                rowsummary = string.Empty
                	+ (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ")
	                + (FIELD_FDApplicationRef.IsEmpty ? string.Empty : FDApplicationRef_Summary + " ")
	                + (FIELD_ShowInWP.IsEmpty ? string.Empty : ShowInWP_Summary + " ")
	                + ""
                	;
                // When every field is empty, a non-null "Name" field value is used if the row has
                // one. Otherwise Sequence_Summary is used, cut to its first 511 characters when it
                // is 512 or longer; a 600-character text keeps 511.
                if (String.IsNullOrWhiteSpace(rowsummary))
                {

                    if (FieldKeys.Count > 0)
                    {
                        IField field = FieldByName("Name");

                        if ((field != null) && (field.FieldValue != null))
                        {
                            rowsummary = field.FieldValue.ToString();
                        }
                        else
                        {



                            if (Sequence_Summary != null)
                                if (Sequence_Summary.Length < 512)
                                    rowsummary = Sequence_Summary;
                                else
                                    rowsummary = Sequence_Summary.Substring(0, 511);



                        }

                    }



                }

                // The hook is the last step and currently returns its input unchanged.
                rowsummary = GetSummary_ManualCode(rowsummary);
                return rowsummary;
            }
        }

        
        /// <summary>
        /// Builds the copy through the manager constructor with template false and the current
        /// TypeName, marks it as a copy, and then copies the values through CopyTo.
        /// </summary>
        public override IRow Copy()
        {
            IRow result = new WP2_FDApplication(manager_, document_, parent_, ParentRow, ParentTreeRow, false, base.TypeName);
            ((WP2_FDApplication)result).isCopy_ = true;
            CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row)
        {
        	
            base.CopyTo(row);
        }

        /// <summary>
        /// Rebinds the typed backing fields by name to the objects now held in fieldcollection,
        /// before the base logic runs.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
            FDApplicationRef_ = (GalbeTec)fieldcollection[F_N_FDApplicationRef];
            ShowInWP_ = (FieldEnum)fieldcollection[F_N_ShowInWP];
            
            base.loadFieldsBack();
        }
       	
       	protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        
        /// <summary>
        /// Rows of this type report no multilanguage data and are excluded from logging.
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
        
        protected override void setCollectionInCopy(Row row_in)
        {

            base.setCollectionInCopy(row_in);
        }
        
        
        
        #region Методы - ManualCode
        /// <summary>
        /// The ManualCode hooks are empty or pass-through, and the constructors, Save and Summary
        /// call them at fixed points.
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
		#endregion
		
		#region Регистры

        #endregion
		
	}


	/// <summary>
	/// Static names, captions and column lists for WP2_FDApplication, used without a row instance.
	/// </summary>
	public static class WP2_FDApplication_Constants
	{
	   /// <summary>
        /// Тип строки
        /// </summary>



        public const string WP2_FDApplication_TypeName = "WP2_FDApplication";


        public static string WP2_FDApplication_Caption(System.Globalization.CultureInfo Culture)
        {
            // Reads "Caption" for the given culture from the Document resource set.
            global::System.Resources.ResourceManager temp =
                global::BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
            return temp.GetString("Caption", Culture);
        }




        /// <summary>
        /// Получить список свойств реквизитов документа
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {

            IFDJournalParameterColumn jcolumn = null;
            // Starts from the system columns and appends Sequence (Int64, sorted descending),
            // FDApplicationRef (String, tagged DocumentTypeName FDApplication) and ShowInWP
            // (String, tagged EnumName Boolean). Headers come from WP2_FDApplication_DefView
            // resources, and a null culture gives a null culture name.
            List<IFDJournalParameterColumn> Parameters = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);


            global::System.Resources.ResourceManager rs =
                 global::BELLERIA.BLL.Objects.FDWorkPlace.Resources.WP2_FDApplication_DefView.ResourceManager;
                 
             // "Sequence"
			jcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                "Sequence", 
                rs.GetString("Sequence", culture), 
                ColumnSortType.Desc, 
                culture == null ? null : culture.Name, 
                false, 
                true, 
                DbType.Int64,
                typeof(FieldInt)
                );
			
            Parameters.Add(jcolumn);
			
            // "FDApplicationRef"
			jcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                "FDApplicationRef", 
                rs.GetString("FDApplicationRef", culture), 
                ColumnSortType.None, 
                culture == null ? null : culture.Name, 
                false, 
                true, 
                DbType.String,
                typeof(GalbeTec)
                );				
			jcolumn.CustomAttributeSet("DocumentTypeName", "FDApplication");
			
            Parameters.Add(jcolumn);
			
            // "ShowInWP"
			jcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                "ShowInWP", 
                rs.GetString("ShowInWP", culture), 
                ColumnSortType.None, 
                culture == null ? null : culture.Name, 
                false, 
                true, 
                DbType.String,
                typeof(FieldEnum)
                );				
			jcolumn.CustomAttributeSet("EnumName", "Boolean");
			
            Parameters.Add(jcolumn);
			

            return Parameters;
        }
        
        public static List<IFDJournalParameterColumn> GetViewColumns_viewWP2_FDApplication(System.Globalization.CultureInfo culture)
        {

            IFDJournalParameterColumn jcolumn = null;
            // Builds the same three columns with the same types, sorting and tags, but takes the
            // headers from the viewWP2_FDApplication resources.
            List<IFDJournalParameterColumn> Parameters = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);


            global::System.Resources.ResourceManager rs =
                 global::BELLERIA.BLL.Objects.FDWorkPlace.Resources.viewWP2_FDApplication.ResourceManager;
			jcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                "Sequence", 
                rs.GetString("Sequence", culture), 
                ColumnSortType.Desc, 
                culture == null ? null : culture.Name, 
                false, 
                true, 
                DbType.Int64,
                typeof(FieldInt)
                );
			
            Parameters.Add(jcolumn);

			jcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                "FDApplicationRef", 
                rs.GetString("FDApplicationRef", culture), 
                ColumnSortType.None, 
                culture == null ? null : culture.Name, 
                false, 
                true, 
                DbType.String,
                typeof(GalbeTec)
                );				
			jcolumn.CustomAttributeSet("DocumentTypeName", "FDApplication");
			
            Parameters.Add(jcolumn);

			jcolumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(
                "ShowInWP", 
                rs.GetString("ShowInWP", culture), 
                ColumnSortType.None, 
                culture == null ? null : culture.Name, 
                false, 
                true, 
                DbType.String,
                typeof(FieldEnum)
                );				
			jcolumn.CustomAttributeSet("EnumName", "Boolean");
			
            Parameters.Add(jcolumn);

            return Parameters;
        }

        // Property Filters Begin
        public const string Sequence = "Sequence";
        /// <summary>
        /// Sequence is filtered under its own name, while the reference and the enum are filtered
        /// under their _ID names.
        /// </summary>
        public const string Sequence_Filter = "Sequence";
        
        public const string FDApplicationRef = "FDApplicationRef";
        public const string FDApplicationRef_Filter = "FDApplicationRef_ID";
        public const string ShowInWP = "ShowInWP";
        public const string ShowInWP_Filter = "ShowInWP_ID";
        #region Значения перечислений

        #endregion

        #region Статические вспомогательные

        #endregion

        #region Дополнительные вспомогательные


        #endregion
        #region Общие типы значений
        #endregion
	}
}
