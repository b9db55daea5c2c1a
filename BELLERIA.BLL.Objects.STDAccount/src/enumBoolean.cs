/*
 * Declares a two-valued flag enum backed by int values.
 */
using System.Data.Common;
using System.Resources;

namespace BELLERIA.BLL.Objects.STDAccount {
	#region Enums
	
	public enum enumBoolean
	{
		/// <summary>
		/// Yes is stored as -1, not 1.
		/// </summary>
		Yes = -1,
		No = 0,
	}
	
	#endregion // Enums
	
}
