using System.Linq;
using System.Windows.Forms;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>FDUsers' collection control of part 301 (BELLERIA.GUI.Win.Objects.FDUsers.dll).</summary>
    public class UsersControlTests
    {
        /// <summary>
        /// Loaded by its class name from the program's folder, the users' control opens on a form with its list and its
        /// tab page holding the user's row editor.
        /// </summary>
        [Fact]
        public void UsersControlOpensWithItsTabs()
        {
            var control = (Control)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Objects.FDUsers", "UsersControlTab");
            Assert.NotNull(control);
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            try
            {
                var tabs = control.Controls.Find("tabControlMain", false).OfType<TabControl>().Single();
                TabPage page = tabs.TabPages.Cast<TabPage>().Single();
                Assert.Equal("tabPageUsersControl", page.Name);
                Assert.Equal("UsersRowControl", page.Controls.Cast<Control>().Single().GetType().Name);
                Assert.Equal("UsersControlOnTab", control.Controls.Find("UsersControl", false).Single().GetType().Name);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
