/*
 * Applies localized resources, taken from the resources of a given type, to every control in a
 * collection and recursively to all of their child controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.Helpers
{
    public static class LocalizeControls
    {
        /// <summary>
        /// Локализовать все контролы
        /// </summary>
        public static void LocalizeAllControls(Control.ControlCollection controls, Type resource_manager_type)
        {
            var cr = new ComponentResourceManager(resource_manager_type);
            foreach (Control c in controls)
            {
                LocalizeControlNested(c, cr);
            }
        }
        /// <summary>
        /// Локализует переданный контрол пользуясь переданным ComponentResourceManager
        /// </summary>
        public static void LocalizeControlNested(Control control, ComponentResourceManager crm)
        {
            // ApplyResources uses the control's Name as the key prefix, so its entries must be
            // stored under that name; each parent is updated before its children.
            crm.ApplyResources(control, control.Name);
            foreach (Control c in control.Controls)
            {
                LocalizeControlNested(c, crm);
            }
        }
    }
}
