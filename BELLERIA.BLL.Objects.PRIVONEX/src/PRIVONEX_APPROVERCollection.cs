using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
    
    /// <summary>
    /// Row Collection for approvers
    /// </summary>
    public class PRIVONEX_APPROVERCollection : RowCollection, IRowCollection
    {
        private bool registered = false;

        /// <summary>
        /// constructor used when new row generated 
        /// </summary>
        /// <param name="name">type of row</param>
        /// <param name="document">document to row belong</param>
        public PRIVONEX_APPROVERCollection(string name, Document document,
            IRow parentRow)
            :
            base(name, document, parentRow)
        {
            initRowCollection();
        }


        /// <summary>
        /// constructor used when new row generated 
        /// </summary>
        /// <param name="name">type of row</param>
        /// <param name="document">document to row belong</param>
        public PRIVONEX_APPROVERCollection(string name, Document document,
            IRow parentRow, IRow parentTreeRow)
            :
            base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }



        /// <summary>
        /// constructor used when object loaded from database
        /// </summary>
        /// <param name="name">type of row</param>
        /// <param name="row">row to row belong</param>
        public PRIVONEX_APPROVERCollection(string name, IRow row,
            IRow parentRow)
            :
            base(name, row, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// constructor used when object loaded from database
        /// </summary>
        /// <param name="name">type of row</param>
        /// <param name="row">row to row belong</param>
        public PRIVONEX_APPROVERCollection(string name, IRow row,
            IRow parentRow, IRow parentTreeRow)
            :
            base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }


        /// <summary>
        /// Constructor used for only template
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="row"></param>
        /// <param name="template"></param>
        public PRIVONEX_APPROVERCollection(string name, Document document, IRow parentRow,
            bool template)
            :
            base(name, document, parentRow, template)
        {
            initRowCollection();
        }


        /// <summary>
        /// Constructor used for only template
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="row"></param>
        /// <param name="template"></param>
        public PRIVONEX_APPROVERCollection(string name, Document document, IRow parentRow, IRow parentTreeRow,
            bool template)
            :
            base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Constructor used for only template
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="row"></param>
        /// <param name="template"></param>
        public PRIVONEX_APPROVERCollection(string name, IRow row, IRow parentRow, bool template)
            :
            base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Constructor used for only template
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="row"></param>
        /// <param name="template"></param>
        public PRIVONEX_APPROVERCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            :
            base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }


        private void initRowCollection()
        {
    registerRowCollection();
        }

    private void registerRowCollection()
    {
        // The flag makes registration happen at most once per collection instance, so repeated
        // init calls never subscribe the same collection twice to the document.
        if (registered) return;
        // Only documents that implement IObjectSubscriber learn about the collection; with any
        // other document the flag is still set and no subscription is ever retried.
        if (document is IObjectSubscriber)
        {
            ((IObjectSubscriber)document).SubScribe_RowCollection(this);
        }
        registered = true;
    }
        


        #region properties
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        #endregion



        #region methods

        protected override string getTypeNameCaption()
        {
            return SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQuNC1INGB0L7RgtGA0YPQtNC90LjQutC4");
        }

        /// <summary>
        /// Deletes row in collection
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override bool Remove(IRow row)
        {
            // Virtual collections, collections without a document and read-only documents refuse
            // the removal and report false without touching the row or its number.
            if (virtual_ || document == null || document.ReadOnly) return false;
            // Only rows never saved give their sequence number back to the numerator; a saved row
            // keeps its number so stored numbering is not reused.
            if (row.IsNew)
            {
                Int64 val;
                // The sequence value goes through its string form, so an empty or non-numeric
                // value parses as false and nothing is released instead of throwing.
                if (Int64.TryParse(((PRIVONEX_APPROVER)row).FIELD_Sequence.FieldValue.ToString(), out val))
                {
                    // This GUID must match the one used in NewRow, otherwise the number is
                    // released to a different numerator than the one that issued it.
                    base.Document.Manager.NumeratorReleaseNumber(row, new System.Guid("e0e30cf5-48d7-4cfe-80b4-1f910170c787"), val);
                }
            }
            return base.Remove(row);
        }

        #region IRowCollection Members

        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }

        IRow IRowCollection.NewRow(System.Guid rowID)
        {
            return this.NewRow(rowID);
        }

        /// <summary>
        /// Gets a new row in collection
        /// </summary>
        /// <returns></returns>
        public PRIVONEX_APPROVER NewRow()
        {
            // Template collections never produce real rows; callers must handle a null result.
            if (isTemplate_)
                return null;

            return NewRow(System.Guid.NewGuid());
        }

        /// <summary>
        /// Gets a new row in collection
        /// </summary>
        /// <returns></returns>
        public PRIVONEX_APPROVER NewRow(System.Guid rowID)
        {
            if (isTemplate_)
                return null;

            if (virtual_) return null;

            if (document == null) return null;

            // Loading may add rows even to a read-only document, so loading data is not
            // blocked by the read-only flag.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                return null;
            }
            bool raiseEvents = true;
            // While loading no before/after events fire, so handlers do not run while rows are
            // loaded in bulk.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                raiseEvents = false;
            }
            PRIVONEX_APPROVER newRow = new PRIVONEX_APPROVER(this, ParentRow, rowID);

            // holder for raising NewRow event in server mode 
            // to avoid double raise of OnNewRow 
            // (first in contstructor, second in Rise_OnNewRow of collection)
            if (raiseEvents)
            {
                RowCancelArgs cancelArgsRow = new RowCancelArgs(newRow);
                // Subscribers may veto the new row; the warning carries their reason and the
                // half-built row is disposed before it is added anywhere.
                Rise_OnBeforeNewRow(this, cancelArgsRow);
                if (cancelArgsRow.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(cancelArgsRow.Reason, InfoEventArg.InfoEventType.warning));
                    newRow.Dispose();
                    newRow = null;
                    return null;
                }

            }
            // The row is marked new and added before a number is taken, so Remove and
            // FreeRowResources can see IsNew and return the number if the row is dropped.
            newRow.IsNew = true;
            Add(newRow);

            // Loaded rows keep the sequence value they bring with them and do not draw a fresh
            // number.
            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
                // The numerator result is cast to int; a number above Int32.MaxValue would not fit
                // this field.
                newRow.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(newRow, new System.Guid("e0e30cf5-48d7-4cfe-80b4-1f910170c787"), "%A");
            }
            if (raiseEvents)
            {
                // The collection event fires first, then the row's own event, each once, because
                // the row constructor does not raise it here.
                Rise_OnNewRow(this, new RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
            }
            
            return newRow;
        }
        #endregion

        public override IRow getTemplateRow
        {
            get {
                // A fresh template row is built on every read, so callers should not expect the
                // same instance back.
                PRIVONEX_APPROVER tpl = new PRIVONEX_APPROVER(this, ParentRow, ParentTreeRow);
                return tpl;
            }
        }

        /// <summary>
        /// returns a PRIVONEX_APPROVER object using it's unique ID
        /// </summary>
        /// <param name="id">The rows unique identification</param>
        /// <returns></returns>
        public new PRIVONEX_APPROVER this[System.Guid id]
        {
            get 
            {
                if (isTemplate_)
                    return null;

                return (PRIVONEX_APPROVER)base[id];
            }
        }

        /// <summary>
        /// returns a PRIVONEX_APPROVER object using it's unique ID
        /// </summary>
        /// <param name="id">The rows unique identification</param>
        /// <returns></returns>
        public new PRIVONEX_APPROVER this[System.Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return (PRIVONEX_APPROVER)base[id, unfiltered];
            }

        }

        /// <summary>
        /// returns a PRIVONEX_APPROVER object using it's index
        /// </summary>
        /// <param name="index">The rows index</param>
        /// <returns></returns>
        public new PRIVONEX_APPROVER this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;
                
                return (PRIVONEX_APPROVER)base[index];
            }
        }

        /// <summary>
        /// returns a PRIVONEX_APPROVER object using it's index
        /// </summary>
        /// <param name="index">The rows index</param>
        /// <param name="unfiltered">Whether the filter is ignored</param>
        /// <returns></returns>
        public new PRIVONEX_APPROVER this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                
                return (PRIVONEX_APPROVER)base[index,unfiltered];
            }
            
        }

        /// <summary>
        /// returns a PRIVONEX_APPROVER object using it's key
        /// </summary>
        /// <param name="key">The rows key</param>
        /// <returns></returns>
        public new PRIVONEX_APPROVER this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                
                return (PRIVONEX_APPROVER)base[key];
            }
        }

        /// <summary>
        /// Gets a vlaue indiciating weather the collection allows multiple rows
        /// </summary>
        public override bool AllowMultiRows
        {
            get { return true;}
        }


        /// <summary>
        /// Gets a vlaue indicating whether rows of this collection can have child rows
        /// </summary>
        public override bool AllowChildRows
        {
            get { return false; }
        }
        #endregion

        #region Dispose
        
        /// <summary>
        /// Runs when a row's resources are freed; like Remove, it returns an unsaved row's sequence
        /// number to the same numerator and always reports success.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
                Int64 val;
                if (Int64.TryParse(((PRIVONEX_APPROVER)row).FIELD_Sequence.FieldValue.ToString(), out val))
                {
                    base.Document.Manager.NumeratorReleaseNumber(row, new System.Guid("e0e30cf5-48d7-4cfe-80b4-1f910170c787"), val);
                }
            }
            return true;
        }
        
        public System.Linq.IQueryable<PRIVONEX_APPROVER> RowsQueryable
        {
            get
            {
                // The queryable is built over the in-memory Rows list, so queries run as LINQ to
                // Objects, not against the database.
                return Rows.Cast<PRIVONEX_APPROVER>().AsQueryable();
            }
        }
        
        #endregion
    }
}
