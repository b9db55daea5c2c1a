namespace BELLERIA.BLL.Objects.FDFilter
{
	/// <summary>
	/// Values of the "ReferenceType" enumerator that FilterField.RefType reads (numbered as SHAREDMETHOD's).
	/// </summary>
	public enum enumReferenceType
	{
		Skalyarnoepolenessilka = 0,
		Naobjekt = 1,
		Nastrokurazdela = 2,
		Naistochnikdannih = 3
	}

	/// <summary>
	/// Yes/no values of the "Boolean" enumerator; Yes is -1, not 1.
	/// </summary>
	public enum enumBoolean
	{
		Yes = -1,
		No = 0
	}

	/// <summary>
	/// Values of the "StandardViewFields" enumerator that FilterField.StandardViewFields reads (numbered as
	/// FDPartJournal's): the journal's own columns, not its data columns.
	/// </summary>
	public enum enumStandardViewFields
	{
		DocumentID              = 0,
		Document_Name           = 1,
		Document_Description    = 2,
		Document_StatusID       = 3,
		Document_StatusName     = 4,
		Document_TypeName       = 5,
		RowID                   = 6,
		Row_TypeName            = 7,
		Row_Description         = 8,
		Document_Created        = 9,
		Document_Changed        = 10,
		Document_LockUserID     = 11,
		Document_LockUserName   = 12,
		Document_LockSessionID  = 14,
		Row_ParentRowID         = 15,
		Created                 = 16,
		Changed                 = 17,
		Row_ParentTreeRowID     = 19,
		No                      = 99,
	}
}
