using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

//+ PROTECTED REGION ID(usings9732) ENABLED START
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
//- PROTECTED REGION END


namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    #region BLL collection class WP2_2DTImplementationCollection
    /// <summary>
    /// Collection of WP2_2DTImplementation rows. New rows take a sequence number from a numerator,
    /// and unsaved rows give it back when removed.
    /// </summary>
    public class WP2_2DTImplementationCollection : RowCollection, IRowCollection
    {
		//+ PROTECTED REGION ID(usinds9732) ENABLED START
		//- PROTECTED REGION END

        bool registered = false;

        public WP2_2DTImplementationCollection(String name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public WP2_2DTImplementationCollection(String name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public WP2_2DTImplementationCollection(String name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public WP2_2DTImplementationCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }


        public WP2_2DTImplementationCollection(String name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
			//+ PROTECTED REGION ID(initConstructor9732) ENABLED START
			//- PROTECTED REGION END

            initRowCollection();
        }

        public WP2_2DTImplementationCollection(String name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
		{
			//+ PROTECTED REGION ID(initConstructor9732_2) ENABLED START
			//- PROTECTED REGION END
			
			initRowCollection();
        }
        public WP2_2DTImplementationCollection(String name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
			//+ PROTECTED REGION ID(initConstructor9732_3) ENABLED START
			//- PROTECTED REGION END

            initRowCollection();
        }

        public WP2_2DTImplementationCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
			//+ PROTECTED REGION ID(initConstructor9732_4) ENABLED START
			//- PROTECTED REGION END

            initRowCollection();
        }
	
		//+ PROTECTED REGION ID(methods9732) ENABLED START
		//- PROTECTED REGION END

        void initRowCollection()
        {
            registerRowCollection();
        }

        void registerRowCollection()
        {
            if (registered) return;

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
			//+ PROTECTED REGION ID(Collection9732TypeNameCaption) ENABLED START
        	return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCw0LvQuNC30LDRhtC40Y8=");
        	//- PROTECTED REGION END
        }

        /// <summary>
        /// An unsaved row gives its sequence number back to the same numerator that issued it in
        /// NewRow. A value that cannot be parsed is simply not released.
        /// </summary>
        public override Boolean Remove(IRow row)
        {
			//+ PROTECTED REGION ID(Collection9732Remove) ENABLED START
			if (virtual_) 
				return false;

            if (document == null || document.ReadOnly)
                return false;

            if (row.IsNew)
            {
                // если существует источник выдачи номера
                long lastnumber = 0;
                // The value is read through its string form, so a null FieldValue would throw here
                // before TryParse runs.
                if (long.TryParse(((WP2_2DTImplementation)row).FIELD_Sequence.FieldValue.ToString(), out lastnumber))
                {
                    // This GUID must match the one used in NewRow and FreeRowResources, or numbers
                    // are released to a different numerator.
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("C8899343-9062-48D9-B3C5-33638716C895"), lastnumber);
                }
            }

            return base.Remove(row);
			//- PROTECTED REGION END
        }

        /// <summary>
        /// Создание цнового объекта WP2_2DTImplementation с автоматической генерацией новой новой ID-строки типа Guid.
        /// </summary>.
        IRow IRowCollection.NewRow() => NewRow();

        /// <summary>
        /// Создание цнового объекта WP2_2DTImplementation. Идентификатор строки rowId должен отличаться от идентификаторов других строк документа.
        /// Это следует проверять вызывающей процедурой.
        /// </summary>
        /// <param name="rowID">Идентификатор новой строки объекта WP2_2DTImplementation.</param>
         IRow IRowCollection.NewRow(Guid rowID) => NewRow(rowID);

         public WP2_2DTImplementation NewRow()
         {
             if (isTemplate_) return null;

             return NewRow(Guid.NewGuid());
         }

         public WP2_2DTImplementation NewRow(Guid rowID)
         {
             //+ PROTECTED REGION ID(CollectionNewRow9732) ENABLED START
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

             // The row is built before the cancel event. A cancelled row is disposed before any
             // number has been drawn, so nothing needs releasing.
             WP2_2DTImplementation result = new WP2_2DTImplementation(this, ParentRow, rowID);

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

             // IsNew is set before Add, so that a later Remove or FreeRowResources releases the
             // number.
             result.IsNew = true;
             Add(result);

             if (document.DocumentStateMode != DocumentStateModeResult.loading)
             {
                 #region 
                // The number is drawn only after Add, and only outside view mode; rows created in
                // view mode keep Sequence 0. The long result is cast to int.
                result.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(result, new Guid("C8899343-9062-48D9-B3C5-33638716C895"), "%P");
                #endregion
             }

             if (proceed)
             {
                 Rise_OnNewRow(this, new RowArgs(result));

                 result.Rise_OnNewRow(result, new RowArgs(result));
             }

             return result;
            //- PROTECTED REGION END
         }

		//+ PROTECTED REGION ID(CollectionMethods9732) ENABLED START
		//- PROTECTED REGION END

		public override IRow getTemplateRow
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionTemplateRow9732) ENABLED START
                WP2_2DTImplementation row = new WP2_2DTImplementation(this, ParentRow, ParentTreeRow);

                return row;
				//- PROTECTED REGION END
            }
        }
        #endregion

        #region Specialized functions

        public new WP2_2DTImplementation this[Guid id]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByID9732) ENABLED START
                if (isTemplate_) return null;

                return (WP2_2DTImplementation)base[id];
				//- PROTECTED REGION END
            }
        }
        public new WP2_2DTImplementation this[Guid id, bool unfiltered]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByIDunf9732) ENABLED START
				if (isTemplate_) return null;

                return (WP2_2DTImplementation)base[id, unfiltered];
				//- PROTECTED REGION END
            }
        }

        public new WP2_2DTImplementation this[Int32 index]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByindex9732) ENABLED START
                if (isTemplate_) return null;

                return (WP2_2DTImplementation)base[index];
				//- PROTECTED REGION END
            }
        }

        public new WP2_2DTImplementation this[Int32 index, Boolean unfiltered]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByindexunf9732) ENABLED START
                if (isTemplate_) return null;

                return (WP2_2DTImplementation)base[index, unfiltered];
				//- PROTECTED REGION END
            }
        }

        public new WP2_2DTImplementation this[String key]
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionItemByKey9732) ENABLED START
                if (isTemplate_) return null;

                return (WP2_2DTImplementation)base[key];
				//- PROTECTED REGION END
            }
        }

        #endregion

        #region IRowCollection Members
        public override bool AllowMultiRows
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionAllowMultiR9732) ENABLED START
                return true;
				//- PROTECTED REGION END
            }
        }

        public override bool AllowChildRows
        {
            get
            {
				//+ PROTECTED REGION ID(CollectionAllowChildR9732) ENABLED START
                return false;
				//- PROTECTED REGION END
            }
        }

        /// <summary>
        /// Runs when a row's resources are freed and releases a new row's number a second time
        /// through the same path as Remove. Always reports success.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
			//+ PROTECTED REGION ID(CollectionRowFreeRes9732) ENABLED START
            // no child rows; only the sequence number of a new row is released

            if (row.IsNew)
            {
                // если существует источник выдачи номера
                long lastnumber = 0;
                if (long.TryParse(((WP2_2DTImplementation)row).FIELD_Sequence.FieldValue.ToString(), out lastnumber))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("C8899343-9062-48D9-B3C5-33638716C895"), lastnumber); }
                }

            return true;
			//- PROTECTED REGION END
        }

        #endregion IRowCollection Members
		//+ PROTECTED REGION ID(registration-region9732) ENABLED START
		//- PROTECTED REGION END


        /// <summary>
        /// Содержит строки в виде коллекции IQueryable.
        /// Пример применения:
        /// System.Linq.IQueryable<WP2_2DTImplementation> Query = from c in WP2_2DTImplementationColl.RowsQueryable
        ///                                                 select c;
        /// List<WP2_2DTImplementation> rowsInList = Query.ToList();
        /// </summary>
        /// <returns></returns>  
        public System.Linq.IQueryable<WP2_2DTImplementation> RowsQueryable => Rows.Cast<WP2_2DTImplementation>().AsQueryable();

        #region IDisposable  Members

        #endregion
    }
    #endregion  BLL collection class WP2_2DTImplementationCollection

}
