using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using Xunit;
using STDCurrency = BELLERIA.BLL.Objects.STDCurrency;
using STDNumerator = BELLERIA.BLL.Objects.STDNumerator;
using STDLegalEntity = BELLERIA.BLL.Objects.STDLegalEntity;

namespace BELLERIA.Core.Tests
{
    /// <summary>
    /// The currencies and numerators through DocumentManager as the program joins it: the seeded
    /// document takes an edit that a new session reads back, refuses an empty required field, and a row added
    /// to it is saved and deleted again.
    /// </summary>
    [Collection("database")]
    public class CurrencyNumeratorTests
    {
        static T Open<T>(DocumentManager manager, string typeName) where T : class, IDocument
        {
            var document = manager.DictionaryByTypeName(typeName, false) as T;
            Assert.NotNull(document);
            return document;
        }

        /// <summary>The seeded numerator, the one with a head (each numerator the code names is a document of its own).</summary>
        static STDNumerator.Document OpenNumerator(DocumentManager manager) =>
            (STDNumerator.Document)manager.DocumentById("STDNumerator",
                (Guid)Database.Scalar("SELECT documentid FROM num_head ORDER BY created LIMIT 1"), false);

        static void Refused(IField field)
        {
            string message = string.Empty;
            Assert.False(field.Validate(ref message));
            Assert.False(string.IsNullOrWhiteSpace(message));
        }

