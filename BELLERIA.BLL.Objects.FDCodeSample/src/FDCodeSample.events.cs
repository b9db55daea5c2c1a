/*
 * Routes subscription calls from a document manager to handlers chosen first by row type name and
 * then by field name, and keeps named lists of field, row, row-collection and document actions.
 * Init must run first: it stores the manager and document, then calls the four registration
 * methods in field, row, row-collection, document order. The four action dictionaries are state
 * shared by the get-or-create helpers and Dispose, which disposes each stored action that
 * implements IDisposable and empties every list and dictionary. The field subscription methods
 * ignore rows whose type name matches none of the three listed names.
 */
namespace BELLERIA.BLL.Objects.FDCodeSample
{
  using System;
  using System.Collections.Generic;
  using BELLERIA;
  using BELLERIA.BLL;
  using BELLERIA.BLL.Document;
  using BELLERIA.Constants;
  
  public class FDCodeSampleEvents : IObjectSubscriber, IDisposable
  {
    /// <summary>
    /// Set by Init and reset to null by Dispose.
    /// </summary>
    public IDocument Document = null;
    public IDocumentManager Manager = null;

    /// <summary>
    /// Drops the manager and document references first, then for each dictionary disposes the
    /// actions and empties the lists before clearing the dictionary itself. The dictionaries stay
    /// non-null afterwards, so the get-or-create helpers would still work on this instance.
    /// </summary>
    public void Dispose()
    {
      Document = null;
      Manager = null;
      // The dictionaries are protected and not readonly, so a subclass may have set one to null;
      // the check skips it then.
      if (actions_field != null)
      {
        foreach (KeyValuePair<string, List<IBLLFieldAction>> pair in actions_field)
        {
          for (int i = 0; i < pair.Value.Count; i++)
          {
            IBLLFieldAction action = pair.Value[i]; 
            if (action is IDisposable )
              (action as IDisposable).Dispose();
              action = null;
          }
          // Emptying the list after disposing its entries leaves no references to disposed actions
          // in the dictionary.
          pair.Value.Clear();
        }
        actions_field.Clear();
      }

      if (actions_row != null)
      {
        foreach (KeyValuePair<string, List<IBLLRowAction>> pair in actions_row)
        {
          for (int i = 0; i < pair.Value.Count; i++)
          {
            IBLLRowAction action = pair.Value[i]; 
            if (action is IDisposable )
              (action as IDisposable).Dispose();
              action = null;
          }
          pair.Value.Clear();
        }
        actions_row.Clear();
      }
      if (actions_rowcollection != null)
      {
        foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> pair in actions_rowcollection)
        {
          for (int i = 0; i < pair.Value.Count; i++)
          {
            IBLLRowCollectionAction action = pair.Value[i]; 
            if (action is IDisposable )
              (action as IDisposable).Dispose();
              action = null;
          }
          pair.Value.Clear();
        }
        actions_rowcollection.Clear();
      }

      if (actions_document != null )
      {
        foreach (KeyValuePair<string, List<IBLLDocumentAction>> pair in actions_document)
        {
          for (int i = 0; i < pair.Value.Count; i++)
          {
            IBLLDocumentAction action = pair.Value[i]; 
            if (action is IDisposable )
              (action as IDisposable).Dispose();
              action = null;
          }
          pair.Value.Clear();
        }
        actions_document.Clear();
      }
    }
    

    /// <summary>
    /// The manager and document are assigned before the registration calls so that those methods
    /// can read them.
    /// </summary>
    public void Init(IDocumentManager manager, IDocument document)
    {
      Manager = manager;
      this.Document = document;
      RegisterFieldBLLActions();
      RegisterRowBLLActions();
      RegisterRowCollectionBLLActions();
      RegisterDocumentBLLActions();
    }
    
    /// <summary>
    /// Field keys are part name, underscore, field name: part "Code" with field "Text" gives
    /// "Code_Text".
    /// </summary>
    protected Dictionary<string,List<IBLLFieldAction>> actions_field = new Dictionary<string,List<IBLLFieldAction>>();
    /// <summary>
    /// Row keys are the part name plus "_Row", e.g. "Code_Row".
    /// </summary>
    protected Dictionary<string,List<IBLLRowAction>> actions_row = new Dictionary<string,List<IBLLRowAction>>();
    /// <summary>
    /// Row-collection keys are the part name plus "_RowCollection".
    /// </summary>
    protected Dictionary<string,List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string,List<IBLLRowCollectionAction>>();
    /// <summary>
    /// Document keys are the event name exactly as passed.
    /// </summary>
    protected Dictionary<string,List<IBLLDocumentAction>> actions_document = new Dictionary<string,List<IBLLDocumentAction>>();
    /// <summary>
    /// Get-or-create: returns the stored list, or adds and returns an empty one, so callers can
    /// append without checking. Distinct pairs can yield one key, as part "A_B" with field "C" and
    /// part "A" with field "B_C" both give "A_B_C", and then share one list.
    /// </summary>
    private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
    {
      if (actions_field.ContainsKey(partname + "_" + fieldname))
      {
        return actions_field[partname + "_" + fieldname];
      }
      else
      {
        List<IBLLFieldAction> list = new List<IBLLFieldAction>();
        actions_field.Add(partname + "_" + fieldname, list);
        return list;
      }
    }
    
