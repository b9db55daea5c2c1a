namespace BELLERIA.BLL.Objects.FDPartJournal
{
	/// <summary>
	/// Идентификаторы полей журнала не включая его колонки
	/// </summary>
	public enum enumStandardViewFields
	{
		/// <summary>
		/// Values are set explicitly and are not contiguous: 13 and 18 are unused, so a new member
		/// must not reuse a number by assuming a sequence.
		/// </summary>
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
		/// <summary>
		/// No sits at 99, apart from the field numbers, so it cannot clash with a field added below
		/// it.
		/// </summary>
		No                      = 99,
	}
	/// <summary>
	/// Идентификаторы стандартных полей строки
	/// </summary>
	public enum enumStandardRowFields
	{

		/// <summary>
		/// Ссылка на документ
		/// </summary>
		DocumentID		= 0,

		/// <summary>
		/// Ссылка на строку
		/// </summary>
		RowID			= 1,

		/// <summary>
		/// Ссылка на владельца
		/// </summary>
		ParentRowID		= 2,

		/// <summary>
		/// Ссылка на владельца дерева
		/// </summary>
		ParentTreeRowID	= 3,

		/// <summary>
		/// Дата образования строки
		/// </summary>
		Created			= 4,

		/// <summary>
		/// Дата изменения строки
		/// </summary>
		Changed			= 5,

	}

	/// <summary>
	/// Идентификаторы полей для технологических журналов
	/// </summary>
	public enum enumStandardDocumentFields
	{
		/// <summary>
		/// Уникальный идентификатор документа
		/// </summary>
		DocumentID	= 0,

		/// <summary>
		/// Дата образования документа
		/// </summary>
		Created		= 4,

		/// <summary>
		/// Дата изменения документа
		/// </summary>
		Changed		= 5,

	}

  /// <summary>
  /// Состав списка предопределенных переменных окружения
  /// </summary>
  public enum enumEnvironmentVariables
  {
    /// <summary>
    /// Numbering starts at 1, so 0 is not a named variable. CurrentDate to CurrentSTDAccount take 2
    /// to 10 implicitly, and inserting a member shifts every value after it.
    /// </summary>
    CurrentUser = 1,
    CurrentDate,
    CurrentDateTime,
    CurrentTime,
    CurrentSessionID,
    CurrentWeekFirstDay,
    CurrentWeekLastDay,
    CurrentMonthFirstDay,
    CurrentMonthLastDay,
    CurrentSTDAccount,
    /// <summary>
    /// NULLValue is pinned at 99 so it keeps its value when variables are added before it.
    /// </summary>
    NULLValue = 99,
  }

	/// <summary>
	/// Логическая связка фильтров
	/// </summary>
	public enum enumFilterLogicOperator : int
	{
		/// <summary>И</summary>
		AND = 1,

		/// <summary>ИЛИ</summary>
		OR,

		/// <summary>И НЕ</summary>
		AND_NOT,

		/// <summary>ИЛИ НЕ</summary>
		OR_NOT,

	}

	/// <summary>
	/// Операторы сравнения фильтров
	/// </summary>
	public enum enumFilterOperator : int
	{
		/// <summary>Равно</summary>
		equal = 0,

		/// <summary>Не равно</summary>
		not_equal,

		/// <summary>Меньше</summary>
		less,

		/// <summary>Больше</summary>
		greater,

		/// <summary>Меньше или равно</summary>
		less_or_equal,

		/// <summary>Больше или равно</summary>
		greater_or_equal,

		/// <summary>Содержит</summary>
		contains,

		/// <summary>Равно NULL</summary>
		equal_null,

		/// <summary>Не равно NULL</summary>
		not_null,

		/// <summary>Сравнение ступенчатых строк</summary>
		plain_string,

		/// <summary>
		/// in_block is 10 and not_in_block is 11 implicitly; the members below follow on from them,
		/// so insert new operators only at the end.
		/// </summary>
		in_block,

		not_in_block,

		/// <summary>В этой записи</summary>
		in_this_row,

		/// <summary>Не в этой записи</summary>
		not_in_this_row,

	}

	/// <summary>
	/// Да/нет
	/// </summary>
	public enum enumBoolean:int
	{
		/// <summary>
		/// Yes is -1, not 1, so casting 1 to this enum gives no named member.
		/// </summary>
		Yes = -1,
		No	= 0,
	}

}