        /// <summary>
        /// The seeded rouble takes a new ISO name, an empty OKV name is refused,
        /// and a second currency is saved and deleted.
        /// </summary>
        [Fact]
        public void CurrencyTakesAnEditRefusesAnEmptyNameAndDeletes()
        {
            string iso = "Ruble " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var currencies = Open<STDCurrency.Document>(manager, "STDCurrency");
            var row = currencies.STDCurrencyMainCollection.Rows.Cast<STDCurrency.STDCurrencyMain>().First(r => r.CurrencyIntCode == 643);
            Guid id = row.ID;
            string name = row.CurrencyNameOKV;
            row.CurrencyNameOKV = "";
            Refused(row.FIELD_CurrencyNameOKV);
            row.CurrencyNameOKV = name;
            row.CurrencyNameISO4217 = iso;
            Assert.True(row.Save(), currencies.LastError?.Message);
            Assert.True(manager.DocumentSave(currencies), currencies.LastError?.Message);
            manager.DocumentClose(currencies, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            currencies = Open<STDCurrency.Document>(manager, "STDCurrency");
            var saved = currencies.STDCurrencyMainCollection.Rows.Cast<STDCurrency.STDCurrencyMain>().Single(r => r.ID == id);
            Assert.Equal(iso, saved.CurrencyNameISO4217);
            var euro = currencies.STDCurrencyMainCollection.NewRow();
            euro.CurrencyIntCode = 978;
            euro.CurrencyStringCode = "EUR";
            euro.CurrencyNameOKV = "Евро";
            Assert.True(euro.Save(), currencies.LastError?.Message);
            Guid euroId = euro.ID;
            Assert.True(euro.Delete(), currencies.LastError?.Message);
            Assert.True(manager.DocumentSave(currencies), currencies.LastError?.Message);
            manager.DocumentClose(currencies, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            currencies = Open<STDCurrency.Document>(manager, "STDCurrency");
            Assert.DoesNotContain(currencies.STDCurrencyMainCollection.Rows.Cast<STDCurrency.STDCurrencyMain>(), r => r.ID == euroId);
            manager.DocumentClose(currencies, true);
            manager.Logout();
        }

        /// <summary>
        /// The seeded numerator's header takes a new name, its zone's value moves on, an empty name is refused, a second zone is saved and deleted, and the
        /// numerator hands out its numbers in turn (DocumentManager.NumeratorGetNewNumber).
        /// </summary>
        [Fact]
        public void NumeratorTakesAnEditRefusesAnEmptyNameAndDeletes()
        {
            string name = "Нумератор " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var numerator = OpenNumerator(manager);
            var head = numerator.Num_headCollection.Rows.Cast<STDNumerator.Num_head>().Single();
            var zone = numerator.Num_zonesCollection.Rows.Cast<STDNumerator.Num_zones>().First();
            Guid zoneId = zone.ID;
            var value = zone.Num_ValuesCollection.Rows.Cast<STDNumerator.Num_Values>().First();
            Guid valueId = value.ID;
            int next = value.the_Value + 1;
            head.Name = "";
            Refused(head.FIELD_Name);
            head.Name = name;
            value.the_Value = next;
            Assert.True(head.Save(), numerator.LastError?.Message);
            Assert.True(value.Save(), numerator.LastError?.Message);
            Assert.True(manager.DocumentSave(numerator), numerator.LastError?.Message);
            manager.DocumentClose(numerator, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            numerator = OpenNumerator(manager);
            head = numerator.Num_headCollection.Rows.Cast<STDNumerator.Num_head>().Single();
            Assert.Equal(name, head.Name);
            zone = numerator.Num_zonesCollection.Rows.Cast<STDNumerator.Num_zones>().Single(z => z.ID == zoneId);
            Assert.Equal(next, zone.Num_ValuesCollection.Rows.Cast<STDNumerator.Num_Values>().Single(v => v.ID == valueId).the_Value);
            long number = manager.NumeratorGetNewNumber(head, numerator.DocumentID, "2026");
            Assert.Equal(number + 1, manager.NumeratorGetNewNumber(head, numerator.DocumentID, "2026"));
            var added = numerator.Num_zonesCollection.NewRow();
            added.ZoneMask = "2027";
            Assert.True(added.Save(), numerator.LastError?.Message);
            Guid addedId = added.ID;
            Assert.True(added.Delete(), numerator.LastError?.Message);
            Assert.True(manager.DocumentSave(numerator), numerator.LastError?.Message);
            manager.DocumentClose(numerator, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            numerator = OpenNumerator(manager);
            Assert.DoesNotContain(numerator.Num_zonesCollection.Rows.Cast<STDNumerator.Num_zones>(), z => z.ID == addedId);
            manager.DocumentClose(numerator, true);
            manager.Logout();
        }

        /// <summary>
        /// A zone deleted while the zones are filtered down to none of their rows is gone from the numerator
        /// (the delete checked the filtered count, found it empty and reported success without deleting).
        /// </summary>
        [Fact]
        public void ZoneDeletedWhileAFilterHidesItIsGone()
        {
            var manager = SiteFile.LogIn();
            var numerator = OpenNumerator(manager);
            Assert.NotEmpty(numerator.Num_zonesCollection.Rows);
            var added = numerator.Num_zonesCollection.NewRow();
            added.ZoneMask = "2028";
            Assert.True(added.Save(), numerator.LastError?.Message);
            Guid addedId = added.ID;
            ((IPieceCollection)numerator).GetFilteredPiece("Num_zones", "ID IS NULL");
            Assert.Equal(0, numerator.Num_zonesCollection.Count);
            Assert.True(added.Delete(), numerator.LastError?.Message);
            Assert.True(manager.DocumentSave(numerator), numerator.LastError?.Message);
            manager.DocumentClose(numerator, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            numerator = OpenNumerator(manager);
            Assert.DoesNotContain(numerator.Num_zonesCollection.Rows.Cast<STDNumerator.Num_zones>(), z => z.ID == addedId);
            manager.DocumentClose(numerator, true);
            manager.Logout();
        }

        /// <summary>
        /// Two rows added in turn to a part take their numbers from the numerator the part names
        /// (DocumentManager.NumeratorGetNewNumber, the numerator document made on first use); the numbers
        /// read back as that numerator document's values, each owned by its row.
        /// </summary>
        [Fact]
        public void NumbersTakenInTurnAreTheNumeratorDocumentsValues()
        {
            var manager = SiteFile.LogIn();
            Guid entityId = (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = 'STDLegalEntity' ORDER BY created LIMIT 1");
            var entity = (STDLegalEntity.Document)manager.DocumentById("STDLegalEntity", entityId, false);
            var first = entity.STDEntityLeaderShipCollection.NewRow();
            var second = entity.STDEntityLeaderShipCollection.NewRow();
            Assert.Equal(first.Sequence + 1, second.Sequence);

            var numerator = (STDNumerator.Document)manager.DocumentById("STDNumerator", new Guid("9f505941-8c76-47e7-a1eb-b8d6474de34c"), true);
            var values = numerator.Num_zonesCollection.Rows.Cast<STDNumerator.Num_zones>()
                .SelectMany(z => z.Num_ValuesCollection.Rows.Cast<STDNumerator.Num_Values>()).ToList();
            Assert.Contains(values, v => v.OwnerRowID == first.ID && v.the_Value == first.Sequence);
            Assert.Contains(values, v => v.OwnerRowID == second.ID && v.the_Value == second.Sequence);
            manager.DocumentClose(numerator, true);
            manager.DocumentClose(entity, true);
            manager.Logout();
        }
    }
}
