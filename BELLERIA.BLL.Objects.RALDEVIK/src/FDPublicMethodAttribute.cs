using System;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
    /// <summary>
    /// Marks a method of a row collection that callers outside the document may call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class FDPublicMethodAttribute : Attribute
    {
    }
}
