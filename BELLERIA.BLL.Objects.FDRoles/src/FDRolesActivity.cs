/*
 * Defines FDRolesActivity, a row type of the FDRoles document with six fields: a localized name, a
 * localized memo, and four FieldEnum flags using the "Boolean" enumerator. Each constructor sets
 * the type names and calls initRow. initRow builds and registers the fields while onload is true,
 * sets the parent tree link, and subscribes the row to its document. Typed properties read and
 * write the field objects, Summary builds a display string from the name, and Save is skipped for
 * template rows. Copy and loadFieldsBack rely on the same field-name constants, so a field created
 * in initRow is found again by the same key.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Data;
using  BELLERIA.BLL.Fields;
using BELLERIA.BLL;
using BELLERIA.Constants;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDRoles
{
  public class FDRolesActivity : Row, IRow, IRowEvents
  {
    #region Variables
    /// <summary>
    /// Filled in initRow only when a document is present and the row is not a template; otherwise
    /// it stays null.
    /// </summary>
    protected IRow rowtemplate;
    #region Field Name_ Constants
    /// <summary>
    /// Each constant is the key used both when the field is added in initRow and when it is looked
    /// up again in loadFieldsBack, so changing one changes both.
    /// </summary>
    public const string F_N_Name = "Name";
    public const string F_N_TheComment = "TheComment";
    public const string F_N_AccessControlListDenied = "AccessControlListDenied";
    public const string F_N_FormSettingsDenied = "FormSettingsDenied";
    public const string F_N_JournalSettingsDenied = "JournalSettingsDenied";
    public const string F_N_FileExchangeDenied = "FileExchangeDenied";
    #endregion
    #region Fields
    /// <summary>
    /// Typed references to the field objects. They are null until initRow runs and are rebound by
    /// loadFieldsBack.
    /// </summary>
    FieldStringLocalized Name_= null;
    FieldMemoLocalized TheComment_= null;
    FieldEnum AccessControlListDenied_= null;
    FieldEnum FormSettingsDenied_= null;
    FieldEnum JournalSettingsDenied_= null;
    FieldEnum FileExchangeDenied_= null;
    #endregion
    #endregion

    #region Field Name
    /// <summary>
    /// Get the field by column name [Название]
    /// </summary>
    public FieldStringLocalized FIELD_Name
    {
      get{ return Name_;}
    }

    /// <summary>
    /// Get field summary [Название]
    /// </summary>
    public string Name_Summary
    {
      get
      {
        // Returns an empty string instead of null when the field has no view value. Summary uses
        // this text.
        return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();
      }
    }

    /// <summary>
    /// Get or set field value [Название]
    /// </summary>
    public string Name
    {
      get
      {
        return Name_.Value;
      }
      set
      {
        // Null or whitespace values are stored unchanged. Other values are cut to 255 characters
        // to match MaxLength, so a 300-character name keeps its first 255.
        if(string.IsNullOrWhiteSpace(value))
        {
          Name_.Value = value;
          return;
        }
        else
        {
          Name_.Value = value.Length > 255 ? value.Substring(0,255) : value;
        }
      }
    }
    #endregion

    #region Field TheComment
    /// <summary>
    /// Get the field by column name [Описание]
    /// </summary>
    public FieldMemoLocalized FIELD_TheComment
    {
      get{ return TheComment_;}
    }

    /// <summary>
    /// Get field summary [Описание]
    /// </summary>
    public string TheComment_Summary
    {
      get
      {
        return FIELD_TheComment.ViewValue == null ? string.Empty : FIELD_TheComment.ViewValue.ToString();
      }
    }

    /// <summary>
    /// Get or set field value [Описание]
    /// </summary>
    public string TheComment
    {
      get
      {
        return TheComment_.Value;
      }
      set
      {
        // The memo has no length limit here, so the value is stored as given.
        TheComment_.Value = value;
      }
    }
    #endregion

    #region Field AccessControlListDenied
    /// <summary>
    /// Get the field by column name [Настройки прав заблокированы]
    /// </summary>
    public FieldEnum FIELD_AccessControlListDenied
    {
      get{ return AccessControlListDenied_;}
    }

    /// <summary>
    /// Get field summary [Настройки прав заблокированы]
    /// </summary>
    public string AccessControlListDenied_Summary
    {
      get
      {
        return FIELD_AccessControlListDenied.ViewValue == null ? string.Empty : FIELD_AccessControlListDenied.ViewValue.ToString();
      }
    }

    /// <summary>
    /// Get or set field value [Настройки прав заблокированы]
    /// </summary>
    public enumBoolean AccessControlListDenied
    {
      get
      {
        // The int field value is cast straight to enumBoolean; C# allows an int that matches no
        // named member, so no check happens here.
        return (enumBoolean) AccessControlListDenied_.Value;
      }
      set
      {
        AccessControlListDenied_.Value = (int) value;
      }
    }
    #endregion

    #region Field FormSettingsDenied
    /// <summary>
    /// Get the field by column name [Настройки форм заблокированы]
    /// </summary>
    public FieldEnum FIELD_FormSettingsDenied
    {
      get{ return FormSettingsDenied_;}
    }

    /// <summary>
    /// Get field summary [Настройки форм заблокированы]
    /// </summary>
    public string FormSettingsDenied_Summary
    {
      get
      {
        return FIELD_FormSettingsDenied.ViewValue == null ? string.Empty : FIELD_FormSettingsDenied.ViewValue.ToString();
      }
    }

    /// <summary>
    /// Get or set field value [Настройки форм заблокированы]
    /// </summary>
    public enumBoolean FormSettingsDenied
    {
      get
      {
        return (enumBoolean) FormSettingsDenied_.Value;
      }
      set
      {
        FormSettingsDenied_.Value = (int) value;
      }
    }
    #endregion

    #region Field JournalSettingsDenied
    /// <summary>
    /// Get the field by column name [Настройки журналов заблокированы]
    /// </summary>
    public FieldEnum FIELD_JournalSettingsDenied
    {
      get{ return JournalSettingsDenied_;}
    }

    /// <summary>
    /// Get field summary [Настройки журналов заблокированы]
    /// </summary>
    public string JournalSettingsDenied_Summary
    {
      get
      {
        return FIELD_JournalSettingsDenied.ViewValue == null ? string.Empty : FIELD_JournalSettingsDenied.ViewValue.ToString();
      }
    }

    /// <summary>
    /// Get or set field value [Настройки журналов заблокированы]
    /// </summary>
    public enumBoolean JournalSettingsDenied
    {
      get
      {
        return (enumBoolean) JournalSettingsDenied_.Value;
      }
      set
      {
        JournalSettingsDenied_.Value = (int) value;
      }
    }
    #endregion

    #region Field FileExchangeDenied
    /// <summary>
    /// Get the field by column name [Файловый обмен заблокирован]
    /// </summary>
    public FieldEnum FIELD_FileExchangeDenied
    {
      get{ return FileExchangeDenied_;}
    }

    /// <summary>
    /// Get field summary [Файловый обмен заблокирован]
    /// </summary>
    public string FileExchangeDenied_Summary
    {
      get
      {
        return FIELD_FileExchangeDenied.ViewValue == null ? string.Empty : FIELD_FileExchangeDenied.ViewValue.ToString();
      }
    }

    /// <summary>
    /// Get or set field value [Файловый обмен заблокирован]
    /// </summary>
    public enumBoolean FileExchangeDenied
    {
      get
      {
        return (enumBoolean) FileExchangeDenied_.Value;
      }
      set
      {
        FileExchangeDenied_.Value = (int) value;
      }
    }
    #endregion


    #region Constructors
    /// <summary>
    /// Only this constructor marks the row new and assigns its ID. The ID is written after initRow
    /// while onload is raised, as in the field setup.
    /// </summary>
    public FDRolesActivity(IRowCollection parent, IRow parentRow, Guid IDnew):base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();

      typeName_ = "FDRolesActivity";
      documentTypeName_ = "FDRoles";
      isNew = true;
      initRow(parent, parentRow);

      onload = true;
      base.FieldByName("ID").FieldValue = IDnew;
      onload = false;

      AfterConstructor_ManualCode();

    }

    /// <summary>
    /// Unlike the ID constructor, this one does not set isNew or assign an ID.
    /// </summary>
    public FDRolesActivity(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();

      typeName_ = "FDRolesActivity";
      documentTypeName_ = "FDRoles";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    }

    public FDRolesActivity(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();

      typeName_ = "FDRolesActivity";
      documentTypeName_ = "FDRoles";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    }


    /// <summary>
    /// The template constructors pass the template flag to the base class; initRow then skips the
    /// template lookup for template rows.
    /// </summary>
    public FDRolesActivity(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : 
                   base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();

      typeName_ = "FDRolesActivity";
      documentTypeName_ = "FDRoles";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    } 

    public FDRolesActivity(IDocument document, IRowCollection parent, IRow parentRow, bool template) : 
                   base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();

      typeName_ = "FDRolesActivity";
      documentTypeName_ = "FDRoles";

      initRow(parent, parentRow);

      AfterConstructor_ManualCode();
    } 
    /// <summary>
    /// This constructor is used during the copy operations
    /// </summary>
    /// <param name="document">A document to which the row being constructed belong</param>
    /// <param name="parent">A parent rows collection</param>
    /// <param name="parentRow">A parent docugment row</param>
    public FDRolesActivity(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) :
                                         base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();

      typeName_ = "FDRolesActivity";
      documentTypeName_ = "FDRoles";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// This constructor is used during the copy operations
    /// </summary>
    /// <param name="document">A document to which the row being constructed belong</param>
    /// <param name="parent">A parent rows collection</param>
    /// <param name="parentRow">A parent docugment row</param>
    public FDRolesActivity(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) :
                                         base(manager, document, parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();

      typeName_ = "FDRolesActivity";
      documentTypeName_ = "FDRoles";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    #endregion

    #region Init
    /// <summary>
    /// The steps run in a fixed order: row type and caption first, then the template lookup, the
    /// removal of ParentRowID, the field creation under onload, the parent tree link, and the
    /// subscription.
    /// </summary>
    private void initRow(IRowCollection parent, IRow parentRow)
    {
      rowDataType_ = RowDataType.Row;
      // The caption is stored Base64-encoded and decoded at runtime.
      current_caption_ = SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvdC90YvQtSDQtNC10LnRgdGC0LLQuNGP");
      if (document_ != null && !isTemplate_)
        rowtemplate = base.Document.GetRowTemplate("FDRolesActivity");

      // Drops the base class's ParentRowID field from this row's field set before the own fields
      // are added.
      base.fieldRemove("ParentRowID");

    onload = true;

    #region Name Instantiation
    // An empty template makes Summary skip CalculatedSummary and build its text from the name.
    summary_template_ = "";
    object[] param_Name = new object[]
       {
       string.Empty
       };

    // The name is the only field created here with AllowDBNull false; its MaxLength of 255 matches
    // the truncation in the Name setter.
    Name_ = new FieldStringLocalized(F_N_Name,param_Name);
    Name_.MaxLength = 255;
    Name_.CodeName = "MultiLanguageString";
    Name_.AllowDBNull = false;
    Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");      
    Name_.ParentRow = this;
    base.fieldAdd(F_N_Name,Name_);
    #endregion
    #region TheComment Instantiation
    object[] param_TheComment = new object[]
       {
       string.Empty
       };

    TheComment_ = new FieldMemoLocalized(F_N_TheComment,param_TheComment);
    TheComment_.CodeName = "MultiLanguageMemo";
    TheComment_.AllowDBNull = true;
    TheComment_.Caption = SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");      
    TheComment_.ParentRow = this;
    base.fieldAdd(F_N_TheComment,TheComment_);
    #endregion
    #region AccessControlListDenied Instantiation
    object[] param_AccessControlListDenied = new object[]
       {
       -1
       };

    // The lookup table is attached only when a Manager is available; without one the field has no
    // DataTable. The same pattern repeats for the other three flags.
    AccessControlListDenied_ = new FieldEnum(F_N_AccessControlListDenied, param_AccessControlListDenied);
    if (base.Manager != null)
      AccessControlListDenied_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
    AccessControlListDenied_.CodeName = "Boolean";
    AccessControlListDenied_.AllowDBNull = true;
    AccessControlListDenied_.Caption = SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutCwINC/0YDQsNCyINC30LDQv9GA0LXRidC10L3QsA==");      
    AccessControlListDenied_.ParentRow = this;
    base.fieldAdd(F_N_AccessControlListDenied,AccessControlListDenied_);
    #endregion
    #region FormSettingsDenied Instantiation
    object[] param_FormSettingsDenied = new object[]
       {
       -1
       };

    FormSettingsDenied_ = new FieldEnum(F_N_FormSettingsDenied, param_FormSettingsDenied);
    if (base.Manager != null)
      FormSettingsDenied_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
    FormSettingsDenied_.CodeName = "Boolean";
    FormSettingsDenied_.AllowDBNull = true;
    FormSettingsDenied_.Caption = SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutC4INGE0L7RgNC8INC30LDQv9GA0LXRidC10L3Riw==");      
    FormSettingsDenied_.ParentRow = this;
    base.fieldAdd(F_N_FormSettingsDenied,FormSettingsDenied_);
    #endregion
    #region JournalSettingsDenied Instantiation
    object[] param_JournalSettingsDenied = new object[]
       {
       -1
       };

    JournalSettingsDenied_ = new FieldEnum(F_N_JournalSettingsDenied, param_JournalSettingsDenied);
    if (base.Manager != null)
      JournalSettingsDenied_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
    JournalSettingsDenied_.CodeName = "Boolean";
    JournalSettingsDenied_.AllowDBNull = true;
    JournalSettingsDenied_.Caption = SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutCwINC20YPRgNC90LDQu9C+0LIg0LfQsNC/0YDQtdGJ0LXQvdCw");      
    JournalSettingsDenied_.ParentRow = this;
    base.fieldAdd(F_N_JournalSettingsDenied,JournalSettingsDenied_);
    #endregion
    #region FileExchangeDenied Instantiation
    object[] param_FileExchangeDenied = new object[]
       {
       -1
       };

    FileExchangeDenied_ = new FieldEnum(F_N_FileExchangeDenied, param_FileExchangeDenied);
    if (base.Manager != null)
      FileExchangeDenied_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
    FileExchangeDenied_.CodeName = "Boolean";
    FileExchangeDenied_.AllowDBNull = true;
    FileExchangeDenied_.Caption = SystemUtils.StringFromBase64String("0KTQsNC50LvQvtCy0YvQuSDQvtCx0LzQtdC9INC30LDQv9GA0LXRidC10L0=");      
    FileExchangeDenied_.ParentRow = this;
    base.fieldAdd(F_N_FileExchangeDenied,FileExchangeDenied_);
    #endregion

      // ParentTreeRowID is filled only if the base row defines that field; a row without a tree
      // parent gets Guid.Empty.
      if (base.FieldByName("ParentTreeRowID") != null)
      {
        base.FieldByName("ParentTreeRowID").FieldValue = base.ParentTreeRow == null ? Guid.Empty : base.ParentTreeRow.ID;
      }

    // The row is subscribed to its document after all fields exist, and only when the document
    // implements IObjectSubscriber.
    if (base.Document is IObjectSubscriber)
    {
      ((IObjectSubscriber)Document).SubScribe_Row(this);
    }

    onload = false;
    }


    #endregion

    #region SystemFunctions
    /// <summary>
    /// The manual hooks run whether or not saving happens. A template row skips base.Save and
    /// reports true.
    /// </summary>
    public override bool Save(bool recursive)
    {
      bool result = true;

      BeforeSave_ManualCode();

    if (!isTemplate_)
          {
            result = base.Save(recursive);
          }

      AfterSave_ManualCode(recursive);

      return result;
    }

    public override bool Save()
    {
      bool result = true;
      BeforeSave_ManualCode();

          if (!isTemplate_)
          {
        result = base.Save();
      }
      // The parameterless Save passes false to the after-save hook, as if the save were not
      // recursive.
      AfterSave_ManualCode(false);

      return result;
    }


    /// <summary>
    /// Returns null for every key, including blank ones, because this row type has no child
    /// collections.
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
    {
      if (isTemplate_)
        return null;

      if (string.IsNullOrWhiteSpace(Key))
        return null;

      return null;

    }
    #endregion


    #region Get summary
    /// <summary>
    /// The explicit IRow.Summary forwards to the overridden Summary below.
    /// </summary>
    string IRow.Summary
    {
      get
      {
        return this.Summary;
      }
    }

    /// <summary>
    ///  Row summary
    /// </summary>
    public override string Summary
    {
      get
      {
        // A template row has no data, so its summary is just the type name.
        if (isTemplate_)
          return base.TypeName;

        string result = string.Empty;

        // User summary template
        if (!string.IsNullOrWhiteSpace(summary_template_))
        {
          result = this.CalculatedSummary(summary_template_);
          if (!string.IsNullOrWhiteSpace(result))
          {
            return result;
          }
        }

        // Gives the name's view text followed by a space, or an empty string when the name field
        // is empty.
        result = (this.FIELD_Name.IsEmpty ? string.Empty : this.Name_Summary + " ") +
                  string.Empty;

        if (string.IsNullOrWhiteSpace(result))
        {
          // When the result is still blank and the row has fields, the raw Name value is
          // preferred; otherwise the view text is used, capped at 511 characters, so a
          // 600-character name yields its first 511.
          if (this.FieldKeys.Count > 0)
          {
            IField field = FieldByName(FDRolesActivity.F_N_Name);
            if (field != null && field.FieldValue != null)
            {
              result = field.FieldValue.ToString();
            }
            else
            {
              if (null != this.Name_Summary)
                if (this.Name_Summary.Length < 512)
                  result = this.Name_Summary;
                else
                  result = this.Name_Summary.Substring(0, 511);
            }
          }
        }

        // The manual hook gets the final say on the summary text.
        result = this.GetSummary_ManualCode(result);

        return result;
      }
    }
    #endregion


    public override IRow Copy()
    {
      // The clone is built through the copy constructor with template set to false and isCopy_
      // set, then filled by CopyTo.
      IRow clone = new FDRolesActivity(this.manager_, this.document_, this.parent_, base.ParentRow, base.ParentTreeRow, false, this.TypeName)
                       {
                         isCopy_ = true
                       };
      this.CopyTo(clone);

      return clone;
    }

    /// <summary>
    /// Copies only what the base Row copies, because there are no extra collections here.
    /// </summary>
    public override void CopyTo(IRow row)
    {
      base.CopyTo(row);

    }

    /// <summary>
    /// Rebinds the typed field references from fieldcollection by their constant names before the
    /// base reload. A field of a different type there makes its cast throw.
    /// </summary>
    protected override void loadFieldsBack()
    {
      #region Fiels piece
      Name_ = (FieldStringLocalized)fieldcollection[F_N_Name];
      TheComment_ = (FieldMemoLocalized)fieldcollection[F_N_TheComment];
      AccessControlListDenied_ = (FieldEnum)fieldcollection[F_N_AccessControlListDenied];
      FormSettingsDenied_ = (FieldEnum)fieldcollection[F_N_FormSettingsDenied];
      JournalSettingsDenied_ = (FieldEnum)fieldcollection[F_N_JournalSettingsDenied];
      FileExchangeDenied_ = (FieldEnum)fieldcollection[F_N_FileExchangeDenied];
      base.loadFieldsBack();
      #endregion
    }

    protected override void loadCollectionBack()
    {
      base.loadCollectionBack();
    }

    #region Service routine
    /// <summary>
    /// Sets the flag about some locales is available in a document
    /// </summary>
    public override bool IsHaveMultilanguageData
    {
      // Returns true because the name and memo fields are localized.
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Sets the flag about a row changes logging
    /// </summary>
    public override bool IsLoggable
    {
      get
      {
        // Changes to this row type are not logged.
        return false;
      }
    }
    #endregion

    protected override void setCollectionInCopy(Row row_in)
    {
      base.setCollectionInCopy(row_in);
    }
    /// <summary>
    /// The manual-code hooks are empty and are called from the constructors, Save and Summary; code
    /// added to them runs at those points.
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
  }
}
