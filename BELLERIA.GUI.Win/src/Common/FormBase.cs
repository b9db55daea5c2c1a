using System.Configuration;
using System.Windows.Forms;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Common
{
    /// <summary>
    /// Base of plain dialogs. Child controls use SetCursor to show a wait cursor over the whole
    /// form while they work and to put the old one back. A form given Settings and SettingsKey
    /// gets back the size and place it had when it was last closed.
    /// </summary>
    public class FormBase : Form
    {
        /// <summary>The settings that hold the form's size and place under SettingsKey.</summary>
        public ApplicationSettingsBase Settings { get; set; }

        public string SettingsKey { get; set; }

        /// <summary>
        /// Sets the cursor of the form and returns the one it had.
        /// </summary>
        public Cursor SetCursor(Cursor cursor)
        {
            Cursor old = this.Cursor;
            this.Cursor = cursor;
            Cursor.Current = cursor;
            return old;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (Settings != null && !string.IsNullOrEmpty(SettingsKey)
                && new ControlPropertiesPack().Load(Settings[SettingsKey] as string) is ControlPropertiesPack pack)
                pack.ImplementToForm(this);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || Settings == null || string.IsNullOrEmpty(SettingsKey))
                return;
            var pack = new ControlPropertiesPack();
            pack.ReadFromForm(this);
            Settings[SettingsKey] = pack.Save();
            Settings.Save();
        }
    }
}
