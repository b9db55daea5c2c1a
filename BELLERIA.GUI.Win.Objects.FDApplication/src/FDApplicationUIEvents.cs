/*
 * Routes the GUI's subscribe and unsubscribe callbacks for four row type names to per-type
 * handlers, and runs registered document actions when a document control raises OnDelete. Init
 * must run first: it stores the manager, GUI manager and document control that the delete handler
 * later hands to each action, and it fills the action dictionaries. Field subscriptions fan out
 * first by row type name, then by field name. Actions sit in string-keyed lists built by the
 * Get...ActionList helpers, and only the document delete list gets an entry, from an object
 * obtained through SystemUtils.GetAssembly.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Fields;
using System.Collections.Generic;

namespace BELLERIA.GUI.Win.Objects.FDApplication
{
    /// <summary>
    /// Each SubScribe_ method has an UnSubScribe_ counterpart with the same dispatch, so attaching
    /// and detaching a control follow the same path.
    /// </summary>
    public class FDApplicationUIEvents : IObjectUISubscriber
    {
        /// <summary>
        /// These three references are set only by Init, and documentControl_OnDelete reads all
        /// three, so Init must run before any delete event reaches this object.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl document_control = null;
        /// <summary>
        /// Field lists are keyed by part name and field name joined with an underscore; for
        /// example, part "FDApplication" and field "Name" give "FDApplication_Name".
        /// </summary>
        protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
        /// <summary>
        /// Row lists are keyed by part name plus "_Row", collection lists by part name plus
        /// "_RowCollection", and document lists by the event name as given.
        /// </summary>
        protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
        protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
        protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();
        /// <summary>
        /// The references are stored before the Register calls. A second Init call would append the
        /// delete action again, because GetDocumentActionList returns the existing list, and each
        /// delete would then run it twice.
        /// </summary>
        public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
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
        /// Attaches documentControl_OnDelete to this control's OnDelete. The handler passes the
        /// Init-stored document_control, not this parameter, to the actions.
        /// </summary>
        public void SubScribe_Document(IDocumentControl documentControl,BELLERIA.BLL.Document.IDocument document)
        {
            documentControl.OnDelete += new BELLERIA.BLL.Document.Events.DocumentEvent(documentControl_OnDelete);
        }
        public void UnSubScribe_Document(IDocumentControl documentControl,BELLERIA.BLL.Document.IDocument document)
        {
            // A freshly created delegate still removes the handler, because delegates compare
            // equal by target and method; each subscribe needs one matching unsubscribe to fully
            // detach.
            documentControl.OnDelete -= new BELLERIA.BLL.Document.Events.DocumentEvent(documentControl_OnDelete);
        }
        #region Fields
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            // String switch matching is ordinal and case-sensitive. Type names other than the four
            // listed fall through, and no field handler is attached.
            switch (Row.TypeName)
            {
                case "FDApplication":
                    SubScribe_FDApplication_Field(Row, FieldControl, Field);
                   break;
                case "FDApplicationVersion":
                    SubScribe_FDApplicationVersion_Field(Row, FieldControl, Field);
                   break;
                case "FDApplicationObjectTypes":
                    SubScribe_FDApplicationObjectTypes_Field(Row, FieldControl, Field);
                   break;
                case "FDApplicationWorkplaces":
                    SubScribe_FDApplicationWorkplaces_Field(Row, FieldControl, Field);
                   break;

            }
        }
        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            // Mirrors SubScribe_Field, so a field is detached by the handler for the same row type
            // that attached it.
            switch (Row.TypeName)
            {
                case "FDApplication":
                    UnSubScribe_FDApplication_Field(Row, FieldControl, Field);
                   break;
                case "FDApplicationVersion":
                    UnSubScribe_FDApplicationVersion_Field(Row, FieldControl, Field);
                   break;
                case "FDApplicationObjectTypes":
                    UnSubScribe_FDApplicationObjectTypes_Field(Row, FieldControl, Field);
                   break;
                case "FDApplicationWorkplaces":
                    UnSubScribe_FDApplicationWorkplaces_Field(Row, FieldControl, Field);
                   break;

            }
        }
        #endregion
        #region Rows
        public void SubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, IRowControl RowControl)
        {
            // All four type names are matched, but each case breaks without acting, so row
            // controls get no handlers.
            switch (Row.TypeName)
            {
                case "FDApplication":
                    break;
                case "FDApplicationVersion":
                    break;
                case "FDApplicationObjectTypes":
                    break;
                case "FDApplicationWorkplaces":
                    break;

            }
        }
        public void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, IRowControl RowControl)
        {
            switch (Row.TypeName)
            {
                case "FDApplication":
                    break;
                case "FDApplicationVersion":
                    break;
                case "FDApplicationObjectTypes":
                    break;
                case "FDApplicationWorkplaces":
                    break;

            }
        }
        #endregion
        #region RowCollection
        public void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            // With no cases, every collection type name leaves the control unchanged.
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
        #endregion

        #region GUIActions
        /// <summary>
        /// Get-or-create: returns the stored list for the key, or adds an empty list under it and
        /// returns that, so callers can Add to the result directly.
        /// </summary>
        private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
                return actions_field[partname + "_" + fieldname];
            List<IGUIFieldAction> ret = new List<IGUIFieldAction>();
            actions_field.Add(partname + "_" + fieldname, ret);
            return ret;
        }
        /// <summary>
        /// Same get-or-create pattern as the field helper, keyed by partname + "_Row".
        /// </summary>
        private List<IGUIRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
                return actions_row[partname + "_Row"];
            List<IGUIRowAction> ret = new List<IGUIRowAction>();
            actions_row.Add(partname + "_Row", ret);
            return ret;
        }
        private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
                return actions_rowcollection[partname + "_RowCollection"];
            List<IGUIRowCollectionAction> ret = new List<IGUIRowCollectionAction>();
            actions_rowcollection.Add(partname + "_RowCollection", ret);
            return ret;
        }
        /// <summary>
        /// The key is the event name unchanged. documentControl_OnDelete reads the
        /// "documentOnDelete" list by the same literal, so the two strings must match.
        /// </summary>
        private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
                return actions_document[docevent];
            List<IGUIDocumentAction> ret = new List<IGUIDocumentAction>();
            actions_document.Add(docevent, ret);
            return ret;
        }

        /// <summary>
        /// The field, row and collection register methods add nothing, so actions_field,
        /// actions_row and actions_rowcollection stay empty.
        /// </summary>
        private void RegisterFieldGUIActions()
        {
            IGUIFieldAction act = null;

        }
        private void RegisterRowGUIActions()
        {
            IGUIRowAction act = null;

        }
        private void RegisterRowCollectionGUIActions()
        {
            IGUIRowCollectionAction act = null;
        }
        private void RegisterDocumentGUIActions()
        {
            IGUIDocumentAction act = null;
            act = null;
            // The "as" cast gives null when the returned object is null or does not implement
            // IGUIDocumentAction, and the check below then skips registration.
            act = BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.Utils.App2Xml", "FDAppOnDelete") as IGUIDocumentAction;
            if (act != null)
            {
                // Stored under "documentOnDelete", the key documentControl_OnDelete looks up.
                GetDocumentActionList("documentOnDelete").Add(act);
            }
        }
        #endregion

        #region FDApplicationRows
        #region FDApplication

        private void SubScribe_FDApplication_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            // With no cases on the field name, fields of FDApplication rows get no handlers; the
            // other three row types follow the same pattern below.
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_FDApplication_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
            }
        }


        #endregion
        #region FDApplicationVersion

        private void SubScribe_FDApplicationVersion_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_FDApplicationVersion_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
            }
        }


        #endregion
        #region FDApplicationObjectTypes

        private void SubScribe_FDApplicationObjectTypes_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_FDApplicationObjectTypes_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
            }
        }


        #endregion
        #region FDApplicationWorkplaces

        private void SubScribe_FDApplicationWorkplaces_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_FDApplicationWorkplaces_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
            }
        }


        #endregion
        #endregion

        #region Document events

        /// <summary>
        /// Runs every registered delete action in list order. Each action is initialised again
        /// before each run with the stored managers, the document from the event args and the
        /// stored control, so one action instance can serve successive deletes.
        /// </summary>
        private void documentControl_OnDelete(object sender, DocumentArgs e)
        {
            // When nothing was registered, the list was never created, and without this guard the
            // indexer would throw KeyNotFoundException.
            if (actions_document.ContainsKey("documentOnDelete"))
            {
                var l = actions_document["documentOnDelete"];
                foreach (var item in l)
                {
                    // ReadOnly is read at event time, so each action sees the control's state at
                    // the moment of the delete.
                    item.Init(GUIManager, Manager, e.Document, document_control, document_control.ReadOnly);
                    item.RunAction();
                }
            }
        }

        #endregion
    }
}
