/*
 * Exposes the mode builder as a row action. Its name and caption come from the mode-builder
 * resource manager, and running it opens ModeBuilderForm modally for the current row.
 */
using BELLERIA.BLL;
using System.Text;
using BELLERIA.GUI.Common;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Actions.ModeBuilder
{
    public class GUIRowAction : GUIRowActionBase
    {
        const string OBJECTTYPENAME = "OBJECTMODE";


        protected override string getName
        {
            get
            {
                return BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString("APP_NAME");
            }
        }

        protected override System.Drawing.Image getLocalIcon
        {
            get
            {
                return IconExManager.ActionModeBuilder;
            }
        }

        protected override string getCaption
        {
            get
            {
                return BELLERIA.Common.ResourceManager.Actions_ModeBuilder_ResourceManager.GetString("ACTION_CAPTION");
            }
        }

    

        protected override void doClose()
        {
            
        }

        protected override void doRunAction()
        {
            // With no row set, the action does nothing, so no form is created.
            if (row_ == null)
                return;

            ModeBuilderForm f = new ModeBuilderForm();
            f.Init(row_);
            // ShowDialog blocks until the form closes, so doRunAction returns only after the user
            // finishes, and doClose has nothing left to release.
            f.ShowDialog();
        }
    }
}
