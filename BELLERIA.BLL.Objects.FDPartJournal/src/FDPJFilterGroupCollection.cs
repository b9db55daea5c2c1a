/*
 * Holds FDPJFilterGroup rows for a document. Every constructor forwards to RowCollection and then
 * registers the collection with the document once, if the document implements IObjectSubscriber.
 * NewRow refuses template, virtual and document-less collections, and read-only documents outside
 * loading. Outside loading it raises a cancelable before-event, adds the row, then raises new-row
 * events on the collection and on the row. The typed indexers and RowsQueryable cast the base
 * lookups to FDPJFilterGroup, and the indexers return null on a template collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDPartJournal
{
	/// <summary>
	/// Класс-коллекция строк журнала обратных ссылок системы
	/// спецификации вычисляемых выражений
	/// </summary>
	public class FDPJFilterGroupCollection : RowCollection, IRowCollection
	{
		#region Конструкторы
		/// <summary>
		/// Guards registration so the document subscribes this collection at most once per
		/// instance.
		/// </summary>
		private bool registered = false;
		#region Для коллекций с указанием имени типа
		/// <summary>
		/// All eight constructors differ only in the base overload they call; each ends with the
		/// same registration step.
		/// </summary>
		public FDPJFilterGroupCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow) : base(name, document, parentRow)
		{
			
			initRowCollection();
			
		}
		public FDPJFilterGroupCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
		{
			
			initRowCollection();
			
		}
		public FDPJFilterGroupCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
		{
			
			initRowCollection();
			
		}
		public FDPJFilterGroupCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			
			initRowCollection();
			
		}
		public FDPJFilterGroupCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
		{
			
			initRowCollection();
			
		}
		public FDPJFilterGroupCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
		{
			
			initRowCollection();
			
		}
		public FDPJFilterGroupCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
			
			initRowCollection();
			
		}
		public FDPJFilterGroupCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
		{
			
			initRowCollection();
			
		}
		#endregion /Для коллекций с указанием имени типа
		private void initRowCollection()
		{
			registerRowCollection();
		}
		private void registerRowCollection()
		{
			
			// A repeat call is ignored, so initRowCollection can run more than once without
			// subscribing twice.
			if (registered) return;
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			// The flag is set even when the document is not a subscriber, so no later call retries
			// the registration.
			registered = true;
		}
		#endregion /Конструкторы
		/// <summary>
		/// Версия
		/// </summary>
		public override int Version { get { return 1; } }
		/// <summary>
		/// Имя типа коллекции для интерфейса
		/// </summary>
		protected override string getTypeNameCaption()
		{
			// The caption is decoded from an embedded Base64 literal on every call; it is not
			// cached.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINGE0LjQu9GM0YLRgNCw");
		}
		/// <summary>
		/// Удаление строки
		/// </summary>
		public override bool Remove(IRow row)
		{
			// Virtual collections and missing or read-only documents make Remove return false
			// before base.Remove runs.
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			return base.Remove(row);
		}
		
		#region Добвить новую строку в коллекцию
		/// <summary>
		/// The explicit interface members send untyped callers to the typed NewRow overloads, so
		/// the same guards apply to them.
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
		/// Добвить новую строку в коллекцию
		/// </summary>
		public FDPJFilterGroup NewRow()
		{
			// A fresh Guid is used for the row ID; the template check is repeated in the overload.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}
		/// <summary>
		/// Добвить новую строку в коллекцию
		/// </summary>
		public FDPJFilterGroup NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// During loading a read-only document still accepts new rows; in any other state
			// read-only blocks creation.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}
			bool doEvent = true;
			// While the document is loading, no events are raised and the row is added silently.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				doEvent = false;
			}
			// The row is built before the before-event so that handlers can inspect it.
			FDPJFilterGroup result = new FDPJFilterGroup(this, ParentRow, rowID);
			if (doEvent)
			{
				RowCancelArgs args = new RowCancelArgs(result);
				Rise_OnBeforeNewRow(this, args);
				// On cancel the reason is reported as a warning, and the row is disposed without
				// ever being added.
				if (args.Cancel) 
				{
					Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
					result.Dispose();
					result = null;
					return null;
				}
			}
			// IsNew is set in both modes, including rows created while loading.
			result.IsNew = true;
			Add(result);
			if (doEvent)
			{
				Rise_OnNewRow(this, new RowArgs(result));
				// The collection's event fires first, then the row's own new-row event.
				result.Rise_OnNewRow(result, new RowArgs(result));
			}
			return result;
		}
		#endregion
		
		/// <summary>
		/// Строка-шаблона
		/// </summary>
		public override IRow getTemplateRow
		{
			get 
			{ 
				// Each access builds a new template row that uses ParentTreeRow; nothing is
				// cached.
				return new FDPJFilterGroup(this, ParentRow, ParentTreeRow);
			}
		}
		
		#region Доступ к своим свойствам по идентификатору
		/// <summary>
		/// Своя строка по идентификатору
		/// </summary>
		public FDPJFilterGroup this[Guid id]
		{
			get
			{
				// A direct cast is used, so a base row of another type throws InvalidCastException
				// while a null result stays null.
				if (isTemplate_) return null;
				return (FDPJFilterGroup)base[id];
			}
		}
		/// <summary>
		/// Своя строка по идентификатору
		/// </summary>
		public FDPJFilterGroup this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (FDPJFilterGroup)base[id, unfiltered];
			}
		}
		#endregion

		#region Доступ к своим свойствам по номеру
		/// <summary>
		/// Своя строка по номеру
		/// </summary>
		public FDPJFilterGroup this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (FDPJFilterGroup)base[index];
			}
		}
		/// <summary>
		/// Своя строка по номеру
		/// </summary>
		public FDPJFilterGroup this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (FDPJFilterGroup)base[index, unfiltered];
			}
		}
		#endregion
		
		#region Доступ к своим свойствам по ключу из коллекции Contents
		/// <summary>
		/// Своя строка по ключу из коллекции Contents
		/// </summary>
		public FDPJFilterGroup this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (FDPJFilterGroup)base[key];
			}
		}
		#endregion

		/// <summary>
		/// Можно ли добавить несколько строк
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				// Fixed at false for every instance; NewRow does not consult it.
				return false;
			}
		}

		/// <summary>
		/// Можно ли добавить дочерние строки
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Освободить ресурсы строки
		/// </summary>
		
		protected override bool FreeRowResources(IRow row)
		{
			// No per-row cleanup takes place; true is returned for every row.
			return true;
		}
		
		/// <summary>
		/// Итератор по коллекции Queryable
		/// </summary>
		public IQueryable<FDPJFilterGroup> RowsQueryable
		{
			get
			{
				// Cast is deferred; a row that is not FDPJFilterGroup throws InvalidCastException only
				// when the query is enumerated.
				return Rows.Cast<FDPJFilterGroup>()?.AsQueryable();
			}
		}

	}
}
