/*
 * Lists the states a document can be in and the kinds of row. DocumentStateModeResult numbers
 * every member explicitly from 0 to 11, while RowType counts implicitly from normal 0 to unknown
 * 3.
 */
namespace BELLERIA.BLL
{
    public enum DocumentStateModeResult
    {
        normal = 0,
        loading = 1,
        loading_xml = 2,
        not_loaded = 3,
        partial_load = 4,
        unknown = 5,
        saving_bd = 6,
        saving_xml = 7,
        busy = 8,
        loaded_from_XML = 9,
        localized_definition_nodata = 10,
        disposed = 11
    }
    public enum RowType
    {
        normal,
        single,
        template,
        unknown
    }
}
