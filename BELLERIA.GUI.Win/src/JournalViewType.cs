/*
 * Lists two journal display styles, grid and agenda, with the explicit values 0 and 1.
 */
namespace BELLERIA.GUI.Win
{
    public enum JournalViewType
    {
        grid = 0,
        agenda = 1,
    }
}
