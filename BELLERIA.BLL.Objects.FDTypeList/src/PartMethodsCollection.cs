/*
 * Defines the journal-column constants and default view columns for PartMethods rows, plus the
 * typed collection that holds those rows in a document. Every constructor ends in
 * registerRowCollection, which subscribes the collection once to a document that implements
 * IObjectSubscriber. NewRow(Guid) is the only way new rows are created. It refuses template,
 * virtual, documentless or read-only cases. While the document is loading it adds the row
 * silently; otherwise it runs the cancellable before-new event, adds the row and raises new-row
 * events on the collection and then on the row. Indexers and RowsQueryable expose the stored rows
 * cast to PartMethods.
 */
namespace BELLERIA.BLL.Objects.FDTypeList
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Data;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.Constants;
    using BELLERIA.BLL.Common;

    public static class PartMethods_Constants
    {
        public const string PartMethods_TypeName = "PartMethods";
        /// <summary>
        /// Each name serves as both the column key and the filter key, so Caption_Filter and
        /// Code_Filter equal their column names.
        /// </summary>
        public const string Caption ="Caption";
        public const string Caption_Filter ="Caption";
        public const string Code ="Code";
        public const string Code_Filter ="Code";
        /// <summary>
        /// Reads the "Caption" entry of the shared Document resources, not PartMethods_DefView, so
        /// for a given culture it returns the same text as RegisteredProceduresList_Caption; a
        /// missing entry gives null from ResourceManager.
        /// </summary>
        public static string PartMethods_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn fdjpc = null;
            // Starts from the system columns supplied by RowViewHelper and appends the two
            // PartMethods columns after them in this order; here the second flag is true, where
            // RegisteredProceduresList_Constants passes false.
            var columls = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDTypeList.Resources.PartMethods_DefView.ResourceManager;
            // Caption sorts as a string but is bound to FieldStringLocalized, while Code below
            // uses plain FieldString; culture?.Name lets a null culture pass through as a null
            // name.
            fdjpc = new BELLERIA.BLL.Common.FDJournalParameterColumn(Caption, rm.GetString("Caption", culture), BELLERIA.BLL.ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
            columls.Add(fdjpc);
            fdjpc = new BELLERIA.BLL.Common.FDJournalParameterColumn(Code, rm.GetString("Code", culture), BELLERIA.BLL.ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
            columls.Add(fdjpc);
            return columls;
        }
    }

    public class PartMethodsCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so each instance is subscribed to its document at most
        /// once, even though every constructor calls it.
        /// </summary>
        bool registered = false;
        public PartMethodsCollection(string name, Document document, IRow parentRow)
            : base(name, (IDocument)document, parentRow)
        {
            initRowCollection();
        }
        public PartMethodsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, (IDocument)document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public PartMethodsCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public PartMethodsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public PartMethodsCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, (IDocument)document, parentRow, template)
        {
            initRowCollection();
        }
        public PartMethodsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, (IDocument)document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        public PartMethodsCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public PartMethodsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
            registerRowCollection();
        }

        /// <summary>
        /// Subscribes only when the document implements IObjectSubscriber, yet registered is set in
        /// either case, so a document that does not subscribe is never retried.
        /// </summary>
        private void registerRowCollection()
        {
            if (registered) return;
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        #region IRowCollection Members

        public override int Version
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The caption comes from SystemUtils.StringFromBase64String applied to a fixed literal on
        /// every call.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
        }

        /// <summary>
        /// Refuses removal from a virtual collection, from a collection without a document, or from
        /// a read-only document, with no exception for loading as NewRow makes; otherwise
        /// base.Remove decides.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;
            if (row.IsNew)
            {
            }
            return base.Remove(row);
        }

        /// <summary>
        /// These explicit interface members send IRowCollection callers to the typed NewRow
        /// overloads, so both routes share the same checks.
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
        /// A template collection returns null before any ID is generated; otherwise the call
        /// delegates with a fresh Guid.
        /// </summary>
        public PartMethods NewRow()
        {
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// The row is built before the before-new event so handlers can inspect it, and it is added
        /// only after no handler has cancelled.
        /// </summary>
        public PartMethods NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;

            if (document == null) return null;
            // While loading rows may be added even to a read-only document; in any other mode a
            // read-only document yields null.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (base.Document.ReadOnly))
            {
                return null;
            }

            // Loading adds rows silently: no before-new cancel check and no new-row events.
            bool manageDocument = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                manageDocument = false;
            }

            //// Генерим поведение "Новый ряд без контекста"
            PartMethods row = new PartMethods(this, ParentRow, rowID);
            if (manageDocument)
            {
                //// Проверка на добавление ряда
                RowCancelArgs e = new RowCancelArgs(row);
                // A handler cancels by setting e.Cancel. Its Reason goes out as a warning
                // information event and the half-built row is disposed, so the caller gets null
                // and the collection is unchanged.
                Rise_OnBeforeNewRow(this, e);
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // IsNew is set before Add, so the row is already flagged new when the collection
            // receives it.
            row.IsNew = true;
            this.Add(row);

            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }
            if (manageDocument)
            {
                // Collection-level handlers run first, then the row's own handlers, each receiving
                // a RowArgs for the same row.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        /// <summary>
        /// Builds a fresh PartMethods on every read, passing ParentTreeRow as well as ParentRow;
        /// this getter does not add the row to the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                var row = new PartMethods(this, ParentRow, ParentTreeRow);
                return row;
            }
        }
        /// <summary>
        /// Each typed indexer shadows the base one with new. It returns null on a template
        /// collection and otherwise casts the base result, so a null lookup stays null and a row of
        /// another type throws InvalidCastException.
        /// </summary>
        new public PartMethods this[Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                return (PartMethods)base[id];
            }
        }
        new public PartMethods this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (PartMethods)base[id, unfiltered];
            }
        }
        new public PartMethods this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                return (PartMethods)base[index];
            }
        }
        new public PartMethods this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (PartMethods)base[index, unfiltered];
            }
        }
        new public PartMethods this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (PartMethods)base[key];
            }
        }
        /// <summary>
        /// Many rows are allowed, but no child rows under them.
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
        /// Освобождение ресурсов строки.
        /// </summary>
        /// <param name="row">Строка</param>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }
            // Reports success for every row, new or loaded, without releasing anything here.
            return true;
        }

        /// <summary>
        /// Wraps Rows in a deferred Cast, so rows are converted to PartMethods only when the query
        /// is enumerated, and a row of another type throws at that point.
        /// </summary>
        public IQueryable<PartMethods> RowsQueryable
        {
            get
            {
                return this.Rows.Cast<PartMethods>()?.AsQueryable();
            }
        }
        #endregion
    }
}
