using System.Data.Common;         
using System.Linq.Expressions;

using BELLERIA.Common;	 
using BELLERIA.Constants;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

#pragma warning disable 0169
#pragma warning disable 0219
namespace BELLERIA.BLL.Objects.FDRoles
{
}
