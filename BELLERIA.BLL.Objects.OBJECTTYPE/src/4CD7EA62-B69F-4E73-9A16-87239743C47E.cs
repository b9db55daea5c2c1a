/*
 * Describes one row type and how it is listed and held inside a document. The static constants
 * class holds the type name, field names and filter column names, gives the localized caption, and
 * builds the default journal view columns for the row's five fields. INSTANCEVALIDATORCollection
 * is a typed row collection that creates, looks up and removes INSTANCEVALIDATOR rows. It
 * registers itself once with a document that implements IObjectSubscriber. Its NewRow checks the
 * collection and document state and raises cancellable before-events and after-events, except
 * while the document is loading.
 */
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
	using System.Globalization;
	using System.Linq;
    using System.Resources;
	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
	using BELLERIA.Common;
	using BELLERIA.BLL.Common.Utils;

	public static class INSTANCEVALIDATOR_Constants
	{
		public const string INSTANCEVALIDATOR_TypeName = @"INSTANCEVALIDATOR";
		
		public const string Target = @"Target";
		
		/// <summary>
		/// The Target filter uses the stored reference column "Target_ID". Every other filter
		/// reuses its field name unchanged.
		/// </summary>
		public const string Target_Filter = @"Target_ID";
		
		public const string Code = @"Code";
		
		public const string Code_Filter = @"Code";
		
		public const string AssemblyName = @"AssemblyName";
		
		public const string AssemblyName_Filter = @"AssemblyName";
		
		public const string ClassName = @"ClassName";
		
		public const string ClassName_Filter = @"ClassName";
		
		public const string ClassConfig = @"ClassConfig";
		
		public const string ClassConfig_Filter = @"ClassConfig";

		/// <summary>
		/// Reads the "Caption" key from the Document resources. A null culture falls back to the
		/// ResourceManager's current UI culture.
		/// </summary>
		public static string INSTANCEVALIDATOR_Caption(CultureInfo Culture)
		{
			ResourceManager temp_manager = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            return temp_manager.GetString("Caption", Culture);
		}

		
		
		/// <summary>
		/// Starts from the system row view columns and appends one column per field, in the order
		/// Target, Code, AssemblyName, ClassName, ClassConfig. Each caption is read from the
		/// INSTANCEVALIDATOR_DefView resources under the field's constant name. A null culture is
		/// allowed, and culture?.Name then passes null.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn parameterColumn = null;
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			
			

			ResourceManager resManager = new ResourceManager(typeof(BELLERIA.BLL.Objects.OBJECTTYPE.Resources.INSTANCEVALIDATOR_DefView));
			
			parameterColumn = new FDJournalParameterColumn(Target, resManager.GetString(Target, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			// These attributes name the document type and row type that the reference points at.
			// They match the FieldRow arguments used in INSTANCEVALIDATOR.initRow.
			parameterColumn.CustomAttributeSet(@"DocumentTypeName", @"GENPACKAGE");
			parameterColumn.CustomAttributeSet(@"RowTypeName", @"GENERATOR_TARGET");
			result.Add(parameterColumn);

			parameterColumn = new FDJournalParameterColumn(Code, resManager.GetString(Code, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldMemo));
			
			result.Add(parameterColumn);

			parameterColumn = new FDJournalParameterColumn(AssemblyName, resManager.GetString(AssemblyName, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			
			result.Add(parameterColumn);

			parameterColumn = new FDJournalParameterColumn(ClassName, resManager.GetString(ClassName, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			
			result.Add(parameterColumn);

			parameterColumn = new FDJournalParameterColumn(ClassConfig, resManager.GetString(ClassConfig, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldMemo));
			
			result.Add(parameterColumn);

			
			return result;
		}
	}

	public class INSTANCEVALIDATORCollection : RowCollection, IRowCollection
	{	
		public INSTANCEVALIDATORCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
		{
			initRowCollection();
		}
		
		public INSTANCEVALIDATORCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public INSTANCEVALIDATORCollection(string name, IRow row, IRow parentRow): base(name, row, parentRow)
		{
			initRowCollection();
		}

		public INSTANCEVALIDATORCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow): base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public INSTANCEVALIDATORCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		
		public INSTANCEVALIDATORCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		public INSTANCEVALIDATORCollection(string name, IRow row, IRow parentRow, bool template): base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public INSTANCEVALIDATORCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template): base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		
		private void initRowCollection()
		{
			registerRowCollection();
		}
		
		/// <summary>
		/// Guards the subscription, so a repeated initRowCollection call does not subscribe the
		/// collection to the document twice.
		/// </summary>
		private bool registered = false;
		private void registerRowCollection()
		{
			if(registered)
				return;
			
			// A document that is not an IObjectSubscriber is skipped, but the collection is still
			// marked registered.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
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
			return SystemUtils.StringFromBase64String(@"0J/RgNC+0LLQtdGA0LrQsCDQv9GA0LDQstC40LvRjNC90L7RgdGC0Lg=");
		}

		
		

		/// <summary>
		/// A virtual collection, a missing document or a read-only document refuses removal and
		/// returns false without calling base.Remove.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_)
				return false;
			
			if (document == null || document.ReadOnly)
				return false;
			
			if (row.IsNew)
			{
			}
		
			return base.Remove(row);
		}
		
		
		/// <summary>
		/// The explicit interface members forward to the typed NewRow overloads, so interface
		/// callers go through the same checks and events.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		
		public INSTANCEVALIDATOR NewRow()
		{
			if (isTemplate_)
				return null;
			
			return NewRow(Guid.NewGuid());
		}
		
		/// <summary>
		/// Returns null for a template collection, a virtual collection, a missing document, or a
		/// read-only document. The read-only check is skipped while the document is loading, so
		/// loading can fill read-only documents.
		/// </summary>
		public INSTANCEVALIDATOR NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
			
			if (virtual_)
				return null;
			
			if (document == null)
				return null;
			
			if(document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}
			
			bool allowNewRowEvents = true;
			
			// During loading no events are raised, so handlers cannot cancel rows that are being
			// restored.
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				allowNewRowEvents = false;
			}
			
			INSTANCEVALIDATOR result = new INSTANCEVALIDATOR(this, ParentRow, rowID);
			
			if (allowNewRowEvents)
			{
				RowCancelArgs args = new RowCancelArgs(result);
				Rise_OnBeforeNewRow(this, args);
				
				// A cancelled row is reported as a warning with the handler's Reason, then
				// disposed, and is never added to the collection.
				if (args.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
					result.Dispose();
					result = null;
					return null;
				}
			}
			
			// IsNew is set before Add, and the after-events fire only once the row is in the
			// collection. The collection-level event comes first, then the row's own event.
			result.IsNew = true;
			this.Add(result);

			if (allowNewRowEvents)
			{
				Rise_OnNewRow(this, new RowArgs(result));
				result.Rise_OnNewRow(result, new RowArgs(result));
			}
			
			return result;
		}

		/// <summary>
		/// Each read builds a new row through the three-argument constructor. That constructor
		/// neither assigns an ID nor marks the row new.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				INSTANCEVALIDATOR row = new INSTANCEVALIDATOR(this, ParentRow, ParentTreeRow);
				return row;
			}
		}

		/// <summary>
		/// Every indexer returns null on a template collection; otherwise it casts the base lookup
		/// to INSTANCEVALIDATOR.
		/// </summary>
		public INSTANCEVALIDATOR this[Guid id]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (INSTANCEVALIDATOR)base[id];
			}
		}

		public INSTANCEVALIDATOR this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (INSTANCEVALIDATOR)base[id, unfiltered];
			}
		}
		
		public INSTANCEVALIDATOR this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (INSTANCEVALIDATOR)base[index];
			}
		}

		public INSTANCEVALIDATOR this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (INSTANCEVALIDATOR)base[index, unfiltered];
			}
		}

		public INSTANCEVALIDATOR this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				
				return (INSTANCEVALIDATOR)base[key];
			}
		}

		/// <summary>
		/// Rows of this type may repeat in the collection but cannot have child rows.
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
		/// Reports success for every row, new or not, without releasing anything here.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			
			return true;
		}

		/// <summary>
		/// Cast is lazy, so a row of another type in Rows throws only when the query is enumerated.
		/// </summary>
		public IQueryable<INSTANCEVALIDATOR> RowsQueryable
		{
			get
			{
				return this.Rows.Cast<INSTANCEVALIDATOR>()?.AsQueryable();
			}
		}

	}
}
