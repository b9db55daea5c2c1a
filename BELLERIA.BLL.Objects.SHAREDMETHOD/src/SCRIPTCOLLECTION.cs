/*
 * Keeps the SCRIPT rows under one parent row. It follows the same pattern as the PARAMETERS
 * collection but draws and releases no numbers. Construction registers the collection once with a
 * subscribing document. NewRow builds a SCRIPT and, outside loading, lets handlers cancel it.
 * Remove refuses virtual collections and read-only documents, and FreeRowResources does nothing.
 * The typed indexers cast base lookups to SCRIPT and yield null in template mode.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.SHAREDMETHOD;
using BELLERIA.Constants;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

namespace BELLERIA.BLL.Objects.SHAREDMETHOD
{
    /// <summary>
    /// Hides the base NewRow and indexers with SCRIPT-typed versions; the explicit IRowCollection
    /// methods forward to them.
    /// </summary>
    public class SCRIPTCollection : RowCollection,  IRowCollection
    {

      /// <summary>
      /// Every overload passes its arguments to the base and then registers once through
      /// initRowCollection.
      /// </summary>
      public SCRIPTCollection(string name,Document document,IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public SCRIPTCollection(string name, Document document, IRow parentRow,IRow parentTreeRow) : base(name, document, parentRow,parentTreeRow)
        {
            initRowCollection();
        }
        
        
        public SCRIPTCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public SCRIPTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        

       
        public SCRIPTCollection(string name, Document document, IRow parentRow, bool template)  : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public SCRIPTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)  : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        
        
        public SCRIPTCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public SCRIPTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
                
           
        private void initRowCollection()
        {
           registerRowCollection();
        }
        /// <summary>
        /// Stops a second subscription of the same instance; it is set even when the document does
        /// not subscribe.
        /// </summary>
        private bool registered = false;
        private void registerRowCollection()
        {
            if (registered) return;
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }
 
            public override int Version
    {
        get
        {
            return 1;
        }
    }
    
     /// <summary>
     /// Returns text decoded from Base64, the same text SCRIPT.initRow uses as the row caption.
     /// </summary>
     protected override string getTypeNameCaption()
    {
        
		return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCw0LvQuNC30LDRhtC40Y8=");
	}
	 
	 /// <summary>
	 /// Returns false for a virtual collection, a missing document or a read-only document, and
	 /// otherwise leaves removal to the base.
	 /// </summary>
	 public override bool Remove(IRow row)
    {
        if (virtual_)
            return false;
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
    public new SCRIPT NewRow()
    {
        if (isTemplate_)
            return null;
        return NewRow(Guid.NewGuid());
    }
    public new SCRIPT NewRow(Guid rowID)
    {
        if (isTemplate_)
            return null;
        if (virtual_)
            return null;
        if (document == null)
            return null;
        
        // Read-only blocks new rows only outside loading, so stored rows can still be rebuilt.
        if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
        {
             return null;
        }
      
        // While loading, no before-event, cancel check or new-row event fires.
        bool fullLoad = true;
        if (document.DocumentStateMode == DocumentStateModeResult.loading)
        {
            fullLoad = false;
        }
        
        // This constructor flags the row new and writes the ID. Since this collection is its
        // parent, initRow also gives the row its own PARAMETERS collection.
        SCRIPT row = new SCRIPT(this,this.ParentRow,rowID);
        if (fullLoad)
        {
            
            // A cancelling handler's Reason is raised as an info event, the row is disposed before
            // it is added, and null is returned.
            RowCancelArgs args = new RowCancelArgs(row);
            Rise_OnBeforeNewRow(this, args);
            if (args.Cancel)
            {
                Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.info));
                row.Dispose();
                row = null;
                return null;
            }
        }
        // Unlike PARAMETERS, no sequence number is drawn between Add and the events.
        row.IsNew = true;
        this.Add(row);

        if (fullLoad)
        {
        this.Rise_OnNewRow(this, new RowArgs(row));
        row.Rise_OnNewRow(row , new RowArgs(row));
        }
        return row;
       
    }
    
    /// <summary>
    /// Each get builds a new SCRIPT from the parent and tree rows; the row is not added to the
    /// collection.
    /// </summary>
    public override IRow getTemplateRow
    {
        get
        {
            var row = new SCRIPT(this, ParentRow, ParentTreeRow);

            return row;
        }
    }
    
    /// <summary>
    /// Every typed indexer returns null in template mode; otherwise it casts the base result to
    /// SCRIPT.
    /// </summary>
    public new SCRIPT this[Guid id]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((SCRIPT)base[id]);
        }
    }
    public new SCRIPT this[Guid id, bool unfiltered]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((SCRIPT)base[id, unfiltered]);
        }
    }
    public new SCRIPT this[int index]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((SCRIPT)base[index]);
        }
    }
    public new SCRIPT this[int index, bool unfiltered]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((SCRIPT)base[index, unfiltered]);
        }
    }
    public new SCRIPT this[string key]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((SCRIPT)base[key]);
        }
    }
      
  
   

    
    /// <summary>
    /// Several rows are allowed but no child rows.
    /// </summary>
    public override bool AllowMultiRows
    {
        get
        {
            return true;
        }    
    }       
    
    public override bool AllowChildRows
    {
        get
        {
            return false;
        }    
    }       
    
    
    
   

    
    
    
  


    /// <summary>
    /// SCRIPT rows hold no numerator value, so there is nothing to release.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
        return true;
    }

    /// @cond codeGen
    ///
    /// <summary>
    /// Возвращает запрос для построения LINQ-выражение для коллекций выборки.
    /// </summary>
    ///
    public IQueryable<SCRIPT> RowsQueryable
    {
        // Casts each row to SCRIPT and wraps the rows in an in-memory IQueryable over the loaded
        // rows.
        get { return Rows.Cast<SCRIPT>().AsQueryable(); }
    }
    /// @endcond
    }
}
