/*
 * Defines one marital-status row of a person document and a static helper holding its names and
 * default journal columns. Each constructor runs the before hook, stamps the row and document type
 * names, runs initRow and then the after hook. initRow builds five typed fields — a sequence
 * number, the MeritalStatusOficial string, a date, a memo note and a reference to another
 * STDPerson document — and adds them to the row's field collection. It then subscribes the row to
 * a subscribing document. Typed properties read and write through those field objects,
 * loadFieldsBack re-points them at the collection's entries, and Summary composes display text
 * mainly from the sequence and date.
 */
namespace BELLERIA.BLL.Objects.STDPerson {
	using System;
	using System.Collections.Generic;
	using BELLERIA.BLL;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Fields;
	using BELLERIA.Common;
	using BELLERIA.BLL.Document.Events;
	using System.Data;
	using System.Globalization;
	using Common;
	using FDJournalParameterColumn = Common.FDJournalParameterColumn;

	#region STDPersonPassportMeritalStatus*/

	public class STDPersonPassportMeritalStatus : Row, IRow, IRowEvents {

		/// <summary>
		/// Fetched in initRow only when a document exists and this row is not a template; otherwise
		/// it stays null.
		/// </summary>
		protected IRow rowtemplate;

		#region Name Constants
		/// <summary>
		/// These names key the field collection and, through the constants class, name the journal
		/// columns and their resource entries.
		/// </summary>
		public const string F_N_Sequence = "Sequence";
		public const string F_N_MeritalStatusOficial = "MeritalStatusOficial";
		public const string F_N_MaritalStatusDate = "MaritalStatusDate";
		public const string F_N_MaritalStatusNote = "MaritalStatusNote";
		public const string F_N_MaritalStatusOtherPerson = "MaritalStatusOtherPerson";
		#endregion

		#region Constructor
		/// <summary>
		/// Of the constructors shown, only this one marks the row new and assigns an ID. The ID is
		/// written with onload raised, the same flag initRow raises while it fills defaults.
		/// </summary>
		public STDPersonPassportMeritalStatus(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow) {
				BeforeConstructor_ManualCode();
			this.typeName_ = "STDPersonPassportMeritalStatus";
			this.documentTypeName_ = "STDPerson";
			this.isNew = true;
			initRow(parent, parentRow);

			onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;
		AfterConstructor_ManualCode();}

		public STDPersonPassportMeritalStatus(IRowCollection parent, IRow parentRow)
			: base( parent, parentRow) {
				BeforeConstructor_ManualCode();
			this.typeName_ = "STDPersonPassportMeritalStatus";
			this.documentTypeName_ = "STDPerson";

			initRow(parent, parentRow);
		AfterConstructor_ManualCode();}

