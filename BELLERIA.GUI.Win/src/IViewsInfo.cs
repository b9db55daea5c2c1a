using BELLERIA.BLL;
using System.Collections.Specialized;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Column maps of saved and default journal views.
    /// </summary>
    public interface IViewsInfo
    {
        /// <summary>
        /// Column map for the document view.
        /// </summary>
        StringDictionary GetDocumentViewColumns();

        /// <summary>
        /// Returns columns that are listed as default for the PartName journal
        /// </summary>
        /// <param name="PartName">the journals part</param>
        /// <returns></returns>
        StringDictionary GetDefaultColumns(string PartName);

        /// <summary>
        /// Vrati informace o zapisanem pohledu.
        /// </summary>
        /// <param name="ViewName"></param>
        /// <returns></returns>
        StringDictionary GetViewColumns(string ViewName);
    }
}
