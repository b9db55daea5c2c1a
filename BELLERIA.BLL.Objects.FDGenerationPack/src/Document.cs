/*
 * Defines a document type made of several tabular parts, each reached by a string key.
 * Construction wires up an event processor and then, for each part, registers a template
 * collection and a template row. For most parts it also creates an empty working collection and
 * adds it to the base piece collection under the same key. Two parts, FDGenGenerators and
 * FDGPARMList, get templates and default view columns but no working collection, so key lookups
 * return null for them. Subscription methods forward rows, fields, collections and documents to
 * the event processor and relay row save, delete and information events through the base Rise_
 * methods. Dispose events trigger unsubscription, and CleanResources disposes the processor, after
 * which every UnSubScribe method returns without acting.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.Common;

using System.Data;
using System.Globalization;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{      
  /// <summary>
  /// Acts both as the document and as its own object subscriber: rows, fields and collections are
  /// handed to the SubScribe methods below, which attach handlers that re-raise their events at
  /// document level.
  /// </summary>
  public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
  {
    // Табличные части и строки документа для шаблона.
    public BELLERIA.BLL.Document.IRowCollection FDGenPackSettingsCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGenPackSettingsTemplate;
    /// <summary>
    /// FDGenGenerators has no key constant; its name appears as a literal in initDocument,
    /// GetDefaultRowViewColumns and GetPartView, so all three must change together.
    /// </summary>
    public BELLERIA.BLL.Document.IRowCollection FDGenGeneratorsCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGenGeneratorsTemplate;
    public BELLERIA.BLL.Document.IRowCollection FDGenPackWPCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGenPackWPTemplate;
    public BELLERIA.BLL.Document.IRowCollection FDGenPackDocCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGenPackDocTemplate;
    public BELLERIA.BLL.Document.IRowCollection FDGen_FDAppCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGen_FDAppTemplate;
    public BELLERIA.BLL.Document.IRowCollection FDGenInstallersCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGenInstallersTemplate;
    /// <summary>
    /// FDGPARMList is likewise keyed only by string literals, in the same three places as
    /// FDGenGenerators.
    /// </summary>
    public BELLERIA.BLL.Document.IRowCollection FDGPARMListCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGPARMListTemplate;
    public BELLERIA.BLL.Document.IRowCollection FDGenPackLibsCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGenPackLibsTemplate;
    public BELLERIA.BLL.Document.IRowCollection FDGenDocToDBCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGenDocToDBTemplate;
    public BELLERIA.BLL.Document.IRowCollection FDGenPackAPPCollectionTemplate;
    public BELLERIA.BLL.Document.IRow FDGenPackAPPTemplate;

    #region "Константы документа"
    /// <summary>
    /// The exact-case key is used when registering and reloading the working collection and in the
    /// view lookups, while the _Universal twin is what PieceByKey and CreateRowContainer compare
    /// after lowercasing the caller's key; the two must stay equal ignoring case, e.g.
    /// "FDGenPackSettings" lowercases to "fdgenpacksettings".
    /// </summary>
    public const string FDGenPackSettingsKey = "FDGenPackSettings";
    public const string FDGenPackSettingsKey_Universal = "fdgenpacksettings";

    /// <summary>
    /// Decodes a Base64 constant through SystemUtils.StringFromBase64String on every read; nothing
    /// is cached.
    /// </summary>
    public string FDGenPackSettingsCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutC4"); } }
    // Типизированная часть
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettingsCollection FDGenPackSettingsCollection_ = null;
    /// <summary>
    /// Returns a collection of instances of FDGenPackSettings part
    /// </summary>
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettingsCollection FDGenPackSettingsCollection { get { return FDGenPackSettingsCollection_; } }
    /// <summary>
    /// Same key, caption and typed-collection pattern as the settings part; each later part repeats
    /// it with its own constant pair.
    /// </summary>
    public const string FDGenPackWPKey = "FDGenPackWP";
    public const string FDGenPackWPKey_Universal = "fdgenpackwp";

    public string FDGenPackWPCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQoNCc"); } }
    // Типизированная часть
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackWPCollection FDGenPackWPCollection_ = null;
    /// <summary>
    /// Returns a collection of instances of FDGenPackWP part
    /// </summary>
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackWPCollection FDGenPackWPCollection { get { return FDGenPackWPCollection_; } }
    public const string FDGenPackDocKey = "FDGenPackDoc";
    public const string FDGenPackDocKey_Universal = "fdgenpackdoc";

    public string FDGenPackDocCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGL"); } }
    // Типизированная часть
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackDocCollection FDGenPackDocCollection_ = null;
    /// <summary>
    /// Returns a collection of instances of FDGenPackDoc part
    /// </summary>
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackDocCollection FDGenPackDocCollection { get { return FDGenPackDocCollection_; } }
    public const string FDGen_FDAppKey = "FDGen_FDApp";
    public const string FDGen_FDAppKey_Universal = "fdgen_fdapp";

    public string FDGen_FDAppCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40Y8="); } }
    // Типизированная часть
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGen_FDAppCollection FDGen_FDAppCollection_ = null;
    /// <summary>
    /// Returns a collection of instances of FDGen_FDApp part
    /// </summary>
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGen_FDAppCollection FDGen_FDAppCollection { get { return FDGen_FDAppCollection_; } }
    public const string FDGenInstallersKey = "FDGenInstallers";
    public const string FDGenInstallersKey_Universal = "fdgeninstallers";

    public string FDGenInstallersCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvdGB0YLQsNC70Y/RgtC+0YDRiw=="); } }
    // Типизированная часть
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenInstallersCollection FDGenInstallersCollection_ = null;
    /// <summary>
    /// Returns a collection of instances of FDGenInstallers part
    /// </summary>
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenInstallersCollection FDGenInstallersCollection { get { return FDGenInstallersCollection_; } }
    public const string FDGenPackLibsKey = "FDGenPackLibs";
    public const string FDGenPackLibsKey_Universal = "fdgenpacklibs";

    public string FDGenPackLibsCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60Lg="); } }
    // Типизированная часть
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackLibsCollection FDGenPackLibsCollection_ = null;
    /// <summary>
    /// Returns a collection of instances of FDGenPackLibs part
    /// </summary>
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackLibsCollection FDGenPackLibsCollection { get { return FDGenPackLibsCollection_; } }
    public const string FDGenDocToDBKey = "FDGenDocToDB";
    public const string FDGenDocToDBKey_Universal = "fdgendoctodb";

    public string FDGenDocToDBCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGLINCyINGD0YHRgtCw0L3QvtCy0LrRgw=="); } }
    // Типизированная часть
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenDocToDBCollection FDGenDocToDBCollection_ = null;
    /// <summary>
    /// Returns a collection of instances of FDGenDocToDB part
    /// </summary>
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenDocToDBCollection FDGenDocToDBCollection { get { return FDGenDocToDBCollection_; } }
    public const string FDGenPackAPPKey = "FDGenPackAPP";
    public const string FDGenPackAPPKey_Universal = "fdgenpackapp";

    public string FDGenPackAPPCaption { get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC/0YDQuNC70L7QttC10L3QuNGP"); } }
    // Типизированная часть
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackAPPCollection FDGenPackAPPCollection_ = null;
    /// <summary>
    /// Returns a collection of instances of FDGenPackAPP part
    /// </summary>
    public BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackAPPCollection FDGenPackAPPCollection { get { return FDGenPackAPPCollection_; } }

    #endregion
    /// <summary>
    /// Fixed at 1 for this document class.
    /// </summary>
    public override int Version
    {
      get
      {
        return 1;
      }
    }
    /// <summary>
    /// Created by a field initializer, so it already exists when the constructor body calls
    /// initDocument; CleanResources sets it to null, which the UnSubScribe guards rely on.
    /// </summary>
    protected FDGenerationPackEvents event_processor = new FDGenerationPackEvents();
    #region "Конструктор"

    /// <summary>
    /// Every instance runs initDocument after the base constructor, including the fresh instances
    /// returned by Template.
    /// </summary>
    public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
      : base(manager, sessionKey, typeName, readOnly, isNew)
    {
      initDocument();
    }

    /// <summary>
    /// Инициализация документа. Создание табличных частей и прочее.
    /// </summary>
    private void initDocument()
    {
      // Calls the processor's SubScribe_Document directly rather than this class's
      // SubScribe_Document, so no OnDispose handler is attached to the document itself here.
      event_processor.Init(manager_,this);
      event_processor.SubScribe_Document(this);
      // Создание системных таблиц КЛАССА
      FDGenPackSettingsCollectionTemplate = new FDGenPackSettingsCollection(FDGenPackSettingsKey, this, null, true);
      addRowCollectionTemplate(FDGenPackSettingsCollectionTemplate);
      // Template rows are built with null row data and the final flag set to true, mirroring the
      // flag passed to the template collection above.
      FDGenPackSettingsTemplate = new FDGenPackSettings(manager_, this, null, null, null, true, FDGenPackSettingsKey);
      addRowTemplate(FDGenPackSettingsTemplate);
      // табличная часть Генераторы
      FDGenGeneratorsCollectionTemplate = new FDGenGeneratorsCollection("FDGenGenerators", this, null, true);
      addRowCollectionTemplate(FDGenGeneratorsCollectionTemplate);
      FDGenGeneratorsTemplate = new FDGenGenerators(manager_, this, null, null, null, true, "FDGenGenerators");
      addRowTemplate(FDGenGeneratorsTemplate);
      // Создание системных таблиц КЛАССА
      FDGenPackWPCollectionTemplate = new FDGenPackWPCollection(FDGenPackWPKey, this, null, true);
      addRowCollectionTemplate(FDGenPackWPCollectionTemplate);
      FDGenPackWPTemplate = new FDGenPackWP(manager_, this, null, null, null, true, FDGenPackWPKey);
      addRowTemplate(FDGenPackWPTemplate);
      // Создание системных таблиц КЛАССА
      FDGenPackDocCollectionTemplate = new FDGenPackDocCollection(FDGenPackDocKey, this, null, true);
      addRowCollectionTemplate(FDGenPackDocCollectionTemplate);
      FDGenPackDocTemplate = new FDGenPackDoc(manager_, this, null, null, null, true, FDGenPackDocKey);
      addRowTemplate(FDGenPackDocTemplate);
      // Создание системных таблиц КЛАССА
      FDGen_FDAppCollectionTemplate = new FDGen_FDAppCollection(FDGen_FDAppKey, this, null, true);
      addRowCollectionTemplate(FDGen_FDAppCollectionTemplate);
      FDGen_FDAppTemplate = new FDGen_FDApp(manager_, this, null, null, null, true, FDGen_FDAppKey);
      addRowTemplate(FDGen_FDAppTemplate);
      // Создание системных таблиц КЛАССА
      FDGenInstallersCollectionTemplate = new FDGenInstallersCollection(FDGenInstallersKey, this, null, true);
      addRowCollectionTemplate(FDGenInstallersCollectionTemplate);
      FDGenInstallersTemplate = new FDGenInstallers(manager_, this, null, null, null, true, FDGenInstallersKey);
      addRowTemplate(FDGenInstallersTemplate);
      // Like FDGenGenerators, this template is registered but no working collection follows for it
      // further down.
      FDGPARMListCollectionTemplate = new FDGPARMListCollection("FDGPARMList", this, null, true);
      addRowCollectionTemplate(FDGPARMListCollectionTemplate);
      FDGPARMListTemplate = new FDGPARMList(manager_, this, null, null, null, true, "FDGPARMList");
      addRowTemplate(FDGPARMListTemplate);
      // Создание системных таблиц КЛАССА
      FDGenPackLibsCollectionTemplate = new FDGenPackLibsCollection(FDGenPackLibsKey, this, null, true);
      addRowCollectionTemplate(FDGenPackLibsCollectionTemplate);
      FDGenPackLibsTemplate = new FDGenPackLibs(manager_, this, null, null, null, true, FDGenPackLibsKey);
      addRowTemplate(FDGenPackLibsTemplate);
      // Создание системных таблиц КЛАССА
      FDGenDocToDBCollectionTemplate = new FDGenDocToDBCollection(FDGenDocToDBKey, this, null, true);
      addRowCollectionTemplate(FDGenDocToDBCollectionTemplate);
      FDGenDocToDBTemplate = new FDGenDocToDB(manager_, this, null, null, null, true, FDGenDocToDBKey);
      addRowTemplate(FDGenDocToDBTemplate);
      // Создание системных таблиц КЛАССА
      FDGenPackAPPCollectionTemplate = new FDGenPackAPPCollection(FDGenPackAPPKey, this, null, true);
      addRowCollectionTemplate(FDGenPackAPPCollectionTemplate);
      FDGenPackAPPTemplate = new FDGenPackAPP(manager_, this, null, null, null, true, FDGenPackAPPKey);
      addRowTemplate(FDGenPackAPPTemplate);
      // Создание пустых табличных частей для строк
      // Коллекция для таблицы FDGenPackSettings
      FDGenPackSettingsCollection_ = new FDGenPackSettingsCollection(FDGenPackSettingsKey, this, null);
      // Registered under the exact-case key; loadCollectionBack reads the collection back by this
      // same key, so the two must match.
      PieceCollectionAdd(FDGenPackSettingsKey, FDGenPackSettingsCollection_);
      // Коллекция для таблицы FDGenPackWP
      FDGenPackWPCollection_ = new FDGenPackWPCollection(FDGenPackWPKey, this, null);
      PieceCollectionAdd(FDGenPackWPKey, FDGenPackWPCollection_);
      // Коллекция для таблицы FDGenPackDoc
      FDGenPackDocCollection_ = new FDGenPackDocCollection(FDGenPackDocKey, this, null);
      PieceCollectionAdd(FDGenPackDocKey, FDGenPackDocCollection_);
      // Коллекция для таблицы FDGen_FDApp
      FDGen_FDAppCollection_ = new FDGen_FDAppCollection(FDGen_FDAppKey, this, null);
      PieceCollectionAdd(FDGen_FDAppKey, FDGen_FDAppCollection_);
      // Коллекция для таблицы FDGenInstallers
      FDGenInstallersCollection_ = new FDGenInstallersCollection(FDGenInstallersKey, this, null);
      PieceCollectionAdd(FDGenInstallersKey, FDGenInstallersCollection_);
      // Коллекция для таблицы FDGenPackLibs
      FDGenPackLibsCollection_ = new FDGenPackLibsCollection(FDGenPackLibsKey, this, null);
      PieceCollectionAdd(FDGenPackLibsKey, FDGenPackLibsCollection_);
      // Коллекция для таблицы FDGenDocToDB
      FDGenDocToDBCollection_ = new FDGenDocToDBCollection(FDGenDocToDBKey, this, null);
      PieceCollectionAdd(FDGenDocToDBKey, FDGenDocToDBCollection_);
      // Коллекция для таблицы FDGenPackAPP
      FDGenPackAPPCollection_ = new FDGenPackAPPCollection(FDGenPackAPPKey, this, null);
      PieceCollectionAdd(FDGenPackAPPKey, FDGenPackAPPCollection_);
    }
     
    /// <summary>
    /// Отдает значения статусов документа в виде коллекции с ключами в виде идентификаторов статусов.
    /// Для документа данного класса статусы не определены, поэтому коллекция пуста.
    /// </summary>
    public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
    {
      // A new empty dictionary is returned on each call, so a caller adding entries affects no
      // other caller.
      Dictionary<Guid, string> stats = new Dictionary<Guid, string>();
      return stats;
    }
    /// <summary>
    /// Отдает значения статусов документа в виде коллекции с ключами в виде идентификаторов статусов.
    /// Для документа данного класса статусы не определены, поэтому коллекция пуста.
    /// </summary>
    public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
    {
      Dictionary<Guid, string> stats = new Dictionary<Guid, string>();
      return stats;
    }
    /// <summary>
    /// The explicit interface members forward to the public overrides, so calls made through
    /// IDocument reach the same virtual methods as direct calls.
    /// </summary>
    Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager, string Culture)
    {
      return this.GetStatusesList(manager, Culture);
    }

    Dictionary<Guid, string> BELLERIA.BLL.Document.IDocument.GetStatusesList(IDocumentManager manager)
    {
      return this.GetStatusesList(manager);
    }
    /// <summary>
    /// Возвращает часть по ключу Key
    /// </summary>
    public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
    {
      // Null, empty or whitespace keys yield null without reaching the switch.
      if (string.IsNullOrWhiteSpace(Key))
        return null;
      // Matching ignores case: "FDGENPACKWP" lowercases to "fdgenpackwp" and returns
      // FDGenPackWPCollection_.
      switch (Key.ToLower())
      {
        case FDGenPackSettingsKey_Universal: return FDGenPackSettingsCollection_;
        case FDGenPackWPKey_Universal: return FDGenPackWPCollection_;
        case FDGenPackDocKey_Universal: return FDGenPackDocCollection_;
        case FDGen_FDAppKey_Universal: return FDGen_FDAppCollection_;
        case FDGenInstallersKey_Universal: return FDGenInstallersCollection_;
        case FDGenPackLibsKey_Universal: return FDGenPackLibsCollection_;
        case FDGenDocToDBKey_Universal: return FDGenDocToDBCollection_;
        case FDGenPackAPPKey_Universal: return FDGenPackAPPCollection_;
        // Unknown keys return null, as do "FDGenGenerators" and "FDGPARMList", which have no case
        // here.
        default: return null;
      }
    }
    /// <summary>
    /// Создает шаблон строки в зависимости от переданного ключа
    /// </summary>
    public override DataTable CreateRowContainer(string Key)
    {
      // Null, empty or whitespace keys yield null.
      if (string.IsNullOrWhiteSpace(Key))
        return null;
      switch (Key.ToLower())
      {
        // Builds a throwaway row bound to the working collection with null data, casts it to IRow
        // and returns its CreateContainer table; each call creates a new row object.
        case FDGenPackSettingsKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings(FDGenPackSettingsCollection_, null)).CreateContainer;
        case FDGenPackWPKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackWP(FDGenPackWPCollection_, null)).CreateContainer;
        case FDGenPackDocKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackDoc(FDGenPackDocCollection_, null)).CreateContainer;
        case FDGen_FDAppKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BELLERIA.BLL.Objects.FDGenerationPack.FDGen_FDApp(FDGen_FDAppCollection_, null)).CreateContainer;
        case FDGenInstallersKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BELLERIA.BLL.Objects.FDGenerationPack.FDGenInstallers(FDGenInstallersCollection_, null)).CreateContainer;
        case FDGenPackLibsKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackLibs(FDGenPackLibsCollection_, null)).CreateContainer;
        case FDGenDocToDBKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BELLERIA.BLL.Objects.FDGenerationPack.FDGenDocToDB(FDGenDocToDBCollection_, null)).CreateContainer;
        case FDGenPackAPPKey_Universal: return ((BELLERIA.BLL.Document.IRow)new BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackAPP(FDGenPackAPPCollection_, null)).CreateContainer;
        default: return null;
      }
    }

    /// <summary>
    /// Returns true regardless of what the base load does.
    /// </summary>
    protected override bool LoadDocumentContent()
    {
      // Устанавливаем первоначальное состояние документа. Это состояние хранится 
      // в ячейке первого доступного для создания состояния.
      if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
      {
        // Takes the first entry of the first-status list.
        DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
      }
      // Base loading runs after the initial status is set.
      base.LoadDocumentContent();
      return true;
    }
    public override string TypeName
    {
      get
      {
        // Passed to the new instance in Template, so templates carry this same type name.
        return "FDGenerationPack";
      }
    }
    /// <summary>
    /// Returns instance of the current object
    /// </summary>
    public override BELLERIA.BLL.Document.IDocument IDocument
    {
      get
      {
        return this;
      }
    }
    /// <summary>
    /// Создает экземпляр шаблона документа
    /// </summary>
    public override BELLERIA.BLL.Document.IDocument Template
    {
      get
      {
        // Each read builds a new writable (readOnly false), new (isNew true) document on the same
        // manager and session key, with its own event processor and collections.
        return new BELLERIA.BLL.Objects.FDGenerationPack.Document(manager_, sessionKey_, TypeName, false, true);
      }
    }
    /// <summary>
    /// Документ не является логируемым (без истории)
    /// </summary>
    public override bool IsLoggable
    {
      get
      {
        // Reported as false unconditionally.
        return false;
      }
    }
    /// <summary>
    /// Выравнивание содержимого типизированных коллекций
    /// </summary>
    protected override void loadCollectionBack()
    {
      // Re-reads each typed field from PieceCollection_ by its exact-case key, so the fields point
      // at whatever collection the base now holds; the cast throws InvalidCastException if another
      // type is stored under a key.
      FDGenPackSettingsCollection_ = (FDGenPackSettingsCollection)PieceCollection_[FDGenPackSettingsKey];
      FDGenPackWPCollection_ = (FDGenPackWPCollection)PieceCollection_[FDGenPackWPKey];
      FDGenPackDocCollection_ = (FDGenPackDocCollection)PieceCollection_[FDGenPackDocKey];
      FDGen_FDAppCollection_ = (FDGen_FDAppCollection)PieceCollection_[FDGen_FDAppKey];
      FDGenInstallersCollection_ = (FDGenInstallersCollection)PieceCollection_[FDGenInstallersKey];
      FDGenPackLibsCollection_ = (FDGenPackLibsCollection)PieceCollection_[FDGenPackLibsKey];
      FDGenDocToDBCollection_ = (FDGenDocToDBCollection)PieceCollection_[FDGenDocToDBKey];
      FDGenPackAPPCollection_ = (FDGenPackAPPCollection)PieceCollection_[FDGenPackAPPKey];
      // Base work runs only after all eight typed fields are refreshed.
      base.loadCollectionBack();
    }

    /// <summary>
    /// The document must implement IFDDisposable: the as-cast would give null and the += would then
    /// throw NullReferenceException.
    /// </summary>
    public void SubScribe_Document(BELLERIA.BLL.Document.IDocument document)
    {
      event_processor.SubScribe_Document(document);
      ((object)document as BELLERIA.IFDDisposable).OnDispose += Document_OnDispose;
    }

    /// <summary>
    /// The field must implement IFDDisposable for the same reason; its dispose handler later
    /// unsubscribes it through its ParentRow.
    /// </summary>
    public void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
    {
      event_processor.SubScribe_Field(row,field);
      ((object)field as BELLERIA.IFDDisposable).OnDispose += Document_Field_OnDispose;
    }

    /// <summary>
    /// Attaches five row events plus OnBeforeDispose, then subscribes each field through the
    /// processor directly, so fields subscribed here get no Document_Field_OnDispose handler.
    /// </summary>
    public void SubScribe_Row(BELLERIA.BLL.Document.IRow row)
    {
      event_processor.SubScribe_Row(row);
      row.OnInformation += Document_OnInformationRow;
      row.OnBeforeDelete += Document_Row_OnBeforeDelete;
      row.OnDelete += Document_Row_OnDelete;
      row.OnBeforeSave += Document_Row_OnBeforeSave;
      row.OnSave += Document_Row_OnSave;
      ((BELLERIA.IFDDisposable)row).OnBeforeDispose += Document_Row_OnDispose;
      foreach (IField field in row.Fields)
        event_processor.SubScribe_Field(row,field);

    }

    /// <summary>
    /// The collection must be castable to IRowCollectionEvents, and must implement IFDDisposable
    /// for the OnDispose line to succeed.
    /// </summary>
    public void SubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      event_processor.SubScribe_RowCollection(rowCollection);
      ((BELLERIA.BLL.Document.IRowCollectionEvents)(object)rowCollection).OnInformation += Document_OnInformationRowCollection;
      ((object)rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
    }

    /// <summary>
    /// Senders of any other type are ignored.
    /// </summary>
    private void Document_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IDocument)
        UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
    }
    private void Document_RowCollection_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IRowCollection)
        UnSubScribe_RowCollection(sender as BELLERIA.BLL.Document.IRowCollection);
    }
    /// <summary>
    /// Hooked to the row's OnBeforeDispose, so unsubscription runs before the row finishes
    /// disposing.
    /// </summary>
    private void Document_Row_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IRow)
        UnSubScribe_Row(sender as BELLERIA.BLL.Document.IRow);
    }
    /// <summary>
    /// The row is taken from the field's ParentRow, not passed in.
    /// </summary>
    private void Document_Field_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IField)
        UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow,sender as BELLERIA.BLL.Document.IField);
    }

    /// <summary>
    /// Each relay passes the same args instance on to the base Rise_ method rather than a copy.
    /// </summary>
    private void Document_Row_OnSave(object sender, RowArgs e)
    {
      Rise_OnSaveRow(e);
    }

    /// <summary>
    /// The RowCancelArgs object from the row is handed on as is to Rise_OnBeforeSaveRow.
    /// </summary>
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

    /// <summary>
    /// Row and collection information events both end in the same Rise_OnInformation call.
    /// </summary>
    private void Document_OnInformationRow(object sender, InfoEventArg e)
    {
      Rise_OnInformation(e);
    }
    private void Document_OnInformationRowCollection(object sender, InfoEventArg e)
    {
      Rise_OnInformation(e);
    }

    public void UnSubScribe_Document(BELLERIA.BLL.Document.IDocument document)
    {
      // After CleanResources has nulled the processor, unsubscription becomes a no-op.
      if (event_processor == null)
        return;
      event_processor.UnSubScribe_Document(document);
    }

    public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IField field)
    {
      if (event_processor == null)
        return;
      event_processor.UnSubScribe_Field(row, field);
    }

    /// <summary>
    /// When the processor is null the early return also skips removing this document's own row
    /// handlers.
    /// </summary>
    public void UnSubScribe_Row(BELLERIA.BLL.Document.IRow row)
    {
      if (event_processor == null)
        return;
      event_processor.UnSubScribe_Row(row);
      row.OnInformation -= Document_OnInformationRow;
      row.OnBeforeDelete -= Document_Row_OnBeforeDelete;
      row.OnDelete -= Document_Row_OnDelete;
      row.OnBeforeSave -= Document_Row_OnBeforeSave;
      row.OnSave -= Document_Row_OnSave;
      // A row whose Fields is null skips field unsubscription.
      if (row.Fields != null)
        foreach (IField field in row.Fields)
          event_processor.UnSubScribe_Field(row, field);
    }

    public void UnSubScribe_RowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      if (event_processor == null)
        return;
      // Only the OnInformation handler is removed here.
      event_processor.UnSubScribe_RowCollection(rowCollection);
      ((BELLERIA.BLL.Document.IRowCollectionEvents)(object)rowCollection).OnInformation -= Document_OnInformationRowCollection;
    }

    /// <summary>
    /// The base cleanup runs first with the same force flag; the null check means a second call
    /// skips disposing the processor.
    /// </summary>
    protected override void CleanResources(bool force)
    {
      base.CleanResources(force);
      if (event_processor != null)
      {
        event_processor.Dispose();
        event_processor = null;
      }
    }
    /// <summary>
    /// Matches exact-case part names, unlike PieceByKey, so "fdgenpackwp" falls through to the
    /// base; all ten parts are covered, including the two literal-keyed ones.
    /// </summary>
    public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
    {
      switch (part)
      {
        case FDGenPackSettingsKey: return FDGenPackSettings_Constants.GetDefaultViewColumns(culture);
        case "FDGenGenerators": return FDGenGenerators_Constants.GetDefaultViewColumns(culture);
        case FDGenPackWPKey: return FDGenPackWP_Constants.GetDefaultViewColumns(culture);
        case FDGenPackDocKey: return FDGenPackDoc_Constants.GetDefaultViewColumns(culture);
        case FDGen_FDAppKey: return FDGen_FDApp_Constants.GetDefaultViewColumns(culture);
        case FDGenInstallersKey: return FDGenInstallers_Constants.GetDefaultViewColumns(culture);
        case "FDGPARMList": return FDGPARMList_Constants.GetDefaultViewColumns(culture);
        case FDGenPackLibsKey: return FDGenPackLibs_Constants.GetDefaultViewColumns(culture);
        case FDGenDocToDBKey: return FDGenDocToDB_Constants.GetDefaultViewColumns(culture);
        case FDGenPackAPPKey: return FDGenPackAPP_Constants.GetDefaultViewColumns(culture);
        default: return base.GetDefaultRowViewColumns(part, culture);
      }
    }
    /// <summary>
    /// Only "viewFDGenPackSettings" is resolved here; any other view name goes to the base.
    /// </summary>
    public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
    {
      switch (view_name)
      {
        case "viewFDGenPackSettings": return FDGenPackSettings_Constants.GetViewColumns_viewFDGenPackSettings(culture);
        default: return base.GetViewColumns(view_name, culture);
      }
    }
    /// <summary>
    /// Only the settings part has a named view; the other known parts return null explicitly so the
    /// base is not consulted, and unknown parts go to the base.
    /// </summary>
    public override string GetPartView(string part)
    {
      switch (part)
      {
        case FDGenPackSettingsKey: return "viewFDGenPackSettings";
        case "FDGenGenerators": return null;
        case FDGenPackWPKey: return null;
        case FDGenPackDocKey: return null;
        case FDGen_FDAppKey: return null;
        case FDGenInstallersKey: return null;
        case "FDGPARMList": return null;
        case FDGenPackLibsKey: return null;
        case FDGenDocToDBKey: return null;
        case FDGenPackAPPKey: return null;
        default: return base.GetPartView(part);
      }
    }
    /// <summary>
    /// The document as a whole uses the same view as the settings part.
    /// </summary>
    public override string GetDocumentView()
    {
      return "viewFDGenPackSettings";
    }
    #endregion
  }
}
