/*
 * Supplies the column names, caption and default view columns for FDUSWorkplace rows, together
 * with a typed collection that creates, looks up and removes those rows. NewRow checks the
 * collection's state and the document's state before it creates a row. It then raises the
 * cancelable before-new event, adds the row and raises the new-row events. During document loading
 * the events are skipped and the read-only check is bypassed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.Common;
using BELLERIA.Constants;
namespace BELLERIA.BLL.Objects.FDUserSettings
{
	public static class FDUSWorkplace_Constants
	{
		public const string FDUSWorkplace_TypeName = "FDUSWorkplace";

		public const string ApplicationRef = "ApplicationRef";
		/// <summary>
		/// The filter key for the application reference is the _ID column, unlike its view column
		/// name.
		/// </summary>
		public const string ApplicationRef_Filter = "ApplicationRef_ID";
		
		public const string ApplicationCode = "ApplicationCode";
		public const string ApplicationCode_Filter = "ApplicationCode";
		
		public static string FDUSWorkplace_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager res_man = Resources.Document.ResourceManager;
			return res_man.GetString("Caption", Culture);
		}


		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn view_col = null;

			// The system columns lead the list, and the two workplace columns are appended after
			// them.
			List<IFDJournalParameterColumn> res = RowViewHelper.DefaultSystemRowViewColumns(culture,false,false);
			System.Resources.ResourceManager res_man = Resources.FDUSWorkplace_DefView.ResourceManager;
			
			// Declared with DbType.String and string sorting; its header comes from this type's
			// default-view resources under the same key.
			view_col = new FDJournalParameterColumn(ApplicationRef, res_man.GetString(ApplicationRef,culture), ColumnSortType.AsString,culture.Name,false, true, DbType.String, typeof(Fields.GalbeTec));
			res.Add(view_col);
			
			view_col = new FDJournalParameterColumn(ApplicationCode, res_man.GetString(ApplicationCode,culture), ColumnSortType.AsString,culture.Name,false, true, DbType.String, typeof(Fields.FieldString));
			res.Add(view_col);
			
			return res;
		}
	}

	/// <summary>
	/// Every constructor calls initRowCollection, which subscribes the collection to its document
	/// at most once.
	/// </summary>
	public class FDUSWorkplaceCollection : RowCollection, IRowCollection
	{
		private bool registered = false;

		public FDUSWorkplaceCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		public FDUSWorkplaceCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public FDUSWorkplaceCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public FDUSWorkplaceCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public FDUSWorkplaceCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow,template)
		{
			initRowCollection();
		}

		public FDUSWorkplaceCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow,parentTreeRow,template)
		{
			initRowCollection();
		}

		public FDUSWorkplaceCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow,template)
		{
			initRowCollection();
		}

		public FDUSWorkplaceCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow,parentTreeRow,template)
		{
			initRowCollection();
		}

		private void initRowCollection()
		{
			registerRowCollection();
		}

		/// <summary>
		/// The flag is set even when the document is not a subscriber, so the check is never
		/// repeated for this instance.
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

		public override int Version
		{
			get { return 1; }
		}
		
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40Y8=");
		}

		/// <summary>
		/// Removal is refused for virtual collections and for missing or read-only documents.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			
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

		public FDUSWorkplace NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Returns null for template or virtual collections, a missing document, or a read-only
		/// document outside loading.
		/// </summary>
		public FDUSWorkplace NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			
			if (virtual_) return null;
			
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
				if (Document.ReadOnly)
			{
				return null;
			}
			// Loading mode turns off both the cancelable before-new event and the notifications
			// after Add.
			bool events = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{

				events = false;
			}
			// The row gets the collection's ParentRow and the given ID, and it is created before
			// handlers can cancel it.
			FDUSWorkplace row = new FDUSWorkplace(this, ParentRow, rowID);

			if (events)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				
				Rise_OnBeforeNewRow(this, e);
				// A cancelled row is disposed, and the handler's reason is raised as a warning
				// before null is returned.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
				
			}
			
			// Events after Add fire on the collection first and then on the row.
			row.IsNew = true;
			Add(row);
			if (events)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
				
			}
			return row;
		}
		
		/// <summary>
		/// Each access builds a new FDUSWorkplace through its three-argument constructor, and that
		/// row is not added to the collection.
		/// </summary>
		public override IRow getTemplateRow
		{
			get {
				FDUSWorkplace rowTemplate = new FDUSWorkplace(this, ParentRow, ParentTreeRow);
				return rowTemplate; }
		}
		
		/// <summary>
		/// On a template collection the typed indexers return null; otherwise they cast the base
		/// lookup.
		/// </summary>
		public FDUSWorkplace this[Guid id]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWorkplace)base[id]; }
		}

		public FDUSWorkplace this[Guid id, bool unfiltered]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWorkplace)base[id, unfiltered]; }
		}
		
		public FDUSWorkplace this[int index]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWorkplace)base[index]; }
		}
		
		public FDUSWorkplace this[int index, bool unfiltered]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWorkplace)base[index, unfiltered]; }
		}
		
		public FDUSWorkplace this[string key]
		{
			get {
				if (isTemplate_) return null;
				return (FDUSWorkplace)base[key]; }
		}
		
		
		/// <summary>
		/// Признак того, что в коллекции могут быть добавлены несколько строк.
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Признак того, что у строк этой коллекции могут быть дочерние строки.
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Returns true without freeing anything for the row.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}
		
		/// <summary>
		/// Cast is deferred, so the type check on each row happens only during enumeration.
		/// </summary>
		public IQueryable<FDUSWorkplace> RowsQueryable
		{
			get
			{
				return Rows.Cast<FDUSWorkplace>()?.AsQueryable();
			}
		}
	}
}
