namespace BELLERIA.BLL.Objects.FDSTATUS
{
  /// <summary>
  /// Перечисление "Да"/"Нет"
  /// </summary>
  public enum enumBoolean
  {
    /// <summary>
    /// Yes is -1, not 1; compare against the enum values, never against true or 1.
    /// </summary>
    Yes = -1,
    No = 0
  }
}
