/*
 * Defines the RALDEVIK_PIECE row: seven typed fields plus one nested collection of
 * LORRANIA_REPORT_TABLE rows. Each constructor sets the type names and calls initRow between the
 * manual-code hooks. initRow removes the base ParentRowID field, creates and registers the fields
 * with their defaults and limits, adds the child collection for non-template rows that have a
 * parent, and subscribes the row to its document. Summary, Save and Copy build on those fields,
 * while loadFieldsBack and loadCollectionBack re-point the private references at the base
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL;
using System.Data.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.PRIVONEX
{
	public partial class RALDEVIK_PIECE : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set in initRow from the document's row template only when a document exists and the row
		/// is not a template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		
		public const string F_N_Sequence = "Sequence";
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		/// <summary>
		/// Each _Summary property gives the field's ViewValue as text, or an empty string when
		/// ViewValue is null.
		/// </summary>
		public string Sequence_Summary
		{
			get {return FIELD_Sequence.ViewValue == null ? String.Empty : FIELD_Sequence.ViewValue.ToString(); }
		}
		public int Sequence{ 
			get { return Sequence_.Value; }
			set { Sequence_.Value = value;}
		}
		public const string F_N_Name = "Name";
		public FieldString FIELD_Name { get { return Name_; } }
		public string Name_Summary
		{
			get {return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString(); }
		}
		public string Name{ 
			get { return Name_.Value; }
			// Null or whitespace is stored as given; longer text is cut to 1024 characters to
			// match Name_.MaxLength, e.g. 1500 characters become the first 1024.
			set { if (string.IsNullOrWhiteSpace(value))
                {
                    Name_.Value = value;
                }
                else
                {
                    Name_.Value = (value.Length > 1024)?value.Substring(0, 1024): value;
                }
            }
		}
		public const string F_N_Code = "Code";
		public FieldString FIELD_Code { get { return Code_; } }
		public string Code_Summary
		{
			get {return FIELD_Code.ViewValue == null ? String.Empty : FIELD_Code.ViewValue.ToString(); }
		}
		public string Code{ 
			get { return Code_.Value; }
			// Same rule as Name with a 512 limit, matching Code_.MaxLength; e.g. 600 characters
			// keep the first 512.
			set { if (string.IsNullOrWhiteSpace(value))
                {
                    Code_.Value = value;
                }
                else
                {
                    Code_.Value = (value.Length > 512)?value.Substring(0, 512): value;
                }
            }
		}
		public const string F_N_Note = "Note";
		public FieldMemo FIELD_Note { get { return Note_; } }
		public string Note_Summary
		{
			get {return FIELD_Note.ViewValue == null ? String.Empty : FIELD_Note.ViewValue.ToString(); }
		}
		public string Note{ 
			get { return ((FieldString)Note_).Value; }
			set { ((FieldString)Note_).Value = value;}
		}
		public const string F_N_IsActive = "IsActive";
		public FieldEnum FIELD_IsActive { get { return IsActive_; } }
		public string IsActive_Summary
		{
			get {return FIELD_IsActive.ViewValue == null ? String.Empty : FIELD_IsActive.ViewValue.ToString(); }
		}
		public enumBoolean IsActive{ 
			// Stored as an int in the FieldEnum. initRow seeds it with -1, so a new row reads
			// (enumBoolean)(-1) until it is set.
			get { return (enumBoolean)IsActive_.Value; }
			set { IsActive_.Value = (int)value;}
		}
		public const string F_N_ExcelSheet = "ExcelSheet";
		public FieldInt FIELD_ExcelSheet { get { return ExcelSheet_; } }
		public string ExcelSheet_Summary
		{
			get {return FIELD_ExcelSheet.ViewValue == null ? String.Empty : FIELD_ExcelSheet.ViewValue.ToString(); }
		}
		public int ExcelSheet{ 
			get { return ExcelSheet_.Value; }
			set { ExcelSheet_.Value = value;}
		}
		public const string F_N_JSystemSettings = "JSystemSettings";
		public FieldMemo FIELD_JSystemSettings { get { return JSystemSettings_; } }
		public string JSystemSettings_Summary
		{
			get {return FIELD_JSystemSettings.ViewValue == null ? String.Empty : FIELD_JSystemSettings.ViewValue.ToString(); }
		}
		public string JSystemSettings{ 
			get { return ((FieldString)JSystemSettings_).Value; }
			set { ((FieldString)JSystemSettings_).Value = value;}
		}
		/// <summary>
		/// Assigned in initRow and re-pointed by loadFieldsBack; they are null until initRow runs.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
		private BELLERIA.BLL.Fields.FieldString Name_ = null;
		private BELLERIA.BLL.Fields.FieldString Code_ = null;
		private BELLERIA.BLL.Fields.FieldMemo Note_ = null;
		private BELLERIA.BLL.Fields.FieldEnum IsActive_ = null;
		private BELLERIA.BLL.Fields.FieldInt ExcelSheet_ = null;
		private BELLERIA.BLL.Fields.FieldMemo JSystemSettings_ = null;
		
		//[LORRANIA_REPORT_TABLECaption]
		public const string LORRANIA_REPORT_TABLEKey = "LORRANIA_REPORT_TABLE";
		public string LORRANIA_REPORT_TABLECaption = SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
		public LORRANIA_REPORT_TABLECollection LORRANIA_REPORT_TABLECollection{ get { return LORRANIA_REPORT_TABLECollection_; } }
		
		/// <summary>
		/// Created in initRow only for non-template rows with a parent, so it can stay null;
		/// PieceByKey returns this same reference.
		/// </summary>
		private LORRANIA_REPORT_TABLECollection LORRANIA_REPORT_TABLECollection_ = null;
		
		

		//constructor _NEW_
		public RALDEVIK_PIECE(IRowCollection parent
						, IRow parentRow
						, Guid IDnew)
			: base(parent, parentRow)
		{

			BeforeConstructor_ManualCode();
			
			typeName_ = "RALDEVIK_PIECE";
			documentTypeName_ = "PRIVONEX";
			// Only this constructor marks the row new. It writes IDnew after initRow, raising
			// onload around that one assignment the way initRow does around field setup.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;

			AfterConstructor_ManualCode();
		}

		//constructor _ORDINARY_
		public RALDEVIK_PIECE(IRowCollection parent
						, IRow parentRow)
			: base(parent, parentRow)
		{

			// Unlike the _NEW_ constructor, this one leaves isNew and the ID to the base.
			BeforeConstructor_ManualCode();
			
			typeName_ = "RALDEVIK_PIECE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}


		//constructor _ORDINARY_
		public RALDEVIK_PIECE(IRowCollection parent
						, IRow parentRow
						, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{

			BeforeConstructor_ManualCode();
			typeName_ = "RALDEVIK_PIECE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}


		//constructor _ORDINARY_
		public RALDEVIK_PIECE(IDocument document
						, IRowCollection parent
						, IRow parentRow
						, IRow parentTreeRow
						, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{

			BeforeConstructor_ManualCode();
			
			typeName_ = "RALDEVIK_PIECE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}


		//constructor _ORDINARY_
		public RALDEVIK_PIECE(IDocument document
						, IRowCollection parent
						, IRow parentRow
						, bool template)
			: base(document, parent, parentRow, template)
		{

			BeforeConstructor_ManualCode();
			
			typeName_ = "RALDEVIK_PIECE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}
		
		//constructor _ORDINARY_ for Manager
		public RALDEVIK_PIECE(IDocumentManager manager
						, IDocument document
						, IRowCollection parent
						, IRow parentRow
						, IRow parentTreeRow
						, bool template
						, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{

			BeforeConstructor_ManualCode();
			
			typeName_ = "RALDEVIK_PIECE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}


		//constructor _ORDINARY_ for Manager
		public RALDEVIK_PIECE(IDocumentManager manager
						, IDocument document
						, IRowCollection parent
						, IRow parentRow
						, bool template
						, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{

			BeforeConstructor_ManualCode();
			
			typeName_ = "RALDEVIK_PIECE";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Runs once per constructor. ParentRowID is removed before any field is added, and
			// onload stays true until the field, collection and subscription setup finish.
			rowDataType_ = RowDataType.Collection;
			
			current_caption_ = SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7INC+0YLRh9GR0YLQsA==");
			if((object)document_ != null && !isTemplate_)
				rowtemplate = base.Document.GetRowTemplate("RALDEVIK_PIECE");

			base.fieldRemove("ParentRowID");
			
			onload = true;


			// With an empty template, Summary skips CalculatedSummary and builds its text from the
			// fields.
			this.summary_template_ = "";

			// Each field gets a one-element default array: Sequence and ExcelSheet 0, the text
			// fields String.Empty, IsActive -1.
			Object[] val1_0= new Object[]{0};
			Sequence_ = new FieldInt(F_N_Sequence, val1_0);/* for field Sequence */
			
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = true;
			Sequence_.Caption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			Sequence_.ParentRow = (IRow)this;

			base.fieldAdd(F_N_Sequence, Sequence_);


			Object[] val1_1= new Object[]{String.Empty};
			Name_ = new FieldString(F_N_Name, val1_1);/* for field Name */
			
			Name_.MaxLength = 1024;
			Name_.CodeName = "String";
			// Name, Code and IsActive refuse DB nulls; Sequence, Note, ExcelSheet and
			// JSystemSettings allow them.
			Name_.AllowDBNull = false;
			Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			Name_.ParentRow = (IRow)this;

			base.fieldAdd(F_N_Name, Name_);


			Object[] val1_2= new Object[]{String.Empty};
			Code_ = new FieldString(F_N_Code, val1_2);/* for field Code */
			
			Code_.MaxLength = 512;
			Code_.CodeName = "String";
			Code_.AllowDBNull = false;
			Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow = (IRow)this;

			base.fieldAdd(F_N_Code, Code_);


			Object[] val1_3= new Object[]{String.Empty};
			Note_ = new FieldMemo(F_N_Note, val1_3);/* for field Note */
			
			Note_.CodeName = "Memo";
			Note_.AllowDBNull = true;
			Note_.Caption = SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
			Note_.ParentRow = (IRow)this;

			base.fieldAdd(F_N_Note, Note_);


			Object[] val1_4= new Object[]{-1};
			IsActive_ = new FieldEnum(F_N_IsActive, val1_4);/* for field IsActive */
			// The Boolean lookup table is attached only when a Manager is present; without one,
			// IsActive_.DataTable is left unset.
			if(base.Manager!=null)IsActive_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);			
			IsActive_.CodeName = "Boolean";
			IsActive_.AllowDBNull = false;
			IsActive_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
			IsActive_.ParentRow = (IRow)this;

			base.fieldAdd(F_N_IsActive, IsActive_);


			Object[] val1_5= new Object[]{0};
			ExcelSheet_ = new FieldInt(F_N_ExcelSheet, val1_5);/* for field ExcelSheet */
			
			ExcelSheet_.CodeName = "Int";
			ExcelSheet_.AllowDBNull = true;
			ExcelSheet_.Caption = SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDRgdGC0YDQsNC90LjRhtGLIEV4Y2Vs");
			ExcelSheet_.ParentRow = (IRow)this;

			base.fieldAdd(F_N_ExcelSheet, ExcelSheet_);


			Object[] val1_6= new Object[]{String.Empty};
			JSystemSettings_ = new FieldMemo(F_N_JSystemSettings, val1_6);/* for field JSystemSettings */
			
			// Stored as a memo like Note, but marked with the JSON code name.
			JSystemSettings_.CodeName = "JSON";
			JSystemSettings_.AllowDBNull = true;
			JSystemSettings_.Caption = SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC90LDRgdGC0YDQvtC50LrQuA==");
			JSystemSettings_.ParentRow = (IRow)this;

			base.fieldAdd(F_N_JSystemSettings, JSystemSettings_);
			
			// The nested table collection exists only for non-template rows that have a parent, so
			// LORRANIA_REPORT_TABLECollection can be null.
			if(parent != null && !isTemplate_)
			{

				LORRANIA_REPORT_TABLECollection_ = new LORRANIA_REPORT_TABLECollection(LORRANIA_REPORT_TABLEKey, (Document)parent.Document, this);
				this.PieceCollectionAdd(LORRANIA_REPORT_TABLEKey, LORRANIA_REPORT_TABLECollection_);

			}

			
			// Written only if the base row has a ParentTreeRowID field; it gets Guid.Empty when
			// there is no parent tree row.
			if(this.FieldByName("ParentTreeRowID") != null)
			{
			this.FieldByName("ParentTreeRowID").FieldValue = (base.ParentTreeRow == null)? Guid.Empty : base.ParentTreeRow.ID;
			}

			// Subscribes only after every field and the child collection exist, so the document
			// sees a complete row.
			if (base.Document is IObjectSubscriber) 
			{
				((IObjectSubscriber)base.Document).SubScribe_Row(this);
			}

			onload = false;


		}
		


		
		
		//========================== METHOD ==========================
		
		public  override bool Save(bool recursive)
		{
			// The manual hooks run even for a template row, which skips the base save and returns
			// true.
			bool _result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_)
			{
				_result = base.Save(recursive);
			
			}
			
			AfterSave_ManualCode(recursive);

			return _result;
		}
		public  override bool Save()
		{
			// Same flow as Save(bool), with false passed to the after-save hook.
			bool _result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_)
			{
				_result = base.Save();
			}
			
			AfterSave_ManualCode(false);

			return _result;
		}
		
		

		/// <summary>
		/// Only LORRANIA_REPORT_TABLEKey resolves; other keys, blank keys and template rows give null.
		/// </summary>
		public  override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_)return null;
			if(string.IsNullOrWhiteSpace(Key))return null;
			switch(Key)
			{
                //============== PIECE ==============
				case LORRANIA_REPORT_TABLEKey: 
					return this.LORRANIA_REPORT_TABLECollection_;
            }
            return null;
        }
		
		/// <summary>
		/// возвращает заглавие записи(её краткое описание) для IControl
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary
		{
			get
			{
				return Summary;
			}
		}
		
		/// <summary>
		/// возвращает заглавие записи(её краткое описание) для IControl
		/// </summary>
		public  override string Summary
		{
			get
			{
				// A template row's summary is just its type name. A non-blank CalculatedSummary
				// result wins when a template is set.
				if(isTemplate_) return this.TypeName;
				
				string _result = "";

				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					_result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(_result))
					{
						return _result;
					}
				}

				// Joins the non-empty Sequence, Name, Code and IsActive texts, each followed by a
				// space. For example, "3", "Main", "A1" and an empty IsActive give "3 Main A1 "
				// with a trailing space. Note, ExcelSheet and JSystemSettings never appear.
				_result = string.Empty
					 	+ (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ") 
						+ (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ") 
						+ (FIELD_Code.IsEmpty ? string.Empty : Code_Summary + " ") 
						+ (FIELD_IsActive.IsEmpty ? string.Empty : IsActive_Summary + " ") 
						+ string.Empty;

				// использовать первое поле
				if (string.IsNullOrWhiteSpace(_result))
				 {
					// The fallback uses Name's raw FieldValue when it is not null. Otherwise it
					// uses Sequence_Summary, cut to 511 characters once it reaches 512 or more;
					// e.g. 600 characters become 511.
					if (this.FieldKeys.Count > 0)
					{
						//попытка идентифицировать поле по-умолчанию
						//по имени
						IField _f = FieldByName(F_N_Name);
						if (_f != null && _f.FieldValue != null)
						{
							_result = _f.FieldValue.ToString();
						}
						else
						{
							//возвращаем значение первого поля
							if(Sequence_Summary != null)
							if (Sequence_Summary.Length < 512)
								_result = Sequence_Summary;
							else
								_result = Sequence_Summary.Substring(0, 511);
						}
					}
				}
				// The manual hook gets the last word on the text.
				_result = GetSummary_ManualCode(_result);
				return _result;
			}
		}
		/// <summary>
		/// создает копию строки
		/// </summary>
		public  override IRow Copy()
		{
			// Builds the copy through the manager constructor with template false, so initRow runs
			// for it too; it is flagged as a copy before the values are copied in.
			IRow new_row = new RALDEVIK_PIECE(this.manager_, this.document_, this.parent_, base.ParentRow, base.ParentTreeRow, false, this.TypeName);
			((RALDEVIK_PIECE)new_row).isCopy_ = true;
			this.CopyTo(new_row);
			return new_row;
		}
		/// <summary>
		/// копирует строку в другую строку
		/// </summary>
		public  override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
	  
	  #region ===================== !!! DON'T PUBLIC !!! ========================

		#region асинхронное сохранение

		protected override void loadFieldsBack()
		{
			
			// Each reference is fetched by name with a direct cast, so every field added in
			// initRow must be present here, with its type unchanged.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			Name_ = (FieldString)fieldcollection[F_N_Name];
			Code_ = (FieldString)fieldcollection[F_N_Code];
			Note_ = (FieldMemo)fieldcollection[F_N_Note];
			IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
			ExcelSheet_ = (FieldInt)fieldcollection[F_N_ExcelSheet];
			JSystemSettings_ = (FieldMemo)fieldcollection[F_N_JSystemSettings];
			base.loadFieldsBack();
		}
		
		protected override void loadCollectionBack()
		{
			//============== PIECE ==============
			LORRANIA_REPORT_TABLECollection_ = (LORRANIA_REPORT_TABLECollection)PieceCollection_[LORRANIA_REPORT_TABLEKey];
			base.loadCollectionBack();
		}


		#endregion


		/// <summary>
		/// является ли многоязыковой
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// являетс ли протоколируемой
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// сеттер ссылок на коллекции в копии строки
		/// </summary>
		/// <param name="row_in"></param>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as RALDEVIK_PIECE).LORRANIA_REPORT_TABLECollection_ = this.LORRANIA_REPORT_TABLECollection_;
			// row_in must be a RALDEVIK_PIECE. The copy is given the same child collection
			// instance as this row, not a new one.
			base.setCollectionInCopy(row_in);
		}
		

		#endregion

	}
}
