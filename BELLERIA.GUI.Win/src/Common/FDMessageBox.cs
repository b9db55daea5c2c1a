/*
 * Shows a warning message box with an OK button, taking its text from a resource lookup when a
 * resource manager is given, otherwise the supplied default text, and a default caption resource
 * when the caption is blank.
 */
using System.Resources;
using System.Text;
using System.Windows.Forms;


/* 통합 자원명 */
using Resource = BELLERIA.Resources.FD.GUI.Win.Common.FDMessageBox.Resource;

namespace BELLERIA.GUI.Win.Common
{
    public static class FDMessageBox
    {
        public static DialogResult ShowError(string caption, string textDefault, string textResourceKey, ResourceManager resourceManager)
        {
            DialogResult result = DialogResult.OK;

            string text = string.Empty;
            string resourceText = textDefault;
            if (resourceManager != null)
            {
                // A missing key returns null here, which the blank check below replaces with
                // textDefault.
                resourceText = resourceManager.GetString(textResourceKey);
            }

            if (string.IsNullOrWhiteSpace(resourceText))
            {
                text = textDefault;
            }
            else
            {
                text = resourceText;
            }

            if (string.IsNullOrWhiteSpace(caption))
            {
                caption = Resource.DEFAULT_ERROR_CAPTION;
            }

            System.Windows.Forms.MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Always OK, whatever the dialog itself returned.
            return result;
        }
    }
}
