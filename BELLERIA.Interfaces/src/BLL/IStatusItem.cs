/*
 * Declares a status with start and final flags; successors appear twice, as items and as IDs, and
 * nothing here keeps the two in step.
 */
using System;
using System.Collections.Generic;

namespace BELLERIA.BLL
{
#nullable enable
    public interface IStatusItem
    {
        Guid StatusID { get; set; }

        Guid StatusDocumentID { get; set; }

        string Name { get; set; }

        bool Final { get; set; }

        bool Start { get; set; }

        List<IStatusItem> NextStatuses { get; set; }

        List<Guid> NextStatusesID { get; set; }
    }
}
