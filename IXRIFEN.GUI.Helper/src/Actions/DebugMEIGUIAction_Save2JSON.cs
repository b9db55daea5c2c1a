/*
 * Writes five JSON text properties of the report document's first RALDEVIK_DATA row into a folder
 * the user picks, one file per property. RunAction casts the action's document to the RALDEVIK
 * Document type, so it works only on such documents, and it reads the row before the folder dialog
 * opens.
 */
using System.Windows.Forms;
using System.IO;

namespace IXRIFEN.GUI.Helper.Actions
{
    public class DebugMEIGUIAction_Save2JSON : BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase
    {
        public override string Name
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.DebugMEIGUIAction_Save2JSON_CAPTION; }
        }

        public override string Caption
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.DebugMEIGUIAction_Save2JSON_CAPTION; }
        }
        public override System.Drawing.Image GetIcon()
        {
            return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.DebugMEIGUIAction_Save2JSON_ICON.ToBitmap();
        }

        public override void RunAction()
        {
            CloseEvent_ = false;
            BELLERIA.BLL.Objects.RALDEVIK.Document report = (BELLERIA.BLL.Objects.RALDEVIK.Document)document_;
            // Only the first RALDEVIK_DATA row is written out.
            BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA data = report.RALDEVIK_DATACollection[0, true];
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Any dialog result other than OK, such as Cancel, ends the action without writing a
            // file.
            if (fbd.ShowDialog()!= System.Windows.Forms.DialogResult.OK) return;
            string dr = fbd.SelectedPath;
            // Each path joins the chosen folder and a fixed file name with a backslash, and
            // WriteAllText replaces any file of that name already in the folder.
            File.WriteAllText(dr + "\\Data.json", data.ReportJSONData);
            File.WriteAllText(dr + "\\Struct.json", data.JSONStruct);
            File.WriteAllText(dr + "\\Rules.json", data.JSONRules);
            File.WriteAllText(dr + "\\Controles.json", data.JSONControles);
            File.WriteAllText(dr + "\\Methodics.json", data.JSONMethodics);
        }
    }
}
