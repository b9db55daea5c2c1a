/*
 * Permissions tied to one document status ID and a mode string.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win
{
    public interface IWPDocumentStatusModeAllows : IDocumentAllows
    {
        Guid StatusID { get; set; }
        string Mode { get; set; }
    }
}
