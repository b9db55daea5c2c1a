using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class SoldeVoStartTests
    {
        /// <summary>
        /// SoldeVo's host logs in and builds SoldeVo's own menu and navigator; closing its window logs out
        /// (through the window's FormClosing, so the process's message loops stay usable for the other start).
        /// </summary>
        [Fact]
        public void SoldeVoLogsInAndBuildsItsMenuAndNavigator()
        {
            long openBefore = Ui.OpenSessions();
            string[] menu = null;
            bool navigator = false;

            Ui.Run(() => new SoldeVo.MainMDI(),
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    menu = main.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).Select(i => i.Text).ToArray();
                    navigator = Ui.OpenForm("NavigatorForm") != null;
                    return menu.Contains("Помощь") && navigator;
                },
                main => { Assert.Equal(openBefore + 1, Ui.OpenSessions()); main.Close(); return true; });

            Assert.Contains("Справочники", menu);
            Assert.Contains("Описание форм отчётности", menu);
            Assert.Equal(openBefore, Ui.OpenSessions());
        }
    }
}
