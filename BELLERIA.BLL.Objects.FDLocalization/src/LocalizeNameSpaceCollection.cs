/*
 * Typed collection for LocalizeNameSpace rows. Its constructors register the collection with the
 * document's subscriber once. NewRow(Guid) is the only place rows are created: it checks template,
 * virtual, detached and read-only state, offers the row to before-new-row handlers, then adds it
 * and raises new-row events. Rows can be fetched by ID, position or string key, and RowsQueryable
 * exposes them as a LINQ query.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System;
using System.Linq;


namespace BELLERIA.BLL.Objects.FDLocalization
{
    /// <summary>
    /// Typed collection of LocalizeNameSpace records (the top-level section of the document); each
    /// namespace row holds its own FDLocalizationRowCollection.
    /// </summary>
    public class LocalizeNameSpaceCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set after registerRowCollection runs, whether or not the document accepted the
        /// subscription, so the document is offered this collection at most once.
        /// </summary>
        bool registered = false;

        #region Constructors
        public LocalizeNameSpaceCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public LocalizeNameSpaceCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        #endregion

        #region Инициализация и регистрация коллекции строк
        private void initRowCollection()
        {
            registerRowCollection();
        }

        // Регистрация в менеджере событий
        void registerRowCollection()
        {
            if (this.registered) return;

            // Only a document that implements IObjectSubscriber is told about the collection; any
            // other document is skipped without error.
            if (this.document is IObjectSubscriber)
            {
                ((IObjectSubscriber)(this.document)).SubScribe_RowCollection(this);
            }

            this.registered = true;
        }
        #endregion

        #region Основные свойства
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        #endregion
        #region Получить запись
        /// <summary>
        /// The caption string is converted from its stored form on every call rather than cached.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            // The same encoded caption as Document.LocalizeNameSpaceCaption.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0YHRgtGA0LDQvdGB0YLQstC+INC40LzRkdC9");
        }
        #endregion
        #region Функции добавления, удаления
        // Функция удаления строки из коллекции строк
        public override bool Remove(IRow row)
        {
            // Removal is refused for virtual collections and for missing or read-only documents;
            // false is returned instead of an exception.
            if (this.virtual_) return false;

            if (this.document == null || this.document.ReadOnly)
                return false;

            return base.Remove(row);
        }
        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }
        public LocalizeNameSpace NewRow()
        {
            // The parameterless overload supplies a new Guid and returns null for templates before
            // doing so.
            if (this.isTemplate_) return null;

            return NewRow(Guid.NewGuid());
        }

        public LocalizeNameSpace NewRow(Guid rowID)
        {
            if (this.isTemplate_) return null;

            if (this.virtual_) return null;

            if (this.document == null) return null;

            // While the document is loading, rows may be added even to a read-only document, and
            // no new-row events fire.
            if ((this.document.DocumentStateMode != DocumentStateModeResult.loading)
                && (base.Document.ReadOnly))
            {
                return null;
            }

            // True outside loading. It decides both whether handlers may cancel the new row and
            // whether new-row events fire afterwards.
            bool registredNewRowEvent = this.document.DocumentStateMode != DocumentStateModeResult.loading;

            // The row exists before handlers see it so they can examine it. Its parent is the
            // collection's ParentRow.
            LocalizeNameSpace row = new LocalizeNameSpace(this, base.ParentRow, rowID);

            if (registredNewRowEvent)
            {
                RowCancelArgs cancel = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, cancel);

                if (cancel.Cancel)
                {
                    // Cancellation is reported as an error-type information event carrying the
                    // handler's reason, and the row, never added, is disposed.
                    base.Rise_OnInformation(this, new InfoEventArg(cancel.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    return null;
                }
            }

            // Marked new in every state, including loading, before it joins the collection.
            row.IsNew = true;

            Add(row);

            if (registredNewRowEvent)
            {
                // The collection's event fires before the row's own, so collection handlers
                // already find the row in the collection.
                base.Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }
        #endregion
        #region Методы для работы с шаблоном строки
        public override IRow getTemplateRow
        {
            get
            {
                // A new template row is built on every read, using the collection's parent row and
                // tree parent.
                return new LocalizeNameSpace(this, base.ParentRow, base.ParentTreeRow);
            }
        }
        #endregion
        #region Индексаторы
        public new LocalizeNameSpace this[Guid id]
        {
            get
            {
                // Every indexer returns null for a template collection before touching the base
                // lookup.
                if (this.isTemplate_) return null;

                return (LocalizeNameSpace)base[id];
            }
        }
        public new LocalizeNameSpace this[int index]
        {
            get
            {
                if (this.isTemplate_) return null;

                return (LocalizeNameSpace)base[index];
            }
        }
        public new LocalizeNameSpace this[string key]
        {
            get
            {
                if (this.isTemplate_) return null;

                // Lookup by string key is left to the base indexer and its result is cast to
                // LocalizeNameSpace.
                return (LocalizeNameSpace)base[key];
            }
        }
        #endregion
        #region Разрешено ли содержать коллекции строк, строки таблицы других типов коллекций строк
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }

        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }
        #endregion
        #region Доступ к типизированным строкам
        public IQueryable<LocalizeNameSpace> RowsQueryable
        {
            // Cast and AsQueryable are deferred, so Rows is read only when the query is
            // enumerated, and the query runs in memory.
            get { return this.Rows.Cast<LocalizeNameSpace>().AsQueryable(); }
        }
        #endregion
    }
}
