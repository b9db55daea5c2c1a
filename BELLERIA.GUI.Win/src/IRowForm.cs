/*
 * A row control in its own window, opened through ShowForm or ShowDialogForm, both returning a
 * DialogResult, with access to the Form and inner RowControl.
 */
using System.Windows.Forms;

namespace BELLERIA.GUI.Win
{
    public interface IRowForm : IRowControl, IActiveItem
    {
        DialogResult ShowForm();
        void Close();

        DialogResult ShowDialogForm();

        Form GetWindowsForm();

        IRowControl RowControl { get; }
    }
}
