using System.Windows.Forms;
using System.Xml.Serialization;

using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FDraft_GENERATED
{
}
