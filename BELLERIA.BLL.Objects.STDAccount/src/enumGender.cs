/*
 * Declares a three-valued enum with members at -1, 0 and 1.
 */
using System.Data.Common;
using System.Resources;

namespace BELLERIA.BLL.Objects.STDAccount {
	#region Enums
	
	public enum enumGender
	{
		Zhenskij = -1,
		/// <summary>
		/// As the zero member, this is default(enumGender).
		/// </summary>
		Nesuschestvenno = 0,
		Muzhskoj = 1,
	}
	
	#endregion // Enums
	
}
