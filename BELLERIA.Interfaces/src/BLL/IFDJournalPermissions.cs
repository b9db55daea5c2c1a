/*
 * Declares twelve independent settable permission flags for a journal, one per action such as add,
 * open, edit, delete, filter, report, search or refresh; the interface sets no relation between
 * them.
 */
namespace BELLERIA.BLL
{
#nullable enable
    public interface IFDJournalPermissions
    {
        bool AllowJournal { get; set; }

        bool AllowAdd { get; set; }

        bool AllowOpen { get; set; }

        bool AllowEdit { get; set; }

        bool AllowDelete { get; set; }

        bool AllowAction { get; set; }

        bool AllowFilter { get; set; }

        bool AllowReport { get; set; }

        bool AllowSearch { get; set; }

        bool AllowSettings { get; set; }

        bool AllowDrop { get; set; }

        bool AllowRefresh { get; set; }
    }
}
