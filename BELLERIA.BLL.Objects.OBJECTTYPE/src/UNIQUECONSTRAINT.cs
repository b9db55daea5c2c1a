/*
 * Defines the UNIQUECONSTRAINT record of the OBJECTTYPE document, a constants class with its table
 * and field names, and UNIQUECONSTRAINTCollection, which creates and serves these rows. A row has
 * three fields (Name, PerParent, TheComment) and two child collections kept under the keys
 * CONSTRAINTFIELD and UCCHECK_INTERVALS. Every row constructor calls initRow, which builds the
 * fields, creates the child collections only for non-template rows that have a parent collection,
 * and subscribes the row with a subscriber document. PieceByKey maps the keys to those
 * collections, and loadFieldsBack and loadCollectionBack rebind the private references from the
 * base's dictionaries. The collection follows the same NewRow flow as UCCHECK_INTERVALSCollection:
 * state checks, a cancellable before-event, Add, then events unless the document is loading.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using System.Data;
using System.Linq;
using System.Resources;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	#region UNIQUECONSTRAINT
	/// <summary>
	/// Запись документа.<br/>
	/// Уникальность ограничений
	/// </summary>
	public class UNIQUECONSTRAINT : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		#region Members
		/// <summary>
		/// Set in initRow from the document's UNIQUECONSTRAINT template when a document exists and
		/// this row is not a template; otherwise it stays null.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;
		/// <summary>
		/// These field references are created in initRow and rebound in loadFieldsBack; the typed
		/// properties below read and write through them directly.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString Name_ = null;
		private BELLERIA.BLL.Fields.FieldEnum PerParent_ = null;
		private BELLERIA.BLL.Fields.FieldMemo TheComment_ = null;
		/// <summary>
		/// Captions for the two child collections are built per instance from Base64 text; they are
		/// public fields and can be overwritten by callers.
		/// </summary>
		public string CONSTRAINTFIELDCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70Y8g0L7Qs9GA0LDQvdC40YfQtdC90LjRjw==");
		private CONSTRAINTFIELDCollection CONSTRAINTFIELDCollection_ = null;
		public string UCCHECK_INTERVALSCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNCy0LDQu9GLINC+0LPRgNCw0L3QuNGH0LXQvdC40Y8=");
		private UCCHECK_INTERVALSCollection UCCHECK_INTERVALSCollection_ = null;
		#endregion Members

		#region Constants
		/// <summary>
		/// Имя поля Наименование в таблице UNIQUECONSTRAINT
		/// </summary>
		public const string F_N_Name = "Name";
		/// <summary>
		/// Имя поля По родителю в таблице UNIQUECONSTRAINT
		/// </summary>
		public const string F_N_PerParent = "PerParent";
		/// <summary>
		/// Имя поля Описание в таблице UNIQUECONSTRAINT
		/// </summary>
		public const string F_N_TheComment = "TheComment";
		/// <summary>
		/// These keys are used to register the child collections in initRow and to find them again
		/// in PieceByKey and loadCollectionBack.
		/// </summary>
		public const string CONSTRAINTFIELDKey = "CONSTRAINTFIELD";
		public const string UCCHECK_INTERVALSKey = "UCCHECK_INTERVALS";
		#endregion Constants

		#region Поля

		/// <summary>
		/// Поле 'Наименование', 'string'
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_Name { get { return Name_; } }
		/// <summary>
		/// Returns string.Empty when the field's display value is null, and otherwise that value's
		/// ToString.
		/// </summary>
		public string Name_Summary
		{
			get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
		}
		/// <summary>
		/// Наименование
		/// </summary>
		public string Name
		{
			get
			{
				return Name_.Value;
			}
			
			set
			{
				// Null, empty or whitespace values are stored as given; others are cut to the
				// 80-character MaxLength set in initRow, so a 100-character name keeps its first
				// 80 characters.
				if (string.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					Name_.Value = value.Length > 80 ? value.Substring(0, 80) : value;
				}
			}
		}


		/// <summary>
		/// Поле 'По родителю', 'Boolean'
		/// </summary>
		public BELLERIA.BLL.Fields.FieldEnum FIELD_PerParent { get { return PerParent_; } }
		public string PerParent_Summary
		{
			get { return FIELD_PerParent.ViewValue == null ? string.Empty : FIELD_PerParent.ViewValue.ToString(); }
		}
		/// <summary>
		/// По родителю
		/// </summary>
		public enumBoolean PerParent
		{
			get
			{
				 // The enum field stores an int, and the cast here does no range check, so the
				 // initial -1 from initRow comes back as that number cast to enumBoolean until a
				 // value is set.
				 return (enumBoolean)PerParent_.Value;
			}
			
			set
			{
				PerParent_.Value = (int)value;
			}
		}


		/// <summary>
		/// Поле 'Описание', 'Memo'
		/// </summary>
		public BELLERIA.BLL.Fields.FieldMemo FIELD_TheComment { get { return TheComment_; } }
		public string TheComment_Summary
		{
			get { return FIELD_TheComment.ViewValue == null ? string.Empty : FIELD_TheComment.ViewValue.ToString(); }
		}
		/// <summary>
		/// Описание
		/// </summary>
		public string TheComment
		{
			get
			{
				// Reads and writes the memo text through its FieldString view.
				return ((BELLERIA.BLL.Fields.FieldString)TheComment_).Value;
			}
			
			set
			{
				((BELLERIA.BLL.Fields.FieldString)TheComment_).Value = value;
			}
		}

		/// <summary>
		/// Both child collection properties are null for template rows and for rows built without a
		/// parent collection, because initRow creates the collections only in that case.
		/// </summary>
		public CONSTRAINTFIELDCollection CONSTRAINTFIELDCollection { get { return CONSTRAINTFIELDCollection_; } }

		public UCCHECK_INTERVALSCollection UCCHECK_INTERVALSCollection { get { return UCCHECK_INTERVALSCollection_; } }

		#endregion Поля

		#region Конструкторы
		/// <summary>
		/// Конструктор для создания НОВОЙ записи без добавления её в коллекцию.
		/// В колекции записей для пользователя новая запись не появляется.
		/// Выполняются следующие команды:
		/// <para>NewRow.IsNew = true;</para>
		/// <para>Parent.Add(NewRow);</para>
		/// </summary>
		/// <param name="parent">Коллекция записей, которой принадлежит данная запись.<br />
		/// Если запись создается как отдельный объект, а не в коллекции, передается null</param>
		/// <param name="parentRow">Родительская запись. В случае если данная запись документа является виртуальной, 
		/// передается владелец в котором будет храниться эта запись.<br />
		/// Если такого нет, передается null</param>
		/// <param name="IDnew">ID новой записи</param>
		public UNIQUECONSTRAINT(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "UNIQUECONSTRAINT";
			documentTypeName_ = "OBJECTTYPE";
			// Only this constructor marks the row new and writes an ID; the collection's NewRow
			// uses it. The ID is written after initRow, with onload raised again the same way
			// initRow brackets its field setup.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		public UNIQUECONSTRAINT(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			: base(parent, parentRow)
		{
			// Unlike the Guid overload, this and the remaining constructors neither set isNew nor
			// write an ID.
			BeforeConstructor_ManualCode();

			typeName_ = "UNIQUECONSTRAINT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public UNIQUECONSTRAINT(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "UNIQUECONSTRAINT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public UNIQUECONSTRAINT(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "UNIQUECONSTRAINT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public UNIQUECONSTRAINT(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "UNIQUECONSTRAINT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public UNIQUECONSTRAINT(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			// Copy uses this overload, so a copy keeps the source's manager, document, parent,
			// tree parent and type name.
			BeforeConstructor_ManualCode();

			typeName_ = "UNIQUECONSTRAINT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public UNIQUECONSTRAINT(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "UNIQUECONSTRAINT";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		#endregion Конструкторы

		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			// Runs inside every constructor after the type names are set. It builds each field,
			// gives it a caption and this row as its parent, and adds it under its name constant
			// while onload is true.
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
		    current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjQtSDRg9C90LjQutCw0LvRjNC90L7RgdGC0Lg=");
			if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("UNIQUECONSTRAINT");
			onload = true;
			summary_template_ = "";
			object[] parValues = { string.Empty };
			// Name starts as an empty string, allows DB null and is limited to 80 characters.
			Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, parValues);
			Name_.MaxLength = 80;
			Name_.CodeName = "String";
			Name_.AllowDBNull = true;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			object[] parValues1 = { -1 };
			PerParent_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_PerParent, parValues1);
			// PerParent starts at -1 and does not allow DB null; its Boolean lookup table is
			// loaded only when a Manager is present, so without one the field has no DataTable.
			if (Manager != null) PerParent_.DataTable =  Manager.EnumeratorToDataTable("Boolean", false);
			PerParent_.CodeName = "Boolean";
			PerParent_.AllowDBNull = false;
			PerParent_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRgNC+0LTQuNGC0LXQu9GO");
			PerParent_.ParentRow = this;
			fieldAdd(F_N_PerParent, PerParent_);
			object[] parValues2 = { string.Empty };
			TheComment_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_TheComment, parValues2);
			TheComment_.CodeName = "Memo";
			TheComment_.AllowDBNull = true;
			TheComment_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			TheComment_.ParentRow = this;
			fieldAdd(F_N_TheComment, TheComment_);

			// Коллекция записей таблицы CONSTRAINTFIELDCollection
			if (parent != null && !isTemplate_)
			{
				CONSTRAINTFIELDCollection_ = new CONSTRAINTFIELDCollection(CONSTRAINTFIELDKey, (Document)parent.Document, this);
				PieceCollectionAdd(CONSTRAINTFIELDKey, CONSTRAINTFIELDCollection_);
			}

			// Коллекция записей таблицы UCCHECK_INTERVALSCollection
			if (parent != null && !isTemplate_)
			{
				UCCHECK_INTERVALSCollection_ = new UCCHECK_INTERVALSCollection(UCCHECK_INTERVALSKey, (Document)parent.Document, this);
				PieceCollectionAdd(UCCHECK_INTERVALSKey, UCCHECK_INTERVALSCollection_);
			}

			// Written only when such a field exists; a row without a tree parent gets Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// The row subscribes with the document only if the document implements
			// IObjectSubscriber; otherwise no subscription is made.
			if (base.Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)base.Document).SubScribe_Row(this);
			}
			
		    onload = false;
		}

		public override bool Save(bool recursive)
		{
			// Template rows are never written: ret stays true and base.Save is skipped, but both
			// save hooks still run.
			bool ret = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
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
			if (!isTemplate_)
			{
				ret = base.Save();
			}
			// The parameterless overload always passes false to the after-save hook.
			AfterSave_ManualCode(false);
			return ret;	
		}

		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			// Returns null for template rows and for blank or unknown keys. The switch compares
			// case-sensitively, so "constraintfield" also returns null.
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				case CONSTRAINTFIELDKey:
 					return CONSTRAINTFIELDCollection_;
				case UCCHECK_INTERVALSKey:
 					return UCCHECK_INTERVALSCollection_;
				default: return null;
			}
		}

		/// <summary>
		/// The explicit IRow member forwards to the override below, so both paths return the same
		/// text.
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary
		{
			get
			{
				return Summary;
			}
		}
		public override string Summary
		{
			get
			{
				// Template rows return their type name. A non-blank summary_template_ is tried
				// first, though initRow sets it to an empty string.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Joins the Name and PerParent display values, each followed by a space;
				// TheComment is left out. For example, a Name of "UQ1" and a PerParent displayed
				// as "Yes" give "UQ1 Yes ".
				result = string.Empty
					 + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
					 + (FIELD_PerParent.IsEmpty ? string.Empty : PerParent_Summary + " ")
					 + string.Empty
					;
                if (string.IsNullOrWhiteSpace(result))
				{
					// This fallback runs only when both parts are empty or whitespace. It uses the
					// raw Name value if it is not null; otherwise Name_Summary is kept as is below
					// 512 characters and cut to its first 511 characters from 512 on.
					if (FieldKeys.Count > 0)
					{
						IField summaryField = FieldByName(F_N_Name);
						if (summaryField != null && summaryField.FieldValue != null)
						{
							result = summaryField.FieldValue.ToString();
						}
						else
						{
							if (Name_Summary != null) if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511); 
							
						}						
					}
				}
				// This hook returns the text unchanged in this code.
				result= GetSummary_ManualCode(result);
				return result;
				}
		}

		/// <summary>
		/// Создание копии текущей записи. Без сохранения в базу данных.
		/// При этом с колонки основной таблицы копируются без проверки, вложенные таблицы в дополнительных колонках
		/// создаются отдельно
		/// </summary>
		/// <returns>Копию или null в случае ошибки</returns>
		public override BELLERIA.BLL.Document.IRow Copy()
		{
			// The new instance comes from the manager overload, which writes no ID itself, is
			// flagged as a copy, and is then filled by CopyTo.
			BELLERIA.BLL.Document.IRow ret = new UNIQUECONSTRAINT(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((UNIQUECONSTRAINT)ret).isCopy_ = true;
			CopyTo(ret);
			return ret;
		}

		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{
			// Adds nothing to the base copy.
			base.CopyTo(row);
		}

		protected override void loadFieldsBack()
		{
			// Rebinds the typed field references from fieldcollection by name; a cast throws if a
			// stored field has a different type.
			Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
			PerParent_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_PerParent];
			TheComment_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_TheComment];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// Rebinds both child collection references from the piece dictionary using the same
			// keys initRow registered them under.
			CONSTRAINTFIELDCollection_ = (CONSTRAINTFIELDCollection)PieceCollection_[CONSTRAINTFIELDKey];
			UCCHECK_INTERVALSCollection_ = (UCCHECK_INTERVALSCollection)PieceCollection_[UCCHECK_INTERVALSKey];
			base.loadCollectionBack();
		}

		/// <summary>
		/// Rows of this type report no multilanguage data and are not logged.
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
			((UNIQUECONSTRAINT)row_in).CONSTRAINTFIELDCollection_ = CONSTRAINTFIELDCollection_;
			((UNIQUECONSTRAINT)row_in).UCCHECK_INTERVALSCollection_ = UCCHECK_INTERVALSCollection_;
			base.setCollectionInCopy(row_in);
		}

		#region ManualCode
		/// <summary>
		/// Empty hooks called before and after every constructor body and around both Save
		/// overloads; GetSummary_ManualCode ends Summary.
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
		#endregion ManualCode

	}
	#endregion UNIQUECONSTRAINT

	#region UNIQUECONSTRAINT_Constants
	/// <summary>
	/// Константы списка документа.<br/>
	/// Уникальность ограничений (Таблица 'UNIQUECONSTRAINT')
	/// </summary>
	public static partial class UNIQUECONSTRAINT_Constants
	{
		/// <summary>
		/// Имя таблицы в БД
		/// </summary>
		public const string UNIQUECONSTRAINT_TypeName = "UNIQUECONSTRAINT";

		/// <summary>
		/// Имя поля Наименование в таблице UNIQUECONSTRAINT
		/// </summary>
		public const string Name = "Name";

		/// <summary>
		/// Параметр фильтра типа <see cref="string"/>, используется для передачи значений в запрос для выгрузки списка UNIQUECONSTRAINT, который автоматически формируется в <see cref="UNIQUECONSTRAINTList"/>
		/// <para>Соответствует полю <see cref="UNIQUECONSTRAINTList.FIELD_Name"/></para>
		/// </summary>
		public const string Name_Filter = "Name";

		/// <summary>
		/// Имя поля По родителю в таблице UNIQUECONSTRAINT
		/// </summary>
		public const string PerParent = "PerParent";

		/// <summary>
		/// Параметр фильтра типа <see cref="int"/>, используется для передачи значений в запрос для выгрузки списка UNIQUECONSTRAINT, который автоматически формируется в <see cref="UNIQUECONSTRAINTList"/>
		/// <para>Соответствует полю <see cref="UNIQUECONSTRAINTList.FIELD_PerParent"/></para>
		/// </summary>
		public const string PerParent_Filter = "PerParent_ID";

		/// <summary>
		/// Имя поля Описание в таблице UNIQUECONSTRAINT
		/// </summary>
		public const string TheComment = "TheComment";

		/// <summary>
		/// Параметр фильтра типа <see cref="string"/>, используется для передачи значений в запрос для выгрузки списка UNIQUECONSTRAINT, который автоматически формируется в <see cref="UNIQUECONSTRAINTList"/>
		/// <para>Соответствует полю <see cref="UNIQUECONSTRAINTList.FIELD_TheComment"/></para>
		/// </summary>
		public const string TheComment_Filter = "TheComment";
	}
	#endregion UNIQUECONSTRAINT_Constants

	#region UNIQUECONSTRAINTCollection
	/// <summary>
	/// Коллекция записей документа.<br/>
	/// Уникальность ограничений
	/// </summary>
	public class UNIQUECONSTRAINTCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		/// <summary>
		/// Keeps registration to a single subscription even if initRowCollection runs again.
		/// </summary>
		private bool registered = false;

		public UNIQUECONSTRAINTCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		public UNIQUECONSTRAINTCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public UNIQUECONSTRAINTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public UNIQUECONSTRAINTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public UNIQUECONSTRAINTCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public UNIQUECONSTRAINTCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public UNIQUECONSTRAINTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public UNIQUECONSTRAINTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		private	void	initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			if (registered) return;
			// Without an IObjectSubscriber document, no registration occurs, yet the flag is set
			// anyway.
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		public override int Version
		{
			get
			{
				return 1;
			}
		}

		protected override string getTypeNameCaption()
		{
			// The Base64 text here is the same string initRow uses for the row caption, so
			// collection and row show one caption.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjQtSDRg9C90LjQutCw0LvRjNC90L7RgdGC0Lg=");
		}

		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			// Virtual collections and missing or read-only documents refuse removal with false
			// before the base is reached.
			if (virtual_)	return false;
			if (document == null || document.ReadOnly) return false;
			if(row.IsNew)
			{
			}
			return base.Remove(row);
		}

		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
		{
			return this.NewRow();
		}

		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID)
		{
			return this.NewRow(rowID);
		}

		public UNIQUECONSTRAINT NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(System.Guid.NewGuid());
		}

		public UNIQUECONSTRAINT NewRow(System.Guid rowID)
		{
			if(isTemplate_) return null;
			if (virtual_)	return null;
			if (document == null) return null;
			// The read-only check is skipped while loading, so stored rows still fill a read-only
			// document.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
			{
				return null;
			}

			bool rise = true;
			// While loading, rows are added silently, with no cancel check and no events.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				rise = false;
			}

			// The Guid constructor marks the row new and writes its ID before any event fires, so
			// handlers see the final ID.
			UNIQUECONSTRAINT newrow = new UNIQUECONSTRAINT(this, base.ParentRow, rowID);

			if (rise)
			{
				RowCancelArgs cancelEvent = new RowCancelArgs(newrow);
				base.Rise_OnBeforeNewRow(this, cancelEvent);
				// A cancelled row is reported as a warning, disposed without being added, and null
				// is returned.
				if (cancelEvent.Cancel)
				{
					base.Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(cancelEvent.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
					newrow.Dispose();
					newrow = null;
					return null;
				}
			}
			newrow.IsNew = true;
			this.Add(newrow);

			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
 
			if (rise)
			{
				// Collection and row events follow Add, so handlers see the row already in the
				// collection.
				base.Rise_OnNewRow(this, new RowArgs(newrow));
				newrow.Rise_OnNewRow(newrow, new RowArgs(newrow));
			}
 
			return newrow;
		}

		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				// Each access builds a fresh row with the tree-parent constructor, which writes no
				// ID; the row is not added to the collection.
				UNIQUECONSTRAINT ret = new UNIQUECONSTRAINT(this, base.ParentRow, base.ParentTreeRow);
				return ret;
			}
		}

		public new UNIQUECONSTRAINT this[System.Guid id]
		{
			get
			{
				// Every typed indexer returns null for a template collection and otherwise casts
				// the base result to UNIQUECONSTRAINT.
				if (isTemplate_) return null;
				return (UNIQUECONSTRAINT)base[id];
			}
		}

		public new UNIQUECONSTRAINT this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (UNIQUECONSTRAINT)base[id, unfiltered];
			}
		}

		public new UNIQUECONSTRAINT this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (UNIQUECONSTRAINT)base[index];
			}
		}

		public new UNIQUECONSTRAINT this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (UNIQUECONSTRAINT)base[index, unfiltered];
			}
		}

		public new UNIQUECONSTRAINT this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (UNIQUECONSTRAINT)base[key];
			}
		}

		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

		/// <summary>
		/// Запись документа в строку таблицы гридового вида
		/// </summary>
		public IQueryable<UNIQUECONSTRAINT> RowsQueryable
		{
			get
			{
				// Cast runs lazily, so a row of another type fails only when the query is
				// enumerated.
				return Rows.Cast<UNIQUECONSTRAINT>()?.AsQueryable();
			}
		}
	}
	#endregion UNIQUECONSTRAINTCollection

}
