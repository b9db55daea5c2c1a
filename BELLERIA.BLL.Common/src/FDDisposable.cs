/*
 * Lets an object refuse disposal while other objects hold locks on it. Locks are counted in an
 * FDDisposableLocker that is created on the first Lock. When a parent is set, every lock and
 * unlock goes to the parent first, so a child stays held only while its parent is held too.
 * Disposing through IDisposable only raises OnBeforeDispose while locks remain, whereas
 * ForceDispose clears this object's locks and cleans up regardless. CanDispose lets TryDispose
 * handlers veto, then consults the parent and finally the lock count.
 */
using System;
using BELLERIA;
using System.ComponentModel;

namespace BELLERIA.BLL.Common
{
  public class FDDisposable: IFDDisposable
  {
    public event EventHandler OnDispose;
    public event CancelEventHandler TryDispose;
    public event EventHandler OnBeforeDispose;

    void System.IDisposable.Dispose()
    {
      if (OnBeforeDispose != null)
        OnBeforeDispose(this, new EventArgs());
      if (FDDisposable_isLockable_)
      {
        // Locks counts distinct lockers. One locker holding several nested locks still blocks
        // disposal until every one of them is released.
        if (fdlocker != null && fdlocker.Locks > 0)
          return;
      }
      FDDisposable_CleanResources(false);
      if (OnDispose != null)
        OnDispose(this, new EventArgs());
    }
    /// <summary>
    /// Dispose passes false and ForceDispose passes true. An override that skips this base leaves
    /// the locker in place and IsDisposed unchanged.
    /// </summary>
    public virtual void FDDisposable_CleanResources(bool force)
    {
      if (fdlocker != null)
      {
        fdlocker.Dispose();
        fdlocker = null;
      }
      FDDisposable_isDisposed_ = true;
    }

    public void ForceDispose()
    {
      if (OnBeforeDispose != null)
        OnBeforeDispose(this, new EventArgs());
      // Only this object's own counts are cleared. Locks that the same lockers took on the parent
      // remain.
      if (fdlocker!=null)
      fdlocker.UnLockAll();
      FDDisposable_CleanResources(true);
      if (OnDispose != null)
        OnDispose(this, new EventArgs());
    }

    protected bool FDDisposable_isDisposed_ = false;
    protected bool FDDisposable_isLockable_ = false;
    protected IFDDisposable FDDisposable_parent = null;
    protected FDDisposableLocker fdlocker = null;

    #region IFDDisposable Miembros

    public virtual bool IsDisposable
    {
      get { return CanDispose(); }
    }
    public virtual bool IsDisposed
    {
      get
      {
        return FDDisposable_isDisposed_;
      }
    }
    public virtual bool IsLockable
    {
      get { return FDDisposable_isLockable_; }
    }

    /// <summary>
    /// Returns false when the object is not lockable, or when a parent is set and either the parent
    /// or this object is already disposed. If the parent refuses, no local lock is taken.
    /// </summary>
    public virtual bool Lock(Object locker,bool readOnly)
    {
      if (FDDisposable_isLockable_ == false) return false;
      else
      {
        if (fdlocker == null)
          fdlocker = new FDDisposableLocker();
        if (FDDisposable_parent == null)
        {
          return fdlocker.Lock(locker, readOnly);
        }
        else
          if (FDDisposable_parent.IsDisposed == false && FDDisposable_isDisposed_==false)
          {
            bool locked = FDDisposable_parent.Lock(locker, readOnly);
            if (locked == false) return locked;
            else
            {
              locked = locked && fdlocker.Lock(locker, readOnly);
              return locked;
            }
          }
          else
            return false;
      }
    }
    public virtual bool Lock(Object locker)
    {
      return Lock(locker, true);
    }
    public virtual bool UnLock(Object locker,bool readOnly)
    {
      if (FDDisposable_isLockable_ == false || fdlocker == null || FDDisposable_isDisposed_ == true)
        return false;
      else
      {
        if (FDDisposable_parent == null)
        {
          return fdlocker.UnLock(locker, readOnly);
        }
        else
          if (FDDisposable_parent.IsDisposed == false && FDDisposable_isDisposed_ == false)
          {
            // Because of the &&, the local count drops only when the parent unlock returned true.
            bool unlocked = FDDisposable_parent.UnLock(locker, readOnly);
            unlocked = unlocked && fdlocker.UnLock(locker, readOnly);
            return unlocked;
          }
          else
            return false;
      }
    }
    public virtual bool UnLock(Object locker)
    {
      return UnLock(locker, true);
    }
    #endregion
    /// <summary>
    /// Set while the parent is consulted, so a call chain that returns to this instance answers
    /// true instead of recursing.
    /// </summary>
    protected bool isInCanDispose = false;
    public bool CanDispose()
    {
      if (isInCanDispose) return true;
      else
        if (FDDisposable_isLockable_)
      {
        if (TryDispose != null)
        {
          CancelEventArgs arg = new CancelEventArgs(false);
          TryDispose(this, arg);
          if (arg.Cancel == true)
          {
            return false;
          }
        }
        bool candispose = false;
        if (FDDisposable_parent != null)
        {
          isInCanDispose = true;
          candispose = FDDisposable_parent.CanDispose();
          isInCanDispose = false;
        }
        else
          candispose = true;
        if (candispose && fdlocker != null && fdlocker.Locks > 0)
          return false;
        else
          return candispose;
      }
      else
        return true;
    }

  }
}
