using System;
using System.Linq.Expressions;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Globalization;

using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDLocalization
{
	/// <summary>
	/// Document type "FDLocalization" with two top-level sections, FDLocalizationInfo and
	/// LocalizeNameSpace, plus a row template for FDLocalizationRow that has no top-level
	/// collection of its own.
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
	{
		public BELLERIA.BLL.Document.IRowCollection FDLocalizationInfoCollectionTemplate;
		public BELLERIA.BLL.Document.IRow FDLocalizationInfoTemplate;
		public BELLERIA.BLL.Document.IRowCollection LocalizeNameSpaceCollectionTemplate;
		public BELLERIA.BLL.Document.IRow LocalizeNameSpaceTemplate;
		public BELLERIA.BLL.Document.IRowCollection FDLocalizationRowCollectionTemplate;
		public BELLERIA.BLL.Document.IRow FDLocalizationRowTemplate;
		/// <summary>
		/// Each section key has a lowercase "_Universal" twin; PieceByKey and CreateRowContainer
		/// lower-case their input and match against the twin, so the two constants must always stay
		/// equal ignoring case.
		/// </summary>
		public const string FDLocalizationInfoKey = "FDLocalizationInfo";
		public const string FDLocalizationInfoKey_Universal = "fdlocalizationinfo";
		public const string LocalizeNameSpaceKey = "LocalizeNameSpace";
		public const string LocalizeNameSpaceKey_Universal = "localizenamespace";

		public string FDLocalizationInfoCaption
		{
			get
			{
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDQu9C+0LrQsNC70LjQt9Cw0YbQuNC4");
			}
		}
		public FDLocalizationInfoCollection FDLocalizationInfoCollection
		{
			get
			{
				return FDLocalizationInfoCollection_;
			}
		}
		public string LocalizeNameSpaceCaption
		{
			get
			{
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0YHRgtGA0LDQvdGB0YLQstC+INC40LzRkdC9");
			}
		}
		public LocalizeNameSpaceCollection LocalizeNameSpaceCollection
		{
			get
			{
				return LocalizeNameSpaceCollection_;
			}
		}

		public override int Version
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// Коллекция элементов секции FDLocalizationInfo
		/// </summary>
		public FDLocalizationInfoCollection FDLocalizationInfoCollection_ = null;

		/// <summary>
		/// Коллекция элементов секции LocalizeNameSpace
		/// </summary>
		public LocalizeNameSpaceCollection LocalizeNameSpaceCollection_ = null;

		// Object subscriber of document events
		protected FDLocalizationEvents event_processor = new FDLocalizationEvents();

		/// <summary>
		/// Конструктор объекта.
		/// </summary>
		/// <param name="manager">Указатель на менеджер документов</param>
		/// <param name="sessionKey">Ключ сессии авторизации</param>
		/// <param name="typeName">Имя типа документа </param>
		/// <param name="readOnly">Признак загрузки в режиме только чтения</param>
		/// <param name="isNew">Создание нового документа</param>
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
			: base(manager, sessionKey, typeName, readOnly, isNew)
		{
			// Everything below runs after the base constructor, so base code that calls PieceByKey
			// during construction still sees null collections.
			initDocument();
		}

		/// <summary>
		/// Инициализация документа
		/// </summary>
		private void initDocument()
		{
			//init subscriber
			event_processor.Init(manager_, this);
			// The document subscribes to its own events before any template or row exists, so rows
			// built below can already report to it.
			event_processor.SubScribe_Document(this);

			// Templates are registered before the live collections are created; rows built in a
			// non-template state look up their template by key through Document.GetRowTemplate,
			// and that lookup needs these entries first.
			FDLocalizationInfoCollectionTemplate = new FDLocalizationInfoCollection(FDLocalizationInfoKey, this, null, true);
			addRowCollectionTemplate(FDLocalizationInfoCollectionTemplate);
			FDLocalizationInfoTemplate = new BELLERIA.BLL.Objects.FDLocalization.FDLocalizationInfo(manager_, this, null, null, null, true, FDLocalizationInfoKey);
			addRowTemplate(FDLocalizationInfoTemplate);
			LocalizeNameSpaceCollectionTemplate = new LocalizeNameSpaceCollection(LocalizeNameSpaceKey, this, null, true);
			addRowCollectionTemplate(LocalizeNameSpaceCollectionTemplate);
			LocalizeNameSpaceTemplate = new BELLERIA.BLL.Objects.FDLocalization.LocalizeNameSpace(manager_, this, null, null, null, true, LocalizeNameSpaceKey);
			addRowTemplate(LocalizeNameSpaceTemplate);
			// FDLocalizationRow is keyed by a literal instead of a constant; the same literal
			// appears in GetDefaultRowViewColumns, GetPartView and Document_Constants, so a rename
			// has to touch all of them.
			FDLocalizationRowCollectionTemplate = new FDLocalizationRowCollection("FDLocalizationRow", this, null, true);
			addRowCollectionTemplate(FDLocalizationRowCollectionTemplate);
			FDLocalizationRowTemplate = new BELLERIA.BLL.Objects.FDLocalization.FDLocalizationRow(manager_, this, null, null, null, true, "FDLocalizationRow");
			addRowTemplate(FDLocalizationRowTemplate);
			// К каждой коллекции обращаемся по ключу (объявленные константы)
			FDLocalizationInfoCollection_ = new FDLocalizationInfoCollection(FDLocalizationInfoKey, this, null);
			// Registering under the key is what lets loadCollectionBack recover the typed
			// collection later by casting the entry in PieceCollection_.
			PieceCollectionAdd(FDLocalizationInfoKey, FDLocalizationInfoCollection_);
			LocalizeNameSpaceCollection_ = new LocalizeNameSpaceCollection(LocalizeNameSpaceKey, this, null);
			PieceCollectionAdd(LocalizeNameSpaceKey, LocalizeNameSpaceCollection_);
		}

		/// <summary>
		/// Возвращает список статусов, доступных для документа.
		/// </summary>
		/// <param name="manager">Указатель на менеджер документов.</param>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			// The document defines no statuses, so both overloads always return an empty
			// dictionary.
			Dictionary<Guid, string> statusNames = new Dictionary<Guid, string>();
			return statusNames;
		}


		/// <summary>
		/// Возвращает список статусов, доступных для документа.
		/// </summary>
		/// <param name="manager">Указатель на менеджер документов.</param>
        /// <param name="Culture">Код культуры</param>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> statusNames = new Dictionary<Guid, string>();
			return statusNames;
		}

		/// <summary>
		/// Возвращает список статусов, доступных для документа
		/// </summary>
		/// <param name="manager">Указатель на менеджер документов.</param>
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager,string Culture)
		{
			return GetStatusesList(manager, Culture);
		}

		/// <summary>
		/// Возвращает список статусов, доступных для документа
		/// </summary>
		/// <param name="manager">Указатель на менеджер документов.</param>
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}

		/// <summary>
		/// Возвращает ссылку на секцию в зависимости от её типа
		/// </summary>
		/// <param name="Key">Тип секции.</param>
		/// <returns>ссылка на секцию</returns>        
		public override IRowCollection PieceByKey(string Key)
		{
			// A null, empty or whitespace key returns null and never throws; an unknown key also
			// returns null, and FDLocalizationRow is never resolved here.
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case FDLocalizationInfoKey_Universal:
					return FDLocalizationInfoCollection_;
				case LocalizeNameSpaceKey_Universal:
					return LocalizeNameSpaceCollection_;
			}
			return null;
		}

		/// <summary>
		/// Метод доступа к контейнеру строк
		/// </summary>
		/// <remarks>Возвращает контейнер для создания новой строки
		/// </remarks>
		/// <param name="Key">Ключ коллекции</param>
		/// <returns>DataTable</returns>
		public override DataTable CreateRowContainer(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case FDLocalizationInfoKey_Universal:
					return (new FDLocalizationInfo(FDLocalizationInfoCollection_, null)).CreateContainer;
				case LocalizeNameSpaceKey_Universal:
					return (new LocalizeNameSpace(LocalizeNameSpaceCollection_, null)).CreateContainer;
			}
			return null;
		}

		/// <summary>
		/// Загружает документ
		/// </summary>
		protected override bool LoadDocumentContent()
		{
			// A document loaded with an empty status id is moved to the first initial status
			// before the base load, but only when at least one initial status exists.
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
			{
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			base.LoadDocumentContent();
			return true;
		}

		public override string TypeName
		{
			get
			{
				return "FDLocalization";
			}
		}

		public override IDocument IDocument
		{
			get
			{
				return this;
			}
		}


		/// <summary>
		/// Every read builds a new writable, new-document instance, with a new event processor and
		/// templates, so the value should be kept rather than read repeatedly.
		/// </summary>
		public override IDocument Template
		{
			get
			{
				return new BELLERIA.BLL.Objects.FDLocalization.Document(manager_, sessionKey_, TypeName, false, true);
			}
		}

		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Присваивает ссылкам типизированные коллекции документа из сылок на абстрактные сущности.
		/// </summary>
		/// <remarks>Обычно присваивает свойствам типизированных наследников сущностей документа значения свойств только
		/// что созданного документа (Collection_)
		/// </remarks>
		protected override void loadCollectionBack()
		{
			// Run after content is loaded into PieceCollection_: the typed fields are reset from
			// the dictionary, so a section stored under another type makes the cast throw
			// InvalidCastException.
			FDLocalizationInfoCollection_ = (FDLocalizationInfoCollection)this.PieceCollection_[FDLocalizationInfoKey];
			LocalizeNameSpaceCollection_ = (LocalizeNameSpaceCollection)this.PieceCollection_[LocalizeNameSpaceKey];
			base.loadCollectionBack();
		}

		/// <summary>
		/// Подписка на события объекта
		/// </summary>
		/// <param name="document"></param>
		public void SubScribe_Document(IDocument document)
		{
			// The "as" casts assume the argument implements the event interfaces; if it does not,
			// the cast yields null and the subscription throws NullReferenceException.
			event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
		}

		/// <summary>
		/// Подписка на события объекта
		/// </summary>
		/// <param name="row"></param>
		/// <param name="field"></param>
		public void SubScribe_Field(IRow row, IField field)
		{
			event_processor.SubScribe_Field(row, field);
			(field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
		}

		/// <summary>
		/// Подписка на события объекта
		/// </summary>
		/// <param name="row"></param>
		public void SubScribe_Row(IRow row)
		{
			// Besides the processor's own wiring, the row's save, delete and information events
			// are forwarded to the document, and each field of the row is subscribed to the
			// processor.
			event_processor.SubScribe_Row(row);
			(row as IRowEvents).OnInformation += new InfoEvent(Document_OnInformationRow);
			(row as IRowEvents).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
			(row as IRowEvents).OnDelete += new RowEvent(Document_Row_OnDelete);
			(row as IRowEvents).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
			(row as IRowEvents).OnSave += new RowEvent(Document_Row_OnSave);
			(row as IFDDisposable).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);
			foreach (IField field in row.Fields)
			{
				event_processor.SubScribe_Field(row, field);
			}
		}

		/// <summary>
		/// Подписка на события объекта
		/// </summary>
		/// <param name="rowCollection"></param>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
			(rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
		}


		/// <summary>
		/// Dispose handlers detach the sender so the processor stops holding a reference to objects
		/// that are being released.
		/// </summary>
		void Document_OnDispose(object sender, EventArgs e)
		{
			if (sender is IDocument)
			{
				UnSubScribe_Document(sender as IDocument);
			}
		}

		void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRowCollection)
			{
				UnSubScribe_RowCollection(sender as IRowCollection);
			}
		}
		void Document_Row_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRow)
			{
				UnSubScribe_Row(sender as IRow);
			}
		}
		void Document_Field_OnDispose(object sender, EventArgs e)
		{
			if (sender is IField)
			{
				UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
			}
		}
		/// <summary>
		/// The forwarders pass the row arguments on unchanged to the document-level events, so a
		/// cancel set by a document subscriber on a Before event goes back through the same args
		/// object.
		/// </summary>
		void Document_Row_OnSave(object sender, RowArgs e)
		{
			base.Rise_OnSaveRow(e);
		}
		void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
		{
			base.Rise_OnBeforeSaveRow(e);
		}
		void Document_Row_OnDelete(object sender, RowArgs e)
		{
			base.Rise_OnDeleteRow(e);
		}
		void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
		{
			base.Rise_OnBeforeDeleteRow(e);
		}
		void Document_OnInformationRow(object sender, InfoEventArg e)
		{
			base.Rise_OnInformation(e);
		}
		void Document_OnInformationRowCollection(object sender, InfoEventArg e)
		{
			base.Rise_OnInformation(e);
		}
		/// <summary>
		/// Отписка
		/// </summary>
		/// <param name="document"></param>
		public void UnSubScribe_Document(IDocument document)
		{
			// After CleanResources sets the processor to null, unsubscribe calls from late dispose
			// events do nothing instead of throwing.
			if (event_processor == null) return;

			event_processor.UnSubScribe_Document(document);
		}
		/// <summary>
		/// Отписка
		/// </summary>
		/// <param name="row"></param>
		/// <param name="field"></param>
		public void UnSubScribe_Field(IRow row, IField field)
		{
			if (event_processor == null) return;

			event_processor.UnSubScribe_Field(row, field);
		}
		/// <summary>
		/// Отписка
		/// </summary>
		/// <param name="row"></param>
		public void UnSubScribe_Row(IRow row)
		{
			if (event_processor == null) return;

			event_processor.UnSubScribe_Row(row);
			(row as IRowEvents).OnInformation -= new InfoEvent(Document_OnInformationRow);
			(row as IRowEvents).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
			(row as IRowEvents).OnDelete -= new RowEvent(Document_Row_OnDelete);
			(row as IRowEvents).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
			(row as IRowEvents).OnSave -= new RowEvent(Document_Row_OnSave);
			// Row fields are checked for null here but not in SubScribe_Row.
			if ((row.Fields != null))
			{
				foreach (IField field in row.Fields)
				{
					event_processor.UnSubScribe_Field(row, field);
				}
			}
		}

		/// <summary>
		/// Отписка
		/// </summary>
		/// <param name="rowCollection"></param>
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			if (event_processor == null) return;

			event_processor.UnSubScribe_RowCollection(rowCollection);
			(rowCollection as IRowCollectionEvents).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
		}

		#region Реализация IDisposable

		/// <summary>
		/// Освобождение ссылок на документ, секции и строки в событиях
		/// </summary>
		/// <param name="force"></param>
		protected override void CleanResources(bool force)
		{
			// Base cleanup runs first, since it may dispose rows and collections whose dispose
			// handlers still call into event_processor; it is released only afterwards.
			base.CleanResources(force);

			if (event_processor != null)
			{
				event_processor.Dispose();
				event_processor = null;
			}
		}

		#endregion

				#region IFDCustomObject
		/// <summary>
		/// Возвращает список полей и признаков их отображения в списке строк документа для заданной 
		/// </summary>
		/// <param name="part">Имя секции: FDLocalizationInfo, LocalizeNameSpace, FDLocalizationRow</param>
		/// <returns>Список полей для отображения в списке строк</returns>
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			// Unlike PieceByKey, these part and view names are matched case-sensitively.
			switch (part)
			{
				case FDLocalizationInfoKey: 
					return FDLocalizationInfo_Constants.GetDefaultViewColumns(culture);
				case LocalizeNameSpaceKey: 
					return LocalizeNameSpace_Constants.GetDefaultViewColumns(culture);
				case "FDLocalizationRow": 
					return FDLocalizationRow_Constants.GetDefaultViewColumns(culture);
			}
			return base.GetDefaultRowViewColumns(part, culture);
		}

		/// <summary>
		/// Возвращает набор полей строк для заданного представления документа
		/// </summary>
		/// <param name="view_name">Имя представления строк документа</param>
		/// <returns>Набор полей строк представления</returns>
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			// Only "viewFDLocalizationInfo" is known here; any other name goes to the base
			// implementation.
			switch (view_name)
			{
				case "viewFDLocalizationInfo": 
					return FDLocalizationInfo_Constants.GetViewColumns_viewFDLocalizationInfo(culture);
			}
			return base.GetViewColumns(view_name, culture);
		}
		/// <summary>
		/// Возвращает представление для заданной секции документа
		/// </summary>
		/// <param name="part">Имя секции: FDLocalizationInfo, LocalizeNameSpace, FDLocalizationRow</param>
		/// <returns>Имя представления</returns>
		public override string GetPartView(string part)
		{
			switch(part)
			{
				case FDLocalizationInfoKey: 
					return "viewFDLocalizationInfo";
				case LocalizeNameSpaceKey: 
					return null;
				case "FDLocalizationRow": 
					return null;
			}
			return base.GetPartView(part);
		}

		/// <summary>
		/// The document-level view and the FDLocalizationInfo part view are the same name.
		/// </summary>
		public override string GetDocumentView()
		{
			return "viewFDLocalizationInfo";
		}

#endregion
	}
}
