using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;


using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDInstall;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDInstall
{
  /// <summary>
  /// Класс строки секций сборки инсталляции
  /// </summary>
  public class FD_Inst_Build_Sec : Row, IRow, IRowEvents
  {
    /// <summary>
    /// Шаблон строки, использующийся при создании новых строк
    /// </summary>
    protected IRow rowtemplate;
		/// <summary>
    /// Поле ссылочного типа
    /// </summary>
    public FieldRow FIELD_TheSection
    {
      // Raw field object for the section reference, for callers that need its metadata rather than
      // just its value.
      get { return this.TheSection_; }
    }
    /// <summary>
    /// Возвращает текстовое представление поля со ссылочным типом
    /// </summary>
    public string TheSection_Summary
    {
      get
      {
        // A null view value becomes an empty string, so the summary getters never return null.
        return FIELD_TheSection.ViewValue == null ? string.Empty : FIELD_TheSection.ViewValue.ToString();
      }
    }
    /// <summary>
    /// Идентификатор строки, на которую ссылаемся
    /// </summary>
    public IRow TheSection
    {
      get
      {
        // Returns the referenced row, or null if none is set.
        return TheSection_.Value;
      }
      set
      {
        TheSection_.Value = value;
      }
    }
    /// <summary>
    /// Поле строкового типа
    /// </summary>
    public FieldString FIELD_TheDescription
    {
      get { return this.TheDescription_; }
    }
    /// <summary>
    /// Возвращает текстовое представление поля со строковым типом
    /// </summary>
    public string TheDescription_Summary
    {
      get
      {
        return FIELD_TheDescription.ViewValue == null ? string.Empty : FIELD_TheDescription.ViewValue.ToString();
      }
    }
    /// <summary>
    /// Строковое представление 
    /// </summary>
    public string TheDescription
    {
      get
      {
        return TheDescription_.Value;
      }
      set
      {


        // обрезает длину больше 255

        if (string.IsNullOrWhiteSpace(value))
        {
          TheDescription_.Value = value;
          return;
        }

        TheDescription_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
      }
    }
    /// <summary>
    /// Поле типа выбор из списка
    /// </summary>
    public FieldEnum FIELD_IsRewriteSectionDesc
    {
      get { return this.IsRewriteSectionDesc_; }
    }
    /// <summary>
    /// Возвращает текстовое представление поля со списочным типом
    /// </summary>
    public string IsRewriteSectionDesc_Summary
    {
      get
      {
        return FIELD_IsRewriteSectionDesc.ViewValue == null ? string.Empty : FIELD_IsRewriteSectionDesc.ViewValue.ToString();
      }
    }
    /// <summary>
    /// Значение перечисления
    /// </summary>
    public enumYesNo IsRewriteSectionDesc
    {
      get
      {
        // The stored integer is cast straight to enumYesNo without a range check, so the default
        // of -1 set in initRow yields an enumYesNo value that may match no named member.
        return (enumYesNo)IsRewriteSectionDesc_.Value;
      }
      set
      {
        IsRewriteSectionDesc_.Value = (int)value;
      }
    }
    /// <summary>
    /// Поле типа Integer
    /// </summary>
    public FieldInt FIELD_SEQ
    {
      get { return this.SEQ_; }
    }
    /// <summary>
    /// Возвращает текстовое представление поля целочисленного типа
    /// </summary>
    public string SEQ_Summary
    {
      get
      {
        return FIELD_SEQ.ViewValue == null ? string.Empty : FIELD_SEQ.ViewValue.ToString();
      }
    }
    /// <summary>
    /// Числовое значение поля
    /// </summary>
    public int SEQ
    {
      get
      {
        return SEQ_.Value;
      }
      set
      {
        SEQ_.Value = value;
      }
    }
    /// <summary>
    /// Имя поля в БД для поля TheSection_
    /// </summary>
    public const string F_N_TheSection = "TheSection";
    /// <summary>
    /// Имя поля в БД для поля TheDescription_
    /// </summary>
    public const string F_N_TheDescription = "TheDescription";
    /// <summary>
    /// Имя поля в БД для поля IsRewriteSectionDesc_
    /// </summary>
    public const string F_N_IsRewriteSectionDesc = "IsRewriteSectionDesc";
    /// <summary>
    /// Имя поля в БД для поля SEQ_
    /// </summary>
    public const string F_N_SEQ = "SEQ";

    /// <summary>
    /// These fields are assigned in initRow and reassigned from the field collection in
    /// loadFieldsBack, and both places must stay in step with the F_N_ names.
    /// </summary>
    private FieldRow TheSection_ = null;
    private FieldString TheDescription_ = null;
    private FieldEnum IsRewriteSectionDesc_ = null;
    private FieldInt SEQ_ = null;
    /// <summary>
    /// Конструктор строки, добавляемый пользователем, не использовать!
    /// </summary>
    /// <param name="parent">Ссылка на коллекцию строк</param>
    /// <param name="parentRow">Ссылка на родительскую строку</param>
    /// <param name="IDnew">Идентификатор обрабатываемой строки</param>
    public FD_Inst_Build_Sec(IRowCollection parent, IRow parentRow, System.Guid IDnew)
      : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "FD_Inst_Build_Sec";
      documentTypeName_ = "FDInstall";
      // Only this constructor marks the row as new and assigns its identifier; the others build a
      // row meant to be filled from stored data.
      isNew = true;
      initRow(parent, parentRow);
      // The onload flag wraps the identifier assignment, presumably so it is treated as loading
      // and not as a user edit.
      onload = true;
      FieldByName("ID").FieldValue = IDnew;
      onload = false;
      AfterConstructor_ManualCode();
    }
		        /// <summary>
    /// Конструктор строки в случае, если она не ссылочная
    /// </summary>
    /// <param name="parent">Ссылка на коллекцию строк</param>
    /// <param name="parentRow">Ссылка на родительскую строку</param>
    public FD_Inst_Build_Sec(IRowCollection parent, IRow parentRow)
      : base(parent, parentRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "FD_Inst_Build_Sec";
      documentTypeName_ = "FDInstall";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Конструктор строки в случае, если она не ссылочная
    /// </summary>
    /// <param name="parent">Ссылка на коллекцию строк</param>
    /// <param name="parentRow">Ссылка на родительскую строку</param>
    /// <param name="parentTreeRow">Ссылка на родительскую строку раздела дерева</param>
    public FD_Inst_Build_Sec(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
      : base(parent, parentRow, parentTreeRow)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "FD_Inst_Build_Sec";
      documentTypeName_ = "FDInstall";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Конструктор строки, который используется непосредственно платформой
    /// </summary>
    /// <param name="document">Ссылка на документ, через который происходит работа с данными</param>
    /// <param name="parent">Ссылка на коллекцию строк, из которой вызывается конструктор</param>
    /// <param name="parentRow">Ссылка на родительскую строку</param>
    /// <param name="parentTreeRow">Ссылка на родительскую строку раздела дерева</param>
    /// <param name="template">Индикатор того, что создаваемый объект является шаблоном строки справочника</param>
    public FD_Inst_Build_Sec(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
      : base(document, parent, parentRow, parentTreeRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "FD_Inst_Build_Sec";
      documentTypeName_ = "FDInstall";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    /// <summary>
    /// Конструктор строки, который используется непосредственно платформой
    /// </summary>
    /// <param name="document">Ссылка на документ, через который происходит работа с данными</param>
    /// <param name="parent">Ссылка на коллекцию строк, из которой вызывается конструктор</param>
    /// <param name="parentRow">Ссылка на родительскую строку</param>
    /// <param name="template">Индикатор того, что создаваемый объект является шаблоном строки справочника</param>
    public FD_Inst_Build_Sec(IDocument document, IRowCollection parent, IRow parentRow, bool template)
      : base(document, parent, parentRow, template)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "FD_Inst_Build_Sec";
      documentTypeName_ = "FDInstall";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// А это только если по ошибке используете конструктор копирования
    /// </summary>
    /// <param name="manager"></param>
    /// <param name="document"></param>
    /// <param name="parent"></param>
    /// <param name="parentRow"></param>
    /// <param name="parentTreeRow"></param>
    /// <param name="template"></param>
    public FD_Inst_Build_Sec(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
      : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "FD_Inst_Build_Sec";
      documentTypeName_ = "FDInstall";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }
    /// <summary>
    /// А это только если по ошибке используете конструктор копирования
    /// </summary>
    /// <param name="manager"></param>
    /// <param name="document"></param>
    /// <param name="parent"></param>
    /// <param name="parentRow"></param>
    /// <param name="parentTreeRow"></param>
    /// <param name="template"></param>
    public FD_Inst_Build_Sec(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
      : base(manager, document, parent, parentRow, template, typeName)
    {
      BeforeConstructor_ManualCode();
      typeName_ = "FD_Inst_Build_Sec";
      documentTypeName_ = "FDInstall";
      initRow(parent, parentRow);
      AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Инициализация параметров строки
    /// </summary>
    /// <param name="parent">Родительская строка</param>
    /// <param name="parentRow">Родительский документ</param>
    private void initRow(IRowCollection parent, IRow parentRow)
    {
      // The caption is stored as a Base64 encoded string and decoded when the row is initialised.
      rowDataType_ = RowDataType.Collection;
      current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4");
      // Template rows and rows without a document do not fetch a row template.
      if ((document_ != null) && (isTemplate_ == false))
        rowtemplate = Document.GetRowTemplate("FD_Inst_Build_Sec");
      onload = true;
      #region  // FIELDS INITIALIZATION

      // Сырые данные
      summary_template_ = "";

      // Секция
      object[] designParams_TheSection = new object[] { System.Guid.Empty, ((IRow)this).Manager, "FD_Inst_Section", "FDInstall", this };
      TheSection_ = new FieldRow(F_N_TheSection, designParams_TheSection);
      TheSection_.CodeName = "RowReference";
      // The section reference is mandatory, and the default empty Guid leaves it unset until one
      // is chosen.
      TheSection_.AllowDBNull = false;
      TheSection_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNGP");
      // Указываем родительскую строку для поля
      TheSection_.ParentRow = this;
      fieldAdd(F_N_TheSection, TheSection_);

      // Section Description
      object[] designParams_TheDescription = new object[] { string.Empty };
      TheDescription_ = new FieldString(F_N_TheDescription, designParams_TheDescription);
      // This limit matches the truncation done in the TheDescription setter; change the two
      // together.
      TheDescription_.MaxLength = 255;
      TheDescription_.CodeName = "String";
      TheDescription_.AllowDBNull = true;
      TheDescription_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
      // Указываем родительскую строку для поля
      TheDescription_.ParentRow = this;
      fieldAdd(F_N_TheDescription, TheDescription_);

      // Перезаписывать комментарий секции при установке(Да/Нет)
      object[] designParams_IsRewriteSectionDesc = new object[] { -1 };
      IsRewriteSectionDesc_ = new FieldEnum(F_N_IsRewriteSectionDesc, designParams_IsRewriteSectionDesc);
      // Without a manager, the Yes/No list is not attached to the field, so no display values are
      // available for it.
      if (Manager != null)
        IsRewriteSectionDesc_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("YesNo", false);
      IsRewriteSectionDesc_.CodeName = "YesNo";
      IsRewriteSectionDesc_.AllowDBNull = false;
      IsRewriteSectionDesc_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LXQt9Cw0L/QuNGB0YvQstCw0YLRjCDQutC+0LzQvNC10L3RgtCw0YDQuNC5INGB0LXQutGG0LjQuA==");
      // Указываем родительскую строку для поля
      IsRewriteSectionDesc_.ParentRow = this;
      fieldAdd(F_N_IsRewriteSectionDesc, IsRewriteSectionDesc_);

      // Позиция (от 1 до ...)
      object[] designParams_SEQ = new object[] { 0 };
      // The position starts at 0, although its caption describes positions as counting from 1.
      SEQ_ = new FieldInt(F_N_SEQ, designParams_SEQ);
      SEQ_.CodeName = "Int";
      SEQ_.AllowDBNull = false;
      SEQ_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0LogKNC+0YIgMSDQtNC+IC4uLik=");
      // Указываем родительскую строку для поля
      SEQ_.ParentRow = this;
      fieldAdd(F_N_SEQ, SEQ_);



      #endregion
      // Only row layouts that actually contain a ParentTreeRowID field get it set; without a tree
      // parent it is set to Guid.Empty.
      if (FieldByName("ParentTreeRowID") != null)
      {//ParentTreeRow
          FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
      }

      if (Document is IObjectSubscriber)
      {
        ((IObjectSubscriber)Document).SubScribe_Row(this);
      }

      // Setting onload back to false ends initialisation; changes after this point are no longer
      // treated as loading.
      onload = false;
    }
		/// <summary>
    /// Сохранение физическое сохранение строки в БД
    /// </summary>
    /// <param name="recursive">Требуется ли сохранение вложенных строк</param>
    /// <returns>Вернет true, если сохранение прошло успешно</returns>
    public override bool Save(bool recursive)
    {
      bool res = true;
      BeforeSave_ManualCode();
      // Template rows never reach the base save, and the method reports success for them.
      if (isTemplate_ == false)
      {
        res = base.Save(recursive);
      }
      // The after-save hook receives the recursive flag here, not the save result, despite its
      // parameter being named result.
      AfterSave_ManualCode(recursive);
      return res;
    }
    /// <summary>
    /// Сохранение физическое сохранение строки в БД
    /// </summary>
    /// <returns>Вернет true, если сохранение прошло успешно</returns>
    public override bool Save()
    {
      bool res = true;
      BeforeSave_ManualCode();
      if (isTemplate_ == false)
      {
        // Сохраняем строку
        res = base.Save();
      }
      AfterSave_ManualCode(false);
      return res;
    }    
		/// <summary>
    /// Метод, возвращающий коллекцию дочерних строк по имени
    /// </summary>
    /// <param name="Key">Ключ коллекции строк</param>
    /// <returns>Коллекция дочерних строк</returns>
    public override IRowCollection PieceByKey(string Key)
    {

      if (isTemplate_) return null;
      if (String.IsNullOrWhiteSpace(Key)) return null;
      /* Row has no linked child collections. */ 
      return null;
    }
    /// <summary>
    /// Краткое представление строки
    /// </summary>
    string IRow.Summary { get { return Summary; } }
    /// <summary>
    /// Краткое представление строки
    /// </summary>
    public override string Summary
    {
      get
      {
        // A template row summarises itself by its type name.
        if (isTemplate_) return TypeName;
        string res = string.Empty;

        // A configured summary template takes priority over the built-in summary, unless it yields
        // only whitespace.
        if (!String.IsNullOrWhiteSpace(summary_template_))
        {
          res = CalculatedSummary(summary_template_);
          if (!String.IsNullOrWhiteSpace(res))
          {
            return res;
          }
        }


        //первый кусочек
        res = (FIELD_TheSection.IsEmpty ? string.Empty : TheSection_Summary + " ");
                

        if (String.IsNullOrWhiteSpace(res))
        {
          // Fallback when there is no section: use a Name field if one exists, otherwise the
          // section summary capped at 511 characters.
          if (FieldKeys.Count > 0)
          {
            IField field = FieldByName("Name");
            if (field != null && field.FieldValue != null)
            {
              res = field.FieldValue.ToString();
            }
            else
            {
              if (TheSection_Summary != null)
                if (TheSection_Summary.Length < 512)
                  res = TheSection_Summary;
                else
                  res = TheSection_Summary.Substring(0, 511);

            }
          }
        }
        res = GetSummary_ManualCode(res);
        return res;
      }
    }
    /// <summary>
    /// Создание копии объекта
    /// </summary>
    /// <returns>Возвращается экземпляр класса FD_Inst_Build_Sec</returns>
    public override IRow Copy()
    {
      // The copy shares the manager, document, collection and parents with this row and is flagged
      // as a copy before the data is copied in.
      IRow result = new FD_Inst_Build_Sec(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
      ((FD_Inst_Build_Sec)result).isCopy_ = true;
      this.CopyTo(result);
      return result;
    }
    /// <summary>
    ///  Создание копии в существующую копию объекта
    /// </summary>
    /// <returns></returns>
    public override void CopyTo(IRow row)
    {
      base.CopyTo(row);
    }

    /// <summary>
    /// Выборка ссылочных полей из коллекции по представлению полей строки в памяти
    /// </summary>
    protected override void loadFieldsBack()
    {
            // The typed field references must be re-read after the field collection is replaced,
            // otherwise the properties would keep pointing at the old field objects.
            TheSection_ = (FieldRow)fieldcollection[F_N_TheSection];
      TheDescription_ = (FieldString)fieldcollection[F_N_TheDescription];
      IsRewriteSectionDesc_ = (FieldEnum)fieldcollection[F_N_IsRewriteSectionDesc];
      SEQ_ = (FieldInt)fieldcollection[F_N_SEQ];
      base.loadFieldsBack();
    }

    /// <summary>
    /// Выборка ссылочных полей из коллекции по представлению полей строки в памяти
    /// </summary>
    protected override void loadCollectionBack()
    {
      /* Row has no linked child collections. */ 

      // regular method load 
      base.loadCollectionBack();
    }
    #region additionals FieldsInfo

     #region  #region for multilanguage fields

    /// <summary>
    /// Есть ли мултиязычные поля в объекте
    /// </summary>
    public override bool IsHaveMultilanguageData
    {
        get { return false; }
    }

    #endregion

    /// <summary>
    /// Нужно ли сохранять изменения объекта в журнале изменений
    /// </summary>
    public override bool IsLoggable
    {
      get
      {
        return false;
      }
    }
    #endregion

    /// <summary>
    /// Вызывается при создании копии строки для реализации пользовательского копирования данных, связанных со строкой
    /// </summary>
    protected override void setCollectionInCopy(Row row_in)
    {
      base.setCollectionInCopy(row_in);
      /* Row has no linked child collections. */ 
    }
    #region MANUAL CODE SECTION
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
    #endregion    
  }
}
