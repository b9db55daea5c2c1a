/*
 * Defines one column row of a journal document, with typed access to its fields and a child
 * collection of column sources. Every constructor sets the row's type and document names and then
 * calls initRow, which builds each field object, registers it under its F_N_ name, creates the
 * source collection and subscribes the row to its document. The public properties read and write
 * through those field objects. When the base restores fields and collections, loadFieldsBack and
 * loadCollectionBack rebind the private references. JournalColumn_Constants repeats the field
 * names as strings and builds the default journal view for these rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

// Class: JournalColumn
// Сущность: Колонки журнала (FDJournal/JournalColumn). Its collection (JournalColumnCollection.cs), the document's
// template and the GUI name it; written in the shape of JColumnSource from the fields that the resources of
// JournalColumn list (sequence FieldInt; Name, Caption FieldString; ColumnAlignment, ColSort, GroupAggregation
// FieldEnum; SrcPartView, ViewField FieldRow).
namespace BELLERIA.BLL.Objects.FDJournal
{
	#region class JournalColumn
	public class JournalColumn : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Set in initRow, and only for rows that are not templates and have a document; otherwise
		/// it stays null.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

		#region Constructors
		public JournalColumn(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			// The hook runs before this constructor assigns typeName_ and documentTypeName_, so
			// code placed in it sees whatever the base constructor left there.
			BeforeConstructor_ManualCode();
			typeName_ = "JournalColumn";
			documentTypeName_ = "FDJournal";
			// Only this constructor marks the row as new and assigns an ID; the other constructors
			// leave both to the base class.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			// The given ID is written after initRow has built the row's fields, and onload is
			// raised around the write just as initRow raises it while adding fields.
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		
		public JournalColumn(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JournalColumn";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public JournalColumn(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JournalColumn";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public JournalColumn(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JournalColumn";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public JournalColumn(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JournalColumn";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// The typeName argument goes only to the base constructor; typeName_ is then set to
		/// "JournalColumn" whatever was passed.
		/// </summary>
		public JournalColumn(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JournalColumn";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public JournalColumn(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "JournalColumn";
			documentTypeName_ = "FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		#endregion Constructors
		
		/// <summary>
		/// Called once by every constructor after the type names are set. The field objects are
		/// created, given this row as ParentRow and registered in a fixed order, and onload stays
		/// raised until the end.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			// The caption text is stored Base64-encoded and decoded here at run time.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JrQvtC70L7QvdC60Lgg0LbRg9GA0L3QsNC70LA=");

			// Template rows, and rows built without a document, skip the template lookup.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("JournalColumn");

			onload = true;

			// An empty template makes Summary skip CalculatedSummary and fall back to the Name
			// field.
			summary_template_ = "";

			// The sequence number defaults to 0 and may be stored as DB null.
			sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_sequence, 0);
			sequence_.CodeName = "Int";
			sequence_.AllowDBNull = true;
			sequence_.ParentRow = this;
			fieldAdd(F_N_sequence, sequence_);

			// Name is required (AllowDBNull false), limited to 512 characters and starts empty;
			// Caption below is optional and limited to 256.
			Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, string.Empty);
			Name_.MaxLength = 512;
			Name_.CodeName = "String";
			Name_.AllowDBNull = false;
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);

			Caption_ = new BELLERIA.BLL.Fields.FieldString(F_N_Caption, string.Empty);
			Caption_.MaxLength = 256;
			Caption_.CodeName = "String";
			Caption_.AllowDBNull = true;
			Caption_.ParentRow = this;
			fieldAdd(F_N_Caption, Caption_);

			// The enum fields start at -1. They get their value table only when a Manager is
			// present, so a row built without one has enum fields with no DataTable set.
			ColumnAlignment_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_ColumnAlignment, -1);
			if (Manager != null) ColumnAlignment_.DataTable = Manager.EnumeratorToDataTable("ColumnAlignment", false);
			ColumnAlignment_.CodeName = "ColumnAlignment";
			ColumnAlignment_.AllowDBNull = true;
			ColumnAlignment_.ParentRow = this;
			fieldAdd(F_N_ColumnAlignment, ColumnAlignment_);

			ColSort_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_ColSort, -1);
			if (Manager != null) ColSort_.DataTable = Manager.EnumeratorToDataTable("ColumnSortType", false);
			ColSort_.CodeName = "ColumnSortType";
			ColSort_.AllowDBNull = true;
			ColSort_.ParentRow = this;
			fieldAdd(F_N_ColSort, ColSort_);

			GroupAggregation_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_GroupAggregation, -1);
			if (Manager != null) GroupAggregation_.DataTable = Manager.EnumeratorToDataTable("AggregationType", false);
			GroupAggregation_.CodeName = "AggregationType";
			GroupAggregation_.AllowDBNull = true;
			GroupAggregation_.ParentRow = this;
			fieldAdd(F_N_GroupAggregation, GroupAggregation_);

			// SrcPartView refers to JournalSrc rows of the FDJournal document type.
			SrcPartView_ = new BELLERIA.BLL.Fields.FieldRow(F_N_SrcPartView, Guid.Empty, Manager, "JournalSrc", "FDJournal", this);
			// The default filter compares a candidate's DocumentID with this row's DocumentID as
			// it stands when initRow runs, so a DocumentID set later is not picked up by this
			// filter.
			SrcPartView_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, DocumentID);
			SrcPartView_.CodeName = "RowReference";
			SrcPartView_.AllowDBNull = false;
			SrcPartView_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU=");
			SrcPartView_.ParentRow = this;
			fieldAdd(F_N_SrcPartView, SrcPartView_);
			
			// ViewField refers to ViewColumn rows of OBJECTTYPE and, unlike SrcPartView, gets no
			// default filter.
			ViewField_ = new BELLERIA.BLL.Fields.FieldRow(F_N_ViewField, Guid.Empty, Manager, "ViewColumn", "OBJECTTYPE", this);
			ViewField_.CodeName = "RowReference";
			ViewField_.AllowDBNull = false;
			ViewField_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J/QvtC70LUg0L/RgNC10LTRgdGC0LDQstC70LXQvdC40Y8=");
			ViewField_.ParentRow = this;
			fieldAdd(F_N_ViewField, ViewField_);

			// The column's sources (JournalColumnControlTab lists them under the column).
			if (parent != null && !isTemplate_)
			{
				// The collection exists only for non-template rows that have a parent collection;
				// in every other case JColumnSourceCollection and PieceByKey return null.
				JColumnSourceCollection_ = new JColumnSourceCollection(JColumnSourceKey, (Document)parent.Document, this);
				PieceCollectionAdd(JColumnSourceKey, JColumnSourceCollection_);
			}


			// The field is written only when the base row has one. Rows with no tree parent get
			// Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

			//Notify subscriber of creation of new row!
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
			}

			onload = false;
		}
		
		#region Virtual Save

		/// <summary>
		/// For template rows, base.Save is not called and the result stays true, but both save
		/// hooks still run.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			// The hook receives the recursive flag, not the save result; the parameterless
			// overload passes false.
			AfterSave_ManualCode(recursive);
			return result;
		}

		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}
		#endregion Virtual Save
		
		#region IRow Members

        /// <summary>
        /// Only the key of the column sources resolves; every other key gives null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
		{
			// Template rows have no child collections, so any key yields null.
			if (isTemplate_)
				return null;

			if(String.IsNullOrWhiteSpace(Key))
				return null;
			
			// Surrounding spaces are ignored, so " JColumnSource " still resolves to the column
			// sources.
			string typeKey = Key.Trim();

            switch (typeKey)
            {
				case JColumnSourceKey:
					return JColumnSourceCollection_;
            }
			return null;
		}

		string IRow.Summary { get { return Summary; } }
		
		public override string Summary
		{
			get
			{
				// A template row's summary is just its type name.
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

				// Name is used when the field is not empty; a blank or empty Name falls through to
				// the checks below.
				result = string.Empty
					+ (this.FIELD_Name.IsEmpty ? String.Empty : this.Name)
					+ string.Empty;

				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField field = FieldByName("Name");
						// If the Name field holds a non-null value, its text is taken even when
						// blank. The SrcPartView text is reached only when that value is null or
						// the field is missing.
						if (field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();
						}
						else
						{
							// Long source text is cut to 511 characters: a 600-character summary
							// keeps its first 511, while a 511-character one is kept whole.
							if (this.SrcPartView_Summary != null)
								if (this.SrcPartView_Summary.Length < 512)
									result = this.SrcPartView_Summary;
								else
									result = this.SrcPartView_Summary.Substring(0, 511);
						}
					}
				}

				// The chosen text always passes through the summary hook, which currently returns
				// it unchanged.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		/// <summary>
		/// The copy is built as a non-template row with the same manager, document, parents and
		/// type name, marked as a copy, and filled by CopyTo.
		/// </summary>
		public override IRow Copy()
		{
			IRow copy = new JournalColumn(manager_, document_, parent_ as IRowCollection, ParentRow, ParentTreeRow, false, TypeName);
			((JournalColumn)copy).isCopy_ = true;
			this.CopyTo(copy);
			return copy;
		}
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		#endregion IRow Members
		
		#region Загрузка/Создание дочерних элементов
		/// <summary>
		/// Rebinds the private field references to the entries restored in fieldcollection. Each
		/// cast requires the entry under that name to have the type that initRow created.
		/// </summary>
		protected override void loadFieldsBack()
		{
			sequence_ = (FieldInt)fieldcollection[F_N_sequence];
			Name_ = (FieldString)fieldcollection[F_N_Name];
			Caption_ = (FieldString)fieldcollection[F_N_Caption];
			ColumnAlignment_ = (FieldEnum)fieldcollection[F_N_ColumnAlignment];
			ColSort_ = (FieldEnum)fieldcollection[F_N_ColSort];
			GroupAggregation_ = (FieldEnum)fieldcollection[F_N_GroupAggregation];
			SrcPartView_ = (FieldRow)fieldcollection[F_N_SrcPartView];
			ViewField_ = (FieldRow)fieldcollection[F_N_ViewField];
			// The base version runs after this row's references are rebound.
			base.loadFieldsBack();
		}

		/// <summary>
		/// Rebinds the source collection by the same key that initRow used to register it.
		/// </summary>
		protected override void loadCollectionBack()
		{
			JColumnSourceCollection_ = (JColumnSourceCollection)PieceCollection_[JColumnSourceKey];
			base.loadCollectionBack();
		}

		#endregion Загрузка/Создание дочерних элементов

		#region Iserializable
		
		#endregion Iserializable
		
		#region ILogable Members
		
		/// <summary>
		/// These rows report no multilanguage data and are not logged.
		/// </summary>
		public override bool IsHaveMultilanguageData{get {return false;}}
		
		
		public override bool IsLoggable{get {return false;}}

		
		#endregion ILogable Members

		#region Поля данных

		#endregion Поля данных
	
		#region Поля

		/// <summary>
		/// This single key is used to register, look up and rebind the source collection, so
		/// changing it changes all three.
		/// </summary>
		public const string JColumnSourceKey = "JColumnSource";
		private JColumnSourceCollection JColumnSourceCollection_ = null;
		public JColumnSourceCollection JColumnSourceCollection
		{
			get { return JColumnSourceCollection_; }
		}

		public FieldInt FIELD_sequence
		{
			get {return sequence_;}
		}

		/// <summary>
		/// The typed properties below read and write the Value of the matching field object; they
		/// need initRow to have run, or the field reference is null.
		/// </summary>
		public int sequence
		{
			get {return sequence_.Value;}
			set {sequence_.Value = value;}
		}

		private FieldInt sequence_ = null;
		public const string F_N_sequence = "sequence";

		public FieldString FIELD_Name
		{
			get {return Name_;}
		}

		public string Name
		{
			get {return Name_.Value;}
			set {Name_.Value = value;}
		}

		private FieldString Name_ = null;
		public const string F_N_Name = "Name";

		public FieldString FIELD_Caption
		{
			get {return Caption_;}
		}

		public string Caption
		{
			get {return Caption_.Value;}
			set {Caption_.Value = value;}
		}

		private FieldString Caption_ = null;
		public const string F_N_Caption = "Caption";

		public FieldEnum FIELD_ColumnAlignment
		{
			get {return ColumnAlignment_;}
		}

		/// <summary>
		/// The stored number is the enum value; a new row holds -1 until one is chosen.
		/// </summary>
		public int ColumnAlignment
		{
			get {return ColumnAlignment_.Value;}
			set {ColumnAlignment_.Value = value;}
		}

		private FieldEnum ColumnAlignment_ = null;
		public const string F_N_ColumnAlignment = "ColumnAlignment";

		public FieldEnum FIELD_ColSort
		{
			get {return ColSort_;}
		}

		public int ColSort
		{
			get {return ColSort_.Value;}
			set {ColSort_.Value = value;}
		}

		private FieldEnum ColSort_ = null;
		public const string F_N_ColSort = "ColSort";

		public FieldEnum FIELD_GroupAggregation
		{
			get {return GroupAggregation_;}
		}

		public int GroupAggregation
		{
			get {return GroupAggregation_.Value;}
			set {GroupAggregation_.Value = value;}
		}

		private FieldEnum GroupAggregation_ = null;
		public const string F_N_GroupAggregation = "GroupAggregation";

		
		#region Поле "Источник колоки для вывода"
		public FieldRow FIELD_SrcPartView
		{
			get {return SrcPartView_;}
		}

		/// <summary>
		/// Returns an empty string when the referenced row has no view value, so Summary can check
		/// its length without a null test.
		/// </summary>
		public string SrcPartView_Summary
		{
			get {return (FIELD_SrcPartView.ViewValue == null) ? String.Empty : FIELD_SrcPartView.ViewValue.ToString();}
		}

		/// <summary>
		/// Gets or sets the referenced JournalSrc row through the field object.
		/// </summary>
		public IRow SrcPartView
		{
			get {return SrcPartView_.Value;}
			set {SrcPartView_.Value = value;}
		}

		#region Поле "Источник колоки для вывода"
		private FieldRow SrcPartView_ = null;
		public const string F_N_SrcPartView = "SrcPartView";
		#endregion Поле "Источник колоки для вывода"
		#endregion Поле "Источник колоки для вывода"
		#region Поле "Поле представления"
		public FieldRow FIELD_ViewField
		{
			get {return ViewField_;}
		}

		public string ViewField_Summary
		{
			get {return (FIELD_ViewField.ViewValue == null) ? String.Empty : FIELD_ViewField.ViewValue.ToString();}
		}

		public IRow ViewField
		{
			get {return ViewField_.Value;}
			set {ViewField_.Value = value;}
		}

		#region Поле "Поле представления"
		private FieldRow ViewField_ = null;
		public const string F_N_ViewField = "ViewField";
		#endregion Поле "Поле представления"
		#endregion Поле "Поле представления"

		#endregion Поля
		
		/// <summary>
		/// The copy receives this row's JColumnSourceCollection_ value, not a separately built
		/// collection.
		/// </summary>
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			(row_in as JournalColumn).JColumnSourceCollection_ = JColumnSourceCollection_;
			base.setCollectionInCopy(row_in);
		}

		#region Constructors manual code

        /// <summary>
        /// вызывается в начале конструктора
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Вызывается в конце конструктора
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Receives the summary chosen by Summary and returns it unchanged.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        #endregion Constructors manual code

		#region ManualCode
		protected void BeforeSave_ManualCode()
		{
		}

		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion ManualCode
	}
	#endregion class JournalColumn
	

	#region Constants
	/// <summary>
	/// Field names as plain strings, matching the F_N_ constants of JournalColumn.
	/// </summary>
	public static class JournalColumn_Constants
	{
		public const string JournalColumn_TypeName = "JournalColumn";

		public const string sequence = "sequence";
		public const string Name = "Name";
		public const string Caption = "Caption";
		public const string ColumnAlignment = "ColumnAlignment";
		/// <summary>
		/// The _Filter names add "_ID" to the enum and reference field names; the plain fields have
		/// no such entry.
		/// </summary>
		public const string ColumnAlignment_Filter = "ColumnAlignment_ID";
		public const string ColSort = "ColSort";
		public const string ColSort_Filter = "ColSort_ID";
		public const string GroupAggregation = "GroupAggregation";
		public const string GroupAggregation_Filter = "GroupAggregation_ID";
		public const string SrcPartView = "SrcPartView";
		public const string SrcPartView_Filter = "SrcPartView_ID";
		public const string ViewField = "ViewField";
		public const string ViewField_Filter = "ViewField_ID";

		/// <summary>
		/// Reads the "Caption" string from the document's resources for the given culture.
		/// </summary>
		public static string JournalColumn_Caption(System.Globalization.CultureInfo Culture) { var rm = BELLERIA.BLL.Objects.FDJournal.Resources.Document.ResourceManager; return rm.GetString("Caption", Culture); }

		/// <summary>
		/// Starts from the system default columns and appends one column per field, in declaration
		/// order. Captions come from the JournalColumn_DefView resources, keyed by field name.
		/// Every column added here sorts as a string, including sequence.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> view = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			var rm = BELLERIA.BLL.Objects.FDJournal.Resources.JournalColumn_DefView.ResourceManager;
			// A null culture passes a null culture name to each column, and
			// ResourceManager.GetString then uses the current UI culture.
			string cultureName = culture == null ? null : culture.Name;

			view.Add(new BELLERIA.BLL.Common.FDJournalParameterColumn(sequence, rm.GetString(sequence, culture), ColumnSortType.AsString, cultureName, false, true));
			view.Add(new BELLERIA.BLL.Common.FDJournalParameterColumn(Name, rm.GetString(Name, culture), ColumnSortType.AsString, cultureName, false, true));
			view.Add(new BELLERIA.BLL.Common.FDJournalParameterColumn(Caption, rm.GetString(Caption, culture), ColumnSortType.AsString, cultureName, false, true));
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(ColumnAlignment, rm.GetString(ColumnAlignment, culture), ColumnSortType.AsString, cultureName, false, true);
			// The EnumName tags match the CodeName values initRow gives the enum fields.
			column.CustomAttributeSet("EnumName", "ColumnAlignment");
			view.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(ColSort, rm.GetString(ColSort, culture), ColumnSortType.AsString, cultureName, false, true);
			column.CustomAttributeSet("EnumName", "ColumnSortType");
			view.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(GroupAggregation, rm.GetString(GroupAggregation, culture), ColumnSortType.AsString, cultureName, false, true);
			column.CustomAttributeSet("EnumName", "AggregationType");
			view.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(SrcPartView, rm.GetString(SrcPartView, culture), ColumnSortType.AsString, cultureName, false, true);
			// The reference columns carry the same document and row type names as the FieldRow
			// fields built in initRow.
			column.CustomAttributeSet("DocumentTypeName", "FDJournal");
			column.CustomAttributeSet("RowTypeName", "JournalSrc");
			view.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(ViewField, rm.GetString(ViewField, culture), ColumnSortType.AsString, cultureName, false, true);
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "ViewColumn");
			view.Add(column);
			return view;
		}
	}
	#endregion Constants
}
