/*
 * Picks the dock panel theme stored on a document manager, or a VS2013 blue theme when none is
 * stored.
 */
using BELLERIA;
using BELLERIA.BLL;
using WeifenLuo.WinFormsUI.Docking;

namespace IXRIFEN.DockPanelTheme
{
    public static class ThemeGetter
    {
        public static ThemeBase GetActualTheme(IDocumentManager? manager)
        {
            // A null manager yields null here, while a manager that is not IFDCustomObjects, or a
            // stored object that is not a ThemeBase, throws InvalidCastException.
            ThemeBase? themeBase = (ThemeBase?)((IFDCustomObjects?)manager)?.CustomObject("ThemeBase");
            if (themeBase == null)
            {
                themeBase = new VS2013BlueTheme();
            }

            return themeBase;
        }
    }
}
