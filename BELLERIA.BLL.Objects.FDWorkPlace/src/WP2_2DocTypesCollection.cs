using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

//+ PROTECTED REGION ID(usings503) ENABLED START
//- PROTECTED REGION END

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    #region BLL collection class WP2_2DocTypesCollection
    /// <summary>
    /// Collection of WP2_2DocTypes rows. Every constructor ends in initRowCollection, so each
    /// instance subscribes to its document once, whatever overload built it.
    /// </summary>
    public class WP2_2DocTypesCollection : RowCollection, IRowCollection
    {
		//+ PROTECTED REGION ID(usinds503) ENABLED START
        //- PROTECTED REGION END

        bool registered = false;

        public WP2_2DocTypesCollection(String name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public WP2_2DocTypesCollection(String name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public WP2_2DocTypesCollection(String name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public WP2_2DocTypesCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }


        public WP2_2DocTypesCollection(String name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
			//+ PROTECTED REGION ID(initConstructor503) ENABLED START
			
			//- PROTECTED REGION END

            initRowCollection();
        }

        public WP2_2DocTypesCollection(String name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
		{
			//+ PROTECTED REGION ID(initConstructor503_2) ENABLED START

			//- PROTECTED REGION END
			
			initRowCollection();
        }
        public WP2_2DocTypesCollection(String name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
			//+ PROTECTED REGION ID(initConstructor503_3) ENABLED START
			
			//- PROTECTED REGION END

            initRowCollection();
        }

        public WP2_2DocTypesCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
			//+ PROTECTED REGION ID(initConstructor503_4) ENABLED START
			
			//- PROTECTED REGION END

            initRowCollection();
        }
	
		//+ PROTECTED REGION ID(methods503) ENABLED START
        //- PROTECTED REGION END

        void initRowCollection()
        {
            // Registration is the only setup step; extra setup added here runs for every
            // constructor overload.
            registerRowCollection();
        }

        void registerRowCollection()
        {
            // Guards against subscribing the same collection to the document twice if
            // initialisation runs again.
            if (registered) return;

            // Documents that do not implement IObjectSubscriber get no subscription, but the
            // collection is still marked registered.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        #region IRowCollection Members

        public override Int32 Version
        {
            get { return 1; }
        }
        protected override String getTypeNameCaption()
        {
			//+ PROTECTED REGION ID(Collection503TypeNameCaption) ENABLED START
        	return BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/0Ysg0LTQvtC60YPQvNC10L3RgtC+0LI=");
        	//- PROTECTED REGION END
        }

        /// <summary>
        /// Returns false without removing anything when the collection is virtual, has no document
        /// or the document is read-only. New rows of this type hold no sequence number, so nothing
        /// is released before removal.
        /// </summary>
        public override Boolean Remove(IRow row)
        {
			//+ PROTECTED REGION ID(Collection503Remove) ENABLED START
			if (virtual_) 
				return false;

            if (document == null || document.ReadOnly)
                return false;

            if (row.IsNew)
            {
            }

            return base.Remove(row);
			//- PROTECTED REGION END
        }

        /// <summary>
        /// Создание цнового объекта WP2_2DocTypes с автоматической генерацией новой новой ID-строки типа Guid.
        /// </summary>.
        IRow IRowCollection.NewRow() => NewRow();

        /// <summary>
        /// Создание цнового объекта WP2_2DocTypes. Идентификатор строки rowId должен отличаться от идентификаторов других строк документа.
        /// Это следует проверять вызывающей процедурой.
        /// </summary>
        /// <param name="rowID">Идентификатор новой строки объекта WP2_2DocTypes.</param>
         IRow IRowCollection.NewRow(Guid rowID) => NewRow(rowID);

         public WP2_2DocTypes NewRow()
         {
             // Template collections never create rows; callers must handle a null result.
             if (isTemplate_) return null;

             return NewRow(Guid.NewGuid());
         }

         /// <summary>
         /// Returns null for template or virtual collections, when there is no document, or when a
         /// non-view document is read-only. In view mode the row is still created and added, but no
         /// events are raised, so handlers cannot cancel it.
         /// </summary>
         public WP2_2DocTypes NewRow(Guid rowID)
         {
             //+ PROTECTED REGION ID(CollectionNewRow503) ENABLED START
             if (isTemplate_) return null;

             if (virtual_) return null;

             if(document == null) return null;

             if (document.DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly)
             {
                 return null;
             }

             bool proceed = true;

             if (document.DocumentStateMode == DocumentStateModeResult.loading)
             {
                 proceed = false;
             }

             // The row is built before the cancel event so that handlers can inspect it. On cancel
             // it is disposed and never added.
             WP2_2DocTypes result = new WP2_2DocTypes(this, ParentRow, rowID);

             if (proceed)
             {
                 RowCancelArgs e = new RowCancelArgs(result);
                 Rise_OnBeforeNewRow(this, e);

                 if (e.Cancel)
                 {
                     Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));

                     result.Dispose();
                     result = null;
                     return null;
                 }
             }

             // IsNew must be set before Add, so that Remove and FreeRowResources treat the row as
             // unsaved.
             result.IsNew = true;
             Add(result);

             if (document.DocumentStateMode != DocumentStateModeResult.loading)
             {
                 #region 
                
                 #endregion
             }

             // OnNewRow is raised on the collection first and then on the row, and only outside
             // view mode, matching the skipped OnBeforeNewRow.
             if (proceed)
             {
                 Rise_OnNewRow(this, new RowArgs(result));

                 result.Rise_OnNewRow(result, new RowArgs(result));
             }

             return result;
            //- PROTECTED REGION END
         }
		
		//+ PROTECTED REGION ID(CollectionMethods503) ENABLED START
        //- PROTECTED REGION END
        
        public override IRow getTemplateRow
        {
            // Builds a fresh template row on every access; nothing is cached.
            get
            {
				//+ PROTECTED REGION ID(CollectionTemplateRow503) ENABLED START
                WP2_2DocTypes row = new WP2_2DocTypes(this, ParentRow, ParentTreeRow);

                return row;
				//- PROTECTED REGION END
            }
        }

        #endregion

        #region Specialized functions

        /// <summary>
        /// Typed indexers return null on a template collection instead of delegating, because a
        /// template collection holds no data rows.
        /// </summary>
        public new WP2_2DocTypes this[Guid id]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByID503) ENABLED START
                if (isTemplate_) return null;

                return (WP2_2DocTypes)base[id];
				//- PROTECTED REGION END
            }
        }
        public new WP2_2DocTypes this[Guid id, bool unfiltered]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByIDunf503) ENABLED START
				if (isTemplate_) return null;

                return (WP2_2DocTypes)base[id, unfiltered];
				//- PROTECTED REGION END
            }
        }

        public new WP2_2DocTypes this[Int32 index]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByindex503) ENABLED START
                if (isTemplate_) return null;

                return (WP2_2DocTypes)base[index];
				//- PROTECTED REGION END
            }
        }

        public new WP2_2DocTypes this[Int32 index, Boolean unfiltered]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByindexunf503) ENABLED START
                if (isTemplate_) return null;

                return (WP2_2DocTypes)base[index, unfiltered];
				//- PROTECTED REGION END
            }
        }

        public new WP2_2DocTypes this[String key]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByKey503) ENABLED START
                if (isTemplate_) return null;

                return (WP2_2DocTypes)base[key];
				//- PROTECTED REGION END
            }
        }

        #endregion

        #region IRowCollection Members
        public override bool AllowMultiRows
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionAllowMultiR503) ENABLED START
                return true;
				//- PROTECTED REGION END
            }
        }

        public override bool AllowChildRows
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionAllowChildR503) ENABLED START
                return false;
				//- PROTECTED REGION END
            }
        }

        /// <summary>
        /// No child rows and no numerator number, so nothing is freed; always reports success.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
			//+ PROTECTED REGION ID(CollectionRowFreeRes503) ENABLED START
            // empty - do nothing - because it has no child rows
			

            if(row.IsNew)
            {
                #region 
                
                #endregion
            }

            return true;
			//- PROTECTED REGION END
        }

        #endregion IRowCollection Members
		//+ PROTECTED REGION ID(registration-region503) ENABLED START
        //- PROTECTED REGION END


        /// <summary>
        /// Содержит строки в виде коллекции IQueryable.
        /// Пример применения:
        /// System.Linq.IQueryable<WP2_2DocTypes> Query = from c in WP2_2DocTypesColl.RowsQueryable
        ///                                                 select c;
        /// List<WP2_2DocTypes> rowsInList = Query.ToList();
        /// </summary>
        /// <returns></returns>  
        public System.Linq.IQueryable<WP2_2DocTypes> RowsQueryable => Rows.Cast<WP2_2DocTypes>().AsQueryable();

        #region IDisposable  Members

        #endregion
    }
    #endregion  BLL collection class WP2_2DocTypesCollection
}
