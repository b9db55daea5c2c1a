/*
 * Holds the image rows of a person document and creates new ones on request. Every constructor
 * forwards to the RowCollection base and then registers the collection with the document once, if
 * the document is an IObjectSubscriber. NewRow checks the template, virtual, document and
 * read-only state, and outside loading raises a cancellable before-new-row event. It then adds the
 * row and raises new-row events on the collection and on the row. The typed indexers and
 * RowsQueryable cast base rows to STDPersonDocumentImages, and the indexers return null for
 * template collections.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using System.ComponentModel;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.Common;
using BELLERIA.Constants;

using System.Runtime.CompilerServices;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDPerson
{
/// <summary>
	/// Строки коллекции для документации
	/// </summary>
	/// 
	public class STDPersonDocumentImagesCollection : BLL.Document.RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so the document's subscriber receives this collection at
		/// most once per instance.
		/// </summary>
		private bool registered = false;
		
		public STDPersonDocumentImagesCollection(string name, Document document, IRow parentRow) 
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		public STDPersonDocumentImagesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) 
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public STDPersonDocumentImagesCollection(string name, IRow row, IRow parentRow) 
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public STDPersonDocumentImagesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) 
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public STDPersonDocumentImagesCollection(string name, Document document, IRow parentRow, bool template) 
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		
		public STDPersonDocumentImagesCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) 
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public STDPersonDocumentImagesCollection(string name, IRow row, IRow parentRow, bool template) 
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public STDPersonDocumentImagesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) 
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		private void initRowCollection()
		{
			registerRowCollection();
		}

		/// <summary>
		/// Регистрация коллекции в обработчике событий объекта Document
		/// </summary>
		private void registerRowCollection()
		{
			if (registered)
				return;
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		/// <summary>
		/// Версия структуры
		/// </summary>
		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			// Decoded from the same Base64 literal as the row caption.
			return SystemUtils.StringFromBase64String(@"0JjQt9C+0LHRgNCw0LbQtdC90LjRjyDQtNC+0LrRg9C80LXQvdGC0LA=");
		}
		
		public override bool Remove(IRow row)
		{
			// Removal is refused with false, leaving the rows untouched, for virtual collections,
			// a missing document or a read-only document.
			if (virtual_)
				return false;
			if (document == null || document.ReadOnly)
				return false;
			bool result = base.Remove(row);
			return result;
		}
		
		#region IRowCollection Members

		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
	
		public STDPersonDocumentImages NewRow()
		{		
			if (isTemplate_)
				return null;
			// Each call draws a fresh Guid, so rows made this way get distinct IDs.
			return NewRow(Guid.NewGuid());
		}

		public STDPersonDocumentImages NewRow(Guid rowID)
		{
			if (isTemplate_)
				return null;
			if (virtual_)
				return null;
			if (document == null)
				return null;
			// A read-only document refuses new rows except while it is loading, when rows are
			// still accepted.
			if (document.DocumentStateMode != DocumentStateModeResult.loading
					&& Document.ReadOnly)
			{
				return null;
			}
			// Rows created during loading raise no events, so handlers only see rows added
			// afterwards.
			bool needEvents = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				needEvents = false;
			}
			STDPersonDocumentImages result = new STDPersonDocumentImages(this, ParentRow, rowID);
			if (needEvents)
			{
				RowCancelArgs RowE = new RowCancelArgs(result);
				Rise_OnBeforeNewRow(this, RowE);
				// If a handler cancels, its reason is passed on as a warning, and the unused row
				// is disposed and never added.
				if (RowE.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(RowE.Reason, InfoEventArg.InfoEventType.warning));
					result.Dispose();
					result = null;
					return null;
				}
			}
			// The row is marked new and added before the new-row events fire, so handlers find it
			// already in the collection; the collection raises its event before the row does.
			result.IsNew = true;
			Add(result);
			if (needEvents)
			{
				Rise_OnNewRow(this, new RowArgs(result));
				result.Rise_OnNewRow(result, new RowArgs(result));
			}
			return result;
		}
		#endregion
		
		public override IRow getTemplateRow
		{
			get 
			{ 
				// Each read builds a new row through the three-argument constructor; nothing is
				// cached.
				IRow row = new STDPersonDocumentImages(this, ParentRow, ParentTreeRow);
				return row;
			}
		}

		public new STDPersonDocumentImages this[Guid id]
		{
			get 
			{ 
				if (isTemplate_)
					return null;
				// The base row is cast to this type, so a row of another type throws
				// InvalidCastException.
				return (STDPersonDocumentImages)base[id];
			}   
		}
		
		public new STDPersonDocumentImages this[Guid id, bool unfiltered]
		{
			get 
			{ 
				if (isTemplate_)
					return null;
				return (STDPersonDocumentImages)base[id, unfiltered];
			}   
		}
		
		public new STDPersonDocumentImages this[int index]
		{
			get 
			{ 
				if (isTemplate_)
					return null;
				return (STDPersonDocumentImages)base[index];
			}   
		}
		
		public new STDPersonDocumentImages this[int index, bool unfiltered]
		{
			get 
			{ 
				if (isTemplate_)
					return null;
				return (STDPersonDocumentImages)base[index, unfiltered];
			}   
		}

		public new STDPersonDocumentImages this[string key]
		{
			get 
			{ 
				if (isTemplate_)
					return null;
				return (STDPersonDocumentImages)base[key];
			}   
		}
		
		#region Custom accessors
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }
		#endregion

		#region Custom methods

		protected override bool FreeRowResources(IRow row)
		{
			// Reports success without freeing anything for the row.
			return true;
		}
		#endregion
		#region доступ к документу через Linq принцип -----------------

		/// <summary>
		/// Строки таблицы существующие для запросов linq
		/// </summary>
		public IQueryable<STDPersonDocumentImages> RowsQueryable
		{
			get 
			{
                // Cast is deferred, so a row of another type fails only when the query is
                // enumerated.
                return Rows.Cast<STDPersonDocumentImages>()?.AsQueryable(); 
			}
		}
		
		#endregion 
	}
}
