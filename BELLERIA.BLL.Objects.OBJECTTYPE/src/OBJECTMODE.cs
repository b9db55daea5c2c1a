/*
 * A typed row in a document's row collection. It holds nine fields (an integer order, a code name,
 * a localized caption, a localized memo and five Boolean-coded enum flags) and three child row
 * collections keyed by string. Every constructor sets the type names and then calls initRow, which
 * creates the fields in a fixed order with their defaults and registers them with the base Row.
 * For rows that have a parent and are not templates, initRow also builds the child collections.
 * The typed properties read and write through private field references, which loadFieldsBack and
 * loadCollectionBack re-bind from the base class dictionaries by the same name constants. Save,
 * Summary and PieceByKey treat template rows specially.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Constants;
using BELLERIA.Common;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
  /// Способ отображения.
  public class OBJECTMODE : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
  {
    /// <summary>
    /// Assigned in initRow only when the row has a document and is not a template; otherwise it
    /// stays null.
    /// </summary>
    protected IRow rowtemplate;

    /// Идентификатор: "Sequence".
    public const string F_N_Sequence = "Sequence";
    /// Поле: Sequence.
    public FieldInt FIELD_Sequence
    {
       get { return Sequence_; }
    }
    /// Поле: Value as string.
    public string Sequence_Summary { 
      // Reads ViewValue rather than Value, so the text is the displayed form; a null ViewValue
      // gives an empty string instead of throwing.
      get { return (FIELD_Sequence.ViewValue == null) ? String.Empty : FIELD_Sequence.ViewValue.ToString(); }
    }
    /// Поле: Value.
    public Int32 Sequence
    {
      // Passes straight through to the FieldInt, so Sequence_ must already be built by initRow or
      // rebound by loadFieldsBack before use.
      get { return Sequence_.Value; }
      set { Sequence_.Value = value; }
    }

    /// Идентификатор: "Name".
    public const string F_N_Name = "Name";
    /// Поле: Name.
    public FieldString FIELD_Name
    {
       get { return Name_; }
    }
    /// Поле: Value as string.
    public string Name_Summary { 
      get { return (FIELD_Name.ViewValue == null) ? String.Empty : FIELD_Name.ViewValue.ToString(); }
    }
    /// Поле: Value.
    public String Name
    {
      get { return Name_.Value; }
      set { 
            // Null or whitespace is stored unchanged; anything else is cut to 32 characters to
            // match Name_.MaxLength, e.g. a 40-character string keeps its first 32.
            if (String.IsNullOrWhiteSpace(value))
              Name_.Value = value; 
            else              
              Name_.Value = value.Length>32 ? value.Substring(0, 32) : value; }
    }

    /// Идентификатор: "Caption".
    public const string F_N_Caption = "Caption";
    /// Поле: Caption.
    public FieldStringLocalized FIELD_Caption
    {
       get { return Caption_; }
    }
    /// Поле: Value as string.
    public string Caption_Summary { 
      get { return (FIELD_Caption.ViewValue == null) ? String.Empty : FIELD_Caption.ViewValue.ToString(); }
    }
    /// Поле: Value.
    public String Caption
    {
      // The localized field is read and written through a FieldString cast; the setter cuts
      // non-blank input to 512 characters, matching Caption_.MaxLength set in initRow.
      get { return ((FieldString)Caption_).Value; }
      set { 
            if (String.IsNullOrWhiteSpace(value))
              ((FieldString)Caption_).Value = value; 
            else              
              ((FieldString)Caption_).Value = value.Length>512 ? value.Substring(0, 512) : value; }
    }

    /// Идентификатор: "DefaultMode".
    public const string F_N_DefaultMode = "DefaultMode";
    /// Поле: DefaultMode.
    public FieldEnum FIELD_DefaultMode
    {
       get { return DefaultMode_; }
    }
    /// Поле: Value as string.
    public string DefaultMode_Summary { 
      get { return (FIELD_DefaultMode.ViewValue == null) ? String.Empty : FIELD_DefaultMode.ViewValue.ToString(); }
    }
    /// Поле: Value.
    public enumBoolean DefaultMode
    {
      // The enum field stores an int; the getter casts it to enumBoolean and the setter casts
      // back, so any int held by the field comes out as an enumBoolean value even if it has no
      // named member.
      get { return (enumBoolean)DefaultMode_.Value; }
      set { DefaultMode_.Value = (int)value; }
    }

    /// Идентификатор: "TheComment".
    public const string F_N_TheComment = "TheComment";
    /// Поле: TheComment.
    public FieldMemoLocalized FIELD_TheComment
    {
       get { return TheComment_; }
    }
    /// Поле: Value as string.
    public string TheComment_Summary { 
      get { return (FIELD_TheComment.ViewValue == null) ? String.Empty : FIELD_TheComment.ViewValue.ToString(); }
    }
    /// Поле: Value.
    public String TheComment
    {
      // Unlike Name and Caption, this setter applies no length limit before storing the value.
      get { return ((FieldString)TheComment_).Value; }
      set { ((FieldString)TheComment_).Value = value; }
    }

    /// Идентификатор: "AllowExcel".
    public const string F_N_AllowExcel = "AllowExcel";
    /// Поле: AllowExcel.
    public FieldEnum FIELD_AllowExcel
    {
       get { return AllowExcel_; }
    }
    /// Поле: Value as string.
    public string AllowExcel_Summary { 
      get { return (FIELD_AllowExcel.ViewValue == null) ? String.Empty : FIELD_AllowExcel.ViewValue.ToString(); }
    }
    /// Поле: Value.
    public enumBoolean AllowExcel
    {
      get { return (enumBoolean)AllowExcel_.Value; }
      set { AllowExcel_.Value = (int)value; }
    }

    /// Идентификатор: "AllowWord".
    public const string F_N_AllowWord = "AllowWord";
    /// Поле: AllowWord.
    public FieldEnum FIELD_AllowWord
    {
       get { return AllowWord_; }
    }
    /// Поле: Value as string.
    public string AllowWord_Summary { 
      get { return (FIELD_AllowWord.ViewValue == null) ? String.Empty : FIELD_AllowWord.ViewValue.ToString(); }
    }
    /// Поле: Value.
    public enumBoolean AllowWord
    {
      get { return (enumBoolean)AllowWord_.Value; }
      set { AllowWord_.Value = (int)value; }
    }

    /// Идентификатор: "AllowXML".
    public const string F_N_AllowXML = "AllowXML";
    /// Поле: AllowXML.
    public FieldEnum FIELD_AllowXML
    {
       get { return AllowXML_; }
    }
    /// Поле: Value as string.
    public string AllowXML_Summary { 
      get { return (FIELD_AllowXML.ViewValue == null) ? String.Empty : FIELD_AllowXML.ViewValue.ToString(); }
    }
    /// Поле: Value.
    public enumBoolean AllowXML
    {
      get { return (enumBoolean)AllowXML_.Value; }
      set { AllowXML_.Value = (int)value; }
    }

    /// Идентификатор: "AllowReport".
    public const string F_N_AllowReport = "AllowReport";
    /// Поле: AllowReport.
    public FieldEnum FIELD_AllowReport
    {
       get { return AllowReport_; }
    }
    /// Поле: Value as string.
    public string AllowReport_Summary { 
      get { return (FIELD_AllowReport.ViewValue == null) ? String.Empty : FIELD_AllowReport.ViewValue.ToString(); }
    }
    /// Поле: Value.
    public enumBoolean AllowReport
    {
      get { return (enumBoolean)AllowReport_.Value; }
      set { AllowReport_.Value = (int)value; }
    }

    /// Тип ограничения структуры.
    public const string STRUCTRESTRICTIONKey = "STRUCTRESTRICTION";
    /// <summary>
    /// Decoded from Base64 when each instance is created; it is an instance field, so each row
    /// holds its own copy and callers can reassign it.
    /// </summary>
    public  string STRUCTRESTRICTIONCaption =SystemUtils.StringFromBase64String("0J7RgNCz0LDQvdC40YfQtdC90LjRjyDRgNCw0LfQtNC10LvQvtCy");
    /// <summary>
    /// Null on template rows and on rows built without a parent collection, because initRow creates
    /// the collection only in that case.
    /// </summary>
    public STRUCTRESTRICTIONCollection STRUCTRESTRICTIONCollection { 
      get { return STRUCTRESTRICTIONCollection_; }
    }

    /// Тип Ограничения меню документов.
    public const string TYPEMENURESTRICTKey = "TYPEMENURESTRICT";
    public  string TYPEMENURESTRICTCaption =SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDQtNC+0LrRg9C80LXQvdGC0LA=");
    public TYPEMENURESTRICTCollection TYPEMENURESTRICTCollection { 
      get { return TYPEMENURESTRICTCollection_; }
    }

    /// Тип ограничения методов.
    public const string METHODRESTRICTIONKey = "METHODRESTRICTION";
    public  string METHODRESTRICTIONCaption =SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7Qsg==");
    public METHODRESTRICTIONCollection METHODRESTRICTIONCollection { 
      get { return METHODRESTRICTIONCollection_; }
    }

    /// <summary>
    /// All field and collection references start null; initRow fills them when the row is built,
    /// and loadFieldsBack or loadCollectionBack refill them from the base dictionaries.
    /// </summary>
    private FieldInt                   Sequence_              = null;
    private FieldString                Name_                  = null;
    private FieldStringLocalized       Caption_               = null;
    private FieldEnum                  DefaultMode_           = null;
    private FieldMemoLocalized         TheComment_            = null;
    private FieldEnum                  AllowExcel_            = null;
    private FieldEnum                  AllowWord_             = null;
    private FieldEnum                  AllowXML_              = null;
    private FieldEnum                  AllowReport_           = null;
    private STRUCTRESTRICTIONCollection STRUCTRESTRICTIONCollection_ = null;
    private TYPEMENURESTRICTCollection TYPEMENURESTRICTCollection_ = null;
    private METHODRESTRICTIONCollection METHODRESTRICTIONCollection_ = null;
    /// Конструктор строки.
    public OBJECTMODE(IRowCollection parent,IRow parentRow, System.Guid IDnew) : base (parent, parentRow)
    {
      // This constructor is the only one that marks the row new and assigns a given ID.
      BeforeConstructor_ManualCode(); 
      typeName_ = "OBJECTMODE";
      documentTypeName_ = "OBJECTTYPE";
      isNew=true;
      initRow(parent, parentRow);
      // initRow has already turned onload off, so it is raised again around the ID assignment,
      // matching the loading state initRow uses while it fills defaults.
      onload=true;
      FieldByName("ID").FieldValue=IDnew;
      onload=false;
      AfterConstructor_ManualCode();
          }
    /// Конструктор строки.
    public OBJECTMODE(IRowCollection parent,IRow parentRow) : base (parent, parentRow)
    {
      // This constructor does not set isNew or the ID, so both keep whatever the base constructor
      // gave them.
      BeforeConstructor_ManualCode(); 
      typeName_ = "OBJECTMODE";
      documentTypeName_ = "OBJECTTYPE";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
          }
    /// Конструктор строки.
    public OBJECTMODE(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode(); 
      typeName_ = "OBJECTMODE";
      documentTypeName_ = "OBJECTTYPE";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
          }
    /// Конструктор строки.
    public OBJECTMODE(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode(); 
      typeName_ = "OBJECTMODE";
      documentTypeName_ = "OBJECTTYPE";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
          }
    /// Конструктор строки.
    public OBJECTMODE(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode(); 
      typeName_ = "OBJECTMODE";
      documentTypeName_ = "OBJECTTYPE";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
          }
    /// Конструктор строки.
    public OBJECTMODE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      // Copy uses this constructor; the typeName argument goes to the base, but typeName_ is then
      // overwritten with the fixed row type name.
      BeforeConstructor_ManualCode(); 
      typeName_ = "OBJECTMODE";
      documentTypeName_ = "OBJECTTYPE";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
          }
    /// Конструктор строки.
    public OBJECTMODE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode(); 
      typeName_ = "OBJECTMODE";
      documentTypeName_ = "OBJECTTYPE";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
          }

      private void initRow(IRowCollection parent, IRow parentRow) 
      {
      // Builds the row: data type, caption, field set, child collections, ParentTreeRowID and
      // subscription, in that order, all with onload raised.
      rowDataType_ = RowDataType.Collection;
      current_caption_ = SystemUtils.StringFromBase64String("0KDQtdC20LjQvCDRgNCw0LHQvtGC0Ys=");
        // The whole portion of Document described in some Template.  
        if (this.document_ != null && !isTemplate_)  
          rowtemplate = this.Document.GetRowTemplate("OBJECTMODE");  
          // The if above has no braces, so only the template lookup depends on it; ParentRowID is
          // removed for every row.
          fieldRemove("ParentRowID"); 
        // Stays true for all default assignments below and is cleared only on the last line of
        // initRow.
        onload=true;
        summary_template_ = @"";

        // Each field follows the same pattern: build with a default, set CodeName, AllowDBNull,
        // caption and ParentRow, then register with fieldAdd under its name constant.
        // loadFieldsBack later looks the field up by that same key.
        Sequence_ = new FieldInt(F_N_Sequence, new object[]{0});
        Sequence_.CodeName="Int";
        Sequence_.AllowDBNull=false;
        Sequence_.Caption=SystemUtils.StringFromBase64String("4oSWINC/L9C/");
        Sequence_.ParentRow = this;
        fieldAdd(F_N_Sequence, Sequence_);
        Name_ = new FieldString(F_N_Name, new object[]{string.Empty});
        Name_.MaxLength=32;
        Name_.CodeName="SystemCode";
        Name_.AllowDBNull=false;
        Name_.Caption=SystemUtils.StringFromBase64String("0JrQvtC0INGA0LXQttC40LzQsA==");
        Name_.ParentRow = this;
        fieldAdd(F_N_Name, Name_);
        // The validation pattern is attached after registration and is read from a Base64 literal.
        Name_.ValidateRegexp=SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
        Caption_ = new FieldStringLocalized(F_N_Caption, new object[]{string.Empty});
        Caption_.MaxLength=512;
        Caption_.CodeName="MultiLanguageString";
        Caption_.AllowDBNull=true;
        Caption_.Caption=SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
        Caption_.ParentRow = this;
        fieldAdd(F_N_Caption, Caption_);
        // Enum fields are built with -1. The lookup table is attached only when a Manager exists;
        // DefaultMode passes true as the second EnumeratorToDataTable argument, while the four
        // Allow flags pass false.
        DefaultMode_ = new FieldEnum(F_N_DefaultMode, new object[]{-1});
        if (this.Manager != null)
          DefaultMode_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", true);
        DefaultMode_.CodeName="Boolean";
        DefaultMode_.AllowDBNull=true;
        DefaultMode_.Caption=SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90L7QuSDRgNC10LbQuNC8Pw==");
        DefaultMode_.ParentRow = this;
        fieldAdd(F_N_DefaultMode, DefaultMode_);
        // The registered default is then replaced through AssignValue: DefaultMode ends at 0, the
        // Excel, Word and XML flags at -1, and AllowReport at 1.
        DefaultMode_.AssignValue(0);
        TheComment_ = new FieldMemoLocalized(F_N_TheComment, new object[]{string.Empty});
        TheComment_.CodeName="MultiLanguageMemo";
        TheComment_.AllowDBNull=true;
        TheComment_.Caption=SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
        TheComment_.ParentRow = this;
        fieldAdd(F_N_TheComment, TheComment_);
        AllowExcel_ = new FieldEnum(F_N_AllowExcel, new object[]{-1});
        if (this.Manager != null)
          AllowExcel_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
        AllowExcel_.CodeName="Boolean";
        AllowExcel_.AllowDBNull=false;
        AllowExcel_.Caption=SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDRjdC60YHQv9C+0YDRgiDQsiBFeGNlbD8=");
        AllowExcel_.ParentRow = this;
        fieldAdd(F_N_AllowExcel, AllowExcel_);
        AllowExcel_.AssignValue(-1);
        AllowWord_ = new FieldEnum(F_N_AllowWord, new object[]{-1});
        if (this.Manager != null)
          AllowWord_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
        AllowWord_.CodeName="Boolean";
        AllowWord_.AllowDBNull=false;
        AllowWord_.Caption=SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDRjdC60YHQv9C+0YDRgiDQsiBXb3JkPw==");
        AllowWord_.ParentRow = this;
        fieldAdd(F_N_AllowWord, AllowWord_);
        AllowWord_.AssignValue(-1);
        AllowXML_ = new FieldEnum(F_N_AllowXML, new object[]{-1});
        if (this.Manager != null)
          AllowXML_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
        AllowXML_.CodeName="Boolean";
        AllowXML_.AllowDBNull=false;
        AllowXML_.Caption=SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDRjdC60YHQv9C+0YDRgiDQsiBYTUw/");
        AllowXML_.ParentRow = this;
        fieldAdd(F_N_AllowXML, AllowXML_);
        AllowXML_.AssignValue(-1);
        AllowReport_ = new FieldEnum(F_N_AllowReport, new object[]{-1});
        if (this.Manager != null)
          AllowReport_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
        AllowReport_.CodeName="Boolean";
        AllowReport_.AllowDBNull=false;
        AllowReport_.Caption=SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDQvtGC0YfRkdGCPw==");
        AllowReport_.ParentRow = this;
        fieldAdd(F_N_AllowReport, AllowReport_);
        // Unlike the other three Allow flags, AllowReport starts at 1 rather than -1.
        AllowReport_.AssignValue(1);
// Child collections exist only for non-template rows with a parent. Each is given its key, the
// parent's document cast to Document, and this row, then registered under the same key that
// PieceByKey and loadCollectionBack use.
if (parent != null && !isTemplate_)
        {
          //Create Piece STRUCTRESTRICTION
          STRUCTRESTRICTIONCollection_ = new STRUCTRESTRICTIONCollection(STRUCTRESTRICTIONKey, (Document)parent.Document, this);
          PieceCollectionAdd(STRUCTRESTRICTIONKey, STRUCTRESTRICTIONCollection_);
          //Create Piece TYPEMENURESTRICT
          TYPEMENURESTRICTCollection_ = new TYPEMENURESTRICTCollection(TYPEMENURESTRICTKey, (Document)parent.Document, this);
          PieceCollectionAdd(TYPEMENURESTRICTKey, TYPEMENURESTRICTCollection_);
          //Create Piece METHODRESTRICTION
          METHODRESTRICTIONCollection_ = new METHODRESTRICTIONCollection(METHODRESTRICTIONKey, (Document)parent.Document, this);
          PieceCollectionAdd(METHODRESTRICTIONKey, METHODRESTRICTIONCollection_);
        }
                // We specially assign value of ParentTreeRowID after FieldValue.
					if (this.FieldByName("ParentTreeRowID") != null)
						{
							// Runs after the fields exist. A row without a tree parent gets
							// Guid.Empty, and the step is skipped when the base row has no
							// ParentTreeRowID field.
							this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID);
						}
        
				// Only documents that implement IObjectSubscriber are told about the new row.
				if (this.Document is IObjectSubscriber)
				{
						((IObjectSubscriber)this.Document).SubScribe_Row(this);
				}

// Ends the loading state that was opened before the fields were created.
onload=false;
      }
    /// <summary>
    /// The before and after hooks run even for templates, but templates skip base.Save and report
    /// true.
    /// </summary>
    public override bool Save(bool recursive)
      {
        bool result = true;

        BeforeSave_ManualCode();

        if (!this.isTemplate_)
        {
          result = base.Save(recursive);
        }


        AfterSave_ManualCode(recursive);
        return result;
      }
    /// <summary>
    /// Same flow as Save(bool), except that AfterSave_ManualCode always receives false.
    /// </summary>
    public override bool Save()
      {
        bool result = true;

        BeforeSave_ManualCode();

        // Do not save Template.
        if (!this.isTemplate_)
        {
          result = base.Save();
        }

        AfterSave_ManualCode(false);
        return result;
      }
	  /// <summary>
	  /// Templates, blank keys and unknown keys return null; a known key also returns null when
	  /// initRow did not build that collection.
	  /// </summary>
	  public override IRowCollection PieceByKey(string Key)
	  {
        if (isTemplate_) return null;
        if (String.IsNullOrWhiteSpace(Key)) return null;

       switch(Key)
       {
          case STRUCTRESTRICTIONKey : return STRUCTRESTRICTIONCollection_ == null ? null : STRUCTRESTRICTIONCollection_;
          case TYPEMENURESTRICTKey : return TYPEMENURESTRICTCollection_ == null ? null : TYPEMENURESTRICTCollection_;
          case METHODRESTRICTIONKey : return METHODRESTRICTIONCollection_ == null ? null : METHODRESTRICTIONCollection_;
        }
       return null;
	  }
		/// <summary>
		/// The explicit interface member forwards to the override below, so both routes give the
		/// same text.
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary { get { return Summary; } }
    /// <summary>
    /// Templates return TypeName. Otherwise a non-blank CalculatedSummary from summary_template_ is
    /// returned at once, skipping GetSummary_ManualCode; with the empty template set in initRow,
    /// that branch is skipped.
    /// </summary>
    public override string Summary {
      get {
        if (isTemplate_) return TypeName;

        var result = string.Empty;

        if (!string.IsNullOrWhiteSpace(summary_template_))
        {
          result = CalculatedSummary(summary_template_);
          if (!string.IsNullOrWhiteSpace(result))
          {
            return result;
          }
        }

        // Joins non-empty Name and Caption summaries, each followed by a space; e.g. Name "Main"
        // and Caption "Main view" give "Main Main view " with the trailing space kept.
        result = string.Empty
        + (Name_.IsEmpty ? string.Empty : Name_Summary + " ")
        + (Caption_.IsEmpty ? string.Empty : Caption_Summary + " ")
        + string.Empty
        ;

        // Only when both parts are blank does the fallback apply. It uses the Name field's raw
        // FieldValue, and Sequence is used only when that field is missing or its value is null.
        if (string.IsNullOrWhiteSpace(result)) // If summary is empty.
        {
          if (FieldKeys.Count > 0)
          {
            IField CodeField=FieldByName(F_N_Name);

            if (CodeField != null && CodeField.FieldValue != null)
            {
              result = CodeField.FieldValue.ToString();
            }
            else
            {
              // A Sequence text of 512 characters or more is cut to its first 511.
              if (Sequence_Summary != null) if (Sequence_Summary.Length < 512) result = Sequence_Summary; else result = Sequence_Summary.Substring(0, 511);
            }
          }
        }

          // Every non-template path reaches this hook except the early CalculatedSummary return.
          result = GetSummary_ManualCode(result);

          return result;
      }
    }
		/// <summary>
		/// The new row runs initRow through its constructor, so it builds its own fields and, when
		/// parent_ is set, its own child collections before CopyTo fills values. isCopy_ is set
		/// before CopyTo runs.
		/// </summary>
		public override IRow Copy()
		{
				IRow row = new OBJECTMODE(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
        ((OBJECTMODE)row).isCopy_ = true;
				this.CopyTo(row);
				return row;
		}

		/// <summary>
		/// Adds nothing beyond the base copy.
		/// </summary>
		public override void CopyTo(IRow row)
		  {
        base.CopyTo(row);
      }
    // Load field objects into local variables.
    protected override void loadFieldsBack()
      {
        // Each cast requires the stored field to be of the declared type, or an
        // InvalidCastException is thrown; the keys must match those used by fieldAdd in initRow.
        Sequence_ = (FieldInt) fieldcollection[F_N_Sequence];

        Name_ = (FieldString) fieldcollection[F_N_Name];

        Caption_ = (FieldStringLocalized) fieldcollection[F_N_Caption];

        DefaultMode_ = (FieldEnum) fieldcollection[F_N_DefaultMode];

        TheComment_ = (FieldMemoLocalized) fieldcollection[F_N_TheComment];

        AllowExcel_ = (FieldEnum) fieldcollection[F_N_AllowExcel];

        AllowWord_ = (FieldEnum) fieldcollection[F_N_AllowWord];

        AllowXML_ = (FieldEnum) fieldcollection[F_N_AllowXML];

        AllowReport_ = (FieldEnum) fieldcollection[F_N_AllowReport];
        // The base is called after the local references are rebound.
        base.loadFieldsBack();
    }

    protected override void loadCollectionBack()
      {
        // Keys match PieceCollectionAdd in initRow; the casts require those exact collection
        // types.
        STRUCTRESTRICTIONCollection_ = (STRUCTRESTRICTIONCollection)PieceCollection_[STRUCTRESTRICTIONKey];

        TYPEMENURESTRICTCollection_ = (TYPEMENURESTRICTCollection)PieceCollection_[TYPEMENURESTRICTKey];

        METHODRESTRICTIONCollection_ = (METHODRESTRICTIONCollection)PieceCollection_[METHODRESTRICTIONKey];

      base.loadCollectionBack();
    }

    /// <summary>
    /// Reported as true; the row holds two localized fields, Caption and TheComment.
    /// </summary>
    public override bool IsHaveMultilanguageData { get { return true;} }

    /// <summary>
    /// Rows of this type report that they are not loggable.
    /// </summary>
    public override bool IsLoggable { get { return false;} }

    protected override void setCollectionInCopy(Row row_in)
    {
        (row_in as OBJECTMODE).STRUCTRESTRICTIONCollection_ = STRUCTRESTRICTIONCollection_;
        (row_in as OBJECTMODE).TYPEMENURESTRICTCollection_ = TYPEMENURESTRICTCollection_;
        (row_in as OBJECTMODE).METHODRESTRICTIONCollection_ = METHODRESTRICTIONCollection_;
      // row_in must be an OBJECTMODE, since the as casts above yield null otherwise and the
      // assignments throw. The three collection fields are assigned before the base runs.
      base.setCollectionInCopy(row_in);
    }
    /// <summary>
    /// Empty hook run first in every constructor, before typeName_ is set.
    /// </summary>
    protected void BeforeConstructor_ManualCode() 
    {
    }
    /// <summary>
    /// Empty hook run last in every constructor, after initRow.
    /// </summary>
    protected void AfterConstructor_ManualCode() 
    {
    }
    protected  string GetSummary_ManualCode(string result) 
    {
		// Returns the computed summary unchanged.
		return result;
    }
    
    /// <summary>
    /// Empty hook called by both Save overloads before the template check.
    /// </summary>
    protected  void BeforeSave_ManualCode() 
    {
    }
    /// <summary>
    /// Receives the recursive flag from Save(bool), or false from Save(); the save result is not
    /// passed in.
    /// </summary>
    protected  void AfterSave_ManualCode(bool result) 
    {
    }
  }
}
