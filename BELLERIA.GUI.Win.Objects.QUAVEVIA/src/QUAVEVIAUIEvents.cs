/*
 * Connects row types of a document to pluggable GUI actions that are loaded at run time. Init
 * stores the document manager, the GUI manager and the document control, then fills the keyed
 * action lists. The subscribe and unsubscribe calls switch on the row type name and hand field
 * work to one private method per type. A row collection's before-delete event reaches only the
 * QUAVEVIA_Accounts handler, which builds each stored action from that shared state, runs it, and
 * merges its cancel flag into the event. Init must run before any delete event fires, because the
 * handler reads the managers and the document control it stores.
 */
using System.Collections.Generic;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.Common;
using BELLERIA.GUI.Win;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    /// <summary>
    /// Routes field, row and row-collection subscriptions by row type name and keeps pluggable GUI
    /// actions in per-event lists. Only QUAVEVIA_Accounts row collections get a handler: a
    /// before-delete hook that runs the registered actions and lets any of them cancel the
    /// deletion.
    /// </summary>
    public class QUAVEVIAUIEvents : IObjectUISubscriber
    {
        /// <summary>
        /// Stores the three collaborators before loading actions. Calling Init again appends a
        /// second copy of each loaded action to the list already in the dictionary, so that action
        /// would run twice for each delete.
        /// </summary>
        public void Init(IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl )
        {
             Manager = manager;
             GUIManager = guimanager;
             document_control = documentControl;
             RegisterFieldGUIActions();
             RegisterRowGUIActions();
             RegisterRowCollectionGUIActions();
             RegisterDocumentGUIActions();
        }

        /// <summary>
        /// Both manager fields stay null until Init runs; the before-delete handler passes them to
        /// every action it builds.
        /// </summary>
        public IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;

        /// <summary>
        /// Gives the before-delete handler the active row collection control and the read-only flag
        /// it hands to each action.
        /// </summary>
        public IDocumentControl document_control = null;

        /// <summary>
        /// Keys are built from strings by the Get*ActionList helpers: a field list is under
        /// partname_fieldname (for example "QUAVEVIA_Accounts" and "Code" give
        /// "QUAVEVIA_Accounts_Code"), row lists under partname_Row, collection lists under
        /// partname_RowCollection, and document lists under the bare event name.
        /// </summary>
        protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
        protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
        protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
        protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();


        #region IUISubscriber Members


        public void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
        }


        public void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
        }


        /// <summary>
        /// Chooses a per-type method by Row.TypeName; a type name outside the six cases is ignored.
        /// Each per-type method switches on Field.Name with no cases, so no field control gets a
        /// handler here.
        /// </summary>
        public void SubScribe_Field(IRow Row, IFieldControl FieldControl , BELLERIA.BLL.Document.IField Field)
        {
            switch (Row.TypeName)
            {
                case "QUAVEVIA":
                    {
                        SubScribe_QUAVEVIA_Field(Row, FieldControl, Field);
                        break;
                    }
                case "QUAVEVIA_Accounts":
                    {
                        SubScribe_QUAVEVIA_Accounts_Field(Row, FieldControl, Field);
                        break;
                    }
                case "QUAVEVIA_DEPARTMENTS":
                    {
                        SubScribe_QUAVEVIA_DEPARTMENTS_Field(Row, FieldControl, Field);
                        break;
                    }
                case "IXRIFEN_THERAP_DISTRICT":
                    {
                        SubScribe_IXRIFEN_THERAP_DISTRICT_Field(Row, FieldControl, Field);
                        break;
                    }
                case "IXRIFEN_WORK_DISTRICT":
                    {
                        SubScribe_IXRIFEN_WORK_DISTRICT_Field(Row, FieldControl, Field);
                        break;
                    }
                case "QUAVEVIA_TREE":
                    {
                        SubScribe_QUAVEVIA_TREE_Field(Row, FieldControl, Field);
                        break;
                    }
            }
        }
 
        /// <summary>
        /// Uses the same six type names as SubScribe_Field so every subscription has a matching
        /// teardown path.
        /// </summary>
        public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl ,  BELLERIA.BLL.Document.IField Field)
        {
             switch (Row.TypeName)
             {
                case "QUAVEVIA":
                    {
                        UnSubScribe_QUAVEVIA_Field(Row, FieldControl, Field);
                        break;
                    }
                case "QUAVEVIA_Accounts":
                    {
                        UnSubScribe_QUAVEVIA_Accounts_Field(Row, FieldControl, Field);
                        break;
                    }
                case "QUAVEVIA_DEPARTMENTS":
                    {
                        UnSubScribe_QUAVEVIA_DEPARTMENTS_Field(Row, FieldControl, Field);
                        break;
                    }
                case "IXRIFEN_THERAP_DISTRICT":
                    {
                        UnSubScribe_IXRIFEN_THERAP_DISTRICT_Field(Row, FieldControl, Field);
                        break;
                    }
                case "IXRIFEN_WORK_DISTRICT":
                    {
                        UnSubScribe_IXRIFEN_WORK_DISTRICT_Field(Row, FieldControl, Field);
                        break;
                    }
                case "QUAVEVIA_TREE":
                    {
                        UnSubScribe_QUAVEVIA_TREE_Field(Row, FieldControl, Field);
                        break;
                    }
            }
        }
 
        /// <summary>
        /// Every case only breaks, so row controls of these types get no handlers.
        /// </summary>
        public void SubScribe_RowControl(IRow Row, IRowControl RowControl )
        {
            switch (Row.TypeName)
            {
                case "QUAVEVIA":
                    {
                        break;
                    }
                case "QUAVEVIA_Accounts":
                    {
                        break;
                    }
                case "QUAVEVIA_DEPARTMENTS":
                    {
                        break;
                    }
                case "IXRIFEN_THERAP_DISTRICT":
                    {
                        break;
                    }
                case "IXRIFEN_WORK_DISTRICT":
                    {
                        break;
                    }
                case "QUAVEVIA_TREE":
                    {
                        break;
                    }
            }
        }

        public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl )
        {
            switch (Row.TypeName)
            {
                case "QUAVEVIA":
                    {
                        break;
                    }
                case "QUAVEVIA_Accounts":
                    {
                        break;
                    }
                case "QUAVEVIA_DEPARTMENTS":
                    {
                        break;
                    }
                case "IXRIFEN_THERAP_DISTRICT":
                    {
                        break;
                    }
                case "IXRIFEN_WORK_DISTRICT":
                    {
                        break;
                    }
                case "QUAVEVIA_TREE":
                    {
                        break;
                    }
            }
        }

        
        /// <summary>
        /// Of these types, only a QUAVEVIA_Accounts collection control gets a handler. Subscribing
        /// the same control twice attaches the handler twice, and the actions then run twice for
        /// each delete unless the control is unsubscribed twice.
        /// </summary>
        public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            switch (rowCollection.TypeName)
            {
                case "QUAVEVIA":
                    break;
                case "QUAVEVIA_Accounts":

                    rowCollectionControl.OnBeforeDelete +=new RowCancelEventHandler(QUAVEVIA_Accounts_rowCollectionControl_OnBeforeDelete);
                    break;
                case "QUAVEVIA_DEPARTMENTS":
                    break;
                case "IXRIFEN_THERAP_DISTRICT":
                    break;
                case "IXRIFEN_WORK_DISTRICT":
                    break;
                case "QUAVEVIA_TREE":
                    break;
            }
        }

        public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            switch (rowCollection.TypeName)
            {
                case "QUAVEVIA":
                    break;
                case "QUAVEVIA_Accounts":

                    // A new delegate instance still detaches the earlier one, because delegate
                    // equality compares the target object and the method, not the instance.
                    rowCollectionControl.OnBeforeDelete -=new RowCancelEventHandler(QUAVEVIA_Accounts_rowCollectionControl_OnBeforeDelete);
                    break;
                case "QUAVEVIA_DEPARTMENTS":
                    break;
                case "IXRIFEN_THERAP_DISTRICT":
                    break;
                case "IXRIFEN_WORK_DISTRICT":
                    break;
                case "QUAVEVIA_TREE":
                    break;
            }
        }


        #endregion


        /// <summary>
        /// Get-or-create: a lookup for a missing key stores and returns a new empty list, so a
        /// later ContainsKey on that key is true even if nothing was ever added.
        /// </summary>
        List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IGUIFieldAction> list = new List<IGUIFieldAction>();
                this.actions_field.Add(partname + "_" + fieldname, list);
                return list;
            }
        }

        /// <summary>
        /// Same get-or-create pattern; "_Row" is appended to the part name, so "QUAVEVIA" becomes
        /// "QUAVEVIA_Row".
        /// </summary>
        List<IGUIRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IGUIRowAction> list = new List<IGUIRowAction>();
                this.actions_row.Add(partname + "_Row", list);
                return list;
            }
        }

        /// <summary>
        /// Appends "_RowCollection" to the part name, so callers pass a name without that suffix.
        /// </summary>
        List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return this.actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IGUIRowCollectionAction> list = new List<IGUIRowCollectionAction>();
                this.actions_rowcollection.Add(partname + "_RowCollection", list);
                return list;
            }
        }

        /// <summary>
        /// The event name is the key as given, with no suffix added.
        /// </summary>
        List<IGUIDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IGUIDocumentAction> list = new List<IGUIDocumentAction>();
                this.actions_document.Add(docevent, list);
                return list;
            }
        }

        private void RegisterFieldGUIActions()
        {
            IGUIFieldAction theAction = null;
        }

        private void RegisterRowGUIActions()
        {
            IGUIRowAction theAction = null;
        }

        private void RegisterRowCollectionGUIActions()
        {
            IGUIRowCollectionAction theAction;
            
            

            theAction = null;
            // The action is looked up by an assembly name and a type name. When the lookup gives
            // null, nothing is registered, the handler finds no key, and Accounts deletions go
            // ahead without any action running.
            theAction = (IGUIRowCollectionAction)SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_DeleteDRAROLIOUser");
            if (theAction != null)
            {
                // The stored key becomes "QUAVEVIA_AccountsOnBeforeDelete_RowCollection", which is
                // the key the before-delete handler looks up.
                this.GetRowCollectionActionList("QUAVEVIA_AccountsOnBeforeDelete").Add((IGUIRowCollectionAction)theAction);
            }
            
        }

        private void RegisterDocumentGUIActions()
        {
            IGUIDocumentAction theAction = null;

        }

        /// <summary>
        /// The Field.Name switches in this and the other per-type field methods have no cases, so
        /// they return without touching the field control.
        /// </summary>
        private void SubScribe_QUAVEVIA_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_QUAVEVIA_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void QUAVEVIA_rowCollectionControl_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
        }

        private void SubScribe_QUAVEVIA_Accounts_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {

            }
        }

        private void UnSubScribe_QUAVEVIA_Accounts_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {

            }
        }

        /// <summary>
        /// Runs when a QUAVEVIA_Accounts collection control is about to delete a row. Each
        /// registered action can veto the delete through the shared event argument.
        /// </summary>
        private void QUAVEVIA_Accounts_rowCollectionControl_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
            // With no key, the handler returns and e.Cancel keeps whatever value the caller set.
            if (this.actions_rowcollection.ContainsKey("QUAVEVIA_AccountsOnBeforeDelete_RowCollection"))
            {
                // The list object is the one stored at registration, so actions added later
                // through GetRowCollectionActionList also run here.
                List<IGUIRowCollectionAction> list = (List<IGUIRowCollectionAction>)this.actions_rowcollection["QUAVEVIA_AccountsOnBeforeDelete_RowCollection"];
                foreach (IGUIRowCollectionAction action in list)
                {
                    // The same action instance is used for every delete, so it is set up again
                    // each time with the row being deleted, that row's Parent as the collection,
                    // the document control's active collection control and its read-only flag.
                    action.InitWithRow(this.GUIManager, this.Manager, e.Row.Parent, e.Row, this.document_control.ActiveRowCollectionControl, this.document_control.ReadOnly);
                    action.RunAction();
                    // The OR keeps a veto once it is set: with three actions whose CancelEvent is
                    // false, true and false, e.Cancel ends true. A cancel that is already true on
                    // entry also stays true. The actions after a veto still run.
                    e.Cancel = e.Cancel || action.CancelEvent;
                }
            }
        }

        private void SubScribe_QUAVEVIA_DEPARTMENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_QUAVEVIA_DEPARTMENTS_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void QUAVEVIA_DEPARTMENTS_rowCollectionControl_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
        }

        private void SubScribe_IXRIFEN_THERAP_DISTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_IXRIFEN_THERAP_DISTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void IXRIFEN_THERAP_DISTRICT_rowCollectionControl_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
        }

        private void SubScribe_IXRIFEN_WORK_DISTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {

            switch (Field.Name)
            {
            }

        }

        private void UnSubScribe_IXRIFEN_WORK_DISTRICT_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void IXRIFEN_WORK_DISTRICT_rowCollectionControl_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
        }

        private void SubScribe_QUAVEVIA_TREE_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_QUAVEVIA_TREE_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void QUAVEVIA_TREE_rowCollectionControl_OnBeforeDelete(object sender, RowCancelEventArgument e)
        {
        }
    }

}
