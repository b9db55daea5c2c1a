/*
 * Holds the official-address rows of a legal entity as a typed row collection. Every constructor
 * forwards to the base class and then subscribes the collection once with the document, if the
 * document implements IObjectSubscriber. NewRow builds a row, lets OnBeforeNewRow handlers cancel
 * it, adds it and, outside loading, draws its Sequence from the manager's numerator. Remove and
 * FreeRowResources hand that number back for rows that are still new.
 */
using System;
using System.Data;
using System.Data.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.BLL.Common;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace BELLERIA.BLL.Objects.STDLegalEntity
{
    public class STDLegalEntityOfficialAddressCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so the collection is subscribed at most once, even if
        /// initialization runs again.
        /// </summary>
        private bool registered = false;
        
        /// <summary>
        /// All eight constructors differ only in the base overload they call. Each ends in
        /// initRowCollection, so any new overload must do the same to be subscribed.
        /// </summary>
        public STDLegalEntityOfficialAddressCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
           initRowCollection();
        }
        
        public STDLegalEntityOfficialAddressCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {  
           initRowCollection();
        }
        
        public STDLegalEntityOfficialAddressCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
           initRowCollection();
        }
        
        public STDLegalEntityOfficialAddressCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {  
           initRowCollection();
        }
        
        public STDLegalEntityOfficialAddressCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
           initRowCollection();
        }
        
        public STDLegalEntityOfficialAddressCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {  
           initRowCollection();
        }
        
        public STDLegalEntityOfficialAddressCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
           initRowCollection();
        }
        
        public STDLegalEntityOfficialAddressCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
           if (registered)
               return;
           
           // A document that does not implement IObjectSubscriber is skipped, but registered is
           // still set, so later calls do not retry.
           if (document is IObjectSubscriber)
           {
               ((IObjectSubscriber)document).SubScribe_RowCollection(this);
               
           }

           registered = true;
        }
        
        #region Properties

        public override int Version
        {
            get { return 1; }
        }
        
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0K7RgNC40LTQuNGH0LXRgdC60LjQuSDQsNC00YDQtdGB");
        }
        
        #region Rows
        
        /// <summary>
        /// Refuses removal for virtual collections and for missing or read-only documents. For a
        /// new row, the Sequence text is parsed as a long and, if parsing succeeds, returned to the
        /// numerator under the same Guid that NewRow draws from. For example, a Sequence of 7
        /// releases 7, while non-numeric text releases nothing.
        /// </summary>
        public override bool Remove (IRow row)
        {
           if (virtual_)
              return false;

          if (document == null || document.ReadOnly)
              return false;

          if (row.IsNew)
          {
             long l;
             if (long.TryParse(((STDLegalEntityOfficialAddress)row).FIELD_Sequence.FieldValue.ToString(), out l))
             {
               base.Document.Manager.NumeratorReleaseNumber(row, new Guid("9e8e8587-bc79-4b04-a308-15cf88be87e3"), l);
             }
          }          
          return base.Remove(row);
          
        }
        
        
	/// <summary>
	/// These explicit interface members forward to the typed NewRow, so callers going through
	/// IRowCollection get the same checks and numbering.
	/// </summary>
	IRow IRowCollection.NewRow()
	{
	    return NewRow();
	}
	
	IRow IRowCollection.NewRow(Guid rowID)
	{
	    return NewRow(rowID);
	}

        public STDLegalEntityOfficialAddress NewRow()
        {
            if (isTemplate_)
              return null;
              
            return NewRow(Guid.NewGuid());
            
        }
        
        /// <summary>
        /// Returns null for templates, virtual collections, a missing document, or a read-only
        /// document that is not loading. During loading no events are raised and no number is
        /// drawn, so the row keeps whatever Sequence is loaded into it.
        /// </summary>
        public STDLegalEntityOfficialAddress NewRow(Guid rowID)
        {
            if (isTemplate_)
              return null;
            
            if (virtual_)
              return null;
            
           if (document == null)
              return null;

           if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
           {
              return null;
           }
                        
           bool needRise = true;
           if (document.DocumentStateMode == DocumentStateModeResult.loading) {
             // Если документ в режиме шаблона, то не бросать событий
             needRise = false;
           }

           STDLegalEntityOfficialAddress row;
            
           // The row is built before the cancel check so that handlers receive the actual row in
           // RowCancelArgs.
           row = new STDLegalEntityOfficialAddress(this, ParentRow, rowID);
                      
           if (needRise) {
             RowCancelArgs args = new RowCancelArgs(row);
             base.Rise_OnBeforeNewRow(this, args);
             
             // On cancel, the reason is reported as an error, the row is disposed and null is
             // returned. The row was never added, so the collection is unchanged.
             if (args.Cancel)
             {
                base.Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.error));
                row.Dispose();
                row = null;
                return null;
             }
            
           }
           
           // IsNew is set before Add and before numbering; Remove and FreeRowResources release a
           // number only for rows with IsNew set.
           row.IsNew = true;
           Add(row);
           
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                // The numerator result is cast to Int32. The same Guid is used by Remove and
                // FreeRowResources when they release the number.
                row.FIELD_Sequence.Value = (Int32)document.Manager.NumeratorGetNewNumber(row, new Guid("9e8e8587-bc79-4b04-a308-15cf88be87e3"), "%P");
            }
            
           // The collection's OnNewRow fires before the row's own OnNewRow, and both fire only
           // after the row has its Sequence.
           if (needRise) {
              base.Rise_OnNewRow(this, new RowArgs(row));
              row.Rise_OnNewRow(row, new RowArgs(row));
           }
           return row;                        

          
        }
        
        
        /// <summary>
        /// Each read builds a fresh row from the parent and tree-parent rows and does not add it to
        /// the collection.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow getTemplateRow
        {
            get {
                STDLegalEntityOfficialAddress newSTDLegalEntityOfficialAddressRow = new STDLegalEntityOfficialAddress(this, ParentRow, ParentTreeRow);
                
                return newSTDLegalEntityOfficialAddressRow;
            }
        }
        
        /// <summary>
        /// The typed indexers cast whatever the base returns, and return null on a template
        /// collection without looking anything up.
        /// </summary>
        public new STDLegalEntityOfficialAddress this[Guid id]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityOfficialAddress)base[id]; 
            }
        }
        
        public new STDLegalEntityOfficialAddress this[Guid id, bool unfiltered]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityOfficialAddress)base[id, unfiltered]; 
            }
        }
        
        public new STDLegalEntityOfficialAddress this[int index]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityOfficialAddress)base[index]; 
            }
        }
        
        public new STDLegalEntityOfficialAddress this[int index, bool unfiltered]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityOfficialAddress)base[index, unfiltered]; 
            }
        }
        
        public new STDLegalEntityOfficialAddress this[string key]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityOfficialAddress)base[key]; 
            }
        }
        #endregion
        
        public override bool AllowMultiRows { get { return true; } }
        
        public override bool AllowChildRows { get { return false; } }
 
        /// <summary>
        /// Releases a new row's parsed Sequence in the same way as Remove. It returns true whether
        /// or not a number was released.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
                long l;
                if (long.TryParse(((STDLegalEntityOfficialAddress)row).FIELD_Sequence.FieldValue.ToString(), out l))
                {
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("9e8e8587-bc79-4b04-a308-15cf88be87e3"), l);
                }
            }
            return true;
        }
        #endregion Properties
        
        
        /// <summary>
        /// Casts the in-memory Rows to the typed row and wraps them with AsQueryable, so queries
        /// run over the loaded rows. Cast throws InvalidCastException if a row of another type is
        /// present.
        /// </summary>
        public IQueryable<STDLegalEntityOfficialAddress> RowsQueryable
        {
            get 
            {
                return Rows.Cast<STDLegalEntityOfficialAddress>().AsQueryable<STDLegalEntityOfficialAddress>();
            }
        }
    }
}
