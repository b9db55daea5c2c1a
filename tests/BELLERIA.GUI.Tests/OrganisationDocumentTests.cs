using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// The organisation dictionaries (issue 19) in their GUI objects, loaded as MainMDI.ShowDocument
    /// loads them: the seeded document through GUIManager.DocumentTypedControl
    /// (BELLERIA.GUI.Win.Objects.&lt;Type&gt;.dll), shown on a form.
    /// </summary>
    public class OrganisationDocumentTests
    {
        static void OpensInItsGuiObject<T>(string typeName, string controlName, System.Func<T, IRowCollection> rows) where T : class, IDocument
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            manager.InterfaceCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture; // as the login dialog sets it
            var document = (T)manager.DictionaryByTypeName(typeName, true);

            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, true, false);
            Assert.Equal(controlName, control?.GetType().Name);
            var form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            Assert.NotEmpty(rows(document).Rows.Cast<object>());
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();
        }

        [Fact]
        public void CountriesOpenInTheirGuiObject() =>
            OpensInItsGuiObject<BELLERIA.BLL.Objects.STDCountry.Document>("STDCountry", "STDCountryObjectControlTab", d => d.CountryCollection);

        [Fact]
        public void PositionsOpenInTheirGuiObject() =>
            OpensInItsGuiObject<BELLERIA.BLL.Objects.STDPosition.Document>("STDPosition", "STDPositionObjectControlTab", d => d.FDPositionCollection);

        [Fact]
        public void AccountGroupsOpenInTheirGuiObject() =>
            OpensInItsGuiObject<BELLERIA.BLL.Objects.STDAccountGroup.Document>("STDAccountGroup", "STDAccountGroupObjectControlTab", d => d.STDAccountGroupCollection);

        [Fact]
        public void AccountsOpenInTheirGuiObject() =>
            OpensInItsGuiObject<BELLERIA.BLL.Objects.STDAccount.Document>("STDAccount", "STDAccountObjectControlTab", d => d.STDAcc_AccountCollection);
    }
}
