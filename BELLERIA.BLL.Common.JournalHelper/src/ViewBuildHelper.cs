using OT = BELLERIA.BLL.Objects.OBJECTTYPE;

/// @file
/// Объявление и определение класса BELLERIA::BLL::Common::ViewBuildHelper.

namespace BELLERIA.BLL.Common
{
    /// <summary>
    /// Finds the view of a part of a document type, making one when the part has none. Written from its callers
    /// (JournalBuildHelper, the FDJournal open-new action), with only the members they call.
    /// </summary>
    public static class ViewBuildHelper
    {
        public static OT.PARTVIEW GetOrCreateView(OT.PART part)
        {
            return GetOrCreateView(part, false);
        }

        /// <summary>The part's first view; a part without one gets a view named as the part, "view" and its name as alias.</summary>
        public static OT.PARTVIEW GetOrCreateView(OT.PART part, bool updateView)
        {
            if (part.PARTVIEWCollection.UnfilteredCount > 0)
                return part.PARTVIEWCollection[0, true];
            OT.PARTVIEW view = part.PARTVIEWCollection.NewRow();
            view.Name = part.Name;
            view.the_Alias = "view" + part.Name;
            view.Save();
            return view;
        }
    }
}
