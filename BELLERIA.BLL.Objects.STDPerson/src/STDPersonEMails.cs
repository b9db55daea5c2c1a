/*
 * Defines one e-mail row of the STDPerson document with three fields: Sequence (int, default 0),
 * EMail (a string of up to 512 characters, checked against a regular expression) and IsActive (a
 * YesNo enum, default -1). Every constructor sets the type names and then runs initRow. initRow
 * builds the fields, registers them on the row, links ParentTreeRowID and subscribes the row to
 * the document when the document implements IObjectSubscriber. Typed properties read and write
 * through the field objects, and loadFieldsBack re-reads those field references from
 * fieldcollection by name. Summary builds a display text from the e-mail, falling back to a Name
 * field or the sequence.
 */
using System;
using System.Collections.Generic;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Data.Common;

namespace BELLERIA.BLL.Objects.STDPerson {
  public class STDPersonEMails : Row, IRow, IRowEvents {
    #region fields

    /// <summary>
    /// Template row fetched from the document in initRow. It stays null for template rows and for
    /// rows without a document.
    /// </summary>
    protected IRow rowtemplate = null;
    /// <summary>
    /// These names serve both as keys in fieldcollection and as the names given to the field
    /// objects.
    /// </summary>
    public const String F_N_Sequence = "Sequence";
    public const String F_N_EMail = "EMail";
    public const String F_N_IsActive = "IsActive";
    #endregion

    #region constructor
    /// <summary>
    /// Constructor for a brand-new row. It marks the row new and writes the given Guid into the ID
    /// field while onload is true, the same flag initRow raises while it fills the fields.
    /// </summary>
    public STDPersonEMails(IRowCollection parent, IRow parentRow, System.Guid IDnew)
        : base(parent, parentRow) {
      BeforeConstructor_ManualCode();
      this.typeName_ = "STDPersonEMails";
      this.documentTypeName_ = "STDPerson";

      isNew = true;
      initRow(parent, parentRow);
      this.onload = true;
      FieldByName("ID").FieldValue = IDnew;
      this.onload = false;

      AfterConstructor_ManualCode();
    }


