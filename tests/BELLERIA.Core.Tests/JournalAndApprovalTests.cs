/*
 * Checks RALDEVIK reports as they move through journals and statuses, using sessions from
 * SiteFile.LogIn. The draft journal must list a saved draft and narrow it under each filter
 * operand tried. Approval runs through two approver rows: admin (sequence 1) and "approver"
 * (sequence 2). A ChangeStatus to Utverzhdyon is refused in admin's session and accepted in the
 * approver's. An organisation mail must appear only after the accepted change. The last tests need
 * no database: they write an FDFilter to parameters and read it back, and compare two filters
 * built alike.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using Xunit;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;
using Chernovik = BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_CHERNOVIK_GENERATED;
using Utverzhdenie = BELLERIA.BLL.Journal.journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED;

namespace BELLERIA.Core.Tests
{
    [Collection("database")]
    public class JournalAndApprovalTests
    {
        /// <summary>
        /// Status ID passed to ChangeStatus to put a saved report into approval. After it, the
        /// report shows in the Utverzhdenie journal.
        /// </summary>
        static readonly Guid Utverzhdenie_ = new Guid("672f159b-8939-4247-99db-bec5f0afa266");
        /// <summary>
        /// Status ID that only the approver's session manages to set in the tests below.
        /// </summary>
        static readonly Guid Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");

        /// <summary>
        /// Reads the view's underlying Table, so the narrowing seen in these tests comes from what
        /// RefreshData loads, not from a DataView row filter. A DBNull or non-Guid DocumentID never
        /// matches.
        /// </summary>
        static bool Lists(DataView view, Guid documentId) =>
            view.Table.Rows.Cast<DataRow>().Any(r => r["DocumentID"] is Guid g && g == documentId);

        [Fact]
        public void DraftJournalListsTheDraftAndItsFilterNarrowsIt()
        {
            var manager = SiteFile.LogIn("admin", "admin");
            // Takes the first PRIVONEX document as the template, so at least one must exist.
            var template = (PRIVONEX.Document)manager.DocumentById("PRIVONEX", manager.DocumentsList("PRIVONEX")[0].ID);
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", template.Name);
            Guid id = report.DocumentID;
            var info = report.RALDEVIK_INFOCollection.NewRow();
            info.PrivoNexRef = template;
            info.Code = template.PRIVONEXCollection[0, true].ObjectTypeName;
            // Year 2024 is what makes the filter on 2023 below exclude the report and the filter
            // on 2024 include it.
            info.Year = 2024;
            info.Month = RALDEVIK.enumMonths.March;
            Assert.True(info.Save());
            Assert.True(manager.DocumentSave(report), report.LastError?.Message);
            manager.DocumentClose(report, true);

            var journal = new Chernovik.JournalManager(manager);
            Assert.True(journal.RefreshData(true));
            Assert.True(Lists(journal.DataSource, id));

            journal.CurrentFilter = FilterHelper.CreateSimpleFilter("Year", FDFilter_operand.equal, 2023);
            Assert.True(journal.RefreshData(true));
            Assert.False(Lists(journal.DataSource, id));

            journal.CurrentFilter = FilterHelper.CreateSimpleFilter("Year", FDFilter_operand.equal, 2024);
            Assert.True(journal.RefreshData(true));
            Assert.True(Lists(journal.DataSource, id));

            // The random Guid matches nothing, so the report stays listed only if the in_block
            // list is applied with all its values.
            journal.CurrentFilter = FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.in_block, new[] { Guid.NewGuid(), id });
            Assert.True(journal.RefreshData(true));
            Assert.True(Lists(journal.DataSource, id));

            // The operand value holds a single quote. The refresh must still succeed, and the
            // report, whose reference is not that value, stays listed.
            journal.CurrentFilter = FilterHelper.CreateSimpleFilter("PrivoNexRef", FDFilter_operand.not_in_block, "O'Neil");
            Assert.True(journal.RefreshData(true));
            Assert.True(Lists(journal.DataSource, id));

            // ru-RU writes decimals with a comma, so the 2024.5 operand tests that the filter is
            // built independently of the thread culture. 2024 is less than 2024.5, so the report
            // must appear.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            journal.CurrentFilter = FilterHelper.CreateSimpleFilter("Year", FDFilter_operand.less, 2024.5m);
            bool refreshed = journal.RefreshData(true);
            DataView view = journal.DataSource;
            // The culture is restored before any assertion, so a failing assertion cannot leave
            // ru-RU set for later tests.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            Assert.True(refreshed);
            Assert.True(Lists(view, id));

            // Removes the report so later journal tests do not see it.
            Assert.True(manager.DocumentDelete("RALDEVIK", id));
            manager.Logout();
        }

        [Fact]
        public void DraftSentForApprovalLandsInTheNextJournalAndOnlyTheNextApproverMayApprove()
        {
            // Both sessions stay open together: m1 creates and sends the report, m2 is the second
            // approver.
            var m1 = SiteFile.LogIn("admin", "admin");
            var m2 = SiteFile.LogIn("approver", "approver");

            var doc = (RALDEVIK.Document)m1.DocumentNew(Guid.NewGuid(), "RALDEVIK", "approval test");
            Guid id = doc.DocumentID;
            var info = doc.RALDEVIK_INFOCollection.NewRow();
            info.FIELD_ApproverRef.AssignValue(m1.CurrentAccountRowInfo);
            Assert.True(info.Save());
            // Approver rows are ordered by Sequence: admin first, the "approver" account second,
            // both not yet approved.
            var first = doc.RALDEVIK_ApproverCollection.NewRow();
            first.Sequence = 1;
            first.FIELD_ApproverRef.AssignValue(m1.CurrentAccountRowInfo);
            first.IsApproved = RALDEVIK.enumBoolean.No;
            Assert.True(first.Save());
            var second = doc.RALDEVIK_ApproverCollection.NewRow();
            second.Sequence = 2;
            second.FIELD_ApproverRef.AssignValue(m2.CurrentAccountRowInfo);
            second.IsApproved = RALDEVIK.enumBoolean.No;
            Assert.True(second.Save());
            Assert.True(m1.DocumentSave(doc), doc.LastError?.Message);

            Assert.True(doc.DocumentStatus.ChangeStatus(Utverzhdenie_));
            var journal = new Utverzhdenie.JournalManager(m1);
            Assert.True(journal.RefreshData(true));
            Assert.True(Lists(journal.DataSource, id));

            // Admin's session is refused, and the status stays Utverzhdenie_.
            Assert.False(doc.DocumentStatus.ChangeStatus(Utverzhdyon));
            Assert.Equal(Utverzhdenie_, doc.DocumentStatus.StatusID);
            m1.DocumentClose(doc);

            var byApprover = m2.DocumentById("RALDEVIK", id, false);
            Assert.True(byApprover.DocumentStatus.ChangeStatus(Utverzhdyon));
            // Read straight from fd_document, with no DocumentSave call, so the accepted status
            // change is already stored.
            Assert.Equal(Utverzhdyon, (Guid)Database.Scalar("SELECT statusid FROM fd_document WHERE documentid = @id", ("id", id)));
            m2.DocumentClose(byApprover);

            m1.Logout();
            m2.Logout();
        }

        [Fact]
        public void OnlyTheLastApproversApprovalMailsTheReportsOrganisation()
        {
            // Directory where mail files are looked for, taken from ZALVEVEL_SMTP_DIR when it is
            // set.
            string sink = Environment.GetEnvironmentVariable("ZALVEVEL_SMTP_DIR") ?? "/tmp/zalvevel-mail";
            // Created up front so Directory.GetFiles does not throw on a first run.
            Directory.CreateDirectory(sink);
            var m1 = SiteFile.LogIn("admin", "admin");
            var m2 = SiteFile.LogIn("approver", "approver");
            // Needs at least one QUAVEVIA row with an email. Otherwise Scalar gives nothing to
            // unbox to Guid.
            var org = m1.DocumentById("QUAVEVIA", (Guid)Database.Scalar("SELECT documentid FROM quavevia WHERE email IS NOT NULL"), true);
            string to = ((BELLERIA.BLL.Objects.QUAVEVIA.Document)org).QUAVEVIACollection[0].email;
            // A snapshot of existing files, so only mails written during this test are counted.
            var before = Directory.GetFiles(sink, "*.eml");
            // Counts a new .eml file only if one of its "To: " header lines contains the
            // organisation's address.
            bool Mailed() => Directory.GetFiles(sink, "*.eml").Except(before)
                .Any(f => File.ReadAllLines(f).Any(l => l.StartsWith("To: ") && l.Contains(to)));

            var doc = (RALDEVIK.Document)m1.DocumentNew(Guid.NewGuid(), "RALDEVIK", "mail test");
            var info = doc.RALDEVIK_INFOCollection.NewRow();
            // The report's organisation, whose email the mail is expected to reach.
            info.QUAVEVIA_Ref = org;
            info.Year = 2024;
            info.FIELD_ApproverRef.AssignValue(m1.CurrentAccountRowInfo);
            Assert.True(info.Save());
            int sequence = 0;
            foreach (var account in new[] { m1.CurrentAccountRowInfo, m2.CurrentAccountRowInfo })
            {
                var approver = doc.RALDEVIK_ApproverCollection.NewRow();
                approver.Sequence = ++sequence;
                approver.FIELD_ApproverRef.AssignValue(account);
                approver.IsApproved = RALDEVIK.enumBoolean.No;
                Assert.True(approver.Save());
            }
            Assert.True(m1.DocumentSave(doc), doc.LastError?.Message);
            Assert.True(doc.DocumentStatus.ChangeStatus(Utverzhdenie_));
            Assert.False(doc.DocumentStatus.ChangeStatus(Utverzhdyon));
            // The refused change in admin's session must not produce a mail.
            Assert.False(Mailed());
            m1.DocumentClose(doc);

            var byApprover = m2.DocumentById("RALDEVIK", doc.DocumentID, false);
            Assert.True(byApprover.DocumentStatus.ChangeStatus(Utverzhdyon));
            // The accepted change by the second, and last, approver must produce the mail.
            Assert.True(Mailed());
            m2.DocumentClose(byApprover);
            Assert.True(m1.DocumentDelete("RALDEVIK", doc.DocumentID));
            m1.Logout();
            m2.Logout();
        }

        /// <summary>A journal filter with an item and a group, written out as parameters, reads back with its operands, items and group.</summary>
        [Fact]
        public void AFilterWrittenToParametersReadsBackWithItsItemsAndGroup()
        {
            var filter = new FDFilter(FDFilterGroup_operand.OR);
            filter.AddFilter("Year", FDFilter_operand.greater, 2023);
            // Adds a child AND group holding one contains item on Code beside the root's own item.
            filter.AddFilterGroup(FDFilterGroup_operand.AND, 0, string.Empty, "Code", FDFilter_operand.contains, "MEO");
            var parameters = new FDParameterCollection();
            parameters.AddRange(filter.Filter2FDParameters());
            // The root is written as the first parameter and can be found by the name
            // FDFILTER_ROOT_ with index 0.
            Assert.Same(parameters[0], parameters.Find("FDFILTER_ROOT_", 0));

            // A fresh FDFilter, so everything asserted below comes from the parameters alone.
            var read = new FDFilter();
            Assert.True(read.FDParameters2Filter(parameters));
            Assert.Equal(FDFilterGroup_operand.OR, read.Operand);
            var item = Assert.Single(read.Filters);
            Assert.Equal("Year", item.Left_value);
            Assert.Equal(FDFilter_operand.greater, item.Operand);
            Assert.Equal(2023, item.Rigth_value);
            var group = Assert.Single(read.ChildGroups);
            Assert.Equal(FDFilterGroup_operand.AND, group.Operand);
            var groupItem = Assert.Single(group.Filters);
            Assert.Equal("Code", groupItem.Left_value);
            Assert.Equal(FDFilter_operand.contains, groupItem.Operand);
            Assert.Equal("MEO", groupItem.Rigth_value);
        }

        /// <summary>A filter on an empty reference (equal_null with no right value), written out as parameters, reads back.</summary>
        [Fact]
        public void AFilterOnAnEmptyReferenceWrittenToParametersReadsBack()
        {
            var filter = new FDFilter();
            // equal_null carries no right value, so this checks that a null operand survives the
            // round trip.
            filter.AddFilter("AuthorRef_ID", FDFilter_operand.equal_null, null);
            var parameters = new FDParameterCollection();
            parameters.AddRange(filter.Filter2FDParameters());

            var read = new FDFilter();
            Assert.True(read.FDParameters2Filter(parameters));
            var item = Assert.Single(read.Filters);
            Assert.Equal(FDFilter_operand.equal_null, item.Operand);
            Assert.Null(item.Rigth_value);
        }

        /// <summary>Two journal filters built alike with the same year are the same filter.</summary>
        [Fact]
        public void TwoFiltersBuiltAlikeWithTheSameYearAreEqual()
        {
            // Two separate instances built from the same arguments, so equality must come from
            // their contents, not from reference identity.
            Assert.True(FilterHelper.IsFiltersEqual(
                FilterHelper.CreateSimpleFilter("Year", FDFilter_operand.equal, 2024),
                FilterHelper.CreateSimpleFilter("Year", FDFilter_operand.equal, 2024)));
        }
    }
}
