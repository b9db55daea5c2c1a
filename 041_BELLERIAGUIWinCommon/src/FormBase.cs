using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common
{
    /// <summary>
    /// Base of plain dialogs. Child controls use SetCursor to show a wait cursor over the whole
    /// form while they work and to put the old one back.
    /// </summary>
    public class FormBase : Form
    {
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
    }
}
