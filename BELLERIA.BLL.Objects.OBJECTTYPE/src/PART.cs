/*
 * Defines the PART row of the OBJECTTYPE document. The row holds seventeen typed fields and, when
 * it is a real row with a parent collection, twelve child row collections. Every constructor runs
 * the same sequence: manual hook, type names, initRow, manual hook. initRow builds each field,
 * registers it with fieldAdd, and keeps a typed reference in a private member; the typed
 * properties read and write through those references. loadFieldsBack and loadCollectionBack rebind
 * the references from the base class's stores. Summary builds a display text from a template, from
 * Caption and Name, or from Name or Sequence.
 */
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
/// <summary>
/// A row that lives in a row collection, not a standalone document. Field values are kept in
/// BELLERIA.BLL.Fields objects owned by the base Row, and the private members below only point at
/// them.
/// </summary>
public class PART : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
{
	/// <summary>
	/// Template row for "PART", taken from the owning document. It is set only when the row has a
	/// document and is not itself a template; otherwise it stays null.
	/// </summary>
	protected BELLERIA.BLL.Document.IRow rowtemplate;

    #region public const
	/// <summary>
	/// Номер пп
	/// </summary>
	public const string F_N_Sequence = "Sequence";
	/// <summary>
	/// Тип части
	/// </summary>
	public const string F_N_PartType = "PartType";
	/// <summary>
	/// Заголовок
	/// </summary>
	public const string F_N_Caption = "Caption";
	/// <summary>
	/// Название
	/// </summary>
	public const string F_N_Name = "Name";
	/// <summary>
	/// Описание
	/// </summary>
	public const string F_N_the_Comment = "the_Comment";
	/// <summary>
	/// Искользовать из инденксированания
	/// </summary>
	public const string F_N_ManualRegister = "ManualRegister";
	/// <summary>
	/// При создании
	/// </summary>
	public const string F_N_OnCreateAction = "OnCreateAction";
	/// <summary>
	/// При сохранении
	/// </summary>
	public const string F_N_OnSaveAction = "OnSaveAction";
	/// <summary>
	/// При отработки
	/// </summary>
	public const string F_N_OnRunAction = "OnRunAction";
	/// <summary>
	/// При удалении
	/// </summary>
	public const string F_N_OnDeleteAction = "OnDeleteAction";
	/// <summary>
	/// Вид действия для объекта
	/// </summary>
	public const string F_N_AddBehaivor = "AddBehaivor";
	/// <summary>
	/// Объект расширения
	/// </summary>
	public const string F_N_ExtenderObject = "ExtenderObject";
	/// <summary>
	/// Шаблон для краткого описания
	/// </summary>
	public const string F_N_shablonBrief = "shablonBrief";
	/// <summary>
	/// Вести журнал изменений часть
	/// </summary>
	public const string F_N_IsJournalChange = "IsJournalChange";
	/// <summary>
	/// Представление для выборa
	/// </summary>
	public const string F_N_ChooseView = "ChooseView";
	/// <summary>
	/// Использовать для наименования объекта
	/// </summary>
	public const string F_N_IsObjectName = "IsObjectName";
	/// <summary>
	/// Описание связа с журналом
	/// </summary>
	public const string F_N_Journal = "Journal";
	/// <summary>
	/// These keys register the child collections in initRow and select them in PieceByKey. Changing
	/// a value here changes the lookup key in both places.
	/// </summary>
	public const string PARTKey = "PART";
	public const string PARTCaption = "PART";
	public const string FIELDKey = "FIELD";
	public const string PARTMENUKey = "PARTMENU";
	public const string UNIQUECONSTRAINTKey = "UNIQUECONSTRAINT";
	public const string PARTVIEWKey = "PARTVIEW";
	public const string ExtenderInterfaceKey = "ExtenderInterface";
	public const string ROWUIEVENTSKey = "ROWUIEVENTS";
	public const string ROWCOLLUIEVENTSKey = "ROWCOLLUIEVENTS";
	public const string ROWEVENTSKey = "ROWEVENTS";
	public const string ROWCOLLEVENTSKey = "ROWCOLLEVENTS";
	public const string PARTCOLLMENUKey = "PARTCOLLMENU";
	public const string PART_EXTENDERKey = "PART_EXTENDER";
    #endregion
	#region public BELLERIA.BLL.Fields FIELD_first_small
	/// <summary>
	/// Each field has three accessors: FIELD_ returns the field object itself, _Summary returns its
	/// ViewValue as text (empty when ViewValue is null), and the plain property reads or writes
	/// Value.
	/// </summary>
	public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }
	public string Sequence_Summary
	{
		get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); }
	}
	/// <summary>
	/// Reads Value directly, so it relies on initRow having created Sequence_. Sequence_ is only
	/// null if that step was skipped.
	/// </summary>
	public int Sequence { 
		get { return Sequence_.Value; }
		set { Sequence_.Value = value;}
	}

	public BELLERIA.BLL.Fields.FieldEnum FIELD_PartType { get { return PartType_; } }
	public string PartType_Summary
	{
		get { return FIELD_PartType.ViewValue == null ? string.Empty : FIELD_PartType.ViewValue.ToString(); }
	}
	/// <summary>
	/// The enum is stored as an int. A stored value with no matching enumPartType member still
	/// casts without error and comes back as a bare number.
	/// </summary>
	public enumPartType PartType { 
		get { return (enumPartType)PartType_.Value; }
		set { PartType_.Value = (int)value;}
	}

	public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Caption { get { return Caption_; } }
	public string Caption_Summary
	{
		get { return FIELD_Caption.ViewValue == null ? string.Empty : FIELD_Caption.ViewValue.ToString(); }
	}
	/// <summary>
	/// Caption is a localized string limited to 512 characters, matching the MaxLength set on
	/// Caption_ in initRow.
	/// </summary>
	public string Caption
	{
		get { return Caption_.Value; }
		// Null, empty and whitespace-only values are stored as given. Longer text is cut rather
		// than rejected: a 600-character caption keeps its first 512 characters.
		set { if (string.IsNullOrWhiteSpace(value)) { Caption_.Value = value; } else {Caption_.Value = value.Length > 512?value.Substring(0, 512):value;}
		}
	}

	public BELLERIA.BLL.Fields.FieldString FIELD_Name { get { return Name_; } }
	public string Name_Summary
	{
		get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
	}
	/// <summary>
	/// Name follows the same rule as Caption but with a limit of 64, matching Name_.MaxLength. A
	/// 70-character name keeps characters 0 to 63.
	/// </summary>
	public string Name
	{
		get { return Name_.Value; }
		set { if (string.IsNullOrWhiteSpace(value)) { Name_.Value = value; } else {Name_.Value = value.Length > 64?value.Substring(0, 64):value;}
		}
	}

	public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_the_Comment { get { return the_Comment_; } }
	public string the_Comment_Summary
	{
		get { return FIELD_the_Comment.ViewValue == null ? string.Empty : FIELD_the_Comment.ViewValue.ToString(); }
	}
	public string the_Comment
	{
		get { return the_Comment_.Value; }
		set { the_Comment_.Value = value;}
	}

	public BELLERIA.BLL.Fields.FieldEnum FIELD_ManualRegister { get { return ManualRegister_; } }
	public string ManualRegister_Summary
	{
		get { return FIELD_ManualRegister.ViewValue == null ? string.Empty : FIELD_ManualRegister.ViewValue.ToString(); }
	}
	/// <summary>
	/// Boolean-like flags are kept as FieldEnum values over the "Boolean" enumerator and cast to
	/// enumBoolean. ManualRegister starts at -1 after initRow.
	/// </summary>
	public enumBoolean ManualRegister { 
		get { return (enumBoolean)ManualRegister_.Value; }
		set { ManualRegister_.Value = (int)value;}
	}

	public BELLERIA.BLL.Fields.FieldRow FIELD_OnCreateAction { get { return OnCreateAction_; } }
	public string OnCreateAction_Summary
	{
		get { return FIELD_OnCreateAction.ViewValue == null ? string.Empty : FIELD_OnCreateAction.ViewValue.ToString(); }
	}
	/// <summary>
	/// The four action properties and ChooseView hold references to other rows of the same
	/// document. initRow points these four at the PARTMENU collection.
	/// </summary>
	public BELLERIA.BLL.Document.IRow OnCreateAction { 
		get { return OnCreateAction_.Value; }
		set { OnCreateAction_.Value = value;}
	}

	public BELLERIA.BLL.Fields.FieldRow FIELD_OnSaveAction { get { return OnSaveAction_; } }
	public string OnSaveAction_Summary
	{
		get { return FIELD_OnSaveAction.ViewValue == null ? string.Empty : FIELD_OnSaveAction.ViewValue.ToString(); }
	}
	public BELLERIA.BLL.Document.IRow OnSaveAction { 
		get { return OnSaveAction_.Value; }
		set { OnSaveAction_.Value = value;}
	}

	public BELLERIA.BLL.Fields.FieldRow FIELD_OnRunAction { get { return OnRunAction_; } }
	public string OnRunAction_Summary
	{
		get { return FIELD_OnRunAction.ViewValue == null ? string.Empty : FIELD_OnRunAction.ViewValue.ToString(); }
	}
	public BELLERIA.BLL.Document.IRow OnRunAction { 
		get { return OnRunAction_.Value; }
		set { OnRunAction_.Value = value;}
	}

	public BELLERIA.BLL.Fields.FieldRow FIELD_OnDeleteAction { get { return OnDeleteAction_; } }
	public string OnDeleteAction_Summary
	{
		get { return FIELD_OnDeleteAction.ViewValue == null ? string.Empty : FIELD_OnDeleteAction.ViewValue.ToString(); }
	}
	public BELLERIA.BLL.Document.IRow OnDeleteAction { 
		get { return OnDeleteAction_.Value; }
		set { OnDeleteAction_.Value = value;}
	}

	public BELLERIA.BLL.Fields.FieldEnum FIELD_AddBehaivor { get { return AddBehaivor_; } }
	public string AddBehaivor_Summary
	{
		get { return FIELD_AddBehaivor.ViewValue == null ? string.Empty : FIELD_AddBehaivor.ViewValue.ToString(); }
	}
	public enumPartAddBehaivor AddBehaivor { 
		get { return (enumPartAddBehaivor)AddBehaivor_.Value; }
		set { AddBehaivor_.Value = (int)value;}
	}

	/// <summary>
	/// GalbeTec fields hold document references and are exposed as IDocument. ExtenderObject and
	/// Journal are the two members of this kind.
	/// </summary>
	public BELLERIA.BLL.Fields.GalbeTec FIELD_ExtenderObject { get { return ExtenderObject_; } }
	public string ExtenderObject_Summary
	{
		get { return FIELD_ExtenderObject.ViewValue == null ? string.Empty : FIELD_ExtenderObject.ViewValue.ToString(); }
	}
	public BELLERIA.BLL.Document.IDocument ExtenderObject { 
		get { return ExtenderObject_.Value; }
		set { ExtenderObject_.Value = value;}
	}

	public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_shablonBrief { get { return shablonBrief_; } }
	public string shablonBrief_Summary
	{
		get { return FIELD_shablonBrief.ViewValue == null ? string.Empty : FIELD_shablonBrief.ViewValue.ToString(); }
	}
	public string shablonBrief
	{
		get { return shablonBrief_.Value; }
		set { if (string.IsNullOrWhiteSpace(value)) { shablonBrief_.Value = value; } else {shablonBrief_.Value = value.Length > 512?value.Substring(0, 512):value;}
		}
	}

	public BELLERIA.BLL.Fields.FieldEnum FIELD_IsJournalChange { get { return IsJournalChange_; } }
	public string IsJournalChange_Summary
	{
		get { return FIELD_IsJournalChange.ViewValue == null ? string.Empty : FIELD_IsJournalChange.ViewValue.ToString(); }
	}
	public enumBoolean IsJournalChange { 
		get { return (enumBoolean)IsJournalChange_.Value; }
		set { IsJournalChange_.Value = (int)value;}
	}

	public BELLERIA.BLL.Fields.FieldRow FIELD_ChooseView { get { return ChooseView_; } }
	public string ChooseView_Summary
	{
		get { return FIELD_ChooseView.ViewValue == null ? string.Empty : FIELD_ChooseView.ViewValue.ToString(); }
	}
	public BELLERIA.BLL.Document.IRow ChooseView { 
		get { return ChooseView_.Value; }
		set { ChooseView_.Value = value;}
	}

	public BELLERIA.BLL.Fields.FieldEnum FIELD_IsObjectName { get { return IsObjectName_; } }
	public string IsObjectName_Summary
	{
		get { return FIELD_IsObjectName.ViewValue == null ? string.Empty : FIELD_IsObjectName.ViewValue.ToString(); }
	}
	public enumBoolean IsObjectName { 
		get { return (enumBoolean)IsObjectName_.Value; }
		set { IsObjectName_.Value = (int)value;}
	}

	public BELLERIA.BLL.Fields.GalbeTec FIELD_Journal { get { return Journal_; } }
	public string Journal_Summary
	{
		get { return FIELD_Journal.ViewValue == null ? string.Empty : FIELD_Journal.ViewValue.ToString(); }
	}
	public BELLERIA.BLL.Document.IDocument Journal { 
		get { return Journal_.Value; }
		set { Journal_.Value = value;}
	}

 
	/// <summary>
	/// Sibling collection built last in initRow with the parent row and this row. Like the other
	/// collections, it is null for templates and rows built without a parent collection.
	/// </summary>
	public PARTCollection PARTCollection { get { return PARTCollection_; } }
	#endregion
	#region private BELLERIA.BLL.Fields
	 /// <summary>
	 /// Typed shortcuts to the fields stored in the base class's field collection. They are null
	 /// until initRow creates them or loadFieldsBack rebinds them.
	 /// </summary>
	 BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
	 BELLERIA.BLL.Fields.FieldEnum PartType_ = null;
	 BELLERIA.BLL.Fields.FieldStringLocalized Caption_ = null;
	 BELLERIA.BLL.Fields.FieldString Name_ = null;
	 BELLERIA.BLL.Fields.FieldMemoLocalized the_Comment_ = null;
	 BELLERIA.BLL.Fields.FieldEnum ManualRegister_ = null;
	 BELLERIA.BLL.Fields.FieldRow OnCreateAction_ = null;
	 BELLERIA.BLL.Fields.FieldRow OnSaveAction_ = null;
	 BELLERIA.BLL.Fields.FieldRow OnRunAction_ = null;
	 BELLERIA.BLL.Fields.FieldRow OnDeleteAction_ = null;
	 BELLERIA.BLL.Fields.FieldEnum AddBehaivor_ = null;
	 BELLERIA.BLL.Fields.GalbeTec ExtenderObject_ = null;
	 BELLERIA.BLL.Fields.FieldStringLocalized shablonBrief_ = null;
	 BELLERIA.BLL.Fields.FieldEnum IsJournalChange_ = null;
	 BELLERIA.BLL.Fields.FieldRow ChooseView_ = null;
	 BELLERIA.BLL.Fields.FieldEnum IsObjectName_ = null;
	 BELLERIA.BLL.Fields.GalbeTec Journal_ = null;

	 PARTCollection PARTCollection_ = null;

    #endregion

    #region Collections
    /// <summary>
    /// Поля
    /// </summary>
    public string FIELDCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
    /// <summary>
    /// Child collection for the FIELD key. It stays null unless initRow ran with a non-null parent
    /// on a non-template row, so callers of FIELDCollection must handle null.
    /// </summary>
    private FIELDCollection FIELDCollection_ = null;
    /// <summary>
    /// Меню страницы раздела
    /// </summary>
    public string PARTMENUCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGB0YLRgNC+0LrQuCDRgNCw0LfQtNC10LvQsA==");
    private PARTMENUCollection PARTMENUCollection_ = null;
    /// <summary>
    /// Ограничение уникальности
    /// </summary>
    public string UNIQUECONSTRAINTCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjQtSDRg9C90LjQutCw0LvRjNC90L7RgdGC0Lg=");
    private UNIQUECONSTRAINTCollection UNIQUECONSTRAINTCollection_ = null;
    /// <summary>
    /// Представления
    /// </summary>
    public string PARTVIEWCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU=");
    private PARTVIEWCollection PARTVIEWCollection_ = null;
    /// <summary>
    /// Интерфейсы расширения
    /// </summary>
    public string ExtenderInterfaceCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGB0Ysg0YDQsNGB0YjQuNGA0LXQvdC40Y8=");
    private ExtenderInterfaceCollection ExtenderInterfaceCollection_ = null;
    /// <summary>
    /// События UI строки
    /// </summary>
    public string ROWUIEVENTSCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0YHRgtGA0L7QutC4");
    private ROWUIEVENTSCollection ROWUIEVENTSCollection_ = null;
    /// <summary>
    /// События UI коллекции
    /// </summary>
    public string ROWCOLLUIEVENTSCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0LrQvtC70LvQtdC60YbQuNC4");
    private ROWCOLLUIEVENTSCollection ROWCOLLUIEVENTSCollection_ = null;
    /// <summary>
    /// События строки
    /// </summary>
    public string ROWEVENTSCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0YHRgtGA0L7QutC4");
    private ROWEVENTSCollection ROWEVENTSCollection_ = null;
    /// <summary>
    /// События коллекции
    /// </summary>
    public string ROWCOLLEVENTSCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0LrQvtC70LvQtdC60YbQuNC4");
    private ROWCOLLEVENTSCollection ROWCOLLEVENTSCollection_ = null;
    /// <summary>
    /// Меню страницы раздела
    /// </summary>
    public string PARTCOLLMENUCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGA0LDQt9C00LXQu9Cw");
    private PARTCOLLMENUCollection PARTCOLLMENUCollection_ = null;
    /// <summary>
    /// Расширение раздела
    /// </summary>
    public string PART_EXTENDERCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC40Y8g0YDQsNC30LTQtdC70LA=");
    private PART_EXTENDERCollection PART_EXTENDERCollection_ = null;
    #endregion
	
    /// <summary>
    /// Creates a new row with a given ID inside a tree. isNew is set before initRow so the row
    /// counts as new during field setup.
    /// </summary>
    public PART(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow
		, System.Guid IDnew)
		: base(parent, parentRow, parentTreeRow)
	{
        BeforeConstructor_ManualCode();
		// typeName_ and documentTypeName_ are set before initRow because the field and collection
		// setup there runs on this row.
		typeName_ = "PART";
		documentTypeName_ = "OBJECTTYPE";
		// Only the constructors that take an explicit ID mark the row as new. The other
		// constructors leave isNew to the base class.
		isNew = true;
		initRow(parent, parentRow);
        // onload is raised around the ID write, the same way initRow raises it around field setup.
        // The ID is written through FieldByName("ID") because PART has no typed ID member.
        onload = true;
		base.FieldByName("ID").FieldValue = IDnew;
		onload = false;
        AfterConstructor_ManualCode();
	}
    public FIELDCollection FIELDCollection { get { return FIELDCollection_; } }
    public PARTMENUCollection PARTMENUCollection { get { return PARTMENUCollection_; } }
    public UNIQUECONSTRAINTCollection UNIQUECONSTRAINTCollection { get { return UNIQUECONSTRAINTCollection_; } }
    public PARTVIEWCollection PARTVIEWCollection { get { return PARTVIEWCollection_; } }
    public ExtenderInterfaceCollection ExtenderInterfaceCollection { get { return ExtenderInterfaceCollection_; } }
    public ROWUIEVENTSCollection ROWUIEVENTSCollection { get { return ROWUIEVENTSCollection_; } }
    public ROWCOLLUIEVENTSCollection ROWCOLLUIEVENTSCollection { get { return ROWCOLLUIEVENTSCollection_; } }
    public ROWEVENTSCollection ROWEVENTSCollection { get { return ROWEVENTSCollection_; } }
    public ROWCOLLEVENTSCollection ROWCOLLEVENTSCollection { get { return ROWCOLLEVENTSCollection_; } }
    public PARTCOLLMENUCollection PARTCOLLMENUCollection { get { return PARTCOLLMENUCollection_; } }
    public PART_EXTENDERCollection PART_EXTENDERCollection { get { return PART_EXTENDERCollection_; } }

	/// <summary>
	/// Same as the tree constructor above, without a parent tree row.
	/// </summary>
	public PART( BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow
		, System.Guid IDnew)
		: base(parent, parentRow)
	{
        BeforeConstructor_ManualCode();
		typeName_ = "PART";
		documentTypeName_ = "OBJECTTYPE";
		isNew = true;
		initRow(parent, parentRow);
        onload = true;
		base.FieldByName("ID").FieldValue = IDnew;
		onload = false;
        AfterConstructor_ManualCode();
	}
	/// <summary>
	/// Builds a row without assigning an ID or touching isNew. The ID is left to the base
	/// constructor or to later loading.
	/// </summary>
	public PART(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		: base(parent, parentRow)
	{
        BeforeConstructor_ManualCode();
		typeName_ = "PART";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}
	public PART(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
		: base(parent, parentRow, parentTreeRow)
	{
        BeforeConstructor_ManualCode();
		typeName_ = "PART";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}
	/// <summary>
	/// Constructors taking a template flag pass it to the base, which sets isTemplate_. A template
	/// row gets its fields but no child collections and no rowtemplate.
	/// </summary>
	public PART(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent,
		BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
		: base(document, parent, parentRow, parentTreeRow, template)
	{
        BeforeConstructor_ManualCode();
		typeName_ = "PART";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}
	public PART(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent,
		BELLERIA.BLL.Document.IRow parentRow, bool template)
		: base(document, parent, parentRow, template)
	{
        BeforeConstructor_ManualCode();
		typeName_ = "PART";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}
	/// <summary>
	/// Manager-aware overload used by Copy. The typeName argument goes to the base, but typeName_
	/// is then overwritten with "PART".
	/// </summary>
	public PART(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent,
		BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
		: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
	{
        BeforeConstructor_ManualCode();
		typeName_ = "PART";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}
	public PART(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent,
		BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
		: base(manager, document, parent, parentRow, template, typeName)
	{
        BeforeConstructor_ManualCode();
		typeName_ = "PART";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
        AfterConstructor_ManualCode();
	}
	/// <summary>
	/// Shared setup for all constructors. It sets the row kind and caption, picks up the row
	/// template, builds every field, builds the child collections when allowed, fills
	/// ParentTreeRowID, and subscribes the row to its document.
	/// </summary>
	private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
	{
		rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
		current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7");
		// Document is cast to the concrete Document class, so a document of another IDocument type
		// would throw here.
		if (document_ != null && !isTemplate_)
			rowtemplate = ((BELLERIA.BLL.Document.Document)Document).GetRowTemplate("PART");
		
		// Removes the inherited ParentRowID field before the PART fields are added.
		base.fieldRemove("ParentRowID");
		
		onload = true;
		summary_template_ = "";
		
	// Each field is built the same way: a constructor array holding the default value, then
	// CodeName, AllowDBNull, a caption and ParentRow, and finally fieldAdd under its F_N_ name so
	// FieldByName and loadFieldsBack can find it.
	object[] _Sequence_construct = new object[]{0};
	Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, _Sequence_construct);
	Sequence_.CodeName = "Int";
	Sequence_.AllowDBNull = false;
	Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
	Sequence_.ParentRow = this;
	fieldAdd(F_N_Sequence, Sequence_);

	// Enum fields start from -1 and get their value list from the Manager. Without a Manager,
	// DataTable is not set, but the field is still added and given a value.
	object[] _PartType_construct = new object[]{-1};
	PartType_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_PartType, _PartType_construct);
	// In each EnumeratorToDataTable call in this method, the boolean argument equals the
	// AllowDBNull value given to the same field: false for PartType and ManualRegister, true for
	// AddBehaivor, IsJournalChange and IsObjectName.
	if (((BELLERIA.BLL.Document.IRow)this).Manager != null)
		PartType_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable(F_N_PartType, false);
	PartType_.CodeName = F_N_PartType;
	PartType_.AllowDBNull = false;
	PartType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0YLRgNGD0LrRgtGA0Ys=");
	PartType_.ParentRow = this;
	fieldAdd(F_N_PartType, PartType_);
	// AssignValue runs after fieldAdd, so the field is already attached to this row when the
	// starting value of 1 is set.
	PartType_.AssignValue(1);
		
	object[] _Caption_construct = new object[]{string.Empty};
	Caption_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Caption, _Caption_construct);
	Caption_.MaxLength = 512;
	Caption_.CodeName = "MultiLanguageString";
	Caption_.AllowDBNull = false;
	Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
	Caption_.ParentRow = this;
	fieldAdd(F_N_Caption, Caption_);

	object[] _Name_construct = new object[]{string.Empty};
	Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, _Name_construct);
	Name_.MaxLength = 64;
	Name_.CodeName = "SystemCode";
	Name_.AllowDBNull = false;
	Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
	Name_.ParentRow = this;
	fieldAdd(F_N_Name, Name_);
	// The validation pattern is attached after fieldAdd and applies to values checked later by the
	// field.
	Name_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
	
	object[] _the_Comment_construct = new object[]{string.Empty};
	the_Comment_ = new BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_the_Comment, _the_Comment_construct);
	the_Comment_.CodeName = "MultiLanguageMemo";
	the_Comment_.AllowDBNull = true;
	the_Comment_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
	the_Comment_.ParentRow = this;
	fieldAdd(F_N_the_Comment, the_Comment_);

	// Uses the shared "Boolean" enumerator and does not allow null, unlike IsJournalChange and
	// IsObjectName, which also use "Boolean" but allow null.
	object[] _ManualRegister_construct = new object[]{-1};
	ManualRegister_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_ManualRegister, _ManualRegister_construct);
	if (((BELLERIA.BLL.Document.IRow)this).Manager != null)
		ManualRegister_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
	ManualRegister_.CodeName = "Boolean";
	ManualRegister_.AllowDBNull = false;
	ManualRegister_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdC60LvRjtGH0LjRgtGMINC40Lcg0LjQvdC00LXQutGB0LjRgNC+0LLQsNC90LjRjw==");
	ManualRegister_.ParentRow = this;
	fieldAdd(F_N_ManualRegister, ManualRegister_);
	// Starts at -1, the same value the field was constructed with, rather than 0 as the other
	// Boolean-type fields get.
	ManualRegister_.AssignValue(-1);
		

	// Row reference arguments are: empty Guid, the row's Manager, the target collection key, the
	// document type "OBJECTTYPE", and this row. OnCreateAction, OnSaveAction, OnRunAction and
	// OnDeleteAction all use PARTMENUKey.
	object[] _OnCreateAction_construct = new object[]{System.Guid.Empty
					, ((BELLERIA.BLL.Document.IRow)this).Manager
					, PARTMENUKey
					, "OBJECTTYPE"					
					, this};
	OnCreateAction_ = new BELLERIA.BLL.Fields.FieldRow(F_N_OnCreateAction, _OnCreateAction_construct);
	// The default filter limits selectable rows to those whose DocumentID equals this row's
	// DocumentID, read at the moment initRow runs.
	OnCreateAction_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 
							0, "", "DocumentID", FDFilter_operand.equal , DocumentID);
	
	OnCreateAction_.CodeName = "RowReference";
	OnCreateAction_.AllowDBNull = true;
	OnCreateAction_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC4INGB0L7Qt9C00LDQvdC40Lg=");
	OnCreateAction_.ParentRow = this;
	fieldAdd(F_N_OnCreateAction, OnCreateAction_);


	object[] _OnSaveAction_construct = new object[]{System.Guid.Empty
					, ((BELLERIA.BLL.Document.IRow)this).Manager
					, PARTMENUKey
					, "OBJECTTYPE"					
					, this};
	OnSaveAction_ = new BELLERIA.BLL.Fields.FieldRow(F_N_OnSaveAction, _OnSaveAction_construct);
	OnSaveAction_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 
							0, "", "DocumentID", FDFilter_operand.equal , DocumentID);
	
	OnSaveAction_.CodeName = "RowReference";
	OnSaveAction_.AllowDBNull = true;
	OnSaveAction_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC4INGB0L7RhdGA0LDQvdC10L3QuNC4");
	OnSaveAction_.ParentRow = this;
	fieldAdd(F_N_OnSaveAction, OnSaveAction_);


	object[] _OnRunAction_construct = new object[]{System.Guid.Empty
					, ((BELLERIA.BLL.Document.IRow)this).Manager
					, PARTMENUKey
					, "OBJECTTYPE"					
					, this};
	OnRunAction_ = new BELLERIA.BLL.Fields.FieldRow(F_N_OnRunAction, _OnRunAction_construct);
	OnRunAction_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 
							0, "", "DocumentID", FDFilter_operand.equal , DocumentID);
	
	OnRunAction_.CodeName = "RowReference";
	OnRunAction_.AllowDBNull = true;
	OnRunAction_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC4INC+0YLQutGA0YvRgtC40Lg=");
	OnRunAction_.ParentRow = this;
	fieldAdd(F_N_OnRunAction, OnRunAction_);


	object[] _OnDeleteAction_construct = new object[]{System.Guid.Empty
					, ((BELLERIA.BLL.Document.IRow)this).Manager
					, PARTMENUKey
					, "OBJECTTYPE"					
					, this};
	OnDeleteAction_ = new BELLERIA.BLL.Fields.FieldRow(F_N_OnDeleteAction, _OnDeleteAction_construct);
	OnDeleteAction_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 
							0, "", "DocumentID", FDFilter_operand.equal , DocumentID);
	
	OnDeleteAction_.CodeName = "RowReference";
	OnDeleteAction_.AllowDBNull = true;
	OnDeleteAction_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC4INGD0LTQsNC70LXQvdC40Lg=");
	OnDeleteAction_.ParentRow = this;
	fieldAdd(F_N_OnDeleteAction, OnDeleteAction_);

	// The enumerator here is "PartAddBehaivor", while the field name is "AddBehaivor".
	object[] _AddBehaivor_construct = new object[]{-1};
	AddBehaivor_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_AddBehaivor, _AddBehaivor_construct);
	if (((BELLERIA.BLL.Document.IRow)this).Manager != null)
		AddBehaivor_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("PartAddBehaivor", true);
	AddBehaivor_.CodeName = "PartAddBehaivor";
	AddBehaivor_.AllowDBNull = true;
	AddBehaivor_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtCy0LXQtNC10L3QuNC1INC/0YDQuCDQtNC+0LHQsNCy0LvQtdC90LjQuA==");
	AddBehaivor_.ParentRow = this;
	fieldAdd(F_N_AddBehaivor, AddBehaivor_);
	// Starts at 0 after attachment. IsJournalChange and IsObjectName also start at 0.
	AddBehaivor_.AssignValue(0);
		

	// Document reference arguments are: a type name, this row, and an empty Guid. The type name is
	// empty here, and Document_AllowChangeTypename is set, so the referenced document type is not
	// fixed.
	object[] _ExtenderObject_construct = new object[]{""
					, this
					, System.Guid.Empty};
	ExtenderObject_ = new BELLERIA.BLL.Fields.GalbeTec(F_N_ExtenderObject, _ExtenderObject_construct);
	// Only ExtenderObject sets this flag. Journal keeps its fixed "FDPartJournal" type.
	ExtenderObject_.Document_AllowChangeTypename=true;
	ExtenderObject_.CodeName = "DocumentReference";
	ExtenderObject_.AllowDBNull = true;
	ExtenderObject_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGK0LXQutGCINGA0LDRgdGI0LjRgNC10L3QuNGP");
	ExtenderObject_.ParentRow = this;
	fieldAdd(F_N_ExtenderObject, ExtenderObject_);

	object[] _shablonBrief_construct = new object[]{string.Empty};
	shablonBrief_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_shablonBrief, _shablonBrief_construct);
	shablonBrief_.MaxLength = 512;
	shablonBrief_.CodeName = "MultiLanguageString";
	shablonBrief_.AllowDBNull = true;
	shablonBrief_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KjQsNCx0LvQvtC9INC00LvRjyDQutGA0LDRgtC60L7Qs9C+INC+0YLQvtCx0YDQsNC20LXQvdC40Y8=");
	shablonBrief_.ParentRow = this;
	fieldAdd(F_N_shablonBrief, shablonBrief_);

	object[] _IsJournalChange_construct = new object[]{-1};
	IsJournalChange_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsJournalChange, _IsJournalChange_construct);
	if (((BELLERIA.BLL.Document.IRow)this).Manager != null)
		IsJournalChange_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("Boolean", true);
	IsJournalChange_.CodeName = "Boolean";
	IsJournalChange_.AllowDBNull = true;
	IsJournalChange_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGB0YLQuCDQttGD0YDQvdCw0Lsg0LjQt9C80LXQvdC10L3QuNC5");
	IsJournalChange_.ParentRow = this;
	fieldAdd(F_N_IsJournalChange, IsJournalChange_);
	IsJournalChange_.AssignValue(0);
		

	// ChooseView points at rows of the PARTVIEW collection, with the same same-document filter as
	// the action references.
	object[] _ChooseView_construct = new object[]{System.Guid.Empty
					, ((BELLERIA.BLL.Document.IRow)this).Manager
					, PARTVIEWKey
					, "OBJECTTYPE"					
					, this};
	ChooseView_ = new BELLERIA.BLL.Fields.FieldRow(F_N_ChooseView, _ChooseView_construct);
	ChooseView_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 
							0, "", "DocumentID", FDFilter_operand.equal , DocumentID);
	
	ChooseView_.CodeName = "RowReference";
	ChooseView_.AllowDBNull = true;
	ChooseView_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LUg0LTQu9GPINCy0YvQsdC+0YDQsA==");
	ChooseView_.ParentRow = this;
	fieldAdd(F_N_ChooseView, ChooseView_);

	object[] _IsObjectName_construct = new object[]{-1};
	IsObjectName_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsObjectName, _IsObjectName_construct);
	if (((BELLERIA.BLL.Document.IRow)this).Manager != null)
		IsObjectName_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("Boolean", true);
	IsObjectName_.CodeName = "Boolean";
	IsObjectName_.AllowDBNull = true;
	IsObjectName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdC/0L7Qu9GM0LfQvtCy0LDRgtGMINC00LvRjyDQvdCw0LjQvNC10L3QvtCy0LDQvdC40Y8g0L7QsdGK0LXQutGC0LA=");
	IsObjectName_.ParentRow = this;
	fieldAdd(F_N_IsObjectName, IsObjectName_);
	IsObjectName_.AssignValue(0);
		

	// Journal is fixed to the "FDPartJournal" document type and is the only field with a change
	// handler.
	object[] _Journal_construct = new object[]{"FDPartJournal"
					, this
					, System.Guid.Empty};
	Journal_ = new BELLERIA.BLL.Fields.GalbeTec(F_N_Journal, _Journal_construct);
	Journal_.CodeName = "DocumentReference";
	Journal_.AllowDBNull = true;
	Journal_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRgdCy0Y/Qt9C4INGBINC20YPRgNC90LDQu9C+0Lw=");
	Journal_.ParentRow = this;
	fieldAdd(F_N_Journal, Journal_);
