/*
 * Runs the DocumentSaver and DocumentLoader command-line programs in-process through their Execute
 * methods and checks their effect on the database. Each run gets its settings as JSON written to a
 * temporary file, whose path is passed as a file_parameters argument; Login supplies the shared
 * members. The tests save a document to XML, change it, load it back and read the result from
 * fd_document. They also check how a wrong password, a malformed file and a users' document saved
 * without passwords are handled.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace BELLERIA.Core.Tests
{
    [Collection("database")]
    public class DocumentToolTests
    {
        /// <summary>
        /// Writes the JSON to a uniquely named temporary file and returns file_parameters= followed
        /// by that path, the single argument Execute is given.
        /// </summary>
        static string Parameters(string json)
        {
            string path = Path.Combine(Path.GetTempPath(), "doctool-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(path, json);
            return "file_parameters=" + path;
        }

        /// <summary>
        /// Returns JSON members without the surrounding braces, so callers wrap it in { } and
        /// append their own members after a comma; the site file path and password are inserted as
        /// given.
        /// </summary>
        static string Login(string site, string password) =>
            $"\"Sites_file\":\"{site}\",\"Site\":\"local\",\"User\":\"admin\",\"Password\":\"{password}\",\"PressEnterToExit\":false";

        [Fact]
        public void SaverWritesADocumentToXmlAndLoaderLoadsItBack()
        {
            // SiteFile.Write returns the path of the site file that the tools are told to log in
            // through.
            string site = SiteFile.Write();
            string folder = Path.Combine(Path.GetTempPath(), "doctool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            // Saves only documents of type FDDBSettings into the new folder, with the document
            // prefix added to file names.
            Assert.True(new BELLERIA.Tools.DocumentSaver.DocumentSaver_Program().Execute(new[] { Parameters(
                "{" + Login(site, "admin") + $",\"Path\":\"{folder}\",\"AllTypesAllDocuments\":false,\"DocumentList\":[{{\"Key\":\"FDDBSettings\",\"Value\":[]}}],\"AddDocumentPrefix\":true}}") }));
            // Assert.Single both requires exactly one XML file in the folder and returns its path.
            string saved = Assert.Single(Directory.GetFiles(folder, "*.xml"));
            var xml = new XmlDocument();
            xml.Load(saved);
            // The saved root element carries the document's type name, and the settings rows
            // appear as DBSettings elements.
            Assert.Equal("FDDBSettings", xml.DocumentElement.GetAttribute("TypeName"));
            Assert.NotEmpty(xml.DocumentElement.GetElementsByTagName("DBSettings"));

            // A fresh name marks the edited file, so finding that name in fd_document at the end
            // shows the loader wrote this file.
            string name = "Settings " + Guid.NewGuid().ToString("N").Substring(0, 8);
            xml.DocumentElement.SetAttribute("Name", name);
            xml.Save(saved);
            // AppendMode false makes the loader replace the stored document rather than add to it.
            Assert.True(new BELLERIA.Tools.DocumentLoader.DocumentLoader_Program().Execute(new[] { Parameters(
                "{" + Login(site, "admin") + $",\"Files\":[\"{saved}\"],\"AppendMode\":false}}") }));
            // The query assumes a single FDDBSettings document; Scalar would return the first
            // row's name.
            Assert.Equal(name, Database.Scalar("SELECT name FROM fd_document WHERE typename = 'FDDBSettings'"));

            // The same load with a wrong password must fail and return false.
            Assert.False(new BELLERIA.Tools.DocumentLoader.DocumentLoader_Program().Execute(new[] { Parameters(
                "{" + Login(site, "wrong") + $",\"Files\":[\"{saved}\"],\"AppendMode\":false}}") }));
        }

        /// <summary>
        /// A file that is not well-formed XML fails on its own: DocumentLoader still loads the files listed after
        /// it, and reports the run as not wholly done.
        /// </summary>
        [Fact]
        public void LoaderGoesOnPastAFileThatIsNotXml()
        {
            string site = SiteFile.Write();
            string folder = Path.Combine(Path.GetTempPath(), "doctool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Assert.True(new BELLERIA.Tools.DocumentSaver.DocumentSaver_Program().Execute(new[] { Parameters(
                "{" + Login(site, "admin") + $",\"Path\":\"{folder}\",\"AllTypesAllDocuments\":false,\"DocumentList\":[{{\"Key\":\"FDDBSettings\",\"Value\":[]}}],\"AddDocumentPrefix\":true}}") }));
            string saved = Assert.Single(Directory.GetFiles(folder, "*.xml"));
            var xml = new XmlDocument();
            xml.Load(saved);
            string name = "Settings " + Guid.NewGuid().ToString("N").Substring(0, 8);
            xml.DocumentElement.SetAttribute("Name", name);
            xml.Save(saved);
            // The root element is never closed, so the file is not well-formed XML.
            string broken = Path.Combine(folder, "broken.xml");
            File.WriteAllText(broken, "<FDDocument TypeName=\"FDDBSettings\">");

            // The broken file is listed first, so the loader has to carry on past its failure to
            // reach the saved one; the run as a whole still reports false.
            Assert.False(new BELLERIA.Tools.DocumentLoader.DocumentLoader_Program().Execute(new[] { Parameters(
                "{" + Login(site, "admin") + $",\"Files\":[\"{broken}\",\"{saved}\"],\"AppendMode\":false}}") }));
            Assert.Equal(name, Database.Scalar("SELECT name FROM fd_document WHERE typename = 'FDDBSettings'"));
        }

        /// <summary>
        /// The users' document, written out by DocumentSaver with its passwords left out, loads back through
        /// DocumentLoader in replace mode, and admin still logs in with its password.
        /// </summary>
        [Fact]
        public void SavedUsersDocumentLoadsBackAndTheLoginsKeepTheirPasswords()
        {
            string site = SiteFile.Write();
            string folder = Path.Combine(Path.GetTempPath(), "doctool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Writes out only the FDUsers document.
            Assert.True(new BELLERIA.Tools.DocumentSaver.DocumentSaver_Program().Execute(new[] { Parameters(
                "{" + Login(site, "admin") + $",\"Path\":\"{folder}\",\"AllTypesAllDocuments\":false,\"DocumentList\":[{{\"Key\":\"FDUsers\",\"Value\":[]}}],\"AddDocumentPrefix\":true}}") }));
            string saved = Assert.Single(Directory.GetFiles(folder, "*.xml"));

            Assert.True(new BELLERIA.Tools.DocumentLoader.DocumentLoader_Program().Execute(new[] { Parameters(
                "{" + Login(site, "admin") + $",\"Files\":[\"{saved}\"],\"AppendMode\":false}}") }));
            // A successful login as admin after the replace shows the stored password was kept
            // even though the saved file left it out.
            SiteFile.LogIn("admin", "admin").Logout();
        }
    }
}
