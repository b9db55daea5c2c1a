/*
 * Defines a row type with six fields: a target row reference, a UI event enumeration value, event
 * code text, an assembly name, a class name and class configuration text. Every constructor runs
 * the before hook, sets the row and document type names and calls initRow. initRow builds the six
 * fields, registers them under their F_N_ names, fills ParentTreeRowID and subscribes the row to
 * the document; the after hook runs last. Typed properties read and write through the field
 * objects. Summary composes display text from the target and the event, and Save and Copy wrap the
 * base row behaviour.
 */
using System;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.OBJECTTYPE;



namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	public class ROWUIEVENTS : Row, IRow, IRowEvents
						
	{

			/// <summary>
			/// Filled in initRow from the document's row templates, only when a document exists and
			/// this row is not itself a template.
			/// </summary>
			protected IRow rowtemplate;

// Имена полей строки документа
            // Target
            public const string F_N_Target = "Target";
            // UIEvent
            public const string F_N_UIEvent = "UIEvent";
            // EventCode
            public const string F_N_EventCode = "EventCode";
            // AssemblyName
            public const string F_N_AssemblyName = "AssemblyName";
            // ClassName
            public const string F_N_ClassName = "ClassName";
            // ClassConfig
            public const string F_N_ClassConfig = "ClassConfig";


        // Объекты данных
		// Целевой объект
		private FieldRow Target_ = null;
		// Целевой объект
		public FieldRow FIELD_Target { get { return this.Target_; } }
		// Target_Summary
		public string Target_Summary { get { return this.Target_.ViewValue == null ? string.Empty :  this.Target_.ViewValue.ToString(); } }

		// Целевой объект
		public IRow Target 
		{
			get
			{
				return this.Target_.Value;
			}
			set
			{
				this.Target_.Value = (IRow) value;
			}
		}

		// UI событие
		private FieldEnum UIEvent_ = null;
		// UI событие
		public FieldEnum FIELD_UIEvent { get { return this.UIEvent_; } }
		// UIEvent_Summary
		public string UIEvent_Summary { get { return this.UIEvent_.ViewValue == null ? string.Empty :  this.UIEvent_.ViewValue.ToString(); } }

		// UI событие
		public enumGUIRowControlEvents UIEvent 
		{
			// The field stores an int, so reading casts it back to the enum; initRow starts it at
			// -1, which comes back as that raw enum value until something is assigned.
			get
			{
				// (int) 
				return (enumGUIRowControlEvents)this.UIEvent_.Value;
			}
			set
			{
				this.UIEvent_.Value = (int)value;
			}
		}

		// Код
		private FieldMemo EventCode_ = null;
		// Код
		public FieldMemo FIELD_EventCode { get { return this.EventCode_; } }
		// EventCode_Summary
		public string EventCode_Summary { get { return this.EventCode_.ViewValue == null ? string.Empty :  this.EventCode_.ViewValue.ToString(); } }

		// Код
		public string EventCode 
		{
			get
			{
				// (string) 
				return (string)this.EventCode_.Value;
			}
			set
			{
				this.EventCode_.Value = (string) value;
			}
		}

		// Сборка
		private FieldString AssemblyName_ = null;
		// Сборка
		public FieldString FIELD_AssemblyName { get { return this.AssemblyName_; } }
		// AssemblyName_Summary
		public string AssemblyName_Summary { get { return this.AssemblyName_.ViewValue == null ? string.Empty :  this.AssemblyName_.ViewValue.ToString(); } }

		// Сборка
		public string AssemblyName 
		{
			get
			{
				// (string) 
				return (string)this.AssemblyName_.Value;
			}
			set
			{ 
				// Null or blank names are stored unchanged; longer names are cut to the 250
				// characters set as MaxLength in initRow, so a 300-character name keeps its first
				// 250.
				if(string.IsNullOrWhiteSpace(value))
				{
					this.AssemblyName_.Value = value;
				}
				else
				{ 
					this.AssemblyName_.Value = value.Length > 250 ? value.Substring(0,250) : value;
				}
			}
		}

		// Класс
		private FieldString ClassName_ = null;
		// Класс
		public FieldString FIELD_ClassName { get { return this.ClassName_; } }
		// ClassName_Summary
		public string ClassName_Summary { get { return this.ClassName_.ViewValue == null ? string.Empty :  this.ClassName_.ViewValue.ToString(); } }

		// Класс
		public string ClassName 
		{
			get
			{
				// (string) 
				return (string)this.ClassName_.Value;
			}
			set
			{ 
				// Same rule with this field's 255-character limit: blank values pass through
				// unchanged, and a 260-character name is cut to its first 255.
				if(string.IsNullOrWhiteSpace(value))
				{
					this.ClassName_.Value = value;
				}
				else
				{ 
					this.ClassName_.Value = value.Length > 255 ? value.Substring(0,255) : value;
				}
			}
		}

		// Конфиг класса
		private FieldMemo ClassConfig_ = null;
		// Конфиг класса
		public FieldMemo FIELD_ClassConfig { get { return this.ClassConfig_; } }
		// ClassConfig_Summary
		public string ClassConfig_Summary { get { return this.ClassConfig_.ViewValue == null ? string.Empty :  this.ClassConfig_.ViewValue.ToString(); } }

		// Конфиг класса
		public string ClassConfig 
		{
			get
			{
				// (string) 
				return (string)this.ClassConfig_.Value;
			}
			set
			{
				this.ClassConfig_.Value = (string) value;
			}
		}



		/// <summary>
		/// Creates a row with a given ID. After initRow, the ID field is assigned with onload
		/// raised, the flag initRow also raises while setting up fields, and the row is flagged as
		/// new; the other constructors do neither.
		/// </summary>
		public ROWUIEVENTS(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{

			BeforeConstructor_ManualCode();

			typeName_ = "ROWUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";

			this.isNew = true;
			this.initRow(parent, parentRow);
			this.onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			this.onload = false;
			AfterConstructor_ManualCode();

		}
		
		public ROWUIEVENTS(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ROWUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			this.initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public ROWUIEVENTS(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ROWUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			this.initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public ROWUIEVENTS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ROWUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			this.initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public ROWUIEVENTS(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{

			BeforeConstructor_ManualCode();

			typeName_ = "ROWUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			this.initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}
		public ROWUIEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base( manager,  document, parent,  parentRow, parentTreeRow,  template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ROWUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			this.initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public ROWUIEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base( manager,  document, parent,  parentRow,  template,  typeName)
		{

			BeforeConstructor_ManualCode();

			typeName_ = "ROWUIEVENTS";
			documentTypeName_ = "OBJECTTYPE";
			this.initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}
		
		/// <summary>
		/// Reads document_, Manager, Document and ParentTreeRow. Every typed property dereferences
		/// the field objects created here, so reading one before this runs would throw
		/// NullReferenceException.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{

			// Тип данных строки документа
			this.rowDataType_ = RowDataType.Collection;

			// Текст в заголовке строки документа
			this.current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0YHRgtGA0L7QutC4");

			if(this.document_ != null && !isTemplate_)
				this.rowtemplate = this.Document.GetRowTemplate( "ROWUIEVENTS");

			// onload stays raised while the fields are created and given defaults, and is cleared
			// only at the end of this method.
			this.onload = true;

			this.summary_template_ = "";

			// Объекты данных
			object[] args_Target = new object[] { Guid.Empty, Manager, "GENERATOR_TARGET", "GENPACKAGE", this };
			// The argument array holds an empty Guid, the manager, two type-name strings and this
			// row; ROWUIEVENTS_Constants tags the Target journal column with the same two names.
			this.Target_ = new FieldRow(F_N_Target, args_Target);
			this.Target_.CodeName = "RowReference";
			this.Target_.AllowDBNull = false;
			this.Target_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			this.Target_.ParentRow = this;
			this.fieldAdd(F_N_Target, this.Target_);
			// Gives Target a preset value from an encoded RowInfo string, so a new row does not
			// start with an empty reference.
			Target_.AssignValue(new RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{HoN9RFkvVUewq1yxLM9LCg==}{QyMgVUkgQ29udHJvbCDQn9GA0LjQu9C+0LbQtdC90LjQtSA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));
    
			// Код события
			object[] args_UIEvent = new object[] { -1 };
			this.UIEvent_ = new FieldEnum(F_N_UIEvent, args_UIEvent);
			// The enumeration table is attached only when a manager exists; the CodeName matches
			// the enumeration name used for the UIEvent journal column.
			if(Manager != null)
				this.UIEvent_.DataTable = this.Manager.EnumeratorToDataTable("GUIRowControlEvents", false);
			this.UIEvent_.CodeName = "GUIRowControlEvents";
			this.UIEvent_.AllowDBNull = false;
			this.UIEvent_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
			this.UIEvent_.ParentRow = this;
			this.fieldAdd(F_N_UIEvent, this.UIEvent_);
    
			// Код
			object[] args_EventCode = new object[] { string.Empty };
			this.EventCode_ = new FieldMemo(F_N_EventCode, args_EventCode);
			this.EventCode_.CodeName = "Memo";
			this.EventCode_.AllowDBNull = true;
			this.EventCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			this.EventCode_.ParentRow = this;
			this.fieldAdd(F_N_EventCode, this.EventCode_);
    
			// Имя сборки
			object[] args_AssemblyName = new object[] { string.Empty };
			this.AssemblyName_ = new FieldString(F_N_AssemblyName, args_AssemblyName);
			// This MaxLength and the AssemblyName setter's truncation both use 250; ClassName
			// below pairs MaxLength 255 with its setter in the same way.
			this.AssemblyName_.MaxLength = 250;
			this.AssemblyName_.CodeName = "String";
			this.AssemblyName_.AllowDBNull = true;
			this.AssemblyName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			this.AssemblyName_.ParentRow = this;
			this.fieldAdd(F_N_AssemblyName, this.AssemblyName_);
    
			// Имя класса
			object[] args_ClassName = new object[] { string.Empty };
			this.ClassName_ = new FieldString(F_N_ClassName, args_ClassName);
			this.ClassName_.MaxLength = 255;
			this.ClassName_.CodeName = "String";
			this.ClassName_.AllowDBNull = true;
			this.ClassName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			this.ClassName_.ParentRow = this;
			this.fieldAdd(F_N_ClassName, this.ClassName_);
    
			// Конфиг класса
			object[] args_ClassConfig = new object[] { string.Empty };
			this.ClassConfig_ = new FieldMemo(F_N_ClassConfig, args_ClassConfig);
			this.ClassConfig_.CodeName = "Memo";
			this.ClassConfig_.AllowDBNull = true;
			this.ClassConfig_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			this.ClassConfig_.ParentRow = this;
			this.fieldAdd(F_N_ClassConfig, this.ClassConfig_);

    
			// Only rows whose field set contains ParentTreeRowID get it filled, with Guid.Empty
			// when there is no tree parent.
			if(FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ((ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID);
			}
    
			// Subscribes the row to its document when the document accepts subscriptions, as the
			// row collections do for themselves.
			if(Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
    
			onload = false;
		}


		/// <summary>
		/// A template row is never passed to the base save and reports true. The manual hooks run
		/// around the save either way; AfterSave receives the recursive flag, while the
		/// parameterless overload passes false.
		/// </summary>
		public override bool Save(bool recursive)
		{
		
			bool ret = true; 

			BeforeSave_ManualCode();
        
    		if(!this.isTemplate_)
    		{
				ret = base.Save(recursive);
    		}
    
 	  		AfterSave_ManualCode(recursive);

        	return ret;
		}

        public override bool Save()
        {

			bool ret = true; 

			BeforeSave_ManualCode();
        
    		if(!this.isTemplate_)
    		{
				ret = base.Save();
    		}
    
 	  		AfterSave_ManualCode(false);

        	return ret;

        }

		
		/// <summary>
		/// Returns null for every key, whatever the template state or the key.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_) return null;
			if(string.IsNullOrWhiteSpace(Key)) return null;

			return null;
		}

		
		string IRow.Summary { get { return this.Summary; } }

		public override string  Summary
		{
			get
			{

				// A template row shows its type name instead of any field data.
				if(isTemplate_) return base.TypeName;

				string result = string.Empty;

				// A non-blank summary_template_ wins when it yields text. Otherwise the text is
				// built from Target and UIEvent, each followed by a space when filled; for
				// example, target T and event E give "T E ".
				if(!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = this.CalculatedSummary(summary_template_);
					if(!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}


		
				// Формируем из заполненных полей
				
				result = 
				string.Empty 
								+ (this.FIELD_Target.IsEmpty ? string.Empty : this.Target_Summary + " ")
								+ (this.FIELD_UIEvent.IsEmpty ? string.Empty : this.UIEvent_Summary + " ")
								+ string.Empty;

				// Если не удалось сформировать резюме
				if(string.IsNullOrWhiteSpace(result))
				{
					// Fallback when that text is blank: the value of a Name field if one exists,
					// else the target summary capped at 511 characters, so a 600-character summary
					// keeps its first 511.
					if(this.FieldKeys.Count > 0)
					{
						IField f = this.FieldByName("Name");

						if(f != null && f.FieldValue != null)
						{
                            result = f.FieldValue.ToString();
                        }
						else if(Target_Summary != null)
							if(Target_Summary.Length < 512) result = Target_Summary;
							else result = Target_Summary.Substring(0,511);
					}
				}
		
				// Whatever was chosen passes through the manual hook, which here returns it
				// unchanged.
				result = GetSummary_ManualCode(result);
		
				return result;
			}
		}


		/// <summary>
		/// The copy is built with template set to false and this row's type name, marked as a copy,
		/// then filled by CopyTo, which defers to the base copy.
		/// </summary>
		public override IRow Copy()
		{
			IRow row = new ROWUIEVENTS(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((ROWUIEVENTS)row).isCopy_ = true;
			this.CopyTo(row);
			return row;
		}
	
		public override void CopyTo(IRow row)
		{

			base.CopyTo(row);
				}

		protected override void loadFieldsBack()
		{
	
			// Re-reads the typed field references from the field collection by the F_N_ names used
			// in fieldAdd, so a cast fails if a field under one of those names has a different
			// type.
			this.Target_ = (FieldRow)fieldcollection[F_N_Target];
			this.UIEvent_ = (FieldEnum)fieldcollection[F_N_UIEvent];
			this.EventCode_ = (FieldMemo)fieldcollection[F_N_EventCode];
			this.AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
			this.ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
			this.ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];

            base.loadFieldsBack();            
		}
	
		protected override void loadCollectionBack()
		{
            base.loadCollectionBack();
           
		}

		/// <summary>
		/// This row reports no multilanguage data and is not logged.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; } }

		public override bool IsLoggable { get { return false; } }

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}



		/// Дополнительный код вставляется в эту область 





#region MANUALCodeBeforeAfterConstructor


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



#endregion MANUALCodeBeforeAfterConstructor



#region MANUALCode





#endregion MANUALCode






	}
	// КОНЕЦ ОПИСАНИЯ КЛАССА СТРОКИ ДОКУМЕНТА ROWUIEVENTS
}