// The handler is attached in initRow, so each constructor path attaches it once to the field
// object created here.
Journal_.OnChange += new BELLERIA.BLL.Document.Events.FieldEvent(Journal_OnChange_4BackRef);

		// Child collections need the parent collection's Document, which they receive cast to
		// Document. Rows built with a null parent, and all templates, keep every collection null.
		if (parent != null && !isTemplate_)
		{



		// Each collection is created with its key, the parent's document and this row, then
		// registered under the same key so PieceCollection_ and loadCollectionBack can find it.
		FIELDCollection_ = new FIELDCollection(FIELDKey, (Document)parent.Document, this);
		PieceCollectionAdd(FIELDKey, FIELDCollection_);


		PARTMENUCollection_ = new PARTMENUCollection(PARTMENUKey, (Document)parent.Document, this);
		PieceCollectionAdd(PARTMENUKey, PARTMENUCollection_);


		UNIQUECONSTRAINTCollection_ = new UNIQUECONSTRAINTCollection(UNIQUECONSTRAINTKey, (Document)parent.Document, this);
		PieceCollectionAdd(UNIQUECONSTRAINTKey, UNIQUECONSTRAINTCollection_);


		PARTVIEWCollection_ = new PARTVIEWCollection(PARTVIEWKey, (Document)parent.Document, this);
		PieceCollectionAdd(PARTVIEWKey, PARTVIEWCollection_);


		ExtenderInterfaceCollection_ = new ExtenderInterfaceCollection(ExtenderInterfaceKey, (Document)parent.Document, this);
		PieceCollectionAdd(ExtenderInterfaceKey, ExtenderInterfaceCollection_);


		ROWUIEVENTSCollection_ = new ROWUIEVENTSCollection(ROWUIEVENTSKey, (Document)parent.Document, this);
		PieceCollectionAdd(ROWUIEVENTSKey, ROWUIEVENTSCollection_);


		ROWCOLLUIEVENTSCollection_ = new ROWCOLLUIEVENTSCollection(ROWCOLLUIEVENTSKey, (Document)parent.Document, this);
		PieceCollectionAdd(ROWCOLLUIEVENTSKey, ROWCOLLUIEVENTSCollection_);


		ROWEVENTSCollection_ = new ROWEVENTSCollection(ROWEVENTSKey, (Document)parent.Document, this);
		PieceCollectionAdd(ROWEVENTSKey, ROWEVENTSCollection_);


		ROWCOLLEVENTSCollection_ = new ROWCOLLEVENTSCollection(ROWCOLLEVENTSKey, (Document)parent.Document, this);
		PieceCollectionAdd(ROWCOLLEVENTSKey, ROWCOLLEVENTSCollection_);


		PARTCOLLMENUCollection_ = new PARTCOLLMENUCollection(PARTCOLLMENUKey, (Document)parent.Document, this);
		PieceCollectionAdd(PARTCOLLMENUKey, PARTCOLLMENUCollection_);


		PART_EXTENDERCollection_ = new PART_EXTENDERCollection(PART_EXTENDERKey, (Document)parent.Document, this);
		PieceCollectionAdd(PART_EXTENDERKey, PART_EXTENDERCollection_);


		// Unlike the other collections, PARTCollection also receives ParentRow before this row,
		// and is registered under the literal "PART", which equals PARTKey.
		PARTCollection_ = new PARTCollection("PART", (Document)parent.Document, ParentRow, this);
		PieceCollectionAdd("PART", PARTCollection_);
		}
		// The field may not exist, so it is looked up before writing. A row with no parent tree
		// row gets Guid.Empty.
		if (FieldByName("ParentTreeRowID") != null)
		{
			FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID;
		}
		// Subscription happens after all fields and collections exist, so the subscriber receives
		// a fully built row.
		if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
		{
			((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
		}
		// onload is cleared only at the very end, so every assignment made during setup happens
		// with the flag raised.
		onload = false;
	}
		/// <summary>
		/// When Journal changes to a non-empty value, registers a back reference from the
		/// referenced document to this row. Clearing Journal adds nothing and removes nothing here.
		/// </summary>
		private void Journal_OnChange_4BackRef(object sender, BELLERIA.BLL.Document.Events.FieldArgs e)
		{
			// IsEmpty guards the helpers below, which read the document ID and type name from the
			// field's TypedValue.
			if (!e.Field.IsEmpty)
			{
				Manager.BackReferenceAdd(
					BELLERIA.BLL.Common.Utils.PropertiesHelper.GetDocumentID(e.Field.TypedValue), BELLERIA.BLL.Common.Utils.PropertiesHelper.GetDocumentTypeName(e.Field.TypedValue), "FDPartJournal", "PART", true, true, this);
			}
		}	
    /// <summary>
    /// Templates are never written. Save on a template still runs both manual hooks and returns
    /// true.
    /// </summary>
    public override bool Save(bool recursive)
    {
        bool result = true;
        BeforeSave_ManualCode();
        // result stays true unless base.Save runs and reports otherwise.
        if (!isTemplate_)
        {
            result = base.Save(recursive);
        }
        // The recursive flag is passed on as the hook's only argument.
        AfterSave_ManualCode(recursive);
        return result;
    }
	
    /// <summary>
    /// The non-recursive overload follows the same order and passes false to the after-save hook.
    /// </summary>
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
    /// <summary>
    /// Maps a collection key to this row's child collection. The result is null for templates, for
    /// a blank or null key, for any unknown key, and for a known key whose collection was never
    /// built.
    /// </summary>
    public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
	{
        // Checked first because templates never get child collections.
        if (isTemplate_)
            return null;
		if (string.IsNullOrWhiteSpace(Key))
			return null;
		// Keys are compared exactly by the switch, so case and surrounding spaces must match the
		// constants.
		switch (Key)
		{
            case FIELDKey:
                return FIELDCollection_;
            case PARTMENUKey:
                return PARTMENUCollection_;
            case UNIQUECONSTRAINTKey:
                return UNIQUECONSTRAINTCollection_;
            case PARTVIEWKey:
                return PARTVIEWCollection_;
            case ExtenderInterfaceKey:
                return ExtenderInterfaceCollection_;
            case ROWUIEVENTSKey:
                return ROWUIEVENTSCollection_;
            case ROWCOLLUIEVENTSKey:
                return ROWCOLLUIEVENTSCollection_;
            case ROWEVENTSKey:
                return ROWEVENTSCollection_;
            case ROWCOLLEVENTSKey:
                return ROWCOLLEVENTSCollection_;
            case PARTCOLLMENUKey:
                return PARTCOLLMENUCollection_;
            case PART_EXTENDERKey:
                return PART_EXTENDERCollection_;
                // PARTKey is "PART", the key used when PARTCollection_ was registered in initRow.
                case PARTKey:
				return PARTCollection_;
		}
		return null;
	}
    /// <summary>
    /// The explicit interface member forwards to the override below, so calls through IRow and
    /// through PART give the same text.
    /// </summary>
    string BELLERIA.BLL.Document.IRow.Summary { get { return this.Summary; } }
	/// <summary>
	/// Picks the first non-blank result from a template, from Caption and Name, or from Name or
	/// Sequence, then passes it through GetSummary_ManualCode.
	/// </summary>
	public override string Summary	{
		get
		{
			// A template row returns its type name and ignores its field values.
			if (isTemplate_)
				return base.TypeName;
			string result = string.Empty;
			// summary_template_ is set to empty in initRow, so this branch applies only if
			// something sets a template later. A template that evaluates to blank falls through to
			// the field-based text.
			if (!string.IsNullOrWhiteSpace(summary_template_))
			{
				result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result))
				{
					return result;
				}
			}
			// Each non-empty field contributes its view text plus a space. For example, Caption
			// "Orders" and Name "Order" give "Orders Order " with a trailing space.
			result = string.Empty
				+ (FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary+" ")
				+ (FIELD_Name.IsEmpty ? string.Empty : Name_Summary+" ")
				+ string.Empty
				;
			// Reached only when both Caption and Name are empty or produce only whitespace.
			if (string.IsNullOrWhiteSpace(result))
			{
			    if(FieldKeys.Count>0)
                {
					// The raw FieldValue of Name is used here instead of its view text, and it is
					// used even if it is an empty string.
					var ff = FieldByName(F_N_Name);
					if (ff != null && ff.FieldValue != null)
					{
						result = ff.FieldValue.ToString();
					}

					else 
				    {
				        // Fallback to the Sequence view text, which is cut to 511 characters if it
				        // reaches 512 or more. For example, "3" is used as is.
				        if (Sequence_Summary != null)
				            if (Sequence_Summary.Length < 512)
				                result = Sequence_Summary;
				            else
				                result = Sequence_Summary.Substring(0, 511);
				       
			    	}
				}
			}
			// The manual hook always gets the last word and can replace the result.
			result = GetSummary_ManualCode(result);
			return result;
		}
	}
	/// <summary>
	/// Builds a new non-template PART in the same manager, document, collection and tree position,
	/// marks it as a copy, then copies this row's data into it.
	/// </summary>
	public override BELLERIA.BLL.Document.IRow Copy()
	{
		BELLERIA.BLL.Document.IRow row_ = new PART(manager_
			, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
		((PART)row_).isCopy_ = true;
		this.CopyTo(row_);
		return row_;
	}
	/// <summary>
	/// Adds nothing of its own. All copying is done by the base Row.
	/// </summary>
	public override void CopyTo(BELLERIA.BLL.Document.IRow row)
	{
		base.CopyTo(row);		
	}
	
	/// <summary>
	/// Rebinds the typed field members after the base field collection has been reloaded or
	/// replaced. Each cast requires the stored field to be of the type initRow created, otherwise
	/// it throws InvalidCastException.
	/// </summary>
	protected override void loadFieldsBack()
	{
		Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence ];
		PartType_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_PartType ];
		Caption_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Caption ];
		Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name ];
		the_Comment_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_the_Comment ];
		ManualRegister_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_ManualRegister ];
		OnCreateAction_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_OnCreateAction ];
		OnSaveAction_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_OnSaveAction ];
		OnRunAction_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_OnRunAction ];
		OnDeleteAction_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_OnDeleteAction ];
		AddBehaivor_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_AddBehaivor ];
		ExtenderObject_ = (BELLERIA.BLL.Fields.GalbeTec)fieldcollection[F_N_ExtenderObject ];
		shablonBrief_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_shablonBrief ];
		IsJournalChange_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsJournalChange ];
		ChooseView_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_ChooseView ];
		IsObjectName_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsObjectName ];
		Journal_ = (BELLERIA.BLL.Fields.GalbeTec)fieldcollection[F_N_Journal ];




        // The base version is called after the PART members are rebound.
        base.loadFieldsBack();
    }

    /// <summary>
    /// Rebinds the typed collection members from PieceCollection_ by the same keys initRow used,
    /// then lets the base do its part.
    /// </summary>
    protected override void loadCollectionBack()
	{

		FIELDCollection_ = (FIELDCollection)PieceCollection_[FIELDKey ];

		PARTMENUCollection_ = (PARTMENUCollection)PieceCollection_[PARTMENUKey ];

		UNIQUECONSTRAINTCollection_ = (UNIQUECONSTRAINTCollection)PieceCollection_[UNIQUECONSTRAINTKey ];

		PARTVIEWCollection_ = (PARTVIEWCollection)PieceCollection_[PARTVIEWKey ];

		ExtenderInterfaceCollection_ = (ExtenderInterfaceCollection)PieceCollection_[ExtenderInterfaceKey ];

		ROWUIEVENTSCollection_ = (ROWUIEVENTSCollection)PieceCollection_[ROWUIEVENTSKey ];

		ROWCOLLUIEVENTSCollection_ = (ROWCOLLUIEVENTSCollection)PieceCollection_[ROWCOLLUIEVENTSKey ];

		ROWEVENTSCollection_ = (ROWEVENTSCollection)PieceCollection_[ROWEVENTSKey ];

		ROWCOLLEVENTSCollection_ = (ROWCOLLEVENTSCollection)PieceCollection_[ROWCOLLEVENTSKey ];

		PARTCOLLMENUCollection_ = (PARTCOLLMENUCollection)PieceCollection_[PARTCOLLMENUKey ];

		PART_EXTENDERCollection_ = (PART_EXTENDERCollection)PieceCollection_[PART_EXTENDERKey ];

		PARTCollection_ = (PARTCollection)PieceCollection_["PART"];
		base.loadCollectionBack();
	}

    /// <summary>
    /// Always true; Caption, the_Comment and shablonBrief are localized fields.
    /// </summary>
    public override bool IsHaveMultilanguageData
    {
        get { return true; }
    }

	/// <summary>
	/// Always false for PART rows.
	/// </summary>
	public  override bool IsLoggable { get { return false; } }
	/// <summary>
	/// Gives the copy the same collection instances as this row, not new ones, so both rows reach
	/// the same child collections. row_in must be a PART; otherwise the "as" cast yields null and
	/// the first assignment throws.
	/// </summary>
	protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
	{
		(row_in as PART).FIELDCollection_ = FIELDCollection_;
		(row_in as PART).PARTMENUCollection_ = PARTMENUCollection_;
		(row_in as PART).UNIQUECONSTRAINTCollection_ = UNIQUECONSTRAINTCollection_;
		(row_in as PART).PARTVIEWCollection_ = PARTVIEWCollection_;
		(row_in as PART).ExtenderInterfaceCollection_ = ExtenderInterfaceCollection_;
		(row_in as PART).ROWUIEVENTSCollection_ = ROWUIEVENTSCollection_;
		(row_in as PART).ROWCOLLUIEVENTSCollection_ = ROWCOLLUIEVENTSCollection_;
		(row_in as PART).ROWEVENTSCollection_ = ROWEVENTSCollection_;
		(row_in as PART).ROWCOLLEVENTSCollection_ = ROWCOLLEVENTSCollection_;
		(row_in as PART).PARTCOLLMENUCollection_ = PARTCOLLMENUCollection_;
		(row_in as PART).PART_EXTENDERCollection_ = PART_EXTENDERCollection_;
		(row_in as PART).PARTCollection_ = PARTCollection_;
		// The base version runs after all twelve PART collection members are assigned.
		base.setCollectionInCopy(row_in);
	}
	#region Пользовательские процедуры

    /// <summary>
    /// Выполняется в начале конструктора экземпляра объекта
    /// </summary>
    protected void BeforeConstructor_ManualCode()
    {
        
    }
    /// <summary>
    /// Выполняется в конце конструктора экземпляра объекта
    /// </summary>
    protected void AfterConstructor_ManualCode()
    {
        
    }
    /// <summary>
    /// Выполняется перед получением краткого описвния объекта (записи)
    /// </summary>
    protected string GetSummary_ManualCode(string result)
    {
        // Returns the summary unchanged unless code is added here; Summary returns whatever this
        // method returns.
        return result ;
    }
    /// <summary>
    /// Выполняется в начале процедуры сохранения объекта (записи)
    /// </summary>
    protected void BeforeSave_ManualCode()
    {
        
    }
    /// <summary>
    /// Выполняется в конце процедуры сохранения объекта (записи)
    /// </summary>
    protected void AfterSave_ManualCode(bool result)
    {
        
    }

    #endregion
}
}
