/*
 * XML-serializable settings for the grid: FDGridInfo bundles groups, column layouts, colouring
 * rules and a group-area flag. ColorCellInfo describes one rule and persists its color through an
 * integer property, because the Color property is excluded from XML. ColumnInfo holds a column's
 * name, caption, visibility, width, position and sort order, and compares by position.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace BELLERIA.GUI.Win.Common.FDGrid
{
  [Serializable, XmlType(TypeName = "FDGridInfo")]
   public class FDGridInfo
   {
      [XmlArrayItem(ElementName = "Groups", NestingLevel = 0)]
      [XmlArrayItem(ElementName = "Groups_Item", NestingLevel = 1)]
      public FDGroup[] Groups { get; set; }

      [XmlArrayItem(ElementName = "Columns", NestingLevel = 0), XmlArrayItem(ElementName = "Columns_Item", NestingLevel = 1)]
      public ColumnInfo[] Columns { get; set; }
      [XmlArrayItem(ElementName = "ColorCell", NestingLevel = 0), XmlArrayItem(ElementName = "ColorCellInfo_Item", NestingLevel = 1)]
      public ColorCellInfo[] ColorCells { get; set; }
      /// <summary>
      /// A public field, which XmlSerializer writes as an element just like the properties.
      /// </summary>
      public bool ShowGroupArea;
   }

   [Serializable, XmlType(TypeName = "ColorCellInfo")]
   public class ColorCellInfo
   {
      [XmlElement("Column")]
      public string Column { get; set; }
      [XmlElement("Caption")]
      public string Caption { get; set; }
      [XmlElement("Value")]
      public string Value { get; set; }
      [XmlElement("Operator")]
      public FDGridCompareOperators Operator { get; set; }
      [XmlIgnore]
      public Color Color 
      {
         set
         {
            clrGrid = value;
         }         
         get
         {
            return clrGrid;
         }
      }

      /// <summary>
      /// Stores the color as its packed ARGB integer; for example, opaque red is 0xFFFF0000,
      /// written as -65536. Reading it back through FromArgb restores the channels but not a named
      /// color's name.
      /// </summary>
      [XmlElement("ColorInt")]
      public int ColorInt
      {
         get
         {
            return clrGrid.ToArgb();
         }
         set
         {
            Color = Color.FromArgb(value);
         }
      }

      [XmlElement("IsFullRow")]
      public bool IsFullRow { get; set; }
      [XmlElement("DataType")]
      public string DataType { get; set; }
      private Color clrGrid = Color.FromArgb(0, 0, 0);
      /// <summary>
      /// XmlSerializer needs this parameterless constructor; it sets the empty color (ARGB 0) until
      /// ColorInt is read, and leaves Value null.
      /// </summary>
      public ColorCellInfo()
      {
         IsFullRow = false;
         Column = string.Empty;
         Color = new Color();
         DataType = "string";
      }
      /// <summary>
      /// Used by the color dialog; DataType is always "string" here, whatever the column holds.
      /// </summary>
      public ColorCellInfo(string column, string value, FDGridCompareOperators operator_in, Color color, bool isFullRow)
      {
         Value = value;
         Operator = operator_in;
         IsFullRow = isFullRow;
         Column = column;
         Color = color;
         DataType = "string";
      }
   }

   [Serializable, XmlType(TypeName = "ColumnInfo")]
   public class ColumnInfo : IComparable
   {
      [XmlElement("Name")]
      public string Name { get; set; }
      [XmlElement("Caption")]
      public string Caption { get; set; }
      [XmlElement("Visible")]
      public bool Visible { get; set; }
      [XmlElement("Width")]
      public int Width { get; set; }
      [XmlElement("Index")]
      public int Index { get; set; }
      [XmlElement("Sort")]
      public SortOrder Sort { get; set; }
      public ColumnInfo(){}

      public override string ToString()
      {
         return Caption;
      }

      /// <summary>
      /// Orders columns by Index, so sorting an array of ColumnInfo gives display order. Any
      /// argument that is not a ColumnInfo fails the cast.
      /// </summary>
      public int CompareTo(object obj)
      {
         return this.Index.CompareTo(((ColumnInfo)obj).Index);
      }
   }

   public class GroupColumn
   {
      public string ColumnName;
   }
}
