/*
 * Tests that open seeded administration documents by id through a DocumentManager, edit a row,
 * then check the edit in a fresh login. Each edit runs in the same order: save the row, save the
 * document through the manager, close the document, log out. A new SiteFile.LogIn session then
 * reopens the same id and reads the stored value back. Edited values carry a random suffix so a
 * check cannot pass on data left by an earlier run. The language and database-settings tests also
 * put the edited value back.
 */
using System;
using System.IO;
using System.Linq;
using BELLERIA.BLL;
using Xunit;
using FDLanguages = BELLERIA.BLL.Objects.FDLanguages;
using FDDBSettings = BELLERIA.BLL.Objects.FDDBSettings;
using FDDataBaseConfig = BELLERIA.BLL.Objects.FDDataBaseConfig;
using FDLocalization = BELLERIA.BLL.Objects.FDLocalization;
using SHAREDMETHOD = BELLERIA.BLL.Objects.SHAREDMETHOD;
using FDCodeSample = BELLERIA.BLL.Objects.FDCodeSample;

namespace BELLERIA.Core.Tests
{
    /// <summary>The administration document types, opened by id as the program opens a document.</summary>
    [Collection("database")]
    public class AdministrationDocumentTests
    {
        /// <summary>
        /// Orders by created and takes one row, so every call for a type gives the same id and both
        /// sessions of a test open the same document. The Guid cast assumes the query finds a row.
        /// </summary>
        static Guid Seeded(string typeName) =>
            (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = @t ORDER BY created LIMIT 1", ("t", typeName));

        [Fact]
        public void LanguageRenamedInItsDocumentIsListedByTheLoginAndAnEmptyShortNameIsRefused()
        {
            // The language test first shows an empty short name being refused, then renames the
            // "ru" row and checks the new name in the login's language list.
            Guid id = Seeded("FDLanguages");
            // The suffix is the first six hex characters of a new Guid, giving names such as
            // "ru-RU 3f9a1c" that differ on each run.
            string name = "ru-RU " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var languages = (FDLanguages.Document)manager.DocumentById("FDLanguages", id, false);
            // Single throws unless exactly one row has the short name "ru".
            var ru = languages.FDLanguageCollection.Rows.Cast<FDLanguages.FDLanguage>().Single(r => r.ShortName == "ru");
            ru.ShortName = "";
            string message = string.Empty;
            // The field is validated directly with an empty value, and the test expects it to
            // fail. ShortName is put back to "ru" before anything is saved.
            Assert.False(ru.FIELD_ShortName.Validate(ref message));
            ru.ShortName = "ru";
            ru.FullName = name;
            // The row is saved before the document. The document's LastError message becomes the
            // assertion text when a save returns false.
            Assert.True(ru.Save(), languages.LastError?.Message);
            Assert.True(manager.DocumentSave(languages), languages.LastError?.Message);
            manager.DocumentClose(languages, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            // The new full name must appear in the list the fresh login returns from Languages().
            Assert.Contains(name, manager.Languages());
            languages = (FDLanguages.Document)manager.DocumentById("FDLanguages", id, false);
            ru = languages.FDLanguageCollection.Rows.Cast<FDLanguages.FDLanguage>().Single(r => r.ShortName == "ru");
            Assert.Equal(name, ru.FullName);
            // FullName is set back to "ru-RU" and saved the same way as the edit.
            ru.FullName = "ru-RU";
            Assert.True(ru.Save(), languages.LastError?.Message);
            Assert.True(manager.DocumentSave(languages), languages.LastError?.Message);
            manager.DocumentClose(languages, true);
            manager.Logout();
        }

        [Fact]
        public void DatabaseSettingsTakeAnEditAndReopenWithIt()
        {
            // The settings document is expected to hold a single DBSettings row, which Single
            // enforces.
            Guid id = Seeded("FDDBSettings");
            var manager = SiteFile.LogIn();
            var settings = (FDDBSettings.Document)manager.DocumentById("FDDBSettings", id, false);
            var row = settings.DBSettingsCollection.Rows.Cast<FDDBSettings.DBSettings>().Single();
            int was = row.SessionsStore;
            // With a stored value of 10, this saves 15, the second session expects 15, and then
            // writes 10 back.
            row.SessionsStore = was + 5;
            Assert.True(row.Save(), settings.LastError?.Message);
            Assert.True(manager.DocumentSave(settings), settings.LastError?.Message);
            manager.DocumentClose(settings, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            settings = (FDDBSettings.Document)manager.DocumentById("FDDBSettings", id, false);
            row = settings.DBSettingsCollection.Rows.Cast<FDDBSettings.DBSettings>().Single();
            Assert.Equal(was + 5, row.SessionsStore);
            row.SessionsStore = was;
            Assert.True(row.Save(), settings.LastError?.Message);
            Assert.True(manager.DocumentSave(settings), settings.LastError?.Message);
            manager.DocumentClose(settings, true);
            manager.Logout();
        }

        [Fact]
        public void InstallerFileStoredInAWorkplaceComesBackByteForByte()
        {
            // Building the installer data from a seeded Random (24) gives the same 70000 bytes on
            // every run. The first two bytes are then fixed to 0 and 0xFF.
            Guid id = Seeded("FDDataBaseConfig");
            var bytes = new byte[70000];
            new Random(24).NextBytes(bytes);
            bytes[0] = 0; bytes[1] = 0xFF;
            // A fresh Guid in the temp file name keeps runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(path, bytes);

            // Opens the workplace row in a session of its own, hands it to use and, when asked, saves it.
            void InWorkplace(Action<FDDataBaseConfig.FDDBCWorkPlaces> use, bool save)
            {
                // Each call logs in and out, so the next call reads through a separate session.
                var manager = SiteFile.LogIn();
                var config = (FDDataBaseConfig.Document)manager.DocumentById("FDDataBaseConfig", id, false);
                // The workplace collection is expected to hold exactly one row.
                var workplace = config.FDDBCWorkPlacesCollection.Rows.Cast<FDDataBaseConfig.FDDBCWorkPlaces>().Single();
                use(workplace);
                if (save)
                {
                    Assert.True(workplace.Save(), config.LastError?.Message);
                    Assert.True(manager.DocumentSave(config), config.LastError?.Message);
                }
                manager.DocumentClose(config, true);
                manager.Logout();
            }

            // Assigning a path string to the field's Value is followed by a save. The next call
            // reads the field in a new session.
            InWorkplace(workplace => workplace.FIELD_InstallFile.Value = path, true);
            InWorkplace(workplace =>
            {
                // The stored name is only the file name, without its directory.
                Assert.Equal(Path.GetFileName(path), workplace.FIELD_InstallFile.FileName);
                Assert.Equal(bytes, workplace.FIELD_InstallFile.GetBytes());
            }, false);

            // New bytes given to the stored file before it is read are its value: written out and saved.
            var edited = new byte[] { 1, 2, 3 };
            // This call sets bytes, writes them out and saves in one session.
            InWorkplace(workplace =>
            {
                workplace.FIELD_InstallFile.Value = edited;
                Assert.Equal(edited, workplace.FIELD_InstallFile.GetBytes());
                // SaveFile writes the field's current bytes over the temp file, so the disk then
                // holds 1, 2, 3.
                Assert.True(workplace.FIELD_InstallFile.SaveFile(path, true));
                Assert.Equal(edited, File.ReadAllBytes(path));
            }, true);
            // A new session still reads the three edited bytes.
            InWorkplace(workplace => Assert.Equal(edited, workplace.FIELD_InstallFile.GetBytes()), false);
            File.Delete(path);
        }

        /// <summary>
        /// An installer file on disk given new data from XML holds that data, and its copy in the session's temp
        /// folder is that data; once its data is emptied through Base64, no copy is reported.
        /// </summary>
        [Fact]
        public void InstallerFileSetFromXmlIsWhatItsTempCopyHoldsAndAnEmptiedOneGivesNoCopy()
        {
            // The disk file holds 9, 9. The XML data set later must replace these bytes.
            string path = Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(path, new byte[] { 9, 9 });
            string site = SiteFile.Write();
            // The site file's empty TEMP attribute is replaced with the system temp path before
            // connecting. That is why this test builds its own DocumentManager instead of calling
            // SiteFile.LogIn.
            File.WriteAllText(site, File.ReadAllText(site).Replace("TEMP=\"\"", $"TEMP=\"{Path.GetTempPath()}\""));
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect(site));
            Assert.Equal(LoginResult.Success, manager.Login("local", "admin", "admin", false, out BELLERIA.Common.ExecutionResult result));
            // No DocumentSave follows in this test, so the field changes are not saved.
            var config = (FDDataBaseConfig.Document)manager.DocumentById("FDDataBaseConfig", Seeded("FDDataBaseConfig"), true);
            var file = config.FDDBCWorkPlacesCollection.Rows.Cast<FDDataBaseConfig.FDDBCWorkPlaces>().Single().FIELD_InstallFile;
            file.Value = path;
            // The XML value has the form {name:}…{ext:}…{data:} followed by Base64. Here the data
            // is "AQID", which is the bytes 1, 2, 3, and it replaces the path's 9, 9.
            file.FieldFromXML("{name:}new.bin{ext:}bin{data:}" + Convert.ToBase64String(new byte[] { 1, 2, 3 }));
            Assert.Equal(new byte[] { 1, 2, 3 }, file.GetBytes());
            // SaveFile2Temp returns the path of the copy it writes.
            string copy = file.SaveFile2Temp();
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(copy));
            // Passing null as the Base64 data empties the field, and then no copy path is
            // returned.
            file.FieldDataFromBase64(null);
            Assert.Null(file.SaveFile2Temp());
            manager.DocumentClose(config, true);
            manager.Logout();
            File.Delete(path);
            // The copy's whole directory is removed, recursively.
            Directory.Delete(Path.GetDirectoryName(copy), true);
        }

        /// <summary>
        /// An installer file assigned from a disk path after it held other bytes: its XML export, and its JSON
        /// export, carry the disk file's name and bytes.
        /// </summary>
        [Fact]
        public void InstallerFileAssignedFromADiskPathIsExportedToXmlWithThatFilesBytes()
        {
            string path = Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(path, new byte[] { 9, 9 });
            var manager = SiteFile.LogIn();
            var config = (FDDataBaseConfig.Document)manager.DocumentById("FDDataBaseConfig", Seeded("FDDataBaseConfig"), true);
            var file = config.FDDBCWorkPlacesCollection.Rows.Cast<FDDataBaseConfig.FDDBCWorkPlaces>().Single().FIELD_InstallFile;
            // The field gets bytes first and a path second, so the later path must win.
            file.Value = new byte[] { 1, 2, 3 };
            file.Value = path;
            Assert.Equal("{name:}" + Path.GetFileName(path) + "{ext:}bin{data:}" + Convert.ToBase64String(new byte[] { 9, 9 }), file.FieldForXML());
            // Bytes and then the path are set again, so the JSON export starts from the same state
            // the XML export did.
            file.Value = new byte[] { 1, 2, 3 };
            file.Value = path;
            var json = new BELLERIA.JSON.JsonableElement("FDDBCWorkPlaces");
            file.FieldForJSON(json, true);
            // The JSON property is looked up by the field's Name, and its value is the Base64 of
            // the disk bytes.
            Assert.Equal(Convert.ToBase64String(new byte[] { 9, 9 }), json.PropertiesDictionary[file.Name].Value);
            manager.DocumentClose(config, true);
            manager.Logout();
            File.Delete(path);
        }

        [Fact]
        public void LocalisationEntryTakesAnEditAndReopensWithIt()
        {
            // The document is expected to have one namespace holding one entry. The entry's key
            // gets a unique value and is not restored.
            Guid id = Seeded("FDLocalization");
            string key = "Caption" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var localization = (FDLocalization.Document)manager.DocumentById("FDLocalization", id, false);
            var space = localization.LocalizeNameSpaceCollection.Rows.Cast<FDLocalization.LocalizeNameSpace>().Single();
            var entry = space.FDLocalizationRowCollection.Rows.Cast<FDLocalization.FDLocalizationRow>().Single();
            entry.RowKey = key;
            Assert.True(entry.Save(), localization.LastError?.Message);
            Assert.True(manager.DocumentSave(localization), localization.LastError?.Message);
            manager.DocumentClose(localization, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            localization = (FDLocalization.Document)manager.DocumentById("FDLocalization", id, false);
            space = localization.LocalizeNameSpaceCollection.Rows.Cast<FDLocalization.LocalizeNameSpace>().Single();
            // The reopened entry must carry the key written in the first session.
            Assert.Equal(key, space.FDLocalizationRowCollection.Rows.Cast<FDLocalization.FDLocalizationRow>().Single().RowKey);
            manager.DocumentClose(localization, true);
            manager.Logout();
        }

        [Fact]
        public void TherapyTypeOpensThroughTheUniversalDocumentTakesAnEditAndReopensWithIt()
        {
            // The therapy type has no typed class here. It is handled through the base Document
            // and IRow, and fields are reached by name.
            Guid id = Seeded("IXRIFEN_THERAPY_TYPE");
            string name = "Педиатрический " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var types = (BELLERIA.BLL.Document.Document)manager.DocumentById("IXRIFEN_THERAPY_TYPE", id, false);
            // The runtime type must be the universal document class, so this test exercises that
            // path.
            Assert.Equal("BELLERIA.BLL.UniObject.Document", types.GetType().FullName);
            // Equals(object, object) compares the field's boxed value with the string "2", and
            // Single needs exactly one row with that code.
            var row = types.PieceByKey("IXRIFEN_THERAPY_TYPE").Rows.Cast<BELLERIA.BLL.Document.IRow>().Single(r => Equals(r.FieldByName("Code").FieldValue, "2"));
            // The name has a Cyrillic prefix plus a random suffix.
            row.FieldByName("Name").FieldValue = name;
            Assert.True(row.Save(), types.LastError?.Message);
            Assert.True(manager.DocumentSave(types), types.LastError?.Message);
            manager.DocumentClose(types, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            types = (BELLERIA.BLL.Document.Document)manager.DocumentById("IXRIFEN_THERAPY_TYPE", id, false);
            row = types.PieceByKey("IXRIFEN_THERAPY_TYPE").Rows.Cast<BELLERIA.BLL.Document.IRow>().Single(r => Equals(r.FieldByName("Code").FieldValue, "2"));
            // The reopened row, found again by its code, must hold the new name.
            Assert.Equal(name, row.FieldByName("Name").FieldValue);
            manager.DocumentClose(types, true);
            manager.Logout();
        }

        [Fact]
        public void SharedMethodParameterTakesAnEditAndReopensWithIt()
        {
            // A single script with a single parameter is expected, and that parameter's caption
            // gets a unique value.
            Guid id = Seeded("SHAREDMETHOD");
            string caption = "Код " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var method = (SHAREDMETHOD.Document)manager.DocumentById("SHAREDMETHOD", id, false);
            var script = method.SCRIPTCollection.Rows.Cast<SHAREDMETHOD.SCRIPT>().Single();
            var parameter = script.PARAMETERSCollection.Rows.Cast<SHAREDMETHOD.PARAMETERS>().Single();
            parameter.Caption = caption;
            Assert.True(parameter.Save(), method.LastError?.Message);
            Assert.True(manager.DocumentSave(method), method.LastError?.Message);
            manager.DocumentClose(method, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            method = (SHAREDMETHOD.Document)manager.DocumentById("SHAREDMETHOD", id, false);
            script = method.SCRIPTCollection.Rows.Cast<SHAREDMETHOD.SCRIPT>().Single();
            // The caption is read from the one parameter of the reopened script.
            Assert.Equal(caption, script.PARAMETERSCollection.Rows.Cast<SHAREDMETHOD.PARAMETERS>().Single().Caption);
            manager.DocumentClose(method, true);
            manager.Logout();
        }

        [Fact]
        public void CodeSampleTakesAnEditAndReopensWithIt()
        {
            // The single sample under the single topic has its Sequence raised by one. For
            // example, 3 becomes 4, and the reopened sample must show 4.
            Guid id = Seeded("FDCodeSample");
            var manager = SiteFile.LogIn();
            var samples = (FDCodeSample.Document)manager.DocumentById("FDCodeSample", id, false);
            var topic = samples.FDCodeSampleTreeCollection.Rows.Cast<FDCodeSample.FDCodeSampleTree>().Single();
            var sample = topic.FDCodeSampleCodeCollection.Rows.Cast<FDCodeSample.FDCodeSampleCode>().Single();
            int sequence = sample.Sequence + 1;
            sample.Sequence = sequence;
            Assert.True(sample.Save(), samples.LastError?.Message);
            Assert.True(manager.DocumentSave(samples), samples.LastError?.Message);
            manager.DocumentClose(samples, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            samples = (FDCodeSample.Document)manager.DocumentById("FDCodeSample", id, false);
            topic = samples.FDCodeSampleTreeCollection.Rows.Cast<FDCodeSample.FDCodeSampleTree>().Single();
            // The sequence is compared after reopening, and nothing writes the old value back.
            Assert.Equal(sequence, topic.FDCodeSampleCodeCollection.Rows.Cast<FDCodeSample.FDCodeSampleCode>().Single().Sequence);
            manager.DocumentClose(samples, true);
            manager.Logout();
        }
    }
}
