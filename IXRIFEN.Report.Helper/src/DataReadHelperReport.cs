/*
 * Wraps a report document in a data-read helper that lazily parses four JSON settings blocks
 * (rules, methodics, controls, structure) and caches them on the document. Construction reads the
 * carry-over settings and the methodics flag from the structure JSON and stores the carry-over
 * values on the document. RecalculateAllData runs the carry-over calculation and then the rule
 * recalculation, relaying progress to an optional informer, and can save the resulting JSON. A
 * helper later built over the same document can reuse the parsed objects and settings that are
 * cached there.
 */
using System;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;
using IXRIFEN.Report.Helper.NIT;
using Document = BELLERIA.BLL.Objects.RALDEVIK.Document;

namespace IXRIFEN.Report.Helper
{
    public class DataReadHelperReport : DataReadHelper
    {
        /// <summary>
        /// Each JSON block pairs a cached value with a load flag, so a null result is remembered as
        /// well and the load is not attempted again.
        /// </summary>
        protected JsonableElement baseReportRules = null;
        protected bool wasRuleLoad = false;
        public JsonableElement BaseReportRules
        {
            get
            {
                if (wasRuleLoad) return baseReportRules;

                // The flag is set before loading. If the document has no cached object and the
                // field is empty, the first call returns null, and every later call returns that
                // null without checking the field again.
                wasRuleLoad = true;
                // The document-level cache is checked first, so a block already parsed by another
                // helper on the same document is reused instead of parsed again.
                baseReportRules = (JsonableElement)RaldeVikData.Document.CustomObject("JSON_Rules");
                if (baseReportRules != null) return baseReportRules;

                if (!RaldeVikData.FIELD_JSONRules.IsEmpty)
                {
                    baseReportRules = (JsonableElement)JSONHelper.ParseJSON(RaldeVikData.JSONRules, "Code");
                    // This stores the parsed tree on the document under the same key that the
                    // lookup above uses.
                    RaldeVikData.Document.CustomObjectAdd(baseReportRules, "JSON_Rules", true);
                }
                return baseReportRules;
            }
        }


        /// <summary>
        /// This is set only by CheckNITSettings, from the structure's "HasMethodics" property. It
        /// defaults to false when that property is missing.
        /// </summary>
        public bool HasCalculateMethodics { get; set; } = false;
        protected JsonableElement baseReportMethodics = null;
        protected bool wasMethodicsLoad = false;
        public JsonableElement BaseReportMethodics
        {
            get
            {
                if (wasMethodicsLoad) return baseReportMethodics;

                wasMethodicsLoad = true;
                baseReportMethodics = (JsonableElement)RaldeVikData.Document.CustomObject("JSON_Methodics");
                if (baseReportMethodics != null) return baseReportMethodics;

                if (!RaldeVikData.FIELD_JSONMethodics.IsEmpty)
                {
                    baseReportMethodics = (JsonableElement)JSONHelper.ParseJSON(RaldeVikData.JSONMethodics, "Code");
                    RaldeVikData.Document.CustomObjectAdd(baseReportMethodics, "JSON_Methodics", true);
                }
                return baseReportMethodics;
            }
        }

        protected JsonableElement baseReportControles = null;
        protected bool wasControlesLoad = false;
        public JsonableElement BaseReportControles
        {
            get
            {
                if (wasControlesLoad) return baseReportControles;

                wasControlesLoad = true;
                baseReportControles = (JsonableElement)RaldeVikData.Document.CustomObject("JSON_Controles");
                if (baseReportControles != null) return baseReportControles;

                if (!RaldeVikData.FIELD_JSONControles.IsEmpty)
                {
                    baseReportControles = (JsonableElement)JSONHelper.ParseJSON(RaldeVikData.JSONControles, "Code");
                    RaldeVikData.Document.CustomObjectAdd(baseReportControles, "JSON_Controles", true);
                }
                return baseReportControles;
            }
        }

