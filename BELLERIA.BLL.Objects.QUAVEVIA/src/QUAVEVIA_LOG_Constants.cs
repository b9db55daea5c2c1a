/*
 * Defines string keys for the QUAVEVIA_LOG object: its type name plus each field constant paired
 * with a _Filter key.
 */
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
    /// <summary>
    /// Константы объекта QUAVEVIA_LOG
    /// </summary>
    public static class QUAVEVIA_LOG_Constants
    {
	    public const string QUAVEVIA_LOG_TypeName = @"QUAVEVIA_LOG";
	    public const string User = @"User";
	    /// <summary>
	    /// Here the filter key differs from the field name by an _ID suffix; UserAction follows the
	    /// same pattern.
	    /// </summary>
	    public const string User_Filter = @"User_ID";
	    public const string Date = @"Date";
	    /// <summary>
	    /// From Date down to Note, each filter key equals its field name.
	    /// </summary>
	    public const string Date_Filter = @"Date";
	    public const string UserAction = @"UserAction";
	    public const string UserAction_Filter = @"UserAction_ID";
	    public const string PartName = @"PartName";
	    public const string PartName_Filter = @"PartName";
	    public const string PartCaption = @"PartCaption";
	    public const string PartCaption_Filter = @"PartCaption";
	    /// <summary>
	    /// StatusID and Status are separate keys with separate filter keys, as are WasStatusID and
	    /// WasStatus.
	    /// </summary>
	    public const string StatusID = @"StatusID";
	    public const string StatusID_Filter = @"StatusID";
	    public const string Status = @"Status";
	    public const string Status_Filter = @"Status";
	    public const string WasStatusID = @"WasStatusID";
	    public const string WasStatusID_Filter = @"WasStatusID";
	    public const string WasStatus = @"WasStatus";
	    public const string WasStatus_Filter = @"WasStatus";
	    public const string Note = @"Note";
	    public const string Note_Filter = @"Note";
    }
}
