/*
 * Fixed-size dialog holding the rights control; both Init overloads only forward to it, and an
 * empty type name means the plain ACL calls.
 */
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.ObjectRights
{
    public partial class ObjectRightsForm : Form
    {

        public ObjectRightsForm()
        {
            InitializeComponent();
        }

        public void Init(object object_, Form parentForm)
        {
            Init(object_, parentForm, string.Empty);
        }
        public void Init(object object_, Form parentForm, string TypeName)
        {
            objectRightsUserControl1.Init(object_, parentForm, TypeName);
        }

    }
}
