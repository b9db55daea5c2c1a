/*
 * Holds DOCUIEVENTS rows as a typed collection over RowCollection. Each constructor forwards to
 * the base and then subscribes the collection once to a document that implements
 * IObjectSubscriber. NewRow refuses to create rows for template, virtual, document-less or
 * read-only collections, although read-only is ignored while the document is loading. Outside
 * loading it raises before-events that can cancel creation, and after-events once the row is
 * added. The typed indexers cast base lookups to DOCUIEVENTS and return null for template
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Linq;
using BELLERIA.Constants;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	public class DOCUIEVENTSCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so that repeated calls subscribe the collection only once.
		/// </summary>
		private bool registered = false;

		public DOCUIEVENTSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow) : base (name, document, parentRow) 
		{
			initRowCollection(); 
		}

		public DOCUIEVENTSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base (name, document, parentRow, parentTreeRow)  
		{ 
			initRowCollection(); 
		}

		public DOCUIEVENTSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : base (name, row, parentRow)  
		{ 
			initRowCollection(); 
		}

		public DOCUIEVENTSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base (name, row, parentRow, parentTreeRow)  
		{ 
			initRowCollection();	
		}

		public DOCUIEVENTSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : base (name, document, parentRow,template)  
		{ 
			initRowCollection(); 
		}

		public DOCUIEVENTSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base (name, document, parentRow, parentTreeRow, template)  
		{ 
			initRowCollection(); 
		}

		public DOCUIEVENTSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : base (name, row, parentRow, template)  
		{ 
			initRowCollection(); 
		}

		public DOCUIEVENTSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base (name, row, parentRow, parentTreeRow, template)  
		{ 
			initRowCollection(); 
		}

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

		#region Properties


		/// <summary>
		/// Fixed collection version reported to the base.
		/// </summary>
		public override int Version
		{
			get
			{
				return 1;
			}
		}
		#endregion




		#region Методы


		/// <summary>
		/// Same encoded caption text that the row sets in initRow.
		/// </summary>
		protected override string getTypeNameCaption()        
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0JTQvtC60YPQvNC10L3RgtCw");
		}

		#region Add, remove, new rows

		/// <summary>
		/// Refuses removal by returning false, rather than throwing, for virtual collections, for
		/// collections with no document and for read-only documents.
		/// </summary>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			//Check to read only
			if (virtual_)
				return false;
			if ((document==null)||(document.ReadOnly))
				return false;

			return (base.Remove(row));
		}


		#pragma warning disable 109
		#pragma warning disable 108
		/// <summary>
		/// Creates a row with a fresh Guid; template collections get null.
		/// </summary>
		public new DOCUIEVENTS NewRow()
		#pragma warning restore 108
		#pragma warning restore 109
		{
			if (isTemplate_) {
				return null;
			}
			
			return NewRow(Guid.NewGuid());
		}

		#pragma warning disable 109
		#pragma warning disable 108
		/// <summary>
		/// Returns null for template, virtual or document-less collections, and for read-only
		/// documents unless the document is loading. While loading, the row is added silently with
		/// no events. Otherwise a before-handler may cancel creation: its reason is raised as a
		/// warning, the new row is disposed, and null is returned without touching the collection.
		/// </summary>
		public new  DOCUIEVENTS NewRow(Guid rowID)
		#pragma warning restore 108
		#pragma warning restore 109
		{
			if (isTemplate_) {
				return null;
			}
			
			if (virtual_)
				return null;
			
			if (document==null)
				return null;

			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}

			bool eventAfterRise = true;

			if (document.DocumentStateMode == BELLERIA.BLL.DocumentStateModeResult.loading)
			{
				eventAfterRise = false;
			}

			// Uses the row constructor that marks the row new and writes rowID into its ID field.
			DOCUIEVENTS newRow = new DOCUIEVENTS(this, ParentRow, rowID);

			if (eventAfterRise)
			{
				var cancelArgs = new RowCancelArgs(newRow);

				base.Rise_OnBeforeNewRow(this, cancelArgs);

				if (cancelArgs.Cancel)
				{
					base.Rise_OnInformation(this, new InfoEventArg(cancelArgs.Reason, InfoEventArg.InfoEventType.warning));
					newRow.Dispose();
					newRow = null;
					return null;
				}
			}

			// The row is added before the after-events, so handlers of the collection event and
			// then the row event already find it in the collection.
			newRow.IsNew = true;
			Add(newRow);

			if (eventAfterRise)
			{
				base.Rise_OnNewRow(this, new RowArgs(newRow));
				newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
			}
			
			return newRow;
		}

		/// <summary>
		/// Constructs a new row each time it is read, using the tree-parent constructor, so no ID
		/// is stamped the way NewRow stamps one.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				DOCUIEVENTS result = new  DOCUIEVENTS(this, ParentRow, ParentTreeRow);
				return result;
			}
		}
		#endregion Add, remove, new rows


		#region Получение строк и их значений

		/// <summary>
		/// All typed indexers return null for template collections; otherwise they cast the base
		/// lookup result to DOCUIEVENTS.
		/// </summary>
		public new DOCUIEVENTS this[Guid id]
		{
			get
			{
				if (isTemplate_) {
					return null;
				}
				
				return (DOCUIEVENTS)base[id];
			}
		}


		public new DOCUIEVENTS this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) {
					return null;
				}
				
				return (DOCUIEVENTS)base[id, unfiltered];
			}
		}

		public new DOCUIEVENTS this[int index]
		{
			get
			{
				if (isTemplate_) {
					return null;
				}
				
				return (DOCUIEVENTS)base[index];
			}
		}

		public new DOCUIEVENTS this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) {
					return null;
				}
				
				return (DOCUIEVENTS)base[index, unfiltered];
			}
		}


		public new DOCUIEVENTS this[string key]
		{
			get
			{
				if (isTemplate_) {
					return null;
				}
				
				return (DOCUIEVENTS)base[key];
			}
		}

		#endregion Получение строк и их значений




		/// <summary>
		/// Routes untyped callers through the typed NewRow, so the same refusals and events apply.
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
		/// Many rows are allowed, but rows cannot have child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		
		public override bool AllowChildRows { get { return false; } }





		/// <summary>
		/// No per-row cleanup; removal always proceeds.
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
		  /* Настройка освобождения ресурсов, которые держит строка при удалении из коллекции */
			return true;
		}

		#endregion Методы

		#region Linq To Rows
		/// <summary>
		/// Casts lazily over Rows, so a row of another type would only fail when the query is
		/// enumerated.
		/// </summary>
		public IQueryable<DOCUIEVENTS> RowsQueryable
		{
			get
			{
				return Rows.Cast<DOCUIEVENTS>()?.AsQueryable();
			}
		}
		#endregion
	}
}
