/*
 * Implements a document row that holds a reference to another row and a string code capped at 250
 * characters, and that owns a child collection of cell rows. Every constructor runs the same
 * sequence: the before-constructor hook, setting the type and document type names, initRow, and
 * then the after-constructor hook. initRow builds and registers the two fields, creates the cell
 * collection only for non-template rows that have a parent collection, and subscribes the row to
 * its document when the document implements IObjectSubscriber. The reference field's filter
 * handler reads the parent row, which it casts to QUAVEVIA_RPTC_PIECE. loadFieldsBack and
 * loadCollectionBack rebind the typed private fields after the base class restores its field and
 * collection dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
	/// <summary>
	/// Таблица отчета
	/// </summary>
	public class QUAVEVIA_RPTC_TABLE : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{

		/// <summary>
		/// Set in initRow from Document.GetRowTemplate only when a document is attached and this
		/// row is not itself a template; otherwise it stays null.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate = null;
		#region Constants
		/// <summary>
		/// Ссылка на таблицу
		/// </summary>
		public const string F_N_TableRef = "TableRef";
		/// <summary>
		/// Код
		/// </summary>
		public const string F_N_Code = "Code";


		#endregion

		#region Fields

		#region TableRef
		/// <summary>
		/// Backing field created in initRow and rebound from fieldcollection in loadFieldsBack;
		/// FIELD_TableRef, TableRef_Summary and TableRef all read through it.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldRow TableRef_ = null;
		public BELLERIA.BLL.Fields.FieldRow FIELD_TableRef
        {
			get
            {
				return TableRef_;
			}
		}

		/// <summary>
		/// Строковое представление связанной строки(Ссылка на таблицу)
		/// </summary>
		public string TableRef_Summary
		{
			get
            {
				// A null ViewValue yields an empty string, so callers such as Summary never get
				// null from this property.
				return FIELD_TableRef.ViewValue == null ? string.Empty : FIELD_TableRef.ViewValue.ToString();
			}
		}


		/// <summary>
		/// Ссылка на таблицу
		/// </summary>
		public BELLERIA.BLL.Document.IRow TableRef
		{
			get
			{
				return TableRef_.Value;
			}
			set
			{



				// Stores the row object itself in the field; no length or type check is made here.
				TableRef_.Value = value;
			}
		}

		#endregion





		#region Code
		/// <summary>
		/// Backing field created in initRow with MaxLength 250 and rebound in loadFieldsBack.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString Code_ = null;
		public BELLERIA.BLL.Fields.FieldString FIELD_Code
        {
			get
            {
				return Code_;
			}
		}

		/// <summary>
		/// Строковое представление связанной строки(Код)
		/// </summary>
		public string Code_Summary
		{
			get
            {
				return FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString();
			}
		}


		/// <summary>
		/// Код
		/// </summary>
		public string Code
		{
			get
			{
				return Code_.Value;
			}
			set
			{



				// Null, empty or whitespace values are stored unchanged and are not trimmed; any
				// other value longer than 250 characters is cut to its first 250, which matches
				// FIELD_Code.MaxLength. For example, a 300-character string is stored as its first
				// 250 characters.
				if(string.IsNullOrWhiteSpace(value)) {
					Code_.Value = value;
				} else {
					Code_.Value = (value.Length > 250)?value.Substring(0,250):value;
				}

			}
		}

		#endregion






		#endregion

		#region Collections
		/// <summary>
		/// The same key is used by PieceCollectionAdd in initRow, the switch in PieceByKey and the
		/// lookup in loadCollectionBack, so all three must agree.
		/// </summary>
		public const string QUAVEVIA_RPTC_CELLKey = "QUAVEVIA_RPTC_CELL";
		/// <summary>
		/// An instance field rather than a constant, so the Base64 text is decoded once for every
		/// row constructed.
		/// </summary>
		public string QUAVEVIA_RPTC_CELLCaption = SystemUtils.StringFromBase64String(@"0K/Rh9C10LnQutCwINC+0YLRh9GR0YLQsA==");
		/// <summary>
		/// Коллекция строк Ячейка отчета(это ссылка на коллекцию, экономит память, основное свойство QUAVEVIA_RPTC_CELLCollection)
		/// </summary>
		/// <returns></returns>
		private QUAVEVIA_RPTC_CELLCollection QUAVEVIA_RPTC_CELLCollection_ = null;
		public QUAVEVIA_RPTC_CELLCollection QUAVEVIA_RPTC_CELLCollection
		{
			get
			{
				return QUAVEVIA_RPTC_CELLCollection_;
			}
		}




		#endregion

		/// <summary>
		/// Собственно конструктор строки.
		/// </summary>
		/// <param name="parent">Коллекция!</param>
		/// <param name="parentRow">Ссылка на родительскую строку(для иерархических строк)</param>
		/// <param name="IDnew">Идентификатор новой строки</param>
		public QUAVEVIA_RPTC_TABLE(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew) : 
				base(parent, parentRow)
		{
			// The hook runs after the base constructor but before typeName_ and the fields exist,
			// so it must not touch TableRef or Code.
			BeforeConstructor_ManualCode();

			typeName_ = "QUAVEVIA_RPTC_TABLE";
			documentTypeName_ = "BRIVEVEL";


			// isNew is set before initRow, and the ID is written only after initRow has run,
			// because initRow is what sets up the field list that FieldByName reads.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			// onload is raised around this write, just as initRow raises it around field setup.
			FieldByName("ID").FieldValue = IDnew;
			onload = false;

			AfterConstructor_ManualCode();

		}

		/// <summary>
		/// Собственно конструктор строки.
		/// </summary>
		/// <param name="parent">Коллекция!</param>
		/// <param name="parentRow">Ссылка на родительскую строку(для иерархических строк)</param>
			public QUAVEVIA_RPTC_TABLE(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : 
				base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "QUAVEVIA_RPTC_TABLE";
			documentTypeName_ = "BRIVEVEL";

			// Unlike the IDnew constructor, this one sets neither isNew nor the ID and leaves both
			// to the base class or to later loading.
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

		/// <summary>
		/// The tree parent passed to the base is later copied by initRow into ParentTreeRowID, if
		/// the base defines that field.
		/// </summary>
		public QUAVEVIA_RPTC_TABLE(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : 
				base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "QUAVEVIA_RPTC_TABLE";
			documentTypeName_ = "BRIVEVEL";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

		public QUAVEVIA_RPTC_TABLE(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(document,parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "QUAVEVIA_RPTC_TABLE";
			documentTypeName_ = "BRIVEVEL";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

		public QUAVEVIA_RPTC_TABLE(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,  bool template) : base(document,parent, parentRow,  template)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "QUAVEVIA_RPTC_TABLE";
			documentTypeName_ = "BRIVEVEL";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

		/// <summary>
		/// The typeName argument goes to the base, but typeName_ is then overwritten with the fixed
		/// name; Copy uses this constructor.
		/// </summary>
		public QUAVEVIA_RPTC_TABLE(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template
			, string typeName) : base(manager, document,parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "QUAVEVIA_RPTC_TABLE";
			documentTypeName_ = "BRIVEVEL";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

		public QUAVEVIA_RPTC_TABLE(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,  bool template
			, string typeName) : base(manager, document,parent, parentRow,  template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "QUAVEVIA_RPTC_TABLE";
			documentTypeName_ = "BRIVEVEL";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

		/// <summary>
		/// Runs from every constructor. It sets the row kind and caption, attaches the template,
		/// creates and registers the fields, then builds the child collection, fills
		/// ParentTreeRowID and subscribes the row to the document, all with onload raised.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{


			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String(@"0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtCw");

			// Template rows never look up a template themselves, which avoids a template referring
			// to another template.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("QUAVEVIA_RPTC_TABLE") as BELLERIA.BLL.Document.IRow;
			
			onload = true;
			//Внимание! Ключ коллекции должен быть таким же как Name коллекции.

			
			summary_template_ = "";


			//Добавление полей
	
			var TableRef_tmp = new System.Object[] {System.Guid.Empty, Manager, "LORRANIA_REPORT_TABLE", "PRIVONEX", this}; 
			// The array carries an empty Guid, the manager, the referenced row type and its
			// document type, and this row. The type names match the DocumentTypeName and
			// RowTypeName attributes on the TableRef view column in QUAVEVIA_RPTC_TABLE_Constants.
			TableRef_ = new BELLERIA.BLL.Fields.FieldRow(F_N_TableRef, TableRef_tmp); 
			FIELD_TableRef.CodeName = "RowReference";
			FIELD_TableRef.AllowDBNull = true;
			FIELD_TableRef.Caption = SystemUtils.StringFromBase64String(@"0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtCw");
			FIELD_TableRef.ParentRow = this; 
			fieldAdd(F_N_TableRef, TableRef_);
			// Attaches TableRef_OnFieldFilter to the field's OnFieldFilter event.
			FIELD_TableRef.OnFieldFilter += new BELLERIA.BLL.Document.Events.FieldFilterEvent(TableRef_OnFieldFilter);	
			var Code_tmp = new System.Object[] {string.Empty}; 
			Code_ = new BELLERIA.BLL.Fields.FieldString(F_N_Code, Code_tmp); 
			// Kept equal to the 250-character cut in the Code setter.
			FIELD_Code.MaxLength = 250;
			FIELD_Code.CodeName = "String";
			FIELD_Code.AllowDBNull = true;
			FIELD_Code.Caption = SystemUtils.StringFromBase64String(@"0JrQvtC0");
			FIELD_Code.ParentRow = this; 
			fieldAdd(F_N_Code, Code_);

			//Добавление подчиненных коллекций
				
	
		if (parent != null && !isTemplate_)
        {
				// Template rows and rows without a parent collection get no cell collection, so
				// QUAVEVIA_RPTC_CELLCollection stays null for them.
				QUAVEVIA_RPTC_CELLCollection_ = new QUAVEVIA_RPTC_CELLCollection(QUAVEVIA_RPTC_CELLKey, (Document)parent.Document, this);
				// The registration under QUAVEVIA_RPTC_CELLKey is what lets PieceByKey and
				// loadCollectionBack find the collection again.
				PieceCollectionAdd(QUAVEVIA_RPTC_CELLKey, QUAVEVIA_RPTC_CELLCollection_);
		}

			//Перевод идентификатора иерархии в Guid.
			if (FieldByName("ParentTreeRowID") != null)
			{
				// Writes Guid.Empty when there is no tree parent. This runs only when the base
				// class defines a ParentTreeRowID field.
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID;
			}
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}

			onload = false;
		}

		/// <summary>
		/// Фильтр для поля FIELD_TableRef(Ссылка на таблицу)
		/// </summary>
		private void TableRef_OnFieldFilter(object sender, BELLERIA.BLL.Document.Events.FieldFilterArgs e)
		{

			// Offers only tables that pass two checks: the table is already referenced by rows of
			// this type with the same ParentRowID, and the table's own parent row matches the
			// piece referenced by the parent row. This assumes ParentRow is a
			// QUAVEVIA_RPTC_PIECE; any other parent throws InvalidCastException.
			BELLERIA.IFDFilterGroup sgroup = e.GetGroup("de14e6331a3e4c6584a2f18dd557609c", FDFilterGroup_operand.AND, true);

			// The nested group is joined with AND inside the outer group, so a candidate row must
			// satisfy both filters added below.
			BELLERIA.IFDFilterGroup group3 = sgroup.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "9d9bd0b08d04494fb575079639475002");

			group3.AddFilter("RowID", FDFilter_operand.in_block, null).AddFilterValuesList("QUAVEVIA_RPTC_TABLE", F_N_TableRef, "ParentRowID", FDFilter_operand.equal, ((QUAVEVIA_RPTC_PIECE)ParentRow).ID);
			// The RowID of the parent piece's PieceRef field is the value that each candidate's
			// Row_ParentRowID must equal.
			var val_Row_ParentRowID = ((QUAVEVIA_RPTC_PIECE)ParentRow).FIELD_PieceRef.RowID;
			group3.AddFilter("Row_ParentRowID", FDFilter_operand.equal, val_Row_ParentRowID);
			
			

		}
		#region ICloneable


		/// <summary>
		/// Both hooks always run. Template rows skip the base save and report true.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool tempresult = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				tempresult = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return tempresult;
		}


		public override bool Save()
		{
			bool tempresult = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				tempresult = base.Save();
			}
			// The parameterless overload passes false to the after-save hook.
			AfterSave_ManualCode(false);
			return tempresult;
		}

		#endregion ICloneable

		#region ICollectionManager

		/// <summary>
		/// Returns null for template rows, for blank keys and for any key other than
		/// QUAVEVIA_RPTC_CELLKey.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				case QUAVEVIA_RPTC_CELLKey:
					return QUAVEVIA_RPTC_CELLCollection_ as IRowCollection;

				default: return null;
			}
		}

		#endregion ICollectionManager

		#region Row
		/// <summary>
		/// The explicit interface member delegates to the override, so both access paths give the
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
		/// Template rows return TypeName. Otherwise a non-blank summary_template_ result wins, but
		/// initRow sets the template to "", so that branch is skipped unless the template is
		/// changed. Next comes the reference text plus a trailing space, for example "Sales " for a
		/// view value of "Sales".
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
                string tempresult = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					tempresult = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(tempresult)){
					return tempresult;
					}
				}
				tempresult = string.Empty + ((FIELD_TableRef.IsEmpty) ? string.Empty : TableRef_Summary + ' ') + 
string.Empty;
				if (string.IsNullOrWhiteSpace(tempresult))
				{
					// When the reference text is blank, a Name field value is used if one exists;
					// otherwise the reference summary is used, cut to 511 characters when it has
					// 512 or more.
					if (FieldKeys.Count > 0)
					{
						BELLERIA.BLL.Document.IField field = FieldByName("Name");
						if (field != null && field.FieldValue != null)
							tempresult = field.FieldValue.ToString();
						else
						if (TableRef_Summary != null) tempresult = (TableRef_Summary.Length < 512)?TableRef_Summary:TableRef_Summary.Substring(0,511);
					}
				}
				// The hook currently returns its input unchanged.
				tempresult = GetSummary_ManualCode(tempresult);
				return tempresult;
			}
		}

		public override BELLERIA.BLL.Document.IRow Copy()
		{

			// The copy is built with template set to false and the source's type name, flagged as
			// a copy, and then filled by CopyTo.
			BELLERIA.BLL.Document.IRow tempresult = new BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE(manager_, document_, this.parent_, ParentRow, ParentTreeRow, false
, this.TypeName);
			(tempresult as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE).isCopy_ = true;
			this.CopyTo(tempresult);
			return tempresult;
		}

		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{			
			base.CopyTo(row);
		}

		/// <summary>
		/// The casts throw InvalidCastException if the restored dictionary holds a field of another
		/// type under either name.
		/// </summary>
		protected override void loadFieldsBack()
		{
			//back reference1

			
            TableRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_TableRef];		
            Code_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Code];

			//back reference2
			base.loadFieldsBack();
		}




		/// <summary>
		/// Rebinds the typed field to whatever collection the base restored under
		/// QUAVEVIA_RPTC_CELLKey.
		/// </summary>
		protected override void loadCollectionBack()
		{
		// Коллекция обратной ссылки 

			QUAVEVIA_RPTC_CELLCollection_ = (QUAVEVIA_RPTC_CELLCollection)PieceCollection_[QUAVEVIA_RPTC_CELLKey];

			base.loadCollectionBack();

		}
		#endregion Row

		#region Свойства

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


		#region ICloneable

		/// <summary>
		/// This is a reference assignment, so the copy and the source share one cell collection
		/// instance. If row_in is not a QUAVEVIA_RPTC_TABLE, the as-cast gives null and the
		/// assignment throws.
		/// </summary>
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			(row_in as BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_TABLE).QUAVEVIA_RPTC_CELLCollection_ = QUAVEVIA_RPTC_CELLCollection_;
			base.setCollectionInCopy(row_in);
		}


		#endregion ICloneable

		#region Manual Code
		/// <summary>
		/// All hooks in this region are empty extension points that the constructors, Save and
		/// Summary call at fixed places.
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
		/// <summary>
		/// После записи строки
		/// </summary>
		/// <returns></returns>
		protected void AfterSave_ManualCode(bool result)
		{

		}
		#endregion Manual Code
	}
}
