/*
 * Routes subscribe and unsubscribe requests for field controls to handlers chosen first by the
 * row's type name and then by the field's name, across fifteen row types of a type-list document.
 * Init must run first: it stores the document manager, the GUI manager and the document control,
 * then runs the four Register methods in the order field, row, row collection, document. Actions
 * are kept in four dictionaries of lists under composed string keys, and the Get...ActionList
 * helpers create an empty list on first lookup so a caller can append without checking. The row,
 * row-collection and document subscriptions and every per-field handler currently match no case
 * and return without effect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Fields;
using static BELLERIA.Common.ExecutionResult;

using BELLERIA.GUI.Win.Common.ObjectRights;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;


namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Init overwrites the single set of manager and control references, so a second Init call
    /// rebinds this instance to the new document control instead of adding to the old one.
    /// </summary>
    public class FDTypeListUIEvents : IObjectUISubscriber
    {
        /// <summary>
        /// Stays null until Init runs. It is public, so outside code can replace it after Init.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl document_control = null;

        /// <summary>
        /// Keyed by part name and field name joined with an underscore, for example "TypeList" and
        /// "Name" give "TypeList_Name". Each key owns a list so several actions can hang off one
        /// field.
        /// </summary>
        protected Dictionary<String, List<IGUIFieldAction>> actions_field = new Dictionary<String, List<IGUIFieldAction>>();
        /// <summary>
        /// Keyed by part name plus the fixed suffix "_Row", for example "PartList_Row".
        /// </summary>
        protected Dictionary<String, List<IGUIRowAction>> actions_row = new Dictionary<String, List<IGUIRowAction>>();
        /// <summary>
        /// Keyed by part name plus the fixed suffix "_RowCollection", for example
        /// "TypeMode_RowCollection".
        /// </summary>
        protected Dictionary<String, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<String, List<IGUIRowCollectionAction>>();
        /// <summary>
        /// Keyed by the document event name exactly as given, with no suffix added.
        /// </summary>
        protected Dictionary<String, List<IGUIDocumentAction>> actions_document = new Dictionary<String, List<IGUIDocumentAction>>();

        public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
        {
            // The references are assigned before the Register calls so that anything those methods
            // build can already reach the managers and the control.
            Manager = manager;
            GUIManager = guimanager;
            document_control = documentControl;

            // Each Register method runs exactly once per Init. A second Init runs all four again
            // against the same dictionaries, which are not cleared.
            RegisterFieldGUIActions();
            RegisterRowGUIActions();
            RegisterRowCollectionGUIActions();
            RegisterDocumentGUIActions();
        }

        /// <summary>
        /// The body is empty, so subscribing a document has no effect. The matching unsubscribe
        /// below is empty as well, so the pair stays balanced.
        /// </summary>
        public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }
        public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }

        /// <summary>
        /// Row.TypeName is compared with ordinal, case-sensitive string matching. A type name
        /// outside the fifteen cases falls through with no default and returns silently. A null Row
        /// throws when TypeName is read. FieldControl and Field are passed on unchanged to the
        /// chosen handler.
        /// </summary>
        public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Row.TypeName)
            {
                case "TypeList":
                    SubScribe_TypeList_Field(Row, FieldControl, Field);
                    break;
                case "PartList":
                    SubScribe_PartList_Field(Row, FieldControl, Field);
                    break;
                case "PartListField":
                    SubScribe_PartListField_Field(Row, FieldControl, Field);
                    break;
                case "FieldMethods":
                    SubScribe_FieldMethods_Field(Row, FieldControl, Field);
                    break;
                case "PartMethods":
                    SubScribe_PartMethods_Field(Row, FieldControl, Field);
                    break;
                case "TypeStatuses":
                    SubScribe_TypeStatuses_Field(Row, FieldControl, Field);
                    break;
                case "TypeMode":
                    SubScribe_TypeMode_Field(Row, FieldControl, Field);
                    break;
                case "TypeModeStruct":
                    SubScribe_TypeModeStruct_Field(Row, FieldControl, Field);
                    break;
                case "ModeStructField":
                    SubScribe_ModeStructField_Field(Row, FieldControl, Field);
                    break;
                case "StructFieldMethods":
                    SubScribe_StructFieldMethods_Field(Row, FieldControl, Field);
                    break;
                case "ModeStructMethods":
                    SubScribe_ModeStructMethods_Field(Row, FieldControl, Field);
                    break;
                case "TypeModeMethods":
                    SubScribe_TypeModeMethods_Field(Row, FieldControl, Field);
                    break;
                case "TypeMethods":
                    SubScribe_TypeMethods_Field(Row, FieldControl, Field);
                    break;
                case "JournalList":
                    SubScribe_JournalList_Field(Row, FieldControl, Field);
                    break;
                case "RegisteredProceduresList":
                    SubScribe_RegisteredProceduresList_Field(Row, FieldControl, Field);
                    break;
            }
        }
        /// <summary>
        /// The cases mirror SubScribe_Field one to one, so whatever a subscribe handler attaches
        /// for a row type can be detached by the handler of the same name. Adding a case to one
        /// switch without the other would leave a control subscribed after teardown.
        /// </summary>
        public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Row.TypeName)
            {
                case "TypeList":
                    UnSubScribe_TypeList_Field(Row, FieldControl, Field);
                    break;
                case "PartList":
                    UnSubScribe_PartList_Field(Row, FieldControl, Field);
                    break;
                case "PartListField":
                    UnSubScribe_PartListField_Field(Row, FieldControl, Field);
                    break;
                case "FieldMethods":
                    UnSubScribe_FieldMethods_Field(Row, FieldControl, Field);
                    break;
                case "PartMethods":
                    UnSubScribe_PartMethods_Field(Row, FieldControl, Field);
                    break;
                case "TypeStatuses":
                    UnSubScribe_TypeStatuses_Field(Row, FieldControl, Field);
                    break;
                case "TypeMode":
                    UnSubScribe_TypeMode_Field(Row, FieldControl, Field);
                    break;
                case "TypeModeStruct":
                    UnSubScribe_TypeModeStruct_Field(Row, FieldControl, Field);
                    break;
                case "ModeStructField":
                    UnSubScribe_ModeStructField_Field(Row, FieldControl, Field);
                    break;
                case "StructFieldMethods":
                    UnSubScribe_StructFieldMethods_Field(Row, FieldControl, Field);
                    break;
                case "ModeStructMethods":
                    UnSubScribe_ModeStructMethods_Field(Row, FieldControl, Field);
                    break;
                case "TypeModeMethods":
                    UnSubScribe_TypeModeMethods_Field(Row, FieldControl, Field);
                    break;
                case "TypeMethods":
                    UnSubScribe_TypeMethods_Field(Row, FieldControl, Field);
                    break;
                case "JournalList":
                    UnSubScribe_JournalList_Field(Row, FieldControl, Field);
                    break;
                case "RegisteredProceduresList":
                    UnSubScribe_RegisteredProceduresList_Field(Row, FieldControl, Field);
                    break;
            }
        }

        /// <summary>
        /// The switch has no cases, so every row type returns without touching RowControl. Row must
        /// still be non-null, because its TypeName is read first.
        /// </summary>
        public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
        {
            string partName = Row.TypeName;
            switch (partName)
            {
            }
        }
        /// <summary>
        /// Mirrors SubScribe_RowControl and, like it, matches no row type.
        /// </summary>
        public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
        {
            string partName = Row.TypeName;
            switch (partName)
            {
            }
        }

        /// <summary>
        /// Reads the type name from the collection itself rather than from a row. With no cases,
        /// every collection type returns without effect, but a null rowCollection throws.
        /// </summary>
        public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            string partName = rowCollection.TypeName;
            switch (partName)
            {
            }
        }
        /// <summary>
        /// Mirrors SubScribe_RowCollectionControl and keeps its empty set of cases.
        /// </summary>
        public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            string partName = rowCollection.TypeName;
            switch (partName)
            {
            }
        }
        /// <summary>
        /// Get-or-create lookup. On a miss a new empty list is stored under the key and returned.
        /// The caller receives the stored list itself, so adding to it updates the dictionary.
        /// Names that contain underscores can compose to the same key: part "A_B" with field "C"
        /// and part "A" with field "B_C" both give "A_B_C" and share one list.
        /// </summary>
        List<IGUIFieldAction> GetFieldActionList(String partname, String fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IGUIFieldAction> newlist = new List<IGUIFieldAction>();
                actions_field.Add(partname + "_" + fieldname, newlist);
                return newlist;
            }
        }
        /// <summary>
        /// Same get-or-create pattern with the "_Row" suffix. A null partname concatenates as an
        /// empty string, giving the key "_Row".
        /// </summary>
        List<IGUIRowAction> GetRowActionList(String partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IGUIRowAction> newlist = new List<IGUIRowAction>();
                actions_row.Add(partname + "_Row", newlist);
                return newlist;
            }
        }
        /// <summary>
        /// Same pattern with the "_RowCollection" suffix, so a row list and a row-collection list
        /// for one part never share a key.
        /// </summary>
        List<IGUIRowCollectionAction> GetRowCollectionActionList(String partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IGUIRowCollectionAction> newlist = new List<IGUIRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", newlist);
                return newlist;
            }
        }
        /// <summary>
        /// The event name is used as the key directly. A null docevent makes the Dictionary lookup
        /// throw ArgumentNullException, unlike the helpers above, where concatenation turns null
        /// into text.
        /// </summary>
        List<IGUIDocumentAction> GetDocumentActionList(String docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IGUIDocumentAction> newlist = new List<IGUIDocumentAction>();
                actions_document.Add(docevent, newlist);
                return newlist;
            }
        }
        //Field Events
        void RegisterFieldGUIActions()
        {
            // Nothing is added to actions_field here, so after Init that dictionary holds only
            // lists later created through GetFieldActionList.
            IGUIFieldAction act;
        }
        //Row Events
        void RegisterRowGUIActions()
        {
            // No row action is registered, so actions_row stays empty after Init.
            IGUIRowAction act;
        }

        //RowCollection Events
        void RegisterRowCollectionGUIActions()
        {
            // No row-collection action is registered, so actions_rowcollection stays empty after
            // Init.
            IGUIRowCollectionAction act;
        }
        void RegisterDocumentGUIActions()
        {
            // Last of the four registrations that Init runs. It adds nothing to actions_document.
            IGUIDocumentAction act;
        }

        #region TypeList

        /// <summary>
        /// Reached from SubScribe_Field when Row.TypeName is "TypeList". It switches on Field.Name,
        /// so a null Field throws here. With no cases, every field name leaves FieldControl as it
        /// was.
        /// </summary>
        private void SubScribe_TypeList_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Must detach exactly what the subscribe handler for the same field name attaches. With no
        /// cases on either side, the two stay consistent.
        /// </summary>
        private void UnSubScribe_TypeList_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region PartList

        /// <summary>
        /// Reached for rows of type "PartList". It selects by field name and currently matches
        /// none.
        /// </summary>
        private void SubScribe_PartList_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Pairs with SubScribe_PartList_Field. Any case added there needs a matching case here.
        /// </summary>
        private void UnSubScribe_PartList_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region PartListField

        /// <summary>
        /// Reached for rows of type "PartListField", which is distinct from "PartList" because
        /// matching is on the whole string.
        /// </summary>
        private void SubScribe_PartListField_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Undo side for "PartListField" rows. It matches no field name.
        /// </summary>
        private void UnSubScribe_PartListField_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region FieldMethods

        /// <summary>
        /// Reached for rows of type "FieldMethods". No field name selects an action.
        /// </summary>
        private void SubScribe_FieldMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Teardown counterpart for "FieldMethods" rows. It has the same empty case set.
        /// </summary>
        private void UnSubScribe_FieldMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region PartMethods

        /// <summary>
        /// Reached for rows of type "PartMethods". Field.Name is read but matches no case.
        /// </summary>
        private void SubScribe_PartMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Teardown counterpart for "PartMethods" rows.
        /// </summary>
        private void UnSubScribe_PartMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region TypeStatuses

        /// <summary>
        /// Reached for rows of type "TypeStatuses". It selects by field name and currently matches
        /// none.
        /// </summary>
        private void SubScribe_TypeStatuses_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Undo side for "TypeStatuses" rows. It must mirror the subscribe cases.
        /// </summary>
        private void UnSubScribe_TypeStatuses_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region TypeMode

        /// <summary>
        /// Reached for rows of type "TypeMode", a separate dispatch from "TypeModeStruct" and
        /// "TypeModeMethods".
        /// </summary>
        private void SubScribe_TypeMode_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Teardown counterpart for "TypeMode" rows.
        /// </summary>
        private void UnSubScribe_TypeMode_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region TypeModeStruct

        /// <summary>
        /// Reached for rows of type "TypeModeStruct". No field name selects an action.
        /// </summary>
        private void SubScribe_TypeModeStruct_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Undo side for "TypeModeStruct" rows.
        /// </summary>
        private void UnSubScribe_TypeModeStruct_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region ModeStructField

        /// <summary>
        /// Reached for rows of type "ModeStructField". It matches no field name.
        /// </summary>
        private void SubScribe_ModeStructField_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Teardown counterpart for "ModeStructField" rows.
        /// </summary>
        private void UnSubScribe_ModeStructField_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region StructFieldMethods

        /// <summary>
        /// Reached for rows of type "StructFieldMethods". Field.Name is read but selects nothing.
        /// </summary>
        private void SubScribe_StructFieldMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Undo side for "StructFieldMethods" rows. It has the same empty case set as the subscribe
        /// side.
        /// </summary>
        private void UnSubScribe_StructFieldMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region ModeStructMethods

        /// <summary>
        /// Reached for rows of type "ModeStructMethods". It selects by field name and currently
        /// matches none.
        /// </summary>
        private void SubScribe_ModeStructMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Teardown counterpart for "ModeStructMethods" rows.
        /// </summary>
        private void UnSubScribe_ModeStructMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region TypeModeMethods

        /// <summary>
        /// Reached for rows of type "TypeModeMethods". No field name selects an action.
        /// </summary>
        private void SubScribe_TypeModeMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Undo side for "TypeModeMethods" rows.
        /// </summary>
        private void UnSubScribe_TypeModeMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region TypeMethods

        /// <summary>
        /// Reached for rows of type "TypeMethods". It matches no field name, so the control is left
        /// unchanged.
        /// </summary>
        private void SubScribe_TypeMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Teardown counterpart for "TypeMethods" rows.
        /// </summary>
        private void UnSubScribe_TypeMethods_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region JournalList

        /// <summary>
        /// Reached for rows of type "JournalList". Field.Name is read, and a null Field throws
        /// before the switch.
        /// </summary>
        private void SubScribe_JournalList_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Undo side for "JournalList" rows. It must mirror any subscribe case added later.
        /// </summary>
        private void UnSubScribe_JournalList_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion
        #region RegisteredProceduresList

        /// <summary>
        /// Reached for rows of type "RegisteredProceduresList", the last case in both dispatch
        /// switches.
        /// </summary>
        private void SubScribe_RegisteredProceduresList_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        /// <summary>
        /// Final teardown handler. Like every other per-field handler, it matches no field name and
        /// returns without effect.
        /// </summary>
        private void UnSubScribe_RegisteredProceduresList_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            string fieldName = Field.Name;
            switch (fieldName)
            {
            }
        }
        #endregion

    }
}
