/*
 * Copies a statistical report document (PRIVONEX) into a new document, optionally under a new
 * name, object type name and control code, and then copies the source's rule document into a new
 * BRARELOR document that points at the copy. CopyStatReport first checks that the new values are
 * free. PrepareLocalRefs then walks the source and gives a new ID to each row that must keep its
 * identity. CopyRowCollection and doCopyRow recreate each row under those IDs, and CopyFields
 * rewrites internal row references through the same ID map. Rule rows are copied last, with their
 * table, row and header references remapped by GetChangedRowRef.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXRIFEN.Report.Helper
{
    using BELLERIA.BLL;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects.PRIVONEX;
    using IXRIFEN.Resources.IXRIFEN.Strings;
    using BELLERIA.BLL.Objects.BRARELOR;
    using BELLERIA.BLL.Common;

    /// <summary>
    /// Derives from IXRIFENInformerBase, so the object can act as its own informer when no proxy is
    /// supplied.
    /// </summary>
    public class CopyReport : IXRIFENInformerBase
    {
        /// <summary>
        /// Taken from the source document at the start of CopyStatReport and used for the lookups
        /// and for creating the new documents; it is not reset afterwards.
        /// </summary>
        private IDocumentManager Manager = null;

        /// <summary>
        /// Receives progress, cancel and done messages for a single copy. CopyStatReport falls back
        /// to this object when it is null and sets it back to null on every return path, so a proxy
        /// assigned by the caller applies to one call only.
        /// </summary>
        public IMEIInformerProxy current_informer { get; set; } = null;
        /// <summary>
        /// When false, only the final done or cancel message is suppressed; validation cancels and
        /// progress messages are still sent.
        /// </summary>
        public bool RiseOnDone { get; set; } = true;

        /// <summary>
        /// Copies under the source's own object type name and control code, with a generated name.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document CopyStatReport(BELLERIA.BLL.Objects.PRIVONEX.Document StatReport)
        {
            return CopyStatReport(StatReport, false, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Returns null and raises a cancel when validation fails. Otherwise it returns the new
        /// document even if some rows failed to copy; in that case a cancel is raised instead of
        /// done and the source is not linked to the copy. Only the first PRIVONEX row of the source
        /// is read for its type name and control code.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document CopyStatReport(BELLERIA.BLL.Objects.PRIVONEX.Document StatReport, bool IsNewNameAndOT, string NewName, string NewOT, string NewControle)
        {
            if (current_informer == null) current_informer = this;
            Manager = StatReport.Manager;
            // Header row of the source; the method requires the collection to hold at least one
            // row.
            PRIVONEX statReport0 = StatReport.PRIVONEXCollection[0];

            current_informer?.Do_OnExtraInfo(Resource.INFO_PROCESS + statReport0.Summary);

            // Kept before anything changes, so that rule formulas can later be rewritten from the
            // old values to the new ones.
            var oldOT = statReport0.ObjectTypeName;
            var oldControle = statReport0.ControlCode;

            if (IsNewNameAndOT)
            {
                // A rename needs both a name and an object type name; a blank value cancels with a
                // general error.
                if (string.IsNullOrWhiteSpace(NewName) || string.IsNullOrWhiteSpace(NewOT))
                {
                    current_informer?.Do_OnCancel(Resource.COMMON_ERROR);
                    current_informer = null;
                    return null;
                }

                // The new object type name must not appear on any existing PRIVONEX row; a match
                // cancels the copy.
                var list_exist_OT_reports = Manager.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("ObjectTypeName", BELLERIA.BLL.FDFilter_operand.equal, NewOT.Trim()));
                if (list_exist_OT_reports != null && list_exist_OT_reports.Count > 0)
                {
                    current_informer?.Do_OnCancel(Resource.ERROR_STATREPORT_EXISTS);
                    current_informer = null;
                    return null;
                }

                // A control code is demanded only when the source itself has an object type name,
                // and the new code must then also be unused.
                if (!string.IsNullOrWhiteSpace(statReport0.ObjectTypeName))
                {
                    if (string.IsNullOrWhiteSpace(NewControle))
                    {
                        current_informer?.Do_OnCancel(Resource.COMMON_ERROR);
                        current_informer = null;
                        return null;
                    }

                    var list_exist_controle_reports = Manager.RowDefView("PRIVONEX", FilterHelper.CreateSimpleFilter("ControlCode", BELLERIA.BLL.FDFilter_operand.equal, NewControle.Trim()));
                    if (list_exist_controle_reports != null && list_exist_controle_reports.Count > 0)
                    {
                        current_informer?.Do_OnCancel(Resource.ERROR_STATREPORT_EXISTS_CONTROLE);
                        current_informer = null;
                        return null;
                    }
                }
            }
            else
            {
                // With no rename, a blank name becomes a fixed prefix plus today's short date and
                // the source summary. The type name and control code are taken from the source, so
                // the copy keeps them.
                if (string.IsNullOrWhiteSpace(NewName)) NewName = "Новый: " + DateTime.Now.ToShortDateString() + " " + StatReport.Summary;
                NewOT = statReport0.ObjectTypeName;
                NewControle = statReport0.ControlCode;
                current_informer?.Do_OnExtraInfo(NewName);
            }

            // Field overrides keyed by row type name and then by field name; CopyFields applies
            // them before any other copying. The new type, name and control code are set only for
            // a rename, while the two prepared JSON fields are always set to null.
            var create_options = new Dictionary<string, Dictionary<string, object>>();
            var document_row = new Dictionary<string, object>();
            if (IsNewNameAndOT)
            {
                document_row.Add("ObjectTypeName", NewOT.Trim());
                document_row.Add("Name", NewName.Trim());
                document_row.Add("ControlCode", NewControle.Trim());
            }
            document_row.Add("PreparedJSONReport", null);
            document_row.Add("PreparedJSONStruct", null);
            create_options.Add("PRIVONEX", document_row);

            // Maps each source row ID to the ID its copy will get. PrepareLocalRefs fills it, and
            // it is read when rows are created and when references are rewritten.
            var Rows2ChangeIDs = new Dictionary<Guid, Guid>();
            // Rows of these types always get a new ID in the map, even when nothing inside the
            // document refers to them.
            var forcePieces2ChangeIDs = new List<string>();
            forcePieces2ChangeIDs.Add("LORRANIA_REPORT_TABLE");
            forcePieces2ChangeIDs.Add("LORRANIA_REPORT_TABLE_ROW");
            forcePieces2ChangeIDs.Add("LORRANIA_REPORT_TABLE_HEADER");

            // Pieces of these types are not copied at all; CopyRowCollection reports success for
            // them without creating any rows.
            var forceNO2Create = new List<string>();
            forceNO2Create.Add("PRIVONEX_DTABLES");
            forceNO2Create.Add("PRIVONEX_REF");
            forceNO2Create.Add("PRIVONEX_HISTORY");
            forceNO2Create.Add("PRIVONEX_MLOG");
            forceNO2Create.Add("RALDEVIK_TABLE_PREV");
            forceNO2Create.Add("RALDEVIK_ROW_PREV");
            forceNO2Create.Add("RALDEVIK_HEADER_PREV");
            forceNO2Create.Add("RALDEVIK_TABLE_DEPENDED");


            // Must run before any row is copied, because CopyFields looks up every internal
            // reference target in the map and would throw on a missing key.
            PrepareLocalRefs(StatReport, Rows2ChangeIDs, forcePieces2ChangeIDs);

            var newReport = (BELLERIA.BLL.Objects.PRIVONEX.Document)Manager.DocumentNew(Guid.NewGuid(), "PRIVONEX", NewName);

            // done stays true only when every piece is copied successfully. A failure in any
            // piece reaches the final check.
            bool done = true;
            foreach (string key in StatReport.PieceKeys)
            {
                IRowCollection source_rows = StatReport.PieceByKey(key);
                IRowCollection destination_rows = newReport.PieceByKey(key);
                // Written as call-then-and so that every piece is still copied after an earlier
                // one failed.
                done = CopyRowCollection(source_rows, destination_rows, create_options, false, Rows2ChangeIDs, forceNO2Create) && done;
            }


            // Links the copy back to its source, clears its forward link, sets its name and leaves
            // it inactive; this happens whether or not every row copied.
            var destination_STATREPORT = newReport.PRIVONEXCollection[0];
            destination_STATREPORT.PreviouseStatReport = StatReport;
            destination_STATREPORT.NextStatReport = null;
            destination_STATREPORT.Name = NewName;
            destination_STATREPORT.IsActive = BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.No;
            destination_STATREPORT.Save();

            // Rule document of the source; when none is returned, no rule document is created for
            // the copy.
            var report_rules = StaticHelpers.GetReportRules(Manager, StatReport.DocumentID, false);
            if (report_rules != null)
            {
                current_informer?.Do_OnExtraInfo(Resource.INFO_PROCESS_RULES);

                // The new rule document gets one active header row whose ReportTemplate is the
                // copy.
                var create_rules = (BELLERIA.BLL.Objects.BRARELOR.Document)Manager.DocumentNew(Guid.NewGuid(), "BRARELOR", NewName);
                var destination_rule = create_rules.BRARELORCollection.NewRow();
                destination_rule.IsActive = BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes;
                destination_rule.ReportTemplate = newReport;
                destination_rule.Save();

                //Условия
                foreach (BRARELOR_ITEM x in report_rules.BRARELOR_ITEMCollection.UnfilteredRows)
                {
                    var destination_ITEM = create_rules.BRARELOR_ITEMCollection.NewRow();
                    destination_ITEM.Sequence = x.Sequence;
                    destination_ITEM.Name = x.Name;
                    // Each reference to a copied row of the source report is redirected to its
                    // copy; references to rows outside the map keep their original target.
                    destination_ITEM.FIELD_TableRef.AssignValue(GetChangedRowRef(x.FIELD_TableRef, Rows2ChangeIDs, newReport.DocumentID));
                    destination_ITEM.FIELD_RowRef.AssignValue(GetChangedRowRef(x.FIELD_RowRef, Rows2ChangeIDs, newReport.DocumentID));
                    destination_ITEM.FIELD_HeaderRef.AssignValue(GetChangedRowRef(x.FIELD_HeaderRef, Rows2ChangeIDs, newReport.DocumentID));
                    destination_ITEM.IsSummary = x.IsSummary;
                    destination_ITEM.IsActive = x.IsActive;

                    if (IsNewNameAndOT)
                    {
                        // For a rename, the rule code is passed through ChangeFormulaReportID with
                        // the old and new type names; otherwise it is copied unchanged.
                        destination_ITEM.RuleCode = StaticHelpers.ChangeFormulaReportID(x.RuleCode, oldOT, NewOT.Trim());
                    }
                    else
                    {
                        destination_ITEM.RuleCode = x.RuleCode;
                    }

                    destination_ITEM.Save();
                }

                //Типы норм
                foreach (BRARELOR_NORM x in report_rules.BRARELOR_NORMCollection.UnfilteredRows)
                {
                    var destination_NORM = create_rules.BRARELOR_NORMCollection.NewRow();
                    destination_NORM.IsActive = x.IsActive;
                    destination_NORM.Sequence = x.Sequence;
                    // The norm reference is assigned directly and is not looked up in the ID map.
                    destination_NORM.FIELD_TheNormaRef.Assign(x.FIELD_TheNormaRef);
                    destination_NORM.FIELD_TableRef.AssignValue(GetChangedRowRef(x.FIELD_TableRef, Rows2ChangeIDs, newReport.DocumentID));
                    destination_NORM.FIELD_RowRef.AssignValue(GetChangedRowRef(x.FIELD_RowRef, Rows2ChangeIDs, newReport.DocumentID));
                    destination_NORM.FIELD_HeaderRef.AssignValue(GetChangedRowRef(x.FIELD_HeaderRef, Rows2ChangeIDs, newReport.DocumentID));
                    destination_NORM.Save();
                }

                current_informer?.Do_OnExtraInfo(Resource.INFO_PROCESS_CONTROLES);
                //Контроли
                foreach (RALDEVIK_CONTROLS x in report_rules.RALDEVIK_CONTROLSCollection.UnfilteredRows)
                {
                    var destination_CONTROL = create_rules.RALDEVIK_CONTROLSCollection.NewRow();
                    destination_CONTROL.IsActive = x.IsActive;
                    destination_CONTROL.Sequence = x.Sequence;
                    destination_CONTROL.Name = x.Name;
                    destination_CONTROL.ControleType = x.ControleType;
                    destination_CONTROL.IsSummary = x.IsSummary;
                    destination_CONTROL.ComparsionOp = x.ComparsionOp;
                    destination_CONTROL.IsMutltiForm = x.IsMutltiForm;

                    if (IsNewNameAndOT)
                    {
                        destination_CONTROL.LeftRuleCode = StaticHelpers.ChangeFormulaReportID(x.LeftRuleCode, StatReport.PRIVONEXCollection[0].ObjectTypeName, NewOT.Trim());
                        destination_CONTROL.RuleCode = StaticHelpers.ChangeFormulaReportID(x.RuleCode, StatReport.PRIVONEXCollection[0].ObjectTypeName, NewOT.Trim());
                        // The left and right formulas are rewritten by object type name, while the
                        // source or comment text is rewritten by control code.
                        destination_CONTROL.SourceOrComment = StaticHelpers.ChangeViewableFormulaReportCode(x.SourceOrComment, oldControle, NewControle.Trim());
                    }
                    else
                    {
                        destination_CONTROL.LeftRuleCode = x.LeftRuleCode;
                        destination_CONTROL.RuleCode = x.RuleCode;
                        destination_CONTROL.SourceOrComment = x.SourceOrComment;
                    }

                    destination_CONTROL.Save();
                }

                current_informer?.Do_OnExtraInfo(Resource.INFO_PROCESS_METHODICS);
                foreach (IXRIFEN_RULE_CALCULATIONS row in report_rules.IXRIFEN_RULE_CALCULATIONSCollection.UnfilteredRows)
                {
                    var destination_row = create_rules.IXRIFEN_RULE_CALCULATIONSCollection.NewRow();

                    destination_row.IsActive = row.IsActive;
                    destination_row.Sequence = row.Sequence;
                    destination_row.FIELD_TableRef.AssignValue(GetChangedRowRef(row.FIELD_TableRef, Rows2ChangeIDs, newReport.DocumentID));
                    destination_row.FIELD_RowRef.AssignValue(GetChangedRowRef(row.FIELD_RowRef, Rows2ChangeIDs, newReport.DocumentID));
                    destination_row.FIELD_HeaderRef.AssignValue(GetChangedRowRef(row.FIELD_HeaderRef, Rows2ChangeIDs, newReport.DocumentID));
                    if (IsNewNameAndOT)
                    {
                        // Here the name, not a rule code, is rewritten for a rename.
                        destination_row.Name = StaticHelpers.ChangeFormulaReportID(row.Name, oldOT, NewOT.Trim());
                    }
                    else
                    {
                        destination_row.Name = row.Name;
                    }
                    destination_row.CalculateType = row.CalculateType;
                    destination_row.DRAROLIORefCodes = row.DRAROLIORefCodes;
                    destination_row.PresetCodes = row.PresetCodes;
                    // These references are assigned directly, without the ID map.
                    destination_row.FIELD_DRAROLIORef.Assign(row.FIELD_DRAROLIORef);
                    destination_row.FIELD_DRAROLIOSetRef.Assign(row.FIELD_DRAROLIOSetRef);

                    destination_row.Save();
                }
            }

            // The source gets its forward link to the copy only when every piece copied. On
            // failure, the copy and its rules stay saved but the source is not linked to them.
            if (done)
            {
                StatReport.PRIVONEXCollection[0].NextStatReport = newReport;
                StatReport.PRIVONEXCollection[0].Save();

                if (RiseOnDone) current_informer?.Do_OnDone();
            }
            else
            {
                if (RiseOnDone) current_informer?.Do_OnCancel(Resource.COMMON_ERROR);
            }

            current_informer = null;

            return newReport;
        }

        /// <summary>
        /// Returns the reference held by the field, with its document ID and row ID replaced when
        /// the target row was copied. Example: a reference to row A, with the map entry A to B,
        /// comes back pointing at row B in documentID; a reference to an unmapped row comes back
        /// unchanged.
        /// </summary>
        private static IRowInfo GetChangedRowRef(BELLERIA.BLL.Fields.FieldRow FIELD_Ref, Dictionary<Guid, Guid> rows2ChangeIDs, Guid documentID)
        {
            var row_ref = FIELD_Ref.RowInfo;
            if (rows2ChangeIDs.ContainsKey(row_ref.ID))
            {
                row_ref.DocumentID = documentID;
                row_ref.ID = rows2ChangeIDs[row_ref.ID];
            }

            return row_ref;
        }

        /// <summary>
        /// Walks the source pieces, and recursively the pieces nested in each row. It adds a fresh
        /// ID for every row whose type is in ForcePieces2ChangeIDs and, through
        /// PrepareLocalRefsFields, for every row that a field in the same document refers to.
        /// Existing entries are kept, so each source row gets exactly one new ID however often it
        /// is reached.
        /// </summary>
        static public void PrepareLocalRefs(IPieceCollection source, Dictionary<Guid, Guid> Rows2ChangeIDs, List<string> ForcePieces2ChangeIDs)
        {
            foreach (string key in source.PieceKeys)
            {
                IRowCollection srcCollection = source.PieceByKey(key);
                foreach (IRow innerRow in srcCollection.UnfilteredRows)
                {
                    if (ForcePieces2ChangeIDs.Contains(innerRow.TypeName))
                    {
                        if (!Rows2ChangeIDs.ContainsKey(innerRow.ID))
                        {
                            Rows2ChangeIDs.Add(innerRow.ID, Guid.NewGuid());
                        }
                    }

                    PrepareLocalRefsFields(innerRow, Rows2ChangeIDs);

                    PrepareLocalRefs(innerRow as IPieceCollection, Rows2ChangeIDs, ForcePieces2ChangeIDs);
                }
            }
        }

        /// <summary>
        /// Counts only non-service, non-empty row reference fields whose target document ID equals
        /// the row's own document ID, which marks the reference as internal. The target's ID is
        /// added to the map, not the referring row's ID.
        /// </summary>
        static public void PrepareLocalRefsFields(IRow source, Dictionary<Guid, Guid> Rows2ChangeIDs)
        {
            foreach (BELLERIA.BLL.Document.IField field in source.Fields)
            {
                if (field != null && !field.ServiceField)
                {
                    if (field is BELLERIA.BLL.Fields.FieldRow)
                    {
                        if (!field.IsEmpty)
                        {
                            var srcDocRow = field as BELLERIA.BLL.Fields.FieldRow;
                            if (srcDocRow.DocumentID == source.DocumentID)
                            {
                                //дествительно ссылка на документ этого типа = ссылка внутрення, надо менять. независимо от того мы делаем копию на тот же тип или на новый тип.
                                if (!Rows2ChangeIDs.ContainsKey(srcDocRow.RowID))
                                {
                                    Rows2ChangeIDs.Add(srcDocRow.RowID, Guid.NewGuid());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates one destination row per source row. It reuses the ID from the map when one is
        /// present, so that internal references resolve, and otherwise uses a fresh ID. It then
        /// copies the row's fields and recurses into each nested piece under the same key,
        /// returning false when a copy reports failure.
        /// </summary>
        static public bool CopyRowCollection(IRowCollection source, IRowCollection destination, Dictionary<string, Dictionary<string, object>> replace_values, bool interact, Dictionary<Guid, Guid> Rows2ChangeIDs, List<string> ForceNot2Copy)
        {
            bool done = true;

            // Excluded piece types count as success and produce no rows, nested pieces included.
            if (ForceNot2Copy.Contains(source.TypeName))
                return done;

            foreach (IRow row in source.UnfilteredRows)
            {
                Guid destination_row_id = Guid.Empty;
                if (Rows2ChangeIDs.ContainsKey(row.ID))
                {
                    destination_row_id = Rows2ChangeIDs[row.ID];
                }
                else
                {
                    destination_row_id = Guid.NewGuid();
                }
                IRow newRow = destination.NewRow(destination_row_id);

                done = done && doCopyRow(row, newRow, replace_values, interact, Rows2ChangeIDs);

                foreach (string key in (row as IPieceCollection).PieceKeys)
                {
                    IRowCollection srcColl = (row as IPieceCollection).PieceByKey(key);
                    IRowCollection newColl = (newRow as IPieceCollection).PieceByKey(key);
                    done = done && CopyRowCollection(srcColl, newColl, replace_values, interact, Rows2ChangeIDs, ForceNot2Copy);
                }
            }
            return done;
        }

        /// <summary>
        /// Copies and saves the base variant, fetched with an empty language name, first. In a
        /// multi-language system it then copies and saves each language variant that the manager
        /// lists. The result is true only if every save reported success.
        /// </summary>
        static public bool doCopyRow(IRow source, IRow destination, Dictionary<string, Dictionary<string, object>> replace_values, bool interact, Dictionary<Guid, Guid> Rows2ChangeIDs)
        {
            bool done = true;
            var src_row = source.GetLocalized("");
            var dest_row = destination.GetLocalized("");
            dest_row.IsChanged = true;
            CopyFields(src_row, dest_row, replace_values, interact, Rows2ChangeIDs);
            done = done && dest_row.Save();

            //Языки
            if (source.Manager.MultiLanguage_System)
            {
                var langNamesList = source.Manager.Languages();
                foreach (string lang in langNamesList)
                {
                    IRow lc_src_row = src_row.GetLocalized(lang, true, true, true);
                    IRow lc_dest_row = dest_row.GetLocalized(lang, true, true, true);
                    lc_dest_row.IsChanged = true;
                    CopyFields(lc_src_row, lc_dest_row, replace_values, interact, Rows2ChangeIDs);

                    done = done && lc_dest_row.Save();
                }
            }

            return done;
        }


        /// <summary>
        /// For each source field that has a matching non-service destination field, one of three
        /// values wins, in this order: an override in IXRIFENCopy_Replace for the source row type
        /// and field name, a remapped internal row reference, or a plain CopyTo. Example: with the
        /// override PRIVONEX PreparedJSONReport set to null, that field is assigned null and its
        /// value is never copied. Fields missing on the destination are skipped.
        /// </summary>
        public static void CopyFields(IRow source, IRow destination, Dictionary<string, Dictionary<string, object>> IXRIFENCopy_Replace, bool interact, Dictionary<Guid, Guid> Rows2ChangeIDs)
        {
            foreach (BELLERIA.BLL.Document.IField srcfld in source.Fields)
            {
                var destfld = destination.FieldByName(srcfld.Name);
                if (destfld != null && !destfld.ServiceField)
                {
                    //Тут проверяем - может быть следует значение переопределить


                    if (IXRIFENCopy_Replace.ContainsKey(source.TypeName))
                    {
                        if (IXRIFENCopy_Replace[source.TypeName].ContainsKey(srcfld.Name))
                        {
                            destfld.AssignValue(IXRIFENCopy_Replace[source.TypeName][srcfld.Name]);
                            continue;
                        }
                    }

                    if (srcfld is BELLERIA.BLL.Fields.FieldRow)
                    {
                        if (!srcfld.IsEmpty)
                        {
                            var srcDocRow = srcfld as BELLERIA.BLL.Fields.FieldRow;
                            if (srcDocRow.DocumentID == source.DocumentID)
                            {
                                //дествительно ссылка на документ этого типа = ссылка внутрення, надо менять. независимо от того мы делаем копию на тот же тип или на новый тип.
                                var newRowRef = srcDocRow.RowInfo;
                                newRowRef.DocumentID = destination.DocumentID;
                                // Every internal target must already be in the map from
                                // PrepareLocalRefs; a missing key throws KeyNotFoundException.
                                newRowRef.ID = Rows2ChangeIDs[srcDocRow.RowID];
                                destfld.AssignValue(newRowRef);
                                continue;
                            }
                        }
                    }

                    srcfld.CopyTo(destfld);
                }
            }
        }
    }
}
