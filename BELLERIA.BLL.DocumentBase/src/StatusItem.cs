namespace BELLERIA.BLL.Document
{
    #region using
    using System;
    using System.Collections.Generic;
    #endregion
    /// <summary>
    /// One status of a document route. NextStatusesID lists the statuses it may go to;
    /// NextStatuses holds the same transitions as objects once the route knows them.
    /// </summary>
    public class StatusItem : IStatusItem
    {
        public Guid StatusID { get; set; } = Guid.Empty;

        public Guid StatusDocumentID { get; set; } = Guid.Empty;

        public string Name { get; set; } = string.Empty;

        /// <summary>
        ///     Код статуса
        /// </summary>
        public string Code { get; set; } = string.Empty;

        public bool Final { get; set; } = false;

        public bool Start { get; set; } = false;

        public List<IStatusItem> NextStatuses { get; set; } = new List<IStatusItem>();

        public List<Guid> NextStatusesID { get; set; } = new List<Guid>();

        /// <summary>
        /// Lists and combo boxes show the status by its name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
