/*
 * Defines the FDInstall document type and how its events are wired. Document builds row and
 * collection templates and three top-level piece collections (FD_Inst_Build, FD_Inst_Section,
 * FD_Inst_Common) during construction. It exposes those pieces through properties and maps part
 * keys to pieces, empty DataTable containers, view names and journal columns. Row and collection
 * events are attached here and passed to Rise_* methods, while a shared FDInstallEvents instance
 * receives the same subscriptions and routes them by TypeName. Document_Constants answers the same
 * caption, column and view questions statically, with no Document instance. CleanResources
 * disposes and nulls the FDInstallEvents instance, after which every UnSubScribe_* call on
 * Document returns at once.
 */
namespace BELLERIA.BLL.Objects.FDInstall {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using BELLERIA.BLL.Document;
	using BELLERIA.Common;
	
	/// <summary>
	/// Implements IObjectSubscriber itself. Each SubScribe_* method here first passes the object to
	/// event_processor and then attaches this class's own handlers. SubScribe_Field and
	/// SubScribe_Document attach only a dispose handler.
	/// </summary>
	public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, BELLERIA.IFDCustomObjects {
		
		// Объекты секций
		public IRowCollection FD_Inst_BuildCollectionTemplate = null;
		public IRow FD_Inst_BuildTemplate = null;
		/// <summary>
		/// The ten template slots are filled once in initDocument, each object constructed with a
		/// true flag and registered through addRowTemplate or addRowCollectionTemplate.
		/// FD_Inst_Build_Sec and FD_Inst_Sec_Files get templates only: they have no key constant
		/// and no piece collection, and PieceByKey never returns them.
		/// </summary>
		public IRowCollection FD_Inst_Build_SecCollectionTemplate = null;
		public IRow FD_Inst_Build_SecTemplate = null;
		public IRowCollection FD_Inst_SectionCollectionTemplate = null;
		public IRow FD_Inst_SectionTemplate = null;
		public IRowCollection FD_Inst_Sec_FilesCollectionTemplate = null;
		public IRow FD_Inst_Sec_FilesTemplate = null;
		public IRowCollection FD_Inst_CommonCollectionTemplate = null;
		public IRow FD_Inst_CommonTemplate = null;
		
		// Ключи секций документа
		public const string FD_Inst_BuildKey = "FD_Inst_Build";
		/// <summary>
		/// The _Universal forms are the lowercase spellings that PieceByKey and CreateRowContainer
		/// compare against after Key.ToLower(). The mixed-case keys are used where matching is
		/// exact, as in PieceCollectionAdd, loadCollectionBack, GetDefaultRowViewColumns and
		/// GetPartView.
		/// </summary>
		public const string FD_Inst_BuildKey_Universal = "fd_inst_build";
		public const string FD_Inst_SectionKey = "FD_Inst_Section";
		public const string FD_Inst_SectionKey_Universal = "fd_inst_section";
		public const string FD_Inst_CommonKey = "FD_Inst_Common";
		public const string FD_Inst_CommonKey_Universal = "fd_inst_common";
		
		// Заголовки коллеций-частей документа
		public string FD_Inst_BuildCaption {
			get {
				// The caption is rebuilt on every read by passing a fixed literal to
				// SystemUtils.StringFromBase64String; nothing is cached.
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdC+0YDQutC4");
			}
		}
		// Коллекция "Сборки"
		public FD_Inst_BuildCollection FD_Inst_BuildCollection {
			get {
				// Returns the backing field as it stands. It holds the collection created in
				// initDocument until loadCollectionBack replaces it with the object stored under
				// FD_Inst_BuildKey in PieceCollection_.
				return FD_Inst_BuildCollection_;
			}
		}
		public string FD_Inst_SectionCaption {
			get {
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4");
			}
		}
		// Коллекция "Секции"
		public FD_Inst_SectionCollection FD_Inst_SectionCollection {
			get {
				return FD_Inst_SectionCollection_;
			}
		}
		public string FD_Inst_CommonCaption {
			get {
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YzQt9C+0LLQsNGC0LXQu9GM0YHQutC40LUg0YHQutGA0LjQv9GC0Ys=");
			}
		}
		// Коллекция "Пользовательские скрипты"
		public FD_Inst_CommonCollection FD_Inst_CommonCollection {
			get {
				return FD_Inst_CommonCollection_;
			}
		}
		
		/// <summary>
		/// Reports a constant 1 whatever the document holds.
		/// </summary>
		public override int Version { get {return 1;}}

		// Коллекции-части документа		
		public FD_Inst_BuildCollection FD_Inst_BuildCollection_ = null;
		public FD_Inst_SectionCollection FD_Inst_SectionCollection_ = null;
		public FD_Inst_CommonCollection FD_Inst_CommonCollection_ = null;
		
		/// <summary>
		/// Created by a field initializer, which C# runs before the base constructor, so it exists
		/// when initDocument calls Init on it. CleanResources disposes it and sets it to null, and
		/// that null is what the UnSubScribe_* guards test for.
		/// </summary>
		protected FDInstallEvents event_processor = new FDInstallEvents();

		// ------------ Объектная модель ------------

		// Конструкторы
		public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
			: base(manager, sessionKey, typeName, readOnly, isNew) {

			
			// Инициализация обработки событий документа
			initDocument();
		}

		// Инициализация обработки событий документа
		private void initDocument() {
			
			
			// Инициализация обработки событий
			event_processor.Init(manager_, this);
			// Подписка на события документа
			event_processor.SubScribe_Document(this);
			
			
			
			
			// Инициализация шаблонов коллекций и строк
			FD_Inst_BuildCollectionTemplate = new FD_Inst_BuildCollection(FD_Inst_BuildKey, this, null, true);
			// Each part gets a collection template and then a row template under the same key. The
			// row templates receive manager_ and this, with a null collection and a null parent
			// row.
			this.addRowCollectionTemplate(FD_Inst_BuildCollectionTemplate);
			FD_Inst_BuildTemplate = new FD_Inst_Build(manager_, this, (IRowCollection)null, (IRow)null, null, true, FD_Inst_BuildKey);
			this.addRowTemplate(FD_Inst_BuildTemplate);
			FD_Inst_Build_SecCollectionTemplate = new FD_Inst_Build_SecCollection("FD_Inst_Build_Sec", this, null, true);
			this.addRowCollectionTemplate(FD_Inst_Build_SecCollectionTemplate);
			FD_Inst_Build_SecTemplate = new FD_Inst_Build_Sec(manager_, this, (IRowCollection)null, (IRow)null, null, true, "FD_Inst_Build_Sec");
			this.addRowTemplate(FD_Inst_Build_SecTemplate);
			FD_Inst_SectionCollectionTemplate = new FD_Inst_SectionCollection(FD_Inst_SectionKey, this, null, true);
			this.addRowCollectionTemplate(FD_Inst_SectionCollectionTemplate);
			FD_Inst_SectionTemplate = new FD_Inst_Section(manager_, this, (IRowCollection)null, (IRow)null, null, true, FD_Inst_SectionKey);
			this.addRowTemplate(FD_Inst_SectionTemplate);
			FD_Inst_Sec_FilesCollectionTemplate = new FD_Inst_Sec_FilesCollection("FD_Inst_Sec_Files", this, null, true);
			this.addRowCollectionTemplate(FD_Inst_Sec_FilesCollectionTemplate);
			FD_Inst_Sec_FilesTemplate = new FD_Inst_Sec_Files(manager_, this, (IRowCollection)null, (IRow)null, null, true, "FD_Inst_Sec_Files");
			this.addRowTemplate(FD_Inst_Sec_FilesTemplate);
			FD_Inst_CommonCollectionTemplate = new FD_Inst_CommonCollection(FD_Inst_CommonKey, this, null, true);
			this.addRowCollectionTemplate(FD_Inst_CommonCollectionTemplate);
			FD_Inst_CommonTemplate = new FD_Inst_Common(manager_, this, (IRowCollection)null, (IRow)null, null, true, FD_Inst_CommonKey);
			this.addRowTemplate(FD_Inst_CommonTemplate);

			
			// Инициализация частей документа
			FD_Inst_BuildCollection_ = new FD_Inst_BuildCollection(FD_Inst_BuildKey, this, (IRow)null);
			this.PieceCollectionAdd(FD_Inst_BuildKey, FD_Inst_BuildCollection_);
			FD_Inst_SectionCollection_ = new FD_Inst_SectionCollection(FD_Inst_SectionKey, this, (IRow)null);
			this.PieceCollectionAdd(FD_Inst_SectionKey, FD_Inst_SectionCollection_);
			FD_Inst_CommonCollection_ = new FD_Inst_CommonCollection(FD_Inst_CommonKey, this, (IRow)null);
			this.PieceCollectionAdd(FD_Inst_CommonKey, FD_Inst_CommonCollection_);

		}

		// Возвращает список статусов для текущей культуры
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager) {
			// Builds a new empty dictionary on each call; neither the manager nor any culture is
			// consulted, and the overload below does the same.
			var result = new Dictionary<Guid, string>();
			return result;
		}
		// Возвращает список статусов для указанной культуры
		public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture) {
			var result = new Dictionary<Guid, string>();
			return result;
		}		

		/// <summary>
		/// Explicit IDocument implementations that route interface calls to the public overrides
		/// above, so both call paths give the same empty result.
		/// </summary>
		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture) {
			return GetStatusesList(manager, Culture);
		}

		Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager) {
			return GetStatusesList(manager);
		}

		public override IRowCollection PieceByKey(string Key) {
			// Null, empty or whitespace keys give null. Any other key is lowercased and compared
			// with the _Universal constants, so "FD_INST_SECTION" and "fd_inst_section" both
			// return FD_Inst_SectionCollection_. An unknown key such as "FD_Inst_Sec_Files" falls
			// through to null.
			if(String.IsNullOrWhiteSpace(Key)) return null;
			switch(Key.ToLower()) {
				case FD_Inst_BuildKey_Universal :
					return FD_Inst_BuildCollection_;
				case FD_Inst_SectionKey_Universal :
					return FD_Inst_SectionCollection_;
				case FD_Inst_CommonKey_Universal :
					return FD_Inst_CommonCollection_;
			}
			return null;
		}
		
		public override DataTable CreateRowContainer(string Key) {
			// Uses the same key handling as PieceByKey. For a known part, a throwaway row is built
			// against the live piece collection with no parent. Only its CreateContainer DataTable
			// is returned, and the row itself is discarded.
			if(String.IsNullOrWhiteSpace(Key)) return null;
			switch(Key.ToLower()) {
				case FD_Inst_BuildKey_Universal :
					return (new FD_Inst_Build((IRowCollection)FD_Inst_BuildCollection_, (IRow) null)).CreateContainer;
				case FD_Inst_SectionKey_Universal :
					return (new FD_Inst_Section((IRowCollection)FD_Inst_SectionCollection_, (IRow) null)).CreateContainer;
				case FD_Inst_CommonKey_Universal :
					return (new FD_Inst_Common((IRowCollection)FD_Inst_CommonCollection_, (IRow) null)).CreateContainer;
			}			
			return null;
		}		

		// загружает информацию о документе из пользовательской базы данных
		// а также загружает его настройки доступа
		protected override bool LoadDocumentContent() { 
			// Изменение статуса
			if(DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty) {
				// Before loading, a document whose StatusID is Guid.Empty is moved to the first
				// entry of GetFirstStatuses(). If that list is empty, or a status is already set,
				// the status is left as it is.
				DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
			}
			
			// The base load runs after the status step; this override reports true once it
			// returns.
			base.LoadDocumentContent();
			return true;
		}

		
		// Имя типа объекта
		public override string TypeName {
			// Template also passes this literal as typeName when it builds a fresh document.
			get { return "FDInstall";}
		}
		// Получения интерфейса IDocument
		public override IDocument IDocument {
			get {
				return this;
			}
		}
		// Получение пустого шаблона документа
		public override IDocument Template {
			get {
				// Each read builds a new Document that is writable (readOnly false) and new (isNew
				// true), with the same manager and session key. That runs initDocument again, so
				// callers get a separate instance every time.
				return new Document(manager_, sessionKey_, TypeName, false, true);
			}
		}
		/// <summary>
		/// Always false for this type.
		/// </summary>
		public override bool IsLoggable { get { return false; } }
		
		protected override void loadCollectionBack() {
			
			// Доступ к частям документа
			FD_Inst_BuildCollection_ = (FD_Inst_BuildCollection)PieceCollection_[FD_Inst_BuildKey];
			FD_Inst_SectionCollection_ = (FD_Inst_SectionCollection)PieceCollection_[FD_Inst_SectionKey];
			FD_Inst_CommonCollection_ = (FD_Inst_CommonCollection)PieceCollection_[FD_Inst_CommonKey];
			
			base.loadCollectionBack();
		}

		// ------------ Обработка событий объектов документа ------------
		
		public void SubScribe_Document(IDocument document) {
			// Besides passing the document to event_processor, attaches Document_OnDispose, so
			// disposing that document calls UnSubScribe_Document for it.
			event_processor.SubScribe_Document(document);
			(document as IFDDisposable).OnDispose += Document_OnDispose;
		}
		
		public void SubScribe_Field(IRow row, IField field) {
			event_processor.SubScribe_Field(row, field);
			(field as IFDDisposable).OnDispose += Document_Field_OnDispose;
		}
		
		public void SubScribe_Row(IRow row) {
			// Attaches five row events that are passed on to the document's Rise_* methods.
			// OnBeforeDispose is also attached, so the row is unsubscribed before it is disposed.
			// Every field is then handed to event_processor.
			event_processor.SubScribe_Row(row);
			((IRowEvents)row).OnInformation += Document_OnInformationRow;
			((IRowEvents)row).OnBeforeDelete += Document_Row_OnBeforeDelete;
			((IRowEvents)row).OnDelete += Document_Row_OnDelete;
			((IRowEvents)row).OnBeforeSave += Document_Row_OnBeforeSave;
			((IRowEvents)row).OnSave += Document_Row_OnSave;
			((IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;
			// Fields go straight to event_processor.SubScribe_Field rather than this class's
			// SubScribe_Field, so no Document_Field_OnDispose handler is attached for them here.
			foreach(IField field in row.Fields) {
				event_processor.SubScribe_Field(row, field);
			}
		}
		
		public void SubScribe_RowCollection(IRowCollection rowCollection) {
			// Passes the collection's information events to Rise_OnInformation and calls
			// UnSubScribe_RowCollection for it when it is disposed.
			event_processor.SubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation += Document_OnInformationRowCollection;
			(rowCollection as IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
		}
		
		
		// ------------ Обработка событий объектов документа - контроллер события ------------
		
		// Прослушка удаления документа
		private void Document_OnDispose(object sender, EventArgs e) {
			// Each dispose handler checks the sender's type before unsubscribing; a sender of any
			// other type is ignored.
			if(sender is IDocument) {
				UnSubScribe_Document(sender as IDocument);
			}
		}
		// Прослушка удаления коллекции строк документа
		private void Document_RowCollection_OnDispose(object sender, EventArgs e) {
			if(sender is IRowCollection) {
				UnSubScribe_RowCollection(sender as IRowCollection);
			}
		}
		// Прослушка удаления строки
		private void Document_Row_OnDispose(object sender, EventArgs e) {
			if(sender is IRow) {
				UnSubScribe_Row(sender as IRow);
			}
		}
		// Прослушка удаления поля
		private void Document_Field_OnDispose(object sender, EventArgs e) {
			if(sender is IField) {
				// A field is unsubscribed together with its ParentRow, because event_processor
				// chooses its field handling by the row's TypeName.
				UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
			}
		}
		
		private void Document_Row_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e) {
			// Row save and delete events pass e on unchanged; the sender is dropped.
			Rise_OnSaveRow(e);
		}
		
		private void Document_Row_OnBeforeSave(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e) {
			Rise_OnBeforeSaveRow(e);
		}
		
		private void Document_Row_OnDelete(object sender, BELLERIA.BLL.Document.Events.RowArgs e) {
			Rise_OnDeleteRow(e);
		}
		
		private void Document_Row_OnBeforeDelete(object sender, BELLERIA.BLL.Document.Events.RowCancelArgs e) {
			Rise_OnBeforeDeleteRow(e);
		}
		
		private void Document_OnInformationRow(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e) {
			// Row and row-collection information events both end in Rise_OnInformation.
			Rise_OnInformation(e);
		}
		
		private void Document_OnInformationRowCollection(object sender, BELLERIA.BLL.Document.Events.InfoEventArg e) {
			Rise_OnInformation(e);
		}
		
		// ------------ Обработка событий объектов документа - при отключении ------------
		
		// Отключение обработчика событий документа
		public void UnSubScribe_Document(IDocument document) {
			// Returns early once CleanResources has nulled event_processor, so dispose callbacks
			// that arrive after cleanup do nothing.
			if(event_processor == null) return;
			event_processor.UnSubScribe_Document(document);
		}
		
		// Отключение обработчика событий по полю
		public void UnSubScribe_Field(IRow row, IField field) {
			if(event_processor == null) return;
			event_processor.UnSubScribe_Field(row, field);
		}
		
		// Отключение обработчика событий строки
		public void UnSubScribe_Row(IRow row) {
			if(event_processor == null) return;
			// Detaches the same five row handlers that SubScribe_Row attached and unsubscribes
			// each field from event_processor. When event_processor is already null, the early
			// return above skips all of this.
			event_processor.UnSubScribe_Row(row);
			((IRowEvents)row).OnInformation -= Document_OnInformationRow;
			((IRowEvents)row).OnBeforeDelete -= Document_Row_OnBeforeDelete;
			((IRowEvents)row).OnDelete -= Document_Row_OnDelete;
			((IRowEvents)row).OnBeforeSave -= Document_Row_OnBeforeSave;
			((IRowEvents)row).OnSave -= Document_Row_OnSave;
			// The null check lets this run on a row whose Fields collection is gone.
			if(row.Fields != null) {
				foreach(IField field in row.Fields) {
					event_processor.UnSubScribe_Field(row, field);
				}
			}
		}
		
		// Отключение обработчика событий коллекции строк
		public void UnSubScribe_RowCollection(IRowCollection rowCollection) {
			if(event_processor == null) return;
			event_processor.UnSubScribe_RowCollection(rowCollection);
			((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
		}


		// удаляем ресурсы
		protected override void CleanResources(bool force) {
			// The base cleanup runs first, then the event processor is disposed and released. The
			// null check keeps a second call from disposing it twice.
			base.CleanResources(force);
			if(event_processor != null) {
				event_processor.Dispose();
				event_processor = null;
			}
			
		}
		
		public override System.Collections.Generic.List <IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture) {
			// Matching is exact and case-sensitive here, unlike PieceByKey: "fd_inst_build" goes
			// to the base implementation. The nested parts FD_Inst_Build_Sec and FD_Inst_Sec_Files
			// have column sets too, although they are not top-level pieces.
			switch(part) {
				case FD_Inst_BuildKey : return FD_Inst_Build_Constants.GetDefaultViewColumns(culture);
				case "FD_Inst_Build_Sec" : return FD_Inst_Build_Sec_Constants.GetDefaultViewColumns(culture);
				case FD_Inst_SectionKey : return FD_Inst_Section_Constants.GetDefaultViewColumns(culture);
				case "FD_Inst_Sec_Files" : return FD_Inst_Sec_Files_Constants.GetDefaultViewColumns(culture);
				case FD_Inst_CommonKey : return FD_Inst_Common_Constants.GetDefaultViewColumns(culture);
				default: return base.GetDefaultRowViewColumns(part, culture);
			}
		}
		
		public override System.Collections.Generic.List <IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture) {
			// Only viewFD_Inst_Build has local columns; any other view name goes to the base
			// class.
			switch(view_name) {
				case "viewFD_Inst_Build" : return FD_Inst_Build_Constants.GetViewColumns_viewFD_Inst_Build(culture);				
				default: return base.GetViewColumns(view_name, culture);
			}
		}

		public override string GetPartView(string part)	{
			// Known parts other than FD_Inst_Build return null here and never reach the base
			// implementation; only unknown parts do.
			switch(part) {
				case FD_Inst_BuildKey : return "viewFD_Inst_Build";
				case "FD_Inst_Build_Sec" : return null;
				case FD_Inst_SectionKey : return null;
				case "FD_Inst_Sec_Files" : return null;
				case FD_Inst_CommonKey : return null;
				default: return base.GetPartView(part);
			}
		}

		public override string GetDocumentView()
		{						
			// Returns the same view name that GetPartView gives for FD_Inst_Build.
			return "viewFD_Inst_Build";
		}
	}
	
	/// <summary>
	/// Static counterpart of the Document lookups, keyed by literal part names equal to the
	/// Document key constants. It has no base class to fall back to, so unknown parts and views
	/// give null.
	/// </summary>
	public static class Document_Constants {
	
		/// <summary>
		/// Routes each of the five known parts to its own constants class for a culture-specific
		/// caption; any other part gives null.
		/// </summary>
		public static string PartCaption(string part, System.Globalization.CultureInfo culture) {
			switch(part) {
				case "FD_Inst_Build" : return FD_Inst_Build_Constants.FD_Inst_Build_Caption(culture);
				case "FD_Inst_Build_Sec" : return FD_Inst_Build_Sec_Constants.FD_Inst_Build_Sec_Caption(culture);
				case "FD_Inst_Section" : return FD_Inst_Section_Constants.FD_Inst_Section_Caption(culture);
				case "FD_Inst_Sec_Files" : return FD_Inst_Sec_Files_Constants.FD_Inst_Sec_Files_Caption(culture);
				case "FD_Inst_Common" : return FD_Inst_Common_Constants.FD_Inst_Common_Caption(culture);
			}
			return null;
		}
	
	
	
		public static string Caption(System.Globalization.CultureInfo Culture) {
			// Reads the "Caption" entry from the FDInstall Document resources for the given
			// culture, using the standard ResourceManager lookup.
			var resources = BELLERIA.BLL.Objects.FDInstall.Resources.Document.ResourceManager;
			return resources.GetString("Caption", Culture);
		}		


		public static System.Collections.Generic.Dictionary <System.Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture) {
			// Returns a new empty dictionary for any culture.
			var result = new System.Collections.Generic.Dictionary <System.Guid, string>();
			
			var resources = BELLERIA.BLL.Objects.FDInstall.Resources.Document.ResourceManager;
			return result;
		}		
		

		/// <summary>
		/// Gives the same column sets as Document.GetDefaultRowViewColumns for the five known
		/// parts, with the same exact-case matching.
		/// </summary>
		public static System.Collections.Generic.List <IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture) {
			switch(part) {
				case "FD_Inst_Build" : return FD_Inst_Build_Constants.GetDefaultViewColumns(culture);
				case "FD_Inst_Build_Sec" : return FD_Inst_Build_Sec_Constants.GetDefaultViewColumns(culture);
				case "FD_Inst_Section" : return FD_Inst_Section_Constants.GetDefaultViewColumns(culture);
				case "FD_Inst_Sec_Files" : return FD_Inst_Sec_Files_Constants.GetDefaultViewColumns(culture);
				case "FD_Inst_Common" : return FD_Inst_Common_Constants.GetDefaultViewColumns(culture);
			}
			return null;
		}
		
		public static System.Collections.Generic.List <IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture) {
			switch(view_name) {
				case "viewFD_Inst_Build" : return FD_Inst_Build_Constants.GetViewColumns_viewFD_Inst_Build(culture);
			}
			return null;
		}

		/// <summary>
		/// Gives the same values as Document.GetPartView for the five known parts and null for
		/// anything else.
		/// </summary>
		public static string GetPartView(string part) {
			switch(part) {
				case "FD_Inst_Build" : return "viewFD_Inst_Build";
				case "FD_Inst_Build_Sec" : return null;
				case "FD_Inst_Section" : return null;
				case "FD_Inst_Sec_Files" : return null;
				case "FD_Inst_Common" : return null;
			}
			return null;
		}

		public static string GetDocumentView()
		{						
			return "viewFD_Inst_Build";
		}		
	}
	
}

