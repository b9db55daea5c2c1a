/*
 * Defines a single settings row with six typed fields and the static names, resource caption and
 * default journal columns that describe it. Every constructor runs BeforeConstructor_ManualCode,
 * sets the type names, calls initRow and then AfterConstructor_ManualCode. initRow creates each
 * field, registers it with fieldAdd under its F_N_ name and keeps a private reference that the
 * typed properties read and write. After the row's fields are reloaded, loadFieldsBack points
 * those references at the field objects in fieldcollection. Summary builds display text from three
 * of the fields, with fallbacks, and Save persists only rows that are not templates.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.Constants;
using BELLERIA.BLL.Document.Events;
using System.Data;

namespace BELLERIA.BLL.Objects.FDDBSettings
{
#region DBSettings

public class DBSettings: BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
{
    /// <summary>
    /// Set in initRow only when the row has a document and is not a template; otherwise it stays
    /// null.
    /// </summary>
    protected BELLERIA.BLL.Document.IRow rowtemplate;
    /// <summary>
    /// Constructor with new GUID
    /// </summary>
    public DBSettings(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew) : base( parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "DBSettings";
      documentTypeName_ = "FDDBSettings";
      // Only this constructor marks the row new, and it is the one DBSettingsCollection.NewRow
      // uses with a fresh GUID.
      isNew = true;
      initRow( parent, parentRow );
      // The ID is written after initRow has built the fields, with onload raised while it is
      // assigned, as initRow also does for its own field setup.
      onload = true;
      this.FieldByName("ID").FieldValue = IDnew;
      onload = false;
    
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Conventional constructor
    /// </summary>
    public DBSettings(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base( parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "DBSettings";
      documentTypeName_ = "FDDBSettings";
      initRow( parent, parentRow );

      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Tree constructor
    /// </summary>
    public DBSettings(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base( parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "DBSettings";
      documentTypeName_ = "FDDBSettings";
      initRow( parent, parentRow );

      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DBSettings(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base( document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "DBSettings";
      documentTypeName_ = "FDDBSettings";
      initRow( parent, parentRow );

      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DBSettings(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template) : base( document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "DBSettings";
      documentTypeName_ = "FDDBSettings";
      initRow( parent, parentRow );

      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DBSettings(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) : 
        base( manager, document, parent, parentRow, parentTreeRow, template, typeName )
    {
      BeforeConstructor_ManualCode();
      typeName_ = "DBSettings";
      documentTypeName_ = "FDDBSettings";
      initRow( parent, parentRow );

      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DBSettings(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName) : 
        base( manager, document, parent, parentRow, template, typeName )
    {
      BeforeConstructor_ManualCode();
      typeName_ = "DBSettings";
      documentTypeName_ = "FDDBSettings";
      initRow( parent, parentRow );

      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Builds the fields in a fixed order. Each one is constructed with its name and default, given
    /// CodeName, AllowDBNull, Caption and ParentRow, and then registered with fieldAdd. Some also
    /// receive a start value through AssignValue after registration.
    /// </summary>
    private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
    {
      // Simple row type: the settings document holds a single row, which matches
      // AllowMultiRows = false in the collection.
      rowDataType_=BELLERIA.BLL.Document.RowDataType.Row;
      // The caption is stored Base64-encoded and is decoded at run time by StringFromBase64String.
      // The same literal is returned by the collection's getTypeNameCaption.
      current_caption_=BELLERIA.Common.SystemUtils.StringFromBase64String("REIgU2V0dGluZ3M=");
    
      // Template rows and rows without a document do not fetch a row template.
      if( this.document_ != null && !this.isTemplate_)
        rowtemplate = this.Document.GetRowTemplate("DBSettings");
      // The inherited ParentRowID field is dropped before this row's own fields are added.
      this.fieldRemove("ParentRowID");

      // onload stays raised for the whole field setup and is cleared at the end of the method.
      onload = true;
      // With an empty template, Summary skips CalculatedSummary and builds its text from the field
      // values, unless summary_template_ is changed later.
      summary_template_ = "";

      // The reference starts at Guid.Empty. "FDLanguage" and "FDLanguages" are the same row and
      // document type names that GetDefaultViewColumns sets on this column.
      DefLanguageRef_ = new BELLERIA.BLL.Fields.FieldRow(
        F_N_DefLanguageRef, new object[]{ System.Guid.Empty, this.Manager, "FDLanguage", "FDLanguages", this } );
      DefLanguageRef_.CodeName="RowReference";
      DefLanguageRef_.AllowDBNull=true;
      DefLanguageRef_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("RGVmYXVsdCBMYW5ndWFnZQ==");
      DefLanguageRef_.ParentRow = this;
      fieldAdd( F_N_DefLanguageRef, DefLanguageRef_ );

      // MaxLength 255 matches the truncation in the DBVersion setter. For example, a 300-character
      // value is cut to its first 255 characters before it reaches the field.
      DBVersion_ = new BELLERIA.BLL.Fields.FieldString(
        F_N_DBVersion, new object[]{ ""} );
      DBVersion_.MaxLength=255;
      DBVersion_.CodeName="String";
      DBVersion_.AllowDBNull=true;
      DBVersion_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("REIgVmVyc2lvbg==");
      DBVersion_.ParentRow = this;
      fieldAdd( F_N_DBVersion, DBVersion_ );

      SessionsStore_ = new BELLERIA.BLL.Fields.FieldInt(
        F_N_SessionsStore, new object[]{ 0} );
      SessionsStore_.CodeName="Int";
      SessionsStore_.AllowDBNull=false;
      SessionsStore_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("U3RvcmUgc2Vzc2lvbnMgKGRheXMp");
      SessionsStore_.ParentRow = this;
      fieldAdd( F_N_SessionsStore, SessionsStore_ );
      // The field is constructed with 0 and then set to 10 after registration. LogsStore gets no
      // such assignment, so it keeps its constructor value of 0.
      SessionsStore_.AssignValue(10);

      LogsStore_ = new BELLERIA.BLL.Fields.FieldInt(
        F_N_LogsStore, new object[]{ 0} );
      LogsStore_.CodeName="Int";
      LogsStore_.AllowDBNull=false;
      LogsStore_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("U3RvcmUgbG9ncyAoZGF5cyk=");
      LogsStore_.ParentRow = this;
      fieldAdd( F_N_LogsStore, LogsStore_ );

      // The enum field starts at -1 and is set to 0 after registration. Its lookup table is filled
      // only when a Manager exists, so a row without one has no DataTable for this field.
      Multilanguage_ = new BELLERIA.BLL.Fields.FieldEnum(
        F_N_Multilanguage, new object[]{ -1 } );
      if( this.Manager != null)
        Multilanguage_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", true);
      Multilanguage_.CodeName="Boolean";
      Multilanguage_.AllowDBNull=true;
      Multilanguage_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("TXVsdGlsYW5ndWFnZQ==");
      Multilanguage_.ParentRow = this;
      fieldAdd( F_N_Multilanguage, Multilanguage_ );
      Multilanguage_.AssignValue(0);

      // Built the same way as Multilanguage, but the column does not allow DB null and the lookup
      // table comes from the "LockType" enumerator.
      LockType_ = new BELLERIA.BLL.Fields.FieldEnum(
        F_N_LockType, new object[]{ -1 } );
      if( this.Manager != null)
        LockType_.DataTable = this.Manager.EnumeratorToDataTable("LockType", false);
      LockType_.CodeName="LockType";
      LockType_.AllowDBNull=false;
      LockType_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INCx0LvQvtC60LjRgNC+0LLQutC4");
      LockType_.ParentRow = this;
      fieldAdd( F_N_LockType, LockType_ );
      LockType_.AssignValue(0);
      if( parent != null && !this.isTemplate_) {//если не создается шаблон документа
      }


      // Not every row carries a ParentTreeRowID field. When it exists, it gets the tree parent's
      // ID, or Guid.Empty when there is no tree parent.
      if( this.FieldByName("ParentTreeRowID")!=null)
      {
        this.FieldByName("ParentTreeRowID").FieldValue=(this.ParentTreeRow==null ? System.Guid.Empty : this.ParentTreeRow.ID);
      }

      // Documents that implement IObjectSubscriber are told about each row built here, template
      // rows included.
      if (this.Document is BELLERIA.BLL.Document.IObjectSubscriber) {
          ((BELLERIA.BLL.Document.IObjectSubscriber)this.Document).SubScribe_Row(this);
      }
      


      // Loading mode ends only after every field, the tree parent ID and the subscription are in
      // place.
      onload = false;
    }


    /// <summary>
    /// The manual hooks run around the save. For a template row, base.Save is skipped and true is
    /// returned, so nothing is written. The after hook receives the recursive flag, not the save
    /// result.
    /// </summary>
    public override bool Save(bool recursive)
    {
    
      bool Result = true;
    
      this.BeforeSave_ManualCode();
      if (!this.isTemplate_) // saving of documents with template = true in database is forbidden
      {
        Result = base.Save(recursive);
      }
      this.AfterSave_ManualCode(recursive);

      return Result;
    }

    /// <summary>
    /// Same flow as Save(bool), but the after hook is always passed false.
    /// </summary>
    public override bool Save()
    {
    
      bool Result = true;
    
      this.BeforeSave_ManualCode();
      if (!this.isTemplate_) // saving of documents with template = true in database is forbidden
      {
        Result = base.Save();
      }
      this.AfterSave_ManualCode(false);

      return Result;
    }
    
    /// <summary>
    /// Returns null in every case: for templates, for a blank key and for any other key.
    /// </summary>
    public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key) {
        if(isTemplate_)
            return null;

        if(string.IsNullOrWhiteSpace(Key))
            return null;

        return null;
    }

/// <summary>
/// The explicit interface member forwards to the public Summary override, so both paths give the
/// same text.
/// </summary>
string BELLERIA.BLL.Document.IRow.Summary {
        get {
            return Summary;
        }
    }
/// <summary>
/// A template row returns its TypeName. Otherwise a nonblank summary_template_ is evaluated first,
/// and its result is used when it is nonblank.
/// </summary>
public override string Summary
    {
      get
      {
        if(this.isTemplate_)
          return this.TypeName;

        string result = string.Empty;

        if (!string.IsNullOrWhiteSpace (this.summary_template_ )) {
            result = this.CalculatedSummary( this.summary_template_ );

            if (!string.IsNullOrWhiteSpace (result )) 
            {
                return result ;
            }
        }
        
        // Joins the view texts of DefLanguageRef, DBVersion and Multilanguage, skipping empty
        // fields and adding a space after each one. SessionsStore, LogsStore and LockType are
        // never part of it. If only DBVersion is set, to "2.1", the result is "2.1 " with the
        // trailing space kept.
        result = string.Empty
        + (this.FIELD_DefLanguageRef.IsEmpty ? string.Empty :
             this.DefLanguageRef_Summary + " "
            )    
        + (this.FIELD_DBVersion.IsEmpty ? string.Empty :
             this.DBVersion_Summary + " "
            )    
        + (this.FIELD_Multilanguage.IsEmpty ? string.Empty :
             this.Multilanguage_Summary + " "
            )    
        + string.Empty;

        // Fallback when all three fields gave nothing. It applies only once the row has field
        // keys: the Name field's value if there is one, otherwise the language reference text, cut
        // to 511 characters when it is 512 or longer. A 600-character text yields its first 511
        // characters, while a 511-character text is kept whole.
        if(string.IsNullOrWhiteSpace(result))
        {
          //FieldKeys.Count > 0 означает, что строка уже НЕ новая и
          //предыдущие поля не имеют значения по каким-либо причинам
          if(FieldKeys.Count > 0)
          {
            BELLERIA.BLL.Document.IField fieldName = this.FieldByName("Name");
            if (fieldName != null && fieldName.FieldValue != null)
            {
              result = fieldName.FieldValue.ToString();
            }
            else
            {
                if(this.DefLanguageRef_Summary != null)
                    if(this.DefLanguageRef_Summary.Length < 512)
                        result = this.DefLanguageRef_Summary;
                    else
                        result = this.DefLanguageRef_Summary.Substring(0, 511);
            }
          }
        }
        
        // The manual hook gets the last word and can replace the computed text; currently it
        // returns its input unchanged.
        result = this.GetSummary_ManualCode( result );

        return result;

      }
    }

    /// <summary>
    /// The copy is built with the full constructor as a non-template row of the same TypeName.
    /// isCopy_ is set before CopyTo fills the values.
    /// </summary>
    public override BELLERIA.BLL.Document.IRow Copy()
    {
      BELLERIA.BLL.Document.IRow result = new DBSettings(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
      ((DBSettings)result).isCopy_ = true;
      this.CopyTo(result);
      return result;
    }

    public override void CopyTo(BELLERIA.BLL.Document.IRow row)
    {
        base.CopyTo(row);
    }

    /// <summary>
    /// Rebinds the six private references by name to the field objects now held in fieldcollection,
    /// so the typed properties act on the reloaded fields. A field of a different type under one of
    /// these names makes its cast throw InvalidCastException.
    /// </summary>
    protected override void loadFieldsBack()
    {
      this.DefLanguageRef_ = (BELLERIA.BLL.Fields.FieldRow)this.fieldcollection[F_N_DefLanguageRef];
      this.DBVersion_ = (BELLERIA.BLL.Fields.FieldString)this.fieldcollection[F_N_DBVersion];
      this.SessionsStore_ = (BELLERIA.BLL.Fields.FieldInt)this.fieldcollection[F_N_SessionsStore];
      this.LogsStore_ = (BELLERIA.BLL.Fields.FieldInt)this.fieldcollection[F_N_LogsStore];
      this.Multilanguage_ = (BELLERIA.BLL.Fields.FieldEnum)this.fieldcollection[F_N_Multilanguage];
      this.LockType_ = (BELLERIA.BLL.Fields.FieldEnum)this.fieldcollection[F_N_LockType];
      
      base.loadFieldsBack();
    }

    protected override void loadCollectionBack()
    {

      base.loadCollectionBack();
    }

    /// <summary>
    /// This row type reports that it has no multilanguage data and is not logged; both overrides
    /// return a constant false.
    /// </summary>
    public override bool IsHaveMultilanguageData { get { return false; } }

    

    public override bool IsLoggable { get { return false; } }

    protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
    {
        base.setCollectionInCopy(row_in);
    }

    #region fields

    /// <summary>
    /// These stay null until initRow or loadFieldsBack assigns them.
    /// </summary>
    private BELLERIA.BLL.Fields.FieldRow DefLanguageRef_=null;
    private BELLERIA.BLL.Fields.FieldString DBVersion_=null;
    private BELLERIA.BLL.Fields.FieldInt SessionsStore_=null;
    private BELLERIA.BLL.Fields.FieldInt LogsStore_=null;
    private BELLERIA.BLL.Fields.FieldEnum Multilanguage_=null;
    private BELLERIA.BLL.Fields.FieldEnum LockType_=null;
    #endregion fields

    #region keys

    /// <summary>
    /// [RU] "Язык по умолчанию"("DefLanguageRef")
    /// </summary>
    public const string F_N_DefLanguageRef="DefLanguageRef";
    public BELLERIA.BLL.Fields.FieldRow FIELD_DefLanguageRef
    {
      get
      {
        return DefLanguageRef_;
      }
    }
    /// <summary>
    /// Returns an empty string when the field has no view value; the other *_Summary properties
    /// follow the same rule.
    /// </summary>
    public string DefLanguageRef_Summary
    {
      get
      {
        return FIELD_DefLanguageRef.ViewValue == null
          ? string.Empty
          : FIELD_DefLanguageRef.ViewValue.ToString();
      }
    }
    /// <summary>
    /// Reads and writes the referenced row through the FieldRow's Value.
    /// </summary>
    public BELLERIA.BLL.Document.IRow DefLanguageRef
    {
      get
      {
        return DefLanguageRef_.Value;
      }
      set
      {
        DefLanguageRef_.Value = value;
      }
    }


    /// <summary>
    /// [RU] "Версия структуры данных"("DBVersion")
    /// </summary>
    public const string F_N_DBVersion="DBVersion";
    public BELLERIA.BLL.Fields.FieldString FIELD_DBVersion
    {
      get
      {
        return DBVersion_;
      }
    }
    public string DBVersion_Summary
    {
      get
      {
        return FIELD_DBVersion.ViewValue == null
          ? string.Empty
          : FIELD_DBVersion.ViewValue.ToString();
      }
    }
    /// <summary>
    /// Blank values, null included, are stored unchanged. Longer values are cut to the field's
    /// 255-character MaxLength.
    /// </summary>
    public string DBVersion
    {
      get
      {
        return DBVersion_.Value;
      }
      set
      { if(string.IsNullOrWhiteSpace(value))
        {
          DBVersion_.Value = value;
        }
        else
        {
          DBVersion_.Value=value.Length > 255 ? value.Substring(0, 255) : value;
        }
      }
    }


    /// <summary>
    /// [RU] "Хранить сессии(дни)"("SessionsStore")
    /// </summary>
    public const string F_N_SessionsStore="SessionsStore";
    public BELLERIA.BLL.Fields.FieldInt FIELD_SessionsStore
    {
      get
      {
        return SessionsStore_;
      }
    }
    public string SessionsStore_Summary
    {
      get
      {
        return FIELD_SessionsStore.ViewValue == null
          ? string.Empty
          : FIELD_SessionsStore.ViewValue.ToString();
      }
    }
    public int SessionsStore
    {
      get
      {
        return SessionsStore_.Value;
      }
      set
      {
        SessionsStore_.Value = value;
      }
    }


    /// <summary>
    /// [RU] "Хранить логи(дни)"("LogsStore")
    /// </summary>
    public const string F_N_LogsStore="LogsStore";
    public BELLERIA.BLL.Fields.FieldInt FIELD_LogsStore
    {
      get
      {
        return LogsStore_;
      }
    }
    public string LogsStore_Summary
    {
      get
      {
        return FIELD_LogsStore.ViewValue == null
          ? string.Empty
          : FIELD_LogsStore.ViewValue.ToString();
      }
    }
    public int LogsStore
    {
      get
      {
        return LogsStore_.Value;
      }
      set
      {
        LogsStore_.Value = value;
      }
    }


    /// <summary>
    /// [RU] "Мультиязычность"("Multilanguage")
    /// </summary>
    public const string F_N_Multilanguage="Multilanguage";
    public BELLERIA.BLL.Fields.FieldEnum FIELD_Multilanguage
    {
      get
      {
        return Multilanguage_;
      }
    }
    public string Multilanguage_Summary
    {
      get
      {
        return FIELD_Multilanguage.ViewValue == null
          ? string.Empty
          : FIELD_Multilanguage.ViewValue.ToString();
      }
    }
    /// <summary>
    /// The enum field stores an int, so the getter casts it to enumBoolean and the setter casts
    /// back to int.
    /// </summary>
    public BELLERIA.BLL.Objects.FDDBSettings.enumBoolean Multilanguage
    {
      get
      {
        return (BELLERIA.BLL.Objects.FDDBSettings.enumBoolean)Multilanguage_.Value;
      }
      set
      {
        Multilanguage_.Value = (int)value;
      }
    }


    /// <summary>
    /// [RU] "Типы блокировок"("LockType")
    /// </summary>
    public const string F_N_LockType="LockType";
    public BELLERIA.BLL.Fields.FieldEnum FIELD_LockType
    {
      get
      {
        return LockType_;
      }
    }
    public string LockType_Summary
    {
      get
      {
        return FIELD_LockType.ViewValue == null
          ? string.Empty
          : FIELD_LockType.ViewValue.ToString();
      }
    }
    /// <summary>
    /// Same int-to-enum mapping as Multilanguage, using enumLockType.
    /// </summary>
    public BELLERIA.BLL.Objects.FDDBSettings.enumLockType LockType
    {
      get
      {
        return (BELLERIA.BLL.Objects.FDDBSettings.enumLockType)LockType_.Value;
      }
      set
      {
        LockType_.Value = (int)value;
      }
    }

    #endregion keys

#region Manual
    /// <summary>
    /// Extension points called by the constructors, Save and Summary. The hooks are empty, and
    /// GetSummary_ManualCode passes its input straight back.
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

    protected void AfterSave_ManualCode(bool result)
    {
    }
#endregion Manual
}
 #endregion DBSettings

 /// <summary>
 /// The field-name constants equal the F_N_ names. In the *_Filter names, the reference and enum
 /// fields add an "_ID" suffix, while the string and int fields keep the plain name.
 /// </summary>
 public static class DBSettings_Constants
    {
        public const string DBSettings_TypeName = "DBSettings";
        public const string DefLanguageRef = "DefLanguageRef";
        public const string DefLanguageRef_Filter = "DefLanguageRef_ID";
        public const string DBVersion = "DBVersion";
        public const string DBVersion_Filter = "DBVersion";
        public const string SessionsStore = "SessionsStore";
        public const string SessionsStore_Filter = "SessionsStore";
        public const string LogsStore = "LogsStore";
        public const string LogsStore_Filter = "LogsStore";
        public const string Multilanguage = "Multilanguage";
        public const string Multilanguage_Filter = "Multilanguage_ID";
        public const string LockType = "LockType";
        public const string LockType_Filter = "LockType_ID";
        
        

        /// <summary>
        /// Looks up the "Caption" resource for the given culture in the Document resources.
        /// </summary>
        public static string DBSettings_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager temp_manager 
                = BELLERIA.BLL.Objects.FDDBSettings.Resources.Document.ResourceManager;
            return temp_manager.GetString("Caption", Culture);
        }

        /// <summary>
        /// Starts from the system columns returned by RowViewHelper and appends one column per
        /// field in declaration order. Captions come from the DBSettings_DefView resources, keyed
        /// by field name. The int fields sort as numbers with DbType.Int64, and every other column
        /// sorts as a string with DbType.String. A null culture passes a null culture name.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;

            System.Collections.Generic.List<IFDJournalParameterColumn> localResult = 
                    BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            System.Resources.ResourceManager manager 
                = BELLERIA.BLL.Objects.FDDBSettings.Resources.DBSettings_DefView.ResourceManager;


column = new BELLERIA.BLL.Common.FDJournalParameterColumn(DefLanguageRef,
manager.GetString(DefLanguageRef, culture),
BELLERIA.BLL.ColumnSortType.AsString, (culture != null ? culture.Name : null), false, true,
System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow)); 
// The reference column carries the same document and row type names as the FieldRow built in
// initRow.
column.CustomAttributeSet("DocumentTypeName", "FDLanguages");
column.CustomAttributeSet("RowTypeName", "FDLanguage");
localResult.Add(column);


column = new BELLERIA.BLL.Common.FDJournalParameterColumn(DBVersion,
manager.GetString(DBVersion, culture),
BELLERIA.BLL.ColumnSortType.AsString, (culture != null ? culture.Name : null), false, true,
System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldString)); 

localResult.Add(column);


column = new BELLERIA.BLL.Common.FDJournalParameterColumn(SessionsStore,
manager.GetString(SessionsStore, culture),
BELLERIA.BLL.ColumnSortType.AsNumeric, (culture != null ? culture.Name : null), false, true,
System.Data.DbType.Int64,typeof(BELLERIA.BLL.Fields.FieldInt)); 

localResult.Add(column);


column = new BELLERIA.BLL.Common.FDJournalParameterColumn(LogsStore,
manager.GetString(LogsStore, culture),
BELLERIA.BLL.ColumnSortType.AsNumeric, (culture != null ? culture.Name : null), false, true,
System.Data.DbType.Int64,typeof(BELLERIA.BLL.Fields.FieldInt)); 

localResult.Add(column);


column = new BELLERIA.BLL.Common.FDJournalParameterColumn(Multilanguage,
manager.GetString(Multilanguage, culture),
BELLERIA.BLL.ColumnSortType.AsString, (culture != null ? culture.Name : null), false, true,
System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum)); 
// "Boolean" matches the enumerator name used for this field's lookup table in initRow.
column.CustomAttributeSet("EnumName", "Boolean");
localResult.Add(column);


column = new BELLERIA.BLL.Common.FDJournalParameterColumn(LockType,
manager.GetString(LockType, culture),
BELLERIA.BLL.ColumnSortType.AsString, (culture != null ? culture.Name : null), false, true,
System.Data.DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum)); 
// The LockType constant equals "LockType", the enumerator name used for this field in initRow.
column.CustomAttributeSet("EnumName", LockType);
localResult.Add(column);


  

            return localResult;
        }


    }
}
