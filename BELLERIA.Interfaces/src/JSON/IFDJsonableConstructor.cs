/*
 * Factory for the JSON node tree. It creates row or collection elements and adds properties typed
 * by both DbType and CLR Type, with an optional annotation. It also adds named collections and
 * rows, and parses JSON text into a node.
 */
using System;
using System.Data;

namespace BELLERIA.JSON
{
  /// <summary>
  /// Конструктор объектов, которые поддерживают представление в формате JSON
  /// </summary>
  public interface IFDJsonableConstructor
  {
    IFDJsonable CreateElement(JsonableElementType jsonableType, string typeName);
    IFDJsonableProperty AddProperty(string name, DbType DBtype, Type type, object valueIn);
    IFDJsonableProperty AddProperty(string name, string annotation, DbType DBtype, Type type, object valueIn);
    IFDJsonableCollection AddCollection(string typeName);
    IFDJsonableElement AddRow(string typeName);
    IFDJsonable ParseJSON(string data);
  }
}
