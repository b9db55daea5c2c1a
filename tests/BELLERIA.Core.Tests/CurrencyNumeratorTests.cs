using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using Xunit;
using STDCurrency = BELLERIA.BLL.Objects.STDCurrency;
using STDNumerator = BELLERIA.BLL.Objects.STDNumerator;

namespace BELLERIA.Core.Tests
{
    /// <summary>
    /// The currencies and numerators (issue 19) through DocumentManager as the program joins it: the seeded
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
            var numerator = Open<STDNumerator.Document>(manager, "STDNumerator");
            var head = numerator.Num_headCollection.Rows.Cast<STDNumerator.Num_head>().Single();
            var zone = numerator.Num_zonesCollection.Rows.Cast<STDNumerator.Num_zones>().First();
            Guid zoneId = zone.ID;
            var value = zone.Num_ValuesCollection.Rows.Cast<STDNumerator.Num_Values>().Single();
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
            numerator = Open<STDNumerator.Document>(manager, "STDNumerator");
            head = numerator.Num_headCollection.Rows.Cast<STDNumerator.Num_head>().Single();
            Assert.Equal(name, head.Name);
            zone = numerator.Num_zonesCollection.Rows.Cast<STDNumerator.Num_zones>().Single(z => z.ID == zoneId);
            Assert.Equal(next, zone.Num_ValuesCollection.Rows.Cast<STDNumerator.Num_Values>().Single().the_Value);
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
            numerator = Open<STDNumerator.Document>(manager, "STDNumerator");
            Assert.DoesNotContain(numerator.Num_zonesCollection.Rows.Cast<STDNumerator.Num_zones>(), z => z.ID == addedId);
            manager.DocumentClose(numerator, true);
            manager.Logout();
        }
    }
}
