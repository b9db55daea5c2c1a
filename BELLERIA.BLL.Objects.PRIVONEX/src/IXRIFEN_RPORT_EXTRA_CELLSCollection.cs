namespace BELLERIA.BLL.Objects.PRIVONEX {
#region
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Objects.PRIVONEX.Resources;

    using SystemUtils = BELLERIA.Common.SystemUtils;
#endregion

    /// <summary>
    /// Typed collection of extra cell rows; it adds typed lookups, creation with events, and
    /// read-only guards on top of the base collection.
    /// </summary>
    public class IXRIFEN_RPORT_EXTRA_CELLSCollection : RowCollection, IRowCollection {
        /// <summary>
        /// Guards against subscribing the collection to the document more than once when several
        /// constructors or init paths run.
        /// </summary>
        private bool registered = false;

        public IXRIFEN_RPORT_EXTRA_CELLSCollection(string name, Document document, IRow parentRow) : base(
            name,
            document,
            parentRow
        ) {
            // Every constructor ends with the same init call so that registration with the
            // document happens whichever overload is used.
            initRowCollection();
        }

        public IXRIFEN_RPORT_EXTRA_CELLSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow) {
            initRowCollection();
        }

        public IXRIFEN_RPORT_EXTRA_CELLSCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) {
            initRowCollection();
        }

        public IXRIFEN_RPORT_EXTRA_CELLSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(
            name,
            row,
            parentRow,
            parentTreeRow
        ) {
            initRowCollection();
        }

        public IXRIFEN_RPORT_EXTRA_CELLSCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template) {
            initRowCollection();
        }

        public IXRIFEN_RPORT_EXTRA_CELLSCollection(
            string name,
            Document document,
            IRow parentRow,
            IRow parentTreeRow,
            bool template
        ) : base(name, document, parentRow, parentTreeRow, template) {
            initRowCollection();
        }

        public IXRIFEN_RPORT_EXTRA_CELLSCollection(string name, IRow row, IRow parentRow, bool template) : base(
            name,
            row,
            parentRow,
            template
        ) {
            initRowCollection();
        }

        public IXRIFEN_RPORT_EXTRA_CELLSCollection(
            string name,
            IRow row,
            IRow parentRow,
            IRow parentTreeRow,
            bool template
        ) : base(name, row, parentRow, parentTreeRow, template) {
            initRowCollection();
        }

        private void initRowCollection() {
            registerRowCollection();
        }

        private void registerRowCollection() {
            if (registered) {
                return;
            }

            // Only documents that implement the subscriber interface are told about the
            // collection; other documents skip registration, but the flag is still set.
            if (document is IObjectSubscriber) {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }

            registered = true;
        }

        /// <summary>
        ///     Версия объекта/поколение настроек объекта
        /// </summary>
        public override int Version {
            get {
                // Settings generation for this collection; changing it tells stored settings built
                // for another generation apart.
                return 1;
            }
        }

        /// <summary>
        ///     Возвращает имя типа строки
        /// </summary>
        protected override string getTypeNameCaption() {
            return SystemUtils.StringFromBase64String("0J3QtdGB0YLQsNC90LTQsNGA0YLQvdGL0LUg0Y/Rh9C10LnQutC4");
        }

        /// <summary>
        ///     Удаляет строку из коллекции
        /// </summary>
        /// <param name="row">Удаляемая строка</param>
        /// <returns>
        ///     true - в случае успешного удаления, false - если удаление в принципе невозможно
        /// </returns>
        public override bool Remove(IRow row) {
            // Виртуальная коллекция?
            if (virtual_) {
                // Virtual collections never delete rows, and false here means the removal cannot
                // be done at all.
                return false;
            }

            // Документ не определен и\или только для чтения
            if ((document == null) || document.ReadOnly) {
                // With no document, or a read-only one, removal is refused before the base removal
                // runs.
                return false;
            }

            // Вызываем базовую функцию удаления строки
            return base.Remove(row);
        }

        #region IRowCollection members

        /// <summary>
        ///     Создает и возвращает новую неприсоединенную к БД (нет свойства ID) строку для текущей коллекции без вызова события
        ///     OnNewRow и OnBeforeNewRow
        /// </summary>
        /// <returns>
        ///     экземпляр <see cref="IRow" />
        /// </returns>
        /// <remarks>
        ///     Внимание! Создается экземпляр объекта IRow, чтобы добавить его в коллекцию необходималь явный вызов метода Add!
        /// </remarks>
        IRow IRowCollection.NewRow() {
            return NewRow();
        }

        /// <summary>
        ///     Создает и возвращает новую неприсоединенную к БД (нет свойства ID) строку для текущей коллекции с указанным Guid
        ///     без вызова события OnNewRow и OnBeforeNewRow
        /// </summary>
        /// <param name="rowID">
        ///     Guid для новой строки
        /// </param>
        /// <returns>
        ///     экземпляр <see cref="IRow" />
        /// </returns>
        IRow IRowCollection.NewRow(Guid rowID) {
            return NewRow(rowID);
        }

        /// <summary>
        ///     Создает и возвращает новую неприсоединенную к БД (нет свойства ID) строку для текущей коллекции без вызова события
        ///     OnNewRow и OnBeforeNewRow
        /// </summary>
        /// <returns>
        ///     экземпляр <see cref="IXRIFEN_RPORT_EXTRA_CELLS" />
        /// </returns>
        /// <remarks>
        ///     Внимание! Создается экземпляр объекта IXRIFEN_RPORT_EXTRA_CELLS, чтобы добавить его в коллекцию необходималь явный
        ///     вызов метода Add!
        /// </remarks>
        public IXRIFEN_RPORT_EXTRA_CELLS NewRow() {
            // Template collections never produce data rows, so callers must handle a null result.
            if (isTemplate_) {
                return null;
            }

            // Each new row gets a fresh Guid; use the Guid overload to keep a known identifier.
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        ///     Создает и возвращает новую неприсоединенную к БД (нет свойства ID) строку для текущей коллекции с указанным Guid
        ///     без вызова события OnNewRow и OnBeforeNewRow
        /// </summary>
        /// <param name="rowID">
        ///     Guid для новой строки
        /// </param>
        /// <returns>
        ///     экземпляр <see cref="IXRIFEN_RPORT_EXTRA_CELLS" />
        /// </returns>
        public IXRIFEN_RPORT_EXTRA_CELLS NewRow(Guid rowID) {
            if (isTemplate_) {
                return null;
            }

            if (virtual_) {
                return null;
            }

            if (document == null) {
                return null;
            }

            // A read-only document still allows row creation while it loads, so stored rows are
            // not blocked.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading)
                && base.Document.ReadOnly) {
                return null;
            }

            bool riseEvents = true;
            // Events are suppressed while loading, so rows rebuilt from storage raise no new-row
            // events.
            if (document.DocumentStateMode == DocumentStateModeResult.loading) {
                riseEvents = false;
            }

            var record = new IXRIFEN_RPORT_EXTRA_CELLS(this, ParentRow, rowID);

            if (riseEvents) {
                var e = new RowCancelArgs(record);
                // The before event fires before the row is added, so a handler that cancels it
                // leaves the collection unchanged; the cancelled row is disposed and the reason is
                // sent as a warning.
                Rise_OnBeforeNewRow(this, e);
                if (e.Cancel) {
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
                    record.Dispose();
                    record = null;
                    return null;
                }
            }

            // The row is marked new and added before the new row events fire, so handlers already
            // see it in the collection.
            record.IsNew = true;
            Add(record);

            if (riseEvents) {
                Rise_OnNewRow(this, new RowArgs(record));
                record.Rise_OnNewRow(record, new RowArgs(record));
            }

            return record;
        }

        /// <summary>
        ///     Возвращает ссылку на объект строки - шаблон
        /// </summary>
        public override IRow getTemplateRow {
            get {
                // Each read builds a fresh template row; callers do not share one instance.
                IXRIFEN_RPORT_EXTRA_CELLS row = new IXRIFEN_RPORT_EXTRA_CELLS(this, ParentRow, ParentTreeRow);
                return row;
            }
        }

        /// <summary>
        ///     Возвращает строку из коллекции по заданному уникальному идентификатору
        /// </summary>
        /// <param name="id">Уникальный идентификатор необходимой строки - <see cref="Guid" /></param>
        /// <returns>Найденная строка</returns>
        public IXRIFEN_RPORT_EXTRA_CELLS this[Guid id] {
            get {
                if (isTemplate_) {
                    return null;
                }

                return (IXRIFEN_RPORT_EXTRA_CELLS)base[id];
            }
        }

        /// <summary>
        ///     Возвращает строку из коллекции по заданному уникальному идентификатору
        /// </summary>
        /// <param name="id">Уникальный идентификатор необходимой строки - <see cref="Guid" /></param>
        /// <param name="unfiltered">
        ///     Флаг поиска строк по требуемому фильтру
        ///     true - будет произведен поиск строки во всей коллекции
        ///     false - будет выполнен поиск строки в текущей коллекции с учетом установленного фильтра
        /// </param>
        /// <returns>Найденная строка</returns>
        public IXRIFEN_RPORT_EXTRA_CELLS this[Guid id, bool unfiltered] {
            get {
                if (isTemplate_) {
                    return null;
                }

                return (IXRIFEN_RPORT_EXTRA_CELLS)base[id, unfiltered];
            }
        }

        /// <summary>
        ///     Возвращает строку из коллекции по заданному индексу
        /// </summary>
        /// <param name="index">Индекс необходимой строки</param>
        /// <returns>Найденная строка</returns>
        public IXRIFEN_RPORT_EXTRA_CELLS this[int index] {
            get {
                if (isTemplate_) {
                    return null;
                }

                return (IXRIFEN_RPORT_EXTRA_CELLS)base[index];
            }
        }

        /// <summary>
        ///     Возвращает строку из коллекции по заданному индексу
        /// </summary>
        /// <param name="index">Индекс необходимой строки</param>
        /// <param name="unfiltered">
        ///     Флаг поиска строк по требуемому фильтру
        ///     true - будет произведен поиск строки во всей коллекции
        ///     false - будет выполнен поиск строки в текущей коллекции с учетом установленного фильтра
        /// </param>
        /// <returns>Найденная строка</returns>
        public IXRIFEN_RPORT_EXTRA_CELLS this[int index, bool unfiltered] {
            get {
                if (isTemplate_) {
                    return null;
                }

                return (IXRIFEN_RPORT_EXTRA_CELLS)base[index, unfiltered];
            }
        }

        /// <summary>
        ///     Возвращает строку из коллекции по заданному ключу
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <returns>Найденная строка</returns>
        public IXRIFEN_RPORT_EXTRA_CELLS this[string key] {
            get {
                if (isTemplate_) {
                    return null;
                }

                return (IXRIFEN_RPORT_EXTRA_CELLS)base[key];
            }
        }

        /// <summary>
        ///     Допустимы или нет в коллекции строки, для которых документы имеют несколько строк
        /// </summary>
        public override bool AllowMultiRows {
            get {
                // Rows of this type may appear more than once per document.
                return true;
            }
        }

        /// <summary>
        ///     Допустимы или нет в коллекции потомки
        /// </summary>
        public override bool AllowChildRows {
            get {
                // The collection is flat; child rows are not allowed.
                return false;
            }
        }
        #endregion

        #region IDisposable members
        /// <summary>
        ///     Освобождает ресурсы, использованные строкой
        /// </summary>
        /// <param name="row">
        ///     Строка объекта <see cref="IXRIFEN_RPORT_EXTRA_CELLS" />
        /// </param>
        protected override bool FreeRowResources(IRow row) {
            // No per-row resources to release; returning true tells the base class that freeing
            // succeeded.
            return true;
        }
        #endregion

        #region Queryable version
        /// <summary>
        ///     Неявные строки коллекции в запросе
        /// </summary>
        public IQueryable<IXRIFEN_RPORT_EXTRA_CELLS> RowsQueryable {
            get {
                // The cast throws if the collection holds a row of another type.
                IEnumerable<IXRIFEN_RPORT_EXTRA_CELLS> rows = Rows.Cast<IXRIFEN_RPORT_EXTRA_CELLS>();
                return rows?.AsQueryable();
            }
        }
        #endregion
    }
}
