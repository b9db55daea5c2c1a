/*
 * Keeps the STDMessageDocs rows of one document part and ties each new row to a numerator held by
 * the document's manager. Every constructor hands its arguments to the base collection and then
 * registers the collection with the document once, using the registered flag. NewRow creates a
 * row, lets handlers cancel it, adds it and, outside loading, draws the next Sequence number for
 * it. Remove and FreeRowResources hand that number back for rows still marked new. Both calls use
 * the same numerator Guid that NewRow draws from. The base fields isTemplate_, virtual_ and
 * document decide whether any of this runs.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDMessage;
using BELLERIA.Constants;
using System.Linq;
using System.Collections.Generic;

namespace BELLERIA.BLL.Objects.STDMessage {

    public class STDMessageDocsCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection {


        #region RowCollection Constructors

        /// <summary>
        /// Guards registration so the document is subscribed to this collection at most once per
        /// instance.
        /// </summary>
        private bool registered = false;


        public STDMessageDocsCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow) {
            initRowCollection();
		}


        public STDMessageDocsCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow) {
            initRowCollection();
		}


        public STDMessageDocsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow) {
            initRowCollection();
        }


        public STDMessageDocsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow){
            initRowCollection();
        }


		/// <summary>
		/// The template overloads only pass the flag on to the base; a template collection then
		/// returns null from NewRow and from every indexer.
		/// </summary>
		public STDMessageDocsCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template) {
            initRowCollection();
		}


        public STDMessageDocsCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template) {
            initRowCollection();
		}


        public STDMessageDocsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template) {
            initRowCollection();
        }


        public STDMessageDocsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template){
            initRowCollection();
        }


        /// <summary>
        /// метод, определяющий коллекцию строк
        /// </summary>
        private void initRowCollection() {
            registerRowCollection();
        }


        private void registerRowCollection() {
            // The document field is set by the base constructor, which has already run by the time
            // any constructor body calls this.
            if (registered) return;
            // A document that is not an IObjectSubscriber is skipped, but the flag below is still
            // set, so no later attempt is made.
            if (document is BELLERIA.BLL.Document.IObjectSubscriber) { ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this); }
            registered = true;
        }

        #endregion RowCollection Constructors


        #region Коллекция (пользовательские и кодогенерируемые методы)

        /// <summary>
        /// Fixed at 1 for this collection type.
        /// </summary>
        public override int Version {
            get {
                return 1;
            }
        }


        /// <summary>
        /// The caption is decoded from Base64 on every call.
        /// </summary>
        protected override string getTypeNameCaption() {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGLICjQtNC+0L/QvtC70L3QuNGC0LXQu9GM0L3Qvik=");
        }


        /// <summary>
        /// A virtual collection, or a missing or read-only document, refuses the removal and
        /// touches no numbering.
        /// </summary>
        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
          if (virtual_) return false;
            else

          if (document == null || document.ReadOnly == true) return false;
          else
          {
            // Only a row still marked new gives its number back. If the Sequence value does not
            // parse as a long, nothing is released but the row is still removed.
            if (row.IsNew)
            {
              long nSequence = 0L;
              if (long.TryParse((((STDMessageDocs)row).FIELD_Sequence.FieldValue).ToString(), out nSequence))
              {
                 // This Guid must match the one used in NewRow and FreeRowResources, or numbers
                 // drawn there would never be released here.
                 base.Document.Manager.NumeratorReleaseNumber(row, new System.Guid("df0c908f-166a-4d5c-8da7-63a98b7aae02"), (long)nSequence);
              }
            }
            return base.Remove(row);
          }

        }

        #endregion Коллекция (пользовательские и кодогенерируемые методы)


        #region NewRow


        /// <summary>
        /// Calls through IRowCollection go to the typed overloads, so they get the same checks and
        /// events.
        /// </summary>
        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow() {
            return this.NewRow();
        }


        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID) {
            return this.NewRow(rowID);
        }


        /// <summary>
        /// Checks the template flag before making a Guid; the overload repeats the check for direct
        /// callers.
        /// </summary>
        public STDMessageDocs NewRow() {

            if (isTemplate_) return null;

            return NewRow(System.Guid.NewGuid());
        }


        /// <summary>
        /// Returns null when the collection is a template or virtual, when there is no document,
        /// when the document is read-only outside loading, or when a handler cancels.
        /// </summary>
        public STDMessageDocs NewRow(System.Guid rowID) {

            if (isTemplate_) return null;

            if (virtual_) return null;

            if (document == null) return null;

            // Read-only blocks new rows only while not loading; while loading rows are still
            // created, without events or numbering.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly == true)
            {
                return null;
            }

            // Events are raised only while not loading, so handlers never see rows rebuilt for
            // display.
            bool signalize = true;

            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                signalize = false;
            }

            // The row is built before the cancel event so handlers can inspect it. It is not yet
            // in the collection.
            STDMessageDocs row = new STDMessageDocs(this, this.ParentRow, rowID);

            if (signalize)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs e = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, e);
                // On cancel the handler's reason goes out as a warning, and the row is disposed
                // without being added.
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew must be set here, because Remove and FreeRowResources release the Sequence
            // number only for rows that still carry it.
            row.IsNew = true;

            this.Add(row);

            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                // Numbers are drawn only while not loading, after the row is added, so a row built
                // while displaying a stored document keeps the Sequence loaded for it and no
                // number is consumed.
                row.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new System.Guid("df0c908f-166a-4d5c-8da7-63a98b7aae02"), @"%P");
            }

            // The collection event fires first, then the row's own event, both after the row holds
            // its number.
            if (signalize)
            {
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
                row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
            }

            return row;
        }

        #endregion NewRow


        #region GetTemplateRow

        /// <summary>
        /// Each access builds a fresh row that is never added to the collection. It uses the
        /// constructor without an ID.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow getTemplateRow {
            get {
                STDMessageDocs result = new STDMessageDocs(this, this.ParentRow, this.ParentTreeRow);
                return result;
            }
        }

        #endregion GetTemplateRow


        #region Индексаторы

        /// <summary>
        /// Each indexer hides the base one so that it can return the typed row. On a template
        /// collection it returns null instead of consulting the base.
        /// </summary>
        public new STDMessageDocs this[Guid id] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDocs)base[id];
            }
        }


        public STDMessageDocs this[Guid id, bool unfiltered] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDocs)base[id, unfiltered];
            }
        }


        public new STDMessageDocs this[int index] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDocs)base[index];
            }
        }


        public STDMessageDocs this[int index, bool unfiltered] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDocs)base[index, unfiltered];
            }
        }


        public new STDMessageDocs this[string key] {
            get {
                if (isTemplate_) return null;
                else
                    return (STDMessageDocs)base[key];
            }
        }

        #endregion Индексаторы


        #region Параметры колекции Rows
		
		        
        /// <summary>
        /// Together with AllowChildRows this makes the collection a flat list of any number of rows
        /// with no nested rows.
        /// </summary>
        public override bool AllowMultiRows {
            get {
                return true;
            }
        }

               
		
        public override bool AllowChildRows {
            get {
                return false;
            }
        }

        #endregion Параметры колекции Rows



		#region FreeRowsResources
		
		/// <summary>
		/// Applies the same release rule as Remove, so a new row's number is returned also when its
		/// resources are freed by the base. It always reports success.
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
          if (row.IsNew)
          {
            long nSequence = 0L;
            if (long.TryParse((((STDMessageDocs)row).FIELD_Sequence.FieldValue).ToString(), out nSequence))
            {
              base.Document.Manager.NumeratorReleaseNumber(row, new System.Guid("df0c908f-166a-4d5c-8da7-63a98b7aae02"), (long)nSequence);
            }
          }
          return true;
		}

		#endregion FreeRowResources
		


		#region Отключаемый код
		
		/// <summary>
		/// Cast is lazy, so a non-STDMessageDocs element throws only when the query is enumerated.
		/// AsQueryable over an in-memory list runs queries as LINQ to Objects.
		/// </summary>
		public IQueryable<STDMessageDocs> RowsQueryable {
		  get { return this.Rows.Cast<STDMessageDocs>().AsQueryable<STDMessageDocs>(); }
		}
		
		#endregion


    }  // end class STDMessageDocsCollection
	

} // namespace 
