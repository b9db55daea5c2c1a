namespace BELLERIA.BLL.Objects.GALNEVO
{
    using BELLERIA.BLL.Fields;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL;

    /// <summary>
    /// Коллекция для строк объекта <see cref="IXRIFEN_EXPORT_TABLES"/>.
    /// </summary>
    public class IXRIFEN_EXPORT_TABLESCollection : RowCollection, IRowCollection
    {
        // ReSharper disable once ConvertToConstant.Local
        private bool registered = false;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="IXRIFEN_EXPORT_TABLESCollection"/>. 
        /// </summary>
        /// <param name="name">
        /// Имя объекта коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </param>
        /// <param name="document">
        /// Текущий документ.
        /// </param>
        /// <param name="parentRow">
        /// Родительская строка. 
        /// Для строки коллекции будет родительской строкой для связки "Родительская-дочерняя строки", отображаемых листвью.
        /// При создании коллекции для головного объекта документа из шаблона - передается null.
        /// При создании коллекции для строки объекта не из шаблона - передается ссылка на родительскую строку.
        /// </param>
        public IXRIFEN_EXPORT_TABLESCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            // Every constructor ends with this call, so each instance is offered to the document's
            // subscriber exactly once, whichever base overload built it.
            this.initRowCollection();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="IXRIFEN_EXPORT_TABLESCollection"/>. 
        /// </summary>
        /// <param name="name">
        /// Имя объекта коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </param>
        /// <param name="document">
        /// Текущий документ.
        /// </param>
        /// <param name="parentRow">
        /// Родительская строка. 
        /// Для строки коллекции будет родительской строкой для связки "Родительская-дочерняя строки", отображаемых листвью.
        /// При создании коллекции для головного объекта документа из шаблона - передается null.
        /// При создании коллекции для строки объекта не из шаблона - передается ссылка на родительскую строку.
        /// </param>
        /// <param name="parentTreeRow">
        /// Родительская строка для связки "Родительская-дочерняя строки", отображаемых деревом.
        /// </param>
        public IXRIFEN_EXPORT_TABLESCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            this.initRowCollection();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="IXRIFEN_EXPORT_TABLESCollection"/>. 
        /// </summary>
        /// <param name="name">
        /// Имя объекта коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </param>
        /// <param name="row">
        /// Владелец коллекции.
        /// </param>
        /// <param name="parentRow">
        /// Родительская строка. 
        /// Для строки коллекции будет родительской строкой для связки "Родительская-дочерняя строки", отображаемых листвью.
        /// При создании коллекции для головного объекта документа из шаблона - передается null.
        /// При создании коллекции для строки объекта не из шаблона - передается ссылка на родительскую строку.
        /// </param>
        public IXRIFEN_EXPORT_TABLESCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            this.initRowCollection();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="IXRIFEN_EXPORT_TABLESCollection"/>. 
        /// </summary>
        /// <param name="name">
        /// Имя объекта коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </param>
        /// <param name="row">
        /// Владелец коллекции документа из шаблона.
        /// </param>
        /// <param name="parentRow">
        /// Родительская строка. 
        /// Для строки коллекции будет родительской строкой для связки "Родительская-дочерняя строки", отображаемых листвью.
        /// </param>
        /// <param name="parentTreeRow">
        /// Родительская строка для связки "Родительская-дочерняя строки", отображаемых деревом.
        /// </param>
        public IXRIFEN_EXPORT_TABLESCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            this.initRowCollection();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="IXRIFEN_EXPORT_TABLESCollection"/>. 
        /// </summary>
        /// <param name="name">
        /// Имя объекта коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </param>
        /// <param name="document">
        /// Текущий документ.
        /// </param>
        /// <param name="parentRow">
        /// Родительская строка. 
        /// Для строки коллекции будет родительской строкой для связки "Родительская-дочерняя строки", отображаемых листвью.
        /// При создании коллекции для головного объекта документа из шаблона - передается null.
        /// При создании коллекции для строки объекта не из шаблона - передается ссылка на родительскую строку.
        /// </param>
        /// <param name="template">
        /// Будет создана коллекция шаблонной строки для загрузки документа из базы данных.
        /// </param>
        public IXRIFEN_EXPORT_TABLESCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            this.initRowCollection();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="IXRIFEN_EXPORT_TABLESCollection"/>. 
        /// </summary>
        /// <param name="name">
        /// Имя объекта коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </param>
        /// <param name="document">
        /// Текущий документ.
        /// </param>
        /// <param name="parentRow">
        /// Родительская строка. 
        /// Для строки коллекции будет родительской строкой для связки "Родительская-дочерняя строки", отображаемых листвью.
        /// При создании коллекции для головного объекта документа из шаблона - передается null.
        /// При создании коллекции для строки объекта не из шаблона - передается ссылка на родительскую строку.
        /// </param>
        /// <param name="parentTreeRow">
        /// Родительская строка для связки "Родительская-дочерняя строки", отображаемых деревом.
        /// </param>
        /// <param name="template">
        /// Будет создана коллекция шаблонной строки для загрузки документа из базы данных.
        /// </param>
        public IXRIFEN_EXPORT_TABLESCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            this.initRowCollection();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="IXRIFEN_EXPORT_TABLESCollection"/>. 
        /// </summary>
        /// <param name="name">
        /// Имя объекта коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </param>
        /// <param name="row">
        /// Владелец коллекции.
        /// </param>
        /// <param name="parentRow">
        /// Родительская строка. 
        /// Для строки коллекции будет родительской строкой для связки "Родительская-дочерняя строки", отображаемых листвью.
        /// При создании коллекции для головного объекта документа из шаблона - передается null.
        /// При создании коллекции для строки объекта не из шаблона - передается ссылка на родительскую строку.
        /// </param>
        /// <param name="template">
        /// Будет создана коллекция шаблонной строки для загрузки документа из базы данных.
        /// </param>
        public IXRIFEN_EXPORT_TABLESCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            this.initRowCollection();
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="IXRIFEN_EXPORT_TABLESCollection"/>. 
        /// </summary>
        /// <param name="name">
        /// Имя объекта коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </param>
        /// <param name="row">
        /// Владелец коллекции документа из шаблона.
        /// </param>
        /// <param name="parentRow">
        /// Родительская строка. 
        /// Для строки коллекции будет родительской строкой для связки "Родительская-дочерняя строки", отображаемых листвью.
        /// </param>
        /// <param name="parentTreeRow">
        /// Родительская строка для связки "Родительская-дочерняя строки", отображаемых деревом.
        /// </param>
        /// <param name="template">
        /// Будет создана коллекция шаблонной строки для загрузки документа из базы данных.
        /// </param>
        public IXRIFEN_EXPORT_TABLESCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            this.initRowCollection();
        }

        /// <summary>
        /// Construction-time hook. Per-instance setup added here runs for all eight constructors.
        /// </summary>
        private void initRowCollection()
        {
            this.registerRowCollection();
        }

        private void registerRowCollection()
        {
            // The flag makes a repeated call a no-op, so the document never receives the same
            // collection twice.
            if (this.registered) return;
            // A document that does not implement IObjectSubscriber is skipped silently. The flag
            // is still set, so there is no later retry.
            if (this.document is IObjectSubscriber)
            {
                ((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
            }

            this.registered = true;
        }

        /// <summary>
        /// Метод возвращает текущую версию описания коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </summary>
        public override int Version => 1;

        /// <summary>
        /// Переопределяемый метод getTypeNameCaption возвращает наименование типа коллекции.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            // The caption is kept Base64-encoded and decoded on every call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0Ysg0LTQu9GPINCy0YvQs9GA0YPQt9C60Lg=");
        }

        /// <summary>
        /// Метод <see cref="Remove(IRow)"/> удаляет указанную строку из коллекции.
        /// </summary>
        /// <param name="row">
        /// Удаляемая строка.
        /// </param>
        /// <returns>
        /// Результат выполнения метода <see cref="bool"/> - признак успешности выполнения метода.
        /// Метод вернет true только в случае успешного завершения работы метода, если при удалении строки
        /// произошла какая-либо ошибка, метод вернет false.
        /// </returns>
        public override bool Remove(
            IRow row)
        {
            // Virtual collections and documents that are missing or read-only refuse removal
            // before any number is released.
            if (this.virtual_) return false;
            if ((this.document == null) || (this.document.ReadOnly)) return false;

            // Only unsaved rows give their sequence number back to the numerator. Saved rows keep
            // theirs.
            if (row.IsNew)
            {
                long val = 0;
                // The field value is parsed through its string form. When there is no parseable
                // number, nothing is released and removal still goes ahead.
                if (long.TryParse(((IXRIFEN_EXPORT_TABLES)row).FIELD_Sequence.FieldValue.ToString(), out val))
                {
                    // This numerator id must stay identical to the one in NewRow and
                    // FreeRowResources. Otherwise numbers are taken from one sequence and returned
                    // to another.
                    this.Document.Manager.NumeratorReleaseNumber(row, new Guid("50ef092e-960f-4e55-8b8e-9d8e27c48cb3"), val);
                }
            }

            // Base removal runs after the release, so the number is handed back whatever the base
            // call returns.
            return base.Remove(row);
        }

        /// <summary>
        /// Метод <see cref="NewRow"/> создает новую строку коллекции <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </summary>
        /// <returns>
        /// Созданная строка <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </returns>
        public IXRIFEN_EXPORT_TABLES NewRow()
        {
            // Template collections never produce rows. Callers get null instead of an exception.
            if (this.isTemplate_)
                return null;

            return this.NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Метод <see cref="NewRow"/> создает новую строку коллекции <see cref="IXRIFEN_EXPORT_TABLES"/> c указанным идентификатором rowID.
        /// </summary>
        /// <param name="rowID">
        /// Идентификатор создаваемой строки.
        /// </param>
        /// <returns>
        /// Созданная строка <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </returns>
        public IXRIFEN_EXPORT_TABLES NewRow(Guid rowID)
        {
            // Each guard returns null instead of throwing. Callers of NewRow must therefore check
            // the result.
            if (this.isTemplate_)
                return null;

            if (this.virtual_) return null;
            if (this.document == null) return null;
            // While loading, rows can be created even when the document reports read-only. Otherwise
            // read-only blocks creation.
            if ((this.document.DocumentStateMode != DocumentStateModeResult.loading) && (this.Document.ReadOnly))
            {
                return null;
            }

            // While a document is loading, no before/after new-row events are raised for these
            // rows.
            bool doEvents = true;
            if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                doEvents = false;
            }

            // The row is built before the cancellable event so that handlers can inspect it.
            var row = new IXRIFEN_EXPORT_TABLES(this, this.ParentRow, rowID);
            if (doEvents)
            {
                RowCancelArgs cea = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, cea);
                // If a handler cancels, its reason is passed on as an information message. The row
                // is disposed before it is added or numbered, so no sequence number is consumed.
                if (cea.Cancel == true)
                {
#pragma warning disable 618
                    this.Rise_OnInformation(this, new InfoEventArg(cea.Reason, InfoEventArg.InfoEventType.info));
#pragma warning restore 618
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew must be set before numbering. Remove and FreeRowResources rely on it to decide
            // whether to return the number.
            row.IsNew = true;
            // The row is added to the collection before it asks the numerator for a number.
            this.Add(row);

            // Outside loading the row gets the next number from the document numerator. While
            // loading the sequence field is left as the row set it.
            if (!(this.document.DocumentStateMode == DocumentStateModeResult.loading))
            {
                // The numerator result is narrowed to int for the field.
                row.FIELD_Sequence.Value = (int)(this.document.Manager.NumeratorGetNewNumber(row, new Guid("50ef092e-960f-4e55-8b8e-9d8e27c48cb3"),"%P"));
            }


            // The collection-level event fires first and the row-level event second, both only
            // after the row is added and numbered.
            if (doEvents)
            {
                base.Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }

        /// <summary>
        /// Explicit interface members forward to the typed methods, so template, read-only and
        /// cancel rules apply through IRowCollection as well.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }

        /// <summary>
        /// Метод <see cref="getTemplateRow"/> создает новую строку для хранения в коллекции шаблонных строк.
        /// </summary>
        /// <returns>
        /// Созданная строка <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </returns>
        public override IRow getTemplateRow
        {
            // Each access builds a new template row, linked to the current parent and tree parent.
            // No instance is cached.
            get
            {
                var result = new IXRIFEN_EXPORT_TABLES(this, this.ParentRow, this.ParentTreeRow);
                return result;
            }
        }

        /// <summary>
        /// Метод <see cref="Item_ID(Guid)"/> возвращает строку коллекции с указанным идентификатором id.
        /// </summary>
        /// <param name="id">
        /// Идентификатор строки.
        /// </param>
        /// <returns>
        /// Строка <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </returns>
        public new IXRIFEN_EXPORT_TABLES this[Guid id]
        {
            get
            {
                // All indexers return null for template collections, before the base lookup is
                // reached.
                if (this.isTemplate_)
                    return null;

                return (IXRIFEN_EXPORT_TABLES)base[id];
            }
        }

        /// <summary>
        /// Метод <see cref="Item_ID(Guid, Boolean)"/> возвращает строку коллекции с указанным идентификатором id.
        /// </summary>
        /// <param name="id">
        /// Идентификатор строки.
        /// </param>
        /// <param name="unfiltered">
        /// Флаг определяет, будет ли фильтр коллекции учитываться при выполнении метода.
        /// Если unfiltered установлен в true, фильтр наложенный на коллекцию во внимание приниматься не будет.
        /// </param>
        /// <returns>
        /// Строка <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </returns>
        public new IXRIFEN_EXPORT_TABLES this[Guid id, bool unfiltered]
        {
            get
            {
                if (this.isTemplate_)
                    return null;

                return (IXRIFEN_EXPORT_TABLES)base[id, unfiltered];
            }
        }

        /// <summary>
        /// Метод <see cref="Item_Index(Int32)"/> возвращает строку коллекции с указанным индексом index.
        /// </summary>
        /// <param name="index">
        /// Индекс строки.
        /// </param>
        /// <returns>
        /// Строка <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </returns>
        public new IXRIFEN_EXPORT_TABLES this[int index]
        {
            get
            {
                if (this.isTemplate_)
                    return null;

                return (IXRIFEN_EXPORT_TABLES)base[index];
            }
        }

        /// <summary>
        /// Метод <see cref="Item_Index(Int32, Boolean)"/> возвращает строку коллекции с указанным индексом index.
        /// </summary>
        /// <param name="index">
        /// Индекс строки.
        /// </param>
        /// <param name="unfiltered">
        /// Флаг определяет, будет ли фильтр коллекции учитываться при выполнении метода.
        /// Если unfiltered установлен в true, фильтр наложенный на коллекцию во внимание приниматься не будет.
        /// </param>
        /// <returns>
        /// Строка <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </returns>
        public new IXRIFEN_EXPORT_TABLES this[int index, bool unfiltered]
        {
            get
            {
                if (this.isTemplate_)
                    return null;

                return (IXRIFEN_EXPORT_TABLES)base[index, unfiltered];
            }
        }

        /// <summary>
        /// Метод <see cref="Item_Key(String)"/> возвращает строку коллекции с указанным ключевым значения key (Кеш - идентификатор).
        /// </summary>
        /// <param name="key">
        /// Идентификатор строки.
        /// </param>
        /// <returns>
        /// Строка <see cref="IXRIFEN_EXPORT_TABLES"/>.
        /// </returns>
        public new IXRIFEN_EXPORT_TABLES this[string key]
        {
            get
            {
                if (this.isTemplate_)
                    return null;

                return (IXRIFEN_EXPORT_TABLES)base[key];
            }
        }

        /// <summary>
        /// Свойство <see cref="AllowMultiRows"/> определяет может ли строка содержать в себе коллекции других строк.
        /// </summary>
        public override bool AllowMultiRows => true;

        /// <summary>
        /// Свойство <see cref="AllowChildRows"/> определяет могут ли быть строки коллекции дочерними для других строк.
        /// </summary>
        public override bool AllowChildRows => false;

        /// <summary>
        /// Метод <see cref="FreeRowResources"/> вызывается перед уничтожением строки.
        /// Для новой строки освобождает выданный ей номер.
        /// </summary>
        /// <param name="row">
        /// Уничтожаемая строка.
        /// </param>
        protected override bool FreeRowResources(
            IRow row)
        {
            // This is called before a row is destroyed. It gives an unsaved row's sequence number
            // back to the same numerator that Remove uses.
            if (row.IsNew)
            {
                long val = 0;
                // If the sequence field does not parse as a number, nothing is released.
                if (long.TryParse(((IXRIFEN_EXPORT_TABLES)row).FIELD_Sequence.FieldValue.ToString(), out val))
                {
                    this.Document.Manager.NumeratorReleaseNumber(row, new Guid("50ef092e-960f-4e55-8b8e-9d8e27c48cb3"), val);
                }
            }

            // The method always reports success, including when nothing was released.
            return true;
        }

        public IQueryable<IXRIFEN_EXPORT_TABLES> RowsQueryable
        {
            get
            {
                // The queryable is built over the current Rows snapshot. Every element must be a
                // IXRIFEN_EXPORT_TABLES, or the cast fails when enumerated.
                return this.Rows.Cast<IXRIFEN_EXPORT_TABLES>().AsQueryable();
            }
        }

    }
}
