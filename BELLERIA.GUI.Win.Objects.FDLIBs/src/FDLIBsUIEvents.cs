/*
 * Routes subscribe and unsubscribe calls for field controls to per-type handlers chosen by the
 * row's type name, and keeps four dictionaries that map string keys to lists of GUI actions for
 * fields, rows, row collections and document events. Init stores the document manager, GUI manager
 * and document control first and only then runs the four registration steps, so registration code
 * can rely on those fields. The private Get*ActionList helpers return the list stored under a key,
 * or create, store and return an empty one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.Resources;
using BELLERIA.GUI;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDLIBs
{
  public class FDLIBsUIEvents: BELLERIA.GUI.Win.IObjectUISubscriber
  {
    /// <summary>
    /// Set only by Init; until Init runs this and the two fields below stay null.
    /// </summary>
    public BELLERIA.BLL.IDocumentManager Manager = null;   
    public IGUIManager GUIManager = null;
    public IDocumentControl document_control = null;

    /// <summary>
    /// Keyed by partname + "_" + fieldname, so part "FDLIBs" and field "Title" share the single
    /// list under "FDLIBs_Title".
    /// </summary>
    protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
    /// <summary>
    /// Keyed by partname + "_Row", e.g. "FDLIBs_Row".
    /// </summary>
    protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
    /// <summary>
    /// Keyed by partname + "_RowCollection", e.g. "FDLIBs_RowCollection".
    /// </summary>
    protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
    /// <summary>
    /// Keyed by the document event name as given, with no suffix added.
    /// </summary>
    protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();


    public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
    {
      Manager = manager;
      GUIManager = guimanager;
      document_control = documentControl;

      // The registration calls come after the assignments above so that any action built here can
      // read Manager, GUIManager and document_control.
      RegisterFieldGUIActions();
      RegisterRowGUIActions();
      RegisterRowCollectionGUIActions();
      RegisterDocumentGUIActions();
    }




    public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
    {
    }

    public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
    {
    }

    public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      // Dispatch is by the row's type name; a row of any other type matches no case and the call
      // returns without doing anything.
      switch (Row.TypeName)
      {
        case "FDLIBs":
          SubScribe_FDLIBs_Field(Row, FieldControl, Field);
          break;
        case "FDLIBs_Platforms":
          SubScribe_FDLIBs_Platforms_Field(Row, FieldControl, Field);
          break;
      }
    }

    public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      // Mirrors SubScribe_Field, so the same row type reaches the matching unsubscribe handler.
      switch (Row.TypeName)
      {
        case "FDLIBs":
          UnSubScribe_FDLIBs_Field(Row, FieldControl, Field);
          break;
        case "FDLIBs_Platforms":
          UnSubScribe_FDLIBs_Platforms_Field(Row, FieldControl, Field);
          break;
      }
    }

    public void SubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, IRowControl RowControl)
    {
      switch (Row.TypeName)
      {
      }
    }

    public void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, IRowControl RowControl)
    {
      switch (Row.TypeName)
      {
      }
    }


    public void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
    {
      switch (rowCollection.TypeName)
      {
      }
    }

    public void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
    {
      switch (rowCollection.TypeName)
      {
      }
    }


    /// <summary>
    /// Builds the key once per lookup as partname + "_" + fieldname; on a miss it adds a new empty
    /// list, so the caller can append to the returned list and the additions are seen by later
    /// lookups of the same key.
    /// </summary>
    private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
    {
      if (actions_field.ContainsKey(partname + "_" + fieldname)) return actions_field[partname + "_" + fieldname];
      else
      {
        List<IGUIFieldAction> list = new List<IGUIFieldAction>();
        actions_field.Add(partname + "_" + fieldname, list);
        return list;
      }
    }

    private List<IGUIRowAction> GetRowActionList(string partname)
    {
      if (actions_row.ContainsKey(partname + "_Row")) return actions_row[partname + "_Row"];
      else
      {
        List<IGUIRowAction> list = new List<IGUIRowAction>();
        actions_row.Add(partname + "_Row", list);
        return list;
      }
    }

    private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
    {
      if (actions_rowcollection.ContainsKey(partname + "_RowCollection")) return actions_rowcollection[partname + "_RowCollection"];
      else
      {
        List<IGUIRowCollectionAction> list = new List<IGUIRowCollectionAction>();
        actions_rowcollection.Add(partname + "_RowCollection", list);
        return list;
      }
    }

    /// <summary>
    /// Same lookup-or-create pattern as the helpers above, but the event name itself is the key.
    /// </summary>
    private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
    {
      if (actions_document.ContainsKey(docevent)) return actions_document[docevent];
      else
      {
        List<IGUIDocumentAction> list = new List<IGUIDocumentAction>();
        actions_document.Add(docevent, list);
        return list;
      }
    }

    private void RegisterFieldGUIActions()
    {
      IGUIFieldAction action;
     
    }

    private void RegisterRowGUIActions()
    {
      IGUIRowAction action;

      
    }

    private void RegisterRowCollectionGUIActions()
    {
      IGUIRowCollectionAction action;  
    }

    private void RegisterDocumentGUIActions()
    {
      IGUIDocumentAction action;
    }

    private void SubScribe_FDLIBs_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      switch (Field.Name)
      {
      }
    }

    private void UnSubScribe_FDLIBs_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      switch (Field.Name)
      {
      }
    }

    private void SubScribe_FDLIBs_Platforms_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      switch (Field.Name)
      {
      }
    }

    private void UnSubScribe_FDLIBs_Platforms_Field(IRow Row, IFieldControl FieldControl, IField Field)
    {
      switch (Field.Name)
      {
      }
    }
  }
}
