using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Resources;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDUserSettings;
using System.Linq.Expressions;

namespace BELLERIA.BLL.Objects.FDUserSettings
{
   /// <summary>
   /// Класс представляет коллекцию таблицы "Настройка" раздела "Настройки" документа.
   /// </summary>
    public class FDUSWPSettingsCollection : BELLERIA.BLL.Document.RowCollection, IRowCollection
        {
            /// <summary>
            /// This flag represent whether subscription for events is done.
            /// </summary>
            private bool registered = false;
        #region Конструкторы

            public FDUSWPSettingsCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
            {
                // начальная инициализация коллекции строк документа
                initRowCollection();
            }

            public FDUSWPSettingsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
            {
                // начальная инициализация коллекции строк документа
                initRowCollection();
            }

            public FDUSWPSettingsCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
            {
                // начальная инициализация коллекции строк документа
                initRowCollection();
            }

            public FDUSWPSettingsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
            {
                // начальная инициализация коллекции строк документа
                initRowCollection();
            }


            public FDUSWPSettingsCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
            {
                // начальная инициализация коллекции строк документа
                initRowCollection();
            }

            public FDUSWPSettingsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
            {
                // начальная инициализация коллекции строк документа
                initRowCollection();
                
            }

            public FDUSWPSettingsCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
            {
                // начальная инициализация коллекции строк документа
                initRowCollection();
            }

            public FDUSWPSettingsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
            {
                // начальная инициализация коллекции строк документа
                initRowCollection();
            }

        #endregion

            /// <summary>
            /// Инициализация таблицы
            /// </summary>
        private void initRowCollection()
            {
                // Регистрация коллекции как обработчика событий документа
                registerRowCollection();
            }

        /// <summary>  
        /// Регистрация таблицы как прослушивателя событий для источника.
        /// </summary>
        private void registerRowCollection() {
            // The flag keeps the collection from subscribing to document events more than once.
            if (registered) return;

            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            // The flag is set even when the document is not a subscriber, so no later call tries
            // again.
            registered = true;

        }

            /// <summary>
            /// Возвращает версию таблицы.
            /// </summary>
            public override int Version
            {
                // Version of this table layout.
                get { return 1; }
            }

            /// <summary>
            /// Возвращает заголовок таблицы.
            /// </summary>
            /// <returns>Заголовок таблицы.</returns>
            protected override string getTypeNameCaption()
            {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutCw");
            }

            /// <summary>
            /// Метод удаления строки из коллекции строк таблицы.
            /// </summary>
            /// <param name="row">Удаляемая строка.</param>
            /// <returns>Результат завершения удаления строки из коллекции.</returns>
            public override bool Remove(IRow row)
            {
                // Removal is refused for virtual collections, for collections with no document,
                // and for read-only documents.
                if (virtual_) return false;
                if (document == null || document.ReadOnly) return false;

                if (row.IsNew)
                {
                }
                return base.Remove(row);
            }

        IRow IRowCollection.NewRow()
        {
            return (IRow)this.NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return (IRow)this.NewRow(rowID);
        }

        /// <summary>
        /// Метод для создания новой строки для последующего добавления в таблицу. 
        /// </summary>
        /// <returns>Новая строка.</returns>
        public new FDUSWPSettings NewRow()
        {
            // Template collections never create rows.
            if (isTemplate_) return null;
            return this.NewRow(Guid.NewGuid());

        }

        /// <summary>
        /// Метод для создания новой строки для последующего добавления в таблицу.
        /// </summary> 
        /// <param name="rowID">Присваиваемый идентификатор новой строке.</param>
        /// <returns>Новая строка.</returns>
        public new FDUSWPSettings NewRow(Guid rowID)
        {
            // Each check gives null rather than throwing, so callers must test the result.
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // A read-only document still accepts new rows while it is in Modify mode.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && Document.ReadOnly) {
                return null; //Если документ только для чтения и не в режиме модификации. 
            }

            // In Modify mode the before, new-row and row events are all skipped, so no handler can
            // cancel the new row.
            bool DocEventsActive = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading) {
                DocEventsActive = false; //Если строка добавляется во время редактирования документа
            }

