/*
 * Holds the in-memory model for two kinds of document rows: typed row collections
 * (DSSTEPOUTCollection and ExtenderInterfaceCollection), the ExtenderInterface row with its four
 * fields, and a static class of column names and default view columns for that row. A caller asks
 * a collection for NewRow, which builds the row, lets handlers veto it, adds it, and then raises
 * the new-row events. The row's constructors all run initRow, which creates and registers the
 * fields and subscribes the row to its document. The shared flags isTemplate_, virtual_, onload
 * and the document's DocumentStateMode decide which of these steps run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

	namespace BELLERIA.BLL.Objects.OBJECTTYPE
	{
		/// <summary>
		/// Typed collection of DSSTEPOUT rows. Its indexers and NewRow return DSSTEPOUT instead of
		/// IRow, and every constructor ends in initRowCollection.
		/// </summary>
		public class DSSTEPOUTCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
		{

			#region Constructors

/// <summary>
/// The constructors differ only in whether the owner is a document or a row, whether a
/// parentTreeRow is given, and the template flag. Each runs initRowCollection after the base
/// constructor, so registration sees the document the base has set.
/// </summary>
public DSSTEPOUTCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow)
: base(name, document, parentRow) {initRowCollection();}

public DSSTEPOUTCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
: base(name, document, parentRow, parentTreeRow) {initRowCollection();}

public DSSTEPOUTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
: base(name, row, parentRow) {initRowCollection();}

public DSSTEPOUTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
: base(name, row, parentRow, parentTreeRow) {initRowCollection();}

public DSSTEPOUTCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
: base(name, document, parentRow, template) {initRowCollection();}

public DSSTEPOUTCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
: base(name, document, parentRow, parentTreeRow, template) {initRowCollection();}

public DSSTEPOUTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
: base(name, row, parentRow, template) {initRowCollection();}

public DSSTEPOUTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
: base(name, row, parentRow, parentTreeRow, template) {initRowCollection();}

#endregion Constructors

#region initialization

/// <summary>
/// Guards registerRowCollection so the collection subscribes to its document at most once per
/// instance.
/// </summary>
private bool registered = false;

private void initRowCollection() { registerRowCollection();}

private void registerRowCollection()
{
if (registered) return;

// Only a document implementing IObjectSubscriber is notified. For any other document nothing is
// registered, but the flag is still set, so registration is not tried again.
if (document is BELLERIA.BLL.Document.IObjectSubscriber) {((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);}

registered = true;

}

#endregion initialization

#region RowCollection overrides

/////////// RowCollection                                      
/// Properties

public override int Version { get { return 1; } }


/// <summary>
/// Decodes the Base64 caption text through SystemUtils on every call; the result is not cached.
/// </summary>
protected override string getTypeNameCaption() { return SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LTRiw=="); }

/// Methods


/// <summary>Удаление строки</summary>
public override bool Remove(BELLERIA.BLL.Document.IRow row)
{if (virtual_) return false;  if (document == null || document.ReadOnly) return false;

if (row.IsNew) {}

// Reached only when the collection is not virtual and has a writable document. In every other case
// the method returns false and the row stays.
return base.Remove(row);

}


/// <summary>Создание новой строки</summary>
BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
{return NewRow();}

/// <summary>Создание новой строки с предустановленным идентификатором</summary>
BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID)
{return NewRow(rowID);}

/// <summary>Создание новой строки</summary>
public DSSTEPOUT NewRow()
{if (isTemplate_) return null; return NewRow(Guid.NewGuid());}

/// <summary>Создание новой строки с предустановленным идентификатором</summary>
public DSSTEPOUT NewRow(Guid rowID)
{

// The guards run in order (template, virtual, no document), and each returns null, so callers of
// NewRow must check for null.
if (isTemplate_) return null;

if (virtual_) return null;

if (document == null) return null;
// A read-only document blocks new rows only outside loading. While the document is loading, rows
// are still created so stored data can be filled in.
if (document.DocumentStateMode != DocumentStateModeResult.loading)
    if (Document.ReadOnly)
    {
        return null;
    }

 bool rowUIevents = true;

// While loading, rowUIevents is false. No before or after events are raised, so handlers cannot
// cancel rows created during load.
if (document.DocumentStateMode == DocumentStateModeResult.loading)
{
    rowUIevents = false;
}

// The row is built before the before-event so handlers receive the real row with its ID. The row
// is not in the collection yet at that point.
DSSTEPOUT row = new DSSTEPOUT(this, ParentRow, rowID);



		BELLERIA.BLL.Document.Events.RowCancelArgs rowargs = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
		

if (rowUIevents)
{
// Handlers may set rowargs.Cancel and rowargs.Reason to refuse the new row.
Rise_OnBeforeNewRow(this, rowargs);
}


// On cancel, the reason is reported as an error information event and the row is disposed. Null is
// returned and the row is never added.
if (rowargs.Cancel)
{  
if (rowUIevents)
{
	Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(rowargs.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error));
             row.Dispose();
	row = null;
	return null;
}
}


		// The row is marked new and added before the new-row events, so handlers can already find
		// it through the collection's indexers.
		row.IsNew = true;
Add(row);

if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
{
}
		if (rowUIevents)
{
// The collection's event fires first and then the row's own OnNewRow event, both only outside
// loading.
Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
			row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
}
return row;

}
	/// <summary>
	/// Each read builds a fresh DSSTEPOUT with this collection's parent rows. The row is never
	/// added to the collection.
	/// </summary>
	public override BELLERIA.BLL.Document.IRow getTemplateRow {get 
			{
	DSSTEPOUT row = new DSSTEPOUT(this, ParentRow, ParentTreeRow);

				return row;
			}
		}

		/// <summary>Строка по ID</summary>
public new DSSTEPOUT this[Guid id] {get {if (isTemplate_) return null;  return (DSSTEPOUT)base[id];}}

/// <summary>Строка по ID. Если unfiltered = true - строка с ID выбирается из всех строк коллекции</summary>
public new DSSTEPOUT this[Guid id, bool unfiltered] {get {if (isTemplate_) return null;  return (DSSTEPOUT)base[id, unfiltered];}}

		/// <summary>Строка по индексу в подколлекции</summary>
public new DSSTEPOUT this[int index] {get {if (isTemplate_) return null;  return (DSSTEPOUT)base[index];}}

/// <summary>Строка по индексу в подколлекции. Если unfiltered = true - поиск идет по всем строкам подколлекции</summary>
public new DSSTEPOUT this[int index, bool unfiltered] {get {if (isTemplate_) return null;  return (DSSTEPOUT)base[index, unfiltered];}}

		/// <summary>Строка по ключу</summary>
public new DSSTEPOUT this[string key] {get {if (isTemplate_) return null;  return (DSSTEPOUT)base[key];}}



/// <summary>
/// The collection holds any number of rows in a flat list; rows cannot have child rows.
/// </summary>
public override bool AllowMultiRows {get {return true;}}

public override bool AllowChildRows {get {return false;}}

/// <summary>Освобождает ресурсы, связанные со строкой при удалении или очистке коллекции.</summary>
protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
{


if (row.IsNew) {}

// Returns true for every row, so removal or clearing goes ahead.
return true;
}
/// <summary>
/// Cast throws InvalidCastException if any row in Rows is not a DSSTEPOUT. AsQueryable over the
/// cast sequence is evaluated lazily in memory each time the query is enumerated.
/// </summary>
public  IQueryable<DSSTEPOUT> RowsQueryable{get{return (from rw in Rows.Cast<DSSTEPOUT>() select rw)?.AsQueryable();}}

#endregion RowCollection overrides
		}

	/// <summary>
	/// Document row with two text fields (TheName and TheObject, at most 255 characters each), a
	/// text field TheConfig of at most 512 characters, and TargetPlatform, a reference to a
	/// GENERATOR_TARGET row of a GENPACKAGE document.
	/// </summary>
	public class ExtenderInterface : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
		{

 		/// <summary>
 		/// These names are the keys used by fieldAdd in initRow and by loadFieldsBack. Both places
 		/// must use the same names or the lookups fail.
 		/// </summary>
 		public const string F_N_TheName = "TheName";
 		public const string F_N_TargetPlatform = "TargetPlatform";
 		public const string F_N_TheObject = "TheObject";
 		public const string F_N_TheConfig = "TheConfig";




		/// <summary>
		/// Exposes the field object itself, for its caption, ViewValue and IsEmpty, as opposed to
		/// the TheName property, which gives only the stored value.
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_TheName {get{return TheName_;}}

/// <summary>
/// The field's ViewValue as a string, or an empty string when ViewValue is null. Summary uses it.
/// </summary>
public string TheName_Summary
     {
         get
         {
           return (FIELD_TheName.ViewValue==null ? string.Empty : FIELD_TheName.ViewValue.ToString());
         }
     }

public string TheName
		{
			get 
			{
				return TheName_.Value;
			}
			set 
			{

// Null or whitespace is stored unchanged. Longer text is cut to 255 characters; for example, a
// 300-character name keeps only its first 255 characters. This matches MaxLength in initRow.
if (string.IsNullOrWhiteSpace(value)) {TheName_.Value = value;}
else {TheName_.Value = value.Length > 255 ? value.Substring(0,255) : value;}
			}
		}



		public BELLERIA.BLL.Fields.FieldRow FIELD_TargetPlatform {get{return TargetPlatform_;}}

public string TargetPlatform_Summary
     {
         get
         {
           return (FIELD_TargetPlatform.ViewValue==null ? string.Empty : FIELD_TargetPlatform.ViewValue.ToString());
         }
     }

/// <summary>
/// Reads and writes the referenced row directly; unlike the string properties, no length rule
/// applies.
/// </summary>
public BELLERIA.BLL.Document.IRow TargetPlatform
		{
			get 
			{
				return TargetPlatform_.Value;
			}
			set 
			{
				TargetPlatform_.Value = value;
			}
		}



		public BELLERIA.BLL.Fields.FieldString FIELD_TheObject {get{return TheObject_;}}

public string TheObject_Summary
     {
         get
         {
           return (FIELD_TheObject.ViewValue==null ? string.Empty : FIELD_TheObject.ViewValue.ToString());
         }
     }

public string TheObject
		{
			get 
			{
				return TheObject_.Value;
			}
			set 
			{

// Same rule as TheName: blank values pass through unchanged, and anything over 255 characters is
// truncated to its first 255.
if (string.IsNullOrWhiteSpace(value)) {TheObject_.Value = value;}
else {TheObject_.Value = value.Length > 255 ? value.Substring(0,255) : value;}
			}
		}



		public BELLERIA.BLL.Fields.FieldString FIELD_TheConfig {get{return TheConfig_;}}

public string TheConfig_Summary
     {
         get
         {
           return (FIELD_TheConfig.ViewValue==null ? string.Empty : FIELD_TheConfig.ViewValue.ToString());
         }
     }

public string TheConfig
		{
			get 
			{
				return TheConfig_.Value;
			}
			set 
			{

// The limit here is 512. A 600-character value keeps its first 512 characters, matching the
// MaxLength set in initRow.
if (string.IsNullOrWhiteSpace(value)) {TheConfig_.Value = value;}
else {TheConfig_.Value = value.Length > 512 ? value.Substring(0,512) : value;}
			}
		}


		#region Fields declaration

		/// <summary>
		/// Set in initRow from Document.GetRowTemplate("ExtenderInterface"), but only when the row
		/// has a document and is not a template.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

		/// <summary>
		/// The backing fields are null until initRow creates them; loadFieldsBack can later point
		/// them at the field collection's entries.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString TheName_=null;

		private BELLERIA.BLL.Fields.FieldRow TargetPlatform_=null;

		private BELLERIA.BLL.Fields.FieldString TheObject_=null;

		private BELLERIA.BLL.Fields.FieldString TheConfig_=null;

		#endregion Fields declaration


		#region Constructors

		/// <summary>
		///  Конструктор строки (для новой строки)
		/// </summary>
		/// <param name="parent"> родительская коллекция </param>
		/// <param name="parentRow"> Строка-владелец коллекции (если есть) </param>
public ExtenderInterface(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew):base(parent, parentRow)
		{BeforeConstructor_ManualCode();

			typeName_ = "ExtenderInterface";
			documentTypeName_ = "OBJECTTYPE";

			// Only this constructor marks the row as new and sets an ID. The other constructors
			// leave both to the base.
			isNew = true;

			// initRow must run first, so the fields exist before the ID field is written.
			initRow(parent, parentRow);
			// onload is raised only while the ID is written, the same flag initRow raises while it
			// builds the fields.
			onload = true;

			// The ID field is not created in initRow; it is looked up by name from the field set
			// the base provides.
			FieldByName("ID").FieldValue = IDnew; 

			onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		///  Конструктор строки (для строки с ID по умолчанию)
		/// </summary>
		/// <param name="parent"> родительская коллекция </param>
		/// <param name="parentRow"> Строка-владелец коллекции (если есть) </param>
public ExtenderInterface(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow):base(parent, parentRow)
		{BeforeConstructor_ManualCode();
			// Unlike the ID constructor, this one sets neither isNew nor an ID.
			typeName_ = "ExtenderInterface";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}


		/// <summary>
		///  Конструктор строки (для строки с ID по умолчанию)
		/// </summary>
		/// <param name="parent"> родительская коллекция </param>
		/// <param name="parentRow"> Строка-владелец коллекции (если есть) </param>
		/// <param name="parentTreeRow"> Строка-владелец дерева (если есть) </param>
public ExtenderInterface(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow):base(parent, parentRow, parentTreeRow)
		{BeforeConstructor_ManualCode();
			typeName_ = "ExtenderInterface";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

		/// <summary>
		///  Конструктор строки (для заполнения из кода)
		/// </summary>
		/// <param name="document"> документ </param>
		/// <param name="parent"> родительская коллекция </param>
		/// <param name="parentRow"> Строка-владелец коллекции (если есть) </param>
		/// <param name="parentTreeRow"> Строка-владелец дерева (если есть) </param>
		/// <param name="template"> true - создание объекта для заполнения из кода </param>
public ExtenderInterface(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template):base(document, parent, parentRow, parentTreeRow, template)
		{BeforeConstructor_ManualCode();
			typeName_ = "ExtenderInterface";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}


		/// <summary>
		///  Конструктор строки (для заполнения из кода)
		/// </summary>
		/// <param name="document"> документ </param>
		/// <param name="parent"> родительская коллекция </param>
		/// <param name="parentRow"> Строка-владелец коллекции (если есть) </param>
		/// <param name="template"> true - создание объекта для заполнения из кода </param>
public ExtenderInterface(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template):base(document, parent, parentRow, template)
		{BeforeConstructor_ManualCode();
			typeName_ = "ExtenderInterface";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

			/// <summary>
			/// The typeName argument goes to the base, and typeName_ is then set to
			/// ExtenderInterface. Copy uses this constructor.
			/// </summary>
			public ExtenderInterface(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName):base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{BeforeConstructor_ManualCode();
			typeName_ = "ExtenderInterface";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}


		public ExtenderInterface(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName):base(manager, document, parent, parentRow, template, typeName)
		{BeforeConstructor_ManualCode();
			typeName_ = "ExtenderInterface";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Builds the row's fields, with onload raised throughout, and then subscribes the row to
		/// its document. Every constructor calls it.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{

			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
 			// Decoded from the same Base64 text that ExtenderInterfaceCollection returns as its
 			// type caption.
 			current_caption_ = SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGB0Ysg0YDQsNGB0YjQuNGA0LXQvdC40Y8=");

if (document_ != null && (!isTemplate_)) rowtemplate = Document.GetRowTemplate("ExtenderInterface");

onload = true;

// With an empty summary template, Summary skips CalculatedSummary and builds its text from the
// field values.
summary_template_ = "";
			TheName_ = new BELLERIA.BLL.Fields.FieldString(F_N_TheName, string.Empty);
			TheName_.MaxLength = 255;
			TheName_.CodeName = "String";
			// TheName and TheConfig accept DB nulls; TheObject and TargetPlatform are set to
			// disallow them.
			TheName_.AllowDBNull = true;
			TheName_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			TheName_.ParentRow = this;
fieldAdd(F_N_TheName, TheName_);
			// The reference starts at Guid.Empty and points at row type GENERATOR_TARGET in
			// document type GENPACKAGE. The default view columns name the same pair.
			TargetPlatform_ = new BELLERIA.BLL.Fields.FieldRow(F_N_TargetPlatform, Guid.Empty, Manager, "GENERATOR_TARGET", "GENPACKAGE", this);
			TargetPlatform_.CodeName = "RowReference";
			TargetPlatform_.AllowDBNull = false;
			TargetPlatform_.Caption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			TargetPlatform_.ParentRow = this;
fieldAdd(F_N_TargetPlatform, TargetPlatform_);
// Replaces the empty reference with the row described by the encoded RowInfo string, so every row
// built through initRow starts out pointing at that row.
TargetPlatform_.AssignValue(new RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{HoN9RFkvVUewq1yxLM9LCg==}{QyMgVUkgQ29udHJvbCDQn9GA0LjQu9C+0LbQtdC90LjQtSA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));
			TheObject_ = new BELLERIA.BLL.Fields.FieldString(F_N_TheObject, string.Empty);
			TheObject_.MaxLength = 255;
			TheObject_.CodeName = "String";
			TheObject_.AllowDBNull = false;
			TheObject_.Caption = SystemUtils.StringFromBase64String("0J7QsdGK0LXQutGC");
			TheObject_.ParentRow = this;
fieldAdd(F_N_TheObject, TheObject_);
			TheConfig_ = new BELLERIA.BLL.Fields.FieldString(F_N_TheConfig, string.Empty);
			// The 512 limit matches the truncation in the TheConfig setter.
			TheConfig_.MaxLength = 512;
			TheConfig_.CodeName = "String";
			TheConfig_.AllowDBNull = true;
			TheConfig_.Caption = SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCz");
			TheConfig_.ParentRow = this;
fieldAdd(F_N_TheConfig, TheConfig_);
	
if (parent != null && (!isTemplate_))
			{
			} 

			// Written only if the base defines a ParentTreeRowID field. It holds Guid.Empty when
			// the row has no tree parent.
			if (FieldByName("ParentTreeRowID") != null) 
			{
			 FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID);
			}



			// Same subscription rule as the collections: only an IObjectSubscriber document is
			// told about the row.
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber) {((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);}



onload = false;
		}

		/// <summary>
		/// Сохранение документа
		/// </summary>
		/// <param name="recursive"> рекурсивное сохранение подстроки документа </param>
		/// <returns></returns>
public override bool Save(bool recursive)
		{
// A template row skips base.Save, yet result stays true, so saving a template reports success
// without storing anything.
bool result = true;

// The before and after steps run even for template rows; the after step receives the recursive
// flag.
BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Сохранение документа
		/// </summary>
		/// <returns></returns>
public override bool Save()
		{
bool result = true;

BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				result = base.Save();
			}

			// The parameterless save passes false as the recursive flag to the after step.
			AfterSave_ManualCode(false);
			return result;
		}

		#endregion Methods

		#region IRow interface implementation

		//////////////////////////// IRow    ////////////////////////////

		#region Collections implementations
public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
{
// The row has no child collections. Apart from the template and blank-key checks, the switch has
// only a default branch, so every key yields null.
if (isTemplate_) return null;
if (string.IsNullOrWhiteSpace(Key)) return null;

	var item = Key;
	switch (item)
	{


		default :  break;
	}return null;
}

		#endregion Collections implementations

		#region Row Summary

     /// <summary>
     /// Routes the interface property to the override below.
     /// </summary>
     string BELLERIA.BLL.Document.IRow.Summary { get{return Summary;}}
    
     public override string Summary
     {
         get
         {
           // Template rows show their type name instead of field values.
           if (isTemplate_) return TypeName;

           string cacheSummary = string.Empty;
        // A summary template, when set, wins if it yields non-blank text; otherwise the summary is
        // built from the fields.
        if (!string.IsNullOrWhiteSpace(summary_template_))
        {
            cacheSummary = CalculatedSummary(summary_template_);
            if (!string.IsNullOrWhiteSpace(cacheSummary))
            {
                return cacheSummary;
            }
        }


    // Собрать строку        
cacheSummary  = string.Empty
+ (FIELD_TheName.IsEmpty ? string.Empty : TheName_Summary + " ")
+ (FIELD_TargetPlatform.IsEmpty ? string.Empty : TargetPlatform_Summary + " ")
+ (FIELD_TheObject.IsEmpty ? string.Empty : TheObject_Summary + " ")
+ string.Empty;

          // Reached when TheName, TargetPlatform and TheObject are all empty; for example, TheName
          // "Alpha", no platform and TheObject "Obj" give "Alpha Obj " with a trailing space and
          // skip this. TheConfig never appears in the summary.
          if (string.IsNullOrWhiteSpace(cacheSummary))
            {
                if (FieldKeys.Count > 0)
                {
                    // This row adds no field named "Name", so a value is found here only if the
                    // base supplies one. Otherwise TheName_Summary is used, cut to 511 characters
                    // when it is 512 or longer.
                    BELLERIA.BLL.Document.IField field = FieldByName("Name");
                    if (field != null && field.FieldValue != null)
                    {
                        cacheSummary = field.FieldValue.ToString();
                    }
                    else
                    {
                        if (TheName_Summary != null)
                            if (TheName_Summary.Length < 512)
                                cacheSummary = TheName_Summary;
                            else
                                cacheSummary = TheName_Summary.Substring(0, 511);
                    }
                }
            }

            // The assembled text passes through GetSummary_ManualCode as the last step before it
            // is returned.
            cacheSummary = GetSummary_ManualCode(cacheSummary);

		return cacheSummary;
         }
     }

		#endregion Row Summary

		#region Row hard realization

		#region IRowEvents implementation

		//////////////////////  IRowEvents   //////////////////////

		#region Fields OnChanging events handling

		#endregion Fields OnChanging events handling

		#region Parameters OnChanging events handling



		#endregion Parameters OnChanging events handling

		#endregion IRowEvents implementation

		#region IRow implementation

		public override BELLERIA.BLL.Document.IRow Copy()
		{
			// The copy shares the manager, document, parent collection and parent rows, with
			// template false. It is not added to any collection here, and CopyTo fills its values.
			BELLERIA.BLL.Document.IRow copyRow = new ExtenderInterface(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
((ExtenderInterface)copyRow).isCopy_ = true;
		this.CopyTo(copyRow);
			return copyRow;
		}

		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{

  // All copying is left to the base.
  base.CopyTo(row);  

		}


		/// <summary>
		/// Rebinds the typed backing fields to the entries now held in fieldcollection under the
		/// same names. A field of another type under one of these names makes the cast throw.
		/// </summary>
		protected override void loadFieldsBack()
		{
			TheName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_TheName];
			TargetPlatform_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_TargetPlatform];
			TheObject_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_TheObject];
			TheConfig_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_TheConfig];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

/// <summary>
/// Reports that the row holds no per-language values.
/// </summary>
public override bool IsHaveMultilanguageData {
	get 
	{
			return false;
	}
}

/// <summary>
/// Reports the row as not loggable.
/// </summary>
public override bool IsLoggable 
{
	get { return false; }
}

protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
{
	base.setCollectionInCopy(row_in);
}
		#endregion IRow implementation

		#region Virtual methods implementation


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


		#endregion Virtual methods implementation
		#endregion Row hard realization
		#endregion IRow interface implementation
	}

	/// <summary>
	/// Names for filtering and for the default journal view of ExtenderInterface rows.
	/// </summary>
	public static class ExtenderInterface_Constants
	{
		/// <summary>
		/// Reads the "Caption" resource for the given culture from the OBJECTTYPE document
		/// resources. ResourceManager.GetString returns null when the key is absent.
		/// </summary>
		public static String ExtenderInterface_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager ResourceManager = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
			return ResourceManager.GetString("Caption", Culture);
		}


		public const string ExtenderInterface_TypeName =  "ExtenderInterface";

		public const string TheName = "TheName";
		public const string TheName_Filter = "TheName";

		public const string TargetPlatform = "TargetPlatform";
		/// <summary>
		/// The reference column filters on "TargetPlatform_ID", while the string columns filter on
		/// their own names.
		/// </summary>
		public const string TargetPlatform_Filter = TargetPlatform +"_ID";

		public const string TheObject = "TheObject";
		public const string TheObject_Filter = "TheObject";

		public const string TheConfig = "TheConfig";
		public const string TheConfig_Filter = "TheConfig";

	

		/// <summary>
		/// Starts from the system columns given by RowViewHelper and appends one column per field,
		/// in field order, with headers read from the ExtenderInterface_DefView resources.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
		IFDJournalParameterColumn ViewColumn = null;


List<IFDJournalParameterColumn> defview = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

System.Resources.ResourceManager ResourceManager = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.ExtenderInterface_DefView.ResourceManager;

ViewColumn = new
BELLERIA.BLL.Common.FDJournalParameterColumn
("TheName", ResourceManager.GetString("TheName", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
defview.Add(ViewColumn);

ViewColumn = new
BELLERIA.BLL.Common.FDJournalParameterColumn
(TargetPlatform, ResourceManager.GetString(TargetPlatform, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
// These attributes tie the column to the same document and row types as the TargetPlatform
// FieldRow in initRow.
ViewColumn.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
ViewColumn.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
defview.Add(ViewColumn);

ViewColumn = new
BELLERIA.BLL.Common.FDJournalParameterColumn
("TheObject", ResourceManager.GetString("TheObject", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
defview.Add(ViewColumn);

ViewColumn = new
BELLERIA.BLL.Common.FDJournalParameterColumn
("TheConfig", ResourceManager.GetString("TheConfig", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
defview.Add(ViewColumn);

			// Returns the system columns followed by the four field columns.
			return defview;

	}



	} // ExtenderInterface_Constants
} // OBJECTTYPE


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Typed collection of ExtenderInterface rows. Its registration, guards and NewRow flow match
	/// DSSTEPOUTCollection.
	/// </summary>
	public class ExtenderInterfaceCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		#region Constructors

	public ExtenderInterfaceCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow)
	: base(name, document, parentRow) {initRowCollection();}

	public ExtenderInterfaceCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
	: base(name, document, parentRow, parentTreeRow) {initRowCollection();}

	public ExtenderInterfaceCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
	: base(name, row, parentRow) {initRowCollection();}

	public ExtenderInterfaceCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
	: base(name, row, parentRow, parentTreeRow) {initRowCollection();}

	public ExtenderInterfaceCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
	: base(name, document, parentRow, template) {initRowCollection();}

	public ExtenderInterfaceCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
	: base(name, document, parentRow, parentTreeRow, template) {initRowCollection();}

	public ExtenderInterfaceCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
	: base(name, row, parentRow, template) {initRowCollection();}

	public ExtenderInterfaceCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
	: base(name, row, parentRow, parentTreeRow, template) {initRowCollection();}

	#endregion Constructors

	#region initialization

	/// <summary>
	/// Keeps registerRowCollection from subscribing this collection to its document more than once.
	/// </summary>
	private bool registered = false;

	private void initRowCollection() { registerRowCollection();}

	private void registerRowCollection()
	{
	if (registered) return;

	if (document is BELLERIA.BLL.Document.IObjectSubscriber) {((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);}

	registered = true;

	}

	#endregion initialization

	#region RowCollection overrides

	/////////// RowCollection                                      
	/// Properties

	public override int Version { get { return 1; } }


	/// <summary>
	/// The same decoded caption that initRow assigns to each ExtenderInterface row.
	/// </summary>
	protected override string getTypeNameCaption() { return SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGB0Ysg0YDQsNGB0YjQuNGA0LXQvdC40Y8="); }

	/// Methods


	/// <summary>Удаление строки</summary>
	public override bool Remove(BELLERIA.BLL.Document.IRow row)
	{if (virtual_) return false;  if (document == null || document.ReadOnly) return false;

	if (row.IsNew) {}

	// Reached only for a non-virtual collection whose document exists and is writable; otherwise
	// false is returned.
	return base.Remove(row);

	}


	/// <summary>Создание новой строки</summary>
	BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
	{return NewRow();}

	/// <summary>Создание новой строки с предустановленным идентификатором</summary>
	BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID)
	{return NewRow(rowID);}

	/// <summary>Создание новой строки</summary>
	public ExtenderInterface NewRow()
	{if (isTemplate_) return null; return NewRow(Guid.NewGuid());}

	/// <summary>Создание новой строки с предустановленным идентификатором</summary>
	public ExtenderInterface NewRow(Guid rowID)
	{

	if (isTemplate_) return null;

	if (virtual_) return null;

	if (document == null) return null;
	// As in DSSTEPOUTCollection, read-only blocks creation only when the document is not loading.
	if (document.DocumentStateMode != DocumentStateModeResult.loading)
		if (Document.ReadOnly)
		{
			return null;
		}

	 bool rowUIevents = true;

	if (document.DocumentStateMode == DocumentStateModeResult.loading)
	{
	    rowUIevents = false;
	}

	// This constructor sets isNew and writes rowID into the ID field before any event handler sees
	// the row.
	ExtenderInterface row = new ExtenderInterface(this, ParentRow, rowID);



			BELLERIA.BLL.Document.Events.RowCancelArgs rowargs = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
			

	if (rowUIevents)
	{
	Rise_OnBeforeNewRow(this, rowargs);
	}


	// A cancelled row is reported as an error, disposed and never added; callers get null.
	if (rowargs.Cancel)
	{  
	if (rowUIevents)
	{
		Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(rowargs.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error));
		 row.Dispose();
		row = null;
		return null;
	}
	}


			row.IsNew = true;
	// The row joins the collection before the new-row events fire, so handlers can look it up.
	Add(row);

	if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
	{
	}
			if (rowUIevents)
	{
	Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
				row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
	}
	return row;

	}
		public override BELLERIA.BLL.Document.IRow getTemplateRow {get 
				{
		// Each read builds a fresh, unadded ExtenderInterface through the constructor that sets no
		// ID.
		ExtenderInterface row = new ExtenderInterface(this, ParentRow, ParentTreeRow);

					return row;
				}
			}

			/// <summary>Строка по ID</summary>
	public new ExtenderInterface this[Guid id] {get {if (isTemplate_) return null;  return (ExtenderInterface)base[id];}}

	/// <summary>Строка по ID. Если unfiltered = true - строка с ID выбирается из всех строк коллекции</summary>
	public new ExtenderInterface this[Guid id, bool unfiltered] {get {if (isTemplate_) return null;  return (ExtenderInterface)base[id, unfiltered];}}

			/// <summary>Строка по индексу в подколлекции</summary>
	public new ExtenderInterface this[int index] {get {if (isTemplate_) return null;  return (ExtenderInterface)base[index];}}

	/// <summary>Строка по индексу в подколлекции. Если unfiltered = true - поиск идет по всем строкам подколлекции</summary>
	public new ExtenderInterface this[int index, bool unfiltered] {get {if (isTemplate_) return null;  return (ExtenderInterface)base[index, unfiltered];}}

			/// <summary>Строка по ключу</summary>
	public new ExtenderInterface this[string key] {get {if (isTemplate_) return null;  return (ExtenderInterface)base[key];}}



	/// <summary>
	/// A flat list of any number of rows with no child rows.
	/// </summary>
	public override bool AllowMultiRows {get {return true;}}

	public override bool AllowChildRows {get {return false;}}

	/// <summary>Освобождает ресурсы, связанные со строкой при удалении или очистке коллекции.</summary>
	protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
	{


	if (row.IsNew) {}

	return true;
	}
	/// <summary>
	/// Cast throws if any row is not an ExtenderInterface. The query runs in memory over Rows each
	/// time it is enumerated.
	/// </summary>
	public  IQueryable<ExtenderInterface> RowsQueryable{get{return (from rw in Rows.Cast<ExtenderInterface>() select rw)?.AsQueryable();}}

	#endregion RowCollection overrides
			}
}
