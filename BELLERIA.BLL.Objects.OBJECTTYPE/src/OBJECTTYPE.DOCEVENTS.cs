/*
 * Defines a record for one document event: six fields holding a reference to a target row, an
 * event enum value, event code text, an assembly name, a class name and class configuration text.
 * Every constructor runs the same steps in order: the before-constructor hook, setting the type
 * and document type names, initRow (which builds and registers the fields), then the
 * after-constructor hook. Save runs its hooks for every row but calls the base save only for
 * non-template rows. Summary chooses between template-computed text, a Name field and the target's
 * display text. The static constants class supplies field keys, filter names, a resource caption
 * and the default journal columns.
 */
using System;
using System.Data.Common;
using System.Data;
using BELLERIA.BLL;
using BELLERIA.Constants;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.OBJECTTYPE;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Typed wrapper over the base Row: each property reads or writes the field object that initRow
	/// creates and fieldAdd registers. These typed references are usable only after initRow or
	/// loadFieldsBack has assigned them.
	/// </summary>
	public class DOCEVENTS : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Hides the base member. It is set in initRow only when the row belongs to a document and
		/// is not itself a template.
		/// </summary>
		new protected IRow rowtemplate = null;

		public const string F_N_Target = "Target";
		public const string F_N_BllEvent = "BllEvent";
		public const string F_N_EventCode = "EventCode";
		public const string F_N_AssemblyName = "AssemblyName";
		public const string F_N_ClassName = "ClassName";
		public const string F_N_ClassConfig = "ClassConfig";

		public BELLERIA.BLL.Fields.FieldRow FIELD_Target { get { return Target_; } }

		/// <summary>
		/// This and the other _Summary properties return an empty string when the field's ViewValue
		/// is null, so callers never receive null.
		/// </summary>
		public string Target_Summary
		{
			get
			{
				return FIELD_Target.ViewValue == null ? string.Empty : FIELD_Target.ViewValue.ToString();
			}
		}

		public IRow Target
		{
			get { return Target_.Value; }
			set { Target_.Value = value; }
		}

		public BELLERIA.BLL.Fields.FieldEnum FIELD_BllEvent { get { return BllEvent_; } }

		public string BllEvent_Summary
		{
			get
			{
				return FIELD_BllEvent.ViewValue == null ? string.Empty : FIELD_BllEvent.ViewValue.ToString();
			}
		}

		public enumBLLDocumentEvents BllEvent
		{
			// The field stores an int and the property casts it to and from the enum. initRow
			// creates the field with -1 as its default value.
			get { return (enumBLLDocumentEvents)BllEvent_.Value; }
			set { BllEvent_.Value = (int)value; }
		}

		public BELLERIA.BLL.Fields.FieldMemo FIELD_EventCode { get { return EventCode_; } }

		public string EventCode_Summary
		{
			get
			{
				return FIELD_EventCode.ViewValue == null ? string.Empty : FIELD_EventCode.ViewValue.ToString();
			}
		}

		public string EventCode
		{
			// EventCode and ClassConfig are FieldMemo fields read and written through a
			// FieldString cast, so they are handled as plain string fields.
			get { return ((BELLERIA.BLL.Fields.FieldString)EventCode_).Value; }
			set { ((BELLERIA.BLL.Fields.FieldString)EventCode_).Value = value; }
		}

		public BELLERIA.BLL.Fields.FieldString FIELD_AssemblyName { get { return AssemblyName_; } }

		public string AssemblyName_Summary
		{
			get
			{
				return FIELD_AssemblyName.ViewValue == null ? string.Empty : FIELD_AssemblyName.ViewValue.ToString();
			}
		}

		public string AssemblyName
		{
			get { return AssemblyName_.Value; }
			set
			{
				// Null or whitespace values are stored unchanged, and longer text is cut to the
				// MaxLength of 250 set in initRow; for example, a 300-character name keeps its
				// first 250 characters.
				if (string.IsNullOrWhiteSpace(value))
					AssemblyName_.Value = value;
				else
					AssemblyName_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
			}
		}

		public BELLERIA.BLL.Fields.FieldString FIELD_ClassName { get { return ClassName_; } }

		public string ClassName_Summary
		{
			get
			{
				return FIELD_ClassName.ViewValue == null ? string.Empty : FIELD_ClassName.ViewValue.ToString();
			}
		}

		public string ClassName
		{
			get { return ClassName_.Value; }
			set
			{
				// Uses the same rule as AssemblyName but with the 255 limit that initRow sets; a
				// 300-character class name keeps its first 255 characters.
				if (string.IsNullOrWhiteSpace(value))
					ClassName_.Value = value;
				else
					ClassName_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
			}
		}

		public BELLERIA.BLL.Fields.FieldMemo FIELD_ClassConfig { get { return ClassConfig_; } }

		public string ClassConfig_Summary
		{
			get
			{
				return FIELD_ClassConfig.ViewValue == null ? string.Empty : FIELD_ClassConfig.ViewValue.ToString();
			}
		}

		public string ClassConfig
		{
			get { return ((BELLERIA.BLL.Fields.FieldString)ClassConfig_).Value; }
			set { ((BELLERIA.BLL.Fields.FieldString)ClassConfig_).Value = value; }
		}

		/// <summary>
		/// These stay null until initRow creates the fields, and loadFieldsBack rebinds them from
		/// the field collection.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldRow Target_ = null;
		private BELLERIA.BLL.Fields.FieldEnum BllEvent_ = null;
		private BELLERIA.BLL.Fields.FieldMemo EventCode_ = null;
		private BELLERIA.BLL.Fields.FieldString AssemblyName_ = null;
		private BELLERIA.BLL.Fields.FieldString ClassName_ = null;
		private BELLERIA.BLL.Fields.FieldMemo ClassConfig_ = null;

		/// <summary>
		/// Builds a brand-new row with a caller-supplied ID; the collection's NewRow uses this
		/// constructor. isNew is set before initRow, and the ID is written while onload is raised,
		/// the same flag initRow raises around field setup.
		/// </summary>
		public  DOCEVENTS(IRowCollection parent, IRow parentRow, Guid IDnew):base(parent,parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "DOCEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;

			initRow(parent,parentRow);

			onload=true;
			this.FieldByName("ID").FieldValue=IDnew;
			onload=false;

			AfterConstructor_ManualCode();

			return;
		}

		public  DOCEVENTS(IRowCollection parent, IRow parentRow):base(parent,parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "DOCEVENTS";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent,parentRow);

			AfterConstructor_ManualCode();

			return;
		}

		/// <summary>
		/// The collection's getTemplateRow builds its row through this overload.
		/// </summary>
		public  DOCEVENTS(IRowCollection parent, IRow parentRow, IRow parentTreeRow):base(parent,parentRow,parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "DOCEVENTS";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent,parentRow);

			AfterConstructor_ManualCode();

			return;
		}

		public  DOCEVENTS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow,bool template):base(document,parent,parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "DOCEVENTS";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent,parentRow);

			AfterConstructor_ManualCode();

			return;
		}

		public  DOCEVENTS(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			:base(document,parent,parentRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "DOCEVENTS";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent,parentRow);

			AfterConstructor_ManualCode();
			return;
		}

		/// <summary>
		/// Copy builds its new row through this overload, passing template as false.
		/// </summary>
		public  DOCEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName):base(manager,document,parent,parentRow,parentTreeRow,template,typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "DOCEVENTS";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent,parentRow);

			AfterConstructor_ManualCode();
			return;
		}

		public  DOCEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager,document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = "DOCEVENTS";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent,parentRow);
			
			AfterConstructor_ManualCode();
			return;
		}

		/// <summary>
		/// Sets the row kind and caption, looks up the document's row template, and removes the
		/// ParentRowID field. It then builds each field the same way: a defaults array, the field
		/// constructor, code name, nullability, caption and owner, and finally fieldAdd under its
		/// constant key.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow){
			rowDataType_ = RowDataType.Row;
			current_caption_ =SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0LTQvtC60YPQvNC10L3RgtCw");

			if(this.document_!=null && !this.isTemplate_)
				rowtemplate=document_.GetRowTemplate("DOCEVENTS");

			this.fieldRemove("ParentRowID");

			onload=true;

		        summary_template_ ="";
					// The constructor arguments are an empty ID, the manager, the referenced row
					// type, its document type and the owning row. The same row and document type
					// names are tagged on this column in GetDefaultViewColumns.
					object[] Target_c = new object[] { 
					System.Guid.Empty, 
					this.Manager,
					"GENERATOR_TARGET", 
					"GENPACKAGE",
					this};
				Target_ =new BELLERIA.BLL.Fields.FieldRow(
					BELLERIA.BLL.Objects.OBJECTTYPE.DOCEVENTS_Constants.Target,
					Target_c);
				Target_.CodeName="RowReference";
				Target_.AllowDBNull=false;
				Target_.Caption=SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
				Target_.ParentRow=this;
				fieldAdd(DOCEVENTS_Constants.Target,Target_); 

				// Gives the non-nullable reference a starting value taken from the given RowInfo
				// string.
				Target_.AssignValue(new BELLERIA.BLL.RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{3v9RObxhsEmqKe86+8JBpw==}{QyMuTkVUINCc0J7QlNCV0JvQrCA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));

				object[] BllEvent_c = new object[] { 
					-1 };
				this.BllEvent_ = new BELLERIA.BLL.Fields.FieldEnum(
					BELLERIA.BLL.Objects.OBJECTTYPE.DOCEVENTS_Constants.BllEvent,
					BllEvent_c);
				// The enum's lookup table is loaded only when a manager exists; without one the
				// field gets no DataTable.
				if(this.Manager!=null)
					this.BllEvent_.DataTable = this.Manager.EnumeratorToDataTable("BLLDocumentEvents", false);
				this.BllEvent_.CodeName="BLLDocumentEvents";
				this.BllEvent_.AllowDBNull=false;
				this.BllEvent_.Caption=SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
				this.BllEvent_.ParentRow=this;
				fieldAdd(DOCEVENTS_Constants.BllEvent,BllEvent_); 

				object[] EventCode_c = new object[] { 
					string.Empty};
				this.EventCode_ = new BELLERIA.BLL.Fields.FieldMemo(
					BELLERIA.BLL.Objects.OBJECTTYPE.DOCEVENTS_Constants.EventCode,
					EventCode_c);
				this.EventCode_.CodeName="Memo";
				this.EventCode_.AllowDBNull=true;
				this.EventCode_.Caption=SystemUtils.StringFromBase64String("0JrQvtC0");
				this.EventCode_.ParentRow=this;
				fieldAdd(DOCEVENTS_Constants.EventCode,EventCode_); 

				object[] AssemblyName_c = new object[] { 
					string.Empty};
				this.AssemblyName_ = new BELLERIA.BLL.Fields.FieldString(
					BELLERIA.BLL.Objects.OBJECTTYPE.DOCEVENTS_Constants.AssemblyName,
					AssemblyName_c);
				this.AssemblyName_.MaxLength =250;
				this.AssemblyName_.CodeName="String";
				this.AssemblyName_.AllowDBNull=true;
				this.AssemblyName_.Caption=SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
				this.AssemblyName_.ParentRow=this;
				fieldAdd(DOCEVENTS_Constants.AssemblyName,AssemblyName_); 

				object[] ClassName_c = new object[] { 
					string.Empty};
				this.ClassName_ = new BELLERIA.BLL.Fields.FieldString(
					BELLERIA.BLL.Objects.OBJECTTYPE.DOCEVENTS_Constants.ClassName,
					ClassName_c);
				this.ClassName_.MaxLength =255;
				this.ClassName_.CodeName="String";
				this.ClassName_.AllowDBNull=true;
				this.ClassName_.Caption=SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
				this.ClassName_.ParentRow=this;
				fieldAdd(DOCEVENTS_Constants.ClassName,ClassName_); 

				object[] ClassConfig_c = new object[] { 
					string.Empty};
				this.ClassConfig_ = new BELLERIA.BLL.Fields.FieldMemo(
					BELLERIA.BLL.Objects.OBJECTTYPE.DOCEVENTS_Constants.ClassConfig,
					ClassConfig_c);
				this.ClassConfig_.CodeName="Memo";
				this.ClassConfig_.AllowDBNull=true;
				this.ClassConfig_.Caption=SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
				this.ClassConfig_.ParentRow=this;
				fieldAdd(DOCEVENTS_Constants.ClassConfig,ClassConfig_); 

				// Only applies when the base row defines ParentTreeRowID; the field gets
				// Guid.Empty when there is no tree parent.
				if (FieldByName("ParentTreeRowID") != null)
                        		FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);

				// Documents that implement IObjectSubscriber are told about each new row. The
				// collection registers itself the same way.
				if(document_ is IObjectSubscriber)
				{
					((IObjectSubscriber)document_).SubScribe_Row(this);						
				}

			onload=false;
			return;
		}

		/// <summary>
		/// The hooks run for templates too. A template row skips the base save and returns true.
		/// </summary>
		public override bool Save(bool recursive)
		{    
			bool result = true;

			BeforeSave_ManualCode();

            if (!this.isTemplate_)
            {
                result = base.Save(recursive);
            }

			AfterSave_ManualCode(recursive);
            return result;
        }

        /// <summary>
        /// Behaves like Save(bool), except that the after-save hook always receives false.
        /// </summary>
        public override bool Save()
        {
            bool result = true;

			BeforeSave_ManualCode();

            if (!this.isTemplate_)
            {
                    result = base.Save();
            }

			AfterSave_ManualCode(false);

            return result;
        }

		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_)
				return null;

			if(string.IsNullOrWhiteSpace(Key))
				return null;

			return null;
		}

        string IRow.Summary { get { return this.Summary; } }
		/// <summary>
		/// Checks sources in this order: the type name for templates, then the summary template,
		/// then the Name field, then the Target text, and finally passes the result through the
		/// manual-code hook.
		/// </summary>
		public override string Summary
		{
			get
            {
                if (isTemplate_) return TypeName;

				string result = string.Empty;

				// initRow sets summary_template_ to an empty string, so this branch runs only if
				// it is assigned a value elsewhere.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);

					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
	
				result = string.Empty + string.Empty;

				if(string.IsNullOrWhiteSpace(result))
				{
                     // With no field keys, the result stays empty before the hook runs.
                     if (FieldKeys.Count > 0)
                     {
                         IField field = FieldByName("Name");

                         if (field != null && field.FieldValue != null)
                             result = field.FieldValue.ToString();
                         else
                         {
                             // Long target text is cut to 511 characters: a 600-character summary
                             // becomes its first 511, and a 511-character one is kept whole.
                             if (this.Target_Summary != null)
                                 if (this.Target_Summary.Length < 512)
                                     result = this.Target_Summary;
                                 else
                                     result = this.Target_Summary.Substring(0, 511);
                         }
                     }
				}

				result = GetSummary_ManualCode(result);

				return result;
			}
		}

		/// <summary>
		/// Creates a non-template row with the same manager, document and parents, and marks it as
		/// a copy before the base CopyTo transfers the values.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new DOCEVENTS(
