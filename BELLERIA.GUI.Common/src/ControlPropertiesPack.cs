/*
 * Holds a form's size and position, copying them from a Form and later applying them back to it.
 */
using BELLERIA.Common.XMLPack;

using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Common
{
    [System.Serializable]
    public class ControlPropertiesPack : StringPack
    {
        public Size Size { get; set; }
        public Point Location { get; set; }
        public void ImplementToForm (Form f)
        {
            f.Size = Size;
            f.Location = Location;
        }
        /// <summary>
        /// Records the form's current size and location, which a later ImplementToForm call applies
        /// back.
        /// </summary>
        public void ReadFromForm (Form f)
        {
            Size = f.Size;
            Location = f.Location;
        }
    }
}
