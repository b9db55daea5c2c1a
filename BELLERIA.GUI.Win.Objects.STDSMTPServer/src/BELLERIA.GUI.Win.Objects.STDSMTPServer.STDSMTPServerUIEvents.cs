/*
 * Routes subscription callbacks by row type name and then by field name for STD_SMTPServerMain
 * rows, and keeps lists of actions keyed by field, row, row collection and document event. Init
 * stores the manager, GUI manager and document control, then calls the four Register methods in
 * order. Those methods add no actions, so each dictionary starts empty. The document, row-control
 * and row-collection subscription methods have empty bodies or switches without cases. Field
 * subscription reaches a switch whose only branch is default.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.STDSMTPServer
{
    /// <summary>
    /// Subscriber for STD_SMTPServerMain rows; the host calls its Subscribe and UnSubscribe methods
    /// as controls attach and detach.
    /// </summary>
    public class STDSMTPServerUIEvents : IObjectUISubscriber
    {
        /// <summary>
        /// Set by Init; remains null until Init runs.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl document_control = null;

        /// <summary>
        /// Key is part name, underscore, field name; part "STD_SMTPServerMain" with field "Name"
        /// gives "STD_SMTPServerMain_Name".
        /// </summary>
        protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
        /// <summary>
        /// Key is the part name followed by "_Row".
        /// </summary>
        protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
        /// <summary>
        /// Key is the part name followed by "_RowCollection".
        /// </summary>
        protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
        /// <summary>
        /// Keyed by the document event name, with no suffix added.
        /// </summary>
        protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

        /// <summary>
        /// The fields are assigned before the Register calls so that registrations can use them.
        /// </summary>
        public void Init( BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl )
        {
            Manager = manager;
            GUIManager = guimanager;
            document_control = documentControl;
            RegisterFieldGUIActions();
            RegisterRowGUIActions();
            RegisterRowCollectionGUIActions();
            RegisterDocumentGUIActions();
        }

        public void SubScribe_Document( IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document )
        {
        }
        public void UnSubScribe_Document( IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document )
        {
        }
        /// <summary>
        /// Dispatches on the row's type name; other type names are ignored. A null Row throws on
        /// the TypeName read.
        /// </summary>
        public void SubScribe_Field( BELLERIA.BLL.Document.IRow Row, IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field )
        {

            string typeName = Row.TypeName;
            
            switch (typeName)
            {
                case "STD_SMTPServerMain":
                    SubScribe_STD_SMTPServerMain_Field( Row, FieldControl, Field );
                    break;
            }

        }
        /// <summary>
        /// Mirrors SubScribe_Field for detaching; only STD_SMTPServerMain rows are forwarded.
        /// </summary>
        public void UnSubScribe_Field( BELLERIA.BLL.Document.IRow Row, IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field )
        {

            string typeName = Row.TypeName;
            
            switch (typeName)
            {
                case "STD_SMTPServerMain":
                    UnSubScribe_STD_SMTPServerMain_Field( Row, FieldControl, Field );
                    break;
            }

        }
        /// <summary>
        /// The switch has no cases, so any type name leads to no work.
        /// </summary>
        public void SubScribe_RowControl( BELLERIA.BLL.Document.IRow Row, IRowControl RowControl )
        {

            string typeName = Row.TypeName;
            
            switch (typeName)
            {
            }

        }
        public void UnSubScribe_RowControl( BELLERIA.BLL.Document.IRow Row, IRowControl RowControl )
        {

            string typeName = Row.TypeName;
            
            switch (typeName)
            {
            }

        }

         /// <summary>
         /// Like the row-control methods, the switch has no cases and does nothing for any type
         /// name.
         /// </summary>
         public void SubScribe_RowCollectionControl( BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl )
        {

            string typeName = rowCollection.TypeName;
            
            switch (typeName)
            {
            }

        }
        public void UnSubScribe_RowCollectionControl( BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl )
        {

            string typeName = rowCollection.TypeName;
            
            switch (typeName)
            {
            }

        }


        /// <summary>
        /// Get-or-create. The first call for a key stores a new empty list and returns it; later
        /// calls return that same instance, so items added by callers persist.
        /// </summary>
        private List<IGUIFieldAction> GetFieldActionList( string partname, string fieldname )
        {
            if (actions_field.ContainsKey( partname + "_" + fieldname ))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IGUIFieldAction> list = new List<IGUIFieldAction>();
                actions_field.Add( partname + "_" + fieldname, list );
                return list;
            }
        }
        /// <summary>
        /// Same get-or-create rule, under the part name plus "_Row".
        /// </summary>
        private List<IGUIRowAction> GetRowActionList( string partname)
        {
            
            if (actions_row.ContainsKey( partname + "_Row" ))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IGUIRowAction> list = new List<IGUIRowAction>();
                actions_row.Add( partname + "_Row", list );
                return list;
            }
        }
        /// <summary>
        /// Same get-or-create rule, under the part name plus "_RowCollection".
        /// </summary>
        private List<IGUIRowCollectionAction> GetRowCollectionActionList( string partname )
        {
            
            if (actions_rowcollection.ContainsKey( partname + "_RowCollection" ))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IGUIRowCollectionAction> list = new List<IGUIRowCollectionAction>();
                actions_rowcollection.Add( partname + "_RowCollection", list );
                return list;
            }
        }
        /// <summary>
        /// Same get-or-create rule, using the event name itself as the key.
        /// </summary>
        private List<IGUIDocumentAction> GetDocumentActionList( string docevent )
        {
            if (actions_document.ContainsKey( docevent ))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IGUIDocumentAction> list = new List<IGUIDocumentAction>();
                actions_document.Add( docevent, list );
                return list;
            }
        }

        /// <summary>
        /// Declares a local but registers nothing, so actions_field stays empty after Init.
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
        /// Dispatches on Field.Name; only the default branch exists, so no field gets a handler. A
        /// null Field throws on the Name read.
        /// </summary>
        private void SubScribe_STD_SMTPServerMain_Field( BELLERIA.BLL.Document.IRow Row, IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field )
        {
            
            string fieldName = Field.Name;
            
            switch (fieldName)
            {
                default:
                    break;
            }
        }
        /// <summary>
        /// Mirrors the subscribe switch; with only a default branch, nothing is detached.
        /// </summary>
        private void UnSubScribe_STD_SMTPServerMain_Field( BELLERIA.BLL.Document.IRow Row, IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field )
        {

            string fieldName = Field.Name;
            
            switch (fieldName)
            {
                default:
                    break;
            }
        }

    }
}