		public STDPersonPassportMeritalStatus(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base( parent, parentRow, parentTreeRow) {
				BeforeConstructor_ManualCode();
			this.typeName_ = "STDPersonPassportMeritalStatus";
			this.documentTypeName_ = "STDPerson";

			initRow(parent, parentRow);
		AfterConstructor_ManualCode();}

		public STDPersonPassportMeritalStatus(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base( document, parent, parentRow, parentTreeRow, template) {
				BeforeConstructor_ManualCode();
			this.typeName_ = "STDPersonPassportMeritalStatus";
			this.documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
		AfterConstructor_ManualCode();}

		public STDPersonPassportMeritalStatus(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base( document, parent, parentRow, template) {
				BeforeConstructor_ManualCode();
			this.typeName_ = "STDPersonPassportMeritalStatus";
			this.documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
		AfterConstructor_ManualCode();}

		public STDPersonPassportMeritalStatus(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base( manager, document, parent, parentRow, parentTreeRow, template, typeName) {
				BeforeConstructor_ManualCode();
			this.typeName_ = "STDPersonPassportMeritalStatus";
			this.documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
		AfterConstructor_ManualCode();}

		public STDPersonPassportMeritalStatus(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base( manager, document, parent, parentRow, template, typeName) {
				BeforeConstructor_ManualCode();
			this.typeName_ = "STDPersonPassportMeritalStatus";
			this.documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);
		AfterConstructor_ManualCode();}

		/// <summary>
		/// Runs in every constructor after the base constructor, so all five fields exist before
		/// AfterConstructor_ManualCode.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow) {
			rowDataType_ = RowDataType.Row;
			current_caption_ = SystemUtils.StringFromBase64String("0KHQtdC80LXQudC90L7QtSDQv9C+0LvQvtC20LXQvdC40LU=");
			if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("STDPersonPassportMeritalStatus");
			// onload stays true until the end of initRow, covering field creation, the
			// ParentTreeRowID write and subscription.
			onload = true;

			
			summary_template_ = ""; 
			// Each field gets a default value array, a CodeName, an AllowDBNull flag, a caption
			// and this row as parent before fieldAdd registers it under its name constant.
			Sequence_ = new FieldInt(F_N_Sequence, new object[] { ((int)0)});
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = SystemUtils.StringFromBase64String("4oSW");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);
			MeritalStatusOficial_ = new FieldString(F_N_MeritalStatusOficial, new object[] { string.Empty});
			// This 256 limit matches the truncation in the MeritalStatusOficial setter.
			MeritalStatusOficial_.MaxLength = 256;
			MeritalStatusOficial_.CodeName = "String";
			MeritalStatusOficial_.AllowDBNull = false;
			MeritalStatusOficial_.Caption = SystemUtils.StringFromBase64String("0J7RgNCz0LDQvSA=");
			MeritalStatusOficial_.ParentRow = this;
			fieldAdd(F_N_MeritalStatusOficial, MeritalStatusOficial_);
			MaritalStatusDate_ = new FieldDate(F_N_MaritalStatusDate, new object[] { null });
			MaritalStatusDate_.CodeName = "Date";
			MaritalStatusDate_.AllowDBNull = false;
			MaritalStatusDate_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LA=");
			MaritalStatusDate_.ParentRow = this;
			fieldAdd(F_N_MaritalStatusDate, MaritalStatusDate_);
			MaritalStatusNote_ = new FieldMemo(F_N_MaritalStatusNote, new object[] { string.Empty});
			MaritalStatusNote_.CodeName = "Memo";
			MaritalStatusNote_.AllowDBNull = false;
			MaritalStatusNote_.Caption = SystemUtils.StringFromBase64String("0KDQtdGI0LXQvdC40LU=");
			MaritalStatusNote_.ParentRow = this;
			fieldAdd(F_N_MaritalStatusNote, MaritalStatusNote_);
			// Built from the document type name, this row and Guid.Empty; the only one of the five
			// fields that allows DB nulls.
			MaritalStatusOtherPerson_ = new GalbeTec(F_N_MaritalStatusOtherPerson, new object[] { "STDPerson", this, Guid.Empty});
			MaritalStatusOtherPerson_.CodeName = "DocumentReference";
			MaritalStatusOtherPerson_.AllowDBNull = true;
			MaritalStatusOtherPerson_.Caption = SystemUtils.StringFromBase64String("0J/QsNGA0YLQvdGR0YA=");
			MaritalStatusOtherPerson_.ParentRow = this;
			fieldAdd(F_N_MaritalStatusOtherPerson, MaritalStatusOtherPerson_);
			if (parent != null && !isTemplate_) {
			}
			// Written only when the base row defines such a field; without a tree parent it gets
			// Guid.Empty.
			if (this.FieldByName("ParentTreeRowID") != null) {
				this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID);
			}
			if (base.Document is BELLERIA.BLL.Document.IObjectSubscriber) {
				((BELLERIA.BLL.Document.IObjectSubscriber)base.Document).SubScribe_Row(this);
			}
			onload = false;
		}
		#endregion


		#region Field Properties
		private FieldInt Sequence_ = null;
		public FieldInt FIELD_Sequence {
			get { return this.Sequence_; }
		}

		public string Sequence_Summary {
			get { return FIELD_Sequence.ViewValue == null  ? string.Empty : FIELD_Sequence.ViewValue.ToString(); }
		}
		
		public int Sequence {
			get { return Sequence_.Value; }
			set {  Sequence_.Value = value; }
		}

		private FieldString MeritalStatusOficial_ = null;
		public FieldString FIELD_MeritalStatusOficial {
			get { return this.MeritalStatusOficial_; }
		}

		public string MeritalStatusOficial_Summary {
			get { return FIELD_MeritalStatusOficial.ViewValue == null  ? string.Empty : FIELD_MeritalStatusOficial.ViewValue.ToString(); }
		}
		
		public string MeritalStatusOficial {
			get {
				return MeritalStatusOficial_.Value; 
			}
			set {
				// Null, empty or whitespace values are stored as given. Longer text is cut, so a
				// 300-character string keeps its first 256.
				if (string.IsNullOrWhiteSpace(value)) {
					MeritalStatusOficial_.Value = value;
				}
				else {
					MeritalStatusOficial_.Value = value.Length > 256 ? value.Substring(0, 256) : value;
				}
			}
		}

		private FieldDate MaritalStatusDate_ = null;
		public FieldDate FIELD_MaritalStatusDate {
			get { return this.MaritalStatusDate_; }
		}

		public string MaritalStatusDate_Summary {
			get { return FIELD_MaritalStatusDate.ViewValue == null  ? string.Empty : FIELD_MaritalStatusDate.ViewValue.ToString(); }
		}
		
		public DateTime MaritalStatusDate {
			get {
				return ((FieldDateTime)MaritalStatusDate_).Value; 
			}
			// Drops the time of day, so a value carrying a time is stored as midnight of the same
			// date with DateTimeKind.Unspecified.
			set {
				((FieldDateTime)MaritalStatusDate_).Value = new DateTime(value.Year, value.Month, value.Day); 
			}
		}

		private FieldMemo MaritalStatusNote_ = null;
		public FieldMemo FIELD_MaritalStatusNote {
			get { return this.MaritalStatusNote_; }
		}

		public string MaritalStatusNote_Summary {
			get { return FIELD_MaritalStatusNote.ViewValue == null  ? string.Empty : FIELD_MaritalStatusNote.ViewValue.ToString(); }
		}
		
		public string MaritalStatusNote {
			get {
				// The memo field is read and written through a FieldString cast.
				var string_ = (FieldString)MaritalStatusNote_;
				return string_.Value; 
			}
			set {
				var string_ = (FieldString)MaritalStatusNote_;
				string_.Value = value; 
			}
		}

		private GalbeTec MaritalStatusOtherPerson_ = null;
		public GalbeTec FIELD_MaritalStatusOtherPerson {
			get { return this.MaritalStatusOtherPerson_; }
		}

		public string MaritalStatusOtherPerson_Summary {
			get { return FIELD_MaritalStatusOtherPerson.ViewValue == null  ? string.Empty : FIELD_MaritalStatusOtherPerson.ViewValue.ToString(); }
		}
		
		public IDocument MaritalStatusOtherPerson {
			get {
				return MaritalStatusOtherPerson_.Value; 
			}
			set {
				MaritalStatusOtherPerson_.Value = value; 
			}
		}

		#endregion

		#region Implementation of IDisposable&IRow
		/// <summary>
		/// A template row skips the base save and reports true, but both hooks still run. The
		/// recursive flag is what AfterSave_ManualCode receives.
		/// </summary>
		public override bool Save(bool recursive) {
			bool result = true;
			BeforeSave_ManualCode();
			if (! isTemplate_) {
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Same flow as Save(bool), with the after-hook always receiving false.
		/// </summary>
		public override bool Save() {
			bool result = true;
			BeforeSave_ManualCode();
			if (! isTemplate_) {
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}

		public override IRowCollection PieceByKey(string Key) {
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;

			return null;
		}

		string IRow.Summary {
			get {return Summary;}
		}
		
		/// <summary>
		/// A template row shows its type name. Otherwise a non-blank calculated summary from
		/// summary_template_ wins; initRow sets that template empty, so the fallback below applies
		/// unless it is changed later.
		/// </summary>
		public override string Summary {
			get {
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;

				if (!string.IsNullOrWhiteSpace(summary_template_)) {
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) {
						return result;
					}
				}
				// Joins the non-empty sequence and date texts, each followed by a space. For
				// example, sequence 3 with a date gives "3 " followed by the date text and a
				// trailing space.
				result = string.Empty + (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ") + (FIELD_MaritalStatusDate.IsEmpty ? string.Empty : MaritalStatusDate_Summary + " ") + string.Empty;
				if (string.IsNullOrWhiteSpace(result)) {
					// When that is blank and the row has fields, a field named Name supplies the
					// text if present. Otherwise the sequence text is used, capped so 512 or more
					// characters become the first 511.
					if (FieldKeys.Count > 0) {
						IField field_ = FieldByName("Name");
						if (field_ != null && field_.FieldValue != null) {
							result = field_.FieldValue.ToString();
						} else {
							if (Sequence_Summary != null) if (Sequence_Summary.Length < 512)  result = Sequence_Summary; else result = Sequence_Summary.Substring(0, 511);
						}
					}
				}

				// Call Manual procedures

				
				result = GetSummary_ManualCode(result);

				return result;
			}
		}

		public override IRow Copy() {
			// The copy shares manager, document, parent collection and parent rows, is built as a
			// non-template, and is flagged isCopy_ before CopyTo fills its values.
			IRow newRowDocBase = (IRow)new BELLERIA.BLL.Objects.STDPerson.STDPersonPassportMeritalStatus(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
			((STDPersonPassportMeritalStatus)newRowDocBase).isCopy_ = true;
			CopyTo(newRowDocBase);
			return newRowDocBase;
		}

		public override void CopyTo(IRow row) {
			base.CopyTo(row);
		}

		/// <summary>
		/// Re-points the five private references at the entries now in fieldcollection, so typed
		/// properties act on the field objects the collection holds. Each cast throws if an entry
		/// has another type.
		/// </summary>
		protected override void loadFieldsBack() {
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			MeritalStatusOficial_ = (FieldString)fieldcollection[F_N_MeritalStatusOficial];
			MaritalStatusDate_ = (FieldDate)fieldcollection[F_N_MaritalStatusDate];
			MaritalStatusNote_ = (FieldMemo)fieldcollection[F_N_MaritalStatusNote];
			MaritalStatusOtherPerson_ = (GalbeTec)fieldcollection[F_N_MaritalStatusOtherPerson];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		#region IsHaveMultilanguageData &&  IsLogable Property 

		/// <summary>
		/// This row type reports neither multilanguage data nor logging.
		/// </summary>
		public override bool IsHaveMultilanguageData {
			get {
				 return false;
			}
		}

		public override bool IsLoggable {
			get {
				 return false;
			}
	 	}
		#endregion

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}


		#endregion ++++++ Implementation of IDisposable&IRow
		#region ++++++ BaseImplementation Methods ++++
		
		#region BeforeConstructor_ManualCode
		protected void BeforeConstructor_ManualCode() {
		}
		#endregion
		#region AfterConstructor_ManualCode
		protected void AfterConstructor_ManualCode() {
		}
		#endregion

		#region GetSummary_ManualCode
		protected string GetSummary_ManualCode(string result) {
			return result;
		}
		#endregion
		#region BeforeSave_ManualCode
		protected void BeforeSave_ManualCode() {
		}
		#endregion
		#region AfterSave_ManualCode
		protected void AfterSave_ManualCode(bool result) {
		}
		#endregion

		#endregion
	}
	#endregion

	

	/// <summary>
	/// This is Helper class, keep from Magic strings
	/// </summary>
	public static class STDPersonPassportMeritalStatus_Constants {
		/// <summary>
		/// Mirror the row's name constants. Each _Filter name equals the field name except the
		/// reference filter, which appends "_ID".
		/// </summary>
		public const string STDPersonPassportMeritalStatus_TypeName = "STDPersonPassportMeritalStatus";
		public const string Sequence = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_Sequence;
		public const string Sequence_Filter = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_Sequence;
		public const string MeritalStatusOficial = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_MeritalStatusOficial;
		public const string MeritalStatusOficial_Filter = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_MeritalStatusOficial;
		public const string MaritalStatusDate = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_MaritalStatusDate;
		public const string MaritalStatusDate_Filter = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_MaritalStatusDate;
		public const string MaritalStatusNote = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_MaritalStatusNote;
		public const string MaritalStatusNote_Filter = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_MaritalStatusNote;
		public const string MaritalStatusOtherPerson = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_MaritalStatusOtherPerson;
		public const string MaritalStatusOtherPerson_Filter = Objects.STDPerson.STDPersonPassportMeritalStatus.F_N_MaritalStatusOtherPerson + "_ID";

				
		#region TypeCaption
		/// <summary>
		/// Reads the Caption entry from the document's resource manager for the given culture;
		/// ResourceManager returns null when no entry exists.
		/// </summary>
		public static string STDPersonPassportMeritalStatus_Caption(CultureInfo Culture) {
			System.Resources.ResourceManager rManager = BELLERIA.BLL.Objects.STDPerson.Resources.Document.ResourceManager;
			return rManager.GetString("Caption", Culture);
		}
		#endregion

		#region Default View Colunms
		/// <summary>
		/// Starts from RowViewHelper's system columns and appends one column per field in
		/// declaration order. Each is headed by the localized name from the DefView resources,
		/// keyed by the field-name constant.
		/// </summary>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> 
				GetDefaultViewColumns(System.Globalization.CultureInfo culture) {

			IFDJournalParameterColumn column = null;
			System.Collections.Generic.List<IFDJournalParameterColumn> list = 
				BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

			System.Resources.ResourceManager rm = Resources.STDPersonPassportMeritalStatus_DefView.ResourceManager;
			// Every column sorts as a string. The sequence column reports DbType.Int64, and a null
			// culture yields a null culture name through culture?.Name.
			column = new FDJournalParameterColumn(Sequence, rm.GetString(Sequence, culture)
							, ColumnSortType.AsString, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			list.Add(column);
			column = new FDJournalParameterColumn(MeritalStatusOficial, rm.GetString(MeritalStatusOficial, culture)
							, ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			list.Add(column);
			column = new FDJournalParameterColumn(MaritalStatusDate, rm.GetString(MaritalStatusDate, culture)
							, ColumnSortType.AsString, culture?.Name, false, true, DbType.DateTime, typeof(FieldDate));
			list.Add(column);
			column = new FDJournalParameterColumn(MaritalStatusNote, rm.GetString(MaritalStatusNote, culture)
							, ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemo));
			list.Add(column);
			column = new FDJournalParameterColumn(MaritalStatusOtherPerson, rm.GetString(MaritalStatusOtherPerson, culture)
							, ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
			// Tags the reference column with the document type it points to, matching the type
			// given to its field in initRow.
			column.CustomAttributeSet("DocumentTypeName", "STDPerson");
			list.Add(column);

			return list;
		}
		#endregion
	}
}
