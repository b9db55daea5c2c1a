/*
 * Wires UI events for FDLanguage documents. Init stores the managers and the document control,
 * then runs the four registration steps in a fixed order: field, row, row collection, document.
 * The framework calls the subscribe and unsubscribe methods, which route by the TypeName of the
 * row or collection. FDLanguage field calls are then routed further by field name, but no branch
 * in any switch attaches a handler. The four dictionaries keep action lists per key, and the
 * Get*ActionList helpers create each list on first request.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDLanguages;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.GUI.Win.Fields;
using System.Collections.Generic;

namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
  /// <summary>
  /// The constructor does no setup, so Init must be called before any method that reads the
  /// managers or the action dictionaries.
  /// </summary>
  public class FDLanguagesUIEvents : IObjectUISubscriber
  {
    /// <summary>
    /// These three references stay null until Init assigns them.
    /// </summary>
    public IDocumentManager Manager = null;
    public IGUIManager GUIManager = null;
    public IDocumentControl document_control = null;

    /// <summary>
    /// Словарь действий по полям
    /// </summary>
    protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
    /// <summary>
    /// Словарь действий по строкам
    /// </summary>
    protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
    /// <summary>
    /// Словарь действий по коллекциям строк
    /// </summary>
    protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
    /// <summary>
    /// Словарь действий по документам
    /// </summary>
    protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

    public FDLanguagesUIEvents() : base()
    {
    }
    /// <summary>
    /// Registration runs after the three references are stored, so the Register* methods can rely
    /// on Manager, GUIManager and document_control being set.
    /// </summary>
    public void Init(IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
    {
      Manager = manager;
      GUIManager = guimanager;
      document_control = documentControl;

      RegisterFieldGUIActions();
      RegisterRowGUIActions();
      RegisterRowCollectionGUIActions();
      RegisterDocumentGUIActions();
    }
    #region Subscribe - Добавление событий в список

    public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
    {
    }
    public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
    {
    }
    /// <summary>
    /// Routes by row type. A null Row throws NullReferenceException when TypeName is read, and any
    /// type other than FDLanguage falls through to default and does nothing.
    /// </summary>
    public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
      {
      switch (Row.TypeName)
      {
        case "FDLanguage": SubScribe_FDLanguage_Field(Row, FieldControl, Field); break;
        default: break;
      }
    }
    /// <summary>
    /// Mirrors SubScribe_Field with the same routing, so every type handled there should be handled
    /// here too.
    /// </summary>
    public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      switch (Row.TypeName)
      {
        case "FDLanguage": UnSubScribe_FDLanguage_Field(Row, FieldControl, Field); break;
        default: break;
      }
    }
    /// <summary>
    /// Every row type reaches the default branch, so row controls get no subscriptions.
    /// </summary>
    public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
    {
      switch (Row.TypeName)
      {
        default: break;
      }
    }
    public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
    {
      switch (Row.TypeName)
      {
        default: break;
      }
    }
    /// <summary>
    /// Every collection type reaches the default branch, so collection controls get no
    /// subscriptions.
    /// </summary>
    public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
    {
      switch (rowCollection.TypeName)
      {
        default: break;
      }
    }
    public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
    {
      switch (rowCollection.TypeName)
      {
        default: break;
      }
    }

    #endregion
    #region Добавление действий
    /// <summary>
    /// Добавление действий по полям
    /// </summary>
    private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
    {
      // The key joins part and field with an underscore, so "FDLanguage" and "Name" give
      // "FDLanguage_Name". The lookup and the creation both use this key, so repeated calls return
      // the same list.
      if (actions_field.ContainsKey(partname + "_" + fieldname))
        return actions_field[partname + "_" + fieldname];
      else
      {
        List<IGUIFieldAction> list = new List<IGUIFieldAction>();
        actions_field.Add(partname + "_" + fieldname, list);
        return list;
      }
    }
    /// <summary>
    /// Добавление действий по строкам
    /// </summary>
    private List<IGUIRowAction> GetRowActionList(string partname)
    {
      // Row lists use the key partname + "_Row", and this dictionary is separate from the field
      // one, so a field named "Row" cannot collide with it.
      if (actions_row.ContainsKey(partname + "_Row"))
        return actions_row[partname + "_Row"];
      else
      {
        List<IGUIRowAction> list = new List<IGUIRowAction>();
        actions_row.Add(partname + "_Row", list);
        return list;
      }
    }
    /// <summary>
    /// Добавление действий по коллекциям строк
    /// </summary>
    private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
    {
      // The key is partname + "_RowCollection", and a missing key gets a new empty list stored
      // under it.
      if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
        return actions_rowcollection[partname + "_RowCollection"];
      else
      {
        List<IGUIRowCollectionAction> list = new List<IGUIRowCollectionAction>();
        actions_rowcollection.Add(partname + "_RowCollection", list);
        return list;
      }
    }
    /// <summary>
    /// Добавление действий по документам
    /// </summary>
    private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
    {
      // Unlike the other helpers, this one uses the event name unchanged as the key.
      if (actions_document.ContainsKey(docevent))
        return actions_document[docevent];
      else
      {
        List<IGUIDocumentAction> list = new List<IGUIDocumentAction>();
        actions_document.Add(docevent, list);
        return list;
      }
    }

    #endregion
    #region Регистрация действий
    /// <summary>
    /// Регистрация действий по полям
    /// </summary>
    private void RegisterFieldGUIActions()
    {
      // The body only declares a null local, so the field action dictionary gets no entries here.
      IGUIFieldAction action = null;
    }
    /// <summary>
    /// Регистрация действий по строкам
    /// </summary>
    private void RegisterRowGUIActions()
    {
      IGUIRowAction action = null;
    }
    /// <summary>
    /// Регистрация действий по коллекциям строк
    /// </summary>
    private void RegisterRowCollectionGUIActions()
    {
      IGUIRowCollectionAction action = null;
    }
    /// <summary>
    /// Регистрация действий по документам и событиям документов
    /// </summary>
    private void RegisterDocumentGUIActions()
    {
      IGUIDocumentAction action = null;
    }
    #endregion
    #region Собственные события

    #region ******************** FDLanguage ********************
    /// <summary>
    /// Подписки на события для полей FDLanguage
    /// </summary>
    private void SubScribe_FDLanguage_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      // Routes by field name. Only the default branch exists, so no FDLanguage field gets a
      // handler.
      switch (Field.Name)
      {
        default: break;
      }
    }
    /// <summary>
    /// Подписки на события для полей FDLanguage
    /// </summary>
    private void UnSubScribe_FDLanguage_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      switch (Field.Name)
      {
        default: break;
      }
    }
    #endregion
    #endregion
  }
}
