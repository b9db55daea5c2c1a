/*
 * Routes field subscription calls for a filter document by row type name to one handler per row
 * type, and holds lists of GUI actions keyed by part, field, row, row collection or document
 * event. Init stores the document manager, GUI manager and document control, then runs the four
 * registration steps in a fixed order. Each Get…ActionList helper returns the list stored under
 * its key and creates and stores an empty one on the first request, so every caller asking for the
 * same key receives and extends the same list.
 */
using System.Collections.Generic;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDFilter
{
    public class FDFilterUIEvents : IObjectUISubscriber
    {
        /// <summary>
        /// Set only by Init, so this and the next two fields stay null until Init has been called.
        /// </summary>
        public IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl document_control = null;

        /// <summary>
        /// Keyed by part name and field name joined with an underscore, for example part
        /// "FilterField" and field "Value" give "FilterField_Value".
        /// </summary>
        protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
        /// <summary>
        /// Keyed by part name plus "_Row", so part "Filters" gives "Filters_Row"; a separate
        /// dictionary, so it cannot clash with a field key that looks the same.
        /// </summary>
        protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
        /// <summary>
        /// Keyed by part name plus "_RowCollection", for example "Filters_RowCollection".
        /// </summary>
        protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
        /// <summary>
        /// Keyed by the document event name exactly as passed, with no suffix added.
        /// </summary>
        protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

        /// <summary>
        /// Store the three references before registering, because Init is the only shown place that
        /// assigns them.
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

        public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }

        /// <summary>
        /// Chooses the per-row-type handler from Row.TypeName; a row whose type name is not one of
        /// the three listed here is passed over without any action.
        /// </summary>
        public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Row.TypeName)
            {
                case "Filters": { SubScribe_Filters_Field(Row, FieldControl, Field); break; }
                case "FilterFieldGroup": { SubScribe_FilterFieldGroup_Field(Row, FieldControl, Field); break; }
                case "FilterField": { SubScribe_FilterField_Field(Row, FieldControl, Field); break; }
            }
        }

        /// <summary>
        /// Mirrors SubScribe_Field with the same three type names, so each subscription can be
        /// undone through the same route.
        /// </summary>
        public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Row.TypeName)
            {
                case "Filters": { UnSubScribe_Filters_Field(Row, FieldControl, Field); break; }
                case "FilterFieldGroup": { UnSubScribe_FilterFieldGroup_Field(Row, FieldControl, Field); break; }
                case "FilterField": { UnSubScribe_FilterField_Field(Row, FieldControl, Field); break; }
            }
        }

        public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
        {
            switch (Row.TypeName)
            {
            }
        }

        public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
        {
            switch (Row.TypeName)
            {
            }
        }

        public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            switch (rowCollection.TypeName)
            {
            }
        }

        public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            switch (rowCollection.TypeName)
            {
            }
        }

        /// <summary>
        /// Get-or-create: a second call with the same part and field returns the stored list
        /// instead of a new one, so actions added to it accumulate. Because the two names are only
        /// joined with an underscore, part "A_B" with field "C" and part "A" with field "B_C" both
        /// resolve to the key "A_B_C" and share one list.
        /// </summary>
        private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname)) return actions_field[partname + "_" + fieldname];
            else
            {
                List<IGUIFieldAction> actions = new List<IGUIFieldAction>();
                actions_field.Add(partname + "_" + fieldname, actions);
                return actions;
            }
        }

        /// <summary>
        /// Same get-or-create pattern as the field lookup, but only the part name varies; the fixed
        /// "_Row" suffix is added before both the lookup and the insert.
        /// </summary>
        private List<IGUIRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row")) return actions_row[partname + "_Row"];
            else
            {
                List<IGUIRowAction> actions = new List<IGUIRowAction>();
                actions_row.Add(partname + "_Row", actions);
                return actions;
            }
        }

        /// <summary>
        /// Same get-or-create pattern with the "_RowCollection" suffix.
        /// </summary>
        private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection")) return actions_rowcollection[partname + "_RowCollection"];
            else
            {
                List<IGUIRowCollectionAction> actions = new List<IGUIRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", actions);
                return actions;
            }
        }

        /// <summary>
        /// Unlike the other helpers, the event name is used as the key unchanged.
        /// </summary>
        private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent)) return actions_document[docevent];
            else
            {
                List<IGUIDocumentAction> actions = new List<IGUIDocumentAction>();
                actions_document.Add(docevent, actions);
                return actions;
            }
        }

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

        private void SubScribe_Filters_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_Filters_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void SubScribe_FilterFieldGroup_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_FilterFieldGroup_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void SubScribe_FilterField_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_FilterField_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

    }
}
