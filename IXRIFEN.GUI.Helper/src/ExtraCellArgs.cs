using System;
using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.Helper
{
  /// <summary>
  /// Аргументы события для дополнительной ячейки
  /// </summary>
  public class ExtraCellArgs : EventArgs
  {
    /// <summary>
    /// Дополнительная ячейка
    /// </summary>
    public IXRIFEN_RPORT_EXTRA_CELLS ExtraCell
    {
      get
      {
        return this.ExtraCell_;
      }
    }

    /// <summary>
    /// Set only by the constructor, so handlers cannot swap the cell, and null is stored as given.
    /// </summary>
    private IXRIFEN_RPORT_EXTRA_CELLS ExtraCell_ = null;

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="extraCell"></param>
    public ExtraCellArgs( IXRIFEN_RPORT_EXTRA_CELLS extraCell )
    {
      this.ExtraCell_ = extraCell;
    }
  }
}
