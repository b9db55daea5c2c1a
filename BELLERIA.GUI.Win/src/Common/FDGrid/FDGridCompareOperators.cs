/*
 * Seven named comparison operators: equal, ordering variants, not_equal and like.
 */
namespace BELLERIA.GUI.Win.Common.FDGrid
{
    public enum FDGridCompareOperators
    {
        equal,
        less,
        greater,
        les_or_equal,
        greater_or_equal,
        not_equal,
        like
    }
}
