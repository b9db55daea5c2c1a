using System;
using System.Data;
using System.Text;
using System.Data.SqlTypes;
using System.Resources;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.STDDivisions 
{
    /// <summary>
    /// Реализация строки документа STDDivisonEmployees
    ///
    /// Представляет:
    /// <para>Класс представляет строку табл. части Сотрудники
    /// (СТДПодразделения.Сотрудники) .</para>
    /// <para>
    ///     Класс строки: <see cref="STDDivisonEmployees"/>,
    ///             Интерфейс строки: <see cref="IRow"/>
    /// </para>
    /// <para>
    ///     Класс документа (владельца):
    ///             <see cref="BELLERIA.BLL.Objects.STDDivisions.Document"/>,
    ///     Интерфейс документа:
    ///             <see cref="IDocument"/>
    /// </para>
    /// <para>
    ///     Класс коллекции:
    ///             <see cref="STDDivisonEmployeesCollection"/>,
    ///             Интефейс коллекции <see cref="IRowCollection"/>
    /// </para>
    /// <para>
    /// <see cref="Row"/>
    /// </para>
    /// </summary>
    /// <remarks>
    /// Определяет поля строки документа STDDivisonEmployees ,
    /// вычисляемые типы поля ,методы и свойства объекта ,
    /// обработчики событий объекта.
    /// </remarks>
    public class STDDivisonEmployees : Row, IRow, IRowEvents
    {
        #region Поля

        /// <summary>
        /// <para>
        /// Шаблон строки.
        /// </para>
        /// </summary>
        protected IRow rowtemplate = null;

        #endregion

        #region Константы

        /// <summary>
        /// <para>
        /// ТиповойСотрудник
        /// (STDDivisonEmployees.AccountRef )
        /// </para>
        /// </summary>
        public const string F_N_AccountRef = "AccountRef";

        /// <summary>
        /// <para>
        /// РабочийТелефон
        /// (STDDivisonEmployees.WorkPhone )
        /// </para>
        /// </summary>
        public const string F_N_WorkPhone = "WorkPhone";

        /// <summary>
        /// <para>
        /// E-mail
        /// (STDDivisonEmployees.AccountEmail )
        /// </para>
        /// </summary>
        public const string F_N_AccountEmail = "AccountEmail";

        #endregion

        #region Свойства

        #region Обертки доступа к полям

        /// <summary>
        /// <para>
        /// Представляет строку - ТиповойСотрудник .
        /// (STDDivisonEmployees.AccountRef )</para>
        /// </summary>
        public FieldRow FIELD_AccountRef
        {
            get
            {
                return AccountRef_;
            }
        }

        /// <summary>
        /// <para>
        /// Псевдоним значения текущего поля - ТиповойСотрудник.
        /// (STDDivisonEmployees.AccountRef )
        /// </para>
        /// </summary>
        public string AccountRef_Summary
        {
            get
            {
                if (FIELD_AccountRef.ViewValue == null)
                    return string.Empty;
                else
                    return
                      FIELD_AccountRef.ViewValue.ToString();
            }
        }

        /// <summary>
        /// <para>
        /// Представляет значение - ТиповойСотрудник .
        /// (STDDivisonEmployees.AccountRef )</para>
        /// </summary>
        public IRow AccountRef
        {
            get
            {
                return AccountRef_.Value;
            }
            set
            {
                AccountRef_.Value = value;
            }
        }

        /// <summary>
        /// <para>
        /// Представляет строку - РабочийТелефон .
        /// (STDDivisonEmployees.WorkPhone )</para>
        /// </summary>
        public FieldMemoLocalized FIELD_WorkPhone
        {
            get
            {
                return WorkPhone_;
            }
        }

        /// <summary>
        /// <para>
        /// Псевдоним значения текущего поля - РабочийТелефон.
        /// (STDDivisonEmployees.WorkPhone )
        /// </para>
        /// </summary>
        public string WorkPhone_Summary
        {
            get
            {
                if (FIELD_WorkPhone.ViewValue == null)
                    return string.Empty;
                else
                    return
                      FIELD_WorkPhone.ViewValue.ToString();
            }
        }

        /// <summary>
        /// <para>
        /// Представляет значение - РабочийТелефон .
        /// (STDDivisonEmployees.WorkPhone )</para>
        /// </summary>
        public string WorkPhone
        {
            get
            {
                return WorkPhone_.Value;
            }
            set
            {
                WorkPhone_.Value = value;
            }
        }

        /// <summary>
        /// <para>
        /// Представляет строку - E-mail .
        /// (STDDivisonEmployees.AccountEmail )</para>
        /// </summary>
        public FieldMemoLocalized FIELD_AccountEmail
        {
            get
            {
                return AccountEmail_;
            }
        }

        /// <summary>
        /// <para>
        /// Псевдоним значения текущего поля - E-mail.
        /// (STDDivisonEmployees.AccountEmail )
        /// </para>
        /// </summary>
        public string AccountEmail_Summary
        {
            get
            {
                if (FIELD_AccountEmail.ViewValue == null)
                    return string.Empty;
                else
                    return
                      FIELD_AccountEmail.ViewValue.ToString();
            }
        }

        /// <summary>
        /// <para>
        /// Представляет значение - E-mail .
        /// (STDDivisonEmployees.AccountEmail )</para>
        /// </summary>
        public string AccountEmail
        {
            get
            {
                return AccountEmail_.Value;
            }
            set
            {
                AccountEmail_.Value = value;
            }
        }


        #endregion

        #endregion

        #region Переменные класса

        private BELLERIA.BLL.Fields.FieldRow AccountRef_ = null;

        private BELLERIA.BLL.Fields.FieldMemoLocalized WorkPhone_ = null;

        private BELLERIA.BLL.Fields.FieldMemoLocalized AccountEmail_ = null;


        #endregion

        #region Конструкторы

        /// <summary>
        /// <para>
        /// Представляет реализацию строки documents.STDDivisonEmployees .
        /// Создание обертки над строкой .
        /// Вызывается из класса коллекции строк.
        /// <see cref="STDDivisonEmployeesCollection.NewRow()"/>
        /// </para>
        /// </summary>
        /// <param name="parent">Класс - владелец.</param>
        /// <param name="parentRow">Родительская строка.</param>
        /// <param name="IDnew">Идентификатор новой строки.</param>
        public STDDivisonEmployees(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDDivisonEmployees";
            documentTypeName_ = "STDDivisions";
				
            // This constructor is the only one that marks the row as new and assigns its ID. The
            // other constructors wrap rows whose ID comes from elsewhere.
            isNew = true;
            initRow(parent, parentRow);
            // initRow resets onload to false on exit, so it is raised again here. Writing the ID
            // therefore counts as loading rather than as a user edit.
            onload = true;

            // The ID is written through the generic "ID" field, after initRow has registered the
            // row's fields.
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// <para>
        /// Представляет реализацию строки documents.STDDivisonEmployees .
        /// Создание обертки над строкой .
        /// Вызывается из класса коллекции строк.
        /// <see cref="STDDivisonEmployeesCollection.NewRow()"/>
        /// </para>
        /// </summary>
        /// <param name="parent">Класс - владелец.</param>
        /// <param name="parentRow">Родительская строка.</param>
        public STDDivisonEmployees(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDDivisonEmployees";
            documentTypeName_ = "STDDivisions";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();

        }

        /// <summary>
        /// <para>
        /// Представляет реализацию строки documents.STDDivisonEmployees .
        /// Создание обертки над строкой .
        /// Вызывается из класса коллекции строк.
        /// <see cref="STDDivisonEmployeesCollection.NewRow()"/>
        /// </para>
        /// </summary>
        /// <param name="parent">Класс - владелец.</param>
        /// <param name="parentRow">Родительская строка.</param>
        /// <param name="parentTreeRow">Родительская строка древовидного объекта.</param>
        public STDDivisonEmployees(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDDivisonEmployees";
            documentTypeName_ = "STDDivisions";

            initRow(parent, parentRow);

				
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// <para>
        /// Представляет реализацию строки documents.STDDivisonEmployees .
        /// Создание обертки над строкой .
        /// </para>
        /// </summary>
        /// <param name="document">Класс - владелец документ.</param>
        /// <param name="parent">Класс - владелец.</param>
        /// <param name="parentRow">Родительская строка.</param>
        /// <param name="parentTreeRow">Родительская строка древовидного объекта.</param>
        /// <param name="template">Установлено ли значение

        /// <para>
        /// в <paramref name="true">true</paramref>,
        /// если создается строка шаблона .
        /// </para>
        /// </param>
		///
        /// <remarks>
        /// <para>Возможно не корректная  работа расширения, если строка является
		/// строкой шаблона.</para>
        /// </remarks>
        public STDDivisonEmployees(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDDivisonEmployees";
            documentTypeName_ = "STDDivisions";

            initRow(parent,parentRow );				
				
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Представляет реализацию строки documents.STDDivisonEmployees .
        /// Создание обертки над строкой .
        /// </summary>
        /// <param name="document">Класс - владелец документ.</param>
        /// <param name="parent">Класс - владелец.</param>
        /// <param name="parentRow">Родительская строка.</param>
        /// <param name="template">Установлено ли значение

        /// <para>
        /// в <paramref name="true">true</paramref>,
        /// если создается строка шаблона строки табличной части .
        /// </para>
        /// </param>
		///
        /// <remarks>
        /// <para>Возможно не корректная  работа расширения, если строка является
		/// строкой шаблона.</para>
        /// </remarks>
        public STDDivisonEmployees(IDocument document, IRowCollection parent, IRow parentRow, bool template)  : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDDivisonEmployees";
            documentTypeName_ = "STDDivisions";

            initRow(parent,parentRow );
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Представляет реализацию строки documents.STDDivisonEmployees .
        /// Создание обертки над строкой .
        /// </summary>
        /// <param name="manager">Класс - менеджер объекта.</param>
        /// <param name="document">Класс - владелец документ.</param>
        /// <param name="parent">Класс - владелец.</param>
        /// <param name="parentRow">Родительская строка.</param>
        /// <param name="parentTreeRow">Родительская строка древовидного объекта.</param>
        /// <param name="template">Установлено ли значение

        /// <para>
        /// в <paramref name="true">true</paramref>,
        /// если создается строка шаблона строки табличной части .
        /// </para>
        /// </param>
        /// <param name="typeName">Наименование типа объекта для создания строки.
        /// </param>
        /// <remarks>
        /// <para>Возможно не корректная  работа расширения, если строка является
        /// строкой шаблона.</para>
        /// </remarks>
        public STDDivisonEmployees(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent,parentRow,parentTreeRow,template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDDivisonEmployees";
            documentTypeName_ = "STDDivisions";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Представляет реализацию строки documents.STDDivisonEmployees .
        /// Создание обертки над строкой .
        /// </summary>
        /// <param name="manager">Класс - менеджер объекта.</param>
        /// <param name="document">Класс - владелец документ.</param>
        /// <param name="parent">Класс - владелец.</param>
        /// <param name="parentRow">Родительская строка.</param>
        /// <param name="template">Установлено ли значение

        /// <para>
        /// в <paramref name="true">true</paramref>,
        /// если создается строка шаблона строки табличной части .
        /// </para>
        /// </param>
        /// <param name="typeName">Наименование типа объекта для создания строки.
        /// </param>
        /// <remarks>
        /// <para>Возможно не корректная  работа расширения, если строка является
        /// строкой шаблона.</para>
        /// </remarks>
        public STDDivisonEmployees(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,  bool template,string typeName) : base(manager, document, parent, parentRow ,template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "STDDivisonEmployees";
            documentTypeName_ = "STDDivisions";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        #endregion

        #region Методы
        /// <summary>
        /// <para>
        /// Перечитывает свойства строки объекта .
        /// </para>
        /// </summary>
        /// <param name="parent">Класс - владелец.</param>
        /// <param name="parentRow">Родительская строка.</param>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg=");

            // Template rows never look up a template for themselves, which avoids a template
            // referring to its own kind.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("STDDivisonEmployees");

            // While onload is true, the field defaults set below are treated as loading, not as
            // changes.
            onload = true;
            summary_template_=@"";

            // The reference field points to rows of type "STDAcc_Account" in document "STDAccount"
            // and starts at Guid.Empty, meaning nothing is referenced yet.
            object[] paramsAccountRef = new object[5] { Guid.Empty, ((IRow)this).Manager,"STDAcc_Account","STDAccount", this};
            AccountRef_ = new FieldRow(F_N_AccountRef, paramsAccountRef);
            AccountRef_.CodeName = "RowReference";
            // The account reference and the work phone are required (AllowDBNull false). Only the
            // e-mail may be null.
            AccountRef_.AllowDBNull = false;
            AccountRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
            AccountRef_.ParentRow = this;
            // Fields are registered under the F_N_ constants. loadFieldsBack reads them back by
            // the same names, so the two must stay in step.
            fieldAdd(F_N_AccountRef, AccountRef_);

            object[] paramsWorkPhone = new object[1] { string.Empty };
            WorkPhone_ = new FieldMemoLocalized(F_N_WorkPhone, paramsWorkPhone);
            WorkPhone_.CodeName = "ChildField";
            WorkPhone_.AllowDBNull = false;
            WorkPhone_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L0=");
            WorkPhone_.ParentRow = this;
            fieldAdd(F_N_WorkPhone, WorkPhone_);

            object[] paramsAccountEmail = new object[1] { string.Empty };
            AccountEmail_ = new FieldMemoLocalized(F_N_AccountEmail, paramsAccountEmail);
            AccountEmail_.CodeName = "ChildField";
            AccountEmail_.AllowDBNull = true;
            AccountEmail_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("RS1tYWls");
            AccountEmail_.ParentRow = this;
            fieldAdd(F_N_AccountEmail, AccountEmail_);


            // "ParentTreeRowID" exists only on some rows, hence the null check. With no tree
            // parent it is set to Guid.Empty.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscription happens after every field is registered, so the subscriber sees a
            // complete row.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        /// <para>
        /// Переопределенный метод сохранения документа.
        /// </para>
        /// </summary>
        /// <param name="recursive">Признак, сохранять ли дочерние строки.
        /// Параметр влияет только на <see cref="RowCollection"/>,
        /// все объекты в коллекции строк <see cref="Row"/> всегда будут сохраняться
        /// </param>
        public
override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();

            // Template rows are never written. Save then returns true, and the manual hooks still
            // run.
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return result;
            
        }

        /// <summary>
        /// <para>
        /// Переопределенный метод сохранения документа.
        /// </para>
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            
            BeforeSave_ManualCode();

            
            if (!isTemplate_)
            {
                result = base.Save();
            }
            
            // The parameterless Save passes false to the after-hook, which otherwise receives the
            // recursive flag.
            AfterSave_ManualCode(false);
            return result;

        }




        public override IRowCollection PieceByKey(string Key)
        {
            return null;
        }


        /// <summary>
        /// Представляет краткую информацию о системной структуре STDDivisonEmployees.
        /// </summary>
        string IRow.Summary
        {
            get
            {
                return Summary;
            }
        }

        /// <summary>
        /// <para>
        /// Представляет краткую информацию о системной структуре STDDivisonEmployees.
        /// </para>
        /// </summary>
        public override string Summary
        {
            get
            {
                

                // A template row is summarised by its type name alone.
                if (isTemplate_)
                    return TypeName;

                                string SummStr = string.Empty;
                                // A non-blank summary template takes priority. If it evaluates to
                                // blank text, the account summary is used instead.
                                if ( ! String.IsNullOrWhiteSpace(summary_template_))
                                {
                                    SummStr = CalculatedSummary(summary_template_);
                                    if(!String.IsNullOrWhiteSpace(SummStr))
                                    {
                                       
                                    return SummStr;
                                    }
                                }
                

                // The account summary carries a trailing space, for example "Name " rather than
                // "Name".
                SummStr = string.Empty + (FIELD_AccountRef.IsEmpty ? string.Empty : AccountRef_Summary + " ") + string.Empty;
                
                if (String.IsNullOrWhiteSpace(SummStr))
                {
                    // This fallback runs only when the account reference is empty. The "Name"
                    // field is tried first.
                    if (FieldKeys.Count > 0)
                    {
                        IField NameField = FieldByName("Name");
                        if ( NameField != null && NameField.FieldValue != null)
                        {
                            SummStr = NameField.FieldValue.ToString();
                        }
                        else
                        {
                            // AccountRef_Summary is never null, because it returns string.Empty
                            // when there is no view value. Text of 512 characters or more is cut
                            // to 511; for example, 600 characters yield 511.
                            if (AccountRef_Summary != null)
                                if (AccountRef_Summary.Length < 512)
                                    SummStr = AccountRef_Summary;
                                else
                                    SummStr = AccountRef_Summary.Substring(0, 511);
                        }
                    }
                }
                // The manual hook always gets the final word on the built summary, except on the
                // template and summary-template paths, which return earlier.
                SummStr = GetSummary_ManualCode(SummStr);
                return SummStr;
            }
        }

        /// <summary>
        /// <para>
        /// Переопределенный метод создания копии строки документа STDDivisonEmployees .
        /// </para>
        /// <para>
        /// Создается объект который принадлежит коллекции строк <see cref="STDDivisonEmployeesCollection"/>,
        /// но еще не добавлен в неё.
        /// Для добавления в коллекцию строк необходимо выполнить метод Add.
        /// </para>
        /// </summary>
        /// <returns>Возвращает объект строки, который содержит копию данных исходной строки без привязки к базе данных.
        /// </returns>
        public override IRow Copy()
        {
            // The copy is created with the same owner and parents but is not added to the
            // collection, and isCopy_ is set before the data is copied. Adding it requires a
            // separate Add.
            IRow row = new STDDivisonEmployees(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((STDDivisonEmployees)row).isCopy_ = true;
            (this as IRow).CopyTo(row);
            return row;
        }

        /// <summary>
        /// <para>
        /// Метод копирует данные текущей строки в переданную строку .
        /// При работе в расширении, рекомендуется переопределять этот метод,
        /// что бы все свойства класса были корректно прокопированы .
        /// </para>
        /// </summary>
        /// <param name="row">Строка в которую будет произведено копирование,
        /// должна быть такого же типа как и текущая строка,
        /// так же должен быть корректно установлен менеджер строк для создаваемой строки.</param>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// <para>
        /// Регенерация полей объекта и обработчиков событий при десериализаций.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// Рекомендуется использовать этот метод при переопределении
        /// при добавлении в строку новых полей.
        /// </para>
        /// <para>
        /// Или при переопределении метода OnAfterDeserialization .
        /// </para>
        /// </remarks>
        protected override void loadFieldsBack()
        {
            // Field references are re-bound from the deserialised collection by their constant
            // names. A renamed constant would break these casts.
            AccountRef_ = (FieldRow)fieldcollection[F_N_AccountRef];
            WorkPhone_ = (FieldMemoLocalized)fieldcollection[F_N_WorkPhone];
            AccountEmail_ = (FieldMemoLocalized)fieldcollection[F_N_AccountEmail];
            // The base call runs after the typed references are restored.
            base.loadFieldsBack();
        }

        /// <summary>
        /// <para>
        /// Перезагрузка коллекций после десериализации объекта .
        /// </para>
        /// <para>
        /// При наличие в строке дочерних строк <see cref="RowCollection"/> ,
        /// эти коллекции будут заново регенерированы при необходимости .
        /// </para>
        /// </summary>
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// <para>
        /// Признак наличия в строке многоязычных данных.
        /// </para>
        /// </summary>
        public  override bool IsHaveMultilanguageData
        {
            get
            {
                // Always true: the phone and e-mail fields are localised memo fields.
                return true;
            }
        }

        /// <summary>
        /// <para>
        /// Признак - Возможность запись изменений в объект для логирования.
        /// </para>
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                // Changes to this row are never logged.
                return false;
            }
        }

        /// <summary>
        /// <para>
        /// Устанавливает коллекции строк в копии строки.
        /// Копируются так же и коллекции классов расширения.
        /// </para>
        /// </summary>
        /// <param name="row_in">Строка источник, в которой установлены коллекции строк.</param>
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        #region Методы Manual_Code
        /// <summary>
        /// Метод <c>BeforeConstructor_ManualCode</c> выполняется до инициализации класса <see cref="STDDivisonEmployees">STDDivisonEmployees</see>.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Метод <c>AfterConstructor_ManualCode</c> выполняется после инициализации класса <see cref="STDDivisonEmployees">STDDivisonEmployees</see>.
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Метод <c>GetSummary_ManualCode</c> выполняется в методе <see cref="STDDivisonEmployees.Summary">STDDivisonEmployees.Summary</see>,
        /// когда сформированы данные по шаблонам.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
        /// <summary>
        /// Метод <c>BeforeSave_ManualCode</c> выполняется в переопределении метода Save класса <see cref="STDDivisonEmployees">STDDivisonEmployees</see>.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
        }
        /// <summary>
        /// Метод <c>AfterSave_ManualCode</c> выполняется в после вызова метода Save класса <see cref="STDDivisonEmployees">STDDivisonEmployees</see>.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
        }
        #endregion Методы Manual_Code

        #endregion
    }

    /// <summary>
    /// Константы для доступа к типам и полям STDDivisonEmployees
    /// </summary>
    /// <remarks>
    ///  Определяет константы для доступа к полям и типам объекта STDDivisonEmployees.
    ///  Константы типов объекта определяют программное наименование объекта.
    ///  Константы полей  строки документа описывают программные наименования колонки таблиц в БД.
    /// </remarks>
    public static class STDDivisonEmployees_Constants
    {

        /// <summary>
        /// <para>
        /// Константа содержит программное наименование класса -  Сотрудники
        /// (documents.STDDivisonEmployees).
        /// Класс  <see cref="STDDivisonEmployees"/>
        /// </para>
        /// </summary>
        public const string STDDivisonEmployees_TypeName = "STDDivisonEmployees";

        /// <summary>
        /// <para>
        /// Константа содержит программное наименование колонки блока документа.
        /// </para>
        /// Колонка - ТиповойСотрудник
        /// (STDDivisonEmployees.AccountRef).
        /// </summary>
        /// <remarks>
        /// <para>
        /// Для использования в условиях фильтров журналов, контролов и реестров.
        /// </para>
        /// </remarks>
        public const string AccountRef = "AccountRef";

        /// <summary>
        /// <para>
        /// Константа содержит программное наименование колонки таблицы блока документа.
        /// </para>
        /// Колонка - ТиповойСотрудник
        /// (STDDivisonEmployees.AccountRef).
        /// </summary>
        ///
        public const string AccountRef_Filter = "AccountRef_ID";

        /// <summary>
        /// <para>
        /// Константа содержит программное наименование колонки блока документа.
        /// </para>
        /// Колонка - РабочийТелефон
        /// (STDDivisonEmployees.WorkPhone).
        /// </summary>
        /// <remarks>
        /// <para>
        /// Для использования в условиях фильтров журналов, контролов и реестров.
        /// </para>
        /// </remarks>
        
        public const string WorkPhone = "WorkPhone";

        /// <summary>
        /// <para>
        /// Константа содержит программное наименование колонки таблицы блока документа.
        /// </para>
        /// Колонка - РабочийТелефон
        /// (STDDivisonEmployees.WorkPhone).
        /// </summary>
        ///
        public const string WorkPhone_Filter = "WorkPhone";

        /// <summary>
        /// <para>
        /// Константа содержит программное наименование колонки блока документа.
        /// </para>
        /// Колонка - E-mail
        /// (STDDivisonEmployees.AccountEmail).
        /// </summary>
        /// <remarks>
        /// <para>
        /// Для использования в условиях фильтров журналов, контролов и реестров.
        /// </para>
        /// </remarks>
        public const string AccountEmail = "AccountEmail";

        /// <summary>
        /// <para>
        /// Константа содержит программное наименование колонки таблицы блока документа.
        /// </para>
        /// Колонка - E-mail
        /// (STDDivisonEmployees.AccountEmail).
        /// </summary>
        ///
        public const string AccountEmail_Filter = "AccountEmail";

        /// <summary>
        /// <para>
        /// Пользовательское представление типа Сотрудники.
        /// Создание локализованной строки
        /// над публичными ресурсами докуиента.
        /// </para>
        /// </summary>
        /// <param name="Culture">Информация о культуре.</param>
        /// <returns>
        /// Значение локализованной строки
        /// над публичными ресурсами документа.
        /// </returns>
        public static string STDDivisonEmployees_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager localizedStrings = BELLERIA.BLL.Objects.STDDivisions.Resources.Document.ResourceManager;
            return localizedStrings.GetString("Caption", Culture);
        }

        
        /// <summary>
        /// <para>
        /// Возвращает список колонок, по умолчанию
        /// встроенных в редактор документа для строки документа.
        /// </para>
        /// </summary>
        /// <param name="culture">Культура для формирования значения выводимого названия в представлении строки коллекции.</param>
        /// <returns>Список колонок, по умолчанию
        /// встроенных в редактор документа для строки документа.</returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
              IFDJournalParameterColumn par = null;
              // The system columns come first, and this type's three columns are appended after
              // them in a fixed order.
              List<IFDJournalParameterColumn> columnList = RowViewHelper.DefaultSystemRowViewColumns(culture);
              System.Resources.ResourceManager localizedStrings = BELLERIA.BLL.Objects.STDDivisions.Resources.STDDivisonEmployees_DefView.ResourceManager;

              par = new FDJournalParameterColumn( STDDivisonEmployees_Constants.AccountRef,
                        localizedStrings.GetString("AccountRef"),
                        ColumnSortType.AsString , culture != null ? culture.Name : null,false, true, DbType.String, typeof(FieldRow));
              // These attributes name the document and row type the reference column points to,
              // matching the types given to the AccountRef field in initRow.
              par.CustomAttributeSet("DocumentTypeName","STDAccount");
              par.CustomAttributeSet("RowTypeName","STDAcc_Account");
              columnList.Add(par);
              par = new FDJournalParameterColumn( STDDivisonEmployees_Constants.WorkPhone,
                        localizedStrings.GetString("WorkPhone"),
                        ColumnSortType.AsString , culture != null ? culture.Name : null,false, true, DbType.String, typeof(FieldMemoLocalized));
              columnList.Add(par);
              par = new FDJournalParameterColumn( STDDivisonEmployees_Constants.AccountEmail,
                        localizedStrings.GetString("AccountEmail"),
                        ColumnSortType.AsString , culture != null ? culture.Name : null,false, true, DbType.String, typeof(FieldMemoLocalized));
              columnList.Add(par);
              return columnList;
        } 
    }



    /// <summary>
    /// Коллекция строк с типом: STDDivisonEmployees для документа documents.STDDivisonEmployees.
    /// </summary>
    /// <remarks>
    /// <para> Коллекции строк в документе доступны как свойства класса блока.</para>
    /// <para> Коллекции строк описываются создаваемыми с префиксом с именем таблицы.
    /// </para>
    /// </remarks>
    /// <example>
    /// Обращение к коллекции строк расположенному в документе в свойстве с именем "D_STDDivisonEmployees"
    /// <code>
    /// // Создание строки в коллекции строк
    /// STDDivisonEmployees row = doc.D_STDDivisonEmployees.NewRow();
    /// </code>
    /// </example>

    public class STDDivisonEmployeesCollection : RowCollection, IRowCollection
    {
        private bool registered = false;

        #region Конструкторы коллекции строк

        /// <summary>
        /// Создание коллекции строк объекта документа при инициализации класса.
        /// </summary>
        /// <param name="name">Имя коллекции строк</param>
        /// <param name="document">Класс - владелец (документ).</param>
        /// <param name="parentRow">Строка владелец коллекции
        /// при инициализации документа всегда null.</param>
        public STDDivisonEmployeesCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создание коллекции строк объекта документа при инициализации класса.
        /// </summary>
        /// <param name="name">Имя коллекции строк</param>
        /// <param name="document">Класс - владелец (документ).</param>
        /// <param name="parentRow">Строка владелец коллекции
        /// при инициализации документа всегда null.</param>
        /// <param name="parentTreeRow">Строка владелец коллекции,
        /// является строкой древовидного объекта.</param>
        public STDDivisonEmployeesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создание коллекции строк объекта строки при инициализации класса.
        /// </summary>
        /// <param name="name">Имя коллекции строк</param>
        /// <param name="row">Класс - владелец (строка документа).</param>
        /// <param name="parentRow">Строка владелец коллекции
        /// при инициализации документа всегда null.</param>
        public STDDivisonEmployeesCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создание коллекции строк объекта строки при инициализации класса.
        /// </summary>
        /// <param name="name">Имя коллекции строк</param>
        /// <param name="row">Класс - владелец (строка документа).</param>
        /// <param name="parentRow">Строка владелец коллекции
        /// при инициализации документа всегда null.</param>
        /// <param name="parentTreeRow">Строка владелец коллекции,
        /// является строкой древовидного объекта.</param>
        public STDDivisonEmployeesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создание коллекции строк объекта документа c признаком строки шаблона
        /// при инициализации класса.
        /// </summary>
        /// <param name="name">Имя коллекции строк</param>
        /// <param name="document">Класс - владелец (документ).</param>
        /// <param name="parentRow">Строка владелец коллекции
        /// при инициализации документа всегда null.</param>
        /// <param name="template">Признак коллекции шаблона.</param>

        /// <remarks>
        /// <para>Возможно не корректная  работа расширения, если строка является
        /// строкой шаблона.</para>
        /// </remarks>
        public STDDivisonEmployeesCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создание коллекции строк объекта документа c признаком строки шаблона
        /// при инициализации класса.
        /// </summary>
        /// <param name="name">Имя коллекции строк</param>
        /// <param name="document">Класс - владелец (документ).</param>
        /// <param name="parentRow">Строка владелец коллекции
        /// при инициализации документа всегда null.</param>
        /// <param name="parentTreeRow">Строка владелец коллекции,
        /// является строкой древовидного объекта.</param>
        /// <param name="template">Признак коллекции шаблона.</param>

        /// <remarks>
        /// <para>Возможно не корректная  работа расширения, если строка является
        /// строкой шаблона.</para>
        /// </remarks>
        public STDDivisonEmployeesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }


        /// <summary>
        /// Создание коллекции строк объекта строки c признаком строки шаблона
        /// при инициализации класса.
        /// </summary>
        /// <param name="name">Имя коллекции строк</param>
        /// <param name="row">Класс - владелец (строка документа).</param>
        /// <param name="parentRow">Строка владелец коллекции
        /// при инициализации документа всегда null.</param>
        /// <param name="template">Признак коллекции шаблона.</param>

        /// <remarks>
        /// <para>Возможно не корректная  работа расширения, если строка является
        /// строкой шаблона.</para>
        /// </remarks>
        public STDDivisonEmployeesCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создание коллекции строк объекта строки c признаком строки шаблона
        /// при инициализации класса.
        /// </summary>
        /// <param name="name">Имя коллекции строк</param>
        /// <param name="row">Класс - владелец (строка документа).</param>
        /// <param name="parentRow">Строка владелец коллекции
        /// при инициализации документа всегда null.</param>
        /// <param name="parentTreeRow">Строка владелец коллекции,
        /// является строкой древовидного объекта.</param>
        /// <param name="template">Признак коллекции шаблона.</param>

        /// <remarks>
        /// <para>Возможно не корректная  работа расширения, если строка является
        /// строкой шаблона.</para>
        /// </remarks>
        public STDDivisonEmployeesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }


        private void initRowCollection()
        {
            registerRowCollection();
        }

        #endregion

        #region Регистрация коллекции строк

        private void registerRowCollection()
        {
            // The flag makes sure the collection subscribes to the document at most once.
            if (registered)
                return;
            // Only documents implementing IObjectSubscriber are notified. Any other document is
            // skipped, yet the collection still counts as registered.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;

        }

        #endregion

        #region Свойства коллекции
        /// <summary>
        /// Представляет версию класса
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }

        /// <summary>
        /// <para>Определяет наименования типов строки в документе.</para>
        /// <para> Необходимо переопределить</para>
        /// </summary>
        protected override string getTypeNameCaption()
        {
            // The caption is stored as Base64 and decoded on each call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg=");
        }

        /// <summary>
        /// <para>Переопределяет метод удаления строки.</para>
        /// <para>Строка не удаляется, если коллекция виртуальная
        /// или документ отсутствует либо доступен только для чтения.</para>
        /// </summary>
        /// <param name="row">Удаляемая строка.</param>
        public override bool Remove(IRow row)
        {
            // Removal from a virtual collection, or from a missing or read-only document, returns
            // false without reaching the base class.
            if (virtual_)
                return false;  
            if(document == null || document.ReadOnly)
                return false; 
            return base.Remove(row);
        }

        #endregion

        #region Методы коллекции
        /// <summary>
        /// <para>
        /// Переопределенный метод создания новой строки.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>При работе в расширении, рекомендуется переопределять этот метод,
        /// что бы все свойства класса были корректно инициализированы при создании объекта.</para>
        /// </remarks>
        /// <returns>Строка шаблона типа STDDivisonEmployees .</returns>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        /// <summary>
        /// <para>
        /// Переопределенный метод создания новой строки.
        /// </para>
        /// </summary>

        /// <param name="rowID">Идентификатор создаваемой строки.</param>
        /// <remarks>
        /// <para>При работе в расширении, рекомендуется переопределять этот метод,
        /// что бы все свойства класса были корректно инициализированы при создании объекта.</para>
        /// </remarks>
        /// <returns>Строка шаблона типа STDDivisonEmployees .</returns>
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// <para>
        /// Переопределенный метод создания новой строки.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>При работе в расширении, рекомендуется переопределять этот метод,
        /// что бы все свойства класса были корректно инициализированы при создании объекта.</para>
        /// </remarks>
        /// <returns>Строка шаблона типа STDDivisonEmployees .</returns>
        public new STDDivisonEmployees NewRow()
        {
            if (isTemplate_)
                return null;
            // Each call gets a fresh Guid. Use NewRow(Guid) when the identifier must be
            // reproducible.
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// <para>
        /// Переопределенный метод создания новой строки.
        /// </para>

        /// </summary>
        /// <param name="rowID">Идентификатор создаваемой строки.</param>
        /// <remarks>
        /// <para>При работе в расширении, рекомендуется переопределять этот метод,
        /// что бы все свойства класса были корректно инициализированы при создании объекта.</para>
        /// </remarks>
        /// <returns>Строка шаблона типа STDDivisonEmployees .</returns>
        public new STDDivisonEmployees NewRow(Guid rowID)
        {
            // Template, virtual and document-less collections all return null rather than
            // throwing, so callers must check the result.
            if (isTemplate_)
                return null;

            if (virtual_)
                return null;
            if (document == null)
                return null;
            // A read-only document refuses new rows, except in LockCollections mode, which
            // bypasses the read-only check so rows can still be added.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }

            bool rise_events = true;

            // When the document is in LockCollections mode the row is added silently: neither the
            // cancellable before-event nor the new-row notifications are raised.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                rise_events = false;
            }
            // The row is built before the cancellable event so that handlers receive the actual
            // row in the arguments. A cancelled row is then disposed and never reaches the
            // collection.
            STDDivisonEmployees row = new STDDivisonEmployees( this, base.ParentRow,rowID); 
            if (rise_events)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs args = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);

                Rise_OnBeforeNewRow(this, args);
                if (args.Cancel)
                {
                    // The cancel reason is passed on as a warning, so the caller sees why null
                    // came back.
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(args.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }

            }
            // IsNew is set before Add so that base.Add already sees the row as new.
            row.IsNew = true;

            base.Add(row);

            // Notifications fire only after Add, so handlers can find the row inside the
            // collection. The collection is notified first, then the row itself.
            if (rise_events)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }			
            return row;
        }
        /// <summary>
        /// <para>
        /// Представляет шаблонную строку для данной коллекции.
        /// </para>
        /// </summary>
        /// <returns>Строка шаблона типа STDDivisonEmployees .</returns>
        public override IRow getTemplateRow
        {
            get
            {
                // Each access builds a new template row and does not add it to the collection.
                STDDivisonEmployees row = new STDDivisonEmployees(this, base.ParentRow, base.ParentTreeRow);
                return row;
            }
        }
        #endregion

        #region Indexer
        /// <summary>
        /// <para>
        /// Представляет индексатор коллекции строк.
        /// </para>
        /// </summary>
        ///<param name = "id">Значение идентификатора строки.</param>
        public new STDDivisonEmployees this[Guid id]
        {
            get
            {
                // Template collections return null from every indexer instead of looking anything
                // up.
                if (isTemplate_)
                    return null;
                return (STDDivisonEmployees)base[id];
            }
        }

        /// <summary>
        /// Представляет индексатор коллекции строк.
        /// </summary>
        ///<param name = "id">Значение идентификатора строки.</param>

        /// <param name = "unfiltered">Произвести поиск без учета фильтра.</param>
        public new STDDivisonEmployees this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (STDDivisonEmployees)base[id, unfiltered];
            }
        }
        /// <summary>
        /// <para>
        /// Представляет индексатор коллекции строк.
        /// </para>
        /// </summary>
        ///<param name = "index">Порядковый номер строки.</param>
        public new STDDivisonEmployees this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (STDDivisonEmployees)base[index];
            }
        }

        /// <summary>
        /// <para>
        /// Представляет индексатор коллекции строк.
        /// </para>
        /// </summary>
        ///<param name = "index">Порядковый номер строки.</param>
        ///<param name = "unfiltered">Произвести поиск без учета фильтра.</param>
        public new STDDivisonEmployees this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (STDDivisonEmployees)base[index, unfiltered];
            }
        }
        /// <summary>
        /// Представляет индексатор коллекции строк.
        /// </summary>
        ///<param name = "key">Ключ для доступа в Dictionary.</param>
        public new STDDivisonEmployees this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (STDDivisonEmployees)base[key];
            }
        }

        #endregion

        #region Свойства и методы дополнительных компонент
        /// <summary>
        /// <para>
        /// Разрешает неограниченное колличество строк в коллекции
        /// или может содержать от 0 до 1 элемента.
        /// </para>
        /// </summary>
        /// <returns>
        ///     Возвращает значение false - в случае,
        ///     когда коллекцию разрешается содержать неограниченное колличество строк
        ///     или может содержать от 0 до 1 элемента.
        ///     Для не поддерживаемых коллекций всегда возвращает False.
        ///     Он представляет <c>true</c> в случае,
        /// когда коллекция поддерживает несколько строк.
        /// </returns>
        public override bool AllowMultiRows
        {
            get
            {
                // The collection may hold any number of rows.
                return true;
            }
        }
        /// <summary>
        /// <para>
        /// Разрешает сворачивание и разворачивание строк в иерархическом списке.
        /// </para>
        /// </summary>
        /// <returns>
        /// <c>true</c> если можно вызывать дочерние строки;
        /// иначе <c>false</c>.
        /// </returns>
        public override bool AllowChildRows
        {
            get
            {
                // Rows here never have child rows.
                return false;
            }
        }
        /// <summary>
        /// <para>
        /// Освобождение ресурсов, которые занимает объект строки документа.
        /// </para>
        /// </summary>
        /// <param name="row">Строка, ресурсы которой необходимо освободить.</param>
        /// <returns>Истина - если ресурсы освобождены.</returns>
        protected override bool FreeRowResources(IRow row)
        {
            // No row-specific resources are freed, so this always reports success.
            return true;
        }

        #endregion

        #region Queryable
        /// <summary>
        ///<para>
        /// Возвращает коллекция строк STDDivisonEmployees для последующей обработки в LINQ.
        ///</para>
        /// </summary>
        /// <returns>
        /// Возвращает коллекция строк.
        /// </returns>
        public System.Linq.IQueryable<STDDivisonEmployees> RowsQueryable
        {
            get
            {
               // Cast is applied lazily and throws on enumeration if any row is not
               // STDDivisonEmployees.
               return this.Rows.Cast<STDDivisonEmployees>()?.AsQueryable();
            }
        }
        #endregion
    }
}
