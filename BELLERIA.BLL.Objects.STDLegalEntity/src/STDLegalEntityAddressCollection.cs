/*
 * Typed row collection for STDLegalEntityAddress rows, attached either to a document or to a row.
 * Every constructor passes its arguments unchanged to RowCollection and then registers the
 * collection with the document once, if the document is an IObjectSubscriber. NewRow refuses to
 * create a row when the collection is a template, is virtual, has no document, or the document is
 * read-only outside loading. Outside loading it raises a cancellable before-event, adds the row,
 * then raises the new-row events. Indexers and Remove wrap the base members with typed results and
 * the same template, virtual and read-only checks.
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
    /// <summary>
    /// Row collection for a legal entity's addresses (part STDLegalEntityAddress of the document),
    /// written as the collection of its official addresses beside it; its rows draw no number.
    /// </summary>
    public class STDLegalEntityAddressCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set by registerRowCollection so that the document's subscriber receives this collection
        /// at most once per instance.
        /// </summary>
        private bool registered = false;
        
        /// <summary>
        /// The template flag in the overloads below goes only to the base constructor; this class
        /// reads template state back through isTemplate_.
        /// </summary>
        public STDLegalEntityAddressCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
           initRowCollection();
        }
        
        public STDLegalEntityAddressCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {  
           initRowCollection();
        }
        
        public STDLegalEntityAddressCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
           initRowCollection();
        }
        
        public STDLegalEntityAddressCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {  
           initRowCollection();
        }
        
        public STDLegalEntityAddressCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
           initRowCollection();
        }
        
        public STDLegalEntityAddressCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {  
           initRowCollection();
        }
        
        public STDLegalEntityAddressCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
           initRowCollection();
        }
        
        public STDLegalEntityAddressCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
           
           // A document that is not an IObjectSubscriber gets no subscription, yet registered is
           // still set, so a later call makes no second attempt.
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
        
        #region Rows
        
        /// <summary>
        /// Returns false and leaves the rows alone when the collection is virtual, has no document,
        /// or the document is read-only; unlike NewRow, loading mode does not lift the read-only
        /// check here.
        /// </summary>
        public override bool Remove (IRow row)
        {
           if (virtual_)
              return false;

          if (document == null || document.ReadOnly)
              return false;

          return base.Remove(row);
          
        }
        
        
	/// <summary>
	/// Explicit interface members let callers holding an IRowCollection get the typed row back as
	/// IRow.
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
        /// A template collection creates nothing; any other collection passes a fresh random Guid
        /// to the overload below as the row's ID.
        /// </summary>
        public STDLegalEntityAddress NewRow()
        {
            if (isTemplate_)
              return null;
              
            return NewRow(Guid.NewGuid());
            
        }
        
        public STDLegalEntityAddress NewRow(Guid rowID)
        {
            if (isTemplate_)
              return null;
            
            if (virtual_)
              return null;
            
           if (document == null)
              return null;

           // Example: a read-only document in loading mode passes this check, while the same
           // document outside loading gets null.
           if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
           {
              return null;
           }
                        
           // During loading there is no before-event, so no handler can cancel, and no new-row
           // events follow; the row is only marked new and added.
           bool needRise = true;
           if (document.DocumentStateMode == DocumentStateModeResult.loading) {
             // Если документ в режиме шаблона, то не бросать событий
             needRise = false;
           }

           STDLegalEntityAddress row;
            
           row = new STDLegalEntityAddress(this, ParentRow, rowID);
                      
           if (needRise) {
             RowCancelArgs args = new RowCancelArgs(row);
             base.Rise_OnBeforeNewRow(this, args);
             
             // The handler's Reason is reported as an error-level information event, and the row
             // is disposed before it was ever added, so the collection is unchanged and the caller
             // gets null.
             if (args.Cancel)
             {
                base.Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.error));
                row.Dispose();
                row = null;
                return null;
             }
            
           }
           
           // The row is marked new before Add runs, so it already carries that flag when it enters
           // the collection.
           row.IsNew = true;
           Add(row);
           
           // The collection's event fires before the row's own event, and both see the row after
           // it has been added.
           if (needRise) {
              base.Rise_OnNewRow(this, new RowArgs(row));
              row.Rise_OnNewRow(row, new RowArgs(row));
           }
           return row;                        

          
        }
        
        
        /// <summary>
        /// Each read constructs another row through the three-argument constructor, bound to this
        /// collection and its parent and tree-parent rows, with no ID argument.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow getTemplateRow
        {
            get {
                return new STDLegalEntityAddress(this, ParentRow, ParentTreeRow);
            }
        }
        
        /// <summary>
        /// These indexers hide the base ones to give typed results: a template collection yields
        /// null, a null base result stays null, and a base row of any other type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public new STDLegalEntityAddress this[Guid id]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityAddress)base[id]; 
            }
        }
        
        /// <summary>
        /// The unfiltered flag goes to the base lookup unchanged.
        /// </summary>
        public new STDLegalEntityAddress this[Guid id, bool unfiltered]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityAddress)base[id, unfiltered]; 
            }
        }
        
        public new STDLegalEntityAddress this[int index]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityAddress)base[index]; 
            }
        }
        
        public new STDLegalEntityAddress this[int index, bool unfiltered]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityAddress)base[index, unfiltered]; 
            }
        }
        
        public new STDLegalEntityAddress this[string key]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                
                return (STDLegalEntityAddress)base[key]; 
            }
        }
        #endregion
        
        /// <summary>
        /// Both values are constants of this type rather than settings read from the document.
        /// </summary>
        public override bool AllowMultiRows { get { return true; } }
        
        public override bool AllowChildRows { get { return false; } }
 
        #endregion Properties
        
        
        /// <summary>
        /// This is a LINQ-to-objects view over the current Rows. Every element must be an
        /// STDLegalEntityAddress, or the cast throws during enumeration.
        /// </summary>
        public IQueryable<STDLegalEntityAddress> RowsQueryable
        {
            get 
            {
                // Cast and AsQueryable are both deferred, so Rows is read and each element cast
                // only when the query is enumerated, and the query runs in memory over those rows.
                return Rows.Cast<STDLegalEntityAddress>().AsQueryable<STDLegalEntityAddress>();
            }
        }
    }
}
