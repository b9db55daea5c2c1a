/*
 * Holds the DBSettings rows of a document and creates them. Every constructor ends in
 * initRowCollection, which subscribes the collection to its document at most once. NewRow checks
 * the collection's state, builds a row with a given or fresh GUID and, outside loading mode,
 * raises a cancellable before event and two after events. The typed indexers cast what the base
 * collection returns and give null on a template collection. AllowMultiRows and AllowChildRows
 * both report false.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDDBSettings
{
    public class DBSettingsCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
    {
        /// <summary>
        /// Guards against subscribing the same collection to the document twice.
        /// </summary>
        private bool registered = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public DBSettingsCollection(string name, Document document,
           BELLERIA.BLL.Document.IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// for tree row constructor
        /// </summary>
        public DBSettingsCollection(string name, Document document,
           BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        { 
           initRowCollection();
        }

        /// <summary>
        /// for virtual rows constructor
        /// </summary>
        public DBSettingsCollection(string name, BELLERIA.BLL.Document.IRow row,
           BELLERIA.BLL.Document.IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// for virtual rows constructor
        /// </summary>
        public DBSettingsCollection(string name, BELLERIA.BLL.Document.IRow row,
           BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
           initRowCollection();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public DBSettingsCollection(string name, Document document,
           BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// for tree row constructor
        /// </summary>
        public DBSettingsCollection(string name, Document document,
           BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow,
           bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        { 
           initRowCollection();
        }

        /// <summary>
        /// for virtual rows constructor
        /// </summary>
        public DBSettingsCollection(string name, BELLERIA.BLL.Document.IRow row,
           BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// for virtual rows constructor
        /// </summary>
        public DBSettingsCollection(string name, BELLERIA.BLL.Document.IRow row,
           BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow,
           bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        { 
           initRowCollection();
        }

        private void initRowCollection()
        {
          //{{Manual
          registerRowCollection();
          //}}Manual
        }

        #region Manual
        /// <summary>
        /// Subscribes only when the document implements IObjectSubscriber. The flag is set either
        /// way, so later calls do nothing.
        /// </summary>
        private void registerRowCollection()
        {
            if (registered)
                return;
         if (document is BELLERIA.BLL.Document.IObjectSubscriber) {
             ((BELLERIA.BLL.Document.IObjectSubscriber)this.document).SubScribe_RowCollection(this);
         }
            registered = true;
        }
        #endregion Manual


        /// <summary>
        /// This collection type reports a constant version of 1.
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }

        protected override string getTypeNameCaption()
        {
          return BELLERIA.Common.SystemUtils.StringFromBase64String("REIgU2V0dGluZ3M=");
        }

        #region Manual
        /// <summary>
        /// Удаление строки (и дочерних - если есть) из коллекции
        /// строка может храниться в памяти, в базе или там и там 
        /// дочерние строки в памяти, в базе, там и там 
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
            // Removal is refused, returning false, for virtual collections, when there is no
            // document and when the document is read-only. Otherwise the base collection decides.
            if (virtual_)
                return false;

            if (this.document == null || this.document.ReadOnly)
                return false;

            if (row.IsNew)
            {
            }

            return base.Remove(row );
        }
        #endregion Manual
        /// <summary>
        /// The interface members forward to the typed NewRow overloads below.
        /// </summary>
        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow() {
            return NewRow();
        }
        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID) {
            return NewRow(rowID);
        }
        
        /// <summary>
        /// Создание новой строки
        /// </summary>
        public DBSettings NewRow()
        {

            // A template collection creates no rows; otherwise a fresh GUID is passed to
            // NewRow(Guid).
            if (this.isTemplate_)
                return null;

            return NewRow(System.Guid.NewGuid()); 
        }

        /// <summary>
        /// Создание новой строки
        /// </summary>
        public DBSettings NewRow(System.Guid rowID)
        {
            // Null is returned for a template, a virtual collection, a missing document, or a
            // read-only document outside loading mode. In loading mode a read-only document can
            // still get a new row.
            if (this.isTemplate_)
                return null;

            if (virtual_)
                return null;

            if (this.document == null)
                return null;

            if(this.document.DocumentStateMode != DocumentStateModeResult.loading
                && this.Document.ReadOnly)
            {
                return null;
            }

            bool isNotProcessing = true;

            // In loading mode no before or after events are raised, so subscribers cannot cancel
            // the row.
            if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                isNotProcessing = false;
            }

            // This constructor marks the row new and writes rowID into its ID field.
            DBSettings result = new DBSettings(this, this.ParentRow, rowID);

            if (isNotProcessing)
            {
            // Subscribers can cancel the row. Their Reason is then raised as a warning, and the
            // row is disposed before it is ever added.
            RowCancelArgs arg = new RowCancelArgs(result);
            Rise_OnBeforeNewRow(this, arg);
            if (arg.Cancel)
            {
                Rise_OnInformation(this, new InfoEventArg(arg.Reason, InfoEventArg.InfoEventType.warning));
                result.Dispose();
                result = null;
                return null;
            }
            }

            // The row is flagged new and added before any after events, so handlers already find
            // it in the collection.
            result.IsNew = true;

            this.Add(result);

            if(this.document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }

            // The collection's event fires first, then the row's own, and only outside loading
            // mode.
            if (isNotProcessing)
            {
            Rise_OnNewRow(this, new RowArgs(result));
            result.Rise_OnNewRow(result, new RowArgs(result));
            }
            
            return result;
        }

        /// <summary>
        /// Вернуть строку-шаблон (для чтения описаний полей)
        /// </summary>
        public override BELLERIA.BLL.Document.IRow getTemplateRow
        {
            get
            {
              // Each access builds a new row through the tree constructor; this getter does not
              // add it to the collection.
              DBSettings result = new DBSettings(this, this.ParentRow, this.ParentTreeRow);
                return result;
            }
        }

        /// <summary>
        /// Each typed indexer returns null on a template collection and otherwise casts the base
        /// result to DBSettings.
        /// </summary>
        public new DBSettings this[Guid id]
        {
            get
            {
                if (this.isTemplate_) return null;

                return (DBSettings)base[id];
            }
        }

        public new DBSettings this[Guid id, bool unfiltered]
        {
            get
            {
                if (this.isTemplate_)
                    return null;

              return (DBSettings)base[id, unfiltered];
          }
        }

        public new DBSettings this[ int index]
        {
            get
            {
                if (this.isTemplate_) return null;

                return (DBSettings)base[index];
            }
        }

        public new DBSettings this[ int index, bool unfiltered]
        {
            get
            {
                if (this.isTemplate_)
                    return null;

                return (DBSettings)base[ index , unfiltered];
            }
        }

        public new DBSettings this [string key]
        {
            get
            {
                if (this.isTemplate_)
                    return null;

                return (DBSettings) base[key];
            }
        }


        /// <summary>
        /// The collection reports that it does not allow multiple rows or child rows.
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return false;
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
        /// Returns true for every row, new or not.
        /// </summary>
        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
            if (row.IsNew)
            {
            }
            return true;
        }

        /// <summary>
        /// Cast is deferred, so an item of another type throws InvalidCastException only when the
        /// query is enumerated.
        /// </summary>
        public System.Linq.IQueryable<DBSettings> RowsQueryable {
            get {
            System.Collections.Generic.IEnumerable<DBSettings> temp = this.Rows.Cast<DBSettings>();
            return temp == null ? null : temp.AsQueryable<DBSettings>();
            }
        }
    }
}
