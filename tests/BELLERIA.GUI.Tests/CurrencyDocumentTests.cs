/*
 * Runs the currency dictionary end to end against the database named in the site file. A logged-in
 * DocumentManager yields the dictionary, and GUIManager builds its typed control, which is hosted
 * on a shown form. One row's code is then changed and saved, row first and document second, before
 * everything is closed and logged out. A second login reloads the dictionary and finds the row
 * again by its ID, so the check reads what was stored rather than the edited object.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Common;
using Xunit;
using STDCurrency = BELLERIA.BLL.Objects.STDCurrency;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// The currencies in their GUI object, loaded as MainMDI.ShowDocument loads it: the seeded
    /// document through GUIManager.DocumentTypedControl (BELLERIA.GUI.Win.Objects.STDCurrency.dll), shown on a
    /// form, takes an edit of its row that a new session reads back.
    /// </summary>
    public class CurrencyDocumentTests
    {
        /// <summary>
        /// Connects with the site file and logs in. Each assertion fails the test at once if the
        /// file cannot be used or login does not succeed, so no later step runs on a half-connected
        /// manager; the out result is not inspected.
        /// </summary>
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            return manager;
        }

        [Fact]
        public void CurrencyOpensInItsGuiObjectAndTakesAnEdit()
        {
            // The code is "R" plus two uppercase hex digits taken from a new Guid, so Guid text
            // starting "a3f0" gives "RA3"; two hex digits allow 256 codes.
            string code = "R" + Guid.NewGuid().ToString("N").Substring(0, 2).ToUpper();
            var manager = LogIn();
            // The result is cast straight to the typed document, so any other returned type throws
            // InvalidCastException; the second argument is false here and true on the reload
            // below.
            var document = (STDCurrency.Document)manager.DictionaryByTypeName("STDCurrency", false);
            // The name check that follows needs a non-null control: a null control makes the name
            // null and the assertion fail.
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            Assert.Equal("STDCurrencyObjectControlTab", control?.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            // Pumps pending window messages once, so the shown form and its control finish their
            // creation before the row is edited.
            Application.DoEvents();
            // Takes the first currency row, so the dictionary needs at least one seeded row; First
            // throws on an empty collection.
            var row = document.STDCurrencyMainCollection.Rows.Cast<STDCurrency.STDCurrencyMain>().First();
            // The ID is kept because the reloaded collection holds new row objects, and the row
            // must be found again by identity.
            Guid id = row.ID;
            row.CurrencyStringCode = code;
            // The row is saved into its document before the document is saved. When either step
            // returns false, the failure message comes from LastError.
            Assert.True(row.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            form.Close();
            // Closing the document and logging out end the first session, so the reload below goes
            // through a fresh login.
            manager.DocumentClose(document, true);
            manager.Logout();

            manager = LogIn();
            document = (STDCurrency.Document)manager.DictionaryByTypeName("STDCurrency", true);
            // Single with the saved ID fails if no row has that ID or if more than one does. The
            // stored code must equal the one written, for example "RA3".
            Assert.Equal(code, document.STDCurrencyMainCollection.Rows.Cast<STDCurrency.STDCurrencyMain>().Single(r => r.ID == id).CurrencyStringCode);
            manager.DocumentClose(document, true);
            manager.Logout();
        }
    }
}
