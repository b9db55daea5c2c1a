using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>The administration document types of issue 24 open in their own controls through the program's ShowDocument.</summary>
    public class AdministrationControlTests
    {
        static Guid Seeded(string typeName)
        {
            // The database the program logs in to: the one its site file names.
            string db = System.Xml.Linq.XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand("SELECT documentid FROM fd_document WHERE typename = @t ORDER BY created LIMIT 1", connection))
                {
                    command.Parameters.AddWithValue("t", typeName);
                    return (Guid)command.ExecuteScalar();
                }
            }
        }

        [Fact]
        public void SeededDocumentsOpenInTheirControls()
        {
            var types = new[] { "FDLanguages", "FDDBSettings", "FDDataBaseConfig", "FDLocalization", "IXRIFEN_THERAPY_TYPE" };
            var ids = new Dictionary<string, Guid>();
            foreach (string t in types) ids[t] = Seeded(t);
            var opened = new Dictionary<string, string>();

            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    foreach (string t in types)
                    {
                        var control = ((ZalveVel.MainMDI)main).ShowDocument(ids[t], t, null, false, true);
                        opened[t] = control?.GetType().FullName;
                    }
                    main.Close();
                    return true;
                });

            Assert.Equal("BELLERIA.GUI.Win.Objects.FDLanguages.FDLanguagesObjectControlTab", opened["FDLanguages"]);
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDDBSettings.FDDBSettingsObjectControlTab", opened["FDDBSettings"]);
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDDataBaseConfig.FDDataBaseConfigObjectControlTab", opened["FDDataBaseConfig"]);
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDLocalization.FDLocalizationObjectControlTab", opened["FDLocalization"]);
            Assert.Equal("BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPEObjectControlTab", opened["IXRIFEN_THERAPY_TYPE"]);
        }
    }
}
