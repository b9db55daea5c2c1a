/*
 * Defines one row of an OBJECTTYPE document's collection with these fields: an integer Sequence, a
 * required reference to a PART row, and the Boolean-enumerated AllowRead, AllowAdd, AllowEdit and
 * AllowDelete. It also holds three child collections. Every constructor sets the type names and
 * runs initRow between the two constructor hooks. initRow builds the fields, registers them under
 * their F_N_ names, and attaches the child collections under their Key constants. loadFieldsBack
 * and loadCollectionBack read the private references back by those same names, so the names must
 * match on both sides. Template rows are not saved, and PieceByKey returns null for them.
 */
using System;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.OBJECTTYPE {
  public  class STRUCTRESTRICTION : Row, IRow, IRowEvents {
    /// <summary>
    /// Fetched from the document by type name in initRow. It stays null on template rows and when
    /// there is no document.
    /// </summary>
    protected IRow rowtemplate;

    public const string F_N_Sequence="Sequence";
    /// <summary>
    /// Each FIELD_ accessor exposes the Field object. The plain property reads or writes the
    /// field's Value. The _Summary property returns the view value as text, or an empty string when
    /// the view value is null.
    /// </summary>
    public FieldInt FIELD_Sequence {
      get { return Sequence_; }
    }

    public string   Sequence_Summary=> (FIELD_Sequence.ViewValue == null) ? string.Empty:FIELD_Sequence.ViewValue.ToString();
	  public int Sequence {
	    get {
		    return Sequence_.Value;
	    }
	    set {
		    Sequence_.Value = value;
	    }
    }
    public const string F_N_Struct="Struct";
    public FieldRow FIELD_Struct {
      get { return Struct_; }
    }

    public string   Struct_Summary=> (FIELD_Struct.ViewValue == null) ? string.Empty:FIELD_Struct.ViewValue.ToString();
	  public IRow Struct {
	    get {
		    return Struct_.Value;
	    }
	    set {
		    Struct_.Value = value;
	    }
    }
    public const string F_N_AllowRead="AllowRead";
    public FieldEnum FIELD_AllowRead {
      get { return AllowRead_; }
    }

    public string   AllowRead_Summary=> (FIELD_AllowRead.ViewValue == null) ? string.Empty:FIELD_AllowRead.ViewValue.ToString();
	  /// <summary>
	  /// The enum field stores an int; this property casts between that int and enumBoolean in both
	  /// directions.
	  /// </summary>
	  public enumBoolean AllowRead {
	    get {
		    return (enumBoolean)AllowRead_.Value;
	    }
	    set {
		    AllowRead_.Value = (int)value;
	    }
    }
    public const string F_N_AllowAdd="AllowAdd";
    public FieldEnum FIELD_AllowAdd {
      get { return AllowAdd_; }
    }

    public string   AllowAdd_Summary=> (FIELD_AllowAdd.ViewValue == null) ? string.Empty:FIELD_AllowAdd.ViewValue.ToString();
	  public enumBoolean AllowAdd {
	    get {
		    return (enumBoolean)AllowAdd_.Value;
	    }
	    set {
		    AllowAdd_.Value = (int)value;
	    }
    }
    public const string F_N_AllowEdit="AllowEdit";
    public FieldEnum FIELD_AllowEdit {
      get { return AllowEdit_; }
    }

    public string   AllowEdit_Summary=> (FIELD_AllowEdit.ViewValue == null) ? string.Empty:FIELD_AllowEdit.ViewValue.ToString();
	  public enumBoolean AllowEdit {
	    get {
		    return (enumBoolean)AllowEdit_.Value;
	    }
	    set {
		    AllowEdit_.Value = (int)value;
	    }
    }
    public const string F_N_AllowDelete="AllowDelete";
    public FieldEnum FIELD_AllowDelete {
      get { return AllowDelete_; }
    }

    public string   AllowDelete_Summary=> (FIELD_AllowDelete.ViewValue == null) ? string.Empty:FIELD_AllowDelete.ViewValue.ToString();
	  public enumBoolean AllowDelete {
	    get {
		    return (enumBoolean)AllowDelete_.Value;
	    }
	    set {
		    AllowDelete_.Value = (int)value;
	    }
    }

    /// <summary>
    /// These keys register the three child collections in initRow and find them again in PieceByKey
    /// and loadCollectionBack.
    /// </summary>
    public const string FIELDRESTRICTIONKey = "FIELDRESTRICTION";
	  public FIELDRESTRICTIONCollection FIELDRESTRICTIONCollection => FIELDRESTRICTIONCollection_;
    public const string PARTCOLLMENURESTRICTKey = "PARTCOLLMENURESTRICT";
	  public PARTCOLLMENURESTRICTCollection PARTCOLLMENURESTRICTCollection => PARTCOLLMENURESTRICTCollection_;
    public const string PARTMENURESTRICTKey = "PARTMENURESTRICT";
	  public PARTMENURESTRICTCollection PARTMENURESTRICTCollection => PARTMENURESTRICTCollection_;


    private FieldInt Sequence_=null;
    private FieldRow Struct_=null;
    private FieldEnum AllowRead_=null;
    private FieldEnum AllowAdd_=null;
    private FieldEnum AllowEdit_=null;
    private FieldEnum AllowDelete_=null;
    /// <summary>
    /// Display captions for the child collections are stored as Base64 text and decoded for each
    /// row when the row is constructed.
    /// </summary>
    public string FIELDRESTRICTIONCaption=SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQv9C+0LvQtdC5");
    private FIELDRESTRICTIONCollection FIELDRESTRICTIONCollection_=null;
    public string PARTCOLLMENURESTRICTCaption=SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDRgNCw0LfQtNC10LvQsA==");
    private PARTCOLLMENURESTRICTCollection PARTCOLLMENURESTRICTCollection_=null;
    public string PARTMENURESTRICTCaption=SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDRgdGC0YDQvtC60Lgg0YDQsNC30LTQtdC70LA=");
    private PARTMENURESTRICTCollection PARTMENURESTRICTCollection_=null;

    /// <summary>
    /// Конструктор создает строку с заранее заданным ИД. дял использования в синхронизации репликах
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="parentRow"></param>
    /// <param name="IDnew"></param>
    public STRUCTRESTRICTION(IRowCollection parent,IRow  parentRow, System.Guid IDnew)
      :base(parent,parentRow)
    {
      // The hooks run in the same order in every constructor: before the type names are set, and
      // after initRow.
      BeforeConstructor_ManualCode();
      typeName_="STRUCTRESTRICTION";
      documentTypeName_="OBJECTTYPE";
      // The row is marked new before initRow, which then creates the ID field with a generated
      // value.
      isNew=true;
      initRow(parent,parentRow);
      onload=true;
      // IDnew replaces that value, with onload set during the assignment. This works only because
      // initRow has already created the ID field.
      FieldByName("ID").FieldValue=IDnew;
      onload=false;
      AfterConstructor_ManualCode();
    }
    public STRUCTRESTRICTION(IRowCollection parent,IRow  parentRow):base(parent,parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_="STRUCTRESTRICTION";
      documentTypeName_="OBJECTTYPE";
      initRow(parent,parentRow);
      AfterConstructor_ManualCode();
    }
    public STRUCTRESTRICTION(IRowCollection parent,IRow  parentRow,IRow  parentTreeRow)
      :base(parent,parentRow,parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      typeName_="STRUCTRESTRICTION";
      documentTypeName_="OBJECTTYPE";
      initRow(parent,parentRow);
      AfterConstructor_ManualCode();
    }
    public STRUCTRESTRICTION(IDocument document,IRowCollection parent,IRow  parentRow,IRow  parentTreeRow, bool template)
      :base(document,parent,parentRow,parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_="STRUCTRESTRICTION";
      documentTypeName_="OBJECTTYPE";
      initRow(parent,parentRow);
      AfterConstructor_ManualCode();
    }

    public STRUCTRESTRICTION(IDocument document,IRowCollection parent,IRow  parentRow, bool template)
      :base(document,parent,parentRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_="STRUCTRESTRICTION";
      documentTypeName_="OBJECTTYPE";
      initRow(parent,parentRow);
      AfterConstructor_ManualCode();
    }
    public STRUCTRESTRICTION(IDocumentManager manager, IDocument document,IRowCollection parent,IRow  parentRow,IRow  parentTreeRow, bool template, string typeName)
      :base(manager,document,parent,parentRow,parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_="STRUCTRESTRICTION";
      documentTypeName_="OBJECTTYPE";
      initRow(parent,parentRow);
      AfterConstructor_ManualCode();
    }
    public STRUCTRESTRICTION(IDocumentManager manager, IDocument document,IRowCollection parent,IRow  parentRow, bool template, string typeName)
      :base(manager,document,parent,parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_="STRUCTRESTRICTION";
      documentTypeName_="OBJECTTYPE";
      initRow(parent,parentRow);
      AfterConstructor_ManualCode();
    }
    private void initRow(IRowCollection parent,IRow  parentRow)
    {
      rowDataType_= RowDataType.Collection;
      current_caption_=SystemUtils.StringFromBase64String("0J7RgNCz0LDQvdC40YfQtdC90LjRjyDRgNCw0LfQtNC10LvQvtCy");
      // The template row is looked up only on non-template rows that have a document.
      if((document_!=null)&&!isTemplate_) rowtemplate=Document.GetRowTemplate("STRUCTRESTRICTION");
      // onload stays set from here to the end of initRow. This covers field creation, the
      // ParentTreeRowID assignment and the document subscription.
      onload=true;
      summary_template_="";
      // Sequence starts at 0 and does not allow DB null.
      Sequence_=new FieldInt(F_N_Sequence,0);
      Sequence_.CodeName="Int";
      Sequence_.AllowDBNull=false;
      Sequence_.Caption=SystemUtils.StringFromBase64String("4oSWINC/L9C/");
      Sequence_.ParentRow=this;
      fieldAdd(F_N_Sequence,Sequence_);
      // Struct holds a row reference by Guid, starting at Guid.Empty. The default filter limits
      // choices to rows whose DocumentID equals this row's DocumentID.
      Struct_=new FieldRow(F_N_Struct,System.Guid.Empty,Manager,"PART","OBJECTTYPE",this);
      Struct_.AddDefaultFilterGroup(FDFilterGroup_operand.OR,0,"","DocumentID",FDFilter_operand.equal,DocumentID);
      Struct_.CodeName="RowReference";
      Struct_.AllowDBNull=false;
      Struct_.Caption=SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQuNCy0LDQtdC80LDRjyDRgdGC0YDRg9C60YLRg9GA0LA=");
      Struct_.ParentRow=this;
      fieldAdd(F_N_Struct,Struct_);
      // Each of the four Allow fields starts at -1 and allows DB null. Its lookup table comes from
      // the manager's Boolean enumerator and is attached only when a Manager exists.
      AllowRead_=new FieldEnum(F_N_AllowRead,-1);
      if(Manager!=null) AllowRead_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
      AllowRead_.CodeName="Boolean";
      AllowRead_.AllowDBNull=true;
      AllowRead_.Caption=SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQv9GA0L7RgdC80L7RgtGA");
      AllowRead_.ParentRow=this;
      fieldAdd(F_N_AllowRead,AllowRead_);
      AllowAdd_=new FieldEnum(F_N_AllowAdd,-1);
      if(Manager!=null) AllowAdd_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
      AllowAdd_.CodeName="Boolean";
      AllowAdd_.AllowDBNull=true;
      AllowAdd_.Caption=SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC00L7QsdCw0LLQu9GP0YLRjA==");
      AllowAdd_.ParentRow=this;
      fieldAdd(F_N_AllowAdd,AllowAdd_);
      AllowEdit_=new FieldEnum(F_N_AllowEdit,-1);
      if(Manager!=null) AllowEdit_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
      AllowEdit_.CodeName="Boolean";
      AllowEdit_.AllowDBNull=true;
      AllowEdit_.Caption=SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC40LfQvNC10L3Rj9GC0Yw=");
      AllowEdit_.ParentRow=this;
      fieldAdd(F_N_AllowEdit,AllowEdit_);
      AllowDelete_=new FieldEnum(F_N_AllowDelete,-1);
      if(Manager!=null) AllowDelete_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
      AllowDelete_.CodeName="Boolean";
      AllowDelete_.AllowDBNull=true;
      AllowDelete_.Caption=SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INGD0LTQsNC70Y/RgtGM");
      AllowDelete_.ParentRow=this;
      fieldAdd(F_N_AllowDelete,AllowDelete_);
      // Child collections are built only on non-template rows that have a parent collection.
      // Otherwise their fields stay null and PieceByKey returns null for them.
      if((parent!=null) && !isTemplate_) {
        FIELDRESTRICTIONCollection_=new FIELDRESTRICTIONCollection(FIELDRESTRICTIONKey, (Document)parent.Document,this);
        this.PieceCollectionAdd(FIELDRESTRICTIONKey,FIELDRESTRICTIONCollection_);
        PARTCOLLMENURESTRICTCollection_=new PARTCOLLMENURESTRICTCollection(PARTCOLLMENURESTRICTKey, (Document)parent.Document,this);
        this.PieceCollectionAdd(PARTCOLLMENURESTRICTKey,PARTCOLLMENURESTRICTCollection_);
        PARTMENURESTRICTCollection_=new PARTMENURESTRICTCollection(PARTMENURESTRICTKey, (Document)parent.Document,this);
        this.PieceCollectionAdd(PARTMENURESTRICTKey,PARTMENURESTRICTCollection_);
      }
      // When the base row defines ParentTreeRowID, it is set to the tree parent's ID, or
      // Guid.Empty when there is no tree parent.
      if(FieldByName("ParentTreeRowID")!=null)
      {
        FieldByName("ParentTreeRowID").FieldValue=(this.ParentTreeRow==null)?System.Guid.Empty:this.ParentTreeRow.ID;
      }

      // The document is told about the row only if it implements IObjectSubscriber.
      if(Document is IObjectSubscriber) {
        ((IObjectSubscriber)Document).SubScribe_Row(this);
      }
      onload=false;
    }
    /// <summary>
    /// Template rows skip base.Save, but both save hooks still run and true is returned. Otherwise
    /// the base result is passed through.
    /// </summary>
    public override bool Save(bool recursive) {
      bool result=true;
      BeforeSave_ManualCode();
      if(!this.isTemplate_) {
        result=base.Save(recursive);
      }
      AfterSave_ManualCode(recursive);
      return result;
    }
    /// <summary>
    /// Same flow as Save(bool), except that false is passed to AfterSave_ManualCode.
    /// </summary>
    public override bool Save() {
      bool result=true;
      BeforeSave_ManualCode();
      if(!this.isTemplate_) {
        result=base.Save();
      }
      AfterSave_ManualCode(false);
      return result;
    }
	  /// <summary>
	  /// Returns null for template rows, blank keys and unknown keys. Keys are matched by exact,
	  /// case-sensitive string comparison.
	  /// </summary>
	  public override IRowCollection PieceByKey(string Key) {
		  if(isTemplate_) return null;
		  if(string.IsNullOrWhiteSpace(Key)) return null;
		  switch(Key) {
			  case FIELDRESTRICTIONKey:
				  return FIELDRESTRICTIONCollection_;
			  case PARTCOLLMENURESTRICTKey:
				  return PARTCOLLMENURESTRICTCollection_;
			  case PARTMENURESTRICTKey:
				  return PARTMENURESTRICTCollection_;
		  }
		  return null;
	  }
	  string IRow.Summary => Summary;
    /// <summary>
    /// Суммари строки
    /// </summary>
    public override string Summary {
      get {
        // Template rows return TypeName. Otherwise the first non-blank of these is used: the
        // calculated summary_template_ (initRow sets it to empty), the Struct summary with a
        // trailing space, the Name field's value, then the Sequence text.
        if(isTemplate_) return TypeName;
				string txt=string.Empty;
				if(!string.IsNullOrWhiteSpace(summary_template_)) {
		      txt=CalculatedSummary(summary_template_);
		      if(!string.IsNullOrWhiteSpace(txt)) {
			      return txt;
		      }
				}
      txt = string.Empty
        + ((FIELD_Struct.IsEmpty)?string.Empty:Struct_Summary + " ")

        + string.Empty;
				if(string.IsNullOrWhiteSpace(txt)) {
        // The fallback applies only when the row has fields at all. If the Name field is missing
        // or null, the Sequence text is used instead.
        if(FieldKeys.Count >0) {
        IField field=FieldByName("Name");
          if(field!=null && field.FieldValue!=null) {
            txt=field.FieldValue.ToString();
          }
          else {
					// Sequence text of 512 characters or more is cut to its first 511. For
					// example, a 600-character text keeps characters 0 to 510.
					if(Sequence_Summary!=null)
						if(Sequence_Summary.Length<512)
							txt=Sequence_Summary;
						else
							txt=Sequence_Summary.Substring(0,511);
          }
        }
				}
				// Every non-template summary passes through GetSummary_ManualCode before it is
				// returned.
				txt = GetSummary_ManualCode(txt);
        return txt;
      }
    }

    /// <summary>
    /// Uses the full constructor with template set to false, so the copy gets its own fields and
    /// collections. It then flags the copy and copies values through CopyTo.
    /// </summary>
    public override IRow Copy() {
      STRUCTRESTRICTION row=new STRUCTRESTRICTION(manager_,document_,parent_,ParentRow,ParentTreeRow, false, TypeName);
      row.isCopy_=true;
      CopyTo(row);
      return row;
    }
    public override void CopyTo(IRow row) {
      base.CopyTo(row);
    }
    protected override void loadFieldsBack() {
      // The casts require each F_N_ name to map to a field of the declared type in
      // fieldcollection.
      Sequence_=(FieldInt)fieldcollection[F_N_Sequence];
      Struct_=(FieldRow)fieldcollection[F_N_Struct];
      AllowRead_=(FieldEnum)fieldcollection[F_N_AllowRead];
      AllowAdd_=(FieldEnum)fieldcollection[F_N_AllowAdd];
      AllowEdit_=(FieldEnum)fieldcollection[F_N_AllowEdit];
      AllowDelete_=(FieldEnum)fieldcollection[F_N_AllowDelete];
      base.loadFieldsBack();
    }

    protected override void loadCollectionBack() {
      // These keys must match those used with PieceCollectionAdd in initRow, or the casts and
      // lookups fail.
      FIELDRESTRICTIONCollection_=(FIELDRESTRICTIONCollection)PieceCollection_[FIELDRESTRICTIONKey];
      PARTCOLLMENURESTRICTCollection_=(PARTCOLLMENURESTRICTCollection)PieceCollection_[PARTCOLLMENURESTRICTKey];
      PARTMENURESTRICTCollection_=(PARTMENURESTRICTCollection)PieceCollection_[PARTMENURESTRICTKey];
      base.loadCollectionBack();
    }
    public override bool IsHaveMultilanguageData =>false;

	  public override bool IsLoggable => false;

	  /// <summary>
	  /// Points the target row's collection fields at this row's collection objects instead of
	  /// building new ones. row_in must be a STRUCTRESTRICTION.
	  /// </summary>
	  protected override void setCollectionInCopy(Row row_in) {
      ((row_in as STRUCTRESTRICTION).FIELDRESTRICTIONCollection_) = FIELDRESTRICTIONCollection_;
      ((row_in as STRUCTRESTRICTION).PARTCOLLMENURESTRICTCollection_) = PARTCOLLMENURESTRICTCollection_;
      ((row_in as STRUCTRESTRICTION).PARTMENURESTRICTCollection_) = PARTMENURESTRICTCollection_;
      base.setCollectionInCopy(row_in);
    }

		/// <summary>
		/// The hooks called around construction, summary and save do nothing here. The summary hook
		/// returns its input unchanged.
		/// </summary>
		protected void BeforeConstructor_ManualCode() {

          }
		protected void AfterConstructor_ManualCode() {
			
		}
    protected string GetSummary_ManualCode(string result) {

			return result;
    }
    protected void BeforeSave_ManualCode() {
      
    }
    protected void AfterSave_ManualCode(bool result) {
      
    }


	}
}
