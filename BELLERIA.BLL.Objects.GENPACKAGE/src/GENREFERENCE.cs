/*
 * Defines a document row with two length-capped string fields and two integer fields, a typed
 * collection that creates and indexes those rows, and helpers for captions and default view
 * columns. Every row constructor sets the type names and then calls initRow, which builds the
 * field objects and registers them by their name constants. The typed properties read and write
 * through those field objects, and loadFieldsBack later re-binds them from the field collection
 * under the same names. The collection creates rows through NewRow. NewRow checks the template,
 * virtual and read-only state, raises cancellable events unless the document is loading, and then
 * adds the row. The resource classes each create one ResourceManager the first time it is
 * requested and reuse it afterwards.
 */
using System.Linq;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
	#region(Constants)
	/// <summary>
	/// Holds the field-name strings used to address this row type, plus static helpers that build a
	/// localized caption and the default view column list for a given culture.
	/// </summary>
	public static class GENREFERENCE_Constants
	{
		/// <summary>
		/// Type name string; the row constructors and the template lookup in initRow use the same
		/// literal.
		/// </summary>
		public const string GENREFERENCE_TypeName = "GENREFERENCE";

		public const string Name = "Name";
		public const string Name_Filter = "Name";

		public const string RefClassID = "RefClassID";
		public const string RefClassID_Filter = "RefClassID";

		public const string VersionMajor = "VersionMajor";
		public const string VersionMajor_Filter = "VersionMajor";

		public const string VersionMinor = "VersionMinor";
		public const string VersionMinor_Filter = "VersionMinor";

		/// <summary>
		/// Looks up "Caption" with the culture passed in rather than the static Culture property of
		/// the resource class. By ResourceManager rules, a null culture falls back to the current
		/// UI culture.
		/// </summary>
		public static string GENREFERENCE_Caption(System.Globalization.CultureInfo Culture)
		{
			 var rm = BELLERIA.BLL.Objects.GENPACKAGE.Resources.Document.ResourceManager;
			 return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the system row columns and appends one column per field in field order:
		/// Name, RefClassID, VersionMajor, VersionMinor. Each column's header text comes from the
		/// view resources for the requested culture.
		/// </summary>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			// A single variable is reused for each new column; the list keeps a reference to every
			// instance.
			IFDJournalParameterColumn column = null;
			// The list returned by the system helper is extended in place and returned, so the
			// system columns come first.
			var columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			var rm = BELLERIA.BLL.Objects.GENPACKAGE.Resources.GENREFERENCE_DefView.ResourceManager;

			// Name column: no sort, string database type, backed by the string field class. When
			// culture is null, the culture name argument is null as well.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					"Name",
					rm.GetString("Name", culture),
					ColumnSortType.None,
					culture == null ? null : culture.Name,
					false,
					true,
					System.Data.DbType.String,
					typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					"RefClassID",
					rm.GetString("RefClassID", culture),
					ColumnSortType.None,
					culture == null ? null : culture.Name,
					false,
					true,
					System.Data.DbType.String,
					typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);

			// The two version columns are marked for descending sort. Their database type is
			// Int64, while the field class is the integer field.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					"VersionMajor",
					rm.GetString("VersionMajor", culture),
					ColumnSortType.Desc,
					culture == null ? null : culture.Name,
					false,
					true,
					System.Data.DbType.Int64,
					typeof(BELLERIA.BLL.Fields.FieldInt));
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(
					"VersionMinor",
					rm.GetString("VersionMinor", culture),
					ColumnSortType.Desc,
					culture == null ? null : culture.Name,
					false,
					true,
					System.Data.DbType.Int64,
					typeof(BELLERIA.BLL.Fields.FieldInt));
			columns.Add(column);

			return columns;
		}
	}
	#endregion

	#region(Row)
	/// <summary>
	/// A single record with Name, RefClassID, VersionMajor and VersionMinor. Field objects are
	/// created in initRow and exposed through FIELD_ accessors, plain-value properties and _Summary
	/// display strings.
	/// </summary>
	public class GENREFERENCE : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Template row fetched from the document in initRow. It stays null when there is no
		/// document or when this row is itself a template.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

		/// <summary>
		/// Constructor for a new row with a caller-chosen ID. NewRow in the collection uses this
		/// overload.
		/// </summary>
		public GENREFERENCE(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew)
			: base(parent,parentRow)
		{
			// The before hook runs ahead of everything else, so at that point the type names are
			// not yet set and no fields exist.
			BeforeConstructor_ManualCode();
			// The type names are set before initRow so they are already in place when fields are
			// registered and the row subscribes to the document.
			typeName_ = "GENREFERENCE";
			documentTypeName_ = "GENPACKAGE";
			isNew = true;
			initRow(parent,parentRow);
			// The ID is written while onload is true, the same flag initRow raises while it
			// populates fields. It must come after initRow, because the ID field has to exist
			// before FieldByName can find it.
			onload = true;
			this.FieldByName("ID").FieldValue = IDnew;			
			onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Constructor without an ID or the new flag, for rows whose values are filled in
		/// afterwards.
		/// </summary>
		public GENREFERENCE(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			: base(parent,parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENREFERENCE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Overload that also passes a tree parent to the base class. initRow reads ParentTreeRow
		/// from the base to fill ParentTreeRowID.
		/// </summary>
		public GENREFERENCE(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(parent,parentRow,parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENREFERENCE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The template flag goes to the base class. initRow then skips the template lookup for
		/// template rows, and Save skips persistence for them.
		/// </summary>
		public GENREFERENCE(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document,parent,parentRow,parentTreeRow,template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENREFERENCE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

		public GENREFERENCE(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(document,parent,parentRow,template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENREFERENCE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Overload with a manager and a type name. Copy uses it to build a non-template row that
		/// shares this row's manager, document and parents.
		/// </summary>
		public GENREFERENCE(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
			: base(manager, document,parent,parentRow,parentTreeRow,template,typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENREFERENCE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

		public GENREFERENCE(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
			: base(manager, document,parent,parentRow,template,typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "GENREFERENCE";
			documentTypeName_ = "GENPACKAGE";
			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}

		public const string F_N_Name = "Name";
		/// <summary>
		/// Backing field object for Name. It stays null until initRow runs and is replaced by
		/// loadFieldsBack.
		/// </summary>
		BELLERIA.BLL.Fields.FieldString Name_ = null;
		public BELLERIA.BLL.Fields.FieldString FIELD_Name
		{
			get{ return Name_; }
		}
		/// <summary>
		/// Display text of the field, or an empty string when its view value is null. Summary uses
		/// it.
		/// </summary>
		public string Name_Summary
		{
			get{ return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();}
		}
		public string Name
		{
			get{ return Name_.Value; }
			// Null, empty or whitespace values are stored unchanged. Any other value longer than
			// 255 characters is cut to its first 255, matching MaxLength set in initRow; a
			// 300-character string is stored as characters 0 to 254.
			set
			{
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

		public const string F_N_RefClassID = "RefClassID";
		BELLERIA.BLL.Fields.FieldString RefClassID_ = null;
		public BELLERIA.BLL.Fields.FieldString FIELD_RefClassID
		{
			get{ return RefClassID_; }
		}
		public string RefClassID_Summary
		{
			get{ return FIELD_RefClassID.ViewValue == null ? string.Empty : FIELD_RefClassID.ViewValue.ToString();}
		}
		public string RefClassID
		{
			get{ return RefClassID_.Value; }
			// The same rule as Name with a limit of 40: a 50-character value keeps its first 40
			// characters, and whitespace-only values are stored as given.
			set
			{
			if (string.IsNullOrWhiteSpace(value))
			{
				RefClassID_.Value = value;
			}
			else
			{
				RefClassID_.Value = value.Length > 40 ? value.Substring(0, 40) : value; 
			}
			}
		}

		public const string F_N_VersionMajor = "VersionMajor";
		BELLERIA.BLL.Fields.FieldInt VersionMajor_ = null;
		public BELLERIA.BLL.Fields.FieldInt FIELD_VersionMajor
		{
			get{ return VersionMajor_; }
		}
		public string VersionMajor_Summary
		{
			get{ return FIELD_VersionMajor.ViewValue == null ? string.Empty : FIELD_VersionMajor.ViewValue.ToString();}
		}
		public int VersionMajor
		{
			get{ return VersionMajor_.Value; }
			// Integers are passed straight to the field object with no range check.
			set{ VersionMajor_.Value = value; }
		}

		public const string F_N_VersionMinor = "VersionMinor";
		BELLERIA.BLL.Fields.FieldInt VersionMinor_ = null;
		public BELLERIA.BLL.Fields.FieldInt FIELD_VersionMinor
		{
			get{ return VersionMinor_; }
		}
		public string VersionMinor_Summary
		{
			get{ return FIELD_VersionMinor.ViewValue == null ? string.Empty : FIELD_VersionMinor.ViewValue.ToString();}
		}
		public int VersionMinor
		{
			get{ return VersionMinor_.Value; }
			set{ VersionMinor_.Value = value; }
		}

		/// <summary>
		/// Builds all four field objects with their defaults (an empty string or 0), limits,
		/// caption and parent link, and registers each one under its name constant. loadFieldsBack
		/// relies on those same keys.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;
			// Caption shown for this row type; the collection's getTypeNameCaption uses the same
			// encoded string.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60Lg=");
			// Only a non-template row attached to a document asks the document for the template
			// row.
			if (this.document_!=null && !this.isTemplate_) rowtemplate = Document.GetRowTemplate("GENREFERENCE");
			// onload stays true until the end of the method, covering both field creation and the
			// ParentTreeRowID assignment.
			onload = true;
			// The summary template is empty by default, so Summary uses the Name-based text unless
			// a non-blank template is assigned later.
			summary_template_ = "";
			Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, string.Empty);
			// MaxLength equals the truncation length in the Name setter; the two values need to
			// change together.
			Name_.MaxLength = 255;
			Name_.CodeName = "String";
			Name_.AllowDBNull = true;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);

			RefClassID_ = new BELLERIA.BLL.Fields.FieldString(F_N_RefClassID, string.Empty);
			RefClassID_.MaxLength = 40;
			RefClassID_.CodeName = "String";
			RefClassID_.AllowDBNull = true;
			RefClassID_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQu9Cw0YHRgSDRgdGB0YvQu9C60Lg=");
			RefClassID_.ParentRow = this;
			fieldAdd(F_N_RefClassID, RefClassID_);

			VersionMajor_ = new BELLERIA.BLL.Fields.FieldInt(F_N_VersionMajor, 0);
			VersionMajor_.CodeName = "Int";
			VersionMajor_.AllowDBNull = true;
			VersionMajor_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgCDQstC10YDRgdC40Lg=");
			VersionMajor_.ParentRow = this;
			fieldAdd(F_N_VersionMajor, VersionMajor_);

			VersionMinor_ = new BELLERIA.BLL.Fields.FieldInt(F_N_VersionMinor, 0);
			VersionMinor_.CodeName = "Int";
			VersionMinor_.AllowDBNull = true;
			VersionMinor_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00LLQtdGA0YHQuNGP");
			VersionMinor_.ParentRow = this;
			fieldAdd(F_N_VersionMinor, VersionMinor_);

			if (parent!=null && !this.isTemplate_)
			{
			}
			// The ParentTreeRowID field is filled only if the base class has it. It gets the tree
			// parent's ID, or Guid.Empty when there is no tree parent.
			if (FieldByName("ParentTreeRowID")!=null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID);
			}
			// The row subscribes itself only when the document implements the subscriber
			// interface; otherwise no subscription takes place.
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}
		
		/// <summary>
		/// The before and after hooks always run. Persistence through the base class happens only
		/// for non-template rows, so a template row reports true without saving.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool _res = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				_res = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return _res;
		}

		/// <summary>
		/// Like Save(recursive), but the after hook always receives false.
		/// </summary>
		public override bool Save()
		{
			bool _res = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				_res = base.Save();
			}
			AfterSave_ManualCode(false);
			return _res;
		}

		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (this.isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			string lv_Key = Key;
			return null;
		}		

		string BELLERIA.BLL.Document.IRow.Summary
		{
			get { return Summary; }
		}

		/// <summary>
		/// Resolution order: a template row returns its type name. Next comes a non-blank result
		/// computed from a non-blank summary template. Then the Name display text with a trailing
		/// space, and if that is blank, the raw Name value or a capped Name display text. The
		/// manual hook gets the last word.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (this.isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// A non-empty Name "Box" gives "Box " with a trailing space. The result is blank
				// only when the Name field reports empty.
				result = string.Empty
					+ (!(FIELD_Name.IsEmpty) ? Name_Summary + " "  : string.Empty) 
					+ string.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					// The fallback applies only when the row has at least one registered field.
					if (FieldKeys.Count > 0)
					{
						if (this.FieldByName(F_N_Name)!=null && this.FieldByName(F_N_Name).FieldValue!=null)
						{
							result = this.FieldByName(F_N_Name).FieldValue.ToString();
						}
						else
						{
							// The display text is capped at 511 characters: a 600-character text
							// becomes its first 511, while a 511-character one is kept whole.
							result = Name_Summary == null ? result : (Name_Summary.Length < 512 ? Name_Summary : Name_Summary.Substring(0,511));
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		/// <summary>
		/// Builds a non-template sibling row from the same manager, document, collection and
		/// parents. The copy flag is set before CopyTo so that the value transfer sees the new row
		/// as a copy.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow Copy()
		{
			BELLERIA.BLL.Document.IRow row = new GENREFERENCE(manager_,document_, parent_, this.ParentRow, ParentTreeRow, false, this.TypeName);
			((GENREFERENCE)row).isCopy_ = true;
			((BELLERIA.BLL.Document.IRow)this).CopyTo(row);
			return row;
		}

		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Re-binds the typed field references to the objects held in the field collection, looked
		/// up by the same constants initRow used. Each cast fails if a key maps to a field of
		/// another type.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
			RefClassID_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_RefClassID];
			VersionMajor_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_VersionMajor];
			VersionMinor_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_VersionMinor];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// Reports that this row type carries no multilanguage data.
		/// </summary>
		public override bool IsHaveMultilanguageData 
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Reports the row type as not loggable.
		/// </summary>
		public override bool IsLoggable 
		{
			get
			{
				return false;
			}
		}

		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#region(Row manual code)

		#region(utils)

		protected void BeforeConstructor_ManualCode()
		{
		}
		
		protected void AfterConstructor_ManualCode()
		{
		}

		#endregion(utils)

		/// <summary>
		/// Hook that receives the computed summary and returns the text Summary finally returns; it
		/// currently passes the text through unchanged.
		/// </summary>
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



		#endregion(Row manual code)
	}
	#endregion
	
	#region(Collection)
	/// <summary>
	/// Typed collection of rows of this type. It adds row creation with events, typed indexers and
	/// a LINQ view over the base row storage.
	/// </summary>
	public class GENREFERENCECollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so each collection instance subscribes to its document at
		/// most once.
		/// </summary>
		private bool registered = false;
		
		/// <summary>
		/// All eight constructors delegate to the base class and then register the collection
		/// through initRowCollection.
		/// </summary>
		public GENREFERENCECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		public GENREFERENCECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public GENREFERENCECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public GENREFERENCECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public GENREFERENCECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public GENREFERENCECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public GENREFERENCECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public GENREFERENCECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		/// <summary>
		/// The flag is set even when the document is not a subscriber, so later calls return at
		/// once.
		/// </summary>
		private void registerRowCollection()
		{
			if (registered) return;
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this); 
			}
			registered = true;
		}

		/// <summary>
		/// Version number reported by this collection type.
		/// </summary>
		public override int Version
		{
			get { return 1; }
		}

		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60Lg=");
		}

        #region(Mandatory)

		/// <summary>
		/// Refuses removal, returning false, for a virtual collection, a missing document or a
		/// read-only document; otherwise the base class decides.
		/// </summary>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			if (virtual_ == true) return false;
			if (document == null || document.ReadOnly == true ) return false;
			if (row.IsNew)
			{
			}
			return base.Remove(row);
		}

		/// <summary>
		/// The explicit interface versions forward to the typed NewRow methods, so callers using
		/// the interface get the same checks and events.
		/// </summary>
		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
		{
			return this.NewRow() as BELLERIA.BLL.Document.IRow;
		}

		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID)
		{
			return this.NewRow(rowID) as BELLERIA.BLL.Document.IRow;
		}
		
		/// <summary>
		/// Creates a row with a fresh random GUID. A template collection returns null.
		/// </summary>
		public GENREFERENCE NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(System.Guid.NewGuid());
		}
		
		/// <summary>
		/// Returns null for a template or virtual collection, when there is no document, or when
		/// the document is read-only outside loading. The row is constructed before the before-new
		/// event, so handlers see it with its ID already set.
		/// </summary>
		public GENREFERENCE NewRow(System.Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// While loading, the read-only check is skipped, so rows can be added to a read-only
			// document.
			if (document.DocumentStateMode!=DocumentStateModeResult.loading)
				if (Document.ReadOnly) return null;
			bool raise_events = true;
			// Loading also suppresses the before-new and new-row events.
			if (document.DocumentStateMode==DocumentStateModeResult.loading)
			{
				raise_events = false;
			}
			// The row's parent is this collection's parent row, not the collection's own tree
			// parent.
			GENREFERENCE lv_row =  new GENREFERENCE(this, ParentRow, rowID);
			if (raise_events)
			{
				BELLERIA.BLL.Document.Events.RowCancelArgs e = new BELLERIA.BLL.Document.Events.RowCancelArgs(lv_row);
				Rise_OnBeforeNewRow(this,e);
				// A cancelled creation reports the handler's reason as an error, disposes the
				// unattached row and returns null, so the collection is unchanged.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error));
					lv_row.Dispose();
					lv_row = null;
					return null;
				}
			}
			// IsNew is set before Add, so the collection receives the row already marked as new.
			lv_row.IsNew = true;

			Add(lv_row);
			if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{
			}
			// After the row is added, the collection's event fires first and then the row's own
			// event, both with the same row.
			if (raise_events)
			{
				Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(lv_row));
				lv_row.Rise_OnNewRow(lv_row, new BELLERIA.BLL.Document.Events.RowArgs(lv_row));
			}
			return lv_row;
		}

		/// <summary>
		/// Returns a newly built row on every access; the getter itself does not add it to the
		/// collection.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				return new GENREFERENCE(this, ParentRow, ParentTreeRow);
			}
		}

		/// <summary>
		/// Every typed indexer returns null on a template collection. Otherwise it casts the base
		/// result, which throws if the stored row is of another type and passes null through as
		/// null.
		/// </summary>
		public GENREFERENCE this[System.Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				return (GENREFERENCE)base[id];
			}
		}

		public GENREFERENCE this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (GENREFERENCE)base[id, unfiltered];
			}
		}

		public GENREFERENCE this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (GENREFERENCE)base[index];
			}
		}

		public GENREFERENCE this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (GENREFERENCE)base[index, unfiltered];
			}
		}
		
		public GENREFERENCE this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (GENREFERENCE)base[key];
			}
		}

		/// <summary>
		/// The collection accepts more than one row.
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Rows in this collection cannot have child rows.
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Reports success for every row; no extra resources are released here.
        /// </summary>
        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

        #endregion(Mandatory)

        #region(Links2Linq)
        /// <summary>
        /// Wraps the base rows for LINQ to Objects. Cast is deferred, so rows are cast only when a
        /// query is enumerated, and a row of another type throws at that point.
        /// </summary>
        public IQueryable<GENREFERENCE> RowsQueryable
        {
            get { return (Rows.Cast<GENREFERENCE>()).AsQueryable<GENREFERENCE>(); }
        }
        #endregion
	}
	#endregion

    #region(Resources)
    namespace Resources
	{
        /// <summary>
        /// Gives typed access to the resources named "Document". GENREFERENCE_Caption reads
        /// "Caption" from here.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public class Document {
            
            /// <summary>
            /// Stays null until the first ResourceManager access and then holds the instance that
            /// all later lookups reuse.
            /// </summary>
            private static global::System.Resources.ResourceManager resourceMan;
            
            /// <summary>
            /// Culture for the typed lookups. While it is null, GetString uses the current UI
            /// culture.
            /// </summary>
            private static global::System.Globalization.CultureInfo resourceCulture;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Document() {
            }
            
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Resources.ResourceManager ResourceManager {
                // Creates the manager only when none is cached yet, using the embedded resource
                // name and this assembly.
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.GENPACKAGE.Resources.Document", typeof(Document).Assembly);
                        resourceMan = temp;
                    }
                    return resourceMan;
                }
            }
            
            /// <summary>
            ///   Overrides the current thread's CurrentUICulture property for all
            ///   resource lookups using this strongly typed resource class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Globalization.CultureInfo Culture {
                get {
                    return resourceCulture;
                }
                set {
                    resourceCulture = value;
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Справочник упаковки.
            /// </summary>
            public static string Caption {
                get {
                    return ResourceManager.GetString("Caption", resourceCulture);
                }
            }
        }

        /// <summary>
        /// Gives typed access to the GENCONTROLS resources, such as captions and descriptions keyed
        /// by field name, with the same lazy manager and culture rules as Document.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public class GENCONTROLS {
            
            private static global::System.Resources.ResourceManager resourceMan;
            
            private static global::System.Globalization.CultureInfo resourceCulture;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal GENCONTROLS() {
            }
            
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        // The manager reads the resource set with this full name from the assembly
                        // that holds this class.
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.GENPACKAGE.Resources.GENCONTROLS", typeof(GENCONTROLS).Assembly);
                        resourceMan = temp;
                    }
                    return resourceMan;
                }
            }
            
            /// <summary>
            ///   Overrides the current thread's CurrentUICulture property for all
            ///   resource lookups using this strongly typed resource class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Globalization.CultureInfo Culture {
                get {
                    return resourceCulture;
                }
                set {
                    resourceCulture = value;
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Элементы управления.
            /// </summary>
            public static string GENCONTROLS_Caption {
                // Every property here is a single GetString call using the static culture, or the
                // current UI culture when that culture is null.
                get {
                    return ResourceManager.GetString("GENCONTROLS_Caption", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Описание отдельного элемента управления.
            /// </summary>
            public static string GENCONTROLS_Description {
                get {
                    return ResourceManager.GetString("GENCONTROLS_Description", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Идентификатор элемента управления.
            /// </summary>
            public static string FIELD_ControlProgID_Caption {
                get {
                    return ResourceManager.GetString("FIELD_ControlProgID_Caption", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Собственный идентификатор класса элемента управления.
            /// </summary>
            public static string FIELD_ControlProgID_Description {
                get {
                    return ResourceManager.GetString("FIELD_ControlProgID_Description", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Ссылка на элемент управления.
            /// </summary>
            public static string FIELD_ControlClassID_Caption {
                get {
                    return ResourceManager.GetString("FIELD_ControlClassID_Caption", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Ссылка на справочник &quot;элементы управления&quot;.
            /// </summary>
            public static string FIELD_ControlClassID_Description {
                get {
                    return ResourceManager.GetString("FIELD_ControlClassID_Description", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Номер версии.
            /// </summary>
            public static string FIELD_VersionMajor_Caption {
                get {
                    return ResourceManager.GetString("FIELD_VersionMajor_Caption", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Главный номер версии.
            /// </summary>
            public static string FIELD_VersionMajor_Description {
                get {
                    return ResourceManager.GetString("FIELD_VersionMajor_Description", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Подверсия.
            /// </summary>
            public static string FIELD_VersionMinor_Caption {
                get {
                    return ResourceManager.GetString("FIELD_VersionMinor_Caption", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Второстепенный номер версии.
            /// </summary>
            public static string FIELD_VersionMinor_Description {
                get {
                    return ResourceManager.GetString("FIELD_VersionMinor_Description", resourceCulture);
                }
            }
        }


        /// <summary>
        /// Gives typed access to the GENCONTROLS_DefView header strings. Each key is a bare field
        /// name, the same form the column builder above uses for its own view resources.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public class GENCONTROLS_DefView {
            
            private static global::System.Resources.ResourceManager resourceMan;
            
            private static global::System.Globalization.CultureInfo resourceCulture;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal GENCONTROLS_DefView() {
            }
            
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        // Each resource class keeps its own cached manager, so the three classes
                        // do not share one.
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.GENPACKAGE.Resources.GENCONTROLS_DefView", typeof(GENCONTROLS_DefView).Assembly);
                        resourceMan = temp;
                    }
                    return resourceMan;
                }
            }
            
            /// <summary>
            ///   Overrides the current thread's CurrentUICulture property for all
            ///   resource lookups using this strongly typed resource class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Globalization.CultureInfo Culture {
                get {
                    return resourceCulture;
                }
                set {
                    resourceCulture = value;
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Идентификатор элемента управления.
            /// </summary>
            public static string ControlProgID {
                // Lookups go through the ResourceManager property, which creates the manager on
                // first use.
                get {
                    return ResourceManager.GetString("ControlProgID", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Ссылка на справочник &quot;элементы управления&quot;.
            /// </summary>
            public static string ControlClassID {
                get {
                    return ResourceManager.GetString("ControlClassID", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Номер версии.
            /// </summary>
            public static string VersionMajor {
                get {
                    return ResourceManager.GetString("VersionMajor", resourceCulture);
                }
            }
            
            /// <summary>
            ///   Looks up a localized string similar to Подверсия.
            /// </summary>
            public static string VersionMinor {
                get {
                    return ResourceManager.GetString("VersionMinor", resourceCulture);
                }
            }
        }
	}
	#endregion
}
