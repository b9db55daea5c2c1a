/*
 * Holds one event binding for an OBJECTTYPE document: a reference to a target row, an event kind
 * taken from an enumeration, code text, an assembly name, a class name and class configuration
 * text, together with a collection that creates and holds such rows. Every FIELDEVENTS constructor
 * runs initRow, which builds the six field objects, registers them by name and subscribes the row
 * to its document when the document accepts subscriptions. The typed properties then read and
 * write through those field objects. FIELDEVENTSCollection subscribes itself to its document once
 * and creates rows through NewRow, which raises before and after events unless the document is
 * loading. FIELDEVENTS_Constants supplies field and filter names and the default journal columns
 * read from resources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Globalization;
using System.Reflection;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.BLL
{
	namespace Objects.OBJECTTYPE 
	{  
		///<summary>
		/// Class ObjectFields - row in rowcollection.
		///</summary>
		public partial  class FIELDEVENTS : Row, global::BELLERIA.BLL.Document.IRow,  global::BELLERIA.BLL.Document.IRowEvents
		{
			#region Protected objects  region Constants
			/// <summary>
			/// Filled by initRow only when the row has a document and is not a template; otherwise
			/// it stays null.
			/// </summary>
			protected BELLERIA.BLL.Document.IRow rowtemplate;
			///<summary>Field name "Target" in database</summary>
			public const string F_N_Target = "Target";
			///<summary>Field name "BllEvent" in database</summary>
			public const string F_N_BllEvent = "BllEvent";
			///<summary>Field name "EventCode" in database</summary>
			public const string F_N_EventCode = "EventCode";
			///<summary>Field name "AssemblyName" in database</summary>
			public const string F_N_AssemblyName = "AssemblyName";
			///<summary>Field name "ClassName" in database</summary>
			public const string F_N_ClassName = "ClassName";
			///<summary>Field name "ClassConfig" in database</summary>
			public const string F_N_ClassConfig = "ClassConfig";
 #endregion
            #region Public properties
			///<summary>
			/// Field Target_ - gets FieldRow object
			///</summary>

			public BELLERIA.BLL.Fields.FieldRow FIELD_Target
			{
				get
				{
					return this.Target_;
				}
			}
			
			///<summary>
			/// Target_summary_  - returning string views contents of Target_ field
			///</summary>

			public string Target_Summary
			{
				// Yields an empty string instead of null when the field has no view value. The
				// other *_Summary properties follow the same rule.
				get
				{							return this.FIELD_Target.ViewValue == null  ? string.Empty : this.FIELD_Target.ViewValue.ToString();
}
			}
			///<summary>
			/// Target - gets or sets object FIELD object FieldRow value.
			///</summary>
				public global::BELLERIA.BLL.Document.IRow Target
						{
							get
							{
										// Returns the row currently referenced by the FieldRow. A
										// new row starts with the preset reference that initRow
										// assigns.
										return Target_.Value;
									}
							set
							{   
							Target_.Value=value;
							}
						}
			///<summary>
			/// Field BllEvent_ - gets FieldEnum object
			///</summary>

			public BELLERIA.BLL.Fields.FieldEnum FIELD_BllEvent
			{
				get
				{
					return this.BllEvent_;
				}
			}
			
			///<summary>
			/// BllEvent_summary_  - returning string views contents of BllEvent_ field
			///</summary>

			public string BllEvent_Summary
			{
				get
				{							return this.FIELD_BllEvent.ViewValue == null  ? string.Empty : this.FIELD_BllEvent.ViewValue.ToString();
}
			}
			///<summary>
			/// BllEvent - gets or sets object FIELD object FieldEnum value.
			///</summary>
				public enumBLLFieldEvents BllEvent
						{
							get
							{
										// The field stores an integer, which is cast back to the
										// enum here. The initial value -1 from initRow is cast as
										// it is, whether or not the enum has a member with that
										// value.
										return (enumBLLFieldEvents)BllEvent_.Value;
									}
							set
							{   
							// Stores the numeric value of the enum, so the field and the database
							// hold an Int32 rather than a name.
							BllEvent_.Value=(System.Int32)value;
							}
						}
			///<summary>
			/// Field EventCode_ - gets FieldMemo object
			///</summary>

			public BELLERIA.BLL.Fields.FieldMemo FIELD_EventCode
			{
				get
				{
					return this.EventCode_;
				}
			}
			
			///<summary>
			/// EventCode_summary_  - returning string views contents of EventCode_ field
			///</summary>

			public string EventCode_Summary
			{
				get
				{							return this.FIELD_EventCode.ViewValue == null  ? string.Empty : this.FIELD_EventCode.ViewValue.ToString();
}
			}
			///<summary>
			/// EventCode - gets or sets object FIELD object FieldMemo value.
			///</summary>
				public string EventCode
						{
							get
							{
										return EventCode_.Value;
									}
							set
							{   
							EventCode_.Value=value;
							}
						}
			///<summary>
			/// Field AssemblyName_ - gets FieldString object
			///</summary>

			public BELLERIA.BLL.Fields.FieldString FIELD_AssemblyName
			{
				get
				{
					return this.AssemblyName_;
				}
			}
			
			///<summary>
			/// AssemblyName_summary_  - returning string views contents of AssemblyName_ field
			///</summary>

			public string AssemblyName_Summary
			{
				get
				{							return this.FIELD_AssemblyName.ViewValue == null  ? string.Empty : this.FIELD_AssemblyName.ViewValue.ToString();
}
			}
			///<summary>
			/// AssemblyName - gets or sets object FIELD object FieldString value.
			///</summary>
				public string AssemblyName
						{
							get
							{
										return AssemblyName_.Value;
									}
							set
							{   
							// Null, empty or whitespace-only values are stored unchanged. Other
							// values are cut to 250 characters to match MaxLength; a 300-character
							// name keeps its first 250.
							if (string.IsNullOrWhiteSpace(value))							{							AssemblyName_.Value=value;
							}else							{							AssemblyName_.Value=(value.Length > 250 ? value.Substring(0, 250) : value);
							}
							}
						}
			///<summary>
			/// Field ClassName_ - gets FieldString object
			///</summary>

			public BELLERIA.BLL.Fields.FieldString FIELD_ClassName
			{
				get
				{
					return this.ClassName_;
				}
			}
			
			///<summary>
			/// ClassName_summary_  - returning string views contents of ClassName_ field
			///</summary>

			public string ClassName_Summary
			{
				get
				{							return this.FIELD_ClassName.ViewValue == null  ? string.Empty : this.FIELD_ClassName.ViewValue.ToString();
}
			}
			///<summary>
			/// ClassName - gets or sets object FIELD object FieldString value.
			///</summary>
				public string ClassName
						{
							get
							{
										return ClassName_.Value;
									}
							set
							{   
							// Same rule as AssemblyName but with a limit of 255 characters,
							// matching the MaxLength set in initRow.
							if (string.IsNullOrWhiteSpace(value))							{							ClassName_.Value=value;
							}else							{							ClassName_.Value=(value.Length > 255 ? value.Substring(0, 255) : value);
							}
							}
						}
			///<summary>
			/// Field ClassConfig_ - gets FieldMemo object
			///</summary>

			public BELLERIA.BLL.Fields.FieldMemo FIELD_ClassConfig
			{
				get
				{
					return this.ClassConfig_;
				}
			}
			
			///<summary>
			/// ClassConfig_summary_  - returning string views contents of ClassConfig_ field
			///</summary>

			public string ClassConfig_Summary
			{
				get
				{							return this.FIELD_ClassConfig.ViewValue == null  ? string.Empty : this.FIELD_ClassConfig.ViewValue.ToString();
}
			}
			///<summary>
			/// ClassConfig - gets or sets object FIELD object FieldMemo value.
			///</summary>
				public string ClassConfig
						{
							get
							{
										return ClassConfig_.Value;
									}
							set
							{   
							ClassConfig_.Value=value;
							}
						}
#endregion

			#region Private members
			/// <summary>
			/// These references are assigned in initRow and re-read from the field collection in
			/// loadFieldsBack. The properties above depend on both methods keeping them in step.
			/// </summary>
			private BELLERIA.BLL.Fields.FieldRow Target_ = null;
			private BELLERIA.BLL.Fields.FieldEnum BllEvent_ = null;
			private BELLERIA.BLL.Fields.FieldMemo EventCode_ = null;
			private BELLERIA.BLL.Fields.FieldString AssemblyName_ = null;
			private BELLERIA.BLL.Fields.FieldString ClassName_ = null;
			private BELLERIA.BLL.Fields.FieldMemo ClassConfig_ = null;
			#endregion
			#region Constructors and destructor  public FIELDEVENTS(IRowCollection parent, IRow parentRow, Guid IDnew)
			/// <summary>
			/// Constructor for a brand-new row with a known ID, used by
			/// FIELDEVENTSCollection.NewRow. It marks the row as new before the fields are built.
			/// </summary>
			public FIELDEVENTS(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow) 
			{
				BeforeConstructor_ManualCode();
				typeName_ = "FIELDEVENTS";
				documentTypeName_ = "OBJECTTYPE";
				isNew = true;
				initRow(parent, parentRow);
				onload = true;
				// initRow clears onload on exit, so it is raised again around this assignment. The
				// ID is written through the field collection while the flag is set.
				this.FieldByName("ID").FieldValue=IDnew;
				onload = false;
				AfterConstructor_ManualCode();
			}
			#endregion
			#region Constructors public FIELDEVENTS(IRowCollection collection, IRow parentRow)
			/// <summary>
			/// Unlike the ID constructor, this one neither marks the row as new nor assigns an ID.
			/// </summary>
			public FIELDEVENTS(IRowCollection parent, IRow parentRow) : base(parent, parentRow) 
			{
				BeforeConstructor_ManualCode();
				typeName_ = "FIELDEVENTS";
				documentTypeName_ = "OBJECTTYPE";
				initRow(parent, parentRow);
				AfterConstructor_ManualCode();
			}
			#endregion
	
			#region Constructors public FIELDEVENTS(IRowCollection collection, IRow parentRow, IRow parentTreeRow)
			public FIELDEVENTS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow) 
			{
				BeforeConstructor_ManualCode();
				typeName_ = "FIELDEVENTS";
				documentTypeName_ = "OBJECTTYPE";
				initRow(parent, parentRow);
				AfterConstructor_ManualCode();
			}
			#endregion

			#region Constructors public FIELDEVENTS(IDocument document, IRowCollection collection, IRow parentRow, IRow parentTreeRow, bool template)
			/// <summary>
			/// The template flag goes to the base constructor. initRow then reads isTemplate_ to
			/// decide whether to fetch a row template.
			/// </summary>
			public FIELDEVENTS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template) 
			{
				BeforeConstructor_ManualCode();
				typeName_ = "FIELDEVENTS";
				documentTypeName_ = "OBJECTTYPE";
				initRow(parent, parentRow);
				AfterConstructor_ManualCode();
			}
			#endregion

			#region Constructors public FIELDEVENTS(IDocument document, IRowCollection collection, IRow parentRow, bool template)
			public FIELDEVENTS(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template) 
			{
				BeforeConstructor_ManualCode();
				typeName_ = "FIELDEVENTS";
				documentTypeName_ = "OBJECTTYPE";
				initRow(parent, parentRow);
				AfterConstructor_ManualCode();
			}
			#endregion


			#region Constructors public FIELDEVENTS(IDocument document, IRowCollection collection, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			/// <summary>
			/// Copy uses this overload and passes its TypeName. After the base constructor has
			/// received typeName, the body still sets typeName_ to "FIELDEVENTS".
			/// </summary>
			public FIELDEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName) 
			{
				BeforeConstructor_ManualCode();
				typeName_ = "FIELDEVENTS";
				documentTypeName_ = "OBJECTTYPE";
				initRow(parent, parentRow);
				AfterConstructor_ManualCode();
			}
			#endregion

			#region Constructors public FIELDEVENTS(IDocument document, IRowCollection collection, IRow parentRow, bool template, string typeName)
			public FIELDEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName) 
			{
				BeforeConstructor_ManualCode();
				typeName_ = "FIELDEVENTS";
				documentTypeName_ = "OBJECTTYPE";
				initRow(parent, parentRow);
				AfterConstructor_ManualCode();
			}
			#endregion



			/// <summary>
			/// Shared by every constructor. It sets row metadata, creates each field with its
			/// default argument array, and sets CodeName, AllowDBNull, Caption and ParentRow before
			/// registering the field with fieldAdd. It then fills ParentTreeRowID and subscribes to
			/// the document.
			/// </summary>
			private void initRow(IRowCollection parent, IRow parentRow)
			{
				rowDataType_ = RowDataType.Collection;
				// The caption is decoded from Base64 by SystemUtils. The collection's
				// getTypeNameCaption decodes the same encoded string.
				current_caption_ = SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8=");
				// Only a non-template row with a document asks the document for the FIELDEVENTS
				// row template, so template rows never recurse into fetching one.
				if (document_ != null && !isTemplate_) rowtemplate=(global::BELLERIA.BLL.Document.IRow) Document.GetRowTemplate("FIELDEVENTS");
					// Raised for the whole field set-up and cleared at the end of this method.
					onload = true;
					// With an empty template, Summary skips CalculatedSummary and goes straight to
					// the Name/Target fallback.
					summary_template_ = "";
					
		// The row type and document type names passed here match the RowTypeName and
		// DocumentTypeName attributes that GetDefaultViewColumns sets on the Target column.
		object[] p0_Target = new object[] {System.Guid.Empty,  Manager,"GENERATOR_TARGET", "GENPACKAGE",this};
		
		Target_ = new BELLERIA.BLL.Fields.FieldRow(F_N_Target,p0_Target);
				
				
				Target_.CodeName="RowReference";
				// Target, BllEvent and AssemblyName are declared non-nullable. EventCode,
				// ClassName and ClassConfig allow DBNull.
				Target_.AllowDBNull=(bool)false;			Target_.Caption=SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
				Target_.ParentRow=(IRow)this;
				// Each field is registered under its F_N_ constant. loadFieldsBack looks the
				// fields up again by the same keys, so the names must stay identical.
				fieldAdd(F_N_Target,Target_);

	// Gives every newly built row the same preset target reference, taken from the encoded RowInfo
	// string.
	Target_
		.AssignValue(new RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{3v9RObxhsEmqKe86+8JBpw==}{QyMuTkVUINCc0J7QlNCV0JvQrCA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));

// The enum field starts at -1 until a value is set.
object[] p1_BllEvent = new object[] {-1};
		
				BllEvent_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_BllEvent,p1_BllEvent);
				// The lookup table of enum values is attached only when a manager is available.
				// Without one the field has no DataTable.
				if (Manager != null)
				BllEvent_.DataTable =  ((global::BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("BLLFieldEvents",false);
				BllEvent_.CodeName="BLLFieldEvents";
				BllEvent_.AllowDBNull=(bool)false;			BllEvent_.Caption=SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
				BllEvent_.ParentRow=(IRow)this;
				fieldAdd(F_N_BllEvent,BllEvent_);

object[] p2_EventCode = new object[] {string.Empty};
		
				EventCode_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_EventCode,p2_EventCode);
				
				EventCode_.CodeName="Memo";
				EventCode_.AllowDBNull=(bool)true;			EventCode_.Caption=SystemUtils.StringFromBase64String("0JrQvtC0");
				EventCode_.ParentRow=(IRow)this;
				fieldAdd(F_N_EventCode,EventCode_);

object[] p3_AssemblyName = new object[] {string.Empty};
		
				AssemblyName_ = new BELLERIA.BLL.Fields.FieldString(F_N_AssemblyName,p3_AssemblyName);
				// Mirrors the 250-character truncation in the AssemblyName setter.
				AssemblyName_.MaxLength = 250;
				
				AssemblyName_.CodeName="String";
				AssemblyName_.AllowDBNull=(bool)false;			AssemblyName_.Caption=SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
				AssemblyName_.ParentRow=(IRow)this;
				fieldAdd(F_N_AssemblyName,AssemblyName_);

object[] p4_ClassName = new object[] {string.Empty};
		
				ClassName_ = new BELLERIA.BLL.Fields.FieldString(F_N_ClassName,p4_ClassName);
				// Mirrors the 255-character truncation in the ClassName setter.
				ClassName_.MaxLength = 255;
				
				ClassName_.CodeName="String";
				ClassName_.AllowDBNull=(bool)true;			ClassName_.Caption=SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
				ClassName_.ParentRow=(IRow)this;
				fieldAdd(F_N_ClassName,ClassName_);

object[] p5_ClassConfig = new object[] {string.Empty};
		
				ClassConfig_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_ClassConfig,p5_ClassConfig);
				
				ClassConfig_.CodeName="Memo";
				ClassConfig_.AllowDBNull=(bool)true;			ClassConfig_.Caption=SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
				ClassConfig_.ParentRow=(IRow)this;
				fieldAdd(F_N_ClassConfig,ClassConfig_);

				if (parent != null && !isTemplate_) 
				{
					
				}
				// Runs only if a ParentTreeRowID field exists in the collection, since this class
				// adds none itself. It stores Guid.Empty when the row has no tree parent.
				if (FieldByName("ParentTreeRowID") != null)
				{
					FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
				}
		// Rows subscribe only when the document implements IObjectSubscriber. This happens after
		// all fields are in place, so the document sees a complete row.
		if (Document is IObjectSubscriber)
		{
		((IObjectSubscriber)Document).SubScribe_Row(this);
		}
				onload = false;
			}
			#region Save
			/// <summary>
			/// Template rows are never written and report success. BeforeSave_ManualCode and
			/// AfterSave_ManualCode run in both cases.
			/// </summary>
			public override bool Save(bool recursive)
			{
				bool ret = true;

				BeforeSave_ManualCode();
				if (!isTemplate_)
				{
					ret = base.Save(recursive);
				}
				// The hook receives the recursive flag, not the value of ret.
				AfterSave_ManualCode(recursive);
				return ret;
			}
        //---------------------------------------------


			public override bool Save()
			{
				bool ret = true;

				BeforeSave_ManualCode();
				if (!isTemplate_)
				{
					ret = base.Save();
				}
				// The non-recursive overload always hands false to the after-save hook.
				AfterSave_ManualCode(false);
				return ret;
			}
		#endregion	 
			#region PieceByKey
			/// <summary>
			/// For a template, for a blank key and for any other key this method returns null, so
			/// no key maps to a child collection.
			/// </summary>
			public override IRowCollection PieceByKey(string Key)
			{	
				if (isTemplate_) return null;
				if (string.IsNullOrWhiteSpace(Key)) return null;
				
				return null;
			}
			#region Interface members
		
			/// <summary>
			/// The explicit IRow member forwards to the override below, so both views of the row
			/// give the same text.
			/// </summary>
			string IRow.Summary
			{
				get
				{
					return Summary;
				}
			}
			#endregion
			#endregion

            #region Summary

            /// <summary>
            /// Order of sources: the type name for templates, then a non-blank result from
            /// summary_template_, then the Name field's value, then Target_Summary. Whichever is
            /// chosen passes through GetSummary_ManualCode last.
            /// </summary>
            public override string Summary
			{
				get
				{
				if (isTemplate_) return TypeName;
				string result = string.Empty;
                // Поиск обобщеннного информационного представления о объекте.
				if(!string.IsNullOrWhiteSpace(summary_template_))
				{
                  // Skipped here because initRow sets summary_template_ to an empty string.
                  result = CalculatedSummary(summary_template_); 
				  if (!string.IsNullOrWhiteSpace(result))
				  {
				    return result;
				  }
				}

				result = string.Empty;
				if (string.IsNullOrWhiteSpace(result)) //если оно не удалось формирование по шаблону - использовать значение по-умолчанию
				{
					// With no fields registered, result stays empty.
					if (FieldKeys.Count > 0)
					{
						// This class adds no field named Name, so this branch depends on fields
						// that come from elsewhere in the field collection.
						IField field = FieldByName("Name");
                        // Если это объект с указанным полем Name - то использовать это поле в качестве summary
                        // В противном случае использовать представление поля Target.
						if (field != null && field.FieldValue != null)
						{
						  result = field.FieldValue.ToString();
						}
						else
						{	
							// Text shorter than 512 characters is kept whole. A 600-character
							// target summary is cut to its first 511 characters, and a
							// 512-character one is also cut to 511.
							if(Target_Summary != null)if (Target_Summary.Length< 512)result=Target_Summary; else result= Target_Summary.Substring(0,511);
							
						}
					}
				}
				// The hook currently returns its input unchanged, so result is the final value.
				result = GetSummary_ManualCode(result);
				return result;
				}
			}
			#endregion

			#region Copy
			public override IRow Copy()
			{
				// The copy is built as a non-template row sharing this row's manager, document,
				// parent collection and parents. It is flagged isCopy_ before the base CopyTo
				// fills its values.
				IRow copy =(IRow) new FIELDEVENTS(manager_,document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
				((FIELDEVENTS)copy).isCopy_ = true;
				CopyTo(copy);
				return copy;
			}
			public override void CopyTo(IRow row)
			{
				base.CopyTo(row);
			}
			#endregion
			#region loadFieldsBack
			/// <summary>
			/// Re-binds the private field references to whatever objects the field collection now
			/// holds under each name. A field of a different type under one of these keys makes its
			/// cast throw InvalidCastException.
			/// </summary>
			protected override void loadFieldsBack()
			{
			Target_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_Target];
			BllEvent_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_BllEvent];
			EventCode_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_EventCode];
			AssemblyName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_AssemblyName];
			ClassName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_ClassName];
			ClassConfig_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_ClassConfig];
				// The base call comes after the local re-binding.
				base.loadFieldsBack();
			}
			#endregion
			#region loadCollectionsBack
			protected override void loadCollectionBack()
			{
				base.loadCollectionBack();
			}
			#endregion
			#region IsInternationalization 
			/// <summary>
			/// Rows of this type hold no per-language data.
			/// </summary>
			public override bool IsHaveMultilanguageData
			{
				get
				{
					return false;
				}
			}
			#endregion
			#region IsHaveLogMode 
			/// <summary>
			/// Changes to these rows are not marked for logging.
			/// </summary>
			public override bool IsLoggable
			{
				get
				{
					return false;
				}
			}
			#endregion
			#region setCollectionInCopy
			protected override void setCollectionInCopy(Row row_in)
			{
				base.setCollectionInCopy(row_in);
			}
			#endregion
		
			#region Events
			#region Manual code region
			 #region Constructor region             
            /// <summary>
            /// Методы, выполняемые перед построением объекта
            /// </summary>
            protected void BeforeConstructor_ManualCode()
            {
            }
   
            /// <summary>
            /// Методы, выполняемые после построением объекта
            /// </summary>
            protected void AfterConstructor_ManualCode()
            {
            }
            #endregion
            
            #region Public methods region
            /// <summary>
            /// Методы, выполняемые перед получением сводного названия объекта
            /// </summary>
            /// <returns></returns>
            protected string GetSummary_ManualCode(string result)
            {
              // Passes the summary through unchanged. Edits here change every Summary result,
              // including template-free fallbacks.
              return result;
            }
            #endregion
            
            #region Events implementation region
			#region BeforeSave
			/// <summary>
            /// Методы, выполняемые перед созранением объекта
            /// </summary>
            protected void BeforeSave_ManualCode()
            {
            }
            #endregion
            
            #region AfterSave
            /// <summary>
            /// Методы, выполняемые после созранением объекта
            /// </summary>
        
        protected void AfterSave_ManualCode(bool result)
        {
        }
        #endregion         
#endregion
#endregion
		#endregion
		}
		#region FIELDEVENTS_Constants

       /// <summary>
       /// Column and filter names for queries and journals over FIELDEVENTS rows.
       /// </summary>
       public static class FIELDEVENTS_Constants
		{
			public const string FIELDEVENTS_TypeName = "FIELDEVENTS";
			public const string Target = "Target";
			/// <summary>
			/// The row reference and enum columns filter on an "_ID" column. The text columns
			/// filter on their own names.
			/// </summary>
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
		/// Возвращает заголовок объекта в соответствии с текущей культурой.
		/// </summary>
		/// <param name="Culture">Текущая культура</param>
		/// <returns></returns>
		     public static string FIELDEVENTS_Caption(System.Globalization.CultureInfo Culture)
			 {
			 // ResourceManager.GetString returns null when the culture chain has no "Caption"
			 // entry.
			 ResourceManager RM = Resources.Document.ResourceManager;
			 return RM.GetString("Caption",Culture);
			 } 
		/// <summary>
		/// Возвращает коллекцию колонок представления по умолчанию для текущей культуры.
		       /// </summary>
		       /// <param name="culture">Текущая культура</param>
		/// <returns></returns>
		     public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
			 {
			 IFDJournalParameterColumn column = null;
			 
			 // The system columns come first; the six field columns are appended after them in
			 // field order.
			 List<IFDJournalParameterColumn> viewColumns=RowViewHelper.DefaultSystemRowViewColumns(culture,true,false);
			 
	ResourceManager RM = Resources.FIELDEVENTS_DefView.ResourceManager;
				// Every column here is sorted as a string and typed DbType.String. Only the last
				// constructor argument, the field class, tells them apart.
				column = new FDJournalParameterColumn("Target",RM.GetString("Target",culture),ColumnSortType.AsString,culture.Name,false, true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
				// These attributes let a consumer resolve the referenced row type. They match the
				// names initRow passes to the Target field.
				column.CustomAttributeSet("DocumentTypeName","GENPACKAGE");
				column.CustomAttributeSet("RowTypeName","GENERATOR_TARGET");
 viewColumns.Add(column);
				
				column = new FDJournalParameterColumn("BllEvent",RM.GetString("BllEvent",culture),ColumnSortType.AsString,culture.Name,false, true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
				// Names the same enumeration that initRow loads into the BllEvent field's
				// DataTable.
				column.CustomAttributeSet("EnumName","BLLFieldEvents");
 viewColumns.Add(column);
				
				column = new FDJournalParameterColumn("EventCode",RM.GetString("EventCode",culture),ColumnSortType.AsString,culture.Name,false, true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemo));
 viewColumns.Add(column);
				
				column = new FDJournalParameterColumn("AssemblyName",RM.GetString("AssemblyName",culture),ColumnSortType.AsString,culture.Name,false, true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
 viewColumns.Add(column);
				
				column = new FDJournalParameterColumn("ClassName",RM.GetString("ClassName",culture),ColumnSortType.AsString,culture.Name,false, true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
 viewColumns.Add(column);
				
				column = new FDJournalParameterColumn("ClassConfig",RM.GetString("ClassConfig",culture),ColumnSortType.AsString,culture.Name,false, true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemo));
 viewColumns.Add(column);
													// The list returned is the system columns plus six,
													// so the count is the system count + 6.
													return viewColumns;
              }
          }
          #endregion FIELDEVENTS_Constants
	}   //namespace
	#region Object Collection.


    namespace Objects.OBJECTTYPE 
    {  
     #region Collection clase.  


		///<summary>
		/// Class ObjectCollection  - коллекция строк.
		///</summary>
		public partial class FIELDEVENTSCollection : RowCollection, IRowCollection
		{
		/// <summary>
		/// Prevents a second subscription if registerRowCollection is reached again for this
		/// instance.
		/// </summary>
		private bool registered = false;
			#region FIELDEVENTSCollection
		public FIELDEVENTSCollection(string name, Document document, IRow parentRow) : base(name,document,parentRow)
		{
		// Every constructor ends here, so each collection tries to subscribe once at creation.
		initRowCollection();
		}
			#endregion
			#region FIELDEVENTSCollection
		public FIELDEVENTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) 	: base(name, document, parentRow, parentTreeRow)
		{
		initRowCollection();
		}
		 #endregion		
			#region FIELDEVENTSCollection
		public FIELDEVENTSCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
		{
		initRowCollection();
		}
			#endregion
			#region FIELDEVENTSCollection
		public FIELDEVENTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
		initRowCollection();
		}
			#endregion
			#region FIELDEVENTSCollection
		public FIELDEVENTSCollection(string name, Document document, IRow parentRow, bool template) : base(name,document,parentRow, template)
		{
		initRowCollection();
		}
			#endregion
			#region FIELDEVENTSCollection
		public FIELDEVENTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) 	: base(name, document, parentRow, parentTreeRow, template)
		{
		initRowCollection();
		}
		 #endregion		
			#region FIELDEVENTSCollection
		public FIELDEVENTSCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
		initRowCollection();
		}
			#endregion
			#region FIELDEVENTSCollection
		public FIELDEVENTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
		{
		initRowCollection();
		}
			#endregion
         private void initRowCollection()
		 {
           registerRowCollection();
         }


		 private void registerRowCollection()
		 {
         // Repeat calls return early, and the flag is set even when the document does not
         // implement IObjectSubscriber.
         if (registered) return;
					if (document is IObjectSubscriber)
		{
		((IObjectSubscriber)document).SubScribe_RowCollection(this);
		}

         registered = true;
         }
			#region Version
			///<summary>
			///Get Version
			///</summary>
			public override int Version
			{
				get
				{
				// Fixed version number of this collection type.
				return 1;
				}
			}
			#endregion


        protected override string getTypeNameCaption()
        {
		// Same encoded caption that initRow gives each row.
		return SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8=");
        }
			#region Remove
			public override bool Remove(IRow row)
			{
				// Virtual collections refuse removal, as do collections without a document or in a
				// read-only document. The result is false rather than an exception.
				if (virtual_) return false;
				if(document == null || document.ReadOnly) return false;

				if (row.IsNew)
				{
				}

				// All other removals are delegated to the base collection, including the row's
				// actual detachment.
				return base.Remove(row);
			}
			#endregion
			#region NewRow
			IRow IRowCollection.NewRow()
			{
				return NewRow();
			}

			IRow IRowCollection.NewRow(Guid rowID)
			{
				return NewRow(rowID);
			}
			/// <summary>
			/// A new random GUID becomes the row's ID. Template collections return null before one
			/// is generated.
			/// </summary>
			public FIELDEVENTS NewRow()
			{
			if (isTemplate_) return null;
				return NewRow(Guid.NewGuid());
			}
			/// <summary>
			/// Returns null instead of throwing when the collection is a template, is virtual, has
			/// no document, or the document is read-only outside loading.
			/// </summary>
			public FIELDEVENTS NewRow(Guid rowID)
			{
			if (isTemplate_) return null;
				if (virtual_) return null;
				if (document == null) return null;
				// During loading, a read-only document still accepts rows, so stored rows can be
				// rebuilt.
				if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
				{
				return null;
				}
				// Events are suppressed while loading. For example, rows rebuilt from storage
				// raise neither OnBeforeNewRow nor OnNewRow.
				bool eventmode = true;
				if (document.DocumentStateMode == DocumentStateModeResult.loading)
				{
				   eventmode = false;
				}
				// Uses the ID constructor, so the row is marked new and gets rowID before any
				// handler sees it.
				FIELDEVENTS row = new FIELDEVENTS(this, ParentRow, rowID);

				if (eventmode)
				{
				RowCancelArgs e = new RowCancelArgs(row); 
				Rise_OnBeforeNewRow(this, e);
					// A handler can veto creation. The reason is sent as a warning, the half-built
					// row is disposed, and nothing is added to the collection.
					if (e.Cancel)
					{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
					}
				}

				// The row is flagged as new and added before OnNewRow fires, so handlers already
				// find it in the collection.
				row.IsNew = true;
				Add(row);
				if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
				{
				}
				if (eventmode)
				{
				// The collection-level event fires first, then the row's own OnNewRow.
				Rise_OnNewRow(this, new RowArgs(row)); 
				row.Rise_OnNewRow(row, new RowArgs(row)); 
				}

				return row;
			}
			#endregion
           public override IRow getTemplateRow 
           {
           get
           {
            // Each access builds a fresh row bound to this collection and its parents. Callers
            // should not expect the same instance twice.
            FIELDEVENTS row = new FIELDEVENTS(this, this.ParentRow, this.ParentTreeRow);
            return row;
            }
            }
        #region indexer



			///<summary>
			///Indexer ID	/// gets and sets  object - FIELDEVENTS row in this collection.
			///</summary>
			///<remarks>
			/// Throw document exception if num index invalid.
			///</remarks>
			public new FIELDEVENTS this[System.Guid id]
			{
			get{
							// Each indexer returns null on a template collection. Otherwise it
							// casts the base lookup to FIELDEVENTS, and any base exception for a
							// bad key or index passes through.
							if (isTemplate_) return null;
					return (FIELDEVENTS) base[id];
			      }
			}
			///<summary>
			///Indexer ID	/// gets and sets  object - FIELDEVENTS row in this collection.
			///</summary>
			///<remarks>
			/// Throw document exception if num index invalid.
			///</remarks>
			public new FIELDEVENTS this[System.Guid id, bool unfiltered]
			{
			get{
							if (isTemplate_) return null;
					return (FIELDEVENTS) base[id, unfiltered];
			      }
			}

			///<summary>
			///Indexer Num	/// gets and sets   object - FIELDEVENTS row in this collection.
			///</summary>
			///<remarks>
			/// Throw document exception if num index invalid.
			///</remarks>
			public new FIELDEVENTS this[int index]
			{
			get{
							if (isTemplate_) return null;
					return (FIELDEVENTS) base[index];
			      }
			}
			///<summary>
			///Indexer Num	/// gets and sets   object - FIELDEVENTS row in this collection.
			///</summary>
			///<remarks>
			/// Throw document exception if num index invalid.
			///</remarks>
			public new FIELDEVENTS this[int index, bool unfiltered]
			{
			get{
							if (isTemplate_) return null;
					return (FIELDEVENTS) base[index, unfiltered];
			      }
			}

			///<summary>
			///Indexer string key	/// gets and sets   object - FIELDEVENTS row in this collection.
			///</summary>
			///<remarks>
			/// Throw document exception if num index invalid.
			///</remarks>
			public new FIELDEVENTS this[string key]
			{
			get{
							if (isTemplate_) return null;
					return (FIELDEVENTS) base[key];
			      }
			}
		#endregion

         #region properties

			 /// <summary>
			 /// The collection may hold any number of rows.
			 /// </summary>
			 public override bool AllowMultiRows
			 {
			 get
			 {
               return true;
			 }
			 }
			 #region AllowChildRows

			 /// <summary>
			 /// Rows cannot have child rows in a tree.
			 /// </summary>
			 public override bool AllowChildRows
			 {
			 get
			 {
               return false;
			 }
			 }
			 #endregion
         #endregion

         #region FreeRowResources

         /// <summary>
         /// Reports success for every row, new or not, without releasing anything here.
         /// </summary>
         protected override bool FreeRowResources(IRow row)
         {
            if (row.IsNew)
            {
            }
            return true;
         }

         #endregion
#region Queryable

/// <summary>The queryable row FIELDEVENTS collection.</summary>
public IQueryable <FIELDEVENTS> RowsQueryable
{
    // Returns null when Rows is null. Cast throws InvalidCastException when the query is
    // enumerated if any element is not a FIELDEVENTS.
    get { return Rows?.Cast <FIELDEVENTS> ().AsQueryable(); }
}

#endregion

		}

#endregion

  }	
}//Namespace 
#endregion
