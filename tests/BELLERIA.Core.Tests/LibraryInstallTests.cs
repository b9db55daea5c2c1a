/*
 * Edits the seeded FDLIBs and FDInstall documents, each opened by the id of the earliest created
 * document of its type. It saves them and reads the edits back in a new session. The library test
 * stores a text file's contents in the library's single platform row and checks that writing them
 * out again gives the same bytes. Both tests also check that a field rule refuses a bad value
 * before a good one is saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using FDLIBs = BELLERIA.BLL.Objects.FDLIBs;
using FDInstall = BELLERIA.BLL.Objects.FDInstall;

namespace BELLERIA.Core.Tests
{
    /// <summary>The libraries and installation documents, opened by id as the program opens a document.</summary>
    [Collection("database")]
    public class LibraryInstallTests
    {
        /// <summary>
        /// The earliest created document of the type; the cast to Guid throws when there is none.
        /// </summary>
        static Guid Seeded(string typeName) =>
            (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = @t ORDER BY created LIMIT 1", ("t", typeName));

        [Fact]
        public void LibraryFileStoredInAPlatformComesBackTheSameAndANameWithSpacesIsRefused()
        {
            Guid id = Seeded("FDLIBs");
            // CRLF line ends, Cyrillic letters and 9000 x's make the content long and multi-byte,
            // so any change of line ends, encoding or length shows in the byte compare.
            string text = "ZalveVel library " + Guid.NewGuid().ToString("N") + "\r\nстрока 2\r\n" + new string('x', 9000);
            string path = Path.Combine(Path.GetTempPath(), "library-" + Guid.NewGuid().ToString("N") + ".txt");
            // UTF-8 without a byte order mark, so the file's bytes are the text alone.
            File.WriteAllText(path, text, new UTF8Encoding(false));
            byte[] bytes = File.ReadAllBytes(path);
            // A random suffix makes the assembly name new each run, so reading it back proves this
            // save.
            string assembly = "BELLERIA.Reports." + Guid.NewGuid().ToString("N").Substring(0, 6);

            var manager = SiteFile.LogIn();
            var libraries = (FDLIBs.Document)manager.DocumentById("FDLIBs", id, false);
            var library = libraries.FDLIBsCollection.Rows.Cast<FDLIBs.FDLIBs>().Single();
            string message = string.Empty;
            library.Name = "Reports library";
            // A name containing a space must fail the Name field's rule; Reports, without a space,
            // is then accepted.
            Assert.False(library.FIELD_Name.Validate(ref message));
            library.Name = "Reports";
            library.AssemblyName = assembly;
            Assert.True(library.Save(), libraries.LastError?.Message);
            var platform = library.FDLIBs_PlatformsCollection.Rows.Cast<FDLIBs.FDLIBs_Platforms>().Single();
            platform.HashName = Path.GetFileName(path);
            // HashData holds the file's text, read as UTF-8, rather than its raw bytes.
            platform.HashData = File.ReadAllText(path, Encoding.UTF8);
            Assert.True(platform.Save(), libraries.LastError?.Message);
            Assert.True(manager.DocumentSave(libraries), libraries.LastError?.Message);
            manager.DocumentClose(libraries, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            libraries = (FDLIBs.Document)manager.DocumentById("FDLIBs", id, false);
            library = libraries.FDLIBsCollection.Rows.Cast<FDLIBs.FDLIBs>().Single();
            Assert.Equal(assembly, library.AssemblyName);
            platform = library.FDLIBs_PlatformsCollection.Rows.Cast<FDLIBs.FDLIBs_Platforms>().Single();
            Assert.Equal(Path.GetFileName(path), platform.HashName);
            string back = path + ".back";
            // Written back with the same BOM-less encoding, the text must give exactly the
            // original bytes.
            File.WriteAllText(back, platform.HashData, new UTF8Encoding(false));
            Assert.Equal(bytes, File.ReadAllBytes(back));
            manager.DocumentClose(libraries, true);
            manager.Logout();
            File.Delete(path);
            File.Delete(back);
        }

        [Fact]
        public void InstallBuildTakesAnEditAndReopensWithItAndAnEmptyProductNameIsRefused()
        {
            Guid id = Seeded("FDInstall");
            // Random.Next(1, 100000) gives 1 to 99999, so the version runs from 1.1 to 1.99999 and
            // usually differs between runs.
            string version = "1." + new Random().Next(1, 100000);
            var manager = SiteFile.LogIn();
            var install = (FDInstall.Document)manager.DocumentById("FDInstall", id, false);
            var build = install.FD_Inst_BuildCollection.Rows.Cast<FDInstall.FD_Inst_Build>().Single();
            // The seeded build has a single section entry whose summary is Main.
            Assert.Equal("Main", build.FD_Inst_Build_SecCollection.Rows.Cast<FDInstall.FD_Inst_Build_Sec>().Single().TheSection_Summary);
            string message = string.Empty;
            // An empty product name must fail the field rule before a non-empty name and the new
            // version are saved.
            build.PRODUCT_NAME = "";
            Assert.False(build.FIELD_PRODUCT_NAME.Validate(ref message));
            build.PRODUCT_NAME = "ZalveVel";
            build.PRODUCT_VERSION = version;
            Assert.True(build.Save(), install.LastError?.Message);
            Assert.True(manager.DocumentSave(install), install.LastError?.Message);
            manager.DocumentClose(install, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            install = (FDInstall.Document)manager.DocumentById("FDInstall", id, false);
            Assert.Equal(version, install.FD_Inst_BuildCollection.Rows.Cast<FDInstall.FD_Inst_Build>().Single().PRODUCT_VERSION);
            // The seeded install has a single section with a single file entry, whose source is
            // checked after the build edit too.
            var section = install.FD_Inst_SectionCollection.Rows.Cast<FDInstall.FD_Inst_Section>().Single();
            Assert.Equal("ZalveVel.exe", section.FD_Inst_Sec_FilesCollection.Rows.Cast<FDInstall.FD_Inst_Sec_Files>().Single().TheSource);
            manager.DocumentClose(install, true);
            manager.Logout();
        }
    }
}
