using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Linq;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
    /// <summary>
    /// Класс описывает структуру коллекции <b>строк документа типа FDGenDocToDB</b>
    /// Класс автоматически генерируется поисстеме автоматически при каждой загрузке или обновлении конфигурации.
    /// Настройка правил генерации класса описаны в свойствах объекта раздела.
    /// Класс содержит вспомогательные константы и набор свойств, позволяяющих работать со строкой документа средствами
    /// языка программирования C#, с поддержкой опций времени разработки (IntelliSense, compile time error checking)
    /// Данный класс не рекомендуется модифицировать ввиду автоматического обновления класса при записи объекта раздела.
    /// Все изменения будут записаны. Для запрета перезаписи класса следует выставить опцию <b>AllowModifyDocumentClass</b>  объекта раздела конфигурации (ветвь Folders) в состояние FALSE.
    /// </summary>
    public class FDGenDocToDBCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// This flag ensures the collection subscribes to its document only once, even if
        /// initialization is repeated.
        /// </summary>
        private bool registered = false;

        /// <summary>
        /// Создает новый объект коллекции строк документа типа: FDGenDocToDB
        /// </summary>
        /// <param name="name">Имя коллекции строк в базе данных. Соответствует значению поля CollectionName строки коллекции строк документа конфигурации</param>
        /// <param name="document">Документ-владелец данной коллекции строк</param>
        /// <param name="parentRow">Строка-владелец данной коллекции строк</param>
        public FDGenDocToDBCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создает новый объект коллекции строк документа типа: FDGenDocToDB
        /// </summary>
        /// <param name="name">Имя коллекции строк в базе данных. Соответствует значению поля CollectionName строки коллекции строк документа конфигурации</param>
        /// <param name="document">Документ-владелец данной коллекции строк</param>
        /// <param name="parentRow">Строка-владелец данной коллекции строк</param>
        /// <param name="parentTreeRow">Строка - предок библиотечного дерева</param>
        public FDGenDocToDBCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создает новый объект коллекции строк документа типа: FDGenDocToDB
        /// </summary>
        /// <param name="name">Имя коллекции строк в базе данных. Соответствует значению поля CollectionName строки коллекции строк документа конфигурации</param>
        /// <param name="row">Строка-владелец данной коллекции строк</param>
        /// <param name="parentRow">Строка-владелец данной коллекции строк</param>
        public FDGenDocToDBCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создает новый объект коллекции строк документа типа: FDGenDocToDB
        /// </summary>
        /// <param name="name">Имя коллекции строк в базе данных. Соответствует значению поля CollectionName строки коллекции строк документа конфигурации</param>
        /// <param name="row">Строка-владелец данной коллекции строк</param>
        /// <param name="parentRow">Строка-владелец данной коллекции строк</param>
        /// <param name="parentTreeRow">Строка - предок библиотечного дерева</param>
        public FDGenDocToDBCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создает новый объект коллекции строк документа типа: FDGenDocToDB
        /// </summary>
        /// <param name="name">Имя коллекции строк в базе данных. Соответствует значению поля CollectionName строки коллекции строк документа конфигурации</param>
        /// <param name="document">Документ-владелец данной коллекции строк</param>
        /// <param name="parentRow">Строка-владелец данной коллекции строк</param>
        public FDGenDocToDBCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создает новый объект коллекции строк документа типа: FDGenDocToDB
        /// </summary>
        /// <param name="name">Имя коллекции строк в базе данных. Соответствует значению поля CollectionName строки коллекции строк документа конфигурации</param>
        /// <param name="document">Документ-владелец данной коллекции строк</param>
        /// <param name="parentRow">Строка-владелец данной коллекции строк</param>
        /// <param name="parentTreeRow">Строка - предок библиотечного дерева</param>
        public FDGenDocToDBCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создает новый объект коллекции строк документа типа: FDGenDocToDB
        /// </summary>
        /// <param name="name">Имя коллекции строк в базе данных. Соответствует значению поля CollectionName строки коллекции строк документа конфигурации</param>
        /// <param name="row">Строка-владелец данной коллекции строк</param>
        /// <param name="parentRow">Строка-владелец данной коллекции строк</param>
        public FDGenDocToDBCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Создает новый объект коллекции строк документа типа: FDGenDocToDB
        /// </summary>
        /// <param name="name">Имя коллекции строк в базе данных. Соответствует значению поля CollectionName строки коллекции строк документа конфигурации</param>
        /// <param name="row">Строка-владелец данной коллекции строк</param>
        /// <param name="parentRow">Строка-владелец данной коллекции строк</param>
        /// <param name="parentTreeRow">Строка - предок библиотечного дерева</param>
        public FDGenDocToDBCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        private void initRowCollection()
        {
            registerRowCollection();
        }
     
        private void registerRowCollection()
        {
            // A second call returns early, so the document never receives duplicate subscriptions
            // for one collection.
            if (registered) return;
            // A document that does not implement IObjectSubscriber is skipped, but the collection
            // is still marked as registered.
            if (document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                (document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        /// <summary>
        ///  Выполняет обращение к версии типа: FDGenDocToDB. На данный момент поддерживается только одна версия DocType_Version = 1
        /// </summary>
        /// <value>DocType_Version = 1</value>
        public override int Version { get { return 1; } }

        ///<summary>Возвращает заглавие информационного типа теущей коллекции строк</summary>
        ///<returns>Текстовое заглавие типа теущей коллекции строк</returns>
        protected override string getTypeNameCaption()
        {
            // This is the same encoded caption that the row type uses in initRow.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGLINCyINGD0YHRgtCw0L3QvtCy0LrRgw==");
        }

        /// <summary>
        /// Метод, удаляющий строку из коллекции строк
        /// </summary>
        ///<param name="row">Строка, которую требуется удалить</param>
        ///<returns>True - строка была удалена, False - нет</returns>
        public override bool Remove(IRow row)
        {
            // Virtual collections and collections without a writable document refuse removal and
            // return false instead of throwing.
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;
            if (row.IsNew)
            {
            
            }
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

        /// <summary>
        /// Добавляет новую строку в коллекция строк
        /// </summary>
        /// <return>Строка, добавленная в коллекцию строк</return>
		public FDGenDocToDB NewRow()
		{
		    // A template collection never creates rows. The public overload returns null instead
		    // of generating an ID.
		    if (isTemplate_) return null;
		    return this.NewRow(System.Guid.NewGuid());
		}

        /// <summary>
        /// Добавляет новую строку в коллекция строк
        /// </summary>
        /// <return>Строка, добавленная в коллекцию строк</return>
		public FDGenDocToDB NewRow(System.Guid rowID)
		{
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
		    // Loading bypasses the read-only check, so stored rows can be added to a read-only
		    // document.
		    if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
		    {
                return null;
		    }
            bool rise_events = true;
		    if (document.DocumentStateMode == DocumentStateModeResult.loading)
		    {
                // In report mode, rows are added silently and neither the before-event nor the
                // after-events are raised.
                rise_events = false;

		    }
            // This constructor marks the row as new and writes rowID into its ID field. The row is
            // not yet part of the collection.
            FDGenDocToDB newRow = new FDGenDocToDB(this, base.ParentRow, rowID);
            if (rise_events)
            {
		        // The before-event gets the fully built row, so handlers can inspect its fields
		        // before deciding.
		        RowCancelArgs cancArg = new RowCancelArgs(newRow);
		        Rise_OnBeforeNewRow(this, cancArg);

                if (cancArg.Cancel)
		        {
		            // The cancel reason is sent to listeners as a warning before the row is
		            // discarded.
		            Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(cancArg.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
		            // A cancelled row is disposed and never added, and the caller receives null.
		            newRow.Dispose();
		            newRow = null;
                    return null;
		        }
            }

            // IsNew is set again here because the constructor's flag may have been changed by the
            // constructor hooks or by event handlers.
            newRow.IsNew = true;
		    // The row joins the collection only after the before-event has passed.
		    this.Add(newRow);
		    if (document.DocumentStateMode != DocumentStateModeResult.loading)
		    { }

            if (rise_events)
            {
                // Listeners on the collection are notified first, then listeners on the row
                // itself, both after the row is already in the collection.
                Rise_OnNewRow(this, new RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
            }
            return newRow;
		}

        /// <summary>
        /// свойство, возвращающее строку-шаблон
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                // Each read builds a fresh template row that is never added to the collection.
                // Callers should not expect the same instance twice.
                FDGenDocToDB row = new FDGenDocToDB(this, base.ParentRow, base.ParentTreeRow);
                return row;
            }
        }

        /// <summary>
        /// Индексатор коллекции строк документа, позволяющий обращаться но номеру строки (ID) строки в коллекции. 
        /// Номер строки (Ключевое поле строки - ID) соответствует первичному ключу в базе данные. 
        /// Обратите внимание, порядковый номер строки в коллекции не зависит от номера строки в базе данных.
        /// </summary>
        /// <value>Номер строки (Ключевое поле строки - ID) коллекции строк документа.</value>
        public FDGenDocToDB this[System.Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                // A missing ID passes through as null. A row of another type under that ID makes
                // the cast throw.
                return (FDGenDocToDB)base[id];
            }
        }

        /// <summary>
        /// Свойство возвращает строку документа по ключевому значению. Для словарей и документов типа "Таблица с древовидной 
        /// структурой строк" параметр unfiltered игнорируется и действует как связка в виде: dl.Rows[id]
        /// </summary>
        /// <param name="id">Числовое значение, соответствующее значению ключа в базе данных</param>
        /// <param name="unfiltered">Строка возвращается вне зависимости от наличия пользовательских фильтров, примененных к журналу</param>
        public FDGenDocToDB this[System.Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDGenDocToDB)base[id, unfiltered];
            }
        }

        /// <summary>
        /// Индексатор коллекции строк документа, позволяющий обращаться но порядковому номеру строки в коллекции. 
        /// Порядковый номер строки в коллекции не зависит от номера строки в базе данных (см свойство Row_ID) строки документа.
        /// Порядковый номер строки в коллекции не соответствует ключу строки в базе данных.
        /// <b>ВНИМАНИЕ!!</b> Данный индексатор не позволяет использовать в качестве параметра
        /// идентификтор строки документа без его пребразования к типу int. Например, с помощью f.FieldInt.Value, или метода 
        /// Int32.Parse().
        /// </summary>
        /// <value>Порядковый номер, соответствующий  порядковому номеру строки в коллекции строк.</value>
        public FDGenDocToDB this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                // The index is a position in the collection, not the row's database key.
                return (FDGenDocToDB)base[index];
            }
        }

        /// <summary>
        /// Свойство возвращает строку документа по порядковому номеру строки документа в журнале. Для словарей и документов типа "Таблица с древовидной 
        /// структурой строк" параметр unfiltered игнорируется и действует как связка в виде: dl.Rows[index]
        /// </summary>
        /// <param name="index">Порядковый номер строки в журнале</param>
        /// <param name="unfiltered">Строка возвращается вне зависимости от наличия пользовательских фильтров, примененных к журналу</param>
        public FDGenDocToDB this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDGenDocToDB)base[index, unfiltered];
            }
        }

        /// <summary>
        /// Индексатор коллекции строк документа, позволяющий обращаться но строковому содержанию 
        /// заголовка строки в коллекции. Строковое содержание конфигурируется в 
        /// <b>CollectionSummary</b> при генерации системы.
        /// Обратите внимание, порядковый номер строки в коллекции не зависит от номера строки в базе данных.
        /// </summary>
        /// <value>Строковое содержание, соответствующее заголовку строки в коллекции (см свойство SUMMARY)</value>
        public FDGenDocToDB this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                // The key is matched against row summaries, which may not be unique, so the row
                // returned for a repeated summary depends on the base lookup.
                return (FDGenDocToDB)base[key];
            }
        }

        /// <summary>
        /// Свойство, описывающее множественность дочерних строк коллекции. Если возвращается TRUE, то для объекта коллекции строк source.Rows создаваемые сторки с помощью вызова  source.NewRow()
        /// будут добавлены и сохранены в базе данных с множественной вставкой. Обратите внимание, что в случае вида строки древовидного документа свойство документа 
        /// "Таблица с древовидной структурой строк" становится доступным только для чтения.
        /// </summary>
        /// <value>true - типа строки позволяет добавлять строки множественно</value>
        public override bool AllowMultiRows { get { return true; } }

        /// <summary>
        /// Свойство, описывающее способность коллекции строк создавать дочерние строки. Если возвращается TRUE, то для объекта коллекции строк source.Rows создаваемые сторки с помощью вызова  row.PieceByKey(key)
        /// будут добавлены в конец коллекции коллекцию строк type="FDGenDocToDB"
        /// </summary>
        public override bool AllowChildRows { get { return false; } }

        /// <summary>
        /// Метод вызывается перед тем, как данная строки будет удалена из коллекции строк. Выполняет очистку памяти строки удаленной из коллекции строк документа.
        /// </summary>
        /// <param name="row">Строка, перед удалением из коллекции</param>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }
            // Removal is never blocked here, whether the row is new or stored.
            return true;
        }

        /// <summary>
        /// Возвращает строки коллекции типа FDGenDocToDB для выполнения LINQ-запросов
        /// </summary>
        public System.Linq.IQueryable<FDGenDocToDB> RowsQueryable
        {
            get
            {
                // Cast throws during enumeration if the collection holds a row of another type.
                // AsQueryable wraps the in-memory rows, so LINQ queries run in memory and not in
                // the database.
                return Rows.Cast<FDGenDocToDB>().AsQueryable();
            }
        }
    }
}
