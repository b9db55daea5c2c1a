/*
 * Defines a typed row of the PRIVONEX document, made of twelve fields (sequence, name, note,
 * active flag, codes, Excel index, row type, JSON settings and preferred sizes) held in the base
 * row's field collection. Every constructor runs the same order: the before-construction hook, the
 * type and document names, initRow to build and register the fields, then the after-construction
 * hook. Typed properties read and write through the private field objects, and string setters trim
 * input to each field's MaxLength. loadFieldsBack re-points those private references at the
 * collection after the base class reloads it. Save, Summary and Copy wrap base behaviour with
 * template checks and the manual-code hooks at the end of the class.
 */
using System;
using System.Data;
using System.Data.Common;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
/// <summary>
/// Row type whose data lives in BELLERIA field objects registered by name, so the typed properties
/// and the base class's name-based access (FieldByName, fieldcollection) see the same values.
/// </summary>
public class LORRANIA_REPORT_TABLE_ROW:BELLERIA.BLL.Document.Row,BELLERIA.BLL.Document.IRow,BELLERIA.BLL.Document.IRowEvents
{
/// <summary>
/// Stays null unless initRow finds a document and the row is not a template; only then is it filled
/// from Document.GetRowTemplate.
/// </summary>
protected BELLERIA.BLL.Document.IRow rowtemplate;

    // Имена полей строки

