using System;

namespace BELLERIA.BLL.Fields
{
    /// <summary>
    /// Помечает члены ядра поля (значение, признаки изменения и режима фильтра, кодовое имя).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class FDKernelAttribute : Attribute
    {
    }
}
