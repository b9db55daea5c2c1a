#pragma warning disable 1591
namespace BELLERIA.BLL.Objects.RALDEVIK {

	/// <summary>
	/// Класс-контейнер для строк коллекции RALDEVIK_INFO
	/// </summary>
	public class RALDEVIK_INFOCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection {

		#region IRowCollection Members


		public RALDEVIK_INFO NewRow() {

			if (isTemplate_) return null;

			return NewRow(System.Guid.NewGuid());
		}
		public RALDEVIK_INFO NewRow(System.Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if ((document.DocumentStateMode != BELLERIA.BLL.DocumentStateModeResult.loading)&&(base.Document.ReadOnly)) {
				return null;
			}
			bool raiseEvents = true;
			if (document.DocumentStateMode==BELLERIA.BLL.DocumentStateModeResult.loading) {
				raiseEvents = false;
			}
			RALDEVIK_INFO row = new RALDEVIK_INFO(this, base.ParentRow, rowID);
			if (raiseEvents) {
				BELLERIA.BLL.Document.Events.RowCancelArgs e = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
				base.Rise_OnBeforeNewRow(this, e);
				if (e.Cancel) {
					base.Rise_OnInformation(this,new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason,BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.info));
					row.Dispose();
					row = null;
					return null;
				}
			}
			row.IsNew = true;
			Add(row);
			if (raiseEvents) {
				base.Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
				((BELLERIA.BLL.Document.IRow)row).Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
			}
			return row;
		}

		#endregion

