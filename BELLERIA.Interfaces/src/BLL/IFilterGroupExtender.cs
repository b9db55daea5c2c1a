/*
 * Declares an extender that Init sets up from a manager, parent filter, initiator, configuration
 * string and group ID, and that exposes a filter group, a filter and a CheckFilter result.
 */
namespace BELLERIA.BLL
{
    public interface IFilterGroupExtender
    {
        IDocumentManager Manager { get; }
        IFDFilterGroup FilterGroup { get; }
        IFDFilter Filter { get; }
        string GroupID { get; set; }

        void Init(IDocumentManager manager, IFDFilter parentFilter, object initiator, string Config, string groupID);
        IFDFilter CheckFilter();
    }
}
