/*
 * Gives derived classes lazy access to custom attributes held by a CustomAttributesProvider built
 * from a file name. Each of the three ICustomAttributesSupport lookups creates the provider on
 * first use, with the file name from the overridable GetCustomAttributesFileName, and then passes
 * the attribute name on to it. The provider is cached and shared by all later lookups. Dispose
 * raises OnBeforeDispose, drops the provider and raises OnDispose, so a lookup after that builds a
 * fresh provider.
 */
using System;
using System.ComponentModel;

namespace BELLERIA.Common
{
    [CLSCompliant(true)]
    public class CustomAttributesBase : BELLERIA.ICustomAttributesSupport, BELLERIA.IFDDisposable, IDisposable
    {
        /// <summary>
        /// Null until the first lookup, and again after CleanResources; reused by every lookup in
        /// between.
        /// </summary>
        private CustomAttributesProvider provider = null;

        private CustomAttributesProvider createProvider(string FileName)
        {
            return new CustomAttributesProvider(FileName);
        }

        BELLERIA.ICustomAttribute BELLERIA.ICustomAttributesSupport.AttributeByName(string attributeName)
        {
            BELLERIA.ICustomAttribute iRet = null;
            if (provider == null)
            {
                // The file name is read only here, on first use, so a later change in what the
                // override returns has no effect until the provider is cleared.
                provider = createProvider(((BELLERIA.ICustomAttributesSupport)this).CustomAttributesFileName);
            }
            if (provider != null)
            {
                iRet = provider.AttributeByName(attributeName);
            }
            return iRet;
        }

        string BELLERIA.ICustomAttributesSupport.CustomAttributeGetString(string attributeName)
        {
            System.String sRet = null;
            if (provider == null)
            {
                provider = createProvider(((BELLERIA.ICustomAttributesSupport)this).CustomAttributesFileName);
            }
            if (provider != null)
            {
                sRet = provider.CustomAttributeGetString(attributeName);
            }
            return sRet;
        }
        object BELLERIA.ICustomAttributesSupport.CustomAttributeGetTypedValue(string attributeName)
        {
            System.Object oRet = null;
            if (provider == null)
            {
                provider = createProvider(((BELLERIA.ICustomAttributesSupport)this).CustomAttributesFileName);
            }
            if (provider != null)
            {
                oRet = provider.CustomAttributeGetTypedValue(attributeName);
            }
            return oRet;
        }

        String BELLERIA.ICustomAttributesSupport.CustomAttributesFileName
        {
            get
            {
                return GetCustomAttributesFileName();
            }
        }

        /// <summary>
        /// Derived classes override this to choose the attributes file; the base returns a fixed
        /// name.
        /// </summary>
        public virtual string GetCustomAttributesFileName()
        {
            return "BELLERIA.CustomAttributes.xml";
        }

        protected bool isCustomAttributesBaseDisposed_ = false;
        /// <summary>
        /// Clears the cached provider whatever the value of force, so the next lookup recreates it
        /// from the current file name.
        /// </summary>
        protected virtual void CleanResources(bool force)
        {
            if (provider != null) provider = null;

        }

        #region IFDDisposable Members
        public virtual bool CanDispose()
        {
            return true;
        }

        public virtual void ForceDispose()
        {
            this.CleanResources(true);
        }

        public virtual bool IsDisposable
        {
            get
            {
                return true;
            }
        }

        public virtual bool IsDisposed
        {
            get
            {
                return isCustomAttributesBaseDisposed_;
            }
        }

        public virtual bool IsLockable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The lock methods never lock: Lock returns false and UnLock returns true, in line with
        /// IsLockable being false.
        /// </summary>
        public virtual bool Lock(object locker, bool readOnly)
        {
            return false;
        }

        public virtual bool Lock(object locker)
        {
            return false;
        }

        public virtual event EventHandler OnBeforeDispose;

        public virtual event EventHandler OnDispose;

        public virtual event CancelEventHandler TryDispose;

        public virtual bool UnLock(object locker, bool readOnly)
        {
            return true;
        }

        public virtual bool UnLock(object locker)
        {
            return true;
        }
        #endregion


        #region IDisposable Members

        /// <summary>
        /// The events are raised on every call, not only the first. OnBeforeDispose handlers run
        /// while the provider is still held, and OnDispose handlers run after it has been dropped.
        /// </summary>
        public virtual void Dispose()
        {
            if (OnBeforeDispose != null) OnBeforeDispose(this, new EventArgs());
            CleanResources(true);
            if (OnDispose != null) OnDispose(this, new EventArgs());
        }

        #endregion
    }
}
