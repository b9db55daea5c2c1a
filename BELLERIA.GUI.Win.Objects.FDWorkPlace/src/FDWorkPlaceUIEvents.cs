/*
 * Routes subscribe and unsubscribe requests for the controls of a work-place document to handlers
 * for each part, and keeps four dictionaries of GUI actions keyed by part, field or event name.
 * Init stores the document manager, GUI manager and document control, then runs the four Register
 * methods in this order: field, row, row collection, document. SubScribe_Field and
 * UnSubScribe_Field switch on the row's TypeName to pick a matching pair of private handlers, and
 * those handlers switch on the field's Name. The Get...ActionList helpers create a list the first
 * time a key is looked up and return the stored instance after that, so callers can add actions to
 * it directly.
 */
#nullable enable
using BELLERIA.BLL;
using System.Collections.Generic;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// Each public SubScribe_ method has an UnSubScribe_ twin that takes the same arguments, and
    /// each pair switches on the same keys.
    /// </summary>
    public class FDWorkPlaceUIEvents : IObjectUISubscriber
    {
        /// <summary>
        /// These stay null until Init runs, and Init is the only place in this class that assigns
        /// the three references.
        /// </summary>
        public IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl document_control = null;

        /// <summary>
        /// Field actions are keyed as part name, underscore, field name. For example, row type
        /// WP2_FILTERITEM with field Name gives the key WP2_FILTERITEM_Name. Entries are created by
        /// GetFieldActionList.
        /// </summary>
        protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
        /// <summary>
        /// Row actions are keyed as part name plus _Row, for example WP2_2Libs_Row.
        /// </summary>
        protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
        /// <summary>
        /// Row collection actions are keyed as part name plus _RowCollection, in a dictionary
        /// separate from the row one.
        /// </summary>
        protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
        /// <summary>
        /// Document actions are keyed by the event name exactly as passed, with no suffix added.
        /// </summary>
        protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

        /// <summary>
        /// The three references are assigned before the Register methods run, so any registration
        /// that reads Manager, GUIManager or document_control sees them set. A second call
        /// reassigns the references and reruns registration against the same dictionaries, which
        /// are not cleared here.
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


        public void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {

        }


        public void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
        }

        /// <summary>
        /// Picks a handler by exact, case-sensitive match on Row.TypeName, and a type name not
        /// listed falls through the switch with no effect. For example, a row of type WP2_2Libs
        /// goes to SubScribe_WP2_2Libs_Field with the same three arguments. Row must not be null,
        /// because TypeName is read from it directly.
        /// </summary>
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Row.TypeName)
            {
                case "WorkPlace2_2":
                    SubScribe_WorkPlace2_2_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2EntryPoints":
                    SubScribe_WP2_2EntryPoints_Field(Row, FieldControl, Field);
                    break;
                case "WP2_FILTERGROUP":
                    SubScribe_WP2_FILTERGROUP_Field(Row, FieldControl, Field);
                    break;
                case "WP2_FILTERITEM":
                    SubScribe_WP2_FILTERITEM_Field(Row, FieldControl, Field);
                    break;
                case "WP2_EXTENDERS":
                    SubScribe_WP2_EXTENDERS_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2DocTypes":
                    SubScribe_WP2_2DocTypes_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2DTImplementation":
                    SubScribe_WP2_2DTImplementation_Field(Row, FieldControl, Field);
                    break;
                case "WP2_ADITIONAL_DOCS":
                    SubScribe_WP2_ADITIONAL_DOCS_Field(Row, FieldControl, Field);
                    break;
                case "WP2_FDApplication":
                    SubScribe_WP2_FDApplication_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2Implementation":
                    SubScribe_WP2_2Implementation_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2ImplementationValues":
                    SubScribe_WP2_2ImplementationValues_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2Libs":
                    SubScribe_WP2_2Libs_Field(Row, FieldControl, Field);
                    break;
            }
        }


        /// <summary>
        /// Mirrors SubScribe_Field and lists the same twelve type names. If a case is added or
        /// renamed in one switch, the other needs the same change so that every field that can be
        /// subscribed can also be unsubscribed.
        /// </summary>
        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Row.TypeName)
            {
                case "WorkPlace2_2":
                    UnSubScribe_WorkPlace2_2_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2EntryPoints":
                    UnSubScribe_WP2_2EntryPoints_Field(Row, FieldControl, Field);
                    break;
                case "WP2_FILTERGROUP":
                    UnSubScribe_WP2_FILTERGROUP_Field(Row, FieldControl, Field);
                    break;
                case "WP2_FILTERITEM":
                    UnSubScribe_WP2_FILTERITEM_Field(Row, FieldControl, Field);
                    break;
                case "WP2_EXTENDERS":
                    UnSubScribe_WP2_EXTENDERS_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2DocTypes":
                    UnSubScribe_WP2_2DocTypes_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2DTImplementation":
                    UnSubScribe_WP2_2DTImplementation_Field(Row, FieldControl, Field);
                    break;
                case "WP2_ADITIONAL_DOCS":
                    UnSubScribe_WP2_ADITIONAL_DOCS_Field(Row, FieldControl, Field);
                    break;
                case "WP2_FDApplication":
                    UnSubScribe_WP2_FDApplication_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2Implementation":
                    UnSubScribe_WP2_2Implementation_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2ImplementationValues":
                    UnSubScribe_WP2_2ImplementationValues_Field(Row, FieldControl, Field);
                    break;
                case "WP2_2Libs":
                    UnSubScribe_WP2_2Libs_Field(Row, FieldControl, Field);
                    break;
            }

        }

        /// <summary>
        /// The row-level hook is keyed by Row.TypeName like the field hooks, but it receives the
        /// whole IRowControl instead of a single field control.
        /// </summary>
        public void SubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, IRowControl RowControl)
        {
            string partname = Row.TypeName;
            switch (partname)
            {
            }
        }


        public void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, IRowControl RowControl)
        {
            string partname = Row.TypeName;
            switch (partname)
            {
            }
        }

        /// <summary>
        /// The collection-level hook is keyed by rowCollection.TypeName, and its unsubscribe twin
        /// below reads the same key.
        /// </summary>
        public void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            string partname = rowCollection.TypeName;
            switch (partname)
            {
            }
        }


        public void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            string partname = rowCollection.TypeName;
            switch (partname)
            {
            }
        }

        /// <summary>
        /// Looks up the list for partname_fieldname or creates it. It never returns null: a missing
        /// key gets a new empty list, which is stored before it is returned. A second call with the
        /// same names therefore yields the same instance, and actions added to it stay registered.
        /// </summary>
        private List<IGUIFieldAction>? GetFieldActionList(string partname, string fieldname)
        {
            // The key is built again at each of its three uses, so any change to its format has to
            // be made in all three places.
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IGUIFieldAction> action = new List<IGUIFieldAction>();
                actions_field.Add(partname + "_" + fieldname, action);
                return action;
            }
        }

        /// <summary>
        /// Follows the same get-or-create rule as GetFieldActionList, keyed by partname plus _Row.
        /// </summary>
        private List<IGUIRowAction>? GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IGUIRowAction> action = new List<IGUIRowAction>();
                actions_row.Add(partname + "_Row", action);
                return action;
            }
        }

        /// <summary>
        /// Follows the same get-or-create rule, keyed by partname plus _RowCollection.
        /// </summary>
        private List<IGUIRowCollectionAction>? GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IGUIRowCollectionAction> action = new List<IGUIRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", action);
                return action;
            }
        }

        /// <summary>
        /// Keyed by docevent alone. The dictionary uses the default string comparison, so event
        /// names that differ only in case get separate lists.
        /// </summary>
        private List<IGUIDocumentAction>? GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IGUIDocumentAction> action = new List<IGUIDocumentAction>();
                actions_document.Add(docevent, action);
                return action;
            }
        }

        private void RegisterFieldGUIActions()
        {
            IGUIFieldAction? action = null;
        }

        private void RegisterRowGUIActions()
        {
            IGUIRowAction? action = null;
        }

        private void RegisterRowCollectionGUIActions()
        {
            IGUIRowCollectionAction? action = null;
        }

        private void RegisterDocumentGUIActions()
        {
            IGUIDocumentAction? action = null;
        }


        /// <summary>
        /// This is the second-level dispatch for WorkPlace2_2 rows. The row type is already fixed
        /// by SubScribe_Field, so this method selects by Field.Name, and the other per-type
        /// handlers below follow the same shape.
        /// </summary>
        private void SubScribe_WorkPlace2_2_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// The unsubscribe counterpart for WorkPlace2_2 fields, which switches on the same
        /// Field.Name values as its subscribe handler.
        /// </summary>
        private void UnSubScribe_WorkPlace2_2_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// Reached only from SubScribe_Field, for rows whose TypeName is exactly WP2_2EntryPoints.
        /// </summary>
        private void SubScribe_WP2_2EntryPoints_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_2EntryPoints_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        private void SubScribe_WP2_FILTERGROUP_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_FILTERGROUP_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        private void SubScribe_WP2_FILTERITEM_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_FILTERITEM_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// Reached only from SubScribe_Field, for rows whose TypeName is WP2_EXTENDERS.
        /// </summary>
        private void SubScribe_WP2_EXTENDERS_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_EXTENDERS_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        private void SubScribe_WP2_2DocTypes_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_2DocTypes_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        private void SubScribe_WP2_2DTImplementation_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_2DTImplementation_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// The row type name is spelled WP2_ADITIONAL_DOCS in the dispatch switch, and only that
        /// exact spelling reaches this handler.
        /// </summary>
        private void SubScribe_WP2_ADITIONAL_DOCS_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_ADITIONAL_DOCS_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        private void SubScribe_WP2_FDApplication_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_FDApplication_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// Reached for WP2_2Implementation rows. The similar names WP2_2DTImplementation and
        /// WP2_2ImplementationValues have their own handlers.
        /// </summary>
        private void SubScribe_WP2_2Implementation_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_2Implementation_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        private void SubScribe_WP2_2ImplementationValues_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        private void UnSubScribe_WP2_2ImplementationValues_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// The last subscribe handler in the dispatch, reached for WP2_2Libs rows.
        /// </summary>
        private void SubScribe_WP2_2Libs_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;


            switch (fieldname)
            {
            }
        }

        /// <summary>
        /// Reached only from UnSubScribe_Field for WP2_2Libs rows, and pairs with
        /// SubScribe_WP2_2Libs_Field.
        /// </summary>
        private void UnSubScribe_WP2_2Libs_Field(BELLERIA.BLL.Document.IRow Row, Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            string fieldname = Field.Name;

            switch (fieldname)
            {
            }
        }
    }
}
