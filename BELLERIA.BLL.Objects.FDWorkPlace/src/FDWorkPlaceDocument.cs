/*
 * Defines the WorkPlace2_2 and WP2_2DocTypes row types of the FDWorkPlace document: their
 * field-name constants, their default journal view columns, a typed collection of WorkPlace2_2
 * rows, and the WP2_2DocTypes row class. The constants classes give each field its row name and
 * the key used to filter on it. Filter keys differ from field names only for the reference and
 * enum fields, which add "_ID". WorkPlace2_2Collection subscribes itself to its document once and
 * only creates a row when the collection's template, virtual, document and read-only state allow
 * it. It raises before and after events unless the document is loading. WP2_2DocTypes builds its
 * three fields and a nested implementation collection in initRow, which every constructor runs
 * between the manual-code hooks. After loading or copying, the overrides loadFieldsBack,
 * loadCollectionBack and setCollectionInCopy rebind those typed references.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Common;
using System.Resources;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
  /// <summary>
  /// Holds the field names of WorkPlace2_2 and their filter keys. A row field is addressed by its
  /// plain name, and a filter uses the matching *_Filter value.
  /// </summary>
  public static class WorkPlace2_2_Constants
  {

    public const string WorkPlace2_2_TypeName = "WorkPlace2_2";


    public const string Name = "Name";

    /// <summary>
    /// <para>Filter for Name Field</para>
    /// <para>Name</para>
    /// </summary>

    public const string Name_Filter = "Name";


    public const string Caption = "Caption";

    /// <summary>
    /// <para>Filter for Caption Field</para>
    /// <para>Caption</para>
    /// </summary>

    public const string Caption_Filter = "Caption";


    /// <summary>
    /// Unlike the string fields, filtering on this reference field goes through the name with the
    /// "_ID" suffix.
    /// </summary>
    public const string AWPActionsRef = "AWPActionsRef";

    /// <summary>
    /// <para>Filter for AWPActionsRef Field</para>
    /// <para>AWPActionsRef</para>
    /// </summary>

    public const string AWPActionsRef_Filter = "AWPActionsRef_ID";


    public const string TheComment = "TheComment";

    /// <summary>
    /// <para>Filter for TheComment Field</para>
    /// <para>TheComment</para>
    /// </summary>

    public const string TheComment_Filter = "TheComment";


    public const string BaseNameSpace = "BaseNameSpace";

    /// <summary>
    /// <para>Filter for BaseNameSpace Field</para>
    /// <para>BaseNameSpace</para>
    /// </summary>

    public const string BaseNameSpace_Filter = "BaseNameSpace";


    /// <summary>
    /// Like the reference field, this enum-rendered field filters through its "_ID" name.
    /// </summary>
    public const string IsSystemApplication = "IsSystemApplication";

    /// <summary>
    /// <para>Filter for IsSystemApplication Field</para>
    /// <para>IsSystemApplication</para>
    /// </summary>

    public const string IsSystemApplication_Filter = "IsSystemApplication_ID";


    /// <summary>
    /// Each of the four version fields is shown as an ascending Int64 column in both views below.
    /// </summary>
    public const string VersionMajor = "VersionMajor";

    /// <summary>
    /// <para>Filter for VersionMajor Field</para>
    /// <para>VersionMajor</para>
    /// </summary>

    public const string VersionMajor_Filter = "VersionMajor";


    public const string VersionMinor = "VersionMinor";

    /// <summary>
    /// <para>Filter for VersionMinor Field</para>
    /// <para>VersionMinor</para>
    /// </summary>

    public const string VersionMinor_Filter = "VersionMinor";


    public const string VersionBuild = "VersionBuild";

    /// <summary>
    /// <para>Filter for VersionBuild Field</para>
    /// <para>VersionBuild</para>
    /// </summary>

    public const string VersionBuild_Filter = "VersionBuild";


    public const string VersionRevision = "VersionRevision";

    /// <summary>
    /// <para>Filter for VersionRevision Field</para>
    /// <para>VersionRevision</para>
    /// </summary>

    public const string VersionRevision_Filter = "VersionRevision";


    /// <summary>
    /// Returns the "Caption" entry of the document-level resources for the culture. A null culture
    /// makes ResourceManager use the current UI culture, and a missing entry yields null.
    /// </summary>
    public static string WorkPlace2_2_Caption(CultureInfo Culture)
    {
      ResourceManager rm = Objects.FDWorkPlace.Resources.Document.ResourceManager;
      return rm.GetString("Caption", Culture);
    }

    /// <summary>
    /// <para>Default columns for View WorkPlace2_2 [FDWorkPlace].</para>
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
    {
      // Scratch variable, reassigned for each column before that column is appended.
      IFDJournalParameterColumn column = null;

      // Starts from the system columns supplied by RowViewHelper, so every field column below
      // comes after them in the returned list.
      List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

      // Header captions come from the WorkPlace2_2_DefView resource set, looked up by field name
      // for the requested culture.
      var RM = Objects.FDWorkPlace.Resources.WorkPlace2_2_DefView.ResourceManager;


      // Each column gets the field name, the localized header, a sort mode, the culture name (null
      // when no culture is given), two false flags, the DbType and the field class used for the
      // value.
      column = new FDJournalParameterColumn("Name", RM.GetString("Name", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
      result.Add(column);

      column = new FDJournalParameterColumn("Caption", RM.GetString("Caption", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
      result.Add(column);

      // The reference column also carries a DocumentTypeName custom attribute with the value
      // "ActionsAWPBuilder", kept with the column for whatever reads its attributes.
      column = new FDJournalParameterColumn(AWPActionsRef, RM.GetString(AWPActionsRef, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
      column.CustomAttributeSet("DocumentTypeName", "ActionsAWPBuilder");
      result.Add(column);

      column = new FDJournalParameterColumn("TheComment", RM.GetString("TheComment", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
      result.Add(column);

      column = new FDJournalParameterColumn("BaseNameSpace", RM.GetString("BaseNameSpace", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
      result.Add(column);

      // Declared as DbType.String but typed as FieldEnum. The EnumName attribute "Boolean" names
      // the enumeration used for its values.
      column = new FDJournalParameterColumn("IsSystemApplication", RM.GetString("IsSystemApplication", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      column.CustomAttributeSet("EnumName", "Boolean");
      result.Add(column);

      // The version columns are the only ones given ColumnSortType.Asc in this view. The view
      // types them as Int64 while the field class is FieldInt.
      column = new FDJournalParameterColumn("VersionMajor", RM.GetString("VersionMajor", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, false, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
      result.Add(column);

      column = new FDJournalParameterColumn("VersionMinor", RM.GetString("VersionMinor", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, false, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
      result.Add(column);

      column = new FDJournalParameterColumn("VersionBuild", RM.GetString("VersionBuild", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, false, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
      result.Add(column);

      column = new FDJournalParameterColumn("VersionRevision", RM.GetString("VersionRevision", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, false, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
      result.Add(column);

      return result;
    }

    /// <summary>
    /// <para>Default columns for View viewWorkPlace2_2 [Default columns for View WorkPlace2_2 [FDWorkPlace].].</para>
    /// </summary>
    public static List<IFDJournalParameterColumn> GetViewColumns_viewWorkPlace2_2(System.Globalization.CultureInfo culture)
    {

      // Builds the same kinds of columns as the default view, in a different order: VersionMajor,
      // VersionBuild, VersionMinor, the reference, Name, BaseNameSpace, Caption,
      // IsSystemApplication, then VersionRevision. TheComment is not part of this list.
      IFDJournalParameterColumn column = null;

      List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

      // Headers come from the viewWorkPlace2_2 resource set, so this view's labels are kept
      // separately from the default view's.
      var RM = Objects.FDWorkPlace.Resources.viewWorkPlace2_2.ResourceManager;


      column = new FDJournalParameterColumn("VersionMajor", RM.GetString("VersionMajor", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, false, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
      result.Add(column);

      column = new FDJournalParameterColumn("VersionBuild", RM.GetString("VersionBuild", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, false, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
      result.Add(column);

      column = new FDJournalParameterColumn("VersionMinor", RM.GetString("VersionMinor", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, false, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
      result.Add(column);

      column = new FDJournalParameterColumn(AWPActionsRef, RM.GetString(AWPActionsRef, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
      column.CustomAttributeSet("DocumentTypeName", "ActionsAWPBuilder");
      result.Add(column);

      column = new FDJournalParameterColumn("Name", RM.GetString("Name", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
      result.Add(column);

      column = new FDJournalParameterColumn("BaseNameSpace", RM.GetString("BaseNameSpace", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
      result.Add(column);

      column = new FDJournalParameterColumn("Caption", RM.GetString("Caption", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
      result.Add(column);

      column = new FDJournalParameterColumn("IsSystemApplication", RM.GetString("IsSystemApplication", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      column.CustomAttributeSet("EnumName", "Boolean");
      result.Add(column);

      column = new FDJournalParameterColumn("VersionRevision", RM.GetString("VersionRevision", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, false, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
      result.Add(column);

      return result;
    }
  }

  /// <summary>
  /// <para>Document WorkPlaces.</para>
  /// <para>Type: WorkPlace2_2</para>
  /// </summary>
  public class WorkPlace2_2Collection : RowCollection, IRowCollection
  {

    /// <summary>
    /// Set after the first registration attempt, so registerRowCollection does its work at most
    /// once per instance.
    /// </summary>
    private bool registered = false;

    /// <summary>
    /// All eight constructors forward to the base constructor and then call initRowCollection.
    /// Registration therefore reads the document field only after base construction has finished.
    /// </summary>
    public WorkPlace2_2Collection(string name, Document document, IRow parentRow)
      : base(name, document, parentRow)
    {
      initRowCollection();
    }


    public WorkPlace2_2Collection(string name, Document document, IRow parentRow, IRow parentTreeRow)
      : base(name, document, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    public WorkPlace2_2Collection(string name, IRow row, IRow parentRow)
      : base(name, row, parentRow)
    {
      initRowCollection();
    }

    public WorkPlace2_2Collection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
      : base(name, row, parentRow, parentTreeRow)
    {
      initRowCollection();
    }

    public WorkPlace2_2Collection(string name, Document document, IRow parentRow, bool template)
      : base(name, document, parentRow, template)
    {
      initRowCollection();
    }


    public WorkPlace2_2Collection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
      : base(name, document, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }

    public WorkPlace2_2Collection(string name, IRow row, IRow parentRow, bool template)
      : base(name, row, parentRow, template)
    {
      initRowCollection();
    }

    public WorkPlace2_2Collection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
      : base(name, row, parentRow, parentTreeRow, template)
    {
      initRowCollection();
    }

    private void initRowCollection()
    {
      registerRowCollection();
    }

    /// <summary>
    /// Hands this collection to the document only when the document implements IObjectSubscriber.
    /// The flag is set either way, so a document without that interface is never retried.
    /// </summary>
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

    /// <summary>
    /// Produces the type caption by decoding a fixed Base64 string on every call.
    /// </summary>
    protected override string getTypeNameCaption()
    {
      return SystemUtils.StringFromBase64String("0JDQoNCc");
    }

    /// <summary>
    /// Returns false without removing anything when the collection is virtual, has no document, or
    /// the document is read-only. In every other case the base class decides.
    /// </summary>
    public override bool Remove(IRow row)
    {
      if (virtual_) return false;
      if (document == null || document.ReadOnly) return false;
      return base.Remove(row);
    }

    /// <summary>
    /// The explicit interface members delegate to the typed NewRow overloads, so callers going
    /// through IRowCollection pass the same guards and events.
    /// </summary>
    IRow IRowCollection.NewRow()
    {
      return NewRow();
    }

    IRow IRowCollection.NewRow(Guid rowID)
    {
      return NewRow(rowID);
    }

    /// <summary>
    /// A template collection returns null before a Guid is generated; otherwise the row gets a
    /// fresh random id.
    /// </summary>
    public WorkPlace2_2 NewRow()
    {
      if (isTemplate_) return null;
      return NewRow(Guid.NewGuid());
    }

    /// <summary>
    /// The guards run in order: template, virtual, then missing document return null. Read-only
    /// blocks creation only outside loading. For example, a read-only document in the loading state
    /// passes this check, sets checkResults to false, and the row is added without any events.
    /// </summary>
    public WorkPlace2_2 NewRow(Guid rowID)
    {
      if (isTemplate_) return null;
      if (virtual_) return null;
      if (document == null) return null;
      if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
      {
        return null;
      }
      // Check documents status
      bool checkResults = true;
      if (document.DocumentStateMode == DocumentStateModeResult.loading)
      {
        checkResults = false;
      }

      // The row is built before the events so that OnBeforeNewRow handlers receive the actual row
      // in the RowCancelArgs.
      WorkPlace2_2 row = new WorkPlace2_2(this, ParentRow, rowID);
      if (checkResults)
      {
        // A handler can cancel creation. The cancel reason is then raised as a warning information
        // event, the row is disposed and null is returned, leaving the collection unchanged.
        RowCancelArgs beforeEventsArg = new RowCancelArgs(row);
        Rise_OnBeforeNewRow(this, beforeEventsArg);
        if (beforeEventsArg.Cancel)
        {
          Rise_OnInformation(this,new InfoEventArg(beforeEventsArg.Reason, InfoEventArg.InfoEventType.warning));
          row.Dispose();
          row = null;
          return null;
        }
      }
      // The row is marked new before Add, so the collection already holds a new row when Add runs.
      row.IsNew = true;
      Add(row);
      if (checkResults)
      {
        // After the add, the collection-level event is raised first and then the row's own new-row
        // event, both with the same row.
        Rise_OnNewRow(this, new RowArgs(row));
        row.Rise_OnNewRow(row, new RowArgs(row));
      }
      return row;
    }

    /// <summary>
    /// Each read constructs a new WorkPlace2_2 from the parent row and parent tree row; no instance
    /// is cached.
    /// </summary>
    public override IRow getTemplateRow
    {
      get
      {
        WorkPlace2_2 result = new WorkPlace2_2(this, ParentRow,ParentTreeRow);
        return result;
      }
    }

    /// <summary>
    /// Every indexer returns null on a template collection. Otherwise it casts the base lookup
    /// result, so a null result stays null and a row of another type throws InvalidCastException.
    /// </summary>
    public WorkPlace2_2 this[Guid id]
    {
      get
      {
        if (isTemplate_) return null;
        return (WorkPlace2_2)base[id];
      }
    }

    /// <summary>
    /// The unfiltered flag is passed straight to the base lookup.
    /// </summary>
    public WorkPlace2_2 this[Guid id, bool unfiltered]
    {
      get
      {
        if (isTemplate_) return null;
        return (WorkPlace2_2)base[id, unfiltered];
      }
    }

    public WorkPlace2_2 this[int index]
    {
      get
      {
        if (isTemplate_) return null;
        return (WorkPlace2_2)base[index];
      }
    }

    public WorkPlace2_2 this[int index, bool unfiltered]
    {
      get
      {
        if (isTemplate_) return null;
        return (WorkPlace2_2)base[index, unfiltered];
      }
    }

    public WorkPlace2_2 this[string key]
    {
      get
      {
        if (isTemplate_) return null;
        return (WorkPlace2_2)base[key];
      }
    }


    /// <summary>
    /// Fixed to false for this collection, as is AllowChildRows below.
    /// </summary>
    public override bool AllowMultiRows
    {
      get { return false; }
    }

    public override bool AllowChildRows
    {
      get { return false; }
    }

    /// <summary>
    /// Reports success for every row without releasing anything here.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
      return true;
    }

    /// <summary>
    /// Cast is lazy, so a row of another type fails only when the query is enumerated, not when
    /// this property is read.
    /// </summary>
    public IQueryable<WorkPlace2_2> RowsQueryable
    {
      get
      {
        return Rows.Cast<WorkPlace2_2>()?.AsQueryable<WorkPlace2_2>();
      }
    }

  }

  /// <summary>
  /// <para>Type: WP2_2DocTypes</para>
  /// </summary>
  public class WP2_2DocTypes : Row, IRow, IRowEvents
  {

    /// <summary>
    /// Filled in initRow with the document's "WP2_2DocTypes" template, and only when the row has a
    /// document and is not itself a template.
    /// </summary>
    protected IRow rowtemplate;

    /// <summary>
    /// The F_N_ constants are the keys the fields are registered under in initRow and read back
    /// under in loadFieldsBack.
    /// </summary>
    public const string F_N_WPDTSequence = "WPDTSequence";

    /// <summary>
    /// Stays null until initRow creates the field, and is reassigned by loadFieldsBack.
    /// </summary>
    private Fields.FieldInt WPDTSequence_ = null;

    public Fields.FieldInt FIELD_WPDTSequence
    {
      get { return WPDTSequence_; }
    }

    /// <summary>
    /// Gives the text of the field's ViewValue, or an empty string when ViewValue is null; Summary
    /// uses these texts.
    /// </summary>
    public string WPDTSequence_Summary
    {
      get
      {
        return (FIELD_WPDTSequence.ViewValue == null) ? string.Empty : FIELD_WPDTSequence.ViewValue.ToString();
      }
    }

    public int WPDTSequence
    {
      get
      {
        return WPDTSequence_.Value;
      }
      set
      {
        WPDTSequence_.Value = value;
      }
    }

    public const string F_N_WPDTDocumentTypeRef = "WPDTDocumentTypeRef";

    private Fields.GalbeTec WPDTDocumentTypeRef_ = null;

    public Fields.GalbeTec FIELD_WPDTDocumentTypeRef
    {
      get { return WPDTDocumentTypeRef_; }
    }

    public string WPDTDocumentTypeRef_Summary
    {
      get
      {
        return (FIELD_WPDTDocumentTypeRef.ViewValue == null) ? string.Empty : FIELD_WPDTDocumentTypeRef.ViewValue.ToString();
      }
    }

    /// <summary>
    /// Reads and writes the referenced IDocument through the GalbeTec field's Value.
    /// </summary>
    public IDocument WPDTDocumentTypeRef
    {
      get
      {
        return WPDTDocumentTypeRef_.Value;
      }
      set
      {
        WPDTDocumentTypeRef_.Value = value;
      }
    }

    public const string F_N_WPDTNotes = "WPDTNotes";

    private Fields.FieldMemoLocalized WPDTNotes_ = null;

    public Fields.FieldMemoLocalized FIELD_WPDTNotes
    {
      get { return WPDTNotes_; }
    }

    public string WPDTNotes_Summary
    {
      get
      {
        return (FIELD_WPDTNotes.ViewValue == null) ? string.Empty : FIELD_WPDTNotes.ViewValue.ToString();
      }
    }

    /// <summary>
    /// Reads and writes go through the FieldString view of the localized memo field, using
    /// FieldString's Value.
    /// </summary>
    public string WPDTNotes
    {
      get
      {
        return ((Fields.FieldString)WPDTNotes_).Value;
      }
      set
      {
        ((Fields.FieldString)WPDTNotes_).Value = value;
      }
    }
    /// <summary>
    /// Caption of the implementation collection, decoded from Base64 each time a row is
    /// constructed.
    /// </summary>
    public string WP2_2DTImplementationCaption = SystemUtils.StringFromBase64String("0KDQtdCw0LvQuNC30LDRhtC40Y8=");

    /// <summary>
    /// Key under which the implementation collection is added in initRow, returned by PieceByKey
    /// and reread in loadCollectionBack.
    /// </summary>
    public const string WP2_2DTImplementationKey = "WP2_2DTImplementation";
    private WP2_2DTImplementationCollection WP2_2DTImplementationCollection_ = null;
    public WP2_2DTImplementationCollection WP2_2DTImplementationCollection
    {
      get { return WP2_2DTImplementationCollection_; }
    }

    /// <summary>
    /// The only constructor that marks the row as new and assigns the given ID. It writes the ID
    /// with onload set, the same state initRow uses while it sets up the fields.
    /// </summary>
    public WP2_2DocTypes(IRowCollection parent, IRow parentRow, Guid IDnew)
      :
      base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      #region Constructor
      typeName_ = "WP2_2DocTypes";
      documentTypeName_ = "FDWorkPlace";
      isNew = true;
      initRow(parent, parentRow);
      onload = true;
      FieldByName("ID").FieldValue = IDnew;
      onload = false;
      #endregion
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Unlike the id-taking constructor, this one and the others leave isNew and the ID as the base
    /// constructor sets them.
    /// </summary>
    public WP2_2DocTypes(IRowCollection parent, IRow parentRow)
      :
      base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      #region Constructor
      typeName_ = "WP2_2DocTypes";
      documentTypeName_ = "FDWorkPlace";
      initRow(parent, parentRow);
      #endregion
      AfterConstructor_ManualCode();
    }

    public WP2_2DocTypes(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
      :
      base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      #region Constructor
      typeName_ = "WP2_2DocTypes";
      documentTypeName_ = "FDWorkPlace";
      initRow(parent, parentRow);
      #endregion
      AfterConstructor_ManualCode();
    }

    public WP2_2DocTypes(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
      :
      base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      #region Constructor
      typeName_ = "WP2_2DocTypes";
      documentTypeName_ = "FDWorkPlace";
      initRow(parent, parentRow);
      #endregion
      AfterConstructor_ManualCode();
    }

    public WP2_2DocTypes(IDocument document, IRowCollection parent, IRow parentRow, bool template)
      :
      base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();
      #region Constructor
      typeName_ = "WP2_2DocTypes";
      documentTypeName_ = "FDWorkPlace";
      initRow(parent, parentRow);
      #endregion
      AfterConstructor_ManualCode();
    }

    public WP2_2DocTypes(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
      :
      base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      #region Constructor
      typeName_ = "WP2_2DocTypes";
      documentTypeName_ = "FDWorkPlace";
      initRow(parent, parentRow);
      #endregion
      AfterConstructor_ManualCode();
    }

    public WP2_2DocTypes(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
      :
      base(manager, document, parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      #region Constructor
      typeName_ = "WP2_2DocTypes";
      documentTypeName_ = "FDWorkPlace";
      initRow(parent, parentRow);
      #endregion
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Sets the row kind and caption, fetches the row template, removes the ParentRowID field, then
    /// builds the fields with onload held true until the end.
    /// </summary>
    private void initRow(IRowCollection parent, IRow parentRow)
    {
      #region Init Row
      rowDataType_ = RowDataType.Collection;
      current_caption_ = SystemUtils.StringFromBase64String("0KLQuNC/0Ysg0LTQvtC60YPQvNC10L3RgtC+0LI=");
      // Template for Row
      if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("WP2_2DocTypes");
      // Remove
      fieldRemove("ParentRowID");
      onload = true;
      summary_template_ = "";
      // The sequence starts at 0 and may not be null in the database.
      WPDTSequence_ = new Fields.FieldInt(F_N_WPDTSequence, 0);
      WPDTSequence_.CodeName = "Int";
      WPDTSequence_.AllowDBNull = false;
      WPDTSequence_.Caption = SystemUtils.StringFromBase64String("4oSW");
      WPDTSequence_.ParentRow = this;
      fieldAdd(F_N_WPDTSequence, WPDTSequence_);
      // The document-type reference is created for "OBJECTTYPE" with Guid.Empty as its starting
      // value and is not nullable.
      WPDTDocumentTypeRef_ = new Fields.GalbeTec(F_N_WPDTDocumentTypeRef,
        "OBJECTTYPE", this, System.Guid.Empty);
      WPDTDocumentTypeRef_.CodeName = "DocumentReference";
      WPDTDocumentTypeRef_.AllowDBNull = false;
      WPDTDocumentTypeRef_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INC00L7QutGD0LzQtdC90YLQsA==");
      WPDTDocumentTypeRef_.ParentRow = this;
      fieldAdd(F_N_WPDTDocumentTypeRef, WPDTDocumentTypeRef_);
      // The notes field starts as an empty string and, unlike the other two fields, allows
      // database null.
      WPDTNotes_ = new Fields.FieldMemoLocalized(F_N_WPDTNotes, string.Empty);
      WPDTNotes_.CodeName = "MultiLanguageMemo";
      WPDTNotes_.AllowDBNull = true;
      WPDTNotes_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
      WPDTNotes_.ParentRow = this;
      fieldAdd(F_N_WPDTNotes, WPDTNotes_);
      // Piece Collection fields
      if (parent != null && !isTemplate_)
      {
        // Created only when there is a parent collection and the row is not a template. Otherwise
        // the field stays null and PieceByKey has nothing to return for the key.
        WP2_2DTImplementationCollection_ =
          new WP2_2DTImplementationCollection(WP2_2DTImplementationKey, (Document)parent.Document, this);
        PieceCollectionAdd(WP2_2DTImplementationKey, WP2_2DTImplementationCollection_);
      }
      // Written only if the base row defines ParentTreeRowID; it is set to Guid.Empty when there
      // is no tree parent.
      if (FieldByName("ParentTreeRowID") != null)
      {
        FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
      }
      // Subscribes the row after all fields and pieces exist, so the document sees a fully built
      // row.
      if (Document is IObjectSubscriber)
      {
        ((IObjectSubscriber)Document).SubScribe_Row(this);
      }
      onload = false;
      #endregion
    }

    /// <summary>
    /// A template row skips the base save but still runs both hooks and reports true.
    /// </summary>
    public override bool Save(bool recursive)
    {
      bool result = true;
      BeforeSave_ManualCode();
      #region Save
      if (!isTemplate_)
      {
        result = base.Save(recursive);
      }
      #endregion
      AfterSave_ManualCode(recursive);
      return result;
    }

    /// <summary>
    /// Same as the recursive overload, except that the after-save hook always receives false.
    /// </summary>
    public override bool Save()
    {
      bool result = true;
      BeforeSave_ManualCode();
      #region Save
      if (!isTemplate_)
      {
        result = base.Save();
      }
      #endregion
      AfterSave_ManualCode(false);
      return result;
    }

    /// <summary>
    /// Returns null for a template row, a blank key or an unknown key. The switch compares keys
    /// ordinally and case-sensitively.
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
    {
      #region On getting Piece
      if (isTemplate_) return null;
      if (string.IsNullOrWhiteSpace(Key)) return null;
      switch (Key)
      {
        case WP2_2DTImplementationKey:
          return WP2_2DTImplementationCollection_;
        default:
          return null;
      }
      #endregion
    }

    string IRow.Summary { get { return Summary; } }
    /// <summary>
    /// Tries sources in this order: the type name for a template, then a calculated summary
    /// template (initRow sets it empty, so this is skipped unless it is changed), then the
    /// document-type reference text plus a trailing space, then a "Name" field value, then the
    /// sequence text. For example, an empty reference, no Name field and a sequence of 3 give "3".
    /// The manual hook may still change the result.
    /// </summary>
    public override string Summary
    {
      get
      {
        if (isTemplate_) return base.TypeName;
        string result = string.Empty;
        if (!string.IsNullOrWhiteSpace(summary_template_))
        {
          result = CalculatedSummary(summary_template_);
          if (!string.IsNullOrWhiteSpace(result))
          {
            return result;
          }
        }
        result = string.Empty +
          ((FIELD_WPDTDocumentTypeRef.IsEmpty) ? string.Empty : WPDTDocumentTypeRef_Summary + " ") +
          string.Empty;
        if (string.IsNullOrWhiteSpace(result))
        {
          if (FieldKeys.Count > 0)
          {
            IField fld = FieldByName("Name");
            if (fld != null && fld.FieldValue != null)
            {
              result = fld.FieldValue.ToString();
            }
            else
            {
              // A sequence text of 512 characters or more is cut to its first 511; for example,
              // 600 characters become 511.
              if (WPDTSequence_Summary != null) if (WPDTSequence_Summary.Length < 512) result = WPDTSequence_Summary; else result = WPDTSequence_Summary.Substring(0, 511);
            }
          }
        }
        result = GetSummary_ManualCode(result);
        return result;
      }
    }

    /// <summary>
    /// Builds the copy with the full constructor from the same manager, document and parents, with
    /// template set to false, flags it as a copy, then copies the values across with CopyTo.
    /// </summary>
    public override IRow Copy()
    {
      IRow result = new WP2_2DocTypes(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
      ((WP2_2DocTypes)result).isCopy_ = true;
      this.CopyTo(result);
      return result;
    }

    public override void CopyTo(IRow row)
    {
      base.CopyTo(row);
    }

    /// <summary>
    /// Rebinds the typed references by key from fieldcollection. An entry of a different field
    /// class under one of these keys throws InvalidCastException.
    /// </summary>
    protected override void loadFieldsBack()
    {
      WPDTSequence_ = (Fields.FieldInt)fieldcollection[F_N_WPDTSequence];
      WPDTDocumentTypeRef_ = (Fields.GalbeTec)fieldcollection[F_N_WPDTDocumentTypeRef];
      WPDTNotes_ = (Fields.FieldMemoLocalized)fieldcollection[F_N_WPDTNotes];
      base.loadFieldsBack();
    }

    /// <summary>
    /// Rebinds the implementation collection from the piece dictionary under the same key used in
    /// initRow.
    /// </summary>
    protected override void loadCollectionBack()
    {
      WP2_2DTImplementationCollection_ = (WP2_2DTImplementationCollection)PieceCollection_[WP2_2DTImplementationKey];
      base.loadCollectionBack();
    }

    public override bool IsHaveMultilanguageData
    {
      get { return true; }
    }

    public override bool IsLoggable
    {
      get { return false; }
    }

    /// <summary>
    /// Gives the target row this row's collection instance itself, not a copy. A target that is not
    /// WP2_2DocTypes yields null from the as-cast and throws NullReferenceException.
    /// </summary>
    protected override void setCollectionInCopy(Row row_in)
    {
      (row_in as WP2_2DocTypes).WP2_2DTImplementationCollection_ = this.WP2_2DTImplementationCollection_;
      base.setCollectionInCopy(row_in);
    }

    /// <summary>
    /// The manual-code hooks are empty, and GetSummary_ManualCode returns its argument unchanged.
    /// They run at fixed points in the constructors, Summary and Save.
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
    /// The parameter receives the recursive flag passed to Save, not the save result.
    /// </summary>
    protected void AfterSave_ManualCode(bool result)
    {
    }
  }

  /// <summary>
  /// <para>Type: WP2_2DocTypes</para>
  /// </summary>
  public static class WP2_2DocTypes_Constants
  {

    /// <summary>
    /// Holds the WP2_2DocTypes field names and filter keys, following the same pattern as the
    /// WorkPlace2_2 constants.
    /// </summary>
    public const string WP2_2DocTypes_TypeName = "WP2_2DocTypes";


    public const string WPDTSequence = "WPDTSequence";

    /// <summary>
    /// <para>Filter for WPDTSequence Field</para>
    /// </summary>

    public const string WPDTSequence_Filter = "WPDTSequence";


    /// <summary>
    /// The reference field filters through its "_ID" name, like AWPActionsRef.
    /// </summary>
    public const string WPDTDocumentTypeRef = "WPDTDocumentTypeRef";

    /// <summary>
    /// <para>Filter for WPDTDocumentTypeRef Field</para>
    /// </summary>

    public const string WPDTDocumentTypeRef_Filter = "WPDTDocumentTypeRef_ID";


    public const string WPDTNotes = "WPDTNotes";

    /// <summary>
    /// <para>Filter for WPDTNotes Field</para>
    /// </summary>

    public const string WPDTNotes_Filter = "WPDTNotes";


    /// <summary>
    /// Reads "Caption" from the same document-level resources as WorkPlace2_2_Caption, so both
    /// return the same text for a given culture.
    /// </summary>
    public static string WP2_2DocTypes_Caption(CultureInfo Culture)
    {
      ResourceManager rm = Objects.FDWorkPlace.Resources.Document.ResourceManager;
      return rm.GetString("Caption", Culture);
    }

    /// <summary>
    /// <para>Default columns for View WP2_2DocTypes [FDWorkPlace].</para>
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
    {
      // The default view adds, after the system columns, the sequence sorted ascending, the
      // reference tagged with DocumentTypeName "OBJECTTYPE" (the type given to the field in
      // initRow), and the notes. All headers come from WP2_2DocTypes_DefView.
      IFDJournalParameterColumn column = null;

      List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

      var RM = Objects.FDWorkPlace.Resources.WP2_2DocTypes_DefView.ResourceManager;


      column = new FDJournalParameterColumn("WPDTSequence", RM.GetString("WPDTSequence", culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, false, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
      result.Add(column);

      column = new FDJournalParameterColumn(WPDTDocumentTypeRef, RM.GetString(WPDTDocumentTypeRef, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
      column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
      result.Add(column);

      column = new FDJournalParameterColumn("WPDTNotes", RM.GetString("WPDTNotes", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, false, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
      result.Add(column);

      return result;
    }
  }

}
