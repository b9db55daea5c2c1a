/*
 * Gives each instance a random identifier and implements the debug interface explicitly, with each
 * string property forwarding to a virtual method that returns an empty string unless a subclass
 * overrides it.
 */
using System;

namespace BELLERIA.BLL.Common
{
    public class FDDebugable : IFDDebugable
    {
        /// <summary>
        /// Set by the initializer when each object is created, so instances get distinct values.
        /// </summary>
        protected Guid FDDebugable_instance_id_ = Guid.NewGuid();

        public virtual string FDDebugable_Debug_GetDebugablePath()
        {
            return string.Empty;
        }

        public virtual string FDDebugable_Debug_InternalDataReport()
        {
            return string.Empty;
        }

        public virtual string FDDebugable_Debug_Debug_GetDebugableInfo()
        {
            return string.Empty;
        }

        /// <summary>
        /// These members are explicit implementations, so callers reach them only through an
        /// IFDDebugable reference.
        /// </summary>
        Guid IFDDebugable.Debug_InternalInstanceID
        {
            get
            {
                return FDDebugable_instance_id_;
            }
        }

        string IFDDebugable.Debug_GetDebugableInfo
        {
            get
            {
                return FDDebugable_Debug_Debug_GetDebugableInfo();
            }
        }

        string IFDDebugable.Debug_GetDebugablePath
        {
            get
            {
                return FDDebugable_Debug_GetDebugablePath();
            }
        }

        string IFDDebugable.Debug_InternalDataReport
        {
            get
            {
                return FDDebugable_Debug_InternalDataReport();
            }
        }
    }
}
