/*
 * Row style kinds listed out of numeric order: Row is 0, then Collection, Tree, Extender and
 * ExtenderData count up to 4, with Unknown apart at 99.
 */
namespace BELLERIA.BLL
{
    public enum RowStyle
    {
        Extender = 3,
        Collection = 1,
        Row = 0,
        Tree = 2,
        ExtenderData = 4,
        Unknown = 99
    }
}
