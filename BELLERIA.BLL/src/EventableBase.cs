/*
 * Declares a CLS-compliant, disposable base class built on CustomAttributesBase, adding nothing
 * beyond an empty public constructor.
 */
#pragma warning disable CC0057 // Unused parameters
#pragma warning disable CC0091 // Use static method
#pragma warning disable CS1591 // respective item has no XML comment for a publicly visible type or member

using System;
using BELLERIA.Common;

namespace BELLERIA.BLL
{
    [CLSCompliant(true)]
    public class EventableBase : CustomAttributesBase, IDisposable
    {
        /// <summary>
        /// Does no setup itself; construction only runs the parameterless CustomAttributesBase
        /// constructor.
        /// </summary>
        public EventableBase()
        {
        }
    }
}
