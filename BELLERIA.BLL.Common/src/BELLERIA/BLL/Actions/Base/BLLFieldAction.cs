/*
 * Holds the shared state for an action bound to a single field or to a field filter: the manager,
 * the field or the FieldFilterArgs, a read-only flag and an info argument. Each Init overload
 * stores its arguments, sets readOnly_ explicitly (false when no flag is passed) and marks the
 * action initialized. RunAction and Close are empty virtual hooks for derived actions, and Dispose
 * drops the references.
 */
using System;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Actions.Base
{
    public class BLLFieldAction : IBLLFieldAction
    {
        protected IDocumentManager manager_ = null;

        protected String name_ = "BLLActionBase";

        protected BELLERIA.BLL.Document.IField field_ = null;

        protected bool readOnly_ = false;

        /// <summary>
        /// No Init overload here sets Info_; it stays null unless a derived action assigns it.
        /// </summary>
        protected InfoEventArg Info_ = null;

        protected bool initialized_ = false;

        protected BELLERIA.BLL.Document.Events.FieldFilterArgs FieldFilter_ = null;

        /// <summary>
        /// Always false in this base; a derived action may override it.
        /// </summary>
        public virtual bool CancelEvent => false;

        public void Dispose()
        {
            manager_ = null; 
            field_ = null; 
            Info_ = null;
            FieldFilter_ = null;
            
        }

        public virtual void Close()
        {
        }              

        /// <summary>
        /// Sets FieldFilter_ but not field_, so an action initialized this way has only the filter;
        /// the field overloads likewise leave FieldFilter_ as it was.
        /// </summary>
        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.Events.FieldFilterArgs field_filter, bool ReadOnly)
        {
           

            this.manager_ = manager;
            this.FieldFilter_ = field_filter;
            this.readOnly_ = ReadOnly;
            initialized_ = true;

        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.Events.FieldFilterArgs field_filter)
        {
        

            this.manager_ = manager;
            this.FieldFilter_ = field_filter;
            this.readOnly_ = false;
            initialized_ = true;

        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IField field, bool ReadOnly)
        {
            this.manager_ = manager;
            this.field_ = field;
            this.readOnly_ = ReadOnly;
            initialized_ = true;
        }

        public virtual void Init(IDocumentManager manager, BELLERIA.BLL.Document.IField field)
        {
            this.manager_ = manager;
            this.field_ = field;
            this.readOnly_ = false;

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
