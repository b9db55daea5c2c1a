/*
 * Attaches GUI behaviour to document rows and fields by their type name and field name, with four
 * dictionaries that hold lists of actions for fields, rows, row collections and document events.
 * Init stores the managers and the document control, then runs the four Register methods, which
 * add no actions here, so every dictionary starts empty. Field subscriptions for rows of type
 * "SydeVo" go on to a per-field switch, while row, row collection and document subscriptions go no
 * further. As written, none of the subscribe or unsubscribe calls changes any control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq.Expressions;

using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;

namespace BELLERIA.GUI.Win.Objects.SydeVo
{   
	public class SydeVoUIEvents : IObjectUISubscriber
	{            
		/// <summary>
		/// Field lists are keyed by part name and field name joined by an underscore, so part
		/// "SydeVo" with field "Name" gives "SydeVo_Name"; row and row collection lists add the
		/// suffixes "_Row" and "_RowCollection", and document lists are keyed by the event name
		/// alone.
		/// </summary>
		protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
		protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
		protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
		protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

    public BELLERIA.BLL.IDocumentManager Manager = null;
    public IGUIManager GUIManager = null;

    public IDocumentControl document_control = null;
           
    #region IObjectUISubscriber Members
    
    /// <summary>
    /// The references are assigned before the Register methods run, so any action those methods
    /// build can already reach Manager, GUIManager and document_control.
    /// </summary>
    public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
    {
      this.Manager = manager;
      this.GUIManager = guimanager;

      this.document_control = documentControl;
      
      this.RegisterFieldGUIActions();
      this.RegisterRowGUIActions();
      this.RegisterRowCollectionGUIActions();
      this.RegisterDocumentGUIActions();
    }

    /// <summary>
    /// The body is empty, so subscribing a document has no effect.
    /// </summary>
    public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
    {
      
    }
    
    public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
    {
    }
    
    /// <summary>
    /// Only rows whose TypeName is exactly "SydeVo" are routed further; every other type is
    /// ignored without error.
    /// </summary>
    public void SubScribe_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
    {
      // The string switch is case-sensitive, and a null TypeName falls to default; a null Row
      // throws NullReferenceException before the switch.
      switch (Row.TypeName)
      {
        case "SydeVo":           
          SubScribe_SydeVo_Field(Row, FieldControl, Field);
          break;
        default:
          break;
      }
    }
    
    public void UnSubScribe_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
    {
      switch (Row.TypeName)
      {
        case "SydeVo":          
          UnSubScribe_SydeVo_Field(Row, FieldControl, Field);
          break;
        default:
          break;
      }
    }
    
    /// <summary>
    /// With only a default branch, a row control of any type is left unchanged.
    /// </summary>
    public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
    {
      switch (Row.TypeName)
      {
        default:
          break;
      }
    }
    
    public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
    {
      switch (Row.TypeName)
      {
        default:
          break;
      }
    }
    
    /// <summary>
    /// As with rows, every row collection type falls to default and nothing is attached.
    /// </summary>
    public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
    {
      switch (rowCollection.TypeName)
      {
        default:
          break;
      }
    }   
    
    public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
    {
      switch (rowCollection.TypeName)
      {
        default:
          break;
      }
    }
    
    /// <summary>
    /// A missing key gets a new empty list, which is stored before it is returned, so items a
    /// caller adds to it are kept for later lookups under "part_field".
    /// </summary>
    private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
    {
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
    /// This works like GetFieldActionList, and part "SydeVo" resolves to key "SydeVo_Row".
    /// </summary>
    private List<IGUIRowAction> GetRowActionList(string partname)
    {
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
    /// Part "SydeVo" resolves to key "SydeVo_RowCollection", and a missing entry is created and
    /// stored the same way.
    /// </summary>
    private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
    {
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
    /// The event name is the key as given, with no suffix added.
    /// </summary>
    private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
    {
      if (actions_document.ContainsKey(docevent))
        return actions_document[docevent];
      else
      {
        List<IGUIDocumentAction> list = new List<IGUIDocumentAction>();
        actions_document.Add(docevent, list);
        return list;
      }
    }

    /// <summary>
    /// Only a local is declared, so no field action is added to actions_field.
    /// </summary>
    private void RegisterFieldGUIActions()
    {
      IGUIFieldAction action = null;     
    }
    
    private void RegisterRowGUIActions()
    {
      IGUIRowAction action = null;
    }
    
    private void RegisterRowCollectionGUIActions()
    {
      IGUIRowCollectionAction action = null;
    }
    
    private void RegisterDocumentGUIActions()
    {         
      IGUIDocumentAction action = null;
    }
    
    /// <summary>
    /// Every field name of a "SydeVo" row reaches the default branch, so no field control gets an
    /// action.
    /// </summary>
    private void SubScribe_SydeVo_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
    {
      switch (Field.Name)
      {        
        default:
          break;
      }
    }
    
    /// <summary>
    /// This mirrors the subscribe switch, so every field name falls to default and nothing is
    /// detached.
    /// </summary>
    private void UnSubScribe_SydeVo_Field(IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, IField Field)
    {
      switch (Field.Name)
      {
        default:
          break;
      }
    }

    #endregion
    
  }
}