        protected JsonableElement baseReportStruct = null;
        protected bool wasStructLoad = false;
        public JsonableElement BaseReportStruct
        {
            get
            {
                if (wasStructLoad) return baseReportStruct;

                wasStructLoad = true;
                baseReportStruct = (JsonableElement)RaldeVikData.Document.CustomObject("JSON_Struct");
                if (baseReportStruct != null) return baseReportStruct;

                if (!RaldeVikData.FIELD_JSONStruct.IsEmpty)
                {
                    baseReportStruct = (JsonableElement)JSONHelper.ParseJSON(RaldeVikData.JSONStruct, "Code");
                    RaldeVikData.Document.CustomObjectAdd(baseReportStruct, "JSON_Struct", true);
                }
                return baseReportStruct;
            }
        }



        /// <summary>
        /// This drops the references held by this helper, including the informer and the carry-over
        /// report, and then lets the base class release its own state.
        /// </summary>
        public override void Dispose()
        {
            current_informer = null;
            RaldeVikData = null;

            baseReportStruct = null;
            baseReportControles = null;
            baseReportMethodics = null;
            baseReportRules = null;

            PreviouseNITReport = null;

            base.Dispose();
        }

        /// <summary>
        /// These carry-over settings are filled by CheckNITSettings during construction and stay
        /// false or null when the structure does not enable carry-over.
        /// </summary>
        public bool HasNITData { get; set; } = false;
        public bool IsNITFirst { get; set; } = false;
        public IDocumentInfo PreviouseNITReport { get; set; } = null;
        /// <summary>
        /// This is non-null only while a carry-over calculation runs inside RecalculateAllData. The
        /// event relays below forward to it.
        /// </summary>
        protected IMEIInformerProxy current_informer = null;
        protected RALDEVIK_DATA RaldeVikData = null;

        public DataReadHelperReport(IDocumentManager manager, Document report, JsonableElement data_root, bool chacheData) : base(manager, report.RALDEVIK_INFOCollection[0, true], data_root, chacheData)
        {
            // The data row must be assigned before CheckNITSettings runs, because the JSON getters
            // read from it.
            RaldeVikData = report.RALDEVIK_DATACollection[0, true];

            CheckNITSettings();
        }

        public DataReadHelperReport(IDocumentManager manager, Document report, bool chacheData) : base(manager, report.RALDEVIK_INFOCollection[0, true], null, chacheData)
        {
            RaldeVikData = report.RALDEVIK_DATACollection[0, true];

            CheckNITSettings(); 
        }

        public DataReadHelperReport(IDocumentManager manager, RALDEVIK_INFO report_info, bool chacheData) : base(manager, report_info, null, chacheData)
        {
            // The data row is reached through the info row's owning document, which is cast to the
            // report document type.
            RaldeVikData = (report_info.Document as Document).RALDEVIK_DATACollection[0, true];
            CheckNITSettings();
        }

        /// <summary>
        /// There are two paths. If the document already holds "HasNITData", the three cached values
        /// are reused. Otherwise, when the structure's "NIT" property is true, the previous report
        /// is looked up through NITProcessor. The results are then stored on the document, so the
        /// lookup runs at most once per document.
        /// </summary>
        void CheckNITSettings()
        {
            var HasNITDataValue = RaldeVikData.Document.CustomObject("HasNITData");
            if (HasNITDataValue != null)
            {
                HasNITData = (bool)HasNITDataValue;
                PreviouseNITReport = (IDocumentInfo)RaldeVikData.Document.CustomObject("PreviouseNITReport");
                IsNITFirst = (bool)RaldeVikData.Document.CustomObject("IsNITFirst");
                HasCalculateMethodics = BaseReportStruct != null && BaseReportStruct.PropertiesDictionary.ContainsKey("HasMethodics") && (bool)BaseReportStruct.PropertiesDictionary["HasMethodics"].Value;
                return;
            }

            // A report with no structure JSON has no carry-over or methodics settings.
            if (BaseReportStruct != null && BaseReportStruct.PropertiesDictionary.ContainsKey("NIT"))
            {
                if ((bool)BaseReportStruct.PropertiesDictionary["NIT"].Value)
                {
                    HasNITData = true;
                    bool npc = false;
                    // The out flag from GetPreviouse becomes IsNITFirst. It receives the helper
                    // itself together with the base class's summary and calculated flags.
                    PreviouseNITReport = NITProcessor.GetPreviouse(this, IsThisSummary, IsThisCalculated, out npc);
                    IsNITFirst = npc;
                }
            }

            // HasCalculateMethodics is not part of the cached settings, so it is read from the
            // structure on both paths.
            if (BaseReportStruct != null && BaseReportStruct.PropertiesDictionary.ContainsKey("HasMethodics"))
            {
                if ((bool)BaseReportStruct.PropertiesDictionary["HasMethodics"].Value)
                {
                    HasCalculateMethodics = true;
                }
            }

            // These values are cached even when carry-over is off, so later helpers take the
            // early-return path with HasNITData false.
            RaldeVikData.Document.CustomObjectAdd(HasNITData, "HasNITData", true);
            RaldeVikData.Document.CustomObjectAdd(PreviouseNITReport, "PreviouseNITReport", true);
            RaldeVikData.Document.CustomObjectAdd(IsNITFirst, "IsNITFirst", true);
        }


