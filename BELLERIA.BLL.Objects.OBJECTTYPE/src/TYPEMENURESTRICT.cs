/*
 * Models a TYPEMENURESTRICT row with three fields: an integer Sequence, a TheTypeMenu reference to
 * a TYPEMENU row of an OBJECTTYPE document, and an AllowIt Boolean enum. Each constructor runs
 * BeforeConstructor_ManualCode, sets the type names, calls initRow, then runs
 * AfterConstructor_ManualCode. initRow creates the fields, registers them with fieldAdd and
 * subscribes the row to its document. loadFieldsBack rebinds the private field references from the
 * field collection by the F_N_ names. TYPEMENURESTRICT_Constants mirrors the field names and
 * supplies the default journal columns.
 */
#pragma warning disable

using System;
using System.Collections.Generic; 
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Resources;

using BELLERIA.Constants;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
 public class TYPEMENURESTRICT : Row, IRow, IRowEvents
	{
		

		/// <summary>
		/// Filled by initRow with the document's TYPEMENURESTRICT template, but only when a
		/// document exists and this row is not itself a template.
		/// </summary>
		protected IRow rowtemplate;
		
		/// <summary>
		/// These names are used both when the fields are registered in initRow and when they are
		/// looked up again in loadFieldsBack, so the two must match.
		/// </summary>
		public const string F_N_Sequence = "Sequence";
		public const string F_N_TheTypeMenu = "TheTypeMenu";
		public const string F_N_AllowIt = "AllowIt";
		private FieldInt    Sequence_ = null;
		private FieldRow    TheTypeMenu_ = null;
		private FieldEnum    AllowIt_ = null;

		public FieldInt FIELD_Sequence
		{
			get
			{
				return Sequence_;
			}
		}
		

		/// <summary>
		/// Each _Summary property yields an empty string when the field's ViewValue is null, and
		/// ViewValue.ToString() otherwise.
		/// </summary>
		public string Sequence_Summary
		{
			get
			{
				return FIELD_Sequence.ViewValue==null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
			}
		}

		
		public int Sequence
		{
			get
			{
				
				
				return Sequence_.Value;
			}
			set
			{
				Sequence_.Value=value;
				
				
				
			}
		}
		

		public FieldRow FIELD_TheTypeMenu
		{
			get
			{
				return TheTypeMenu_;
			}
		}
		

		public string TheTypeMenu_Summary
		{
			get
			{
				return FIELD_TheTypeMenu.ViewValue==null ? string.Empty : FIELD_TheTypeMenu.ViewValue.ToString();
			}
		}

		public BELLERIA.BLL.Document.IRow TheTypeMenu
		{
			get
			{
				
				
				return TheTypeMenu_.Value;
			}
			set
			{
				TheTypeMenu_.Value=value;
				
				
				
			}
		}
		

		public FieldEnum FIELD_AllowIt
		{
			get
			{
				return AllowIt_;
			}
		}
		

		public string AllowIt_Summary
		{
			get
			{
				return FIELD_AllowIt.ViewValue==null ? string.Empty : FIELD_AllowIt.ViewValue.ToString();
			}
		}

		
		/// <summary>
		/// AllowIt is stored as an int in the FieldEnum and cast to and from enumBoolean.
		/// </summary>
		public enumBoolean AllowIt
		{
			get
			{
				
				
				return (enumBoolean)AllowIt_.Value;
			}
			set
			{
				AllowIt_.Value=(int)value;
				
				
				
			}
		}
		







		


		
		/// <summary>
		/// The only constructor that marks the row new and assigns an ID. The ID is written between
		/// onload = true and onload = false, the same bracketing initRow uses for its field setup.
		/// </summary>
		public  TYPEMENURESTRICT(IRowCollection parent, IRow parentRow, Guid IDnew): base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_="TYPEMENURESTRICT";
			documentTypeName_="OBJECTTYPE";
			isNew = true;

			initRow(parent,parentRow);

			onload = true;			


			base.FieldByName("ID").FieldValue = IDnew;

			onload = false;
			
			AfterConstructor_ManualCode();
			
		}

		
		/// <summary>
		/// Unlike the Guid overload, this constructor neither sets isNew nor assigns an ID.
		/// </summary>
		public  TYPEMENURESTRICT(IRowCollection parent, IRow parentRow): 
			base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_="TYPEMENURESTRICT";
			documentTypeName_="OBJECTTYPE";
			
			initRow(parent,parentRow);
			
			AfterConstructor_ManualCode();
			
		}
		
		public  TYPEMENURESTRICT(IRowCollection parent, IRow parentRow, IRow parentTreeRow): 
			base(parent, parentRow, parentTreeRow)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_="TYPEMENURESTRICT";
			documentTypeName_="OBJECTTYPE";
			
			initRow(parent,parentRow);
			
			AfterConstructor_ManualCode();
			
		}
		

		
		public  TYPEMENURESTRICT(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template): base(document, parent, parentRow, parentTreeRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_="TYPEMENURESTRICT";
			documentTypeName_="OBJECTTYPE";
			
			initRow(parent,parentRow);
			
			AfterConstructor_ManualCode();
			
		}
		
		public  TYPEMENURESTRICT(IDocument document, IRowCollection parent, IRow parentRow, bool template): base(document, parent, parentRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_="TYPEMENURESTRICT";
			documentTypeName_="OBJECTTYPE";
			
			initRow(parent,parentRow);
			
			AfterConstructor_ManualCode();
			
		}
		
		public  TYPEMENURESTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName): base(manager,document, parent, parentRow, parentTreeRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_="TYPEMENURESTRICT";
			documentTypeName_="OBJECTTYPE";
			
			initRow(parent,parentRow);
			
			AfterConstructor_ManualCode();
			
		}
		
		public  TYPEMENURESTRICT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName): base(manager, document,parent, parentRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_="TYPEMENURESTRICT";
			documentTypeName_="OBJECTTYPE";
			
			initRow(parent,parentRow);
			
			AfterConstructor_ManualCode();
			
		}
		
		
		/// <summary>
		/// Sets the row data type and caption, then builds the three fields under onload. Each
		/// field gets its default, code name, non-null rule, caption and owner before it is
		/// registered with fieldAdd.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			
			rowDataType_=RowDataType.Collection;
			current_caption_=BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDQtNC+0LrRg9C80LXQvdGC0LA=");
			
			
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("TYPEMENURESTRICT");
			
			onload = true;			


			
			
			
			
			
			// An empty template makes Summary skip CalculatedSummary and build its text from the
			// fields.
			summary_template_ = "";
			
			
			# region Fields Constructors
			object[] parameters;
			
			
			// Sequence defaults to 0 and cannot be null.
			parameters = new object[] { 0 };
			
			Sequence_ = new BELLERIA.BLL.Fields.FieldInt("Sequence", parameters);
			
			
			Sequence_.CodeName="Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			Sequence_.ParentRow=this;
			
			
			
			
			fieldAdd("Sequence", Sequence_);
			

			
			// The FieldRow parameters are an empty Guid, the manager, the target row type
			// "TYPEMENU", the document type "OBJECTTYPE" and this row as owner. The default filter
			// then limits choices to rows whose DocumentID equals this row's DocumentID.
			parameters = new object[] {Guid.Empty, Manager, "TYPEMENU", "OBJECTTYPE", this };
			
			TheTypeMenu_ = new BELLERIA.BLL.Fields.FieldRow("TheTypeMenu", parameters);
			TheTypeMenu_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal,base.DocumentID); 
			TheTypeMenu_.CodeName="RowReference";
			TheTypeMenu_.AllowDBNull = false;
			TheTypeMenu_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDQotC40L/QsA==");
			TheTypeMenu_.ParentRow=this;
			
			
			
			
			fieldAdd("TheTypeMenu", TheTypeMenu_);
			

			
			// AllowIt starts at -1, and its value table is loaded from the "Boolean" enumerator
			// only when a Manager is available.
			parameters = new object[] { -1 };
			
			AllowIt_ = new BELLERIA.BLL.Fields.FieldEnum("AllowIt", parameters);
			
			
			if (Manager != null) AllowIt_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			
			
			AllowIt_.CodeName="Boolean";
			AllowIt_.AllowDBNull = false;
			AllowIt_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");
			AllowIt_.ParentRow=this;
			
			
			
			fieldAdd("AllowIt", AllowIt_);
			
			
			# endregion
			
			
			if(parent!=null&&!isTemplate_)
			{
					
			}
			
			
			// ParentTreeRowID is set only when the row has such a field, using Guid.Empty when
			// there is no parent tree row.
			if(FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			
			
			
			if(Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			
			
			onload = false;
			
			
		}
		
		
		# region Action
		
		/// <summary>
		/// The manual-code hooks run even for a template. The base save runs only for
		/// non-templates, so a template reports true.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool res = true;
			BeforeSave_ManualCode();
			if(!isTemplate_){res=base.Save(recursive);}
			AfterSave_ManualCode(recursive);
			return res;	
		}
		
		/// <summary>
		/// This overload passes false to AfterSave_ManualCode, while the overload above passes its
		/// recursive flag.
		/// </summary>
		public override bool Save()
		{
			bool res = true;
			BeforeSave_ManualCode();
			if(!isTemplate_){res=base.Save();}
			AfterSave_ManualCode(false);
			return res;	
		}
		

		
		

		/// <summary>
		/// Returns null for every key, including the template, null and whitespace cases.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_)return null;
			if (string.IsNullOrWhiteSpace(Key))return null;
			
			string what;
			
			string s = Key;
			what = s;
			return null;
		}
		

		
		#endregion
		
		
		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}
		
		/// <summary>
		/// A template returns its TypeName, and a non-empty calculated summary from
		/// summary_template_ wins. Otherwise the text is the TheTypeMenu summary plus a trailing
		/// space, or empty if that field is empty. When that text is blank and FieldKeys is not
		/// empty, the Name field value is used if present, else Sequence_Summary. A
		/// Sequence_Summary of 600 characters is cut to its first 511, while one of 511 is kept
		/// whole. GetSummary_ManualCode gets the last word.
		/// </summary>
		public override string Summary
		{
			get
			{
				if(isTemplate_)return TypeName;
				string result=string.Empty;
				if(string.IsNullOrWhiteSpace(summary_template_) == false)
				{
					result = CalculatedSummary(summary_template_);
					if(string.IsNullOrWhiteSpace(result) == false)
					{
						
						return result;
					}
				}
				
				
				
				result = string.Empty +
					(FIELD_TheTypeMenu.IsEmpty?string.Empty:TheTypeMenu_Summary+" ") +
				 string.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					
					if ((FieldKeys.Count > 0))
					{			
						
						IField field = FieldByName("Name");
						{
							if (field != null && field.FieldValue != null)
							{
								result = field.FieldValue.ToString(); 
							}
							else
							{
								if (Sequence_Summary != null) if (Sequence_Summary.Length < 512) result = Sequence_Summary; else result = Sequence_Summary.Substring(0, 511);
							}
						}
						;
					}
				}
				result = GetSummary_ManualCode(result);
				
				return result;
				
			}
		}
		
		/// <summary>
		/// Builds the copy with the full constructor and the same manager, document, parent and
		/// parent rows; that constructor assigns no new ID. The copy is flagged isCopy_ before
		/// CopyTo transfers the values.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new TYPEMENURESTRICT(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			
			((TYPEMENURESTRICT)result).isCopy_ = true;
			
			CopyTo(result);
			
			return result;
		}
		
		public override void CopyTo(IRow row)
		{
			
			base.CopyTo(row);
		}
		
		

		/// <summary>
		/// Rebinds the typed field references from fieldcollection; a field registered under one of
		/// these names with another field class would make the cast throw.
		/// </summary>
		protected override void loadFieldsBack()
		{
			

			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			TheTypeMenu_ = (FieldRow)fieldcollection[F_N_TheTypeMenu];
			AllowIt_ = (FieldEnum)fieldcollection[F_N_AllowIt];
			base.loadFieldsBack();
		}
		

		
		protected override void loadCollectionBack()
		{
			
			
			base.loadCollectionBack();
		}
		
		
		/// <summary>
		/// This row type reports no multilanguage data and is not logged.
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
		
		#region ManualCode
		
		
		protected void BeforeConstructor_ManualCode()
		{
			
		}
		
		protected void AfterConstructor_ManualCode()
		{
			
		}
		
		/// <summary>
		/// Returns the summary it receives unchanged; the other manual-code hooks have empty
		/// bodies.
		/// </summary>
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

	
	public static class TYPEMENURESTRICT_Constants
	{
	
		public const string TYPEMENURESTRICT_TypeName = "TYPEMENURESTRICT";
				public const string Sequence = "Sequence";
		public const string Sequence_Filter = "Sequence";
		public const string TheTypeMenu = "TheTypeMenu";
		public const string TheTypeMenu_Filter = "TheTypeMenu_ID";
		public const string AllowIt = "AllowIt";
		public const string AllowIt_Filter = "AllowIt_ID";
		
		
		
		public static string TYPEMENURESTRICT_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
			
			return RM.GetString("Caption",Culture);
			
		}
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Unlike TYPEMENU's builder, this one asks RowViewHelper for system columns with the first
		/// flag true. It then appends Sequence, TheTypeMenu and AllowIt.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			
			List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			System.Resources.ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.TYPEMENURESTRICT_DefView.ResourceManager;
			
			
			// Sequence sorts numerically and is typed as Int64 in the view.
			column = new FDJournalParameterColumn(TYPEMENURESTRICT_Constants.Sequence,RM.GetString(TYPEMENURESTRICT_Constants.Sequence,culture),ColumnSortType.AsNumeric,culture==null?null:culture.Name,false,true,DbType.Int64,typeof(BELLERIA.BLL.Fields.FieldInt));
			
			columns.Add(column);
			
			// The reference column points at TYPEMENU rows of OBJECTTYPE documents, matching the
			// FieldRow parameters set in initRow.
			column = new FDJournalParameterColumn(TYPEMENURESTRICT_Constants.TheTypeMenu,RM.GetString(TYPEMENURESTRICT_Constants.TheTypeMenu,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "TYPEMENU");
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENURESTRICT_Constants.AllowIt,RM.GetString(TYPEMENURESTRICT_Constants.AllowIt,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			
			columns.Add(column);
			

        	
        	
			return columns;
			
		}
		


	}
		
}
#pragma warning restore
