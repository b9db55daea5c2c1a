/*
 * Holds the hooks that RALDEVIK_PIECE calls around construction, summary building and saving; they
 * are empty, and GetSummary_ManualCode returns its input unchanged.
 */
using BELLERIA.BLL;
using System.Data.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.PRIVONEX
{
	public partial class RALDEVIK_PIECE
	{
		
		protected void BeforeConstructor_ManualCode()
		{
			
		}
		
		
		protected void AfterConstructor_ManualCode()
		{

		}
		
		/// <summary>
		/// Gets the summary Summary has already built and returns the final text.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		protected void BeforeSave_ManualCode()
		{

		}
		protected void AfterSave_ManualCode(bool result)
		{

		}
		
	}
}
