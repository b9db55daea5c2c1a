/*
 * Defines a row type of the FDTypeList document with three fields: an integer sequence number, a
 * reference to a FieldMethods row, and a Boolean enum flag. Every constructor follows the same
 * order: the before hook, then the type and document names, then initRow to build and register the
 * fields, then the after hook. initRow creates each field, attaches it to the row with fieldAdd,
 * and hooks the filter handler that narrows which FieldMethods rows may be picked. loadFieldsBack
 * later rebinds the private field references from the field collection by name. Summary, Save and
 * Copy wrap base behaviour with template checks and empty manual-code hooks.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using BELLERIA.BLL.Objects.FDTypeList.Resources;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;

using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Common;


namespace BELLERIA.BLL.Objects.FDTypeList
{
	public class StructFieldMethods : Row, IRow
	{
		/// <summary>
		/// Filled by initRow only when the row belongs to a document and is not itself a template;
		/// otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// The field names double as keys: initRow registers each field under its F_N_ constant and
		/// loadFieldsBack reads it back with the same key, so the two must match.
		/// </summary>
		public const string F_N_Sequence = "Sequence";

		public FieldInt FIELD_Sequence 
		{
			get 
			{
				return Sequence_; 
			}
		}

		public string Sequence_Summary 
		{
			get 
			{
				// Returns an empty string rather than null when the field has no view value, so
				// Summary can concatenate it directly.
				return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); 
			}
		}

		public int Sequence 
		{
			set 
			{
				Sequence_.Value = value; 
			}
			get 
			{
				return Sequence_.Value; 
			}
		}
		public const string F_N_TheFieldMethod = "TheFieldMethod";

		public FieldRow FIELD_TheFieldMethod 
		{
			get 
			{
				return TheFieldMethod_; 
			}
		}

		public string TheFieldMethod_Summary 
		{
			get 
			{
				return FIELD_TheFieldMethod.ViewValue == null ? string.Empty : FIELD_TheFieldMethod.ViewValue.ToString(); 
			}
		}

		public IRow TheFieldMethod 
		{
			set 
			{
				TheFieldMethod_.Value = value as IRow; 
			}
			get 
			{
				return TheFieldMethod_.Value as IRow; 
			}
		}
		public const string F_N_AllowIt = "AllowIt";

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
				return FIELD_AllowIt.ViewValue == null ? string.Empty : FIELD_AllowIt.ViewValue.ToString(); 
			}
		}

		public enumBoolean AllowIt 
		{
			set 
			{
				// The enum is stored as its int value; initRow creates the field with -1, so
				// reading AllowIt before any assignment or load yields (enumBoolean)-1.
				AllowIt_.Value = (int)value; 
			}
			get 
			{
				return (enumBoolean)AllowIt_.Value; 
			}
		}
		/// <summary>
		/// Null until initRow runs; every constructor calls initRow, and loadFieldsBack can replace
		/// these references with the instances in the field collection.
		/// </summary>
		private FieldInt Sequence_ = null;
		private FieldRow TheFieldMethod_ = null;
		private FieldEnum AllowIt_ = null;


// new row
		public StructFieldMethods(IRowCollection parent, IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "StructFieldMethods";
			documentTypeName_ = "FDTypeList";	
			// Only this constructor marks the row as new and writes its ID; the other constructors
			// leave both to the data being loaded or copied.
			isNew = true;
			initRow(parent, parentRow);
			// onload is raised around the ID write, the same way initRow brackets its field setup.
			onload = true;
			// установка рассчитываемых и системных полей, которым можно присваивать значение 
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор для чтения из БД и загрузки
		/// </summary>
	 	public StructFieldMethods(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "StructFieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
	
		public StructFieldMethods(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "StructFieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public StructFieldMethods(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base (document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "StructFieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
	
		public StructFieldMethods(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base (document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "StructFieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public StructFieldMethods(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base (manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "StructFieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public StructFieldMethods(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base (manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "StructFieldMethods";
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("StructFieldMethods");
			onload = true;
summary_template_="";
			// Sequence starts at 0; the collection's NewRow overwrites it with a numerator value
			// whenever the document is not loading.
			Sequence_ = new FieldInt(StructFieldMethods.F_N_Sequence, 0);

			FIELD_Sequence.CodeName = "Int";
			FIELD_Sequence.AllowDBNull = false;
			FIELD_Sequence.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			FIELD_Sequence.ParentRow = this;
			fieldAdd(F_N_Sequence, FIELD_Sequence);
			// The reference starts at Guid.Empty, so it points at no row until one is assigned.
			// The default filter uses DocumentID as it stands when initRow runs, which limits
			// lookups to FieldMethods rows with that DocumentID.
			TheFieldMethod_ = new FieldRow(StructFieldMethods.F_N_TheFieldMethod, System.Guid.Empty, Manager, "FieldMethods", "FDTypeList", this);
			// фильтр по умолчанию для выбранного поиском объекта
			FIELD_TheFieldMethod.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, this.DocumentID);

			FIELD_TheFieldMethod.CodeName = "RowReference";
			FIELD_TheFieldMethod.AllowDBNull = false;
			FIELD_TheFieldMethod.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDRgNCw0LfQtNC10LvQsA==");
			FIELD_TheFieldMethod.ParentRow = this;
			fieldAdd(F_N_TheFieldMethod, FIELD_TheFieldMethod);
			// Every filter request on this field passes through TheFieldMethod_OnFieldFilter,
			// which adds parent-specific conditions to the default filter.
			FIELD_TheFieldMethod.OnFieldFilter += new FieldFilterEvent(TheFieldMethod_OnFieldFilter);

			AllowIt_ = new FieldEnum(StructFieldMethods.F_N_AllowIt, -1);
			// Without a manager the enum field gets no Boolean DataTable.
			if (Manager != null)
			AllowIt_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
			FIELD_AllowIt.CodeName = "Boolean";
			FIELD_AllowIt.AllowDBNull = false;
			FIELD_AllowIt.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");
			FIELD_AllowIt.ParentRow = this;
			fieldAdd(F_N_AllowIt, FIELD_AllowIt);

			// установка значений по умолчанию
			if ( FieldByName("ParentTreeRowID") != null)							
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
			// подписка на события объекта (если являемся со-документом)
			if ( this.Document is IObjectSubscriber )
			{
				((IObjectSubscriber)this.Document).SubScribe_Row(this);
			}
			// onload is cleared last, after the ParentTreeRowID default is set and after the row
			// is subscribed to a document that is an IObjectSubscriber.
			onload = false;
		}

		/// <summary>
		/// Adds a nested AND group under a fixed group key. Candidates must have a Row_ParentRowID
		/// equal to the RowID referenced by the parent's TheField. Their RowID is then tested with
		/// not_in_block against the TheFieldMethod values of StructFieldMethods rows whose
		/// ParentRowID is the parent's ID. ParentRow must be a ModeStructField, or both casts throw
		/// InvalidCastException.
		/// </summary>
		private void TheFieldMethod_OnFieldFilter(object sender, FieldFilterArgs e)
		{
			IFDFilterGroup rowGroup = e.GetGroup("175a0b41fb02469c8cb1317c6037065f", FDFilterGroup_operand.AND, true);

			IFDFilterGroup nestGroup = null;

			var nestFilterValue = ((Objects.FDTypeList.ModeStructField)(this.ParentRow)).FIELD_TheField.RowID;
			nestGroup = rowGroup.AddFilterGroup(FDFilterGroup_operand.AND, 1
				, string.Empty, "056a7447509f4cc793c25f32fc95e055");
			nestGroup.AddFilter("Row_ParentRowID", FDFilter_operand.equal, nestFilterValue);
			nestGroup.AddFilter("RowID", FDFilter_operand.not_in_block, null)
				.AddFilterValuesList("StructFieldMethods"
					, StructFieldMethods.F_N_TheFieldMethod
					, "ParentRowID"
					, FDFilter_operand.equal, ((Objects.FDTypeList.ModeStructField)(this.ParentRow)).ID);
			
		}

		/// <summary>
		/// Template rows skip base.Save and report true, yet both manual hooks still run; the
		/// parameterless overload passes false to the after hook.
		/// </summary>
		public override bool Save( bool recursive )
		{
			bool result = true;
			BeforeSave_ManualCode();

			if ( !isTemplate_ )
			{
				result = base.Save( recursive );
			}

			AfterSave_ManualCode( recursive );

			return result;
		}

		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if ( !isTemplate_ )
			{
				result = base.Save();
			}

			AfterSave_ManualCode(false);
			
			return result;
		}

		public override IRowCollection PieceByKey( string Key )
		{
			if (isTemplate_)
				return null;
			if ( string.IsNullOrWhiteSpace(Key) )
				return null;

			return null;
		}
		
		string IRow.Summary { get { return Summary; } }

		/// <summary>
		/// The summary is resolved in this order: the type name for templates, then a non-blank
		/// result of the summary template, then the TheFieldMethod summary plus a trailing space,
		/// then a Name field if the row has one, then the sequence text. GetSummary_ManualCode gets
		/// the last word.
		/// </summary>
		public override string Summary
		{
			get
			{
				if ( isTemplate_ )
					return TypeName;

				// initRow sets summary_template_ to an empty string, so this branch is taken only
				// if a template is assigned later.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					string summary_calculated = CalculatedSummary(summary_template_);

					if (!string.IsNullOrWhiteSpace(summary_calculated))
					{
						return summary_calculated;
					}
				}

				string summaryString = string.Empty;
					summaryString = string.Empty + (FIELD_TheFieldMethod.IsEmpty ? string.Empty : TheFieldMethod_Summary  + " ") + string.Empty;
					if (string.IsNullOrWhiteSpace(summaryString))
					{
						if ( FieldKeys.Count > 0 )
						{
							IField field = FieldByName("Name");
							if ( field != null && field.FieldValue != null )
							{
								summaryString = field.FieldValue.ToString();
							}
							else
							{
								// A sequence text of 511 characters or fewer is kept whole; one of
								// 512 or more, for example 600, is cut to its first 511.
								if (Sequence_Summary != null)
									if (Sequence_Summary.Length < 512)
										summaryString = Sequence_Summary;
									else
										summaryString = Sequence_Summary.Substring(0, 511);
							}
						}
					}

					summaryString = GetSummary_ManualCode(summaryString);
					return summaryString;
			}
		}// Summary

		/// <summary>
		/// Builds the copy as a non-template row with the same manager, document, collection and
		/// parents. It is flagged as a copy before CopyTo runs, so the flag is already set while
		/// values are copied.
		/// </summary>
		public override IRow Copy()
		{
			var temp = new StructFieldMethods(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName) ;
			// выставляем все признаки, которые отличают копию от оригинала 
			temp.isCopy_ = true;

			CopyTo(temp);
			
			return temp;
		}
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		/// <summary>
		/// Rebinds the typed private fields to the instances held in fieldcollection before base
		/// processing; a field of another type under one of these keys makes the cast throw
		/// InvalidCastException.
		/// </summary>
		protected override void loadFieldsBack() 
		{
			Sequence_ = (FieldInt)fieldcollection[StructFieldMethods.F_N_Sequence];
			TheFieldMethod_ = (FieldRow)fieldcollection[StructFieldMethods.F_N_TheFieldMethod];
			AllowIt_ = (FieldEnum)fieldcollection[StructFieldMethods.F_N_AllowIt];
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
				return false 
				;
			}
		}

		public override bool IsLoggable
		{
			get
			{
				return false 
				;
			}
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// These are empty extension points: the constructors call the two constructor hooks,
		/// Summary passes its result through GetSummary_ManualCode, and both Save overloads call
		/// the save hooks, even for templates.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
			// Сюда можно добавить код, выполняемый в начале конструктора
		}

		protected void AfterConstructor_ManualCode()
		{
			// Сюда можно добавить код, выполняемый в конце конструктора
		}

		protected string GetSummary_ManualCode(string result)
		{
			// Сюда можно добавить код, изменяющий Summary
			return result;
		}

		protected void BeforeSave_ManualCode()
		{
			// Сюда можно ввести код исполняемей перед сохранением
		}

		protected void AfterSave_ManualCode( bool result )
		{
			// Сюда можно ввести код автоматической нумерации и т.д.
		}
	}
}
