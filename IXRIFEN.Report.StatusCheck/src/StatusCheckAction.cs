/*
 * Decides whether a document's pending status change may proceed, vetoing it through CancelEvent_
 * and updating approver rows along the way. It loads the document if only its info handle is set
 * and reads the first info row. It then handles two changes out of UtverzhdeniekStatusDocumentID.
 * A move to Dorabotka clears approvals. A move to Approve records the current user's approval and
 * either passes the next pending approver on (cancelling and closing the event) or stamps
 * FinishedDT. Every change left uncancelled is logged through Helper.ReportChnageInformer.
 */
using System;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Actions.Base;
namespace IXRIFEN.Report.StatusCheck
{
    public class StatusCheckAction : BLLDocumentAction
    {
        protected Guid UtverzhdeniekStatusDocumentID = new Guid("672f159b-8939-4247-99db-bec5f0afa266");
        protected Guid ApproveStatusDocumentID = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");
        protected Guid DorabotkaStatusDocumentID = new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17");

        public override void RunAction()
        {
            // One instance serves every status change of its document, so each run starts unvetoed.
            CancelEvent_ = false;
            CloseEvent_ = false;
            if (document_ == null && documentInfo_ != null)
            {
                document_ = manager_.DocumentById(documentInfo_, false);
            }
            if (document_ == null)
            {
                // Without a document there is nothing to check, so the change is vetoed.
                CancelEvent_ = true;
                return;
            }
            Document doc = (Document)document_;

            var docInfo = doc.RALDEVIK_INFOCollection[0, true];


            // A document without an info row is let through only while new; an existing one
            // cancels the change. Only a change let through is logged (and mailed).
            if (docInfo == null)
            {
                if (!doc.IsNew)
                    CancelEvent_ = true;
                else
                    Helper.ReportChnageInformer.AddChangeStatusInformer(doc, doc.StatusID, status_.StatusID);
                return;
            }

            if (doc.StatusID == UtverzhdeniekStatusDocumentID && status_.StatusID == DorabotkaStatusDocumentID)
            {
                // Delegated documents skip the reset, and the change goes through.
                if (docInfo.IsDelegated != enumBoolean.Yes)
                {
                    doc.RALDEVIK_ApproverCollection.Sort = "Sequence";
                    bool frstHit = true;
                    // The first row enumerated after sorting by Sequence becomes the current
                    // approver again, and every approved row is set back to No. Example: with A, B
                    // and C where A and B approved, the info row points to A and all three are
                    // pending.
                    foreach (RALDEVIK_Approver ma in doc.RALDEVIK_ApproverCollection.UnfilteredRows)
                    {
                        if (frstHit)
                        {
                            frstHit = false;
                            docInfo.FIELD_ApproverRef.AssignValue(ma.FIELD_ApproverRef.RowInfo);
                            docInfo.Save();
                        }
                        if(ma.IsApproved == enumBoolean.Yes)
                        {
                            ma.IsApproved = enumBoolean.No;
                            ma.Save();
                        }
                    }
                }
            }
            else
            {
                if (doc.StatusID == UtverzhdeniekStatusDocumentID && status_.StatusID == ApproveStatusDocumentID)
                {
                    // With no approver rows, the change passes with no approver check.
                    if (doc.RALDEVIK_ApproverCollection.UnfilteredCount > 0)
                    {
                        // Only the approver named in the info row may approve, whether as the
                        // current account or the logged-in account. Anyone else cancels the
                        // change, and it is not logged.
                        if (!(manager_.CurrentAccountRowInfo.ID == docInfo.FIELD_ApproverRef.RowID) &&
                            !(manager_.CurrentLoggedAccountRowInfo.ID == docInfo.FIELD_ApproverRef.RowID))
                        {
                            CancelEvent_ = true;
                            return;
                        }
                        bool NextApproverExists = false;
                        doc.RALDEVIK_ApproverCollection.Sort = "Sequence";
                        foreach (RALDEVIK_Approver approve in doc.RALDEVIK_ApproverCollection.UnfilteredRows)
                        {
                            // The break marks at most one of the user's pending rows per run.
                            if ((approve.FIELD_ApproverRef.RowID == manager_.CurrentAccountRowInfo.ID ||
                                approve.FIELD_ApproverRef.RowID == manager_.CurrentLoggedAccountRowInfo.ID) &&
                                approve.IsApproved == enumBoolean.No)
                            {
                                approve.IsApproved = enumBoolean.Yes;
                                approve.LastApprove = DateTime.Now;
                                approve.Save();
                                break;
                            }
                        }
                        // After the user's row is marked, the first row still pending becomes the
                        // approver stored on the info row.
                        foreach (RALDEVIK_Approver approve in doc.RALDEVIK_ApproverCollection.UnfilteredRows)
                        {
                            if (approve.IsApproved == enumBoolean.No)
                            {
                                docInfo.FIELD_ApproverRef.AssignValue(approve.FIELD_ApproverRef.RowInfo);
                                docInfo.Save();
                                NextApproverExists = true;
                                break;
                            }
                        }
                        
                        // Example: if B was the last pending row, no next approver is found,
                        // FinishedDT is stamped and the status change proceeds.
                        if (!NextApproverExists)
                        {
                            CancelEvent_ = false;
                            docInfo.FinishedDT = DateTime.Now;
                            docInfo.Save();
                        }
                        else {
                            NextApproverExists = true;
                        }

                        // While approvers remain, the change is cancelled so the status stays
                        // where it is, and CloseEvent_ is also set.
                        if (NextApproverExists)
                        {
                            CancelEvent_ = true;
                            CloseEvent_ = true;
                        }
                        
                    }
                }
            }
            // Cancelled changes, including intermediate approvals, are not logged.
            if (!CancelEvent_)
                Helper.ReportChnageInformer.AddChangeStatusInformer(doc, doc.StatusID, status_.StatusID);
        }
    }
}
