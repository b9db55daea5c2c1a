/*
 * Holds permission flags for journals and documents, each class implementing an interface from the
 * BELLERIA libraries. Constructors set most flags to true, so callers only switch off what they
 * deny. The document classes share their five flags through inheritance: a per-status map entry
 * and an allowed-document entry both carry them. The allowed-document entry also holds status
 * entries keyed by Guid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using BELLERIA.BLL;
using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win;

namespace ZalveVel
{
    public class JournalAllows : IFDJournalPermissions
    {
        public Guid JournalID { get; set; }
        public bool AllowJournal { get; set; }

        public bool AllowAdd { get; set; }
        public bool AllowOpen { get; set; }

        public bool AllowEdit { get; set; }
        public bool AllowDelete { get; set; }

        public bool AllowAction { get; set; }

        public bool AllowFilter { get; set; }
        public bool AllowReport { get; set; }

        public bool AllowSearch { get; set; }
        public bool AllowSettings { get; set; }

        public bool AllowDrop { get; set; }
        public bool AllowRefresh { get; set; }

        /// <summary>
        /// Sets every Allow flag to true except AllowJournal, which stays false. JournalID also
        /// keeps its default value, so callers must assign it themselves.
        /// </summary>
        public JournalAllows()
        {
            this.AllowAction = true;
            this.AllowAdd = true;
            this.AllowDelete = true;
            this.AllowDrop = true;
            this.AllowEdit = true;
            this.AllowFilter = true;
            this.AllowOpen = true;
            this.AllowRefresh = true;
            this.AllowReport = true;
            this.AllowSearch = true;
            this.AllowSettings = true;

        }
    }
    public class DocumentAllows : IDocumentAllows
    {

        public bool AllowRead { get; set; }

        public bool AllowWrite { get; set; }

        public bool AllowDelete { get; set; }

        public bool AllowStatusChange { get; set; }

        public bool AllowPermissionChange { get; set; }

        public DocumentAllows()
        {
            this.AllowRead = true;
            this.AllowWrite = true;
            this.AllowDelete = true;
            this.AllowStatusChange = true;
            this.AllowPermissionChange = true;
        }
    }
    /// <summary>
    /// Inherits the five true flags from DocumentAllows. StatusID and Mode are never set here, so
    /// Mode starts as null.
    /// </summary>
    public class DocumentStatusModeMap : DocumentAllows, IWPDocumentStatusModeAllows
    {

        public Guid StatusID { get; set; }
        public String Mode { get; set; }
        public DocumentStatusModeMap()
        {

        }
    }
    public class AllowedDocument : DocumentAllows, IWPAllowedDocument
    {

        public string TypeName { get; set; }
        public Dictionary<Guid, IWPDocumentStatusModeAllows> StatusModeMap { get; set; }

        public AllowedDocument()
        {
            // TypeName and StatusModeMap start empty rather than null, so callers can add status
            // entries without a null check.
            this.TypeName = String.Empty;
            this.StatusModeMap = new Dictionary<Guid, IWPDocumentStatusModeAllows>();

        }
    }

}
