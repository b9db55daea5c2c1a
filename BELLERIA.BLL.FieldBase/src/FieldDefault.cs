/*
 * Holds a captioned field whose Code text comes from a template, optionally filled with the
 * current Value. When Needcontrol is set, Code puts Value_String into the template; otherwise the
 * template is returned unchanged. Dispose and the explicit ForceDispose raise OnBeforeDispose,
 * clear the stored strings and Value through CleanResources, raise OnDispose, and then detach
 * every event handler. Locking through IFDDisposable is not supported.
 */
using System;
namespace BELLERIA.BLL.Fields
{
    public class FieldDefault:IFDDisposable, IDisposable
    {
        #region props
        private string caption_ = string.Empty;
        public string Caption { get { return caption_; } }
        private bool needcontrol_ = false;
        public bool Needcontrol { get { return needcontrol_; } }

        private string code_ = string.Empty;
        private object value_ = null;
        private string fieldTypeNameRequired_ = string.Empty;
        public string FieldTypeNameRequired { get { return fieldTypeNameRequired_; } }
        private string template_ = string.Empty;
        public string Template { get { return template_; } }

        /// <summary>
        /// With Needcontrol set, Template "Qty: {0}" and Value 5 give "Qty: 5". Without it, the
        /// template is returned as is and Value is ignored.
        /// </summary>
        public virtual string Code
        {
            get
            {
                string retval = string.Empty;
                // If string.Format throws, the exception is swallowed and the empty string is
                // returned. This happens, for example, when the template refers to {1} or when it
                // has become null after disposal.
                try
                {
                    if (this.Needcontrol)
                    {
                        retval = string.Format(this.Template, this.Value_String);
                    }else{
                        retval = this.Template;
                    }
                }
                catch
                {
                }
                return retval;   
            }
        }

        /// <summary>
        /// A null Value gives the empty string, so Code never formats the word "null" or fails on a
        /// null argument.
        /// </summary>
        public virtual string Value_String
        {
            get
            {
                string retVal =string.Empty;
                if (Value!=null)
                {
                    retVal = Value.ToString();
                }
                return retVal;
            }
        }
        #endregion
        /// <summary>
        /// Uses an empty required field type name.
        /// </summary>
        public FieldDefault(string caption, bool NeedControl, string template)
            : this(caption,NeedControl ,template ,string.Empty)
        {

        }
        public FieldDefault(string caption, bool NeedControl, string template, string fieldTypeNameRequired)
        {
            caption_=caption;
            needcontrol_=NeedControl;
            template_ = template;
            fieldTypeNameRequired_ = fieldTypeNameRequired;
        }
        #region properties
        public object Value
        {
            get { return value_; }
            set { value_ = value; }
        }
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Occurs before dispose.
        /// </summary>
        public event EventHandler OnBeforeDispose;

        /// <summary>
        /// Occurs when Value was disposed.
        /// </summary>

        public event EventHandler OnDispose;

        public event System.ComponentModel.CancelEventHandler TryDispose;

        /// <summary>
        /// Implemets Cleanup of all resources that was aquired during instantiation or have been created in some operations with Value.
        /// </summary>
        /// <param name="force">If this flag is set to true, all locks should be ignored and cleanup should be executed anyway.</param>
        protected virtual void CleanResources(bool force)
        {
            // After cleanup, Caption, Template and FieldTypeNameRequired return null. Code then
            // returns null when Needcontrol is false, and the empty string otherwise.
            caption_ = null;
            Value = null;
            fieldTypeNameRequired_ = null;
            template_ = null;
            // The flag is set last, so IsDisposed turns true only after every field has been
            // cleared.
            disposed_ = true;
        }

        /// <summary>
        /// Clean up inner resources, preparing object to be collected.
        /// </summary>
        public virtual void Dispose()
        {
            // Handlers here still see the intact Caption, Value and Template, because cleanup runs
            // after them.
            if (OnBeforeDispose != null) OnBeforeDispose(this, new EventArgs());
            CleanResources(false);
            if (OnDispose != null) OnDispose(this, new EventArgs());
            // Handlers are detached last so OnDispose subscribers are still notified. Afterwards
            // the object keeps no references to its subscribers.
            unsubscribeEvents();
        }

        /// <summary>
        /// Walks each event's invocation list and removes the delegates one by one, leaving
        /// OnBeforeDispose, OnDispose and TryDispose null.
        /// </summary>
        private void unsubscribeEvents()
        {
            if (OnBeforeDispose != null)
                foreach (Delegate d in OnBeforeDispose.GetInvocationList())
                    OnBeforeDispose -= d as EventHandler;

            if (OnDispose != null)
                foreach (Delegate d in OnDispose.GetInvocationList())
                    OnDispose -= d as EventHandler;

            if (TryDispose != null)
                foreach (Delegate d in TryDispose.GetInvocationList())
                    TryDispose -= d as System.ComponentModel.CancelEventHandler;
        }

        protected bool disposed_ = false;
        public bool IsDisposed
        {
            get { return disposed_; }
        }

        public IFDDisposable FDDisposable { get { return this; } }

        #endregion

        #region IFDDisposable Members

        /// <summary>
        /// No lock is ever taken: every Lock and UnLock returns false, which matches IsLockable
        /// being false.
        /// </summary>
        bool IFDDisposable.Lock(object locker) { return false; }
        bool IFDDisposable.Lock(object locker, bool readOnly) { return false; }
        bool IFDDisposable.UnLock(object locker, bool readOnly) { return false; }
        bool IFDDisposable.UnLock(object locker) { return false; }

        void IFDDisposable.ForceDispose()
        {
            if (OnBeforeDispose != null) OnBeforeDispose(this, new EventArgs());
            // Follows the same order as Dispose but passes true, so an override of CleanResources
            // can tell a forced cleanup from a normal one.
            CleanResources(true);
            if (OnDispose != null) OnDispose(this, new EventArgs());
            unsubscribeEvents();
        }

        /// <summary>
        /// Always true.
        /// </summary>
        bool IFDDisposable.IsDisposable
        {
            get { return true; }
        }

        /// <summary>
        /// Always false.
        /// </summary>
        bool IFDDisposable.IsLockable
        {
            get { return false; }
        }
        #endregion
        /// <summary>
        /// Always true by default.
        /// </summary>
        /// <returns>True</returns>
        public bool CanDispose() { return true; }
    }
}
