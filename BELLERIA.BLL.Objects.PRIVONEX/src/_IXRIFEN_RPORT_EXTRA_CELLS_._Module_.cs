/*
	Код модуля документа
*/

using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;

/*
	Module of document (PRIVONEX)
	table: IXRIFEN_RPORT_EXTRA_CELLS
*/

namespace BELLERIA.BLL.Objects.PRIVONEX
{	
	/// <exclude/>
	public partial class IXRIFEN_RPORT_EXTRA_CELLS : Row, IRowEvents
	{
		/// <summary>
		/// Empty hook. Every constructor calls it first, before any field exists.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		protected void AfterConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Returns the summary unchanged, and Summary returns whatever this gives.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		/// <summary>
		/// Empty hooks. Both Save overloads call them even for templates, and AfterSave_ManualCode
		/// receives the recursive flag.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}

		protected void AfterSave_ManualCode(bool result)
		{
		}
	}
}
