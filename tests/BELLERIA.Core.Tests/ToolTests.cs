/*
 * Runs two command-line tools in process through their Execute methods, on files in fresh temp
 * folders and with no database. CopyFiles reads its options from a JSON parameter file named by a
 * file_parameters argument. LibVersion gets the project file as a ProjectFile argument and
 * rewrites its Version element.
 */
using System;
using System.IO;
using Xunit;

namespace BELLERIA.Core.Tests
{
    /// <summary>
    /// Has no database collection attribute, because nothing here touches the database.
    /// </summary>
    public class ToolTests
    {
        /// <summary>
        /// Each call gives a new, empty folder, so the tests never see each other's files.
        /// </summary>
        static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "tool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        static string ParameterFile(string json)
        {
            string path = Path.Combine(NewFolder(), "parameters.json");
            File.WriteAllText(path, json);
            // Returns the name=path argument form the tool takes, not the bare path.
            return "file_parameters=" + path;
        }

        [Fact]
        public void CopyFilesCopiesWhatItsParametersNameAndRefusesAMissingSource()
        {
            string source = NewFolder(), target = NewFolder();
            File.WriteAllText(Path.Combine(source, "a.txt"), "a");
            File.WriteAllText(Path.Combine(source, "skip_me.txt"), "s");
            File.WriteAllText(Path.Combine(source, "b.log"), "b");
            // Doubled braces are literal braces for string.Format, and {0} and {1} take the source
            // and target folders.
            string json = "{{\"source_folder\":\"{0}\",\"source_mask\":\"*.txt\",\"source_exclude\":\"skip\",\"target_folder\":\"{1}\",\"only_existing\":false,\"only_newer\":false,\"waitAfterExecute\":false}}";

            Assert.True(new BELLERIA.Tools.CopyFiles.Program().Execute(new[] { ParameterFile(string.Format(json, source, target)) }));
            // Of the three files only a.txt is copied: b.log fails the *.txt mask and skip_me.txt
            // is dropped by the exclude text "skip".
            Assert.Equal(new[] { "a.txt" }, Array.ConvertAll(Directory.GetFiles(target), Path.GetFileName));

            string missing = Path.Combine(source, "no-such-folder");
            // A source folder that does not exist makes Execute return false.
            Assert.False(new BELLERIA.Tools.CopyFiles.Program().Execute(new[] { ParameterFile(string.Format(json, missing, target)) }));
        }

        [Fact]
        public void LibVersionRaisesTheVersionOfAProjectFile()
        {
            string project = Path.Combine(NewFolder(), "My.csproj");
            File.WriteAllText(project, "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><Version>1.2.3</Version></PropertyGroup></Project>");

            Assert.True(new BELLERIA.Tools.LibVersion.Program().Execute(new[] { "ProjectFile=" + project }));
            // The last part of the version goes up by one, so 1.2.3 becomes 1.2.4.
            Assert.Contains("<Version>1.2.4</Version>", File.ReadAllText(project));

            // A wildcard version has no number to raise in its last part, so the tool must refuse
            // it.
            File.WriteAllText(project, "<Project><PropertyGroup><Version>1.0.*</Version></PropertyGroup></Project>");
            Assert.False(new BELLERIA.Tools.LibVersion.Program().Execute(new[] { "ProjectFile=" + project }));
        }
    }
}
