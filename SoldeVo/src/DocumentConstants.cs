/*
 * Permission records for a document type and for each of its status modes, both built on
 * DocumentAllows, so a new instance allows every action until its flags are cleared.
 */
using BELLERIA.BLL.Document;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.Win;

using System;
using System.Collections.Generic;

namespace SoldeVo
{
    public class DocumentStatusModeMap : DocumentAllows, IWPDocumentStatusModeAllows
    {
        public string Mode { get; set; }
        public Guid StatusID { get; set; }
        public DocumentStatusModeMap() : base()
        { }
    }

    public class AllowedDocument : DocumentAllows, IWPAllowedDocument
    {
        public string TypeName { get; set; }
        public Dictionary<Guid, IWPDocumentStatusModeAllows> StatusModeMap { get; set; }

        public AllowedDocument()
        {
            TypeName = string.Empty;
            // Created empty rather than left null, so entries can be added without a null check.
            StatusModeMap = new Dictionary<Guid, IWPDocumentStatusModeAllows>();
        }
    }

}
