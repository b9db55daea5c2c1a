/*
 * Defines the delegate and event-argument pairs that pass language changes, field and row edits,
 * the active item, documents and journal notifications between GUI parts. Each argument class
 * stores what its constructor receives and exposes it through get-only properties. The cancellable
 * variants derive from CancelEventArgs, so a handler can set Cancel and explain why in a
 * CancelReason that starts as an empty string. The field variant also carries a settable
 * RowChanged flag. Lists are passed by reference, so a handler sees the caller's own list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;

namespace BELLERIA.GUI
{
    namespace GUIEvents
    {

        #region Localize

        /// <summary>
        /// Raised with the new localization settings; the argument only wraps a LocalizeParameters
        /// instance.
        /// </summary>
        public delegate void LanguageChanged(object sender, LanguageChangedArgument e);

        /// <summary>
        /// Holds the LocalizeParameters given to the constructor, which may be null if the raiser
        /// passes null.
        /// </summary>
        public class LanguageChangedArgument : EventArgs
        {
            BELLERIA.GUI.Win.LocalizeParameters localizeParameters_ = null;

            public BELLERIA.GUI.Win.LocalizeParameters LocalizeParameters
            {
                get { return localizeParameters_; }
            }

            public LanguageChangedArgument(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
            {
                localizeParameters_ = localizeParameters;
            }
        }

        #endregion Localize

        #region Field delegate

        /// <summary>
        /// Handlers may veto a field change through Cancel. Cancel, CancelReason and RowChanged are
        /// what the raiser can read back once the handlers return.
        /// </summary>
        public delegate void FieldCancelEventHandler(object sender, FieldCancelEventArgument e);

        public class FieldCancelEventArgument : CancelEventArgs
        {
            private IRow row_ = null;
            private IField field_ = null;
            /// <summary>
            /// Public fields behind CancelReason and RowChanged; writing the field or the property
            /// changes the same value.
            /// </summary>
            public string cancelReason_;
            public bool rowChanged_;

            public IRow Row
            {
                get { return row_; }
            }

            public IField Field
            {
                get { return field_; }
            }

            public string CancelReason
            {
                get { return cancelReason_; }
                set { cancelReason_ = value; }
            }

            public bool RowChanged
            {
                get { return rowChanged_; }
                set { rowChanged_ = value; }
            }

            /// <summary>
            /// The raiser chooses the initial Cancel value. RowChanged starts false and
            /// CancelReason starts empty on every new argument.
            /// </summary>
            public FieldCancelEventArgument(IField field, IRow row, bool cancel)
            {
                row_ = row;
                field_ = field;
                this.Cancel = cancel;
                rowChanged_ = false;
                cancelReason_ = string.Empty;
            }
        }

        public delegate void FieldEventHandler(object sender, FieldEventArgument e);

        /// <summary>
        /// Non-cancellable field notification. Its public CancelReason field starts empty, and the
        /// class has no Cancel flag.
        /// </summary>
        public class FieldEventArgument : EventArgs
        {
            private IRow row_ = null;
            private IField field_ = null;
            public string CancelReason = string.Empty;

            public IRow Row
            {
                get { return row_; }
            }

            public IField Field
            {
                get { return field_; }
            }

            public FieldEventArgument(IField field, IRow row)
            {
                row_ = row;
                field_ = field;
            }
        }

        #endregion Field delegate

        #region Active items
        // Управление активным объектом.


        public delegate void ActiveItemHandler(object sender, ActiveItemArgument e);
        /// <summary>
        /// Параметры события управления активным объектом:
        /// тип активного объекта и сам объект.
        /// </summary>
        public class ActiveItemArgument : EventArgs
        {
            /// <summary>
            /// Tags which kind of control ActionObject carries. ActionObject is typed as object, so
            /// handlers rely on this tag to choose a cast.
            /// </summary>
            public enum ActiveItemType
            {
                IRowControl,
                IRowCollectionControl,
                IDocumentControl,
                none
            }

            /// <summary>
            /// none is the initializer value, and the constructor always overwrites it with the
            /// passed type.
            /// </summary>
            ActiveItemType actionType_ = ActiveItemType.none;
            object actionObject_ = null;

            public ActiveItemType ActionType
            {
                get { return actionType_; }
            }

            public object ActionObject
            {
                get { return actionObject_; }
            }

            public ActiveItemArgument(ActiveItemType actionType, object actionObject)
            {
                actionObject_ = actionObject;
                actionType_ = actionType;
            }
        }
        #endregion

        #region Row

        public delegate void RowEventHandler(object sender, RowEventArgument e);
        /// <summary>
        /// Plain row notification; the row is fixed at construction.
        /// </summary>
        public class RowEventArgument : EventArgs
        {
            private IRow row = null;
            public IRow Row
            {
                get { return row; }
            }
            public RowEventArgument(IRow row)
            {
                this.row = row;
            }
        }

        public delegate void RowInfoEventHandler(object sender, RowInfoEventArgument e);
        /// <summary>
        /// Same pattern, carrying an IRowInfo instead of an IRow.
        /// </summary>
        public class RowInfoEventArgument : EventArgs
        {
            private IRowInfo row = null;
            public IRowInfo Row
            {
                get { return row; }
            }

            public RowInfoEventArgument(IRowInfo row)
            {
                this.row = row;
            }
        }

        public delegate void RowCancelEventHandler(object sender, RowCancelEventArgument e);
        /// <summary>
        /// Lets handlers veto a row operation. The raiser supplies the initial Cancel value, and
        /// handlers may set CancelReason.
        /// </summary>
        public class RowCancelEventArgument : CancelEventArgs
        {
            private IRow row = null;
            public string CancelReason = string.Empty;

            public IRow Row
            {
                get { return row; }
            }

            public RowCancelEventArgument(IRow row, bool cancel)
            {
                this.row = row;
                this.Cancel = cancel;

            }
        }

        public delegate void RowCollectionEventHandler(object sender, RowCollectionEventArgument e);
        /// <summary>
        /// Carries a whole IRowCollection, fixed at construction.
        /// </summary>
        public class RowCollectionEventArgument : EventArgs
        {
            private IRowCollection rowCollection_ = null;

            public IRowCollection RowCollection
            {
                get { return rowCollection_; }
            }

            public RowCollectionEventArgument(IRowCollection rowCollection)
            {
                rowCollection_ = rowCollection;
            }
        }

        public delegate void RowCollectionRowInfoEventHandler(object sender, RowCollectionRowInfoEventArgument e);
        /// <summary>
        /// Pairs a row collection with one IRowInfo; either is stored exactly as passed, including
        /// null.
        /// </summary>
        public class RowCollectionRowInfoEventArgument : EventArgs
        {
            private IRowCollection rowCollection_ = null;
            private IRowInfo rowInfo_ = null;
            public IRowCollection RowCollection
            {
                get { return rowCollection_; }
            }
            public IRowInfo RowInfo
            {
                get { return rowInfo_; }
            }

            public RowCollectionRowInfoEventArgument(IRowCollection rowCollection, IRowInfo rowInfo)
            {
                rowCollection_ = rowCollection;
                rowInfo_ = rowInfo;
            }
        }

        #endregion Row

        #region Document
        public delegate void DocumentEventHandler(object sender, DocumentEventArgument e);
        /// <summary>
        /// Single-document notification.
        /// </summary>
        public class DocumentEventArgument : EventArgs
        {
            private IDocument document = null;
            public IDocument Document
            {
                get { return document; }
            }
            public DocumentEventArgument(IDocument document)
            {
                this.document = document;
            }
        }
        public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgument e);

        /// <summary>
        /// The Document property returns the very list given to the constructor, not a copy, so
        /// changes a handler makes reach the caller's list.
        /// </summary>
        public class DocumentCollectionEventArgument : EventArgs
        {
            private List<IDocument> documentCollection = null;
            public List<IDocument> Document
            {
                get { return documentCollection; }
            }
            public DocumentCollectionEventArgument(List<IDocument> documentCollection)
            {
                this.documentCollection = documentCollection;
            }


        }
        public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgument e);

        /// <summary>
        /// Cancellable document event; the raiser chooses the starting value of Cancel.
        /// </summary>
        public class DocumentCancelEventArgument : CancelEventArgs
        {
            private IDocument document = null;
            public string CancelReason = string.Empty;

            public IDocument Document
            {
                get { return document; }
            }

            public DocumentCancelEventArgument(IDocument document, bool cancel)
            {
                this.document = document;
                this.Cancel = cancel;

            }
        }

        public delegate void DocumentInfoEventHandler(object sender, DocumentInfoEventArgument e);

        /// <summary>
        /// Same pattern for an IDocumentInfo.
        /// </summary>
        public class DocumentInfoEventArgument : EventArgs
        {
            private IDocumentInfo document = null;
            public IDocumentInfo DocumentInfo
            {
                get { return document; }
            }

            public DocumentInfoEventArgument(IDocumentInfo document)
            {
                this.document = document;
            }
        }

        public delegate void DocumentInfoCollectionEventHandler(object sender, DocumentInfoCollectionEventArgument e);

        /// <summary>
        /// Holds the IDocumentInfo list by reference, like DocumentCollectionEventArgument.
        /// </summary>
        public class DocumentInfoCollectionEventArgument : EventArgs
        {
            private List<IDocumentInfo> documentCollection = null;

            public List<IDocumentInfo> Document
            {
                get { return documentCollection; }
            }

            public DocumentInfoCollectionEventArgument(List<IDocumentInfo> documentCollection)
            {
                this.documentCollection = documentCollection;
            }

        }

        public delegate void DocumentInfoCancelEventHandler(object sender, DocumentInfoCancelEventArgument e);

        /// <summary>
        /// Unlike the document and row cancel arguments, the constructor takes no cancel flag, so
        /// Cancel starts false from CancelEventArgs.
        /// </summary>
        public class DocumentInfoCancelEventArgument : CancelEventArgs
        {
            private IDocumentInfo document = null;
            public string CancelReason = string.Empty;

            public IDocumentInfo DocumentInfo
            {
                get { return document; }
            }

            public DocumentInfoCancelEventArgument(IDocumentInfo document)
            {
                this.document = document;
            }
        }



     

#endregion Document

        #region Journal

        #region Журнал событий при изменении состояния, создании и удалении строки или документа.

        public delegate void JournalRowEventHandler(object sender, JournalRowEventArgument e);
        /// <summary>
        /// Параметры события, получаемого от журнала.
        /// RisedType - инициатор: Row, Document, Both
        /// RowID - идентификатор строки
        /// DocumentID - идентификатор документа, которой принадлежит строка.
        /// rowTypeName - имя типа строки
        /// documentTypeName - имя типа документа.
        /// </summary>
        public class JournalRowEventArgument : EventArgs
        {
            /// <summary>
            /// A nested enum and a separate type from JournalRowCancelEventArgument.EventType, even
            /// though the members match, so values need a cast to move between them.
            /// </summary>
            public enum EventType
            {
                Row,
                Document,
                Both
            }

            EventType risedType_;
            Guid rowID_;
            Guid documentID_;
            string rowTypeName_;
            string documentTypeName_;
            string rowSummary_;
            string documentSummary_;
            /// <summary>
            /// Empty when the seven-argument constructor is used.
            /// </summary>
            string documentStatusID_;

            public EventType RisedType
            {
                get { return risedType_; }
            }
            public Guid RowID
            {
                get { return rowID_; }
            }
            public Guid DocumentID
            {
                get { return documentID_; }
            }
            public string RowTypeName
            {
                get { return rowTypeName_; }
            }
            public string DocumentTypeName
            {
                get { return documentTypeName_; }
            }
            public string RowSummary
            {
                get { return rowSummary_; }
            }
            public string DocumentSummary
            {
                get { return documentSummary_; }
            }
            public string DocumentStatusID
            {
                get { return documentStatusID_; }
            }

            /// <summary>
            /// Chains to the full constructor with an empty DocumentStatusID.
            /// </summary>
            public JournalRowEventArgument(EventType risedType, Guid rowID, Guid documentID, string rowTypeName, string documentTypeName,
            string rowSummary, string documentSummary)
                : this(risedType,  rowID, documentID, rowTypeName, documentTypeName,
            rowSummary, documentSummary, string.Empty)
            { }

            public JournalRowEventArgument(EventType risedType,  Guid rowID, Guid documentID, string rowTypeName, string documentTypeName,
           string rowSummary, string documentSummary, string documentStatusID)
            {
                this.risedType_ = risedType;
                this.rowID_ = rowID;
                this.documentID_ = documentID;
                this.rowTypeName_ = rowTypeName;
                this.documentTypeName_ = documentTypeName;
                this.rowSummary_ = rowSummary;
                this.documentSummary_ = documentSummary;
                this.documentStatusID_ = documentStatusID;
            }
        }

        public delegate void JournalRowCancelEventHandler(object sender, JournalRowCancelEventArgument e);
        /// <summary>
        /// Cancellable journal row event without a document status. No flag is taken, so Cancel
        /// starts false.
        /// </summary>
        public class JournalRowCancelEventArgument : CancelEventArgs
        {
            public enum EventType
            {
                Row,
                Document,
                Both
            }

            EventType risedType_;
            Guid rowID_;
            Guid documentID_;
            string rowTypeName_;
            string documentTypeName_;
            string rowSummary_;
            string documentSummary_;

            public EventType RisedType
            {
                get { return risedType_; }
            }
            public Guid RowID
            {
                get { return rowID_; }
            }
            public Guid DocumentID
            {
                get { return documentID_; }
            }
            public string RowTypeName
            {
                get { return rowTypeName_; }
            }
            public string DocumentTypeName
            {
                get { return documentTypeName_; }
            }
            public string RowSummary
            {
                get { return rowSummary_; }
            }
            public string DocumentSummary
            {
                get { return documentSummary_; }
            }

            /// <summary>
            /// Starts empty; handlers that set Cancel may explain the reason here.
            /// </summary>
            public string CancelReason = string.Empty;

            public JournalRowCancelEventArgument(EventType risedType, Guid rowID, Guid documentID, string rowTypeName, string documentTypeName,
            string rowSummary, string documentSummary)
            {
                this.risedType_ = risedType;
                this.rowID_ = rowID;
                this.documentID_ = documentID;
                this.rowTypeName_ = rowTypeName;
                this.documentTypeName_ = documentTypeName;
                this.rowSummary_ = rowSummary;
                this.documentSummary_ = documentSummary;
            }
        }

        #endregion

        #region Событие обращения к журналу.

        public delegate void JournalInfoEventHandler(object sender, JournalInfoEventArgument e);

        /// <summary>
        /// Параметры события, получаемого от журнала.
        /// sourcetype - источник запроса
        /// viewName - имя стандартного представления
        /// RowTypeName - имя типа строки
        /// DocumentTypeName - имя типа документа.
        /// rowCollection - получаемый список строк.
        /// </summary>
        public class JournalInfoEventArgument : EventArgs
        {
            /// <summary>
            /// Names which of the other stored values identifies the requested data; the
            /// constructor stores all of them whatever the source.
            /// </summary>
            public enum JournalSource
            {
                RowCollection,
                RowTypeName,
                DocumentTypeName,
                View
            }

            JournalSource sourcetype_;
            string viewName_;
            string rowTypeName_;
            string documentTypeName_;
            IRowCollection rowCollection_;

            public JournalSource Sourcetype
            {
                get { return sourcetype_; }
            }
            public string ViewName
            {
                get { return viewName_; }
            }

            public string RowTypeName
            {
                get { return rowTypeName_; }
            }
            public string DocumentTypeName
            {
                get { return documentTypeName_; }
            }
            public IRowCollection RowCollection
            {
                get { return rowCollection_; }
            }
            /// <summary>
            /// Stores all five values as given; which ones matter depends on sourcetype, and the
            /// rest may be null.
            /// </summary>
            public JournalInfoEventArgument(JournalSource sourcetype, string viewName,
                string rowTypeName, string documentTypeName,
                IRowCollection rowCollection)
            {
                this.sourcetype_ = sourcetype;
                this.viewName_ = viewName;

                this.rowTypeName_ = rowTypeName;
                this.documentTypeName_ = documentTypeName;
                this.rowCollection_ = rowCollection;

            }
        }

        public delegate void JournalInfoCancelEventHandler(object sender, JournalInfoCancelEventArgument e);
        /// <summary>
        /// Параметры события, получаемого от журнала.
        /// sourcetype - источник запроса
        /// viewName - имя стандартного представления
        /// rowTypeName - имя типа строки
        /// documentTypeName - имя типа документа.
        /// rowCollection - получаемый список строк.
        /// </summary>
        public class JournalInfoCancelEventArgument : CancelEventArgs
        {
            /// <summary>
            /// A separate enum type from JournalInfoEventArgument.JournalSource with the same
            /// members, so values need a cast between them.
            /// </summary>
            public enum JournalSource
            {
                /// <summary>
                /// Идентификация типов через конкретную выборку,  rowCollection. Не имеет параметров view, rowTypeName, documentTypeName
                /// </summary>
                RowCollection,

                /// <summary>
                /// Используется параметр rowTypeName.
                /// </summary>
                RowTypeName,

                /// <summary>
                /// Используется параметр documentTypeName
                /// </summary>
                DocumentTypeName,

                /// <summary>
                /// Используется параметр view
                /// </summary>
                View
            }
            JournalSource sourcetype_;
            string viewName_;
            string rowTypeName_;
            string documentTypeName_;
            IRowCollection rowCollection_;

            public JournalSource Sourcetype
            {
                get { return sourcetype_; }
            }
            public string ViewName
            {
                get { return viewName_; }
            }

            public string RowTypeName
            {
                get { return rowTypeName_; }
            }
            public string DocumentTypeName
            {
                get { return documentTypeName_; }
            }
            public IRowCollection RowCollection
            {
                get { return rowCollection_; }
            }
            /// <summary>
            /// Takes no cancel flag, so Cancel starts false.
            /// </summary>
            public JournalInfoCancelEventArgument(JournalSource sourcetype, string viewName,
                string rowTypeName, string documentTypeName,
                IRowCollection rowCollection)
            {
                this.sourcetype_ = sourcetype;
                this.viewName_ = viewName;

                this.rowTypeName_ = rowTypeName;
                this.documentTypeName_ = documentTypeName;
                this.rowCollection_ = rowCollection;

            }

            /// <summary>
            /// Starts empty; a handler that sets Cancel may fill it in.
            /// </summary>
            public string CancelReason = string.Empty;
        }



        #endregion Событие обращения к журналу.

        #endregion Journal
    }
}
