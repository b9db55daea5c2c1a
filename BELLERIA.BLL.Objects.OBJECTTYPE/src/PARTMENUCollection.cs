using System;
using System.Collections.Generic;
using System.Linq;

using BELLERIA.BLL.Document;
using System.Data;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    #region Rows collection
    // представляет собой коллекцию строк документа PARTMENU
    public class PARTMENUCollection : RowCollection, IRowCollection
    {
	    /// <summary>
	    /// Every constructor calls initRowCollection, so each collection subscribes to document
	    /// events once it is created.
	    /// </summary>
	    public PARTMENUCollection(string name, Document document, // документ, которому принадлежат строки коллекции
            IRow parentRow // Строка владелец коллекции, содержащей эти строки. null указывает, что это строки документа а не подчиненной строки.
            ) : base(name, document, parentRow)
        {
            initRowCollection();
        }

	    public PARTMENUCollection(string name, Document document, // документ, которому принадлежат строки коллекции
            IRow parentRow, // Строка владелец коллекции, содержащей эти строки. null указывает, что это строки документа а не подчиненной строки.
            IRow parentTreeRow // Строка владелец иерархического дерева
                ) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public PARTMENUCollection(string name,  // Внутренее имя коллекции
            IRow row, // строка владелец этой коллекции
            IRow parentRow // Строка владелец коллекции, содержащей эти строки. null указывает, что это строки документа а не подчиненной строки.
        )
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public PARTMENUCollection(string name,  // Внутренее имя коллекции
            IRow row, // строка владелец этой коллекции
            IRow parentRow, // Строка владелец коллекции, содержащей эти строки. null указывает, что это строки документа а не подчиненной строки.
            IRow parentTreeRow // Строка владелец иерархического дерева
            )
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        #region Вариант с шаблоном
        public PARTMENUCollection(string name,
            Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Конструктор для создания коллекции строк шаблона
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="document">документ</param>
        /// <param name="parentRow">родительская строка</param>
        /// <param name="parentTreeRow">строка иерархического дерева</param>
        /// <param name="template">true если коллекция строк шаблона</param>
        public PARTMENUCollection(string name, Document document, IRow parentRow, 
            IRow parentTreeRow, bool template)
            : base(name, document, parentRow, 
                    parentTreeRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Конструктор для создания коллекции строк шаблона
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="row">строка владелец коллекции</param>
        /// <param name="parentRow">родительская строка</param>
        /// <param name="template">true если коллекция строк шаблона</param>
        public PARTMENUCollection(string name, IRow row, IRow parentRow, 
            bool template) : base(name, row, parentRow, template) 
        {
            initRowCollection();
        }

        /// <summary>
        /// Конструктор для создания коллекции строк шаблона
        /// </summary>
        /// <param name="name">Имя коллекции</param>
        /// <param name="row">строка владелец коллекции</param>
        /// <param name="parentRow">родительская строка</param>
        /// <param name="parentTreeRow">строка иерархического дерева</param>
        /// <param name="template">true если коллекция строк шаблона</param>
        public PARTMENUCollection(string name, IRow row, IRow parentRow, 
            IRow parentTreeRow, bool template) : base(name, row, parentRow, 
                    parentTreeRow, template)
        {
            initRowCollection();
        }
        #endregion

        //============================================
        #region init
        bool registered = false;
        /// <summary>
        /// This wraps registration so that all constructors share one entry point.
        /// </summary>
        private void initRowCollection()
        {
                registerRowCollection();
        }
        /// <summary>
        /// Регистрация коллекции для подписки на события
        /// </summary>
        private void registerRowCollection()
        {
            // The flag keeps the collection from subscribing twice if registration is run again.
            if (registered)
                return;

            // Only documents that implement IObjectSubscriber get the subscription; for any other
            // document it is skipped without error.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }

            registered = true;
        }
        #endregion
        /// <summary>
        /// Версия. Используется только когда хотим создать строки переменной версии
        /// </summary>
        public override int Version
        {
            // This version is fixed at 1 for this row type.
            get 
            {
                // 
                // Наименование: Пункты меню
                // Имя без пробелов: PARTMENU
                // UID: c74a0b1c35ef40159b4ec1233abd970c
		        //
                return 1; 
            }
        }
        #region Caption
        /// <summary>
        /// Получить заголовок
        /// </summary>
        /// <returns>заголовок коллекции</returns>
        protected override string getTypeNameCaption()
        {
            // 
            // Наименование: Пункты меню
            // Имя без пробелов: PARTMENU
            // UID: c74a0b1c35ef40159b4ec1233abd970c
		    //
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGB0YLRgNC+0LrQuCDRgNCw0LfQtNC10LvQsA==");
        }
        #endregion
        #region ManualCode

        #endregion



        #region Методы
        #region Row functions
        /// <summary>
        /// Удалить строку
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override bool Remove(IRow row)
        {
            //
            // Данные
            //
            if (virtual_)
                return false;

            // Removal is refused on a read-only or missing document, and also on a virtual
            // collection. false means nothing was removed.
            if (document == null || document.ReadOnly)
                return false;

            if (row.IsNew)
            {}
            //
            // Код программиста
            //

            return base.Remove(row);
        }
        /// <summary>
        /// Использовать только для шаблонов
        /// </summary>
        /// <returns></returns>
        IRow IRowCollection.NewRow()
        {
            // The interface form forwards to the typed NewRow, so template and read-only checks
            // apply to it as well.
            return NewRow();
        }
        /// <summary>
        /// Использовать только для шаблонов 
        /// </summary>
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Создать новую строку. Если документ в режиме просмотра новая строка не создается
        /// </summary>
        public PARTMENU NewRow()
        {
            // Template collections never create real rows, so callers must handle a null result.
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }
        /// <summary>
        /// Создать новую строку
        /// </summary>
        public PARTMENU NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;

            if (virtual_)
                return null;

            if (document == null)
                return null;

            

            // In browse mode a read-only document still gets a row without events; in other modes
            // a read-only document gets none.
            if (document.DocumentStateMode != DocumentStateModeResult.loading
                &&
                Document.ReadOnly
                )
            {
                return null;
            }

            //
            // Данные
            //

            PARTMENU result = null;

            
            //
            // Код программиста
            //

            bool b = true;
            // b is false only in browse mode, so in that mode both before-new and new-row events
            // are skipped.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                b = false;
            }
            // The row is built before the cancellable event so handlers can inspect it; if the
            // event is cancelled it is disposed and never added.
            result = new PARTMENU(this, ParentRow, rowID);
            if (b)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs eex =
                        new BELLERIA.BLL.Document.Events.RowCancelArgs(result);
                Rise_OnBeforeNewRow(this, eex);

                // On cancel the reason is raised as an error message and null is returned, so the
                // collection stays unchanged.
                if (eex.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(eex.Reason,
                        BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.error));
                    result.Dispose();
                    result = null;
                    return null;
                }
            }
            
            // The row is marked new before it is added, so handlers of the Add step already see it
            // as unsaved.
            result.IsNew = true;
            this.Add(result);

	        //
	        // Код программиста
	        //
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }
	        //
	        // Код программиста
	        //
            if (b)
            {
                // The collection-level event fires before the row-level event, and both fire only
                // after the row is in the collection.
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(result));
                result.Rise_OnNewRow(result, new BELLERIA.BLL.Document.Events.RowArgs(result));
            }
            return result;
        }
        #endregion
        #region GetTemplateRow
        /// <summary>
        /// Получить строку шаблона
        /// </summary>
        public override IRow getTemplateRow
        {
            // A new template row is built on every read, so two reads never return the same
            // instance.
            get
            {
                PARTMENU row = new PARTMENU(this, ParentRow, ParentTreeRow);
                return row;
            }
        }
        #endregion
        #endregion
        #region Public indexers
        /// <summary>
        /// Доступ к строке по уникальному идентификатору
        /// </summary>
        public PARTMENU this[System.Guid id]
        {
            get
            {
                // All indexers return null on template collections instead of looking up rows.
                if (isTemplate_)
                    return null;

                // The cast assumes the base lookup returns a PARTMENU row or null; any other row
                // type would throw InvalidCastException.
                return (PARTMENU)base[id];
            }
        }
        /// <summary>
        /// Доступ к строке по уникальному идентификатору
        /// </summary>
        public PARTMENU this[System.Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (PARTMENU)base[id,unfiltered];
            }
        }

        /// <summary>
        /// Доступ к строке по позиции
        /// </summary>
        public PARTMENU this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (PARTMENU)base[index];
            }
        }
        /// <summary>
        /// Доступ к строке по позиции
        /// </summary>
        public PARTMENU this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (PARTMENU)base[index, unfiltered];
            }
        }

        /// <summary>
        /// Доступ к строке по позиции
        /// </summary>
        public PARTMENU this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (PARTMENU)base[key];
            }
        }
        #endregion
        #region virtual properties
        /// <summary>
        /// Можно ли добавлять строки
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Может ли коллекция содержать дочерние подчиненные строки
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }
        #endregion

protected override bool FreeRowResources(IRow row)
        {
            // Returning true asks the base class to free the inner resources of child rows, both
            // new and existing.
            if (row.IsNew)
            {
            }
            //
            // Код программиста
            //

            // вернуть true если нужно очищать внутреннии ресурсы подчиненных строк
            // если очистка не нужна то можно ничего не делать
            return true;
        }

        #region AS IQueryable
        /// <summary>
        /// Коллекция строк как IQueryable.
        /// </summary>
        public IQueryable<PARTMENU> RowsQueryable
        {
            get
            {
                // This queries the rows in memory through LINQ; each read wraps the current Rows.
                return Rows.Cast<PARTMENU>().AsQueryable();
            }
        }
        #endregion
    }
    #endregion
}
