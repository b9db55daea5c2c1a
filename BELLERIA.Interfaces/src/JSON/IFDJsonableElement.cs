using System.Collections.Generic;

namespace BELLERIA.JSON
{
  public interface IFDJsonableElement : IFDJsonable
  {
    /// <summary>
    /// Свойства обьекта (не отсортированы)
    /// </summary>
    IEnumerable<IFDJsonableProperty> Properties { get; }
    /// <summary>
    /// Вложенные коллекции обьекта (не отсортированы)
    /// </summary>
    IEnumerable<IFDJsonableCollection> Collections { get; }
    /// <summary>
    /// The same content as Properties and Collections, keyed by name for lookup.
    /// </summary>
    Dictionary<string, IFDJsonableProperty> PropertiesDictionary { get;  }
    Dictionary<string, IFDJsonableCollection> CollectionsDictionary { get;  }
  }
}
