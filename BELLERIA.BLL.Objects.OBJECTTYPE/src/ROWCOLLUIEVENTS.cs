/*
 * Defines the collection row ROWCOLLUIEVENTS with six fields: a Target row reference, a UIEvent
 * enum, EventCode and ClassConfig memos, and AssemblyName and ClassName strings. Every constructor
 * sets the type names and calls initRow, which creates each field, registers it under its F_N_
 * name, gives Target a preset reference and subscribes the row to the document. The typed
 * properties read and write those field objects, and Summary is built from the Target and UIEvent
 * display values. ROWCOLLUIEVENTS_Constants supplies the same field names, filter column names and
 * default view columns for journals.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using System.Text;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Класс строки коллекции ROWCOLLUIEVENTS
    /// </summary>
    public class ROWCOLLUIEVENTS: Row, IRow, IRowEvents
    {
        /// <summary>
        /// Set in initRow only when the row has a document and is not a template; otherwise it
        /// stays null.
        /// </summary>
        protected IRow rowtemplate;
		public const string F_N_Target = "Target";
		/// <summary>
		/// The private field references stay null until initRow creates them, and loadFieldsBack
		/// re-points them at the entries in fieldcollection.
		/// </summary>
		private FieldRow Target_ = null;
		public FieldRow FIELD_Target
		{
			get { return Target_; }
		}

		public string Target_Summary
		{
			// Each *_Summary property yields an empty string when the field has no view value, and
			// otherwise the value's ToString.
			get { return FIELD_Target.ViewValue == null ? string.Empty : FIELD_Target.ViewValue.ToString();}
		}

		public IRow Target
		{
			get { return Target_.Value; }
			set {   Target_.Value = value; }
		}
		public const string F_N_UIEvent = "UIEvent";
		private FieldEnum UIEvent_ = null;
		public FieldEnum FIELD_UIEvent
		{
			get { return UIEvent_; }
		}

		public string UIEvent_Summary
		{
			get { return FIELD_UIEvent.ViewValue == null ? string.Empty : FIELD_UIEvent.ViewValue.ToString();}
		}

		public enumGUIRowCollectionEvents UIEvent
		{
			// The field stores an int, which initRow defaults to -1. The getter casts whatever int
			// is stored, and the setter stores the enum's underlying int.
			get { return (enumGUIRowCollectionEvents)UIEvent_.Value; }
			set {   UIEvent_.Value = (int)value; }
		}
		public const string F_N_EventCode = "EventCode";
		private FieldMemo EventCode_ = null;
		public FieldMemo FIELD_EventCode
		{
			get { return EventCode_; }
		}

		public string EventCode_Summary
		{
			get { return FIELD_EventCode.ViewValue == null ? string.Empty : FIELD_EventCode.ViewValue.ToString();}
		}

		public string EventCode
		{
			get { return EventCode_.Value; }
			set {   EventCode_.Value = value; }
		}
		public const string F_N_AssemblyName = "AssemblyName";
		private FieldString AssemblyName_ = null;
		public FieldString FIELD_AssemblyName
		{
			get { return AssemblyName_; }
		}

		public string AssemblyName_Summary
		{
			get { return FIELD_AssemblyName.ViewValue == null ? string.Empty : FIELD_AssemblyName.ViewValue.ToString();}
		}

		public string AssemblyName
		{
			get { return AssemblyName_.Value; }
			set 
			{   
				// Null or whitespace values are stored unchanged. Anything else is cut to 250
				// characters, matching MaxLength in initRow; for example, a 300-character name
				// keeps its first 250.
				if(string.IsNullOrWhiteSpace(value))
				{
					AssemblyName_.Value = value;
				}
				else
				{
					AssemblyName_.Value = value.Length > 250 ? value.Substring(0,250) : value; 
				}
			}
		}
		public const string F_N_ClassName = "ClassName";
		private FieldString ClassName_ = null;
		public FieldString FIELD_ClassName
		{
			get { return ClassName_; }
		}

		public string ClassName_Summary
		{
			get { return FIELD_ClassName.ViewValue == null ? string.Empty : FIELD_ClassName.ViewValue.ToString();}
		}

		public string ClassName
		{
			get { return ClassName_.Value; }
			set 
			{   
				// Same rule as AssemblyName but with a 255-character cap, matching
				// ClassName_.MaxLength.
				if(string.IsNullOrWhiteSpace(value))
				{
					ClassName_.Value = value;
				}
				else
				{
					ClassName_.Value = value.Length > 255 ? value.Substring(0,255) : value; 
				}
			}
		}
		public const string F_N_ClassConfig = "ClassConfig";
		private FieldMemo ClassConfig_ = null;
		public FieldMemo FIELD_ClassConfig
		{
			get { return ClassConfig_; }
		}

		public string ClassConfig_Summary
		{
			get { return FIELD_ClassConfig.ViewValue == null ? string.Empty : FIELD_ClassConfig.ViewValue.ToString();}
		}

		public string ClassConfig
		{
			get { return ClassConfig_.Value; }
			set {   ClassConfig_.Value = value; }
		}

		/// <summary>
		/// Only this constructor marks the row new and stamps the given ID. The ID is written with
		/// onload raised again, because initRow has already reset it to false.
		/// </summary>
		public ROWCOLLUIEVENTS(IRowCollection parent, IRow parentRow, Guid IDnew) : 
			base(parent, parentRow)
        {
		    // The manual-code hooks run before and after the type names and fields are set up.
		    BeforeConstructor_ManualCode();
			typeName_ = "ROWCOLLUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		    AfterConstructor_ManualCode();
		}

		/// <summary>
		/// This constructor sets neither isNew nor an ID, so both keep whatever the base
		/// constructor established.
		/// </summary>
		public ROWCOLLUIEVENTS(IRowCollection parent, IRow parentRow) : 
			base(parent, parentRow)
        {
		    BeforeConstructor_ManualCode();
			typeName_ = "ROWCOLLUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}

		public ROWCOLLUIEVENTS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : 
			base(parent, parentRow,parentTreeRow)
        {
		    BeforeConstructor_ManualCode();
			typeName_ = "ROWCOLLUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}

		public ROWCOLLUIEVENTS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : 
			base(document, parent, parentRow, parentTreeRow, template)
        {
		    BeforeConstructor_ManualCode();
			typeName_ = "ROWCOLLUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}

		public ROWCOLLUIEVENTS(IDocument document, IRowCollection parent, IRow parentRow,bool template) : 
			base(document, parent, parentRow, template)
        {
		    BeforeConstructor_ManualCode();
			typeName_ = "ROWCOLLUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}

		public ROWCOLLUIEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : 
			base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
		    BeforeConstructor_ManualCode();
			typeName_ = "ROWCOLLUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}

		public ROWCOLLUIEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : 
			base(manager, document, parent, parentRow, template, typeName)
        {
		    BeforeConstructor_ManualCode();
			typeName_ = "ROWCOLLUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}

        /// <summary>
        /// Steps run in order: the data type, caption and template lookup first; then onload is
        /// raised while each field is created, configured and registered; then ParentTreeRowID is
        /// filled and the row subscribes to the document; onload is reset last.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0LrQvtC70LvQtdC60YbQuNC4");
			if(document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("ROWCOLLUIEVENTS");
            onload = true;
		    summary_template_ = "";
			// The two type strings match the DocumentTypeName and RowTypeName attributes that
			// GetDefaultViewColumns puts on the Target column.
			Target_ = new FieldRow(F_N_Target, new object[] { System.Guid.Empty, ((IRow)this).Manager, "GENERATOR_TARGET", "GENPACKAGE", this });
			Target_.CodeName = "RowReference";
			Target_.AllowDBNull = false;
			Target_.Caption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = this;
			fieldAdd(F_N_Target, Target_);
			// Gives every constructed row, templates and copies included, the preset reference
			// described by this encoded RowInfo string.
			Target_.AssignValue(new RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{HoN9RFkvVUewq1yxLM9LCg==}{QyMgVUkgQ29udHJvbCDQn9GA0LjQu9C+0LbQtdC90LjQtSA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));
			// Starts at -1. The lookup table is attached only when a Manager exists, so a row
			// without one has an enum field with no table.
			UIEvent_ = new FieldEnum(F_N_UIEvent, new object[] { (int)-1 });
			if(Manager != null)
				UIEvent_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("GUIRowCollectionEvents", false);
			UIEvent_.CodeName = "GUIRowCollectionEvents";
			UIEvent_.AllowDBNull = false;
			UIEvent_.Caption = SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
			UIEvent_.ParentRow = this;
			fieldAdd(F_N_UIEvent, UIEvent_);
			EventCode_ = new FieldMemo(F_N_EventCode, new object[] { string.Empty });
			EventCode_.CodeName = "Memo";
			EventCode_.AllowDBNull = true;
			EventCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
			EventCode_.ParentRow = this;
			fieldAdd(F_N_EventCode, EventCode_);
			AssemblyName_ = new FieldString(F_N_AssemblyName, new object[] { string.Empty });
			// MaxLength mirrors the truncation done in the AssemblyName setter; ClassName uses 255
			// the same way.
			AssemblyName_.MaxLength = 250;
			AssemblyName_.CodeName = "String";
			AssemblyName_.AllowDBNull = true;
			AssemblyName_.Caption = SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			AssemblyName_.ParentRow = this;
			fieldAdd(F_N_AssemblyName, AssemblyName_);
			ClassName_ = new FieldString(F_N_ClassName, new object[] { string.Empty });
			ClassName_.MaxLength = 255;
			ClassName_.CodeName = "String";
			ClassName_.AllowDBNull = true;
			ClassName_.Caption = SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			ClassName_.ParentRow = this;
			fieldAdd(F_N_ClassName, ClassName_);
			ClassConfig_ = new FieldMemo(F_N_ClassConfig, new object[] { string.Empty });
			ClassConfig_.CodeName = "Memo";
			ClassConfig_.AllowDBNull = true;
			ClassConfig_.Caption = SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			ClassConfig_.ParentRow = this;
			fieldAdd(F_N_ClassConfig, ClassConfig_);
			// Filled only if the base row defines the field, with Guid.Empty when there is no
			// parent tree row.
			if(FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID ;
			}

            // Subscription happens on every construction, including templates and rows built by
            // Copy.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }


			onload = false;
		}

		/// <summary>
		/// Template rows never reach base.Save and report true. Both hooks still run, and the
		/// parameterless overload passes false to AfterSave_ManualCode.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_)
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}

		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_)
			{
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}

		/// <summary>
		/// Returns null for every key, since this row exposes no child collections.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_)
				return null;
			if(String.IsNullOrWhiteSpace(Key))
				return null;
			return null;
		}
		#region IRow methods
		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}
		#endregion
		/// <summary>
		/// Order of precedence: a template returns TypeName; then summary_template_ if set (initRow
		/// leaves it empty); then the Target and UIEvent summaries, each followed by a space, e.g.
		/// "A" and "Click" give "A Click ". If that is blank and fields exist, the Name field is
		/// used, else Target_Summary capped at 511 characters.
		/// </summary>
		public override string  Summary
		{
			get
            {
        		if(isTemplate_)
					return base.TypeName;
				string result = string.Empty;
				if(!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if(!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				result = string.Empty + (FIELD_Target.IsEmpty ? string.Empty : Target_Summary + @" ") + (FIELD_UIEvent.IsEmpty ? string.Empty : UIEvent_Summary + @" ") + (string.Empty);
				if(string.IsNullOrWhiteSpace(result))
				{
					if(FieldKeys.Count > 0)
					{
						IField fd = FieldByName("Name");
						if(fd != null && fd.FieldValue != null)
						{
							result = fd.FieldValue.ToString();
						}
						else
						{
							if(Target_Summary != null)
								if(Target_Summary.Length < 512)
									result = Target_Summary;
								else
									result = Target_Summary.Substring(0,511);
						}
					}
				}

				return GetSummary_ManualCode(result);
           	}
		}

		/// <summary>
		/// The copy is built through the full constructor as a non-template row sharing this row's
		/// manager, document, parent and tree parent. isCopy_ is set before CopyTo runs.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new ROWCOLLUIEVENTS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((ROWCOLLUIEVENTS)result).isCopy_ = true;
	 		CopyTo(result);
			return result;
		}

		public override void CopyTo(IRow row)
		{
			 base.CopyTo(row);
		}

		/// <summary>
		/// Re-binds each private reference by field name. A cast throws if the stored field has a
		/// different type, so the names and types here must match initRow.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Target_ = (FieldRow)fieldcollection[F_N_Target];
			UIEvent_ = (FieldEnum)fieldcollection[F_N_UIEvent];
			EventCode_ = (FieldMemo)fieldcollection[F_N_EventCode];
			AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
			ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
			ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// The row declares no multilanguage data and no logging.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
		    get { return false; }
		}

		public override bool IsLoggable
		{
		    get { return false; }
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}


		
		#region Функции для ручной доработки внешнего вида класса ROWCOLLUIEVENTS

		/// <summary>
		/// Customization hooks called at fixed points in the constructors, Save and Summary; they
		/// are empty here.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		protected void AfterConstructor_ManualCode()
		{
		}
		protected void BeforeSave_ManualCode()
		{
		}
		/// <summary>
		/// The parameter receives the recursive flag from Save(bool), and false from Save().
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
		/// <summary>
		/// Функция для ручной доделки результата создания Summary строки
		/// </summary>
		/// <param name="result">Сформированная строка-Summary</param>
		/// <returns>Модифицированная строка</returns>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		#endregion


    }

    public static class ROWCOLLUIEVENTS_Constants
    {
        public const string ROWCOLLUIEVENTS_TypeName = "ROWCOLLUIEVENTS";
        public const string Target = "Target";
        /// <summary>
        /// Target and UIEvent filter on "_ID" columns, while the other fields filter on their own
        /// names.
        /// </summary>
        public const string Target_Filter = "Target_ID";
        public const string UIEvent = "UIEvent";
        public const string UIEvent_Filter = "UIEvent_ID";
        public const string EventCode = "EventCode";
        public const string EventCode_Filter = "EventCode";
        public const string AssemblyName = "AssemblyName";
        public const string AssemblyName_Filter = "AssemblyName";
        public const string ClassName = "ClassName";
        public const string ClassName_Filter = "ClassName";
        public const string ClassConfig = "ClassConfig";
        public const string ClassConfig_Filter = "ClassConfig";

        /// <summary>
        /// Reads "Caption" from the document resources. A null culture makes ResourceManager fall
        /// back to the current UI culture.
        /// </summary>
        public static string ROWCOLLUIEVENTS_Caption(System.Globalization.CultureInfo Culture)
        {
            var rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }

        /// <summary>
        /// Starts from the default system columns, then appends one column per field in field
        /// order; each is sorted as a string with DbType String. Target is tagged with the same
        /// document and row type as its FieldRow, and UIEvent with the enum name used as its
        /// CodeName.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            var columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            var rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.ROWCOLLUIEVENTS_DefView.ResourceManager;
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Target", rm.GetString("Target", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
			column.CustomAttributeSet(@"DocumentTypeName", @"GENPACKAGE");
			column.CustomAttributeSet(@"RowTypeName", @"GENERATOR_TARGET");
			columns.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("UIEvent", rm.GetString("UIEvent", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet(@"EnumName", @"GUIRowCollectionEvents");
			columns.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("EventCode", rm.GetString("EventCode", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemo));
			columns.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("AssemblyName", rm.GetString("AssemblyName", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ClassName", rm.GetString("ClassName", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ClassConfig", rm.GetString("ClassConfig", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false,true,System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemo));
			columns.Add(column);
            return columns;
        }
    }
}
