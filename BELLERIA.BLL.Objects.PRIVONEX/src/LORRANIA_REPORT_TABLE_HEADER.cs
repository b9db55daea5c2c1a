/*
 * Defines a document row describing one report table column, holding fifteen typed field objects
 * for order, name, notes, active flag, database and Excel settings, data and header kinds, control
 * codes, JSON settings and preferred sizes. Every constructor calls a base constructor, stamps the
 * fixed type and document names, and then runs initRow. initRow builds each field, gives it its
 * default, links it back to this row and registers it by name with fieldAdd, all while onload is
 * true. The typed properties read and write through those field objects, and loadFieldsBack
 * re-binds the private references to whatever the field collection holds. Save, Summary and Copy
 * wrap the base behaviour with empty manual-code hooks, and template rows skip the base save.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;

using BELLERIA.BLL.Objects.PRIVONEX;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
  /// <summary>
  /// Each field is exposed three ways: the FIELD_ accessor returns the field object, the _Summary
  /// property returns its display text, and the plain property returns its typed value.
  /// </summary>
  public class LORRANIA_REPORT_TABLE_HEADER : Row                                            , IRow, IRowEvents
  {
    /// <summary>
    /// Template row fetched from the document in initRow; it stays null for template rows and for
    /// rows built without a document.
    /// </summary>
    protected IRow rowtemplate;
  //----------------------------------------------------------------------------------
    public const string F_N_Sequence = "Sequence";
    public const string F_N_Name = "Name";
    public const string F_N_Note = "Note";
    public const string F_N_IsActive = "IsActive";
    public const string F_N_DBCode = "DBCode";
    public const string F_N_ExcelIndex = "ExcelIndex";
    public const string F_N_DataType = "DataType";
    public const string F_N_ExcelMask = "ExcelMask";
    public const string F_N_HeaderType = "HeaderType";
    public const string F_N_THData = "THData";
    public const string F_N_ControlCode = "ControlCode";
    public const string F_N_ControlCodeLocal = "ControlCodeLocal";
    public const string F_N_JSystemSettings = "JSystemSettings";
    public const string F_N_PreferedWidths = "PreferedWidths";
    public const string F_N_PreferedHeights = "PreferedHeights";
    
  //----------------------------------------------------------------------------------
    public FieldInt FIELD_Sequence
    {
      get { return Sequence_; }
    }
  //----------------------------------------------------------------------------------
    public string Sequence_Summary
    {
      // Returns the field's display value as text, or an empty string when ViewValue is null, so
      // callers such as Summary can concatenate it without their own null check.
      get { return FIELD_Sequence.ViewValue == null ? String.Empty : FIELD_Sequence.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public int Sequence
    {
      // Sequence_ is only non-null once initRow has run, so code placed in
      // BeforeConstructor_ManualCode must not touch this or any other typed property.
      get { return Sequence_.Value; }
      set { Sequence_.Value = value; }
    }
    public FieldString FIELD_Name
    {
      get { return Name_; }
    }
  //----------------------------------------------------------------------------------
    public string Name_Summary
    {
      get { return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public string Name
    {
      get { return Name_.Value; }
      set
		  {
        // Null, empty or whitespace-only values are stored unchanged; any other value is cut to
        // the 2048-character MaxLength set in initRow, so a 3000-character name keeps only its
        // first 2048 characters.
        if(String.IsNullOrWhiteSpace(value))
        {
          Name_.Value = value;
        }
        else
        {
          Name_.Value = value.Length > 2048 ? value.Substring(0, 2048) : value;
        }
      }
    }
    public FieldMemo FIELD_Note
    {
      get { return Note_; }
    }
  //----------------------------------------------------------------------------------
    public string Note_Summary
    {
      get { return FIELD_Note.ViewValue == null ? String.Empty : FIELD_Note.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public string Note
    {
      get { return Note_.Value; }
      set { Note_.Value = value; }
    }
    public FieldEnum FIELD_IsActive
    {
      get { return IsActive_; }
    }
  //----------------------------------------------------------------------------------
    public string IsActive_Summary
    {
      get { return FIELD_IsActive.ViewValue == null ? String.Empty : FIELD_IsActive.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public enumBoolean IsActive
    {
      // The stored int is cast to enumBoolean; the field is constructed with -1, and casting an
      // int with no matching member yields an unnamed enum value rather than throwing.
      get { return (enumBoolean)IsActive_.Value; }
      set { IsActive_.Value = (int)value; }
    }
    public FieldString FIELD_DBCode
    {
      get { return DBCode_; }
    }
  //----------------------------------------------------------------------------------
    public string DBCode_Summary
    {
      get { return FIELD_DBCode.ViewValue == null ? String.Empty : FIELD_DBCode.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public string DBCode
    {
      get { return DBCode_.Value; }
      set
		  {
        // Same rule as Name but capped at 250 characters, matching DBCode_.MaxLength; a
        // 251-character code loses its last character, while a whitespace-only code is kept as
        // given.
        if(String.IsNullOrWhiteSpace(value))
        {
          DBCode_.Value = value;
        }
        else
        {
          DBCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
        }
      }
    }
    public FieldInt FIELD_ExcelIndex
    {
      get { return ExcelIndex_; }
    }
  //----------------------------------------------------------------------------------
    public string ExcelIndex_Summary
    {
      get { return FIELD_ExcelIndex.ViewValue == null ? String.Empty : FIELD_ExcelIndex.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public int ExcelIndex
    {
      get { return ExcelIndex_.Value; }
      set { ExcelIndex_.Value = value; }
    }
    public FieldEnum FIELD_DataType
    {
      get { return DataType_; }
    }
  //----------------------------------------------------------------------------------
    public string DataType_Summary
    {
      get { return FIELD_DataType.ViewValue == null ? String.Empty : FIELD_DataType.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public enumIXRIFEN_RDATATYPE DataType
    {
      // initRow assigns 0 to this field after registering it, so a freshly built row reads
      // DataType as the member whose value is 0 rather than as -1.
      get { return (enumIXRIFEN_RDATATYPE)DataType_.Value; }
      set { DataType_.Value = (int)value; }
    }
    public FieldString FIELD_ExcelMask
    {
      get { return ExcelMask_; }
    }
  //----------------------------------------------------------------------------------
    public string ExcelMask_Summary
    {
      get { return FIELD_ExcelMask.ViewValue == null ? String.Empty : FIELD_ExcelMask.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public string ExcelMask
    {
      get { return ExcelMask_.Value; }
      set
		  {
        // Capped at 250 characters like DBCode, matching ExcelMask_.MaxLength; blank input
        // bypasses the cut and is stored as given.
        if(String.IsNullOrWhiteSpace(value))
        {
          ExcelMask_.Value = value;
        }
        else
        {
          ExcelMask_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
        }
      }
    }
    public FieldEnum FIELD_HeaderType
    {
      get { return HeaderType_; }
    }
  //----------------------------------------------------------------------------------
    public string HeaderType_Summary
    {
      get { return FIELD_HeaderType.ViewValue == null ? String.Empty : FIELD_HeaderType.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public enumIXRIFEN_COLUMN_TYPE HeaderType
    {
      // Like DataType, initRow moves this field from its constructed -1 to 0, so new rows start
      // with the member whose value is 0.
      get { return (enumIXRIFEN_COLUMN_TYPE)HeaderType_.Value; }
      set { HeaderType_.Value = (int)value; }
    }
    public FieldEnum FIELD_THData
    {
      get { return THData_; }
    }
  //----------------------------------------------------------------------------------
    public string THData_Summary
    {
      get { return FIELD_THData.ViewValue == null ? String.Empty : FIELD_THData.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public enumIXRIFEN_THDATA_TYPE THData
    {
      // Unlike DataType and HeaderType, THData_ gets no AssignValue in initRow, so a new row keeps
      // the -1 it was constructed with and this cast yields that value.
      get { return (enumIXRIFEN_THDATA_TYPE)THData_.Value; }
      set { THData_.Value = (int)value; }
    }
    public FieldString FIELD_ControlCode
    {
      get { return ControlCode_; }
    }
  //----------------------------------------------------------------------------------
    public string ControlCode_Summary
    {
      get { return FIELD_ControlCode.ViewValue == null ? String.Empty : FIELD_ControlCode.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public string ControlCode
    {
      get { return ControlCode_.Value; }
      set
		  {
        // Capped at 250 characters to match ControlCode_.MaxLength; null or blank values skip the
        // length check.
        if(String.IsNullOrWhiteSpace(value))
        {
          ControlCode_.Value = value;
        }
        else
        {
          ControlCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
        }
      }
    }
    public FieldString FIELD_ControlCodeLocal
    {
      get { return ControlCodeLocal_; }
    }
  //----------------------------------------------------------------------------------
    public string ControlCodeLocal_Summary
    {
      get { return FIELD_ControlCodeLocal.ViewValue == null ? String.Empty : FIELD_ControlCodeLocal.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public string ControlCodeLocal
    {
      get { return ControlCodeLocal_.Value; }
      set
		  {
        // Same 250-character cap as ControlCode, matching ControlCodeLocal_.MaxLength.
        if(String.IsNullOrWhiteSpace(value))
        {
          ControlCodeLocal_.Value = value;
        }
        else
        {
          ControlCodeLocal_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
        }
      }
    }
    public FieldMemo FIELD_JSystemSettings
    {
      get { return JSystemSettings_; }
    }
  //----------------------------------------------------------------------------------
    public string JSystemSettings_Summary
    {
      get { return FIELD_JSystemSettings.ViewValue == null ? String.Empty : FIELD_JSystemSettings.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public string JSystemSettings
    {
      get { return JSystemSettings_.Value; }
      set { JSystemSettings_.Value = value; }
    }
    public FieldInt FIELD_PreferedWidths
    {
      get { return PreferedWidths_; }
    }
  //----------------------------------------------------------------------------------
    public string PreferedWidths_Summary
    {
      get { return FIELD_PreferedWidths.ViewValue == null ? String.Empty : FIELD_PreferedWidths.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public int PreferedWidths
    {
      get { return PreferedWidths_.Value; }
      set { PreferedWidths_.Value = value; }
    }
    public FieldInt FIELD_PreferedHeights
    {
      get { return PreferedHeights_; }
    }
  //----------------------------------------------------------------------------------
    public string PreferedHeights_Summary
    {
      get { return FIELD_PreferedHeights.ViewValue == null ? String.Empty : FIELD_PreferedHeights.ViewValue.ToString(); }
    }
  //----------------------------------------------------------------------------------
    public int PreferedHeights
    {
      get { return PreferedHeights_.Value; }
      set { PreferedHeights_.Value = value; }
    }
    /// <summary>
    /// Backing field objects; every one is null until initRow creates it and may later be replaced
    /// by loadFieldsBack from the field collection.
    /// </summary>
    private FieldInt Sequence_ = null;
    private FieldString Name_ = null;
    private FieldMemo Note_ = null;
    private FieldEnum IsActive_ = null;
    private FieldString DBCode_ = null;
    private FieldInt ExcelIndex_ = null;
    private FieldEnum DataType_ = null;
    private FieldString ExcelMask_ = null;
    private FieldEnum HeaderType_ = null;
    private FieldEnum THData_ = null;
    private FieldString ControlCode_ = null;
    private FieldString ControlCodeLocal_ = null;
    private FieldMemo JSystemSettings_ = null;
    private FieldInt PreferedWidths_ = null;
    private FieldInt PreferedHeights_ = null;
    /// <summary>
    /// Builds a new row with a caller-chosen ID: isNew is set before initRow, and the ID is written
    /// only after the fields exist, between onload = true and onload = false, the same loading
    /// state initRow uses for its defaults.
    /// </summary>
    public LORRANIA_REPORT_TABLE_HEADER (IRowCollection parent, IRow    parentRow, Guid IDnew) : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "LORRANIA_REPORT_TABLE_HEADER";
      documentTypeName_ = "PRIVONEX";
      isNew = true;
      initRow(parent, parentRow);
      onload = true;
      // Requires the row to already have a field named ID; if FieldByName returned null here the
      // assignment would throw NullReferenceException.
      FieldByName("ID").FieldValue = IDnew;
      onload = false;
      AfterConstructor_ManualCode();
    }
    /// <summary>
    /// Plain constructor: unlike the IDnew overload it sets neither isNew nor the ID itself.
    /// </summary>
    public LORRANIA_REPORT_TABLE_HEADER (IRowCollection parent, IRow    parentRow) : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "LORRANIA_REPORT_TABLE_HEADER";
      documentTypeName_ = "PRIVONEX";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    /// <summary>
    /// Passes the tree parent to the base; initRow later copies ParentTreeRow's ID into
    /// ParentTreeRowID when that field exists.
    /// </summary>
    public LORRANIA_REPORT_TABLE_HEADER (IRowCollection parent, IRow    parentRow, IRow parentTreeRow) 
      : base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "LORRANIA_REPORT_TABLE_HEADER";
      documentTypeName_ = "PRIVONEX";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    /// <summary>
    /// Passes the template flag to the base; when isTemplate_ is true, initRow skips fetching
    /// rowtemplate, Save skips base.Save and Summary returns the type name.
    /// </summary>
    public LORRANIA_REPORT_TABLE_HEADER (IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) 
      : base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "LORRANIA_REPORT_TABLE_HEADER";
      documentTypeName_ = "PRIVONEX";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    public LORRANIA_REPORT_TABLE_HEADER (IDocument document, IRowCollection parent, IRow parentRow, bool template)
      : base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "LORRANIA_REPORT_TABLE_HEADER";
      documentTypeName_ = "PRIVONEX";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    /// <summary>
    /// Overload used by Copy; typeName goes to the base, but typeName_ is then overwritten here
    /// with the fixed name, so the argument does not change this row's own typeName_.
    /// </summary>
    public LORRANIA_REPORT_TABLE_HEADER (IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, 
                     IRow parentTreeRow, bool template, string typeName)
      : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "LORRANIA_REPORT_TABLE_HEADER";
      documentTypeName_ = "PRIVONEX";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    public LORRANIA_REPORT_TABLE_HEADER (IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, 
                     bool template, string typeName)
      : base(manager, document, parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "LORRANIA_REPORT_TABLE_HEADER";
      documentTypeName_ = "PRIVONEX";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
  //----------------------------------------------------------------------------------
    private void initRow(IRowCollection parent, IRow parentRow)
    {
      rowDataType_ = RowDataType.Collection;
      // The caption is kept Base64-encoded and decoded at run time by SystemUtils, as is every
      // field caption below.
      current_caption_ = SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDRgtCw0LHQu9C40YbRiw==");
      // Fetches the shared template for this type only for real rows bound to a document; template
      // rows and rows without a document leave rowtemplate null.
      if(document_!=null && !isTemplate_) rowtemplate = Document.GetRowTemplate("LORRANIA_REPORT_TABLE_HEADER");
      // onload stays true while the fields are built and given defaults, and initRow resets it to
      // false as its last step.
      onload = true;
      // With an empty template, Summary skips CalculatedSummary and builds its text from Sequence,
      // Name and IsActive instead.
      summary_template_ = "";
      // Every field follows the same steps: construct with its name and default, set CodeName,
      // nullability and caption, point ParentRow at this row, then register it under its name
      // constant with fieldAdd.
      Sequence_ = new FieldInt(F_N_Sequence, ((int)0));
      Sequence_.CodeName = "Int";
      Sequence_.AllowDBNull = true;
      Sequence_.Caption = SystemUtils.StringFromBase64String("4oSWINC/L9C/");
      Sequence_.ParentRow = this;
      fieldAdd(F_N_Sequence, Sequence_);
      Name_ = new FieldString(F_N_Name, ((string)string.Empty));
      Name_.MaxLength = 2048;
      Name_.CodeName = "String";
      // Name and IsActive are the two fields with AllowDBNull set to false; all other fields allow
      // database nulls.
      Name_.AllowDBNull = false;
      Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
      Name_.ParentRow = this;
      fieldAdd(F_N_Name, Name_);
      Note_ = new FieldMemo(F_N_Note, ((string)string.Empty));
      Note_.CodeName = "Memo";
      Note_.AllowDBNull = true;
      Note_.Caption = SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
      Note_.ParentRow = this;
      fieldAdd(F_N_Note, Note_);
      IsActive_ = new FieldEnum(F_N_IsActive, ((int)-1));
      // The lookup table of enum values is attached only when a Manager is available; without one
      // the field keeps no DataTable.
      if(Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
      IsActive_.CodeName = "Boolean";
      IsActive_.AllowDBNull = false;
      IsActive_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
      IsActive_.ParentRow = this;
      fieldAdd(F_N_IsActive, IsActive_);
      DBCode_ = new FieldString(F_N_DBCode, ((string)string.Empty));
      DBCode_.MaxLength = 250;
      DBCode_.CodeName = "String";
      DBCode_.AllowDBNull = true;
      DBCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuCDQsiDQodCj0JHQlA==");
      DBCode_.ParentRow = this;
      fieldAdd(F_N_DBCode, DBCode_);
      ExcelIndex_ = new FieldInt(F_N_ExcelIndex, ((int)0));
      ExcelIndex_.CodeName = "Int";
      ExcelIndex_.AllowDBNull = true;
      ExcelIndex_.Caption = SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LAg0LIgRXhjZWw=");
      ExcelIndex_.ParentRow = this;
      fieldAdd(F_N_ExcelIndex, ExcelIndex_);
      DataType_ = new FieldEnum(F_N_DataType, ((int)-1));
      if(Manager != null) DataType_.DataTable = Manager.EnumeratorToDataTable("IXRIFEN_RDATATYPE", true);
      DataType_.CodeName = "IXRIFEN_RDATATYPE";
      DataType_.AllowDBNull = true;
      DataType_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");
      DataType_.ParentRow = this;
      fieldAdd(F_N_DataType, DataType_);
      // The default is applied with AssignValue after fieldAdd, moving DataType from the
      // constructor's -1 to 0 while onload is still true.
      DataType_.AssignValue(((int)0));
      ExcelMask_ = new FieldString(F_N_ExcelMask, ((string)string.Empty));
      ExcelMask_.MaxLength = 250;
      ExcelMask_.CodeName = "String";
      ExcelMask_.AllowDBNull = true;
      ExcelMask_.Caption = SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw");
      ExcelMask_.ParentRow = this;
      fieldAdd(F_N_ExcelMask, ExcelMask_);
      HeaderType_ = new FieldEnum(F_N_HeaderType, ((int)-1));
      if(Manager != null) HeaderType_.DataTable = Manager.EnumeratorToDataTable("IXRIFEN_COLUMN_TYPE", true);
      HeaderType_.CodeName = "IXRIFEN_COLUMN_TYPE";
      HeaderType_.AllowDBNull = true;
      HeaderType_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INC60L7Qu9C+0L3QutC4");
      HeaderType_.ParentRow = this;
      fieldAdd(F_N_HeaderType, HeaderType_);
      // Same pattern as DataType: HeaderType is registered first and then assigned 0.
      HeaderType_.AssignValue(((int)0));
      THData_ = new FieldEnum(F_N_THData, ((int)-1));
      if(Manager != null) THData_.DataTable = Manager.EnumeratorToDataTable("IXRIFEN_THDATA_TYPE", true);
      THData_.CodeName = "IXRIFEN_THDATA_TYPE";
      THData_.AllowDBNull = true;
      THData_.Caption = SystemUtils.StringFromBase64String("0JTQsNC90L3Ri9C1INGC0LXRgNCw0L/QtdCy0YLQuNGH0LXRgdC60LjRhSDRg9GH0LDRgdGC0LrQvtCy");
      THData_.ParentRow = this;
      fieldAdd(F_N_THData, THData_);
      ControlCode_ = new FieldString(F_N_ControlCode, ((string)string.Empty));
      ControlCode_.MaxLength = 250;
      ControlCode_.CodeName = "String";
      ControlCode_.AllowDBNull = true;
      ControlCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
      ControlCode_.ParentRow = this;
      fieldAdd(F_N_ControlCode, ControlCode_);
      ControlCodeLocal_ = new FieldString(F_N_ControlCodeLocal, ((string)string.Empty));
      ControlCodeLocal_.MaxLength = 250;
      ControlCodeLocal_.CodeName = "String";
      ControlCodeLocal_.AllowDBNull = true;
      ControlCodeLocal_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuSDRgNC10LPQuNC+0L3QsNC70YzQvdGL0Lk=");
      ControlCodeLocal_.ParentRow = this;
      fieldAdd(F_N_ControlCodeLocal, ControlCodeLocal_);
      JSystemSettings_ = new FieldMemo(F_N_JSystemSettings, ((string)string.Empty));
      // CodeName is set to JSON while the field itself stays a FieldMemo with an empty-string
      // default, so JSystemSettings reads and writes plain text.
      JSystemSettings_.CodeName = "JSON";
      JSystemSettings_.AllowDBNull = true;
      JSystemSettings_.Caption = SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC90LDRgdGC0YDQvtC50LrQuA==");
      JSystemSettings_.ParentRow = this;
      fieldAdd(F_N_JSystemSettings, JSystemSettings_);
      PreferedWidths_ = new FieldInt(F_N_PreferedWidths, ((int)0));
      PreferedWidths_.CodeName = "Int";
      PreferedWidths_.AllowDBNull = true;
      PreferedWidths_.Caption = SystemUtils.StringFromBase64String("0KjQuNGA0LjQvdCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
      PreferedWidths_.ParentRow = this;
      fieldAdd(F_N_PreferedWidths, PreferedWidths_);
      PreferedHeights_ = new FieldInt(F_N_PreferedHeights, ((int)0));
      PreferedHeights_.CodeName = "Int";
      PreferedHeights_.AllowDBNull = true;
      PreferedHeights_.Caption = SystemUtils.StringFromBase64String("0JLRi9GB0L7RgtCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
      PreferedHeights_.ParentRow = this;
      fieldAdd(F_N_PreferedHeights, PreferedHeights_);
      // ParentTreeRowID is filled only when the row has such a field; a row with no tree parent
      // stores Guid.Empty.
      if(FieldByName("ParentTreeRowID") != null)
      {
        FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
      }
      // A document implementing IObjectSubscriber is told about the row once all its fields exist
      // but before onload is cleared.
      if(Document is IObjectSubscriber)
      {
        ((IObjectSubscriber)Document).SubScribe_Row(this);
      }
      onload = false;
    }

    /// <summary>
    /// Template rows skip base.Save and report true; both manual hooks still run in either case,
    /// and AfterSave_ManualCode receives the recursive flag rather than the save result.
    /// </summary>
    public override bool Save(bool recursive)
    {
      bool result = true;
      BeforeSave_ManualCode();
      if(!isTemplate_)
      {
        result = base.Save(recursive);
      }
      AfterSave_ManualCode(recursive);
      return result;
    }


    /// <summary>
    /// Same flow as Save(bool), but always passes false to AfterSave_ManualCode.
    /// </summary>
    public override bool Save()
    {
      bool result = true;
      BeforeSave_ManualCode();
      if(!isTemplate_)
      {
        result = base.Save();
      }
      AfterSave_ManualCode(false);
      return result;
    }


    /// <summary>
    /// Returns null for any key: for template rows, for blank keys and for every other key alike.
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
    {
      if(isTemplate_) return null;
      if(String.IsNullOrWhiteSpace(Key)) return null;
      return null;
    }
    
    /// <summary>
    /// The explicit IRow implementation forwards to the overridable Summary, so callers going
    /// through the interface get the same text.
    /// </summary>
    string IRow.Summary
    {
      get { return Summary; }
    }
    
    /// <summary>
    /// Order of choice: the type name for templates, then a non-blank result of the summary
    /// template, then the built text, then the fallbacks, and finally the manual hook.
    /// </summary>
    public override string Summary
    {
      get{
          if(isTemplate_) return TypeName;
          String sSumResult = string.Empty;
          if(!string.IsNullOrWhiteSpace(summary_template_))
          {
            sSumResult = CalculatedSummary(summary_template_);
            if(!string.IsNullOrWhiteSpace(sSumResult))
            {
              return sSumResult;
            }
          }
          // Joins the display text of Sequence, Name and IsActive, each followed by one space and
          // left out when its field is empty; with Sequence 3, Name Total and IsActive empty the
          // result is "3 Total " including the trailing space.
          sSumResult = String.Empty +
            (FIELD_Sequence.IsEmpty ? String.Empty : Sequence_Summary + " ") +
            (FIELD_Name.IsEmpty ? String.Empty : Name_Summary + " ") +
            (FIELD_IsActive.IsEmpty ? String.Empty : IsActive_Summary + " ") +
            String.Empty;
          // Only when all three parts were empty: use Name's raw FieldValue if it is set,
          // otherwise Sequence_Summary, cut to its first 511 characters when it is 512 characters
          // or longer.
          if(String.IsNullOrWhiteSpace(sSumResult))
          {
            if(FieldKeys.Count > 0)
            {
              IField fSumValue = FieldByName(F_N_Name);
              if(fSumValue != null && fSumValue.FieldValue != null)
              {
                sSumResult = fSumValue.FieldValue.ToString();
              }
              else
              {
                if(Sequence_Summary != null) if(Sequence_Summary.Length < 512) sSumResult = Sequence_Summary; else sSumResult = Sequence_Summary.Substring(0, 511);
              }
            }
          }
          // The hook receives the chosen text and returns it unchanged, so its result is what
          // callers see.
          sSumResult = GetSummary_ManualCode(sSumResult);
          return sSumResult;
      }
    }

    /// <summary>
    /// Builds a non-template row with the same manager, document, parent collection, parent row,
    /// tree parent and type name, marks it isCopy_ and only then lets CopyTo fill it.
    /// </summary>
    public override IRow Copy()
    {
      IRow newRow = new LORRANIA_REPORT_TABLE_HEADER(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
      ((LORRANIA_REPORT_TABLE_HEADER)newRow).isCopy_ = true;
      CopyTo(newRow);
      return newRow;
    }
    public override void CopyTo(IRow row)
    {
      base.CopyTo(row);
    }

    /// <summary>
    /// Re-points every private field reference at the object stored in fieldcollection under its
    /// name before the base continues; a stored field of a different type under one of these names
    /// makes its cast throw InvalidCastException.
    /// </summary>
    protected override void loadFieldsBack()
    {
      Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
      Name_ = (FieldString)fieldcollection[F_N_Name];
      Note_ = (FieldMemo)fieldcollection[F_N_Note];
      IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
      DBCode_ = (FieldString)fieldcollection[F_N_DBCode];
      ExcelIndex_ = (FieldInt)fieldcollection[F_N_ExcelIndex];
      DataType_ = (FieldEnum)fieldcollection[F_N_DataType];
      ExcelMask_ = (FieldString)fieldcollection[F_N_ExcelMask];
      HeaderType_ = (FieldEnum)fieldcollection[F_N_HeaderType];
      THData_ = (FieldEnum)fieldcollection[F_N_THData];
      ControlCode_ = (FieldString)fieldcollection[F_N_ControlCode];
      ControlCodeLocal_ = (FieldString)fieldcollection[F_N_ControlCodeLocal];
      JSystemSettings_ = (FieldMemo)fieldcollection[F_N_JSystemSettings];
      PreferedWidths_ = (FieldInt)fieldcollection[F_N_PreferedWidths];
      PreferedHeights_ = (FieldInt)fieldcollection[F_N_PreferedHeights];
      base.loadFieldsBack();
    }
    protected override void loadCollectionBack()
    {
      base.loadCollectionBack();
    }


    /// <summary>
    /// Both flags are fixed to false for this row type, whatever the field values.
    /// </summary>
    public override bool IsHaveMultilanguageData
    {
      get { return false; }
    }

    public override bool IsLoggable
    {
      get { return false; }
    }

    protected override void setCollectionInCopy(BLL.Document.Row row_in)
    {
      base.setCollectionInCopy(row_in);
    }
    /// <summary>
    /// Runs before initRow, so every backing field and typed property is still null at this point.
    /// </summary>
    protected void BeforeConstructor_ManualCode()
    {
      
    }
    /// <summary>
    /// Runs after initRow, when all fields exist and onload has been reset to false.
    /// </summary>
    protected void AfterConstructor_ManualCode()
    {
    
    }

    /// <summary>
    /// Receives the summary chosen by Summary and returns it unchanged; any change made here
    /// reaches every caller of Summary.
    /// </summary>
    protected string GetSummary_ManualCode(string result)
    {
      
      return result;
    }
    
    /// <summary>
    /// Called at the start of both Save overloads, before the template check, so it also runs for
    /// template rows.
    /// </summary>
    protected void BeforeSave_ManualCode()
    {
    
    }
    
    /// <summary>
    /// The parameter receives the recursive flag from Save(bool) and false from Save(), not the
    /// save result.
    /// </summary>
    protected void AfterSave_ManualCode(bool result)
    {
          
    }
  }
}
