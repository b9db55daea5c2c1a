/*
 * Typed collection of STDEntityLeaderShip rows inside a document, built on RowCollection. Every
 * constructor forwards to the base and then registers the collection once with its document, if
 * the document is an IObjectSubscriber. NewRow checks guards, raises a cancellable before-new
 * event, adds the row and takes a Sequence number from the document manager's numerator. Remove
 * and FreeRowResources give that number back for rows still marked new. The indexers cast base
 * lookups to the row type and return null on a template collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Resources;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDLegalEntity
{
    public class STDEntityLeaderShipCollection:RowCollection, IRowCollection
    {
		/// <summary>
		/// Keeps registerRowCollection idempotent, so a collection subscribes to its document at
		/// most once.
		/// </summary>
		bool registered = false;
        /// <summary>
        /// All eight constructors differ only in the base overload they call, and each ends with
        /// initRowCollection.
        /// </summary>
        public STDEntityLeaderShipCollection(string name, Document document, IRow parentRow):
        	base(name, document, parentRow)
        {
        	initRowCollection();
        }
        
        public STDEntityLeaderShipCollection(string name, Document document, IRow parentRow, IRow parentTreeRow):
        	base(name, document, parentRow, parentTreeRow)
        {
        	initRowCollection();
        }
        
        public STDEntityLeaderShipCollection(string name, IRow row, IRow parentRow):
        	base(name, row, parentRow)
        {
        	initRowCollection();
        }
        
        public STDEntityLeaderShipCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow):
        	base(name, row, parentRow, parentTreeRow)
        {
        	initRowCollection();
        }
        
        public STDEntityLeaderShipCollection(string name, Document document, IRow parentRow, bool template):
        	base(name, document, parentRow, template)
        {
        	initRowCollection();
        }
        
        public STDEntityLeaderShipCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template):
        	base(name, document, parentRow, parentTreeRow, template)
        {
        	initRowCollection();
        }
        
        public STDEntityLeaderShipCollection(string name, IRow row, IRow parentRow, bool template):
        	base(name, row, parentRow, template)
        {
        	initRowCollection();
        }
        
        public STDEntityLeaderShipCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template):
        	base(name, row, parentRow, parentTreeRow, template)
        {
        	initRowCollection();
        }
        
        private void initRowCollection()
        {
        	registerRowCollection();
        }
        
        private void registerRowCollection()
        {
        	// A second call does nothing; the flag is set even when the document is not a
        	// subscriber, so no later attempt is made.
        	if (registered) return;
        	if(document is BELLERIA.BLL.Document.IObjectSubscriber){
        		((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
        	}
        	registered = true;
        }
        
        /// <summary>
        /// Fixed version number 1 reported for this collection type.
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        
	//строка заголовка для списка журналов
        protected override string getTypeNameCaption()
        {
            // The caption is decoded from a Base64 constant on each call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDRg9C60L7QstC+0LTRgdGC0LLQviA=");
        }
        
        /// <summary>
        /// Refuses removal, returning false, for virtual collections and when there is no document
        /// or it is read-only; otherwise the base decides.
        /// </summary>
        public override bool Remove(IRow row)
        {
        	if (virtual_)
        		return false;

            if (document == null || document.ReadOnly)
                return false;

            // Only rows still marked new give back their Sequence number. The same fixed Guid and
            // number format used in NewRow are passed here. A value of "7" parses to 7 and 7 is
            // released; a value that does not parse as long is skipped and the row is still
            // removed.
            if (row.IsNew)
            {
			
				long ndel = 0;
					if( long.TryParse(((STDEntityLeaderShip)row).FIELD_Sequence.FieldValue.ToString(), out ndel))
					{
						Document.Manager.NumeratorReleaseNumber(row, new Guid("9f505941-8c76-47e7-a1eb-b8d6474de34c"), ndel);
					}
				
			}

			return base.Remove(row);
        }
        
        /// <summary>
        /// Explicit IRowCollection members forward to the typed NewRow overloads, so callers
        /// through the interface follow the same path.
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
        ///  Добавляет новую строку в коллекцию
        /// </summary>
        public STDEntityLeaderShip NewRow()
		{
		// Template collections never create rows; otherwise a fresh Guid becomes the row ID.
		if(isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }
        
        /// <summary>
        ///  Добавляет новую строку с указанным идентификатором в коллекцию
        /// </summary>
        public STDEntityLeaderShip NewRow(Guid rowID)
        {
            // Guards run in order: template, virtual, no document, then read-only. The read-only
            // check is skipped while the document is loading, so rows can still be filled into a
            // read-only document.
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;

            if (!(document.DocumentStateMode == DocumentStateModeResult.loading) && Document.ReadOnly) {
                return null;
            }

            // Events are raised only outside loading; rows created while loading get no events and
            // no new number.
            bool eventsFlag = true;

            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                eventsFlag = false;
            }


			// The row is built before the before-new event so handlers can inspect it.
			STDEntityLeaderShip newRow = new STDEntityLeaderShip(this, ParentRow, rowID);

            if (eventsFlag)
            {
				BELLERIA.BLL.Document.Events.RowCancelArgs cancelArg = new BELLERIA.BLL.Document.Events.RowCancelArgs(newRow);
                Rise_OnBeforeNewRow(this, cancelArg);
                // A cancelled row is never added: the reason is raised as an info message, the row
                // is disposed and null is returned.
                if (cancelArg.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(cancelArg.Reason,BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.info));

                    newRow.Dispose();
                    newRow = null;

                    return null;
                }
            }

            // IsNew is set before Add; Remove and FreeRowResources rely on it to release the
            // number.
            newRow.IsNew = true;
			Add(newRow);

            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
				
				// Numbering happens after Add and only outside loading. The numerator result is
				// cast to int before it is stored in Sequence.
				newRow.FIELD_Sequence.Value =
					(int)document.Manager.NumeratorGetNewNumber(newRow, new Guid("9f505941-8c76-47e7-a1eb-b8d6474de34c"), "%P");

			}

            if (eventsFlag)
            {
                // The collection-level event fires first, then the row's own OnNewRow.
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new BELLERIA.BLL.Document.Events.RowArgs(newRow));
            }
        	return newRow;

		}


		/// <summary>
        ///  Возвращает шаблонную строку(не помещается в коллекцию)
        /// </summary>
		public override IRow getTemplateRow {
        	get	{

				// Each read builds a new row with the tree parent instead of an ID; it is not
				// added to the collection.
				STDEntityLeaderShip rowres = new STDEntityLeaderShip(this, ParentRow, ParentTreeRow);
            	return rowres;
			}
		}

		/// <summary>
		/// Lookups by ID, position or key return null on template collections; otherwise the base
		/// result is cast, and a null from the base stays null.
		/// </summary>
		public STDEntityLeaderShip this[Guid id]
		{
			get {
			  if (isTemplate_) return null;
			  return (STDEntityLeaderShip)base[id];
			}
		}

		public STDEntityLeaderShip this[Guid id, bool unfiltered]
		{
			get {
			  if (isTemplate_) return null;
			  return (STDEntityLeaderShip)base[id, unfiltered];
			}
		}

		public STDEntityLeaderShip this[int index]
		{
			get {
			  if (isTemplate_) return null;
			  return (STDEntityLeaderShip)base[index];
			}
		}

		public STDEntityLeaderShip this[int index, bool unfiltered]
		{
			get {
			  if (isTemplate_) return null;
			  return (STDEntityLeaderShip)base[index, unfiltered];
			}
		}

		public STDEntityLeaderShip this[string key]
		{
			get {
			  if (isTemplate_) return null;
			  return (STDEntityLeaderShip)base[key];
			}
		}

        /// <summary>
        /// Several rows may coexist in this collection.
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Rows here cannot hold child rows.
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Releases the Sequence number of a new row in the same way as Remove, then always reports
        /// true.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
				long delVal = 0;
					if( long.TryParse(((STDEntityLeaderShip)row).FIELD_Sequence.FieldValue.ToString(), out delVal))
					{
						Document.Manager.NumeratorReleaseNumber(row, new Guid("9f505941-8c76-47e7-a1eb-b8d6474de34c"), delVal);
					}
				
			}

			return true;
        }        
        
		public IQueryable<STDEntityLeaderShip> RowsQueryable
        {
            get
            {
                 // Wraps Rows without copying; each element is cast to STDEntityLeaderShip only
                 // when the query is enumerated.
                 return Rows.Cast<STDEntityLeaderShip>()?.AsQueryable();
            }
        }}
}
