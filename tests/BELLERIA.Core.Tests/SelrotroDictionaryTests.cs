/*
 * Exercises the SELROTRO dictionary through its generated row classes. One test validates fields
 * on a new, unsaved row. The other writes a parent row with one child period row in one session
 * and reads them in another. Rows are created with NewRow and saved one at a time with Save, and
 * only then is the whole dictionary saved through the manager. Closing and logging out before the
 * read-back makes the second check go to the database.
 */
using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;
using Xunit;
using SELROTRO = BELLERIA.BLL.Objects.SELROTRO;

namespace BELLERIA.Core.Tests
{
    [Collection("database")]
    public class SelrotroDictionaryTests
    {
        [Fact]
        public void EmptyNameIsRefusedWithTheFieldMessageAndBooleanYesIsAValue()
        {
            var manager = SiteFile.LogIn();
            var dictionary = (SELROTRO.Document)manager.DictionaryByTypeName("SELROTRO", false);
            var row = dictionary.SELROTROCollection.NewRow();
            row.IsSummary = SELROTRO.enumBoolean.Yes;
            // Validate fills message by reference when a field fails; on the passing IsSummary
            // check the same variable serves as the assertion text.
            string message = string.Empty;
            Assert.True(row.FIELD_IsSummary.Validate(ref message), message);
            Assert.False(row.FIELD_Name.Validate(ref message));
            // The expected text comes from the same resource key the field check uses, so the
            // assertion does not depend on the wording.
            Assert.Equal(FieldBase_ResourceManager.GetString(FieldBase_ResourceManager.VALUE_NOTBENULL), message);
            manager.DocumentClose(dictionary, true);
            manager.Logout();
        }

        [Fact]
        public void ARowWithAPeriodUnderItIsReadBackInANewSession()
        {
            // A random name lets the Single lookup below find exactly this test's row among rows
            // left by earlier runs.
            string name = "N" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = SiteFile.LogIn();
            var dictionary = (SELROTRO.Document)manager.DictionaryByTypeName("SELROTRO", false);
            var row = dictionary.SELROTROCollection.NewRow();
            row.Name = name;
            row.HighValue = 20m;
            Assert.True(row.Save(), dictionary.LastError?.Message);
            // The period is created from the saved parent row's own child collection, so it
            // belongs to that row.
            var period = row.SELROTRO_PERIODCollection.NewRow();
            period.TheInterval = 2;
            period.LowValue = 3.5m;
            Assert.True(period.Save(), dictionary.LastError?.Message);
            Assert.True(manager.DocumentSave(dictionary), dictionary.LastError?.Message);
            manager.DocumentClose(dictionary, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            dictionary = (SELROTRO.Document)manager.DictionaryByTypeName("SELROTRO", false);
            var read = dictionary.SELROTROCollection.Rows.Cast<SELROTRO.SELROTRO>().Single(r => r.Name == name);
            Assert.Equal(20m, read.HighValue);
            // Single also proves that no extra period was stored under the row.
            var readPeriod = read.SELROTRO_PERIODCollection.Rows.Cast<SELROTRO.SELROTRO_PERIOD>().Single();
            Assert.Equal(2, readPeriod.TheInterval);
            Assert.Equal(3.5m, readPeriod.LowValue);
            manager.DocumentClose(dictionary, true);
            manager.Logout();
        }
    }
}
