using System;

namespace IXRIFEN.GUI.Helper
{
  /// <summary>
  /// Соответствие исходной и новой строки при копировании
  /// </summary>
  internal class CopyRofRef
  {
    /// <summary>
    /// Идентификатор исходной строки
    /// </summary>
    public Guid RowWasID { get; set; }

    /// <summary>
    /// Идентификатор новой строки
    /// </summary>
    public Guid RowNewID { get; set; }
  }
}
