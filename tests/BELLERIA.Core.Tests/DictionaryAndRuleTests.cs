/*
 * Exercises dictionary and document rules against the database through DocumentManager sessions
 * opened with SiteFile.LogIn. One test checks the message a required field gives when left empty.
 * One adds a row to SOLMERA, which has typed classes, and to DRAVOBEX, which opens as a generic
 * UniObject document reached by field names. It checks both rows in the tables and in a new
 * session. The last test pastes a dictionary row into new rows. Each test closes the documents it
 * opens and logs out.
 */
using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;
using Xunit;
using RALDEVIK = BELLERIA.BLL.Objects.RALDEVIK;
using SOLMERA = BELLERIA.BLL.Objects.SOLMERA;

namespace BELLERIA.Core.Tests
{
    /// <summary>
    /// xUnit runs all classes in the "database" collection one after another, so these tests never
    /// share the database with a parallel run.
    /// </summary>
    [Collection("database")]
    public class DictionaryAndRuleTests
    {
        /// <summary>
        /// Compares through the static Equals, so a row whose Code value is null never matches.
        /// Returns null when no row matches, which lets callers fail an assertion instead of
        /// throwing.
        /// </summary>
        static IRow FindByCode(IRowCollection rows, string code) =>
            rows.Rows.Cast<IRow>().FirstOrDefault(r => Equals(r.FieldByName("Code").FieldValue?.ToString(), code));

        [Fact]
        public void RequiredReportFieldLeftEmptyIsRefusedWithTheFieldMessage()
        {
            var manager = SiteFile.LogIn();
            var report = (RALDEVIK.Document)manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", "rule test");
            var info = report.RALDEVIK_INFOCollection.NewRow();

            string message = string.Empty;
            // The row is new, so PrivoNexRef is still empty and Validate returns false, filling
            // message.
            Assert.False(info.FIELD_PrivoNexRef.Validate(ref message));
            string expected = FieldBase_ResourceManager.GetString(FieldBase_ResourceManager.VALUE_NOTBENULL);
            // message starts empty, so an empty resource string would make the next Equal pass
            // even if Validate wrote nothing.
            Assert.False(string.IsNullOrWhiteSpace(expected));
            Assert.Equal(expected, message);

            manager.DocumentClose(report, true);
            manager.Logout();
        }

        [Fact]
        public void DictionaryRowsAreListedAndANewRowIsReadBackWithOrWithoutABllPart()
        {
            // An 8-hex-character suffix makes the code unique per run, which the count of exactly
            // 1 at the end relies on.
            string code = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = SiteFile.LogIn();
            var solmera = (SOLMERA.Document)manager.DictionaryByTypeName("SOLMERA", false);
            // Expects a seeded row with code "2" before anything is added.
            Assert.NotNull(FindByCode(solmera.SOLMERACollection, "2"));
            var row = solmera.SOLMERACollection.NewRow();
            row.Name = "Тестовая";
            row.Code = code;
            Assert.True(row.Save(), solmera.LastError?.Message);
            Assert.True(manager.DocumentSave(solmera), solmera.LastError?.Message);
            manager.DocumentClose(solmera, true);

            var dravobex = manager.DictionaryByTypeName("DRAVOBEX", false);
            // DRAVOBEX has no typed classes, so its rows are reached by piece key and its fields
            // by name.
            Assert.Equal("BELLERIA.BLL.UniObject.Document", dravobex.GetType().FullName);
            var rows = ((BELLERIA.BLL.Document.Document)dravobex).PieceByKey("DRAVOBEX");
            Assert.NotNull(FindByCode(rows, "2"));
            var uni = rows.NewRow();
            uni.FieldByName("Name").FieldValue = "Тестовый";
            uni.FieldByName("Code").FieldValue = code;
            Assert.True(uni.Save(), dravobex.LastError?.Message);
            Assert.True(manager.DocumentSave(dravobex), dravobex.LastError?.Message);
            manager.DocumentClose(dravobex, true);
            manager.Logout();
            // Counts are read straight from the tables after logout, so they show what was written
            // to the database.
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM solmera WHERE code = @code", ("code", code)));
            Assert.Equal(1L, Database.Scalar("SELECT count(*) FROM dravobex WHERE code = @code", ("code", code)));

            // A new session reads the rows back from storage.
            manager = SiteFile.LogIn();
            solmera = (SOLMERA.Document)manager.DictionaryByTypeName("SOLMERA", false);
            // The null-conditional turns a missing row into a failed Equal rather than a
            // NullReferenceException.
            Assert.Equal("Тестовая", ((SOLMERA.SOLMERA)FindByCode(solmera.SOLMERACollection, code))?.Name);
            manager.DocumentClose(solmera, true);
            dravobex = manager.DictionaryByTypeName("DRAVOBEX", false);
            Assert.Equal("Тестовый", FindByCode(((BELLERIA.BLL.Document.Document)dravobex).PieceByKey("DRAVOBEX"), code)?.FieldByName("Name").FieldValue);
            manager.DocumentClose(dravobex, true);
            manager.Logout();
        }

        /// <summary>
        /// A dictionary row pasted into a new row of its dictionary, whose rows have no child rows, and into a row
        /// under a row of its own type: each target takes the pasted name and keeps its own ID and parent row.
        /// </summary>
        [Fact]
        public void ADictionaryRowPastedIntoAnotherRowKeepsThatRowsIdAndParent()
        {
            var manager = SiteFile.LogIn();
            var solmera = (SOLMERA.Document)manager.DictionaryByTypeName("SOLMERA", false);
            IRow source = FindByCode(solmera.SOLMERACollection, "2");
            IRow target = solmera.SOLMERACollection.NewRow();
            // Captured before the paste so the assertion below proves the paste did not replace
            // the target's ID.
            Guid id = target.ID;
            source.PasteTo(target, solmera.SOLMERACollection);
            Assert.Equal(source.FieldByName("Name").FieldValue, target.FieldByName("Name").FieldValue);
            Assert.Equal(id, target.ID);

            // This Row constructor makes a row whose parent is target, giving the child case of
            // the paste.
            IRow child = new Row(solmera.SOLMERACollection, target);
            source.PasteTo(child, solmera.SOLMERACollection);
            Assert.Equal(source.FieldByName("Name").FieldValue, child.FieldByName("Name").FieldValue);
            Assert.Equal(target.ID, child.ParentRowID);
            manager.DocumentClose(solmera, true);
            manager.Logout();
        }
    }
}
