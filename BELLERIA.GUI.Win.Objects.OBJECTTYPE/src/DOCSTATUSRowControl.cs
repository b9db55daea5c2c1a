namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// The editor of one DOCSTATUS row: the default row editor, one caption and box per field.
    /// </summary>
    public class DOCSTATUSRowControl : RowControl
    {
        public DOCSTATUSRowControl()
        {
        }

        public DOCSTATUSRowControl(IGUIObjectManager manager)
            : this()
        {
        }

        /// <summary>
        /// The tab that hosts the editor listens here; the default editor has no language of its own to switch.
        /// </summary>
        public event BELLERIA.GUI.GUIEvents.LanguageChanged OnLanguageChanged;
    }
}
