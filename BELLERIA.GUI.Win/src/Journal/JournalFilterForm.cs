using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Journal
{
    /// <summary>
    /// The filter window of a generated journal that has no filter form of its own: such a journal
    /// has no filter fields, so there is nothing in it to choose (JournalFilter, which looks for the
    /// journal's own filter form, finds none and leaves the journal unfiltered).
    /// </summary>
    public class JournalFilterForm : Form
    {
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
        }
    }

    /// <summary>
    /// The filter panel of a generated journal that has no filter control of its own (see
    /// JournalFilterForm).
    /// </summary>
    public class JournalFilterUserControl : UserControl
    {
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
        }
    }
}
