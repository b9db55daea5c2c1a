using BELLERIA.Common;
using System;

namespace BELLERIA.GUI.Win.Common
{
    /// <summary>
    /// Display the custom attributes form
    /// and save the modifications on the XML file.
    /// </summary>
    public class CustomAttributesEditor : CustomAttributesProvider
    {
        private CustomAttributesForm form = null;

        public CustomAttributesEditor(string attributesFileName) : base(attributesFileName)
        {

        }

        public void Edit()
        {
            form = new CustomAttributesForm();

            form.CustomAttributeCollection = this.CAcollection;

            // The designer file path is derived from the attributes file name, e.g. "attrs.xml"
            // becomes "attrs.Designer.xml"; every ".xml" occurrence in the path is replaced.
            form.fileFormSettings = attributesFileName_.Replace(".xml", ".Designer.xml");

            form.OnSave += new System.EventHandler(form_OnSave);
            // Modal call; blocks until the form closes, so saves happen through OnSave while it is
            // open.
            form.ShowDialog();
        }

        private void form_OnSave(object sender, EventArgs e)
        {
            string error = string.Empty;
            CAcollection = form.CustomAttributeCollection;
            // Any error text from the save is collected here and shown to the user.
            CAcollection.Save(attributesFileName_, ref error);
            if (!string.IsNullOrEmpty(error))
                System.Windows.Forms.MessageBox.Show(form, error, "Save", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}
