/*
 * Defines the field-name constants and default journal columns for FD_Inst_Build_Sec rows, and the
 * collection that holds those rows inside a document. GetDefaultViewColumns uses the constants as
 * column keys and resource keys, and appends localized columns to the system row-view columns. The
 * collection subscribes itself to its document once, at construction. It then gates row creation
 * and removal on the template, virtual and read-only states. NewRow builds a row, lets subscribers
 * cancel it, adds it, and raises new-row events on both the collection and the row.
 */
using System;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Resources;
using System.Linq;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;


using BELLERIA.Common;

using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDInstall
{
	/// <summary>
	/// Each field has a name and a filter name; the row-reference and enum fields filter on an
	/// "_ID" name, while the string and int fields filter on the field name itself.
	/// </summary>
	public static class FD_Inst_Build_Sec_Constants
	{
		public const string FD_Inst_Build_Sec_TypeName = @"FD_Inst_Build_Sec";
		
		public const string TheSection = @"TheSection";
		public const string TheSection_Filter = @"TheSection_ID";
		public const string TheDescription = @"TheDescription";
		public const string TheDescription_Filter = @"TheDescription";
		public const string IsRewriteSectionDesc = @"IsRewriteSectionDesc";
		public const string IsRewriteSectionDesc_Filter = @"IsRewriteSectionDesc_ID";
		public const string SEQ = @"SEQ";
		public const string SEQ_Filter = @"SEQ";

		/// <summary>
		/// Reads the "Caption" key from the document-level resources for the given culture, so the
		/// caption is not specific to this row type.
		/// </summary>
		public static string FD_Inst_Build_Sec_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager rm = FDInstall.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}
		
		/// <summary>
		/// Starts from the system columns given by RowViewHelper, then appends four columns, each
		/// captioned from the view resources under its field name. A null culture passes a null
		/// culture name. SEQ is the only column sorted ascending, so the default view is ordered by
		/// SEQ.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			System.Resources.ResourceManager rm = FDInstall.Resources.FD_Inst_Build_Sec_DefView.ResourceManager;
			
			// TheSection is a row reference; the custom attributes name the referenced document
			// type (FDInstall) and row type (FD_Inst_Section).
			column = new FDJournalParameterColumn(FD_Inst_Build_Sec_Constants.TheSection, rm.GetString(FD_Inst_Build_Sec_Constants.TheSection, culture), ColumnSortType.None, culture==null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "FDInstall");
			column.CustomAttributeSet("RowTypeName", "FD_Inst_Section");
			result.Add(column);

			column = new FDJournalParameterColumn(FD_Inst_Build_Sec_Constants.TheDescription, rm.GetString(FD_Inst_Build_Sec_Constants.TheDescription, culture), ColumnSortType.None, culture==null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(column);

			// Declared with DbType.String although the field is an enum; the EnumName attribute
			// names the YesNo enumeration.
			column = new FDJournalParameterColumn(FD_Inst_Build_Sec_Constants.IsRewriteSectionDesc, rm.GetString(FD_Inst_Build_Sec_Constants.IsRewriteSectionDesc, culture), ColumnSortType.None, culture==null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "YesNo");
			result.Add(column);

			column = new FDJournalParameterColumn(FD_Inst_Build_Sec_Constants.SEQ, rm.GetString(FD_Inst_Build_Sec_Constants.SEQ, culture), ColumnSortType.Asc, culture==null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(column);

			return result;
		}
	}
}

namespace BELLERIA.BLL.Objects.FDInstall
{
	public class FD_Inst_Build_SecCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards against subscribing the collection to its document more than once.
		/// </summary>
		private bool registered = false;
		
		#region Constructors

		/// <summary>
		/// Every constructor overload ends in initRowCollection, so registration happens however
		/// the collection is built.
		/// </summary>
		public FD_Inst_Build_SecCollection(string name, Document document, IRow parentRow) : base (name, document, parentRow)
		{
			initRowCollection();
		}
		
