using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDCodeSample.Resources;



namespace BELLERIA.BLL.Objects.FDCodeSample
{
	/// <summary>
	/// Collection of FDCodeSampleCodeComment rows. Its creation, removal and event rules match the
	/// code entry collection.
	/// </summary>
	public class FDCodeSampleCodeCommentCollection : RowCollection, IRowCollection
    {

       /// <summary>
       /// Keeps the collection from subscribing to its document twice.
       /// </summary>
       private bool registered = false;
// Types of inner rows
//                    "CodeComment" : FDCodeSampleCodeComment

       /// <summary>
       ///  Строки коллекции 
       /// </summary>
       /// <param name="name">ИМя коллекции</param>
       /// <param name="document">Базовый документ</param>
       /// <param name="parentRow">Родительская строка или null</param> 
       public FDCodeSampleCodeCommentCollection(string name, Document document, IRow parentRow):base(name, document, parentRow)
       {
           // All constructors end here so that every instance gets its event subscription.
           initRowCollection();
       }
       
       /// <summary>
       ///  Строки коллекции 
       /// </summary>
       /// <param name="name">Имя коллекции</param>
       /// <param name="document">Базовый документ</param>
       /// <param name="parentRow">Родительская строка или null</param>
       /// <param name="parentTreeRow">Ближайшая вышестоящая строка - предок </param>
       public FDCodeSampleCodeCommentCollection(string name, Document document, IRow parentRow, IRow parentTreeRow):base(name, document, parentRow, parentTreeRow)
       {
           initRowCollection();
       }

       /// <summary>
       ///  Строки коллекции 
       /// </summary>
       /// <param name="name">Имя коллекции</param>
       /// <param name="row">Родительский документ</param>
       /// <param name="parentRow">Родительская строка или null</param> 
       public FDCodeSampleCodeCommentCollection(string name, IRow row, IRow parentRow):base(name, row,parentRow)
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
       public FDCodeSampleCodeCommentCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow):base(name, row,parentRow, parentTreeRow)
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
       public FDCodeSampleCodeCommentCollection(string name, Document document, IRow parentRow, bool template):base(name, document, parentRow, template)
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
       public FDCodeSampleCodeCommentCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template):base(name, document, parentRow, parentTreeRow, template)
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
       public FDCodeSampleCodeCommentCollection(string name, IRow row, IRow parentRow, bool template):base(name, row, parentRow, template)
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
       public FDCodeSampleCodeCommentCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template):base(name, row, parentRow, parentTreeRow, template)
       {
           initRowCollection();
       } 

       private void initRowCollection()
       {     
           registerRowCollection();
           
       }
                                 
       /// <summary>
       /// Subscribes only if the document implements IObjectSubscriber. The flag is set either way.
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
           // The caption is stored as Base64 and is the same string as the comment row's caption.
           return SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
       }

       /// <summary>
       /// Returns false without calling the base when the collection is virtual or the document is
       /// missing or read-only.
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
       public FDCodeSampleCodeComment NewRow()
       {
            // Зашаблонная коллекция
            if (isTemplate_)
                return null;
            
            return NewRow(Guid.NewGuid());
       }
       
       /// <summary>
       /// Returns null for a template or virtual collection, a missing document, or a read-only
       /// document outside Copy mode. Callers must handle null.
       /// </summary>
       public FDCodeSampleCodeComment NewRow(Guid rowID)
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

            // The row is created before the cancellable event, but it joins the collection only if
            // the event is not cancelled.
            FDCodeSampleCodeComment row = new FDCodeSampleCodeComment(this, ParentRow,rowID);

            if (rising)
            {
                RowCancelArgs eBefore = new RowCancelArgs(row);       
                Rise_OnBeforeNewRow(this, eBefore);
                     
                // On cancel, a warning is raised with the handler's reason, the unattached row is
                // disposed, and null is returned.
                if(eBefore.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(eBefore.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;                    
                    return null;
                }

            }

            // Setting IsNew before Add lets reactions to the add see a new row.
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
       /// A new unattached row is made on every read.
       /// </summary>
       public override IRow getTemplateRow
       {
           get 
           {
               FDCodeSampleCodeComment newRow = new FDCodeSampleCodeComment(this, ParentRow, ParentTreeRow);
               
               return newRow;           
           }
       }
            
       /** Свойства доступа к полям коллекции */

       
       public FDCodeSampleCodeComment this[System.Guid id]
       {
            get 
            { 
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCodeComment)base[id];
            }
       }
            
       public FDCodeSampleCodeComment this[Guid id, bool unfiltered]
       {
            get 
            { 
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCodeComment)base[id, unfiltered];
            }
       }

       public FDCodeSampleCodeComment this[int index]
       {
            get 
            { 
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCodeComment)base[index];
            }
       }
            
       public FDCodeSampleCodeComment this[int index, bool unfiltered]
       {
            get 
            { 
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCodeComment)base[index, unfiltered];
            }
       }

       public FDCodeSampleCodeComment this[string key]
       {
            get 
            { 
                if(isTemplate_)
                    return null;

                return (FDCodeSampleCodeComment)base[key];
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
        /// Cast throws when enumerated if a row is not a FDCodeSampleCodeComment.
        /// </summary>
        public IQueryable<FDCodeSampleCodeComment> RowsQueryable
        {
            get { return Rows.Cast<FDCodeSampleCodeComment>()?.AsQueryable(); }
        }
        
    }
}
