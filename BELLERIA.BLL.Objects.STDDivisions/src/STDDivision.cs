/*
 * Defines a document row type whose values live in typed field objects registered by name in the
 * base Row's field collection, with typed properties that read and write through those objects.
 * Every constructor follows the same order: the before-hook, then the type names, then initRow,
 * then the after-hook. initRow builds and registers all twelve fields and, for a non-template row
 * with a parent collection, two child piece collections. The private field and collection
 * references are duplicates of the base collections, which loadFieldsBack and loadCollectionBack
 * re-read by key. Template rows skip saving, child collections and piece lookup, and their summary
 * is just the type name.
 */
using System;

using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Common;





using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDDivisions


{
	/// <summary>
	/// The private references such as Name_ and Code_ must point at the same objects stored in the
	/// base field collection under the F_N_ keys; initRow registers both at once and loadFieldsBack
	/// restores the references from the collection.
	/// </summary>
	public class STDDivision : Row, IRow, IRowEvents

	{
		
		/// <summary>
		/// Assigned in initRow only when document_ is non-null and the row is not a template;
		/// otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// Свойство. Ссылка на коллекцию STDDivisions
		/// </summary>
		public STDDivisionCollection STDDivisionCollection
		{ get { return STDDivisionCollection_; } }

		// fields
		private BELLERIA.BLL.Fields.FieldStringLocalized Name_ = null;

		/// <summary>
		/// The F_N_ constants are the keys used by fieldAdd in initRow, by the casts in
		/// loadFieldsBack and by the Summary fallback, so renaming one must keep all three in
		/// agreement.
		/// </summary>
		public const string F_N_Name = "Name";

		/// <summary>
		/// The FIELD_ properties expose the field object itself rather than its value; they return
		/// null only before initRow has run.
		/// </summary>
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Name
		{
			get
			{
				return Name_;
			}

		}

		public string Name_Summary
		{
			// The _Summary properties turn the field's ViewValue into text and yield an empty
			// string instead of null when no view value exists.
			get { return (FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Наименование]
		/// </summary>
		public string Name
		{


			get
			{return Name_.Value;}

			set
			{
				// Null or whitespace input is stored unchanged; any other value is cut to 1024
				// characters, the same MaxLength initRow gives the field, so a 1500-character name
				// keeps its first 1024 characters.
				if (string.IsNullOrWhiteSpace(value))

				{Name_.Value = value;}

				else

				{Name_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;}
			}
		}

		private BELLERIA.BLL.Fields.FieldString Code_ = null;

		public const string F_N_Code = "Code";

		public BELLERIA.BLL.Fields.FieldString FIELD_Code
		{
			get
			{
				return Code_;
			}

		}

		public string Code_Summary
		{
			get { return (FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Код]
		/// </summary>
		public string Code
		{


			get
			{return Code_.Value;}

			set
			{
				// Blank input passes through untouched; non-blank input is capped at 128
				// characters to match Code_.MaxLength, so a 200-character code is stored as its
				// first 128.
				if (string.IsNullOrWhiteSpace(value))

				{Code_.Value = value;}

				else

				{Code_.Value = value.Length > 128 ? value.Substring(0, 128) : value;}
			}
		}

		private BELLERIA.BLL.Fields.FieldRow PositionRef_ = null;

		public const string F_N_PositionRef = "PositionRef";

		public BELLERIA.BLL.Fields.FieldRow FIELD_PositionRef
		{
			get
			{
				return PositionRef_;
			}

		}

		public string PositionRef_Summary
		{
			get { return (FIELD_PositionRef.ViewValue == null ? string.Empty : FIELD_PositionRef.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Должность]
		/// </summary>
		public IRow PositionRef
		{get { return PositionRef_.Value; } set  {PositionRef_.Value = value;} }

		/// <summary>
		/// Integer field with a default of 0 and AllowDBNull false; the property setter writes the
		/// value straight through with no range check.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldInt AccountAmount_ = null;

		public const string F_N_AccountAmount = "AccountAmount";

		public BELLERIA.BLL.Fields.FieldInt FIELD_AccountAmount
		{
			get
			{
				return AccountAmount_;
			}

		}

		public string AccountAmount_Summary
		{
			get { return (FIELD_AccountAmount.ViewValue == null ? string.Empty : FIELD_AccountAmount.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Количество штатных единиц]
		/// </summary>
		public int AccountAmount
		{set {   AccountAmount_.Value = value;  } 
		// Returns the field's int Value directly, which is 0 for a freshly initialised row.
		get {return AccountAmount_.Value;} }
		

		private BELLERIA.BLL.Fields.FieldString AccountMoney_ = null;

		public const string F_N_AccountMoney = "AccountMoney";

		public BELLERIA.BLL.Fields.FieldString FIELD_AccountMoney
		{
			get
			{
				return AccountMoney_;
			}

		}

		public string AccountMoney_Summary
		{
			get { return (FIELD_AccountMoney.ViewValue == null ? string.Empty : FIELD_AccountMoney.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Тарифная ставка, руб]
		/// </summary>
		public string AccountMoney
		{


			get
			{return AccountMoney_.Value;}

			set
			{
				// Same blank-passthrough and 128-character cap as Code, matching
				// AccountMoney_.MaxLength.
				if (string.IsNullOrWhiteSpace(value))

				{AccountMoney_.Value = value;}

				else

				{AccountMoney_.Value = value.Length > 128 ? value.Substring(0, 128) : value;}
			}
		}

		private BELLERIA.BLL.Fields.FieldString AccountMonetAdd1_ = null;

		public const string F_N_AccountMonetAdd1 = "AccountMonetAdd1";

		public BELLERIA.BLL.Fields.FieldString FIELD_AccountMonetAdd1
		{
			get
			{
				return AccountMonetAdd1_;
			}

		}

		public string AccountMonetAdd1_Summary
		{
			get { return (FIELD_AccountMonetAdd1.ViewValue == null ? string.Empty : FIELD_AccountMonetAdd1.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Надбавки, руб (5)]
		/// </summary>
		public string AccountMonetAdd1
		{


			get
			{return AccountMonetAdd1_.Value;}

			set
			{
				// The three AccountMonetAdd setters cap at 32 characters, matching their
				// MaxLength, so a 40-character input keeps only the first 32.
				if (string.IsNullOrWhiteSpace(value))

				{AccountMonetAdd1_.Value = value;}

				else

				{AccountMonetAdd1_.Value = value.Length > 32 ? value.Substring(0, 32) : value;}
			}
		}

		private BELLERIA.BLL.Fields.FieldString AccountMonetAdd2_ = null;

		public const string F_N_AccountMonetAdd2 = "AccountMonetAdd2";

		public BELLERIA.BLL.Fields.FieldString FIELD_AccountMonetAdd2
		{
			get
			{
				return AccountMonetAdd2_;
			}

		}

		public string AccountMonetAdd2_Summary
		{
			get { return (FIELD_AccountMonetAdd2.ViewValue == null ? string.Empty : FIELD_AccountMonetAdd2.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Надбавки, руб (6)]
		/// </summary>
		public string AccountMonetAdd2
		{


			get
			{return AccountMonetAdd2_.Value;}

			set
			{
				// Same 32-character cap as AccountMonetAdd1.
				if (string.IsNullOrWhiteSpace(value))

				{AccountMonetAdd2_.Value = value;}

				else

				{AccountMonetAdd2_.Value = value.Length > 32 ? value.Substring(0, 32) : value;}
			}
		}

		private BELLERIA.BLL.Fields.FieldString AccountMonetAdd3_ = null;

		public const string F_N_AccountMonetAdd3 = "AccountMonetAdd3";

		public BELLERIA.BLL.Fields.FieldString FIELD_AccountMonetAdd3
		{
			get
			{
				return AccountMonetAdd3_;
			}

		}

		public string AccountMonetAdd3_Summary
		{
			get { return (FIELD_AccountMonetAdd3.ViewValue == null ? string.Empty : FIELD_AccountMonetAdd3.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Надбавки, руб (7)]
		/// </summary>
		public string AccountMonetAdd3
		{


			get
			{return AccountMonetAdd3_.Value;}

			set
			{
				// Same 32-character cap as the other two AccountMonetAdd setters.
				if (string.IsNullOrWhiteSpace(value))

				{AccountMonetAdd3_.Value = value;}

				else

				{AccountMonetAdd3_.Value = value.Length > 32 ? value.Substring(0, 32) : value;}
			}
		}

		private BELLERIA.BLL.Fields.FieldString AccountMoneyAll_ = null;

		public const string F_N_AccountMoneyAll = "AccountMoneyAll";

		public BELLERIA.BLL.Fields.FieldString FIELD_AccountMoneyAll
		{
			get
			{
				return AccountMoneyAll_;
			}

		}

		public string AccountMoneyAll_Summary
		{
			get { return (FIELD_AccountMoneyAll.ViewValue == null ? string.Empty : FIELD_AccountMoneyAll.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Всего, руб]
		/// </summary>
		public string AccountMoneyAll
		{


			get
			{return AccountMoneyAll_.Value;}

			set
			{
				// Capped at 128 characters, like AccountMoney and Code.
				if (string.IsNullOrWhiteSpace(value))

				{AccountMoneyAll_.Value = value;}

				else

				{AccountMoneyAll_.Value = value.Length > 128 ? value.Substring(0, 128) : value;}
			}
		}

		private BELLERIA.BLL.Fields.FieldMemoLocalized Note_ = null;

		public const string F_N_Note = "Note";

		public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_Note
		{
			get
			{
				return Note_;
			}

		}

		public string Note_Summary
		{
			get { return (FIELD_Note.ViewValue == null ? string.Empty : FIELD_Note.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Примечание]
		/// </summary>
		public string Note
		{

			// Unlike the other string properties, Note has no truncation and initRow sets no
			// MaxLength on its memo field.
			get
			{return Note_.Value;}

			// Any value, including null, is assigned to the field as given.
			set
			{Note_.Value = value;}
		}

		/// <summary>
		/// Reference field whose candidates are limited by a default DocumentID filter added in
		/// initRow.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldRow Head_ = null;

		public const string F_N_Head = "Head";

		public BELLERIA.BLL.Fields.FieldRow FIELD_Head
		{
			get
			{
				return Head_;
			}

		}

		public string Head_Summary
		{
			get { return (FIELD_Head.ViewValue == null ? string.Empty : FIELD_Head.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Руководитель]
		/// </summary>
		public IRow Head
		{get { return Head_.Value; } set  {Head_.Value = value;} }

		private BELLERIA.BLL.Fields.FieldRow ContactPerson_ = null;

		public const string F_N_ContactPerson = "ContactPerson";

		public BELLERIA.BLL.Fields.FieldRow FIELD_ContactPerson
		{
			get
			{
				return ContactPerson_;
			}

		}

		public string ContactPerson_Summary
		{
			get { return (FIELD_ContactPerson.ViewValue == null ? string.Empty : FIELD_ContactPerson.ViewValue.ToString()); }
		}
			
		/// <summary>
		/// Свойство. [_Контактное лицо]
		/// </summary>
		public IRow ContactPerson
		{get { return ContactPerson_.Value; } set  {ContactPerson_.Value = value;} }

		/// <summary>
		/// Used both as the registration key for the nested STDDivisionCollection and as a case
		/// label in PieceByKey.
		/// </summary>
		public const string STDDivisionKey = "STDDivision";

		public const string STDDivisionCaption = "STDDivision";

		
		private STDDivisionCollection STDDivisionCollection_=null;

		/// <summary>
		/// Instance field computed for each row by decoding a Base64 literal through
		/// SystemUtils.StringFromBase64String.
		/// </summary>
		public string STDDivisonEmployeesCaption=BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg=");

		/// <summary>
		/// Свойство. Ссылка на коллекцию STDDivisonEmployees
		/// </summary>
		public STDDivisonEmployeesCollection STDDivisonEmployeesCollection
		{ get { return STDDivisonEmployeesCollection_; } }
		/// <summary>
		/// Shared by the employees piece-collection registration, PieceByKey, loadCollectionBack
		/// and the argument array that builds the Head_ reference field.
		/// </summary>
		public const string STDDivisonEmployeesKey = "STDDivisonEmployees";
		/// <summary>
		/// Stays null for template rows and for rows built with a null parent collection, because
		/// initRow creates it only in that guarded branch.
		/// </summary>
		private STDDivisonEmployeesCollection STDDivisonEmployeesCollection_=null;

		/// <summary>
		/// Создается дочерний элемент с заданного пользователем ID
		/// </summary>
		/// <param name="IDnew">ID для нового дочернего объекта.</param>
		/// <param name="parent">Родителская коллеция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская древовидная строка</param>
		public STDDivision(IRowCollection parent,IRow parentRow,IRow parentTreeRow,Guid IDnew)
			: base(parent,parentRow,parentTreeRow)
		{
			// Each constructor calls the before-hook before anything else and the after-hook last,
			// so the hooks see, respectively, an uninitialised row and a fully built one.
			BeforeConstructor_ManualCode();
			// tip
			typeName_ = "STDDivision";
			// typeName_ and documentTypeName_ are set before initRow, so they already hold these
			// values while the fields and collections are built.
			documentTypeName_ = "STDDivisions";

			// new
			isNew = true;

			// load fields
			initRow(parent,parentRow);

			// data
			onload = true;
			// The ID field comes from the base class, not from initRow; the caller's Guid is
			// written while onload is raised, the same flag initRow uses while populating fields.
			base.FieldByName("ID").FieldValue=IDnew;
			// onload is lowered again right after the ID assignment, so later property writes run
			// with the flag off.
			onload = false;
			// The after-hook runs once the row has been marked new and given its ID.
			AfterConstructor_ManualCode();
		}


		/// <summary>
		/// Создается дочерний элемент с заданного пользователем ID
		/// </summary>
		/// <param name="IDnew">ID для нового дочернего объекта.</param>
		/// <param name="parent">Родителская коллеция</param>
		/// <param name="parentRow">Родительская строка</param>
		public STDDivision(IRowCollection parent,IRow parentRow,Guid IDnew)
			: base(parent,parentRow)
		{
			// Same sequence as the tree-parent overload but passes no parentTreeRow to the base;
			// the new row is flagged isNew and gets the caller's ID.
			BeforeConstructor_ManualCode();
			// tip
			typeName_ = "STDDivision";
			documentTypeName_ = "STDDivisions";

			// new
			isNew = true;

			// load fields
			initRow(parent,parentRow);

			// data
			onload = true;
			// As in the previous overload, the ID is written while onload is raised.
			base.FieldByName("ID").FieldValue=IDnew;
			onload = false;
			// Runs after the ID has been written.
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создается объект
		/// </summary>
		/// <param name="parent">Родителская коллеция</param>
		/// <param name="parentRow">Родительская строка</param>
		public STDDivision(IRowCollection parent,IRow parentRow)
			: base(parent,parentRow)
		{
			// Unlike the ID overloads, this one sets neither isNew nor ID, so the fields keep the
			// defaults initRow gives them.
			BeforeConstructor_ManualCode();
			// tip
			typeName_ = "STDDivision";
			documentTypeName_ = "STDDivisions";

			// load fields
			initRow(parent,parentRow);
			// The after-hook runs once initRow has built the fields.
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создается объект
		/// </summary>
		/// <param name="parent">Родителская коллеция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская древовидная строка</param>
		public STDDivision(IRowCollection parent,IRow parentRow,IRow parentTreeRow)
			: base(parent,parentRow,parentTreeRow)
		{
			// Same as the previous constructor but also hands the tree parent to the base, which
			// initRow later reads to fill ParentTreeRowID.
			BeforeConstructor_ManualCode();
			// tip
			typeName_ = "STDDivision";
			documentTypeName_ = "STDDivisions";

			// load fields
			initRow(parent,parentRow);
			// Runs once initRow has finished.
			AfterConstructor_ManualCode();
		}


		/// <summary>
		/// Создается объект
		/// </summary>
		/// <param name="document">Документ родитель</param>
		/// <param name="parent">Родителская коллеция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская древовидная строка</param>
		/// <param name="template">Шаблон</param>
		public STDDivision(IDocument document, IRowCollection parent,IRow parentRow,IRow parentTreeRow,bool template)
			: base(document, parent,parentRow,parentTreeRow,template)
		{
			// The template flag reaches the base; when it is true, initRow skips the row-template
			// lookup and the child collections.
			BeforeConstructor_ManualCode();
			// tip
			typeName_ = "STDDivision";
			// documentTypeName_ is set here, before initRow runs.
			documentTypeName_ = "STDDivisions";

			// load fields
			initRow(parent,parentRow);
			// Runs once initRow has finished.
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создается объект
		/// </summary>
		/// <param name="document">Документ родитель</param>
		/// <param name="parent">Родителская коллеция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="template">Шаблон</param>
		public STDDivision(IDocument document, IRowCollection parent,IRow parentRow,bool template)
			: base(document, parent,parentRow,template)
		{
			// Same as the previous constructor without a tree parent.
			BeforeConstructor_ManualCode();
			// tip
			typeName_ = "STDDivision";
			documentTypeName_ = "STDDivisions";

			// load fields
			initRow(parent,parentRow);
			// Runs once initRow has finished.
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создается объект
		/// </summary>
		/// <param name="manager">Менеджер документа</param>
		/// <param name="document">Документ родитель</param>
		/// <param name="parent">Родителская коллеция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="parentTreeRow">Родительская древовидная строка</param>
		/// <param name="template">Шаблон</param>
		/// <param name="typeName">Тип строки документа</param>
		public STDDivision(IDocumentManager manager, IDocument document, IRowCollection parent,IRow parentRow,IRow parentTreeRow,bool template,string typeName)
			: base(manager, document, parent,parentRow,parentTreeRow,template,typeName)
		{
			// The typeName argument reaches the base, but typeName_ is overwritten with the fixed
			// name right after; Copy builds rows through this overload.
			BeforeConstructor_ManualCode();
			// tip
			typeName_ = "STDDivision";
			documentTypeName_ = "STDDivisions";

			// load fields
			initRow(parent,parentRow);
			// Runs once initRow has finished.
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Создается объект
		/// </summary>
		/// <param name="manager">Менеджер документа</param>
		/// <param name="document">Документ родитель</param>
		/// <param name="parent">Родителская коллеция</param>
		/// <param name="parentRow">Родительская строка</param>
		/// <param name="template">Шаблон</param>
		/// <param name="typeName">Тип строки документа</param>
		public STDDivision(IDocumentManager manager, IDocument document, IRowCollection parent,IRow parentRow,bool template,string typeName)
			: base(manager, document, parent,parentRow,template,typeName)
		{
			// Manager overload without a tree parent; typeName_ is again replaced by the fixed
			// name.
			BeforeConstructor_ManualCode();
			// tip
			typeName_ = "STDDivision";
			documentTypeName_ = "STDDivisions";

			// load fields
			initRow(parent,parentRow);
			// Runs once initRow has finished.
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Инициализация
		/// </summary>
		private void initRow(IRowCollection parent,IRow parentRow)
		{
			// Marks the row's data type as Collection before any fields are created.
			rowDataType_ = RowDataType.Collection;
			// The row caption is decoded from a Base64 literal; every field caption below is
			// produced the same way.
			current_caption_=BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0YPQutGC0YPRgNC90L7QtSDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjQtQ==");
			// The row template is fetched from the document only for a non-template row that
			// already has a document.
			if (document_ != null&&!isTemplate_ )	rowtemplate = Document.GetRowTemplate("STDDivision");
			// Drops the base-provided ParentRowID field, so this row carries no field under that
			// name.
			this.fieldRemove("ParentRowID");
			// onload stays raised for the whole field build and is lowered at the end of initRow.
			onload = true;
			// With an empty template, Summary skips the CalculatedSummary branch and builds its
			// text from the Name and PositionRef summaries.
			summary_template_="";
			// Name is the only text field with AllowDBNull false; its MaxLength of 1024 matches
			// the cap in the Name setter.
			Name_ = new  BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Name, string.Empty);
			Name_.MaxLength = 1024;
			Name_.CodeName = "MultiLanguageString";
			Name_.AllowDBNull = false;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			Name_.ParentRow=this;
			// Setting ParentRow before fieldAdd ties each field to this row when it is registered;
			// every field below follows the same order.
			fieldAdd(F_N_Name, Name_);

			Code_ = new  BELLERIA.BLL.Fields.FieldString(F_N_Code, string.Empty);
			Code_.MaxLength = 128;
			Code_.CodeName = "String";
			Code_.AllowDBNull = true;
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow=this;
			fieldAdd(F_N_Code, Code_);

			// The reference field receives an argument array holding an initial Guid, the row's
			// Manager, two type-name strings and this row; AllowDBNull is false for it.
			PositionRef_ = new BELLERIA.BLL.Fields.FieldRow(F_N_PositionRef, new object[]{System.Guid.Empty,this.Manager,"FDPosition","STDPosition",this});
			PositionRef_.CodeName = "RowReference";
			PositionRef_.AllowDBNull = false;
			PositionRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC70LbQvdC+0YHRgtGM");
			PositionRef_.ParentRow=this;
			fieldAdd(F_N_PositionRef, PositionRef_);

			// Starts at 0 and does not allow DB nulls.
			AccountAmount_ = new  BELLERIA.BLL.Fields.FieldInt(F_N_AccountAmount, 0);
			AccountAmount_.CodeName = "Int";
			AccountAmount_.AllowDBNull = false;
			AccountAmount_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0YjRgtCw0YLQvdGL0YUg0LXQtNC40L3QuNGG");
			AccountAmount_.ParentRow=this;
			fieldAdd(F_N_AccountAmount, AccountAmount_);

			AccountMoney_ = new  BELLERIA.BLL.Fields.FieldString(F_N_AccountMoney, string.Empty);
			AccountMoney_.MaxLength = 128;
			AccountMoney_.CodeName = "String";
			AccountMoney_.AllowDBNull = true;
			AccountMoney_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQsNGA0LjRhNC90LDRjyDRgdGC0LDQstC60LA=");
			AccountMoney_.ParentRow=this;
			fieldAdd(F_N_AccountMoney, AccountMoney_);

			// The three AccountMonetAdd fields share MaxLength 32 and differ only in key and
			// caption.
			AccountMonetAdd1_ = new  BELLERIA.BLL.Fields.FieldString(F_N_AccountMonetAdd1, string.Empty);
			AccountMonetAdd1_.MaxLength = 32;
			AccountMonetAdd1_.CodeName = "String";
			AccountMonetAdd1_.AllowDBNull = true;
			AccountMonetAdd1_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC00LHQsNCy0LrQuCwg0YDRg9CxICg1KQ==");
			AccountMonetAdd1_.ParentRow=this;
			fieldAdd(F_N_AccountMonetAdd1, AccountMonetAdd1_);

			AccountMonetAdd2_ = new  BELLERIA.BLL.Fields.FieldString(F_N_AccountMonetAdd2, string.Empty);
			AccountMonetAdd2_.MaxLength = 32;
			AccountMonetAdd2_.CodeName = "String";
			AccountMonetAdd2_.AllowDBNull = true;
			AccountMonetAdd2_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC00LHQsNCy0LrQuCwg0YDRg9CxICg2KQ==");
			AccountMonetAdd2_.ParentRow=this;
			fieldAdd(F_N_AccountMonetAdd2, AccountMonetAdd2_);

			AccountMonetAdd3_ = new  BELLERIA.BLL.Fields.FieldString(F_N_AccountMonetAdd3, string.Empty);
			AccountMonetAdd3_.MaxLength = 32;
			AccountMonetAdd3_.CodeName = "String";
			AccountMonetAdd3_.AllowDBNull = true;
			AccountMonetAdd3_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC00LHQsNCy0LrQuCwg0YDRg9CxICg3KQ==");
			AccountMonetAdd3_.ParentRow=this;
			fieldAdd(F_N_AccountMonetAdd3, AccountMonetAdd3_);

			AccountMoneyAll_ = new  BELLERIA.BLL.Fields.FieldString(F_N_AccountMoneyAll, string.Empty);
			AccountMoneyAll_.MaxLength = 128;
			AccountMoneyAll_.CodeName = "String";
			AccountMoneyAll_.AllowDBNull = true;
			AccountMoneyAll_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRgdC10LPQviwg0YDRg9Cx");
			AccountMoneyAll_.ParentRow=this;
			fieldAdd(F_N_AccountMoneyAll, AccountMoneyAll_);

			// Localized memo field with no MaxLength, which is why the Note setter does not
			// truncate.
			Note_ = new  BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_Note, string.Empty);
			Note_.CodeName = "MultiLanguageMemo";
			Note_.AllowDBNull = true;
			Note_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
			Note_.ParentRow=this;
			fieldAdd(F_N_Note, Note_);

			// Unlike the other two reference fields, Head_ is built with STDDivisonEmployeesKey
			// and the document type name in its argument array.
			Head_ = new BELLERIA.BLL.Fields.FieldRow(F_N_Head, new object[]{System.Guid.Empty,this.Manager,STDDivisonEmployeesKey,"STDDivisions",this});
			// Adds an AND filter with DocumentID equal to base.DocumentID; the value is read at
			// this point, so it is the document ID the row has during construction.
			Head_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, string.Empty, "DocumentID", FDFilter_operand.equal, base.DocumentID);
			Head_.CodeName = "RowReference";
			Head_.AllowDBNull = true;
			Head_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDRg9C60L7QstC+0LTQuNGC0LXQu9GM");
			Head_.ParentRow=this;
			fieldAdd(F_N_Head, Head_);

			// Reference field built with its own pair of type-name strings; it allows nulls.
			ContactPerson_ = new BELLERIA.BLL.Fields.FieldRow(F_N_ContactPerson, new object[]{System.Guid.Empty,this.Manager,"STDAcc_Account","STDAccount",this});
			ContactPerson_.CodeName = "RowReference";
			ContactPerson_.AllowDBNull = true;
			ContactPerson_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YLQsNC60YLQvdC+0LUg0LvQuNGG0L4=");
			ContactPerson_.ParentRow=this;
			fieldAdd(F_N_ContactPerson, ContactPerson_);


			// Child collections exist only when a parent collection is supplied and the row is not
			// a template; otherwise both stay null and PieceByKey returns null for them.
			if (parent != null&&!isTemplate_ )
			{
				// The parent's Document is cast to the concrete Document class, which throws
				// InvalidCastException if it is some other IDocument implementation.
				STDDivisonEmployeesCollection_=new STDDivisonEmployeesCollection(STDDivisonEmployeesKey,(Document)parent.Document,this);
				PieceCollectionAdd(STDDivisonEmployeesKey,STDDivisonEmployeesCollection_);
				// The nested division collection receives both ParentRow and this row, unlike the
				// employees collection, which receives only this row.
				STDDivisionCollection_=new STDDivisionCollection(STDDivisionKey,(Document)parent.Document,ParentRow,this);
				PieceCollectionAdd(STDDivisionKey,STDDivisionCollection_);
			}

			// ParentTreeRowID is filled only when the base defines that field, taking its value
			// from ParentTreeRow's ID when a tree parent exists.
			if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow==null?Guid.Empty:this.ParentTreeRow.ID;
			}
			// A document that implements IObjectSubscriber registers the row while onload is still
			// raised.
			if (this.Document is IObjectSubscriber)
			{
                ((IObjectSubscriber)this.Document).SubScribe_Row(this);
			}
			// Clears the flag raised at the start, so later property writes run with onload off.
			onload = false;
		}

		/// <summary>
		/// Сохранение текущего элемента дерева вместе со своими элементами
		/// </summary>
		/// <param name="recursive">Если <c>true</c>, то текущий элемент дерева и все его дочерние элементы
		/// с ChildRowCollection == true будут сохранены в базу данных.
		/// Если <c>false</c>, будет сохранен только текущий элемент.
		/// </param>
		public override bool Save(bool recursive)
		{
			// Defaults to true, so a template row reports success without anything being written.
			bool result=true;
			// The hooks run for templates as well; only the base save is skipped.
			BeforeSave_ManualCode();
			if(!this.isTemplate_) {
				result=base.Save(recursive);
			}
			// The after-hook receives the recursive flag, not the save result.
			AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Сохранение текущего элемента дерева
		/// </summary>
		public override bool Save()
		{
			bool result=true;
			BeforeSave_ManualCode();
			if(!this.isTemplate_) {
				result=base.Save();
			}
			// The non-recursive overload always passes false to the after-hook.
			AfterSave_ManualCode(false);
			return result;
		}

		/// <summary>
		/// Возвращает колекцию имеющую имя 'Key'
		/// </summary>
		/// <param name="Key">Имя строки</param>
		public override IRowCollection PieceByKey(string Key)
		{
			// Template rows expose no child collections at all.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			// Keys are matched exactly and case-sensitively; any other key, such as "Foo", falls
			// through to return null.
			switch (Key) {
			case STDDivisonEmployeesKey: return STDDivisonEmployeesCollection_;
			case STDDivisionKey: return STDDivisionCollection_;
			}
			return null;
		}

		/// <summary>
		/// Краткая сводка
		/// </summary>
		string IRow.Summary
		{
			// The explicit interface member forwards to the public override, so both paths give
			// the same text.
			get { return this.Summary; }
		}

		/// <summary>
		/// Краткая сводка
		/// </summary>
        public override string Summary	
		{
			get
			{
				// Template rows skip all field-based text and return their type name.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					// A template result is used only when it is not blank; otherwise the method
					// falls through to the field concatenation.
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) return result;
				}
				// Each non-empty part gets a trailing space, so Name "Sales" with position
				// "Manager" yields "Sales Manager " and the trailing space is kept.
				result = string.Empty
	 + (FIELD_Name.IsEmpty?string.Empty:Name_Summary+ " ")
	 + (FIELD_PositionRef.IsEmpty?string.Empty:PositionRef_Summary+ " ")
	 + string.Empty;
				if (string.IsNullOrWhiteSpace(result) && FieldKeys.Count > 0)
				{
					// When both parts are empty, it falls back to the raw Name field value, or
					// else to Name_Summary shortened below 512 characters.
					IField nameField = base.FieldByName(F_N_Name);
					if (nameField != null && nameField.FieldValue != null)
					{
						result = nameField.FieldValue.ToString();
					}
					else if (Name_Summary != null)
					{
						result = Name_Summary.Length < 512 ? Name_Summary : Name_Summary.Substring(0, 511);
					}
				}
				// The manual-code hook gets the final say and may replace the text.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		/// <summary>
		/// Данные строки
		/// </summary>
		/// <returns>Данные</returns>
		public override IRow Copy()
		{
			// The copy is built through the manager constructor with template false, so it gets
			// its own fields and, when parent_ is set, its own child collections.
			IRow row = new STDDivision(manager_,document_,parent_,base.ParentRow,base.ParentTreeRow,false,base.TypeName);
			((STDDivision)row).isCopy_=true;
			// isCopy_ is set before CopyTo, so the copy is already flagged while the data is
			// transferred.
			this.CopyTo(row);
			return row;
		}

		/// <summary>
		/// Копирует данные строки
		/// </summary>
		/// <param name='row'>Ссылка на строку-источник</param>
		public override void CopyTo(IRow row)
		{
			// Adds nothing of its own; all field copying is done by the base.
			base.CopyTo(row);
		}
		/// <summary>
		/// Загуружает филды обратно в класс из коллекции
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Each entry is cast back to its concrete field type by key; a missing key or a
			// different type stored under it would break these casts, so the types must match
			// initRow.
			Name_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Name];
			Code_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Code];
			PositionRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_PositionRef];
			AccountAmount_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_AccountAmount];
			AccountMoney_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_AccountMoney];
			AccountMonetAdd1_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_AccountMonetAdd1];
			AccountMonetAdd2_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_AccountMonetAdd2];
			AccountMonetAdd3_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_AccountMonetAdd3];
			AccountMoneyAll_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_AccountMoneyAll];
			Note_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_Note];
			Head_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_Head];
			ContactPerson_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_ContactPerson];
			// The base step runs after the private references have been rebound.
			base.loadFieldsBack();
		}

		/// <summary>
		/// Загуружает коллекции обратно в класс из pieceCollection
		/// </summary>
		protected override void loadCollectionBack()
		{
			// Rebinds both collection references from PieceCollection_ using the same keys initRow
			// registered them under.
			STDDivisonEmployeesCollection_ = (STDDivisonEmployeesCollection)PieceCollection_[STDDivisonEmployeesKey];
			STDDivisionCollection_ = (STDDivisionCollection)PieceCollection_[STDDivisionKey];
			base.loadCollectionBack();
		}

        /// <summary>
        /// Имеет мультиязыковые данные
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            // Returns true unconditionally; this row has two localized fields, Name and Note.
            get { return true; }
        }
        /// <summary>
        /// Записывать операции в лог
        /// </summary>
        public override bool IsLoggable
        {
            // Operations on this row type are never marked for logging.
            get { return false; }
        }

		/// <summary>
		/// Assigns this row's collection objects to the target, so both rows then point at the same
		/// instances rather than separate copies.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
            (row_in as STDDivision).STDDivisonEmployeesCollection_=STDDivisonEmployeesCollection_;
            (row_in as STDDivision).STDDivisionCollection_=STDDivisionCollection_;
			base.setCollectionInCopy(row_in);
		}
		/// <summary>
		/// Empty hooks called at fixed points in the constructors, Summary and Save;
		/// GetSummary_ManualCode returns its input unchanged, so it leaves the summary as it is.
		/// </summary>
		protected void BeforeConstructor_ManualCode() { }
		protected void AfterConstructor_ManualCode() { }
		protected string GetSummary_ManualCode(string result) { return result; }
		protected void BeforeSave_ManualCode() { }
		protected void AfterSave_ManualCode(bool result) { }
	} 
}
