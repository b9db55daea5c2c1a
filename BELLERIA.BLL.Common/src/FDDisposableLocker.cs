/*
 * Keeps nested lock counts per locker object, separately for read and write locks, under a monitor
 * on the instance. Lock increments a locker's count and UnLock decrements it, dropping the entry
 * at zero. A locker that locked twice must therefore unlock twice before Locks falls.
 */
using System;
using System.Collections.Generic;

namespace BELLERIA.BLL.Common
{
  public class FDDisposableLocker : IDisposable
  {
    Dictionary<Object, int> lockers_read;
    Dictionary<Object, int> lockers_write;
    public FDDisposableLocker()
    {
      lockers_read = new Dictionary<object, int>();
      lockers_write = new Dictionary<object, int>();
    }
    public bool Lock(Object locker)
    {
      return Lock(locker, true);
    }
    /// <summary>
    /// Always returns true. A null locker makes the dictionary throw ArgumentNullException.
    /// </summary>
    public bool Lock(Object locker,bool readOnly)
    {
      lock (this)
      {
        if (readOnly)
        {
          if (lockers_read.ContainsKey(locker))
          {
            lockers_read[locker] = lockers_read[locker] + 1;
          }
          else
          {
            lockers_read.Add(locker, 1);
          }
        }
        else
        {
          if (lockers_write.ContainsKey(locker))
          {
            lockers_write[locker] = lockers_write[locker] + 1;
          }
          else
          {
            lockers_write.Add(locker, 1);
          }
        }
      }
      return true;
    }
    public bool UnLock(Object locker)
    {
      return UnLock(locker, true);
    }
    /// <summary>
    /// Returns false when the locker holds no lock of the given kind. A read unlock never releases
    /// a write lock taken by the same locker.
    /// </summary>
    public bool UnLock(Object locker, bool readOnly)
    {
      lock (this)
      {
        if (readOnly)
        {
          if (lockers_read.ContainsKey(locker))
          {
            lockers_read[locker] = lockers_read[locker] - 1;
            if (lockers_read[locker] <= 0)
              lockers_read.Remove(locker);
            return true;
          }
          else
            return false;
        }
        else
        {
          if (lockers_write.ContainsKey(locker))
          {
            lockers_write[locker] = lockers_write[locker] - 1;
            if (lockers_write[locker] <= 0)
              lockers_write.Remove(locker);
            return true;
          }
          else
            return false;
        }
      }
    }
    public void UnLockAll()
    {
      lock (this)
      {
        lockers_read.Clear();
        lockers_write.Clear();
      }
    }
    /// <summary>
    /// Counts lockers, not lock depth. For example, Lock(a) twice plus Lock(b, false) gives
    /// Lockers_Read {a:2}, Lockers_Write {b:1} and Locks 2.
    /// </summary>
    public int Locks { get { return lockers_read.Count + lockers_write.Count; } }
    public int Locks_Read { get { return lockers_read.Count; } }
    public int Locks_Write { get { return lockers_write.Count; } }
    /// <summary>
    /// Returns the live dictionary itself rather than a copy.
    /// </summary>
    public Dictionary<object, int> Lockers_Read { get { return lockers_read; } }

    public Dictionary<object, int> Lockers_Write { get { return lockers_write; } }

    /// <summary>
    /// Afterwards both dictionaries are null, so any later Lock, UnLock or Locks call throws
    /// NullReferenceException.
    /// </summary>
    public void Dispose()
    {
      if (lockers_read != null)
      {
        lockers_read.Clear();
        lockers_read = null;
      }
      if (lockers_write != null)
      {
        lockers_write.Clear();
        lockers_write = null;
      }
    }
  }
}
