/*
 * Holds the column-name constants and journal column lists for RALDEVIK_CONTROLS rows, and the
 * typed collection that stores those rows. Each field has two constants: one for its value column
 * and one for its filter column. Enum-backed fields filter on a column with an "_ID" suffix. The
 * collection subscribes itself to its document once, during construction. NewRow raises the before
 * and after events and draws a Sequence number from a numerator. Remove and FreeRowResources give
 * that number back when an unsaved row leaves the collection. Template collections return null
 * from row creation and from every indexer.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.BRARELOR
{

	/// <summary>
	/// Static names and column definitions used to show and filter RALDEVIK_CONTROLS rows in a
	/// journal.
	/// </summary>
	public static class RALDEVIK_CONTROLS_Constants
	{
	    public const string RALDEVIK_CONTROLS_TypeName = "RALDEVIK_CONTROLS";
		/// <summary>
		/// The caption comes from the shared Document resource set, not the RALDEVIK_CONTROLS one.
		/// ResourceManager.GetString returns null when the key is absent for the culture and its
		/// fallbacks.
		/// </summary>
		public static string RALDEVIK_CONTROLS_Caption(System.Globalization.CultureInfo Culture)
		{
            return BELLERIA.BLL.Objects.BRARELOR.Resources.Document.ResourceManager.GetString("Caption", Culture);
		}
		/// <summary>
		/// Plain text, number and memo fields filter under their own name. Enum fields
		/// (ControleType, IsActive, IsSummary, ComparsionOp, IsMutltiForm, IsMultiPeriod) filter
		/// under the name plus "_ID".
		/// </summary>
		public const string Sequence = "Sequence";
		public const string Sequence_Filter = "Sequence";
		public const string Name = "Name";
		public const string Name_Filter = "Name";
		public const string ControleType = "ControleType";
		public const string ControleType_Filter = "ControleType_ID";
		public const string IsActive = "IsActive";
		public const string IsActive_Filter = "IsActive_ID";
		public const string IsSummary = "IsSummary";
		public const string IsSummary_Filter = "IsSummary_ID";
		public const string LeftRuleCode = "LeftRuleCode";
		public const string LeftRuleCode_Filter = "LeftRuleCode";
		public const string ComparsionOp = "ComparsionOp";
		public const string ComparsionOp_Filter = "ComparsionOp_ID";
		public const string RuleCode = "RuleCode";
		public const string RuleCode_Filter = "RuleCode";
		public const string IsMutltiForm = "IsMutltiForm";
		public const string IsMutltiForm_Filter = "IsMutltiForm_ID";
		public const string SourceOrComment = "SourceOrComment";
		public const string SourceOrComment_Filter = "SourceOrComment";
		public const string IsMultiPeriod = "IsMultiPeriod";
		public const string IsMultiPeriod_Filter = "IsMultiPeriod_ID";
		/// <summary>
		/// Builds a fresh list on each call. The system columns come first, then one column per
		/// field in declaration order, with captions from the RALDEVIK_CONTROLS resources. A
		/// caption is null when its resource key is missing.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// Passing false, false selects the system column set used for this row type. The link
			// view in the other file passes true, false.
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			var rm = BELLERIA.BLL.Objects.BRARELOR.Resources.RALDEVIK_CONTROLS.ResourceManager;
            // Sequence sorts as a number.
            column = new FDJournalParameterColumn(Sequence, rm.GetString(Sequence, culture),
                  ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            columns.Add(column);

            column = new FDJournalParameterColumn(Name, rm.GetString(Name, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(column);

            column = new FDJournalParameterColumn(ControleType, rm.GetString(ControleType, culture),
                                                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            // EnumName tells the FieldEnum column which enumeration turns the stored value into
            // display text.
            column.CustomAttributeSet("EnumName", @"IXRIFEN_CONTROLES_TYPE");
            columns.Add(column);

            column = new FDJournalParameterColumn(IsActive, rm.GetString(IsActive, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            // Yes/no flags share the Boolean enumeration, as do IsSummary, IsMutltiForm and
            // IsMultiPeriod below.
            column.CustomAttributeSet("EnumName", @"Boolean");
            columns.Add(column);

            column = new FDJournalParameterColumn(IsSummary, rm.GetString(IsSummary, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            columns.Add(column);

            column = new FDJournalParameterColumn(LeftRuleCode, rm.GetString(LeftRuleCode, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
            columns.Add(column);

            column = new FDJournalParameterColumn(ComparsionOp, rm.GetString(ComparsionOp, culture),
                                                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Comparison_Operator");
            columns.Add(column);

            column = new FDJournalParameterColumn(RuleCode, rm.GetString(RuleCode, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
            columns.Add(column);

            column = new FDJournalParameterColumn(IsMutltiForm, rm.GetString(IsMutltiForm, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            columns.Add(column);

            column = new FDJournalParameterColumn(SourceOrComment, rm.GetString(SourceOrComment, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
            columns.Add(column);

            column = new FDJournalParameterColumn(IsMultiPeriod, rm.GetString(IsMultiPeriod, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            columns.Add(column);
            return columns;
		}
		/// <summary>
		/// A narrower view with 8 of the 11 field columns, in a different order. It leaves out
		/// LeftRuleCode, RuleCode and SourceOrComment, and takes its captions from the
		/// viewRALDEVIK_CONTROLS_LNK resources.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewRALDEVIK_CONTROLS_LNK(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			var rm = BELLERIA.BLL.Objects.BRARELOR.Resources.viewRALDEVIK_CONTROLS_LNK.ResourceManager;
            column = new FDJournalParameterColumn(IsSummary, rm.GetString(IsSummary, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            columns.Add(column);

            column = new FDJournalParameterColumn(ComparsionOp, rm.GetString(ComparsionOp, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Comparison_Operator");
            columns.Add(column);

            column = new FDJournalParameterColumn(ControleType, rm.GetString(ControleType, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"IXRIFEN_CONTROLES_TYPE");
            columns.Add(column);

            column = new FDJournalParameterColumn(Sequence, rm.GetString(Sequence, culture),
                  ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            columns.Add(column);

            column = new FDJournalParameterColumn(IsMultiPeriod, rm.GetString(IsMultiPeriod, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            columns.Add(column);

            column = new FDJournalParameterColumn(IsActive, rm.GetString(IsActive, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            columns.Add(column);

            column = new FDJournalParameterColumn(Name, rm.GetString(Name, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(column);

            column = new FDJournalParameterColumn(IsMutltiForm, rm.GetString(IsMutltiForm, culture),
                  ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            columns.Add(column);
            return columns;
		}
	}

	/// <summary>
	/// A typed collection of RALDEVIK_CONTROLS rows. It adds numbering, event raising and typed
	/// indexers on top of RowCollection.
	/// </summary>
	public class RALDEVIK_CONTROLSCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so the document receives at most one subscription per
		/// collection instance.
		/// </summary>
		private bool registered = false;
		#region Constructors
		/// <summary>
		/// Every constructor ends in initRowCollection, so each instance tries to subscribe
		/// whatever base overload built it.
		/// </summary>
		public RALDEVIK_CONTROLSCollection (string name, Document document, IRow parentRow) : base(name, document, parentRow)
		{initRowCollection();}
		public RALDEVIK_CONTROLSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
		{initRowCollection();}
		public RALDEVIK_CONTROLSCollection (string name, IRow row, IRow parentRow) : base(name, row, parentRow)
	    {initRowCollection();}
		public RALDEVIK_CONTROLSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
		{initRowCollection();}
		public RALDEVIK_CONTROLSCollection (string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
		{initRowCollection();}
		public RALDEVIK_CONTROLSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
		{initRowCollection();}
		public RALDEVIK_CONTROLSCollection (string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
	    {initRowCollection();}
		public RALDEVIK_CONTROLSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
		{initRowCollection();}
		private void initRowCollection()
		{
            registerRowCollection();
		}
		private void registerRowCollection()
		{
			if(registered) return;
			// A document that is not an IObjectSubscriber gets no subscription, yet the flag is
			// still set, so no later retry happens.
			if(document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
		    registered = true;
		}
		#endregion
		/// <summary>
		/// Fixed version number for this collection type.
		/// </summary>
		public override int Version { get { return 1;}}
		protected override string getTypeNameCaption () { return SystemUtils.StringFromBase64String("0JrQvtC90YLRgNC+0LvQuA=="); }
		 #region Row functions
		// Удаление строки
		public override bool Remove (IRow row)
        {
	        // Virtual collections, and collections with no document or a read-only one, refuse
	        // removal with false before the base removal runs.
	        if (virtual_)
				return false; 
            if (document == null || document.ReadOnly)
                return false;
			// Only unsaved rows give their number back. For example, a Sequence value of "7"
			// parses to 7 and releases 7 to the same numerator GUID that NewRow draws from. An
			// empty or non-numeric value fails TryParse, and nothing is released.
			if (row.IsNew) {
				long temp = 0;
				if (Int64.TryParse(((RALDEVIK_CONTROLS)row).FIELD_Sequence.FieldValue.ToString(), out temp)) {
					Document.Manager.NumeratorReleaseNumber(row, new Guid(@"8f1f6735-cbfa-4cc2-80cd-06e21c54bd00"), temp);
				}
			}
            return base.Remove (row);
		}
		/// <summary>
		/// The untyped interface members forward to the typed NewRow overloads below.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }
		/// <summary>
		/// Supplies a new Guid for the row ID; template collections return null before any work is
		/// done.
		/// </summary>
		public RALDEVIK_CONTROLS NewRow()
        {
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
		}
		public RALDEVIK_CONTROLS NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
            if (virtual_) return null;
			if (document == null) return null;
            // During loading, read-only mode does not block creation, so stored rows can still be
            // rebuilt into a read-only document.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) {
				return null;
			}
			// While loading the before and after new-row events are not raised, so subscribers
			// cannot cancel or initialise the row.
			bool testData = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading) {
				testData = false;
			}
			var newrow = new RALDEVIK_CONTROLS(this, ParentRow, rowID);
			if (testData) {
                RowCancelArgs arg = new RowCancelArgs(newrow);
                Rise_OnBeforeNewRow(this, arg);
                // On cancel, the reason goes out as an info event and the row is disposed. The
                // method returns null, and the row is never added to the collection.
                if (arg.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(arg.Reason, InfoEventArg.InfoEventType.info));
                    newrow.Dispose();
                    newrow = null;
                    return null;
                }
			}
			// The row is flagged new and added before it is numbered. The after events below
			// therefore see a row that is already in the collection and already has its Sequence.
			newrow.IsNew = true;
			Add(newrow);
			// Loaded rows get no number, so they keep their stored Sequence. The numerator's Int64
			// result is narrowed to Int32 before it is stored.
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
				((RALDEVIK_CONTROLS)newrow).FIELD_Sequence.Value = (Int32)new Int64?(document.Manager.NumeratorGetNewNumber(newrow, new Guid(@"8f1f6735-cbfa-4cc2-80cd-06e21c54bd00"), "%P"));
			// The collection-level new-row event fires before the row's own event.
			if (testData) {
                Rise_OnNewRow(this, new RowArgs(newrow));
                newrow.Rise_OnNewRow(newrow, new RowArgs(newrow));
			}
			return newrow;

		}		
       /// <summary>
       /// Each read builds a new row from ParentRow and ParentTreeRow. Nothing adds it to this
       /// collection.
       /// </summary>
       public override IRow getTemplateRow { get { RALDEVIK_CONTROLS newrow = new RALDEVIK_CONTROLS(this, ParentRow, ParentTreeRow); return newrow;}}
		#endregion
		#region Type specific row indexer
		/// <summary>
		/// Every typed indexer returns null on a template collection and otherwise casts the base
		/// lookup to RALDEVIK_CONTROLS.
		/// </summary>
		public RALDEVIK_CONTROLS this[Guid id] { get { if (isTemplate_) return null; return (RALDEVIK_CONTROLS)base[id]; } }
		public RALDEVIK_CONTROLS this[Guid id, bool unfiltered] { get { if (isTemplate_) return null; return (RALDEVIK_CONTROLS)base[id, unfiltered]; } }
		public RALDEVIK_CONTROLS this[int index] { get { if (isTemplate_) return null; return (RALDEVIK_CONTROLS)base[index]; } }
		public RALDEVIK_CONTROLS this[int index, bool unfiltered] { get { if (isTemplate_) return null; return (RALDEVIK_CONTROLS)base[index, unfiltered]; } }
		public RALDEVIK_CONTROLS this[string key] { get { if (isTemplate_) return null; return (RALDEVIK_CONTROLS)base[key]; } }
		#endregion
		#region Properties of rows
		/// <summary>
		/// The collection holds many rows in a flat list; child rows are not allowed.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }
		/// <summary>
		/// Mirrors the release in Remove, so a new row's Sequence number returns to the numerator
		/// when its resources are freed. The method reports success whether or not a number was
		/// released.
		/// </summary>
		protected override bool FreeRowResources (IRow row) 			
		{
			if(row.IsNew) {
				long temp = 0;
				if (Int64.TryParse(((RALDEVIK_CONTROLS)row).FIELD_Sequence.FieldValue.ToString(), out temp))
					Document.Manager.NumeratorReleaseNumber(row, new Guid (@"8f1f6735-cbfa-4cc2-80cd-06e21c54bd00"), temp);
			}
			return true;
		}		
		#endregion
		#region Строки ввиде Linq Queryable
		public IQueryable<RALDEVIK_CONTROLS> RowsQueryable 
		{get { 
			// A LINQ-to-objects view over Rows. The cast to RALDEVIK_CONTROLS is lazy and runs
			// against the collection's contents at enumeration time.
			return this.Rows.Cast<RALDEVIK_CONTROLS>()?.AsQueryable();
		}}
		#endregion
	}
}
