/*
 * Defines ROWEVENTS, a collection row of an OBJECTTYPE document that declares six fields: a
 * non-null reference to a GENERATOR_TARGET row of a GENPACKAGE document, a BLLRowEvents
 * enumeration value, code memo text, assembly and class names capped at 250 and 255 characters,
 * and a class config memo. Every constructor sets the type names and calls initRow, which creates
 * and registers the fields, gives Target a preset default and subscribes the row to a subscribing
 * document. loadFieldsBack later rebinds the same private fields from the field collection by
 * name. ROWEVENTS_Constants supplies the field names, filter names and default journal columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Text;

using BELLERIA.Constants;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.OBJECTTYPE {
   /// <summary>
   /// Each field is exposed three ways: FIELD_x returns the field object, x_Summary returns its
   /// ViewValue as text (or an empty string when ViewValue is null), and x reads or writes the
   /// typed value.
   /// </summary>
   public class ROWEVENTS : Row, IRow, IRowEvents {
      
      public const string F_N_Target = "Target";
      public const string F_N_BllEvent = "BllEvent";
      public const string F_N_EventCode = "EventCode";
      public const string F_N_AssemblyName = "AssemblyName";
      public const string F_N_ClassName = "ClassName";
      public const string F_N_ClassConfig = "ClassConfig";
      
      public FieldRow FIELD_Target { get { return Target_; } }
      
      public string Target_Summary { get { return FIELD_Target.ViewValue == null ? string.Empty : FIELD_Target.ViewValue.ToString(); } }
      
      public IRow Target {
         get { return Target_.Value; }
         set { Target_.Value = value; }
      }
      
      public FieldEnum FIELD_BllEvent { get { return BllEvent_; } }
      
      public string BllEvent_Summary { get { return FIELD_BllEvent.ViewValue == null ? string.Empty : FIELD_BllEvent.ViewValue.ToString(); } }

      /// <summary>
      /// The value is stored as an int in the field, and the getter casts it back. An int with no
      /// matching member, such as the initial -1 set in initRow, comes back as an unnamed
      /// enumBLLRowEvents value.
      /// </summary>
      public enumBLLRowEvents BllEvent {
         get { return (enumBLLRowEvents)BllEvent_.Value; }
         set { BllEvent_.Value = (int)value; }
      }
      
      /// <summary>
      /// Полный текст формулы
      /// </summary>
      public FieldMemo FIELD_EventCode { get { return EventCode_; } }
      
      public string EventCode_Summary { get { return FIELD_EventCode.ViewValue == null ? string.Empty : FIELD_EventCode.ViewValue.ToString(); } }

      /// <summary>
      /// Полный текст формулы
      /// </summary>
      public string EventCode {
         get { return EventCode_.Value; }
         set { EventCode_.Value = value; }
      }
      
      public FieldString FIELD_AssemblyName { get { return AssemblyName_; } }
      
      public string AssemblyName_Summary { get { return FIELD_AssemblyName.ViewValue == null ? string.Empty : FIELD_AssemblyName.ViewValue.ToString(); } }

      public string AssemblyName {
         get { return AssemblyName_.Value; }
         // Null or whitespace values are stored as given, and longer values are cut to 250
         // characters, matching MaxLength in initRow. For example, a 300-character name keeps only
         // characters 0 to 249.
         set { if (string.IsNullOrWhiteSpace(value)) { AssemblyName_.Value = value; } else { AssemblyName_.Value = value.Length > 250 ? value.Substring(0, 250) : value; } }
      }
      
      public FieldString FIELD_ClassName { get { return ClassName_; } }
      
      public string ClassName_Summary { get { return FIELD_ClassName.ViewValue == null ? string.Empty : FIELD_ClassName.ViewValue.ToString(); } }

      public string ClassName {
         get { return ClassName_.Value; }
         // Same rule as AssemblyName, but the limit is 255 characters, matching
         // ClassName_.MaxLength.
         set { if (string.IsNullOrWhiteSpace(value)) { ClassName_.Value = value; } else { ClassName_.Value = value.Length > 255 ? value.Substring(0, 255) : value; } }
      }
      
      public FieldMemo FIELD_ClassConfig { get { return ClassConfig_; } }
      
      public string ClassConfig_Summary { get { return FIELD_ClassConfig.ViewValue == null ? string.Empty : FIELD_ClassConfig.ViewValue.ToString(); } }

      public string ClassConfig {
         get { return ClassConfig_.Value; }
         set { ClassConfig_.Value = value; }
      }
      
      /// <summary>
      /// Filled in initRow only for a non-template row that has a document, and null otherwise.
      /// </summary>
      protected IRow rowtemplate;

      #region Поля БД

      private FieldRow Target_ = null;

      //Таблица: //Перечисление событий библиотеки
      private FieldEnum BllEvent_ = null;

      //Таблица: Полный текст формулы
      private FieldMemo EventCode_ = null;

      private FieldString AssemblyName_ = null;

      private FieldString ClassName_ = null;

      private FieldMemo ClassConfig_ = null;

      #endregion
 

      /// <summary>
      /// Only this constructor marks the row new and assigns an ID. It does so after initRow, with
      /// onload held true around the ID write, just as initRow does around field setup.
      /// </summary>
      public ROWEVENTS(IRowCollection parent, IRow parentRow, Guid IDnew) : base (parent, parentRow) {
         BeforeConstructor_ManualCode();
         typeName_ = "ROWEVENTS";
         documentTypeName_ = "OBJECTTYPE";
         isNew = true;
         initRow(parent, parentRow);
         onload = true;
         FieldByName("ID").FieldValue = IDnew;
         onload = false;
         AfterConstructor_ManualCode();
      }
      
      
      /// <summary>
      /// Sets neither isNew nor the ID, and leaves both to the base.
      /// </summary>
      public ROWEVENTS(IRowCollection parent, IRow parentRow) : base (parent, parentRow) {
         BeforeConstructor_ManualCode();
         typeName_ = "ROWEVENTS";
         documentTypeName_ = "OBJECTTYPE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }
      
      
      public ROWEVENTS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base (parent, parentRow, parentTreeRow) {
         BeforeConstructor_ManualCode();
         typeName_ = "ROWEVENTS";
         documentTypeName_ = "OBJECTTYPE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }
      
      
      public ROWEVENTS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base (document, parent, parentRow, parentTreeRow, template) {
         BeforeConstructor_ManualCode();
         typeName_ = "ROWEVENTS";
         documentTypeName_ = "OBJECTTYPE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }
      
      
      public ROWEVENTS(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base (document, parent, parentRow, template) {
         BeforeConstructor_ManualCode();
         typeName_ = "ROWEVENTS";
         documentTypeName_ = "OBJECTTYPE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }
      
      
      /// <summary>
      /// Full form used by Copy, which passes the source row's manager, document, parent
      /// collection, parents and type name.
      /// </summary>
      public ROWEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base (manager, document, parent, parentRow, parentTreeRow, template, typeName) {
         BeforeConstructor_ManualCode();
         typeName_ = "ROWEVENTS";
         documentTypeName_ = "OBJECTTYPE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }
      
      
      public ROWEVENTS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base (manager, document, parent, parentRow, template, typeName) {
         BeforeConstructor_ManualCode();
         typeName_ = "ROWEVENTS";
         documentTypeName_ = "OBJECTTYPE";
         initRow(parent, parentRow);
         AfterConstructor_ManualCode();
      }
      
      
      /// <summary>
      /// Runs inside every constructor, between the type-name assignment and
      /// AfterConstructor_ManualCode. Each field is created, configured, given this row as parent
      /// and registered with fieldAdd under its F_N_ name. loadFieldsBack looks the fields up by
      /// those same names, so the two methods must stay in step.
      /// </summary>
      private void initRow(IRowCollection parent, IRow parentRow) {
         rowDataType_ = RowDataType.Collection;
         current_caption_ = @BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0YHRgtGA0L7QutC4");         
         if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("ROWEVENTS");
         onload = true;
         summary_template_ = "";
         // Target points at GENERATOR_TARGET rows of GENPACKAGE documents and does not allow a
         // database null.
         Target_ = new FieldRow(F_N_Target, Guid.Empty, Manager, "GENERATOR_TARGET", "GENPACKAGE", this);
         Target_.CodeName = "RowReference";
         Target_.AllowDBNull = false;
         Target_.Caption = @BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
         Target_.ParentRow = this;
         fieldAdd(F_N_Target, Target_);
         
         // Presets Target through AssignValue with a fixed RowInfo string, so a new row starts
         // with a reference instead of Guid.Empty.
         Target_.AssignValue(new RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{3v9RObxhsEmqKe86+8JBpw==}{QyMuTkVUINCc0J7QlNCV0JvQrCA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));
         
         // The initial value is -1. The option table is loaded only when a Manager exists, so
         // without one the field has no DataTable of values.
         BllEvent_ = new FieldEnum(F_N_BllEvent, -1);
         if (Manager != null) BllEvent_.DataTable = Manager.EnumeratorToDataTable("BLLRowEvents", false);
         BllEvent_.CodeName = "BLLRowEvents";
         BllEvent_.AllowDBNull = false;
         BllEvent_.Caption = @BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
         BllEvent_.ParentRow = this;
         fieldAdd(F_N_BllEvent, BllEvent_);
         
         // The memo and string fields start as empty strings and allow a database null.
         EventCode_ = new FieldMemo(F_N_EventCode, string.Empty);
         EventCode_.CodeName = "Memo";
         EventCode_.AllowDBNull = true;
         EventCode_.Caption = @BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
         EventCode_.ParentRow = this;
         fieldAdd(F_N_EventCode, EventCode_);
         
         AssemblyName_ = new FieldString(F_N_AssemblyName, string.Empty);
         // Matches the truncation done in the AssemblyName setter. ClassName_ pairs 255 with its
         // setter in the same way.
         AssemblyName_.MaxLength = 250;
         AssemblyName_.CodeName = "String";
         AssemblyName_.AllowDBNull = true;
         AssemblyName_.Caption = @BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
         AssemblyName_.ParentRow = this;
         fieldAdd(F_N_AssemblyName, AssemblyName_);
         
         ClassName_ = new FieldString(F_N_ClassName, string.Empty);
         ClassName_.MaxLength = 255;
         ClassName_.CodeName = "String";
         ClassName_.AllowDBNull = true;
         ClassName_.Caption = @BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
         ClassName_.ParentRow = this;
         fieldAdd(F_N_ClassName, ClassName_);
         
         ClassConfig_ = new FieldMemo(F_N_ClassConfig, string.Empty);
         ClassConfig_.CodeName = "Memo";
         ClassConfig_.AllowDBNull = true;
         ClassConfig_.Caption = @BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
         ClassConfig_.ParentRow = this;
         fieldAdd(F_N_ClassConfig, ClassConfig_);
         if (parent != null && !isTemplate_) {
         }
         // Filled only when a ParentTreeRowID field exists. A row with no tree parent gets
         // Guid.Empty.
         if (FieldByName("ParentTreeRowID") != null) {
             FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
         }
         // Each constructed row subscribes once, while onload is still true.
         if (Document is IObjectSubscriber) {
            ((IObjectSubscriber)Document).SubScribe_Row(this);
         }
         onload = false;
      }

       /// <summary>
       /// The manual-code hooks run for templates too, but templates skip base.Save and report
       /// true. The after-hook receives recursive here and false from the parameterless overload.
       /// </summary>
       public override bool Save(bool recursive) {
           bool result = true;
BeforeSave_ManualCode();       if (!isTemplate_) {
            result = base.Save(recursive);
      }
AfterSave_ManualCode(recursive);       return result;
       }

       public override bool Save() {
           bool result = true;
BeforeSave_ManualCode();       if (!isTemplate_) {
            result = base.Save();
      }
AfterSave_ManualCode(false);       return result;
       }

      /// <summary>
      /// Returns null for every key, so the row exposes no keyed child collection.
      /// </summary>
      public override IRowCollection PieceByKey(string Key) {
         if (isTemplate_) return null;
         if (string.IsNullOrWhiteSpace(Key)) return null;
         return null;
      }

      string IRow.Summary { get { return Summary; } }
      
      /// <summary>
      /// Steps in order: a template returns TypeName; a non-blank result from summary_template_
      /// wins, though initRow sets that template to empty, so the step is skipped unless it is
      /// changed; otherwise Target's view text plus a trailing space is used. If that is blank and
      /// the row has fields, a non-null Name field value is used, or else Target_Summary.
      /// GetSummary_ManualCode then gets the last say. For example, Target view text "X" gives "X
      /// ".
      /// </summary>
      public override string Summary { get {
         if (isTemplate_) return TypeName;
         string _result = string.Empty;
         if (!string.IsNullOrWhiteSpace(summary_template_)) {
             _result = CalculatedSummary(summary_template_);
             if (!string.IsNullOrWhiteSpace(_result)) { return _result; }
         }
      
		 // Если шаблон не задан, либо он не применим. Собираем значения полей.
         
         
         _result = string.Empty + ((FIELD_Target.IsEmpty) ? string.Empty : Target_Summary + " ") + string.Empty;
         if ( string.IsNullOrWhiteSpace(_result)) {
            // Пробуем представить строку данных именем поля и его значением.
            if (FieldKeys.Count > 0) {
               if (FieldByName("Name") != null && FieldByName("Name").FieldValue != null)
                  _result = FieldByName("Name").FieldValue.ToString();
               else {
                  // A Target_Summary of 512 or more characters is cut to its first 511.
                  if (Target_Summary != null)
                     if (Target_Summary.Length < 512) _result = Target_Summary;
                     else _result = Target_Summary.Substring(0, 511);
               }
            }
         }
                  _result = GetSummary_ManualCode(_result);
         return _result;
      } }
      
      /// <summary>
      /// Builds a non-template row with the same manager, document, parent collection, parents and
      /// type name, flags it as a copy, and then copies values through CopyTo. The constructor used
      /// here neither marks the copy new nor assigns it an ID.
      /// </summary>
      public override IRow Copy() {
         IRow _row = new ROWEVENTS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
         ((ROWEVENTS)_row).isCopy_ = true;
         CopyTo(_row);
         return _row;
      }

      public override void CopyTo(IRow row) {
         base.CopyTo(row);
      }
      
      /// <summary>
      /// Rebinds the private field references to the objects now held in fieldcollection, using the
      /// names that fieldAdd used. A cast fails if the field stored under a name has a different
      /// type. The base runs last.
      /// </summary>
      protected override void loadFieldsBack() {
         Target_ = (FieldRow)fieldcollection[F_N_Target];
         BllEvent_ = (FieldEnum)fieldcollection[F_N_BllEvent];
         EventCode_ = (FieldMemo)fieldcollection[F_N_EventCode];
         AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
         ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
         ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];
         base.loadFieldsBack();
      }
      
      protected override void loadCollectionBack() {
         base.loadCollectionBack();
      }
      
      public override bool IsHaveMultilanguageData { get { return false; } }
      
      public override bool IsLoggable { get { return false; } }
      
      protected override void setCollectionInCopy(Row row_in) {
         base.setCollectionInCopy(row_in);
      }
      /// <summary>
      /// These hooks are empty and are called from the constructors, Summary and Save.
      /// GetSummary_ManualCode returns its input unchanged.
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
   
   /// <summary>
   /// Константные значения
   /// </summary>
   public static class ROWEVENTS_Constants {
      
      
      /// <summary>
      /// Target and BllEvent filter on their _ID columns, while the text fields filter under their
      /// own names.
      /// </summary>
      public const string ROWEVENTS_TypeName = "ROWEVENTS";
      public const string Target = "Target";
      public const string Target_Filter = "Target_ID";

      public const string BllEvent = "BllEvent";
      public const string BllEvent_Filter = "BllEvent_ID";

      public const string EventCode = "EventCode";
      public const string EventCode_Filter = "EventCode";

      public const string AssemblyName = "AssemblyName";
      public const string AssemblyName_Filter = "AssemblyName";

      public const string ClassName = "ClassName";
      public const string ClassName_Filter = "ClassName";

      public const string ClassConfig = "ClassConfig";
      public const string ClassConfig_Filter = "ClassConfig";
      
      /// <summary>
      /// Возвращает заголовок вида строки
      /// </summary>
      /// <param name="Culture">CultureInfo запрашиваемого языка</param>
      /// <returns>Заголовок вида строки</returns>
      public static string ROWEVENTS_Caption(CultureInfo Culture) {
         // Reads the Caption key from the Resources.Document resource set, not from
         // ROWEVENTS_DefView, for the given culture.
         System.Resources.ResourceManager resourceManager = BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
         return resourceManager.GetString("Caption", Culture);
      }

      public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture) {
         // Колонки по умолчанию для строки документа "События строки"

         IFDJournalParameterColumn col;
         System.Resources.ResourceManager resourceManager = BLL.Objects.OBJECTTYPE.Resources.ROWEVENTS_DefView.ResourceManager;
         // Starts from the system columns that RowViewHelper returns and appends one column per
         // field in declaration order. Each column takes its caption from ROWEVENTS_DefView, keyed
         // by the field name, and uses string sort, DbType.String and the field class. A null
         // culture passes a null culture name.
         List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture);

         col = new FDJournalParameterColumn(ROWEVENTS_Constants.Target, resourceManager.GetString(ROWEVENTS_Constants.Target, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BLL.Fields.FieldRow));
         // The Target column records the document type and row type it points to, which match the
         // FieldRow created in initRow.
         col.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
         col.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
         result.Add(col);
         
         
         col = new FDJournalParameterColumn(ROWEVENTS_Constants.BllEvent, resourceManager.GetString(ROWEVENTS_Constants.BllEvent, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BLL.Fields.FieldEnum));
         // Names the enumeration that initRow loads for the BllEvent field.
         col.CustomAttributeSet("EnumName", "BLLRowEvents");
         result.Add(col);
         
         
         col = new FDJournalParameterColumn(ROWEVENTS_Constants.EventCode, resourceManager.GetString(ROWEVENTS_Constants.EventCode, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BLL.Fields.FieldMemo));
         result.Add(col);
         
         
         col = new FDJournalParameterColumn(ROWEVENTS_Constants.AssemblyName, resourceManager.GetString(ROWEVENTS_Constants.AssemblyName, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BLL.Fields.FieldString));
         result.Add(col);
         
         
         col = new FDJournalParameterColumn(ROWEVENTS_Constants.ClassName, resourceManager.GetString(ROWEVENTS_Constants.ClassName, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BLL.Fields.FieldString));
         result.Add(col);
         
         
         col = new FDJournalParameterColumn(ROWEVENTS_Constants.ClassConfig, resourceManager.GetString(ROWEVENTS_Constants.ClassConfig, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BLL.Fields.FieldMemo));
         result.Add(col);
                  
         return result;
      }
      
   }
}
