/*
 * Holds the FLDDEFAULT rows of an OBJECTTYPE document and hands out typed rows to callers. Every
 * constructor ends in registerRowCollection, which subscribes the collection to its document once
 * when the document is an IObjectSubscriber. NewRow creates a row, lets handlers of the
 * before-new-row event cancel it, adds it to the collection and raises the new-row events; it
 * skips the events while the document is loading. The typed indexers cast base lookups to
 * FLDDEFAULT and return null for template collections. Remove refuses the virtual, document-less
 * and read-only cases before calling the base.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using System.Linq;
using System.Linq.Expressions;

using System.ComponentModel;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
//______________________________________________________________TRowCollection_____________________________________________________

    public class FLDDEFAULTCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
    {


        #region Constructor region
            /// <summary>
            /// Guards registerRowCollection so a collection subscribes to its document at most
            /// once.
            /// </summary>
            private bool registered = false;
            
            /// <summary>
            /// All eight constructors only pass their arguments to the base and then call
            /// initRowCollection.
            /// </summary>
            public FLDDEFAULTCollection(String name, Document document, IRow parentRow): base(name, document, parentRow)
            {
                initRowCollection();
            }


            public FLDDEFAULTCollection(String name, Document document, IRow parentRow, IRow parentTreeRow): base(name, document, parentRow, parentTreeRow)
            {
                initRowCollection();
            }


            public FLDDEFAULTCollection(String name, IRow row, IRow parentRow) : base(name, row, parentRow)
            {
                initRowCollection();
            }


            public FLDDEFAULTCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow): base(name, row, parentRow, parentTreeRow)
            {
                initRowCollection();
            }

            public FLDDEFAULTCollection(String name, Document document, IRow parentRow, bool template): base(name, document, parentRow, template)
            {
                initRowCollection();
            }


            public FLDDEFAULTCollection(String name, Document document, IRow parentRow, IRow parentTreeRow, bool template): base(name, document, parentRow, parentTreeRow, template)
            {
                initRowCollection();
            }

            public FLDDEFAULTCollection(String name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
            {
                initRowCollection();
            }

            public FLDDEFAULTCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow, bool template): base(name, row, parentRow, parentTreeRow, template)
            {
                initRowCollection();
            }




            private void initRowCollection()
            {
                registerRowCollection();
            }

            /// <summary>
            /// registered is set even when the document is not a subscriber, so a second call does
            /// nothing in either case.
            /// </summary>
            private void registerRowCollection()
            {
                if (registered) return;
                if (document is IObjectSubscriber)
                {
                    (document as IObjectSubscriber).SubScribe_RowCollection(this as IRowCollection);
                }

                registered = true;

            }

        #endregion Constructor region


        /// <summary>
        /// Получить версию объекта
        /// </summary>
        public override int Version
        {
            // Fixed at 1 for this collection type.
            get
            {
                return 1;
            }
        }



        protected override String getTypeNameCaption()
        {
            // Uses the same encoded caption string that the row sets as its caption.
            return BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JfQvdCw0YfQtdC90LjQtSDQv9C+INGD0LzQvtC70YfQsNC90LjRjg==");
        }



        /// <summary>
        /// Удаляет строку из коллекции, строка не физически удаляется из списка и может быть добавлена обратно. 
        /// Для физического удаления исползуйте метод RemoveFinaly у коллекци или метод DeleteFinaly у строки.
        /// Для помещения стоки в корзину используйте метод Delete строки
        ///</summary>
        /// <param name="row">Строка, которую необходимо удалить</param>
        /// <returns>Результат удаления</returns>
        public override bool Remove(IRow row)
        {
            // Virtual collections, collections without a document and read-only documents answer
            // false without asking the base.
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;
            return base.Remove(row);
        }



        /// <summary>
        /// The explicit interface versions forward to the typed methods, so callers using
        /// IRowCollection still receive FLDDEFAULT instances.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Generates a new Guid for each row; template collections get null.
        /// </summary>
        public FLDDEFAULT NewRow()
        {
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Returns null for template, virtual or document-less collections. It also returns null
        /// for a read-only document, unless the document is loading; during loading a read-only
        /// document still accepts new rows.
        /// </summary>
        public FLDDEFAULT NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                if (Document.ReadOnly)
                {
                    return null;
                }
            }
            // While loading, no events are raised, so rows created then cannot be cancelled and
            // are not announced.
            bool raiseevents = true;
            if(document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                raiseevents = false;
            }
            // The row is built before the cancel check so the event arguments can carry it. A
            // cancelled row is disposed and never added.
            FLDDEFAULT row = new FLDDEFAULT(this, ParentRow, rowID);
            if(raiseevents)
            {
                RowCancelArgs cea = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cea);
                if (cea.Cancel)
                {
                    // The cancel reason is reported as an error information event before null is
                    // returned.
                    Rise_OnInformation(this, new InfoEventArg(cea.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // Add comes before the new-row events, so handlers find the row already in the
            // collection.
            row.IsNew = true;
            Add(row);

            if(raiseevents)
            {
                // The collection's event fires first, then the row's own event.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }


        /// <summary>
        /// Получить шаблонную строку
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                // Builds a fresh row on each call with the three-argument constructor. That
                // constructor does not set isNew itself, and this getter does not call Add.
                FLDDEFAULT row = new FLDDEFAULT(this, ParentRow, ParentTreeRow);
                return row;
            }
        }


        /// <summary>
        /// Получить строку коллекции по идентификатору
        /// </summary>
        /// <param name="id">Идентификатор строки</param>
        new public FLDDEFAULT this[Guid id]
        {
            get
            {
                // Template collections get null from every typed indexer. Otherwise the base
                // result is cast, so a row of another type would throw InvalidCastException, while
                // a null base result stays null.
                if(isTemplate_) return null;
                return (FLDDEFAULT)base[id];
            }
        }


        /// <summary>
        /// Получить строку коллекции по идентификатору
        /// </summary>
        /// <param name="id">Идентификатор строки</param>
        /// <param name="unfiltered">true, если строку нужно получить из результата без применения отбора</param>
        new public FLDDEFAULT this[Guid id, bool unfiltered]
        {
            get
            {
                if(isTemplate_) return null;
                return (FLDDEFAULT)base[id, unfiltered];
            }
        }


        /// <summary>
        /// Получить строку коллекции по порядковому номеру в коллекции
        /// </summary>
        new public FLDDEFAULT this[int index]
        {
            get
            {
                if(isTemplate_) return null;
                return (FLDDEFAULT)base[index];
            }
        }


        /// <summary>
        /// Получить строку коллекции по порядковому номеру в коллекции
        /// </summary>
        new public FLDDEFAULT this[int index, bool unfiltered]
        {
            get
            {
                if(isTemplate_) return null;
                return (FLDDEFAULT)base[index, unfiltered];
            }
        }


        public new FLDDEFAULT this[String key]
        {
            get
            {
                if(isTemplate_) return null;
                return (FLDDEFAULT)base[key];
            }
        }

        /// <summary>
        /// Разрешает наличие строк дочерней таблицы
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                // Multiple rows are allowed, but AllowChildRows below forbids child rows.
                return true;
            }

        }
        /// <summary>
        /// Разрешает наличие дочерних строк
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                return false;
            }

        }

        #region SubTypes_Methods
        protected override bool FreeRowResources(IRow row)
        {
            // Reports success without releasing anything for these rows.
            return true;
        }

        #endregion SubTypes_Methods

        public IQueryable<FLDDEFAULT> RowsQueryable
        {
            get
            {
                // Wraps the current Rows in an in-memory IQueryable. Cast throws during
                // enumeration if Rows holds another type, and queries run against Rows as it is
                // when they are enumerated.
                return Rows.Cast<FLDDEFAULT>().AsQueryable();
            }
        }
        
    }
}
