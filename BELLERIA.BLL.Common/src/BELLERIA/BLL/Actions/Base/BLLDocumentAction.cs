/*
 * Holds the shared state for an action bound to a document: a manager plus either a document, a
 * document info or the document of a given row, together with a read-only flag and an optional
 * status item. Each Init overload stores its arguments and marks the action initialized. RunAction
 * and Close do nothing here and are virtual, so a derived action supplies the work by reading the
 * protected fields. Dispose drops the held references.
 */
using System;

namespace BELLERIA.BLL.Actions.Base
{
    public class BLLDocumentAction : IBLLDocumentAction
    {
        /// <summary>
        /// Nothing in this class sets these two flags, so they stay false unless a derived action
        /// changes them.
        /// </summary>
        protected bool CancelEvent_ = false;

        protected bool CloseEvent_ = false;

        protected IDocumentManager manager_ = null;

        protected BELLERIA.BLL.Document.IDocument document_ = null;

        protected BELLERIA.BLL.Document.IDocumentInfo documentInfo_ = null;

        protected bool ReadOnly_ = false;

        protected bool Initialized_ = false;

        protected IStatusItem status_ = null;

        protected String Name_ = String.Empty;

        public virtual bool CloseEvent => CloseEvent_;

        public virtual bool CancelEvent => CancelEvent_;

        /// <summary>
        /// Only the references are cleared; Initialized_, ReadOnly_ and the event flags keep their
        /// values.
        /// </summary>
        public void Dispose()
        {
            manager_ = null;
            document_ = null;
            documentInfo_ = null;
            status_ = null;
        }

        public virtual void Close()
        {
        }

        /// <summary>
        /// Sets documentInfo_ only, so document_ keeps whatever it held before, which is null on a
        /// fresh action.
        /// </summary>
        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocumentInfo document)
        {
            this.manager_ = manager;
            this.documentInfo_ = document;

            Initialized_ = true;
        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IRow row, bool readOnly)
        {
            this.manager_ = manager;
            // Reads row.Document at once, so a null row throws NullReferenceException.
            this.document_ = row.Document;
            this.ReadOnly_ = readOnly;

            Initialized_ = true;
        }

        /// <summary>
        /// Leaves ReadOnly_ as it was: after Init(m, r, true), a later Init(m, r) still reports
        /// ReadOnly as true.
        /// </summary>
        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IRow row)
        {
            this.manager_ = manager;
            this.document_ = row.Document;

            Initialized_ = true;
        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IStatusItem status)
        {
            this.manager_ = manager;
            this.document_ = document;
            Initialized_ = true;
           
            this.status_ = status;
        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, bool readOnly)
        {
            this.manager_ = manager;
            this.document_ = document;
            this.ReadOnly_ = readOnly;

            Initialized_ = true;
        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document)
        {
            this.manager_ = manager;
            this.document_ = document;

            Initialized_ = true;
        }

        public virtual bool Initialized
        {
            get { return Initialized_; }
        }

        public virtual IDocumentManager Manager
        {
            get { return manager_; }
        }

        public virtual string Name
        {
            get { return Name_; }
        }

        public virtual bool ReadOnly
        {
            get { return ReadOnly_; }
        }

        public virtual void RunAction()
        {




        }
    }
}
