using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
    public class BRARELORUIEvents : IObjectUISubscriber
    {
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;
        public IDocumentControl document_control = null;

        protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();
        protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();
        protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
        protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

        public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
        {
            this.Manager = manager;
            this.GUIManager = guimanager;
            this.document_control = documentControl;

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


        #region Привязка событий полей
        public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Row.TypeName)
            {
                case "BRARELOR_ITEM":
                    SubScribe_BRARELOR_ITEM_Field(Row, FieldControl, Field);
                    break;
                case "BRARELOR_NORM":
                    SubScribe_BRARELOR_NORM_Field(Row, FieldControl, Field);
                    break;
                case "BRARELOR":
                    SubScribe_BRARELOR_Field(Row, FieldControl,  Field);
                    break;
                case "RALDEVIK_BLOCK":
                    SubScribe_RALDEVIK_BLOCK_Field(Row, FieldControl,  Field);
                    break;
                case "RALDEVIK_CONTROLS":
                    SubScribe_RALDEVIK_CONTROLS_Field(Row, FieldControl,  Field);
                    break;
                case "RALDEVIK_CONTROLS_LNK":
                    SubScribe_RALDEVIK_CONTROLS_LNK_Field(Row, FieldControl,  Field);
                    break;
                case "IXRIFEN_RULE_CALCULATIONS":
                    SubScribe_IXRIFEN_RULE_CALCULATIONS_Field(Row, FieldControl,  Field);
                    break;
            }
        }
        public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Row.TypeName)
            {
                case "BRARELOR_ITEM":
                    UnSubScribe_BRARELOR_ITEM_Field(Row, FieldControl, Field);
                    break;
                case "BRARELOR_NORM":
                    UnSubScribe_BRARELOR_NORM_Field(Row, FieldControl, Field);
                    break;
                case "BRARELOR":
                    UnSubScribe_BRARELOR_Field(Row, FieldControl,  Field);
                    break;
                case "RALDEVIK_BLOCK":
                    UnSubScribe_RALDEVIK_BLOCK_Field(Row, FieldControl,  Field);
                    break;
                case "RALDEVIK_CONTROLS":
                    UnSubScribe_RALDEVIK_CONTROLS_Field(Row, FieldControl,  Field);
                    break;
                case "RALDEVIK_CONTROLS_LNK":
                    UnSubScribe_RALDEVIK_CONTROLS_LNK_Field(Row, FieldControl,  Field);
                    break;
                case "IXRIFEN_RULE_CALCULATIONS":
                    UnSubScribe_IXRIFEN_RULE_CALCULATIONS_Field(Row, FieldControl,  Field);
                    break;
            }
        }
        #endregion

        #region Привязка событий строки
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
        #endregion

        #region Привязка событий групп строк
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
        #endregion


        #region Функции работы с действиями
        List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IGUIFieldAction> actionlist = new List<IGUIFieldAction>();
                actions_field.Add(partname + "_" + fieldname, actionlist);
                return actionlist;
            }


        }
        List<IGUIRowAction> GetRowActionList(string partname)
        {
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IGUIRowAction> actionlist = new List<IGUIRowAction>();
                actions_row.Add(partname + "_Row", actionlist);
                return actionlist;
            }
        }
        List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IGUIRowCollectionAction> actionlist = new List<IGUIRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", actionlist);
                return actionlist;
            }
        }
        List<IGUIDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IGUIDocumentAction> actionlist = new List<IGUIDocumentAction>();
                actions_document.Add(docevent, actionlist);
                return actionlist;
            }

        }
        public BRARELORUIEvents()
        {
        }
        #endregion
        #region Регистрация действий по событиям
        void RegisterFieldGUIActions()
        {
        }
        void RegisterRowGUIActions()
        {
        }
        void RegisterRowCollectionGUIActions()
        {
        }
        void RegisterDocumentGUIActions()
        {
        }
        #endregion

        #region Implementation

        private void SubScribe_BRARELOR_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_BRARELOR_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void SubScribe_BRARELOR_ITEM_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_BRARELOR_ITEM_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void SubScribe_BRARELOR_NORM_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_BRARELOR_NORM_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void SubScribe_RALDEVIK_BLOCK_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_RALDEVIK_BLOCK_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void SubScribe_RALDEVIK_CONTROLS_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_RALDEVIK_CONTROLS_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void SubScribe_RALDEVIK_CONTROLS_LNK_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
                    }
        }
        private void UnSubScribe_RALDEVIK_CONTROLS_LNK_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void SubScribe_IXRIFEN_RULE_CALCULATIONS_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
            }
        }
        private void UnSubScribe_IXRIFEN_RULE_CALCULATIONS_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            switch (Field.Name)
            {
                    }
        }
        #endregion
    }
}
