/*
 * Permissions for one document type name, with per-status entries held in StatusModeMap keyed by
 * status Guid.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win
{
    public interface IWPAllowedDocument : IDocumentAllows
    {
        string TypeName { get; set; }
        Dictionary<Guid, IWPDocumentStatusModeAllows> StatusModeMap { get; set; }
    }
}
