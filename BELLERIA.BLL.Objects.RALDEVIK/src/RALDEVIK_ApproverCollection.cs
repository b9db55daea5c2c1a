using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
    	///<summary>
	/// Объект для работы со строками коллекции RALDEVIK_Approver
	///</summary>
	public class RALDEVIK_ApproverCollection: RowCollection, IRowCollection
{
	/// <summary>
	/// Set once the collection has subscribed to the document, so that the subscription is made at
	/// most once per instance.
	/// </summary>
	private bool registered = false;

	public RALDEVIK_ApproverCollection(string name, Document document, IRow parentRow): base (name, document, parentRow)
	{
		// Every constructor ends here, so each collection subscribes to the document whatever
		// overload created it.
		initRowCollection();
	}

	public RALDEVIK_ApproverCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base (name, document, parentRow,  parentTreeRow)
	{
		initRowCollection();
	}

	public RALDEVIK_ApproverCollection(string name, IRow row, IRow parentRow): base ( name,  row,  parentRow)
	{
		initRowCollection();
	}

	public RALDEVIK_ApproverCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base ( name,  row,  parentRow,  parentTreeRow)
	{
		initRowCollection();
	}

	public RALDEVIK_ApproverCollection(string name, Document document, IRow parentRow, bool template): base (name,  document, parentRow, template)
	{
		initRowCollection();
	}

	public RALDEVIK_ApproverCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base (name, document, parentRow,  parentTreeRow,  template)
	{
		initRowCollection();
	}

	public RALDEVIK_ApproverCollection(string name, IRow row, IRow parentRow, bool template): base ( name,  row,  parentRow,  template)
	{
		initRowCollection();
	}

	public RALDEVIK_ApproverCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base ( name,  row,  parentRow,  parentTreeRow, template)
	{
		initRowCollection();
	}


	/// <summary>
	/// Инициализация коллекции строк RALDEVIK_Approver
	/// </summary>
	private void initRowCollection()
	{
		registerRowCollection();
	}

	/// <summary>
	/// Регистрация коллекции при наличии интерфейса IObjectSubscriber у документа
	/// </summary>
	private void registerRowCollection()
	{
		if (registered) 
			return;
		// Documents that do not implement IObjectSubscriber are skipped, but the flag is still
		// set, so no later attempt is made.
		if (document is IObjectSubscriber)
		{
			((IObjectSubscriber)document).SubScribe_RowCollection(this);
		}
		registered = true;
	}



	/// <summary>
	/// Вернуть номер версии коллекции строк
	/// </summary>
	public override int Version
	{
		get
		{
			return 1;
		}
	}

	/// <summary>
	/// Вернуть заголовок типа коллекции строк
	/// </summary>
	protected override string getTypeNameCaption()
	{
		return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INGD0YLQstC10YDQttC00LDRjtGJ0LjRhSDQu9C40YY=");
	}

