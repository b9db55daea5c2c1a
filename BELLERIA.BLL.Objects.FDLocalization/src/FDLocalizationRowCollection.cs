/*
 * Typed collection of FDLocalizationRow rows that rejects changes when it is a template, virtual,
 * detached or read-only, and raises events around row creation. Every constructor subscribes the
 * collection to its document once, when that document accepts subscriptions. During normal
 * editing, NewRow lets a before-new-row handler cancel the row, then adds it and raises new-row
 * events on both the collection and the row. While the document is loading, NewRow adds rows
 * without raising events. The indexers and RowsQueryable return the base rows cast to
 * FDLocalizationRow.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Linq;


namespace BELLERIA.BLL.Objects.FDLocalization
{
    public class FDLocalizationRowCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set after the first registration, so repeated initialisation cannot subscribe the same
        /// collection twice.
        /// </summary>
        bool registered = false;


        #region Constructors
        /// <summary>
        /// Each constructor passes its arguments to the matching base constructor and then
        /// registers. The overloads differ only in whether a Document or an IRow is given, and in
        /// the optional tree parent and template flag.
        /// </summary>
        public FDLocalizationRowCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FDLocalizationRowCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDLocalizationRowCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FDLocalizationRowCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDLocalizationRowCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public FDLocalizationRowCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FDLocalizationRowCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FDLocalizationRowCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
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

            // A document that does not implement IObjectSubscriber is skipped, yet the flag is
            // still set, so the collection is never offered to it again.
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
        /// The caption is kept Base64-encoded and decoded on each call.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtC60LDQu9C40LfQvtCy0LDQvdC90YvQtSDRgNC10YHRg9GA0YHRiw==");
        }
        #endregion
        #region Функции добавления, удаления
        // Функция удаления строки из коллекции строк
        public override bool Remove(IRow row)
        {
            // Virtual collections, collections without a document and read-only documents reject
            // removal with false; unlike NewRow, there is no exception for the loading state.
            if (this.virtual_) return false;

            if (this.document == null || this.document.ReadOnly)
                return false;

            return base.Remove(row);
        }
        // Функция создает и добавляет в коллекцию строк пустую строку нужного типа. (для совместимости с IRowCollection)
        IRow IRowCollection.NewRow()
        {
            // Forwards to the typed overload, so interface callers go through the same checks and
            // events.
            return this.NewRow();
        }
        // Функция создает и добавляет в коллекцию строк пустую строку нужного типа. (для совместимости с IRowCollection)
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }
        /// <summary>
        /// Gives the row a fresh Guid; all state checks happen in the overload below.
        /// </summary>
        public FDLocalizationRow NewRow()
        {
            if (this.isTemplate_) return null;

            return NewRow(Guid.NewGuid());
        }

        public FDLocalizationRow NewRow(Guid rowID)
        {
            if (this.isTemplate_) return null;

            if (this.virtual_) return null;

            if (this.document == null) return null;

            // A read-only document blocks new rows only outside the loading state; during loading,
            // rows are created even when ReadOnly is true.
            if ((this.document.DocumentStateMode != DocumentStateModeResult.loading)
                && (base.Document.ReadOnly))
            {
                return null;
            }

            bool registredNewRowEvent = true;

            // While loading, neither the cancelable before-event nor the new-row events are
            // raised.
            if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                registredNewRowEvent = false;
            }

            FDLocalizationRow row = new FDLocalizationRow(this, base.ParentRow, rowID);

            if (registredNewRowEvent)
            {
                // A handler that sets Cancel stops the row: its Reason is reported as an error
                // message, the row is disposed and null is returned. The collection is unchanged
                // because Add has not run yet.
                RowCancelArgs cancel = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, cancel);

                if (cancel.Cancel)
                {
                    base.Rise_OnInformation(this, new InfoEventArg(cancel.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;

                    return null;
                }
            }

            // IsNew is set on every row returned here, including rows created while loading.
            row.IsNew = true;

            Add(row);

            if (registredNewRowEvent)
            {
                // Зарегистрировать вызов соответствующего события.
                base.Rise_OnNewRow(this, new RowArgs(row));
                // The row's own new-row event follows the collection's event, so collection
                // handlers run first.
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
                // Builds a new template row on each access, attached to this collection's parent
                // and tree parent, so callers never share one stored template.
                FDLocalizationRow templRow = new FDLocalizationRow(this, base.ParentRow, base.ParentTreeRow);
                return (FDLocalizationRow)templRow;
            }
        }
        #endregion
        #region Индексаторы
        /// <summary>
        /// The indexers return null for template collections and otherwise cast the base lookup; a
        /// stored row of another type makes the cast throw InvalidCastException.
        /// </summary>
        public new FDLocalizationRow this[Guid id]
        {
            get
            {
                if (this.isTemplate_) return null;

                return (FDLocalizationRow)base[id];
            }
        }
        public new FDLocalizationRow this[Guid id, bool unfiltered]
        {
            get
            {
                if (this.isTemplate_) return null;

                return (FDLocalizationRow)base[id, unfiltered];
            }
        }
        public new FDLocalizationRow this[int index]
        {
            get
            {
                if (this.isTemplate_) return null;

                return (FDLocalizationRow)base[index];
            }
        }
        public new FDLocalizationRow this[int index, bool unfiltered]
        {
            get
            {
                if (this.isTemplate_) return null;

                return (FDLocalizationRow)base[index, unfiltered];
            }
        }
        public new FDLocalizationRow this[string key]
        {
            get
            {
                if (this.isTemplate_) return null;

                return (FDLocalizationRow)base[key];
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
        #region Освободить строку ото всех ресурсов
        /// <summary>
        /// Reports success without releasing anything.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }
        #endregion
        #region Доступ к типизированным строкам
        public IQueryable<FDLocalizationRow> RowsQueryable
        {
            // Cast is lazy, so a row that is not an FDLocalizationRow throws only when the query
            // is enumerated.
            get { return this.Rows.Cast<FDLocalizationRow>()?.AsQueryable(); }
        }
        #endregion
    }
}
