namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    using BELLERIA.BLL;
    using BELLERIA.BLL.Document;
    using BELLERIA.GUI.Win.Fields;
    using System.Windows.Forms;
    using System.Collections.Generic;

	/// <summary>
    ///     Class for working with events from BLL for some Document Data Row.
    /// </summary>
    public class GALNEVOUIEvents : IObjectUISubscriber
    {
        /// <summary>
        /// Init this class (the simbol sequence must be not change).
        /// </summary>
        /// <param name="manager">The document manager.</param>
        /// <param name="guimanager">The BELLERIA GUI manager of application.</param>
        /// <param name="documentControl">The document for this DataRow.</param>
        public void Init(BELLERIA.BLL.IDocumentManager manager, IGUIManager guimanager, IDocumentControl documentControl)
        {
            // Until Init runs, Manager, GUIManager and document_control stay null. They are stored
            // before the four Register calls, which run in field, row, collection, document order.
            this.Manager = manager;
            this.GUIManager = guimanager;
            this.document_control = documentControl;
            RegisterFieldGUIActions();
            RegisterRowGUIActions();   
            RegisterRowCollectionGUIActions(); 
            RegisterDocumentGUIActions();
        }

        /// <summary>
        /// Does nothing for any document. Lists in actions_document are not attached to the
        /// document here.
        /// </summary>
        public void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
        }



        #region Работа с полями документа

        /// <summary>
        /// Подписать GUI на события для BLL поля.
        /// </summary>
        /// <param name="Row">The field Row - ссылка на документ.</param>
        /// <param name="FieldControl">The front-end control for field.</param>
        /// <param name="Field">The the back-end bll object field.</param>
        public void SubScribe_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            // Dispatch matches the row's type name exactly and case-sensitively. A type name not
            // listed is ignored without error. Row must be non-null because TypeName is read
            // unconditionally.
            switch (Row.TypeName)
            {
                case "GALNEVO":
                    this.SubScribe_GALNEVO_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_REPORTS":
                    this.SubScribe_IXRIFEN_EXPORT_REPORTS_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_TABLES":
                    this.SubScribe_IXRIFEN_EXPORT_TABLES_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_ROWS":
                    this.SubScribe_IXRIFEN_EXPORT_ROWS_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_SET":
                    this.SubScribe_IXRIFEN_EXPORT_SET_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_SET_REPORTS":
                    this.SubScribe_IXRIFEN_EXPORT_SET_REPORTS_Field(Row, FieldControl, Field);
                    break;


            }
        }

        /// <summary>
        /// Отменить подписку GUI на события для BLL поля.
        /// </summary>
        /// <param name="Row">The field Row - ссылка на документ.</param>
        /// <param name="FieldControl">The front-end control for field.</param>
        /// <param name="Field">The the back-end bll object field.</param>
        public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            // Mirrors SubScribe_Field case for case. A type added to one switch must be added to
            // the other, so that whatever can be subscribed can also be unsubscribed.
            switch (Row.TypeName)
            {
                case "GALNEVO":
                    this.UnSubScribe_GALNEVO_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_REPORTS":
                    this.UnSubScribe_IXRIFEN_EXPORT_REPORTS_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_TABLES":
                    this.UnSubScribe_IXRIFEN_EXPORT_TABLES_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_ROWS":
                    this.UnSubScribe_IXRIFEN_EXPORT_ROWS_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_SET":
                    this.UnSubScribe_IXRIFEN_EXPORT_SET_Field(Row, FieldControl, Field);
                    break;

                case "IXRIFEN_EXPORT_SET_REPORTS":
                    this.UnSubScribe_IXRIFEN_EXPORT_SET_REPORTS_Field(Row, FieldControl, Field);
                    break;


            }
        }

        #endregion










        #region Работа с DataRow документа

        /// <summary>
        /// Подписать GUI на события для BLL строки данных.
        /// </summary>
        /// <param name="Row">The field Row - ссылка на документ.</param>
        /// <param name="RowControl">The front-end control for row.</param>
        public void SubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.IRowControl RowControl)
        {
            // The export reports and export sets hand their row actions to the document control,
            // whose toolbar shows them for the selected row. Row must not be null.
            switch (Row.TypeName)
            {
                case "IXRIFEN_EXPORT_REPORTS":
                case "IXRIFEN_EXPORT_SET":
                    if (!document_control.ActionsRow.ContainsKey(Row.TypeName))
                        document_control.ActionsRow.Add(Row.TypeName, GetRowActionList(Row.TypeName));
                    break;
            }
        }

        /// <summary>
        /// Отменить подписку GUI на события для BLL строки данных.
        /// </summary>
        /// <param name="Row">The BLL field Row - ссылка на документ.</param>
        /// <param name="RowControl">The front-end control for row.</param>
        public void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.IRowControl RowControl)
        {
            // Same as SubScribe_RowControl. Every row is ignored, but Row must not be null.
            switch (Row.TypeName)
            {
            }
        }

        #endregion

        #region Работа с RowCollection документа

        /// <summary>
        /// Подписать GUI на события для BLL коллекции строк данных.
        /// </summary>
        /// <param name="rowCollection">The collection of rows</param>
        /// <param name="rowCollectionControl">The front-end control for collection.</param>
        public void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            // No collection type has a case, so every collection is ignored. rowCollection is
            // still dereferenced and must not be null.
            switch (rowCollection.TypeName)
            {
            }
        }

        /// <summary>
        /// Отменить подписку GUI на события для BLL коллекции строк данных.
        /// </summary>
        /// <param name="rowCollection">The collection of rows</param>
        /// <param name="rowCollectionControl">The front-end control for collection.</param>
        public void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            // Same as SubScribe_RowCollectionControl. Every collection is ignored, but
            // rowCollection must not be null.
            switch (rowCollection.TypeName)
            {
            }
        }

        #endregion








        #region Ссылки на администраторы
        /// <summary>
        /// The manager.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager = null;

        /// <summary>
        /// The GUIManager.
        /// </summary>
        public IGUIManager GUIManager = null;

        /// <summary>
        /// Public and null until Init assigns the document control passed to it.
        /// </summary>
        public IDocumentControl document_control = null;
        #endregion

        #region Работа с действиями GUI

        /// <summary>
        /// Keys join part name and field name with an underscore, so "GALNEVO" and "MCode" give
        /// "GALNEVO_MCode". Different pairs can collide: ("A_B", "C") and ("A", "B_C") both give
        /// "A_B_C" and share one list.
        /// </summary>
        protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>();

        /// <summary>
        /// Returns the stored list itself and creates and stores an empty one on first request.
        /// Adding to the result therefore registers an action, and the method never returns null.
        /// </summary>
        private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            if (this.actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return this.actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IGUIFieldAction> list = new List<IGUIFieldAction>();
                this.actions_field.Add(partname + "_" + fieldname, list);
                return list;
            }
        }

        /// <summary>
        /// Row lists are keyed by part name plus "_Row", so "GALNEVO" gives "GALNEVO_Row". This is
        /// a separate dictionary, so the key cannot clash with a field named Row in actions_field.
        /// </summary>
        protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>();

        private List<IGUIRowAction> GetRowActionList(string partname)
        {
            if (this.actions_row.ContainsKey(partname + "_Row"))
            {
                return this.actions_row[partname + "_Row"];
            }
            else
            {
                List<IGUIRowAction> list = new List<IGUIRowAction>();
                this.actions_row.Add(partname + "_Row", list);
                return list;
            }
        }

        /// <summary>
        /// Keyed by part name plus "_RowCollection", so "IXRIFEN_EXPORT_SET" gives
        /// "IXRIFEN_EXPORT_SET_RowCollection".
        /// </summary>
        protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();

        private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            if (this.actions_rowcollection.ContainsKey(partname + "_RowCollection"))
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

        protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>();

        /// <summary>
        /// Document actions are keyed by the event name alone, with no part prefix, so one list per
        /// event is shared across all parts of the document. A null event name makes ContainsKey
        /// throw ArgumentNullException.
        /// </summary>
        private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
        {
            if (this.actions_document.ContainsKey(docevent))
            {
                return this.actions_document[docevent];
            }
            else
            {
                List<IGUIDocumentAction> list = new List<IGUIDocumentAction>();
                this.actions_document.Add(docevent, list);
                return list;
            }
        }
        #endregion

        private void RegisterFieldGUIActions()
        {
            IGUIFieldAction action = null;
        }

        private void RegisterRowGUIActions()
        {
            IGUIRowAction action = null;
            action = (IGUIRowAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIActionOneReport2DBF");
            if (action != null) GetRowActionList("IXRIFEN_EXPORT_REPORTS").Add(action);
            action = (IGUIRowAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIActionSetReport2DBF");
            if (action != null) GetRowActionList("IXRIFEN_EXPORT_SET").Add(action);
        }

        private void RegisterRowCollectionGUIActions()
        {
            IGUIRowCollectionAction action = null;
            
        }

        private void RegisterDocumentGUIActions()
        {
            IGUIDocumentAction action = null;
            
        }

        private void SubScribe_GALNEVO_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {




            }
        }

        private void UnSubScribe_GALNEVO_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
                
            }
        }

        private void SubScribe_IXRIFEN_EXPORT_REPORTS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {




            }
        }

        private void UnSubScribe_IXRIFEN_EXPORT_REPORTS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
                
            }
        }

        private void SubScribe_IXRIFEN_EXPORT_TABLES_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {




            }
        }

        private void UnSubScribe_IXRIFEN_EXPORT_TABLES_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
                
            }
        }

        private void SubScribe_IXRIFEN_EXPORT_ROWS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {




            }
        }

        private void UnSubScribe_IXRIFEN_EXPORT_ROWS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
                
            }
        }

        private void SubScribe_IXRIFEN_EXPORT_SET_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {




            }
        }

        private void UnSubScribe_IXRIFEN_EXPORT_SET_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
                
            }
        }

        private void SubScribe_IXRIFEN_EXPORT_SET_REPORTS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {




            }
        }

        private void UnSubScribe_IXRIFEN_EXPORT_SET_REPORTS_Field(BELLERIA.BLL.Document.IRow Row, BELLERIA.GUI.Win.Fields.IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
            switch (Field.Name)
            {
                
            }
        }






    }
}
