using System;
using System.Collections.Concurrent;

namespace FDXMLLoader
{
    /// <summary>
    /// Thread-safe pool: GetObject hands out a returned object or makes a new one with the
    /// generator; PutObject gives it back.
    /// </summary>
    public class ObjectPool<T>
    {
        public ConcurrentBag<T> _objects = new ConcurrentBag<T>();
        private Func<T> objectGenerator_;

        public ObjectPool(Func<T> objectGenerator)
        {
            if (objectGenerator == null) throw new ArgumentNullException("objectGenerator");
            objectGenerator_ = objectGenerator;
        }

        public T GetObject()
        {
            T item;
            if (_objects.TryTake(out item)) return item;
            return objectGenerator_();
        }

        public void PutObject(T item)
        {
            _objects.Add(item);
        }

        public void Clear()
        {
            T item;
            while (_objects.TryTake(out item)) { }
        }
    }
}
