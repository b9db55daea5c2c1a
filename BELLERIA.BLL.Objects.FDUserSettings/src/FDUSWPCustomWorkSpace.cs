/*
 * Defines one row type of the FDUserSettings document, with a single Name text field and a nested
 * collection of navigator-entry rows, plus a static class of names and default view columns and a
 * typed collection of these rows. The collection's NewRow builds a row with a fresh ID, and every
 * row constructor calls initRow. initRow creates the field, the child collection and the document
 * subscription. The collection then raises its before-new and new events unless the document is
 * loading. Rows flagged as templates get no child collection, do not save through the base class
 * and answer every child-collection lookup with null.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.Common;
using BELLERIA.Constants;
namespace BELLERIA.BLL.Objects.FDUserSettings
{
	/// <summary>
	/// Each constructor sets typeName_ and documentTypeName_ first and then calls initRow, so
	/// fields and collections exist before the AfterConstructor hook runs.
	/// </summary>
	public class FDUSWPCustomWorkSpace : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set by initRow from the document's template for this type, but only when a document is
		/// attached and this row is not a template itself.
		/// </summary>
		protected IRow rowtemplate;

		#region Fields
		#region FieldsClass
		public const string  F_N_Name="Name";
		public FieldString FIELD_Name
		{
			get { return Name_; }
		}
		public string       Name_Summary
		{
			// Reads the field's display value rather than its stored value, and gives an empty
			// string when that display value is null.
			get { return (FIELD_Name.ViewValue==null) ? string.Empty : FIELD_Name.ViewValue.ToString() ; }
		}
		public string       Name
		{
			get { return Name_.Value; }
			// Null or blank values are stored unchanged; any other value is cut to 512 characters,
			// which matches MaxLength in initRow, so a 600-character name keeps its first 512.
			set { if (string.IsNullOrWhiteSpace(value)) { Name_.Value = value; } else { Name_.Value = (value.Length > 512 ) ? value.Substring(0,512) : value;} }
		}
		
		#endregion FieldsClass
		#region Collections
		#region Collection_Names_CSharp
		public const string FDUSWPNavigatorEntryKey="FDUSWPNavigatorEntry";
		#endregion Collection_Names_CSharp
		#region Collection_Captions_CSharp
		/// <summary>
		/// The caption is stored encoded and decoded once for each instance as it is created.
		/// </summary>
		public string FDUSWPNavigatorEntryCaption = SystemUtils.StringFromBase64String("0K3Qu9C10LzQtdC90YIg0L3QsNCy0LjQs9Cw0YLQvtGA0LA=");
		#endregion Collection_Captions_CSharp
		#region Collection_Fields_CSharp
		public        FDUSWPNavigatorEntryCollection        FDUSWPNavigatorEntryCollection         {get{ return FDUSWPNavigatorEntryCollection_;}}
		#endregion Collection_Fields_CSharp
		#endregion Collections
		#region Fields_CSharp
		private       FieldString        Name_ = null;
		private       FDUSWPNavigatorEntryCollection        FDUSWPNavigatorEntryCollection_ = null;
		#endregion Fields_CSharp
		#endregion Fields

		/// <summary>
		/// Used by the collection's NewRow: the row is marked new and its ID is written while
		/// onload is true, the same guard initRow uses while it sets up fields.
		/// </summary>
		public FDUSWPCustomWorkSpace(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDUSWPCustomWorkSpace";
			documentTypeName_ = "FDUserSettings";
			isNew = true;
			initRow(parent, parentRow); // создает поля и секции
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		public FDUSWPCustomWorkSpace(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDUSWPCustomWorkSpace";
			documentTypeName_ = "FDUserSettings";
			initRow(parent, parentRow); // создает поля и секции
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The collection's getTemplateRow uses this overload to build its template row.
		/// </summary>
		public FDUSWPCustomWorkSpace(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDUSWPCustomWorkSpace";
			documentTypeName_ = "FDUserSettings";
			initRow(parent, parentRow); // создает поля и секции
			AfterConstructor_ManualCode();
		}

		public FDUSWPCustomWorkSpace(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDUSWPCustomWorkSpace";
			documentTypeName_ = "FDUserSettings";
			initRow(parent, parentRow); // создает поля и секции
			AfterConstructor_ManualCode();
		}

		public FDUSWPCustomWorkSpace(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDUSWPCustomWorkSpace";
			documentTypeName_ = "FDUserSettings";
			initRow(parent, parentRow); // создает поля и секции
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Copy uses this overload and passes false for template, so a copy always gets a child
		/// collection when it has a parent.
		/// </summary>
		public FDUSWPCustomWorkSpace(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDUSWPCustomWorkSpace";
			documentTypeName_ = "FDUserSettings";
			initRow(parent, parentRow); // создает поля и секции
			AfterConstructor_ManualCode();
		}

		public FDUSWPCustomWorkSpace(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDUSWPCustomWorkSpace";
			documentTypeName_ = "FDUserSettings";
			initRow(parent, parentRow); // создает поля и секции
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Sets the row kind and caption, creates the Name field and the child collection, fills
		/// ParentTreeRowID and subscribes the row to the document, all while onload is true.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNCw0LjQstCw0LXQvNC+0LUg0YDQsNCx0L7Rh9C10LUg0LzQtdGB0YLQvg==");
			if (document_ != null)
				if (!isTemplate_) rowtemplate = Document.GetRowTemplate("FDUSWPCustomWorkSpace");

			onload = true;
			summary_template_ = "";

			#region Fields_CSharp
			// The field starts from a single empty-string attribute and is capped at 512
			// characters, the same limit the Name setter applies.
			object[] Name_attrs=new object[]{string.Empty};
			Name_ =  new FieldString(F_N_Name,Name_attrs);
			Name_.MaxLength = 512;

			
			Name_.CodeName = "String";
			Name_.AllowDBNull = false;
			Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			#endregion Fields_CSharp
			#region Collections_CSharp
			// The child collection is built only for a non-template row with a parent collection;
			// otherwise the backing field stays null and PieceByKey returns null.
			if (parent != null)
				if (!isTemplate_)
			{
				FDUSWPNavigatorEntryCollection_ = new FDUSWPNavigatorEntryCollection(FDUSWPNavigatorEntryKey, (Document)parent.Document, this);
				PieceCollectionAdd(FDUSWPNavigatorEntryKey, FDUSWPNavigatorEntryCollection_);
			}
			#endregion Collections_CSharp
			// With no tree parent, Guid.Empty is stored, so the field never holds null after
			// initialisation.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow==null ? Guid.Empty : ParentTreeRow.ID);
			}
			// Subscription happens only when the document implements IObjectSubscriber; any other
			// document leaves the row unsubscribed.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			// Clears the flag set at the start of initRow, so changes made after construction are
			// no longer treated as loading.
			onload = false;
		}
		
		/// <summary>
		/// A template row skips the base save and reports true; both manual hooks still run whether
		/// or not the save happens.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool ret_val = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				ret_val = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return ret_val;
		}
		
		/// <summary>
		/// Same as the recursive overload, except that the after-save hook always receives false.
		/// </summary>
		public override bool Save()
		{
			bool ret_val = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				ret_val = base.Save();
			}
			AfterSave_ManualCode(false);
			return ret_val; 
		}
		
		/// <summary>
		/// Only the exact, case-sensitive navigator-entry key returns the child collection;
		/// template rows and blank or unknown keys get null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				case FDUSWPNavigatorEntryKey:
					return FDUSWPNavigatorEntryCollection_;
			}
			return null;
		}
		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}
		/// <summary>
		/// Tries, in order: the type name for templates, then a non-blank result from
		/// summary_template_, which initRow leaves empty. It then tries the Name display value with
		/// a trailing space, then the raw field value or the display text cut short. The result
		/// always passes through the manual hook.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
				string summary_result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					summary_result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(summary_result)) 
					{
						return summary_result;
					}
				}
				// For a Name of "Main" this gives "Main " with a trailing space, which is returned
				// as it is.
				summary_result = string.Empty + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " " ) + (string.Empty) ;
				if (string.IsNullOrWhiteSpace(summary_result))
				{
					// Reached only when the Name display text is blank, so the raw stored value of
					// Name is tried next.
					if (FieldKeys.Count > 0)
					{
						IField row_field_last = FieldByName(F_N_Name);
						if (row_field_last != null && row_field_last.FieldValue != null)
						{
							summary_result = row_field_last.FieldValue.ToString();
						}
						else
						{
							// A display text of 512 characters or more is cut to its first 511.
							if (Name_Summary != null) if (Name_Summary.Length < 512) summary_result = Name_Summary; else summary_result = Name_Summary.Substring(0, 511);
						}
					}
				}
				summary_result = GetSummary_ManualCode(summary_result);
				return summary_result;
			}
		}
		
		/// <summary>
		/// The copy is created in the same collection under the same parents and type name, and
		/// isCopy_ is set before CopyTo fills it.
		/// </summary>
		public override IRow Copy()
		{
			IRow row1 = new FDUSWPCustomWorkSpace(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FDUSWPCustomWorkSpace)row1).isCopy_ = true;
			((IRow)this).CopyTo(row1);
			return row1;
		}
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		
		/// <summary>
		/// Rebinds the typed Name_ reference to the field stored under its name, so typed access
		/// keeps working after the base field collection is reloaded.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Name_ = (FieldString)fieldcollection[F_N_Name];
			base.loadFieldsBack();
		}
		
		/// <summary>
		/// Rebinds the typed child-collection reference to the entry stored under its key before
		/// the base reload runs.
		/// </summary>
		protected override void loadCollectionBack()
		{
			#region CollectionLoadBack_CSharp
			FDUSWPNavigatorEntryCollection_ = (FDUSWPNavigatorEntryCollection)PieceCollection_[FDUSWPNavigatorEntryKey];
			#endregion CollectionLoadBack_CSharp
			base.loadCollectionBack();
		}
		
		public override bool IsHaveMultilanguageData { get { return false;}}
		public override bool IsLoggable { get { return false;}}
		
		/// <summary>
		/// The target row gets this row's child collection instance by reference, so both rows
		/// point to the same collection.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			#region setCollectionInCopy_CSharp
			(row_in as FDUSWPCustomWorkSpace).FDUSWPNavigatorEntryCollection_=this.FDUSWPNavigatorEntryCollection_;
			#endregion setCollectionInCopy_CSharp
			base.setCollectionInCopy(row_in);
		}
		#region ManualCode
		#region RowSavingCode
		/// <summary>
		/// The ManualCode hooks below are empty; constructors, Save and Summary call them at fixed
		/// points.
		/// </summary>
		protected void BeforeConstructor_ManualCode() {
		}
		
		protected void AfterConstructor_ManualCode() {
		}
		
		protected string GetSummary_ManualCode(string result) {
			return result;
		}
		
		protected void BeforeSave_ManualCode()
		{
		}

		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion RowSavingCode
		
		#endregion ManualCode
	}

	/// <summary>
	/// Holds the type name, the Name column and filter keys, and builders for the localized caption
	/// and the default view columns.
	/// </summary>
	public static class FDUSWPCustomWorkSpace_Constants
	{
		public const string FDUSWPCustomWorkSpace_TypeName = "FDUSWPCustomWorkSpace";

		public const string Name = "Name";
		public const string Name_Filter = "Name";

		/// <summary>
		/// Reads the "Caption" entry from the document-level resources for the given culture.
		/// </summary>
		public static string FDUSWPCustomWorkSpace_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager res_man = Resources.Document.ResourceManager;
			return res_man.GetString("Caption", Culture);
		}
		
		/// <summary>
		/// The system columns come first, followed by one Name column that is sorted and typed as a
		/// string and whose header is read from this type's default-view resources.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn view_col = null;

			List<IFDJournalParameterColumn> res = RowViewHelper.DefaultSystemRowViewColumns(culture,true,false);
			System.Resources.ResourceManager res_man = Resources.FDUSWPCustomWorkSpace_DefView.ResourceManager;
			
			view_col = new FDJournalParameterColumn(Name, res_man.GetString(Name,culture), ColumnSortType.AsString,culture.Name,false, true, DbType.String, typeof(Fields.FieldString));
			res.Add(view_col);
			
			return res;
		}
	}

	public class FDUSWPCustomWorkSpaceCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards against subscribing the same collection to the document twice.
		/// </summary>
		private bool registered = false;

		public FDUSWPCustomWorkSpaceCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		public FDUSWPCustomWorkSpaceCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public FDUSWPCustomWorkSpaceCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public FDUSWPCustomWorkSpaceCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public FDUSWPCustomWorkSpaceCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow,template)
		{
			initRowCollection();
		}

		public FDUSWPCustomWorkSpaceCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow,parentTreeRow,template)
		{
			initRowCollection();
		}

		public FDUSWPCustomWorkSpaceCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow,template)
		{
			initRowCollection();
		}

		public FDUSWPCustomWorkSpaceCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow,parentTreeRow,template)
		{
			initRowCollection();
		}

		private void initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			if (registered) return;

			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);

			}
			registered = true;
		}

		public override int Version
		{
			get { return 1; }
		}
		
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNCw0LjQstCw0LXQvNC+0LUg0YDQsNCx0L7Rh9C10LUg0LzQtdGB0YLQvg==");
		}

		/// <summary>
		/// Refuses removal for a virtual collection, a missing document or a read-only document,
		/// and returns false without calling the base class.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			
			return base.Remove(row);
		}

		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Template collections return null; otherwise a new Guid is generated and the real work is
		/// done by NewRow(Guid).
		/// </summary>
		public FDUSWPCustomWorkSpace NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		public FDUSWPCustomWorkSpace NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			
			if (virtual_) return null;
			
			if (document == null) return null;
			// The read-only check is skipped while the document is loading, so a read-only
			// document can still be filled during loading.
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
				if (Document.ReadOnly)
			{
				return null;
			}
			// While loading, no before-new or new events are raised, so handlers cannot cancel or
			// react to rows being loaded.
			bool events = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{

				events = false;
			}
			// The row is built before the cancel event so handlers can inspect it; on cancel the
			// reason is raised as a warning, the row is disposed and null is returned.
			FDUSWPCustomWorkSpace row = new FDUSWPCustomWorkSpace(this, ParentRow, rowID);

			if (events)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
				
			}
			
			// Events after Add fire on the collection first and then on the row itself.
			row.IsNew = true;
			Add(row);
			if (events)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
				
			}
			return row;
		}
		
		/// <summary>
		/// Builds a new template row on each access and does not add it to the collection.
		/// </summary>
		public override IRow getTemplateRow
		{
			get {
				FDUSWPCustomWorkSpace rowTemplate = new FDUSWPCustomWorkSpace(this, ParentRow, ParentTreeRow);
				return rowTemplate; }
		}
		
		/// <summary>
		/// Each typed indexer returns null on a template collection and otherwise casts the base
		/// lookup to this row type.
		/// </summary>
		public FDUSWPCustomWorkSpace this[Guid id]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWPCustomWorkSpace)base[id]; }
		}

		public FDUSWPCustomWorkSpace this[Guid id, bool unfiltered]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWPCustomWorkSpace)base[id, unfiltered]; }
		}
		
		public FDUSWPCustomWorkSpace this[int index]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWPCustomWorkSpace)base[index]; }
		}
		
		public FDUSWPCustomWorkSpace this[int index, bool unfiltered]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWPCustomWorkSpace)base[index, unfiltered]; }
		}
		
		public FDUSWPCustomWorkSpace this[string key]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWPCustomWorkSpace)base[key]; }
		}
		
		
		/// <summary>
		/// Признак того, что в коллекции могут быть добавлены несколько строк.
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Признак того, что у строк этой коллекции могут быть дочерние строки.
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Reports success without releasing anything for the row.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}
		
		/// <summary>
		/// Casting is lazy, so each row is type-checked only when the query is enumerated.
		/// </summary>
		public IQueryable<FDUSWPCustomWorkSpace> RowsQueryable
		{
			get
			{
				return Rows.Cast<FDUSWPCustomWorkSpace>()?.AsQueryable();
			}
		}
	}
}
