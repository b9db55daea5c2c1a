using System;
using System.Data;
using System.Resources;
using System.Globalization;
using System.Collections.Generic;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;


using BELLERIA.Common;
using BELLERIA.Constants;

using BELLERIA.BLL.Objects.STDMail;
using BELLERIA.BLL.Objects.STDMail.Resources;


namespace BELLERIA.BLL.Objects.STDMail
{	
	/// <summary>
	///  Класс реализации объекта документов
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument
	{
		#region Поля документа

		/// <summary>
		/// Вспомогательное свойство для обеспечения зрительской совместимости ключа вида (название журнала)
		/// </summary>
		public string STDMail_InfoCaption
		{
			get
			{
				// These captions are stored as Base64 text and decoded on each read.
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
			}
		}

		/// <summary>
		/// STDMail_Info
		/// </summary>
		public STDMail_InfoCollection STDMail_InfoCollection_ = null;

		/// <summary>
		/// Коллекция строк STDMail_Info
		/// </summary>
		public STDMail_InfoCollection STDMail_InfoCollection
		{
			get
			{
				return STDMail_InfoCollection_;
			}
		}

		/// <summary>
		/// STDMail_InfoCollectionTemplate
		/// </summary>
		public IRowCollection STDMail_InfoCollectionTemplate;

		/// <summary>
		/// STDMail_InfoTemplate
		/// </summary>
		public IRow STDMail_InfoTemplate;

		/// <summary>
		/// Идентификатор коллекции строк STDMail_Info
		/// </summary>
		public const string STDMail_InfoKey = "STDMail_Info";

		/// <summary>
		/// Идентификатор коллекции строк STDMail_Info в единичном исполнении или при использовании вне зависимости от регистра букв
		/// </summary>
		public const string STDMail_InfoKey_Universal = "stdmail_info";

		/// <summary>
		/// Вспомогательное свойство для обеспечения зрительской совместимости ключа вида (название журнала)
		/// </summary>
		public string STDMail_AttachCaption
		{
			get
			{
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQu9C+0LbQtdC90LjRjw==");
			}
		}

		/// <summary>
		/// STDMail_Attach
		/// </summary>
		public STDMail_AttachCollection STDMail_AttachCollection_ = null;

		/// <summary>
		/// Коллекция строк STDMail_Attach
		/// </summary>
		public STDMail_AttachCollection STDMail_AttachCollection
		{
			get
			{
				return STDMail_AttachCollection_;
			}
		}

		/// <summary>
		/// STDMail_AttachCollectionTemplate
		/// </summary>
		public IRowCollection STDMail_AttachCollectionTemplate;

		/// <summary>
		/// STDMail_AttachTemplate
		/// </summary>
		public IRow STDMail_AttachTemplate;

		/// <summary>
		/// Идентификатор коллекции строк STDMail_Attach
		/// </summary>
		public const string STDMail_AttachKey = "STDMail_Attach";

		/// <summary>
		/// Идентификатор коллекции строк STDMail_Attach в единичном исполнении или при использовании вне зависимости от регистра букв
		/// </summary>
		public const string STDMail_AttachKey_Universal = "stdmail_attach";

		/// <summary>
		/// Вспомогательное свойство для обеспечения зрительской совместимости ключа вида (название журнала)
		/// </summary>
		public string STDMail_ToCaption
		{
			get
			{
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgdCw0YLRiw==");
			}
		}

		/// <summary>
		/// STDMail_To
		/// </summary>
		public STDMail_ToCollection STDMail_ToCollection_ = null;

		/// <summary>
		/// Коллекция строк STDMail_To
		/// </summary>
		public STDMail_ToCollection STDMail_ToCollection
		{
			get
			{
				return STDMail_ToCollection_;
			}
		}

		/// <summary>
		/// STDMail_ToCollectionTemplate
		/// </summary>
		public IRowCollection STDMail_ToCollectionTemplate;

		/// <summary>
		/// STDMail_ToTemplate
		/// </summary>
		public IRow STDMail_ToTemplate;

		/// <summary>
		/// Идентификатор коллекции строк STDMail_To
		/// </summary>
		public const string STDMail_ToKey = "STDMail_To";

		/// <summary>
		/// Идентификатор коллекции строк STDMail_To в единичном исполнении или при использовании вне зависимости от регистра букв
		/// </summary>
		public const string STDMail_ToKey_Universal = "stdmail_to";


		#endregion

		#region Поля

		/// <summary>
		/// Обработчик событий документа
		/// </summary>
		protected STDMailEvents event_processor = new STDMailEvents();

		#endregion

		#region Конструкторы класса

		/// <summary>
		/// Конструктор класса
		/// </summary>
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
			: base(manager, sessionKey, typeName, readOnly, isNew)
		{
			initDocument();
		}


		/// <summary>
		/// Инициализация документа перед загрузкой
		/// </summary>
		private void initDocument()
		{
			

			//Подписка на события
			event_processor.Init(manager_, this);
			// Event wiring precedes creation of templates and collections, so rows created below
			// can already subscribe to the document.
			event_processor.SubScribe_Document(this);

			
			
			

			#region Шаблоны коллекций строк только для копирования

			// Template collections and rows are registered first, because non-template rows ask
			// the document for their template during initialisation.
			STDMail_InfoCollectionTemplate = new STDMail_InfoCollection(STDMail_InfoKey, this, null, true);
			addRowCollectionTemplate(STDMail_InfoCollectionTemplate);

			STDMail_InfoTemplate = new STDMail_Info(manager_, this, null, null, null, true, STDMail_InfoKey);
			addRowTemplate(STDMail_InfoTemplate);
			STDMail_AttachCollectionTemplate = new STDMail_AttachCollection(STDMail_AttachKey, this, null, true);
			addRowCollectionTemplate(STDMail_AttachCollectionTemplate);

			STDMail_AttachTemplate = new STDMail_Attach(manager_, this, null, null, null, true, STDMail_AttachKey);
			addRowTemplate(STDMail_AttachTemplate);
			STDMail_ToCollectionTemplate = new STDMail_ToCollection(STDMail_ToKey, this, null, true);
			addRowCollectionTemplate(STDMail_ToCollectionTemplate);

			STDMail_ToTemplate = new STDMail_To(manager_, this, null, null, null, true, STDMail_ToKey);
			addRowTemplate(STDMail_ToTemplate);
			#endregion


			#region Коллекции строк

			// The working collections are created after the templates and registered under the
			// case-sensitive keys that loadCollectionBack reads back.
			STDMail_InfoCollection_ = new STDMail_InfoCollection(STDMail_InfoKey, this, null);

			PieceCollectionAdd(STDMail_InfoKey, STDMail_InfoCollection_);

			STDMail_AttachCollection_ = new STDMail_AttachCollection(STDMail_AttachKey, this, null);

			PieceCollectionAdd(STDMail_AttachKey, STDMail_AttachCollection_);

			STDMail_ToCollection_ = new STDMail_ToCollection(STDMail_ToKey, this, null);

			PieceCollectionAdd(STDMail_ToKey, STDMail_ToCollection_);

			#endregion

		}

		#endregion

		#region Статусы документа

		/// <summary>
		/// Получить список статусов документа
		/// </summary>
		/// <param name="manager">DocumentManager</param>
		/// <returns>Список статусов</returns>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
		{
			// No statuses are defined, so both overloads return a new empty dictionary on every
			// call.
			Dictionary<Guid, string> Result = new Dictionary<Guid, string>();
			return Result;

		}

		/// <summary>
		/// Получить список статусов документа
		/// </summary>
		/// <param name="manager">DocumentManager</param>
		/// <param name="Culture">Культура</param>
		/// <returns>Список статусов</returns>
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
		{
			Dictionary<Guid, string> Result = new Dictionary<Guid, string>();
			return Result;
		}

		/// <summary>
		///  Получить список статусов документа (интерфейс)
		/// </summary>
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
		{
			return GetStatusesList(manager, Culture);
		}

		/// <summary>
		///  Получить список статусов документа (интерфейс)
		/// </summary>
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
		{
			return GetStatusesList(manager);
		}

		#endregion


		#region Серверные методы

		/// <summary>
		/// Получить коллекцию строк по ключу
		/// </summary>
		/// <param name="Key">Ключ</param>
		/// <returns></returns>
		public override IRowCollection PieceByKey(string Key)
		{
			if (String.IsNullOrWhiteSpace(Key)) return null;
			// Keys are matched case-insensitively by lower-casing them against the _Universal
			// constants; null or blank keys return null.
			switch (Key.ToLower())
			{
				case STDMail_InfoKey_Universal:
					return this.STDMail_InfoCollection_;
				case STDMail_AttachKey_Universal:
					return this.STDMail_AttachCollection_;
				case STDMail_ToKey_Universal:
					return this.STDMail_ToCollection_;
				default:
					return null;
			}
		}

		/// <summary>
		/// Создать таблицу-контейнер для коллекции строк по ключу
		/// </summary>
		/// <param name="Key">Ключ</param>
		/// <returns></returns>
		public override DataTable CreateRowContainer(string Key)
		{
			if (String.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				case STDMail_InfoKey_Universal:
					return new STDMail_Info(this.STDMail_InfoCollection_, null).CreateContainer;
				case STDMail_AttachKey_Universal:
					// A throwaway row is built only to obtain its container table; it has no
					// parent row.
					return new STDMail_Attach(this.STDMail_AttachCollection_, null).CreateContainer;
				case STDMail_ToKey_Universal:
					return new STDMail_To(this.STDMail_ToCollection_, null).CreateContainer;
				default:
					return null;
			}
		}

		#endregion

		#region Базовые переопределения

		/// <summary>
		/// Событие, начала загрузки содержимого объекта
		/// </summary>
		protected override bool LoadDocumentContent()
		{
			// A document with no status moves to the first initial status before loading; with no
			// initial statuses it stays without a status.
			if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
			{
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			base.LoadDocumentContent();
			return true;
		}

		/// <summary>
		/// Тип объекта documents
		/// </summary>
		public override string TypeName
		{
			get
			{
				return "STDMail";
			}
		}

		/// <summary>
		///  Ссылка на документ
		/// </summary>
		public override IDocument IDocument
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Шаблон
		/// </summary>
		public override IDocument Template
		{
			get
			{
				//Это совсем новый объект с новыми событиями
				return new Document(manager_, sessionKey_, TypeName, false, true);
			}
		}

		/// <summary>
		/// Версия документа
		/// </summary>
		public override int Version
		{
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// Признак логируемости
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// Прочитать данные из коллекции коллекций строк
		/// </summary>
		protected override void loadCollectionBack()
		{
			// Collections are re-bound from PieceCollection_ under the same keys used in
			// PieceCollectionAdd; a different key would leave these fields stale.
			STDMail_InfoCollection_ = (STDMail_InfoCollection)PieceCollection_[STDMail_InfoKey];

			STDMail_AttachCollection_ = (STDMail_AttachCollection)PieceCollection_[STDMail_AttachKey];

			STDMail_ToCollection_ = (STDMail_ToCollection)PieceCollection_[STDMail_ToKey];


			base.loadCollectionBack();
		}

		#endregion

		#region Подписка на события

		/// <summary>
		/// Подписка на события документа
		/// </summary>
		/// <param name="document">Документ</param>
		public void SubScribe_Document(IDocument document)
		{
			event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
		}

		/// <summary>
		/// Подписка на события колонки документа
		/// </summary>
		/// <param name="row"></param>
		/// <param name="field">Колонка документа</param>
		public void SubScribe_Field(IRow row, IField field)
		{
			event_processor.SubScribe_Field(row, field);
			(field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
		}

		/// <summary>
		/// Подписка на события строки документа
		/// </summary>
		/// <param name="row">Строка документа</param>
		public void SubScribe_Row(IRow row)
		{
			event_processor.SubScribe_Row(row);
			((IRowEvents)row).OnInformation += new InfoEvent(Document_OnInformationRow);
			((IRowEvents)row).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
			((IRowEvents)row).OnDelete += new RowEvent(Document_Row_OnDelete);
			((IRowEvents)row).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
			((IRowEvents)row).OnSave += new RowEvent(Document_Row_OnSave);
			((IFDDisposable)row).OnBeforeDispose += new EventHandler(Document_Row_OnDispose); 
			// Fields are subscribed one by one, so fields added to the row after this call are not
			// wired.
			foreach (IField column in row.Fields)
			{
				event_processor.SubScribe_Field(row, column);
			}
		}

		/// <summary>
		/// Подписка на события коллекции строк документа
		/// </summary>
		/// <param name="rowCollection">Коллекция строк документа</param>
		public void SubScribe_RowCollection(IRowCollection rowCollection)
		{
			event_processor.SubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
			(rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
		}

		#endregion

		#region Обработка событий

		private void Document_OnDispose(object sender, EventArgs e)
		{
			if (sender is IDocument)
			{
				UnSubScribe_Document((IDocument)sender);
			}
		}

		private void Document_RowCollection_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRowCollection)
			{
				UnSubScribe_RowCollection((IRowCollection)sender);
			}
		}

		private void Document_Row_OnDispose(object sender, EventArgs e)
		{
			if (sender is IRow)
			{
				UnSubScribe_Row((IRow)sender);
			}
		}

		private void Document_Field_OnDispose(object sender, EventArgs e)
		{
			if (sender is IField)
			{
				UnSubScribe_Field((sender as IField).ParentRow , (IField)sender);
			}
		}

		private void Document_Row_OnSave(object sender, RowArgs e)
		{
			Rise_OnSaveRow(e);
		}

		private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
		{
			Rise_OnBeforeSaveRow(e);
		}

		private void Document_Row_OnDelete(object sender, RowArgs e)
		{
			Rise_OnDeleteRow(e);
		}

		private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
		{
			Rise_OnBeforeDeleteRow(e);
		}

		private void Document_OnInformationRow(object sender, InfoEventArg e)
		{
			Rise_OnInformation(e);
		}

		private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
		{
			Rise_OnInformation(e);
		}

		#endregion

		#region Отписка от событий

		/// <summary>
		/// Отписка от событий документа
		/// </summary>
		/// <param name="document">Документ</param>
		public void UnSubScribe_Document(IDocument document)
		{
			// After CleanResources sets event_processor to null, unsubscribe calls do nothing and
			// leave the document's own handlers attached.
			if (event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}

		/// <summary>
		/// Отписка от событий колонки документа
		/// </summary>
		/// <param name="row"></param>
		/// <param name="field">Колонка документа</param>
		public void UnSubScribe_Field(IRow row,  IField field)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}

		/// <summary>
		/// Отписка от событий строки документа
		/// </summary>
		/// <param name="row">Строка документа</param>
		public void UnSubScribe_Row(IRow row)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_Row(row);
			((IRowEvents)row).OnInformation -= new InfoEvent(Document_OnInformationRow);
			((IRowEvents)row).OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
			((IRowEvents)row).OnDelete -= new RowEvent(Document_Row_OnDelete);
			((IRowEvents)row).OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
			((IRowEvents)row).OnSave -= new RowEvent(Document_Row_OnSave);
			// Field unsubscription tolerates a row whose field list is already null; the
			// OnBeforeDispose handler attached in SubScribe_Row is not removed here.
			if (row.Fields != null)
			{
				foreach (IField column in row.Fields)
				{
					event_processor.UnSubScribe_Field(row, column);
				}
			}
		}

		/// <summary>
		/// Отписка от событий коллекции строк документа
		/// </summary>
		/// <param name="rowCollection">Коллекция строк документа</param>
		public void UnSubScribe_RowCollection(IRowCollection rowCollection)
		{
			if (event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
		}

		#endregion

		#region Очистка ресурсов

		/// <summary>
		/// Метод, реализующий очистку документа
		/// </summary>
		/// <param name="force"></param>
		protected override void CleanResources(bool force)
		{
			base.CleanResources(force);
			if (event_processor != null)
			{
				// The base cleanup runs first, while the event processor still exists, and the
				// processor is disposed only afterwards.
				event_processor.Dispose();
				event_processor = null;
			}
		}
		#endregion

		#region Представления

		/// <summary>
		/// Получить коллекцию колонок для строки журнала по умолчанию
		/// </summary>
		/// <param name="part">Часть</param>
		/// <param name="culture">Текущая культура</param>
		/// <returns></returns>
		public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
				case STDMail_InfoKey: return STDMail_Info_Constants.GetDefaultViewColumns(culture);
				case STDMail_AttachKey: return STDMail_Attach_Constants.GetDefaultViewColumns(culture);
				case STDMail_ToKey: return STDMail_To_Constants.GetDefaultViewColumns(culture);
			}
			// Unknown parts fall back to the base class instead of returning null as
			// Document_Constants does.
			return base.GetDefaultRowViewColumns(part, culture);
		}

		/// <summary>
		/// Получить коллекцию колонок для строки журнала по умолчанию
		/// </summary>
		/// <param name="view_name">Имя серверного объекта представления</param>
		/// <param name="culture">Текущая культура</param>
		/// <returns></returns>
		public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewSTDMail_Info": 
					return STDMail_Info_Constants.GetViewColumns_viewSTDMail_Info(culture);
			}
			return base.GetViewColumns(view_name, culture);
		}

		/// <summary>
		/// Получить имя вида документа по умолчанию для части документа 
		/// </summary>
		/// <param name="part">Часть</param>
		/// <returns></returns>
		public override string GetPartView(string part)
		{
			switch (part)
			{
				case STDMail_InfoKey: return "viewSTDMail_Info";
				case STDMail_AttachKey: return null;
				case STDMail_ToKey: return null;
			}
			return base.GetPartView(part);
		}

		/// <summary>
		/// Получить имя вида документа по умолчанию для документа целиком
		/// </summary>
		/// <returns></returns>
		public override string GetDocumentView()
		{
			return "viewSTDMail_Info";
		}

		#endregion
	}
}