            // The row exists before the cancel check, so on cancel it is disposed and never added.
            FDUSWPSettings row = new FDUSWPSettings(this, ParentRow, rowID);
            if (DocEventsActive) {
                RowCancelArgs rowcancel_args = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, rowcancel_args);
                if (rowcancel_args.Cancel)
                {
                    // The cancel reason is passed on as a Renounce message.
                    Rise_OnInformation(this, new InfoEventArg(rowcancel_args.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            
            // The row is marked new and added before the new-row events, so handlers already find
            // it in the collection.
            row.IsNew = true;
            this.Add(row);

            if (document.DocumentStateMode != DocumentStateModeResult.loading) {
            }

            if (DocEventsActive) {
                // The collection event fires first, then the row's own event.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }

            /// <summary>
            /// Возвращает шаблон строки.
            /// </summary>
            public override IRow getTemplateRow
            {
                get
                {
                    // Each call builds a fresh template row; callers must not count on getting the
                    // same instance twice.
                    FDUSWPSettings result = new FDUSWPSettings(this, ParentRow, ParentTreeRow);
                    return result;
                }
            }
            
        /// <summary>
            /// Индексатор для типизированного доступа. Возвращает строку таблицы по идентификатору.
            /// </summary>
            /// <param name="id">Идентификатор строки.</param>
          public new FDUSWPSettings this[Guid id]
            {
                get
                {
                    // Template collections give null for every typed lookup.
                    if (isTemplate_) return null;
                    return (FDUSWPSettings)base[id];
                }
            }
            /// <summary>
            /// Индексатор для типизированного доступа. Возвращает строку таблицы по идентификатору вне зависимости от фильтрации.
            /// </summary>
            /// <param name="id">Идентификатор строки.</param>
            /// <param name="unfiltered">определяет возвращать строку из полного списка (без учета фильтра)</param>
          public new FDUSWPSettings this[Guid id, bool unfiltered]
            {
                get
                {
                    if (isTemplate_) return null;
                    // With unfiltered true, the lookup covers the full list and ignores any
                    // filter.
                    return (FDUSWPSettings)base[id, unfiltered];
                }
            }

            /// <summary>
            /// Индексатор для типизированного доступа. Возвращает строку таблицы по индексу.
            /// </summary>
            /// <param name="index">Индекс в списке строк таблицы.</param>
          public new FDUSWPSettings this[int index]
            {
                get
                {
                    if (isTemplate_) return null;
                    return (FDUSWPSettings)base[index];
                }
            }

            /// <summary>
            /// Индексатор для типизированного доступа. Возвращает строку таблицы по индексу вне зависимости от фильтрации.
            /// </summary>
            /// <param name="index">Индекс в списке строк таблицы.</param>
            /// <param name="unfiltered">определяет - возвращать строку из полного списка (без учета фильтра) или нет.</param>
          public new FDUSWPSettings this[int index, bool unfiltered]
            {
                get
                {
                    if (isTemplate_) return null;
                    return (FDUSWPSettings)base[index, unfiltered];
                }
            }

            /// <summary>
            /// Индексатор для типизированного доступа. Возвращает строку таблицы по ключу.
            /// </summary>
            /// <param name="key">Ключ из поискового индекса.</param>
          public new FDUSWPSettings this[string key]
            {
                get
                {
                    if (isTemplate_) return null;
                    // The key is looked up in the search index of the base collection.
                    return (FDUSWPSettings)base[key];
                }
            }
            
		#region Методы коллекции строк документа
            /// <summary>
            /// Возвращает способность таблицы поддерживать несколько строк.
            /// </summary>
            public override bool AllowMultiRows { get { return true; } }
            
            /// <summary>
            /// Возвращает способность таблицы поддерживать дочерние строки.
            /// </summary>
            public override bool AllowChildRows { get { return false; } }

            /// <summary>
            /// Процедура необходима для освобождения ресурсов, связанных со строкой при её удалении из таблицы.
            /// </summary>
            /// <param name="row">Строка, подлежащая удалению.</param>
            protected override bool FreeRowResources(IRow row)
            {
                // There is nothing extra to free, so removal always goes ahead.
                if (row.IsNew)
                {
                }
                return true;
            }
            
        #endregion

	#region IQueryable(T)
		/// <summary>
		/// Property returns rows as IQueryable{FDUSWPSettings}
		/// </summary>
		public IQueryable<FDUSWPSettings> RowsQueryable
		{
			get
			{
				// Cast throws if Rows holds any object that is not FDUSWPSettings.
				return this.Rows.Cast<FDUSWPSettings>().AsQueryable();		
			}
		}
	#endregion
        
	}

}
