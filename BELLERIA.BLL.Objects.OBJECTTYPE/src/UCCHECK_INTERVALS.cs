/*
 * Defines the UCCHECK_INTERVALS row of an OBJECTTYPE document. It holds three row-reference fields
 * (CheckField, MinimumField, MaximumField) and a StrongCondition field backed by the Boolean
 * enumerator. Every constructor sets the type names and then calls initRow. initRow creates and
 * registers the fields, hooks lookup filters and subscribes the row to its document, all while
 * onload is true. The filters limit each reference to rows whose parent row ID equals the ID of
 * this row's grandparent. Summary builds display text from the field views, Save skips persistence
 * for templates, and loadFieldsBack rebinds the typed field references. The companion static class
 * exposes field names, filter names and the default journal columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;

using BELLERIA.Common;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
  public  class UCCHECK_INTERVALS : Row, IRow
  {
    /// <summary>
    /// Holds the document's template row for this type. It is fetched in initRow only when a
    /// document is set and the row is not a template; otherwise it stays null.
    /// </summary>
    protected IRow rowtemplate;

    // Инициализация переменных

    #region Initialize Fields

    public const string F_N_CheckField = "CheckField";
    public const string F_N_StrongCondition = "StrongCondition";
    public const string F_N_MinimumField = "MinimumField";
    public const string F_N_MaximumField = "MaximumField";

    /// <summary>
    /// These stay null until initRow runs; the typed properties below assume it has run.
    /// </summary>
    private FieldRow CheckField_ = null;
    private FieldEnum StrongCondition_ = null;
    private FieldRow MinimumField_ = null;
    private FieldRow MaximumField_ = null;

    public FieldRow FIELD_CheckField
    {
      get { return CheckField_; }
    }

    /// <summary>
    /// A null view value becomes an empty string, which lets Summary concatenate without null
    /// checks.
    /// </summary>
    public string CheckField_Summary
    {
      //- получение представлений данных из строки
      get { return (FIELD_CheckField.ViewValue == null) ? string.Empty : FIELD_CheckField.ViewValue.ToString(); }

    }

    public IRow CheckField
    {
      get { return CheckField_.Value; }
      set { CheckField_.Value = value; }
    }

    public FieldEnum FIELD_StrongCondition
    {
      get { return StrongCondition_; }
    }

    public string StrongCondition_Summary
    {
      //- получение представлений данных из строки
      get { return (FIELD_StrongCondition.ViewValue == null) ? string.Empty : FIELD_StrongCondition.ViewValue.ToString(); }

    }

    /// <summary>
    /// The stored int is cast straight to enumBoolean with no range check, including the -1 that
    /// initRow assigns.
    /// </summary>
    public enumBoolean StrongCondition
    {
      get { return (enumBoolean)StrongCondition_.Value; }
      set { StrongCondition_.Value = (int)value; }
    }

    public FieldRow FIELD_MinimumField
    {
      get { return MinimumField_; }
    }

    public string MinimumField_Summary
    {
      //- получение представлений данных из строки
      get { return (FIELD_MinimumField.ViewValue == null) ? string.Empty : FIELD_MinimumField.ViewValue.ToString(); }

    }

    public IRow MinimumField
    {
      get { return MinimumField_.Value; }
      set { MinimumField_.Value = value; }
    }

    public FieldRow FIELD_MaximumField
    {
      get { return MaximumField_; }
    }

    public string MaximumField_Summary
    {
      //- получение представлений данных из строки
      get { return (FIELD_MaximumField.ViewValue == null) ? string.Empty : FIELD_MaximumField.ViewValue.ToString(); }

    }

    public IRow MaximumField
    {
      get { return MaximumField_.Value; }
      set { MaximumField_.Value = value; }
    }

    #endregion

    #region Constructors
    /// <summary>
    /// Конструктор новой строки
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="parentRow"></param>
    /// <param name="IDnew"></param>
    public UCCHECK_INTERVALS(IRowCollection parent,  IRow parentRow, Guid IDnew)
      : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      // CodeName
      this.typeName_ = "UCCHECK_INTERVALS";
      // Синхронизация
      this.documentTypeName_ = "OBJECTTYPE";
      // isNew
      this.isNew = true;

      initRow(parent, parentRow);

      onload = true;
      FieldByName("ID").FieldValue = IDnew;
      onload = false;
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Unlike the ID constructor, this one leaves isNew and the ID to the base class.
    /// </summary>
    public UCCHECK_INTERVALS(IRowCollection parent,  IRow parentRow)
      : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      // CodeName
      this.typeName_ = "UCCHECK_INTERVALS";
      // Синхронизация
      this.documentTypeName_ = "OBJECTTYPE";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public UCCHECK_INTERVALS(IRowCollection parent,  IRow parentRow, IRow parentTreeRow)
      : base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      // CodeName
      this.typeName_ = "UCCHECK_INTERVALS";
      // Синхронизация
      this.documentTypeName_ = "OBJECTTYPE";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// The template flag goes to the base class, and initRow then skips fetching rowtemplate for a
    /// template row.
    /// </summary>
    public UCCHECK_INTERVALS(IDocument document, IRowCollection parent,  IRow parentRow, IRow parentTreeRow, bool template)
      : base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      // CodeName
      this.typeName_ = "UCCHECK_INTERVALS";
      // Синхронизация
      this.documentTypeName_ = "OBJECTTYPE";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public UCCHECK_INTERVALS(IDocument document, IRowCollection parent,  IRow parentRow, bool template)
      : base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();
      // CodeName
      this.typeName_ = "UCCHECK_INTERVALS";
      // Синхронизация
      this.documentTypeName_ = "OBJECTTYPE";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// The typeName argument goes to the base class, but typeName_ is then overwritten with
    /// "UCCHECK_INTERVALS"; Copy builds rows through this overload.
    /// </summary>
    public UCCHECK_INTERVALS(IDocumentManager manager, IDocument document, IRowCollection parent,  IRow parentRow, IRow parentTreeRow, bool template, string typeName)
      : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      // CodeName
      this.typeName_ = "UCCHECK_INTERVALS";
      // Синхронизация
      this.documentTypeName_ = "OBJECTTYPE";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public UCCHECK_INTERVALS(IDocumentManager manager, IDocument document, IRowCollection parent,  IRow parentRow, bool template, string typeName)
      : base(manager, document, parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      // CodeName
      this.typeName_ = "UCCHECK_INTERVALS";
      // Синхронизация
      this.documentTypeName_ = "OBJECTTYPE";

      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Инициализация строки
    /// </summary> 
    /// <param name="parent"></param>
    /// <param name="parentRow"></param>
    private void initRow(IRowCollection parent,  IRow parentRow)
    {
      // RowDataType
      rowDataType_ = RowDataType.Collection;
      // Caption
      current_caption_ = SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNCy0LDQu9GLINC+0LPRgNCw0L3QuNGH0LXQvdC40Y8=");

      if (document_ != null && !isTemplate_)
        rowtemplate = base.Document.GetRowTemplate("UCCHECK_INTERVALS");

      // Выключение события при загрузке строки
      onload = true;

      // SummaryTemplate
      this.summary_template_ = "";
      
	  /// Создание полей и свойств CheckField
      this.CheckField_ = new FieldRow(F_N_CheckField, Guid.Empty, this.Manager, "FIELD", "OBJECTTYPE", ((IRow)this));
      // CodeName
      this.CheckField_.CodeName = "RowReference";
      // AllowDBAllowDBNull
      this.CheckField_.AllowDBNull = false;
      // Caption
      this.CheckField_.Caption = SystemUtils.StringFromBase64String("0J/QvtC70LUg0L/RgNC+0LLQtdGA0LrQuA==");
      // ParentRow
      this.CheckField_.ParentRow = ((IRow)this);
            // Добавить поле в коллекцию
      this.fieldAdd(F_N_CheckField, CheckField_);
      
      // The filter handler is attached after fieldAdd, so every lookup of this field passes
      // through CheckField_OnFieldFilter.
      this.CheckField_.OnFieldFilter += new FieldFilterEvent(CheckField_OnFieldFilter);

	  /// Создание полей и свойств StrongCondition
      this.StrongCondition_ = new FieldEnum(F_N_StrongCondition, -1);
      
      // The value list is loaded from the manager's "Boolean" enumerator only when a Manager
      // exists; without one the field has no DataTable.
      if (this.Manager != null)
        this.StrongCondition_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
      // CodeName
      this.StrongCondition_.CodeName = "Boolean";
      // AllowDBAllowDBNull
      this.StrongCondition_.AllowDBNull = false;
      // Caption
      this.StrongCondition_.Caption = SystemUtils.StringFromBase64String("0KHRgtGA0L7Qs9C+0LUg0YPRgdC70L7QstC40LU=");
      // ParentRow
      this.StrongCondition_.ParentRow = ((IRow)this);
            // Добавить поле в коллекцию
      this.fieldAdd(F_N_StrongCondition, StrongCondition_);
      

	   // The starting value is set after the field is already in the collection, while onload
	   // still suppresses change handling.
	   this.StrongCondition_.AssignValue(-1);

	  /// Создание полей и свойств MinimumField
      this.MinimumField_ = new FieldRow(F_N_MinimumField, Guid.Empty, this.Manager, "FIELD", "OBJECTTYPE", ((IRow)this));
      // CodeName
      this.MinimumField_.CodeName = "RowReference";
      // AllowDBAllowDBNull
      this.MinimumField_.AllowDBNull = false;
      // Caption
      this.MinimumField_.Caption = SystemUtils.StringFromBase64String("0J3QsNGH0LDQu9C+INC40L3RgtC10YDQstCw0LvQsA==");
      // ParentRow
      this.MinimumField_.ParentRow = ((IRow)this);
            // Добавить поле в коллекцию
      this.fieldAdd(F_N_MinimumField, MinimumField_);
      
      this.MinimumField_.OnFieldFilter += new FieldFilterEvent(MinimumField_OnFieldFilter);

	  /// Создание полей и свойств MaximumField
      this.MaximumField_ = new FieldRow(F_N_MaximumField, Guid.Empty, this.Manager, "FIELD", "OBJECTTYPE", ((IRow)this));
      // CodeName
      this.MaximumField_.CodeName = "RowReference";
      // AllowDBAllowDBNull
      this.MaximumField_.AllowDBNull = false;
      // Caption
      this.MaximumField_.Caption = SystemUtils.StringFromBase64String("0JrQvtC90LXRhiDQuNC90YLQtdGA0LLQsNC70LA=");
      // ParentRow
      this.MaximumField_.ParentRow = ((IRow)this);
            // Добавить поле в коллекцию
      this.fieldAdd(F_N_MaximumField, MaximumField_);
      
      this.MaximumField_.OnFieldFilter += new FieldFilterEvent(MaximumField_OnFieldFilter);


      if(parent!=null && !isTemplate_)
      {
	   }

      // This runs only when the base class defines a ParentTreeRowID field; a row with no tree
      // parent gets Guid.Empty.
      if(this.FieldByName("ParentTreeRowID")!=null)
      {
        this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow==null ? Guid.Empty: this.ParentTreeRow.ID;
      }

      // The row subscribes to its document before onload is cleared, so the document sees a fully
      // built row.
      if (base.Document is IObjectSubscriber)
      {
        ((IObjectSubscriber)base.Document).SubScribe_Row(this);
      }
      onload = false;
    }
    #endregion

    #region Control Event handlers

    #region FieldFilters

    /// <summary>
    /// Walks up two parent levels from this row and adds a Row_ParentRowID equals filter on that
    /// ancestor's ID inside a nested AND group. For example, if this row sits under row A, and A
    /// sits under row B, the lookup offers only rows whose parent row ID is B's ID.
    /// </summary>
    private void CheckField_OnFieldFilter(object sender, FieldFilterArgs e)
    {
		     IFDFilterGroup group = e.GetGroup("362876d5283f4d78bc7922d565539264",FDFilterGroup_operand.AND,true);
		    object dvalue = null;
            IFDFilterGroup filtergroup = group.AddFilterGroup(FDFilterGroup_operand.AND, 1, "", "36cfc69eab8148e2a7e875d289bcc875");
            
			dvalue = this;

			  dvalue = PropertiesHelper.GetParentRow(dvalue);
			  dvalue = PropertiesHelper.GetParentRow(dvalue);
			  dvalue = PropertiesHelper.GetRowID(dvalue);		    
			  filtergroup.AddFilter("Row_ParentRowID",FDFilter_operand.equal,dvalue);
    }

    /// <summary>
    /// Uses the same two-level parent filter as CheckField, but with its own group identifiers so
    /// the filters of different fields stay apart.
    /// </summary>
    private void MinimumField_OnFieldFilter(object sender, FieldFilterArgs e)
    {
		     IFDFilterGroup group = e.GetGroup("fe6d850f33044fe3bcbdd4988916b38b",FDFilterGroup_operand.AND,true);
		    object dvalue = null;
            IFDFilterGroup filtergroup = group.AddFilterGroup(FDFilterGroup_operand.AND, 1, "", "90f995f461ac401fb5eb18675afc0fb7");
            
			dvalue = this;

			  dvalue = PropertiesHelper.GetParentRow(dvalue);
			  dvalue = PropertiesHelper.GetParentRow(dvalue);
			  dvalue = PropertiesHelper.GetRowID(dvalue);		    
			  filtergroup.AddFilter("Row_ParentRowID",FDFilter_operand.equal,dvalue);
    }

    /// <summary>
    /// Uses the same filter again, with identifiers of its own for MaximumField.
    /// </summary>
    private void MaximumField_OnFieldFilter(object sender, FieldFilterArgs e)
    {
		     IFDFilterGroup group = e.GetGroup("811a7635d03d4bd9a4bab06632ea4554",FDFilterGroup_operand.AND,true);
		    object dvalue = null;
            IFDFilterGroup filtergroup = group.AddFilterGroup(FDFilterGroup_operand.AND, 1, "", "56351f804a874ec1938f2c96c8dc981f");
            
			dvalue = this;

			  dvalue = PropertiesHelper.GetParentRow(dvalue);
			  dvalue = PropertiesHelper.GetParentRow(dvalue);
			  dvalue = PropertiesHelper.GetRowID(dvalue);		    
			  filtergroup.AddFilter("Row_ParentRowID",FDFilter_operand.equal,dvalue);
    }
    #endregion

    /// <summary>
    /// The manual hooks run even for template rows; a template skips base.Save and reports true.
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
            // The parameterless Save always passes false to the after-save hook.
            AfterSave_ManualCode(false);
      return result;
    }

    #endregion


    // Утилиты

    #region PieceByKey

    /// <summary>
    /// Получить кусочек по ключу возвращает null
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
    {
      if (isTemplate_)
        return null;

      if (String.IsNullOrWhiteSpace(Key))
        return null;

      return null;
    }
    #endregion

    #region Summary
    string IRow.Summary
    {
      get
      {
        return Summary;
      }
    }
    
    /// <summary>
    /// Builds the text in fallback order. A template row gives its TypeName. Next comes
    /// summary_template_, which initRow sets to empty. Then the non-empty field views are joined,
    /// each followed by a space: check field A, minimum B and an empty maximum give "A B ".
    /// Whatever results always passes through GetSummary_ManualCode.
    /// </summary>
    public override string Summary
    {
      get
      {

        if (isTemplate_)
          return TypeName;

        string result = string.Empty;
        if (!String.IsNullOrWhiteSpace(summary_template_))
        {
          result = CalculatedSummary(summary_template_);
          if (!String.IsNullOrWhiteSpace(result))
          {
            return result;
          }
        }

        result = string.Empty
                     + ((FIELD_CheckField.IsEmpty) ? string.Empty : CheckField_Summary + " ")
                     + ((FIELD_MinimumField.IsEmpty) ? string.Empty : MinimumField_Summary + " ")
                     + ((FIELD_MaximumField.IsEmpty) ? string.Empty : MaximumField_Summary + " ");

        if (String.IsNullOrWhiteSpace(result))
        {

          // This branch is reached only when all three field views are empty or whitespace. It
          // prefers a Name field if one exists; otherwise it uses CheckField_Summary, cut to its
          // first 511 characters when it is 512 characters or longer.
          if ((this.FieldKeys.Count > 0))
          {
            IField field = FieldByName("Name");
            if ((field != null) && (field.FieldValue != null))
            {
              result = field.FieldValue.ToString();
            }
            else
            {
              if (CheckField_Summary != null)
                if (CheckField_Summary.Length < 512)
                  result = CheckField_Summary;
                else
                  result = CheckField_Summary.Substring(0, 511);
            }
          }
        }
        result = GetSummary_ManualCode(result);
        return result;
      }
    }
    #endregion

    #region Copy
    /// <summary>
    /// Builds the copy through the manager constructor with template set to false, flags it with
    /// isCopy_, and then lets CopyTo transfer the field data.
    /// </summary>
    public override IRow Copy()
    {
      IRow row = new UCCHECK_INTERVALS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
      ((UCCHECK_INTERVALS)row).isCopy_ = true;

      this.CopyTo(row);
      return row;
    }

    public override void CopyTo(IRow row)
    {
      base.CopyTo(row);
    }
    #endregion

    #region loadBack


    /// <summary>
    /// After fields are reloaded, the typed references are pointed at the instances now stored
    /// under the constant names, before the base continues. A field stored with a different type
    /// makes these casts throw.
    /// </summary>
    protected override void loadFieldsBack()
    {
      CheckField_ = (FieldRow)fieldcollection[F_N_CheckField];
      StrongCondition_ = (FieldEnum)fieldcollection[F_N_StrongCondition];
      MinimumField_ = (FieldRow)fieldcollection[F_N_MinimumField];
      MaximumField_ = (FieldRow)fieldcollection[F_N_MaximumField];

      base.loadFieldsBack();
    }

    protected override void loadCollectionBack()
    {
      base.loadCollectionBack();
    }
    #endregion

    #region Rules
    /// <summary>
    /// These rows carry no multilanguage data and are not logged.
    /// </summary>
    public override bool IsHaveMultilanguageData { get { return false; } }
    public override bool IsLoggable { get { return false; } }
    #endregion

    #region OnCopyRow
    protected override void setCollectionInCopy(Row row_in)
    {
      base.setCollectionInCopy(row_in);
    }
    #endregion

    /// <summary>
    /// Runs before typeName_ is set and before any field exists, so code placed here cannot touch
    /// fields.
    /// </summary>
    protected void BeforeConstructor_ManualCode()
    {
	   // Кастомный код, выполняемый до инициализации всех полей и конструирования строки
	  // НЕ КОНСТРУИРОВАТЬ В ЭТОМ МЕТОДЕ!!
    }

    protected void AfterConstructor_ManualCode()
    {
	    // Кастомный код, выполняемый после полной инициализации и конструирования строки
    }

    protected string GetSummary_ManualCode(string result)
    {
	  // Кастомный код, модифицирующий результат, пришедший в метод после сборки
	  return result;
    }


    protected void BeforeSave_ManualCode()
    {
	   // Кастомная проверка перед выполнением сохранение строки
    }

    /// <summary>
    /// The parameter named result actually receives the recursive flag, not the save outcome.
    /// </summary>
    protected void AfterSave_ManualCode(bool result)
    {
	   // Кастомный код, выполняемый после сохранения строки
    }
  }

  #region UCCHECK_INTERVALS_Constants
  /// <summary>
  /// Each _Filter name is the field name with "_ID" appended.
  /// </summary>
  public static class UCCHECK_INTERVALS_Constants
  {
	// Имя типа
    public const string UCCHECK_INTERVALS_TypeName = "UCCHECK_INTERVALS";
    public const string CheckField = "CheckField";
    public const string CheckField_Filter = "CheckField_ID";
    public const string StrongCondition = "StrongCondition";
    public const string StrongCondition_Filter = "StrongCondition_ID";
    public const string MinimumField = "MinimumField";
    public const string MinimumField_Filter = "MinimumField_ID";
    public const string MaximumField = "MaximumField";
    public const string MaximumField_Filter = "MaximumField_ID";

    /// <summary>
    /// Reads the "Caption" entry from the document resources for the given culture.
    /// </summary>
    public static string UCCHECK_INTERVALS_Caption(System.Globalization.CultureInfo Culture)
    {
      ResourceManager resource = Resources.Document.ResourceManager;
      return resource.GetString("Caption", Culture);
    }

    /// <summary>
    /// Колонки представления по умолчанию.
    /// </summary>
    public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(
      System.Globalization.CultureInfo culture)
    {

      // Starts from the helper's default system columns and then appends the four fields in a
      // fixed order. Headers come from the UCCHECK_INTERVALS_DefView resources, and a null culture
      // passes a null culture name. Row-reference columns are tagged with their document and row
      // type, and the enum column with its enumerator name.
      IFDJournalParameterColumn column = null;


      System.Collections.Generic.List<IFDJournalParameterColumn> Columns =
        Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

      System.Resources.ResourceManager defViewRes = Resources.UCCHECK_INTERVALS_DefView.ResourceManager;

      column = new FDJournalParameterColumn(CheckField, defViewRes.GetString(CheckField, culture), BELLERIA.BLL.ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
      column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
      column.CustomAttributeSet("RowTypeName", "FIELD");
      Columns.Add(column);

      column = new FDJournalParameterColumn(StrongCondition, defViewRes.GetString(StrongCondition, culture), BELLERIA.BLL.ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
      column.CustomAttributeSet("EnumName", "Boolean");
      Columns.Add(column);

      column = new FDJournalParameterColumn(MinimumField, defViewRes.GetString(MinimumField, culture), BELLERIA.BLL.ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
      column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
      column.CustomAttributeSet("RowTypeName", "FIELD");
      Columns.Add(column);

      column = new FDJournalParameterColumn(MaximumField, defViewRes.GetString(MaximumField, culture), BELLERIA.BLL.ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
      column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
      column.CustomAttributeSet("RowTypeName", "FIELD");
      Columns.Add(column);


      return Columns;
    }
  }
  #endregion
}
