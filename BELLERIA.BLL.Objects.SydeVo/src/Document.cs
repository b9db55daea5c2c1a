/*
 * Defines the SydeVo document type and the event processor that goes with it. The constructor runs
 * initDocument, which initialises a SydeVoEvents instance and then registers a template
 * collection, a template row and a live collection for the SydeVo part and for the SydeVo_LOG
 * part. PieceByKey and CreateRowContainer look parts up by a case-insensitive key. Each SydeVo row
 * calls back into SubScribe_Row while it is built; that hands the row and its fields to the
 * processor and relays the row's save, delete and information events to the document's Rise_
 * methods. Dispose events route back into the UnSubScribe_ methods, which do nothing once
 * CleanResources has cleared the processor.
 */
using System;
using System.Data;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.SydeVo
{
  /// <summary>Документ <br /><br />
  /// <table border="0">
  /// <tr><td><b>Код:</b></td><td>SydeVo</td></tr>
  /// </table>
  /// </summary>
  public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, IDocument, IEventable, BELLERIA.IFDCustomObjects
  {
    /// <summary>
    /// Template collection and row for the "SydeVo" part, registered through
    /// addRowCollectionTemplate and addRowTemplate; only SydeVoCollection_ holds live rows.
    /// </summary>
    public IRowCollection SydeVoCollectionTemplate;
    public IRow SydeVoTemplate;
    /// <summary>Шаблон набора строк "Object Log" </summary>
    public IRowCollection SydeVo_LOGCollectionTemplate;
    /// <summary>Шаблон строки "Object Log" </summary>
    public IRow SydeVo_LOGTemplate;

    /// <summary>
    /// Part key used to register the collection in PieceCollection_ and checked against
    /// row.TypeName in SydeVoEvents; PieceByKey and CreateRowContainer match its lowercase form
    /// instead.
    /// </summary>
    public const string SydeVoKey = "SydeVo";
    /// <summary>
    /// Must stay equal to SydeVoKey.ToLower(), because PieceByKey and CreateRowContainer lower the
    /// incoming key and switch on this constant.
    /// </summary>
    public const string SydeVoKey_Universal = "sydevo";

    /// <summary>Object Log </summary>
    public const string SydeVo_LOGKey = "SydeVo_LOG";
    /// <summary>Object Log (мультиязычный идентификатор) <br /><b>Изменять нельзя!</b></summary>
    public const string SydeVo_LOGKey_Universal = "sydevo_log";

    /// <summary>Object Log </summary>
    public const string SydeVo_LOGCaption = "Object Log";

    #region Предопределенная вкладка оформления документа
    /// <summary>
    /// Caption of the predefined design tab, decoded from Base64 text on every read; SydeVo.initRow
    /// decodes the same text as its row caption.
    /// </summary>
    public string SydeVoCaption
    {
      get { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC80LXQtNC40YbQuNC90YHQutC+0Lkg0L7RgNCz0LDQvdC40LfQsNGG0LjQuA=="); }
    }
    #endregion
    
    /// <summary>
    /// Live row collection of the SydeVo part; null until initDocument assigns it, and reassigned
    /// from PieceCollection_ in loadCollectionBack.
    /// </summary>
    public SydeVoCollection SydeVoCollection_ = null;
    public SydeVoCollection SydeVoCollection
    {
      get { return SydeVoCollection_; }
    }
    /// <summary>Object Log </summary>
    public SydeVo_LOGCollection SydeVo_LOGCollection_ = null;
    /// <summary>Object Log </summary>
    public SydeVo_LOGCollection SydeVo_LOGCollection
    {
      get { return SydeVo_LOGCollection_; }
    }

    /// <summary>
    /// Fixed at 1 for this document type.
    /// </summary>
    public override int Version
    {
      get { return 1; }
    }
    
    /// <summary>
    /// Created with the instance, so it already exists when the constructor body calls
    /// initDocument; CleanResources sets it to null, and each UnSubScribe_ method checks for that.
    /// </summary>
    protected SydeVoEvents event_processor = new SydeVoEvents();

    /// <summary>
    /// Every argument goes unchanged to the base document; the typed collections and templates
    /// exist only after initDocument returns.
    /// </summary>
    public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew):
      base(manager, sessionKey, typeName, readOnly, isNew)
    {
      initDocument();
    }
    
    
    /// <summary>
    /// Init must run before any row is created, since the row constructors call back into
    /// SubScribe_Row and reach the event processor. Each template is registered before its live
    /// collection, matching the order for the "SydeVo" part and the "SydeVo_LOG" part.
    /// </summary>
    private void initDocument()
    {
      event_processor.Init(manager_, this);
      event_processor.SubScribe_Document(this);
      // Template objects get a null parent and the trailing true flag, and the template row passes
      // true for its template argument; with a null parent, SydeVo.initRow skips its
      // collection-declaration block for that row.
      SydeVoCollectionTemplate = new SydeVoCollection(SydeVoKey, this, null, true);
      base.addRowCollectionTemplate(SydeVoCollectionTemplate);
      SydeVoTemplate = new SydeVo(manager_, this, null, null, null, true, SydeVoKey);
      base.addRowTemplate(SydeVoTemplate);
      // The live collection is stored under SydeVoKey, and loadCollectionBack reads it back by the
      // same key, so the two must stay equal.
      SydeVoCollection_ = new SydeVoCollection(SydeVoKey, this, null);
      base.PieceCollectionAdd(SydeVoKey, SydeVoCollection_);
      SydeVo_LOGCollectionTemplate = new SydeVo_LOGCollection(SydeVo_LOGKey, this, null, true);
      base.addRowCollectionTemplate(SydeVo_LOGCollectionTemplate);
      // The log part repeats the same four steps, keyed by SydeVo_LOGKey.
      SydeVo_LOGTemplate = new SydeVo_LOG(manager_, this, null, null, null, true, SydeVo_LOGKey);
      base.addRowTemplate(SydeVo_LOGTemplate);
      SydeVo_LOGCollection_ = new SydeVo_LOGCollection(SydeVo_LOGKey, this, null);
      base.PieceCollectionAdd(SydeVo_LOGKey, SydeVo_LOGCollection_);
    }
    
    /// <summary>
    /// A new empty dictionary comes back on every call, so this document type offers no statuses;
    /// the overload with a culture behaves the same.
    /// </summary>
    public override System.Collections.Generic.Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
    {
      System.Collections.Generic.Dictionary<Guid, string> res = new System.Collections.Generic.Dictionary<Guid, string>();
      return res;
    }
    
    public override System.Collections.Generic.Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
    {
      System.Collections.Generic.Dictionary<Guid, string> res = new System.Collections.Generic.Dictionary<Guid, string>();
      return res;
    }

    /// <summary>
    /// The explicit interface members forward to the public overrides, so a call through IDocument
    /// gives the same empty result as a call on the class.
    /// </summary>
    System.Collections.Generic.Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
    {
      return GetStatusesList(manager, Culture);
    }
    
    System.Collections.Generic.Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
    {
      return GetStatusesList(manager);
    }
    
    public override IRowCollection PieceByKey(string Key)
    {
      if (string.IsNullOrWhiteSpace(Key))  return null;
      // The key is lowered before matching, so "SYDEVO_LOG" becomes "sydevo_log" and returns the
      // log collection; null, empty, whitespace-only and unknown keys give null.
      switch (Key.ToLower())
      {
        case SydeVoKey_Universal:
          return SydeVoCollection_;
        case SydeVo_LOGKey_Universal:
          return SydeVo_LOGCollection_;
        default:
          return null;
      }
    }

    /// <summary>
    /// A temporary row is attached to the matching live collection with a null parent row, only so
    /// its CreateContainer table can be read. Keys resolve as in PieceByKey. For the SydeVo part,
    /// building that row runs initRow, which passes the row to SubScribe_Row when its Document is
    /// an IObjectSubscriber.
    /// </summary>
    public override DataTable CreateRowContainer(string Key)
    {
      if (string.IsNullOrWhiteSpace(Key))  return null;
      switch (Key.ToLower())
      {
        case SydeVoKey_Universal:
          return ((IRow)new BELLERIA.BLL.Objects.SydeVo.SydeVo(SydeVoCollection, null)).CreateContainer;
        case SydeVo_LOGKey_Universal:
          return ((IRow)new BELLERIA.BLL.Objects.SydeVo.SydeVo_LOG(SydeVo_LOGCollection, null)).CreateContainer;
        default:
          return null;
      }
    }
    
    /// <summary>
    /// Загрузка всех строк набора и установка статусов
    /// </summary>
    protected override bool LoadDocumentContent()
    {
      // The status changes only when the status model has first statuses and no status is set yet
      // (StatusID is Guid.Empty). The first listed entry is chosen before the rows load; a status
      // that is already set is left alone.
      if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == System.Guid.Empty)
      {
        DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
      }
      base.LoadDocumentContent();
      // The base result is not passed on; this override returns true.
      return true;
    }
    
    public override string TypeName
    {
      get
      {
        // Returns SydeVoKey whatever typeName the constructor received.
        return SydeVoKey;
      }
    }
    
    public override BELLERIA.BLL.Document.IDocument IDocument
    {
      get
      {
        return this;
      }
    }
    
    public override IDocument Template
    {
      get
      {
        // Each read builds a fresh, writable, new Document with the same manager and session. That
        // reruns initDocument, so every read yields its own templates and collections.
        return new Document(manager_, sessionKey_, TypeName, false, true);
      }
    }
    
    /// <summary>
    /// Document-level logging is on, while the SydeVo row itself reports IsLoggable as false.
    /// </summary>
    public override bool IsLoggable
    {
      get
      {
        return true;
      }
    }

    
    protected override void loadCollectionBack()
    {
      // The typed fields are re-read from PieceCollection_ by their keys before the base step
      // runs; a stored piece of another type makes the cast throw InvalidCastException.
      SydeVoCollection_ = (SydeVoCollection) PieceCollection_[SydeVoKey];
      SydeVo_LOGCollection_ = (SydeVo_LOGCollection) PieceCollection_[SydeVo_LOGKey];
      base.loadCollectionBack();
    }

    
    public void SubScribe_Document(IDocument document)
    {
      // After handing the document to the processor, this attaches Document_OnDispose, so the
      // document is unsubscribed when it is disposed.
      event_processor.SubScribe_Document(document);
      (document as BELLERIA.IFDDisposable).OnDispose += Document_OnDispose;
    }
    
    public void SubScribe_Field(IRow row, IField field)
    {
      event_processor.SubScribe_Field(row, field);
      (field as BELLERIA.IFDDisposable).OnDispose += Document_Field_OnDispose;
    }
    public void SubScribe_Row(IRow row)
    {
      // SydeVo.initRow calls this as its last step, so the row's fields are already present. The
      // row goes to the processor, and its information, delete and save events are relayed to the
      // document. OnBeforeDispose unsubscribes it, and each field present now is passed to the
      // processor.
      event_processor.SubScribe_Row(row);
      ((IRowEvents)row).OnInformation += new InfoEvent(Document_OnInformationRow);
      ((IRowEvents)row).OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
      ((IRowEvents)row).OnDelete += new RowEvent(Document_Row_OnDelete);
      ((IRowEvents)row).OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
      ((IRowEvents)row).OnSave += new RowEvent(Document_Row_OnSave);
      (row as BELLERIA.IFDDisposable).OnBeforeDispose += Document_Row_OnDispose;
      foreach (IField item in row.Fields)
      {
        event_processor.SubScribe_Field(row, item);
      }
    }
    public void SubScribe_RowCollection(IRowCollection rowCollection)
    {
      // Relays collection information events to the document and unsubscribes the collection when
      // it is disposed.
      event_processor.SubScribe_RowCollection(rowCollection);
      ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
      (rowCollection as BELLERIA.IFDDisposable).OnDispose += Document_RowCollection_OnDispose;
    }

    /// <summary>
    /// Each of the four dispose handlers checks the sender's type and routes to the matching
    /// UnSubScribe_ method; a sender of any other type is ignored.
    /// </summary>
    private void Document_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IDocument)
      {
        UnSubScribe_Document(sender as BELLERIA.BLL.Document.IDocument);
      }
    }
    
    private void Document_RowCollection_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IRowCollection)
      {
        UnSubScribe_RowCollection(sender as IRowCollection);
      }
    }
    
    private void Document_Row_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IRow)
      {
        UnSubScribe_Row(sender as IRow);
      }
    }
    
    private void Document_Field_OnDispose(object sender, EventArgs e)
    {
      if (sender is BELLERIA.BLL.Document.IField)
      {
        // The field's ParentRow becomes the row argument, so the processor dispatches on that
        // row's TypeName.
        UnSubScribe_Field((sender as IField).ParentRow, sender as IField);
      }
    }
    
    private void Document_Row_OnSave(object sender, RowArgs e)
    {
      // Save, delete and information handlers pass their event args to the document's Rise_
      // methods unchanged, so a document listener receives the same RowCancelArgs that the row
      // raised.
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
    public void UnSubScribe_Document(IDocument document)
    {
      // Once CleanResources has cleared event_processor, every UnSubScribe_ method returns here,
      // so dispose events that arrive after cleanup do nothing.
      if (event_processor == null)  return;
      event_processor.UnSubScribe_Document(document);
    }
    
    public void UnSubScribe_Field(IRow row, IField field)
    {
      if (event_processor == null)  return;
      event_processor.UnSubScribe_Field(row, field);
    }
    
    public void UnSubScribe_Row(IRow row)
    {
      if (event_processor == null)  return;
      // The handlers added in SubScribe_Row are removed by the same method groups, then each field
      // is unsubscribed; the null check on Fields skips that loop when Fields is null.
      event_processor.UnSubScribe_Row(row);
      ((IRowEvents)row).OnInformation -= Document_OnInformationRow;
      ((IRowEvents)row).OnBeforeDelete -= Document_Row_OnBeforeDelete;
      ((IRowEvents)row).OnDelete -= Document_Row_OnDelete;
      ((IRowEvents)row).OnBeforeSave -= Document_Row_OnBeforeSave;
      ((IRowEvents)row).OnSave -= Document_Row_OnSave;
      if (row.Fields != null)
      {
        foreach (IField item in row.Fields)
        {
          event_processor.UnSubScribe_Field(row, item);
        }
      }
    }
    
    public void UnSubScribe_RowCollection(IRowCollection rowCollection)
    {
      if (event_processor == null)  return;
      event_processor.UnSubScribe_RowCollection(rowCollection);
      ((IRowCollectionEvents)rowCollection).OnInformation -= Document_OnInformationRowCollection;
    }
    
    protected override void CleanResources(bool force)
    {
      // Base cleanup runs first, then the processor is disposed and cleared so later UnSubScribe_
      // calls return early.
      base.CleanResources(force);
      if (event_processor != null)
      {
        event_processor.Dispose();
        event_processor = null;
      }
    }
  }

  /// <summary>Обработчик событий </summary>
  public class SydeVoEvents : IObjectSubscriber, IDisposable
  {
    /// <summary>Объект, вызвавший события </summary>
    public IDocument Document = null;
    
    /// <summary>Менеджер документов </summary>
    public IDocumentManager Manager = null;
    
    /// <summary>
    /// The four tables map a string key to a list of actions; the Get...ActionList helpers below
    /// build the keys.
    /// </summary>
    protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IBLLFieldAction>> actions_field = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IBLLFieldAction>>();
    protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IBLLRowAction>> actions_row = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IBLLRowAction>>();
    protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IBLLRowCollectionAction>> actions_rowcollection = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IBLLRowCollectionAction>>();
    protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IBLLDocumentAction>> actions_document = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IBLLDocumentAction>>();
    /// <summary>
    /// Every action that implements IDisposable is disposed, each list is emptied and then each
    /// dictionary is emptied; the Document and Manager references are dropped first.
    /// </summary>
    public void Dispose()
    {
      this.Document = null;
      Manager = null;
      if (actions_field != null)
      {
        foreach (var item in actions_field)
        {
          for (int i = 0; i < item.Value.Count; i++)
          {
            var a = item.Value[i];
            if (a is IDisposable) (a as IDisposable).Dispose();
            a = null;
          }
          item.Value.Clear();
        }
        actions_field.Clear();
      }
      if (actions_row != null)
      {
        foreach (var item in actions_row)
        {
          for (int i = 0; i < item.Value.Count; i++)
          {
            var a = item.Value[i];
            if (a is IDisposable) (a as IDisposable).Dispose();
            a = null;
          }
          item.Value.Clear();
        }
        actions_row.Clear();
      }
      if (actions_rowcollection != null)
      {
        foreach (var item in actions_rowcollection)
        {
          for (int i = 0; i < item.Value.Count; i++)
          {
            var a = item.Value[i];
            if (a is IDisposable) (a as IDisposable).Dispose();
            a = null;
          }
          item.Value.Clear();
        }
        actions_rowcollection.Clear();
      }
      if (actions_document != null)
      {
        foreach (var item in actions_document)
        {
          for (int i = 0; i < item.Value.Count; i++)
          {
            var a = item.Value[i];
            if (a is IDisposable) (a as IDisposable).Dispose();
            a = null;
          }
          item.Value.Clear();
        }
        actions_document.Clear();
      }
    }

    /// <summary>Инициализация</summary>
    public void Init(IDocumentManager manager, IDocument document)
    {
      // The manager and document are stored before the four register steps run, which go in the
      // order field, row, collection, document.
      Manager = manager;
      this.Document = document;
      RegisterFieldBLLActions();
      RegisterRowBLLActions();
      RegisterRowCollectionBLLActions();
      RegisterDocumentBLLActions();
    }
    
    private System.Collections.Generic.List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
    {
      // Get-or-create lookup: an empty list is added on the first request for a key, so callers
      // can append without checking. The key joins part and field with an underscore; for example,
      // part "SydeVo" and field "TypeEx" give "SydeVo_TypeEx".
      if (actions_field.ContainsKey(partname + "_" + fieldname))
      {
        return actions_field[partname + "_" + fieldname];
      }
      else
      {
        System.Collections.Generic.List<IBLLFieldAction> res = new System.Collections.Generic.List<IBLLFieldAction>();
        actions_field.Add(partname + "_" + fieldname, res);
        return res;
      }
    }
    
    private System.Collections.Generic.List<IBLLRowAction> GetRowActionList(string partname)
    {
      // Same get-or-create lookup, keyed by the part name plus "_Row", for example "SydeVo_Row".
      if (actions_row.ContainsKey(partname + "_Row"))
      {
        return actions_row[partname + "_Row"];
      }
      else
      {
        System.Collections.Generic.List<IBLLRowAction> res = new System.Collections.Generic.List<IBLLRowAction>();
        actions_row.Add(partname + "_Row", res);
        return res;
      }
    }
    
    private System.Collections.Generic.List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
    {
      // Keyed by the part name plus "_RowCollection", for example "SydeVo_LOG_RowCollection".
      if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
      {
        return actions_rowcollection[partname + "_RowCollection"];
      }
      else
      {
        System.Collections.Generic.List<IBLLRowCollectionAction> res = new System.Collections.Generic.List<IBLLRowCollectionAction>();
        actions_rowcollection.Add(partname + "_RowCollection", res);
        return res;
      }
    }
    
    private System.Collections.Generic.List<IBLLDocumentAction> GetDocumentActionList(string docevent)
    {
      // Document action lists use the event name itself as their key.
      if (actions_document.ContainsKey(docevent))
      {
        return actions_document[docevent];
      }
      else
      {
        System.Collections.Generic.List<IBLLDocumentAction> res = new System.Collections.Generic.List<IBLLDocumentAction>();
        actions_document.Add(docevent, res);
        return res;
      }
    }
    private void RegisterFieldBLLActions()
    {
      IBLLFieldAction a = null;
    }
    private void RegisterRowBLLActions()
    {
      IBLLRowAction a = null;
    }
    private void RegisterRowCollectionBLLActions()
    {
      IBLLRowCollectionAction a = null;
    }
    private void RegisterDocumentBLLActions()
    {
      IBLLDocumentAction a = null;
    }
    
    /// <summary>
    /// Only rows whose TypeName is SydeVoKey are sent on to field subscription; log rows and other
    /// row types are ignored.
    /// </summary>
    public void SubScribe_Field(IRow row, IField field)
    {
      switch (row.TypeName)
      {
        case BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey:
          SubScribe_SydeVo_Field(row, field);
          break;
      }
    }
      
    public void UnSubScribe_Field(IRow row, IField field)
    {
      // Mirrors SubScribe_Field: only rows whose TypeName is SydeVoKey reach
      // UnSubScribe_SydeVo_Field.
      switch (row.TypeName)
      {
        case BELLERIA.BLL.Objects.SydeVo.Document.SydeVoKey:
          UnSubScribe_SydeVo_Field(row, field);
          break;
      }
    }
    public void SubScribe_Row(IRow row)
    {
      switch (row.TypeName)
      {
      }
    }
    public void UnSubScribe_Row(IRow row)
    {
      switch (row.TypeName)
      {
      }
    }
    
    public void SubScribe_RowCollection(IRowCollection rowCollection)
    {
      switch (rowCollection.TypeName)
      {
      }
    }
    
    public void UnSubScribe_RowCollection(IRowCollection rowCollection)
    {
      switch (rowCollection.TypeName)
      {
      }
    }
    
    
    
    private void SubScribe_SydeVo_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }
    
    private void UnSubScribe_SydeVo_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }
    
    public void SubScribe_Document(IDocument document)
    {
    }
    
    public void UnSubScribe_Document(IDocument document)
    {
    }

    public SydeVoEvents(){}
  }
}
