namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
   using System;

   using System.Collections.Generic;
   using BELLERIA.BLL.Document;
   using BELLERIA.BLL.Fields;
   using System.Text;  // StringBuilder
   using System.Data;

   using BELLERIA.Constants;
   using BELLERIA.Common;
   using BELLERIA.BLL.Document.Events;
   using BELLERIA.BLL.Common;

   #region <== STDAppSrvTaskType_Constants ==>
   /// <summary>
   /// Константы
   /// </summary>
   public static class STDAppSrvTaskType_Constants
   {
      /// <summary>
      /// Типа строк
      /// </summary>
      public const string STDAppSrvTaskType_TypeName = "STDAppSrvTaskType";

      /// <summary>
      /// Идентификатор колоки Name
      /// </summary>
      public const string Name = "Name";
      /// <summary>
      /// Поле фильтра для Name
      /// </summary>
      public const string Name_Filter = "Name";
      /// <summary>
      /// Идентификатор колоки TheCode
      /// </summary>
      public const string TheCode = "TheCode";
      /// <summary>
      /// Поле фильтра для TheCode
      /// </summary>
      public const string TheCode_Filter = "TheCode";
      /// <summary>
      /// Идентификатор колоки TheNote
      /// </summary>
      public const string TheNote = "TheNote";
      /// <summary>
      /// Поле фильтра для TheNote
      /// </summary>
      public const string TheNote_Filter = "TheNote";

      /// <summary>
      /// Получаем локализованное имя категории строк
      /// </summary>
      public static string STDAppSrvTaskType_Caption (System.Globalization.CultureInfo Culture)
      {
          // Caption text comes from the Document resource set; a null Culture makes
          // ResourceManager use the current UI culture.
          System.Resources.ResourceManager res_man = BELLERIA.BLL.Objects.STDAppSrvRef.Resources.
              Document.ResourceManager;
          return res_man.GetString("Caption", Culture);
      }

      /// <summary>
      /// Builds the default journal columns: the system columns first, then Name, TheCode and
      /// TheNote in that order.
      /// </summary>
      public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
      {
          IFDJournalParameterColumn viewColumn = null;
   
          // The shared system columns go first, so the three type-specific columns always follow
          // them.
          List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture);

          //  Подгружаем строковые ресурсы из файла
          System.Resources.ResourceManager res_man =
           BELLERIA.BLL.Objects.STDAppSrvRef.Resources.STDAppSrvTaskType_DefView.ResourceManager;

          // Column keys reuse the field-name constants, so renaming a field needs a matching
          // resource key; a null culture gives a null culture name.
          viewColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDAppSrvTaskType.F_N_Name, res_man.GetString(STDAppSrvTaskType.F_N_Name, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
          columns.Add(viewColumn);
          viewColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDAppSrvTaskType.F_N_TheCode, res_man.GetString(STDAppSrvTaskType.F_N_TheCode, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
          columns.Add(viewColumn);
          viewColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDAppSrvTaskType.F_N_TheNote, res_man.GetString(STDAppSrvTaskType.F_N_TheNote, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
          columns.Add(viewColumn);
          return columns;
      }
   }
   #endregion   // STDAppSrvTaskType_Constants
}

namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
   using System;

   using BELLERIA.BLL.Document;
   using BELLERIA.BLL.Fields;
   using System.Text;  // StringBuilder
   using System.Data;

   using BELLERIA.Constants;
   using BELLERIA.Common;
   using BELLERIA.BLL.Document.Events;
   using BELLERIA.BLL.Common;

   /// <summary>
   /// A row holding a localized Name, a code of at most 250 characters and a nullable localized
   /// note.
   /// </summary>
   public class STDAppSrvTaskType : Row, IRow, IRowEvents
   {
      /// <summary>
      /// Template (row).
      /// </summary>
      protected IRow rowtemplate;
      #region <== fields names ==>
      /// <summary> 
      /// Name ("Name") name.
      /// </summary>
      /// <remarks>
      /// <para>
      /// Field type "FieldStringLocalized".
      /// </para>
      /// </remarks>
      public const string F_N_Name = "Name";
      /// <summary> 
      /// TheCode ("TheCode") name.
      /// </summary>
      /// <remarks>
      /// <para>
      /// Field type "FieldString".
      /// </para>
      /// </remarks>
      public const string F_N_TheCode = "TheCode";
      /// <summary> 
      /// TheNote ("TheNote") name.
      /// </summary>
      /// <remarks>
      /// <para>
      /// Field type "FieldMemoLocalized".
      /// </para>
      /// </remarks>
      public const string F_N_TheNote = "TheNote";
      #endregion </== fields names ==>

      #region <== fields ==>
      #region <== field Name_ ==>
      private FieldStringLocalized Name_ = null;
      /// <summary>
      /// Field Name_.
      /// </summary>
      /// <remarks>
      /// <para>
      /// Field name "Name".
      /// </para>
      /// <para>
      /// Does not allow DBNull.
      /// </para>
      /// </remarks>
      public FieldStringLocalized FIELD_Name
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return Name_;
         }
      }

      /// <summary>
      /// Строковое представление значения поля Name_
      /// </summary>
      public string Name_Summary
      {

         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            // A null view value gives an empty string, so summary text never holds null.
            return (Name_.ViewValue == null) ? String.Empty : Name_.ViewValue.ToString();
         }

      }


      /// <summary>
      /// Значение поля Name.
      /// </summary>
      public string Name
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return Name_.Value;
         }
         [System.Diagnostics.DebuggerStepThrough]
         set
         {
            // Null, empty and whitespace values are stored as given; only longer values are
            // checked against the limit.
            if (String.IsNullOrWhiteSpace(value))
            {
               Name_.Value = value;
            }
            else
            {
               // Values over 250 characters are cut silently, e.g. a 300-character name keeps its
               // first 250 characters.
               Name_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
            }
         }
      }




      #endregion </== field Name_ ==>

      #region <== field TheCode_ ==>
      private FieldString TheCode_ = null;
      /// <summary>
      /// Field TheCode_.
      /// </summary>
      /// <remarks>
      /// <para>
      /// Field name "TheCode".
      /// </para>
      /// <para>
      /// Does not allow DBNull.
      /// </para>
      /// </remarks>
      public FieldString FIELD_TheCode
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return TheCode_;
         }
      }

      /// <summary>
      /// Строковое представление значения поля TheCode_
      /// </summary>
      public string TheCode_Summary
      {

         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return (TheCode_.ViewValue == null) ? String.Empty : TheCode_.ViewValue.ToString();
         }

      }


      /// <summary>
      /// Значение поля TheCode.
      /// </summary>
      public string TheCode
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return TheCode_.Value;
         }
         [System.Diagnostics.DebuggerStepThrough]
         set
         {
            // Null or blank codes pass unchanged; the field is not nullable, so its own checks
            // decide what happens with null.
            if (String.IsNullOrWhiteSpace(value))
            {
               TheCode_.Value = value;
            }
            else
            {
               // Cuts to 250 to match TheCode_.MaxLength, so an over-long code is stored cut short
               // instead of being rejected.
               TheCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
            }
         }
      }




      #endregion </== field TheCode_ ==>

      #region <== field TheNote_ ==>
      private FieldMemoLocalized TheNote_ = null;
      /// <summary>
      /// Field TheNote_.
      /// </summary>
      /// <remarks>
      /// <para>
      /// Field name "TheNote".
      /// </para>
      /// <para>
      /// Allow DBNull.
      /// </para>
      /// </remarks>
      public FieldMemoLocalized FIELD_TheNote
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return TheNote_;
         }
      }

      /// <summary>
      /// Строковое представление значения поля TheNote_
      /// </summary>
      public string TheNote_Summary
      {

         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return (TheNote_.ViewValue == null) ? String.Empty : TheNote_.ViewValue.ToString();
         }

      }


      /// <summary>
      /// Значение поля TheNote.
      /// </summary>
      public string TheNote
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return TheNote_.Value;
         }
         [System.Diagnostics.DebuggerStepThrough]
         set
         {
            // The note is passed through uncut and may be null, since this field allows DBNull.
            TheNote_.Value = value;
         }
      }




      #endregion </== field TheNote_ ==>

      #endregion </== fields ==>

      /// <summary>
      ///  Constructor (IRowCollection, IRow, System.Guid).
      /// </summary>
      /// <param name="parent">The row collection containing the row.</param>
      /// <param name="parentRow">The parent row.</param>
      /// <param name="IDnew">The new row ID.</param>
      public STDAppSrvTaskType(IRowCollection parent, IRow parentRow, System.Guid IDnew)
         :
         base(parent, parentRow)
      {
         // Hooks run first and last in every constructor; the field setup between them always
         // follows the same order.
         BeforeConstructor_ManualCode();

         typeName_ = "STDAppSrvTaskType";
         documentTypeName_ = "STDAppSrvRef";
         // Only this constructor marks the row as new; the others leave isNew unchanged.
         isNew = true;
         initRow(parent, parentRow);

         // The ID is assigned with onload set, so the field change counts as loading and not as a
         // user edit.
         onload = true;
         FieldByName("ID").FieldValue = IDnew;
         onload = false;

         AfterConstructor_ManualCode();
      }

      /// <summary>
      ///  Constructor (IRowCollection, IRow).
      /// </summary>
      /// <param name="parent">The row collection containing the row.</param>
      /// <param name="parentRow">The parent row.</param>
      public STDAppSrvTaskType(IRowCollection parent, IRow parentRow)
      : base(parent, parentRow)
      {
         BeforeConstructor_ManualCode();

         typeName_ = "STDAppSrvTaskType";
         documentTypeName_ = "STDAppSrvRef";
         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
      }

      /// <summary>
      ///  Constructor (IRowCollection, IRow, IRow).
      /// </summary>
      /// <param name="parent">The row collection containing the row.</param>
      /// <param name="parentRow">The parent row.</param>
      /// <param name="parentTreeRow">The tree parent row.</param>
      public STDAppSrvTaskType(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
        :
              base(parent, parentRow, parentTreeRow)
      {
         BeforeConstructor_ManualCode();

         typeName_ = "STDAppSrvTaskType";
         documentTypeName_ = "STDAppSrvRef";
         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
      }

      /// <summary>
      ///  Constructor (IDocument, IRowCollection, IRow).
      /// </summary>
      /// <param name="document">The owning document.</param>
      /// <param name="parent">The row collection containing the row.</param>
      /// <param name="parentRow">The parent row.</param>
      /// <param name="template">Template sgn.</param>
      public STDAppSrvTaskType(IDocument document, IRowCollection parent, IRow parentRow, bool template)
         :
      base(document, parent, parentRow, template)
      {
         BeforeConstructor_ManualCode();

         typeName_ = "STDAppSrvTaskType";
         documentTypeName_ = "STDAppSrvRef";
         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
      }

      /// <summary>
      /// Constructor (IDocument, IRowCollection, IRow, IRow, bool).
      /// </summary>
      /// <param name="document">The owning document.</param>
      /// <param name="parent">The row collection containing the row.</param>
      /// <param name="parentRow">The parent row.</param>
      /// <param name="parentTreeRow">The tree parent row.</param>
      /// <param name="template">Template sgn.</param>
      public STDAppSrvTaskType(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
      : base(document, parent, parentRow, parentTreeRow, template)
      {
         BeforeConstructor_ManualCode();

         typeName_ = "STDAppSrvTaskType";
         documentTypeName_ = "STDAppSrvRef";
         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
      }


      /// <summary>
      ///  Constructor (IDocumentManager, IDocument, IRowCollection, IRow, IRow, bool, string).
      /// </summary>
      /// <param name="manager">The Document manager.</param>
      /// <param name="document">The owning document.</param>
      /// <param name="parent">The row collection containing the row.</param>
      /// <param name="parentRow">The parent row.</param>
      /// <param name="parentTreeRow">The tree parent row.</param>
      /// <param name="template">Template sgn.</param>
      /// <param name="typeName">The type name of the row.</param>
      public STDAppSrvTaskType(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
         :
         base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
      {
         BeforeConstructor_ManualCode();

         typeName_ = "STDAppSrvTaskType";
         documentTypeName_ = "STDAppSrvRef";
         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
      }

      /// <summary>
      ///  Constructor (IDocumentManager, IDocument, IRowCollection, IRow, bool, string).
      /// </summary>
      /// <param name="manager">The Document manager.</param>
      /// <param name="document">The owning document.</param>
      /// <param name="parent">The row collection containing the row.</param>
      /// <param name="parentRow">The parent row.</param>
      /// <param name="template">Template sgn.</param>
      /// <param name="typeName">The type name of the row.</param>
      public STDAppSrvTaskType(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
        :
              base(manager, document, parent, parentRow, template, typeName)
      {
         BeforeConstructor_ManualCode();

         typeName_ = "STDAppSrvTaskType";
         documentTypeName_ = "STDAppSrvRef";
         initRow(parent, parentRow);

         AfterConstructor_ManualCode();
      }

      /// <summary>
      ///  row initialization.
      /// </summary>
      /// <param name="parent">The row collection containing the row.</param>
      /// <param name="parentRow">The parent row.</param>
      void initRow(IRowCollection parent, IRow parentRow)
      {
         // Shared setup used by every constructor: type flags, template, fields, tree parent and
         // event subscription.
         rowDataType_ = RowDataType.Row;

         // The row caption is stored as Base64 text and decoded here.
         current_caption_ = SystemUtils.StringFromBase64String("0KLQuNC/INC30LDQtNCw0YfQuA==");

         // default template creation
         if (document_ != null && !isTemplate_)
            rowtemplate = Document.GetRowTemplate("STDAppSrvTaskType");

         // This type is not nested under a parent row, so the inherited ParentRowID field is
         // removed.
         fieldRemove("ParentRowID");




         // Fields are created while onload is true, so their initial empty values count as
         // loading.
         onload = true;
         isdefault_objectname = true; summary_template_ = "";
         #region <== fields creation ==>

         // field Name
         Name_ = new FieldStringLocalized(F_N_Name, new object[] {""} );
         // MaxLength 0 on Name means this field sets no length limit of its own; the Name setter
         // still cuts values to 250.
         Name_.MaxLength = 0;
         Name_.CodeName = "MultiLanguageString";
         Name_.AllowDBNull = false;
         Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
         Name_.ParentRow = this;
         fieldAdd(F_N_Name, Name_);


         // field TheCode
         TheCode_ = new FieldString(F_N_TheCode, new object[] {""} );
         // The 250 limit here matches the cut applied in the TheCode setter.
         TheCode_.MaxLength = 250;
         TheCode_.CodeName = "String";
         TheCode_.AllowDBNull = false;
         TheCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
         TheCode_.ParentRow = this;
         fieldAdd(F_N_TheCode, TheCode_);


         // field TheNote
         TheNote_ = new FieldMemoLocalized(F_N_TheNote, new object[] {""} );
         TheNote_.CodeName = "MultiLanguageMemo";
         TheNote_.AllowDBNull = true;
         TheNote_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
         TheNote_.ParentRow = this;
         fieldAdd(F_N_TheNote, TheNote_);


         #endregion  </== fields creation ==>


         if (parent != null && !isTemplate_)
         {
         }

         // A missing tree parent stores Guid.Empty instead of null in ParentTreeRowID.
         if (this.FieldByName("ParentTreeRowID") != null)
         {
            this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
         }

         // при создании записи вызываем функцию из класса Document, 
         // которая производит подписку на события
         if (this.Document is IObjectSubscriber)
         {
            ((IObjectSubscriber)this.Document).SubScribe_Row(this);
         }

         // onload is cleared only after fields and subscriptions are in place; later changes count
         // as edits.
         onload = false;

      }

      /// <summary>
      /// Сохраняет в базе данных соответствующую данным в строке запись.
      /// </summary>
      /// <param name="recursive">
      /// Флаг рекурсивного сохранения коллекций, содержащихся в строку. !!! В данной строке запись будет сохранена вне зависимости от значения данного параметра
      /// </param>
      /// <returns> 
      /// True, если сохранение прошло удачно, False в противном случае.
      /// </returns>
      public override bool Save(bool recursive)
      {
         bool result = true;

         BeforeSave_ManualCode();

         // Template rows are never written, yet the save hooks still run and the result stays
         // true.
         if (!isTemplate_)
         {
            result = base.Save(recursive);
         }

         // The after-save hook gets the recursive flag, not the save result, despite the parameter
         // name.
         AfterSave_ManualCode(recursive);
         return result;
      }

      /// <summary>
      /// Сохраняет в базе данных соответствующую данным в строке запись.
      /// </summary>
      /// <returns>
      /// True, если сохранение прошло удачно, False в противном случае.
      /// </returns>
      public override bool Save()
      {
         bool result = true;

         BeforeSave_ManualCode();

         if (!isTemplate_)
         {
            result = base.Save();
         }

         // The parameterless Save passes false to the after-save hook.
         AfterSave_ManualCode(false);
         return result;
      }

      #region <== PieceByKey ==>
      /// <summary>
      /// Основной метод доступа к коллекциям, содержащимся в строке, по ключу
      /// </summary>
      /// <param name="Key">Ключ</param>
      /// <returns>
      /// Коллекция строк
      /// </returns>
      /// <remarks>
      /// код, специфичный для каждого типа строк
      /// </remarks>
      public override IRowCollection PieceByKey(string Key)
      {
         // The row has no child collections, so every key, valid or not, returns null.
         if (isTemplate_)
            return null;
         if (String.IsNullOrWhiteSpace(Key))
            return null;

         return null;
      }
      #endregion </== PieceByKey ==>

      /// <summary>
      ///  Сводная информация по значимым полям.
      /// </summary>
      /// <remarks>
      ///  <para>
      ///   Формируется функциональностью, определяемой классом наследника.
      ///  </para>
      /// </remarks>
      string IRow.Summary { get { return Summary; } }

      /// <summary>
      /// Сводная информация по значимым полям.
      /// </summary>
      public override string Summary
      {
         get
         {
            // A template row summarizes as its type name.
            if (isTemplate_)
               return TypeName;

            // Основные признаки проанализированы. Анализируем строку.
            string result = string.Empty;
            // результат, определённый через шаблон пользователя

            if (!string.IsNullOrWhiteSpace(summary_template_))
            {
               // A user summary template wins, unless it evaluates to blank text.
               result = CalculatedSummary(summary_template_);
               if (!string.IsNullOrWhiteSpace(result))
               {
                  return result;
               }
            }

            // Gives the Name view text plus a trailing space, or an empty string when Name is
            // empty.
            result = String.Empty + (FIELD_Name.IsEmpty ? String.Empty : Name_Summary + " ") + String.Empty;

            if (string.IsNullOrWhiteSpace(result))
            {
               if (FieldKeys.Count > 0)
               {
                  // The fallback uses the raw field value of Name, which can differ from its view
                  // text.
                  IField field = FieldByName("Name");
                  if ((field != null) && (field.FieldValue != null))
                  {
                     result = field.FieldValue.ToString();
                  }
                  else
                  {
                     // Uses the view text only when the raw value is null, cut to 511 characters
                     // when it is 512 or longer.
                     if (Name_Summary != null)
                  if (Name_Summary.Length < (512))
                     result = Name_Summary;
                  else
                     result = Name_Summary.Substring(0, 511);
                  }
               }
            }

            // The hook gets the last word on the summary text.
            result = GetSummary_ManualCode(result);
            return result;
         }
      }

      #region <== Copy ==>

      /// <summary>
      ///  Creates an exact replica of the row.
      /// </summary>
      /// <returns>The replica.</returns>
      /// <remarks>
      ///  <para>
      ///   Метод создаёт в наборе строк документа новую строку с типом и 
      /// внутренним состоянием, идентичными копируемой строке.
      ///  </para>
      /// </remarks>
      public override IRow Copy()
      {
         // The copy is built with template=false and the source's type name, then flagged as a
         // copy before the state is transferred.
         IRow row = new STDAppSrvTaskType(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
         ((STDAppSrvTaskType)row).isCopy_ = true;
         this.CopyTo(row);
         return row;
      }

      /// <summary>
      ///  Copies the internal state of the row to another.
      /// </summary>
      /// <param name="row">The target row.</param>
      public override void CopyTo(IRow row)
      {
         base.CopyTo(row);
      }
      #endregion </== Copy ==>

      #region <== binding to internal row objects ==>

      /// <summary>
      /// fields access from fieldcollection
      /// </summary>
      protected override void loadFieldsBack()
      {
            // Field references are bound again from the field collection so the typed fields point
            // at the stored instances.
            Name_ = (FieldStringLocalized)fieldcollection[F_N_Name];
         TheCode_ = (FieldString)fieldcollection[F_N_TheCode];
         TheNote_ = (FieldMemoLocalized)fieldcollection[F_N_TheNote];

         base.loadFieldsBack();
      }

      /// <summary>
      /// negative collections access
      /// </summary>
      protected override void loadCollectionBack()
      {
         base.loadCollectionBack();
      }
      #endregion </== binding to internal row objects ==>

      #region <== IsHaveMultilanguageData ==>
      /// <summary>
      ///  Находится ли в составе строки мультиязычные данные
      /// </summary>
      public override bool IsHaveMultilanguageData
      {
         // The Name and TheNote fields are localized, so the row always reports multilingual data.
         get { return true; }
      }
      #endregion </== IsHaveMultilanguageData ==>

      #region <== IsLoggable ==>
      /// <summary>
      ///   Получить параметр, показывающий, вести ли в данном типе строк лог-файл изменений, внесённых в строки данного таблицы
      /// </summary>
      public override bool IsLoggable
      {
         // Changes to rows of this type are never written to a change log.
         get { return false; }
      }
      #endregion </== IsLoggable ==>

      /// <summary>
      ///  Установить коллекции типовой строки в строку-копию
      /// </summary>
      /// <remarks>
      ///  <para>
      ///   Специфичный код, реализующий перенос содержимого коллекций (при наличии)
      ///    из строки-одиночки в родственную строку.
      ///  </para>
      /// </remarks>
      protected override void setCollectionInCopy(Row row_in)
      {
         base.setCollectionInCopy(row_in);
      }

      #region <== manual code ==>

      ////вызывается первым в конструкторе
      protected void BeforeConstructor_ManualCode()
      {
      }

      //вызывается последним в конструкторе
      protected void AfterConstructor_ManualCode()
      {
      }

      //вызывается последним в Summary
      protected string GetSummary_ManualCode(string result)
      {
         return result;
      }

      //вызывается перед сохранением строки
      protected void BeforeSave_ManualCode()
      {
      }

      //вызывается после сохранения строки
      protected void AfterSave_ManualCode(bool result)
      {
      }
      #endregion </== manual code ==>

   }

 }
