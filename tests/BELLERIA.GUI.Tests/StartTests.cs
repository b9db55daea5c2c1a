using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    public class StartTests
    {
        static ToolStripMenuItem MenuItem(Form main, string text) =>
            main.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>())
                .SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>()))
                .FirstOrDefault(i => i.Text == text);

        /// <summary>
        /// The start in one run of the program (Mono ends its message loops for good on the Exit that
        /// the menu calls): an empty login can't be sent, the seeded login opens the workplace with its
        /// menu and navigator, and Exit logs out.
        /// </summary>
        [Fact]
        public void SeededLoginOpensTheWorkplaceAndExitLogsOut()
        {
            long openBefore = Ui.OpenSessions();
            bool okWithEmptyLogin = true, navigator = false;
            string[] menu = null;

            Ui.Run(() => new ZalveVel.MainMDI(),
                main =>
                {
                    Form dialog = Ui.OpenForm("loginForm");
                    if (dialog == null) return false;
                    Ui.Find<TextBox>(dialog, "textBoxLogin").Text = "";
                    okWithEmptyLogin = Ui.Find<Button>(dialog, "buttonOK").Enabled;
                    return true;
                },
                main => Ui.LogIn("admin", "admin"),
                main =>
                {
                    menu = main.Controls.OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).Select(i => i.Text).ToArray();
                    navigator = Ui.OpenForm("NavigatorForm") != null;
                    return menu.Contains("Помощь") && navigator;
                },
                main => { Assert.Equal(openBefore + 1, Ui.OpenSessions()); MenuItem(main, "Выход").PerformClick(); return true; });

            Assert.False(okWithEmptyLogin);
            Assert.Equal(new[] { "Файл", "Отчёты", "Помощь" }, menu);
            Assert.Equal(openBefore, Ui.OpenSessions());
        }
    }
}