    /// <summary>
    /// Same get-or-create pattern as the field helper, keyed by the part name plus "_Row".
    /// </summary>
    private List<IBLLRowAction> GetRowActionList(string partname)
    {
      if (actions_row.ContainsKey(partname  + "_Row"))
      {
        return actions_row[partname +  "_Row"];
      }
      else
      {
        List<IBLLRowAction> list = new List<IBLLRowAction>();
        actions_row.Add(partname  + "_Row", list);
        return list;
      }
    }
    
    private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
    {
      if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
      {
        return actions_rowcollection[partname + "_RowCollection"];
      }
      else
      {
        List<IBLLRowCollectionAction> list = new List<IBLLRowCollectionAction>();
        actions_rowcollection.Add(partname + "_RowCollection", list);
        return list;
      }
    }

    /// <summary>
    /// The event name is the key as is, so any two callers passing the same string share one list.
    /// </summary>
    private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
    {
      if (actions_document.ContainsKey(docevent))
      {
        return actions_document[docevent];
      }
      else
      {
        List<IBLLDocumentAction> list = new List<IBLLDocumentAction>();
        actions_document.Add(docevent, list);
        return list;
      }
    }

    
    private void RegisterFieldBLLActions()
    {
      IBLLFieldAction action=null;
  
    }
  
    private void RegisterRowBLLActions()
    {
      IBLLRowAction action=null;
  
    }
  
    private void RegisterRowCollectionBLLActions()
    {
      IBLLRowCollectionAction action=null;
  
    }
  
    private void RegisterDocumentBLLActions()
    {
      IBLLDocumentAction action=null;
  
    }
  
    
    /// <summary>
    /// Reads row.TypeName, so a null row throws NullReferenceException; the three listed type names
    /// go to their own handler.
    /// </summary>
    public void SubScribe_Field(IRow row, IField field)
    {
      switch (row.TypeName)
      {
        case "FDCodeSampleTree":
          SubScribe_FDCodeSampleTree_Field(row, field);
          break;
        case "FDCodeSampleCode":
          SubScribe_FDCodeSampleCode_Field(row, field);
          break;
        case "FDCodeSampleCodeComment":
          SubScribe_FDCodeSampleCodeComment_Field(row, field);
          break;
      }
    }

    /// <summary>
    /// Mirrors SubScribe_Field with the same three type names, each sent to its unsubscribe
    /// handler.
    /// </summary>
    public void UnSubScribe_Field(IRow row, IField field)
    {
      switch (row.TypeName)
      {
        case "FDCodeSampleTree":
          UnSubScribe_FDCodeSampleTree_Field(row, field);
          break;
        case "FDCodeSampleCode":
          UnSubScribe_FDCodeSampleCode_Field(row, field);
          break;
        case "FDCodeSampleCodeComment":
          UnSubScribe_FDCodeSampleCodeComment_Field(row, field);
          break;
      }
    }

    /// <summary>
    /// A null row throws here when TypeName is read.
    /// </summary>
    public void SubScribe_Row(IRow row)
    {
      string rowTypeName = row.TypeName;
      switch (rowTypeName)
      {
      }
    }
    
    public void UnSubScribe_Row(IRow row)
    {
      string rowTypeName = row.TypeName;
      switch (rowTypeName)
      {
      }
    }
    
    /// <summary>
    /// A null collection throws here when TypeName is read.
    /// </summary>
    public void SubScribe_RowCollection(IRowCollection rowCollection)
    {
      string rowCollectionTypeName = rowCollection.TypeName;
      switch (rowCollectionTypeName)
      {
      }
    }

    public void UnSubScribe_RowCollection(IRowCollection rowCollection)
    {
      string rowCollectionTypeName = rowCollection.TypeName;
      switch (rowCollectionTypeName)
      {
      }
    }
    

    
    /// <summary>
    /// Reads field.Name, so a null field throws NullReferenceException for rows of this type.
    /// </summary>
    private void  SubScribe_FDCodeSampleTree_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }
    
    private void  UnSubScribe_FDCodeSampleTree_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }
    
    private void  SubScribe_FDCodeSampleCode_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }
    
    private void  UnSubScribe_FDCodeSampleCode_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }
    
    private void  SubScribe_FDCodeSampleCodeComment_Field(IRow row, IField field)
    {
      switch (field.Name)
      {
      }
    }
    
    private void  UnSubScribe_FDCodeSampleCodeComment_Field(IRow row, IField field)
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

  }
}
