using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.SELTAREN.Resources;

namespace BELLERIA.BLL.Objects.SELTAREN
{
}
