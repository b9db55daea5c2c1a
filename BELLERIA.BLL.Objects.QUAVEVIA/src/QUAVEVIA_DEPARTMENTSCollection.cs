/*
 * Holds department rows for a document and hands out typed access to them. Each constructor
 * forwards to the base and then registers the collection with its document once. NewRow creates
 * rows with fresh IDs, refuses them for template, virtual, detached or read-only collections, and
 * raises cancellable before events and after events except while the document is loading. The
 * indexers and RowsQueryable cast base lookups to the department row type, and the indexers return
 * null for template collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using System.ComponentModel;
using BELLERIA.BLL.Objects.QUAVEVIA.Resources;
using BELLERIA.Constants;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	/// <summary>
	/// Коллекция строк QUAVEVIA_DEPARTMENTS
	/// </summary>
	public class QUAVEVIA_DEPARTMENTSCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{

		/// <summary>
		/// Guards registerRowCollection so the document subscription happens at most once per
		/// collection.
		/// </summary>
		private bool registered = false;










        #region Constructors

		public QUAVEVIA_DEPARTMENTSCollection(string name,Document document,BELLERIA.BLL.Document.IRow parentRow)
		    :base(name,document,parentRow) {

			initRowCollection();
		}
	
		public QUAVEVIA_DEPARTMENTSCollection(string name,Document document,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow)
		    :base(name,document,parentRow,parentTreeRow) {

			initRowCollection();
		}
	
		public QUAVEVIA_DEPARTMENTSCollection(string name,BELLERIA.BLL.Document.IRow row,BELLERIA.BLL.Document.IRow parentRow)
		    :base(name,row,parentRow) {

			initRowCollection();
		}
	
		public QUAVEVIA_DEPARTMENTSCollection(string name,BELLERIA.BLL.Document.IRow row,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow)
		    :base(name,row,parentRow,parentTreeRow) {

			initRowCollection();
		}

		public QUAVEVIA_DEPARTMENTSCollection(string name,Document document,BELLERIA.BLL.Document.IRow parentRow,bool template)
		    :base(name,document,parentRow,template) {

			initRowCollection();
		}
	
		public QUAVEVIA_DEPARTMENTSCollection(string name,Document document,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,bool template)
		    :base(name,document,parentRow,parentTreeRow,template) {

			initRowCollection();
		}
	
		public QUAVEVIA_DEPARTMENTSCollection(string name,BELLERIA.BLL.Document.IRow row,BELLERIA.BLL.Document.IRow parentRow,bool template)
		    :base(name,row,parentRow,template) {

			initRowCollection();
		}
	
		public QUAVEVIA_DEPARTMENTSCollection(string name,BELLERIA.BLL.Document.IRow row,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,bool template)
		    :base(name,row,parentRow,parentTreeRow,template) {

			initRowCollection();
		}






		private void initRowCollection() {
			registerRowCollection();





		}

		private void registerRowCollection() {
			if (registered)
				return;

			// The flag is set even when the document is not a subscriber, so no later attempt is
			// made.
			if(document is IObjectSubscriber) {
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered = true;
		}



		#endregion

		
		#region properties
		public override int Version {
			get
			{
				// The collection reports a fixed version of 1.
				return 1;
			}
		}

		protected override string getTypeNameCaption() {
			// Decodes the same encoded caption that the row sets in initRow.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YDQsNC30LTQtdC70LXQvdC40Y8=");
		}
		#endregion
		#region Remove
		/// <summary>
		/// Удаляет строку из колекции
		/// </summary>
		/// <param name="row">Строка документа</param>
		public override bool Remove(BELLERIA.BLL.Document.IRow row) {
			// Removal is refused for virtual collections and for detached or read-only documents;
			// everything else is delegated to the base.
			if(virtual_)
					return false; // is readonly
			if(document == null || document.ReadOnly)
					return false;	// is readonly

            if (row.IsNew)
            {
            }
			return base.Remove(row);
		}
		#endregion
		#region NewRow

		/// <summary>
		/// Calls through IRowCollection reach the typed NewRow, so they pass the same checks.
		/// </summary>
		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow() {
			return NewRow();
		}

		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID) {
			return NewRow(rowID);
		}

		/// <summary>
		/// Создает новую строку и возвращает её
		/// </summary>
		/// <returns>Новая строка</returns>
		public QUAVEVIA_DEPARTMENTS NewRow()
		{
			if(isTemplate_)
				return null;
			// Each new row gets a fresh random GUID.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Создает новую строку и возвращает её
		/// </summary>
		/// <param name="rowID">ID создоваемой строки</param>
		/// <returns>Новая строка</returns>
		public QUAVEVIA_DEPARTMENTS NewRow(Guid rowID)
		{
			// Checks run in order template, virtual, detached, read-only; a read-only document
			// still accepts rows while its state is loading.
			if(isTemplate_)
				return null;
			if(virtual_)
					return null; // Is virtual
			if(document == null)
					return null; // is Detached
			if(document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
			  return null; // is readonly

			// Loading documents skip the before and after new-row events, so such rows cannot
			// be cancelled by handlers.
			bool isNotFDReadEvents_ = true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				isNotFDReadEvents_=false;
			}

			// The row is built before the before-event so handlers can inspect it; a cancelled row
			// is disposed and never added.
			QUAVEVIA_DEPARTMENTS row = new QUAVEVIA_DEPARTMENTS(this,ParentRow,ParentTreeRow,rowID);

			if(isNotFDReadEvents_)
			{
				RowCancelArgs cancelEvent = new RowCancelArgs(row);

				Rise_OnBeforeNewRow(this,cancelEvent);
				if(cancelEvent.Cancel)
				{
                    // The cancel reason is reported to listeners as a warning.
                    Rise_OnInformation(this, new InfoEventArg(cancelEvent.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					row = null;
					return null;
				}
			}

			// The new flag is set before Add, so the collection receives a row already marked new.
			row.IsNew = true;
			Add(row);

            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
            }

			if(isNotFDReadEvents_)
			{
				// The collection event fires before the row's own event, and both come after Add,
				// so handlers find the row in the collection.
				Rise_OnNewRow(this,new RowArgs(row));
				row.Rise_OnNewRow(row,new RowArgs(row));
			}

			return row;
		}
		#endregion
		#region TemplateRow
		/// <summary>
		/// Создает новую строку для шаблона колонки таблицы с значением по умолчанию
		/// </summary>
		/// <returns>Создает новую строку для шаблона колонки таблицы с значением по умолчанию</returns>
		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				// Each read builds a new row without an ID that is not added to the collection.
				QUAVEVIA_DEPARTMENTS row = new QUAVEVIA_DEPARTMENTS(this,ParentRow,ParentTreeRow);
				return row;
			}
		}
		#endregion
        #region Accessors

   		/// <summary>
		/// Строка по ID 
		/// </summary>
		public QUAVEVIA_DEPARTMENTS this[Guid id]
		{
			get
			{
				// Every indexer returns null on template collections and otherwise casts the base
				// lookup to the department row type.
				if(isTemplate_)
					return null;
				return (QUAVEVIA_DEPARTMENTS)base[id];
			}

		}

		/// <summary>
		/// Строка по ID и Flag Unfiltered
		/// </summary>
		public QUAVEVIA_DEPARTMENTS this[Guid id,bool unfiltered]
		{
			get
			{
				if(isTemplate_)
					return null;
				return (QUAVEVIA_DEPARTMENTS)base[id,unfiltered];
			}
		}

		/// <summary>
		/// Строка по индексу
		/// </summary>
		public QUAVEVIA_DEPARTMENTS this[int index]
		{
			get
			{
				if(isTemplate_)
					return null;
				return (QUAVEVIA_DEPARTMENTS)base[index];
			}

		}

		/// <summary>
		/// Строка по индексу и Flag Unfiltered
		/// </summary>
		public QUAVEVIA_DEPARTMENTS this[int index,bool unfiltered]
		{
			get
			{
				if(isTemplate_)
					return null;
				return (QUAVEVIA_DEPARTMENTS)base[index,unfiltered];
			}

		}

		/// <summary>
		/// Строка по Field Keys=keys
		/// </summary>
		public QUAVEVIA_DEPARTMENTS this[string key]
		{
			get
			{
				if(isTemplate_)
					return null;
				return (QUAVEVIA_DEPARTMENTS)base[key];
			}

		}
		#endregion
        #region Properties
		/// <summary>
		/// Both flags are fixed true, allowing several rows and nested child rows.
		/// </summary>
		public override  bool AllowMultiRows { 
			 get { 
				 return true; 
			 } 
 
		}

		public override  bool AllowChildRows { 
			 get { 
				 return true; 
			 } 
 
		}
        #endregion
		
		#region FreeRow
		/// <summary>
		/// Always reports success.
		/// </summary>
		protected override bool FreeRowResources(IRow row) {
			bool result = true;

            if (row.IsNew)
            {
            }
			return result;
		}
		#endregion
        #region scripts
		public IQueryable<QUAVEVIA_DEPARTMENTS> RowsQueryable {
			get {
				// Cast is lazy and throws when enumeration meets a row that is not a department
				// row.
				return Rows.Cast<QUAVEVIA_DEPARTMENTS>().AsQueryable();
			}
		}
		#endregion
	}
}
