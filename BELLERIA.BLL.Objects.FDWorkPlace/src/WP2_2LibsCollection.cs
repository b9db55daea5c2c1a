        using System;
using BELLERIA.BLL.Document;
using System.ComponentModel;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using System.Collections.Generic;
				using System.Linq;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;
 
    
namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// Коллекция типов документов 'WP2_2Libs'
    /// </summary>
    public class WP2_2LibsCollection : RowCollection, IRowCollection
	{
        bool registered = false;
        /// <summary>
        /// создает коллекцию строк типа БИБЛИОТЕКИ и привязывает ее к документу 
        /// </summary>
        public WP2_2LibsCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// создает коллекцию строк типа БИБЛИОТЕКИ и привязывает ее к документу с определением владельца строки
        /// </summary>
        public WP2_2LibsCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// создает коллекцию строк типа БИБЛИОТЕКИ и привязывает ее к строке
        /// </summary>
        public WP2_2LibsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// создает коллекцию строк типа БИБЛИОТЕКИ и привязывает ее к строке с определением владельца строки
        /// </summary>
        public WP2_2LibsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// создает коллекцию строк типа БИБЛИОТЕКИ и привязывает ее к документу (опция с шаблоном)
        /// </summary>
        public WP2_2LibsCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// создает коллекцию строк типа БИБЛИОТЕКИ и привязывает ее к документу с определением владельца строки (опция с шаблоном)
        /// </summary>
        public WP2_2LibsCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// создает коллекцию строк типа БИБЛИОТЕКИ и привязывает ее к строке (опция с шаблоном)
        /// </summary>
        public WP2_2LibsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// создает коллекцию строк типа БИБЛИОТЕКИ и привязывает ее к строке с определением владельца строки (опция с шаблоном)
        /// </summary>
        public WP2_2LibsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        void initRowCollection()
        {
             
            registerRowCollection();
        }
        void registerRowCollection()
        {
             
            // Registration with the subscribing document happens at most once per collection
            // instance.
            if (registered) return;
                
             
            if (document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
             
        }


        /// <summary>
        /// версия коллекции строк
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }

        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQtSDQsdC40LHQu9C40L7RgtC10LrQuA==");
        }

        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
            // Virtual collections and read-only or detached documents refuse removal, and no
            // number is released in that case.
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly)
                return false;

            // Only unsaved rows give their sequence number back to the numerator; saved rows keep
            // their number.
            if (row.IsNew)
            {
                {
                    long number = 0;
                    // The number is parsed from the field's text, and if it does not parse as
                    // Int64 nothing is released.
                    if (Int64.TryParse(((WP2_2Libs)row).FIELD_Sequence.FieldValue.ToString(), out number))
                    {
                        // This numerator ID must match the one used in NewRow, or numbers would be
                        // released to a different sequence.
                        Document.Manager.NumeratorReleaseNumber(row, new Guid("bf4af698-c3df-417f-8356-8ecc2005e0ea"), number);
                    }
                }
            }
             
            return base.Remove(row);
        }

        /// <summary>
        /// Создать новую строку объекта в коллекции 
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }

        /// <summary>
        /// Создать новую строку объекта с ID в коллекции
        /// </summary>
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }

        /// <summary>
        /// Создать новую строку объекта в коллекции 
        /// </summary>
        /// <returns>строка типа БИБЛИОТЕКИ</returns>
        public WP2_2Libs NewRow()
        {
            if (isTemplate_) return null;
            return this.NewRow(Guid.NewGuid());
        }
        /// <summary>
        /// Создать новую строку объекта с ID в коллекции
        /// </summary>
        /// <returns>строка типа БИБЛИОТЕКИ</returns>
        public WP2_2Libs NewRow(Guid rowID)
        {
             
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;

            // проверка режима только чтение документа
            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) // документ только для чтения
            {
                return null;
            }

            bool rise_events = true;
            // Merge mode raises no events and draws no number, so merged rows keep the Sequence
            // they arrive with.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                rise_events = false;
            }

            
            WP2_2Libs newrow = new WP2_2Libs(this, ParentRow, rowID);
            
            if (rise_events)
            {
                RowCancelArgs e = new RowCancelArgs(newrow);
                //
                //Event Rise: BeforeNewRow
                Rise_OnBeforeNewRow(this, e);
                //
                if (((CancelEventArgs)e).Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
                    // A cancelled row is disposed before it is added or numbered, so no number has
                    // to be released.
                    newrow.Dispose();
                    newrow = null;
                    return null;
                }
            }
             

            newrow.IsNew = true;
            // The row is added to the collection before a number is drawn, so the numerator gets a
            // row that already belongs to the collection.
            Add(newrow);

            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
                #region Numerator
                // The numerator result is stored as int in the Sequence field.
                newrow.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(newrow, new Guid("bf4af698-c3df-417f-8356-8ecc2005e0ea"), string.Empty);
                #endregion
            }


            if (rise_events)
            {
                Rise_OnNewRow(this, new RowArgs(newrow));
                // The collection's NewRow event fires before the row's own event.
                newrow.Rise_OnNewRow(newrow, new RowArgs(newrow));
            }
             
            
            return newrow;
        }
        /// <summary>
        /// получить строку-шаблона для коллекции
        /// </summary>
        /// <returns>строка-шаблон для созданния новых строк в коллекции</returns>
        public override IRow getTemplateRow
        {
            get
            {
                // A template row is not added, not numbered and raises no events.
                WP2_2Libs row =  new WP2_2Libs(this, ParentRow, ParentTreeRow);
                
                return row;
            }
        }

        /// <summary>
        /// возвращает строку по идентификатору из коллекции
        /// </summary>
        /// <param name="id">идентификатор</param>
        /// <returns>строка типа БИБЛИОТЕКИ</returns>
        public new WP2_2Libs this[Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                return (WP2_2Libs)base[id];
            }
        }

        /// <summary>
        /// возвращает строку по идентификатору из коллекции + опционально отменять фильтрацию строк
        /// </summary>
        /// <param name="id">идентификатор</param>
        /// <param name="unfiltered">отменять фильтрацию строк</param>
        /// <returns>строка типа БИБЛИОТЕКИ</returns>
        public new WP2_2Libs this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (WP2_2Libs)base[id, unfiltered];
            }
        }

        /// <summary>
        /// возвращает строку по индексу в коллекции
        /// </summary>
        /// <param name="index">индекс в коллекции</param>
        /// <returns>строка типа БИБЛИОТЕКИ</returns>
        public new WP2_2Libs this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                return (WP2_2Libs)base[index];
            }
        }

        /// <summary>
        /// возвращает строку по индексу в коллекции + опционально отменять фильтрацию строк
        /// </summary>
        /// <param name="index">идентификатор</param>
        /// <param name="unfiltered">отменять фильтрацию строк</param>
        /// <returns>строка типа БИБЛИОТЕКИ</returns>
        public new WP2_2Libs this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (WP2_2Libs)base[index, unfiltered];
            }
        }

        /// <summary>
        /// возвращает строку по ключу в коллекции
        /// </summary>
        /// <param name="key">ключ в коллекции</param>
        /// <returns>строка типа БИБЛИОТЕКИ</returns>
        public new WP2_2Libs this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (WP2_2Libs)base[key];
            }
        }



        /// <summary>
        /// коллекция поддерживает только несколько строк типа генерируемой строки
        /// </summary>
        public override bool AllowMultiRows { get { return true; } }

        /// <summary>
        /// коллекция НЕ поддерживает дочерние строки в иерархии
        /// </summary>
        public override bool AllowChildRows { get { return false; } }

        /// <summary>
        /// Freeing resources releases the number of an unsaved row in the same way as Remove and
        /// always reports success.
        /// </summary>
        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
            if (row.IsNew)
            {
                long number = 0;
                if (Int64.TryParse(((WP2_2Libs)row).FIELD_Sequence.FieldValue.ToString(), out number))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("bf4af698-c3df-417f-8356-8ecc2005e0ea"), number);
                }
            }
            return true;
        }

        /// <summary>
        /// Every row is cast to WP2_2Libs, so the collection must hold only rows of this type.
        /// </summary>
        public IQueryable<WP2_2Libs> RowsQueryable { get { return this.Rows.Cast<WP2_2Libs>().AsQueryable<WP2_2Libs>(); } }
		
	}
}
