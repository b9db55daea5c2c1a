/*
 * Implements both the subscriber-facing events and the proxy calls that raise them, so code
 * holding only an IMEIInformerProxy can notify whoever subscribed through IMEIInformer. Each
 * public Do_ method forwards to a protected virtual Rise_ method, which wraps its arguments in the
 * matching event-argument object and invokes the event with this instance as sender. No state is
 * kept beyond the subscriber lists.
 */
using System;

namespace IXRIFEN.Report.Helper
{
    /// <summary>
    ///this class is used to be able to raise event from other Instances
    /// is returned from this  cass becuase this  cass know exactly how to raise event in ther form 
    /// 
    /// </summary>
    public class IXRIFENInformerBase : IMEIInformer, IMEIInformerProxy
    {
        public event System.EventHandler OnDone;

        public event System.EventHandler<EventArgumentString> OnCancel;

        public event System.EventHandler<EventArgumentInt> OnCounterSet;

        public event System.EventHandler<EventArgumentIntString> OnCounterTick;

        public event System.EventHandler<EventArgumentString> OnExtraInfo;

        public event System.EventHandler OnClearInfo;

        public event System.EventHandler<EventArgumentString> OnShortInfo;

        #region Methods

        /// <summary>
        /// The Rise_ methods are virtual so a subclass can change how an event is raised, and every
        /// proxy method routes through them.
        /// </summary>
        protected virtual void Rise_OnDone()
        {
            // The null-conditional invoke makes raising an event with no subscribers do nothing
            // instead of throwing.
            OnDone?.Invoke(this, new EventArgs());
        }

        protected virtual void Rise_OnCancel(string info_message)
        {
            OnCancel?.Invoke(this, new EventArgumentString(info_message));
        }

        protected virtual void Rise_OnCounterSet(int info_counts)
        {
            OnCounterSet?.Invoke(this, new EventArgumentInt(info_counts));
        }

        protected virtual void Rise_OnCounterTick(int info_counts, string info_message)
        {
            OnCounterTick?.Invoke(this, new EventArgumentIntString(info_counts, info_message));
        }

        protected virtual void Rise_OnExtraInfo(string info_message)
        {
            OnExtraInfo?.Invoke(this, new EventArgumentString(info_message));
        }

        protected virtual void Rise_OnShortInfo(string info_message)
        {
            OnShortInfo?.Invoke(this, new EventArgumentString(info_message));
        }

        protected virtual void Rise_ClearInfo()
        {
            // Sends EventArgs.Empty, while Rise_OnDone allocates a new EventArgs; handlers get no
            // data either way.
            OnClearInfo?.Invoke(this, EventArgs.Empty);
        }

        #endregion Methods

        #region Proxy Methods

        /// <summary>
        /// Proxy methods are not virtual, so changes to raising behavior belong in the Rise_
        /// methods.
        /// </summary>
        public void Do_OnDone()
        {
            Rise_OnDone();
        }

        public void Do_OnCancel(string message)
        {
            Rise_OnCancel(message);
        }

        public void Do_OnCounterSet(int counter)
        {
            Rise_OnCounterSet(counter);
        }

        public void Do_OnCounterTick(int counter, string message)
        {
            Rise_OnCounterTick(counter, message);
        }

        public void Do_OnExtraInfo(string message)
        {
            Rise_OnExtraInfo(message);
        }

        public void Do_OnShortInfo(string message)
        {
            Rise_OnShortInfo(message);
        }

        public void Do_OnClearInfo()
        {
            Rise_ClearInfo();
        }

        #endregion Proxy Methods
    }
}
