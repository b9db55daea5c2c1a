using System;
using System.Collections.Generic;
using BELLERIA.BLL.Fields;
using System.Data;
using BELLERIA.BLL.Document;
using System.Linq;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDDivisions
{
	public class STDivisionMainCollection : RowCollection, IRowCollection
	{
		private bool registered = false;

		public STDivisionMainCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		public STDivisionMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public STDivisionMainCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public STDivisionMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public STDivisionMainCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public STDivisionMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public STDivisionMainCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public STDivisionMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}



		#region availableFunctionMatrix
		#region Service methods
		private void initRowCollection()
		{
			this.registerRowCollection();
		}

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

		#region Service methods
		#region View & Refenence
		public override int Version
		{
			get { return 1; }
		}

		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90YvQtSDQtNCw0L3QvdGL0LU=");
		}
		#endregion View & Refenence

		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			if(row.IsNew)
			{
			}
			return base.Remove(row);
		}
		#endregion Service methods
		#endregion Service methods
		#endregion availableFunctionMatrix

		#region New row методы
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }
		public STDivisionMain NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}
		public STDivisionMain NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly){ return null; }

			bool do_rise = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				do_rise = false;
			}

			STDivisionMain newRow = new STDivisionMain(this, ParentRow, rowID);
			if (do_rise)
			{
				RowCancelArgs cancarg = new RowCancelArgs(newRow);
				Rise_OnBeforeNewRow(this, cancarg);
				if (cancarg.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(cancarg.Reason, InfoEventArg.InfoEventType.error));
					newRow.Dispose();
					newRow = null;
					return null;
				}
			}

			newRow.IsNew = true;
			this.Add(newRow);

			if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{
			}


			if (do_rise)
			{
				Rise_OnNewRow(this, new RowArgs(newRow));
				newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
			}

			return newRow;
		}
		#endregion New row методы

		public override IRow getTemplateRow
		{
			get
			{
				STDivisionMain row = new STDivisionMain(this, base.ParentRow, this.ParentTreeRow);
				return row;
			}
		}

		#region Index related
		public new STDivisionMain this[Guid id]
		{
			get { if (isTemplate_) return null; return (STDivisionMain)base[id]; }
		}
		public new STDivisionMain this[Guid id, bool unfiltered]
		{
			get { if (isTemplate_) return null; return (STDivisionMain)base[id, unfiltered]; }
		}

		public new STDivisionMain this[int index]
		{
			get { if (isTemplate_) return null; return (STDivisionMain)base[index]; }
		}
		public new STDivisionMain this[int index, bool unfiltered]
		{
			get { if (isTemplate_) return null; return (STDivisionMain)base[index, unfiltered]; }
		}

		public new STDivisionMain this[string key]
		{
			get { if (isTemplate_) return null; return (STDivisionMain)base[key]; }
		}
		#endregion Index related

		#region Properties & Methods & Events
		#region Properties
		public override bool AllowMultiRows
		{
			get
			{
				return false;
			}
		}
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}
		#endregion Properties

		#region Methods
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}
		#endregion Methods
		#endregion Properties & Methods & Events

		#region Row queri
		#if (!Client)
		public IQueryable<STDivisionMain> RowsQueryable
		{
			get { return (IQueryable<STDivisionMain>)this.Rows.Cast<STDivisionMain>().AsQueryable(); }
		}
		#endif
		#endregion
	}
}