    public const string  F_N_Sequence =  "Sequence";
    /// <summary>
    /// The F_N_ constants are the keys used both when initRow registers each field and when
    /// loadFieldsBack looks it up again, so a name changed in one place must match the other.
    /// </summary>
    public const string  F_N_Name =  "Name";
    public const string  F_N_Note =  "Note";
    public const string  F_N_IsActive =  "IsActive";
    public const string  F_N_DBCode =  "DBCode";
    public const string  F_N_ExcelIndex =  "ExcelIndex";
    public const string  F_N_RowType =  "RowType";
    public const string  F_N_ControlCode =  "ControlCode";
    public const string  F_N_ControlCodeLocal =  "ControlCodeLocal";
    public const string  F_N_JSystemSettings =  "JSystemSettings";
    public const string  F_N_PreferedWidths =  "PreferedWidths";
    public const string  F_N_PreferedHeights =  "PreferedHeights";
  /// <summary>
  /// FIELD_ accessors return the field object itself, giving access to IsEmpty, ViewValue and the
  /// other field members that the plain typed properties hide.
  /// </summary>
  public BELLERIA.BLL.Fields.FieldInt  FIELD_Sequence { get {return Sequence_;} }
  /// <summary>
  /// Each *_Summary property gives the field's ViewValue as text and falls back to an empty string
  /// when ViewValue is null, so Summary can join them without null checks.
  /// </summary>
  public string Sequence_Summary
  {
   get { return FIELD_Sequence.ViewValue==null ? String.Empty : FIELD_Sequence.ViewValue.ToString();}
   }
  /// <summary>
  /// Int properties pass values straight to the field with no range check.
  /// </summary>
  public int Sequence
	{
		get { return Sequence_.Value; }
		set { Sequence_.Value = value;}
	}
  public BELLERIA.BLL.Fields.FieldString  FIELD_Name { get {return Name_;} }
  public string Name_Summary
  {
   get { return FIELD_Name.ViewValue==null ? String.Empty : FIELD_Name.ViewValue.ToString();}
   }
  public string Name
	{
		get { return Name_.Value; }
		set 
		{
		 // Null or whitespace values are stored as given, with no truncation; other values over
		 // 2048 characters keep only the first 2048, matching Name_.MaxLength set in initRow.
		 if(string.IsNullOrWhiteSpace(value))
		  { Name_.Value = value;  }
		 else
		 {
		Name_.Value = value.Length>2048 ? value.Substring(0,2048) : value;
		 }
		}
	}
  public BELLERIA.BLL.Fields.FieldMemo  FIELD_Note{ get { return Note_; } }
  public string Note_Summary
  {
   get { return FIELD_Note.ViewValue==null ? String.Empty : FIELD_Note.ViewValue.ToString();}
   }
  public string Note
	{
      get { return Note_.Value; }
      set { Note_.Value = value; }
	}
  public BELLERIA.BLL.Fields.FieldEnum  FIELD_IsActive { get {return IsActive_;} }
  public string IsActive_Summary
  {
   get { return FIELD_IsActive.ViewValue==null ? String.Empty : FIELD_IsActive.ViewValue.ToString();}
   }
  /// <summary>
  /// Stored as an int in a FieldEnum and cast both ways; initRow seeds it with -1 and, unlike
  /// RowType, never reassigns it, so reads return (enumBoolean)(-1) until something sets the value.
  /// </summary>
  public enumBoolean IsActive
	{
		get { return (enumBoolean)IsActive_.Value; }
		set { IsActive_.Value = (int)value;}
	}
  public BELLERIA.BLL.Fields.FieldString  FIELD_DBCode { get {return DBCode_;} }
  public string DBCode_Summary
  {
   get { return FIELD_DBCode.ViewValue==null ? String.Empty : FIELD_DBCode.ViewValue.ToString();}
   }
  public string DBCode
	{
		get { return DBCode_.Value; }
		set 
		{
		 // Same rule as Name but with a 250-character limit, matching DBCode_.MaxLength; a
		 // 300-character code is stored as its first 250 characters.
		 if(string.IsNullOrWhiteSpace(value))
		  { DBCode_.Value = value;  }
		 else
		 {
		DBCode_.Value = value.Length>250 ? value.Substring(0,250) : value;
		 }
		}
	}
  public BELLERIA.BLL.Fields.FieldInt  FIELD_ExcelIndex { get {return ExcelIndex_;} }
  public string ExcelIndex_Summary
  {
   get { return FIELD_ExcelIndex.ViewValue==null ? String.Empty : FIELD_ExcelIndex.ViewValue.ToString();}
   }
  public int ExcelIndex
	{
		get { return ExcelIndex_.Value; }
		set { ExcelIndex_.Value = value;}
	}
  public BELLERIA.BLL.Fields.FieldEnum  FIELD_RowType { get {return RowType_;} }
  public string RowType_Summary
  {
   get { return FIELD_RowType.ViewValue==null ? String.Empty : FIELD_RowType.ViewValue.ToString();}
   }
  /// <summary>
  /// RowType is read back as a cast of the stored int, so 0 after construction becomes
  /// (enumIXRIFEN_ROWTYPE)0.
  /// </summary>
  public enumIXRIFEN_ROWTYPE RowType
	{
		get { return (enumIXRIFEN_ROWTYPE)RowType_.Value; }
		set { RowType_.Value = (int)value;}
	}
  public BELLERIA.BLL.Fields.FieldString  FIELD_ControlCode { get {return ControlCode_;} }
  public string ControlCode_Summary
  {
   get { return FIELD_ControlCode.ViewValue==null ? String.Empty : FIELD_ControlCode.ViewValue.ToString();}
   }
  public string ControlCode
	{
		get { return ControlCode_.Value; }
		set 
		{
		 // Truncates to 250 characters like DBCode; null or whitespace input is stored unchanged.
		 if(string.IsNullOrWhiteSpace(value))
		  { ControlCode_.Value = value;  }
		 else
		 {
		ControlCode_.Value = value.Length>250 ? value.Substring(0,250) : value;
		 }
		}
	}
  public BELLERIA.BLL.Fields.FieldString  FIELD_ControlCodeLocal { get {return ControlCodeLocal_;} }
  public string ControlCodeLocal_Summary
  {
   get { return FIELD_ControlCodeLocal.ViewValue==null ? String.Empty : FIELD_ControlCodeLocal.ViewValue.ToString();}
   }
  public string ControlCodeLocal
	{
		get { return ControlCodeLocal_.Value; }
		set 
		{
		 // Same 250-character rule as ControlCode, matching ControlCodeLocal_.MaxLength.
		 if(string.IsNullOrWhiteSpace(value))
		  { ControlCodeLocal_.Value = value;  }
		 else
		 {
		ControlCodeLocal_.Value = value.Length>250 ? value.Substring(0,250) : value;
		 }
		}
	}
  public BELLERIA.BLL.Fields.FieldMemo  FIELD_JSystemSettings{ get { return JSystemSettings_; } }
  public string JSystemSettings_Summary
  {
   get { return FIELD_JSystemSettings.ViewValue==null ? String.Empty : FIELD_JSystemSettings.ViewValue.ToString();}
   }
  /// <summary>
  /// The setter does not check the text; the JSON code name is only set on the field in initRow.
  /// </summary>
  public string JSystemSettings
	{
      get { return JSystemSettings_.Value; }
      set { JSystemSettings_.Value = value; }
	}
  public BELLERIA.BLL.Fields.FieldInt  FIELD_PreferedWidths { get {return PreferedWidths_;} }
  public string PreferedWidths_Summary
  {
   get { return FIELD_PreferedWidths.ViewValue==null ? String.Empty : FIELD_PreferedWidths.ViewValue.ToString();}
   }
  public int PreferedWidths
	{
		get { return PreferedWidths_.Value; }
		set { PreferedWidths_.Value = value;}
	}
  public BELLERIA.BLL.Fields.FieldInt  FIELD_PreferedHeights { get {return PreferedHeights_;} }
  public string PreferedHeights_Summary
  {
   get { return FIELD_PreferedHeights.ViewValue==null ? String.Empty : FIELD_PreferedHeights.ViewValue.ToString();}
   }
  public int PreferedHeights
	{
		get { return PreferedHeights_.Value; }
		set { PreferedHeights_.Value = value;}
	}
  #region Поля строки объекта

