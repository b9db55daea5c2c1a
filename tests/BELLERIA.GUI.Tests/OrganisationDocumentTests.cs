using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>The organisation dictionaries (issue 19) in their GUI objects, loaded as MainMDI.ShowDocument loads them.</summary>
    public class OrganisationDocumentTests
    {
        /// <summary>
        /// The seeded countries open through GUIManager.DocumentTypedControl (the GUI object
        /// BELLERIA.GUI.Win.Objects.STDCountry.dll) and show the country rows of the document.
        /// </summary>
        [Fact]
        public void CountriesOpenInTheirGuiObject()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            var countries = (BELLERIA.BLL.Objects.STDCountry.Document)manager.DictionaryByTypeName("STDCountry", true);

            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(countries, true, false);
            Assert.Equal("STDCountryObjectControlTab", control?.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Assert.True(countries.CountryCollection.Rows.Cast<object>().Count() >= 2);
            form.Close();
            manager.DocumentClose(countries, true);
            manager.Logout();
        }
    }
}
