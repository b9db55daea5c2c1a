/*
 * Supplies journal-column constants and default view columns for RegisteredProceduresList rows,
 * plus the typed collection that holds those rows in a document. Constructors subscribe the
 * collection once to a document that implements IObjectSubscriber. NewRow(Guid) is the single
 * creation path. It rejects template, virtual, documentless and read-only cases and adds rows
 * silently while loading. Otherwise it runs a cancellable before-new event, adds the row and
 * raises new-row events on the collection and then on the row. Typed indexers and RowsQueryable
 * expose stored rows cast to RegisteredProceduresList.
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

    public static class RegisteredProceduresList_Constants
    {
        public const string RegisteredProceduresList_TypeName = "RegisteredProceduresList";
        public const string Name ="Name";
        public const string Name_Filter ="Name";
        public const string Comment ="Comment";
        public const string Comment_Filter ="Comment";
        public const string IsAllowed ="IsAllowed";
        /// <summary>
        /// IsAllowed is filtered through the IsAllowed_ID key, unlike Name and Comment, whose
        /// filter keys equal their column names.
        /// </summary>
        public const string IsAllowed_Filter ="IsAllowed_ID";
        /// <summary>
        /// Reads the "Caption" entry of the shared Document resources, the same key
        /// PartMethods_Caption uses; a missing entry yields null.
        /// </summary>
        public static string RegisteredProceduresList_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn fdjpc = null;
            // Starts from RowViewHelper's system columns with the second flag false, unlike the
            // PartMethods view, and appends Name, Comment and IsAllowed in that order.
            var columls = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDTypeList.Resources.RegisteredProceduresList_DefView.ResourceManager;
            fdjpc = new BELLERIA.BLL.Common.FDJournalParameterColumn(Name, rm.GetString("Name", culture), BELLERIA.BLL.ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
            columls.Add(fdjpc);
            fdjpc = new BELLERIA.BLL.Common.FDJournalParameterColumn(Comment, rm.GetString("Comment", culture), BELLERIA.BLL.ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldMemoLocalized));
            columls.Add(fdjpc);
            // The resource key here is the IsAllowed constant, whose value "IsAllowed" matches the
            // literal keys used for the other two columns.
            fdjpc = new BELLERIA.BLL.Common.FDJournalParameterColumn(IsAllowed, rm.GetString(IsAllowed, culture), BELLERIA.BLL.ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
            // Tags the column with the Boolean enumerator name, the same name the row's IsAllowed
            // field uses for its CodeName and lookup table.
            fdjpc.CustomAttributeSet("EnumName", "Boolean");
            columls.Add(fdjpc);
            return columls;
        }
    }

    public class RegisteredProceduresListCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set by registerRowCollection so that repeated calls never subscribe the collection
        /// again.
        /// </summary>
        bool registered = false;
        public RegisteredProceduresListCollection(string name, Document document, IRow parentRow)
            : base(name, (IDocument)document, parentRow)
        {
            initRowCollection();
        }
        public RegisteredProceduresListCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, (IDocument)document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public RegisteredProceduresListCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public RegisteredProceduresListCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public RegisteredProceduresListCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, (IDocument)document, parentRow, template)
        {
            initRowCollection();
        }
        public RegisteredProceduresListCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, (IDocument)document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        public RegisteredProceduresListCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public RegisteredProceduresListCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
            registerRowCollection();
        }

        /// <summary>
        /// Only a document that implements IObjectSubscriber is subscribed, but registered becomes
        /// true either way.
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

        protected override string getTypeNameCaption()
        {
            // Uses the same fixed literal as the row caption set in
            // RegisteredProceduresList.initRow.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNGA0LXQs9C40YHRgtGA0LjRgNC+0LLQsNC90L3Ri9C1INC/0YDQvtGG0LXQtNGD0YDRiw==");
        }

        /// <summary>
        /// Fails for virtual collections, missing documents and read-only documents, with no
        /// exception for loading; otherwise base.Remove decides.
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
        /// Interface callers reach the typed NewRow overloads and therefore their checks.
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
        /// A template collection returns null without generating an ID.
        /// </summary>
        public RegisteredProceduresList NewRow()
        {
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        public RegisteredProceduresList NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;

            if (document == null) return null;
            // Loading bypasses the read-only check so rows can be added while the document
            // is being loaded.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (base.Document.ReadOnly))
            {
                return null;
            }

            bool manageDocument = true;
            // While loading rows are added with no cancel check and no events.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                manageDocument = false;
            }

            //// Генерим поведение "Новый ряд без контекста"
            RegisteredProceduresList row = new RegisteredProceduresList(this, ParentRow, rowID);
            if (manageDocument)
            {
                //// Проверка на добавление ряда
                RowCancelArgs e = new RowCancelArgs(row);
                // Cancelling sends e.Reason as a warning information event and disposes the row;
                // null is returned and nothing is added.
                Rise_OnBeforeNewRow(this, e);
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // IsNew is set again through the property before Add, on top of the flag the
            // constructor already set.
            row.IsNew = true;
            this.Add(row);

            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }
            if (manageDocument)
            {
                // Collection handlers run before the row's own handlers.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // Each read builds a new row through the parent-tree constructor, which sets
                // neither isNew nor an ID; this getter does not add the row.
                var row = new RegisteredProceduresList(this, ParentRow, ParentTreeRow);
                return row;
            }
        }
        /// <summary>
        /// Each indexer returns null on a template collection and otherwise casts the base result,
        /// so null stays null and a row of another type throws InvalidCastException.
        /// </summary>
        new public RegisteredProceduresList this[Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                return (RegisteredProceduresList)base[id];
            }
        }
        new public RegisteredProceduresList this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (RegisteredProceduresList)base[id, unfiltered];
            }
        }
        new public RegisteredProceduresList this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                return (RegisteredProceduresList)base[index];
            }
        }
        new public RegisteredProceduresList this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (RegisteredProceduresList)base[index, unfiltered];
            }
        }
        new public RegisteredProceduresList this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (RegisteredProceduresList)base[key];
            }
        }
        /// <summary>
        /// Many rows are allowed, but no child rows.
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
            // Every row, new or not, is reported as freed, with no further work here.
            return true;
        }

        /// <summary>
        /// The Cast is deferred: rows are converted only when the query is enumerated.
        /// </summary>
        public IQueryable<RegisteredProceduresList> RowsQueryable
        {
            get
            {
                return this.Rows.Cast<RegisteredProceduresList>()?.AsQueryable();
            }
        }
        #endregion
    }
}