  /// <summary>
  /// Each reference is null until initRow creates the field, and loadFieldsBack points it again at
  /// whatever the field collection holds.
  /// </summary>
  private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
  private BELLERIA.BLL.Fields.FieldString Name_ = null;
  private BELLERIA.BLL.Fields.FieldMemo Note_ = null;
  private BELLERIA.BLL.Fields.FieldEnum IsActive_ = null;
  private BELLERIA.BLL.Fields.FieldString DBCode_ = null;
  private BELLERIA.BLL.Fields.FieldInt ExcelIndex_ = null;
  private BELLERIA.BLL.Fields.FieldEnum RowType_ = null;
  private BELLERIA.BLL.Fields.FieldString ControlCode_ = null;
  private BELLERIA.BLL.Fields.FieldString ControlCodeLocal_ = null;
  private BELLERIA.BLL.Fields.FieldMemo JSystemSettings_ = null;
  private BELLERIA.BLL.Fields.FieldInt PreferedWidths_ = null;
  private BELLERIA.BLL.Fields.FieldInt PreferedHeights_ = null;
  #endregion
  /// <summary>
  /// Marks the row as new and writes the supplied Guid into the base "ID" field after initRow, with
  /// onload raised around that write as initRow does around field setup.
  /// </summary>
  public LORRANIA_REPORT_TABLE_ROW(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew):base(parent,parentRow)
  {
    BeforeConstructor_ManualCode();
    typeName_ = "LORRANIA_REPORT_TABLE_ROW";
    documentTypeName_ = "PRIVONEX";
    isNew = true;
    initRow(parent, parentRow);
    onload = true;
    this.FieldByName("ID").FieldValue = IDnew;
    onload = false;
    AfterConstructor_ManualCode();
  }
  /// <summary>
  /// Builds an existing (not new) row; the ID is left to the base class.
  /// </summary>
  public LORRANIA_REPORT_TABLE_ROW(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow):base(parent,parentRow)
  {
    BeforeConstructor_ManualCode();
    typeName_ = "LORRANIA_REPORT_TABLE_ROW";
    documentTypeName_ = "PRIVONEX";
    initRow(parent, parentRow);
    AfterConstructor_ManualCode();
  }
  public LORRANIA_REPORT_TABLE_ROW(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow):base(parent,parentRow,parentTreeRow)
  {
    BeforeConstructor_ManualCode();
    typeName_ = "LORRANIA_REPORT_TABLE_ROW";
    documentTypeName_ = "PRIVONEX";
    initRow(parent, parentRow);
    AfterConstructor_ManualCode();
  }
  /// <summary>
  /// The template flag goes to the base; initRow then skips the row-template lookup, Save skips the
  /// base save, and Summary returns the type name.
  /// </summary>
  public LORRANIA_REPORT_TABLE_ROW(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template):base(document,parent,parentRow,parentTreeRow, template)
  {
    BeforeConstructor_ManualCode();
    typeName_ = "LORRANIA_REPORT_TABLE_ROW";
    documentTypeName_ = "PRIVONEX";
    initRow(parent, parentRow);
    AfterConstructor_ManualCode();
  }
  public LORRANIA_REPORT_TABLE_ROW(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template):base(document,parent,parentRow, template)
  {
    BeforeConstructor_ManualCode();
    typeName_ = "LORRANIA_REPORT_TABLE_ROW";
    documentTypeName_ = "PRIVONEX";
    initRow(parent, parentRow);
    AfterConstructor_ManualCode();
  }
  /// <summary>
  /// Full-argument constructor; Copy uses it, passing the source row's manager, document, parents
  /// and type name.
  /// </summary>
  public LORRANIA_REPORT_TABLE_ROW(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName):base(manager, document, parent, parentRow,parentTreeRow, template, typeName)
  {
    BeforeConstructor_ManualCode();
    typeName_ = "LORRANIA_REPORT_TABLE_ROW";
    documentTypeName_ = "PRIVONEX";
    initRow(parent, parentRow);
    AfterConstructor_ManualCode();
  }
  public LORRANIA_REPORT_TABLE_ROW(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName):base(manager, document, parent, parentRow, template, typeName)
  {
    BeforeConstructor_ManualCode();
    typeName_ = "LORRANIA_REPORT_TABLE_ROW";
    documentTypeName_ = "PRIVONEX";
    initRow(parent, parentRow);
    AfterConstructor_ManualCode();
  }
  /// <summary>
  /// Fields must be created and added here before any typed property is read, since the properties
  /// dereference the private references with no null check.
  /// </summary>
  private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
  {
    rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;
    current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINGC0LDQsdC70LjRhtGL");
    // Uses document_ and isTemplate_ as already set by the base constructor.
    if(document_!=null && !isTemplate_) rowtemplate = Document.GetRowTemplate("LORRANIA_REPORT_TABLE_ROW");
    // onload stays true through field creation, tree-row linking and subscription, and is cleared
    // at the end of this method.
    onload = true;
    // With an empty template, Summary always falls through to its field-based text.
    summary_template_ = @"";
    // Each field gets its initial value from a one-element object array, followed by code name,
    // nullability, caption and owner row, and is then registered under its F_N_ key.
    object[] F_Sequence_val = new object[]{((int)(0))};
    Sequence_ = new BELLERIA.BLL.Fields.FieldInt("Sequence", F_Sequence_val);
     Sequence_.CodeName = "Int";
     Sequence_.AllowDBNull = true;
     Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
     Sequence_.ParentRow = this;
    fieldAdd(F_N_Sequence, Sequence_);
    object[] F_Name_val = new object[]{((string)(string.Empty))};
    Name_ = new BELLERIA.BLL.Fields.FieldString("Name", F_Name_val);
     Name_.MaxLength = 2048;
     Name_.CodeName = "String";
     Name_.AllowDBNull = false;
     Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
     Name_.ParentRow = this;
    fieldAdd(F_N_Name, Name_);
    object[] F_Note_val = new object[]{((string)(string.Empty))};
    Note_ = new BELLERIA.BLL.Fields.FieldMemo("Note", F_Note_val);
     Note_.CodeName = "Memo";
     Note_.AllowDBNull = true;
     Note_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
     Note_.ParentRow = this;
    fieldAdd(F_N_Note, Note_);
    object[] F_IsActive_val = new object[]{((int)(-1))};
    IsActive_ = new BELLERIA.BLL.Fields.FieldEnum("IsActive", F_IsActive_val);
    // Enum lookup tables are attached only when a Manager exists; without one the enum fields have
    // no DataTable.
    if(Manager!=null) IsActive_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
     IsActive_.CodeName = "Boolean";
     IsActive_.AllowDBNull = false;
     IsActive_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
     IsActive_.ParentRow = this;
    fieldAdd(F_N_IsActive, IsActive_);
    object[] F_DBCode_val = new object[]{((string)(string.Empty))};
    DBCode_ = new BELLERIA.BLL.Fields.FieldString("DBCode", F_DBCode_val);
     DBCode_.MaxLength = 250;
     DBCode_.CodeName = "String";
     DBCode_.AllowDBNull = true;
     DBCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuCDQsiDQodCj0JHQlA==");
     DBCode_.ParentRow = this;
    fieldAdd(F_N_DBCode, DBCode_);
    object[] F_ExcelIndex_val = new object[]{((int)(0))};
    ExcelIndex_ = new BELLERIA.BLL.Fields.FieldInt("ExcelIndex", F_ExcelIndex_val);
     ExcelIndex_.CodeName = "Int";
     ExcelIndex_.AllowDBNull = true;
     ExcelIndex_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINCyIEV4Y2Vs");
     ExcelIndex_.ParentRow = this;
    fieldAdd(F_N_ExcelIndex, ExcelIndex_);
    object[] F_RowType_val = new object[]{((int)(-1))};
    RowType_ = new BELLERIA.BLL.Fields.FieldEnum("RowType", F_RowType_val);
    if(Manager!=null) RowType_.DataTable = this.Manager.EnumeratorToDataTable("IXRIFEN_ROWTYPE", true);
     RowType_.CodeName = "IXRIFEN_ROWTYPE";
     RowType_.AllowDBNull = true;
     RowType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0YLRgNC+0LrQuA==");
     RowType_.ParentRow = this;
    fieldAdd(F_N_RowType, RowType_);
    // RowType starts at -1 from its value array and is then set to 0 here, after it is registered.
    RowType_.AssignValue(((int)(0)));
    object[] F_ControlCode_val = new object[]{((string)(string.Empty))};
    ControlCode_ = new BELLERIA.BLL.Fields.FieldString("ControlCode", F_ControlCode_val);
     ControlCode_.MaxLength = 250;
     ControlCode_.CodeName = "String";
     ControlCode_.AllowDBNull = true;
     ControlCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
     ControlCode_.ParentRow = this;
    fieldAdd(F_N_ControlCode, ControlCode_);
    object[] F_ControlCodeLocal_val = new object[]{((string)(string.Empty))};
    ControlCodeLocal_ = new BELLERIA.BLL.Fields.FieldString("ControlCodeLocal", F_ControlCodeLocal_val);
     ControlCodeLocal_.MaxLength = 250;
     ControlCodeLocal_.CodeName = "String";
     ControlCodeLocal_.AllowDBNull = true;
     ControlCodeLocal_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuSDRgNC10LPQuNC+0L3QsNC70YzQvdGL0Lk=");
     ControlCodeLocal_.ParentRow = this;
    fieldAdd(F_N_ControlCodeLocal, ControlCodeLocal_);
    object[] F_JSystemSettings_val = new object[]{((string)(string.Empty))};
    JSystemSettings_ = new BELLERIA.BLL.Fields.FieldMemo("JSystemSettings", F_JSystemSettings_val);
     JSystemSettings_.CodeName = "JSON";
     JSystemSettings_.AllowDBNull = true;
     JSystemSettings_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC90LDRgdGC0YDQvtC50LrQuA==");
     JSystemSettings_.ParentRow = this;
    fieldAdd(F_N_JSystemSettings, JSystemSettings_);
    object[] F_PreferedWidths_val = new object[]{((int)(0))};
    PreferedWidths_ = new BELLERIA.BLL.Fields.FieldInt("PreferedWidths", F_PreferedWidths_val);
     PreferedWidths_.CodeName = "Int";
     PreferedWidths_.AllowDBNull = true;
     PreferedWidths_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KjQuNGA0LjQvdCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
     PreferedWidths_.ParentRow = this;
    fieldAdd(F_N_PreferedWidths, PreferedWidths_);
    object[] F_PreferedHeights_val = new object[]{((int)(0))};
    PreferedHeights_ = new BELLERIA.BLL.Fields.FieldInt("PreferedHeights", F_PreferedHeights_val);
     PreferedHeights_.CodeName = "Int";
     PreferedHeights_.AllowDBNull = true;
     PreferedHeights_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9GB0L7RgtCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
     PreferedHeights_.ParentRow = this;
    fieldAdd(F_N_PreferedHeights, PreferedHeights_);
   // Parent tree link is set only when the base row has a ParentTreeRowID field; with no tree
   // parent it gets Guid.Empty.
   if(parent != null && !isTemplate_)
   {
   }
    if(this.FieldByName("ParentTreeRowID")!=null)
    {
     this.FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow==null ? Guid.Empty : ParentTreeRow.ID;
    }
// Documents that implement IObjectSubscriber are told about each row as it is built.
if(Document is BELLERIA.BLL.Document.IObjectSubscriber) 
{
  ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
} 
  onload = false;
}


