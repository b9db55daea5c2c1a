/*
 * Defines a data row that holds one SMTP server configuration (an active flag, host, login,
 * password, default sender, port, SSL flag and e-mail) on top of the framework's generic Row.
 * Every constructor runs the same sequence: the before-constructor hook, the type and document
 * names, then initRow, which builds each typed field, registers it under its name constant and
 * sets its defaults, and finally the after-constructor hook. Typed properties read and write those
 * field objects, and loadFieldsBack re-binds the private references when the base class restores
 * the field collection. Save, Summary and Copy wrap base behaviour with empty hook methods. A
 * companion static class exposes the field names, filter names, the caption lookup and two journal
 * column layouts built from resource strings.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using System.Data;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.STDSMTPServer
{
  /// <summary>
  /// Row class for the SMTP server document; it implements IRow and IRowEvents through the Row base
  /// and adds one private field object per column.
  /// </summary>
  public class STD_SMTPServerMain:BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
  {
    /// <summary>
    /// Row template fetched from the owning document in initRow; it stays null for template rows
    /// and for rows created without a document.
    /// </summary>
    protected BELLERIA.BLL.Document.IRow rowtemplate;
        #region Fields Keys & KeysDataTypes
    /// <summary>
    /// Column names used as keys for fieldAdd, for the fieldcollection lookups in loadFieldsBack
    /// and as field names in the field constructors, so a rename here must match the stored schema.
    /// </summary>
    public const string F_N_IsActive = "IsActive";
    public const string F_N_SMTPServer = "SMTPServer";
    public const string F_N_SMTPServerLogin = "SMTPServerLogin";
    public const string F_N_SMTPServerPassword = "SMTPServerPassword";
    public const string F_N_SMTPServerMailFrom = "SMTPServerMailFrom";
    public const string F_N_SMTPPort = "SMTPPort";
    public const string F_N_IsSSL = "IsSSL";
    public const string F_N_EMail = "EMail";
        #endregion
        #region Fields Properties
    ///<summary>
    ///Поле - <b>Активен</b>
    ///</summary>
    public FieldEnum  FIELD_IsActive
    {
      get{return IsActive_;}
    }
    public  string  IsActive_Summary
    {
      // Display text of the field, taken from its ViewValue; a null ViewValue gives an empty
      // string rather than null. Every *_Summary property below follows this pattern.
      get { return ((Fields.FieldBase)FIELD_IsActive).ViewValue == null ? string.Empty : ((Fields.FieldBase)FIELD_IsActive).ViewValue.ToString();}
    }
    public enumBoolean IsActive
    { 
      // The enum field stores an int, so the getter casts it to enumBoolean and the setter casts
      // back to int.
      get{ return (enumBoolean)IsActive_.Value;}
      set{ IsActive_.Value = (int)value;}
    }

    ///<summary>
    ///Поле - <b>Сервер</b>
    ///</summary>
    public FieldString  FIELD_SMTPServer
    {
      get{return SMTPServer_;}
    }
    public  string  SMTPServer_Summary
    {
      get { return ((Fields.FieldBase)FIELD_SMTPServer).ViewValue == null ? string.Empty : ((Fields.FieldBase)FIELD_SMTPServer).ViewValue.ToString();}
    }
    public  string SMTPServer
    { 
      get{ return SMTPServer_.Value;}
      set
      {
                // Null, empty and whitespace-only values are stored unchanged, without the length
                // check.
                if (string.IsNullOrWhiteSpace(value))
                {
                    SMTPServer_.Value = value;
                }
                else
                {
                    // Longer values are cut to the 128-character MaxLength set in initRow: a
                    // 130-character host keeps only its first 128 characters, and a 128-character
                    // host is stored whole.
                    SMTPServer_.Value = value.Length > 128? value.Substring(0,128) : value;
                }
      }
    }

    ///<summary>
    ///Поле - <b>Имя пользователя сервера</b>
    ///</summary>
    public FieldString  FIELD_SMTPServerLogin
    {
      get{return SMTPServerLogin_;}
    }
    public  string  SMTPServerLogin_Summary
    {
      get { return ((Fields.FieldBase)FIELD_SMTPServerLogin).ViewValue == null ? string.Empty : ((Fields.FieldBase)FIELD_SMTPServerLogin).ViewValue.ToString();}
    }
    public  string SMTPServerLogin
    { 
      get{ return SMTPServerLogin_.Value;}
      set
      {
                // Same rule as SMTPServer: blank values go through unchanged and others are cut to
                // 128 characters.
                if (string.IsNullOrWhiteSpace(value))
                {
                    SMTPServerLogin_.Value = value;
                }
                else
                {
                    SMTPServerLogin_.Value = value.Length > 128? value.Substring(0,128) : value;
                }
      }
    }

    ///<summary>
    ///Поле - <b>Пароль пользователя</b>
    ///</summary>
    public FieldString  FIELD_SMTPServerPassword
    {
      get{return SMTPServerPassword_;}
    }
    public  string  SMTPServerPassword_Summary
    {
      get { return ((Fields.FieldBase)FIELD_SMTPServerPassword).ViewValue == null ? string.Empty : ((Fields.FieldBase)FIELD_SMTPServerPassword).ViewValue.ToString();}
    }
    public  string SMTPServerPassword
    { 
      get{ return SMTPServerPassword_.Value;}
      set
      {
                // Same 128-character cut as the other string setters; a blank value is stored as
                // given.
                if (string.IsNullOrWhiteSpace(value))
                {
                    SMTPServerPassword_.Value = value;
                }
                else
                {
                    SMTPServerPassword_.Value = value.Length > 128? value.Substring(0,128) : value;
                }
      }
    }

    ///<summary>
    ///Поле - <b>Отправитель по умолчанию</b>
    ///</summary>
    public FieldString  FIELD_SMTPServerMailFrom
    {
      get{return SMTPServerMailFrom_;}
    }
    public  string  SMTPServerMailFrom_Summary
    {
      get { return ((Fields.FieldBase)FIELD_SMTPServerMailFrom).ViewValue == null ? string.Empty : ((Fields.FieldBase)FIELD_SMTPServerMailFrom).ViewValue.ToString();}
    }
    public  string SMTPServerMailFrom
    { 
      get{ return SMTPServerMailFrom_.Value;}
      set
      {
                // Same 128-character cut as the other string setters.
                if (string.IsNullOrWhiteSpace(value))
                {
                    SMTPServerMailFrom_.Value = value;
                }
                else
                {
                    SMTPServerMailFrom_.Value = value.Length > 128? value.Substring(0,128) : value;
                }
      }
    }

    ///<summary>
    ///Поле - <b>SMTP Порт</b>
    ///</summary>
    public FieldInt  FIELD_SMTPPort
    {
      get{return SMTPPort_;}
    }
    public  string  SMTPPort_Summary
    {
      get { return ((Fields.FieldBase)FIELD_SMTPPort).ViewValue == null ? string.Empty : ((Fields.FieldBase)FIELD_SMTPPort).ViewValue.ToString();}
    }
    public  int SMTPPort
    { 
      get{ return SMTPPort_.Value;}
      // The value is passed straight to the int field without truncation or conversion.
      set{ SMTPPort_.Value = value;}
    }

    ///<summary>
    ///Поле - <b>Использовать SSL</b>
    ///</summary>
    public FieldEnum  FIELD_IsSSL
    {
      get{return IsSSL_;}
    }
    public  string  IsSSL_Summary
    {
      get { return ((Fields.FieldBase)FIELD_IsSSL).ViewValue == null ? string.Empty : ((Fields.FieldBase)FIELD_IsSSL).ViewValue.ToString();}
    }
    public enumBoolean IsSSL
    { 
      get{ return (enumBoolean)IsSSL_.Value;}
      // Stored as the int value of the enumBoolean, as for IsActive.
      set{ IsSSL_.Value = (int)value;}
    }

    ///<summary>
    ///Поле - <b>E-Mail</b>
    ///</summary>
    public FieldString  FIELD_EMail
    {
      get{return EMail_;}
    }
    public  string  EMail_Summary
    {
      get { return ((Fields.FieldBase)FIELD_EMail).ViewValue == null ? string.Empty : ((Fields.FieldBase)FIELD_EMail).ViewValue.ToString();}
    }
    public  string EMail
    { 
      get{ return EMail_.Value;}
      set
      {
                // Unlike the other string setters, the e-mail limit is 512 characters, matching
                // EMail_.MaxLength; a 600-character value keeps its first 512.
                if (string.IsNullOrWhiteSpace(value))
                {
                    EMail_.Value = value;
                }
                else
                {
                    EMail_.Value = value.Length > 512? value.Substring(0,512) : value;
                }
      }
    }
        #endregion
        #region Fields Vars
    /// <summary>
    /// Backing field objects; they are created in initRow and rebound in loadFieldsBack, so they
    /// are null only before initRow has run.
    /// </summary>
    private FieldEnum IsActive_ = null;
    private FieldString SMTPServer_ = null;
    private FieldString SMTPServerLogin_ = null;
    private FieldString SMTPServerPassword_ = null;
    private FieldString SMTPServerMailFrom_ = null;
    private FieldInt SMTPPort_ = null;
    private FieldEnum IsSSL_ = null;
    private FieldString EMail_ = null;
        #endregion
    /// <summary>
    /// Constructor for a brand-new row with a caller-supplied identity: it marks the row new and,
    /// after the fields exist, writes IDnew into the base "ID" field.
    /// </summary>
    public STD_SMTPServerMain(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew):
      base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "STD_SMTPServerMain";
      documentTypeName_ = "STDSMTPServer";
      isNew = true;
      initRow(parent, parentRow);
      // The onload flag is raised only around the ID assignment, the same way initRow raises it
      // while it assigns field defaults.
      onload = true;
        // initRow must run first, since it is what builds the field collection this assignment
        // works on.
        base.FieldByName("ID").FieldValue =IDnew;
      onload = false;
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Constructor without a new ID; it does not set isNew, so the row's new or loaded state is
    /// left to the base class.
    /// </summary>
    public STD_SMTPServerMain(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow):
      base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "STD_SMTPServerMain";
      documentTypeName_ = "STDSMTPServer";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Variant that also passes a parent tree row to the base; initRow later copies that row's ID
    /// into ParentTreeRowID when the field exists.
    /// </summary>
    public STD_SMTPServerMain(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow):
      base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "STD_SMTPServerMain";
      documentTypeName_ = "STDSMTPServer";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Variant that attaches the row to an explicit document and may mark it as a template;
    /// template rows skip the row-template lookup, saving and piece lookup.
    /// </summary>
    public STD_SMTPServerMain(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template):
      base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "STD_SMTPServerMain";
      documentTypeName_ = "STDSMTPServer";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public STD_SMTPServerMain(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template):
      base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "STD_SMTPServerMain";
      documentTypeName_ = "STDSMTPServer";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Fullest variant, also taking the document manager and a type name; Copy uses it to build a
    /// non-template clone.
    /// </summary>
    public STD_SMTPServerMain(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName):
      base(manager,  document, parent, parentRow, parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "STD_SMTPServerMain";
      documentTypeName_ = "STDSMTPServer";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public STD_SMTPServerMain(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName):
      base(manager,  document,  parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "STD_SMTPServerMain";
      documentTypeName_ = "STDSMTPServer";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Builds the field set for the row: it sets the row kind and caption, drops ParentRowID, then
    /// creates, configures and registers the eight fields in a fixed order while onload is raised.
    /// </summary>
    private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
    {
      rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;
      current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("U01UUCA=");
      // The template lookup needs a document, and a template row must not look up a template for
      // itself.
      if (document_ != null && ! isTemplate_)
        rowtemplate = Document.GetRowTemplate("STD_SMTPServerMain");
      // The base ParentRowID field is removed from this row's field collection.
      fieldRemove("ParentRowID");
              onload = true;
      summary_template_ = @"";
      // Each field is built with a parameter array as its initial value, then configured, attached
      // to this row and registered with fieldAdd.
      object[] IsActive_Param = new object[]{-1};
      IsActive_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsActive, IsActive_Param);
      if (Manager != null)
        IsActive_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
      IsActive_.CodeName = "Boolean";
      IsActive_.AllowDBNull = false;
      IsActive_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0=");
      IsActive_.ParentRow = this;
      fieldAdd(F_N_IsActive, IsActive_);
      // After registration the enum field is assigned 0, replacing the -1 it was constructed with.
      IsActive_.AssignValue(0);
      object[] SMTPServer_Param = new object[]{string.Empty};
      SMTPServer_ = new BELLERIA.BLL.Fields.FieldString(F_N_SMTPServer, SMTPServer_Param);
      // MaxLength here is the same 128 the SMTPServer setter truncates to; keep the two in step
      // when changing either.
      SMTPServer_.MaxLength=128;
      SMTPServer_.CodeName = "String";
      SMTPServer_.AllowDBNull = false;
      SMTPServer_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdGA0LLQtdGA");
      SMTPServer_.ParentRow = this;
      fieldAdd(F_N_SMTPServer, SMTPServer_);
      object[] SMTPServerLogin_Param = new object[]{string.Empty};
      SMTPServerLogin_ = new BELLERIA.BLL.Fields.FieldString(F_N_SMTPServerLogin, SMTPServerLogin_Param);
      SMTPServerLogin_.MaxLength=128;
      SMTPServerLogin_.CodeName = "String";
      SMTPServerLogin_.AllowDBNull = false;
      SMTPServerLogin_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC/0L7Qu9GM0LfQvtCy0LDRgtC10LvRjyDRgdC10YDQstC10YDQsA==");
      SMTPServerLogin_.ParentRow = this;
      fieldAdd(F_N_SMTPServerLogin, SMTPServerLogin_);
      object[] SMTPServerPassword_Param = new object[]{string.Empty};
      SMTPServerPassword_ = new BELLERIA.BLL.Fields.FieldString(F_N_SMTPServerPassword, SMTPServerPassword_Param);
      SMTPServerPassword_.MaxLength=128;
      SMTPServerPassword_.CodeName = "String";
      SMTPServerPassword_.AllowDBNull = false;
      SMTPServerPassword_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/VsJIY4F7Kj0BAIUR/7F9Bi9LC2GaTpaHm4UMUmbN09BmFqr==");
      SMTPServerPassword_.ParentRow = this;
      fieldAdd(F_N_SMTPServerPassword, SMTPServerPassword_);
      object[] SMTPServerMailFrom_Param = new object[]{string.Empty};
      SMTPServerMailFrom_ = new BELLERIA.BLL.Fields.FieldString(F_N_SMTPServerMailFrom, SMTPServerMailFrom_Param);
      SMTPServerMailFrom_.MaxLength=128;
      SMTPServerMailFrom_.CodeName = "String";
      SMTPServerMailFrom_.AllowDBNull = false;
      SMTPServerMailFrom_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtC/0YDQsNCy0LjRgtC10LvRjCDQv9C+INGD0LzQvtC70YfQsNC90LjRjg==");
      SMTPServerMailFrom_.ParentRow = this;
      fieldAdd(F_N_SMTPServerMailFrom, SMTPServerMailFrom_);
      // The port starts at 0 and, unlike the enum fields, is given no further assigned value.
      object[] SMTPPort_Param = new object[]{0};
      SMTPPort_ = new BELLERIA.BLL.Fields.FieldInt(F_N_SMTPPort, SMTPPort_Param);
      SMTPPort_.CodeName = "Int";
      SMTPPort_.AllowDBNull = false;
      SMTPPort_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("U01UUCDQn9C+0YDRgg==");
      SMTPPort_.ParentRow = this;
      fieldAdd(F_N_SMTPPort, SMTPPort_);
      object[] IsSSL_Param = new object[]{-1};
      IsSSL_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsSSL, IsSSL_Param);
      if (Manager != null)
        IsSSL_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
      IsSSL_.CodeName = "Boolean";
      IsSSL_.AllowDBNull = false;
      IsSSL_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdC/0L7Qu9GM0LfQvtCy0LDRgtGMIFNTTA==");
      IsSSL_.ParentRow = this;
      fieldAdd(F_N_IsSSL, IsSSL_);
      // IsSSL gets the same construct-with-minus-one, assign-zero sequence as IsActive.
      IsSSL_.AssignValue(0);
      object[] EMail_Param = new object[]{string.Empty};
      EMail_ = new BELLERIA.BLL.Fields.FieldString(F_N_EMail, EMail_Param);
      // The e-mail field allows 512 characters, the longest limit on this row.
      EMail_.MaxLength=512;
      EMail_.CodeName = "EMAIL";
      // EMail is the only one of the eight fields that allows a database null; all the others set
      // AllowDBNull to false.
      EMail_.AllowDBNull = true;
      EMail_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("RS1NYWls");
      EMail_.ParentRow = this;
      fieldAdd(F_N_EMail, EMail_);
      // A validation regular expression is attached to the e-mail field after it is registered;
      // the pattern is stored Base64-encoded and decoded at run time.
      EMail_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVowLTkuXyUrLV0rQFthLXpBLVowLTkuLV0rXC5bYS16QS1aXXsyLDZ9JA==");
      if (parent != null && ! isTemplate_)
      {
      }
      // ParentTreeRowID is set only if some field of that name exists; with no parent tree row it
      // gets Guid.Empty.
      if (FieldByName("ParentTreeRowID") != null)
      {
          FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
      }
      // A document that implements IObjectSubscriber is told about this row once all its fields
      // are in place.
      if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
      {
        ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
      }
        // Loading mode ends only after every default has been assigned and the row is subscribed.
        onload = false;
    }
    /// <summary>
    /// Runs the save hooks around base.Save; a template row is never written and reports true.
    /// </summary>
    public override bool Save(bool recursive)
    {
      bool result = true;
      BeforeSave_ManualCode();
      if (! isTemplate_)
      {
        result = base.Save(recursive);
      }
      // The after-save hook receives the recursive flag, whatever base.Save returned.
      AfterSave_ManualCode(recursive);
      return result;
    }

    /// <summary>
    /// Non-recursive save: the same template skip as Save(bool), with false passed to the
    /// after-save hook.
    /// </summary>
    public override bool Save()
    {
      bool result = true;
      BeforeSave_ManualCode();
      if (! isTemplate_)
      {
        result = base.Save();
      }
      AfterSave_ManualCode(false);
      return result;
    }
    /// <summary>
    /// Looks up a child row collection by key; templates and blank keys give null, and since the
    /// switch holds only a default case, every other key also gives null.
    /// </summary>
    public override  BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
    {
      if (isTemplate_)
        return null;
      if (string.IsNullOrWhiteSpace(Key))
        return null;
      switch (Key)
      {
        default:
          break;
      }
        return null;
    }
    /// <summary>
    /// Explicit IRow implementation that forwards to the public Summary override.
    /// </summary>
    string BELLERIA.BLL.Document.IRow.Summary
    {
      get { return Summary; }
    }
    /// <summary>
    /// Builds the row's display text: template rows return their type name, a non-blank
    /// summary_template_ is evaluated first, and otherwise the text is built from the server and
    /// port.
    /// </summary>
    public override string Summary
    {
      get
      {
        if (isTemplate_)
          return TypeName;
        string result = string.Empty;
        if (! string.IsNullOrWhiteSpace(summary_template_))
        {
          // A calculated summary is used only when it is non-blank; a blank result falls through
          // to the built-in composition.
          result = CalculatedSummary(summary_template_);
          if (! string.IsNullOrWhiteSpace(result))
          {
            return result;
          }
        }
        // Each non-empty field adds its display text and a space: with a server of "mailhost" and
        // port 587 the result is "mailhost 587 ", trailing space included.
        result =
          string.Empty + 
          ((FIELD_SMTPServer.IsEmpty) ? string.Empty : SMTPServer_Summary + " ") +
          ((FIELD_SMTPPort.IsEmpty) ? string.Empty : SMTPPort_Summary + " ") +
           string.Empty;
        // Fallback when neither server nor port contributes anything, and only if the row has at
        // least one field key.
        if  (string.IsNullOrWhiteSpace(result))
        {
          if (FieldKeys.Count > 0)
          {
            // A "Name" field is used if the field collection has one with a non-null value;
            // otherwise the IsActive display text is used.
            BELLERIA.BLL.Document.IField fld = FieldByName("Name");
            if (fld != null && fld.FieldValue != null)
            {
              result = fld.FieldValue.ToString();
            }
            else
            {
              // An IsActive text shorter than 512 characters is taken whole; one of 512 or more
              // characters is cut to its first 511.
              if (IsActive_Summary != null) if (IsActive_Summary.Length < 512 ) result = IsActive_Summary; else result = IsActive_Summary.Substring(0, 511);
            }
          }
        }
        // The summary hook receives the final text and may replace it; it currently returns it
        // unchanged.
        result = GetSummary_ManualCode(result);
        return result;
      }
    }
    /// <summary>
    /// Creates a non-template clone under the same manager, document, parent, parent row and tree
    /// row, then copies the field values into it.
    /// </summary>
    public override BELLERIA.BLL.Document.IRow Copy()
    {
      BELLERIA.BLL.Document.IRow desRow = new STD_SMTPServerMain(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
      ((STD_SMTPServerMain)desRow).isCopy_ = true;
      CopyTo(desRow);
      return desRow;
    }

    /// <summary>
    /// No row-specific copying is added; every field is copied by the base implementation.
    /// </summary>
    public override void CopyTo(BELLERIA.BLL.Document.IRow row)
    {
      base.CopyTo(row);
    }
        /// <summary>
        /// Re-binds each private field reference to the object with the same name in
        /// fieldcollection, so the typed properties work on the restored fields; a missing name
        /// gives a null reference, and a field of another type makes the cast throw.
        /// </summary>
        protected override void loadFieldsBack()
        {
      IsActive_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsActive];
      SMTPServer_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_SMTPServer];
      SMTPServerLogin_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_SMTPServerLogin];
      SMTPServerPassword_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_SMTPServerPassword];
      SMTPServerMailFrom_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_SMTPServerMailFrom];
      SMTPPort_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_SMTPPort];
      IsSSL_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsSSL];
      EMail_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_EMail];
            // The base step runs after the fields of this row have been rebound.
            base.loadFieldsBack();
        }
        protected override  void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
    #region PieceByKey
    #endregion
        /// <summary>
        /// This row declares that it has no multilanguage data.
        /// </summary>
        public override bool IsHaveMultilanguageData 
        {
          get
          {
            return false;
          }
        }
        /// <summary>
        /// This row reports itself as not loggable.
        /// </summary>
        public override bool IsLoggable 
        {
          get
          {
            return false;
          }
        }
        /// <summary>
        /// Adds nothing to the base behaviour when collections are set on a copied row.
        /// </summary>
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
          base.setCollectionInCopy(row_in);
        }
        #region Calculated summaries functions


        #endregion
        #region Custom logic
        /// <summary>
        /// Hook that runs before any constructor setup; it is empty, so every constructor currently
        /// does only the fixed setup.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {

        }

        /// <summary>
        /// Hook that runs after initRow in every constructor, when all fields already exist.
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {

        }


        #region GetSummary
        /// <summary>
        /// Last step of Summary; it returns its input unchanged.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
          return result;
        }
        #endregion GetSummary

        #region BeforeSave
        /// <summary>
        /// Runs before the template check in both Save overloads, so it runs for template rows too.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {

        }
        #endregion BeforeSave
        #region AfterSave
        /// <summary>
        /// Runs after saving in both overloads; despite its name, the parameter receives the
        /// recursive flag, not the save result.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {

        }
        #endregion AfterSave
        #endregion Custom logic
        #region Copy Row RowClass
        #region CopyTo
        #endregion CopyTo
        #endregion Copy Row RowClass

        #region Global types
        #endregion Global types

        #region Calculation field functions
        #endregion Calculation field functions

        #region Actions


        #region Actions_F
        #endregion Actions_F
        #endregion Actions
  }

  /// <summary>
  /// Name constants for code outside the row; enum fields use a filter name with an "_ID" suffix
  /// while the other fields filter on the plain column name.
  /// </summary>
  public static class STD_SMTPServerMain_Constants
  {
    public const string STD_SMTPServerMain_TypeName = "STD_SMTPServerMain";
    public const string IsActive = "IsActive";
    public const string IsActive_Filter = "IsActive_ID";
    public const string SMTPServer = "SMTPServer";
    public const string SMTPServer_Filter = "SMTPServer";
    public const string SMTPServerLogin = "SMTPServerLogin";
    public const string SMTPServerLogin_Filter = "SMTPServerLogin";
    public const string SMTPServerPassword = "SMTPServerPassword";
    public const string SMTPServerPassword_Filter = "SMTPServerPassword";
    public const string SMTPServerMailFrom = "SMTPServerMailFrom";
    public const string SMTPServerMailFrom_Filter = "SMTPServerMailFrom";
    public const string SMTPPort = "SMTPPort";
    public const string SMTPPort_Filter = "SMTPPort";
    public const string IsSSL = "IsSSL";
    public const string IsSSL_Filter = "IsSSL_ID";
    public const string EMail = "EMail";
    public const string EMail_Filter = "EMail";
    #region STD_SMTPServerMain

    /// <summary>
    /// Reads the "Caption" resource from the document resources for the given culture.
    /// </summary>
    public static string STD_SMTPServerMain_Caption(System.Globalization.CultureInfo Culture)
    {
      System.Resources.ResourceManager manager = Resources.Document.ResourceManager;
      return manager.GetString("Caption", Culture);
    }


    
    #region GetDefaultViewColumns

    /// <summary>
    /// Builds the default journal column list: the system columns from RowViewHelper, then one
    /// column per field in declaration order, each captioned from the STD_SMTPServerMain_DefView
    /// resources under its field name.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
    {
      IFDJournalParameterColumn col = null;
      // The system columns come first, so field columns are appended after them.
      List<IFDJournalParameterColumn> cols = Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

      System.Resources.ResourceManager resManager = Resources.STD_SMTPServerMain_DefView.ResourceManager;
      col = new Common.FDJournalParameterColumn(
                  IsActive, 
                  resManager.GetString(IsActive, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldEnum)
                  );
      // Enum columns are tagged with the name of their enumeration so the journal can resolve the
      // stored values.
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  SMTPServer, 
                  resManager.GetString(SMTPServer, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  SMTPServerLogin, 
                  resManager.GetString(SMTPServerLogin, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  SMTPServerPassword, 
                  resManager.GetString(SMTPServerPassword, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  SMTPServerMailFrom, 
                  resManager.GetString(SMTPServerMailFrom, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      // The port is the only numeric column: it sorts as a number and is typed Int64, while every
      // other column sorts and is typed as a string.
      col = new Common.FDJournalParameterColumn(
                  SMTPPort, 
                  resManager.GetString(SMTPPort, culture),
                  ColumnSortType.AsNumeric,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.Int64,
                  typeof(FieldInt)
                  );
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  IsSSL, 
                  resManager.GetString(IsSSL, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldEnum)
                  );
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  EMail, 
                  resManager.GetString(EMail, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      return cols;
    }
    #endregion GetDefaultViewColumns

    #region GetViewColumns_viewSTD_SMTPServerMain

    /// <summary>
    /// Builds the column list for the viewSTD_SMTPServerMain journal; it has the same eight columns
    /// as the default list but different captions and a different order.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetViewColumns_viewSTD_SMTPServerMain(System.Globalization.CultureInfo culture)
    {
      IFDJournalParameterColumn col = null;
      List<IFDJournalParameterColumn> cols = Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

      // Captions here come from the viewSTD_SMTPServerMain resources, not the default-view
      // resources.
      System.Resources.ResourceManager resManager = Resources.viewSTD_SMTPServerMain.ResourceManager;
      col = new Common.FDJournalParameterColumn(
                  IsActive, 
                  resManager.GetString(IsActive, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldEnum)
                  );
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  SMTPServer, 
                  resManager.GetString(SMTPServer, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  IsSSL, 
                  resManager.GetString(IsSSL, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldEnum)
                  );
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  SMTPServerMailFrom, 
                  resManager.GetString(SMTPServerMailFrom, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  EMail, 
                  resManager.GetString(EMail, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      // In this view the order is active flag, server, SSL, sender, e-mail, port, password and
      // login.
      col = new Common.FDJournalParameterColumn(
                  SMTPPort, 
                  resManager.GetString(SMTPPort, culture),
                  ColumnSortType.AsNumeric,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.Int64,
                  typeof(FieldInt)
                  );
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  SMTPServerPassword, 
                  resManager.GetString(SMTPServerPassword, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      col = new Common.FDJournalParameterColumn(
                  SMTPServerLogin, 
                  resManager.GetString(SMTPServerLogin, culture),
                  ColumnSortType.AsString,
                  culture != null ? culture.Name : null,
                  false,
                  true,
                  DbType.String,
                  typeof(FieldString)
                  );
      cols.Add(col);
      // The caller gets the system columns followed by the eight field columns.
      return cols;
    }
    #endregion GetViewColumns_viewSTD_SMTPServerMain

    #region FillFieldsSourceDataTable_viewSTD_SMTPServerMain
    #endregion FillFieldsSourceDataTable_viewSTD_SMTPServerMain

    #endregion

  }
}
