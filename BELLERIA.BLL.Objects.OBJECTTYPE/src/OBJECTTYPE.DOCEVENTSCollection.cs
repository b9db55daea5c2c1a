/*
 * Holds the DOCEVENTS rows of a document. Every constructor calls initRowCollection, which
 * subscribes the collection to an IObjectSubscriber document at most once. NewRow checks the
 * template, virtual, document and read-only state, builds a row with a new ID, raises a cancelable
 * before-new event, adds the row, then raises new-row events on both the collection and the row.
 * While the document is loading, these events are skipped. The indexers cast the base lookups to
 * DOCEVENTS and return null on template collections.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.Constants;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.OBJECTTYPE;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{

	public class DOCEVENTSCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards against subscribing the same collection to the document twice.
		/// </summary>
		bool registered = false;

		#region CONSTRUCTORS

		public DOCEVENTSCollection(string name,
									Document document,
									IRow parentRow)
									: base(name,
										document,
										parentRow)
		{
			initRowCollection();
		}

		public DOCEVENTSCollection(string name,
									Document document,
									IRow parentRow,
									IRow parentTreeRow)
									: base(name,
										document,
										parentRow,
										parentTreeRow)
		{
			initRowCollection();
		}

		public DOCEVENTSCollection(string name,
									IRow row,
									IRow parentRow)
									: base(name,
										row,
										parentRow)
		{
			initRowCollection();
		}

		public DOCEVENTSCollection(string name,
									IRow row,
									IRow parentRow,
									IRow parentTreeRow)
									: base(name,
										row,
										parentRow,
										parentTreeRow)
		{
			initRowCollection();
		}

		public DOCEVENTSCollection(string name,
									Document document,
									IRow parentRow,
									bool template)
									: base(name,
										document,
										parentRow,
										template)
		{
			initRowCollection();
		}

		public DOCEVENTSCollection(string name,
									Document document,
									IRow parentRow,
									IRow parentTreeRow,
									bool template)
									: base(name,
										document,
										parentRow,
										parentTreeRow,
										template)
		{
			initRowCollection();
		}

		public DOCEVENTSCollection(string name,
									IRow row,
									IRow parentRow,
									bool template)
									: base(name,
										row,
										parentRow,
										template)
		{
			initRowCollection();
		}

		public DOCEVENTSCollection(string name,
									IRow row,
									IRow parentRow,
									IRow parentTreeRow,
									bool template)
									: base(name,
										row,
										parentRow,
										parentTreeRow,
										template)
		{
			initRowCollection();
		}
		#endregion


		private void initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			if (registered) return;

			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered = true;
		}

		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0LTQvtC60YPQvNC10L3RgtCw");
		}

		/// <summary>
		/// Refuses removal, returning false, for virtual collections, collections without a
		/// document, and read-only documents.
		/// </summary>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			if (virtual_)
				return false;

			if (document == null || document.ReadOnly) return false;

			return base.Remove(row);
		}
        #region INTERFACE IMPLEMENTING - IRowCollection
		IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
		{
			return this.NewRow();
		}

		IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID)
		{
			return this.NewRow(rowID);
		}
        #endregion

		public new DOCEVENTS NewRow()
		{
			if (isTemplate_) return null;

			return this.NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Returns null without creating anything for template or virtual collections, or when
		/// there is no document.
		/// </summary>
		public new DOCEVENTS NewRow(Guid rowID)
		{
			if (isTemplate_) return null;

			if (virtual_) return null;

			if (document == null) return null;

			// A read-only document refuses new rows unless it is still loading, so rows can be
			// built while a read-only document loads.
			if (document.DocumentStateMode != DocumentStateModeResult.loading
				&& Document.ReadOnly)
			{
				return null;
			}

			bool recursive = true;

			// During loading, the row is added without raising the before-new or new-row events.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				recursive = false;
			}

			DOCEVENTS result = new DOCEVENTS(
										this,
										ParentRow,
										rowID);

			if (recursive)
			{
				RowCancelArgs args = new RowCancelArgs(result);
				Rise_OnBeforeNewRow(this, args);
				// A cancelling handler's reason is reported as a warning, the row is disposed and
				// null is returned; the row is never added.
				if (args.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
							result.Dispose();
							result = null;
					return null;
				}
			}

			// The row is marked new and added before the new-row events fire, so handlers find it
			// in the collection.
			result.IsNew = true;
			Add(result);

			if (recursive)
			{
				Rise_OnNewRow(this, new RowArgs(result));
				result.Rise_OnNewRow(result, new RowArgs(result));
			}

			return result;
		}

		/// <summary>
		/// Each read creates a fresh row that is not added to the collection.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				DOCEVENTS result = new DOCEVENTS(
										this,
										this.ParentRow,
										this.ParentTreeRow);
				return result;
			}
		}

		/// <summary>
		/// This and the following indexers return null on template collections; otherwise they cast
		/// the base lookup result to DOCEVENTS.
		/// </summary>
		public new DOCEVENTS this[Guid id]
		{
			get
			{
				if (isTemplate_)
					return null;
				else
					return (DOCEVENTS)base[id];
			}
		}

		public new DOCEVENTS this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				else
					return (DOCEVENTS)base[id, unfiltered];
			}
		}

		public new DOCEVENTS this[int index]
		{
			get
			{
				if (isTemplate_)
					return null;
				else
					return (DOCEVENTS)base[index];
			}
		}

		public new DOCEVENTS this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_)
					return null;
				else
					return (DOCEVENTS)base[index, unfiltered];
			}
		}

		public new DOCEVENTS this[string key]
		{
			get
			{
				if (isTemplate_)
					return null;
				else
					return (DOCEVENTS)base[key];
			}
		}

		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }

		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}

		/// <summary>
		/// Cast is evaluated lazily, so a row of another type throws only when the query is
		/// enumerated.
		/// </summary>
		public IQueryable<DOCEVENTS> RowsQueryable
		{
			get
			{
				IEnumerable<DOCEVENTS> enum1 = this.Rows.Cast<DOCEVENTS>();
				return (enum1 == null ? null : enum1.AsQueryable());
			}
		}
	}
}
