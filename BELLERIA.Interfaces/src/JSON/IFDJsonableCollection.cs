/*
 * A JSON array node whose Items are all element nodes.
 */
using System.Collections.Generic;

namespace BELLERIA.JSON
{
    public interface IFDJsonableCollection : IFDJsonable
    {
        IEnumerable<IFDJsonableElement> Items { get; }
    }
}
