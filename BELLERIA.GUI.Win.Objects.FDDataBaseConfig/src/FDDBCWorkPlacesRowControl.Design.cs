/*
 * Declares the panel and the ten typed field controls for one row: two string editors, a Guid
 * editor, four int editors, a file editor, a memo editor and a document editor.
 */
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.GUI.Win.Objects.FDDataBaseConfig
{
  public partial class FDDBCWorkPlacesRowControl 
  {

    /// <summary>
    /// Hosts every field control; PanelMain hands it to the base class and doControlCollectionClear
    /// removes controls from it.
    /// </summary>
    private System.Windows.Forms.Panel FDDataBaseConfigRowPanelMain;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
    public BELLERIA.GUI.Win.Fields.FieldControlGuid fieldControlAWPID;
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlMajorVersion;
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlMinorVersion;
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlBuildNumber;
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlRevision;
    public BELLERIA.GUI.Win.Fields.FieldControlFile fieldControlInstallFile;
    public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlSign;
    public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlCryptoRef;
  }
}
