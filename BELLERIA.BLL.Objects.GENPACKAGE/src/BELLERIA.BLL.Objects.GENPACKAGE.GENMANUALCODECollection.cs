/*
 * Wraps the document's RowCollection so that callers get GENMANUALCODE rows back, and registers it
 * once with a subscribing document. New rows are created only through NewRow(Guid). It checks the
 * collection and document state, builds the row, and lets a before-event cancel it. It then adds
 * the row and raises the after-events. The indexers and RowsQueryable cast the base collection's
 * contents to GENMANUALCODE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
    public class GENMANUALCODECollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Becomes true after the first registration, so the document is never asked twice to
        /// subscribe this collection.
        /// </summary>
        private bool registered = false;
        public GENMANUALCODECollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public GENMANUALCODECollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public GENMANUALCODECollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public GENMANUALCODECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public GENMANUALCODECollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public GENMANUALCODECollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public GENMANUALCODECollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public GENMANUALCODECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
            if (registered) return;

            // A document that is not an IObjectSubscriber is passed over, and the flag is set all
            // the same.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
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
            // Uses the same Base64 caption text that GENMANUALCODE.initRow decodes, and decodes it
            // on each call.
            return SystemUtils.StringFromBase64String("0KDRg9GH0L3QvtC5INC60L7QtA==");
        }

        /// <summary>
        /// Refuses removal for virtual collections, for a missing document and for a read-only
        /// document, returning false before the base removes anything.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_) return false;
            if (document == null) return false;
            if (document.ReadOnly) return false;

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

        public GENMANUALCODE NewRow()
        {
            if (isTemplate_) return null;
            // A template collection returns null here before any Guid is drawn.
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Returns null, not an exception, when a row cannot be created. Loading ignores
        /// read-only and raises no events.
        /// </summary>
        public GENMANUALCODE NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // During loading a read-only document still accepts the row; outside loading,
            // read-only blocks it.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && Document.ReadOnly)
            {
                return null;
            }

            bool withEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                withEvents = false;
            }
            // The ID constructor sets isNew and the ID before any handler sees the row.
            GENMANUALCODE row = new GENMANUALCODE(this, ParentRow, rowID);            
            if (withEvents)
            {

                RowCancelArgs args = new RowCancelArgs(row);
                // Handlers may set Cancel and Reason. A cancelled row is reported as an error
                // information event, disposed, and never added.
                Rise_OnBeforeNewRow(this, args);

                if(args.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    return null;
                }
            }
            row.IsNew = true;
            // Add happens only after the before-event passes. The after-events then fire, first
            // for the collection and then for the row.
            Add(row);

            if (withEvents)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            
            return row;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // A new, unadded row is built on every access; its initRow still subscribes it to
                // a subscribing document.
                GENMANUALCODE row = new GENMANUALCODE(this, ParentRow, ParentTreeRow);
                return row;
            }
        }

        /// <summary>
        /// Null for a template collection, and null when the found row is not a GENMANUALCODE; the
        /// other indexers follow the same rule.
        /// </summary>
        public GENMANUALCODE this[Guid id]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[id] as GENMANUALCODE; 
            }
        }

        public GENMANUALCODE this[Guid id, bool unfiltered]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[id, unfiltered] as GENMANUALCODE;  
            }
        }

        public GENMANUALCODE this[int index]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[index] as GENMANUALCODE; 
            }
        }

        public GENMANUALCODE this[int index, bool unfiltered]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[index, unfiltered] as GENMANUALCODE; 
            }
        }

        public GENMANUALCODE this[string key]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[key] as GENMANUALCODE;
            }
        }

        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            // Rows here take no child rows, while many rows may coexist.
            get { return false; }
        }

        protected override bool FreeRowResources(IRow row)
        {
            // Reports success without freeing anything.
            return true;
        }

        public IQueryable<GENMANUALCODE> RowsQueryable
        {
            // The Cast throws on enumeration if Rows holds another type.
            get { return Rows.Cast<GENMANUALCODE>()?.AsQueryable(); }
        }
    }
}
