/*
 * Holds and creates FDGen_FDApp rows for a document, casting the base collection's lookups to that
 * row type. Each constructor passes its arguments to the base and then registers the collection
 * once with the document when the document is an IObjectSubscriber. NewRow is the entry point for
 * adding rows: it returns null for template, virtual or detached collections and for read-only
 * documents outside loading, builds the row with a fresh or given ID, raises the before-new event
 * when not loading so handlers can cancel, then adds the row and raises new-row events on the
 * collection and the row.
 */
using System;
using System.Linq;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
    public class FDGen_FDAppCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so a collection subscribes to its document at most once,
        /// even if setup runs again.
        /// </summary>
        bool registered=false;

        public FDGen_FDAppCollection(String name,Document document,IRow parentRow) : base(name,document,parentRow)
        {
            initRowCollection();
        }

        public FDGen_FDAppCollection(String name,Document document,IRow parentRow,IRow parentTreeRow) : base(name,document,parentRow,parentTreeRow)
        {
            initRowCollection();
        }

        public FDGen_FDAppCollection(String name,IRow row,IRow parentRow) : base(name,row,parentRow)
        {
            initRowCollection();
        }

        public FDGen_FDAppCollection(String name,IRow row,IRow parentRow,IRow parentTreeRow) : base(name,row,parentRow,parentTreeRow)
        {
            initRowCollection();
        }

        public FDGen_FDAppCollection(String name,Document document,IRow parentRow,Boolean template) : base(name,document,parentRow,template)
        {
            initRowCollection();
        }

        public FDGen_FDAppCollection(String name,Document document,IRow parentRow,IRow parentTreeRow,Boolean template) : base(name,document,parentRow,parentTreeRow,template)
        {
            initRowCollection();
        }

        public FDGen_FDAppCollection(String name,IRow row,IRow parentRow,Boolean template) : base(name,row,parentRow,template)
        {
            initRowCollection();
        }

        public FDGen_FDAppCollection(String name,IRow row,IRow parentRow,IRow parentTreeRow,Boolean template) : base(name,row,parentRow,parentTreeRow,template)
        {
            initRowCollection();
        }

        void initRowCollection()
        {
            registerRowCollection();
        }

        void registerRowCollection()
        {
            if(registered)
                return;
            if(document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered=true;
        }

        public override int Version
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Decodes the same Base64 string that the row's initRow uses as its caption.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40Y8=");
        }

        /// <summary>
        /// Removal is refused for virtual collections and for detached or read-only documents;
        /// unlike NewRow there is no exception for the loading state here.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if(virtual_)
                return false;
            if(document==null || document.ReadOnly)
                return false;
            if(row.IsNew)
            {
            }
            return base.Remove(row);
        }

        /// <summary>
        /// The interface versions forward to the typed NewRow methods, so callers through
        /// IRowCollection get the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        public new FDGen_FDApp NewRow()
        {
            if(isTemplate_)
                return null;
            // A fresh Guid becomes the row ID; NewRow(Guid) repeats the template check and adds
            // the virtual and document-state checks.
            return NewRow(Guid.NewGuid());
        }

        public new FDGen_FDApp NewRow(Guid rowID)
        {
            if(isTemplate_)
                return null;
            if(virtual_)
                return null;
            if(document==null)
                return null;
            // A read-only document still accepts new rows while it is loading.
            if(document.DocumentStateMode!=DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }
            Boolean needEvents=true;
            // While loading rows are added without the before-new and new-row events, so
            // nothing can cancel the row and no handlers run.
            if(document.DocumentStateMode==DocumentStateModeResult.loading)
            {
                needEvents=false;
            }
            // The ID-taking constructor marks the row new and writes rowID into its ID field
            // before any event sees it.
            FDGen_FDApp row=new FDGen_FDApp(this,ParentRow,rowID);
            if(needEvents)
            {
                RowCancelArgs e=new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this,e);
                // A cancelled row is disposed and never added; the cancel reason goes out as a
                // warning message and the caller gets null.
                if(e.Cancel)
                {
                    Rise_OnInformation(this,new InfoEventArg(e.Reason,InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row=null;
                    return null;
                }
            }
            row.IsNew=true;
            Add(row);
            if(needEvents)
            {
                // The collection's new-row event goes out before the row's own, and both follow
                // Add, so handlers find the row already in the collection.
                Rise_OnNewRow(this,new RowArgs(row));
                row.Rise_OnNewRow(row,new RowArgs(row));
            }
            return row;
        }

        /// <summary>
        /// Each read builds a new row attached to this collection's parents; this getter itself
        /// does not add it to the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                FDGen_FDApp result=new FDGen_FDApp(this,ParentRow,ParentTreeRow);
                return result;
            }
        }

        /// <summary>
        /// The typed indexers return null for template collections and otherwise cast the base
        /// result; a null base result stays null, while a row of another type throws
        /// InvalidCastException.
        /// </summary>
        public new FDGen_FDApp this[Guid id]
        {
            get
            {
                if(isTemplate_)
                    return null;
                return (FDGen_FDApp)base[id];
            }
        }

        public new FDGen_FDApp this[Guid id,Boolean unfiltered]
        {
            get
            {
                if(isTemplate_)
                    return null;
                return (FDGen_FDApp)base[id,unfiltered];
            }
        }

        public new FDGen_FDApp this[int index]
        {
            get
            {
                if(isTemplate_)
                    return null;
                return (FDGen_FDApp)base[index];
            }
        }

        public new FDGen_FDApp this[int index,Boolean unfiltered]
        {
            get
            {
                if(isTemplate_)
                    return null;
                return (FDGen_FDApp)base[index,unfiltered];
            }
        }

        public new FDGen_FDApp this[string key]
        {
            get
            {
                if(isTemplate_)
                    return null;
                return (FDGen_FDApp)base[key];
            }
        }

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

        protected override bool FreeRowResources(IRow row)
        {
            if(row.IsNew)
            {
            }
            return true;
        }

        /// <summary>
        /// Cast is deferred, so a row of another type raises its error only when the query is
        /// enumerated, not when the property is read.
        /// </summary>
        public new IQueryable<FDGen_FDApp> RowsQueryable
        {
            get
            {
                var rows=Rows.Cast<FDGen_FDApp>();
                return rows?.AsQueryable();
            }
        }
    }
}
