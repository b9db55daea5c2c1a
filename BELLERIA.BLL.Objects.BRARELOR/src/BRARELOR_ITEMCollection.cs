using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.BRARELOR
{
	///<summary>
	/// Main Class where described all static methods for Mutations data grid -- "BRARELOR_ITEM" Name
	///<summary>
	/// Формат правила
	///</summary>
	public class BRARELOR_ITEMCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so that this collection subscribes to its document at most
		/// once, however many times initialisation runs.
		/// </summary>
		private bool registered = false;

		public BRARELOR_ITEMCollection(
		  string name,
		  Document document,
		  IRow parentRow
		)
		: base(name, (IDocument)document, parentRow)
		{
			// Every constructor ends here so that each way of building the collection subscribes
			// it to the document.
			initRowCollection();
		}

		public BRARELOR_ITEMCollection(
		  string name,
		  Document document,
		  IRow parentRow,
		  IRow parentTreeRow
		)
		: base(name, (IDocument)document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public BRARELOR_ITEMCollection(
		  string name,
		  IRow row,
		  IRow parentRow
		)
		: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public BRARELOR_ITEMCollection(
		  string name,
		  IRow row,
		  IRow parentRow,
		  IRow parentTreeRow
		)
		: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public BRARELOR_ITEMCollection(
			string name,
			Document document,
			IRow parentRow,
		  bool template)
		: base(name, (IDocument)document, parentRow, template)
		{
			initRowCollection();
		}

		public BRARELOR_ITEMCollection(
		  string name,
		  Document document,
		  IRow parentRow,
		  IRow parentTreeRow,
		  bool template)
		: base(name, (IDocument)document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public BRARELOR_ITEMCollection(
		  string name,
		  IRow row,
		  IRow parentRow,
		  bool template)
		: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public BRARELOR_ITEMCollection(
		  string name,
		  IRow row,
		  IRow parentRow,
		  IRow parentTreeRow,
		  bool template)
		: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		///<summary>
		/// Инициализация коллекции Rows (RowCollection)
		///</summary>
		void initRowCollection()
		{
			registerRowCollection();
		}


		private void registerRowCollection()
		{
			// Stops a second SubScribe_RowCollection call for the same collection.
			if (registered)
				return;

			// Only documents that implement IObjectSubscriber are told about the collection; for
			// any other document this step does nothing.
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
			return SystemUtils.StringFromBase64String("0KTQvtGA0LzRg9C70YzQvdGL0LUg0L/RgNCw0LLQuNC70LA=");
		}

		/// <summary>
		/// Refuses removal on a virtual collection and on a missing or read-only document. A new
		/// row that holds a parsed sequence number gives that number back to the numerator before
		/// it is removed.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			
			if (row.IsNew)
			{
				long nmb = 0;
				// The sequence is read as text and parsed, so an empty or non-numeric value
				// releases nothing.
				if (long.TryParse(((BRARELOR_ITEM)row).FIELD_Sequence.FieldValue.ToString(), out nmb))
				{
					// The numerator GUID must match the one used in NewRow, or the released number
					// goes back to a different sequence.
					base.Document.Manager.NumeratorReleaseNumber(row, new Guid("fb9576d8-c777-4c3d-9f6f-f51396916c0f"), nmb);
				}
			}
			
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

		public BRARELOR_ITEM NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Returns null for a template or virtual collection and when there is no document. It also
		/// returns null for a read-only document unless that document is still being created.
		/// </summary>
		public BRARELOR_ITEM NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			
			if (virtual_) return null;
			if (document == null) return null;
			if ((document.DocumentStateMode != DocumentStateModeResult.loading) && base.Document.ReadOnly)
			{
				return null;
			}
			bool sendEvent = true;
			// While the document loads, no before/after events are raised and no
			// sequence number is assigned.
			if (document.DocumentStateMode == DocumentStateModeResult.loading) { sendEvent = false; }
			BRARELOR_ITEM row = new BRARELOR_ITEM(this, base.ParentRow, rowID);

			if (sendEvent)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				// A cancelled before-event disposes the unadded row and reports the reason as an
				// error. No number has been drawn at that point, so none needs releasing.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));

					row.Dispose();
					row = null;
					return null;
				}
			}
			
			row.IsNew = true;
			Add(row);

            // The number is requested only after the row has been added to the collection, and
            // only outside loading.
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                // Same numerator GUID as in Remove and FreeRowResources. The drawn value is cast
                // to int to fit the field.
                row.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new Guid("fb9576d8-c777-4c3d-9f6f-f51396916c0f"), "%A");
            }
			
			// The collection's new-row event fires first, then the row's own event, and both only
			// after numbering.
			if (sendEvent)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			
			return row;
		}

		public override IRow getTemplateRow
		{
			get
			{
				BRARELOR_ITEM row = new BRARELOR_ITEM(this, base.ParentRow, base.ParentTreeRow);
				return row;
			}
		}


		/// <summary>
		/// Получить строку "BRARELOR_ITEM" в коллекции BRARELOR_ITEM  
		/// <summary>
		/// идентификатор строки "BRARELOR_ITEM"
		///</summary>
		public BRARELOR_ITEM this[Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				return (BRARELOR_ITEM)base[id];
			}
		}

		/// <summary>
		/// Получить строку "BRARELOR_ITEM" в коллекции BRARELOR_ITEM  
		/// <summary>
		/// идентификатор строки "BRARELOR_ITEM"
		///</summary>
		public BRARELOR_ITEM this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (BRARELOR_ITEM)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Получить строку "BRARELOR_ITEM" в коллекции BRARELOR_ITEM  
		/// <summary>
		/// Индекс строки "BRARELOR_ITEM"
		///</summary>
		public BRARELOR_ITEM this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (BRARELOR_ITEM)base[index];
			}
		}

		/// <summary>
		/// Получить строку "BRARELOR_ITEM" в коллекции BRARELOR_ITEM  
		/// <summary>
		/// Индекс строки "BRARELOR_ITEM"
		///</summary>
		public BRARELOR_ITEM this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (BRARELOR_ITEM)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Получить строку "BRARELOR_ITEM" в коллекции BRARELOR_ITEM  
		/// <summary>
		/// Ключ строки "BRARELOR_ITEM"
		///</summary>
		public BRARELOR_ITEM this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (BRARELOR_ITEM)base[key];
			}
		}

		/// <summary>
		/// Получить признак возможности существования нескольких строк "BRARELOR_ITEM" в одной коллекции.
		/// </summary>
		/// <summary>
		/// True означает, что в коллекции могут быть и другие объекты "BRARELOR_ITEM". 
		/// False означает, что в коллекции может существовать только один объект типа "BRARELOR_ITEM".
		///</summary>
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Получить признак возможности создания у строки "BRARELOR_ITEM" дочерних строк.
		/// </summary>
		/// <summary>
		/// True означает, что  дочерние строки могут быть созданы у текущей строки.
		/// False означает, что  дочерние строки не могут быть созданы.
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Frees the same sequence number that Remove frees, for new rows only. It always reports
		/// success.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
				long nmb = 0;
				if (long.TryParse(((BRARELOR_ITEM)row).FIELD_Sequence.FieldValue.ToString(), out nmb))
				{
					base.Document.Manager.NumeratorReleaseNumber(row, new Guid("fb9576d8-c777-4c3d-9f6f-f51396916c0f"), nmb);
				}
			}
			return true;
		}

		#region Query

        public System.Linq.IQueryable<BRARELOR_ITEM> RowsQueryable
        {
            get
            {
                // Each row is cast to BRARELOR_ITEM, so a row of any other type in Rows fails
                // during enumeration.
                return Rows.Cast<BRARELOR_ITEM>()?.AsQueryable<BRARELOR_ITEM>();
            }
        }

		#endregion
	}
}
