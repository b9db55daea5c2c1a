/*
 * Defines a ROWCOLLEVENTS row for the OBJECTTYPE document with six fields: a reference to a target
 * row, an event picked from the BLLRowCollectionEvents enumerator, event code text, an assembly
 * name, a class name and class configuration text. Every constructor sets the type names and calls
 * initRow. initRow creates each field object, sets its caption, nullability and length, registers
 * it with fieldAdd and subscribes the row to its document. The typed properties read and write
 * those field objects, and loadFieldsBack rebinds them from the field collection by name.
 * ROWCOLLEVENTS_Constants supplies field and filter names and the default journal view columns.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Collections.Generic;
using Common = BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE.Resources;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Summary, Save, Copy and PieceByKey are overridden so template rows are handled apart from
	/// ordinary rows.
	/// </summary>
	public class ROWCOLLEVENTS : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Fetched from the document by type name in initRow; it stays null for template rows and
		/// for rows created without a document.
		/// </summary>
		protected IRow rowtemplate;
		#region Field info
		
        /// <summary>
        /// Keys under which initRow registers each field and loadFieldsBack finds it again; both
        /// sides use these constants, so they stay in step.
        /// </summary>
        public const string F_N_Target = "Target";
        public const string F_N_BllEvent = "BllEvent";
        public const string F_N_EventCode = "EventCode";
        public const string F_N_AssemblyName = "AssemblyName";
        public const string F_N_ClassName = "ClassName";
        public const string F_N_ClassConfig = "ClassConfig";

        public BELLERIA.BLL.Fields.FieldRow           FIELD_Target                   {get{return Target_;}}
        /// <summary>
        /// Each _Summary property returns the field's display value as text, or an empty string
        /// when ViewValue is null.
        /// </summary>
        public string                           Target_Summary                 {get{return Target_.ViewValue == null ? String.Empty : Target_.ViewValue.ToString();}}
        public IRow                             Target                         {get{return  Target_.Value;}set{Target_.Value = value;}}
        public BELLERIA.BLL.Fields.FieldEnum          FIELD_BllEvent                 {get{return BllEvent_;}}
        public string                           BllEvent_Summary               {get{return BllEvent_.ViewValue == null ? String.Empty : BllEvent_.ViewValue.ToString();}}
        /// <summary>
        /// The enum field stores an Int32, so the getter casts the stored number to
        /// enumBLLRowCollectionEvents and the setter casts back.
        /// </summary>
        public enumBLLRowCollectionEvents       BllEvent                       {get{return (enumBLLRowCollectionEvents)BllEvent_.Value;}set{BllEvent_.Value = (Int32)value;}}
        public BELLERIA.BLL.Fields.FieldMemo          FIELD_EventCode                {get{return EventCode_;}}
        public string                           EventCode_Summary              {get{return EventCode_.ViewValue == null ? String.Empty : EventCode_.ViewValue.ToString();}}
        public string                           EventCode                      {get{return  EventCode_.Value;}set{EventCode_.Value = value;}}
        public BELLERIA.BLL.Fields.FieldString        FIELD_AssemblyName             {get{return AssemblyName_;}}
        public string                           AssemblyName_Summary           {get{return AssemblyName_.ViewValue == null ? String.Empty : AssemblyName_.ViewValue.ToString();}}
        /// <summary>
        /// Null, empty or whitespace input is stored unchanged; other input is cut to its first 250
        /// characters, matching MaxLength set in initRow. Example: a 300-character name keeps
        /// characters 0 to 249.
        /// </summary>
        public string                           AssemblyName                   {
        	get{return  AssemblyName_.Value;}
        	set{
        		if (string.IsNullOrWhiteSpace(value))
        		{
        			AssemblyName_.Value = value;
        		}
        		else
        		{
        			AssemblyName_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
        		}
			}
		}
        public BELLERIA.BLL.Fields.FieldString        FIELD_ClassName                {get{return ClassName_;}}
        public string                           ClassName_Summary              {get{return ClassName_.ViewValue == null ? String.Empty : ClassName_.ViewValue.ToString();}}
        /// <summary>
        /// Same rule with a limit of 255 characters, matching ClassName_.MaxLength.
        /// </summary>
        public string                           ClassName                      {
        	get{return  ClassName_.Value;}
        	set{
        		if (string.IsNullOrWhiteSpace(value))
        		{
        			ClassName_.Value = value;
        		}
        		else
        		{
        			ClassName_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
        		}
			}
		}
        public BELLERIA.BLL.Fields.FieldMemo          FIELD_ClassConfig              {get{return ClassConfig_;}}
        public string                           ClassConfig_Summary            {get{return ClassConfig_.ViewValue == null ? String.Empty : ClassConfig_.ViewValue.ToString();}}
        public string                           ClassConfig                    {get{return  ClassConfig_.Value;}set{ClassConfig_.Value = value;}}
		
		#endregion
		#region Fields declaration
		
		/// <summary>
		/// Created in initRow and rebound in loadFieldsBack; the typed properties dereference them
		/// directly, so they throw if used before initRow has run.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldRow Target_ = null;
		private BELLERIA.BLL.Fields.FieldEnum BllEvent_ = null;
		private BELLERIA.BLL.Fields.FieldMemo EventCode_ = null;
		private BELLERIA.BLL.Fields.FieldString AssemblyName_ = null;
		private BELLERIA.BLL.Fields.FieldString ClassName_ = null;
		private BELLERIA.BLL.Fields.FieldMemo ClassConfig_ = null;
		#endregion
		#region Constructors

		/// <summary>
		/// Constructor for a new row with a known key: it marks the row new and, after field setup,
		/// writes the ID field with onload raised around the assignment, as initRow does around its
		/// own field setup.
		/// </summary>
		public ROWCOLLEVENTS(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			#region main
			#region BeforeConstructor_ManualCode
			BeforeConstructor_ManualCode();
			#endregion EndBeforeConstructor_ManualCode
			typeName_ = ROWCOLLEVENTS_Constants.ROWCOLLEVENTS_TypeName;
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;		
			#region AfterConstructor_ManualCode
			AfterConstructor_ManualCode();
			#endregion EndAfterConstructor_ManualCode
			#endregion		
		}

		/// <summary>
		/// This and the following constructors differ only in the base constructor they call; none
		/// of them marks the row new or assigns an ID.
		/// </summary>
		public ROWCOLLEVENTS(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			#region main
			#region BeforeConstructor_ManualCode
			BeforeConstructor_ManualCode();
			#endregion EndBeforeConstructor_ManualCode
			typeName_ = ROWCOLLEVENTS_Constants.ROWCOLLEVENTS_TypeName;
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			#region AfterConstructor_ManualCode
			AfterConstructor_ManualCode();
			#endregion EndAfterConstructor_ManualCode
			#endregion		
		}

		public ROWCOLLEVENTS(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			#region main
			#region BeforeConstructor_ManualCode
			BeforeConstructor_ManualCode();
			#endregion EndBeforeConstructor_ManualCode
			typeName_ = ROWCOLLEVENTS_Constants.ROWCOLLEVENTS_TypeName;
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			#region AfterConstructor_ManualCode
			AfterConstructor_ManualCode();
			#endregion EndAfterConstructor_ManualCode
			#endregion		
		}
		public ROWCOLLEVENTS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			#region main
			#region BeforeConstructor_ManualCode
			BeforeConstructor_ManualCode();
			#endregion EndBeforeConstructor_ManualCode
			typeName_ = ROWCOLLEVENTS_Constants.ROWCOLLEVENTS_TypeName;
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			#region AfterConstructor_ManualCode
			AfterConstructor_ManualCode();
			#endregion EndAfterConstructor_ManualCode
			#endregion		
		}
		public ROWCOLLEVENTS(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			#region main
			#region BeforeConstructor_ManualCode
			BeforeConstructor_ManualCode();
			#endregion EndBeforeConstructor_ManualCode
			typeName_ = ROWCOLLEVENTS_Constants.ROWCOLLEVENTS_TypeName;
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			#region AfterConstructor_ManualCode
			AfterConstructor_ManualCode();
			#endregion EndAfterConstructor_ManualCode
			#endregion		
		}
		/// <summary>
		/// Full overload, also used by Copy to build the duplicate with the same manager, document
		/// and parents.
		/// </summary>
		public ROWCOLLEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			#region main
			#region BeforeConstructor_ManualCode
			BeforeConstructor_ManualCode();
			#endregion EndBeforeConstructor_ManualCode
			typeName_ = ROWCOLLEVENTS_Constants.ROWCOLLEVENTS_TypeName;
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			#region AfterConstructor_ManualCode
			AfterConstructor_ManualCode();
			#endregion EndAfterConstructor_ManualCode
			#endregion		
		}
		public ROWCOLLEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			#region main
			#region BeforeConstructor_ManualCode
			BeforeConstructor_ManualCode();
			#endregion EndBeforeConstructor_ManualCode
			typeName_ = ROWCOLLEVENTS_Constants.ROWCOLLEVENTS_TypeName;
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			#region AfterConstructor_ManualCode
			AfterConstructor_ManualCode();
			#endregion EndAfterConstructor_ManualCode
			#endregion		
		}

		/// <summary>
		/// Sets the data type and caption, fetches the template for non-template rows that have a
		/// document, then builds the six fields in a fixed order. onload stays true for the whole
		/// setup and is cleared only at the end.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
            rowDataType_ = RowDataType.Collection;
            current_caption_ = SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0LrQvtC70LvQtdC60YbQuNC4");
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("ROWCOLLEVENTS");
			
			onload = true;
			summary_template_ = "";
			// The target must be a GENERATOR_TARGET row of a GENPACKAGE document, and AllowDBNull
			// is false for this field.
			Target_ = new  BELLERIA.BLL.Fields.FieldRow(F_N_Target, System.Guid.Empty, ((IRow)this).Manager, "GENERATOR_TARGET", "GENPACKAGE", this);
			Target_.CodeName = "RowReference";
			Target_.AllowDBNull = false;
			Target_.Caption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = (IRow)this;
			fieldAdd(F_N_Target, Target_);
			// Starts the reference with a fixed RowInfo value, so a new row already points at a
			// target.
			Target_.AssignValue(new RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{3v9RObxhsEmqKe86+8JBpw==}{QyMuTkVUINCc0J7QlNCV0JvQrCA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));
			BllEvent_ = new  BELLERIA.BLL.Fields.FieldEnum(F_N_BllEvent, -1);
			// The selectable values are loaded from the manager's BLLRowCollectionEvents
			// enumerator table only when a Manager exists; otherwise the field gets no DataTable.
			if (Manager != null) BllEvent_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("BLLRowCollectionEvents", false);
			BllEvent_.CodeName = "BLLRowCollectionEvents";
			BllEvent_.AllowDBNull = false;
			BllEvent_.Caption = SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
			BllEvent_.ParentRow = (IRow)this;
			fieldAdd(F_N_BllEvent, BllEvent_);
			// The memo and string fields start as empty strings and accept database nulls.
			EventCode_ = new  BELLERIA.BLL.Fields.FieldMemo(F_N_EventCode, string.Empty);
			EventCode_.CodeName = "Memo";
			EventCode_.AllowDBNull = true;
			EventCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
			EventCode_.ParentRow = (IRow)this;
			fieldAdd(F_N_EventCode, EventCode_);
			AssemblyName_ = new  BELLERIA.BLL.Fields.FieldString(F_N_AssemblyName, string.Empty);
			// MaxLength values of 250 and 255 are the same limits the AssemblyName and ClassName
			// setters enforce by truncation.
			AssemblyName_.MaxLength = 250;
			AssemblyName_.CodeName = "String";
			AssemblyName_.AllowDBNull = true;
			AssemblyName_.Caption = SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			AssemblyName_.ParentRow = (IRow)this;
			fieldAdd(F_N_AssemblyName, AssemblyName_);
			ClassName_ = new  BELLERIA.BLL.Fields.FieldString(F_N_ClassName, string.Empty);
			ClassName_.MaxLength = 255;
			ClassName_.CodeName = "String";
			ClassName_.AllowDBNull = true;
			ClassName_.Caption = SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			ClassName_.ParentRow = (IRow)this;
			fieldAdd(F_N_ClassName, ClassName_);
			ClassConfig_ = new  BELLERIA.BLL.Fields.FieldMemo(F_N_ClassConfig, string.Empty);
			ClassConfig_.CodeName = "Memo";
			ClassConfig_.AllowDBNull = true;
			ClassConfig_.Caption = SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			ClassConfig_.ParentRow = (IRow)this;
			fieldAdd(F_N_ClassConfig, ClassConfig_);
			#region InitRowStart_ManualCode
			#endregion EndInitRowStart_ManualCode
			if (parent != null && !isTemplate_) {
			}
			// ParentTreeRowID is filled only when the base row defines that field; a row without a
			// tree parent gets Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null) {
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
			}
			// The row subscribes itself to external events when the document implements
			// IObjectSubscriber.
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
			}
			#region InitRowEnd_ManualCode
			#endregion EndInitRowEnd_ManualCode
			onload = false;
		}
		#endregion
		#region Save
		/// <summary>
		/// The manual hooks run for template and ordinary rows alike, but only ordinary rows call
		/// base.Save; a template row reports true without saving.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;	
			#region BeforeSave_ManualCode
			BeforeSave_ManualCode();
			#endregion EndBeforeSave_ManualCode
			if (!isTemplate_)
			{
			    result = base.Save(recursive);
			}
			#region AfterSave_ManualCode
			AfterSave_ManualCode(recursive);
			#endregion EndAfterSave_ManualCode
			return result;
		}

		/// <summary>
		///Save()
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			#region BeforeSave_ManualCode
			BeforeSave_ManualCode();
			#endregion EndBeforeSave_ManualCode
			if (!isTemplate_)
			{
			    result = base.Save();
			}
			#region AfterSave_ManualCode
			// The parameterless Save passes false to the after-save hook, where the other overload
			// passes its recursive argument.
			AfterSave_ManualCode(false);
			#endregion EndAfterSave_ManualCode
			return result;
		}
		#endregion

		/// <summary>
		/// Returns null in every case: for template rows, for blank keys, and for any other key
		/// after the hook region.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			#region main
			if (isTemplate_) return null;			
			if (string.IsNullOrWhiteSpace(Key)) return null;
			string _Key_ = Key;

            #region PieceByKey_ManualCode
            #endregion EndPieceByKey_ManualCode
			return null;		
			#endregion
		}

        string IRow.Summary
        {
            get
            {
                return Summary;
            }
        }
		/// <summary>
		/// Resolution order: template rows return TypeName; a non-blank result from
		/// summary_template_ wins; otherwise Target and BllEvent summaries are joined; if that is
		/// blank, the Name field or a shortened Target summary is used. summary_template_ is set to
		/// empty in initRow, so the first branch is skipped unless it is changed later.
		/// </summary>
		public override string Summary
		{
			#region Summary
			
			get
			{
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Each non-empty field adds its text plus a space. Example: Target shown as "A"
				// and BllEvent as "B" give "A B "; with only Target set, "A ".
				result = (FIELD_Target.IsEmpty ? string.Empty : Target_Summary + " "); 
               result += (FIELD_BllEvent.IsEmpty ? string.Empty : BllEvent_Summary + " "); 
               result += (string.Empty);
				if (string.IsNullOrWhiteSpace(result))
				{
					// The fallback runs only when the row has at least one field key; the Name
					// field's value takes priority when that field exists and holds a value.
					if (FieldKeys.Count > 0)
					{
						IField fieldContainer = FieldByName("Name");
						if (fieldContainer != null && fieldContainer.FieldValue != null)
						{
							result = fieldContainer.FieldValue.ToString();
						}
						else
						{
							// если поле Name не сожержит никакой информации, то в качестве summary возвращается первое не пустое поле строки
							if(Target_Summary != null) if(Target_Summary.Length<512) result = Target_Summary; else result = Target_Summary.Substring(0,511);
						}
					}
				}
				// The hook sees the resolved text last and, as written, returns it unchanged.
				result = GetSummary_ManualCode(result);
				return result;
			}
			#endregion
		}

		/// <summary>
		/// The duplicate comes from the full constructor with the same manager, document, parents
		/// and type name, is flagged isCopy_, and CopyTo then fills it from this row.
		/// </summary>
		public override IRow Copy()
		{
			IRow copy = new ROWCOLLEVENTS(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, base.TypeName);
			((ROWCOLLEVENTS)copy).isCopy_ = true;
			((IRow)this).CopyTo(copy);
			return copy;
		}
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		
		/// <summary>
		/// Each private reference is looked up in fieldcollection by its constant name before the
		/// base runs; a stored field of another type makes the cast throw.
		/// </summary>
		protected override void loadFieldsBack()
		{
    		Target_=(FieldRow)fieldcollection[F_N_Target];
    		BllEvent_=(FieldEnum)fieldcollection[F_N_BllEvent];
    		EventCode_=(FieldMemo)fieldcollection[F_N_EventCode];
    		AssemblyName_=(FieldString)fieldcollection[F_N_AssemblyName];
    		ClassName_=(FieldString)fieldcollection[F_N_ClassName];
    		ClassConfig_=(FieldMemo)fieldcollection[F_N_ClassConfig];
			base.loadFieldsBack();
		}


		protected override void loadCollectionBack()
		{
			#region InitRowOther_ManualCode
			
			#endregion InitRowOther_ManualCode
			base.loadCollectionBack();
		}
		
		/// <summary>
		/// This row reports no multilanguage data and is not loggable.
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
		#region OverridesMembers

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

		#endregion
		
		#region <<ManualCode>>
		#region BeforeConstructor
		/// <summary>
		/// Empty hooks called from the constructors, Save and Summary; GetSummary_ManualCode passes
		/// its input through unchanged.
		/// </summary>
		protected void BeforeConstructor_ManualCode() {}
		#endregion EndBeforeConstructor
		#region AfterConstructor
		protected void AfterConstructor_ManualCode() {}
		#endregion EndAfterConstructor
		#region GetSummary
		protected string GetSummary_ManualCode(string result) {
			return result;
		}
		#endregion EndGetSummary
		#region BeforeSave
		protected void BeforeSave_ManualCode() {}
		#endregion EndBeforeSave
		#region <<AfterSave>>
		protected void AfterSave_ManualCode(bool result) {}
		#endregion EndAfterSave
		#endregion EndManualCode
	}
	#region TSchema
	/// <summary>
	/// The row-reference and enum fields filter on a column with an "_ID" suffix; the text fields
	/// filter on their own names.
	/// </summary>
	public static class ROWCOLLEVENTS_Constants {
        public const string ROWCOLLEVENTS_TypeName = "ROWCOLLEVENTS";
        public const string Target = "Target";
        public const string Target_Filter = "Target_ID";
        public const string BllEvent = "BllEvent";
        public const string BllEvent_Filter = "BllEvent_ID";
        public const string EventCode = "EventCode";
        public const string EventCode_Filter = "EventCode";
        public const string AssemblyName = "AssemblyName";
        public const string AssemblyName_Filter = "AssemblyName";
        public const string ClassName = "ClassName";
        public const string ClassName_Filter = "ClassName";
        public const string ClassConfig = "ClassConfig";
        public const string ClassConfig_Filter = "ClassConfig";

		public static string ROWCOLLEVENTS_Caption(System.Globalization.CultureInfo Culture)
		{
			// The caption is read under the key "Caption" from the Document resources for the
			// given culture.
			System.Resources.ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}
		
		
		
		/// <summary>
		/// Starts from the default system columns and appends one column per field in field order,
		/// with captions from ROWCOLLEVENTS_DefView looked up by field name. All columns sort as
		/// strings with DbType.String, and a null culture passes a null culture name. The reference
		/// column carries its document and row type names, and the enum column its enumerator name.
		/// </summary>
		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn pc = null;
			List<BELLERIA.BLL.IFDJournalParameterColumn> pcs = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			System.Resources.ResourceManager rm = ROWCOLLEVENTS_DefView.ResourceManager;
			pc = new BELLERIA.BLL.Common.FDJournalParameterColumn(Target, rm.GetString(Target, culture), BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			pc.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
			pc.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
			pcs.Add(pc);
			pc = new BELLERIA.BLL.Common.FDJournalParameterColumn(BllEvent, rm.GetString(BllEvent, culture), BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			pc.CustomAttributeSet("EnumName", "BLLRowCollectionEvents");
			pcs.Add(pc);
			pc = new BELLERIA.BLL.Common.FDJournalParameterColumn(EventCode, rm.GetString(EventCode, culture), BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			pcs.Add(pc);
			pc = new BELLERIA.BLL.Common.FDJournalParameterColumn(AssemblyName, rm.GetString(AssemblyName, culture), BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			pcs.Add(pc);
			pc = new BELLERIA.BLL.Common.FDJournalParameterColumn(ClassName, rm.GetString(ClassName, culture), BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			pcs.Add(pc);
			pc = new BELLERIA.BLL.Common.FDJournalParameterColumn(ClassConfig, rm.GetString(ClassConfig, culture), BELLERIA.BLL.ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			pcs.Add(pc);
			return pcs;
		}
	}

	#endregion
}
