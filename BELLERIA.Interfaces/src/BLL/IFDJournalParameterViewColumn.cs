/*
 * Declares the settable settings of a journal view column: visibility, system flag, name, owning
 * view name and renamed name.
 */
namespace BELLERIA.BLL
{
    public interface IFDJournalParameterViewColumn
    {
        bool Visible { get; set; }
        bool System { get; set; }
        string Name { get; set; }
        string ViewName { get; set; }
        string RenamedName { get; set; }
    }
}
