/*
 * Defines the row type of the SydeVo part, which adds one string field, TypeEx, limited to 250
 * characters. Every constructor runs the same sequence: the before-hook, setting both type names
 * to Document.SydeVoKey, initRow, then the after-hook. initRow removes ParentRowID, builds TypeEx,
 * fills ParentTreeRowID and, as its last step, hands the row to its document's SubScribe_Row. Save
 * writes only non-template rows, Summary falls back from a summary template to the TypeEx text,
 * and loadFieldsBack re-reads the field reference from fieldcollection.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.SydeVo;
using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.SydeVo
{

  public class SydeVo : Row, IRow, IRowEvents
  {
    /// <summary>
    /// Holds the document's "SydeVo" row template; initRow sets it only for a non-template row that
    /// has a document, so it stays null otherwise.
    /// </summary>
    protected IRow rowtemplate;
    public const string F_N_TypeEx = "TypeEx";
    
    private FieldString TypeEx_ = null;
    public FieldString FIELD_TypeEx
    {
      get { return TypeEx_;  }
    }
    public string TypeEx_Summary
    {
      // Shows ViewValue as a string, or an empty string when ViewValue is null.
      get { return FIELD_TypeEx.ViewValue == null ? string.Empty : FIELD_TypeEx.ViewValue.ToString(); }
    }
    public string TypeEx
    {
      get { return TypeEx_.Value; }
      // A non-blank value longer than 250 characters is cut to its first 250, matching MaxLength;
      // for example, a 300-character string keeps characters 0 to 249. Null, empty and
      // whitespace-only values are stored as given.
      set 
      {
        if (string.IsNullOrWhiteSpace(value))
        {
          TypeEx_.Value = value;
        }
        else
        {
          TypeEx_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
        }
      }
    }
    
    /// <summary>
    /// This is the one constructor that marks the row as new; it writes IDnew into the ID field
    /// after initRow, with onload set to true around that assignment.
    /// </summary>
    public SydeVo(IRowCollection parent, IRow parentRow,
        System.Guid IDnew):base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      isNew = true;
      initRow(parent, parentRow);
      onload = true;
      FieldByName("ID").FieldValue = IDnew;
      onload = false;
      AfterConstructor_ManualCode();
    }
    
    /// <summary>
    /// The remaining constructors differ only in the base constructor they call; none of them sets
    /// isNew or the ID.
    /// </summary>
    public SydeVo(IRowCollection parent, IRow parentRow)
        :base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    public SydeVo(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
        : base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    
    public SydeVo(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template): base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    
    public SydeVo(IDocument document, IRowCollection parent, IRow parentRow, bool template): base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    
    public SydeVo(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName): base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    
    public SydeVo(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName):
        base(manager, document, parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      documentTypeName_ = BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey;
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    
    private void initRow(IRowCollection parent, IRow parentRow)
    {
      rowDataType_ = RowDataType.Collection;
      // The caption is decoded from the same Base64 text as Document.SydeVoCaption.
      current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC80LXQtNC40YbQuNC90YHQutC+0Lkg0L7RgNCz0LDQvdC40LfQsNGG0LjQuA==");
      if (document_ != null && !isTemplate_)  rowtemplate = Document.GetRowTemplate("SydeVo");
      // Удаление системного поля ParentRowID, необходимого только в некоторых типах строк
      fieldRemove("ParentRowID");
      // onload stays true while the fields are declared and the row is subscribed; initRow resets
      // it at the end.
      onload = true;
      
      #region Объявление полей строки
      summary_template_ = "";
      // TypeEx starts with an empty string as its initial value and is declared non-nullable.
      TypeEx_ = new FieldString(F_N_TypeEx, new object[] {string.Empty});
      TypeEx_.MaxLength = 250;
      TypeEx_.CodeName = "String";
      TypeEx_.AllowDBNull = false;
      TypeEx_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
      TypeEx_.ParentRow = this;
      fieldAdd(F_N_TypeEx, TypeEx_);
      #endregion

      if (parent != null && !isTemplate_)
      {
        #region Объявление коллекций строк
        #endregion
      }

      #region Установка ссылки на себя
      // ParentTreeRowID is written only when the row has that field; without a parent tree row it
      // gets Guid.Empty.
      if (FieldByName("ParentTreeRowID") != null)
      {
        FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
      }
      #endregion
      #region Уведомление документа о создании строки
      // Subscribing comes after TypeEx is added, so the document's SubScribe_Row sees TypeEx when
      // it hands the row's fields to the processor.
      if (Document is IObjectSubscriber)  ((IObjectSubscriber)Document).SubScribe_Row(this);
      #endregion
      onload = false;
    }
    
    public override bool Save(bool recursive)
    {
      // Template rows write nothing and return true. The hooks run in both cases, and
      // AfterSave_ManualCode receives the recursive flag.
      bool res = true;
      BeforeSave_ManualCode();
      if (!isTemplate_)
      {
        res = base.Save(recursive);
      }
      AfterSave_ManualCode(recursive);
      return res;
    }

    /// <summary>
    /// Same as the overload with a flag, except that false is passed to AfterSave_ManualCode.
    /// </summary>
    public override bool Save()
    {
      bool res = true;
      BeforeSave_ManualCode();
      if (!isTemplate_)
      {
        res = base.Save();
      }
      AfterSave_ManualCode(false);
      return res;
    }
    
    public override IRowCollection PieceByKey(string Key)
    {
      // Template rows return null before the key is checked; the switch has no cases, so every
      // other key also gives null.
      if (isTemplate_)  return null;
      if (string.IsNullOrWhiteSpace(Key))
      {
        return null;
      }
      switch (Key)
      {
        default:
          return null;
      }
    }
    string IRow.Summary
    { 
      get { return Summary; }
    }
    
    
    /// <summary>Краткое описание документа</summary>
    public override string Summary
    {
      get
      {
        
        // Fallback order: template rows give the base TypeName. Next comes a non-blank result from
        // summary_template_, which initRow sets to an empty string. Then TypeEx text plus a space,
        // for example "abc " for "abc". If that is blank, the Name field's value or TypeEx_Summary
        // is used. The final text passes through GetSummary_ManualCode.
        if (isTemplate_) return base.TypeName;
        string result = string.Empty;
        if (!string.IsNullOrWhiteSpace(summary_template_))
        {
          result = CalculatedSummary(summary_template_);
          if (!string.IsNullOrWhiteSpace(result))
          {
            return result;
          }
        }
        result = string.Empty
        + (FIELD_TypeEx.IsEmpty ? string.Empty : TypeEx_Summary + " ")
        + string.Empty;
        if (string.IsNullOrWhiteSpace(result))
        {
          if(FieldKeys.Count > 0)
          {
            IField f = FieldByName("Name");
            if (f != null && f.FieldValue != null)
            {
              result = f.FieldValue.ToString();
            }
            else
            {
              // Text of 512 characters or more is cut to its first 511 characters.
              if(TypeEx_Summary != null)
              if(TypeEx_Summary.Length < 512)
                result = TypeEx_Summary;
              else
                result = TypeEx_Summary.Substring(0, 511);
            }
          }
        }
        result = GetSummary_ManualCode(result);
        return result;
      }
    }

    public override IRow Copy()
    {
      // Building the copy runs initRow, which subscribes it to the document. isCopy_ is set after
      // that and before CopyTo fills the copy's values; the copy is never a template.
      IRow res = (IRow)new SydeVo(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
      ((SydeVo)res).isCopy_ = true;
      CopyTo(res);
      return res;
    }
    
    public override void CopyTo(IRow row)
    {
      base.CopyTo(row);
    }
    
    protected override void loadFieldsBack()
    {
      #region Сохранение ссылок на поля после клонирования в строке
      // Without this step, TypeEx_ would keep the field object it held before, and FIELD_TypeEx
      // and TypeEx would not use the field stored in fieldcollection.
      TypeEx_ = (FieldString)fieldcollection[F_N_TypeEx];
      #endregion
      base.loadFieldsBack();
    }
    
    protected override void loadCollectionBack()
    {
      #region Сохранение ссылок на коллекции строк после клонирования в документе
      #endregion
      base.loadCollectionBack();
    }
    
    public override bool IsHaveMultilanguageData
    {
      get
      {
        return false;
      }
    }
    
    public override bool IsLoggable
    {
      get
      {
        return false;
      }
    }
    
    protected override void setCollectionInCopy(Row row_in)
    {
      base.setCollectionInCopy(row_in);
    }
    
    #region ------------------------------Нижняя часть документа(создание, запись, и удаление строки документа, и документа)-------------------------
    #region Ручная секция контроля конструктора
    protected void BeforeConstructor_ManualCode()
    {
    }
    protected void AfterConstructor_ManualCode()
    {
    }
    #endregion
    #region Ручная секция GetSummary
    protected string GetSummary_ManualCode(string result)
    {
      return result;
    }
    #endregion
    #region Ручная секция контроля сохранения
    protected void BeforeSave_ManualCode()
    {
    }
    protected void AfterSave_ManualCode(bool result)
    {
    }
    #endregion
    #endregion
  }
}
