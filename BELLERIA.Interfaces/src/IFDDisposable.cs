using System;
using System.ComponentModel;

namespace BELLERIA
{
    /// <summary>
    /// Интерфейс добавляет блокировку уничтожения объекта,
    /// уведомления об уничтожении объекта.
    /// </summary>
    public interface IFDDisposable :	IDisposable
    {
        /// <summary>
        /// Срабатывает перед уничтожением
        /// </summary>
        event EventHandler OnBeforeDispose;

        /// <summary>
        /// Срабатывает о факту уничтожения
        /// </summary>
        event EventHandler OnDispose;

        /// <summary>
        /// Попытка уничтожения объекта. 
        /// Может отменяться если в 
        /// TryDispose.Cancel устанавливается
        /// значение true
        /// </summary>
        event CancelEventHandler TryDispose;

        /// <summary>
        /// Уничтожен
        /// </summary>
        bool IsDisposed { get; }

        /// <summary>
        /// Запросить у объекта возможность
        /// применить ReadOnly метод атрибута 
        /// доступа. Значение по умолчанию - false;
        /// </summary>
        bool Lock(object locker);

        /// <summary>
        /// Освободить доступ, пытается найти
        /// объект в списке запросов, если неудача, делает возврат
        /// и сообщает об этом, если запрос найден, то помечает его
        /// на удаление.
        /// </summary>
        bool UnLock(object locker);

        /// <summary>
        /// Запросить у объекта возможность
        /// применить ReadOnly метод атрибута 
        /// доступа. Значение по умолчанию - false;
        /// </summary>
        bool Lock(object locker, bool readOnly);

        /// <summary>
        /// Освободить доступ, пытается найти
        /// объект в списке запросов, если неудача, делает возврат
        /// и сообщает об этом, если запрос найден, то помечает его
        /// на удаление.
        /// </summary>
        bool UnLock(object locker, bool readOnly);

        /// <summary>
        /// Принудительное удаление объекта. 
        /// Пригоден для случаев, когда объект находится в состоянии блокирования
        /// и возникли обстоятельства вынуждающие принудительно удалить объект.
        /// Данный метод сбрасывает все блокировки и вызывает событие TryDispose
        /// </summary>
        void ForceDispose();

        /// <summary>
        /// Свойство индивидуального поведения, делает недоступным функцию Dispose
        /// </summary>
        bool IsDisposable { get;}

        /// <summary>
        /// Свойство индивидуального поведения, делает недоступной функцию Lock
        /// и блокирует использование в Dispose
        /// </summary>
        bool IsLockable { get;}

        /// <summary>
        /// Событие TryDispose сообщает о занятости объекта.
        /// Чтобы это не происходило можно использовать CanDispose
        /// как правило его использование производится как часть
        /// события TryDispose до вызова Dispose
        /// </summary>
        bool CanDispose();
    }
}
