/*
 * Holds the STDMessageFiles rows under a parent row and ties their Sequence values to a
 * document-manager numerator. A row created outside of loading draws a number, and a row that is
 * still new gives its number back when it is removed or freed. Each constructor subscribes the
 * collection to the document once, when the document implements IObjectSubscriber. The typed
 * indexers and NewRow cast base results to STDMessageFiles and return null for template
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.STDMessage
{
	/// <summary>
	/// Коллекция строк типа "Файлы"
	/// <para />
	/// </summary>
	public class STDMessageFilesCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Флаг, показывающий что пдключали к документу данную коллекцию
		/// </summary>
		private bool registered = false;

		#region Конструкторы

		
		public STDMessageFilesCollection(String name, Document document, IRow parentRow)
			:
			base(name, document, parentRow)
		{
			initRowCollection();
		}


		public STDMessageFilesCollection(String name, Document document, IRow parentRow, IRow parentTreeRow)
			:
			base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}


		public STDMessageFilesCollection(String name, IRow row, IRow parentRow)
			:
			base(name, row, parentRow)
		{
			initRowCollection();
		}


		public STDMessageFilesCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow)
			:
			base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		

		public STDMessageFilesCollection(String name, Document document, IRow parentRow, bool template)
			:
			base(name, document, parentRow, template)
		{
			initRowCollection();
		}


		public STDMessageFilesCollection(String name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			:
			base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}


		public STDMessageFilesCollection(String name, IRow row, IRow parentRow, bool template)
			:
			base(name, row, parentRow, template)
		{
			initRowCollection();
		}


		public STDMessageFilesCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			:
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
			// The flag prevents the collection from being subscribed to the document twice.
			if (registered) return;
			// Работа с объектом документа
			if (document is BELLERIA.BLL.Document.IObjectSubscriber) {
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		#endregion // Конструкторы

		#region Переопределенные функции

		public override int Version
		{
			get { return 1; }
		}

		protected override String getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50LvRiw==");
		}

		/// <summary>
		/// Returns false without removing anything for a virtual collection, or when the document
		/// is missing or read-only. For a row that is still new, its Sequence value is parsed and
		/// released back to the same numerator NewRow drew it from. A value that does not parse
		/// skips the release but still removes the row.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;

			if (row.IsNew)
			{
				long number = 0;
				// The cast assumes every row here is STDMessageFiles. For example, a Sequence of 7
				// releases number 7.
				if (long.TryParse(((STDMessageFiles)row).FIELD_Sequence.FieldValue.ToString(), out number))
				{
					Document.Manager.NumeratorReleaseNumber(
					row,
					new Guid("df6479a3-b6ab-4b91-b876-dc001ff791c2"),
					number);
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
		/// <summary>
		/// Gives the new row a fresh GUID as its ID.
		/// </summary>
		public STDMessageFiles NewRow()
		{
			if (isTemplate_)
				return null;
			else
				return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// This returns null for template, virtual and documentless collections, and for a
		/// read-only document unless it is loading. While loading no events are raised and no
		/// number is drawn, so the sequence stays 0.
		/// </summary>
		public STDMessageFiles NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}
			bool raiseEvents = true;

			// Не делаем дополнительных действий при включенном режиме временного объекта документа
			if (document.DocumentStateMode == DocumentStateModeResult.loading) {
				raiseEvents = false;
			}

			// The row is built with the ID-taking constructor, so it is already marked new and
			// holds rowID.
			STDMessageFiles inserted = new STDMessageFiles(this, ParentRow, rowID);

			if (raiseEvents)
			{
				// Событие OnBeforeNewRow
				RowCancelArgs eCancel = new RowCancelArgs(inserted);
				// Handlers may cancel creation. In that case the reason is reported as an error
				// event and the row is disposed before it is ever added.
				Rise_OnBeforeNewRow(this, eCancel);
				if (eCancel.Cancel)
				{
					// Если обрабтчик события вернул cancel в true, то удаляем и выходим
					Rise_OnInformation(this, new InfoEventArg(eCancel.Reason, InfoEventArg.InfoEventType.error));
					inserted.Dispose();
					inserted = null;
					return null;
				}
			}
			inserted.IsNew = true;
			// The row joins the collection before a number is drawn, so the numerator is called
			// with a row that already belongs here.
			Add(inserted);
			if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{
				// Skipped while loading, so loaded rows keep the Sequence value they were loaded
				// with rather than drawing a new one.
				inserted.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(
				inserted,
				new Guid("df6479a3-b6ab-4b91-b876-dc001ff791c2"),
				"%P");
			}
			if (raiseEvents)
			{
				// Событие OnNewRow для объекта строк данного типа
				Rise_OnNewRow(this, new RowArgs(inserted));
				// Событие OnNewRow для самой строки
				inserted.Rise_OnNewRow(inserted, new RowArgs(inserted));
			}
			return inserted;
		}

		/// <summary>
		/// Возвращает экземпляр данной строки
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				// Every access builds a new row with the tree-row constructor, and that row is
				// never added to the collection.
				STDMessageFiles template = new STDMessageFiles(this, ParentRow, ParentTreeRow);
				return template;
			}
		}

		public STDMessageFiles this[Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				return (STDMessageFiles)base[id];
			}
		}
		public STDMessageFiles this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (STDMessageFiles)base[id, unfiltered];
			}
		}

		/// <summary>
		/// These indexers hide the base versions and cast their results, so a row of another type
		/// would throw an invalid cast.
		/// </summary>
		public new STDMessageFiles this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (STDMessageFiles)base[index];
			}
		}

		public new STDMessageFiles this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (STDMessageFiles)base[index, unfiltered];
			}
		}

		public new STDMessageFiles this[String key]
		{
			get
			{
				if (isTemplate_) return null;
				return (STDMessageFiles)base[key];
			}
		}

		/// <summary>
		/// Допускаются множественные строки
		/// </summary>
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Допускаются подстроки (строки в древовидной структуре)
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Releases a new row's Sequence number just as Remove does, but without the virtual or
		/// read-only checks, and always reports success.
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			if (row.IsNew)
			{
				long number = 0;
				if (long.TryParse(((STDMessageFiles)row).FIELD_Sequence.FieldValue.ToString(), out number))
				{
					Document.Manager.NumeratorReleaseNumber(
					row,
					new Guid("df6479a3-b6ab-4b91-b876-dc001ff791c2"),
					number);
				}
			}
			return true;
		}

		#endregion // Переопределенные функции

		#region Запросы LINQ

		/// <summary>
		/// Запрос для коллекции строк типа "Файлы"
		/// </summary>
		public IQueryable<STDMessageFiles> RowsQueryable
		{
			get
			{
				// Cast is deferred: a row of another type throws only when the query is
				// enumerated.
				var collection = Rows.Cast<STDMessageFiles>();
				return (collection != null ? collection.AsQueryable() : null);
			}
		}

		#endregion // Запросы LINQ
	}
}
