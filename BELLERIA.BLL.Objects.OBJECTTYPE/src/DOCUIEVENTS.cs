/*
 * Defines a document row type with six typed fields: a reference to another row, an enumerated UI
 * event, two memo texts and two length-limited strings. Each field is exposed three ways: as a
 * field object, as a raw value property and as a display-text summary. Every constructor runs the
 * same sequence: an empty pre-hook, then setting the type and document type names, then initRow to
 * build the fields and register them with the base Row, then an empty post-hook. initRow raises
 * the onload flag for the span in which fields are created and given their initial values.
 * loadFieldsBack re-reads the private field references from fieldcollection by the same name
 * constants used in fieldAdd. Save skips persistence for template rows, and Summary falls back
 * from a summary template, to a Name field, to the Target display text.
 */
using System;
using BELLERIA.Constants;
using System.Linq.Expressions;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Row type stored as a collection row; its fields exist only after initRow has run, so every
	/// property below depends on construction having completed.
	/// </summary>
	public class DOCUIEVENTS : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		
		/// <summary>
		/// Filled from Document.GetRowTemplate only when the row has a document and is not itself a
		/// template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

		#region Поля строки

		/// <summary>
		/// Key under which the Target field is added in initRow and read back in loadFieldsBack;
		/// both use this constant, so renaming it keeps them in step.
		/// </summary>
		public const string F_N_Target = "Target";
		
		

		public BELLERIA.BLL.Fields.FieldRow FIELD_Target
		{
		  get { return Target_; }
		}

		/// <summary>
		/// Yields an empty string when the field's ViewValue is null; otherwise yields the
		/// ViewValue's ToString. Summary uses this as its last fallback.
		/// </summary>
		public string Target_Summary
		{
			get
			{
				return FIELD_Target.ViewValue == null ? string.Empty : FIELD_Target.ViewValue.ToString();
			}
		}
		
		/// <summary>
		/// Reads and writes the referenced row through the FieldRow; initRow gives it a default
		/// reference via AssignValue.
		/// </summary>
		public BELLERIA.BLL.Document.IRow Target
		{
			get
			{
				return Target_.Value;
			}
			set
			{
				Target_.Value = value;
			}
		}


		private BELLERIA.BLL.Fields.FieldRow Target_ = null;
		public const string F_N_UIEvent = "UIEvent";
		
		

		public BELLERIA.BLL.Fields.FieldEnum FIELD_UIEvent
		{
		  get { return UIEvent_; }
		}

		public string UIEvent_Summary
		{
			get
			{
				return FIELD_UIEvent.ViewValue == null ? string.Empty : FIELD_UIEvent.ViewValue.ToString();
			}
		}
		
		/// <summary>
		/// Stored as an int inside the FieldEnum and cast both ways; initRow seeds it with -1, so a
		/// fresh row reads back as (enumGUIDocumentEvents)-1 until it is set.
		/// </summary>
		public enumGUIDocumentEvents UIEvent
		{
			get
			{
				return (enumGUIDocumentEvents)UIEvent_.Value;
			}
			set
			{
				UIEvent_.Value = (int)value;
			}
		}


		private BELLERIA.BLL.Fields.FieldEnum UIEvent_ = null;
		public const string F_N_EventCode = "EventCode";
		
		

		public BELLERIA.BLL.Fields.FieldMemo FIELD_EventCode
		{
		  get { return EventCode_; }
		}

		public string EventCode_Summary
		{
			get
			{
				return FIELD_EventCode.ViewValue == null ? string.Empty : FIELD_EventCode.ViewValue.ToString();
			}
		}
		
		public string EventCode
		{
			get
			{
				return EventCode_.Value;
			}
			set
			{
				EventCode_.Value = value;
			}
		}


		private BELLERIA.BLL.Fields.FieldMemo EventCode_ = null;
		public const string F_N_AssemblyName = "AssemblyName";
		
		

		public BELLERIA.BLL.Fields.FieldString FIELD_AssemblyName
		{
		  get { return AssemblyName_; }
		}

		public string AssemblyName_Summary
		{
			get
			{
				return FIELD_AssemblyName.ViewValue == null ? string.Empty : FIELD_AssemblyName.ViewValue.ToString();
			}
		}
		
		public string AssemblyName
		{
			get
			{
				return AssemblyName_.Value;
			}
			// Null or whitespace values are stored unchanged; anything else is cut to 250
			// characters, matching MaxLength in initRow. A 300-character name keeps its first 250.
			set
			{
			  if (string.IsNullOrWhiteSpace(value))
			  {
                AssemblyName_.Value =  value ;
			  }
			  else
			  {
                AssemblyName_.Value =  value.Length > 250  ? value.Substring(0,250)  : value;
			  }
			}
		}


		private BELLERIA.BLL.Fields.FieldString AssemblyName_ = null;
		public const string F_N_ClassName = "ClassName";
		
		

		public BELLERIA.BLL.Fields.FieldString FIELD_ClassName
		{
		  get { return ClassName_; }
		}

		public string ClassName_Summary
		{
			get
			{
				return FIELD_ClassName.ViewValue == null ? string.Empty : FIELD_ClassName.ViewValue.ToString();
			}
		}
		
		public string ClassName
		{
			get
			{
				return ClassName_.Value;
			}
			// Same rule as AssemblyName, but with a 255 limit that matches this field's MaxLength.
			// A 256-character value loses its last character.
			set
			{
			  if (string.IsNullOrWhiteSpace(value))
			  {
                ClassName_.Value =  value ;
			  }
			  else
			  {
                ClassName_.Value =  value.Length > 255  ? value.Substring(0,255)  : value;
			  }
			}
		}


		private BELLERIA.BLL.Fields.FieldString ClassName_ = null;
		public const string F_N_ClassConfig = "ClassConfig";
		
		

		public BELLERIA.BLL.Fields.FieldMemo FIELD_ClassConfig
		{
		  get { return ClassConfig_; }
		}

		public string ClassConfig_Summary
		{
			get
			{
				return FIELD_ClassConfig.ViewValue == null ? string.Empty : FIELD_ClassConfig.ViewValue.ToString();
			}
		}
		
		public string ClassConfig
		{
			get
			{
				return ClassConfig_.Value;
			}
			set
			{
				ClassConfig_.Value = value;
			}
		}


		private BELLERIA.BLL.Fields.FieldMemo ClassConfig_ = null;

		#endregion Поля строки

		#region Конструкторы строк

		/// <summary>
		/// The only constructor that marks the row new and stamps its ID. It sets the ID field
		/// after initRow, so the ID field already exists. The onload bracket matches the way
		/// initRow sets initial values.
		/// </summary>
		public DOCUIEVENTS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = "DOCUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			

			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue =  IDnew;
			onload = false;
			
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Leaves isNew and the ID to whatever the base constructor set.
		/// </summary>
		public DOCUIEVENTS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = "DOCUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
		public DOCUIEVENTS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = "DOCUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}

		public DOCUIEVENTS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = "DOCUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
		public DOCUIEVENTS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = "DOCUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}

		public DOCUIEVENTS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = "DOCUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
		public DOCUIEVENTS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = "DOCUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}



		/// <summary>
		/// Shared by all constructors. It must run before any field property is touched, because
		/// the private field references are null until it assigns them.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0JTQvtC60YPQvNC10L3RgtCw");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("DOCUIEVENTS");
						
			// Drops the inherited ParentRowID field, so FieldByName("ParentRowID") will not find
			// it on this row.
			fieldRemove("ParentRowID");
			

			
			onload = true;
			
			
		  // An empty template makes Summary skip CalculatedSummary and go straight to its
		  // fallbacks.
		  summary_template_ = "";
			#region Инициализация полей
			// The row type and document type names given here are the same ones the constants'
			// Target column publishes as DocumentTypeName and RowTypeName.
			Target_ = new BELLERIA.BLL.Fields.FieldRow(F_N_Target,System.Guid.Empty, ((IRow)this).Manager, "GENERATOR_TARGET","GENPACKAGE",this);
			Target_.CodeName = "RowReference";
			Target_.AllowDBNull = false;
			Target_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = this;
			fieldAdd(F_N_Target, Target_);
				
				// Gives Target a default reference built from a RowInfo string, after the field is
				// registered.
				Target_.AssignValue(new RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{HoN9RFkvVUewq1yxLM9LCg==}{QyMgVUkgQ29udHJvbCDQn9GA0LjQu9C+0LbQtdC90LjQtSA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));
			UIEvent_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_UIEvent, -1);
			// The enum lookup table is loaded only when a Manager exists; without one, DataTable
			// is left as the field created it.
			if (Manager != null) UIEvent_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("GUIDocumentEvents" , false);
			UIEvent_.CodeName = "GUIDocumentEvents";
			UIEvent_.AllowDBNull = false;
			UIEvent_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
			UIEvent_.ParentRow = this;
			fieldAdd(F_N_UIEvent, UIEvent_);
				
				
			EventCode_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_EventCode,string.Empty);
			EventCode_.CodeName = "Memo";
			EventCode_.AllowDBNull = true;
			EventCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			EventCode_.ParentRow = this;
			fieldAdd(F_N_EventCode, EventCode_);
				
				
			AssemblyName_ = new BELLERIA.BLL.Fields.FieldString(F_N_AssemblyName,string.Empty);
			AssemblyName_.MaxLength = 250;
			AssemblyName_.CodeName = "String";
			AssemblyName_.AllowDBNull = true;
			AssemblyName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			AssemblyName_.ParentRow = this;
			fieldAdd(F_N_AssemblyName, AssemblyName_);
				
				
			ClassName_ = new BELLERIA.BLL.Fields.FieldString(F_N_ClassName,string.Empty);
			ClassName_.MaxLength = 255;
			ClassName_.CodeName = "String";
			ClassName_.AllowDBNull = true;
			ClassName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			ClassName_.ParentRow = this;
			fieldAdd(F_N_ClassName, ClassName_);
				
				
			ClassConfig_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_ClassConfig,string.Empty);
			ClassConfig_.CodeName = "Memo";
			ClassConfig_.AllowDBNull = true;
			ClassConfig_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			ClassConfig_.ParentRow = this;
			fieldAdd(F_N_ClassConfig, ClassConfig_);
				
			#endregion Инициализация полей
			

			// The tree-parent field may be absent for this row. When it exists, it gets the parent
			// tree row's ID, or Guid.Empty when there is no parent tree row.
			if (FieldByName("ParentTreeRowID") != null) {
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
			}
			// Lets a subscribing document track this row; documents that do not implement
			// IObjectSubscriber skip this step.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}


			
			
			onload = false;
		}

		#endregion Конструкторы строк

		#region Методы

		#region Методы полей


		#endregion Методы полей

		#region Методы Save, Rollback, Delete

			
		/// <param name="recursive">Recursive save</param>
		/// <returns></returns>
		public override bool Save(bool recursive)
		{
			// Starts as true, so a template row reports success without calling the base save.
			// Both hooks still run.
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
		/// Mirrors Save(bool) but passes false to the after-save hook.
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

		#endregion Методы Save, Rollback, Delete
		
		
		
		#region Методы для пересчета значения кэшруемых в таблице полей данной записи или записей, которые ссылаются на данную по ключу (FC, RC, FRC типов)
		

		#endregion Методы пересчета кэшируемых и ссылочных полей
		
		#region Прочие методы
		
		/// <summary>
		/// Returns null in every branch; this row exposes no keyed child collections.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_)
				return null;
			
			if (string.IsNullOrWhiteSpace(Key))
				return null;

			return null;
			
		}
		

		/// <summary>
		/// Explicit interface member that forwards to the public override, so both paths give the
		/// same text.
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

		/// <summary>
		/// Resolution order: template rows return TypeName; then a non-blank CalculatedSummary
		/// result; then the Name field value; then Target_Summary. The last step runs only when
		/// FieldKeys is non-empty. GetSummary_ManualCode always sees the non-template result.
		/// </summary>
		public override string Summary
		{
			get
			{
				
				if (isTemplate_)
					return TypeName;
				
				string result = string.Empty;
				
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{	
					result = CalculatedSummary(summary_template_);
				
					if (!string.IsNullOrWhiteSpace(result)) {
						return result;
					}
				}
				
				// Concatenating two empty strings gives an empty string, so execution always
				// enters the fallback block below.
				result = string.Empty
						+ string.Empty;
				
				if (string.IsNullOrWhiteSpace(result)) {
					if (FieldKeys.Count > 0)
					{
						var field= FieldByName("Name");
						if ((field!=null)&&(field.FieldValue!=null)) 
						{
							result = field.FieldValue.ToString();
						}
						else
						{
						// Texts of 512 characters or more are cut to 511; a 600-character text
						// becomes its first 511, while one of 511 is kept whole.
						if (Target_Summary != null)
                        if (Target_Summary.Length < 512) result = Target_Summary; else result = Target_Summary.Substring(0, 511);
						}
					}
				}

				result = GetSummary_ManualCode(result);
				 
				return result;
			}
		}





	
		/// <summary>
		/// Builds a non-template row with this row's manager, document, parent, parent row, tree
		/// parent and type name. It flags the row as a copy, then fills it through CopyTo.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow Copy()
		{
			
			DOCUIEVENTS result = new DOCUIEVENTS(manager_,document_, parent_, ParentRow, ParentTreeRow,false, TypeName);
			result.isCopy_ = true;

			CopyTo(result);

			return result;
			
		}

		/// <summary>
		/// Adds nothing to the base copy, since this type has no child collections of its own.
		/// </summary>
		public override void CopyTo(IRow row)
		{

			#pragma warning disable 665
			base.CopyTo(row);
			#pragma warning restore 665
		}

		#endregion MODIFIED BY USER


		/// <summary>
		/// Each cast assumes the field under that name has the type initRow created; a different
		/// field type under the same name would make the cast fail.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Target_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_Target];
			UIEvent_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_UIEvent];
			EventCode_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_EventCode];
			AssemblyName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_AssemblyName];
			ClassName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_ClassName];
			ClassConfig_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_ClassConfig];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			

			base.loadCollectionBack();
		}
		

		/// <summary>
		/// This row holds no per-language values.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// Changes to this row type are reported as not loggable.
		/// </summary>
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
		
		
		
		/// <summary>
		/// Empty hook called first by every constructor, before the type names are set.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		protected void AfterConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Final step of Summary; as written it passes the text through unchanged.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		protected void BeforeSave_ManualCode()
		{
		}

		/// <summary>
		/// Receives the recursive flag from Save(bool), and false from Save().
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}

		#endregion Методы
	}
}