    /// <summary>
    /// The constructors that take no ID leave isNew as the base constructor set it and never assign
    /// the ID field.
    /// </summary>
    public STDPersonEMails(IRowCollection parent, IRow parentRow)
        : base(parent, parentRow) {
      BeforeConstructor_ManualCode();
      this.typeName_ = "STDPersonEMails";
      this.documentTypeName_ = "STDPerson";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public STDPersonEMails(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
        : base(parent, parentRow, parentTreeRow) {
      BeforeConstructor_ManualCode();
      this.typeName_ = "STDPersonEMails";
      this.documentTypeName_ = "STDPerson";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }


    public STDPersonEMails(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
        : base(document, parent, parentRow, parentTreeRow, template) {
      BeforeConstructor_ManualCode();
      this.typeName_ = "STDPersonEMails";
      this.documentTypeName_ = "STDPerson";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public STDPersonEMails(IDocument document, IRowCollection parent, IRow parentRow, bool template)
        : base(document, parent, parentRow, template) {
      BeforeConstructor_ManualCode();
      this.typeName_ = "STDPersonEMails";
      this.documentTypeName_ = "STDPerson";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public STDPersonEMails(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
        : base(manager, document, parent, parentRow, parentTreeRow, template, typeName) {
      BeforeConstructor_ManualCode();
      this.typeName_ = "STDPersonEMails";
      this.documentTypeName_ = "STDPerson";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }


    public STDPersonEMails(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
        : base(manager, document, parent, parentRow, template, typeName) {
      BeforeConstructor_ManualCode();
      this.typeName_ = "STDPersonEMails";
      this.documentTypeName_ = "STDPerson";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }


    /// <summary>
    /// Builds the field set. ParentRowID is removed first, and onload stays true from here until
    /// the last step.
    /// </summary>
    private void initRow(IRowCollection parent, IRow parentRow) {
      this.rowDataType_ = RowDataType.Row;
      current_caption_ = SystemUtils.StringFromBase64String("RS1NYWls");
      // Template rows, and rows without a document, get no row template.
      if (document_ != null && !isTemplate_)
        rowtemplate = this.Document.GetRowTemplate("STDPersonEMails");


      fieldRemove("ParentRowID");
      onload = true;
      summary_template_ = "";

      // Sequence starts at 0 and does not accept a database null.
      Sequence_ = new BELLERIA.BLL.Fields.FieldInt(STDPersonEMails.F_N_Sequence, new Object[] { 0 });
      Sequence_.CodeName = "Int";
      Sequence_.AllowDBNull = false;
      Sequence_.Caption = SystemUtils.StringFromBase64String("4oSW");
      Sequence_.ParentRow = this;
      this.fieldAdd(F_N_Sequence, Sequence_);
      
      // EMail starts as a zero-length string and is capped at 512 characters, the same limit the
      // EMail setter enforces by truncating.
      EMail_ = new BELLERIA.BLL.Fields.FieldString(STDPersonEMails.F_N_EMail, new Object[] { new String('\0', 0) });
      EMail_.MaxLength = 512;
      EMail_.CodeName = "EMAIL";
      EMail_.AllowDBNull = false;
      EMail_.Caption = SystemUtils.StringFromBase64String("RS1NYWls");
      EMail_.ParentRow = this;
      this.fieldAdd(F_N_EMail, EMail_);
      // The validation pattern is stored Base64-encoded and is decoded here into ValidateRegexp.
      EMail_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVowLTkuXyUrLV0rQFthLXpBLVowLTkuLV0rXC5bYS16QS1aXXsyLDZ9JA==");
      
                      
                      // IsActive starts at -1. Its choice table is loaded from the YesNo
                      // enumerator only when a Manager is available, so a row without one has no
                      // lookup data.
                      IsActive_ = new BELLERIA.BLL.Fields.FieldEnum(STDPersonEMails.F_N_IsActive, new Object[] { -1 });
                      if( Manager != null ) IsActive_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("YesNo", false);
                      IsActive_.CodeName = "YesNo";
                      IsActive_.AllowDBNull = false;
                      IsActive_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0=");
                      IsActive_.ParentRow = this;
                      this.fieldAdd(F_N_IsActive, IsActive_);
                      
      if (parent != null && !isTemplate_) {}

      // Only when a ParentTreeRowID field exists does it receive the tree parent's ID, or
      // Guid.Empty when there is no tree parent.
      if ((FieldByName("ParentTreeRowID")) != null)
        FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow==null ? Guid.Empty :ParentTreeRow.ID;

      if (this.Document is IObjectSubscriber) {
        ((IObjectSubscriber)this.Document).SubScribe_Row(this);
      }

      onload = false;
    }

    #endregion
    #region save
    /// <summary>
    /// Template rows skip the base save and report true. Both manual hooks run in either case.
    /// </summary>
    public override bool Save(bool recursive) {
      bool result = true;
      BeforeSave_ManualCode();

      if (!isTemplate_) {
        result = base.Save(recursive);
      }
      AfterSave_ManualCode(recursive);
      return result;
    }

    /// <summary>
    /// Works like Save(bool), but always passes false to the after-save hook.
    /// </summary>
    public override bool Save() {
      bool result = true;
      BeforeSave_ManualCode();
      if (!isTemplate_) {
        result = base.Save();
      }

      AfterSave_ManualCode(false);
      return result;
    }
    #endregion

    #region methods
    public override IRowCollection PieceByKey(string Key) {
      if (isTemplate_) return null;

      if (String.IsNullOrWhiteSpace(Key))
        return null;

      return null;
    }
    #endregion

    #region Properties

    String IRow.Summary { get { return this.Summary; } }
    public override String Summary {
      get {
        if (isTemplate_) return this.TypeName;

        String result = string.Empty;

        if (!String.IsNullOrWhiteSpace(summary_template_)) {
          result = CalculatedSummary(summary_template_);
          if (!string.IsNullOrWhiteSpace(result))
            return result;
        }

        result = string.Empty + (FIELD_EMail.IsEmpty ? string.Empty : EMail_Summary + " ")+ string.Empty;

        if (string.IsNullOrWhiteSpace(result))
        {
          if (FieldKeys.Count > 0)
          {
            var extfield = FieldByName("Name");
            if ( extfield != null && extfield.FieldValue != null)
            {
              result = (extfield.FieldValue.ToString());
            }
            else
            {
              if (Sequence_Summary != null)
                if (Sequence_Summary.Length < 512)
                    result = Sequence_Summary;
                else
                    result = Sequence_Summary.Substring(0, 511);
            }
          }
        }
        // The manual hook has the final word and may replace the result.
        result = GetSummary_ManualCode(result);
          
        return result;
      }
    }

    #endregion

    #region  copy
    /// <summary>
    /// The copy is built through the full constructor with template set to false, using the same
    /// manager, document, parent collection and parents. It is flagged isCopy_ and then filled by
    /// CopyTo.
    /// </summary>
    public override IRow Copy() {
      IRow v = new STDPersonEMails(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
      ((STDPersonEMails)v).isCopy_ = true;
      this.CopyTo(v);
      return v;
    }

    public override void CopyTo(IRow row) {
      base.CopyTo(row);
    }


    /// <summary>
    /// Re-binds the typed field references to the objects now stored in fieldcollection under the
    /// same names, so the FIELD_ properties and typed accessors act on the collection's fields. A
    /// stored field of another type fails the cast.
    /// </summary>
    protected override void loadFieldsBack() {

      this.Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[STDPersonEMails.F_N_Sequence];
      this.EMail_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[STDPersonEMails.F_N_EMail];
      this.IsActive_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[STDPersonEMails.F_N_IsActive];
      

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


    #region PropertiesFields

                    BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
                      
                    public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }
                      
                    /// <summary>
                    /// The summary helpers return the field's ViewValue as text, or an empty string
                    /// when ViewValue is null.
                    /// </summary>
                    public String Sequence_Summary
                    {
                      get
                      {
                        return Sequence_.ViewValue == null ? string.Empty : Sequence_.ViewValue.ToString();
                      }
                    }

                    /// <summary>
                    /// The typed accessors read and write the field's Value directly, with no
                    /// checks of their own.
                    /// </summary>
                    public int Sequence {
                      get {
                        return Sequence_.Value;
                      }
                      set {
                        Sequence_.Value = value;
                      }
                    }
                  
                      BELLERIA.BLL.Fields.FieldString EMail_ = null;
                      
                    public BELLERIA.BLL.Fields.FieldString FIELD_EMail { get { return EMail_; } }
                      
                    public String EMail_Summary
                    {
                      get
                      {
                        return EMail_.ViewValue == null ? string.Empty : EMail_.ViewValue.ToString();
                      }
                    }

                    public string EMail {
                      get {
                        return EMail_.Value;
                      }
                      set {
                        // Null, empty or blank values are stored as given. Longer values are cut
                        // to 512 characters, so a 600-character address keeps only its first 512.
                        if (String.IsNullOrWhiteSpace(value)) 
                        { 
                          EMail_.Value = value; 
                        }
                        else
                        {
                          EMail_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
                        }
                      }
                    }
                  
                      BELLERIA.BLL.Fields.FieldEnum IsActive_ = null;
                      
                    public BELLERIA.BLL.Fields.FieldEnum FIELD_IsActive { get { return IsActive_; } }
                      
                    public String IsActive_Summary
                    {
                      get
                      {
                        return IsActive_.ViewValue == null ? string.Empty : IsActive_.ViewValue.ToString();
                      }
                    }

                    /// <summary>
                    /// Converts between enumYesNo and the field's int. A value the enum does not
                    /// name, such as the default -1, still casts without error.
                    /// </summary>
                    public enumYesNo IsActive {
                      get {
                        return (enumYesNo)IsActive_.Value;
                      }
                      set {
                        IsActive_.Value = (int)value;
                      }
                    }
                  
    #endregion


    #region ManualCodeSection
    /// <summary>
    /// Empty hooks called around construction, summary building and saving. GetSummary_ManualCode
    /// returns its input unchanged.
    /// </summary>
    protected void BeforeConstructor_ManualCode() {}
    protected void AfterConstructor_ManualCode() {}
    protected string GetSummary_ManualCode(string result) {  

      return result; 
    }

    protected void BeforeSave_ManualCode() { }
    protected void AfterSave_ManualCode(bool result) { }
    #endregion ManualCodeSection

    #endregion

  }
}
