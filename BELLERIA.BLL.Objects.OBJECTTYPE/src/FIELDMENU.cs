/*
 * Defines the row type "FIELDMENU" that belongs to documents of type "OBJECTTYPE". Each row holds
 * ten typed fields and one child collection keyed "FIELDPARAMMAP". Every constructor sets the type
 * names and then calls initRow. initRow builds the fields, registers them with fieldAdd, attaches
 * the child collection and subscribes the row to its document. The public properties read and
 * write those field objects, and the string setters cut values down to each field's MaxLength.
 * loadFieldsBack and loadCollectionBack rebind the private references from the base collections.
 * The static FIELDMENU_Constants class supplies field and filter names and the default journal
 * columns.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.Data;
using System.Resources;
using System.Runtime.CompilerServices;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
public class FIELDMENU:Row, IRow, IRowEvents
{

	/// <summary>
	/// Set in initRow from Document.GetRowTemplate("FIELDMENU") only when the row has a document
	/// and is not itself a template; otherwise it stays null.
	/// </summary>
	protected IRow rowtemplate;
	#region Constants

	
	public const string F_N_Name = "Name";
	public const string F_N_Caption = "Caption";
	public const string F_N_ToolTip = "ToolTip";
	public const string F_N_IsMenuItem = "IsMenuItem";
	public const string F_N_IsToolBarButton = "IsToolBarButton";
	public const string F_N_HotKey = "HotKey";
	public const string F_N_AssemblyName = "AssemblyName";
	public const string F_N_ClassName = "ClassName";
	public const string F_N_ClassConfig = "ClassConfig";
	public const string F_N_Code = "Code";

	/// <summary>
	/// Key under which initRow registers the child collection; PieceByKey and loadCollectionBack
	/// look it up with this exact, case-sensitive string.
	/// </summary>
	public const string FIELDPARAMMAPKey = "FIELDPARAMMAP";//"Оторбражение параметрмов"


	#endregion	

	#region Fields
	public FieldString  FIELD_Name
	{
	get {	return Name_; }
	}
	/// <summary>
	/// Each *_Summary property returns the field's ViewValue as text, or an empty string when
	/// ViewValue is null.
	/// </summary>
	public string        Name_Summary
	{
		get
		{
		return FIELD_Name.ViewValue == null? string.Empty : FIELD_Name.ViewValue.ToString();
		}
	}
	public string Name
	{
		get	{	return Name_.Value;    }
		// Null, empty or whitespace values are stored unchanged; any other value is cut to 64
		// characters to match Name_.MaxLength, so a 70-character name keeps its first 64.
		set	{	if (string.IsNullOrWhiteSpace(value)) {
						Name_.Value = value;
					} else {
 						Name_.Value = value.Length>64? value.Substring(0,64) : value; 
					}
				}
	}
	public FieldStringLocalized  FIELD_Caption
	{
	get {	return Caption_; }
	}
	public string        Caption_Summary
	{
		get
		{
		return FIELD_Caption.ViewValue == null? string.Empty : FIELD_Caption.ViewValue.ToString();
		}
	}
	public string Caption
	{
		get	{	return Caption_.Value;    }
		// Same rule as Name, with a limit of 80 characters to match Caption_.MaxLength.
		set	{	if (string.IsNullOrWhiteSpace(value)) {
						Caption_.Value = value;
					} else {
 						Caption_.Value = value.Length>80? value.Substring(0,80) : value; 
					}
				}
	}
	public FieldStringLocalized  FIELD_ToolTip
	{
	get {	return ToolTip_; }
	}
	public string        ToolTip_Summary
	{
		get
		{
		return FIELD_ToolTip.ViewValue == null? string.Empty : FIELD_ToolTip.ViewValue.ToString();
		}
	}
	public string ToolTip
	{
		get	{	return ToolTip_.Value;    }
		// Same rule as Name, with a limit of 120 characters.
		set	{	if (string.IsNullOrWhiteSpace(value)) {
						ToolTip_.Value = value;
					} else {
 						ToolTip_.Value = value.Length>120? value.Substring(0,120) : value; 
					}
				}
	}
	public FieldEnum     FIELD_IsMenuItem
	{
		get	{ return IsMenuItem_; }
	}
	public string        IsMenuItem_Summary
	{
		get
		{
		return FIELD_IsMenuItem.ViewValue == null? string.Empty : FIELD_IsMenuItem.ViewValue.ToString();
		}
	}
	/// <summary>
	/// Casts the stored enum value to enumBoolean and back to int on set; initRow constructs this
	/// field with -1.
	/// </summary>
	public enumBoolean      IsMenuItem
	{
		get { return (enumBoolean)IsMenuItem_.Value; }
		set { IsMenuItem_.Value = (int)value;}
	}
	public FieldEnum     FIELD_IsToolBarButton
	{
		get	{ return IsToolBarButton_; }
	}
	public string        IsToolBarButton_Summary
	{
		get
		{
		return FIELD_IsToolBarButton.ViewValue == null? string.Empty : FIELD_IsToolBarButton.ViewValue.ToString();
		}
	}
	public enumBoolean      IsToolBarButton
	{
		get { return (enumBoolean)IsToolBarButton_.Value; }
		set { IsToolBarButton_.Value = (int)value;}
	}
	public FieldString  FIELD_HotKey
	{
	get {	return HotKey_; }
	}
	public string        HotKey_Summary
	{
		get
		{
		return FIELD_HotKey.ViewValue == null? string.Empty : FIELD_HotKey.ViewValue.ToString();
		}
	}
	public string HotKey
	{
		get	{	return HotKey_.Value;    }
		// Same rule as Name, with a limit of 20 characters.
		set	{	if (string.IsNullOrWhiteSpace(value)) {
						HotKey_.Value = value;
					} else {
 						HotKey_.Value = value.Length>20? value.Substring(0,20) : value; 
					}
				}
	}
	public FieldString  FIELD_AssemblyName
	{
	get {	return AssemblyName_; }
	}
	public string        AssemblyName_Summary
	{
		get
		{
		return FIELD_AssemblyName.ViewValue == null? string.Empty : FIELD_AssemblyName.ViewValue.ToString();
		}
	}
	public string AssemblyName
	{
		get	{	return AssemblyName_.Value;    }
		// Same rule as Name, with a limit of 250 characters.
		set	{	if (string.IsNullOrWhiteSpace(value)) {
						AssemblyName_.Value = value;
					} else {
 						AssemblyName_.Value = value.Length>250? value.Substring(0,250) : value; 
					}
				}
	}
	public FieldString  FIELD_ClassName
	{
	get {	return ClassName_; }
	}
	public string        ClassName_Summary
	{
		get
		{
		return FIELD_ClassName.ViewValue == null? string.Empty : FIELD_ClassName.ViewValue.ToString();
		}
	}
	public string ClassName
	{
		get	{	return ClassName_.Value;    }
		// Same rule as Name, with a limit of 255 characters.
		set	{	if (string.IsNullOrWhiteSpace(value)) {
						ClassName_.Value = value;
					} else {
 						ClassName_.Value = value.Length>255? value.Substring(0,255) : value; 
					}
				}
	}
	public FieldMemo  FIELD_ClassConfig
	{
	get {	return ClassConfig_; }
	}
	public string        ClassConfig_Summary
	{
		get
		{
		return FIELD_ClassConfig.ViewValue == null? string.Empty : FIELD_ClassConfig.ViewValue.ToString();
		}
	}
	public string ClassConfig
	{
		get	{	return ClassConfig_.Value;    }
		// Memo fields get no MaxLength in initRow, so this setter stores the value without
		// truncation.
		set	{	
 						ClassConfig_.Value = value; 
				}
	}
	public FieldMemo  FIELD_Code
	{
	get {	return Code_; }
	}
	public string        Code_Summary
	{
		get
		{
		return FIELD_Code.ViewValue == null? string.Empty : FIELD_Code.ViewValue.ToString();
		}
	}
	public string Code
	{
		get	{	return Code_.Value;    }
		set	{	
 						Code_.Value = value; 
				}
	}
	#endregion

	#region Collections
	/// <summary>
	/// These references are null until initRow runs, and loadFieldsBack reassigns them from
	/// fieldcollection.
	/// </summary>
	private FieldString Name_ = null;
	private FieldStringLocalized Caption_ = null;
	private FieldStringLocalized ToolTip_ = null;
	private FieldEnum IsMenuItem_ = null;
	private FieldEnum IsToolBarButton_ = null;
	private FieldString HotKey_ = null;
	private FieldString AssemblyName_ = null;
	private FieldString ClassName_ = null;
	private FieldMemo ClassConfig_ = null;
	private FieldMemo Code_ = null;
	/// <summary>
	/// Display caption for the child collection, decoded from Base64 by SystemUtils when the row
	/// object is created.
	/// </summary>
	public string FIELDPARAMMAPCaption = SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQtdC90LjQtSDQv9Cw0YDQsNC80LXRgtGA0L7Qsg=="); /*"Оторбражение параметрмов"*/
	/// <summary>
	/// Created in initRow only for non-template rows that have a parent collection; otherwise it
	/// stays null and PieceByKey returns null.
	/// </summary>
	private FIELDPARAMMAPCollection FIELDPARAMMAPCollection_ = null;
	public FIELDPARAMMAPCollection       FIELDPARAMMAPCollection
	{
	 get { return FIELDPARAMMAPCollection_; }
	}
	#endregion
	#region Constructor Destructor
	/// <summary>
	/// Constructor for a brand-new row: marks it new and writes IDnew into the "ID" field inside an
	/// onload = true/false bracket.
	/// </summary>
	public FIELDMENU(IRowCollection parent, IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
	{
		BeforeConstructor_ManualCode();
				typeName_ = "FIELDMENU";
		documentTypeName_ = "OBJECTTYPE";
		isNew = true;
		initRow(parent, parentRow);
		// initRow sets onload back to false when it finishes, so it is raised again around the ID
		// assignment.
		onload = true;

		FieldByName("ID").FieldValue = IDnew;
		onload = false;
		AfterConstructor_ManualCode();

	}

	/// <summary>
	/// Constructor for an existing row: it sets neither isNew nor the ID, so those come from the
	/// base class or from later loading.
	/// </summary>
	public FIELDMENU(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
	{
		BeforeConstructor_ManualCode();
				typeName_ = "FIELDMENU";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
	}

	public FIELDMENU(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
	{
		BeforeConstructor_ManualCode();
				typeName_ = "FIELDMENU";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
	}

	/// <summary>
	/// The template flag goes to the base; the isTemplate_ value that results makes initRow skip
	/// the row template and the child collection.
	/// </summary>
	public FIELDMENU(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
	{
		BeforeConstructor_ManualCode();
				typeName_ = "FIELDMENU";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
	}
	public FIELDMENU(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
	{
		BeforeConstructor_ManualCode();
				typeName_ = "FIELDMENU";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
	}

	/// <summary>
	/// The typeName argument goes only to the base constructor; typeName_ is then overwritten with
	/// "FIELDMENU".
	/// </summary>
	public FIELDMENU(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : 
			base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
	{
		BeforeConstructor_ManualCode();
				typeName_ = "FIELDMENU";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
	}
	public FIELDMENU(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : 
			base(manager, document, parent, parentRow, template, typeName)
	{
		BeforeConstructor_ManualCode();
				typeName_ = "FIELDMENU";
		documentTypeName_ = "OBJECTTYPE";
		initRow(parent, parentRow);
		AfterConstructor_ManualCode();
	}
	/// <summary>
	/// Builds every field in a fixed pattern: create, set MaxLength and CodeName, allow DB null,
	/// set caption and ParentRow, then fieldAdd. The child collection, the tree-parent link and the
	/// subscription come only after all fields exist.
	/// </summary>
	private void initRow(IRowCollection parent, IRow parentRow)
	{
		//Начало метода инициализации 
		this.rowDataType_ = RowDataType.Collection;
		this.current_caption_ = SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINC/0L7Qu9GP"); /*"Методы поля"*/
		// Uses the Document property, so it runs only when document_ is set and the row is not a
		// template.
		if (this.document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("FIELDMENU");
		onload = true;
		summary_template_ = "";
		Name_ = new FieldString(F_N_Name, string.Empty);
		Name_.MaxLength = 64;
		Name_.CodeName = "SystemCode";
		Name_.AllowDBNull = true;
		Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ=="); /*"Название"*/
		Name_.ParentRow = this;
		fieldAdd(F_N_Name, Name_);
		// The validation pattern is set after fieldAdd and is decoded from Base64 at run time.
		Name_.ValidateRegexp = SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ="); /*"^[a-zA-Z][_a-zA-Z0-9]*$"*/

		Caption_ = new FieldStringLocalized(F_N_Caption, string.Empty);
		Caption_.MaxLength = 80;
		Caption_.CodeName = "MultiLanguageString";
		Caption_.AllowDBNull = true;
		Caption_.Caption = SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6"); /*"Заголовок"*/
		Caption_.ParentRow = this;
		fieldAdd(F_N_Caption, Caption_);

		ToolTip_ = new FieldStringLocalized(F_N_ToolTip, string.Empty);
		ToolTip_.MaxLength = 120;
		ToolTip_.CodeName = "MultiLanguageString";
		ToolTip_.AllowDBNull = true;
		ToolTip_.Caption = SystemUtils.StringFromBase64String("0J/QvtC00YHQutCw0LfQutCw"); /*"Подсказка"*/
		ToolTip_.ParentRow = this;
		fieldAdd(F_N_ToolTip, ToolTip_);

		// Enum fields start at -1. They get a "Boolean" lookup table from the Manager only when
		// Manager is non-null; otherwise DataTable is left unset.
		IsMenuItem_ = new FieldEnum(F_N_IsMenuItem, -1);
		if (Manager != null) IsMenuItem_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", true);
		IsMenuItem_.CodeName = "Boolean";
		IsMenuItem_.AllowDBNull = true;
		IsMenuItem_.Caption = SystemUtils.StringFromBase64String("0JIg0LzQtdC90Y4="); /*"В меню"*/
		IsMenuItem_.ParentRow = this;
		fieldAdd(F_N_IsMenuItem, IsMenuItem_);

		IsToolBarButton_ = new FieldEnum(F_N_IsToolBarButton, -1);
		if (Manager != null) IsToolBarButton_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", true);
		IsToolBarButton_.CodeName = "Boolean";
		IsToolBarButton_.AllowDBNull = true;
		IsToolBarButton_.Caption = SystemUtils.StringFromBase64String("0JIg0YLRg9C70LHQsNGA"); /*"В тулбар"*/
		IsToolBarButton_.ParentRow = this;
		fieldAdd(F_N_IsToolBarButton, IsToolBarButton_);

		HotKey_ = new FieldString(F_N_HotKey, string.Empty);
		HotKey_.MaxLength = 20;
		HotKey_.CodeName = "String";
		HotKey_.AllowDBNull = true;
		HotKey_.Caption = SystemUtils.StringFromBase64String("0JPQvtGA0Y/Rh9Cw0Y8g0LrQu9Cw0LLQuNGI0LA="); /*"Горячая клавиша"*/
		HotKey_.ParentRow = this;
		fieldAdd(F_N_HotKey, HotKey_);

		AssemblyName_ = new FieldString(F_N_AssemblyName, string.Empty);
		AssemblyName_.MaxLength = 250;
		AssemblyName_.CodeName = "String";
		AssemblyName_.AllowDBNull = true;
		AssemblyName_.Caption = SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA="); /*"Библиотека"*/
		AssemblyName_.ParentRow = this;
		fieldAdd(F_N_AssemblyName, AssemblyName_);

		ClassName_ = new FieldString(F_N_ClassName, string.Empty);
		ClassName_.MaxLength = 255;
		ClassName_.CodeName = "String";
		ClassName_.AllowDBNull = true;
		ClassName_.Caption = SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA=="); /*"Имя класса"*/
		ClassName_.ParentRow = this;
		fieldAdd(F_N_ClassName, ClassName_);

		ClassConfig_ = new FieldMemo(F_N_ClassConfig, string.Empty);
		ClassConfig_.CodeName = "Memo";
		ClassConfig_.AllowDBNull = true;
		ClassConfig_.Caption = SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA=="); /*"Конфиг класса"*/
		ClassConfig_.ParentRow = this;
		fieldAdd(F_N_ClassConfig, ClassConfig_);

		Code_ = new FieldMemo(F_N_Code, string.Empty);
		Code_.CodeName = "Memo";
		Code_.AllowDBNull = true;
		Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0"); /*"Код"*/
		Code_.ParentRow = this;
		fieldAdd(F_N_Code, Code_);
		// Requires a non-null parent because the collection is bound to parent.Document, cast to
		// Document.
		if (parent != null && !isTemplate_) 
		{
			FIELDPARAMMAPCollection_ = new FIELDPARAMMAPCollection(FIELDPARAMMAPKey, (Document)parent.Document, this);
			PieceCollectionAdd(FIELDPARAMMAPKey, FIELDPARAMMAPCollection_);
		}

		// FieldByName may return null when no ParentTreeRowID field exists; when it does exist, a
		// row without a tree parent gets Guid.Empty.
		if (FieldByName("ParentTreeRowID") != null) {
			FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID ;
		}

		// Subscribes only when the document implements IObjectSubscriber, and only after every
		// field and the collection are in place.
		if (Document is IObjectSubscriber) {
			((IObjectSubscriber)Document).SubScribe_Row(this);
		}
		onload = false;
		//конец метода инициализации
	}

	#endregion
	#region Save Methods

	/// <summary>
	/// Template rows skip base.Save and report true; the before and after hooks run in both cases.
	/// </summary>
	public override bool Save(bool recursive)
	{
		bool result = true;
		BeforeSave_ManualCode();
		if (!isTemplate_) {
		result = base.Save(recursive);
		}
		AfterSave_ManualCode(recursive);
		return result;
	}
	/// <summary>
	/// Same as Save(bool) but calls the parameterless base.Save and passes false to the after-save
	/// hook.
	/// </summary>
	public override bool Save()
	{
		bool result = true;
		BeforeSave_ManualCode();
		if (!isTemplate_) {
		result = base.Save();
		}
		AfterSave_ManualCode(false);
		return result;
	}



	#endregion
	#region Methods

	/// <summary>
	/// Returns null for template rows, for a null or blank key, and for any key other than
	/// FIELDPARAMMAPKey.
	/// </summary>
	public override IRowCollection PieceByKey(string Key)
	{
		if (isTemplate_) return null;
		if (string.IsNullOrWhiteSpace(Key)) return null;
		switch (Key) {
			case FIELDPARAMMAPKey:
				return FIELDPARAMMAPCollection_;
			default:
				return null;
		}
	}

	string IRow.Summary => this.Summary;
	/// <summary>
	/// Template rows return the type name. Otherwise a non-blank result computed from
	/// summary_template_ wins; initRow sets that template to an empty string, so the Name-based
	/// path runs unless it is changed elsewhere.
	/// </summary>
	public override string Summary {
			get {
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) {
					result = CalculatedSummary(summary_template_);
						if (!string.IsNullOrWhiteSpace(result)) {
							return result;
						}
				}
				// A non-empty Name gives its view text plus a trailing space, so "Open" yields
				// "Open ".
				result = (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
 +""  ;
				if (string.IsNullOrWhiteSpace(result))
				{
					// Fallback when the Name-based text is blank: use the raw Name field value if
					// there is one, otherwise Name_Summary.
					if (FieldKeys.Count > 0)
					{
						IField cfield = FieldByName(F_N_Name);
						if (cfield != null && cfield.FieldValue != null) 
						{
							result = cfield.FieldValue.ToString(); 
						}
						else
						{
							// Name_Summary of 512 characters or more is cut to its first 511.
							if (Name_Summary != null) if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
	}

	/// <summary>
	/// Builds a non-template FIELDMENU with the same manager, document, parent and tree parent,
	/// marks it as a copy, then fills it through CopyTo. The constructor runs initRow, so the copy
	/// starts with its own fields.
	/// </summary>
	public override IRow Copy()
	{
		IRow doc = new FIELDMENU(manager_, document_, parent_, ParentRow, ParentTreeRow, false, this.TypeName);
		((FIELDMENU)doc).isCopy_ = true;
		((IRow)this).CopyTo(doc);
		return doc;
	}

	/// <summary>
	/// Adds nothing to the base copy logic.
	/// </summary>
	public override void CopyTo(IRow row)
	{
		base.CopyTo(row);
	}

	/// <summary>
	/// Rebinds each typed reference to the entry with the same name in fieldcollection; a cast
	/// throws InvalidCastException if an entry has a different field type. The base call comes
	/// after the rebinding.
	/// </summary>
	protected override void loadFieldsBack()
	{
		Name_ = (FieldString)fieldcollection[F_N_Name];
		Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
		ToolTip_ = (FieldStringLocalized)fieldcollection[F_N_ToolTip];
		IsMenuItem_ = (FieldEnum)fieldcollection[F_N_IsMenuItem];
		IsToolBarButton_ = (FieldEnum)fieldcollection[F_N_IsToolBarButton];
		HotKey_ = (FieldString)fieldcollection[F_N_HotKey];
		AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
		ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
		ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];
		Code_ = (FieldMemo)fieldcollection[F_N_Code];
		base.loadFieldsBack();
	}
	/// <summary>
	/// Rebinds the child collection reference from PieceCollection_ before the base reloads its
	/// collections.
	/// </summary>
	protected override void loadCollectionBack()
	{
		FIELDPARAMMAPCollection_ = (FIELDPARAMMAPCollection)PieceCollection_[FIELDPARAMMAPKey];
		base.loadCollectionBack();
	}
	/// <summary>
	/// Reports multilanguage data because Caption and ToolTip are FieldStringLocalized.
	/// </summary>
	public override bool IsHaveMultilanguageData
	{
		get { return true; }
	}
	/// <summary>
	/// Reports this row type as not loggable.
	/// </summary>
	public override bool IsLoggable
	{
		get { return false; }
	}
	/// <summary>
	/// Assigns this row's collection instance to the target, so both rows refer to the same
	/// FIELDPARAMMAPCollection object. A target that is not a FIELDMENU makes the as-cast null and
	/// throws NullReferenceException.
	/// </summary>
	protected override void setCollectionInCopy(Row row_in)
	{
			(row_in as FIELDMENU).FIELDPARAMMAPCollection_ = FIELDPARAMMAPCollection_;
		base.setCollectionInCopy(row_in);
	}
	#endregion
		#region  ManualCode

	//Constructors
	protected void BeforeConstructor_ManualCode()
	{
	}
	/// <summary>
	/// Empty extension hooks called around construction and saving.
	/// </summary>
	protected void AfterConstructor_ManualCode()
	{
	}
	//Save
	protected void BeforeSave_ManualCode()
	{
	}
	protected void AfterSave_ManualCode(bool result)
	{
	}
	//GetSummary
	protected string GetSummary_ManualCode(string result)
	{
		// Returns the computed summary unchanged.
		return result;
	}

	#endregion	

}
}

#pragma warning disable 1591
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{

	#region Constants
	/// <summary>
	/// Field names for this row type, paired with the column names used to filter on them.
	/// </summary>
	public static class FIELDMENU_Constants
	{
		public const string FIELDMENU_TypeName = "FIELDMENU";
		public const string Name  = "Name";
		public const string Name_Filter  = "Name";
		public const string Caption  = "Caption";
		public const string Caption_Filter  = "Caption";
		public const string ToolTip  = "ToolTip";
		public const string ToolTip_Filter  = "ToolTip";
		public const string IsMenuItem  = "IsMenuItem";
		/// <summary>
		/// Enum fields filter on a column with an "_ID" suffix; string and memo fields filter on
		/// the field name itself.
		/// </summary>
		public const string IsMenuItem_Filter  = "IsMenuItem_ID";
		public const string IsToolBarButton  = "IsToolBarButton";
		public const string IsToolBarButton_Filter  = "IsToolBarButton_ID";
		public const string HotKey  = "HotKey";
		public const string HotKey_Filter  = "HotKey";
		public const string AssemblyName  = "AssemblyName";
		public const string AssemblyName_Filter  = "AssemblyName";
		public const string ClassName  = "ClassName";
		public const string ClassName_Filter  = "ClassName";
		public const string ClassConfig  = "ClassConfig";
		public const string ClassConfig_Filter  = "ClassConfig";
		public const string Code  = "Code";
		public const string Code_Filter  = "Code";
		/// <summary>
		/// Reads the "Caption" entry from the Document resources for the given culture.
		/// </summary>
		public static string FIELDMENU_Caption(System.Globalization.CultureInfo Culture)
		{
			ResourceManager RM = Resources.Document.ResourceManager;
			return RM.GetString("Caption", Culture);
		}
		/// <summary>
		/// Starts from the system columns supplied by RowViewHelper and appends one column per
		/// field, in declaration order, with headers from the FIELDMENU_DefView resources keyed by
		/// field name. With a null culture, culture?.Name passes null.
		/// </summary>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			ResourceManager RM = Resources.FIELDMENU_DefView.ResourceManager;
			column = new FDJournalParameterColumn(Name, RM.GetString(Name,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new FDJournalParameterColumn(Caption, RM.GetString(Caption,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
			columns.Add(column);
			column = new FDJournalParameterColumn(ToolTip, RM.GetString(ToolTip,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
			columns.Add(column);
			column = new FDJournalParameterColumn(IsMenuItem, RM.GetString(IsMenuItem,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			// Enum columns get an "EnumName" attribute of "Boolean", matching the CodeName that
			// initRow gives these fields; like the others they are declared as DbType.String and
			// sort as strings.
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);
			column = new FDJournalParameterColumn(IsToolBarButton, RM.GetString(IsToolBarButton,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);
			column = new FDJournalParameterColumn(HotKey, RM.GetString(HotKey,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new FDJournalParameterColumn(AssemblyName, RM.GetString(AssemblyName,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new FDJournalParameterColumn(ClassName, RM.GetString(ClassName,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);
			column = new FDJournalParameterColumn(ClassConfig, RM.GetString(ClassConfig,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columns.Add(column);
			column = new FDJournalParameterColumn(Code, RM.GetString(Code,culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columns.Add(column);
			return columns;
		}		
	}
	#endregion
}
#pragma warning restore 1591