		public FD_Inst_Build_SecCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base (name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FD_Inst_Build_SecCollection(string name, IRow row, IRow parentRow) : base (name, row, parentRow)
		{
			initRowCollection();
		}
		
		public FD_Inst_Build_SecCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base (name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public FD_Inst_Build_SecCollection(string name, Document document, IRow parentRow, bool template) : base (name, document, parentRow, template)
		{
			initRowCollection();
		}
		
		public FD_Inst_Build_SecCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base (name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		public FD_Inst_Build_SecCollection(string name, IRow row, IRow parentRow, bool template) : base (name, row, parentRow, template)
		{
			initRowCollection();
		}
		
		public FD_Inst_Build_SecCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base (name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		#endregion

		#region Private methods

		private void initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			// The flag is set even when the document is not an IObjectSubscriber, so that case is
			// never retried.
			if (registered) return;
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		#endregion
		

		public override int Version
		{ get { return 1; } }

		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4");
		}	
			
		/// <summary>
		/// Returns false without touching the rows for a virtual collection or a missing or
		/// read-only document.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			if (row.IsNew) {}
			return base.Remove(row);
		}
		
		/// <summary>
		/// The interface members forward to the typed NewRow overloads, so IRowCollection callers
		/// pass through the same checks.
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
		/// A template collection returns null before any Guid is generated.
		/// </summary>
		public FD_Inst_Build_Sec NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Reports refusal by returning null, not by throwing: for a template or virtual
		/// collection, a missing document, or a read-only document outside loading.
		/// </summary>
		public FD_Inst_Build_Sec NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// When the document is not loading a read-only document blocks new rows; in
			// loading rows are added even if the document is read-only.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) {
				return null;
			}

			bool OpenMode = true;

			// Loading is a silent load: the before-new-row check and the new-row
			// events are skipped below.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				OpenMode = false;
			}
			
			FD_Inst_Build_Sec row = new FD_Inst_Build_Sec(this, ParentRow, rowID);
			if (OpenMode)
			{
				RowCancelArgs cancelargs = new RowCancelArgs(row);
				
				// A subscriber may set Cancel; the row is then disposed, its reason is raised as a
				// warning, and null is returned.
				Rise_OnBeforeNewRow(this, cancelargs);
				if (cancelargs.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(cancelargs.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}
			
			// Rows added during loading are also marked new here.
			row.IsNew = true;

			Add(row);
			if (OpenMode)
			{
			 	// The collection-level event is raised before the row-level one.
			 	Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Builds a fresh template row on every get; it is not added to the collection and raises
		/// no events.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				FD_Inst_Build_Sec templateRow = new FD_Inst_Build_Sec(this, ParentRow, ParentTreeRow);
				return templateRow;
			}
		}
		
		/// <summary>
		/// For a template collection these indexers return null; otherwise they cast the base
		/// lookup to FD_Inst_Build_Sec.
		/// </summary>
		public FD_Inst_Build_Sec this[Guid id] { get { return isTemplate_ ? null : (FD_Inst_Build_Sec)base[id]; } }
		public FD_Inst_Build_Sec this[Guid id, bool unfiltered]	{ get { return isTemplate_ ? null : (FD_Inst_Build_Sec)base[id, unfiltered]; } }
		public FD_Inst_Build_Sec this[int index] { get { return isTemplate_ ? null : (FD_Inst_Build_Sec)base[index]; } }
		public FD_Inst_Build_Sec this[int index, bool unfiltered] { get { return isTemplate_ ? null : (FD_Inst_Build_Sec)base[index, unfiltered]; } }
		public FD_Inst_Build_Sec this[string key] { get { return isTemplate_ ? null : (FD_Inst_Build_Sec)base[key]; } }

		/// <summary>
		/// Many rows are allowed, but no child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }
		
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew) { }
			return true;
		}		
		
		/// <summary>
		/// Casts every row in Rows, so a row of another type would throw when the query is
		/// enumerated; the query runs in memory.
		/// </summary>
		public IQueryable<FD_Inst_Build_Sec> RowsQueryable { get { return Rows.Cast<FD_Inst_Build_Sec>().AsQueryable(); } }
	}
}
