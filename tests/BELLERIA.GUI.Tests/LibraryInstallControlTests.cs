/*
 * Drives the main window through Ui.Run to open a library document and an installation document
 * the way a user would, by calling MainMDI.ShowDocument with the seeded ID. One step opens the
 * document and records its control's full type name. It then changes one field, saves the row and
 * then the document through the document's own manager, and closes the hosting form. The next step
 * opens the same ID again in the same session and records that field. Both values are asserted
 * after the main window closes.
 */
using System;
using System.Linq;
using Npgsql;
using Xunit;
using FDLIBs = BELLERIA.BLL.Objects.FDLIBs;
using FDInstall = BELLERIA.BLL.Objects.FDInstall;

namespace BELLERIA.GUI.Tests
{
    /// <summary>The libraries and installation documents open in their own controls through the program's
    /// ShowDocument, take an edit, save and reopen with it.</summary>
    public class LibraryInstallControlTests
    {
        static Guid Seeded(string typeName)
        {
            // The database the program logs in to: the one its site file names.
            string db = System.Xml.Linq.XDocument.Load("MITEBEXSites.xml").Root.Element("SITE").Attribute("DB").Value;
            using (var connection = new NpgsqlConnection($"Server=localhost;Port=5432;Database={db};User Id=zalvevel;Password=zalvevel"))
            {
                connection.Open();
                // Takes the earliest document of the given type by creation time. A type with none
                // makes the cast of the null scalar throw.
                using (var command = new NpgsqlCommand("SELECT documentid FROM fd_document WHERE typename = @t ORDER BY created LIMIT 1", connection))
                {
                    command.Parameters.AddWithValue("t", typeName);
                    return (Guid)command.ExecuteScalar();
                }
            }
        }

        [Fact]
        public void LibraryOpensInItsControlTakesAnEditAndReopensWithIt()
        {
            Guid id = Seeded("FDLIBs");
            // A six-hex-digit suffix, for example "BELLERIA.Reports.Loader3fa2c1", makes the
            // stored class name differ from earlier runs.
            string className = "BELLERIA.Reports.Loader" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string opened = null, reopened = null;

            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    var control = ((ZalveVel.MainMDI)main).ShowDocument(id, "FDLIBs", null, false, true);
                    // A null control would leave opened null, but the next line reads
                    // control.Document and would throw first.
                    opened = control?.GetType().FullName;
                    var document = (FDLIBs.Document)control.Document;
                    var library = document.FDLIBsCollection.Rows.Cast<FDLIBs.FDLIBs>().Single();
                    library.ClassName = className;
                    Assert.True(library.Save(), document.LastError?.Message);
                    // Saves through the manager the document carries, because this test logs in
                    // through the UI and holds no manager of its own.
                    Assert.True(document.Manager.DocumentSave(document), document.LastError?.Message);
                    ((System.Windows.Forms.Control)control).FindForm()?.Close();
                    return true;
                },
                main =>
                {
                    // Runs as a separate step after the edited document's form was closed, and
                    // reads the class name from what ShowDocument returns for the same ID.
                    var control = ((ZalveVel.MainMDI)main).ShowDocument(id, "FDLIBs", null, false, true);
                    var document = (FDLIBs.Document)control.Document;
                    reopened = document.FDLIBsCollection.Rows.Cast<FDLIBs.FDLIBs>().Single().ClassName;
                    // Closing the main window ends the run; the asserts below use only the
                    // recorded strings.
                    main.Close();
                    return true;
                });

            // The full type name shows that ShowDocument chose the library document's own object
            // control.
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDLIBs.FDLIBsObjectControlTab", opened);
            Assert.Equal(className, reopened);
        }

        [Fact]
        public void InstallDocumentOpensInItsControlTakesAnEditAndReopensWithIt()
        {
            Guid id = Seeded("FDInstall");
            // A six-hex-digit suffix makes the install directory differ between runs, for example
            // "ZalveVel3fa2c1".
            string dir = "ZalveVel" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string opened = null, reopened = null;

            Ui.Run(() => new ZalveVel.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main => Ui.OpenForm("NavigatorForm") != null,
                main =>
                {
                    var control = ((ZalveVel.MainMDI)main).ShowDocument(id, "FDInstall", null, false, true);
                    opened = control?.GetType().FullName;
                    var document = (FDInstall.Document)control.Document;
                    // The seeded install document must hold exactly one build row, or Single
                    // throws.
                    var build = document.FD_Inst_BuildCollection.Rows.Cast<FDInstall.FD_Inst_Build>().Single();
                    build.InstallDir = dir;
                    Assert.True(build.Save(), document.LastError?.Message);
                    // As with the library, the save goes through the manager the document carries.
                    Assert.True(document.Manager.DocumentSave(document), document.LastError?.Message);
                    ((System.Windows.Forms.Control)control).FindForm()?.Close();
                    return true;
                },
                main =>
                {
                    var control = ((ZalveVel.MainMDI)main).ShowDocument(id, "FDInstall", null, false, true);
                    var document = (FDInstall.Document)control.Document;
                    // The directory is read from the document opened anew after the edited form
                    // was closed.
                    reopened = document.FD_Inst_BuildCollection.Rows.Cast<FDInstall.FD_Inst_Build>().Single().InstallDir;
                    main.Close();
                    return true;
                });

            // The full type name shows that the installation document opened in its own object
            // control.
            Assert.Equal("BELLERIA.GUI.Win.Objects.FDInstall.FDInstallObjectControlTab", opened);
            Assert.Equal(dir, reopened);
        }
    }
}
