/*
 * Declares the parameterless delegate type that OnEnd_Loading uses with Invoke to run itself again
 * on the UI thread.
 */
#define DEBUG

using System.Windows.Forms;
using System.Resources;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.Resources;
using BELLERIA.Common;


namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
	public partial class FDLanguageControlTab : RowCollectionControlBase
	{
        public delegate void OnEndHandler();
    }
}
