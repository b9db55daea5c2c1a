/*
 * A named JSON value carrying its DbType and CLR type, its parent node and a settable Tag.
 */
using System;
using System.Data;

namespace BELLERIA.JSON
{
  public interface IFDJsonableProperty
  {
    string Name { get; }
    object Value { get; set; }
    DbType DBType { get; }

    IFDJsonable Parent { get; }

    Type ValueType { get; }

    object Tag { get; set; }
  }
}