        /// <summary>
        /// The carry-over pass runs before the rule pass, so the rule recalculation works on data
        /// already updated from the previous report. Either pass is skipped when it does not apply:
        /// carry-over is off, or there are no rules.
        /// </summary>
        public void RecalculateAllData(IXRIFEN.IMEIInformerProxy informer, bool save)
        {
            bool has_any_recalculate = false;
            if (HasNITData)
            {
                current_informer = informer;
                informer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.NITRebuild_INFORMER);
                FullNITCalculator fnit_Calc = new FullNITCalculator();
                // Relays are attached only when an informer was given, so without one the
                // calculator runs with no listeners.
                if (current_informer != null)
                {
                    fnit_Calc.OnCancel += new EventHandler<IXRIFEN.EventArgumentString>(NITCalc_OnCancel);
                    fnit_Calc.OnClearInfo += new EventHandler(NITCalc_OnClearInfo);
                    fnit_Calc.OnCounterSet += new EventHandler<IXRIFEN.EventArgumentInt>(NITCalc_OnCounterSet);
                    fnit_Calc.OnCounterTick += new EventHandler<IXRIFEN.EventArgumentIntString>(NITCalc_OnCounterTick);
                    fnit_Calc.OnDone += new EventHandler(NITCalc_OnDone);
                    fnit_Calc.OnExtraInfo += new EventHandler<IXRIFEN.EventArgumentString>(NITCalc_OnExtraInfo);
                }
                informer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_NITChanged_UpdateTables);
                fnit_Calc.CalculateReportNIT(this, BaseReportData, BaseReportStruct, PreviouseNITReport);
                has_any_recalculate = true;
                // This is cleared right after the calculation, so any calculator event raised
                // later is dropped by the null-conditional relays.
                current_informer = null;
            }
            if (BaseReportRules != null)
            {
                StaticHelpers.RecalculateData(this, BaseReportData, BaseReportStruct, BaseReportRules, informer);
                has_any_recalculate = true;
            }
            if (save)
            {
                // When saving, the in-memory data tree is serialized back into the data row before
                // Save, so edits made by both passes are kept.
                RaldeVikData.ReportJSONData = BaseReportData.GetJSON();
                RaldeVikData.Save();
            }
            // This is signalled once at the end even if neither pass ran. During carry-over, the
            // informer may already have received a done signal through NITCalc_OnDone.
            informer?.Do_OnDone();
            return;
        }

        /// <summary>
        /// Each handler below forwards one calculator event to the informer that is current at that
        /// moment, passing its arguments through unchanged.
        /// </summary>
        private void NITCalc_OnExtraInfo(object sender, IXRIFEN.EventArgumentString e)
        {
            current_informer?.Do_OnExtraInfo(e.ValueInformation);
        }

        private void NITCalc_OnDone(object sender, EventArgs e)
        {
            current_informer?.Do_OnDone();
        }

        private void NITCalc_OnCounterTick(object sender, IXRIFEN.EventArgumentIntString e)
        {
            current_informer?.Do_OnCounterTick(e.Value, e.ValueInformation);
        }

        private void NITCalc_OnCounterSet(object sender, IXRIFEN.EventArgumentInt e)
        {
            current_informer?.Do_OnCounterSet(e.Value);
        }

        private void NITCalc_OnClearInfo(object sender, EventArgs e)
        {
            current_informer?.Do_OnClearInfo();
        }

        private void NITCalc_OnCancel(object sender, IXRIFEN.EventArgumentString e)
        {
            current_informer?.Do_OnCancel(e.ValueInformation);
        }
    }
}
