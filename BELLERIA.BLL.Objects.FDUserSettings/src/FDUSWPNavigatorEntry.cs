/*
 * Defines a navigator-entry row for a user-settings document and the collection that holds such
 * rows. Each row carries two text fields capped at 255 characters and two document references,
 * plus a nested child collection of the same type, so entries can form a tree. Every row
 * constructor follows the same order: the empty manual hook, the fixed type names, initRow to
 * build fields and the child collection, then the closing hook. The collection creates rows
 * through NewRow, which raises a cancelable event, adds the row and then raises new-row events
 * unless the document is loading. A static constants class supplies field names, filter names and
 * the default journal view columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data;
using System.Text;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;


namespace BELLERIA.BLL.Objects.FDUserSettings
{
	#region Row FDUSWPNavigatorEntry
	
	// Конструкторы
	public class FDUSWPNavigatorEntry : Row, IRow, IRowEvents
	{	
		// Таблицы и значения, полученные из таблиц
		protected IRow rowtemplate;

		public const string FDUSWPNavigatorEntryKey = @"FDUSWPNavigatorEntry";
		public const string FDUSWPNavigatorEntryCaption = @"FDUSWPNavigatorEntry";

		#region Описание полей строки

		#region Описание поля C_Name
		public const string F_N_Name = @"Name";
		/// <summary>
		/// Null until initRow creates it; loadFieldsBack rebinds it from the field collection by
		/// the same name constant.
		/// </summary>
		private FieldString Name_ = null;

		public FieldString FIELD_Name
		{
			get { return Name_; }
		}
		
		public string Name_Summary
		{
			// Returns an empty string instead of null when the field has no view value; Summary
			// builds its text from this.
			get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
		}

		public string Name
		{
			get { return Name_.Value; }
			set
			{
				// Null, empty or whitespace values are stored unchanged; any other value is cut to
				// 255 characters, matching MaxLength set in initRow, so a 300-character name keeps
				// its first 255.
				if (string.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}
		#endregion

		#region Описание поля C_Caption
		public const string F_N_Caption = @"Caption";
		private FieldStringLocalized Caption_ = null;

		public FieldStringLocalized FIELD_Caption
		{
			get { return Caption_; }
		}
		
		public string Caption_Summary
		{
			get { return FIELD_Caption.ViewValue == null ? string.Empty : FIELD_Caption.ViewValue.ToString(); }
		}

		public string Caption
		{
			// Reads and writes the plain Value through a FieldString cast, with the same
			// null-or-truncate rule as Name.
			get { return ((FieldString)Caption_).Value; }
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					((FieldString)Caption_).Value = value;
				}
				else
				{
					((FieldString)Caption_).Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}
		#endregion

		#region Описание поля C_Journal
		public const string F_N_Journal = @"Journal";
		/// <summary>
		/// Created in initRow with the fixed type name "FDJournal", while DocumentRef_ starts with
		/// an empty type name that may change.
		/// </summary>
		private GalbeTec Journal_ = null;

		public GalbeTec FIELD_Journal
		{
			get { return Journal_; }
		}
		
		public string Journal_Summary
		{
			get { return FIELD_Journal.ViewValue == null ? string.Empty : FIELD_Journal.ViewValue.ToString(); }
		}

		public IDocument Journal
		{
			// Both accessors pass straight through to the field's Value with no checks of their
			// own.
			get { return Journal_.Value; }
			set
			{
				Journal_.Value = value;
			}
		}
		#endregion

		#region Описание поля C_DocumentRef
		public const string F_N_DocumentRef = @"DocumentRef";
		private GalbeTec DocumentRef_ = null;

		public GalbeTec FIELD_DocumentRef
		{
			get { return DocumentRef_; }
		}
		
		public string DocumentRef_Summary
		{
			get { return FIELD_DocumentRef.ViewValue == null ? string.Empty : FIELD_DocumentRef.ViewValue.ToString(); }
		}

		public IDocument DocumentRef
		{
			get { return DocumentRef_.Value; }
			set
			{
				DocumentRef_.Value = value;
			}
		}
		#endregion
		#endregion

		#region Описание секций
	
		/// <summary>
		/// Stays null for template rows and for rows built without a parent collection; PieceByKey
		/// then returns null for its key.
		/// </summary>
		private FDUSWPNavigatorEntryCollection FDUSWPNavigatorEntryCollection_ = null;
		public FDUSWPNavigatorEntryCollection FDUSWPNavigatorEntryCollection
		{
			get { return FDUSWPNavigatorEntryCollection_; }
		}

		#endregion

		#region FDUSWPNavigatorEntry

		#region Конструктор #1
/// <summary>
/// Builds a new row with a given ID under a tree parent; NewRow in the collection uses this form.
/// </summary>
public FDUSWPNavigatorEntry(IRowCollection parent, IRow parentRow, IRow parentTreeRow, Guid IDnew) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = @"FDUSWPNavigatorEntry";
			documentTypeName_ = "FDUserSettings";

			// Marks the row new before initRow runs.
			isNew = true;

			initRow(parent, parentRow);

			// initRow clears onload at its end, so the flag is raised again around writing the ID
			// field.
			onload = true;

			base.FieldByName("ID").FieldValue = IDnew;

			onload = false;

			AfterConstructor_ManualCode();

			return;
        }
#endregion

		#region Конструктор #2
public FDUSWPNavigatorEntry(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = @"FDUSWPNavigatorEntry";
			documentTypeName_ = "FDUserSettings";

			isNew = true;

			initRow(parent, parentRow);

			onload = true;

			base.FieldByName("ID").FieldValue = IDnew;

			onload = false;

			AfterConstructor_ManualCode();

			return;
        }
#endregion

		#region Конструктор #3
/// <summary>
/// Builds a row without an ID and without marking it new; getTemplateRow uses this form.
/// </summary>
public FDUSWPNavigatorEntry(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = @"FDUSWPNavigatorEntry";
			documentTypeName_ = "FDUserSettings";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

			return;
        }
#endregion

		#region Конструктор #4
public FDUSWPNavigatorEntry(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();

			typeName_ = @"FDUSWPNavigatorEntry";
			documentTypeName_ = "FDUserSettings";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

			return;
        }
#endregion

		#region Конструктор #5
/// <summary>
/// The template flag goes to the base; when it is set, initRow skips the template lookup and the
/// child collection.
/// </summary>
public FDUSWPNavigatorEntry(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) 
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = @"FDUSWPNavigatorEntry";
			documentTypeName_ = "FDUserSettings";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

			return;
        }
#endregion

		#region Конструктор #6
public FDUSWPNavigatorEntry(IDocument document, IRowCollection parent, IRow parentRow, bool template) 
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = @"FDUSWPNavigatorEntry";
			documentTypeName_ = "FDUserSettings";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

			return;
        }
#endregion

		#region Конструктор #7
/// <summary>
/// Copy uses this form; the typeName argument reaches the base, but typeName_ is then set to the
/// fixed name.
/// </summary>
public FDUSWPNavigatorEntry(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) 
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = @"FDUSWPNavigatorEntry";
			documentTypeName_ = "FDUserSettings";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

			return;
		}
#endregion

		#region Конструктор #8
public FDUSWPNavigatorEntry(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) 
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			
			typeName_ = @"FDUSWPNavigatorEntry";
			documentTypeName_ = "FDUserSettings";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

			return;
		}
#endregion

		#region initRow
/// <summary>
/// Order matters: fields must exist before the child collection and the ParentTreeRowID step, and
/// subscription to the document comes last, once the row is complete.
/// </summary>
private void initRow(IRowCollection parent, IRow parentRow) 
		{
			// Инициализация для systemType
			rowDataType_ = RowDataType.Row;

			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0K3Qu9C10LzQtdC90YIg0L3QsNCy0LjQs9Cw0YLQvtGA0LA="); //"Элемент навигатора"
			
			// A row template is looked up only for rows attached to a document that are not
			// templates themselves.
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate(@"FDUSWPNavigatorEntry");

			// onload stays raised while the fields are created and is cleared at the end of this
			// method.
			onload = true;
			summary_template_ = @"";
			{
				// Создание поля C_Name
				Name_ = new FieldString(F_N_Name, string.Empty);
				Name_.MaxLength = 255;
				Name_.CodeName = @"String";
				// Name and Caption reject DB nulls, while both document references allow them.
				Name_.AllowDBNull = false;
				Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J3QsNC30LLQsNC90LjQtQ=="); //"Название"
				Name_.ParentRow = this;
				// Registers the field under its name constant; loadFieldsBack and FieldByName find
				// it again by that same key.
				fieldAdd(F_N_Name, Name_);
			}

			{
				// Создание поля C_Caption
				Caption_ = new FieldStringLocalized(F_N_Caption, string.Empty);
				Caption_.MaxLength = 255;
				Caption_.CodeName = @"MultiLanguageString";
				Caption_.AllowDBNull = false;
				Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JfQsNCz0L7Qu9C+0LLQvtC6"); //"Заголовок"
				Caption_.ParentRow = this;
				fieldAdd(F_N_Caption, Caption_);
			}

			{
				// Создание поля C_Journal
				Journal_ = new GalbeTec(F_N_Journal, "FDJournal", this, Guid.Empty);
				Journal_.CodeName = @"DocumentReference";
				Journal_.AllowDBNull = true;
				Journal_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JbRg9GA0L3QsNC7"); //"Журнал"
				Journal_.ParentRow = this;
				fieldAdd(F_N_Journal, Journal_);
			}

			{
				// Создание поля C_DocumentRef
				DocumentRef_ = new GalbeTec(F_N_DocumentRef, "", this, Guid.Empty);
				DocumentRef_.Document_AllowChangeTypename = true;
				DocumentRef_.CodeName = @"DocumentReference";
				DocumentRef_.AllowDBNull = true;
				DocumentRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JTQvtC60YPQvNC10L3Rgg=="); //"Документ"
				DocumentRef_.ParentRow = this;
				fieldAdd(F_N_DocumentRef, DocumentRef_);
			}
			


		
			// The child collection gets this row's ParentRow as its parent row and this row as its
			// tree parent, so nested entries share the owner row but point to this entry.
			if (parent != null && !isTemplate_)
			{
				#region // FDUSWPNavigatorEntry
				FDUSWPNavigatorEntryCollection_ = new FDUSWPNavigatorEntryCollection(@"FDUSWPNavigatorEntry", (Document)parent.Document, this.ParentRow, this);
				// The key must match the one used in PieceByKey and loadCollectionBack, or those
				// lookups return null or fail the cast.
				PieceCollectionAdd("FDUSWPNavigatorEntry", FDUSWPNavigatorEntryCollection_);
				#endregion
			



			}

			// Set only when the base defines such a field; a root entry with no tree parent gets
			// Guid.Empty.
			if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
			}
			
			// Subscription happens only when the document implements IObjectSubscriber; otherwise
			// the row is not registered there.
			if (this.Document is IObjectSubscriber)
			{
				((IObjectSubscriber)(this.Document)).SubScribe_Row(this);
			}
			
			onload = false;
			}
		#endregion

		#region Save
		/// <summary>
		/// Template rows skip the base save and report true; both manual hooks still run in either
		/// case.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;

			BeforeSave_ManualCode();

			// Для шаблонных строк ничего не делаем
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}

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

			// The parameterless overload passes false to the after-save hook as its recursive
			// flag.
			AfterSave_ManualCode(false);

			return result;
		}
		#endregion

		#region PieceByKey
		/// <summary>
		/// Returns null for template rows, for blank keys and for any key other than the single
		/// child collection key.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			// Для шаблонных строк ничего не делаем
			if (isTemplate_)
				return null;

			if(String.IsNullOrWhiteSpace(Key))
				return null;
			
			switch (Key)
			{
				case "FDUSWPNavigatorEntry":
					return FDUSWPNavigatorEntryCollection_;
			}
			return null;
		}
		#endregion

		#region Summary
		// для IRow
		string IRow.Summary
		{
			get { return this.Summary; }
		}
		// для Row
		public override string Summary
		{
			// Tries, in order: the type name for templates, the summary template if it is not
			// blank, the Name and Caption text, then a fallback to the raw Name value.
			get
			{
				// Для шаблонных строк ничего не делаем
				if (isTemplate_)
					return base.TypeName;

				string result = string.Empty;

				// initRow sets summary_template_ to an empty string, so this branch runs only if
				// something assigns a template later.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// Each non-empty part is followed by a space, so Name "Home" with Caption "Start"
				// gives "Home Start " with a trailing space.
				result = string.Empty + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + @" ") + (FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary + @" ") + string.Empty;

				if (string.IsNullOrWhiteSpace(result))
				{
					// Reached only when both Name and Caption are empty; the raw Name field value
					// is preferred over its view text.
					if (FieldKeys.Count > 0)
					{
						IField field = FieldByName(F_N_Name);
						if (field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();
						}
						else
						{
							// A view text of 512 characters or more is cut to its first 511.
							if (Name_Summary != null)
								if(Name_Summary.Length < 512)
									result = Name_Summary;
								else
									result = Name_Summary.Substring(0, 511);
						}
					}
				}

				// The hook currently returns its input unchanged.
				result = GetSummary_ManualCode(result);

				return result;
			}
		}
		#endregion

		#region Copy
		public override IRow Copy()
		{
			// Builds the copy in the same manager, document, parent collection and tree position,
			// flags it as a copy, then lets CopyTo move the data.
			IRow result = new FDUSWPNavigatorEntry(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, base.TypeName);
			((FDUSWPNavigatorEntry)result).isCopy_ = true;
			((IRow)this).CopyTo(result);
			return result;
		}
		#endregion
	
		#region CopyTo
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		#endregion

		#region loadFieldsBack
		/// <summary>
		/// Rebinds the typed backing fields to the entries in fieldcollection; a stored field of
		/// another type makes the cast throw InvalidCastException.
		/// </summary>
		protected override void loadFieldsBack() 
		{
			
			Name_ = (FieldString)fieldcollection[F_N_Name];
			
			Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
			
			Journal_ = (GalbeTec)fieldcollection[F_N_Journal];
			
			DocumentRef_ = (GalbeTec)fieldcollection[F_N_DocumentRef];


			base.loadFieldsBack();
		}

		protected override void loadCollectionBack() 
		{
			// Uses the same key that initRow registers; a missing or differently typed entry makes
			// this cast fail.
			FDUSWPNavigatorEntryCollection_ = (FDUSWPNavigatorEntryCollection)PieceCollection_[@"FDUSWPNavigatorEntry"];

			base.loadCollectionBack();
		}
		#endregion

		#region IsHaveMultilanguageData
		/// <summary>
		/// Reports true unconditionally, whatever the field values.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return true;
			}
		}
		#endregion		
		
		#region IsLoggable
		/// <summary>
		/// Reports false unconditionally, whatever the field values.
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}
		#endregion
		
		#region setCollectionInCopy
		/// <summary>
		/// The target row receives this row's child collection instance by reference, so both rows
		/// point at the same collection object.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as FDUSWPNavigatorEntry).FDUSWPNavigatorEntryCollection_ = FDUSWPNavigatorEntryCollection_;

			base.setCollectionInCopy(row_in);
		}
		#endregion
		
		#region Manual
		/// <summary>
		/// The manual hooks are empty; constructors, Save and Summary call them at fixed points, so
		/// code added here runs at those moments.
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
		
		#endregion
	}
	#endregion
}

namespace BELLERIA.BLL.Objects.FDUserSettings
{
	/// <summary>
	/// Row FDUSWPNavigatorEntry. Values
	/// </summary>
	public static class FDUSWPNavigatorEntry_Constants
	{
		/// <summary>
		/// Same text as the row's typeName_ and as the child collection key.
		/// </summary>
		public const string FDUSWPNavigatorEntry_TypeName = @"FDUSWPNavigatorEntry";

		#region Имена полей для Row
		
		public const string Name = @"Name";

		public const string Name_Filter = @"Name";
		
		public const string Caption = @"Caption";

		public const string Caption_Filter = @"Caption";
		
		public const string Journal = @"Journal";

		/// <summary>
		/// Reference fields are filtered on their "_ID" names, while the string fields use their
		/// plain names.
		/// </summary>
		public const string Journal_Filter = @"Journal_ID";
		
		public const string DocumentRef = @"DocumentRef";

		public const string DocumentRef_Filter = @"DocumentRef_ID";
		#endregion
		
		#region Описание View для представления Row

		/// <summary>
		/// Reads the "Caption" resource for the given culture from the document's resource set.
		/// </summary>
		public static string FDUSWPNavigatorEntry_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDUserSettings.Resources.Document.ResourceManager;
			
			return resourceManager.GetString(@"Caption", Culture);
		}

		#region Описание View по умолчанию
		/// <summary>
		/// Starts from the system columns and appends Name, Caption, Journal and DocumentRef in
		/// that order, taking headers from the view resources; a null culture passes a null culture
		/// name.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column;

			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true, true);

			var resourceManager = BELLERIA.BLL.Objects.FDUserSettings.Resources.FDUSWPNavigatorEntry_DefView.ResourceManager;

			column = new FDJournalParameterColumn(@"Name", resourceManager.GetString(@"Name", culture),
						ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn(@"Caption", resourceManager.GetString(@"Caption", culture),
						ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldStringLocalized));
			result.Add(column);
			column = new FDJournalParameterColumn(@"Journal", resourceManager.GetString(@"Journal", culture),
						ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
			// Only the Journal column gets a DocumentTypeName attribute, matching the fixed type
			// of its field; DocumentRef has none because its target type can change.
			column.CustomAttributeSet("DocumentTypeName", "FDJournal");
			result.Add(column);
			column = new FDJournalParameterColumn(@"DocumentRef", resourceManager.GetString(@"DocumentRef", culture),
						ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
			result.Add(column);

			return result;
		}
		#endregion

		#endregion
	}
	#region RowCollection FDUSWPNavigatorEntryCollection
	public class FDUSWPNavigatorEntryCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so the collection subscribes to the document at most once.
		/// </summary>
		private bool registered = false;
		/// <summary>
		/// Every constructor passes its arguments to the base and then runs initRowCollection.
		/// </summary>
		public FDUSWPNavigatorEntryCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
        {
			initRowCollection();
		}

		public FDUSWPNavigatorEntryCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
        {
			initRowCollection();
		}

		public FDUSWPNavigatorEntryCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
        {
			initRowCollection();
		}

		public FDUSWPNavigatorEntryCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
        {
			initRowCollection();
		}

		public FDUSWPNavigatorEntryCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
        {
			initRowCollection();
		}

		public FDUSWPNavigatorEntryCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
        {
			initRowCollection();
		}

		public FDUSWPNavigatorEntryCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
        {
			initRowCollection();
		}

		public FDUSWPNavigatorEntryCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
        {
			initRowCollection();
		}

		void initRowCollection() 
		{
            // Регистрация коллекции строк
			registerRowCollection();
		}

		void registerRowCollection()
		{
			if (registered)
				return ;

			// Subscription happens only when the document implements IObjectSubscriber; the flag
			// is set either way.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)(document)).SubScribe_RowCollection(this);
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
		
		protected override String getTypeNameCaption()
	    {
			return BELLERIA.Common.SystemUtils.StringFromBase64String(@"0K3Qu9C10LzQtdC90YIg0L3QsNCy0LjQs9Cw0YLQvtGA0LA="); //"Элемент навигатора"
	    }

		/// <summary>
		/// Refuses removal for virtual collections, for collections without a document and for
		/// read-only documents, returning false without calling the base.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_)
				return false;

			if (document == null || document.ReadOnly)
				return false;

			return base.Remove(row);
		}
		
		#region Методы создания новой строки NewRow()
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		
		/// <summary>
		/// Returns null for template collections; otherwise delegates with a fresh Guid.
		/// </summary>
		public FDUSWPNavigatorEntry NewRow()
		{
			if (isTemplate_)
				return null;

			return NewRow(Guid.NewGuid());
		}

		public FDUSWPNavigatorEntry NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;

			if (virtual_)
				return null;

			if (document == null)
				return null;

			// A read-only document blocks new rows except while it is loading.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}

			bool riseEvent = true;

			// Events are suppressed while loading, so rows read from storage trigger no before-new
			// or new-row handlers.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				riseEvent = false;
			}
			
			// The row is built before the before-new event so handlers can inspect it, but it is
			// not yet in the collection.
			FDUSWPNavigatorEntry row = new FDUSWPNavigatorEntry(this, ParentRow, ParentTreeRow, rowID);
			
			if (riseEvent)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);

				// On cancel the reason is raised as a warning, the row is disposed and null is
				// returned; the row is never added.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}
			
			// IsNew is set again before Add, the same flag constructor #1 already set.
			row.IsNew = true;
			// Добавление только что созданной строки
			Add(row);
			
			if (riseEvent)
			{
				// The collection's event fires before the row's own event.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}

			return row;
		}
		#endregion
		#region Метод создания шаблонной строки getTemplateRow
		public override IRow getTemplateRow
		{
			get
			{
				// Each access builds a fresh unattached row; the template row is not added to the
				// collection.
				FDUSWPNavigatorEntry row = new FDUSWPNavigatorEntry(this, ParentRow, ParentTreeRow);
				return row;
			}
		}
		#endregion

		/// <summary>
		/// Every typed indexer returns null for template collections and otherwise casts the base
		/// result to the entry type.
		/// </summary>
		public new FDUSWPNavigatorEntry this[Guid id]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (FDUSWPNavigatorEntry)base[id];
			}
		}

		public new FDUSWPNavigatorEntry this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (FDUSWPNavigatorEntry)base[id, unfiltered];
			} // get 										 
		}

		public new FDUSWPNavigatorEntry this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (FDUSWPNavigatorEntry)base[index];
			} // get 										 
		}

		public new FDUSWPNavigatorEntry this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (FDUSWPNavigatorEntry)base[index, unfiltered];
			} // get 										 
		}

		public new FDUSWPNavigatorEntry this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;

				return (FDUSWPNavigatorEntry)base[key];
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
		    	return true;
			}
		}
		
		/// <summary>
		/// Returns true without releasing anything.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}
		
		public IQueryable<FDUSWPNavigatorEntry> RowsQueryable
		{
			
			// Cast is lazy, so a row of another type surfaces as InvalidCastException only when
			// the query is enumerated.
			get { return Rows.Cast<FDUSWPNavigatorEntry>()?.AsQueryable(); }
		}
	}
	#endregion
}
