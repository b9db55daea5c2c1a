/*
 * Provides a typed collection of log rows for the document framework, together with string
 * constants for the type and field names and an enum of log actions. Every constructor ends in
 * initRowCollection, which subscribes the collection to its owning document once, but only if the
 * document is an IObjectSubscriber. NewRow creates, adds and announces rows, raising cancellable
 * events except while the document is loading. The indexers and template members return null or
 * refuse work when the collection is a template.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.SydeVo
{
	#region SydeVo_LOGCollection
	/// <summary>
	/// <para lang="cs">Коллекция строк типа "SydeVo_LOG"</para>
	/// </summary>
	public class SydeVo_LOGCollection : RowCollection, IRowCollection
	{

		#region Поля
		/// <summary>
		/// Guards registerRowCollection so the subscription happens at most once per instance,
		/// however many times initialization runs.
		/// </summary>
		private bool registered = false;
		#endregion Поля

		#region Конструктор
		public SydeVo_LOGCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
		public SydeVo_LOGCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		public SydeVo_LOGCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		public SydeVo_LOGCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public SydeVo_LOGCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		public SydeVo_LOGCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		public SydeVo_LOGCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		public SydeVo_LOGCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		#endregion Конструктор

		#region RowCollection overrides

		private void initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			if (registered) return;
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			// Set even when the document is not an IObjectSubscriber, so a later call never
			// retries the subscription.
			registered = true;
		}

		/// <summary>
		/// <para lang="cs">Версия кода(класса)</para>
		/// </summary>
		public override int Version
		{
			get { return 1; }
		}

		/// <summary>
		/// <para lang="cs">Название коллекции строк</para>
		/// </summary>
		protected override string getTypeNameCaption()
		{
			// The caption is stored Base64-encoded and decoded on each call.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtCz");
		}
		#endregion RowCollection overrides

		/// <summary>
		/// Returns false without removing anything when virtual_ is set, when there is no document
		/// or when the document is read-only; otherwise the base class removes the row.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null) return false;
			if (document.ReadOnly) return false;

			if (row.IsNew)
			{

			}
			return base.Remove(row);
		}

		/// <summary>
		/// Explicit interface members forward to the typed overloads, so IRowCollection callers
		/// also receive SydeVo_LOG rows.
		/// </summary>
		IRow IRowCollection.NewRow()
		{ return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID)
		{ return NewRow(rowID); }
		public SydeVo_LOG NewRow()
		{
			if (isTemplate_) return null;
			// Generates a fresh Guid on each call; the overload below applies the remaining
			// checks.
			return NewRow(Guid.NewGuid());
		}

		public SydeVo_LOG NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// Read-only blocks new rows only outside loading, so a read-only document can still be
			// populated while it loads.
			if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (Document.ReadOnly))
			{
				return null;
			}

			bool useEvents = true;
			// While loading, rows are created silently: no before-event, no cancel check, and no
			// new-row events.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				useEvents = false;
			}

			SydeVo_LOG newRow = new SydeVo_LOG(this, ParentRow, rowID);
			if (useEvents)
			{
				// Handlers of the before-event may cancel. The row is not yet in the collection,
				// so a cancelled row is reported through an info event with the handler's reason,
				// disposed, and never added.
				RowCancelArgs args = new RowCancelArgs(newRow);
				Rise_OnBeforeNewRow(this, args);

				if (args.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.info));
					newRow.Dispose();
					newRow = null;
					return null;
				}
			}
			// Marked new before Add, so the collection already sees the row as new when it is
			// inserted.
			newRow.IsNew = true;
			Add(newRow);
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{

			}
			if (useEvents)
			{
				// Raised after Add, so handlers find the row in the collection: first the
				// collection-level event, then the row's own event.
				Rise_OnNewRow(this, new RowArgs(newRow));
				newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
			}
			return newRow;
		}
		public override IRow getTemplateRow
		{
			get
			{
				// Builds a new, unattached row on every access; it is never added to the
				// collection.
				SydeVo_LOG newRow = new SydeVo_LOG(this, ParentRow, ParentTreeRow);
				return newRow;
			}
		}

		/// <summary>
		/// <para lang="cs">Индексатор коллекции. Возвращает ссылку на объект Документ типа "Лог" с заданным Id.</para>
		/// </summary>
		public SydeVo_LOG this[Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				// The base lookup result is cast to SydeVo_LOG; template collections always yield
				// null.
				return (SydeVo_LOG)base[id];
			}
		}
		/// <summary>
		/// <para lang="cs">Индексатор коллекции. Возвращает ссылку на объект Документ типа "Лог" с заданным Id.</para>
		/// </summary>
		public SydeVo_LOG this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (SydeVo_LOG)base[id, unfiltered];
			}
		}
		/// <summary>
		/// <para lang="cs">Индексатор коллекции. Возвращает ссылку на объект Документ типа "Лог" с заданным Id.
		/// Колекция не создается автоматически при обращении к строке</para>
		/// </summary>
		public SydeVo_LOG this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (SydeVo_LOG)base[index];
			}
		}

		/// <summary>
		/// <para lang="cs">Индексатор коллекции строк.
		/// Колекция не создается автоматически при обращении к строке</para>
		/// </summary>
		public SydeVo_LOG this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (SydeVo_LOG)base[index, unfiltered];
			}
		}
		public SydeVo_LOG this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (SydeVo_LOG)base[key];
			}
		}

		/// <summary>
		/// The collection holds many rows, but its rows may not have child rows.
		/// </summary>
		public override bool AllowMultiRows {get{return true;}}
		public override bool AllowChildRows {get{return false;}}


		/// <summary>
		///<para lang="cs">Освобождает ресурсы</para>
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{

			}
			// Always reports success.
			return true;
		}
	}
	#endregion SydeVo_LOGCollection
      
      
	#region SydeVo_Constants
	public static class SydeVo_Constants
	{
		#region Константы
		public const string SydeVo_TypeName = "SydeVo";
		public const string TypeEx = "TypeEx";
		/// <summary>
		/// Each field has a name constant and a _Filter constant; for plain fields the two are
		/// equal.
		/// </summary>
		public const string TypeEx_Filter = "TypeEx";
		#endregion Константы
	}
	#endregion SydeVo_Constants

	#region SydeVo_LOG_Constants
	public static class SydeVo_LOG_Constants
	{
		#region Константы
		public const string SydeVo_LOG_TypeName = "SydeVo_LOG";
		public const string User = "User";
		/// <summary>
		/// For reference fields such as User and UserAction, the filter name carries an _ID suffix.
		/// For example, User filters on User_ID.
		/// </summary>
		public const string User_Filter = "User_ID";
		public const string Date = "Date";
		public const string Date_Filter = "Date";
		public const string UserAction = "UserAction";
		public const string UserAction_Filter = "UserAction_ID";
		public const string PartName = "PartName";
		public const string PartName_Filter = "PartName";
		public const string PartCaption = "PartCaption";
		public const string PartCaption_Filter = "PartCaption";
		public const string StatusID = "StatusID";
		public const string StatusID_Filter = "StatusID";
		public const string Status = "Status";
		public const string Status_Filter = "Status";
		public const string WasStatusID = "WasStatusID";
		public const string WasStatusID_Filter = "WasStatusID";
		public const string WasStatus = "WasStatus";
		public const string WasStatus_Filter = "WasStatus";
		public const string Note = "Note";
		public const string Note_Filter = "Note";
		#endregion Константы
	}
	#endregion SydeVo_LOG_Constants
      
	/// <summary>
	/// The members take implicit values in declaration order, from CreateDocument = 0 to DeleteRow
	/// = 6, so inserting or reordering members changes their numeric values.
	/// </summary>
	public enum enumLogAction
	{
		CreateDocument,
		CreateRow,
		ChangeRow,
		StatusChange,
		LoadedFromXML,
		Document_definition_change,
		DeleteRow,
	}
}
