using System;

using System.Collections.Generic;

using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL
{
   /// <summary>
   /// Status workflow of one document: its current status, the allowed transitions and the setup of
   /// the route.
   /// </summary>
   public interface IDocumentStatus
    {
        #region Properties
        /// <summary>
        /// Id of the current status. It is read-only, so the status changes only through
        /// ChangeStatus.
        /// </summary>
        Guid StatusID { get; }
       
        /// <summary>
        /// Display name of the current status.
        /// </summary>
        string StatusName { get; }

        /// <summary>
        /// Full item of the current status.
        /// </summary>
        IStatusItem Status { get; }
        #endregion
        /// <summary>
        /// Изменить статус документа
        /// </summary>
        /// <param name="stateID"></param>
        /// <returns></returns>
        bool ChangeStatus(Guid stateID);
        /// <summary>
        /// Получит все последующие возможные статусы первого статуса
        /// </summary>
        /// <returns></returns>
        List<IStatusItem> GetNextStatuses();
        /// <summary>
        /// Получит все возможные начала маршрутов (первые статусы)
        /// </summary>
        /// <returns></returns>
        List<IStatusItem> GetFirstStatuses();

        /// <summary>
        /// Добавляет новое прямое исключительное правило связи статуса
        /// </summary>
        /// <param name="InStatus">Исходный статус</param>
        /// <param name="ToStatusDocument">Статус назначения</param>
        /// <param name="Exclusive">Истина «статус назначения» может выбираться только из правил исходящих от «исходного статуса».
        ///                         Ложь «статус назначения» управляется директивами установленными в обоих статусах</param>
        /// <returns></returns>
        bool AddExclusiveStep(Guid InStatus, Guid ToStatusDocument, bool Exclusive);

        /// <summary>
        /// Синхронизирует доступные документу статусы со справочником
        /// </summary>
        /// <param name="current_status">Статус</param>
        /// <returns></returns>
        bool InitStatuses(Guid current_status);

        #region OnEvent
        /// <summary>
        /// Carries informational messages about status changes.
        /// </summary>
        event InfoEvent OnStatusInformation;
        #endregion OnEvent
        /// <summary>
        /// Every status known to the document, not only those reachable from the current one.
        /// </summary>
        List<IStatusItem> GetAllStatuses();
        /// <summary>
        /// Adds a status that is not a route start.
        /// </summary>
        bool AddStatus(IStatusItem statsus);
        /// <summary>
        /// FirstStatusDocument marks the status as a route start, so GetFirstStatuses returns it.
        /// </summary>
        bool AddStatus(IStatusItem statsus, bool FirstStatusDocument);
    }
}
