//Сформировано автоматически, не рекомендуется вносить изменения!!!
//версия сборки для документа может быть изменена в любой момент.
//Если используется серверная сборка скриптов платформы - обновите документ через менеджер документов.
using System;
using System.Collections.Generic;
using BELLERIA;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
namespace BELLERIA.BLL.Objects.STDAccount
{
	/// <summary>
	/// Represents a collection-type row holding a reference to an STDAcc_Account row, start and end
	/// dates that do not accept database null, and a localized note that does. Every constructor
	/// sets the type and document names and then calls initRow, which creates the four fields,
	/// registers each by its F_N_ name, and subscribes the row to its document when the document is
	/// an IObjectSubscriber. The typed properties read and write through the field objects, which
	/// loadFieldsBack re-binds from the field collection after a reload. Save skips persistence and
	/// Summary returns the type name for template rows; otherwise Summary builds text from the
	/// fields' view values.
	/// </summary>
	public class STDAccDeputy : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Each F_N_ constant is the key fieldAdd stores its field under and the key loadFieldsBack
		/// reads it back with.
		/// </summary>
		public const string F_N_AccRef = "AccRef";
		/// <summary>
		/// Set in initRow only for a non-template row attached to a document; stays null otherwise.
		/// </summary>
		protected IRow rowtemplate;
		private FieldRow AccRef_ = null;
		public FieldRow FIELD_AccRef
		{
			get
			{
				return AccRef_;
			}
		}

		public string AccRef_Summary
		{
			get
			{
				// Gives an empty string, not null, when the field has no view value; the other
				// _Summary properties work the same way.
				return FIELD_AccRef.ViewValue == null ? string.Empty : FIELD_AccRef.ViewValue.ToString();
			}
		}

		public IRow AccRef
		{
			set
			{
				// Reads and writes go through AccRef_.Value, so the field object, not this
				// property, holds the value.
				AccRef_.Value = value;
			}
			get
			{
				return AccRef_.Value;
			}
		}

		public const string F_N_StartAt = "StartAt";
		private FieldDateTime StartAt_ = null;
		public FieldDateTime FIELD_StartAt
		{
			get
			{
				return StartAt_;
			}
		}

		public string StartAt_Summary
		{
			get
			{
				return FIELD_StartAt.ViewValue == null ? string.Empty : FIELD_StartAt.ViewValue.ToString();
			}
		}

		public DateTime StartAt
		{
			set
			{
				// Starts as DateTime.MinValue, the initial value the field receives in initRow;
				// EndsAt starts the same way.
				StartAt_.Value = value;
			}
			get
			{
				return StartAt_.Value;
			}
		}

		public const string F_N_EndsAt = "EndsAt";
		private FieldDateTime EndsAt_ = null;
		public FieldDateTime FIELD_EndsAt
		{
			get
			{
				return EndsAt_;
			}
		}

		public string EndsAt_Summary
		{
			get
			{
				return FIELD_EndsAt.ViewValue == null ? string.Empty : FIELD_EndsAt.ViewValue.ToString();
			}
		}

		public DateTime EndsAt
		{
			set
			{
				EndsAt_.Value = value;
			}
			get
			{
				return EndsAt_.Value;
			}
		}

		public const string F_N_Note = "Note";
		private FieldMemoLocalized Note_ = null;
		public FieldMemoLocalized FIELD_Note
		{
			get
			{
				return Note_;
			}
		}

		public string Note_Summary
		{
			get { return FIELD_Note.ViewValue == null ? string.Empty : FIELD_Note.ViewValue.ToString(); }
		}

		public string Note
		{
			set
			{
				Note_.Value = value;
			}
			get
			{
				return Note_.Value;
			}
		}
		
