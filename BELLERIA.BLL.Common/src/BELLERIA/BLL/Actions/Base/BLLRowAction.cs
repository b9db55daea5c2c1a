/*
 * Holds the shared state for an action bound to a row, given either as an IRow or as an IRowInfo,
 * plus the manager, a read-only flag and an optional info argument. Each Init overload stores its
 * arguments, sets readOnly_ explicitly (false when no flag is passed) and marks the action
 * initialized. RunAction and Close are empty virtual hooks for derived actions, and Dispose drops
 * the references.
 */
using System;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Actions.Base
{
    public class BLLRowAction : IBLLRowAction
    {
        protected IDocumentManager manager_ = null;

        /// <summary>
        /// Same default name as BLLFieldAction; only a derived class can change it.
        /// </summary>
        protected String name_ = "BLLActionBase";

        protected BELLERIA.BLL.Document.IRowInfo rowinfo_ = null;

        protected BELLERIA.BLL.Document.IRow row_ = null;

        protected bool readOnly_ = false;

        protected InfoEventArg Info_ = null;

        protected bool initialized_ = false;

        public virtual bool CancelEvent => false;

        public void Dispose()
        {
            manager_ = null;
            rowinfo_ = null;
            Info_ = null;
            row_ = null;
        }

        public virtual void Close()
        {
        }

        /// <summary>
        /// The IRowInfo overloads fill rowinfo_ and leave row_ untouched, and the IRow overloads do
        /// the opposite, so a derived action has to check which of the two it was given.
        /// </summary>
        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IRowInfo row, bool ReadOnly)
        {
           

            this.manager_ = manager;
            this.rowinfo_ = row;
            this.readOnly_ = ReadOnly;
            initialized_ = true;

        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IRowInfo row)
        {
        

            this.manager_ = manager;
            this.rowinfo_ = row;
            this.readOnly_ = false;
            initialized_ = true;

        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IRow row, bool ReadOnly)
        {
            this.manager_ = manager;
            this.row_ = row;
            this.readOnly_ = ReadOnly;
            initialized_ = true;
        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IRow row)
        {
            this.manager_ = manager;
            this.row_ = row;
            this.readOnly_ = false;

            initialized_ = true;
        }

        /// <summary>
        /// The only overload that stores Info_; the other overloads leave any earlier Info_ in
        /// place.
        /// </summary>
        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.Events.InfoEventArg Info)
        {
            this.manager_ = manager;
            this.row_ = row;
            this.readOnly_ = false;
            this.Info_ = Info;
            initialized_ = true;
        }

        public virtual bool Initialized
        {
            get { return initialized_; }
        }

        public virtual IDocumentManager Manager
        {
            get { return manager_; }
        }

        public virtual string Name
        {
            get { return name_; }
        }

        public virtual bool ReadOnly
        {
            get { return readOnly_; }
        }

        public virtual void RunAction()
        {

               
        }
    }
}