	/// <summary>
	/// Template rows are never saved through the base and report true; both hooks still run, and
	/// the recursive flag goes on to AfterSave_ManualCode.
	/// </summary>
	public override bool Save(bool recursive)
	{
	 bool r = true;
   BeforeSave_ManualCode();
	 if (!isTemplate_)
	 {
	  r = base.Save(recursive);
	 }
   AfterSave_ManualCode(recursive);
	 return r;
	}
	/// <summary>
	/// Same as Save(bool) but calls the non-recursive base save and passes false to the after-save
	/// hook.
	/// </summary>
	public override bool Save()
	{
	 bool r = true;
   BeforeSave_ManualCode();
	 if (!isTemplate_)
	 {
	  r = base.Save();
	 }
   AfterSave_ManualCode(false);
	 return r;
	}
  /// <summary>
  /// Every path returns null: templates, blank keys and, because the switch has only a default
  /// branch, any other key.
  /// </summary>
  public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
  {
		if (isTemplate_) return null;
    if (string.IsNullOrWhiteSpace(Key)) return null;
		switch (Key)
		{
		 default: return null;
		}
	}

	/// <summary>
	/// Explicit interface member that forwards to the public Summary override so both give the same
	/// text.
	/// </summary>
	string BELLERIA.BLL.Document.IRow.Summary
	{
get {return Summary;}
	}
/// <summary>
/// Builds display text in stages: type name for templates, then the summary template, then
/// non-empty fields, then a fallback, and finally the manual hook.
/// </summary>
public override string Summary
{
	get 
	{
		if (isTemplate_) return TypeName;
		else
		{
            string result = string.Empty;
			if (!string.IsNullOrWhiteSpace(summary_template_))
			{
				result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result))
				{
					return result;
				}
			}
    // Non-empty Sequence, Name and IsActive summaries are joined, each followed by a space; for
    // Sequence 3 and Name "Total" with IsActive empty this yields "3 Total " with the trailing
    // space kept.
    result = string.Empty
    + ( FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " " )
    + ( FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " " )
    + ( FIELD_IsActive.IsEmpty ? string.Empty : IsActive_Summary + " " )
     + string.Empty;
     		if (string.IsNullOrWhiteSpace(result))
		{

			// Fallback used only when the joined text is blank: the Name field's raw value if
			// present, otherwise the Sequence summary capped at 511 characters (a 600-character
			// summary keeps characters 0–510).
			if (FieldKeys.Count > 0)
			{
				var f = FieldByName(F_N_Name);
				if (f != null && f.FieldValue != null)
				{
					result = f.FieldValue.ToString();
				}
				else
				{
					if(Sequence_Summary!=null)
                        if (Sequence_Summary.Length < 512)
							result = Sequence_Summary;
						else result = Sequence_Summary.Substring(0, 511);
				}
			}
		}

		// Every non-template result passes through this hook, which currently returns it
		// unchanged.
		result = GetSummary_ManualCode(result);
		return result;
		}
	}
}
  /// <summary>
  /// New row shares the source's manager, document, collection and parents, is never a template,
  /// and has isCopy_ set before CopyTo fills its values.
  /// </summary>
  public override BELLERIA.BLL.Document.IRow Copy()
	{
	    BELLERIA.BLL.Document.IRow r = new BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW(manager_, document_, parent_, ParentRow, ParentTreeRow,false, TypeName);
		((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW)r).isCopy_ = true;
		this.CopyTo(r);
		return r;
	}
  /// <summary>
  /// Adds nothing to the base copy; row-specific copying would go here.
  /// </summary>
  public override void CopyTo(BELLERIA.BLL.Document.IRow row)
	{
		base.CopyTo(row);
	}
	/// <summary>
	/// Casts each collection entry back to its concrete field type before the base call; a field of
	/// another type stored under one of these names makes the cast throw InvalidCastException.
	/// </summary>
	protected override void loadFieldsBack()
	{
		Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
		Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
		Note_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_Note];
		IsActive_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsActive];
		DBCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_DBCode];
		ExcelIndex_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_ExcelIndex];
		RowType_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_RowType];
		ControlCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_ControlCode];
		ControlCodeLocal_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_ControlCodeLocal];
		JSystemSettings_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_JSystemSettings];
		PreferedWidths_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_PreferedWidths];
		PreferedHeights_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_PreferedHeights];
		base.loadFieldsBack();
	}
	protected override void loadCollectionBack()
	{
		base.loadCollectionBack();
	}
	/// <summary>
	/// Both flags are fixed at false for this row type.
	/// </summary>
	public override bool IsHaveMultilanguageData
	{
		get { return false; }
	}
	public override bool IsLoggable
	{
		get { return false; }
	}
	/// <summary>
	/// Only delegates to the base implementation.
	/// </summary>
	protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
	{
		base.setCollectionInCopy(row_in);
	}
	//  ----  Manual code

	protected void BeforeConstructor_ManualCode()
	{
	  //::codeblock(BeforeConstructor_ManualCode)::4rRQBMDiab74FK3h6CWtCQ==

        //::codeblockend(BeforeConstructor_ManualCode)::
	}

    /// <summary>
    /// Runs as the last step of every constructor, after initRow, so fields exist when it runs; the
    /// BeforeConstructor hook runs before typeName_ and the fields are set.
    /// </summary>
    protected void AfterConstructor_ManualCode()
	{
	  //::codeblock(AfterConstructor_ManualCode)::cuZ9EK4ybGnuq0ohmFTxYQ==

	  //::codeblockend(AfterConstructor_ManualCode)::
	}

	/// <summary>
	/// Receives the summary already built by Summary and must return the text to show; as written
	/// it passes it through.
	/// </summary>
	protected string GetSummary_ManualCode(string result)
	{
	  //::codeblock(GetSummary_ManualCode)::i+UAbvdJNLfspuGLBNqKvA==

        return result;
        //::codeblockend(GetSummary_ManualCode)::
	}

	/// <summary>
	/// Runs before the template check in both Save overloads, so it is called for template rows
	/// too.
	/// </summary>
	protected void BeforeSave_ManualCode()
	{
	  //::codeblock(BeforeSave_ManualCode)::hgcETOaFCEDCSUTdRcxnsA==

        //::codeblockend(BeforeSave_ManualCode)::
	}

	/// <summary>
	/// The parameter receives the recursive flag from Save, not the save result.
	/// </summary>
	protected void AfterSave_ManualCode(bool result)
	{
	  //::codeblock(AfterSave_ManualCode)::R+JGoiF0R7h0CmzyeIdAyw==

        //::codeblockend(AfterSave_ManualCode)::
	}
}
	}
