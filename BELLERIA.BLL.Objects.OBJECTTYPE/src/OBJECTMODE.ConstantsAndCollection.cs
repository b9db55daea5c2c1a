/*
 * Defines the field names and filter keys for object-mode rows, builds localized journal column
 * lists for them, and provides the typed collection that holds such rows. The collection
 * subscribes itself to its document once, right after construction. NewRow creates each row,
 * raises its events, and outside document loading draws a Sequence number from the document
 * manager's numerator. Remove and FreeRowResources give that number back when the row is still
 * new. Template collections, virtual collections, missing documents and read-only documents stop
 * row creation and return null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Linq.Expressions;
using System.Linq;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Each field has a property-name constant and a filter constant; the five enum fields
    /// (DefaultMode and the four Allow flags) filter on a name with an "_ID" suffix, while the
    /// others filter on the property name itself.
    /// </summary>
    public static class OBJECTMODE_Constants
    {
        public const string OBJECTMODE_TypeName = "OBJECTMODE";

        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence";
        public const string Name = "Name";
        public const string Name_Filter = "Name";
        public const string Caption = "Caption";
        public const string Caption_Filter = "Caption";
        public const string DefaultMode = "DefaultMode";
        public const string DefaultMode_Filter = "DefaultMode_ID";
        public const string TheComment = "TheComment";
        public const string TheComment_Filter = "TheComment";
        public const string AllowExcel = "AllowExcel";
        public const string AllowExcel_Filter = "AllowExcel_ID";
        public const string AllowWord = "AllowWord";
        public const string AllowWord_Filter = "AllowWord_ID";
        public const string AllowXML = "AllowXML";
        public const string AllowXML_Filter = "AllowXML_ID";
        public const string AllowReport = "AllowReport";
        public const string AllowReport_Filter = "AllowReport_ID";

        /// <summary>
        /// Reads the "Caption" entry from the Document resources for the given culture, so the text
        /// follows the ResourceManager's culture fallback.
        /// </summary>
        public static string OBJECTMODE_Caption(CultureInfo Culture)
        {
            System.Resources.ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            return RM.GetString("Caption", Culture);
        }

        /// <summary>
        /// Starts from the system columns returned by RowViewHelper and appends nine object-mode
        /// columns in this order, with headers taken from OBJECTMODE_DefView using the column
        /// constant as the resource key. Sequence is the only Int64 column sorted numerically; all
        /// others are strings sorted as text. A null culture passes a null culture name through
        /// culture?.Name.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {

            IFDJournalParameterColumn col = null;
            List<IFDJournalParameterColumn> RetList = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.OBJECTMODE_DefView.ResourceManager;

            col = new FDJournalParameterColumn(OBJECTMODE_Constants.Sequence, RM.GetString(OBJECTMODE_Constants.Sequence, culture),
                ColumnSortType.AsNumeric, culture ?.Name, false, true, DbType.Int64, typeof(FieldInt));
            RetList.Add(col);

            col = new FDJournalParameterColumn(OBJECTMODE_Constants.Name, RM.GetString(OBJECTMODE_Constants.Name, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
            RetList.Add(col);

            col = new FDJournalParameterColumn(OBJECTMODE_Constants.Caption, RM.GetString(OBJECTMODE_Constants.Caption, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            RetList.Add(col);

            col = new FDJournalParameterColumn(OBJECTMODE_Constants.DefaultMode, RM.GetString(OBJECTMODE_Constants.DefaultMode, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            // DefaultMode and the four Allow columns are FieldEnum columns, and each is tagged
            // with the enum name "Boolean" in both column lists.
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);

            col = new FDJournalParameterColumn(OBJECTMODE_Constants.TheComment, RM.GetString(OBJECTMODE_Constants.TheComment, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
            RetList.Add(col);

            col = new FDJournalParameterColumn(OBJECTMODE_Constants.AllowExcel, RM.GetString(OBJECTMODE_Constants.AllowExcel, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.AllowWord, RM.GetString(OBJECTMODE_Constants.AllowWord, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.AllowXML, RM.GetString(OBJECTMODE_Constants.AllowXML, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.AllowReport, RM.GetString(OBJECTMODE_Constants.AllowReport, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);

            return RetList;
        }
        /// <summary>
        /// Yields the same nine columns with the same field types, sort modes and enum tags as
        /// GetDefaultViewColumns. Headers come from the viewOBJECTMODE resources instead, and the
        /// order differs: AllowReport, AllowWord, AllowXML, DefaultMode, AllowExcel, Name,
        /// Sequence, Caption, TheComment.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns_viewOBJECTMODE(System.Globalization.CultureInfo culture)
        {

            IFDJournalParameterColumn col = null;
            List<IFDJournalParameterColumn> RetList = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.viewOBJECTMODE.ResourceManager;

            col = new FDJournalParameterColumn(OBJECTMODE_Constants.AllowReport, RM.GetString(OBJECTMODE_Constants.AllowReport, culture),
            ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.AllowWord, RM.GetString(OBJECTMODE_Constants.AllowWord, culture),
            ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.AllowXML, RM.GetString(OBJECTMODE_Constants.AllowXML, culture),
            ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.DefaultMode, RM.GetString(OBJECTMODE_Constants.DefaultMode, culture),
            ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.AllowExcel, RM.GetString(OBJECTMODE_Constants.AllowExcel, culture),
            ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.Name, RM.GetString(OBJECTMODE_Constants.Name, culture),
            ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.Sequence, RM.GetString(OBJECTMODE_Constants.Sequence, culture),
                ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.Caption, RM.GetString(OBJECTMODE_Constants.Caption, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            RetList.Add(col);
            col = new FDJournalParameterColumn(OBJECTMODE_Constants.TheComment, RM.GetString(OBJECTMODE_Constants.TheComment, culture),
                ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
            RetList.Add(col);

            return RetList;
        }
    }

    /// <summary>
    /// Typed row collection for OBJECTMODE rows: flat (no child rows), multi-row, and numbered
    /// through the document manager's numerator.
    /// </summary>
    public class OBJECTMODECollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
    {
        /// <summary>
        /// Set once registration has run, so repeated calls to registerRowCollection never
        /// subscribe the collection twice.
        /// </summary>
        private bool registered = false;
        /// <summary>
        /// Every constructor runs the base constructor first and then initRowCollection, so the
        /// base has set the document before registration reads it.
        /// </summary>
        public OBJECTMODECollection(string name, Document document, IRow parentRow) :
         base(name, document, parentRow) { initRowCollection(); }

        public OBJECTMODECollection(string name, Document document, IRow parentRow, IRow parentTreeRow) :
         base(name, document, parentRow, parentTreeRow) { initRowCollection(); }

        public OBJECTMODECollection(string name, IRow row, IRow parentRow) :
         base(name, row, parentRow) { initRowCollection(); }
       
        public OBJECTMODECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) :
         base(name, row, parentRow, parentTreeRow) { initRowCollection(); }

        public OBJECTMODECollection(string name, Document document, IRow parentRow, bool template) :
         base(name, document, parentRow, template) { initRowCollection(); }

        public OBJECTMODECollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) :
         base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }

        public OBJECTMODECollection(string name, IRow row, IRow parentRow, bool template) :
         base(name, row, parentRow, template) { initRowCollection(); }
       
        public OBJECTMODECollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) :
         base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

         

        private void initRowCollection()
        {
            
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            // The flag is set even when the document is null or is not an IObjectSubscriber, so
            // registration is tried only once per collection.
            if (registered) return;
            if (document is IObjectSubscriber)
            ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            registered = true;
        }

        
        public override int Version { get { return 1; } }

        protected override string getTypeNameCaption()
        {
            // Caption text is stored encoded and decoded by SystemUtils on each call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC20LjQvCDRgNCw0LHQvtGC0Ys=");
        }

        public override bool Remove(IRow row)
        {
            // Virtual collections, collections without a document and read-only documents refuse
            // removal and return false, leaving the row in place.
            if (virtual_) return false;
            else if (document == null || document.ReadOnly)
                return false;
            else
            {

                // Only a new row releases its number; a row loaded from storage keeps its
                // Sequence. The field value text must parse as Int64, so an empty or non-numeric
                // value releases nothing. The Guid names the same numerator used in NewRow.
                if (row.IsNew)
                {
                    Int64 n = 0;
                    if (Int64.TryParse(((OBJECTMODE)row).FIELD_Sequence.FieldValue.ToString(), out n))
                    {
                        base.Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), n);
                    }
                }

                return base.Remove(row);
            }
        }

        /// <summary>
        /// Calls made through IRowCollection are forwarded to the typed overloads, so they pass
        /// through the same guards and numbering.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        public OBJECTMODE NewRow()
        {
            // Checks for a template before generating an id; the Guid overload repeats the check
            // for direct callers.
            if (isTemplate_)    return null;
            return NewRow(Guid.NewGuid());
        }

        public OBJECTMODE NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // A read-only document blocks new rows only outside loading, so rows read while
            // loading are still added to a read-only document.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                return null;
            }

            // While loading, neither the before-event nor the new-row events are raised.
            bool raiseEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                raiseEvents = false;
            }
            // The row is built before the before-event so handlers see it. If a handler cancels,
            // its reason is reported as a warning, the row is disposed without being added, and
            // null is returned.
            OBJECTMODE row = new OBJECTMODE(this, base.ParentRow, rowID);

            if (raiseEvents)
            {
                RowCancelArgs cancelArgs = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, cancelArgs);
                if (cancelArgs.Cancel)
                {
                    base.Rise_OnInformation(this, new InfoEventArg(cancelArgs.Reason,
                        InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew is set before the row is added, because Remove and FreeRowResources depend on
            // it to return the Sequence number.
            row.IsNew = true;
            this.Add(row);
             // Only rows created outside loading draw a new number; loaded rows keep their stored
             // Sequence. For example, a user-created row gets the numerator's next value under the
             // "%P" format, and removing it while still new hands that value back.
             if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
                row.FIELD_Sequence.Value =
                    (int)document.Manager.NumeratorGetNewNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), "%P");
            }
            // Collection-level subscribers are notified first, then the row's own subscribers,
            // both with the fully added and numbered row.
            if (raiseEvents)
            {
                base.Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // Each access builds a fresh row bound to the parent and tree-parent rows. The row
                // is not added to the collection, is not numbered and raises no events.
                OBJECTMODE row = new OBJECTMODE(this, base.ParentRow, base.ParentTreeRow);
                return row;
            }
        }

        public OBJECTMODE this[Guid id]
        {
            // Every indexer returns null on a template collection. Otherwise it casts the base
            // lookup to OBJECTMODE, and the unfiltered overloads pass their flag to the base.
            get { if (isTemplate_) return null; return (OBJECTMODE)base[id]; }
        }
        public OBJECTMODE this[Guid id, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (OBJECTMODE)base[id, unfiltered]; }
        }

        public OBJECTMODE this[int index]
        {
            get { if (isTemplate_) return null; return (OBJECTMODE)base[index]; }
        }
        public OBJECTMODE this[int index, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (OBJECTMODE)base[index, unfiltered]; }
        }
        public OBJECTMODE this[string key]
        {
            get { if (isTemplate_) return null; return (OBJECTMODE)base[key]; }
        }

        /// <summary>
        /// Any number of rows may be held, but rows cannot have child rows.
        /// </summary>
        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        protected override bool FreeRowResources(IRow row)
        {
            // Освобождение всех ресурсов, занятых в строке документа.
            if (row.IsNew)
            {
                Int64 n = 0;
                if (Int64.TryParse(((OBJECTMODE)row).FIELD_Sequence.FieldValue.ToString(), out n))
                {
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), n);
                }
            }
            return true;
        }

       
 
         
        
        public IQueryable<OBJECTMODE> RowsQueryable
        {
            get
            {
                // Wraps the current Rows in an in-memory queryable of OBJECTMODE. The cast runs
                // lazily, so rows are read when the query is enumerated, not when the property is
                // accessed.
                return this.Rows.Cast<OBJECTMODE>()?.AsQueryable();
            }
        }
        
    }
}
