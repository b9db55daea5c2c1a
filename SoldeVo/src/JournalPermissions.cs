/*
 * Permission holders for journals and for documents that default to allowing almost everything.
 * Each constructor turns its action flags on, so a fresh instance denies nothing until a caller
 * clears particular flags. The one exception is the journal-level AllowJournal flag, which starts
 * off.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using System;

namespace SoldeVo
{
    public class JournalAllows : IFDJournalPermissions
    {
        public Guid JournalID { get; set; }
        /// <summary>
        /// The constructor never sets this flag, so it keeps the bool default of false while the
        /// eleven action flags below start true.
        /// </summary>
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
        public JournalAllows()
        {
            AllowAction = true;
            AllowAdd = true;
            AllowDelete = true;
            AllowDrop = true;
            AllowEdit = true;
            AllowFilter = true;
            AllowOpen = true;
            AllowRefresh = true;
            AllowReport = true;
            AllowSearch = true;
            AllowSettings = true;
        }
    }


    public class DocumentAllows : IDocumentAllows
    {
        public bool AllowRead { get; set; }
        public bool AllowWrite { get; set; }
        public bool AllowDelete { get; set; }
        public bool AllowStatusChange { get; set; }
        public bool AllowPermissionChange { get; set; }
        /// <summary>
        /// Subclasses such as DocumentStatusModeMap and AllowedDocument run this constructor first,
        /// so they inherit these all-true defaults.
        /// </summary>
        public DocumentAllows()
        {
            AllowRead = true;
            AllowWrite = true;
            AllowDelete = true;
            AllowStatusChange = true;
            AllowPermissionChange = true;
        }
    }
}
