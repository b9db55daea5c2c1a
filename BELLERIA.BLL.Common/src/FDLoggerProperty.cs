/*
 * Holds a named string value with its previous value, an optional IDisposable and a Preserve flag,
 * which is true by default but set to false by the name-and-value constructor.
 */
using System;

namespace BELLERIA.BLL.Common
{
    public class FDLoggerProperty
    {
        public string Name { get; set; } = string.Empty;
        public IDisposable Disposable { get; set; } = null;
        public string Value { get; set; } = string.Empty;
        public string PreviouseValue { get; set; } = string.Empty;
        public bool Preserve { get; set; } = true;

        public FDLoggerProperty() { }
        public FDLoggerProperty(string name,string value)
        {
            Name = name;
            Value = value;
            Preserve = false;
        }
    }
}
