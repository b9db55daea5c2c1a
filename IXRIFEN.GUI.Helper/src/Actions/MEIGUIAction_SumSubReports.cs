/*
 * Document action that sums nested sub-reports into a parent report. It parses the parent's data,
 * structure and rules JSON and prepares the data for summing. It then adds each linked
 * sub-report's data in turn, recalculates, and saves the JSON back into the parent's data row.
 * IsActivate checks status, sub-DRAROLIO presence and the existence of a sub-report link, while
 * RunAction repeats only the link check. Of the five status Guids, only the last two are read
 * here.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using System;
using System.Drawing;
using Document = BELLERIA.BLL.Objects.RALDEVIK.Document;

namespace IXRIFEN.GUI.Helper.Actions
{
    public class MEIGUIAction_SumSubReports : GUIDocumentActionBase
    {

        public MEIGUIAction_SumSubReports() : base()
        {
        }

        /// <summary>
        /// Status identifiers matched against IDocument.StatusID; IsActivate compares only
        /// StatusID_Utverzhdyon and StatusID_Otkaz.
        /// </summary>
        public static Guid StatusID_CHERNOVIK       = new Guid("5ee359a6-8cc4-496a-a2e3-8eb708260949");
        public static Guid StatusID_Utverzhdenie    = new Guid("672f159b-8939-4247-99db-bec5f0afa266");
        public static Guid StatusID_Dorabotka       = new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17");
        public static Guid StatusID_Utverzhdyon     = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");
        public static Guid StatusID_Otkaz           = new Guid("fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e");

        public override string Name => Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_SumSubReports_Name;

        public override string Caption => Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_SumSubReports_Caption;

        public override Image GetIcon()
        {
            return Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_SumSubReports_ICON.ToBitmap();
        }

        /// <summary>
        /// The action is active only if all three hold: the status is neither StatusID_Utverzhdyon
        /// nor StatusID_Otkaz; the DRAROLIO of the first info row has sub-MCFs; and at least one link is
        /// a nested report. The status test comes first, so the lookups are skipped for those
        /// statuses.
        /// </summary>
        public override bool IsActivate(IDocument doc_in, IDocumentControl documentControl_in)
        {
            if (doc_in.StatusID == StatusID_Utverzhdyon || doc_in.StatusID == StatusID_Otkaz)
                return false;
            // The result of the as-cast is dereferenced directly, so doc_in must be a RALDEVIK
            // Document whose first info row has a FIELD_QUAVEVIA_Ref.
            if (!DRAROLIOClientHelper.IsDRAROLIOHasSubDRAROLIO(doc_in.Manager, (doc_in as Document).RALDEVIK_INFOCollection[0, true].FIELD_QUAVEVIA_Ref.DocumentID))
                return false;
            Document doc = doc_in as Document;
            bool use = false;
            foreach (RALDEVIK_LINKED rowLnk in doc.RALDEVIK_LINKEDCollection.UnfilteredRows)
            {
                if(rowLnk.IXRIFENSubType == BELLERIA.BLL.Objects.RALDEVIK.enumMRI_LNK_TYPE.SubReport)
                {
                    use = true;
                    break;
                }
            }
            doc = null;
            return use;
        }

        public override void RunAction()
        {
            Document doc = document_ as Document;
            // The link check is repeated here, so on a document without a sub-report link
            // RunAction changes nothing and leaves CloseEvent_ as it was.
            bool needSum = false;
            foreach (RALDEVIK_LINKED rowLnk in doc.RALDEVIK_LINKEDCollection.UnfilteredRows)
            {
                if (rowLnk.IXRIFENSubType == BELLERIA.BLL.Objects.RALDEVIK.enumMRI_LNK_TYPE.SubReport)
                {
                    needSum = true;
                    break;
                }
            }
            if(needSum)
            {
                RALDEVIK_DATA data = doc.RALDEVIK_DATACollection[0, true];
                RALDEVIK_INFO info = doc.RALDEVIK_INFOCollection[0, true];
                JsonableElement jsonData = (JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(data.ReportJSONData, "Code");
                JsonableElement jsonStruct = (JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(data.JSONStruct, "Code");
                // jsonRule may come back null; the save step checks it before writing rules back,
                // while jsonData and jsonStruct are used without a check.
                JsonableElement jsonRule = (JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(data.JSONRules, "Code");
                BELLERIA.BLL.Objects.QUAVEVIA.Document drarolioDoc = (BELLERIA.BLL.Objects.QUAVEVIA.Document)info.QUAVEVIA_Ref;
                string drarolioName = string.Empty;
                if(drarolioDoc != null)
                {
                    drarolioName = drarolioDoc.QUAVEVIACollection[0, true].Name;
                }
                // The parent's own data is prepared before any child is added. drarolioName stays empty
                // when info has no DRAROLIO reference.
                jsonData = IXRIFEN.Report.Helper.ReportCreatorHelper.Prepare4SummarizeJSON2JSON(jsonStruct, jsonData, jsonRule, drarolioName);

                {
                    // firstLoad becomes false only after a sub-report is actually summed, so links
                    // A (null ref), B and C give true for B and false for C.
                    bool firstLoad = true;
                    foreach (RALDEVIK_LINKED rowLnk in doc.RALDEVIK_LINKEDCollection.UnfilteredRows)
                    {
                        if (rowLnk.IXRIFENSubType == BELLERIA.BLL.Objects.RALDEVIK.enumMRI_LNK_TYPE.SubReport)
                        {
                            // A link whose ReportRef is null is skipped; a non-null ref of another
                            // document type throws at this cast.
                            Document docVl = (Document)rowLnk.ReportRef;
                            if (docVl != null)
                            {
                                RALDEVIK_DATA dataVl = docVl.RALDEVIK_DATACollection[0, true];
                                JsonableElement jsonDataVl = (JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(dataVl.ReportJSONData, "Code");
                                JsonableElement jsonRuleVl = (JsonableElement)BELLERIA.JSON.JSONHelper.ParseJSON(dataVl.JSONRules, "Code");
                                // jsonData accumulates: each call takes the running total and
                                // returns the new one, while jsonStruct and jsonRule stay the
                                // parent's throughout.
                                jsonData = ReportCreatorHelper.SummarizeJSON2JSON(jsonStruct, jsonData, jsonDataVl, jsonRule, jsonRuleVl, firstLoad);
                                firstLoad = false;
                            }
                        }
                    }
                }
                DataReadHelper dataReader = new DataReadHelper(info.Manager, info, jsonData, false);
                // Recalculation runs once, after every child is added, so derived values are
                // computed from the summed data.
                IXRIFEN.Report.Helper.StaticHelpers.RecalculateData(dataReader, jsonData, jsonStruct, jsonRule, null);

                data.ReportJSONData = jsonData.GetJSON();
                // Rules are written back only when present and non-blank, so an empty
                // serialization never replaces the stored rules; data and structure are always
                // rewritten.
                if (jsonRule != null)
                {
                    string jsonSRule = jsonRule.GetJSON();
                    if (!string.IsNullOrWhiteSpace(jsonSRule))
                    {
                        data.JSONRules = jsonSRule;
                    }
                }
                data.JSONStruct = jsonStruct.GetJSON();
                data.Save();
                // Set only after Save returns, so the document closes only when the summed data
                // was stored.
                CloseEvent_ = true;
            }
            
        }
    }
}
