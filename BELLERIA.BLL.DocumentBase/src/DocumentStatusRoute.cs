namespace BELLERIA.BLL.Document
{
    #region using
    using System;
    using System.Collections.Generic;
    using BELLERIA.BLL.Document.Events;
    #endregion
    /// <summary>
    /// Status route of one document: the statuses its type defines, the route starts and the
    /// current status, which is kept by the document itself (StatusID, Status).
    /// </summary>
    public class DocumentStatusRoute : IDocumentStatus
    {
        #region protected
        protected Document document_ = null;
        /// <summary>
        ///     Все статусы в порядке добавления
        /// </summary>
        protected List<IStatusItem> statuses_ = new List<IStatusItem>();
        /// <summary>
        ///     Начала маршрутов
        /// </summary>
        protected List<IStatusItem> firstStatuses_ = new List<IStatusItem>();
        #endregion

        public DocumentStatusRoute(Document document)
        {
            document_ = document;
        }

        #region Properties
        public Guid StatusID
        {
            get { return document_.StatusID; }
        }

        public string StatusName
        {
            get { return document_.Status; }
        }

        /// <summary>
        /// Null while the document has no status or one the route does not know.
        /// </summary>
        public IStatusItem Status
        {
            get { return FindStatus(document_.StatusID); }
        }
        #endregion

        public IStatusItem FindStatus(Guid statusID)
        {
            if (statusID == Guid.Empty) return null;
            foreach (IStatusItem item in statuses_)
            {
                if (item.StatusID == statusID) return item;
            }
            return null;
        }

        public bool ChangeStatus(Guid stateID)
        {
            return document_.changeStatus(stateID);
        }

        /// <summary>
        /// The statuses the current one leads to; a document without a known status may go to any
        /// route start.
        /// </summary>
        public List<IStatusItem> GetNextStatuses()
        {
            IStatusItem current = Status;
            if (current == null) return GetFirstStatuses();
            List<IStatusItem> next = new List<IStatusItem>();
            foreach (Guid id in current.NextStatusesID)
            {
                IStatusItem item = FindStatus(id);
                if (item != null && !next.Contains(item)) next.Add(item);
            }
            return next;
        }

        public List<IStatusItem> GetFirstStatuses()
        {
            return new List<IStatusItem>(firstStatuses_);
        }

        /// <summary>
        /// Transition check used by ChangeStatus: from a known status only to its next statuses,
        /// otherwise to a route start (to any status when the type defines no start).
        /// </summary>
        public bool IsStepAllowed(Guid toStatusID)
        {
            IStatusItem current = Status;
            if (current != null) return current.NextStatusesID.Contains(toStatusID);
            if (firstStatuses_.Count == 0) return FindStatus(toStatusID) != null;
            foreach (IStatusItem item in firstStatuses_)
            {
                if (item.StatusID == toStatusID) return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the step InStatus -> ToStatusDocument to the source status. With Exclusive the
        /// target is reachable only through steps like this one, which is how IsStepAllowed reads
        /// every step. Returns false when the source status is unknown.
        /// </summary>
        public bool AddExclusiveStep(Guid InStatus, Guid ToStatusDocument, bool Exclusive)
        {
            IStatusItem from = FindStatus(InStatus);
            if (from == null) return false;
            if (!from.NextStatusesID.Contains(ToStatusDocument)) from.NextStatusesID.Add(ToStatusDocument);
            linkStatuses();
            return true;
        }

        /// <summary>
        /// Takes the status names of the type from the manager's status list and makes
        /// current_status the document's status when the route knows it.
        /// </summary>
        public bool InitStatuses(Guid current_status)
        {
            if (document_.Manager == null) return false;
            Dictionary<Guid, string> names = document_.Manager.DocumentStatuses(document_.TypeName);
            if (names == null) return false;
            foreach (IStatusItem item in statuses_)
            {
                if (names.ContainsKey(item.StatusID)) item.Name = names[item.StatusID];
            }
            IStatusItem current = FindStatus(current_status);
            if (current != null)
            {
                document_.setStatus(current.StatusID, current.Name);
            }
            return true;
        }

        #region OnEvent
        public event InfoEvent OnStatusInformation;

        internal void Rise_OnStatusInformation(InfoEventArg e)
        {
            if (!document_.EventsEnabled) return;
            if (OnStatusInformation != null)
                OnStatusInformation(this, e);
        }
        #endregion OnEvent

        public List<IStatusItem> GetAllStatuses()
        {
            return new List<IStatusItem>(statuses_);
        }

        public bool AddStatus(IStatusItem statsus)
        {
            return AddStatus(statsus, false);
        }

        /// <summary>
        /// A status is added once per StatusID; the object lists of next statuses are rebuilt
        /// from the ID lists after every add.
        /// </summary>
        public bool AddStatus(IStatusItem statsus, bool FirstStatusDocument)
        {
            if (statsus == null || FindStatus(statsus.StatusID) != null) return false;
            statuses_.Add(statsus);
            if (FirstStatusDocument) firstStatuses_.Add(statsus);
            linkStatuses();
            return true;
        }

        /// <summary>
        /// Keeps NextStatuses in step with NextStatusesID for the statuses known so far.
        /// </summary>
        private void linkStatuses()
        {
            foreach (IStatusItem item in statuses_)
            {
                if (item.NextStatuses == null) item.NextStatuses = new List<IStatusItem>();
                if (item.NextStatusesID == null) item.NextStatusesID = new List<Guid>();
                item.NextStatuses.Clear();
                foreach (Guid id in item.NextStatusesID)
                {
                    IStatusItem next = FindStatus(id);
                    if (next != null) item.NextStatuses.Add(next);
                }
            }
        }
    }
}
