namespace BELLERIA.BLL.Objects.RALDEVIK
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Collections.Generic;
	using System.Linq;
	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Document.Events;
	using BELLERIA.BLL.Fields;
using System.Globalization;
	/// <summary>
	/// Field names for the report part; each _Filter constant holds the same text as its field
	/// name.
	/// </summary>
	public static class RALDEVIK_DATA_Constants
	{
		
		public const string RALDEVIK_DATA_TypeName = "RALDEVIK_DATA";
	
		/// <summary>
		/// Отчет в формате JSON
		/// </summary>
		public const string ReportJSONData = "ReportJSONData";

		/// <summary>
		/// Отчет в формате JSON
		/// </summary>
		public const string ReportJSONData_Filter = "ReportJSONData";
	
		/// <summary>
		/// Правила в формате JSON
		/// </summary>
		public const string JSONRules = "JSONRules";

		/// <summary>
		/// Правила в формате JSON
		/// </summary>
		public const string JSONRules_Filter = "JSONRules";
	
		/// <summary>
		/// Структура в формате JSON
		/// </summary>
		public const string JSONStruct = "JSONStruct";

		/// <summary>
		/// Структура в формате JSON
		/// </summary>
		public const string JSONStruct_Filter = "JSONStruct";
	
		/// <summary>
		/// Контролы в формате JSON 
		/// </summary>
		public const string JSONControles = "JSONControles";

		/// <summary>
		/// Контролы в формате JSON 
		/// </summary>
		public const string JSONControles_Filter = "JSONControles";
	
		/// <summary>
		/// дата подготовки отчета 
		/// </summary>
		public const string DTJSONPrepared = "DTJSONPrepared";

		/// <summary>
		/// дата подготовки отчета 
		/// </summary>
		public const string DTJSONPrepared_Filter = "DTJSONPrepared";
	
		/// <summary>
		/// Методички в формате JSON
		/// </summary>
		public const string JSONMethodics = "JSONMethodics";

		/// <summary>
		/// Методички в формате JSON
		/// </summary>
		public const string JSONMethodics_Filter = "JSONMethodics";
	
		//Captioning
		public static string RALDEVIK_DATA_Caption(CultureInfo Culture)
		{
			// The caption comes from the document-level resource set, not the RALDEVIK_DATA one
			// used for the column captions.
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.RALDEVIK.Resources.Document.ResourceManager;
			return rm.GetString("Caption",Culture);
		}

		/// <summary>
		/// Returns the system columns followed by the six report columns, in a fixed order that the
		/// journal displays.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> columnSource = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_DATA.ResourceManager;

			// Each column's caption comes from the RALDEVIK_DATA resources in the requested
			// culture; its field name matches the matching constant above.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ReportJSONData", rm.GetString("ReportJSONData", culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columnSource.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("JSONRules", rm.GetString("JSONRules", culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columnSource.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("JSONStruct", rm.GetString("JSONStruct", culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columnSource.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("JSONControles", rm.GetString("JSONControles", culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columnSource.Add(column);
			// The preparation date sorts as a date.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("DTJSONPrepared", rm.GetString("DTJSONPrepared", culture), ColumnSortType.AsDate, culture.Name, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
			columnSource.Add(column);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("JSONMethodics", rm.GetString("JSONMethodics", culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columnSource.Add(column);
			return columnSource;
		}
	}

	/// <summary>
	/// Typed collection of RALDEVIK_DATA rows: it allows many rows and no child rows, and on
	/// construction it registers itself once with its document's subscriber.
	/// </summary>
	public class RALDEVIK_DATACollection : RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
        private bool registered = false;

		public RALDEVIK_DATACollection(string name, Document document, IRow parentRow)
			:base(name, document, parentRow)
		{
			initRowCollection();
		}

        public RALDEVIK_DATACollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public RALDEVIK_DATACollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public RALDEVIK_DATACollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public RALDEVIK_DATACollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public RALDEVIK_DATACollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public RALDEVIK_DATACollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public RALDEVIK_DATACollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
			// The registered flag makes subscription run at most once per collection instance.
			if (this.registered) return;

            // Subscription happens only when the owning document implements IObjectSubscriber;
            // otherwise the collection still counts as registered and is never retried.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }

            this.registered = true;
        }

		public override int Version
		{
			get { return 1; }
		}

		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
		}

		public override bool Remove(IRow row)
		{
			// Virtual collections, collections with no document and read-only documents refuse
			// removal and return false instead of throwing.
			if (virtual_) return false;
			if (this.document == null || document.ReadOnly) return false;
            if (row.IsNew)
            {
            }
            return base.Remove(row);
		}

		IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
		{
			return NewRow();
		}

	    IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Returns null for template collections; otherwise delegates to NewRow(Guid) with a fresh
		/// id, which can also return null.
		/// </summary>
		public RALDEVIK_DATA NewRow()
		{
			if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Returns null instead of throwing when the collection is a template, virtual, has no
		/// document, or the document is read-only outside loading.
		/// </summary>
		public RALDEVIK_DATA NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (this.document == null)
				return null;
            // While loading, a read-only document still accepts new rows; in every other mode
            // a read-only document blocks creation and the method returns null.
            if (this.document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) 
            { 
                return null; 
            }

			bool isNotLightMode = true;
            // Loading skips both the before-new-row check and the new-row notifications,
            // so nothing can cancel the row and no handler sees it being created.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
				isNotLightMode = false;
            }
						
			RALDEVIK_DATA row = new RALDEVIK_DATA(this, ParentRow, rowID);
			
			if (isNotLightMode)
            {
                // Listeners can veto the new row by setting Cancel; the reason goes out as an
                // error info event and the half-built row is disposed before it is added to the
                // collection.
                FDCancelEvetnArgs cancelEvent = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cancelEvent as RowCancelArgs);
                if (cancelEvent.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(cancelEvent.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
			// IsNew is set only after the veto check and before Add, so a cancelled row is never
			// marked new or added to the collection.
			row.IsNew = true;
			
            this.Add(row);
			
			if (isNotLightMode)
            {
                // The collection is notified first and the row second, and both only after Add, so
                // handlers of either event already find the row inside the collection.
                Rise_OnNewRow(this, new RowArgs(row));
			    row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}
		
		public override IRow getTemplateRow
		{
			get 
			{
				// Each read builds a new detached row bound to this collection's parents; it is
				// not added to the collection.
				RALDEVIK_DATA secondOrderRow = new RALDEVIK_DATA(this, ParentRow, ParentTreeRow);
				return secondOrderRow;
			}
		}

		public new RALDEVIK_DATA this[Guid id]
		{
			//indexer for isTemplate_ 
			get 
			{
				if (isTemplate_) return null;
				return base[id] as RALDEVIK_DATA;
				
			}
		}

		public new RALDEVIK_DATA this[Guid id, bool unfiltered]
		{
			//indexer for isTemplate_ 
			get 
			{
				// Template collections never expose typed rows; every indexer returns null when
				// isTemplate_ is set, even for an id or key that exists.
				if (isTemplate_) return null;
				return base[id, unfiltered] as RALDEVIK_DATA;
				
			}
		}

		public new RALDEVIK_DATA this[int index]
		{
			//indexer for isTemplate_
			get 
			{
				if (isTemplate_) return null;
				return base[index] as RALDEVIK_DATA;
				
			}
		}
		
		public new RALDEVIK_DATA this[int index, bool unfiltered]
		{
			//indexer for isTemplate_
			get 
			{
				if (isTemplate_) return null;
				return base[index, unfiltered]  as RALDEVIK_DATA;
				
			}
		}
		
        public new RALDEVIK_DATA this[string key]
        {
			//indexer for isTemplate_
            get 
			{
				if (isTemplate_) return null;
				return base[key] as RALDEVIK_DATA;
			}
			
        }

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
			if (row.IsNew)
			{
			}
			return true;
		}

        public System.Linq.IQueryable<RALDEVIK_DATA> RowsQueryable
        {
            get
            {
                // Rows are cast on every read, so any row that is not a RALDEVIK_DATA throws
                // InvalidCastException when the sequence is enumerated.
                return (this.Rows.Cast<RALDEVIK_DATA>()).AsQueryable<RALDEVIK_DATA>();
            }
        }
    }
}