	/// <summary>
	/// Удалить строку из коллекции
	/// </summary>
	public override bool Remove(IRow row)
	{
		// A virtual collection never removes rows and reports false without touching the
		// numerator.
		if (virtual_)
			return false;

		if(document == null || document.ReadOnly) 
			return false;	

		// Only rows that were never saved give their sequence number back to the numerator; saved
		// rows keep theirs. A value that does not parse as a whole number is not released.
		if(row.IsNew)
		{
			long number = 0;
			if(Int64.TryParse(((RALDEVIK_Approver)row).FIELD_Sequence.FieldValue.ToString(), out number))
			{
				this.Document.Manager.NumeratorReleaseNumber(row, new Guid("f64183d3-ba7e-4a6e-967c-63726cb31f14"), number);
			}
		}
		// The number is released before the base removal, while the row and its field value are
		// still reachable.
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

	/// <summary>
	/// Добавление новой строки в коллекцию
	/// </summary>
	public new RALDEVIK_Approver NewRow()
	{
		if(isTemplate_)
			return null;

		return NewRow(Guid.NewGuid());
	}

	/// <summary>
	/// Добавление новой строки в коллекцию с указанным ID
	/// </summary>
	public new RALDEVIK_Approver NewRow(Guid rowID)
	{
		// Template, virtual and document-less collections never create rows and return null
		// instead.
		if(isTemplate_)
            return null;
		if(virtual_)
			return null;
		if(document == null)
			return null;

		// While the document loads, a read-only document still accepts new rows, so stored data
		// can be loaded into it.
		if(document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
		{
			return null;
		}		
		bool raiseEvents = true;
		// Loading suppresses the before and after new-row events, so handlers do not run for
		// loaded rows.
		if(document.DocumentStateMode == DocumentStateModeResult.loading)
		{
			raiseEvents = false;
		}

		RALDEVIK_Approver row = new RALDEVIK_Approver(this, base.ParentRow, rowID);
		if(raiseEvents)
		{
			RowCancelArgs args = new RowCancelArgs(row);

			// Subscribers may cancel creation; the row is then disposed, a warning with the given
			// reason is raised, and null is returned before the row is added.
			Rise_OnBeforeNewRow(this, args);
			if(args.Cancel == true)
			{
				Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
				row.Dispose();
				row = null;
				return null;
			}
		}
			
		row.IsNew = true;
		// The row is added before it is numbered, so the numerator is called with a row that
		// already belongs to the collection.
		this.Add(row);
		// Loaded rows keep the Sequence value they arrive with; only interactively created rows
		// draw a new number from the numerator.
		if(!(document.DocumentStateMode == DocumentStateModeResult.loading))
		{
			// The numerator result is converted to int; this is the number that Remove and
			// FreeRowResources later release when the row is still new.
			row.FIELD_Sequence.Value = Convert.ToInt32((object)document.Manager.NumeratorGetNewNumber( 
				row,
				new Guid("f64183d3-ba7e-4a6e-967c-63726cb31f14"), "%A"));
		}

		if(raiseEvents)
		{
			// The collection event fires first and then the row's own event, both only after the
			// row is added and numbered.
			Rise_OnNewRow(this, new RowArgs(row));
			row.Rise_OnNewRow(row, new RowArgs(row));
		}
		return row;
	}


	public override IRow getTemplateRow
	{
		get
		{
			// A new detached row is built on every call and is not added to the collection.
			RALDEVIK_Approver row = new RALDEVIK_Approver(this, base.ParentRow, base.ParentTreeRow);
			
			return row;
		}
	}



	/// <summary>
	/// Доступ по ключу
	/// </summary>
	public new RALDEVIK_Approver this[Guid id] 
	{
		get
		{
			if(isTemplate_)
                return null;

			return (RALDEVIK_Approver)( base[id] );
		}
	}

	/// <summary>
	/// Доступ по ключу с фильтром
	/// </summary>
	public new RALDEVIK_Approver this[Guid id, bool unfiltered]
	{
		get
		{
			if(isTemplate_)
                return null;

			return (RALDEVIK_Approver) base[id, unfiltered];
		}
	}

	/// <summary>
	/// Доступ по порядковому номеру
	/// </summary>
	public new RALDEVIK_Approver this[int index] 
	{
		get
		{
			if(isTemplate_)
                return null;

			return (RALDEVIK_Approver)( base[index] );
		}
	}

	/// <summary>
	/// Доступ по порядковому номеру с фильтром
	/// </summary>
	public new RALDEVIK_Approver this[int index, bool unfiltered]
	{
		get
		{
			if(isTemplate_)
                return null;

			return (RALDEVIK_Approver) base[index, unfiltered];
		}
	}


	/// <summary>
	/// Доступ по строковому  ключу
	/// </summary>
	public new RALDEVIK_Approver this[string key]
	{
		get
		{
			if(isTemplate_)
                return null;

			return (RALDEVIK_Approver) base[key];
		}
	}

	/// <summary>
	/// Определить допускается ли множество строк в коллекции
	/// </summary>
	public override bool AllowMultiRows
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Определить допускается ли иерархический список строк и групп для множества строк коллекции
	/// </summary>
	public override bool AllowChildRows
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Очистить ресурсы строки объекта, которые не хранятся в БД документа
	/// </summary>
	protected override bool FreeRowResources(IRow row)
	{
		// Same release rule as Remove: only new rows return their sequence number when their
		// resources are freed.
		if(row.IsNew)
		{
			long number = 0;
			if(Int64.TryParse(((RALDEVIK_Approver)row).FIELD_Sequence.FieldValue.ToString(), out number))
			{
				this.Document.Manager.NumeratorReleaseNumber(row, new Guid("f64183d3-ba7e-4a6e-967c-63726cb31f14"), number);
			}
		}
		return true;
	}


	/// <summary>
	/// Множество строк для запросов LINQ
	/// </summary>
	public IQueryable<RALDEVIK_Approver> RowsQueryable
	{
		get
		{
			// The cast fails at enumeration if any row in the collection is not a
			// RALDEVIK_Approver.
			return Rows.Cast<RALDEVIK_Approver>().AsQueryable();
		}
	}
}
}
