namespace IXRIFEN.GUI.Helper
{
  /// <summary>
  /// Полный адрес ячейки отчёта
  /// </summary>
  public class FullCellAdress : IMEISelectedCell
  {
    /// <summary>
    /// Код отчёта
    /// </summary>
    public string ReportCode { get; set; }

    /// <summary>
    /// Код раздела
    /// </summary>
    public string PieceCode { get; set; }

    /// <summary>
    /// Код таблицы
    /// </summary>
    public string TableCode { get; set; }

    /// <summary>
    /// Код строки
    /// </summary>
    public string RowCode { get; set; }

    /// <summary>
    /// Код графы
    /// </summary>
    public string HeaderCode { get; set; }

    /// <summary>
    /// Конструктор
    /// </summary>
    public FullCellAdress()
    {
      // Every code starts as an empty string, never null.
      this.ReportCode = string.Empty;
      this.PieceCode = string.Empty;
      this.TableCode = string.Empty;
      this.RowCode = string.Empty;
      this.HeaderCode = string.Empty;
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    public FullCellAdress( string reportcode, string piececode, string tablecode, string rowcode, string headercode )
    {
      // Values are stored as given, and null is not replaced with an empty string here.
      this.ReportCode = reportcode;
      this.PieceCode = piececode;
      this.TableCode = tablecode;
      this.RowCode = rowcode;
      this.HeaderCode = headercode;
    }
  }
}
