/*
 * Keeps the PARAMETERS rows that hang under one parent row and hands each new row a sequence
 * number from the document manager's numerator. Every constructor passes its arguments to
 * RowCollection and then registers the collection once with the document, if that document is an
 * IObjectSubscriber. NewRow builds the row, lets OnBeforeNewRow handlers cancel it outside
 * loading, adds it and, outside loading, fills FIELD_sequence from the numerator. Remove and
 * FreeRowResources give that number back for rows still flagged new. The typed indexers cast base
 * lookups to PARAMETERS and yield null in template mode.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.SHAREDMETHOD;
using BELLERIA.Constants;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.SHAREDMETHOD
{
    /// <summary>
    /// Hides the base NewRow and indexers with PARAMETERS-typed versions, and implements
    /// IRowCollection.NewRow explicitly so interface callers reach the same checks.
    /// </summary>
    public class PARAMETERSCollection : RowCollection,  IRowCollection
    {
       /// <summary>
       /// The overloads differ only in whether the base gets a Document or an IRow, whether a
       /// parent tree row is passed, and whether the template flag is passed; each one ends in
       /// initRowCollection.
       /// </summary>
       public PARAMETERSCollection(string name,Document document,IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public PARAMETERSCollection(string name, Document document, IRow parentRow,IRow parentTreeRow) : base(name, document, parentRow,parentTreeRow)
        {
            initRowCollection();
        }
        
        
        public PARAMETERSCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public PARAMETERSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        

       
        /// <summary>
        /// The template flag goes to the base; afterwards NewRow and every indexer return null for
        /// this instance.
        /// </summary>
        public PARAMETERSCollection(string name, Document document, IRow parentRow, bool template)  : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public PARAMETERSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)  : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        
        
        public PARAMETERSCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public PARAMETERSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
                
           
        private void initRowCollection()
        {
           registerRowCollection();
        }
        /// <summary>
        /// Guards against subscribing the same instance twice if registration runs again.
        /// </summary>
        private bool registered = false;
        private void registerRowCollection()
        {
            if (registered) return;
            // A document that is not an IObjectSubscriber is skipped, but the flag is still set,
            // so registration is not retried later.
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
    
     protected override string getTypeNameCaption()
    {
        
		return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNGA0LDQvNC10YLRgNGL");
	}
	 
	 /// <summary>
	 /// Returns false without calling the base for a virtual collection, a missing document or a
	 /// read-only document.
	 /// </summary>
	 public override bool Remove(IRow row)
    {
        if (virtual_)
            return false;
        if (document == null || document.ReadOnly)
            return false;

        // Only rows still flagged new hold a number drawn by NewRow. The field value is parsed as
        // text: a value of 7 gives "7" and releases 7, while text that does not parse releases
        // nothing.
        if (row.IsNew)
        {
            long num = 0L;
            if (long.TryParse(((BELLERIA.BLL.Fields.FieldBase)((PARAMETERS)row).FIELD_sequence).FieldValue.ToString(), out num))
            {
            // This GUID literal must match the one in NewRow and FreeRowResources, so the number
            // goes back to the same numerator it was drawn from.
            document.Manager.NumeratorReleaseNumber(row, new Guid("07ba56bf-fbe0-46cf-8477-aee9c5ebfdcf"), num);
            }
        }
        
        return base.Remove(row);
    }

   
    /// <summary>
    /// Sends untyped interface calls through the typed methods, so the template, virtual and
    /// read-only checks always run.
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
    /// Creates the row with a fresh Guid; in template mode it returns null before a Guid is
    /// generated.
    /// </summary>
    public new PARAMETERS NewRow()
    {
        if (isTemplate_)
            return null;
        return NewRow(Guid.NewGuid());
    }
    public new PARAMETERS NewRow(Guid rowID)
    {
        if (isTemplate_)
            return null;
        if (virtual_)
            return null;
        if (document == null)
            return null;
        
        // Read-only blocks new rows only outside loading, so stored rows can still be rebuilt into
        // a read-only document.
        if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
        {
             return null;
        }
      
        // While loading, fullLoad is false: no before-event, no cancel check and no new-row events
        // fire.
        bool fullLoad = true;
        if (document.DocumentStateMode == DocumentStateModeResult.loading)
        {
            fullLoad = false;
        }
        
        PARAMETERS row = new PARAMETERS(this,this.ParentRow,rowID);
        if (fullLoad)
        {
            
            RowCancelArgs args = new RowCancelArgs(row);
            // A handler may set Cancel. Its Reason is then raised as an info event, the row is
            // disposed before it is ever added, and the caller gets null.
            Rise_OnBeforeNewRow(this, args);
            if (args.Cancel)
            {
                Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.info));
                row.Dispose();
                row = null;
                return null;
            }
        }
        // IsNew is set before Add; Remove and FreeRowResources depend on it to give the sequence
        // number back.
        row.IsNew = true;
        this.Add(row);

        // Numbers are drawn only outside loading, so loaded rows keep their stored sequence. The
        // long result is cast to int for the field.
        if (this.document.DocumentStateMode != DocumentStateModeResult.loading)
        row.FIELD_sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new Guid("07ba56bf-fbe0-46cf-8477-aee9c5ebfdcf"), "PARAMETER%P");
       

        // The events fire after Add and numbering, so handlers see the row in the collection with
        // its sequence set. The collection event fires before the row's own event.
        if (fullLoad)
        {
        this.Rise_OnNewRow(this, new RowArgs(row));
        row.Rise_OnNewRow(row , new RowArgs(row));
        }
        return row;
       
    }
    
    /// <summary>
    /// Each get builds a new PARAMETERS from the parent and tree rows; the row is not added to this
    /// collection.
    /// </summary>
    public override IRow getTemplateRow
    {
        get
        {
            var row = new PARAMETERS(this, ParentRow, ParentTreeRow);

            return row;
        }
    }
    
    /// <summary>
    /// Every typed indexer returns null in template mode; otherwise it casts the base result, and a
    /// row of another type would fail the cast.
    /// </summary>
    public new PARAMETERS this[Guid id]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((PARAMETERS)base[id]);
        }
    }
    public new PARAMETERS this[Guid id, bool unfiltered]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((PARAMETERS)base[id, unfiltered]);
        }
    }
    public new PARAMETERS this[int index]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((PARAMETERS)base[index]);
        }
    }
    public new PARAMETERS this[int index, bool unfiltered]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((PARAMETERS)base[index, unfiltered]);
        }
    }
    public new PARAMETERS this[string key]
    {
        get
        {
            if (isTemplate_)
                return null;
            return ((PARAMETERS)base[key]);
        }
    }
      
  
   

    
    /// <summary>
    /// Several rows are allowed but no child rows, so the collection is a flat list.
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
    /// Releases the number the same way Remove does, but with no virtual or read-only check, and it
    /// always reports success.
    /// </summary>
    protected override bool FreeRowResources(IRow row)
    {
        if (row.IsNew)
        {
            long num = 0L;
            if (long.TryParse(((BELLERIA.BLL.Fields.FieldBase)((PARAMETERS)row).FIELD_sequence).FieldValue.ToString(), out num))
            {
            document.Manager.NumeratorReleaseNumber(row, new Guid("07ba56bf-fbe0-46cf-8477-aee9c5ebfdcf"), num);
            }
        }
        

        return true;
    }

    /// @cond codeGen
    ///
    /// <summary>
    /// Возвращает запрос для построения LINQ-выражение для коллекций выборки.
    /// </summary>
    ///
    public IQueryable<PARAMETERS> RowsQueryable
    {
        // Casts every row in Rows to PARAMETERS and wraps the result in an in-memory IQueryable,
        // so LINQ queries run over rows already loaded in the collection.
        get { return Rows.Cast<PARAMETERS>().AsQueryable(); }
    }
    /// @endcond
    }
}
