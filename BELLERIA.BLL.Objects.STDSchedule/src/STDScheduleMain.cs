/*
 * Defines one row type of the STDSchedule document: a record with ten typed fields that the base
 * class Row keeps in its field collection. These are a name, a creation date, a note, a start
 * time, a repeat flag, a stop date and four references to rows of other documents. Every
 * constructor runs the same sequence: the before-constructor hook, setting typeName_ and
 * documentTypeName_, initRow to build and register the fields, then the after-constructor hook.
 * Each field has a private backing reference, a FIELD_ accessor, a _Summary text and a typed
 * property, and loadFieldsBack re-binds the backing references from the collection by name.
 * Summary, Copy and Save override the base behaviour; template rows skip saving and return their
 * type name as their summary.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using System.Data;
using BELLERIA.BLL.Objects.STDSchedule;

#region Manual
// Тут можно писать свой код
#endregion

namespace BELLERIA.BLL.Objects.STDSchedule
{
	/// <summary>
	/// Row: "STDScheduleMain" (Расписание)
	/// Document: "STDSchedule" (Расписания)
	/// </summary>
	public class STDScheduleMain: Row, IRow, IRowEvents
	{
		#region >CONSTRUCTORS PART
				
		/// <summary>
		/// Creates a new row with a given identity. isNew marks it as unsaved, and the ID field is
		/// assigned only after initRow has run, with onload raised just around that assignment, the
		/// same way initRow raises it around field construction.
		/// </summary>
		public STDScheduleMain(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
			:base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

            typeName_ = "STDScheduleMain";
            documentTypeName_ = "STDSchedule";
			isNew = true;
				
			initRow(parent, parentRow);
			onload = true;

			FieldByName("ID").FieldValue = IDnew;

			onload = false;

			AfterConstructor_ManualCode();

			
			
		}
				
		/// <summary>
		/// Unlike the Guid overload, this one sets neither isNew nor the ID field and leaves both
		/// to the base constructor.
		/// </summary>
		public STDScheduleMain(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			:base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
            typeName_ = "STDScheduleMain";
            documentTypeName_ = "STDSchedule";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();

		}
				
		/// <summary>
		/// Passes a tree parent to the base constructor; initRow later copies that parent's ID into
		/// ParentTreeRowID when the field exists.
		/// </summary>
		public STDScheduleMain(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			:base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

            typeName_ = "STDScheduleMain";
            documentTypeName_ = "STDSchedule";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
				
		/// <summary>
		/// Passes the document and the template flag to the base constructor; initRow reads
		/// isTemplate_ to decide whether to fetch a row template.
		/// </summary>
		public STDScheduleMain(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			:base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

            typeName_ = "STDScheduleMain";
            documentTypeName_ = "STDSchedule";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
				
		public STDScheduleMain(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			:base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();

            typeName_ = "STDScheduleMain";
            documentTypeName_ = "STDSchedule";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
				
		/// <summary>
		/// Copy uses this overload, passing the source row's manager, document, parent, tree parent
		/// and TypeName, with template set to false.
		/// </summary>
		public STDScheduleMain(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
			:base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

            typeName_ = "STDScheduleMain";
            documentTypeName_ = "STDSchedule";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
				
				
		public STDScheduleMain(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
			:base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

            typeName_ = "STDScheduleMain";
            documentTypeName_ = "STDSchedule";

			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
				

		/// <summary>
		/// Builds the row's schema. It sets the data type and a caption decoded from Base64, and
		/// fetches the document's template for this row type only when a document is attached and
		/// the row is not itself a template. The ten fields then follow one pattern: construct with
		/// a default value, set CodeName, AllowDBNull and a Base64-decoded caption, point ParentRow
		/// at this row, and register the field under its F_N_ name constant, which loadFieldsBack
		/// later uses to find it again.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{

         
            rowDataType_ = RowDataType.Row;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0L/QuNGB0LDQvdC40LU=");
			if(document_!=null && !isTemplate_)
				rowtemplate=Document.GetRowTemplate("STDScheduleMain");

			// This row type drops the ParentRowID field before adding its own fields.
			fieldRemove("ParentRowID");
			 
			// onload stays true for the whole field build and is cleared only at the end, after
			// the document subscription.
			onload=true;
			// An empty template makes Summary skip CalculatedSummary and build its text from the
			// name and type fields instead.
			summary_template_="";
			ScheduleName_ = new FieldString(F_N_ScheduleName, new object[]{ string.Empty});
			// Matches the truncation in the ScheduleName setter, which also cuts values to 128
			// characters.
			ScheduleName_.MaxLength = 128;
			ScheduleName_.CodeName = "String";
			ScheduleName_.AllowDBNull = false;
			ScheduleName_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			ScheduleName_.ParentRow=this;
			fieldAdd(F_N_ScheduleName, ScheduleName_);
			// Date fields default to DateTime.MinValue; of the three, only ScheduleStopDateTime
			// allows database null.
			ScheduleDateTime_ = new FieldDateTime(F_N_ScheduleDateTime, new object[]{ DateTime.MinValue});
			ScheduleDateTime_.CodeName = "DateTime";
			ScheduleDateTime_.AllowDBNull = false;
			ScheduleDateTime_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0YHQvtC30LTQsNC90LjRjw==");
			ScheduleDateTime_.ParentRow=this;
			fieldAdd(F_N_ScheduleDateTime, ScheduleDateTime_);
			ScheduleNote_ = new FieldMemo(F_N_ScheduleNote, new object[]{ string.Empty});
			ScheduleNote_.CodeName = "Memo";
			ScheduleNote_.AllowDBNull = true;
			ScheduleNote_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			ScheduleNote_.ParentRow=this;
			fieldAdd(F_N_ScheduleNote, ScheduleNote_);
			// A row reference starts at Guid.Empty and gets the manager, the referenced row type,
			// its document type name and this row as owner; the other three references follow the
			// same pattern.
			ScheduleType_ = new FieldRow(F_N_ScheduleType, new object[]{ Guid.Empty, Manager, "STDScheduleTypeMain", "STDSheduleType", this});
			ScheduleType_.CodeName = "RowReference";
			ScheduleType_.AllowDBNull = false;
			ScheduleType_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC30LDQv9GD0YHQutCw");
			ScheduleType_.ParentRow=this;
			fieldAdd(F_N_ScheduleType, ScheduleType_);
			ScheduleStart_ = new FieldDateTime(F_N_ScheduleStart, new object[]{ DateTime.MinValue});
			ScheduleStart_.CodeName = "DateTime";
			ScheduleStart_.AllowDBNull = false;
			ScheduleStart_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGH0LDRgtGM");
			ScheduleStart_.ParentRow=this;
			fieldAdd(F_N_ScheduleStart, ScheduleStart_);
			// The repeat flag starts at -1. Its value table is loaded from the YesNo enumerator
			// only when a manager is available, so a row built without one has no DataTable on
			// this field.
			ShceduleRepeat_ = new FieldEnum(F_N_ShceduleRepeat, new object[]{ -1});
			if(Manager != null) ShceduleRepeat_.DataTable=Manager.EnumeratorToDataTable("YesNo", false);
			ShceduleRepeat_.CodeName = "YesNo";
			ShceduleRepeat_.AllowDBNull = false;
			ShceduleRepeat_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtCy0YLQvtGA0Y/RgtGM");
			ShceduleRepeat_.ParentRow=this;
			fieldAdd(F_N_ShceduleRepeat, ShceduleRepeat_);
			ScheduleRepeatType_ = new FieldRow(F_N_ScheduleRepeatType, new object[]{ Guid.Empty, Manager, "STDScheduleRepeatMain", "STDScheduleRepeat", this});
			ScheduleRepeatType_.CodeName = "RowReference";
			ScheduleRepeatType_.AllowDBNull = true;
			ScheduleRepeatType_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNC10L3QuNGP");
			ScheduleRepeatType_.ParentRow=this;
			fieldAdd(F_N_ScheduleRepeatType, ScheduleRepeatType_);
			ScheduleRepeatPeriod_ = new FieldRow(F_N_ScheduleRepeatPeriod, new object[]{ Guid.Empty, Manager, "STDScheduleRepeatPeriodMain", "STDScheduleRepeatPeriod", this});
			ScheduleRepeatPeriod_.CodeName = "RowReference";
			ScheduleRepeatPeriod_.AllowDBNull = true;
			ScheduleRepeatPeriod_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtCy0YLQvtGA0Y/RgtGMINCyINGC0LXRh9C10L3QuNC4");
			ScheduleRepeatPeriod_.ParentRow=this;
			fieldAdd(F_N_ScheduleRepeatPeriod, ScheduleRepeatPeriod_);
			ScheduleStopDateTime_ = new FieldDateTime(F_N_ScheduleStopDateTime, new object[]{ DateTime.MinValue});
			ScheduleStopDateTime_.CodeName = "DateTime";
			ScheduleStopDateTime_.AllowDBNull = true;
			ScheduleStopDateTime_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdGC0LDQvdC+0LLQuNGC0Yw=");
			ScheduleStopDateTime_.ParentRow=this;
			fieldAdd(F_N_ScheduleStopDateTime, ScheduleStopDateTime_);
			ScheduleStopAfter_ = new FieldRow(F_N_ScheduleStopAfter, new object[]{ Guid.Empty, Manager, "STDScheduleStopMain", "STDScheduleStop", this});
			ScheduleStopAfter_.CodeName = "RowReference";
			ScheduleStopAfter_.AllowDBNull = true;
			ScheduleStopAfter_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdGC0LDQvdC+0LLQuNGC0Ywg0YfQtdGA0LXQtw==");
			ScheduleStopAfter_.ParentRow=this;
			fieldAdd(F_N_ScheduleStopAfter, ScheduleStopAfter_);

            // ParentTreeRowID is written only when that field exists: Guid.Empty for a row with no
            // tree parent, otherwise the parent's ID.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;  
            }


            // Registers the row with its document only when the document implements
            // IObjectSubscriber; other documents get no call.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
			onload=false;
		}
				
				
		#endregion
				
		/// <summary>
		/// Holds the document's template row for this type; it stays unset for template rows and
		/// for rows built without a document.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

		#region >FIELDS PART
		/// <summary>
		/// NameOfConstant: F_N_ScheduleName = "ScheduleName"
		/// </summary>
		public const string F_N_ScheduleName = "ScheduleName";

		/// <summary>
		/// Название
		/// </summary>
		public FieldString FIELD_ScheduleName
		{
			get
			{
				return ScheduleName_;
			}
		} 

		/// <summary>
		/// Each _Summary property turns the field's ViewValue into text and gives an empty string
		/// when ViewValue is null; Summary joins the name and type ones.
		/// </summary>
		public  string ScheduleName_Summary
		{
			get
			{
				return FIELD_ScheduleName.ViewValue == null ? string.Empty : FIELD_ScheduleName.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		public  string ScheduleName
		{
			get
			{
				return ScheduleName_.Value;
			}

			// Null, empty and whitespace values are stored as given. Any other value longer than
			// 128 characters is cut, so a 130-character name keeps only its first 128 characters.
			set
			{
                if (string.IsNullOrWhiteSpace(value))
                {
                    ScheduleName_.Value = value;
                }
                else
                {
                    ScheduleName_.Value = (value.Length > 128 ? value.Substring(0, 128) : value);
                }
			}
		}
		#endregion


		/// <summary>
		/// NameOfConstant: F_N_ScheduleDateTime = "ScheduleDateTime"
		/// </summary>
		public const string F_N_ScheduleDateTime = "ScheduleDateTime";

		/// <summary>
		/// Дата создания
		/// </summary>
		public FieldDateTime FIELD_ScheduleDateTime
		{
			get
			{
				return ScheduleDateTime_;
			}
		} 

		public  string ScheduleDateTime_Summary
		{
			get
			{
				return FIELD_ScheduleDateTime.ViewValue == null ? string.Empty : FIELD_ScheduleDateTime.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		public  DateTime ScheduleDateTime
		{
			get
			{
				return ScheduleDateTime_.Value;
			}

			set
			{
				ScheduleDateTime_.Value = value;
			}
		}
		#endregion


		/// <summary>
		/// NameOfConstant: F_N_ScheduleNote = "ScheduleNote"
		/// </summary>
		public const string F_N_ScheduleNote = "ScheduleNote";

		/// <summary>
		/// Описание
		/// </summary>
		public FieldMemo FIELD_ScheduleNote
		{
			get
			{
				return ScheduleNote_;
			}
		} 

		public  string ScheduleNote_Summary
		{
			get
			{
				return FIELD_ScheduleNote.ViewValue == null ? string.Empty : FIELD_ScheduleNote.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		/// <summary>
		/// Unlike the name, this value is not truncated, and null is accepted since the field
		/// allows database null.
		/// </summary>
		public  string ScheduleNote
		{
			get
			{
				return ((FieldString)ScheduleNote_).Value;
			}

			set
			{
				((FieldString)ScheduleNote_).Value = value;
			}
		}
		#endregion


		/// <summary>
		/// NameOfConstant: F_N_ScheduleType = "ScheduleType"
		/// </summary>
		public const string F_N_ScheduleType = "ScheduleType";

		/// <summary>
		/// Тип запуска
		/// </summary>
		public FieldRow FIELD_ScheduleType
		{
			get
			{
				return ScheduleType_;
			}
		} 

		public  string ScheduleType_Summary
		{
			get
			{
				return FIELD_ScheduleType.ViewValue == null ? string.Empty : FIELD_ScheduleType.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		public  IRow ScheduleType
		{
			get
			{
				return ScheduleType_.Value;
			}

			set
			{
				ScheduleType_.Value = value;
			}
		}
		#endregion


		/// <summary>
		/// NameOfConstant: F_N_ScheduleStart = "ScheduleStart"
		/// </summary>
		public const string F_N_ScheduleStart = "ScheduleStart";

		/// <summary>
		/// Начать
		/// </summary>
		public FieldDateTime FIELD_ScheduleStart
		{
			get
			{
				return ScheduleStart_;
			}
		} 

		public  string ScheduleStart_Summary
		{
			get
			{
				return FIELD_ScheduleStart.ViewValue == null ? string.Empty : FIELD_ScheduleStart.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		public  DateTime ScheduleStart
		{
			get
			{
				return ScheduleStart_.Value;
			}

			set
			{
				ScheduleStart_.Value = value;
			}
		}
		#endregion


		/// <summary>
		/// NameOfConstant: F_N_ShceduleRepeat = "ShceduleRepeat"
		/// </summary>
		public const string F_N_ShceduleRepeat = "ShceduleRepeat";

		/// <summary>
		/// Повторять
		/// </summary>
		public FieldEnum FIELD_ShceduleRepeat
		{
			get
			{
				return ShceduleRepeat_;
			}
		} 

		public  string ShceduleRepeat_Summary
		{
			get
			{
				return FIELD_ShceduleRepeat.ViewValue == null ? string.Empty : FIELD_ShceduleRepeat.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		/// <summary>
		/// The stored int is cast to enumYesNo and back, so the initial -1 from initRow reads as
		/// (enumYesNo)(-1), which is a named member only if the enum defines that value.
		/// </summary>
		public  enumYesNo ShceduleRepeat
		{
			get
			{
				return (enumYesNo)ShceduleRepeat_.Value;
			}

			set
			{
				ShceduleRepeat_.Value = (int)value;
			}
		}
		#endregion


		/// <summary>
		/// NameOfConstant: F_N_ScheduleRepeatType = "ScheduleRepeatType"
		/// </summary>
		public const string F_N_ScheduleRepeatType = "ScheduleRepeatType";

		/// <summary>
		/// Период повторения
		/// </summary>
		public FieldRow FIELD_ScheduleRepeatType
		{
			get
			{
				return ScheduleRepeatType_;
			}
		} 

		public  string ScheduleRepeatType_Summary
		{
			get
			{
				return FIELD_ScheduleRepeatType.ViewValue == null ? string.Empty : FIELD_ScheduleRepeatType.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		public  IRow ScheduleRepeatType
		{
			get
			{
				return ScheduleRepeatType_.Value;
			}

			set
			{
				ScheduleRepeatType_.Value = value;
			}
		}
		#endregion


		/// <summary>
		/// NameOfConstant: F_N_ScheduleRepeatPeriod = "ScheduleRepeatPeriod"
		/// </summary>
		public const string F_N_ScheduleRepeatPeriod = "ScheduleRepeatPeriod";

		/// <summary>
		/// Повторять в течение
		/// </summary>
		public FieldRow FIELD_ScheduleRepeatPeriod
		{
			get
			{
				return ScheduleRepeatPeriod_;
			}
		} 

		public  string ScheduleRepeatPeriod_Summary
		{
			get
			{
				return FIELD_ScheduleRepeatPeriod.ViewValue == null ? string.Empty : FIELD_ScheduleRepeatPeriod.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		public  IRow ScheduleRepeatPeriod
		{
			get
			{
				return ScheduleRepeatPeriod_.Value;
			}

			set
			{
				ScheduleRepeatPeriod_.Value = value;
			}
		}
		#endregion


		/// <summary>
		/// NameOfConstant: F_N_ScheduleStopDateTime = "ScheduleStopDateTime"
		/// </summary>
		public const string F_N_ScheduleStopDateTime = "ScheduleStopDateTime";

		/// <summary>
		/// Остановить не позже
		/// </summary>
		public FieldDateTime FIELD_ScheduleStopDateTime
		{
			get
			{
				return ScheduleStopDateTime_;
			}
		} 

		public  string ScheduleStopDateTime_Summary
		{
			get
			{
				return FIELD_ScheduleStopDateTime.ViewValue == null ? string.Empty : FIELD_ScheduleStopDateTime.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		public  DateTime ScheduleStopDateTime
		{
			get
			{
				return ScheduleStopDateTime_.Value;
			}

			set
			{
				ScheduleStopDateTime_.Value = value;
			}
		}
		#endregion


		/// <summary>
		/// NameOfConstant: F_N_ScheduleStopAfter = "ScheduleStopAfter"
		/// </summary>
		public const string F_N_ScheduleStopAfter = "ScheduleStopAfter";

		/// <summary>
		/// Остановить через
		/// </summary>
		public FieldRow FIELD_ScheduleStopAfter
		{
			get
			{
				return ScheduleStopAfter_;
			}
		} 

		public  string ScheduleStopAfter_Summary
		{
			get
			{
				return FIELD_ScheduleStopAfter.ViewValue == null ? string.Empty : FIELD_ScheduleStopAfter.ViewValue.ToString();
			}
		}

		#region >PROPERTIES PART

		public  IRow ScheduleStopAfter
		{
			get
			{
				return ScheduleStopAfter_.Value;
			}

			set
			{
				ScheduleStopAfter_.Value = value;
			}
		}
		#endregion


		#endregion
		#region >LOAD FIELDS BACK PART
				
		/// <summary>
		/// Backing references to the field objects; initRow creates them and loadFieldsBack
		/// re-reads them from fieldcollection, so they must stay in step with the collection's
		/// entries.
		/// </summary>
		private FieldString ScheduleName_ = null;
		private FieldDateTime ScheduleDateTime_ = null;
		private FieldMemo ScheduleNote_ = null;
		private FieldRow ScheduleType_ = null;
		private FieldDateTime ScheduleStart_ = null;
		private FieldEnum ShceduleRepeat_ = null;
		private FieldRow ScheduleRepeatType_ = null;
		private FieldRow ScheduleRepeatPeriod_ = null;
		private FieldDateTime ScheduleStopDateTime_ = null;
		private FieldRow ScheduleStopAfter_ = null;
		/// <summary>
		/// Re-binds each backing reference from the field collection by its name constant before
		/// the base runs; an entry of a different field type makes its cast throw
		/// InvalidCastException.
		/// </summary>
		protected override void loadFieldsBack() 
		{
			ScheduleName_ = (FieldString)fieldcollection[F_N_ScheduleName];
			ScheduleDateTime_ = (FieldDateTime)fieldcollection[F_N_ScheduleDateTime];
			ScheduleNote_ = (FieldMemo)fieldcollection[F_N_ScheduleNote];
			ScheduleType_ = (FieldRow)fieldcollection[F_N_ScheduleType];
			ScheduleStart_ = (FieldDateTime)fieldcollection[F_N_ScheduleStart];
			ShceduleRepeat_ = (FieldEnum)fieldcollection[F_N_ShceduleRepeat];
			ScheduleRepeatType_ = (FieldRow)fieldcollection[F_N_ScheduleRepeatType];
			ScheduleRepeatPeriod_ = (FieldRow)fieldcollection[F_N_ScheduleRepeatPeriod];
			ScheduleStopDateTime_ = (FieldDateTime)fieldcollection[F_N_ScheduleStopDateTime];
			ScheduleStopAfter_ = (FieldRow)fieldcollection[F_N_ScheduleStopAfter];
			base.loadFieldsBack();
		}
				
		#endregion
				
		#region >LOAD COLLECTION BACK PART
				
		/// <summary>
		/// Adds nothing to the base, since this row type defines no child collections; PieceByKey
		/// matches this by returning null for every key.
		/// </summary>
		protected override void loadCollectionBack() 
		{
			base.loadCollectionBack();
		}
				
		#endregion
				
		#region >CONVERT PART
		/// <summary>
		/// Template rows return their type name. Otherwise a non-blank result from
		/// CalculatedSummary on summary_template_ wins. Failing that, the name and type summaries
		/// are joined, each followed by a space: name "Nightly" with type "Daily" gives "Nightly
		/// Daily ", and an empty type gives "Nightly ". This fallback text passes through
		/// GetSummary_ManualCode before it is returned.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return  TypeName;
				string result = string.Empty;

				if(!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				result =  string.Empty +
				(FIELD_ScheduleName.IsEmpty?string.Empty:ScheduleName_Summary + " ") + 
				(FIELD_ScheduleType.IsEmpty?string.Empty:ScheduleType_Summary + " ") + 
				string.Empty;
				// Reached only when both name and type are empty. With at least one field key, a
				// non-null Name field value is used; otherwise ScheduleName_Summary is used, cut
				// to 511 characters when it is 512 or longer. With no field keys the result stays
				// blank.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField f = FieldByName("Name");
						if ((f != null) && (f.FieldValue != null))
						{
							result = f.FieldValue.ToString();
						}
						else
						{
							if(ScheduleName_Summary != null)
                                if(ScheduleName_Summary.Length < 512)
								    result = ScheduleName_Summary;
                                else
                                    result = ScheduleName_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		#endregion
				
		#region >COPY PART
		/// <summary>
		/// Builds a non-template sibling with the same manager, document, parent and tree parent,
		/// flags it with isCopy_ before copying, then copies this row's data into it through the
		/// IRow interface.
		/// </summary>
		public override IRow Copy()
		{
			IRow newRow = new STDScheduleMain(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((STDScheduleMain)newRow).isCopy_ = true;
			((IRow)this).CopyTo(newRow);
			return newRow; 
		}
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		#endregion
				
		#region >SAVE PART
		/// <summary>
		/// Template rows are never saved and report true; other rows return the base result. The
		/// after-save hook runs in both cases and receives false here.
		/// </summary>
		public override bool Save()
		{
			bool saveResult = true;
			BeforeSave_ManualCode();
						
							if(!isTemplate_)
							{
									saveResult = base.Save();
							}
			AfterSave_ManualCode(false);
			return saveResult;
		}
				
		/// <summary>
		/// Same flow as Save(), passing recursive to the base; AfterSave_ManualCode receives the
		/// recursive flag rather than the save result.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool saveResult = true;
			BeforeSave_ManualCode();
						
							if (!isTemplate_)
							{
								saveResult = base.Save(recursive);
							}
			AfterSave_ManualCode(recursive);	
			return saveResult;
		}
		#endregion
		#region >PIECES PART
		/// <summary>
		/// Template rows and blank keys return null first; the switch has no cases, so every other
		/// key also returns null.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch(Key)
			{
                default:
					break;
			}
			return null;
		}
		#endregion
				
		
		#region >INTERFACE PART
		/// <summary>
		/// Explicit IRow implementation that routes interface callers to the overriding Summary
		/// above.
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary 
		{
			get
			{
				return Summary;
			}
		}
		#endregion
				

		#region >ToRowType PART
				
		#endregion
				
		#region >OTHER PART
		/// <summary>
		/// Both flags are fixed to false for every instance of this row type.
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
		#endregion
		#region >MANUAL PART
				
		
		#region >MANUAL CONSTRUCTOR START PART
		#region >MANUAL BEFORE CONSTRUCTOR START PART
		/// <summary>
		/// The hook bodies are empty. Constructors call the before hook ahead of setting the type
		/// names, and the after hook once initRow has finished.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		
		}
		#endregion
				
		#region >MANUAL AFTER CONSTRUCTOR START PART
		protected void AfterConstructor_ManualCode()
		{
		
		}
		#endregion
				
		#endregion
		#region >MANUAL GET SUMMARY START PART
		/// <summary>
		/// Receives the fallback summary text and returns it unchanged.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		#endregion
		#region >MANUAL BEFORE AFTER SAVE START PART
		
		/// <summary>
		/// Called by both Save overloads, including for template rows where the base save is
		/// skipped.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		
		}
		
		protected void AfterSave_ManualCode(bool result)
		{
		
		}
		#endregion
				
		#endregion
	}
}