		public STDAccDeputy(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAccDeputy";
			documentTypeName_ = "STDAccount";
			// isNew is set before initRow, and the caller's ID is written inside the same onload =
			// true / false bracket that initRow uses while building fields.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue=IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// The remaining constructors differ only in which base constructor they call; each sets
		/// the same names and runs initRow, so every path ends with the same four fields.
		/// </summary>
		public STDAccDeputy(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAccDeputy";
			documentTypeName_ = "STDAccount";
			initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public STDAccDeputy(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAccDeputy";
			documentTypeName_ = "STDAccount";
			initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public STDAccDeputy(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAccDeputy";
			documentTypeName_ = "STDAccount";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public STDAccDeputy(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAccDeputy";
			documentTypeName_ = "STDAccount";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public STDAccDeputy(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template,string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAccDeputy";
			documentTypeName_ = "STDAccount";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public STDAccDeputy(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template,string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDAccDeputy";
			documentTypeName_ = "STDAccount";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}



		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// Marks the row as collection data and sets its caption from a Base64 string.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNC80LXRgdGC0LjRgtC10LvQuA==");
			// A document must already have registered a row template named "STDAccDeputy"; the
			// account document does so in initDocument.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("STDAccDeputy");
			// onload stays true through field creation, the ParentTreeRowID write and the document
			// subscription, until the last line of this method.
			onload = true;
			// An empty summary template makes Summary skip CalculatedSummary and build its text
			// from field values.
			summary_template_ = "";
			// The reference targets rows of type "STDAcc_Account" in document type "STDAccount",
			// starts at Guid.Empty and does not accept database null.
			AccRef_ = new FieldRow(F_N_AccRef, Guid.Empty, ((IRow)this).Manager, "STDAcc_Account", "STDAccount",this);
			AccRef_.CodeName = "RowReference";
			AccRef_.AllowDBNull = false;
			AccRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
			AccRef_.ParentRow = this;
			fieldAdd(F_N_AccRef, AccRef_);
			StartAt_ = new FieldDateTime(F_N_StartAt, DateTime.MinValue);
			StartAt_.CodeName = "DateTime";
			StartAt_.AllowDBNull = false;
			StartAt_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGH0LDQu9C+");
			StartAt_.ParentRow = this;
			fieldAdd(F_N_StartAt, StartAt_);
			EndsAt_ = new FieldDateTime(F_N_EndsAt, DateTime.MinValue);
			EndsAt_.CodeName = "DateTime";
			EndsAt_.AllowDBNull = false;
			EndsAt_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QutC+0L3Rh9Cw0L3QuNC1");
			EndsAt_.ParentRow = this;
			fieldAdd(F_N_EndsAt, EndsAt_);
			// The note starts empty and is the only one of the four fields that accepts database
			// null.
			Note_ = new FieldMemoLocalized(F_N_Note, string.Empty);
			Note_.CodeName = "MultiLanguageMemo";
			Note_.AllowDBNull = true;
			Note_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			Note_.ParentRow = this;
			fieldAdd(F_N_Note, Note_);
			if (parent != null && !isTemplate_)
			{
			}
			// Written only when the base row defines a ParentTreeRowID field: the tree parent's
			// ID, or Guid.Empty when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			// Subscribing after all fields are added means the document's SubScribe_Row finds all
			// four when it iterates row.Fields.
			if (Document is IObjectSubscriber)
			{
				(Document as IObjectSubscriber).SubScribe_Row(this);
			}
			onload = false;
		}
		/// <summary>
		/// Сохраняет данные в базу. 
		/// </summary>
		/// <returns>true - если операция прошла успешно</returns>
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			// The manual-code hooks run for template rows too, but only non-template rows reach
			// base.Save; a template returns true without persisting.
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Сохраняет данные в базу. 
		/// </summary>
		/// <returns>true - если операция прошла успешно</returns>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			// Same flow as Save(bool), except that AfterSave_ManualCode always receives false.
			AfterSave_ManualCode(false);
			return result;
		}
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_)
				return null;
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			// Every path returns null: this row type has no child pieces for any key.
			return null;
		}
		
		string IRow.Summary
		{
			// Explicit IRow.Summary sends interface callers to the override below, so both give
			// the same text.
			get { return Summary; }
		}

		public override string Summary
		{
			get
			{
				// Order of preference: TypeName for templates, then a non-blank CalculatedSummary
				// result, then the non-empty view values of AccRef, StartAt and EndsAt, then a
				// field named "Name", then the AccRef summary.
				if (isTemplate_)
					return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Each non-empty field adds its view text and a space: a reference shown as "X"
				// with only StartAt set gives "X ", the start date text and a trailing space. The
				// note never enters this text.
				result =
					(FIELD_AccRef.IsEmpty ? string.Empty : AccRef_Summary + " ")
				+ (FIELD_StartAt.IsEmpty ? string.Empty : StartAt_Summary + " ")
				+ (FIELD_EndsAt.IsEmpty ? string.Empty : EndsAt_Summary + " ")
				+ string.Empty;
				// Reached when all three fields are empty or their view texts add up to whitespace
				// only.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField name = FieldByName("Name");
						if (name != null && name.FieldValue != null)
						{
							result = name.FieldValue.ToString();
						}
						else
						{
							// Text of 512 characters or more is cut to its first 511, so a
							// 600-character reference summary becomes 511 characters.
							if (AccRef_Summary != null)
								if (AccRef_Summary.Length < 512)
									result = AccRef_Summary;
								else
									result = AccRef_Summary.Substring(0, 511);
						}
					}
				}
				// The manual hook receives the chosen text last and returns it unchanged.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}



		public override IRow Copy()
		{
			// Builds a row with the same manager, document, parent collection and parent rows;
			// isCopy_ is set before CopyTo copies the field values.
			IRow result =
			new STDAccDeputy(manager_, document_, parent_, ParentRow, ParentTreeRow,false,TypeName);
			((STDAccDeputy)result).isCopy_ = true;
			((IRow)this).CopyTo(result);
			return result;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		protected override void loadFieldsBack()
		{
			// Re-binds the typed references by field name after the field collection has been
			// replaced; each cast throws if a stored field has another type.
			AccRef_ = (FieldRow)fieldcollection[F_N_AccRef];
			StartAt_ = (FieldDateTime)fieldcollection[F_N_StartAt];
			EndsAt_ = (FieldDateTime)fieldcollection[F_N_EndsAt];
			Note_ = (FieldMemoLocalized)fieldcollection[F_N_Note];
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
				// Always true; the Note field is a FieldMemoLocalized.
				return true;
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
		

		#region Добавлено вручную
		/// <summary>
		/// Manual-code hooks called from the constructors, Save and Summary; here they are empty or
		/// return their input, so they change nothing.
		/// </summary>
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
		#endregion
	} 
} 