namespace BELLERIA.BLL.Objects.FDInstall {
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Globalization;

	using BELLERIA.BLL.Document;	
	using BELLERIA.Common;	
	
	// Класс-обработчик событий
	public class FDInstallEvents : IObjectSubscriber, IDisposable {
		// Ссылка на документ
		public IDocument Document = null;
		
		// менеджер
		public IDocumentManager Manager = null;
		
		// Коллекция событий BLL
		protected Dictionary<string, List <BELLERIA.IBLLFieldAction>> actions_field = new Dictionary<string, List <BELLERIA.IBLLFieldAction>>();
		/// <summary>
		/// Action registries keyed by strings built in the Get*ActionList helpers:
		/// "&lt;part&gt;_&lt;field&gt;" for fields, "&lt;part&gt;_Row" for rows,
		/// "&lt;part&gt;_RowCollection" for collections, and the event name as given for the
		/// document.
		/// </summary>
		protected Dictionary<string, List <BELLERIA.IBLLRowAction>> actions_row = new Dictionary<string, List <BELLERIA.IBLLRowAction>>();
		protected Dictionary<string, List <BELLERIA.IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List <BELLERIA.IBLLRowCollectionAction>>();
		protected Dictionary<string, List <BELLERIA.IBLLDocumentAction>> actions_document = new Dictionary<string, List <BELLERIA.IBLLDocumentAction>>();
		
