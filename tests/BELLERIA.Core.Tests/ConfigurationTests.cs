/*
 * These tests cover the XML site-file provider, the plugin loader in SystemUtils and custom
 * attribute files. Site files come from SiteFile.Write and are read back through
 * ConfigurationProviderXML. The tests check whether a file is accepted, its version, and the
 * connection fields of its single site.
 */
using System.IO;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.Core.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void PlainSiteFileIsCheckedAndItsSiteRead()
        {
            string path = SiteFile.Write();
            var provider = new ConfigurationProviderXML(path);

            // The constructor alone does not run the check, so FileCheck is called before the
            // version and sites are read.
            Assert.True(provider.FileCheck(path));
            Assert.Equal("1.0", provider.FileVersion);
            var site = Assert.Single(provider.AllSites);
            Assert.Equal("local", site.Name);
            Assert.Equal("localhost", site.ServerDB);
            Assert.Equal(SiteFile.Database, site.NameDB);
            Assert.Equal("BELLERIA.DLL.DataProvider.SQL.PostgreSQL", site.NameProvider);
            // Attributes is indexed by name, and Port comes back as the string "5432", not as a
            // number.
            Assert.Equal("5432", site.Attributes["Port"].Value);
        }

        /// <summary>
        /// A new site file made while another one is open holds only its placeholder site, not the
        /// sites of the open file.
        /// </summary>
        [Fact]
        public void ANewSiteFileHoldsOnlyItsPlaceholderSite()
        {
            string path = SiteFile.Write();
            var provider = new ConfigurationProviderXML(path);
            Assert.Equal("local", Assert.Single(provider.AllSites).Name);

            string created = Path.Combine(Path.GetTempPath(), "sites-" + System.Guid.NewGuid().ToString("N") + ".xml");
            // FileCreate writes to a new path while the provider was built for the first file,
            // whose site is already loaded.
            Assert.True(provider.FileCreate(created, "1.0"));

            var xml = new System.Xml.XmlDocument();
            // The created file is read with XmlDocument, outside the provider, so the check covers
            // what was actually written to disk.
            xml.Load(created);
            var sites = xml.GetElementsByTagName("SITE");
            Assert.Equal(1, sites.Count);
            // The one SITE element in the new file has the name "[]", not "local" from the open
            // file.
            Assert.Equal("[]", sites[0].Attributes["Name"].Value);
        }

        [Fact]
        public void MissingOrForeignSiteFileIsRefused()
        {
            string missing = Path.Combine(Path.GetTempPath(), "no-such-sites.xml");
            var provider = new ConfigurationProviderXML(missing);
            Assert.False(provider.FileCheck(missing));
            // After a failed check, FileChecked stays false and AllSites is empty rather than
            // null.
            Assert.False(provider.FileChecked);
            Assert.Empty(provider.AllSites);

            // A file written with a different platform value is refused even though it exists on
            // disk.
            string foreign = SiteFile.Write(platform: "OTHER");
            Assert.False(new ConfigurationProviderXML(foreign).FileCheck(foreign));
        }

        [Fact]
        public void PluginLoaderFindsAClassByFileNameAndGivesNullForAMissingOne()
        {
            // The first two calls show that the loader accepts an assembly name with or without
            // ".dll", and a class name either fully qualified or short. The array holds the one
            // path argument that the provider's constructor takes.
            object byFullName = SystemUtils.GetAssembly("BELLERIA.BLL.ConfigurationProvider", "BELLERIA.BLL.ConfigurationProvider.ConfigurationProviderXML", new object[] { "x.xml" });
            Assert.Equal(typeof(ConfigurationProviderXML).FullName, byFullName?.GetType().FullName);
            object byShortName = SystemUtils.GetAssembly("BELLERIA.BLL.ConfigurationProvider.dll", "ConfigurationProviderXML", new object[] { "x.xml" });
            Assert.Equal(typeof(ConfigurationProviderXML).FullName, byShortName?.GetType().FullName);

            // An unknown assembly and an unknown class both give null rather than an exception.
            Assert.Null(SystemUtils.GetAssembly("BELLERIA.NoSuchPlugin", "ConfigurationProviderXML"));
            Assert.Null(SystemUtils.GetAssembly("BELLERIA.BLL.ConfigurationProvider", "NoSuchClass"));
        }

        /// <summary>A custom attributes file with a comment among its settings loads its settings.</summary>
        [Fact]
        public void CustomAttributesFileWithACommentLoadsItsSettings()
        {
            string path = Path.Combine(Path.GetTempPath(), "attributes-" + System.Guid.NewGuid().ToString("N") + ".xml");
            // The XML comment sits before the setting element, so loading must step over comment
            // nodes to reach HeaderColor.
            File.WriteAllText(path, "<?xml version=\"1.0\"?>\n<attributes>\n  <!-- colour of the report header -->\n"
                + "  <HeaderColor caption=\"Header colour\" order=\"0\">red</HeaderColor>\n</attributes>\n");
            var collection = new CustomAttributeCollection();
            string error = string.Empty;
            Assert.True(collection.Load(path, ref error), error);
            // With ?., a setting that is not found fails as a null-versus-"red" mismatch instead
            // of throwing.
            Assert.Equal("red", collection.Find("HeaderColor")?.Value);
        }
    }
}
