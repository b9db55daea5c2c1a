/*
 * Connects UI controls to settings rows and fields of a document. Init stores the document
 * manager, GUI manager and document control, then runs four registration steps, one each for
 * field, row, row-collection and document actions. Field subscribe and unsubscribe calls are
 * routed first by the row's TypeName to a per-type helper, and each helper then switches on the
 * field name. Actions are kept in four dictionaries of lists, and each list is created the first
 * time its key is looked up. The row, row-collection and document hooks have no cases, so they do
 * nothing for any input.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{
    public class FDUserSettingsUIEvents: IObjectUISubscriber
    {
        public FDUserSettingsUIEvents()
         {
         }
        #region IObjectUISubscriber Members

        public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, BELLERIA.GUI.Win.IDocumentControl documentControl)
        {
            // The three references are assigned before the registration steps run, so they are
            // already set while registration happens.
            this.Manager = manager;
            this.GUIManager = guimanager;
            this.document_control = documentControl;

            // Actions registrieren
            this.RegisterFieldGUIActions();
            // Registration runs in a fixed order: field, row, row collection, then document. None
            // of these methods adds anything as written, so all four action dictionaries are still
            // empty when Init returns.
            this.RegisterRowGUIActions();
            this.RegisterRowCollectionGUIActions();
            this.RegisterDocumentGUIActions();

        }

        public void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
        }

        public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // Routes by exact, case-sensitive match on the row type name to the matching helper
            // for that type. A type name outside the five cases is ignored without error. A null
            // Row throws NullReferenceException when TypeName is read.
            switch (Row.TypeName)
            {
                case "FDUserSettings":
                    SubScribe_FDUserSettings_Field(Row, FieldControl, Field);
                     break;
                case "FDUSWorkplace":
                    SubScribe_FDUSWorkplace_Field(Row, FieldControl, Field);
                     break;
                case "FDUSWPSettings":
                    SubScribe_FDUSWPSettings_Field(Row, FieldControl, Field);
                     break;
                case "FDUSWPCustomWorkSpace":
                    SubScribe_FDUSWPCustomWorkSpace_Field(Row, FieldControl, Field);
                     break;
                case "FDUSWPNavigatorEntry":
                    SubScribe_FDUSWPNavigatorEntry_Field(Row, FieldControl, Field);
                     break;
            }
        }

        public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // Mirrors SubScribe_Field case for case, so every type that is subscribed has a
            // matching unsubscribe helper.
            switch (Row.TypeName)
            {
                case "FDUserSettings":
                    UnSubScribe_FDUserSettings_Field(Row, FieldControl, Field);
                     break;
                case "FDUSWorkplace":
                    UnSubScribe_FDUSWorkplace_Field(Row, FieldControl, Field);
                     break;
                case "FDUSWPSettings":
                    UnSubScribe_FDUSWPSettings_Field(Row, FieldControl, Field);
                     break;
                case "FDUSWPCustomWorkSpace":
                    UnSubScribe_FDUSWPCustomWorkSpace_Field(Row, FieldControl, Field);
                     break;
                case "FDUSWPNavigatorEntry":
                    UnSubScribe_FDUSWPNavigatorEntry_Field(Row, FieldControl, Field);
                     break;
            }
        }

        public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
        {
            // The switch has no case labels, so no row type triggers any subscription here.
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
            // The switch has no case labels, so no row-collection type triggers any subscription
            // here.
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


        #endregion

        #region Hilfsfunktionen
        /// <summary>
        /// These fields are public and stay null until Init assigns them.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl document_control = null;

        /// <summary>
        /// Field action lists are keyed by part name, an underscore and the field name. For
        /// example, part "FDUSWorkplace" with field "Name" gives the key "FDUSWorkplace_Name".
        /// </summary>
        protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
        /// <summary>
        /// Row action lists are keyed by part name plus the fixed suffix "_Row". For example,
        /// "FDUSWPSettings" gives "FDUSWPSettings_Row".
        /// </summary>
        protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
        /// <summary>
        /// Row-collection action lists are keyed by part name plus the fixed suffix
        /// "_RowCollection".
        /// </summary>
        protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
        /// <summary>
        /// Document action lists are keyed by the document event name itself, with no suffix added.
        /// </summary>
        protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

        /// <summary>
        /// Gibt die Liste der Actions zurück
        /// </summary>
        private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            // Get-or-create: on a hit the stored list is returned. On a miss an empty list is
            // stored under the key and returned, so items a caller adds to it stay in the
            // dictionary. A null partname is concatenated as an empty string, which gives the key
            // "_fieldname".
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IGUIFieldAction> actions = new List<IGUIFieldAction>();
                actions_field.Add(partname + "_" + fieldname, actions);
                return actions;
            }
        }

        private List<IGUIRowAction> GetRowActionList(string partname)
        {
            // Same get-or-create pattern as for fields, using the "_Row" key.
            if (actions_row.ContainsKey(partname + "_" + "Row"))
            {
                return actions_row[partname + "_" + "Row"];
            }
            else
            {
                List<IGUIRowAction> actions = new List<IGUIRowAction>();
                actions_row.Add(partname + "_" + "Row", actions);
                return actions;
            }
        }

        private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            // Same get-or-create pattern, using the "_RowCollection" key.
            if (actions_rowcollection.ContainsKey(partname + "_" + "RowCollection"))
            {
                return actions_rowcollection[partname + "_" + "RowCollection"];
            }
            else
            {
                List<IGUIRowCollectionAction> actions = new List<IGUIRowCollectionAction>();
                actions_rowcollection.Add(partname + "_" + "RowCollection", actions);
                return actions;
            }
        }

        private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
        {
            // Here the key is docevent with no concatenation, so a null docevent makes ContainsKey
            // throw ArgumentNullException.
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IGUIDocumentAction> actions = new List<IGUIDocumentAction>();
                actions_document.Add(docevent, actions);
                return actions;
            }
        }
        private void RegisterFieldGUIActions()
        {
            // The local starts as null and nothing is added, so actions_field stays empty after
            // this call.
            IGUIFieldAction fieldaction = null;


        }

        private void RegisterRowGUIActions()
        {
            // Nothing is added here, so actions_row stays empty.
            IGUIRowAction rowaction = null;

        }

        private void RegisterRowCollectionGUIActions()
        {
            // Nothing is added here, so actions_rowcollection stays empty.
            IGUIRowCollectionAction rowcollaction = null;
        }

        private void RegisterDocumentGUIActions()
        {
            // Nothing is added here, so actions_document stays empty.
            IGUIDocumentAction rowcollaction = null;


        }

        private void SubScribe_FDUserSettings_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // The switch on the field name has no cases, so no field of this row type gets a
            // subscription.
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_FDUserSettings_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void SubScribe_FDUSWorkplace_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // The switch has no cases, so no field of this row type gets a subscription.
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_FDUSWorkplace_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void SubScribe_FDUSWPSettings_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // The switch has no cases, so no field of this row type gets a subscription.
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_FDUSWPSettings_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void SubScribe_FDUSWPCustomWorkSpace_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // The switch has no cases, so no field of this row type gets a subscription.
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_FDUSWPCustomWorkSpace_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }

        private void SubScribe_FDUSWPNavigatorEntry_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // The switch has no cases, so no field of this row type gets a subscription.
            switch (Field.Name)
            {
            }
        }

        private void UnSubScribe_FDUSWPNavigatorEntry_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // The switch has no cases, so unsubscribing any field of this row type does nothing.
            switch (Field.Name)
            {
            }
        }


        #endregion

    }
}
