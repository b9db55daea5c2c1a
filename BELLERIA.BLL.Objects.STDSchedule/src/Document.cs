/*
 * Defines a schedule document with one row part, keyed "STDScheduleMain", and supplies that part's
 * collections, row containers, view columns and captions. The constructor runs initDocument, which
 * sets up the event processor, builds a template collection and row, and registers the working
 * collection in the piece collection; loadCollectionBack later reads that collection back from
 * there. The subscribe methods hook rows, fields, collections and documents, send row save, delete
 * and information events on to the Rise_ methods, and unsubscribe when those objects are disposed.
 * CleanResources disposes the event processor and nulls it, and after that every unsubscribe
 * method returns at once. Document_Constants gives static lookups like the instance overrides, but
 * returns null for unknown keys.
 */
using System;
using System.Data;
using System.Collections.Generic;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDSchedule
{
  public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, IFDCustomObjects
  {

    /// <summary>
    /// Used by initDocument and by every subscribe and unsubscribe method; CleanResources sets it
    /// to null.
    /// </summary>
    protected STDScheduleEvents event_processor = new STDScheduleEvents();

    /// <summary>
    /// The base constructor runs first, so manager_ and the other base state exist when
    /// initDocument uses them.
    /// </summary>
    public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew) : base(manager, sessionKey, typeName, readOnly, isNew)
    {
      initDocument();
    }

    /// <summary>
    /// The working collection is registered under STDScheduleMainKey; loadCollectionBack later
    /// casts that same entry back.
    /// </summary>
    void initDocument()
    {
      // Инициализация обработчика событий
      event_processor.Init(manager_, this);

      // Подписка на интересующие события (подпись документа)
      event_processor.SubScribe_Document(this);

      // Создание коллекции строк STDScheduleMain
      STDScheduleMainCollectionTemplate = new STDSchedule.STDScheduleMainCollection(STDScheduleMainKey, this, null, true);

      // Добавление коллекции STDScheduleMain в документ как шаблон
      this.addRowCollectionTemplate(STDScheduleMainCollectionTemplate);

      // Инициализация строки Main
      STDScheduleMainTemplate = new STDScheduleMain(manager_, this, null, null, null, true, STDScheduleMainKey);
      // Добавление строки Main в документ как шаблона
      this.addRowTemplate(STDScheduleMainTemplate);

      // Персонализация коллекции STDScheduleMain под конкретный документ
      STDScheduleMainCollection_ = new STDScheduleMainCollection(STDScheduleMainKey, this, null);

      // Добавление коллекции STDScheduleMain в список специфических объектов строки документа
      this.PieceCollectionAdd(STDScheduleMainKey, STDScheduleMainCollection_);
    }

    #region Implementation of STDSchedule
    public string STDScheduleMainCaption
    {
      // Decoded from a fixed Base64 string on every get and does not depend on culture, unlike
      // Document_Constants.Caption, which reads resources.
      get { return SystemUtils.StringFromBase64String("0KDQsNGB0L/QuNGB0LDQvdC40LU="); }
    }

    /// <summary>
    /// The exact-case key is used for the piece collection and for the case-sensitive switches in
    /// GetDefaultRowViewColumns and GetPartView.
    /// </summary>
    public const string STDScheduleMainKey = "STDScheduleMain";
    /// <summary>
    /// The lowercase form is matched after Key.ToLower() in PieceByKey and CreateRowContainer, so
    /// "STDSCHEDULEMAIN" matches there, while GetPartView("stdschedulemain") falls through to the
    /// base.
    /// </summary>
    public const string STDScheduleMainKey_Universal = "stdschedulemain";
    public STDScheduleMainCollection STDScheduleMainCollection { get { return this.STDScheduleMainCollection_; } }
    #endregion
    #region Override Methods
    /// <summary>
    /// Both overloads return a new, empty dictionary on each call, so this document type defines no
    /// statuses of its own.
    /// </summary>
    public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
    {
      return new Dictionary<Guid, string>();
    }

    public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
    {
      Dictionary<Guid, string> RetVal = new Dictionary<Guid, string>();
      return RetVal;
    }

    /// <summary>
    /// The explicit interface members call the public overrides, so a subclass override is used
    /// whether the caller goes through IDocument or the class.
    /// </summary>
    Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
    {
      return this.GetStatusesList(manager, Culture);
    }

    Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
    {
      return this.GetStatusesList(manager);
    }
    #endregion


    /// <summary>
    /// Set in initDocument; the template fields keep the objects passed to addRowCollectionTemplate
    /// and addRowTemplate.
    /// </summary>
    public IRowCollection STDScheduleMainCollectionTemplate = null;
    public IRow STDScheduleMainTemplate = null;
    public STDScheduleMainCollection STDScheduleMainCollection_ = null;

    #region Override methods
    /// <summary>
    /// Null or whitespace keys and unknown keys give null; the base implementation is never
    /// consulted here.
    /// </summary>
    public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
    {
      if (string.IsNullOrWhiteSpace(Key))
        return null;

      switch(Key.ToLower())
      {
        case STDScheduleMainKey_Universal:
          return this.STDScheduleMainCollection_;
        default:
          return null;
      }
    }

    public override DataTable CreateRowContainer(string Key)
    {
      if (string.IsNullOrWhiteSpace(Key))
        return null;

      switch (Key.ToLower())
      {
        case STDScheduleMainKey_Universal:
          // A new STDScheduleMain bound to the working collection is built only to read its
          // CreateContainer through IRow, and that DataTable is returned.
          return ((IRow)new STDScheduleMain(this.STDScheduleMainCollection_, null)).CreateContainer;
        default:
          return null;
      }
    }

    protected override bool LoadDocumentContent()
    {
      // If first statuses exist and none is set yet (Guid.Empty), the document moves to the first
      // of them before the base content loads.
      if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
      {
        DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
      }

      base.LoadDocumentContent();

      // Returns true whatever the base call returns.
      return true;
    }

    public override string TypeName { get { return "STDSchedule"; } }
    public override BELLERIA.BLL.Document.IDocument IDocument { get { return this; } }
    /// <summary>
    /// Each get builds a fresh, new, writable document with the same manager and session key.
    /// </summary>
    public override BELLERIA.BLL.Document.IDocument Template { get { return new Document(manager_, this.sessionKey_, this.TypeName, false, true); } }
    public override int Version { get { return 1; } }
    public override bool IsLoggable 
    { 
      get { return false; } 
    }
    #endregion

    #region Protected Functions
    protected override void loadCollectionBack()
    {
      // Runs before the base call and re-points the field at the stored entry; the cast throws if
      // that entry is not an STDScheduleMainCollection.
      STDScheduleMainCollection_ = (STDSchedule.STDScheduleMainCollection)PieceCollection_[STDScheduleMainKey];
      base.loadCollectionBack();
    }
    #endregion

    #region Subscribing to events
    /// <summary>
    /// The OnDispose hook makes the document's disposal call UnSubScribe_Document for it.
    /// </summary>
    public void SubScribe_Document(IDocument document)
    {
      event_processor.SubScribe_Document(document);
      (document as IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
    }
    public void SubScribe_Field(IRow row, IField field)
    {
      event_processor.SubScribe_Field(row, field);
      (field as IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
    }
    /// <summary>
    /// The row's events are forwarded to the document's Rise_ methods; disposal is caught on
    /// OnBeforeDispose, and each current field is subscribed only through the processor.
    /// </summary>
    public void SubScribe_Row(IRow row)
    {
      event_processor.SubScribe_Row(row);

      row.OnInformation += new InfoEvent(Document_OnInformationRow);
      row.OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
      row.OnDelete += new RowEvent(Document_Row_OnDelete);
      row.OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
      row.OnSave += new RowEvent(Document_Row_OnSave);
      (row as IFDDisposable).OnBeforeDispose+= new EventHandler(Document_Row_OnDispose);

      foreach( IField field in row.Fields)
      {
        event_processor.SubScribe_Field(row, field);
      }
    }
    public void SubScribe_RowCollection(IRowCollection rowCollection)
    {
      event_processor.SubScribe_RowCollection(rowCollection);
      ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
      (rowCollection as IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
    }

    /// <summary>
    /// The dispose handlers act only when the sender has the expected interface; any other sender
    /// is ignored.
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
        // The field's own ParentRow is passed as the row argument.
        UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
      }
    }

    /// <summary>
    /// Each forwarder passes the same args object on, so changes made by document-level listeners
    /// are visible to the row that raised the event.
    /// </summary>
    void Document_Row_OnSave(object sender, RowArgs e)
    {
      Rise_OnSaveRow(e);
    }
    void Document_Row_OnBeforeSave(object sender, RowCancelArgs e)
    {
      Rise_OnBeforeSaveRow(e);
    }
    void Document_Row_OnDelete(object sender, RowArgs e)
    {
      Rise_OnDeleteRow(e);
    }
    void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e)
    {
      Rise_OnBeforeDeleteRow(e);
    }
    void Document_OnInformationRow(object sender, InfoEventArg e)
    {
      Rise_OnInformation(e);
    }
    void Document_OnInformationRowCollection(object sender, InfoEventArg e)
    {
      Rise_OnInformation(e);
    }
    #endregion
    #region UnSubscribing to events
    public void UnSubScribe_Document(IDocument document)
    {
      // Guards against calls after CleanResources has nulled the processor; such calls do nothing.
      if (this.event_processor == null)
        return;
      event_processor.UnSubScribe_Document(document);
    }
    public void UnSubScribe_Field(IRow row, IField field)
    {
      if (this.event_processor == null)
        return;
      event_processor.UnSubScribe_Field(row, field);
    }
    /// <summary>
    /// Removing fresh delegates works because delegates with the same target and method compare
    /// equal to those added in SubScribe_Row.
    /// </summary>
    public void UnSubScribe_Row(IRow row)
    {
      if (this.event_processor == null)
        return;

      event_processor.UnSubScribe_Row(row);

      row.OnInformation -= new InfoEvent(Document_OnInformationRow);
      row.OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
      row.OnDelete -= new RowEvent(Document_Row_OnDelete);
      row.OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
      row.OnSave -= new RowEvent(Document_Row_OnSave);

      // Fields are null-checked here, since this path can run from a row's disposal.
      if (row.Fields != null)
      {
        foreach (IField field in row.Fields)
        {
          event_processor.UnSubScribe_Field(row, field);
        }
      }
    }
    public void UnSubScribe_RowCollection(IRowCollection rowCollection)
    {
      if (this.event_processor == null)
        return;
      event_processor.UnSubScribe_RowCollection(rowCollection);
      ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
    }

    /// <summary>
    /// The base cleanup runs first; then the processor is disposed and nulled, which is the state
    /// the unsubscribe guards test.
    /// </summary>
    protected override void CleanResources(bool force)
    {
      base.CleanResources(force);
      if (this.event_processor != null)
        this.event_processor.Dispose();
      this.event_processor = null;
    }
    #endregion

    #region Implementation of IFDCustomObjects
    public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
    {
      // The match is case-sensitive on STDScheduleMainKey; other parts go to the base.
      switch (part)
      {
        case STDScheduleMainKey:
          return STDScheduleMain_Constants.GetDefaultViewColumns(culture);
        default:
          return base.GetDefaultRowViewColumns(part, culture);
      }
    }
    public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
    {
      // Only "viewSTDScheduleMain" is served here, which is the name GetPartView returns for the
      // main part.
      switch (view_name)
      {
        case "viewSTDScheduleMain":
          return STDScheduleMain_Constants.GetViewColumns_viewSTDScheduleMain(culture);
        default:
          return base.GetViewColumns(view_name, culture);
      }
    }
    public override string GetPartView(string part)
    {
      switch (part)
      {
        case STDScheduleMainKey:
          return "viewSTDScheduleMain";
        default:
          return base.GetPartView(part);
      }
    }
    /// <summary>
    /// Delegates to Document_Constants, which gives the same view name used for the main part.
    /// </summary>
    public override string GetDocumentView()
    {
      return BELLERIA.BLL.Objects.STDSchedule.Document_Constants.GetDocumentView();
    }
    #endregion

  }

  /// <summary>
  /// Static lookups that match the Document overrides, except that unknown keys give null instead
  /// of calling a base.
  /// </summary>
  public static class Document_Constants
  {
    public static string PartCaption(string part, System.Globalization.CultureInfo culture)
    {
      switch (part)
      {
        case "STDScheduleMain":
          return BELLERIA.BLL.Objects.STDSchedule.STDScheduleMain_Constants.STDScheduleMain_Caption(culture);
        default:
          return null;
      }
    }

    /// <summary>
    /// ResourceManager.GetString falls back through parent cultures and gives null if "Caption" is
    /// absent from every culture checked.
    /// </summary>
    public static string Caption(System.Globalization.CultureInfo Culture)
    {
      System.Resources.ResourceManager rm = global::BELLERIA.BLL.Objects.STDSchedule.Resources.Document.ResourceManager;
      string RetVal = rm.GetString("Caption", Culture);
      return RetVal;
    }
    /// <summary>
    /// Always returns an empty dictionary; the resource manager is fetched but not read.
    /// </summary>
    public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
    {
      Dictionary<Guid, string> RetVal = new Dictionary<Guid, string>();
      System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDSchedule.Resources.Document.ResourceManager;
      return RetVal;
    }

    public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
    {
      switch (part)
      {
        case "STDScheduleMain":
          return STDScheduleMain_Constants.GetDefaultViewColumns(culture);
        default:
          return null; 
      }
    }
    public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
    {
      switch (view_name)
      {
        case "viewSTDScheduleMain":
          return STDScheduleMain_Constants.GetViewColumns_viewSTDScheduleMain(culture);
        default:
          return null; 
      }
    }
    public static string GetPartView(string part)
    {
      switch (part)
      {
        case "STDScheduleMain":
          return "viewSTDScheduleMain";
        default:
          return null; 
      }
    }
    public static string GetDocumentView()
    {
      // The whole-document view is the same view used for the STDScheduleMain part.
      return "viewSTDScheduleMain";
    }
  }
}
