/*
 * Defines the typed collection of TypeList rows: it narrows the generic RowCollection API to
 * TypeList, registers itself once with its document when the document implements
 * IObjectSubscriber, and guards row creation and removal. NewRow builds each row through the
 * TypeList constructor that takes this collection as parent, so initRow sees a parent collection,
 * and fires before and after events unless the document is loading. The indexers and RowsQueryable
 * cast stored rows to TypeList, and the indexers return null on template collections.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	public class TypeListCollection : RowCollection, IRowCollection    
	{
        /// <summary>
        /// Set by registerRowCollection so the document subscription happens at most once per
        /// collection.
        /// </summary>
        private bool registered = false;
        //Создает объект "TypeListCollection" и выполняет его привязку к документу-владельцу 
		public TypeListCollection(String name, Document document, IRow parentRow) : base(name, (IDocument)document, parentRow)
        {            
		    initRowCollection();  
	    }
        //Создает объект "TypeListCollection" и выполняет его привязку к документу-владельцу (полная версия)
		public TypeListCollection(String name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, (IDocument)document, parentRow, parentTreeRow)
        {                        
		    initRowCollection();  
	    }
        //Конструктор коллекции для записи 
		public TypeListCollection(String name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {                                           
		    initRowCollection();  
	    }        
        //Конструктор коллекции для записи (полная версия)
		public TypeListCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {                          
		    initRowCollection();  
	    }
        //Создает объект "TypeListCollection" и выполняет его привязку к документу-владельцу (частичный вариант)
		public TypeListCollection(String name, Document document, IRow parentRow, bool template) : base(name, (IDocument)document, parentRow, template)
        {            
		    initRowCollection();  
	    }			
		//Создает объект "TypeListCollection" и выполняет его привязку к документу-владельцу (Полный вариант)
		public TypeListCollection(String name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, (IDocument)document, parentRow, parentTreeRow, template)
        {
	        initRowCollection();            
	    }
        //Создает объект "TypeListCollection" (частичный вариант)
        public TypeListCollection(String name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {           		   
		    initRowCollection();  
	    }        	
        //Создает объект "TypeListCollection" (Полный вариант)
        public TypeListCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {           
		    initRowCollection();  
	    }

        /// <summary>
        /// Common tail of all eight constructors.
        /// </summary>
        private void initRowCollection() 
        {            
            registerRowCollection();     
        }

        private void registerRowCollection()
        {             
            if (this.registered)
                return;            
            // A collection whose document does not implement IObjectSubscriber is still marked
            // registered, so the check is not repeated.
            if (this.document is IObjectSubscriber)
            {                
                ((IObjectSubscriber)this.document).SubScribe_RowCollection(this);                
            }            
            this.registered = true;            
        }
        
        public override int Version
        {
            get
            {
                return 1;
            }
        }        
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("VHlwZUxpc3Q=");
        }

        //Удаляет строку из документа 
        public override bool Remove(IRow row)
        {
            //Запрет на удаление для таблицы
            if (this.virtual_)
                return false;
            //Запрет на удаление строк для неактивной коллекции и ReadOnly-объекта
            if (this.document == null || this.document.ReadOnly)
                return false; 

            if (row.IsNew)
            {                          
            }

            // Reached only for a non-virtual collection whose document exists and is not
            // read-only; the earlier checks return false without touching the row.
            return base.Remove(row);
        }

        //Создает новую строку для добавления в документ
        IRow IRowCollection.NewRow()
        {
            // The interface versions forward to the typed methods, so both paths share the same
            // checks.
            return NewRow();
        }
        
        //Создает новую строку для добавления в документ
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        //Создает новую строку для добавления в документ
        public TypeList NewRow()
        {            
            // Each call gets a fresh Guid; template collections return null before one is
            // generated.
            if (this.isTemplate_)
               return null;                
            return NewRow(Guid.NewGuid());
        }

        //Создает новую строку для добавления в документ
        public TypeList NewRow(Guid rowID)
        {         
            // Checks run in order: template, virtual, no document, then read-only, each returning
            // null. Read-only is ignored while the document is loading, so rows can still be
            // filled in during a load.
            if (this.isTemplate_)
               return null;
            //Запрет на добавление строк для неактивной коллекции
            if (this.virtual_)
                return null;
            if (this.document == null)
                return null;
            if ((this.document.DocumentStateMode != DocumentStateModeResult.loading) && base.Document.ReadOnly)
            {
                return null;
            }
            bool fired = true;
            // During loading no events are raised, neither the cancellable before-event nor the
            // new-row notifications.
            if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                fired = false;
            }
           
            // The row is built before the before-event so handlers can inspect it, but it is not
            // yet in the collection.
            TypeList row = new TypeList(this, this.ParentRow, rowID);
            if (fired)
            {
                RowCancelArgs arg1 = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, arg1);
                // When a handler cancels, its reason is raised as an error information event, and
                // the row is disposed and never added.
                if (arg1.Cancel)
                {
                    base.Rise_OnInformation(this, new InfoEventArg(arg1.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // The row is added before the after-events fire, so handlers find it in the
            // collection.
            row.IsNew = true;
            Add(row);

            if (fired)
            {
                base.Rise_OnNewRow(this, new RowArgs(row));
                // The collection event fires before the row's own event.
                row.Rise_OnNewRow(row, new RowArgs(row));
            }    
            return row;
        }
        
		public override IRow getTemplateRow
        {
            get
            {
                // Each access builds a new TypeList through the tree-row constructor; no row is
                // cached.
                TypeList row = new TypeList(this, this.ParentRow, this.ParentTreeRow);
                return row;
            }
        }

		public new TypeList this[Guid id]
        {
            get
            {
                // Every indexer returns null on a template collection; otherwise the base result
                // is cast, which throws InvalidCastException if a non-TypeList row is stored.
                if (this.isTemplate_)
                    return null;
                return (TypeList)base[id];
            }
        }

        public new TypeList this[Guid id, bool unfiltered]
        {
            get
            {
                if (this.isTemplate_)
                    return null;
                return (TypeList)base[id, unfiltered];
            }
        }

        public new TypeList this[int index]
        {
            get
            {
                if (this.isTemplate_)
                    return null;
                return (TypeList)base[index];
            }
        }

        public new TypeList this[int index, bool unfiltered]
        {
            get
            {
                if (this.isTemplate_)
                    return null;
                return (TypeList)base[index, unfiltered];
            }
        }

        public new TypeList this[string key]
        {
            get
            {
                if (this.isTemplate_)
                    return null;
                return (TypeList)base[key];
            }
        }
        
        
		public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }
		
		/// <summary>
		/// Child rows are not allowed, though each row still carries its own keyed collections.
		/// </summary>
		public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }
            // Returns true for every row.
            return true;
        }

        public IQueryable<TypeList> RowsQueryable
        {
            get
            {
                // Cast is lazy, so a non-TypeList row in Rows throws only when the query is
                // enumerated; AsQueryable over this in-memory sequence runs queries as LINQ to
                // Objects.
                return this.Rows.Cast<TypeList>().AsQueryable<TypeList>();                
            }
        }
    }
}
