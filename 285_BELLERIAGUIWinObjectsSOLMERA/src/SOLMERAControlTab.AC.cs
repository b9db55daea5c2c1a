#define DEBUG

using System.Windows.Forms;
using System.Resources;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.Interfaces;
using BELLERIA.BLL.Common;
using BELLERIA.SystemUtils;
using BELLERIA.Resources;
using BELLERIA.GUI.TOOLS;
using BELLERIA.LanguageTools.Interface;
using BELLERIA.Common;
using BELLERIA.BLL.Reports;


namespace BELLERIA.GUI.Win.Objects.SOLMERA
{
	public partial class SOLMERAControlTab : RowCollectionControlBase
	{
        /// <summary>
        /// Signature for OnEnd_Loading, so it can pass itself to Invoke when reached from the
        /// loading worker.
        /// </summary>
        public delegate void OnEndHandler();
    }
}
