/*
 * Carries structural changes of a report over to the reports linked to it by rewriting or deleting
 * the rules, controls and methodics whose text contains a semicolon-joined code key. ProcessLinked
 * walks the report's data tables, then its previous-table rows with their row and header changes.
 * For each item, and each linked reference not yet applied up to that item's creation time, it
 * calls CheckAndCopyIfNeeds and then DeleteAllReferences or ReplaceAllReferences. Edits go to the
 * reference's copy once one exists. Progress is reported through the counter and info events of
 * IXRIFENInformerBase.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;

namespace IXRIFEN.Report.Helper.LinkedWasNow
{
    using BELLERIA.BLL.Objects.PRIVONEX;

    using BELLERIA.BLL.Objects.BRARELOR;
    using Document = BELLERIA.BLL.Objects.PRIVONEX.Document;
    using enumBoolean = BELLERIA.BLL.Objects.PRIVONEX.enumBoolean;

    public class ProcessLinkedRepots : IXRIFENInformerBase
    {
        private object LockObject = new object();

        /// <summary>
        /// Принудительное создавание копий отчётов всегда
        /// </summary>
        public bool ForceCopyReports { get; set; } = false;

        private Dictionary<Guid, IDocument> LockedList = new Dictionary<Guid, IDocument>();

        /// <summary>
        /// Overwrites ForceCopyReports with DoCopy, so the setting stays on the instance after the
        /// call. The method returns true whenever it reaches the end; exceptions from the data
        /// layer are not caught here.
        /// </summary>
        public bool ProcessLinked(Document Report, List<PRIVONEX_REF> LinkedDo, DateTime? DateOnDo,bool DoCopy)
        {
            this.ForceCopyReports = DoCopy;

            // i is the 1-based tick index shared by all loops, and num_data is the counter total.
            // The total starts at 1 and is raised and re-sent each time another view's row count
            // is known, so it can grow during the run.
            int i = 1;

            int num_data = 1;


            // Every code key built below starts with this type name followed by a semicolon.
            string attrname = Report.PRIVONEXCollection[0, true].ObjectTypeName;

            // A single timestamp for the run: it is stamped as ApplaiedAt on every linked
            // reference at the end, so a later run only acts on items created after it.
            DateTime tm = DateTime.Now;

            Dictionary<Guid, PRIVONEX_REF> LoadedReports = new Dictionary<Guid, PRIVONEX_REF>();

            num_data += Report.PRIVONEX_DTABLESCollection.UnfilteredCount;

            Rise_OnCounterSet(num_data);
          
            foreach (PRIVONEX_DTABLES data_table in Report.PRIVONEX_DTABLESCollection.UnfilteredRows)
            {



                string code_part_old = data_table.OldPieceCode;
                // PreviouseTable must be a LORRANIA_REPORT_TABLE; for any other type the as cast
                // yields null and reading DBCode throws.
                string parent_code_part_old = (data_table.PreviouseTable as LORRANIA_REPORT_TABLE).DBCode;
                string parent_code_part_old_ctrl = data_table.ControleCode;
                // Key example: type name A, OldPieceCode P1 and table DBCode T1 give A;P1;T1;. It
                // stops at the table code, so it is a prefix of the row keys built for the same
                // table further down.
                string processcode_prev = attrname + ";" + code_part_old + ";" + parent_code_part_old + ";";
                Rise_OnCounterTick(i, parent_code_part_old_ctrl);

                

                i++;

                DateTime Applaied = data_table.CreatedDT;

                foreach (PRIVONEX_REF LinkedRepor in LinkedDo)
                {
                    // A reference is processed when it was never applied or was applied before
                    // this item was created; a reference applied at 10:00 with the table created
                    // at 09:00 is skipped.
                    if (LinkedRepor.FIELD_ApplaiedAt.IsEmpty || LinkedRepor.ApplaiedAt < Applaied)
                {
                        if (!LoadedReports.ContainsKey(LinkedRepor.ID)) LoadedReports.Add(LinkedRepor.ID, LinkedRepor);

                        // The copy check runs first so that, when it creates a copy,
                        // DeleteAllReferences already finds NewStatReportRef and edits the copy
                        // instead of the original.
                        this.CheckAndCopyIfNeeds(LinkedRepor,Report,tm);

                        DeleteAllReferences(processcode_prev, LinkedRepor);
                }
            }
            }

            // table row

            BELLERIA.IFDFilter flt = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("DocumentID", BELLERIA.BLL.FDFilter_operand.equal, Report.DocumentID);

            // Previous-table rows of this document; each holds a table's old and new piece and
            // table codes, and its RowID is the parent of the row and header changes read below.
            DataView dv_table = Report.Manager.RowDefView("RALDEVIK_TABLE_PREV", flt);

            if (dv_table != null && dv_table.Count > 0)
            {
                num_data += dv_table.Count;

                Rise_OnCounterSet(num_data);

                foreach (DataRowView tbrow in dv_table)
                {
                    string code_part = (string)tbrow["NewPieceCode"];
                    string code_part_old = (string)tbrow["OldPieceCode"];
                    string parent_code_part_old = (string)tbrow["OldTableCode"];
                    string parent_code_part = (string)tbrow["NewCodeTable"];
                    string tbctrl = "таблица: " + (string)tbrow["NewControleCode"];
                    Rise_OnCounterTick(i, tbctrl);


                    i++;

                    // A blank new code falls back to the old one, so the new key then keeps that
                    // part as it was.
                    if (String.IsNullOrWhiteSpace(code_part)) code_part = code_part_old;
                    if (String.IsNullOrWhiteSpace(parent_code_part)) parent_code_part = parent_code_part_old;

                    string processcode_prev_003_tb = attrname + ";" + code_part_old + ";" + parent_code_part_old + ";";
                    // Old and new table prefixes: with type A, old piece P1, old table T1, a blank
                    // new piece and new table T2, they are A;P1;T1; and A;P1;T2;.
                    string processcode_prev_tb = attrname + ";" + code_part + ";" + parent_code_part + ";";



                    // The same filter on the table row's RowID selects both its row changes and
                    // its header changes.
                    BELLERIA.IFDFilter flt_rows = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("Row_ParentRowID",
                        BELLERIA.BLL.FDFilter_operand.equal, (Guid)tbrow["RowID"]);

                    DataView dv_tb_rows = Report.Manager.RowDefView("RALDEVIK_ROW_PREV",
                        flt_rows);

                    if (dv_tb_rows != null && dv_tb_rows.Count > 0)
                    {
                        num_data += dv_tb_rows.Count;

                        Rise_OnCounterSet(num_data);

                        foreach (DataRowView rwrow in dv_tb_rows)
                        {

                            DateTime rwcreated = (DateTime)rwrow["CreatedDT"];


                            string rw_code = (string)rwrow["NewCode"];
                            string rw_code_old = (string)rwrow["OldCode"];
                            if (String.IsNullOrWhiteSpace(rw_code)) rw_code = rw_code_old;

                            string rw_ctrl = "\t row: " + (string)rwrow["OldControleCode"] + " : "
                                + (string)rwrow["NewControleCode"];
                            Rise_OnCounterTick(i, rw_ctrl);

                            i++;

                            string rw_code_prev_003 = processcode_prev_003_tb + rw_code_old + ";";
                            // Appending the row codes, old R5 and new R7 give A;P1;T1;R5; and
                            // A;P1;T2;R7; in the example above.
                            string rw_code_prev = processcode_prev_tb + rw_code + ";";

                            // When IsPrevDeleted_ID is -1 the referencing items are deleted; any
                            // other value rewrites the old key to the new one.
                            bool will_be_deleted = ((int)rwrow["IsPrevDeleted_ID"] == -1);

                            foreach (PRIVONEX_REF LinkedRepor in LinkedDo)
                            {
                                if (LinkedRepor.FIELD_ApplaiedAt.IsEmpty || LinkedRepor.ApplaiedAt < rwcreated)
                                {

                                    CheckAndCopyIfNeeds(LinkedRepor, Report, tm);

                                    if (will_be_deleted)
                                    {
                                        DeleteAllReferences(rw_code_prev_003, LinkedRepor);
                                    }
                                    else
                                    {
                                        ReplaceAllReferences(rw_code_prev_003, rw_code_prev, LinkedRepor);
                                    }
                                }
                            }

                        }
                    }
                    // делаем изменения в шапках

                    DataView dv_headers = Report.Manager.RowDefView("RALDEVIK_HEADER_PREV", flt_rows);

                    if (dv_headers != null && dv_headers.Count > 0)
                    {
                        num_data+=dv_headers.Count;

                        Rise_OnCounterSet(num_data);

                        // Loads the table change as an object to reach its parent report table,
                        // whose rows are combined with each header.
                        RALDEVIK_TABLE_PREV prev_tbl =
                            (RALDEVIK_TABLE_PREV)Report.Manager.GetRow((Guid)tbrow["RowID"], "RALDEVIK_TABLE_PREV");

                        LORRANIA_REPORT_TABLE tbl = (LORRANIA_REPORT_TABLE)prev_tbl.ParentRow;

                        foreach (DataRowView header in dv_headers)
                        {
                            string hd_code = (string)header["NewCode"];
                            string hd_code_old = (string)header["OldCode"];
                            if (String.IsNullOrWhiteSpace(hd_code)) hd_code = hd_code_old;

                            string hd_ctrl = "\t header: " + (string)header["OldControleCode"] + " : "
                                + (string)header["NewControleCode"];
                            Rise_OnCounterTick(i, hd_ctrl);

                            i++;

                            DateTime hd_created = (DateTime)header["CreatedDT"];

                            // Each header yields one key pair per row of the parent table, so the
                            // work is headers times rows times linked references.
                            foreach (LORRANIA_REPORT_TABLE_ROW headerrow in tbl.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                            {
                                // Both header keys use the new table prefix and end with a closing
                                // brace: with prefix A;P1;T2;, row DBCode R1 and header codes H3
                                // to H4 they are A;P1;T2;R1;H3} and A;P1;T2;R1;H4}.
                                string hd_rw_code_prev_003 = processcode_prev_tb + headerrow.DBCode + ";" + hd_code_old + "}";
                                string hd_rw_code_prev = processcode_prev_tb + headerrow.DBCode + ";" + hd_code + "}";

                                bool will_be_deleted_hd = ((int)header["IsPrevDeleted_ID"] == -1);

                                foreach (PRIVONEX_REF LinkedRepor in LinkedDo)
                                {
                                    if (LinkedRepor.FIELD_ApplaiedAt.IsEmpty || LinkedRepor.ApplaiedAt < hd_created)
                                    {

                                        CheckAndCopyIfNeeds(LinkedRepor, Report, tm);

                                        if (will_be_deleted_hd)
                                        {
                                            DeleteAllReferences(hd_rw_code_prev_003,
                                                            LinkedRepor);
                                        }
                                        else
                                        {
                                            ReplaceAllReferences(hd_rw_code_prev_003,
                                                             hd_rw_code_prev,
                                                             LinkedRepor);
                                        }
                                    }
                                }
                            }

                        }

                    }

                }
            }

            // все сослались на изменения

            foreach (PRIVONEX_REF LinkedRepor in LinkedDo)
            {
                // Every reference in LinkedDo is stamped, marked applied and saved here, whether
                // or not any item matched it.
                LinkedRepor.ApplaiedAt = tm;

                LinkedRepor.IsChangesApplied = enumBoolean.Yes;
                LinkedRepor.Save();
            }

            Rise_OnDone();

            return true;
        }

        /// <summary>
        /// Prepares the report a reference points to for editing and, when copying applies, makes a
        /// one-time copy that later edits target.
        /// </summary>
        private void CheckAndCopyIfNeeds(PRIVONEX_REF linked_ref, 
                                         BELLERIA.BLL.Objects.PRIVONEX.Document Report,
                                         DateTime? DateOnDo
                                          )
        {
            // ReadOnly is cleared on the report that will be edited: the copy when one is set,
            // otherwise the original.
            if (linked_ref.NewStatReportRef != null)
            {
                if (linked_ref.NewStatReportRef.ReadOnly) linked_ref.NewStatReportRef.ReadOnly = false;
            }
            else
            {
                if (linked_ref.StatReportRef.ReadOnly) linked_ref.StatReportRef.ReadOnly = false;
            }

            // No copy is made unless the reference's IsForceCreateCopy is anything other than No
            // or ForceCopyReports is on.
            if ((linked_ref.IsForceCreateCopy == enumBoolean.No) && (!this.ForceCopyReports))
            {
                return;
            }


            // IsCopyPrepared is saved below, so each reference is copied at most once, also across
            // the many calls ProcessLinked makes for it.
            if (linked_ref.IsCopyPrepared == enumBoolean.Yes) return;


            Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_COPING);
            CopyReport cr = new CopyReport();

            cr.current_informer = this;
            // The copier is handed this informer and RiseOnDone = false, and the informer link is
            // cleared once the copy returns.
            cr.RiseOnDone = false;

            // The copy is always taken from StatReportRef; the as cast yields null if that
            // reference is not a PRIVONEX Document.
            BELLERIA.BLL.Objects.PRIVONEX.Document newdoc =
                cr.CopyStatReport(linked_ref.StatReportRef as
                BELLERIA.BLL.Objects.PRIVONEX.Document);

            cr.current_informer = null;
            cr = null;


            linked_ref.IsCopyPrepared = enumBoolean.Yes;
            // From now on both edit methods pick NewStatReportRef, so changes land in the copy.
            linked_ref.NewStatReportRef = newdoc;
            linked_ref.CopyStatReportDate = DateTime.Now;
            linked_ref.Save();
        }

        /// <summary>
        /// Rewrites the key in the report the reference targets (the copy when set), limited to the
        /// categories that the reference's dependency flags enable.
        /// </summary>
        private void ReplaceAllReferences
            (string process_codes_old,string process_codes_new,
            PRIVONEX_REF linked_ref)
        {
            BELLERIA.BLL.Document.IDocument new_report_ref = null;

            if (linked_ref.NewStatReportRef != null) new_report_ref = linked_ref.NewStatReportRef;
            else new_report_ref = linked_ref.StatReportRef;

            bool InRules = linked_ref.IsFormulaDepends == enumBoolean.Yes;
            bool InControles = linked_ref.IsControleDepends == enumBoolean.Yes;
            bool InMethodics = linked_ref.IsMethodicDepends == enumBoolean.Yes;



            ReplaceAllReferences(process_codes_old, process_codes_new,
                new_report_ref, InRules, InControles,InMethodics);


        }

        private void ReplaceAllReferences
            (string process_codes_old, string process_codes_new,
            IDocument newStatReportRef, bool InRules, bool InControles, bool InMethodics)
        {
            // The lookups receive the key wrapped in % on both sides, while Replace below uses the
            // bare key.
            string process_codes_old_ls = "%" + process_codes_old + "%";

            IDocumentInfo idi = StaticHelpers.GetReportRulesInfo(newStatReportRef.Manager, newStatReportRef.DocumentID);

            // Without rules info for the target report nothing is changed and only ERROR_NO_RULES
            // is reported.
            if (idi == null)
            {
                Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_RULES);
                return;
            }


            DataView changes = null;

            Rise_OnExtraInfo(newStatReportRef.Description);


            if (InRules)
            {
                changes = StaticHelpers.GetReferedRuleCodePart(newStatReportRef.Manager,
                            process_codes_old_ls, newStatReportRef.DocumentID);
                if (changes != null && changes.Count > 0)
                {
                    Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_RULES);


                    foreach (DataRowView drow in changes)
                    {

                        BRARELOR_ITEM rule = (BRARELOR_ITEM)newStatReportRef.Manager.GetRow((Guid)drow["RowID"], "BRARELOR_ITEM");
                        // ReadOnly is cleared on the rule's own document before saving.
                        if (rule.Document.ReadOnly) rule.Document.ReadOnly = false;
                        // String.Replace swaps every ordinal occurrence of the old key in the rule
                        // text, then the rule is saved.
                        rule.RuleCode = rule.RuleCode.Replace(process_codes_old, process_codes_new);
                        rule.Save();
                    }
                }
                changes = null;
            }


            // report controles 

            if (InControles)
            {
                changes = StaticHelpers.GetReferedControlesCodePart(newStatReportRef.Manager,
                            process_codes_old_ls, newStatReportRef.DocumentID);

                if (changes != null && changes.Count > 0)
                {
                    foreach (DataRowView drow in changes)
                    {
                        Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_CONTROLES);

                        RALDEVIK_CONTROLS controle = (RALDEVIK_CONTROLS)newStatReportRef.Manager.GetRow((Guid)drow["RowID"], "RALDEVIK_CONTROLS");
                        if (controle.Document.ReadOnly) controle.Document.ReadOnly = false;
                        // Controls carry two texts, RuleCode and LeftRuleCode, and both are
                        // rewritten.
                        controle.RuleCode = controle.RuleCode.Replace(process_codes_old, process_codes_new);
                        controle.LeftRuleCode = controle.LeftRuleCode.Replace(process_codes_old, process_codes_new);
                        controle.Save();
                    }
                }
                changes = null;
            }



            if (InMethodics)
            {

                changes = StaticHelpers.GetReferedMethodicCodePart(newStatReportRef.Manager,
                            process_codes_old_ls, newStatReportRef.DocumentID);

                if (changes != null && changes.Count > 0)
                {
                    foreach (DataRowView drow in changes)
                    {
                        Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_METHODICS);

                        IXRIFEN_RULE_CALCULATIONS methodics = (IXRIFEN_RULE_CALCULATIONS)newStatReportRef.Manager.GetRow((Guid)drow["RowID"], "IXRIFEN_RULE_CALCULATIONS");
                        if (methodics.Document.ReadOnly) methodics.Document.ReadOnly = false;
                        // For methodics only Name is rewritten.
                        methodics.Name = methodics.Name.Replace(process_codes_old, process_codes_new);
                        methodics.Save();
                    }
                }
                changes = null;
            }


        }

        /// <summary>
        /// Deletes, from the reference's target report, the items in the enabled categories whose
        /// text contains the key, using the same target and flags as ReplaceAllReferences.
        /// </summary>
        private void DeleteAllReferences
            (string process_codes,
            PRIVONEX_REF linked_ref)
        {

            BELLERIA.BLL.Document.IDocument new_report_ref = null;

            if (linked_ref.NewStatReportRef != null) new_report_ref = linked_ref.NewStatReportRef;
            else new_report_ref = linked_ref.StatReportRef;

            bool InRules = linked_ref.IsFormulaDepends == enumBoolean.Yes;
            bool InControles = linked_ref.IsControleDepends == enumBoolean.Yes;
            bool InMethodics = linked_ref.IsMethodicDepends == enumBoolean.Yes;

            DeleteAllReferences(process_codes, new_report_ref, InRules, InControles, InMethodics);
        }

        private void DeleteAllReferences
            (string process_codes, 
            IDocument newStatReportRef, bool InRules,bool InControles,bool InMethodics)
        {
            IDocumentInfo idi = StaticHelpers.GetReportRulesInfo(newStatReportRef.Manager, newStatReportRef.DocumentID);

            string process_codes_old_ls = "%" + process_codes + "%";

            if (idi == null)
            {
                Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_RULES);
                return;
            }



           
            DataView changes = null;

            Rise_OnExtraInfo(newStatReportRef.Description);

            if (InRules)
            {

                changes = StaticHelpers.GetReferedRuleCodePart(newStatReportRef.Manager,
                            process_codes_old_ls, newStatReportRef.DocumentID);
                // Only null is checked here, so the progress message is raised even when no rows
                // match.
                if (changes != null)
                {
                    Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_RULES);



                    foreach (DataRowView drow in changes)
                    {

                        BRARELOR_ITEM rule = (BRARELOR_ITEM)newStatReportRef.Manager.GetRow((Guid)drow["RowID"], "BRARELOR_ITEM");
                        if (rule.Document.ReadOnly) rule.Document.ReadOnly = false;
                        // The whole rule row is deleted, not just the key inside it, so a rule
                        // that mixes this key with others is removed too.
                        rule.Delete();
                    }
                }
                changes = null;
            }
            
            // Controls and methodics below are handled like rules: each matching row is deleted
            // after its document's ReadOnly flag is cleared.
            if (InControles)
            {

                changes = StaticHelpers.GetReferedControlesCodePart(newStatReportRef.Manager,
                            process_codes_old_ls, newStatReportRef.DocumentID);

                if (changes != null)
                {
                    Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_RULES);



                    foreach (DataRowView drow in changes)
                    {

                        RALDEVIK_CONTROLS controle = (RALDEVIK_CONTROLS)newStatReportRef.Manager.GetRow((Guid)drow["RowID"], "RALDEVIK_CONTROLS");
                        if (controle.Document.ReadOnly) controle.Document.ReadOnly = false;
                        controle.Delete();
                    }
                }
                changes = null;

            }

            if (InMethodics)
            {

                changes = StaticHelpers.GetReferedMethodicCodePart(newStatReportRef.Manager,
                            process_codes_old_ls, newStatReportRef.DocumentID);

                if (changes != null)
                {
                    Rise_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_RULES);


                    foreach (DataRowView drow in changes)
                    {

                        IXRIFEN_RULE_CALCULATIONS methodics = (IXRIFEN_RULE_CALCULATIONS)newStatReportRef.Manager.GetRow((Guid)drow["RowID"], "IXRIFEN_RULE_CALCULATIONS");
                        if (methodics.Document.ReadOnly) methodics.Document.ReadOnly = false;
                        methodics.Delete();
                    }
                }
                changes = null;
            }

        }

    }
}
