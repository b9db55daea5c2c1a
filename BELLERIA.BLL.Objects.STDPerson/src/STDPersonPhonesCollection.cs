/*
 * Holds the phone rows of a parent person row and ties their Sequence numbers to the document
 * manager's numerator. Every constructor funnels into one registration step. Once per instance,
 * that step offers the collection to the document if the document is an object subscriber. NewRow
 * checks template, virtual, missing-document and read-only states, builds the row, and lets a
 * before-new-row handler cancel it. It then adds the row, draws a Sequence number and raises
 * new-row events. Remove and FreeRowResources give a new row's number back to the numerator, and
 * the typed indexers cast base results to the phone row type.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL;

using BELLERIA.BLL.Fields;

using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDPerson
{
	public class STDPersonPhonesCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so the document is asked to subscribe this collection at
		/// most once per instance.
		/// </summary>
		private bool registered=false;
		
		public STDPersonPhonesCollection(String name,Document document,IRow parentRow)
			:base(name,document,parentRow)
		{
			initRowCollection();
		}

		public STDPersonPhonesCollection(String name,Document document,IRow parentRow,IRow parentTreeRow)
			:base(name,document,parentRow,parentTreeRow)
		{
			initRowCollection();
		}

		public STDPersonPhonesCollection(String name,IRow row,IRow parentRow)
			:base(name,row,parentRow)
		{
			initRowCollection();
		}

		public STDPersonPhonesCollection(String name,IRow row,IRow parentRow,IRow parentTreeRow)
			:base(name,row,parentRow,parentTreeRow)
		{
			initRowCollection();
		}

		public STDPersonPhonesCollection(String name,Document document,IRow parentRow,bool template)
			:base(name,document,parentRow,template)
		{
			initRowCollection();
		}

		public STDPersonPhonesCollection(String name,Document document,IRow parentRow,IRow parentTreeRow,bool template)
			:base(name,document,parentRow,parentTreeRow,template)
		{
			initRowCollection();
		}

		public STDPersonPhonesCollection(String name,IRow row,IRow parentRow,bool template)
			:base(name,row,parentRow,template)
		{
			initRowCollection();
		}

		public STDPersonPhonesCollection(String name,IRow row,IRow parentRow,IRow parentTreeRow,bool template)
			:base(name,row,parentRow,parentTreeRow,template)
		{
			initRowCollection();
		}



		private void initRowCollection()
				{
			registerRowCollection();
				}

		
		private void registerRowCollection()
		{
			if (registered)
				return;
			
			// Subscription is optional. A document that is not an IObjectSubscriber is skipped,
			// yet registered still becomes true, so no later attempt is made.
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered=true;
		}
		
		public override int Version{ get{ return 1;}}
		protected override string getTypeNameCaption() { return SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L3Riw=="); } 
		public override bool  Remove(IRow row)
		{
			// A virtual collection, a missing document or a read-only document refuses removal
			// with false before any number is released.
			if (this.virtual_)
				return false;
				
			if (document == null || document.ReadOnly)
				return false;

			
			// Only rows still marked new give their number back. The Sequence value is parsed from
			// its text form, so an empty or non-numeric value skips the release while removal
			// still goes ahead.
			if (row.IsNew)
			{
				long number=0;
				if (Int64.TryParse(((STDPersonPhones)row).FIELD_Sequence.FieldValue.ToString(), out number))
				{
					this.Document.Manager.NumeratorReleaseNumber(row, new Guid("7f014bf3-55c2-4698-8462-e79d244e7f56"), number);
				}
			}
			return base.Remove(row);
		}
		
		
		/// <summary>
		/// The explicit interface members forward to the typed overloads, so interface callers get
		/// the same guards and may also receive null.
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
		/// A template collection returns null before any id is made; otherwise a fresh Guid is
		/// passed to NewRow(Guid).
		/// </summary>
		public STDPersonPhones NewRow()
		{
				if (isTemplate_)
				return null;

			return NewRow(Guid.NewGuid());
		}

		public STDPersonPhones NewRow(Guid rowID)
		{
				if (isTemplate_)
				return null;

			if (this.virtual_)
				return null;
				
			if (document == null)
				return null;

			// While loading, the read-only flag is ignored so stored rows can be rebuilt; outside
			// loading, a read-only document yields null.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}

			// Loading also turns events off: no before-new-row veto and no new-row notifications
			// are raised for rows being loaded.
			bool bEvent=true;
			if (document.DocumentStateMode==DocumentStateModeResult.loading)
			{
				bEvent=false;
			}
			STDPersonPhones newRow = new STDPersonPhones(this, ParentRow, rowID);
			if (bEvent)
			{
				RowCancelArgs oCancel = new RowCancelArgs(newRow);
				this.Rise_OnBeforeNewRow(this, oCancel);
				// A vetoed row is reported as a warning carrying the handler's reason, then
				// disposed, and null is returned; the row is never added.
				if (oCancel.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(oCancel.Reason, InfoEventArg.InfoEventType.warning));
					newRow.Dispose();
					newRow = null;
					return null;
				}
			}
			newRow.IsNew = true;

			
			// The row is added before it gets a number and before the new-row events fire.
			Add(newRow);
			
					if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
				// Numbers are drawn only outside loading, so loaded rows keep their stored
				// Sequence. The same Guid is passed when numbers are released in Remove and
				// FreeRowResources. The numerator's result is cast to int.
				newRow.FIELD_Sequence.Value = (int) document.Manager.NumeratorGetNewNumber(newRow, new Guid("7f014bf3-55c2-4698-8462-e79d244e7f56"), "");
			}
			if (bEvent)
			{
				this.Rise_OnNewRow(this, new RowArgs(newRow));
				// The collection's event fires before the row's own new-row event.
				newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
			}
			return newRow;
		}

		public override IRow getTemplateRow
		{
			get
			{
				// Builds a fresh row on every read and does not call Add.
				STDPersonPhones newRow = new STDPersonPhones(this, ParentRow, ParentTreeRow);
				return newRow;
			}
		}



		public new STDPersonPhones this[Guid id]
		{
			get 
			{
				// Each typed indexer returns null for a template collection. Otherwise it casts
				// the base result, so a row of another type would throw InvalidCastException.
				if (isTemplate_)
					return null;
				return (STDPersonPhones)(base[id]); 
			}
		}

		public new STDPersonPhones this[Guid id,bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;
				return (STDPersonPhones)(base[id,unfiltered]); 
			}
		}

		public new STDPersonPhones this[int index]
		{
			get 
			{
				if (isTemplate_)
					return null;
				return (STDPersonPhones)(base[index]); 
			}
		}

		public new STDPersonPhones this[int index,bool unfiltered]
		{
			get 
			{
				if (isTemplate_)
					return null;
				return (STDPersonPhones)(base[index,unfiltered]); 
			}
		}

		public new STDPersonPhones this[String key]
		{
			get 
			{
				if (isTemplate_)
					return null;
				return (STDPersonPhones)(base[key]); 
			}
		}

		public override bool AllowMultiRows { get { return true;} }
		public override bool AllowChildRows { get { return false;} }

		

		/// <summary>
		/// Same release rule as Remove for rows still marked new. It returns true whether or not a
		/// number was released.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
				long number = 0;
				if (Int64.TryParse(((STDPersonPhones)row).FIELD_Sequence.FieldValue.ToString(), out number))
				{
					this.Document.Manager.NumeratorReleaseNumber(row, new Guid("7f014bf3-55c2-4698-8462-e79d244e7f56"), number);
				}
			}
			return true;
		}


		public IQueryable<STDPersonPhones> RowsQueryable
		{
			get
			{
				// Cast is deferred, so each row is converted when the query is enumerated, not
				// when this property is read.
				return Rows.Cast<STDPersonPhones>().AsQueryable();
			}
		}


		
	}
}
