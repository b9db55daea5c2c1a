/*
 * Defines a row type with two fields: a reference to another row (Target) and a memo text (Code).
 * Every constructor sets the type names and then calls initRow. initRow builds both fields, gives
 * Target a preset value and subscribes the row to its document while onload is raised. Save skips
 * the base save for template rows, but its hooks still run. Summary tries the summary template,
 * then Target's view text, then a "Name" field. loadFieldsBack re-binds the private field
 * references whenever the field collection is reloaded. FIELDVALIDATOR_Constants supplies the
 * column names, a localized caption and the default journal columns.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;

using System.Text;


using System.Resources;
using System.Globalization;
using BELLERIA.BLL.Objects.OBJECTTYPE.Resources;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	///  (Valid) Проверка правильности
	/// </summary>
	public class FIELDVALIDATOR : Row, IRow, IRowEvents
	{

		#region Предки

		/// <summary>
		/// Stays null for template rows and for rows built without a document, because initRow only
		/// fetches it when document_ is set and isTemplate_ is false.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

		#endregion

		#region Constants

		/// <summary>
		/// These names are the keys used by fieldAdd in initRow and by the lookups in
		/// loadFieldsBack, so both must change together.
		/// </summary>
		public const string F_N_Target = "Target";
		public const string F_N_Code = "Code";



		public BELLERIA.BLL.Fields.FieldRow FIELD_Target { get { return this.Target_; } }

		/// <summary>
		/// Сводка для: Target (Row)
		/// </summary>
		public string Target_Summary { get { return this.FIELD_Target.ViewValue == null ? string.Empty : this.FIELD_Target.ViewValue.ToString(); } }			
		
		/// <summary>
		/// Reads and writes go through Target_, which is null until initRow runs, so this throws if
		/// used from BeforeConstructor_ManualCode.
		/// </summary>
		public BELLERIA.BLL.Document.IRow Target { get { return Target_.Value; } set { Target_.Value = value; } }

		public BELLERIA.BLL.Fields.FieldMemo FIELD_Code { get { return this.Code_; } }

		/// <summary>
		/// Сводка для: Code (Мемо)
		/// </summary>
		public string Code_Summary { get { return this.FIELD_Code.ViewValue == null ? string.Empty : this.FIELD_Code.ViewValue.ToString(); } }			
		
		/// <summary>
		/// Goes through FieldString's Value by casting the memo field; like Target, it is unusable
		/// before initRow has run.
		/// </summary>
		public string Code { get { return ((BELLERIA.BLL.Fields.FieldString)Code_).Value; } set { ((BELLERIA.BLL.Fields.FieldString)Code_).Value = value; } }

		#endregion

		#region Приватные

		/// <summary>
		/// Both references are assigned in initRow and reassigned from fieldcollection in
		/// loadFieldsBack.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldRow Target_ = null;
		private BELLERIA.BLL.Fields.FieldMemo Code_ = null;

		#endregion

		#region Constructors

		#region Create by row collection
		
		/// <summary>
		/// Used by FIELDVALIDATORCollection.NewRow. It is the only constructor that marks the row
		/// as new and writes the ID, and the ID is written with onload raised.
		/// </summary>
		public FIELDVALIDATOR(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
		  : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			 typeName_ = "FIELDVALIDATOR";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Leaves isNew untouched and does not set the ID, so it is for rows whose values come from
		/// elsewhere.
		/// </summary>
		public FIELDVALIDATOR(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		  : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			 typeName_ = "FIELDVALIDATOR";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The tree parent passed here is what initRow copies into ParentTreeRowID; the
		/// collection's getTemplateRow uses this overload.
		/// </summary>
		public FIELDVALIDATOR(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
		  : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			 typeName_ = "FIELDVALIDATOR";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}



		public FIELDVALIDATOR(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
		  : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

			 typeName_ = "FIELDVALIDATOR";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		public FIELDVALIDATOR(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
		  : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();

			 typeName_ = "FIELDVALIDATOR";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}



		/// <summary>
		/// Copy uses this overload. Whatever typeName the base receives, typeName_ is overwritten
		/// with "FIELDVALIDATOR" right after it.
		/// </summary>
		public FIELDVALIDATOR(
			IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
		  : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			 typeName_ = "FIELDVALIDATOR";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		public FIELDVALIDATOR(
			IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
		  : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			 typeName_ = "FIELDVALIDATOR";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}


		#endregion
			 
		/// <summary>
		/// Called once from every constructor, after BeforeConstructor_ManualCode and before
		/// AfterConstructor_ManualCode. Each field is created, given its caption and parent, and
		/// added before any value is assigned.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			this.rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtCz0LjQutCwINC/0L7Qu9GPINC90LAg0YTQvtGA0LzQtQ==");


			if (document_ != null && !isTemplate_)
			rowtemplate = Document.GetRowTemplate("FIELDVALIDATOR");

			// Raised for all field setup and the default assignment below, and lowered again at
			// the end of initRow.
			this.onload = true;

			// Empty template means Summary always skips CalculatedSummary unless summary_template_
			// is changed elsewhere.
			this.summary_template_ = @"";	

			// The same pair of type names appears as the RowTypeName and DocumentTypeName column
			// attributes in GetDefaultViewColumns; keep them matching.
			object[] Target_args = new object[] { System.Guid.Empty, this.Manager, "GENERATOR_TARGET", "GENPACKAGE", this };			
			Target_ = new BELLERIA.BLL.Fields.FieldRow(F_N_Target, Target_args);
			Target_.CodeName = "RowReference";
			Target_.AllowDBNull = true;
			Target_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = this;
			this.fieldAdd(F_N_Target, this.Target_);					
			// Target does not start empty: it receives the preset RowInfo after being added to the
			// row, while onload is still raised.
			Target_.AssignValue(new RowInfo(@"{R0VORVJBVE9SX1RBUkdFVA==}{HoN9RFkvVUewq1yxLM9LCg==}{QyMgVUkgQ29udHJvbCDQn9GA0LjQu9C+0LbQtdC90LjQtSA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));

			// Code starts as an empty string, not null.
			object[] Code_args = new object[] { string.Empty };			
			Code_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_Code, Code_args);
			Code_.CodeName = "Memo";
			Code_.AllowDBNull = true;
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutGA0LjQv9GC");
			Code_.ParentRow = this;
			this.fieldAdd(F_N_Code, this.Code_);




			// Only set when the base row defines this field; a row with no tree parent gets
			// Guid.Empty.
			if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// Runs for every construction, including templates and copies, so each instance is
			// subscribed separately.
			if (this.Document is IObjectSubscriber)
			{
				(Document as IObjectSubscriber).SubScribe_Row(this);
			}
			this.onload = false;
		}

		#endregion		 

		#region Функции		

		/// <summary>
		/// Сохранить
		/// </summary>
		public override bool Save(bool recursive)
		{
			// Template rows never reach base.Save and report true. The before and after hooks run
			// in both cases, and the after hook gets the recursive flag rather than the save
			// result.
			bool result = true;

			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);

			return result;
		}

		public override bool Save()
		{
			bool rv = true;

			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				rv = base.Save();
			}

			// The parameterless save passes false to the after hook.
			AfterSave_ManualCode(false);

			return rv;
		}

		/// <summary>
		/// The row has no nested collections, so every key, valid or not, gives null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_)
				return null;

			if (String.IsNullOrWhiteSpace(Key)) return null;

			return null;
		}


		string IRow.Summary
		{
			get { return Summary; }
		}

		public override string Summary
		{
			#region Summary
			
			get
            {
				// Order: template rows return TypeName. Otherwise a non-empty CalculatedSummary
				// result wins, then Target's view text, then the fallback below, and finally the
				// hook. For example, a Target viewing as "Main" gives "Main " with a trailing
				// space.
				if (isTemplate_)
					return this.TypeName;

				string result = string.Empty;
				
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = this.CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				result = string.Empty + (Target_.IsEmpty ? string.Empty : Target_Summary + " ")
+ string.Empty;

				if (string.IsNullOrWhiteSpace(result))
				{
					// Fallback when Target contributed nothing: a non-null "Name" field value if
					// one exists, else Target_Summary cut to 511 characters. A 600-character or a
					// 512-character text both become 511 characters.
					if (FieldKeys.Count > 0)
					{		
						var summaryField2 = this.FieldByName("Name");
						if (summaryField2 != null && summaryField2.FieldValue != null)
						{
							result = summaryField2.FieldValue.ToString();
						}
						else
						{
							if (Target_Summary != null)
								if (Target_Summary.Length < 512)
									result = Target_Summary;
								else
									result = Target_Summary.Substring(0, 511);						
						}
					}
				}

				result = GetSummary_ManualCode(result);

				return result;

               
           }
			#endregion
		}

		

		public override IRow Copy()
		{
			// Built through the manager constructor with template false and the current TypeName,
			// so it shares the parent collection and rows but is not added to it here.
			IRow copyRow = new FIELDVALIDATOR(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);            
			

			((FIELDVALIDATOR)copyRow).isCopy_ = true;
			this.CopyTo(copyRow);
			
			return copyRow;
		}

		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{
			base.CopyTo(row);

			

		}

		protected override void loadFieldsBack()
		{
			// The casts throw if the reloaded collection holds a different field type under these
			// names; re-binding happens before the base reload logic runs.
			Target_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_Target];
			Code_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_Code];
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
				
				// Neither field is treated as multilingual data.
				return false;
			}
		}

		public override bool IsLoggable
		{
			get
			{
				// Changes to this row type are reported as not loggable.
				return false;
			}
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		#endregion

		

		#region Events Добавить вручную до генерации
	

		/// <summary>
		/// Runs before typeName_ is set and before initRow, so fields and the row template are not
		/// yet available here.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{

		}

		protected void AfterConstructor_ManualCode()
		{

		}

		/// <summary>
		/// Last step of Summary; whatever it returns is the final summary.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
		

			return result;

		}

		protected void BeforeSave_ManualCode()
		{

		}
		/// <summary>
		/// Receives the recursive flag passed to Save, or false from the parameterless Save.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{

		}
		#endregion




	}

	/// <summary>
	///  (Valid) Проверка правильности
	/// </summary>
	public static class FIELDVALIDATOR_Constants
	{

		/// <summary>
		///  (Valid) Проверка правильности
		/// </summary>
		public const string FIELDVALIDATOR_TypeName = "FIELDVALIDATOR";
		/// <summary>
		/// Looks up the "Caption" resource; with a null culture the ResourceManager falls back to
		/// the current UI culture.
		/// </summary>
		public static string FIELDVALIDATOR_Caption(System.Globalization.CultureInfo Culture)
		{
			var resourceManager = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
			return resourceManager.GetString("Caption", Culture);
		}	
		
		public const string Target = "Target";
		/// <summary>
		/// The filter name differs from the column name for the row reference, while Code filters
		/// under its own name.
		/// </summary>
		public const string Target_Filter = "Target_ID";

		public const string Code = "Code";
		public const string Code_Filter = "Code";


		/// <summary>
		/// Starts from the system columns and appends Target, then Code. Each header comes from the
		/// FIELDVALIDATOR_DefView resource keyed by the column name. A null culture is passed on as
		/// a null culture name.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// Создание параметров представления
			var paramlist = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
			

			{
				var resourceManager = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDVALIDATOR_DefView.ResourceManager;				
				column = new FDJournalParameterColumn(Target, resourceManager.GetString(Target, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
				// Tell the column which document and row type the reference points to; these match
				// the FieldRow arguments in initRow.
				column.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
				column.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
				paramlist.Add(column);
			}

			{
				var resourceManager = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDVALIDATOR_DefView.ResourceManager;
				column = new FDJournalParameterColumn(Code, resourceManager.GetString(Code, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
				
				paramlist.Add(column);
			}
			return paramlist;        
                          

		}      
	}
}
