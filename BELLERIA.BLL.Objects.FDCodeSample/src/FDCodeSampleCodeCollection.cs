using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDCodeSample
{
	/// <summary>
	/// Collection of FDCodeSampleCode rows. New rows go through NewRow so that the document's
	/// read-only and copy modes and the before and after events are respected.
	/// </summary>
	public class FDCodeSampleCodeCollection : RowCollection, IRowCollection
    {

       /// <summary>
       /// Guards against subscribing this collection to the document more than once.
       /// </summary>
       private bool registered = false;
// Types of inner rows
//                   "Sequence" : FDCodeSampleCode

       /// <summary>
       ///  Строки коллекции 
       /// </summary>
       /// <param name="name">ИМя коллекции</param>
       /// <param name="document">Базовый документ</param>
       /// <param name="parentRow">Родительская строка или null</param> 
       public FDCodeSampleCodeCollection(string name, Document document, IRow parentRow):base(name, document, parentRow)
       {
           // Every constructor ends here so the collection is subscribed to its document's events
           // whatever path created it.
           initRowCollection();
       }
       
       /// <summary>
       ///  Строки коллекции 
       /// </summary>
       /// <param name="name">Имя коллекции</param>
       /// <param name="document">Базовый документ</param>
       /// <param name="parentRow">Родительская строка или null</param>
       /// <param name="parentTreeRow">Ближайшая вышестоящая строка - предок </param>
       public FDCodeSampleCodeCollection(string name, Document document, IRow parentRow, IRow parentTreeRow):base(name, document, parentRow, parentTreeRow)
       {
           initRowCollection();
       }

       /// <summary>
       ///  Строки коллекции 
       /// </summary>
       /// <param name="name">Имя коллекции</param>
       /// <param name="row">Родительский документ</param>
       /// <param name="parentRow">Родительская строка или null</param> 
       public FDCodeSampleCodeCollection(string name, IRow row, IRow parentRow):base(name, row,parentRow)
       {
           initRowCollection();  
       }

       /// <summary>
       ///  Строки коллекции 
       /// </summary>
       /// <param name="name">Имя коллекции</param>
       /// <param name="row">Родительский документ</param>
       /// <param name="parentRow">Родительская строка или null</param>
       /// <param name="parentTreeRow">Ближайшая вышестоящая строка - предок </param>
       public FDCodeSampleCodeCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow):base(name, row,parentRow, parentTreeRow)
       {
           initRowCollection(); 
       } 

       /// <summary>
       ///  Строки коллекции 
       /// </summary>
       /// <param name="name">Имя коллекции</param>
       /// <param name="document">Базовый документ</param>
       /// <param name="parentRow">Родительская строка или null</param>
       /// <param name="template">Флаг, указывающий что требуется создать шаблонную строку</param>
       public FDCodeSampleCodeCollection(string name, Document document, IRow parentRow, bool template):base(name, document, parentRow, template)
       {
            initRowCollection();
       }
       
       /// <summary>
       ///   Строки коллекции 
       /// </summary>
       /// <param name="name">Имя коллекции</param>
       /// <param name="document">Базовый документ</param>
       /// <param name="parentRow">Родительская строка или null</param>
       /// <param name="parentTreeRow">Ближайшая вышестоящая строка - предок </param>
       /// <param name="template">Флаг, указывающий что требуется создать шаблонную строку</param>
       public FDCodeSampleCodeCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template):base(name, document, parentRow, parentTreeRow, template)
       {
           initRowCollection();
       }

       /// <summary>
       ///  Строки коллекции 
       /// </summary>
       /// <param name="name">Имя коллекции</param>
       /// <param name="row">Родительский документ</param>
       /// <param name="parentRow">Родительская строка или null</param>
       /// <param name="template">Флаг, указывающий что требуется создать шаблонную строку</param>
       public FDCodeSampleCodeCollection(string name, IRow row, IRow parentRow, bool template):base(name, row, parentRow, template)
       {
           initRowCollection(); 
       }

       /// <summary>
       ///   Строки коллекции 
       /// </summary>
       /// <param name="name">Имя коллекции</param>
       /// <param name="row">Родительский документ</param>
       /// <param name="parentRow">Родительская строка или null</param>
       /// <param name="parentTreeRow">Ближайшая вышестоящая строка - предок </param>
       /// <param name="template">Флаг, указывающий что требуется создать шаблонную строку</param>
       public FDCodeSampleCodeCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template):base(name, row, parentRow, parentTreeRow, template)
       {
           initRowCollection();
       } 

       private void initRowCollection()
       {     
           registerRowCollection();
           
       }
                                 
       /// <summary>
       /// Subscribes only when the document implements IObjectSubscriber. Otherwise the flag is
       /// still set, so no second attempt is made later.
       /// </summary>
       private void registerRowCollection()
       {
            if (registered)
                return;
                
            
            if(document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
            
            registered = true;
       }
       
       public override int Version
       {
           get { return 1; }
       }


       protected override string getTypeNameCaption()
       {
           // The caption is stored as Base64 text and turned into a string when it is read.
           return SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGA0Ysg0LrQvtC00LA=");
       }

       /// <summary>
       /// Removal is refused for a virtual collection, a missing document or a read-only document.
       /// In those cases the base is never called, and false is returned.
       /// </summary>
       public override bool Remove(IRow row)
       {
           // нельзя удалить виртуальную строку
           if (virtual_)
                return false;
                
           // документ удален или в режиме ReadOnly
           if (document == null || document.ReadOnly)
                return false;

           return base.Remove(row);
                    
       }
       
       IRow IRowCollection.NewRow()
       {
           return NewRow();
       }
       
       IRow IRowCollection.NewRow(Guid rowID)
       {
           return NewRow(rowID);
       }
       
       /// <summary>
       /// Создать новую строку и добавить ее в коллекцию
       /// </summary>
       /// <returns>Созданная строка</returns>
       public FDCodeSampleCode NewRow()
       {
            // Зашаблонная коллекция
            if (isTemplate_)
                return null;
            
            // A new Guid is made only after the template check, so template collections never mint
            // ids.
            return NewRow(Guid.NewGuid());
       }
       
       /// <summary>
       /// Returns null, not an exception, whenever the collection is a template or virtual, has no
       /// document, or the document is read-only outside Copy mode. Callers must check for null.
       /// </summary>
       public FDCodeSampleCode NewRow(Guid rowID)
       {
            // Зашаблонная коллекция
            if (isTemplate_)
                return null;
            
            // нельзя добавлять строки в виртуальную коллекцию 
            if(virtual_)
                return null;
            
            // у коллекции отсутствует документ
            if(document == null)
                return null;
            
            // документ помечен только на чтение
            if(document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
               return null;
            }
            // обработчики событий можно выполнять только для внедренных в документ коллекций
            bool rising = true;
                    
            // возможна вставка строки в коллекцию без срабатывания событий
            // это полезно при копировании строк или при рекурсивной вставке родительский - дочерний объект 
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                rising = false;
            }

            // The row is built before the before-event so handlers can inspect it. It is not yet
            // in the collection.
            FDCodeSampleCode row = new FDCodeSampleCode(this, ParentRow,rowID);

            if (rising)
            {
                RowCancelArgs eBefore = new RowCancelArgs(row);       
                Rise_OnBeforeNewRow(this, eBefore);
                     
                // A cancelled insert raises a warning carrying the handler's reason and disposes
                // the unattached row, then returns null.
                if(eBefore.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(eBefore.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;                    
                    return null;
                }

            }

            // IsNew is set before Add so that anything reacting to the add already sees the row as
            // new.
            row.IsNew = true;
            Add(row);

            //////////////////////
            /// OnAfterNewRow
            /////////////////////
            if (rising)
            {
                /// Событие возникает, когда строкаемые данные уже введены в строку и можно их 
                /// анализировать
                Rise_OnNewRow(this, new RowArgs(row));
                         
                // Событие возникает, когда строкаемые данные уже введены в строку и можно их 
                // анализировать
                row.Rise_OnNewRow(row, new RowArgs(row));
                 
            }
                 
            return row;
       }                
       
       /// <summary>
       /// Each read builds a fresh, unattached row. It does not return a cached one.
       /// </summary>
       public override IRow getTemplateRow
       {
           get 
           {
               FDCodeSampleCode newRow = new FDCodeSampleCode(this, ParentRow, ParentTreeRow);
               
               return newRow;           
           }
       }
            
       /** Свойства доступа к полям коллекции */

       
       public FDCodeSampleCode this[System.Guid id]
       {
            get 
            { 
                // Every indexer returns null on a template collection instead of asking the base.
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCode)base[id];
            }
       }
            
       public FDCodeSampleCode this[Guid id, bool unfiltered]
       {
            get 
            { 
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCode)base[id, unfiltered];
            }
       }

       public FDCodeSampleCode this[int index]
       {
            get 
            { 
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCode)base[index];
            }
       }
            
       public FDCodeSampleCode this[int index, bool unfiltered]
       {
            get 
            { 
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCode)base[index, unfiltered];
            }
       }

       public FDCodeSampleCode this[string key]
       {
            get 
            { 
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCode)base[key];
            }
       }


       
       public override bool AllowMultiRows
       {
            get { return true; }
       }

                    
       public override bool AllowChildRows
       {
           get { return false; }
       }

               
       protected override bool FreeRowResources(IRow row)
       {
            return true;
        }

        
        /// <summary>
        /// Rows are cast to FDCodeSampleCode, so a row of another type would throw when enumerated.
        /// </summary>
        public IQueryable<FDCodeSampleCode> RowsQueryable
        {
            get { return Rows.Cast<FDCodeSampleCode>()?.AsQueryable(); }
        }
        
    }
}
