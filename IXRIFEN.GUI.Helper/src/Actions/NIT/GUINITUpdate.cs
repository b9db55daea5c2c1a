/*
 * Decides whether a report needs its NIT data rebuilt and, if so, rebuilds it and then
 * recalculates the report's rules, each under its own progress window. RecalculateNIT takes its
 * inputs from one of two places. If the report has the HasNITData custom object, it reads the
 * cached helper, JSON trees, previous report and first flag from further custom objects. Otherwise
 * it parses the report's own data, building those objects when the structure's NIT property is
 * true. UpdateNITGUI always runs before UpdateRulesGUI, with recalculation locked while it runs.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper;
using IXRIFEN.Report.Helper.NIT;
using IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;

namespace IXRIFEN.GUI.Helper.Actions.NIT
{
    public static class GUINITUpdate
    {
        /// <summary>
        /// Проверка на необходимость перестроения на лету
        /// </summary>
        /// <param name="report"></param>
        /// <param name="data_root"></param>
        /// <returns></returns>
        public static bool RecalculateNIT(
            RALDEVIK.Document report, out JsonableElement data_root)
        {
            // The HasNITData custom object acts as a marker; when it is absent, the report's own
            // stored JSON is inspected instead.
            object ob = report.CustomObject("HasNITData");
            DataReadHelper DataReadHelper = null;
            // The out parameter is set to null first so that every return path leaves it assigned.
            data_root = null;
            JsonableElement struct_root = null;
            JsonableElement rules_root = null;
            IDocumentInfo PreviouseNITReport = null;
            bool IsFirst = false;
            bool flag = false;
            if (ob == null)
            {
                var data = report.RALDEVIK_DATACollection[0, true];
                // Without a data object there is nothing to check, so no recalculation is
                // reported.
                if (data == null)
                    return false;
                // This parse only serves to read the NIT property; when it is true, struct_root is
                // replaced by GetReportJSONStruct below.
                struct_root = (JsonableElement)JSONHelper.ParseJSON(data.JSONStruct, "Code");
                if (struct_root.PropertiesDictionary.ContainsKey("NIT"))
                {
                    if ((bool)struct_root.PropertiesDictionary["NIT"].Value)
                    {
                        // Setting the marker true here sends this path into the recalculation
                        // below, with the objects built here instead of the cached ones.
                        ob = true;
                        data_root = (JsonableElement)JSONHelper.ParseJSON(data.ReportJSONData, "Code");
                        var info = report.RALDEVIK_INFOCollection[0, true];
                        DataReadHelper = new DataReadHelper(report.Manager, info, data_root, true);
                        rules_root = IXRIFEN.Report.Helper.StaticHelpers.GetReportJSONRules(report);
                        struct_root = IXRIFEN.Report.Helper.StaticHelpers.GetReportJSONStruct(report);
                        // The int IsSummary and IsCalculated values count as true only when they
                        // equal -1; GetPreviouse also sets IsFirst through its out parameter.
                        PreviouseNITReport = NITProcessor.GetPreviouse(DataReadHelper, (int)info.IsSummary == -1 ,
                            (int)info.IsCalculated==-1, out IsFirst);
                    }
                }
            }
            if (ob != null)
            {
                if ((bool)ob)
                {
                    // A null helper here means the marker came from the custom objects, so every
                    // input is read from them under the keys shown.
                    if (DataReadHelper == null)
                    {
                        //NIT режим пересчёта
                        DataReadHelper = (DataReadHelper)report.CustomObject("DataReadHelper");
                        data_root = (JsonableElement)report.CustomObject("JSON_Data");
                        struct_root = (JsonableElement)report.CustomObject("JSON_Struct");
                        rules_root = (JsonableElement)report.CustomObject("JSON_Rules");
                        PreviouseNITReport = (IDocumentInfo)report.CustomObject("PreviouseNITReport");
                        IsFirst = (bool)report.CustomObject("IsNITFirst");
                    }
                    // Without a previous NIT report only the first report can be calculated;
                    // otherwise false is returned, although data_root may already be set.
                    if ((PreviouseNITReport == null) && (!IsFirst))
                        return false;
                    DataReadHelper.IsLockRecalculation = true;
                    UpdateNITGUI(DataReadHelper, data_root, struct_root, IsFirst, PreviouseNITReport);
                    DataReadHelper.IsLockRecalculation = false;
                    // The rules recalculation runs after the NIT values have been written into
                    // data_root.
                    UpdateRulesGUI(DataReadHelper,data_root,struct_root,rules_root);
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// A plain IXRIFENInformerBase serves as the informer; the window has an empty title and
        /// closes once RecalculateData returns.
        /// </summary>
        public static void UpdateRulesGUI(DataReadHelper DataReadHelper, JsonableElement data_root,
            JsonableElement struct_root, JsonableElement rules_root)
        {
            IXRIFEN.GUI.Helper.Common.FormInformerClient mfc = new Common.FormInformerClient();
            IXRIFEN.Report.Helper.IXRIFENInformerBase mib = new IXRIFEN.Report.Helper.IXRIFENInformerBase();
            mfc.Init(mib, "");
            mfc.Show();
            IXRIFEN.Report.Helper.StaticHelpers.RecalculateData(DataReadHelper, data_root, struct_root, rules_root, mib);
            mfc.Close();
        }

        /// <summary>
        /// The calculator is the informer itself, so the window follows its progress, and a log
        /// line is added before the window closes.
        /// </summary>
        public static void UpdateNITGUI(DataReadHelper DataReadHelper, JsonableElement data_root,
            JsonableElement struct_root, bool IsFirst, IDocumentInfo PreviouseNITReport)
        {
            IXRIFEN.GUI.Helper.Common.FormInformerClient mfc = new Common.FormInformerClient();
            IXRIFEN.Report.Helper.NIT.FullNITCalculator nc = new Report.Helper.NIT.FullNITCalculator();
            mfc.Init(nc, Resource.NITRebuild_INFORMER);
            mfc.Show();
            nc.CalculateReportNIT(DataReadHelper, data_root, struct_root, PreviouseNITReport);
            mfc.AddLog(Resource.MEIGUIAction_NITChanged_UpdateTables);
            mfc.Close();
        }
    }
}