manager_,
				document_,
				parent_,
				ParentRow,
				ParentTreeRow,
				false,
				TypeName);

			((DOCEVENTS)result).isCopy_ = true;

			this.CopyTo(result);

			return result;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Rebinds the typed references by key after the field collection is loaded. Each cast
		/// requires the key to hold the matching field class, or it throws InvalidCastException.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Target_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[DOCEVENTS_Constants.Target];
			BllEvent_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[DOCEVENTS_Constants.BllEvent];
			EventCode_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[DOCEVENTS_Constants.EventCode];
			AssemblyName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[DOCEVENTS_Constants.AssemblyName];
			ClassName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[DOCEVENTS_Constants.ClassName];
			ClassConfig_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[DOCEVENTS_Constants.ClassConfig];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}


        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        public override bool IsLoggable { get { return  false; } }

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// These hooks are empty. They are called at fixed points: the start and end of each
		/// constructor, the end of Summary, and the start and end of Save, where AfterSave receives
		/// the recursive flag.
		/// </summary>
		protected void BeforeConstructor_ManualCode() { }
		protected void AfterConstructor_ManualCode() { }
		protected string GetSummary_ManualCode(string result) { return result; }
		protected void BeforeSave_ManualCode() { }
		protected void AfterSave_ManualCode(bool result) { }
	}

	/// <summary>
	/// The field-name constants are the keys used by fieldAdd, loadFieldsBack and the journal
	/// columns. The filter names of the Target and BllEvent fields add an _ID suffix, and the
	/// others equal the field name.
	/// </summary>
	public static class DOCEVENTS_Constants
	{
		public const string DOCEVENTS_TypeName = "DOCEVENTS";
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

		/// <summary>
		/// Reads the "Caption" resource string for the given culture.
		/// </summary>
		public static string DOCEVENTS_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the system columns, then appends one string-typed column per field in
		/// declaration order, each titled from the DOCEVENTS_DefView resources. The reference
		/// column is tagged with its document and row types, and the enum column with its enum
		/// name. A null culture passes a null culture name.
		/// </summary>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn col = null;
			System.Collections.Generic.List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.DOCEVENTS_DefView.ResourceManager;

			col = new FDJournalParameterColumn(DOCEVENTS_Constants.Target, rm.GetString(DOCEVENTS_Constants.Target, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
				col.CustomAttributeSet("DocumentTypeName", (object)"GENPACKAGE");
				col.CustomAttributeSet("RowTypeName", (object)"GENERATOR_TARGET");
			columns.Add(col);
			col = new FDJournalParameterColumn(DOCEVENTS_Constants.BllEvent, rm.GetString(DOCEVENTS_Constants.BllEvent, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
				col.CustomAttributeSet("EnumName", (object)"BLLDocumentEvents");
			columns.Add(col);
			col = new FDJournalParameterColumn(DOCEVENTS_Constants.EventCode, rm.GetString(DOCEVENTS_Constants.EventCode, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemo));
			columns.Add(col);
			col = new FDJournalParameterColumn(DOCEVENTS_Constants.AssemblyName, rm.GetString(DOCEVENTS_Constants.AssemblyName, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(col);
			col = new FDJournalParameterColumn(DOCEVENTS_Constants.ClassName, rm.GetString(DOCEVENTS_Constants.ClassName, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(col);
			col = new FDJournalParameterColumn(DOCEVENTS_Constants.ClassConfig, rm.GetString(DOCEVENTS_Constants.ClassConfig, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemo));
			columns.Add(col);
			return columns;
		}
	}
}
