using System;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.QUAVEVIA;

namespace IXRIFEN.Report.Helper
{
   #region suDistrictSet - Class
   /// <summary>
   /// Группа кадастрового района
   /// </summary>
   internal class suDistrictSet
      : IComparable
   {
      /// <summary>
      /// Наименование
      /// </summary>
      public String Name = String.Empty;

      /// <summary>
      /// Идентификатор
      /// </summary>
      public Guid ID = Guid.Empty;

      /// <summary>
      /// Участки
      /// </summary>
      public List<QUAVEVIA> MCFs = new List<QUAVEVIA>();

      #region IComparable Members

      /// <summary>
      /// Compares Name with the Name of another suDistrictSet, or with obj.ToString() when obj is
      /// not a suDistrictSet. A null obj throws NullReferenceException.
      /// </summary>
      public Int32 CompareTo(Object obj)
      {
         // Uses culture-sensitive string comparison of the current culture, so the sort order of
         // district names depends on the thread culture.
         suDistrictSet other = obj as suDistrictSet;
         return this.Name.CompareTo(other != null ? other.Name : obj.ToString());
      }
      #endregion
   }
   #endregion

   #region class : suFormulaRegion
   /// <summary>
   /// Row is the sheet row that receives the formula; StartRow..EndRow and StartColumn..EndColumn
   /// bound the summed range.
   /// </summary>
   internal class suFormulaRegion
   {
      #region Fields
      public Int32 Row = 0;
      public Int32 StartRow = 0;
      public Int32 EndRow = 0;
      public Int32 StartColumn = 0;
      public Int32 EndColumn = 0;
      #endregion // fields

      #region Constructor
      public suFormulaRegion() { }
      public suFormulaRegion(Int32 row, Int32 startRow, Int32 endRow, Int32 startColumn, Int32 endColumn)
      {
         this.Row = row;
         this.StartRow = startRow;
         this.EndRow = endRow;
         this.StartColumn = startColumn;
         this.EndColumn = endColumn;
      }
      #endregion // Constructor
   }
   #endregion // class : suFormulaRegion
}
