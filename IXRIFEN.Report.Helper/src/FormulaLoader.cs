/*
 * Declares an empty class that has only a parameterless constructor.
 */
namespace IXRIFEN.Report.Helper
{
	public class FormulaLoader
	{
		public FormulaLoader()
		{
		}

	}
}
