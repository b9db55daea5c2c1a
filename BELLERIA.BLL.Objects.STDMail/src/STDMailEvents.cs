/*
 * Keeps the document manager and document handed to Init and drops both on Dispose; every
 * subscribe and unsubscribe hook for fields, rows, row collections and the document returns at
 * once.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDMail
{
    /// <summary>
    /// Subscriber of the document's rows, collections and fields. This document type registers no
    /// BLL actions, so subscribing attaches nothing.
    /// </summary>
    public class STDMailEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Null until Init runs, and null again after Dispose.
        /// </summary>
        public IDocument Document = null;

        public IDocumentManager Manager = null;

        /// <summary>
        /// Инициализация
        /// </summary>
        public void Init(IDocumentManager manager, IDocument document)
        {
            // Init only stores the two references and starts no subscription itself, so calling it
            // again simply replaces them.
            Manager = manager;
            Document = document;
        }

        public void SubScribe_Field(IRow row, IField field)
        {
        }

        public void UnSubScribe_Field(IRow row, IField field)
        {
        }

        public void SubScribe_Row(IRow row)
        {
        }

        public void UnSubScribe_Row(IRow row)
        {
        }

        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
        }

        public void SubScribe_Document(IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocument document)
        {
        }

        public void Dispose()
        {
            // Both references are cleared, so a disposed subscriber no longer holds the document
            // or its manager.
            Document = null;
            Manager = null;
        }
    }
}