		// Конструктор
		public FDInstallEvents() {

		}
		
		/// <summary>
		/// Releases the document and manager references. Then, in each of the four registries, it
		/// disposes every action that implements IDisposable, empties each list and finally clears
		/// the dictionary. Document then drops its own reference in CleanResources.
		/// </summary>
		public void Dispose() {
			// Отпускаем ссылки на объекты
			Document = null;
			Manager = null;
			
			// удаляем все экземпляры действий (по возможности) - field
			if(actions_field != null) {
				// Enumerating the dictionary and clearing only the inner lists inside the loop is
				// allowed; the dictionary itself is cleared after enumeration ends.
				foreach(KeyValuePair<string, List <BELLERIA.IBLLFieldAction>> pair in actions_field) {
					for(int i = 0; i < pair.Value.Count; i++) {
						BELLERIA.IBLLFieldAction action = pair.Value[i];
						if(action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					pair.Value.Clear();
				}
				actions_field.Clear();
			}
			// удаляем все экземпляры действий (по возможности) - row
			if(actions_row != null) {
				foreach(KeyValuePair<string, List <BELLERIA.IBLLRowAction>> pair in actions_row) {
					for(int i = 0; i < pair.Value.Count; i++) {
						BELLERIA.IBLLRowAction action = pair.Value[i];
						if(action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					pair.Value.Clear();
				}
				actions_row.Clear();
			}
			// удаляем все экземпляры действий (по возможности) - rowcollection
			if(actions_rowcollection != null) {
				foreach(KeyValuePair<string, List <BELLERIA.IBLLRowCollectionAction>> pair in actions_rowcollection) {
					for(int i = 0; i < pair.Value.Count; i++) {
						BELLERIA.IBLLRowCollectionAction action = pair.Value[i];
						if(action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					pair.Value.Clear();
				}
				actions_rowcollection.Clear();
			}
			// удаляем все экземпляры действий (по возможности) - document
			if(actions_document != null) {
				foreach(KeyValuePair<string, List <BELLERIA.IBLLDocumentAction>> pair in actions_document) {
					for(int i = 0; i < pair.Value.Count; i++) {
						BELLERIA.IBLLDocumentAction action = pair.Value[i];
						if(action is IDisposable) (action as IDisposable).Dispose();
						action = null;
					}
					pair.Value.Clear();
				}
				actions_document.Clear();
			}
			
		}
		
		// ------------ Инициализация ------------
		public void Init(IDocumentManager manager, IDocument document) {
			// The manager and document references are set before the Register* calls run.
			// Registration goes in order: field, row, collection, document. Document calls this
			// from initDocument before it subscribes anything.
			Manager = manager;
			Document = document;
			RegisterFieldBLLActions();
			RegisterRowBLLActions();
			RegisterRowCollectionBLLActions();
			RegisterDocumentBLLActions();
		}
		
		// Получение коллекции событий определенного типа
		private List <BELLERIA.IBLLFieldAction> GetFieldActionList(string partname, string fieldname) {
			// Get-or-create. The key is the part name, an underscore and the field name, so part
			// "FD_Inst_Build" and field "Name" give "FD_Inst_Build_Name". A missing key gets a new
			// empty list, which is added and returned, so later calls share that list.
			if(actions_field.ContainsKey(partname + "_" + fieldname)) {
				return actions_field[partname + "_" + fieldname];
			}
			else {
				List <BELLERIA.IBLLFieldAction> newlist = new List <BELLERIA.IBLLFieldAction>();
				actions_field.Add(partname + "_" + fieldname, newlist);
				return newlist;
			}
		}
		private List <BELLERIA.IBLLRowAction> GetRowActionList(string partname) {
			// Follows the same pattern with the fixed suffix "_Row", so "FD_Inst_Section" gives
			// "FD_Inst_Section_Row". The collection helper below uses "_RowCollection".
			if(actions_row.ContainsKey(partname + "_Row")) {
				return actions_row[partname + "_Row"];
			}
			else {
				List <BELLERIA.IBLLRowAction> newlist = new List <BELLERIA.IBLLRowAction>();
				actions_row.Add(partname + "_Row", newlist);
				return newlist;
			}
		}
		private List <BELLERIA.IBLLRowCollectionAction> GetRowCollectionActionList(string partname) {
			if(actions_rowcollection.ContainsKey(partname + "_RowCollection")) {
				return actions_rowcollection[partname + "_RowCollection"];
			}
			else {
				List <BELLERIA.IBLLRowCollectionAction> newlist = new List <BELLERIA.IBLLRowCollectionAction>();
				actions_rowcollection.Add(partname + "_RowCollection", newlist);
				return newlist;
			}
		}
		private List <BELLERIA.IBLLDocumentAction> GetDocumentActionList(string docevent) {
			// Document actions are keyed by the event name alone, with no part prefix.
			if(actions_document.ContainsKey(docevent)) {
				return actions_document[docevent];
			}
			else {
				List <BELLERIA.IBLLDocumentAction> newlist = new List <BELLERIA.IBLLDocumentAction>();
				actions_document.Add(docevent, newlist);
				return newlist;
			}
		}
		
		private void RegisterFieldBLLActions() {
			BELLERIA.IBLLFieldAction action = null;
		}
		
		private void RegisterRowBLLActions() {
			BELLERIA.IBLLRowAction action = null;
		}

		private void RegisterRowCollectionBLLActions() {
			BELLERIA.IBLLRowCollectionAction action = null;
		}
		
		private void RegisterDocumentBLLActions() {
			BELLERIA.IBLLDocumentAction action = null;
		}
		
		public void SubScribe_Field(IRow row, IField field) {
			// Dispatches on the row's TypeName, not the field's, to one handler per part. A
			// TypeName outside the five listed parts is ignored, and a null row throws
			// NullReferenceException.
			switch(row.TypeName) {
				
				case "FD_Inst_Build" :
					SubScribe_FD_Inst_Build_Field(row, field);
					break;
				case "FD_Inst_Build_Sec" :
					SubScribe_FD_Inst_Build_Sec_Field(row, field);
					break;
				case "FD_Inst_Section" :
					SubScribe_FD_Inst_Section_Field(row, field);
					break;
				case "FD_Inst_Sec_Files" :
					SubScribe_FD_Inst_Sec_Files_Field(row, field);
					break;
				case "FD_Inst_Common" :
					SubScribe_FD_Inst_Common_Field(row, field);
					break;
			}
		}
		
		/// <summary>
		/// Uses the same TypeName routing as SubScribe_Field, sending each part to its matching
		/// unsubscribe handler.
		/// </summary>
		public void UnSubScribe_Field(IRow row, IField field) {
			switch(row.TypeName) {
				
				case "FD_Inst_Build" :
					UnSubScribe_FD_Inst_Build_Field(row, field);
					break;
				case "FD_Inst_Build_Sec" :
					UnSubScribe_FD_Inst_Build_Sec_Field(row, field);
					break;
				case "FD_Inst_Section" :
					UnSubScribe_FD_Inst_Section_Field(row, field);
					break;
				case "FD_Inst_Sec_Files" :
					UnSubScribe_FD_Inst_Sec_Files_Field(row, field);
					break;
				case "FD_Inst_Common" :
					UnSubScribe_FD_Inst_Common_Field(row, field);
					break;
			}
		}

		// Подписка строки и полей на обработчик событий
		public void SubScribe_Row(IRow row) {
			switch(row.TypeName) {
				
				case "FD_Inst_Build" :
					break;
				case "FD_Inst_Build_Sec" :
					break;
				case "FD_Inst_Section" :
					break;
				case "FD_Inst_Sec_Files" :
					break;
				case "FD_Inst_Common" :
					break;
			}
		}
		
		public void UnSubScribe_Row(IRow row) {
			switch(row.TypeName) {
				
				case "FD_Inst_Build" :
					break;
				case "FD_Inst_Build_Sec" :
					break;
				case "FD_Inst_Section" :
					break;
				case "FD_Inst_Sec_Files" :
					break;
				case "FD_Inst_Common" :
					break;
			}
		}
		
		public void SubScribe_RowCollection(IRowCollection rowCollection) {
			switch(rowCollection.TypeName) {
				
				case "FD_Inst_Build" :
					break;
				case "FD_Inst_Build_Sec" :
					break;
				case "FD_Inst_Section" :
					break;
				case "FD_Inst_Sec_Files" :
					break;
				case "FD_Inst_Common" :
					break;
			}
		}
		
		public void UnSubScribe_RowCollection(IRowCollection rowCollection) {
			switch(rowCollection.TypeName) {
				
				case "FD_Inst_Build" :
					break;
				case "FD_Inst_Build_Sec" :
					break;
				case "FD_Inst_Section" :
					break;
				case "FD_Inst_Sec_Files" :
					break;
				case "FD_Inst_Common" :
					break;
			}
		}
		
		
		// ### Класс FD_Inst_Build ### 
		
		// Подписка на обработчик событий поля
		private void SubScribe_FD_Inst_Build_Field(IRow row, IField field) {
			switch(field.Name) {
			}
			
		}
		
		// Отключение обработчика событий поля
		private void UnSubScribe_FD_Inst_Build_Field(IRow row, IField field) {
			switch(field.Name) {
			}
		}
		
		// ### Класс FD_Inst_Build_Sec ### 
		
		// Подписка на обработчик событий поля
		private void SubScribe_FD_Inst_Build_Sec_Field(IRow row, IField field) {
			switch(field.Name) {
			}
			
		}
		
		// Отключение обработчика событий поля
		private void UnSubScribe_FD_Inst_Build_Sec_Field(IRow row, IField field) {
			switch(field.Name) {
			}
		}
		
		// ### Класс FD_Inst_Section ### 
		
		// Подписка на обработчик событий поля
		private void SubScribe_FD_Inst_Section_Field(IRow row, IField field) {
			switch(field.Name) {
			}
			
		}
		
		// Отключение обработчика событий поля
		private void UnSubScribe_FD_Inst_Section_Field(IRow row, IField field) {
			switch(field.Name) {
			}
		}
		
		// ### Класс FD_Inst_Sec_Files ### 
		
		// Подписка на обработчик событий поля
		private void SubScribe_FD_Inst_Sec_Files_Field(IRow row, IField field) {
			switch(field.Name) {
			}
			
		}
		
		// Отключение обработчика событий поля
		private void UnSubScribe_FD_Inst_Sec_Files_Field(IRow row, IField field) {
			switch(field.Name) {
			}
		}
		
		// ### Класс FD_Inst_Common ### 
		
		// Подписка на обработчик событий поля
		private void SubScribe_FD_Inst_Common_Field(IRow row, IField field) {
			switch(field.Name) {
			}
			
		}
		
		// Отключение обработчика событий поля
		private void UnSubScribe_FD_Inst_Common_Field(IRow row, IField field) {
			switch(field.Name) {
			}
		}
		
		
		// ------ Документ ----------
		
		public void SubScribe_Document(IDocument document) {
			
		}
		
		public void UnSubScribe_Document(IDocument document) {
			
		}
	}
}
