/*
 * Wraps any object for display in lists. ToString reads the named property through
 * ReflectionUtils, and with a blank property name falls back to the default ToString, which gives
 * the wrapper's type name.
 */
using System;

using BELLERIA.Common;

namespace IXRIFEN.GUI.Helper.Common
{
    public class LItemEx
    {
        string Property = string.Empty;
        public object Object =null;
        public LItemEx(object ObjectIn,String property)
        {
            this.Object = ObjectIn;
            this.Property = property;
        }
        public override string ToString()
        {
            if (!String.IsNullOrWhiteSpace(Property))
            {
                return ReflectionUtils.GetStringProperty(Object, Property, false);
            }
            else
                return base.ToString();
        }
    }
}
