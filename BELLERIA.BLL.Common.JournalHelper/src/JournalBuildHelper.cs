/*
 * Finds or creates the journal document for a document type and a status. The shorter
 * GetOrCreateJournal overloads pass true for each update flag they omit. The full overload picks a
 * view for the type and hands the document, view and status to JournalHelper. It then either
 * creates a new journal or loads the stored one through the document's manager and, on request,
 * refreshes it and its default filter.
 */
using System.CodeDom.Compiler;

/// @file
/// Объявление и определение класса BELLERIA::BLL::Common::JournalBuildHelper.

namespace BELLERIA.BLL.Common
{
    /// <summary>
    /// Класс для помощи в сборке журнала заданного Вида
    /// </summary>
    public static class JournalBuildHelper
    {
        public static BELLERIA.BLL.Objects.FDJournal.Document GetOrCreateJournal(
              BLL.Objects.OBJECTTYPE.Document document
            , BLL.Objects.FDSTATUS.FDSTATUS status
        )
        {
            return GetOrCreateJournal(document, status, true, true);
        }
        public static BELLERIA.BLL.Objects.FDJournal.Document GetOrCreateJournal(
              BLL.Objects.OBJECTTYPE.Document document
            , BLL.Objects.FDSTATUS.FDSTATUS status
            , bool updatePersits
        )
        {
            return GetOrCreateJournal(document, status, updatePersits, true);
        }
        public static BELLERIA.BLL.Objects.FDJournal.Document GetOrCreateJournal(
              BLL.Objects.OBJECTTYPE.Document document
            , BLL.Objects.FDSTATUS.FDSTATUS status
            , bool updatePersits
            , bool updateView
        )
        {
            // Stays null when the type has no rows, and callers then get null back.
            BELLERIA.BLL.Objects.FDJournal.Document result = null;
            if (document.OBJECTTYPECollection.UnfilteredCount > 0)
            {
                JournalHelper jh = null;
                BLL.Objects.OBJECTTYPE.PARTVIEW view = null;
                // View choice falls through three steps: the view chosen on the first type row,
                // then the first VIEW part in Sequence order, built or refreshed through
                // ViewBuildHelper, then a view built from the first part of any type.
                if (document.OBJECTTYPECollection[0, true].ChooseView != null)
                    view = (BLL.Objects.OBJECTTYPE.PARTVIEW)(document.OBJECTTYPECollection[0, true].ChooseView);

                if (view == null)
                {
                    document.PARTCollection.Sort = "Sequence";
                    foreach (BLL.Objects.OBJECTTYPE.PART part in document.PARTCollection.UnfilteredRows)
                    {
                        if (part.PartType == BLL.Objects.OBJECTTYPE.enumPartType.VIEW)
                        {
                            // The break keeps the lowest-Sequence VIEW part. updateView is passed
                            // only on this path, while the last fallback calls the one-argument
                            // GetOrCreateView.
                            view = (BLL.Objects.OBJECTTYPE.PARTVIEW)ViewBuildHelper.GetOrCreateView((BLL.Objects.OBJECTTYPE.PART)part, updateView);
                            break;
                        }
                    }
                }
                if (view == null)
                {
                    document.PARTCollection.Sort = "sequence";
                    view = (BLL.Objects.OBJECTTYPE.PARTVIEW)ViewBuildHelper.GetOrCreateView(document.PARTCollection[0, true]);
                }
                jh = new JournalHelper(document, view, status);
                // A null answer means no stored journal exists, so a new one is created; otherwise
                // the stored journal is fetched by its type name and ID.
                BLL.Document.IDocumentInfo persistObject = jh.IsJournalPersists();
                if (persistObject == null)
                {
                    result = jh.JournalCreate();
                }
                else
                {
                    result = (BLL.Objects.FDJournal.Document)document.Manager.DocumentById(persistObject.TypeName, persistObject.ID);
                    if (updatePersits)
                    {
                        JournalHelper.UpdateJournal(result, updateView);
                        // A missing default filter is created before StaticUpdateFilter runs on
                        // the journal's default filter.
                        if (result.JournalCollection[0].DefaultFilter == null)
                            jh.CreateFilter(result);
                        JournalHelper.StaticUpdateFilter((BLL.Objects.FDFilter.Document)result.JournalCollection[0].DefaultFilter, result);
                    }
                }
            }
            return result;
        }
    }
}