		public RALDEVIK_INFOCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		public RALDEVIK_INFOCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public RALDEVIK_INFOCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public RALDEVIK_INFOCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow,parentTreeRow)
		{
			initRowCollection();
		}

		public RALDEVIK_INFOCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		public RALDEVIK_INFOCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public RALDEVIK_INFOCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public RALDEVIK_INFOCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		private void initRowCollection()
		{
			registerRowCollection();
		}

		private bool registered = false;
		private void registerRowCollection() {
			if (registered) return;
			if (document is BELLERIA.BLL.Document.IObjectSubscriber) {
				((BELLERIA.BLL.Document.IObjectSubscriber)(object)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}
		public override int Version
		{
			get { return 1;}
		}

		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjQutC+LdGN0LrQvtC90L7QvNC40YfQtdGB0LrQuNC5INC+0YLRh9GR0YI=");
		}

		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{

			if (virtual_) return false;
			if ((document == null) || document.ReadOnly) return false;

			if (row.IsNew) {}

			return base.Remove(row);
		}
		#region collection
		public new RALDEVIK_INFO this[System.Guid id]
		{
			get {
				if (isTemplate_) return null;
				return (RALDEVIK_INFO)base[id];
			}
		}

		public new RALDEVIK_INFO this[System.Guid id, bool unfiltered]
		{
			get {
				if (isTemplate_) return null;
				return (RALDEVIK_INFO)base[id, unfiltered];
			}
		}

		public new RALDEVIK_INFO this[int index]
		{
			get {
				if (isTemplate_) return null;
				return (RALDEVIK_INFO)base[index];
			}
		}

		public new RALDEVIK_INFO this[int index, bool unfiltered]
		{
			get {
				if (isTemplate_) return null;
				return (RALDEVIK_INFO)base[index, unfiltered];
			}
		}

		public new RALDEVIK_INFO this[string key]
		{
			get {
				if (isTemplate_) return null;
				return (RALDEVIK_INFO)base[key];
			}
		}

		public override bool AllowMultiRows
		{
			get { return false;}
		}
		public override bool AllowChildRows
		{
			get { return false; }
		}

		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			if (row.IsNew) {}

			return true;
		}

		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get { 
				var row = new RALDEVIK_INFO(this, base.ParentRow, base.ParentTreeRow);
		    
				return row;
			}
		}

		#endregion
		
		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow() {
			return NewRow();
		}

		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID) {
			return NewRow(rowID);
		}

		public System.Linq.IQueryable<RALDEVIK_INFO> RowsQueryable {
			get {
				var rows = System.Linq.Enumerable.Cast<RALDEVIK_INFO>(base.Rows);
				return rows == null ? null : System.Linq.Queryable.AsQueryable(rows);
			}
		}
	}

	/// <summary>
	///  RALDEVIK_INFO class
	/// </summary>
	public static class RALDEVIK_INFO_Constants
	{
		/// <summary>
		/// RALDEVIK_INFO field constant
		/// </summary>
		public const string RALDEVIK_INFO_TypeName = "RALDEVIK_INFO";


		#region TABLE RALDEVIK_INFO FIELDS constants

		/// <summary>
		///  CreatedDT field constant
		/// </summary>
		public const string CreatedDT = "CreatedDT";

		/// <summary>
		///  CreatedDT field filter constant
		/// </summary>
		public const string CreatedDT_Filter = "CreatedDT";

		/// <summary>
		///  CreatedBy field constant
		/// </summary>
		public const string CreatedBy = "CreatedBy";

		/// <summary>
		///  CreatedBy field filter constant
		/// </summary>
		public const string CreatedBy_Filter = "CreatedBy_ID";

		/// <summary>
		///  QUAVEVIA_Ref field constant
		/// </summary>
		public const string QUAVEVIA_Ref = "QUAVEVIA_Ref";

		/// <summary>
		///  QUAVEVIA_Ref field filter constant
		/// </summary>
		public const string QUAVEVIA_Ref_Filter = "QUAVEVIA_Ref_ID";

		/// <summary>
		///  PrivoNexRef field constant
		/// </summary>
		public const string PrivoNexRef = "PrivoNexRef";

		/// <summary>
		///  PrivoNexRef field filter constant
		/// </summary>
		public const string PrivoNexRef_Filter = "PrivoNexRef_ID";

		/// <summary>
		///  FinishedDT field constant
		/// </summary>
		public const string FinishedDT = "FinishedDT";

		/// <summary>
		///  FinishedDT field filter constant
		/// </summary>
		public const string FinishedDT_Filter = "FinishedDT";

		/// <summary>
		///  Year field constant
		/// </summary>
		public const string Year = "Year";

		/// <summary>
		///  Year field filter constant
		/// </summary>
		public const string Year_Filter = "Year";

		/// <summary>
		///  Quarter field constant
		/// </summary>
		public const string Quarter = "Quarter";

		/// <summary>
		///  Quarter field filter constant
		/// </summary>
		public const string Quarter_Filter = "Quarter_ID";

		/// <summary>
		///  Month field constant
		/// </summary>
		public const string Month = "Month";

		/// <summary>
		///  Month field filter constant
		/// </summary>
		public const string Month_Filter = "Month_ID";

		/// <summary>
		///  DateOn field constant
		/// </summary>
		public const string DateOn = "DateOn";

		/// <summary>
		///  DateOn field filter constant
		/// </summary>
		public const string DateOn_Filter = "DateOn";

		/// <summary>
		///  IsYearSummary field constant
		/// </summary>
		public const string IsYearSummary = "IsYearSummary";

		/// <summary>
		///  IsYearSummary field filter constant
		/// </summary>
		public const string IsYearSummary_Filter = "IsYearSummary_ID";

		/// <summary>
		///  IsDelegated field constant
		/// </summary>
		public const string IsDelegated = "IsDelegated";

		/// <summary>
		///  IsDelegated field filter constant
		/// </summary>
		public const string IsDelegated_Filter = "IsDelegated_ID";

		/// <summary>
		///  DelegateApproverDRAROLIO field constant
		/// </summary>
		public const string DelegateApproverDRAROLIO = "DelegateApproverDRAROLIO";

		/// <summary>
		///  DelegateApproverDRAROLIO field filter constant
		/// </summary>
		public const string DelegateApproverDRAROLIO_Filter = "DelegateApproverDRAROLIO_ID";

		/// <summary>
		///  IsSummary field constant
		/// </summary>
		public const string IsSummary = "IsSummary";

		/// <summary>
		///  IsSummary field filter constant
		/// </summary>
		public const string IsSummary_Filter = "IsSummary_ID";

		/// <summary>
		///  ReportTypeRef field constant
		/// </summary>
		public const string ReportTypeRef = "ReportTypeRef";

		/// <summary>
		///  ReportTypeRef field filter constant
		/// </summary>
		public const string ReportTypeRef_Filter = "ReportTypeRef_ID";

		/// <summary>
		///  IsCalculated field constant
		/// </summary>
		public const string IsCalculated = "IsCalculated";

		/// <summary>
		///  IsCalculated field filter constant
		/// </summary>
		public const string IsCalculated_Filter = "IsCalculated_ID";

		/// <summary>
		///  ApproverRef field constant
		/// </summary>
		public const string ApproverRef = "ApproverRef";

		/// <summary>
		///  ApproverRef field filter constant
		/// </summary>
		public const string ApproverRef_Filter = "ApproverRef_ID";

		/// <summary>
		///  IsSigned field constant
		/// </summary>
		public const string IsSigned = "IsSigned";

		/// <summary>
		///  IsSigned field filter constant
		/// </summary>
		public const string IsSigned_Filter = "IsSigned_ID";

		/// <summary>
		///  ReportType field constant
		/// </summary>
		public const string ReportType = "ReportType";

		/// <summary>
		///  ReportType field filter constant
		/// </summary>
		public const string ReportType_Filter = "ReportType_ID";

		/// <summary>
		///  TagComment field constant
		/// </summary>
		public const string TagComment = "TagComment";

		/// <summary>
		///  TagComment field filter constant
		/// </summary>
		public const string TagComment_Filter = "TagComment";

		/// <summary>
		///  ActiveRules field constant
		/// </summary>
		public const string ActiveRules = "ActiveRules";

		/// <summary>
		///  ActiveRules field filter constant
		/// </summary>
		public const string ActiveRules_Filter = "ActiveRules_ID";

		/// <summary>
		///  Code field constant
		/// </summary>
		public const string Code = "Code";

		/// <summary>
		///  Code field filter constant
		/// </summary>
		public const string Code_Filter = "Code";

		/// <summary>
		///  IsAllowSubReports field constant
		/// </summary>
		public const string IsAllowSubReports = "IsAllowSubReports";

		/// <summary>
		///  IsAllowSubReports field filter constant
		/// </summary>
		public const string IsAllowSubReports_Filter = "IsAllowSubReports_ID";

		/// <summary>
		///  IsSubSummary field constant
		/// </summary>
		public const string IsSubSummary = "IsSubSummary";

		/// <summary>
		///  IsSubSummary field filter constant
		/// </summary>
		public const string IsSubSummary_Filter = "IsSubSummary_ID";

		/// <summary>
		///  WeekNumber field constant
		/// </summary>
		public const string WeekNumber = "WeekNumber";

		/// <summary>
		///  WeekNumber field filter constant
		/// </summary>
		public const string WeekNumber_Filter = "WeekNumber";

		#endregion

		public static string RALDEVIK_INFO_Caption(System.Globalization.CultureInfo Culture)
		{
		  System.Resources.ResourceManager rm = global::BELLERIA.BLL.Objects.RALDEVIK.Resources.Document.ResourceManager;
		  return rm.GetString("Caption", Culture);
		}

		public static System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn colObj = null;

			System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> colobjs = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_INFO.ResourceManager;




			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.CreatedDT, rm.GetString("CreatedDT", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsDate), culture?.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.CreatedBy, rm.GetString("CreatedBy", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			   colObj.CustomAttributeSet("DocumentTypeName", "STDAccount");colObj.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.QUAVEVIA_Ref, rm.GetString("QUAVEVIA_Ref", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			   colObj.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.PrivoNexRef, rm.GetString("PrivoNexRef", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			   colObj.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.FinishedDT, rm.GetString("FinishedDT", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsDate), culture?.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.Year, rm.GetString("Year", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsNumeric), culture?.Name, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInterval));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.Quarter, rm.GetString("Quarter", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Quarter");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.Month, rm.GetString("Month", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Months");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.DateOn, rm.GetString("DateOn", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsDate), culture?.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsYearSummary, rm.GetString("IsYearSummary", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsDelegated, rm.GetString("IsDelegated", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.DelegateApproverDRAROLIO, rm.GetString("DelegateApproverDRAROLIO", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			   colObj.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsSummary, rm.GetString("IsSummary", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.ReportTypeRef, rm.GetString("ReportTypeRef", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			   colObj.CustomAttributeSet("DocumentTypeName", "SELTARA");colObj.CustomAttributeSet("RowTypeName", "SELTARA");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsCalculated, rm.GetString("IsCalculated", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.ApproverRef, rm.GetString("ApproverRef", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			   colObj.CustomAttributeSet("DocumentTypeName", "STDAccount");colObj.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsSigned, rm.GetString("IsSigned", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.ReportType, rm.GetString("ReportType", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "RaldeVikInterval");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.TagComment, rm.GetString("TagComment", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.ActiveRules, rm.GetString("ActiveRules", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			   colObj.CustomAttributeSet("DocumentTypeName", "BRARELOR");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.Code, rm.GetString("Code", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsAllowSubReports, rm.GetString("IsAllowSubReports", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsSubSummary, rm.GetString("IsSubSummary", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.WeekNumber, rm.GetString("WeekNumber", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsNumeric), culture?.Name, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
			   
			   
			   colobjs.Add(colObj);
			

			return colobjs;

		}

		public static System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> GetViewColumns_viewRALDEVIK_INFO(System.Globalization.CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn colObj = null;

			System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> colobjs = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.RALDEVIK.Resources.viewRALDEVIK_INFO.ResourceManager;


			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.Quarter, rm.GetString("Quarter", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Quarter");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.FinishedDT, rm.GetString("FinishedDT", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsDate), culture?.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.Year, rm.GetString("Year", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsNumeric), culture?.Name, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInterval));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.ApproverRef, rm.GetString("ApproverRef", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			   colObj.CustomAttributeSet("DocumentTypeName", "STDAccount");colObj.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsSummary, rm.GetString("IsSummary", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.CreatedDT, rm.GetString("CreatedDT", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsDate), culture?.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.PrivoNexRef, rm.GetString("PrivoNexRef", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			   colObj.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.Month, rm.GetString("Month", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Months");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.CreatedBy, rm.GetString("CreatedBy", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			   colObj.CustomAttributeSet("DocumentTypeName", "STDAccount");colObj.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.QUAVEVIA_Ref, rm.GetString("QUAVEVIA_Ref", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			   colObj.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.DelegateApproverDRAROLIO, rm.GetString("DelegateApproverDRAROLIO", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
			   colObj.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsDelegated, rm.GetString("IsDelegated", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.DateOn, rm.GetString("DateOn", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsDate), culture?.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsSigned, rm.GetString("IsSigned", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.ReportType, rm.GetString("ReportType", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "RaldeVikInterval");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.ReportTypeRef, rm.GetString("ReportTypeRef", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			   colObj.CustomAttributeSet("DocumentTypeName", "SELTARA");colObj.CustomAttributeSet("RowTypeName", "SELTARA");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsYearSummary, rm.GetString("IsYearSummary", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.TagComment, rm.GetString("TagComment", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsSubSummary, rm.GetString("IsSubSummary", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.WeekNumber, rm.GetString("WeekNumber", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsNumeric), culture?.Name, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
			   
			   
			   colobjs.Add(colObj);
		 
			   colObj = new BELLERIA.BLL.Common.FDJournalParameterColumn(global::BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO_Constants.IsCalculated, rm.GetString("IsCalculated", culture), (BELLERIA.BLL.ColumnSortType)(BELLERIA.BLL.ColumnSortType.AsString), culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			   colObj.CustomAttributeSet("EnumName", "Boolean");
			   
			   colobjs.Add(colObj);
			

			return colobjs;

		}
	}
}
#pragma warning restore 1591
