/*
 * Stores one row of a person document's image table, with three fields: an integer sequence, an
 * image blob and a localized memo note. Each constructor hands its arguments to the Row base, sets
 * the row and document type names and calls initRow. initRow builds the fields, registers them
 * under the F_N_ keys, links the row to its parent tree row and subscribes it to the document. The
 * typed properties read and write through the private field objects, which loadFieldsBack rebinds
 * from the field collection by the same keys. Template rows skip the real save, and the summary
 * falls back to a Name field or the sequence text.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.Constants;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;
namespace BELLERIA.BLL.Objects.STDPerson
{
	/// <summary>
	/// Строка с коллекцией (нижняя таблица)
	/// </summary>
	/// 
	public class STDPersonDocumentImages : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Template row looked up in the document by this type name; initRow sets it only for
		/// non-template rows attached to a document, otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		/// <summary>
		/// The F_N_ names are the keys used both by fieldAdd in initRow and by loadFieldsBack, so
		/// changing one without the other breaks the rebinding.
		/// </summary>
		public const string F_N_Sequence = "Sequence";
		public const string F_N_DocumentImage = "DocumentImage";
		public const string F_N_Note = "Note";
		#region Field accessors

		/// <summary>
		///    Number
		/// </summary>
		public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }

		public string Sequence_Summary 
		{ 
			get 
			{ 
				// A null view value yields an empty string instead of a null reference exception
				// from ToString.
				return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); 
			} 
		}

		public int Sequence
		{
			// Writes go through the FieldInt object, so the value lives in the row's field
			// collection rather than in a variable of this class.
			set { Sequence_.Value = value; }
			get { return (Sequence_.Value); }
		}

		/// <summary>
		/// Null until initRow creates it, so any accessor used before initRow, for example from
		/// BeforeConstructor_ManualCode, would throw.
		/// </summary>
		BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
		public BELLERIA.BLL.Fields.FieldImage FIELD_DocumentImage { get { return DocumentImage_; } }

		public string DocumentImage_Summary 
		{ 
			get 
			{ 
				// Same null-to-empty rule as Sequence_Summary, applied to the image field's view
				// value.
				return FIELD_DocumentImage.ViewValue == null ? string.Empty : FIELD_DocumentImage.ViewValue.ToString(); 
			} 
		}

		public byte[] DocumentImage
		{
			set { DocumentImage_.Value = value; }
			// The stored object is cast to byte[]; a null value passes the cast and comes back as
			// null, which this field allows since AllowDBNull is true for it.
			get { return (byte[])(DocumentImage_.Value); }
		}

		BELLERIA.BLL.Fields.FieldImage DocumentImage_ = null;

		/// <summary>
		///    Примечание
		/// </summary>
		public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_Note { get { return Note_; } }

		public string Note_Summary 
		{ 
			get 
			{ 
				return FIELD_Note.ViewValue == null ? string.Empty : FIELD_Note.ViewValue.ToString(); 
			} 
		}

			/// <summary>
			///  Примечание
			/// </summary>
		public string Note
		{
			// Note_ is declared as FieldMemoLocalized but read and written through a FieldString
			// cast, so this property works only while that cast succeeds.
			set { ((FieldString)Note_).Value = value; }
			get { return ((FieldString)Note_).Value; }
		}


		BELLERIA.BLL.Fields.FieldMemoLocalized Note_ = null;

		/// <summary>
		/// Создать новую строку типа STDPersonDocumentImages с указанным в параметре ключом.
		/// </summary>
		/// <param name="parent">Коллекция строк-владелец.</param>
		/// <param name="parentRow">Строка родительской коллекции.</param>
		/// <param name="IDnew">
		/// Уникальный идентификатор новой строки.
		/// </param>
		public STDPersonDocumentImages(IRowCollection parent, IRow parentRow, Guid IDnew) :
			base(parent, parentRow)
		{
			// Every constructor brackets its work with the manual-code hooks, so custom steps run
			// before the type names are set and after all fields exist.
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonDocumentImages";
			documentTypeName_ = "STDPerson";
			// Only this constructor marks the row as new before initRow runs.
			isNew = true;
			initRow(parent, parentRow);
			// The supplied ID is written while onload is raised, the same flag initRow raises
			// while building fields, and it is lowered right after.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создать новую строку типа STDPersonDocumentImages.
		/// Уникальный идентификатор будет автоматически сформирован системой.
		/// </summary>
		/// <param name="parent">Коллекция строк-владелец.</param>
		/// <param name="parentRow">Строка родительской коллекции.</param>
		public STDPersonDocumentImages(IRowCollection parent, IRow parentRow) :
			base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonDocumentImages";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Создать новую строку типа STDPersonDocumentImages.
		/// </summary>
		/// <param name="parent">Коллекция строк-владелец.</param>
		/// <param name="parentRow">Строка родительской коллекции.</param>
		/// <param name="parentTreeRow">Строка, непосредственного владельца.</param>
		public STDPersonDocumentImages(IRowCollection parent, IRow parentRow, IRow parentTreeRow) 
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonDocumentImages";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}
	
		public STDPersonDocumentImages(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) 
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonDocumentImages";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}
		
		public STDPersonDocumentImages(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template) 
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonDocumentImages";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}
		
		public STDPersonDocumentImages(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) 
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonDocumentImages";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}
		
		public STDPersonDocumentImages(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName) 
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDPersonDocumentImages";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}
		

		
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			// The caption is decoded at run time from a Base64-encoded literal; the collection's
			// type caption uses the same literal.
			current_caption_ = SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjRjyDQtNC+0LrRg9C80LXQvdGC0LA=");
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("STDPersonDocumentImages");
			// onload stays raised until all three fields are added and the subscription is made,
			// and drops at the end of the method.
			onload = true;
			// An empty summary template makes Summary skip CalculatedSummary and go straight to
			// its fallback path.
			summary_template_ = "";
			// The property array carries only the Required setting, given as 0.
			object[] PropertiesOf_Sequence =
			{
				/*Required*/ 0,
				
			};
			// Each field follows the same order: create it with its property array, set code name,
			// nullability, caption and ParentRow, then register it with fieldAdd under its F_N_
			// key.
			Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, PropertiesOf_Sequence);
			((FieldBase)Sequence_).CodeName = @"Int";
			((FieldBase)Sequence_).AllowDBNull = false;
			((FieldBase)Sequence_).Caption = SystemUtils.StringFromBase64String("4oSW");
			((FieldBase)Sequence_).ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);
			// The image field receives a null blob type, this row's TypeName and the row itself as
			// its properties.
			object[] PropertiesOf_DocumentImage =
			{
				/*BlobType*/ null,
			    /*PersistentString*/ TypeName,
				/*TableRow*/ this,
				
			};
			DocumentImage_ = new BELLERIA.BLL.Fields.FieldImage(F_N_DocumentImage, PropertiesOf_DocumentImage);
			((FieldBase)DocumentImage_).CodeName = @"Image";
			((FieldBase)DocumentImage_).AllowDBNull = true;
			((FieldBase)DocumentImage_).Caption = SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
			((FieldBase)DocumentImage_).ParentRow = this;
			fieldAdd(F_N_DocumentImage, DocumentImage_);
			// The note starts from an empty string value.
			object[] PropertiesOf_Note =
			{
				/*Value*/ String.Empty,
				
			};
			Note_ = new BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_Note, PropertiesOf_Note);
			((FieldBase)Note_).CodeName = @"MultiLanguageMemo";
			((FieldBase)Note_).AllowDBNull = true;
			((FieldBase)Note_).Caption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
			((FieldBase)Note_).ParentRow = this;
			fieldAdd(F_N_Note, Note_);
			// Only a row whose field collection already holds a ParentTreeRowID field gets it set;
			// a row without a tree parent stores Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = 
					ParentTreeRow == null ? Guid.Empty :
					ParentTreeRow.ID;
			}
			// Подписаться на событие, определённое в настройках факультативного кода.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}

		/// <summary>
		/// Сохраняет текущий объект и при заданном значении recursive
		/// всю древовидную структуру целиком
		/// </summary>
		/// <param name="recursive">true если сохраняется всё дерево, false если только текущий объект</param>
		/// <returns>true в случае успешного сохранения.</returns>
		public override bool Save(bool recursive) 
		{
			// result starts as true, so a template row, which never reaches base.Save, reports
			// success.
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			// The after-save hook runs for template rows too and receives the recursive flag
			// unchanged.
			AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Save
		/// </summary>
		/// <returns>true если сохранение успешно</returns>
		public override bool Save() 
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			// The parameterless save passes false to the hook, the same value a non-recursive save
			// would pass.
			AfterSave_ManualCode(false);
			return result;
		}
		
		#endregion
		
		#region IRow Members
		/// <summary>
		/// Поиск подчинённой коллекции строк по ключу.
		/// <para>У строки этого типа подчинённых коллекций нет.</para>
		/// </summary>
		/// <param name="Key">
		/// Ключ: Ключ <see cref="BLL.Document.Row.Key"/>.
		/// </param>
		/// <returns>Всегда null.</returns>
		public override IRowCollection PieceByKey(string Key)
		{
			// Every path returns null; the template and blank-key checks only leave earlier.
			if (isTemplate_)
				return null;
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			return null;
		}
		string IRow.Summary 
		{ 
			get { return Summary; }
		}

		public override string Summary
		{
			get 
			{
				// Template rows show their type name instead of field data.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					// initRow sets summary_template_ to "", so this branch runs only if something
					// else assigns a template.
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				
				// This assignment leaves result empty, so the Name and Sequence fallback below
				// runs whenever FieldKeys is non-empty.
				result = @"" + string.Empty;
				// "{ Sequence }"
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						// A Name field with a non-null value wins; otherwise the sequence text is
						// used, so a sequence whose view value prints as "7" gives the summary
						// "7".
						IField summField = FieldByName("Name"); 
						if (summField != null && summField.FieldValue != null)
						{
							result = summField.FieldValue.ToString();
						} 
						else 
						{
							// Sequence text of 512 characters or more is cut to its first 511.
							if (Sequence_Summary != null)
							if (Sequence_Summary.Length < 512)
								   result = Sequence_Summary; 
							else result = Sequence_Summary.Substring(0, 511);
						}
					}
				}
				// The hook receives the fallback text and may replace it; its result should stay
				// within 512 characters.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		/// <summary>
		/// Создание копии строки.
		/// </summary>
		/// <returns>Копия текущей строки.</returns>
		public override IRow Copy()
		{
			// The copy is built through the manager constructor with template false and this row's
			// type name, so it has the same manager, document, collection and parents.
			IRow row = new STDPersonDocumentImages(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((STDPersonDocumentImages)row).isCopy_ = true;
			this.CopyTo(row);
			return row;
		}
		
		/// <summary>
		/// Подготовка текущей строки к копированию в указанную.
		/// </summary>
		/// <param name="row">Строка назначения.</param>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		
		#endregion
		
		protected override void loadFieldsBack()
		{
			// Rebinds the private field references to the objects now stored in fieldcollection; a
			// missing key or a field of another type makes the cast fail.
			Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
			DocumentImage_ = (BELLERIA.BLL.Fields.FieldImage)fieldcollection[F_N_DocumentImage];
			Note_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_Note];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		#region Custom accessors

		/// <summary>
		/// Is have locallization data
		/// </summary>
		/// <returns>Is have localization data</returns>
		public override bool IsHaveMultilanguageData { get { return true; } }

		/// <summary>
		/// Is object loggable to log or file
		/// </summary>
		public override bool IsLoggable { get { return false; } }
		#endregion

		#region Custom methods

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		#endregion факультативного кода
		protected void BeforeConstructor_ManualCode()
		{
		}
		protected void AfterConstructor_ManualCode()
		{
		}
		protected string GetSummary_ManualCode(string result)
		{
			// Результат выполнения не должен превышать 512 символов.
			return result;
		}
		protected void BeforeSave_ManualCode()
		{
		}
		protected void AfterSave_ManualCode(bool result)
		{
		}
	}
}
